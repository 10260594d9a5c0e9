/*
 * Maps Verificacion.vTotalesPorLiquidacion: one row per IdLiquidacion holding decimal totals.
 * These cover the contribution base, contributions, the benefit value and factor, payments, the
 * balance in favour of each side, interest, and the total to pay.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.vTotalesPorLiquidacion")]
    public class vTotalesPorLiquidacion
    {
        /// <summary>
        /// IdLiquidacion is the key, so each liquidation id appears at most once in the mapped set.
        /// </summary>
        [Key]
        public Int32 IdLiquidacion { get; set; }
        public decimal Ibc { get; set; }
        public decimal Aportes { get; set; }
        public decimal ValorBeneficio { get; set; }
        public decimal FactorBeneficio { get; set; }
        public decimal Pagos { get; set; }
        public decimal SaldoFavorCALMEVIA { get; set; }
        public decimal SaldoFavorAportante { get; set; }
        public decimal Intereses { get; set; }
        public decimal TotalPagar { get; set; }
    }
}
