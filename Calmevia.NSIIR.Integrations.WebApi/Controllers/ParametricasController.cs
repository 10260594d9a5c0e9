/*
 * Exposes the IParametricasBLL queries as POST actions, each with its own attribute route, open
 * CORS and anonymous access. The controller has no logic beyond reading parameters and forwarding
 * them to the business object that NegocioDependencyResolver injects. Actions with a dynamic
 * parameter read members of the JSON body by name. A missing optional member becomes null, or true
 * in the case of pEsOnline, while required members are converted directly with no such check.
 * TransaccionFilter is registered globally, so each call runs in a transaction that commits only
 * when the response has a success status.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Cors;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers
{
    public class ParametricasController : ApiController
    {
        /// <summary>
        /// Assigned once by the constructor. Through NegocioDependencyResolver it is a new business
        /// object over its own UnitOfWork for each controller built.
        /// </summary>
        private IParametricasBLL vIParametricasBLL;

        public ParametricasController(IParametricasBLL pIParametricasBLL)
        {
            vIParametricasBLL = pIParametricasBLL;
        }

        /// <summary>
        /// All three members are optional: a missing one is passed as null, except pEsOnline, which
        /// defaults to true. Convert.ToInt32 also accepts numeric text, so a body of
        /// {"pIdDepartamento": "5"} reaches the BLL as (5, null, true).
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarMunicipios")]
        [AllowAnonymous]
        public List<Municipios> ConsultarMunicipios(dynamic pParams)
        {
            int? pIdDepartamento = pParams.pIdDepartamento != null ? Convert.ToInt32(pParams.pIdDepartamento) : (int?)null;
            string pCodigoDepartamento = pParams.pCodigoDepartamento != null ? Convert.ToString(pParams.pCodigoDepartamento) : null;
            bool pEsOnline = pParams.pEsOnline != null ? Convert.ToBoolean(pParams.pEsOnline) : true;

            return vIParametricasBLL.ObtenerMunicipios(pIdDepartamento, pCodigoDepartamento, pEsOnline);
        }

        /// <summary>
        /// Reads no parameters, so the route answers whatever body is posted; the same holds for
        /// every parameterless action in this controller.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarTipoCancelacion")]
        [AllowAnonymous]
        public List<TipoCancelacion> ConsultarTipoCancelacion()
        {
            return vIParametricasBLL.ConsultarTipoCancelacion();
        }

        /// <summary>
        /// pEsOnline follows the same rule as in ConsultarMunicipios: it is true when missing, and
        /// a body of {"pEsOnline": false} turns it off.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ObtenerDepartamentos")]
        [AllowAnonymous]
        public List<Departamentos> ObtenerDepartamentos(dynamic pParams)
        {
            bool pEsOnline = pParams.pEsOnline != null ? Convert.ToBoolean(pParams.pEsOnline) : true;

            return vIParametricasBLL.ObtenerDepartamentos(pEsOnline);
        }

        /// <summary>
        /// El cliente envía el usuario serializado como texto JSON; sin usuario se devuelven todas las regionales.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetRegionales")]
        [AllowAnonymous]
        public List<CODREGIONAL> GetRegionales(dynamic pParams)
        {
            // Deserialization runs only when the member is present, so JSON text that does not
            // parse makes JsonConvert throw. The action then fails and the filter rolls back.
            Usuario pUsuario = pParams.pUsuario != null ? JsonConvert.DeserializeObject<Usuario>(Convert.ToString(pParams.pUsuario)) : null;

            return vIParametricasBLL.GetRegionalesUsuario(pUsuario);
        }

        /// <summary>
        /// The action name is plural, but it calls the singular BLL method ConsultarTipoDocumento.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarTiposDocumento")]
        [AllowAnonymous]
        public List<TiposDocumentos> ConsultarTiposDocumento()
        {
            return vIParametricasBLL.ConsultarTipoDocumento();
        }

        /// <summary>
        /// The regional can be given by id, by code, by both or by neither. Each missing member
        /// goes to the BLL as null.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarDepartamentosxUsuario")]
        [AllowAnonymous]
        public List<Departamentos> ConsultarDepartamentosxUsuario(dynamic pParams)
        {
            int? pIdRegional = pParams.pIdRegional != null ? Convert.ToInt32(pParams.pIdRegional) : (int?)null;
            string pCodigoRegional = pParams.pCodigoRegional != null ? Convert.ToString(pParams.pCodigoRegional) : null;

            return vIParametricasBLL.ConsultarDepartamentosxUsuario(pIdRegional, pCodigoRegional);
        }

        /// <summary>
        /// Parameterless; the list is returned exactly as the BLL builds it.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarSector")]
        [AllowAnonymous]
        public List<NaturalezaJuridica> ConsultarSector()
        {
            return vIParametricasBLL.ConsultarSector();
        }

        /// <summary>
        /// Parameterless. For a single record by id, use ConsultarTipoVerificacionById.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarTipoVerificacion")]
        [AllowAnonymous]
        public List<TipoVerificacion> ConsultarTipoVerificacion()
        {
            return vIParametricasBLL.ConsultarTipoVerificacion();
        }

        /// <summary>
        /// pId is required and has no null check. It is converted to a 32-bit integer, so text such
        /// as "7" works too, while text that is not a number makes Convert throw.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarTipoVerificacionById")]
        [AllowAnonymous]
        public TipoVerificacion ConsultarTipoVerificacionById(dynamic pParams)
        {
            int pId = Convert.ToInt32(pParams.pId);

            return vIParametricasBLL.ConsultarTipoVerificacionById(pId);
        }

        /// <summary>
        /// Three search filters: code and name go as text and the id as an integer. Each one is
        /// null when missing, so any combination can be sent.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarActividadesEconomicas")]
        [AllowAnonymous]
        public List<ActividadesEconomicas> ConsultarActividadesEconomicas(dynamic pParams)
        {
            string pCodigoActividad = pParams.pCodigoActividad != null ? Convert.ToString(pParams.pCodigoActividad) : null;
            string pNombreActividad = pParams.pNombreActividad != null ? Convert.ToString(pParams.pNombreActividad) : null;
            int? pIdActividad = pParams.pIdActividad != null ? Convert.ToInt32(pParams.pIdActividad) : (int?)null;

            return vIParametricasBLL.ConsultarActividadesEconomicas(pCodigoActividad, pNombreActividad, pIdActividad);
        }

        /// <summary>
        /// pIdUsuario is converted to decimal, not int, to fit the BLL signature. The regional can
        /// be given by id, by code or not at all; missing members pass null.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarAsesores")]
        [AllowAnonymous]
        public List<Asesores> ConsultarAsesores(dynamic pParams)
        {
            int? pIdRegional = pParams.pIdRegional != null ? Convert.ToInt32(pParams.pIdRegional) : (int?)null;
            decimal? pIdUsuario = pParams.pIdUsuario != null ? Convert.ToDecimal(pParams.pIdUsuario) : (decimal?)null;
            string pCodigoRegional = pParams.pCodigoRegional != null ? Convert.ToString(pParams.pCodigoRegional) : null;

            return vIParametricasBLL.ConsultarAsesores(pIdRegional, pIdUsuario, pCodigoRegional);
        }

        /// <summary>
        /// Parameterless pass-through to the BLL.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarEstadoVerificacion")]
        [AllowAnonymous]
        public List<EstadoVerificacion> ConsultarEstadoVerificacion()
        {
            return vIParametricasBLL.ConsultarEstadoVerificacion();
        }

        /// <summary>
        /// Parameterless pass-through to the BLL.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarEstadoVisita")]
        [AllowAnonymous]
        public List<EstadoVisita> ConsultarEstadoVisita()
        {
            return vIParametricasBLL.ConsultarEstadoVisita();
        }

        /// <summary>
        /// Returns the generic BaseDTO shape instead of an entity type, as several of the following
        /// list actions do.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ConsultarEstadoAsignacion")]
        [AllowAnonymous]
        public List<BaseDTO> ConsultarEstadoAsignacion()
        {
            return vIParametricasBLL.ConsultarEstadoAsignacion();
        }

        /// <summary>
        /// Both years are required and reach the BLL unchanged. Whether the start year comes before
        /// the end year is not checked here.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ObtenerAnios")]
        [AllowAnonymous]
        public List<BaseDTO> ObtenerAnios(dynamic pParams)
        {
            int pAnioInicio = Convert.ToInt32(pParams.pAnioInicio);
            int pAnioFin = Convert.ToInt32(pParams.pAnioFin);

            return vIParametricasBLL.ObtenerAnios(pAnioInicio, pAnioFin);
        }

        /// <summary>
        /// Parameterless; returns BaseDTO items.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ObtenerMeses")]
        [AllowAnonymous]
        public List<BaseDTO> ObtenerMeses()
        {
            return vIParametricasBLL.ObtenerMeses();
        }

        /// <summary>
        /// Parameterless; returns BaseDTO items.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ObtenerTipoReportePorcentajeVisita")]
        [AllowAnonymous]
        public List<BaseDTO> ObtenerTipoReportePorcentajeVisita()
        {
            return vIParametricasBLL.ObtenerTipoReportePorcentajeVisita();
        }

        /// <summary>
        /// Returns every DataAplicacion record; GetVariable below returns a single one by name.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetVariables")]
        [AllowAnonymous]
        public List<DataAplicacion> GetVariables()
        {
            return vIParametricasBLL.GetVariables();
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetVariable")]
        [AllowAnonymous]
        public DataAplicacion GetVariable(dynamic pParams)
        {
            // Optional: a missing name is passed to the BLL as null.
            string pNombreVariable = pParams.pNombreVariable != null ? Convert.ToString(pParams.pNombreVariable) : null;

            return vIParametricasBLL.GetVariable(pNombreVariable);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetAccionRol")]
        [AllowAnonymous]
        public List<AccionRol> GetAccionRol()
        {
            return vIParametricasBLL.GetAccionRol();
        }

        /// <summary>
        /// pAnio is required and converted like pId, so a missing or non-numeric value is not given
        /// a default here.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetDiasFestivos")]
        [AllowAnonymous]
        public List<DiaDTO> GetDiasFestivos(dynamic pParams)
        {
            int pAnio = Convert.ToInt32(pParams.pAnio);

            return vIParametricasBLL.GetDiasFestivos(pAnio);
        }

        /// <summary>
        /// pAnio is required; the BLL's decimal result is sent back as the bare JSON number.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetSalarioMinimo")]
        [AllowAnonymous]
        public decimal GetSalarioMinimo(dynamic pParams)
        {
            int pAnio = Convert.ToInt32(pParams.pAnio);

            return vIParametricasBLL.GetSalarioMinimo(pAnio);
        }

        /// <summary>
        /// Parameterless; returns BaseDTO items.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetActasDocumentosVerificacion")]
        [AllowAnonymous]
        public List<BaseDTO> GetActasDocumentosVerificacion()
        {
            return vIParametricasBLL.GetActasDocumentosVerificacion();
        }

        /// <summary>
        /// Parameterless; returns BaseDTO items.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetDocumentosRequeridosActas")]
        [AllowAnonymous]
        public List<BaseDTO> GetDocumentosRequeridosActas()
        {
            return vIParametricasBLL.GetDocumentosRequeridosActas();
        }

        /// <summary>
        /// Parameterless; returns BaseDTO items.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetLugarVisitas")]
        [AllowAnonymous]
        public List<BaseDTO> GetLugarVisitas()
        {
            return vIParametricasBLL.GetLugarVisitas();
        }

        /// <summary>
        /// Parameterless; returns BaseDTO items.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetPersonalAutorizado")]
        [AllowAnonymous]
        public List<BaseDTO> GetPersonalAutorizado()
        {
            return vIParametricasBLL.GetPersonalAutorizado();
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetOrigenDeLaVerificacion")]
        [AllowAnonymous]
        public List<BaseDTO> GetOrigenDeLaVerificacion(dynamic pParams)
        {
            // The integer is cast to EnumTipoActa without validation. A number that names no
            // member of the enum still reaches the BLL as that value.
            EnumTipoActa pTipoActa = (EnumTipoActa)Convert.ToInt32(pParams.pTipoActa);

            return vIParametricasBLL.GetOrigenDeLaVerificacion(pTipoActa);
        }

        /// <summary>
        /// Parameterless; returns BaseDTO items.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/GetDescripcionDocumentosRequeridosActas")]
        [AllowAnonymous]
        public List<BaseDTO> GetDescripcionDocumentosRequeridosActas()
        {
            return vIParametricasBLL.GetDescripcionDocumentosRequeridosActas();
        }

        /// <summary>
        /// Parameterless; returns BaseDTO items.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ObtenerEstadosSolicitud")]
        [AllowAnonymous]
        public List<BaseDTO> ObtenerEstadosSolicitud()
        {
            return vIParametricasBLL.ObtenerEstadosSolicitud();
        }

        /// <summary>
        /// Parameterless; returns BaseDTO items.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ObtenerEstadosAjuste")]
        [AllowAnonymous]
        public List<BaseDTO> ObtenerEstadosAjuste()
        {
            return vIParametricasBLL.ObtenerEstadosAjuste();
        }

        /// <summary>
        /// Parameterless. Its ids are the values that ObtenerConceptosAjuste filters on.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ObtenerTiposAjuste")]
        [AllowAnonymous]
        public List<BaseDTO> ObtenerTiposAjuste()
        {
            return vIParametricasBLL.ObtenerTiposAjuste();
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Parametricas/ObtenerConceptosAjuste")]
        [AllowAnonymous]
        public List<BaseDTO> ObtenerConceptosAjuste(dynamic pParams)
        {
            // The adjustment type id is kept as text and not converted to a number; it is null
            // when missing.
            string pIdTipoAjuste = pParams.pIdTipoAjuste != null ? Convert.ToString(pParams.pIdTipoAjuste) : null;

            return vIParametricasBLL.ObtenerConceptosAjuste(pIdTipoAjuste);
        }
    }
}
