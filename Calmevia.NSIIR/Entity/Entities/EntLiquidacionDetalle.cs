/*
 * Holds one month of a settlement. It records the contribution base (Ibc), the contributions owed
 * and their benefit part, the payments and the resulting debt. It also keeps the interest start
 * and end dates, the rate, the interest amount and the total, with the per-interval interest rows
 * in DetallesInteres.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{   
    /// <summary>
    /// Entidad que contiene la información de los detalles de liquidacion
    /// </summary>
    [Table("Verificacion.LiquidacionDetalle")]
    public partial class LiquidacionDetalle
    {
		
		
        public LiquidacionDetalle()
        {
            
        }
        
        [Key]
		public int IdLiquidacionDetalle { get; set; }
		public int IdLiquidacion { get; set; }
        /// <summary>
        /// Non-virtual back reference that matches IdLiquidacion; DetallesInteres, like the
        /// parent's Detalles, starts null because the constructor leaves it unset.
        /// </summary>
        public Liquidacion Liquidacion { get; set; }
		public DateTime Mes { get; set; }
		public decimal Ibc { get; set; }
		public decimal Aportes { get; set; }
		public decimal AportesBeneficio { get; set; }
		public decimal Pagos { get; set; }
		public decimal Deuda { get; set; }
		public DateTime InicioIntereses { get; set; }
		public DateTime FinIntereses { get; set; }
		public decimal TasaIntereses { get; set; }
		public decimal Intereses { get; set; }
		public decimal Total { get; set; }
        public string Fuente { get; set; }
        public string Clasificacion { get; set; }
        public List<LiquidacionDetalleInteres> DetallesInteres { get; set; }
    }
}
