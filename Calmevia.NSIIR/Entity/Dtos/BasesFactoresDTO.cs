/*
 * Two ids, a year, a month kept as text and a decimal total, with no logic.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class BasesFactoresDTO
    {
        public int IdBasesSalarialesVisita { get; set; }
        public int IdFactoresBasesSalarialesNomina { get; set; }
        public int Anio { get; set; }
        public string Mes { get; set; }
        public decimal Total { get; set; }
    }
}
