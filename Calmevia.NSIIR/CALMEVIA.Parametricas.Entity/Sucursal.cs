/*
 * Maps a branch row of the Sucursal table: long key, numeric code, name, description, active flag
 * and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    [Table("Sucursal")]
    public class Sucursal
    {
        [Key]
        public long IdSucursal { get; set; }

        /// <summary>
        /// An int, unlike the string code of Regional, so it has no length limit and defaults to
        /// zero when unset.
        /// </summary>
        public int CodigoSucursal { get; set; }

        [Required]
        [StringLength(250)]
        public string NombreSucursal { get; set; }

        [Required]
        [StringLength(500)]
        public string DescripcionSucursal { get; set; }

        public bool EstadoSucursal { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCreacion { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public DateTime? FechaModificacion { get; set; }
    }
}
