/*
 * Carries one total for a salary-base factor balance in a given year and month, where Anio is
 * numeric but Mes is a string.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class BasesFactoresBalanceDTO
    {
        #region ATRIBUTOS DE NEGOCIO

        public int IdBasesSalarialesVisita { get; set; }

        
        public int IdFactoresBasesSalarialesBalance { get; set; }

        public int Anio { get; set; }

        public string Mes { get; set; }

        public decimal Total { get; set; }

        #endregion ATRIBUTOS DE NEGOCIO

        #region Navegabilidad

        #endregion Navegabilidad
    }
}
