/*
 * Exposes the visit-verification planning operations as Web API endpoints, each of which reads its
 * input and hands it to the injected business object. Several POST actions accept a dynamic body
 * and pull named properties out of it with Convert before calling that object. Results are
 * returned in three shapes: an anonymous status envelope, an Ok or InternalServerError result, or
 * the raw business entity or bool. No state is kept between requests apart from the injected
 * dependency and the shared logger.
 */
using Calmevia.NSIIR.Business.Api;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Utilities;
using System;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web.Http.Description;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers.PlanearVerificacion
{
    /// <summary>
    /// Each action has its own route attribute, so URLs are fixed by these attributes and not by
    /// convention routing.
    /// </summary>
    public class PlanearVerificacionController : ApiController
    {
        /// <summary>
        /// Shared by every instance, and written to only by GetVisitaVerificacion's error handler.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(PlanearVerificacionController));

        #region Constructors
        /// <summary>
        /// Supplied through the constructor by whatever resolves controllers, and every action
        /// delegates its work to it.
        /// </summary>
        private Business.IBusiness.IPlanearVerificacionBLL vIPlanearVerificacionBLL;

        /// <summary>
        /// Constructor of class <see cref="PlanearVerificacionController" />
        /// </summary>
        public PlanearVerificacionController(Business.IBusiness.IPlanearVerificacionBLL pPlanearVerificacionBLL)
        {
            // Not checked for null, so a missing dependency only shows up when an action first
            // uses it.
            vIPlanearVerificacionBLL = pPlanearVerificacionBLL;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Método para consultar
        /// </summary>
        /// <param name="pParams"></param>
        /// <returns></returns>
        [HttpPost]
        [EnableCors("*", "*", "*")]
        [Route("api/PlanearVerificacion/GetVisitaVerificacion")]
        [AllowAnonymous]
        public IHttpActionResult GetVisitaVerificacion(dynamic pParams)
        {
            string vError = "Ok";
            VerificacionRazonSocialDTO vVerificacionRazonSocialDTO = null;
            try
            {
                // A missing or badly formatted property throws here, and the catch below turns
                // that into a status message.
                bool pEsOrigenDorvenia = Convert.ToBoolean(pParams.pEsOrigenDorvenia);
                int id = Convert.ToInt32(pParams.pId);
                int pIdProgramacion = Convert.ToInt32(pParams.pIdProgramacion);

                vVerificacionRazonSocialDTO = vIPlanearVerificacionBLL.GetVisitaVerificacion( id, pIdProgramacion, pEsOrigenDorvenia);
            }
            catch (Exception ex)
            {
                Log.Error("GetVisitaVerificacion", ex);
                // The inner message is appended with no separator: an outer message "A" with inner
                // "B" gives "ERROR EN EL SERVICIO WEB API: AB".
                vError = "ERROR EN EL SERVICIO WEB API: " + ex.Message + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
            }

            // Always answers HTTP 200. Callers must read pStatus, which is "Ok" on success. After
            // a failure, pResult stays null.
            return Ok(new { pStatus = vError, pResult = vVerificacionRazonSocialDTO });
        }

        /// <summary>
        /// Método para insertar
        /// </summary>
        /// <param name="pInformacion"></param>
        /// <returns></returns>

        [HttpPost]
        [EnableCors("*", "*", "*")]
        [Route("api/PlanearVerificacion/InsertarPlanearVerificacion")]
        [AllowAnonymous]
        public IHttpActionResult InsertarPlanearVerificacion(InformacionInexactosNuevoUGPP pInformacion)
        {
            try
            {
                // The business result is wrapped in a 200 response as it is.
                return Ok(vIPlanearVerificacionBLL.InsertarPlanearVerificacion(pInformacion));
            }
            catch (Exception ex)
            {
                // Unlike GetVisitaVerificacion, a failure here becomes an HTTP 500 response
                // carrying the exception, not a status string.
                return InternalServerError(ex);
            }
        }

        /// <summary>
        /// Método de consulta que permite recuperar un conjunto de datos según los parámetros especificados
        /// </summary>
        /// <param name="pIdInformacionInexactosNuevoUGPP"></param>
        /// <param name="pIdProgramacionVisita"></param> 
        /// <returns></returns>
        [HttpGet]
        [Route("api/PlanearVerificacion/ConsultarPlanearVerificacion/pIdInformacionInexactosNuevoUGPP/{pIdInformacionInexactosNuevoUGPP}/pIdProgramacionVisita/{pIdProgramacionVisita}")]
        [ResponseType(typeof(InformacionInexactoConsolidadoUGPPDTO))]
        public IHttpActionResult ConsultarPlanearVerificacion(int pIdInformacionInexactosNuevoUGPP, int pIdProgramacionVisita)
        {
            // Both ids come from route segments, so a non-integer segment does not match this
            // route. There is no try block, so business exceptions go to the Web API pipeline.
            return Ok(vIPlanearVerificacionBLL.ConsultarPlanearVerificacion(pIdInformacionInexactosNuevoUGPP, pIdProgramacionVisita));
        }

        /// <summary>
        /// Método que consulta en los avances y en los nuevos registros
        /// </summary>
        /// <param name="pParams"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/PlanearVerificacion/ConsultarInformacionInexactosUGPP")]
        [EnableCors("*", "*", "*")]
        [AllowAnonymous]
        public IHttpActionResult ConsultarInformacionInexactosUGPP(dynamic pParams)
        {
            // The four filters through pIdEstadoVerificacion are optional: an absent property is
            // passed to the business layer as null. Filters that are present are converted, so a
            // non-numeric year or month throws.
            int? anio = pParams.pAnio != null ? Convert.ToInt32(pParams.pAnio) : (int?)null;
            int? pMes = pParams.pMes != null ? Convert.ToInt32(pParams.pMes) : (int?)null;
            string pIdRegional = pParams.pIdRegional != null ? Convert.ToString(pParams.pIdRegional) : null;
            string pNumeroIdentificacion = pParams.pNumeroIdentificacion != null ? Convert.ToString(pParams.pNumeroIdentificacion) : null;
            string pRazonSocial = pParams.pRazonSocial != null ? Convert.ToString(pParams.pRazonSocial) : null;
            string pIdEstadoVerificacion = pParams.pIdEstadoVerificacion != null ? Convert.ToString(pParams.pIdEstadoVerificacion) : null;
            // Unlike the filters above, the user id and the two values are converted with no null
            // check.
            long pIdUsuario = Convert.ToInt64(pParams.pIdUsuario);
            decimal pValor1 = Convert.ToDecimal(pParams.pValor1);
            decimal pValor2 = Convert.ToDecimal(pParams.pValor2);

            return Ok(vIPlanearVerificacionBLL.ConsultarInformacionInexactosUGPP(anio, pMes, pIdRegional, pNumeroIdentificacion, pRazonSocial, pIdEstadoVerificacion, pIdUsuario, pValor1, pValor2));
        }

        /// <summary>
        /// Método para insertar V2
        /// </summary>
        /// <param name="pInformacion"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/PlanearVerificacion/InsertarInformacionInexactos")]
        [EnableCors("*", "*", "*")]
        [AllowAnonymous]
        public InformacionInexactos InsertarInformacionInexactos(InformacionInexactos pInformacion)
        {
            // Returns the entity itself, which Web API serializes, rather than an
            // IHttpActionResult, so there is no envelope and no error mapping.
            return vIPlanearVerificacionBLL.InsertarInformacionInexactos(pInformacion);
        }

        /// <summary>
        /// Método para verificar
        /// 
        /// </summary>
        /// <param name="pRequest"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/PlanearVerificacion/VerificarPlanearVerificacion")]
        [EnableCors("*", "*", "*")]
        [AllowAnonymous]
        public bool VerificarPlanearVerificacion(dynamic pRequest)
        {
            // Both values are required properties of the request body. Failed conversions are not
            // caught here.
            int pIdTipoDocumento = Convert.ToInt32(pRequest.pIdTipoDocumento);
            string pNumeroIdentificacion = Convert.ToString(pRequest.pNumeroIdentificacion);
            return vIPlanearVerificacionBLL.VerificarPlanearVerificacion(pIdTipoDocumento, pNumeroIdentificacion);
        }

        /// <summary>
        /// Same pattern as InsertarInformacionInexactos: the entity goes to the business layer and
        /// its returned entity is sent back as is.
        /// </summary>
        [HttpPost]
        [Route("api/PlanearVerificacion/ModificarInformacionInexactos")]
        [EnableCors("*", "*", "*")]
        [AllowAnonymous]
        public InformacionInexactos ModificarInformacionInexactos(InformacionInexactos pInformacion)
        {

            return vIPlanearVerificacionBLL.ModificarInformacionInexactos(pInformacion);
        }




        /// <summary>
        /// Método para consultar el registro de Informacion Inexactos 
        /// </summary>
        /// <param name="pParams"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/PlanearVerificacion/ConsultarRegistroInformacionInexactosUGPP")]
        [EnableCors("*", "*", "*")]
        [AllowAnonymous]
        public IHttpActionResult ConsultarRegistroInformacionInexactosUGPP(dynamic pParams)
        {

            // Both ids are required, and no default is applied when one is missing.
            int pIdInformacionInexactosUGPP = Convert.ToInt32(pParams.pIdInformacionInexactosUGPP);
            int pIdProgramacionVisita = Convert.ToInt32(pParams.pIdProgramacionVisita);

            // Uses the two-argument overload of ConsultarInformacionInexactosUGPP, which looks up
            // one record by id and visit. ConsultarInformacionInexactosUGPP above calls the
            // nine-argument filtered search instead.
            return Ok(vIPlanearVerificacionBLL.ConsultarInformacionInexactosUGPP(pIdInformacionInexactosUGPP, pIdProgramacionVisita));
        }
        #endregion


    }
}
