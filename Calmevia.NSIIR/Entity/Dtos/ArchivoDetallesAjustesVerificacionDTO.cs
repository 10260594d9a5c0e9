/*
 * Declares an internal class with no members, usable only inside its assembly.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    internal class ArchivoDetallesAjustesVerificacionDTO
    {
        #region Navegacion

        #endregion
    }
}
