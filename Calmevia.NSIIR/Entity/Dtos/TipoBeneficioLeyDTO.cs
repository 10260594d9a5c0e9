/*
 * An id, code and name for one TipoBeneficioLey entry, with no logic.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class TipoBeneficioLeyDTO
    {
        public int IdTipoBeneficioLey { get; set; }
        public string Codigo { get; set; }
        public string NombreTipoBeneficioLey { get; set; }
    }
}
