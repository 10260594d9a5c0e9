/*
 * Exposes the ISincronizacionBLL operations as POST actions with open CORS and anonymous access,
 * each forwarding to the injected business object. Table names and ids come from members of a
 * dynamic JSON body, while CrearFujoDescarga and ConsultarRazonSocial bind a typed DTO body.
 * Through the global TransaccionFilter, each call commits only when it returns a success status.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Cors;
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Entity.Dtos;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers.Sincronizacion
{
    /// <summary>
    /// Los llamados de sincronización del lado de escritorio (SincronizacionCOM).
    /// </summary>
    public class SincronizacionController : ApiController
    {
        /// <summary>
        /// Set by the constructor from NegocioDependencyResolver, new for each controller built.
        /// </summary>
        private ISincronizacionBLL vSincronizacionBLL;

        public SincronizacionController(ISincronizacionBLL pSincronizacionBLL)
        {
            vSincronizacionBLL = pSincronizacionBLL;
        }

        /// <summary>
        /// The action returns void, so success gives an empty response with a success status, and
        /// the transaction commits.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Sincronizacion/Test")]
        [AllowAnonymous]
        public void Test()
        {
            vSincronizacionBLL.Test();
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Sincronizacion/GetInfoTablaServer")]
        [AllowAnonymous]
        public List<object> GetInfoTablaServer(dynamic pRequest)
        {
            // The member is assigned straight to string instead of going through Convert.ToString;
            // a missing member gives null.
            string pNombreTabla = pRequest.pNombreTabla;
            // The rows are typed as object, so the JSON returned has whatever shape the BLL's
            // objects have.
            return vSincronizacionBLL.GetInfoTablaSync<object>(pNombreTabla);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Sincronizacion/ConsultarDescargaApi")]
        [AllowAnonymous]
        public object ConsultarDescargaApi(dynamic pRequest)
        {
            string pNombreTabla = pRequest.pNombreTabla;
            // pIdConsolidado is required and converted to a 32-bit integer, so numeric text works
            // too.
            int pIdConsolidado = Convert.ToInt32(pRequest.pIdConsolidado);
            return vSincronizacionBLL.ConsultarDescarga(pNombreTabla, pIdConsolidado);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Sincronizacion/CrearFujoDescarga")]
        [AllowAnonymous]
        public string CrearFujoDescarga(CrearFlujoDTO pFlujo)
        {
            // The three DTO properties are read from pFlujo without a null check, so a request
            // body is required.
            return vSincronizacionBLL.CrearFujoDescarga(pFlujo.VerificacionRazonSocialDTO, pFlujo.EntidadArchivo, pFlujo.Accion);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Sincronizacion/ConsultarRazonSocial")]
        [AllowAnonymous]
        public List<VerificacionRazonSocialDTO> ConsultarRazonSocial(VerificacionRazonSocialDTO pConsulta)
        {
            // The same DTO type carries the search filter in and each result out.
            return vSincronizacionBLL.ConsultarRazonSocial(pConsulta);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Sincronizacion/GuardartUltimaSincronizacionParametricaApi")]
        [AllowAnonymous]
        public string GuardartUltimaSincronizacionParametricaApi(dynamic pRequest)
        {
            string pNombreTablaParametrica = pRequest.pNombreTablaParametrica;
            // The table name is sent as is; the string result comes from the BLL.
            return vSincronizacionBLL.GuardartUltimaSincronizacionParametrica(pNombreTablaParametrica);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Sincronizacion/ConsultarSincronizacionParametricaApi")]
        [AllowAnonymous]
        public string ConsultarSincronizacionParametricaApi(dynamic pRequest)
        {
            string pNombreTablaParametrica = pRequest.pNombreTablaParametrica;
            // Same body member as the save action above; the table name is sent as is.
            return vSincronizacionBLL.ConsultarSincronizacionParametrica(pNombreTablaParametrica);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Sincronizacion/IsOnline")]
        [AllowAnonymous]
        public bool IsOnline()
        {
            // Reads no body. It returns the BLL's online flag as a JSON boolean.
            return vSincronizacionBLL.IsOnline();
        }
    }
}
