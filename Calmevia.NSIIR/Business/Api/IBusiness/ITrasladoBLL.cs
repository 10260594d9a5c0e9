/*
 * Declares Traslado operations: creating one, authorizing one by id, finding one by identification
 * document, and listing those por autorizar for a regional code.
 */
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace Calmevia.NSIIR.Business.Api.IBusiness
{
    public interface ITrasladoBLL
    {
        Traslado Autorizar(int pIdTraslado);

        Traslado FindByDocumentoIdentificacion(string pDocumentoIdentificacion);

        List<Traslado> GetPorAutorizar(string pCodigoRegional);

        Traslado Trasladar(Traslado pTraslado);
    }
}
