/*
 * Maps Parametrizacion.TipoCancelacion, a catalog of named cancellation types that
 * VisitaVerificacion rows can point to, with plain create and modify audit fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.TipoCancelacion")]
    public class TipoCancelacion
    {
        public TipoCancelacion()
        {
            this.VisitaVerificacion = new HashSet<VisitaVerificacion>();
        }
    
        [Key]
        public int IdTipoCancelacion { get; set; }
        [Required]
        [StringLength(255)]
        public string NombreTipoCancelacion { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt;, so the state can be true, false or unset, unlike the plain bool
        /// Estado on TipoFactorBaseSalarial.
        /// </summary>
        public Nullable<bool> Estado { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }
        public System.DateTime FechaCrea { get; set; }
        [StringLength(250)]
        public string UsuarioModifica { get; set; }
        public Nullable<System.DateTime> FechaModifica { get; set; }
    
        public virtual ICollection<VisitaVerificacion> VisitaVerificacion { get; set; }
    }
}
