/*
 * One year-and-month row of four decimals: two saldo-a-favor amounts, interest and capital, with
 * no logic.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class TablaValores
    {
        public int Anio { get; set; }
        public string Mes { get; set; }
        public decimal SaldoAFavorDelCALMEVIA { get; set; }
        public decimal Intereses { get; set; }
        public decimal Capital { get; set; }
        public decimal SaldoAFavorDelAportante { get; set; }
    }

}
