/*
 * Holds one salary base entry for a factor: its id, IdFactor, its name, a Revisado flag, a Tipo
 * string and IdBaseRevisado, with no behaviour.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class BaseSalarialDTO
    {
        #region ATRIBUTOS DE NEGOCIO

        public int IdBaseSalarial { get; set; }
        
        public int IdFactor { get; set; }

        public string NombreBaseSalarial { get; set; }

        public bool Revisado { get; set; }

        public string Tipo{get; set; }

        public int IdBaseRevisado { get; set; }

        #endregion ATRIBUTOS DE NEGOCIO

        #region Navegabilidad

        #endregion Navegabilidad
    }
}
