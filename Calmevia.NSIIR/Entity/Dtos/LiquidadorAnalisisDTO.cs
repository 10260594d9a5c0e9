/*
 * One row with an origin, a year, a month kept as text, an IBC and a contribution value, with no
 * logic.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class LiquidadorAnalisisDTO
    {
        public string Origen { get; set; }
        public int Ano { get; set; }
        public string Mes { get; set; }
        public decimal IBC { get; set; }
        public decimal ValorAporte { get; set; }
    }
}
