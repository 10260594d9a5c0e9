/*
 * Maps Parametrizacion.TiempoAsignacionVerificacionVisita, a parameter row that links a
 * TipoVerificacion and a TipoTiempo and has an optional code, a required description and a bool
 * Estado. It is referenced from two child collections, InformacionInexactosNuevoUGPP and
 * InformacionInexactos. Like the other synchronized entities, it carries Server and Sync audit
 * fields and Server and Sync identifiers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.TiempoAsignacionVerificacionVisita")]
    public class TiempoAsignacionVerificacionVisita
    {
        public TiempoAsignacionVerificacionVisita()
        {
            // Both child collections start empty, so a new parameter row never exposes a null
            // collection unless a caller assigns one.
            this.InformacionInexactosNuevoUGPP = new HashSet<InformacionInexactosNuevoUGPP>();
            this.InformacionInexactos = new HashSet<InformacionInexactos>();
        }

        [Key]
        public int IdTiempoAsignacionVerificacionVisita { get; set; }
        /// <summary>
        /// Two non-nullable int identifiers; if they are never set, they stay at 0.
        /// </summary>
        public int IdTipoVerificacion { get; set; }
        public int IdTipoTiempo { get; set; }
        [StringLength(50)]
        public string Codigo { get; set; }
        [Required]
        [StringLength(255)]
        public string Descripcion { get; set; }
        public bool Estado { get; set; }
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
        /// <summary>
        /// A nullable int and a 250-character string kept beside the integer key, following the
        /// same pattern as the other entities with Server and Sync fields.
        /// </summary>
        public Nullable<int> IdTiempoAsignacionVerificacionVisitaServer { get; set; }
        [StringLength(250)]
        public string IdTiempoAsignacionVerificacionVisitaSync { get; set; }
    
        public virtual ICollection<InformacionInexactosNuevoUGPP> InformacionInexactosNuevoUGPP { get; set; }
        public virtual TipoTiempo TipoTiempo { get; set; }
        public virtual TipoVerificacion TipoVerificacion { get; set; }
        public virtual ICollection<InformacionInexactos> InformacionInexactos { get; set; }
    }
}
