/*
 * Holds one document type entry for an acta: both IdTipoDocumentoActa and
 * IdTipoDocumentoActaRevisado, a name and a Revisado flag.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class DocActaDTO
    {
        #region ATRIBUTOS DE NEGOCIO
        public int IdTipoDocumentoActaRevisado { get; set; }

        
        public int IdTipoDocumentoActa { get; set; }

        public string NombreDoc { get; set; }

        public bool Revisado { get; set; }


        #endregion ATRIBUTOS DE NEGOCIO

        #region Navegabilidad

        #endregion Navegabilidad
    }
}
