/*
 * Wraps the PlanearVerificacion actions of the web API. Each method packs its arguments into a
 * request body or a route and hands it to the inherited Post or Get, which returns the result as
 * the type the caller asks for. No state is kept between calls beyond the path prefix, so the
 * methods can be called in any order. Most bodies are anonymous objects whose property names are
 * the field names the service receives. ModificarPlanearVerificacion instead reshapes a DTO into
 * JSON before sending it.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
namespace Calmevia.NSIIR.ClientObjectModel
{
  public  class PlanearVerificacionCOM : GeneralCOM
    {
        /// <summary>
        /// The prefix ends with a slash so action names are appended directly, e.g.
        /// "/api/PlanearVerificacion/" + "GetVisitaVerificacion".
        /// </summary>
        private const string component_api = "/api/PlanearVerificacion/";

        public T GetVisitaVerificacion<T>(int pId, int pIdProgramacion, bool pEsOrigenDorvenia) where T : new()
        {

            var loBodyMessage = new
            {
                pId=pId,
                pIdProgramacion = pIdProgramacion,
                pEsOrigenDorvenia = pEsOrigenDorvenia
            };

            // The only call in this class that passes a third argument, true, to Post.
            return Post<T>(component_api + "GetVisitaVerificacion", loBodyMessage, true);

        }
        public InformacionInexactosNuevoUGPP InsertarPlanearVerificacion(InformacionInexactosNuevoUGPP pInformacion)
        {
            return Post<InformacionInexactosNuevoUGPP>(component_api + "InsertarPlanearVerificacion", pInformacion);
        }

        public T ConsultarPlanearVerificacion<T>(int pIdInformacionInexactosNuevoUGPP, int pIdProgramacionVisita = 0) where T : new()
        {
            // The ids travel as route segments, not in a body. For id 15 and the default visit id
            // 0, the path ends in "/pIdInformacionInexactosNuevoUGPP/15/pIdProgramacionVisita/0".
            string lUrl = component_api + "ConsultarPlanearVerificacion/pIdInformacionInexactosNuevoUGPP/" + pIdInformacionInexactosNuevoUGPP + "/pIdProgramacionVisita/" + pIdProgramacionVisita;

            return Get<T>(lUrl);
        }

        public InformacionInexactosNuevoUGPPDTO ModificarPlanearVerificacion(InformacionInexactosNuevoUGPPDTO pInformacion)
        {
            // El servicio lee la entidad InformacionInexactosNuevoUGPP: los campos del DTO van con sus nombres
            var loInformacion = JObject.FromObject(pInformacion);
            // These properties are added to the serialized DTO, which keeps its own properties
            // too. CodigoRegional copies IdRegional unchanged.
            loInformacion["CodigoRegional"] = pInformacion.IdRegional;
            // Format "000" pads to at least three digits, so municipality 5 is sent as "005" and
            // 123 as "123".
            loInformacion["CodigoMunicipio"] = pInformacion.IdMunicipio.ToString("000");
            // Format "0" writes the number with no group separators and no decimal places.
            loInformacion["Telefono"] = pInformacion.Telefono.ToString("0");
            loInformacion["UsuarioModificaServer"] = pInformacion.UsuarioModifica;
            // Stamped with the client machine's local time at the moment of the call, not taken
            // from the DTO.
            loInformacion["FechaModificaServer"] = DateTime.Now;
            // Posts to the same action as InsertarPlanearVerificacion, but sends the reshaped
            // JObject instead of the DTO.
            return Post<InformacionInexactosNuevoUGPPDTO>(component_api + "InsertarPlanearVerificacion", loInformacion);
        }

        public List<InformacionInexactosNuevoUGPPDTO> ConsultarPlanearVerificacions(int? pAnio, int? pMes, int? pIdRegional, string pNumeroIdentificacion, string pRazonSocial, int? pIdEstadoVerificacion)
        {
            var loBodyMessage = new
            {
                pAnio = pAnio,
                pMes = pMes,
                pIdRegional = pIdRegional,
                pNumeroIdentificacion = pNumeroIdentificacion,
                pRazonSocial = pRazonSocial,
                pIdEstadoVerificacion = pIdEstadoVerificacion
            };

            // Same action as the list overload of ConsultarInformacionInexactosUGPP. This one
            // sends regional and state as nullable ints and leaves out the user and value fields.
            return Post<List<InformacionInexactosNuevoUGPPDTO>>(component_api + "ConsultarInformacionInexactosUGPP", loBodyMessage);
        }

        public bool VerificarPlanearVerificacion(int pIdTipoDocumento, string pNumeroIdentificacion)
        {
            var loBodyMessage = new
            {
                pIdTipoDocumento = pIdTipoDocumento,
                pNumeroIdentificacion = pNumeroIdentificacion
            };

            return Post<bool>(component_api + "VerificarPlanearVerificacion", loBodyMessage);

        }

        /// <summary>
        /// Six filters are required, which keeps this overload apart from the single-record one
        /// below: a call with one or two ints resolves there. T cannot be inferred from the
        /// arguments and must be written out.
        /// </summary>
        public List<T> ConsultarInformacionInexactosUGPP<T>(int? pAnio, int? pMes, string pIdRegional, string pNumeroIdentificacion, string pRazonSocial, string pIdEstadoVerificacion, long pIdUsuario=0, decimal pValor1=0, decimal pValor2=0)
        {
            var loBodyMessage = new
            {
                pAnio = pAnio,
                pMes = pMes,
                pIdRegional = pIdRegional,
                pNumeroIdentificacion = pNumeroIdentificacion,
                pRazonSocial = pRazonSocial,
                pIdEstadoVerificacion = pIdEstadoVerificacion,
                pIdUsuario = pIdUsuario,
                pValor1 = pValor1,
                pValor2 = pValor2
            };

            return Post<List<T>>(component_api + "ConsultarInformacionInexactosUGPP", loBodyMessage);
        }

        public InformacionInexactos InsertarInformacionInexactos(InformacionInexactos pInformacion)
        {
            return Post<InformacionInexactos>(component_api + "InsertarInformacionInexactos", pInformacion);
        }

        public InformacionInexactos ModificarInformacionInexactos(InformacionInexactos pInformacion)
        {
            return Post<InformacionInexactos>(component_api + "ModificarInformacionInexactos", pInformacion);
        }

        public T ConsultarInformacionInexactosUGPP<T>(int pIdInformacionInexactosUGPP, int pIdProgramacionVisita = 0) where T : new()
        {
            var loBodyMessage = new
            {
                pIdInformacionInexactosUGPP = pIdInformacionInexactosUGPP,
                pIdProgramacionVisita = pIdProgramacionVisita
            };
            // Posts to ConsultarRegistroInformacionInexactosUGPP, a different action from the list
            // overload, and reads back a single T.
            return Post<T>(component_api + "ConsultarRegistroInformacionInexactosUGPP", loBodyMessage);
        }
    }
}
