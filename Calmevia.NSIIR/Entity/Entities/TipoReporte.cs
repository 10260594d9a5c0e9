/*
 * Maps Parametrizacion.TipoReporte, a catalog of report types with a required name, a nullable
 * state and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.TipoReporte")]
    public class TipoReporte
    {
        /// <summary>
        /// The database does not generate key values; the caller supplies each IdTipoReporte.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int IdTipoReporte { get; set; }
        [Required]
        [StringLength(255)]
        public string NombreTipoReporte { get; set; }
        public Nullable<bool> Estado { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }
        public System.DateTime FechaCrea { get; set; }
        [StringLength(250)]
        public string UsuarioModifica { get; set; }
        public Nullable<System.DateTime> FechaModifica { get; set; }
    }
}
