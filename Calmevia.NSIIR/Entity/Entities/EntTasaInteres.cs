/*
 * Stores one interest rate in force between FechaInicio and FechaFin, with the number of days in
 * the month, the monthly and daily effective annual rates, the extra points, the norm that set it
 * and an active flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene la información de las Tasas de Interés
    /// </summary>
    [Table("Verificacion.TasaInteres")]
    public partial class TasaInteres
    {
		
		
        public TasaInteres()
        {
            
        }
        
        [Key]
		public int IdTasaInteres { get; set; }
		public DateTime FechaInicio { get; set; }
		public DateTime FechaFin { get; set; }
		public decimal Valor { get; set; }
		public string Periodo { get; set; }
		public int DiasDelMes { get; set; }
		public decimal TEAMensual { get; set; }
		public decimal Puntos { get; set; }
		public decimal TEADiaria { get; set; }
		public string Norma { get; set; }
		public Nullable<DateTime> FechaNorma { get; set; }
		public bool Estado { get; set; }
		public DateTime Created { get; set; }
		public string Createdby { get; set; }
		/// <summary>
		/// Modified is nullable while Created is not, so a rate that has never been modified can
		/// keep Modified and Modifiedby empty.
		/// </summary>
		public Nullable<DateTime> Modified { get; set; }
		public string Modifiedby { get; set; }
    }
}
