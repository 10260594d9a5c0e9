/*
 * Maps Parametrizacion.TipoVerificacion, the catalog type at the center of several relationships:
 * EtiquetaPlantilla, PlantillaReporte, TiempoAsignacionVerificacionVisita,
 * TextoComunicacionAportante, InformacionInexactosNuevoUGPP and VisitaVerificacion rows each
 * appear in one of its six collections. The caller assigns the key, and each row carries a numeric
 * code, a name, an integer state and Server and Sync audit fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.TipoVerificacion")]
    public class TipoVerificacion
    {
        public TipoVerificacion()
        {
            // All six collections start empty, so a new verification type can gather related rows
            // before it is saved.
            this.EtiquetaPlantilla = new HashSet<EtiquetaPlantilla>();
            this.PlantillaReporte = new HashSet<PlantillaReporte>();
            this.TiempoAsignacionVerificacionVisita = new HashSet<TiempoAsignacionVerificacionVisita>();
            this.TextoComunicacionAportante = new HashSet<TextoComunicacionAportante>();
            this.InformacionInexactosNuevoUGPP = new HashSet<InformacionInexactosNuevoUGPP>();
            this.VisitaVerificacion = new HashSet<VisitaVerificacion>();
        }

        /// <summary>
        /// The database does not generate this key; the caller assigns IdTipoVerificacion before
        /// inserting.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int IdTipoVerificacion { get; set; }
        /// <summary>
        /// Numeric and non-nullable, so an unset code is stored as 0.
        /// </summary>
        [Column(TypeName = "numeric")]
        public decimal Codigo { get; set; }
        [Required]
        [StringLength(50)]
        public string Nombre { get; set; }
        [StringLength(255)]
        public string Descripcion { get; set; }
        /// <summary>
        /// Estado is an int here rather than a bool as in TipoTiempo, so it can hold more than two
        /// values; this class places no limit on which.
        /// </summary>
        public int Estado { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }
        public System.DateTime FechaCreaServer { get; set; }
        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }
        public Nullable<System.DateTime> FechaModificaServer { get; set; }
        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }
        public Nullable<System.DateTime> FechaCreaSync { get; set; }
        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }
        public Nullable<System.DateTime> FechaModificaSync { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaSync { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaSync { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaServer { get; set; }
        public Nullable<int> IdTipoVerificacionServer { get; set; }
        /// <summary>
        /// The Sync identifier is text of up to 250 characters, kept alongside the nullable
        /// IdTipoVerificacionServer.
        /// </summary>
        [StringLength(250)]
        public string IdTipoVerificacionSync { get; set; }
    
        public virtual ICollection<EtiquetaPlantilla> EtiquetaPlantilla { get; set; }
        public virtual ICollection<PlantillaReporte> PlantillaReporte { get; set; }
        public virtual ICollection<TiempoAsignacionVerificacionVisita> TiempoAsignacionVerificacionVisita { get; set; }
        public virtual ICollection<TextoComunicacionAportante> TextoComunicacionAportante { get; set; }
        public virtual ICollection<InformacionInexactosNuevoUGPP> InformacionInexactosNuevoUGPP { get; set; }
        public virtual ICollection<VisitaVerificacion> VisitaVerificacion { get; set; }
    }
}
