/*
 * Lists periods marked as part of a sanitary emergency, each stored as a DateTime with an active
 * flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene los periodos de emergencia sanitaria
    /// </summary>
    [Table("Parametrizacion.PeriodosEmergenciaSanitaria")]
    public partial class PeriodosEmergenciaSanitaria
    {
		
		
        public PeriodosEmergenciaSanitaria()
        {
            
        }
        
        [Key]
		public int IdPeriodoEmergenciaSanitaria { get; set; }
		public DateTime Periodo { get; set; }
		/// <summary>
		/// Defaults to false on a new instance.
		/// </summary>
		public bool EstaActivo { get; set; } 
    }
}
