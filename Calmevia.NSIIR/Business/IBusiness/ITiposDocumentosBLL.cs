/*
 * Declares one parameterless query returning TiposDocumentosDTO items from Calmevia.NSIIR.Entity.
 */
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface ITiposDocumentosBLL
    {
        List<Entity.TiposDocumentosDTO> ConsultarTiposDocumentos();
    }
}
