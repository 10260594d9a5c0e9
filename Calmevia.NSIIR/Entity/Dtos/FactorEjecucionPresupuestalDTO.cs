/*
 * One row of decimal amounts for each month from January through December, plus a total, a
 * description and a year, with no logic.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class FactorEjecucionPresupuestalDTO
    {
        public int IdFactorEjecucionPresupuestal { get; set; }
        public string Descripcion { get; set; }
        public decimal PagoMesEnero { get; set; }
        public decimal PagoMesFebrero { get; set; }
        public decimal PagoMesMarzo { get; set; }
        public decimal PagoMesAbril { get; set; }
        public decimal PagoMesMayo { get; set; }
        public decimal PagoMesJunio { get; set; }
        public decimal PagoMesJulio { get; set; }
        public decimal PagoMesAgosto { get; set; }
        public decimal PagoMesSeptiembre { get; set; }
        public decimal PagoMesOctubre { get; set; }
        public decimal PagoMesNoviembre { get; set; }
        public decimal PagoMesDiciembre { get; set; }
        /// <summary>
        /// Stored, not computed: nothing here adds up the twelve monthly fields, so whoever fills
        /// the row sets this value.
        /// </summary>
        public decimal PagoMesTotal { get; set; }
        public int Anio { get; set; }
    }
}
