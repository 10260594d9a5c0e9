/*
 * Maps an authorized-entity row to the EntidadAutorizada table, holding a code, a name and
 * creation and modification audit data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace CALMEVIA.Parametricas.Entity
{
    [Table("EntidadAutorizada")]
    public class EntidadAutorizada
    {
        
        /// <summary>
        /// Not generated by the database, so each insert must supply its own id.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int idEntidad { get; set; }

        [StringLength(7)]
        public string codigoEntidad { get; set; }

        [StringLength(256)]
        public string nombreEntidad { get; set; }

        /// <summary>
        /// Required, so validation rejects a null or empty creator name.
        /// </summary>
        [StringLength(256)]
        [Required]
        public string usuarioCrea { get; set; }

        public DateTime fechaCrea { get; set; }

        [StringLength(256)]
        public string usuarioModifica { get; set; }

        public Nullable<DateTime> fechaModifica { get; set; }
    }
}
