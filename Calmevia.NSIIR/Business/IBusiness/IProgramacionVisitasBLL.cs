/*
 * Declares the visit scheduling operations. They list visits by period, advisor, regional or date,
 * save and reschedule visits, and validate availability by hour and by day. They also read
 * holidays and the available or expired days of a month, register a programmed day, report whether
 * a visit was downloaded, and produce the visits Excel report.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Utilities.Excel.ExcelIndividual;
using Calmevia.Utilities.Exceptions;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IProgramacionVisitasBLL
    {
        List<ProgramacionVisita> ConsultarVisitas(int pAnio, int pMes);

        int GuardaVisitas(ProgramacionVisitaDTO pInformacion);

        /// <summary>
        /// Date and hours arrive as strings and the user as a long, while ValidarProgramacionxDia
        /// and ValidarProgramacionxDiaEdita take a DateTime and a string user.
        /// </summary>
        int ValidarDisponibilidadxHora(int pId, string pFecha, String phoraInicial, string phoraFinal, long pIdusuario);

        int ReprogramarVisitas(ProgramacionVisitaDTO pV);

        int ValidarProgramacionxDiaEdita(DateTime pFecha, string pUser);

        int ValidarProgramacionxDia(DateTime pFecha, string pUser);

        ProgramacionVisita ConsultarProgramacionVisitas(int pId);

        int ValidarConsolidadoUgpp(int idRazon);

        int ValidarRazonSocialxEvento(long pIdUsuario, int pIdRazon);

        /// <summary>
        /// Returns plain DateTime values, while ConsultarDiasFestivos returns DiaDTO items for a
        /// year.
        /// </summary>
        List<DateTime> ObtenerDiasFeriadosPorAnio(int anio);

        List<DiaDTO> ConsultarDiasFestivos(int pAnio);

        /// <summary>
        /// pHoraIni and pHoraFin default to null, so a day can be set with only day, month, year
        /// and description.
        /// </summary>
        int SetProgramacion(int pDia, int pMes, int pAnio, string pDescripcion, string pHoraIni = null, string pHoraFin = null);

        bool EsVisitaDescargada(int pIdVisitaVerificacion);

        GeneraExcelListaIndividualOutput GenerarReporteVisitas(GenerarReporteVisitasInput pParams);

        List<InformacionInexactosNuevoUGPPDTO> ConsultarRazonSocialCU29(long pIdAsesor);

        List<InformacionInexactosNuevoUGPPDTO> ConsultarRazonSocial();

        /// <summary>
        /// pFecha is nullable and comes after the year, month and advisor filters;
        /// ConsultarVisitasRegistro below adds a regional and makes year and month nullable.
        /// </summary>
        List<ProgramacionVisitaDTO> ConsultarVisitasRegistroxAnio(int pAnio, int pMes, long pIdAsesor, DateTime? pFecha);

        int ValidarDisponibilidadxDia(string pFecha, long pIdUsuario);

        List<ProgramacionVisitaDTO> ConsultarVisitasRegistro(string pIdRegional, long pIdAsesor, int? pAnio, int? pMes, DateTime? pFecha);

        /// <summary>
        /// pIdAsesor is nullable here and in ConsultarDiasVencidos, unlike the required long
        /// advisor id of the registration queries.
        /// </summary>
        List<DiaDTO> ConsultarDisponibilidadDias(int pAnio, int pMes, long? pIdAsesor, string pIdRegional);

        List<DiaDTO> ConsultarDiasVencidos(int pAnio, int pMes, long? pIdAsesor, string pIdRegional);
    }
}
