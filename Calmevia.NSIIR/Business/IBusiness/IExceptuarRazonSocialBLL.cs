/*
 * Declares ExceptuarRazonSocial operations: lookup by exoneration document number and creation
 * returning an int, plus reads of template sections and template labels.
 */
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IExceptuarRazonSocialBLL
    {
        ExceptuarRazonSocial ConsultarERS(string pNumeroDocumentoExoneracion);

        int CrearERS(ExceptuarRazonSocial pERS);

        List<PlantillaReporte> ObtieneSeciones();

        List<EtiquetaPlantilla> ObtenerEtiquetas();
    }
}
