/*
 * Maps a regional-office row of the Regional table, with a code, name, description, active flag
 * and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    [Table("Regional")]
    public class Regional
    {
        /// <summary>
        /// Column binds the C# names Id and Codigo to the IdRegional and CodigoRegional columns, so
        /// queries use the short names.
        /// </summary>
        [Key]
        [Column("IdRegional")]
        public int Id { get; set; }

        [Column("CodigoRegional")]
        public string Codigo { get; set; }

        [Required]
        [StringLength(250)]
        public string NombreRegional { get; set; }

        [Required]
        [StringLength(500)]
        public string DescripcionRegional { get; set; }

        public bool EstadoRegional { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCreacion { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public DateTime? FechaModificacion { get; set; }
    }
}
