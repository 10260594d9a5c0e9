/*
 * Declares the online verification operations. They cancel a visit, create and modify basic data
 * in the NuevoReferido and OrigenDorvenia variants, and register, modify and query verification
 * adjustments. They also list verifications, read or update one by razón social, and read or
 * create verification numbers.
 */
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Utilities;
using Calmevia.Utilities.Exceptions;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System;
using log4net;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IVerificacionOnlineBLL
    {
        /// <summary>
        /// Takes the consolidated record id alongside the visit and returns a VisitaVerificacion.
        /// </summary>
        VisitaVerificacion CancelarVisita(VisitaVerificacion pVisita, int pIdInformacionInexactoConsolidadoUGPP);

        InformacionInexactoConsolidadoUGPPDTO CrearDatosBasicosOnlineNuevoReferido(InformacionInexactoConsolidadoUGPPDTO pInformacion);

        InformacionInexactoConsolidadoUGPPDTO ModificarBasicosOnlineNuevoReferido(InformacionInexactoConsolidadoUGPPDTO pInformacion);

        InformacionInexactoConsolidadoUGPPDTO CrearDatosBasicosOnlineOrigenDorvenia(InformacionInexactoConsolidadoUGPPDTO pInformacion);

        InformacionInexactoConsolidadoUGPPDTO ModificarBasicosOnlineOrigenDorvenia(InformacionInexactoConsolidadoUGPPDTO pInformacion);

        /// <summary>
        /// pEsOnline defaults to true and pIdUsuario to 0, the same pair of defaults as
        /// ConsultarVerificacion.
        /// </summary>
        List<DatosVerificacionDTO> ConsultarVerificacionesAjustes(string pIdIdentificacion, string pIdRazonSocial, string pIdNumeroVerificacion, bool pEsOnline = true, long pIdUsuario = 0);

        AjustesVerificacionDTO CrearAjustesVerificaciones(AjustesVerificacionDTO pInformacion);

        AjustesVerificacionDTO ModificarAjustesVerificaciones(AjustesVerificacionDTO pInformacion);

        AjustesVerificacionDTO ConsultarAjustesPorVerificacion(int pIdVisitaVerificacion);

        /// <summary>
        /// The date range must be passed, pEstadoSolicitud is nullable, and pIdUsuario defaults to
        /// 0.
        /// </summary>
        List<DatosVerificacionDTO> ConsultarAjustesRegistrados(string pRegional, string pIdentificacion, string pRazonSocial, string pNumeroVerificacion, string pEstadoVerificacion, int? pEstadoSolicitud, DateTime pFechaInicial, DateTime pFechaFinal, long pIdUsuario = 0);

        DatosVerificacionDTO ConsultarAjustesRegistradosPorVerificacion(int pIdVisitaVerificacion);

        List<RazonSocialDTO> ConsultarVerificacion(string pRegional, int? pIdAnio, int? pIdMes, DateTime? pFecha, bool pEsOnline = true, long pIdUsuario = 0);

        InformacionInexactosNuevoUGPPDTO ConsultarVerificacionxRazonSocial(int pId);

        InformacionInexactosNuevoUGPPDTO ActualizaDatosBasicosOnline(InformacionInexactosNuevoUGPPDTO pCollection);

        /// <summary>
        /// The number comes back as a decimal, and pIdProgramacionVisita may be null.
        /// </summary>
        decimal ConsultarNumeroVerificacion(int pIdVisitaVerificacion, int? pIdProgramacionVisita);

        /// <summary>
        /// pRegional is a nullable int defaulting to null, so CrearNumeroVerificacion() is a valid
        /// call.
        /// </summary>
        decimal CrearNumeroVerificacion(int? pRegional = null);
    }
}
