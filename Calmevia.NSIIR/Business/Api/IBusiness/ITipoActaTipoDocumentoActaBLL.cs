/*
 * Declares reads of act types, act document types, and the act-type-to-document-type links
 * belonging to one TipoActa.
 */
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business.Api.IBusiness
{
    public interface ITipoActaTipoDocumentoActaBLL
    {
        List<TipoActaTipoDocumentoActa> FindByTipoActa(TipoActa pTipoActa);

        List<TipoActa> FindAllTipoActa();

        List<TipoDocumentoActa> FindAllTipoDocumentoActa();
    }
}
