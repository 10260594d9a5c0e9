/*
 * Forwards each repository call, unchanged, to one of three injected service consumers. Login and
 * users by role go to the IAIPASC consumer, parametric lists to the parametric consumer, and the
 * API test, table downloads and business-name queries to the synchronization consumer. The class's
 * type parameter T plays no part in these calls; the generic methods take their own TR.
 */
using System.Collections.Generic;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Integrations.ServiceConsumer.IServiceConsumer;
using CALMEVIA.Parametricas.Entity;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    /// <summary>Entrega cada llamado al consumidor de servicio que lo atiende.</summary>
    public class ApiRepository<T> : IApiRepository<T>
    {
        private readonly IAIPASC vAIPASC;
        private readonly IParametricasSC vParametricasSC;
        private readonly ISincronizacionSC vSincronizacionSC;

        /// <summary>
        /// The consumers are stored as given and never checked for null, so a missing one fails
        /// only when a call reaches it.
        /// </summary>
        public ApiRepository(IAIPASC pAIPASC, IParametricasSC pParametricasSC, ISincronizacionSC pSincronizacionSC)
        {
            vAIPASC = pAIPASC;
            vParametricasSC = pParametricasSC;
            vSincronizacionSC = pSincronizacionSC;
        }

        public Usuario Login(string pUser, string pPassword, int? pCodAplicacion)
        {
            return vAIPASC.Login(pUser, pPassword, pCodAplicacion);
        }

        public List<Usuario> GetUsuarioPorRol(string pCodigo, string pNombreRol, long pIdAplicacion, string pCodigoRegional)
        {
            return vAIPASC.GetUsuarioPorRol(pCodigo, pNombreRol, pIdAplicacion, pCodigoRegional);
        }

        public List<RegistroParametrica> GetParametrica(string pCodigoParametrica, string pFiltro)
        {
            return vParametricasSC.GetParametrica(pCodigoParametrica, pFiltro);
        }

        public void TestApi()
        {
            vSincronizacionSC.TestApi();
        }

        public List<TR> GetInfoTablaServerApi<TR>(string pNombreTabla)
        {
            return vSincronizacionSC.GetInfoTablaServerApi<TR>(pNombreTabla);
        }

        /// <summary>
        /// The new() constraint on TR carries over to the synchronization consumer's download call;
        /// pIdConsolidado picks the consolidated record whose data is fetched from the named table.
        /// </summary>
        public TR ConsultarDescargaApi<TR>(string pNombreTabla, int pIdConsolidado) where TR : new()
        {
            return vSincronizacionSC.ConsultarDescargaApi<TR>(pNombreTabla, pIdConsolidado);
        }

        /// <summary>
        /// TR is only passed on as a type argument; both the query and the result items are
        /// VerificacionRazonSocialDTO.
        /// </summary>
        public List<VerificacionRazonSocialDTO> ConsultarRazonSocial<TR>(VerificacionRazonSocialDTO pConsulta)
        {
            return vSincronizacionSC.ConsultarRazonSocial<TR>(pConsulta);
        }
    }
}
