/*
 * Exposes visit-scheduling operations over HTTP by forwarding each request to the injected
 * IProgramacionVisitasBLL and returning its result unchanged. Most actions are POSTs whose body is
 * bound as dynamic: the action reads named members, converts them to typed values and passes them
 * in the business layer's parameter order. Two GET actions instead take their arguments from URL
 * segments. The controller keeps no state beside the business-layer reference, so calls have no
 * required order between them.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity.Dtos;
using System.Web.Http.Cors;
using System.Web.Http.Description;
using Calmevia.NSIIR.Business.IBusiness;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers.ProgramacionVisitas
{
    public class ProgramacionVisitasController : ApiController
    {
        /// <summary>
        /// Set once in the constructor and used by every action; no action checks it for null.
        /// </summary>
        private IProgramacionVisitasBLL vProgramacionVisitasBLL;

        /// <summary>
        /// The business layer comes in through the constructor, so the hosting setup must be able
        /// to build this controller with an IProgramacionVisitasBLL.
        /// </summary>
        public ProgramacionVisitasController(IProgramacionVisitasBLL pProgramacionVisitasBLL)
        {
            vProgramacionVisitasBLL = pProgramacionVisitasBLL;
        }



        /// <summary>
        /// GuardaVisitas.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/GuardaVisitas")]
        [AllowAnonymous]
        public int GuardaVisitas(ProgramacionVisitaDTO pV)
        {
            // The DTO is bound from the JSON body and forwarded as is, with no validation here.
            return vProgramacionVisitasBLL.GuardaVisitas(pV);
        }


        /// <summary>
        /// ValidarDisponibilidadxHora.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ValidarDisponibilidadxHora")]
        [AllowAnonymous]
        public int ValidarDisponibilidadxHora(dynamic pRequest)
        {
            // Implicit conversion from a dynamic member is resolved at runtime. A missing or
            // non-convertible member fails during the request rather than at compile time, and the
            // client must send these exact member names.
            int pId = pRequest.pId;
            string pFecha = pRequest.pFecha;
            string phoraInicial = pRequest.phoraInicial;
            string phoraFinal = pRequest.phoraFinal;
            long pIdusuario = pRequest.pIdusuario;
            return vProgramacionVisitasBLL.ValidarDisponibilidadxHora(pId, pFecha, phoraInicial, phoraFinal, pIdusuario);
        }


        /// <summary>
        /// ReprogramarVisitas.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ReprogramarVisitas")]
        [AllowAnonymous]
        public int ReprogramarVisitas(ProgramacionVisitaDTO pV)
        {
            // The same DTO shape as GuardaVisitas is sent to a different business method.
            return vProgramacionVisitasBLL.ReprogramarVisitas(pV);
        }

        /// <summary>
        /// Takes the same inputs as ValidarProgramacionxDia but calls a separate business method,
        /// used for the edit case.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ValidarProgramacionxDiaEdita")]
        [AllowAnonymous]
        public int ValidarProgramacionxDiaEdita(dynamic pRequest)
        {

            string pUser = pRequest.pUser;
            // The date member must convert directly to DateTime; unlike other actions, this one
            // has no null check.
            DateTime pFecha = pRequest.pFecha;
            return vProgramacionVisitasBLL.ValidarProgramacionxDiaEdita(pFecha, pUser);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ValidarProgramacionxDia")]
        [AllowAnonymous]
        public int ValidarProgramacionxDia(dynamic pRequest)
        {
            string pUser = pRequest.pUser;
            DateTime pFecha = pRequest.pFecha;
            return vProgramacionVisitasBLL.ValidarProgramacionxDia(pFecha, pUser);
        }


        /// <summary>
        /// Reads the client's pIdUsuario member and passes it to the business layer as the advisor
        /// id.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ConsultarRazonSocialCU29")]
        [AllowAnonymous]
        public List<InformacionInexactosNuevoUGPPDTO> ConsultarRazonSocialCU29(dynamic pRequest)
        {
            long pIdAsesor= Convert.ToInt64(pRequest.pIdUsuario);
           return  vProgramacionVisitasBLL.ConsultarRazonSocialCU29(pIdAsesor);
        }

        /// <summary>
        /// A POST with no body parameters; the result depends only on the business layer.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ConsultarRazonSocial")]
        [AllowAnonymous]
        public List<InformacionInexactosNuevoUGPPDTO> ConsultarRazonSocial()
        {
            return vProgramacionVisitasBLL.ConsultarRazonSocial();
        }

        /// <summary>
        /// The only POST action that wraps its result in Ok, which produces a 200 response carrying
        /// the serialized value; the others return typed values that Web API serializes itself.
        /// </summary>
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ConsultarProgramacionVisitas")]
        [AllowAnonymous]
        public IHttpActionResult ConsultarProgramacionVisitas(dynamic pRequest)
        {
            int pId = Convert.ToInt32(pRequest.pId);
               return Ok( vProgramacionVisitasBLL.ConsultarProgramacionVisitas(pId));
        }


        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ValidarConsolidadoUgpp")]
        [AllowAnonymous]
        public int ValidarConsolidadoUgpp(dynamic pRequest)
        {
            // The request member pIdRazon becomes the single id argument.
            int idRazon = Convert.ToInt32(pRequest.pIdRazon);
            return vProgramacionVisitasBLL.ValidarConsolidadoUgpp(idRazon);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ValidarRazonSocialxEvento")]
        [AllowAnonymous]
        public int ValidarRazonSocialxEvento(dynamic pRequest)
        {
            // The user id and the reason id are converted separately, and then passed in this
            // order, user first.
            long pidUsuario = Convert.ToInt64(pRequest.pIdUsuario);
            int pidRazon = Convert.ToInt32(pRequest.pIdRazon) ;
            return vProgramacionVisitasBLL.ValidarRazonSocialxEvento(pidUsuario, pidRazon);
        }


        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ConsultarVisitas")]
        [AllowAnonymous]
        public List<ProgramacionVisita> ConsultarVisitas(dynamic pRequest)
        {
            // Year and month must both be present and convertible; neither is optional here.
            int pAnio =Convert.ToInt32(pRequest.pAnio);
            int pMes =Convert.ToInt32(pRequest.pMes);
            return vProgramacionVisitasBLL.ConsultarVisitas( pAnio, pMes);
        }



        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ConsultarVisitasRegistroxAnio")]
        [AllowAnonymous]
        public List<ProgramacionVisitaDTO> ConsultarVisitasRegistroxAnio(dynamic pRequest)
        {
            int pAnio = Convert.ToInt32(pRequest.pAnio);
            int pMes = Convert.ToInt32(pRequest.pMes);
            long pAsesor= Convert.ToInt64(pRequest.pAsesor);
            // A missing pFecha becomes a null DateTime? instead of a parse attempt. A present
            // value goes through Convert.ToDateTime, so its parsing follows the server's culture
            // settings.
            DateTime? pFecha= (pRequest.pFecha!=null)? Convert.ToDateTime(pRequest.pFecha): (DateTime?)null ;


            // Year, month and advisor are always supplied; only the date is optional.
            return vProgramacionVisitasBLL.ConsultarVisitasRegistroxAnio(pAnio, pMes,pAsesor, pFecha);
        }




        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ValidarDisponibilidadxDia")]
        [AllowAnonymous]
        public int ValidarDisponibilidadxDia(dynamic pRequest)
        {
            // This action reads pIdUsuario, while ValidarDisponibilidadxHora reads pIdusuario.
            // Each name must be sent exactly as written for its action.
            string pfecha = pRequest.pFecha;
            long pIdusuario = pRequest.pIdUsuario;
            return vProgramacionVisitasBLL.ValidarDisponibilidadxDia(pfecha, pIdusuario);
        }


        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ConsultarVisitasRegistro")]
        [AllowAnonymous]
        public List<ProgramacionVisitaDTO> ConsultarVisitasRegistro(dynamic pRequest)
        {
            // Each optional member follows the same pattern: if absent, null is passed on; if
            // present, it is converted. For example, a body with pAnio and no pMes sends a year
            // with a null month.
            int? pAnio = (pRequest.pAnio != null) ? Convert.ToInt32(pRequest.pAnio) : (int?)null;
            int? pMes = (pRequest.pMes != null) ? Convert.ToInt32(pRequest.pMes) : (int?)null;
            // Unlike the id and year fields, the regional id has no null check before conversion.
            string pIdRegional = Convert.ToString(pRequest.pIdRegional);
            long pAsesor = Convert.ToInt64(pRequest.pIdAsesor);
            DateTime? pFecha = (pRequest.pFecha != null)? Convert.ToDateTime(pRequest.pFecha) : (DateTime?)null;
            
            // The argument order differs from the request reading order: regional, advisor, then
            // year, month and date.
            return vProgramacionVisitasBLL.ConsultarVisitasRegistro(pIdRegional, pAsesor, pAnio, pMes, pFecha);
         
        }



        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ConsultarDisponibilidadDias")]
        [AllowAnonymous]
        public List<DiaDTO> ConsultarDisponibilidadDias(dynamic pRequest)
        {
            // Year and month are required. Advisor and regional are optional and become null when
            // absent, so the business layer receives them unfiltered.
            int pAnio = Convert.ToInt32(pRequest.pAnio);
            int pMes = Convert.ToInt32(pRequest.pMes);
            long? pIdAsesor = (pRequest.pIdAsesor != null) ? Convert.ToInt64(pRequest.pIdAsesor):(long?)null;
            string pIdRegional = (pRequest.pIdRegional != null)? Convert.ToString(pRequest.pIdRegional) : null;

            return vProgramacionVisitasBLL.ConsultarDisponibilidadDias( pAnio,  pMes,  pIdAsesor,  pIdRegional);
        }


        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ConsultarDiasFestivos")]
        [AllowAnonymous]
        public List<DiaDTO> ConsultarDiasFestivos(dynamic pRequest)
        {
            // Only the year is read; any other members in the body are ignored.
            int pAnio = Convert.ToInt32(pRequest.pAnio);
            return vProgramacionVisitasBLL.ConsultarDiasFestivos(pAnio);
        }

        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/ProgramacionVisitas/ConsultarDiasVencidos")]
        [AllowAnonymous]
        public List<DiaDTO> ConsultarDiasVencidos(dynamic pRequest)
        {
            int pAnio = Convert.ToInt32(pRequest.pAnio);
            int pMes = Convert.ToInt32(pRequest.pMes);
            // Same optional-filter handling as ConsultarDisponibilidadDias, sent to the business
            // method for past-due days.
            long? pIdAsesor = (pRequest.pIdAsesor != null) ? Convert.ToInt64(pRequest.pIdAsesor) : (long?)null;
            string pIdRegional = (pRequest.pIdRegional != null) ? Convert.ToString(pRequest.pIdRegional) : null;

            return vProgramacionVisitasBLL.ConsultarDiasVencidos(pAnio, pMes, pIdAsesor, pIdRegional);
        }


        /// <summary>
        /// SetProgramacion
        /// </summary>
        [HttpGet]
        [ResponseType(typeof(int))]
        [Route("api/ProgramacionVisitas/SetProgramacion/Dia/{pDia}/Mes/{pMes}/Anio/{pAnio}/Descripcion/{pDescripcion}")]
        [AllowAnonymous]
        public int SetProgramacion(int pDia, int pMes, int pAnio, string pDescripcion)
        {

            // The hour arguments are passed as null, so this route shares the business method with
            // SetProgramacionConHora without giving times.
            return vProgramacionVisitasBLL.SetProgramacion( pDia,  pMes,  pAnio,  pDescripcion,null,null);
        }


        /// <summary>
        /// SetProgramacionConHora
        /// </summary>
        [HttpGet]
        [ResponseType(typeof(int))]
        [Route("api/ProgramacionVisitas/SetProgramacion/Dia/{pDia}/Mes/{pMes}/Anio/{pAnio}/Descripcion/{pDescripcion}/HoraIni/{pHoraIni}/HoraFin/{pHoraFin}")]
        [AllowAnonymous]
        public int SetProgramacionConHora(int pDia, int pMes, int pAnio, string pDescripcion,string pHoraIni, string pHoraFin)
        {

            // This route differs from SetProgramacion only by the trailing HoraIni and HoraFin
            // segments. A URL without them matches the other action, and this one forwards both
            // hour strings unparsed.
            return vProgramacionVisitasBLL.SetProgramacion(pDia, pMes, pAnio, pDescripcion, pHoraIni, pHoraFin);
        }
    }
}
