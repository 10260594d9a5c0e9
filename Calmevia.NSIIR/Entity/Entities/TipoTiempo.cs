/*
 * Maps Parametrizacion.TipoTiempo, a catalog of time types identified by a caller-assigned integer
 * key and a numeric code, with a name, a description, an active flag and Server and Sync audit
 * fields. Each TiempoAsignacionVerificacionVisita row that refers to it appears in its collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.TipoTiempo")]
    public class TipoTiempo
    {
        public TipoTiempo()
        {
            // Empty set, so the collection can be used on a new instance.
            this.TiempoAsignacionVerificacionVisita = new HashSet<TiempoAsignacionVerificacionVisita>();
        }

        /// <summary>
        /// Not generated by the database: the caller sets IdTipoTiempo before inserting.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int IdTipoTiempo { get; set; }
        /// <summary>
        /// Stored as SQL numeric and non-nullable, so 0 here can mean either a real code or one
        /// that was never assigned.
        /// </summary>
        [Column(TypeName = "numeric")]
        public decimal CodigoTipoTiempo { get; set; }
        [Required]
        [StringLength(50)]
        public string NombreTipoTiempo { get; set; }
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
        public Nullable<int> IdTipoTiempoServer { get; set; }
        [StringLength(250)]
        public string IdTipoTiempoSync { get; set; }
    
        public virtual ICollection<TiempoAsignacionVerificacionVisita> TiempoAsignacionVerificacionVisita { get; set; }
    }
}
