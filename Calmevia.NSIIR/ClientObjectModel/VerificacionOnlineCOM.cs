/*
 * Wraps the VerificacionOnline actions: listing verifications, creating and editing basic data and
 * adjustments, cancelling visits and getting verification numbers. Every method posts to its own
 * action through the inherited Post. Queries build an anonymous body from their filters. The
 * Crear, Modificar and CancelarVisita methods send the caller's object as it is and read the
 * answer back as the same type T. No state is kept beyond the path prefix, so the calls are
 * independent of each other.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Calmevia.NSIIR.Entity.Dtos;


namespace Calmevia.NSIIR.ClientObjectModel
{
    public class VerificacionOnlineCOM : GeneralCOM
    {
        private const string component_api = "/api/VerificacionOnline/";

        public List<RazonSocialDTO> ConsultarVerificacion(string pRegional, int? pIdAnio, int? pIdMes, DateTime? pFecha, long pIdUsuario = 0)
        {
            // pIdUsuario defaults to 0 and is always part of the body, as are the nullable year,
            // month and date.
            var loBodyMessage = new
            {
                pIdAnio = pIdAnio,
                pIdMes = pIdMes,
                pRegional = pRegional,
                pFecha = pFecha,
                pIdUsuario = pIdUsuario
            };

            return Post<List<RazonSocialDTO>>(component_api + "ConsultarVerificacion", loBodyMessage);
        }

        public InformacionInexactosNuevoUGPPDTO ConsultarVerificacionxRazonSocial(int pId)
        {
            var loBodyMessage = new
            {
                pId = pId
            };

            // Takes a single id and reads back one DTO rather than a list.
            return Post<InformacionInexactosNuevoUGPPDTO>(component_api + "ConsultarVerificacionxRazonSocial", loBodyMessage);
        }
        /// <summary>
        /// T is both the body sent and the type the response is read into, so the caller fixes the
        /// shape of both.
        /// </summary>
        public T CrearDatosBasicosOnlineNuevoReferido<T>(T pInformacion) where T : new()
        {
            return Post<T>(component_api + "CrearDatosBasicosOnlineNuevoReferido", pInformacion);
        }
        public T ModificarBasicosOnlineNuevoReferido<T>(T pInformacion) where T : new()
        {
            return Post<T>(component_api + "ModificarBasicosOnlineNuevoReferido", pInformacion);
        }
        /// <summary>
        /// Same pattern as the three methods around it, which differ only in the action: new
        /// referral or Dorvenia origin, create or modify.
        /// </summary>
        public T ModificarBasicosOnlineOrigenDorvenia<T>(T pInformacion) where T : new()
        {
            return Post<T>(component_api + "ModificarBasicosOnlineOrigenDorvenia", pInformacion);
        }
        public T CrearDatosBasicosOnlineOrigenDorvenia<T>(T pInformacion) where T : new()
        {
            return Post<T>(component_api + "CrearDatosBasicosOnlineOrigenDorvenia", pInformacion);
        }

        public InformacionInexactosNuevoUGPPDTO ActualizaDatosBasicosOnline(InformacionInexactosNuevoUGPPDTO pCollection)
        {
            // Unlike the generic methods above, this one is fixed to
            // InformacionInexactosNuevoUGPPDTO for both body and result.
            return Post<InformacionInexactosNuevoUGPPDTO>(component_api + "ActualizaDatosBasicosOnline", pCollection);
        }

        public T CancelarVisita<T>(T pVisita) where T : new()
        {
            return Post<T>(component_api + "CancelarVisita", pVisita);
        }

        public decimal ConsultarNumeroVerificacion(int pIdVisitaVerificacion, int? pIdProgramacionVisita)
        {
            var loBodyMessage = new
            {
                pIdVisitaVerificacion = pIdVisitaVerificacion,
                pIdProgramacionVisita = pIdProgramacionVisita
            };

            // The answer is read as a decimal; pIdProgramacionVisita may be null and is passed
            // through as null.
            return Post<decimal>(component_api + "ConsultarNumeroVerificacion", loBodyMessage);
        }
        public decimal CrearNumeroVerificacion(int? pRegional = null)
        {
            var loBodyMessage = new
            {
                pRegional = pRegional
            };

            // With no argument, pRegional is null and goes in the body as null.
            return Post<decimal>(component_api + "CrearNumeroVerificacion", loBodyMessage);
        }

        public List<DatosVerificacionDTO> ConsultarVerificacionesAjustes(String pIdIdentificacion, String pIdRazonSocial, string pIdNumeroVerificacion, long pIdUsuario = 0)
        {
            // Identification, company name and verification number all go as strings; pIdUsuario
            // defaults to 0.
            var loBodyMessage = new
            {
                pIdIdentificacion = pIdIdentificacion,
                pIdRazonSocial = pIdRazonSocial,
                pIdNumeroVerificacion = pIdNumeroVerificacion,
                pIdUsuario = pIdUsuario
            };

            return Post<List<DatosVerificacionDTO>>(component_api + "ConsultarVerificacionesAjustes", loBodyMessage);
        }

        public AjustesVerificacionDTO ConsultarAjustesPorVerificacion(int pIdVisitaVerificacion)
        {
            var loBodyMessage = new
            {
                pIdVisitaVerificacion = pIdVisitaVerificacion
            };

            // Reads the answer as AjustesVerificacionDTO for one verification id.
            return Post<AjustesVerificacionDTO>(component_api + "ConsultarAjustesPorVerificacion", loBodyMessage);
        }

        public T CrearAjustesVerificaciones<T>(T pInformacion) where T : new()
        {
            // Posts the caller's object unchanged and reads the answer back as the same T;
            // ModificarAjustesVerificaciones does the same for its own action.
            return Post<T>(component_api + "CrearAjustesVerificaciones", pInformacion);
        }

        public T ModificarAjustesVerificaciones<T>(T pInformacion) where T : new()
        {
            return Post<T>(component_api + "ModificarAjustesVerificaciones", pInformacion);
        }

        public List<DatosVerificacionDTO> ConsultarAjustesRegistrados(String pRegional, String pIdentificacion, String pRazonSocial, string pNumeroVerificacion, string pEstadoVerificacion, int? pEstadoSolicitud, DateTime pFechaInicial, DateTime pFechaFinal, long pIdUsuario = 0)
        {
            // Both dates are required. pEstadoSolicitud alone is a nullable int, and the other
            // filters are strings.
            var loBodyMessage = new
            {
                pRegional = pRegional,
                pIdentificacion = pIdentificacion,
                pRazonSocial = pRazonSocial,
                pNumeroVerificacion = pNumeroVerificacion,
                pEstadoVerificacion = pEstadoVerificacion,
                pEstadoSolicitud = pEstadoSolicitud,
                pFechaInicial = pFechaInicial,
                pFechaFinal = pFechaFinal,
                pIdUsuario = pIdUsuario
            };

            return Post<List<DatosVerificacionDTO>>(component_api + "ConsultarAjustesRegistrados", loBodyMessage);
        }

        public DatosVerificacionDTO ConsultarAjustesRegistradosPorVerificacion(int pIdVisitaVerificacion)
        {
            var loBodyMessage = new
            {
                pIdVisitaVerificacion = pIdVisitaVerificacion
            };

            // Sends the same single-field body as ConsultarAjustesPorVerificacion but reads the
            // answer as DatosVerificacionDTO.
            return Post<DatosVerificacionDTO>(component_api + "ConsultarAjustesRegistradosPorVerificacion", loBodyMessage);
        }
    }
}
