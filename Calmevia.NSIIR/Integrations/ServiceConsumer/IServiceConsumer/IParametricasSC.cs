/*
 * Contract for fetching a parametric table's records by code and filter string.
 */
using CALMEVIA.Parametricas.Entity;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Integrations.ServiceConsumer.IServiceConsumer
{
    public interface IParametricasSC
    {
        List<RegistroParametrica> GetParametrica(string pCodigoParametrica, string pFiltro);
    }
}
