/*
 * Splits a detail line's interest into intervals, each with a start date, an optional end date, a
 * day count, a rate and an amount, linked to the line by IdLiquidacionDetalle.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.LiquidacionDetalleInteres")]
    public partial class LiquidacionDetalleInteres
    {

        public LiquidacionDetalleInteres()
        {

        }

        [Key]
        public int IdLiquidacionDetalleInteres { get; set; }
        public int IdLiquidacionDetalle { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public decimal NumeroDias { get; set; }
        public decimal TasaInteres { get; set; }
        /// <summary>
        /// Both interest amounts are strings rather than decimals, so any arithmetic on them needs
        /// parsing first.
        /// </summary>
        public string ValorInteres { get; set; }
        public string ValorTotalInteres { get; set; }
    }
}
