/*
 * Maps a contact-type row of the TipoContacto table, with lowercase property names, a label, an
 * optional status and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    [Table("TipoContacto")]
    public class TipoContacto
    {
        [Key]
        public int idTipoContacto { get; set; }

        /// <summary>
        /// The property is named tipoContacto1, but Column binds it to the tipoContacto column.
        /// </summary>
        [Required]
        [StringLength(256)]
        [Column("tipoContacto")]
        public string tipoContacto1 { get; set; }

        public bool? estado { get; set; }

        [Required]
        [StringLength(256)]
        public string usuarioCrea { get; set; }

        public DateTime fechaCrea { get; set; }

        [StringLength(256)]
        public string usuarioModifica { get; set; }

        public DateTime? fechaModifica { get; set; }
    }
}
