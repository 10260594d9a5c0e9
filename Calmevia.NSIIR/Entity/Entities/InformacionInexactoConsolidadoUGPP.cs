/*
 * Links a consolidated row to at most one InformacionInexactos and at most one
 * InformacionInexactosNuevoUGPP. Each link uses a nullable int key plus a matching string Sync id,
 * and the row also stores an Origen code. The row is the parent of DatosAdicionalesRazonSocial and
 * ProgramacionVisita rows. Three of the audit timestamps are produced by the database and read
 * back after saving, but FechaCreaServer must be set by the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.InformacionInexactoConsolidadoUGPP")]
    public class InformacionInexactoConsolidadoUGPP
    {
        /// <summary>
        /// Both collections start empty so that children can be added to a new row before it is
        /// saved or loaded.
        /// </summary>
        public InformacionInexactoConsolidadoUGPP()
        {
            this.DatosAdicionalesRazonSocial = new HashSet<DatosAdicionalesRazonSocial>();
            this.ProgramacionVisita = new HashSet<ProgramacionVisita>();
        }

        [Key]
        public int IdInformacionInexactoConsolidadoUGPP { get; set; }
        [StringLength(250)]
        public string IdInformacionInexactoConsolidadoUGPPSync { get; set; }
        /// <summary>
        /// Both parent keys are nullable and nothing here requires either to be set, so a row may
        /// reference one parent, both, or neither.
        /// </summary>
        public Nullable<int> IdInformacionInexactos { get; set; }
        [StringLength(250)]
        public string IdInformacionInexactosSync { get; set; }
        public Nullable<int> IdInformacionInexactosNuevoUGPP { get; set; }
        [StringLength(250)]
        public string IdInformacionInexactosNuevoUGPPSync { get; set; }
        public int Origen { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }
        public System.DateTime FechaCreaServer { get; set; }
        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }
        /// <summary>
        /// Because the column is computed, EF never sends it on insert or update and reloads it
        /// after SaveChanges, so values assigned in code are discarded. The same applies to
        /// FechaCreaSync and FechaModificaSync.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public Nullable<System.DateTime> FechaModificaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaSync { get; set; }
        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public Nullable<System.DateTime> FechaCreaSync { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaSync { get; set; }
        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public Nullable<System.DateTime> FechaModificaSync { get; set; }
        public Nullable<int> IdInformacionInexactoConsolidadoUGPPServer { get; set; }
    
        public virtual ICollection<DatosAdicionalesRazonSocial> DatosAdicionalesRazonSocial { get; set; }
        public virtual InformacionInexactosNuevoUGPP InformacionInexactosNuevoUGPP { get; set; }
        public virtual InformacionInexactos InformacionInexactos { get; set; }
        public virtual ICollection<ProgramacionVisita> ProgramacionVisita { get; set; }
    }
}
