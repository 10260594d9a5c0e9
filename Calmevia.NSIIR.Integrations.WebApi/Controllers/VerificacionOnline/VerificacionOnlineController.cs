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
        public List<RazonSocialDTO> ConsultarVerificacion(dynamic pRquest)
        {
            string pRegional = Convert.ToString(pRquest.pRegional);
            int? pIdAnio = (pRquest.pIdAnio != null) ? Convert.ToInt32(pRquest.pIdAnio) : (int?)null;
            int? pIdMes = (pRquest.pIdMes != null) ? Convert.ToInt32(pRquest.pIdMes) : (int?)null;
            DateTime? pFecha = (pRquest.pFecha != null) ? Convert.ToDateTime(pRquest.pFecha) : (DateTime?)null;
            long pIdUsuario = Convert.ToInt64(pRquest.pIdUsuario);
            return vVerificacionOnlineBLL.ConsultarVerificacion(pRegional, pIdAnio, pIdMes, pFecha, pIdUsuario: pIdUsuario);
        }

        /// <summary>
        /// ConsultarVerificacionxRazonSocial.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarVerificacionxRazonSocial")]
        [AllowAnonymous]
        public InformacionInexactosNuevoUGPPDTO ConsultarVerificacionxRazonSocial(dynamic pRquest)
        {
            int pId = Convert.ToInt32(pRquest.pId);
            return vVerificacionOnlineBLL.ConsultarVerificacionxRazonSocial(pId);
        }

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
            int pIdInformacionInexactoConsolidadoUGPP = Convert.ToInt32(pVisita.IdInformacionInexactoConsolidadoUGPP);
            VisitaVerificacion vVisita = pVisita.ToObject<VisitaVerificacion>();
            return vVerificacionOnlineBLL.CancelarVisita(vVisita, pIdInformacionInexactoConsolidadoUGPP);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarNumeroVerificacion")]
        [AllowAnonymous]
        public decimal ConsultarNumeroVerificacion(dynamic pRquest)
        {
            int pIdVisitaVerificacion = Convert.ToInt32(pRquest.pIdVisitaVerificacion);
            int? pIdProgramacionVisita = (pRquest.pIdProgramacionVisita != null) ? Convert.ToInt32(pRquest.pIdProgramacionVisita) : (int?)null;
            return vVerificacionOnlineBLL.ConsultarNumeroVerificacion(pIdVisitaVerificacion, pIdProgramacionVisita);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/CrearNumeroVerificacion")]
        [AllowAnonymous]
        public decimal CrearNumeroVerificacion(dynamic pRquest)
        {
            int? pRegional = (pRquest.pRegional != null) ? Convert.ToInt32(pRquest.pRegional) : (int?)null;
            return vVerificacionOnlineBLL.CrearNumeroVerificacion(pRegional);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarVerificacionesAjustes")]
        [AllowAnonymous]
        public List<DatosVerificacionDTO> ConsultarVerificacionesAjustes(dynamic pRquest)
        {
            string pIdIdentificacion = Convert.ToString(pRquest.pIdIdentificacion);
            string pIdRazonSocial = Convert.ToString(pRquest.pIdRazonSocial);
            string pIdNumeroVerificacion = Convert.ToString(pRquest.pIdNumeroVerificacion);
            long pIdUsuario = Convert.ToInt64(pRquest.pIdUsuario);
            return vVerificacionOnlineBLL.ConsultarVerificacionesAjustes(pIdIdentificacion, pIdRazonSocial, pIdNumeroVerificacion, pIdUsuario: pIdUsuario);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarAjustesPorVerificacion")]
        [AllowAnonymous]
        public AjustesVerificacionDTO ConsultarAjustesPorVerificacion(dynamic pRquest)
        {
            int pIdVisitaVerificacion = Convert.ToInt32(pRquest.pIdVisitaVerificacion);
            return vVerificacionOnlineBLL.ConsultarAjustesPorVerificacion(pIdVisitaVerificacion);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/CrearAjustesVerificaciones")]
        [AllowAnonymous]
        public AjustesVerificacionDTO CrearAjustesVerificaciones(AjustesVerificacionDTO pInformacion)
        {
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
        public List<DatosVerificacionDTO> ConsultarAjustesRegistrados(dynamic pRquest)
        {
            string pRegional = Convert.ToString(pRquest.pRegional);
            string pIdentificacion = Convert.ToString(pRquest.pIdentificacion);
            string pRazonSocial = Convert.ToString(pRquest.pRazonSocial);
            string pNumeroVerificacion = Convert.ToString(pRquest.pNumeroVerificacion);
            string pEstadoVerificacion = Convert.ToString(pRquest.pEstadoVerificacion);
            int? pEstadoSolicitud = (pRquest.pEstadoSolicitud != null) ? Convert.ToInt32(pRquest.pEstadoSolicitud) : (int?)null;
            DateTime pFechaInicial = Convert.ToDateTime(pRquest.pFechaInicial);
            DateTime pFechaFinal = Convert.ToDateTime(pRquest.pFechaFinal);
            long pIdUsuario = Convert.ToInt64(pRquest.pIdUsuario);
            return vVerificacionOnlineBLL.ConsultarAjustesRegistrados(pRegional, pIdentificacion, pRazonSocial, pNumeroVerificacion, pEstadoVerificacion, pEstadoSolicitud, pFechaInicial, pFechaFinal, pIdUsuario);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/VerificacionOnline/ConsultarAjustesRegistradosPorVerificacion")]
        [AllowAnonymous]
        public DatosVerificacionDTO ConsultarAjustesRegistradosPorVerificacion(dynamic pRquest)
        {
            int pIdVisitaVerificacion = Convert.ToInt32(pRquest.pIdVisitaVerificacion);
            return vVerificacionOnlineBLL.ConsultarAjustesRegistradosPorVerificacion(pIdVisitaVerificacion);
        }
    }
}
