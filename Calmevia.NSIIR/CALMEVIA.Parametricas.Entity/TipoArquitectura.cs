/*
 * Maps an architecture-type row of the TipoArquitectura table, sharing the layout of Sucursal and
 * Tecnologia: long key, int code, name, description, active flag and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    [Table("TipoArquitectura")]
    public class TipoArquitectura
    {
        [Key]
        public long IdTipoArquitectura { get; set; }

        public int CodigoTipoArquitectura { get; set; }

        [Required]
        [StringLength(250)]
        public string NombreTipoArquitectura { get; set; }

        [Required]
        [StringLength(500)]
        public string DescripcionTipoArquitectura { get; set; }

        /// <summary>
        /// A plain bool, so a row always has an active state and a new instance starts as false.
        /// </summary>
        public bool EstadoTipoArquitectura { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCreacion { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public DateTime? FechaModificacion { get; set; }
    }
}
