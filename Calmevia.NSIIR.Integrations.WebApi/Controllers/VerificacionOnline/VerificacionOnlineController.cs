/*
 * Exposes the IVerificacionOnlineBLL operations as POST actions with attribute routes, open CORS
 * and anonymous access. Query actions read named members of a dynamic JSON body: optional members
 * become null when missing, and required ones are converted directly. Create and modify actions
 * bind a typed DTO body and return the BLL's result. CancelarVisita reads one id and also binds
 * the same body as an entity. Each call runs inside the global TransaccionFilter transaction, so a
 * thrown exception or an error status rolls back what the BLL did.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Cors;
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers.VerificacionOnline
{
    public class VerificacionOnlineController : ApiController
    {
        /// <summary>
        /// Set by the constructor from NegocioDependencyResolver, new for each controller built.
        /// </summary>
        private IVerificacionOnlineBLL vVerificacionOnlineBLL;

        public VerificacionOnlineController(IVerificacionOnlineBLL pVerificacionOnlineBLL)
        {
            vVerificacionOnlineBLL = pVerificacionOnlineBLL;
        }

        /// <summary>
        /// ConsultarVerificacion.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarVerificacion")]
        [AllowAnonymous]
        public List<RazonSocialDTO> ConsultarVerificacion(dynamic pRequest)
        {
            // The regional is read as text, so a numeric value becomes its text form. Year, month
            // and date are optional, and pIdUsuario is required as a 64-bit integer.
            string pRegional = Convert.ToString(pRequest.pRegional);
            int? pIdAnio = (pRequest.pIdAnio != null) ? Convert.ToInt32(pRequest.pIdAnio) : (int?)null;
            int? pIdMes = (pRequest.pIdMes != null) ? Convert.ToInt32(pRequest.pIdMes) : (int?)null;
            // For a string member, Convert.ToDateTime parses the text with the server's current
            // culture.
            DateTime? pFecha = (pRequest.pFecha != null) ? Convert.ToDateTime(pRequest.pFecha) : (DateTime?)null;
            long pIdUsuario = Convert.ToInt64(pRequest.pIdUsuario);
            return vVerificacionOnlineBLL.ConsultarVerificacion(pRegional, pIdAnio, pIdMes, pFecha, pIdUsuario: pIdUsuario);
        }

        /// <summary>
        /// ConsultarVerificacionxRazonSocial.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarVerificacionxRazonSocial")]
        [AllowAnonymous]
        public InformacionInexactosNuevoUGPPDTO ConsultarVerificacionxRazonSocial(dynamic pRequest)
        {
            // pId is required and converted to a 32-bit integer.
            int pId = Convert.ToInt32(pRequest.pId);
            return vVerificacionOnlineBLL.ConsultarVerificacionxRazonSocial(pId);
        }

        /// <summary>
        /// Create and modify actions bind the whole body to InformacionInexactoConsolidadoUGPPDTO,
        /// pass it on unchanged and return the object the BLL gives back.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/CrearDatosBasicosOnlineNuevoReferido")]
        [AllowAnonymous]
        public InformacionInexactoConsolidadoUGPPDTO CrearDatosBasicosOnlineNuevoReferido(InformacionInexactoConsolidadoUGPPDTO pInformacion)
        {
            return vVerificacionOnlineBLL.CrearDatosBasicosOnlineNuevoReferido(pInformacion);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ModificarBasicosOnlineNuevoReferido")]
        [AllowAnonymous]
        public InformacionInexactoConsolidadoUGPPDTO ModificarBasicosOnlineNuevoReferido(InformacionInexactoConsolidadoUGPPDTO pInformacion)
        {
            return vVerificacionOnlineBLL.ModificarBasicosOnlineNuevoReferido(pInformacion);
        }

        /// <summary>
        /// Same DTO and flow as the create action above, for the Dorvenia origin.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ModificarBasicosOnlineOrigenDorvenia")]
        [AllowAnonymous]
        public InformacionInexactoConsolidadoUGPPDTO ModificarBasicosOnlineOrigenDorvenia(InformacionInexactoConsolidadoUGPPDTO pInformacion)
        {
            return vVerificacionOnlineBLL.ModificarBasicosOnlineOrigenDorvenia(pInformacion);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/CrearDatosBasicosOnlineOrigenDorvenia")]
        [AllowAnonymous]
        public InformacionInexactoConsolidadoUGPPDTO CrearDatosBasicosOnlineOrigenDorvenia(InformacionInexactoConsolidadoUGPPDTO pInformacion)
        {
            return vVerificacionOnlineBLL.CrearDatosBasicosOnlineOrigenDorvenia(pInformacion);
        }

        /// <summary>
        /// Takes and returns InformacionInexactosNuevoUGPPDTO, the type that
        /// ConsultarVerificacionxRazonSocial also returns.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ActualizaDatosBasicosOnline")]
        [AllowAnonymous]
        public InformacionInexactosNuevoUGPPDTO ActualizaDatosBasicosOnline(InformacionInexactosNuevoUGPPDTO pCollection)
        {
            return vVerificacionOnlineBLL.ActualizaDatosBasicosOnline(pCollection);
        }

        /// <summary>
        /// CancelarVisita: la visita con el consolidado al que pertenece (IdInformacionInexactoConsolidadoUGPP).
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/CancelarVisita")]
        [AllowAnonymous]
        public VisitaVerificacion CancelarVisita(dynamic pVisita)
        {
            // Both values come from the same body. The consolidated id is read by name first, then
            // ToObject maps the body's matching members onto VisitaVerificacion. The id is
            // required and has no default.
            int pIdInformacionInexactoConsolidadoUGPP = Convert.ToInt32(pVisita.IdInformacionInexactoConsolidadoUGPP);
            VisitaVerificacion vVisita = pVisita.ToObject<VisitaVerificacion>();
            return vVerificacionOnlineBLL.CancelarVisita(vVisita, pIdInformacionInexactoConsolidadoUGPP);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarNumeroVerificacion")]
        [AllowAnonymous]
        public decimal ConsultarNumeroVerificacion(dynamic pRequest)
        {
            // The visit id is required. The scheduling id is optional and goes to the BLL as null
            // when missing.
            int pIdVisitaVerificacion = Convert.ToInt32(pRequest.pIdVisitaVerificacion);
            int? pIdProgramacionVisita = (pRequest.pIdProgramacionVisita != null) ? Convert.ToInt32(pRequest.pIdProgramacionVisita) : (int?)null;
            return vVerificacionOnlineBLL.ConsultarNumeroVerificacion(pIdVisitaVerificacion, pIdProgramacionVisita);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/CrearNumeroVerificacion")]
        [AllowAnonymous]
        public decimal CrearNumeroVerificacion(dynamic pRequest)
        {
            // The regional is optional and numeric here, unlike the text regional of the query
            // actions.
            int? pRegional = (pRequest.pRegional != null) ? Convert.ToInt32(pRequest.pRegional) : (int?)null;
            return vVerificacionOnlineBLL.CrearNumeroVerificacion(pRegional);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarVerificacionesAjustes")]
        [AllowAnonymous]
        public List<DatosVerificacionDTO> ConsultarVerificacionesAjustes(dynamic pRequest)
        {
            // The three search values go as text, and pIdUsuario is required as a 64-bit integer.
            string pIdIdentificacion = Convert.ToString(pRequest.pIdIdentificacion);
            string pIdRazonSocial = Convert.ToString(pRequest.pIdRazonSocial);
            string pIdNumeroVerificacion = Convert.ToString(pRequest.pIdNumeroVerificacion);
            long pIdUsuario = Convert.ToInt64(pRequest.pIdUsuario);
            return vVerificacionOnlineBLL.ConsultarVerificacionesAjustes(pIdIdentificacion, pIdRazonSocial, pIdNumeroVerificacion, pIdUsuario: pIdUsuario);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarAjustesPorVerificacion")]
        [AllowAnonymous]
        public AjustesVerificacionDTO ConsultarAjustesPorVerificacion(dynamic pRequest)
        {
            // The visit id is required and converted to a 32-bit integer.
            int pIdVisitaVerificacion = Convert.ToInt32(pRequest.pIdVisitaVerificacion);
            return vVerificacionOnlineBLL.ConsultarAjustesPorVerificacion(pIdVisitaVerificacion);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/CrearAjustesVerificaciones")]
        [AllowAnonymous]
        public AjustesVerificacionDTO CrearAjustesVerificaciones(AjustesVerificacionDTO pInformacion)
        {
            // Binds the typed AjustesVerificacionDTO body; the modify action below uses the same
            // type.
            return vVerificacionOnlineBLL.CrearAjustesVerificaciones(pInformacion);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ModificarAjustesVerificaciones")]
        [AllowAnonymous]
        public AjustesVerificacionDTO ModificarAjustesVerificaciones(AjustesVerificacionDTO pInformacion)
        {
            return vVerificacionOnlineBLL.ModificarAjustesVerificaciones(pInformacion);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarAjustesRegistrados")]
        [AllowAnonymous]
        public List<DatosVerificacionDTO> ConsultarAjustesRegistrados(dynamic pRequest)
        {
            // Five filters are text and pEstadoSolicitud is an optional integer. Both dates and
            // pIdUsuario are required, with no null check.
            string pRegional = Convert.ToString(pRequest.pRegional);
            string pIdentificacion = Convert.ToString(pRequest.pIdentificacion);
            string pRazonSocial = Convert.ToString(pRequest.pRazonSocial);
            string pNumeroVerificacion = Convert.ToString(pRequest.pNumeroVerificacion);
            string pEstadoVerificacion = Convert.ToString(pRequest.pEstadoVerificacion);
            int? pEstadoSolicitud = (pRequest.pEstadoSolicitud != null) ? Convert.ToInt32(pRequest.pEstadoSolicitud) : (int?)null;
            DateTime pFechaInicial = Convert.ToDateTime(pRequest.pFechaInicial);
            DateTime pFechaFinal = Convert.ToDateTime(pRequest.pFechaFinal);
            long pIdUsuario = Convert.ToInt64(pRequest.pIdUsuario);
            return vVerificacionOnlineBLL.ConsultarAjustesRegistrados(pRegional, pIdentificacion, pRazonSocial, pNumeroVerificacion, pEstadoVerificacion, pEstadoSolicitud, pFechaInicial, pFechaFinal, pIdUsuario);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarAjustesRegistradosPorVerificacion")]
        [AllowAnonymous]
        public DatosVerificacionDTO ConsultarAjustesRegistradosPorVerificacion(dynamic pRequest)
        {
            // The visit id is required. A single DatosVerificacionDTO is returned, unlike the list
            // from ConsultarAjustesRegistrados.
            int pIdVisitaVerificacion = Convert.ToInt32(pRequest.pIdVisitaVerificacion);
            return vVerificacionOnlineBLL.ConsultarAjustesRegistradosPorVerificacion(pIdVisitaVerificacion);
        }
    }
}
