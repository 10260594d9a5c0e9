/*
 * Record of a budget-execution factor: a code, a name, an optional state flag and three sets of
 * audit fields, covering local user and date, server user ids, and sync user, date and id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class FactoresBasesEjecucionPresupuestalDTO
    {
        public int IdFactoresBasesEjecucionPresupuestal { get; set; }
        public decimal? Codigo { get; set; }
        /// <summary>
        /// Data-annotation validation fails a null, empty or whitespace-only Nombre with the
        /// message "Campo Requerido"; no other field here is annotated.
        /// </summary>
        [Required(ErrorMessage = "Campo Requerido")]
        public string Nombre { get; set; }
        public bool? Estado { get; set; }
        public string UsuarioCrea { get; set; }
        public DateTime? FechaCrea { get; set; }
        public string UsuarioModifica { get; set; }
        public DateTime? FechaModifica { get; set; }
        public decimal? IdUsuarioCreaServer { get; set; }
        public decimal? IdUsuarioModificaServer { get; set; }
        public string UsuarioCreaSync { get; set; }
        public DateTime? FechaCreaSync { get; set; }
        public string UsuarioModificaSync { get; set; }
        public DateTime? FechaModificaSync { get; set; }
        public decimal? IdUsuarioCreaSync { get; set; }
        public decimal? IdUsuarioModificaSync { get; set; }
    }
}
