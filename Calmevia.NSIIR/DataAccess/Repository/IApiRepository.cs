/*
 * Declares the calls to the external services: sign-in, users by role, parametric lists, a
 * connectivity test, downloads of server tables and a record, and a company-name check. The
 * generic methods let the caller choose the row type returned for each table.
 */
using System.Collections.Generic;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using CALMEVIA.Parametricas.Entity;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    /// <summary>Repositorio de los servicios externos (seguridad, paramétricas y sincronización).</summary>
    public interface IApiRepository<T>
    {
        Usuario Login(string pUser, string pPassword, int? pCodAplicacion);

        List<Usuario> GetUsuarioPorRol(string pCodigo, string pNombreRol, long pIdAplicacion, string pCodigoRegional);

        List<RegistroParametrica> GetParametrica(string pCodigoParametrica, string pFiltro);

        void TestApi();

        List<TR> GetInfoTablaServerApi<TR>(string pNombreTabla);

        /// <summary>
        /// TR must have a public parameterless constructor, so the result can be built before it is
        /// filled.
        /// </summary>
        TR ConsultarDescargaApi<TR>(string pNombreTabla, int pIdConsolidado) where TR : new();

        List<VerificacionRazonSocialDTO> ConsultarRazonSocial<TR>(VerificacionRazonSocialDTO pConsulta);
    }
}
