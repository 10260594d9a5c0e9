/*
 * Describes one factor listed for an acta: its table id, factor id, numeric TipoFactor, display
 * name and Revisado flag, with no behaviour.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class FactoresActaDTO
    {
        #region ATRIBUTOS DE NEGOCIO

        public int IdFactorBaseTabla { get; set; }

        public int IdFactor { get; set; }

        public int TipoFactor { get; set; }

        public string NombreFactor { get; set; }

        public bool Revisado { get; set; }


        #endregion ATRIBUTOS DE NEGOCIO

        #region Navegabilidad

        #endregion Navegabilidad
    }
}
