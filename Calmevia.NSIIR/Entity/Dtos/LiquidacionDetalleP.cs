/*
 * Presents one liquidation detail row as display text. From copies the ids, dates, source and
 * classification from a LiquidacionDetalle entity and turns each amount into a formatted string,
 * so these values are no longer numbers. It also splits the month into year and month strings.
 * When the debt is negative, it moves the amount into SaldoAFavor instead.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class LiquidacionDetalleP
    {
        #region Propiedades
		public int IdLiquidacionDetalle { get; set; }
		public int IdLiquidacion { get; set; }
		public DateTime Mes { get; set; }
		public string Ibc { get; set; }
		public string Aportes { get; set; }
		public string AportesBeneficio { get; set; }
		public string Pagos { get; set; }
		public string Deuda { get; set; }
		public string SaldoAFavor { get; set; }
		public DateTime InicioIntereses { get; set; }
		public string TasaIntereses { get; set; }
		public string Intereses { get; set; }
		public string Total { get; set; }
		public string Fuente { get; set; }
		public string Clasificacion { get; set; }
        public string AnoString { get; set; }
        public string MesString { get; set; }
        #endregion


        /// <summary>
        /// Amounts use "C0", which is currency with no decimals, and the rate uses "N2", two
        /// decimals, both in the current culture. A null pDetalle throws NullReferenceException on
        /// the first read.
        /// </summary>
        public static LiquidacionDetalleP From(Calmevia.NSIIR.Entity.Entities.LiquidacionDetalle pDetalle)
        {
            LiquidacionDetalleP o = new LiquidacionDetalleP()
            {
                IdLiquidacionDetalle = pDetalle.IdLiquidacionDetalle,
                IdLiquidacion = pDetalle.IdLiquidacion,
                Mes = pDetalle.Mes,
                Ibc = pDetalle.Ibc.ToString("C0"),
                Aportes = pDetalle.Aportes.ToString("C0"),
                AportesBeneficio = pDetalle.AportesBeneficio.ToString("C0"),
                Pagos = pDetalle.Pagos.ToString("C0"),
                Deuda = pDetalle.Deuda.ToString("C0"),
                InicioIntereses = pDetalle.InicioIntereses,
                TasaIntereses = pDetalle.TasaIntereses.ToString("N2"),
                Intereses = pDetalle.Intereses.ToString("C0"),
                Total = pDetalle.Total.ToString("C0"),
                Fuente = pDetalle.Fuente,
                Clasificacion = pDetalle.Clasificacion
            };
            o.AnoString = pDetalle.Mes.Year.ToString();
            // Month.ToString adds no padding, so a Mes in March gives MesString "3", not "03".
            o.MesString = pDetalle.Mes.Month.ToString();
            // A negative debt is shown as a balance in favour: Deuda -150000 puts 150000 in
            // currency format into SaldoAFavor and blanks Deuda, Intereses and Total. For a zero
            // or positive debt, SaldoAFavor stays null.
            if (pDetalle.Deuda<0)
            {
                o.SaldoAFavor = (-pDetalle.Deuda).ToString("C0");
                o.Deuda = string.Empty;
                o.Intereses = string.Empty;
                o.Total = string.Empty;
            }
            return o;
        }

       
    }
}
