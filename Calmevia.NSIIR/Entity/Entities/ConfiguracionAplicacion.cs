/*
 * Maps display settings for one Aplicacion: a visibility flag, an acronym, site and component
 * names, two optional logo paths and audit fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SEG.ConfiguracionAplicacion")]
    public class ConfiguracionAplicacion
    {
        [Key]
        public long IdConfiguracionAplicacion { get; set; }
        public bool VisualizarAplicacion { get; set; }
        [Required]
        [StringLength(10)]
        public string AcronimoAplicacion { get; set; }
        [Required]
        [StringLength(256)]
        public string NombreSitio { get; set; }
        [Required]
        [StringLength(500)]
        public string NombreComponente { get; set; }
        [StringLength(256)]
        public string RutaLogoBanner { get; set; }
        [StringLength(256)]
        public string RutaLogoApp { get; set; }
        public long IdAplicacion { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }
        public DateTime FechaCrea { get; set; }
        [StringLength(250)]
        public string UsuarioModifica { get; set; }
        public DateTime? FechaModifica { get; set; }

        public virtual Aplicacion Aplicacion { get; set; }
        /// <summary>
        /// NotMapped keeps this list out of the table. It is null until a caller sets it, and each
        /// entry is a string array.
        /// </summary>
        [NotMapped]
        public List<string[]> ImagenesConfiguracionAplicacion { get; set; }
    }
}
