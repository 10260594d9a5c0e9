/*
 * Handles a POST request whose body is read as a loosely typed object, turns its optional filter
 * fields into nullable values, and passes them to the injected business layer, returning that
 * layer's list as the response.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Entity.Dtos;
using System;
using System.Web.Http;
using System.Web.Http.Cors;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers.Asignacion
{
    public class AsignacionController : ApiController
    {
        private IAsignacionBLL vIAsignacionBLL;

        public AsignacionController(IAsignacionBLL pIAsignacionBLL)
        {
            vIAsignacionBLL = pIAsignacionBLL;
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/Asignacion/ConsultarAsignaciones")]
        [AllowAnonymous]
        public System.Collections.Generic.List<AsignacionDTO> ConsultarAsignaciones(dynamic pParams)
        {
            // An absent field is passed on as null, not an empty string or zero. Example: a body
            // with only pAnio 2 yields pMes null.
            string pIdRegional = pParams.pIdRegional != null ? Convert.ToString(pParams.pIdRegional) : null;
            int? pAnio = pParams.pAnio != null ? Convert.ToInt32(pParams.pAnio) : (int?)null;
            int? pMes = pParams.pMes != null ? Convert.ToInt32(pParams.pMes) : (int?)null;
            string pIdEstado = pParams.pIdEstado != null ? Convert.ToString(pParams.pIdEstado) : null;
            // Unlike the other filters, there is no null branch, so it is always converted to a
            // long.
            long pIdasesor = Convert.ToInt64(pParams.pIdAsesor);

            return vIAsignacionBLL.ConsultarAsignaciones(pIdRegional, pAnio, pMes, pIdEstado, pIdasesor);
        }
    }
}
