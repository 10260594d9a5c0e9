/*
 * Contract for synchronization: connectivity checks, table and download queries, company-name
 * verification, parametric sync bookkeeping and download flow creation.
 */
using Calmevia.NSIIR.Entity.Dtos;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Integrations.ServiceConsumer.IServiceConsumer
{
    public interface ISincronizacionSC
    {
        void TestApi();
        List<T> GetInfoTablaServerApi<T>(string pNombreTabla);
        /// <summary>
        /// The new() constraint lets implementations create an empty T before the remote call.
        /// </summary>
        T ConsultarDescargaApi<T>(string pNombreTabla, int pIdConsolidado) where T : new();
        List<VerificacionRazonSocialDTO> ConsultarRazonSocial<T>(VerificacionRazonSocialDTO pConsulta);
        string IsOnline();
        string GuardartUltimaSincronizacionParametricaApi(string pNombreTablaParametrica);
        string ConsultarSincronizacionParametricaApi(string pNombreTablaParametrica);
        string CrearFujoDescarga(CrearFlujoDTO pFlujo);
    }
}
