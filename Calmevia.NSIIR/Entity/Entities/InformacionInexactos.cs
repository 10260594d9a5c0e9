/*
 * Maps a record that points to one InformacionInexactosUGPP row and one
 * TiempoAsignacionVerificacionVisita row. It stores a Concursal flag, a limit date, an assignment
 * date and an optional IdAsesor, together with paired Sync ids and the Server and Sync audit sets.
 * It is the parent of HistoricoInformacionInexactoAsesor rows and of
 * InformacionInexactoConsolidadoUGPP rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.InformacionInexactos")]
    public class InformacionInexactos
    {
        /// <summary>
        /// The collections start empty so that history rows and consolidated rows can be attached
        /// to a new record before SaveChanges.
        /// </summary>
        public InformacionInexactos()
        {
            this.HistoricoInformacionInexactoAsesor = new HashSet<HistoricoInformacionInexactoAsesor>();
            this.InformacionInexactoConsolidadoUGPP = new HashSet<InformacionInexactoConsolidadoUGPP>();
        }

        [Key]
        public int IdInformacionInexactos { get; set; }
        [StringLength(250)]
        public string IdInformacionInexactosSync { get; set; }
        /// <summary>
        /// This id is non-nullable, so a new record saved without setting it holds 0 rather than
        /// null. The same applies to IdTiempoAsignacionVerificacionVisita.
        /// </summary>
        public int IdInformacionInexactosUGPP { get; set; }
        [StringLength(250)]
        public string IdInformacionInexactosUGPPSync { get; set; }
        public int IdTiempoAsignacionVerificacionVisita { get; set; }
        public bool Concursal { get; set; }
        /// <summary>
        /// FechaLimite and FechaAsignacion use the default date-time mapping, so they keep the time
        /// of day, unlike the date-only FechaAsignacion in the history tables.
        /// </summary>
        public System.DateTime FechaLimite { get; set; }
        public System.DateTime FechaAsignacion { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }
        public System.DateTime FechaCreaServer { get; set; }
        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }
        public Nullable<System.DateTime> FechaModificaServer { get; set; }
        /// <summary>
        /// IdAsesor is nullable here, so a record can be saved without one, whereas every
        /// HistoricoInformacionInexactoAsesor row must carry an IdAsesor.
        /// </summary>
        public Nullable<long> IdAsesor { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaSync { get; set; }
        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }
        public Nullable<System.DateTime> FechaCreaSync { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaSync { get; set; }
        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }
        public Nullable<System.DateTime> FechaModificaSync { get; set; }
        public Nullable<int> IdInformacionInexactosServer { get; set; }
    
        public virtual TiempoAsignacionVerificacionVisita TiempoAsignacionVerificacionVisita { get; set; }
        public virtual InformacionInexactosUGPP InformacionInexactosUGPP { get; set; }
        public virtual ICollection<HistoricoInformacionInexactoAsesor> HistoricoInformacionInexactoAsesor { get; set; }
        public virtual ICollection<InformacionInexactoConsolidadoUGPP> InformacionInexactoConsolidadoUGPP { get; set; }
    }
}
