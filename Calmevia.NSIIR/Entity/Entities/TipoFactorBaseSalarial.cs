/*
 * Maps Parametrizacion.TipoFactorBaseSalarial, a catalog row with a name, an optional description,
 * an active flag and audit fields, and no navigation properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.TipoFactorBaseSalarial")]
    public class TipoFactorBaseSalarial
    {
        /// <summary>
        /// DatabaseGeneratedOption.None turns off identity generation, so the caller must assign
        /// the key before inserting; two new rows both left at 0 would collide.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int IdTipoFactorBaseSalarial { get; set; }
        [Required]
        [StringLength(50)]
        public string NombreTipoFactorBaseSalarial { get; set; }
        [StringLength(255)]
        public string Descripcion { get; set; }
        public bool Estado { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }
        public System.DateTime FechaCrea { get; set; }
        [StringLength(250)]
        public string UsuarioModifica { get; set; }
        public Nullable<System.DateTime> FechaModifica { get; set; }
    }
}
