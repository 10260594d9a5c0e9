/*
 * Pairs an IdTipoDocumento with its NombreTipoDocumento text, nothing more.
 */
namespace Calmevia.NSIIR.Entity
{
    public class TiposDocumentosDTO
    {
        public int IdTipoDocumento { get; set; }
        public string NombreTipoDocumento { get; set; }
    }    
}
