/*
 * Answers the visit-calendar queries: whether a day is free, the list of scheduled visits, a
 * per-day summary of a month, and the days with pending deadlines. ConsultarVisitasFiltro holds
 * the shared schedule filter, ordered by date and start time, and both ConsultarVisitasRegistro
 * and ConsultarDisponibilidadDias build on it. The business-name listings and overdue days reuse
 * PlanearVerificacionBLL.ConsultarInformacionInexactosUGPP with this class's unit of work. A day
 * counts as available while it has fewer than MAXIMOVISITASDIA schedules.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.Utilities.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    public partial class ProgramacionVisitasBLL
    {
        /// <summary>Visitas que caben en un día de un asesor (la regla de ValidarProgramacionxDia).</summary>
        private const int MAXIMOVISITASDIA = 4;

        /// <summary>Razones sociales (inexactos de la UGPP y nuevos referidos) asignadas al asesor, para programarles visitas.</summary>
        public List<InformacionInexactosNuevoUGPPDTO> ConsultarRazonSocialCU29(long pIdAsesor)
        {
            // Only the advisor filter is set. The zero value bounds keep new referrals in the
            // result, since any non-zero bound would remove them.
            return new PlanearVerificacionBLL(uoW).ConsultarInformacionInexactosUGPP(null, null, null, null, null, null, pIdAsesor, 0, 0);
        }

        /// <summary>Todas las razones sociales (inexactos de la UGPP y nuevos referidos).</summary>
        public List<InformacionInexactosNuevoUGPPDTO> ConsultarRazonSocial()
        {
            // Advisor 0, null filters and zero value bounds disable every condition, so records of
            // both sources are returned.
            return new PlanearVerificacionBLL(uoW).ConsultarInformacionInexactosUGPP(null, null, null, null, null, null, 0, 0, 0);
        }

        /// <summary>
        /// Same listing without a regional filter; pFecha, when given, narrows it to a single day.
        /// </summary>
        public List<ProgramacionVisitaDTO> ConsultarVisitasRegistroxAnio(int pAnio, int pMes, long pIdAsesor, DateTime? pFecha)
        {
            return ConsultarVisitasRegistro(null, pIdAsesor, pAnio, pMes, pFecha);
        }

        /// <summary>
        /// Indica si el asesor puede recibir otra visita el día: 1 si tiene menos de cuatro programadas, 0 si no.
        /// </summary>
        public int ValidarDisponibilidadxDia(string pFecha, long pIdUsuario)
        {
            try
            {
                // The text is parsed with the current culture and reduced to midnight. The
                // equality match below therefore finds only schedules whose Fecha is stored at
                // midnight.
                DateTime vFecha = Convert.ToDateTime(pFecha).Date;
                // Example: three schedules that day give 1; four or more give 0. Every schedule of
                // the advisor on that date is counted, whatever happened to its visits.
                return uoW.ProgramacionVisitaRepository.FindBy(x => x.Fecha == vFecha && x.IdAsesor == pIdUsuario).Count() < MAXIMOVISITASDIA ? 1 : 0;
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Visitas programadas con su evento, razón social, asesor y regional, por fecha y hora. Los filtros nulos, vacíos o
        /// en cero no filtran; la regional es la del consolidado (la del nuevo referido o el departamento del inexacto de la UGPP).
        /// </summary>
        public List<ProgramacionVisitaDTO> ConsultarVisitasRegistro(string pIdRegional, long pIdAsesor, int? pAnio, int? pMes, DateTime? pFecha)
        {
            try
            {
                // The includes load the event and both possible sources of the consolidated
                // record, which the mapping below reads.
                var vVisitas = ConsultarVisitasFiltro(pIdRegional, pIdAsesor, pAnio, pMes, pFecha,
                    "Evento,InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP,InformacionInexactoConsolidadoUGPP.InformacionInexactos.InformacionInexactosUGPP");
                // Advisors and regionals are loaded whole once and matched per schedule in memory.
                var vAsesores = uoW.AsesoresRepository.FindBy().ToList();
                var vRegionales = uoW.RegionalesEmpresaRepository.FindBy().ToList();

                // Fecha.Value is read without a check, so each schedule returned needs a date.
                // Hours are formatted as hh:mm and are null when absent. NombreDepartamento
                // prefers the UGPP department name and otherwise looks the regional code up among
                // the regionals.
                return vVisitas.Select(x =>
                {
                    var vNuevo = x.InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP;
                    var vUGPP = x.InformacionInexactoConsolidadoUGPP.InformacionInexactos?.InformacionInexactosUGPP;
                    // A new referral's regional code wins; otherwise the UGPP department code is
                    // used, and the value is null when neither exists.
                    var vRegional = vNuevo?.CodigoRegional ?? vUGPP?.CodigoDepartamento;
                    return new ProgramacionVisitaDTO
                    {
                        IdProgramacionVisita = x.IdProgramacionVisita,
                        IdProgramacionVisitaSync = x.IdProgramacionVisitaSync,
                        IdInformacionInexactoConsolidadoUGPP = x.IdInformacionInexactoConsolidadoUGPP,
                        IdInformacionInexactoConsolidadoUGPPSync = x.IdInformacionInexactoConsolidadoUGPPSync,
                        IdEvento = x.IdEvento,
                        NombreEvento = x.Evento?.NombreEvento,
                        IdAsesor = x.IdAsesor,
                        CodigoAsesor = x.CodigoAsesor,
                        NombreAsesor = vAsesores.FirstOrDefault(a => a.IdAsesor == x.IdAsesor)?.NombreAsesor,
                        Fecha = x.Fecha.Value,
                        HoraInicial = x.HoraInicial?.ToString(@"hh\:mm"),
                        HoraFinal = x.HoraFinal?.ToString(@"hh\:mm"),
                        Descripcion = x.Descripcion,
                        RazonSocial = vNuevo?.RazonSocial ?? vUGPP?.RazonSocialAportante,
                        IdInformacionInexactosNuevoUGPP = x.InformacionInexactoConsolidadoUGPP.IdInformacionInexactosNuevoUGPP,
                        Idinformacioninexactos = x.InformacionInexactoConsolidadoUGPP.IdInformacionInexactos,
                        IdOrigen = x.InformacionInexactoConsolidadoUGPP.Origen,
                        Codregional = vRegional,
                        NombreDepartamento = vUGPP?.NombreDepartamento ?? vRegionales.FirstOrDefault(r => r.CodigoRegional == vRegional)?.NombreRegional,
                        UsuarioCrea = x.UsuarioCreaServer,
                        FechaCrea = x.FechaCreaServer,
                        UsuarioModifica = x.UsuarioModificaServer,
                        FechaModifica = x.FechaModificaServer,
                        UsuarioCreaServer = x.UsuarioCreaServer,
                        FechaCreaServer = x.FechaCreaServer,
                        UsuarioModificaServer = x.UsuarioModificaServer,
                        FechaModificaServer = x.FechaModificaServer,
                        IdUsuarioCreaServer = x.IdUsuarioCreaServer,
                        IdUsuarioModificaServer = x.IdUsuarioModificaServer,
                        UsuarioCreaSync = x.UsuarioCreaSync,
                        FechaCreaSync = x.FechaCreaSync,
                        UsuarioModificaSync = x.UsuarioModificaSync,
                        FechaModificaSync = x.FechaModificaSync,
                        IdProgramacionVisitaServer = x.IdProgramacionVisitaServer,
                        IdUsuarioCreaSync = x.IdUsuarioCreaSync,
                        IdUsuarioModificaSync = x.IdUsuarioModificaSync
                    };
                }).ToList();
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Días del mes con visitas programadas: horas agendadas y disponibilidad (1 mientras tengan menos de cuatro visitas).
        /// </summary>
        public List<DiaDTO> ConsultarDisponibilidadDias(int pAnio, int pMes, long? pIdAsesor, string pIdRegional)
        {
            try
            {
                // The empty include string loads no related data, since only dates and hours are
                // used. Groups are per calendar day. Hours are the sum of end minus start, with a
                // missing hour counting as zero, truncated to whole hours: visits 08:00–09:30 and
                // 10:00–11:00 sum to 2.5 and give 2.
                return ConsultarVisitasFiltro(pIdRegional, pIdAsesor, pAnio, pMes, null, "")
                    .GroupBy(x => x.Fecha.Value.Date)
                    .Select(x => new DiaDTO
                    {
                        Fecha = x.Key,
                        NumeroDia = x.Key.Day,
                        ValorDia = x.Key.Day.ToString(),
                        NombreDia = x.Key.DayOfWeek.ToString(),
                        HorasAgendadas = (int)x.Sum(v => ((v.HoraFinal ?? TimeSpan.Zero) - (v.HoraInicial ?? TimeSpan.Zero)).TotalHours),
                        EsDisponible = x.Count() < MAXIMOVISITASDIA ? 1 : 0,
                        EsHabil = true
                    }).ToList();
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Días del mes en que vence la fecha límite de razones sociales asignadas que aún no tienen verificación.
        /// </summary>
        public List<DiaDTO> ConsultarDiasVencidos(int pAnio, int pMes, long? pIdAsesor, string pIdRegional)
        {
            try
            {
                // Reuses the combined list with only the regional and advisor filters. It keeps
                // records whose deadline falls in the month and whose latest visit has no
                // verification date, which includes records never scheduled. Each date appears
                // once, in ascending order. The date is not compared with today, so deadlines
                // later in the month are also listed.
                return new PlanearVerificacionBLL(uoW).ConsultarInformacionInexactosUGPP(null, null, pIdRegional, null, null, null, pIdAsesor ?? 0, 0, 0)
                    .Where(x => x.FechaLimite.Year == pAnio && x.FechaLimite.Month == pMes && x.FechaVerificacion == null)
                    .Select(x => x.FechaLimite.Date).Distinct().OrderBy(x => x)
                    .Select(x => new DiaDTO
                    {
                        Fecha = x,
                        NumeroDia = x.Day,
                        ValorDia = x.Day.ToString(),
                        NombreDia = x.DayOfWeek.ToString(),
                        EsVencida = 1,
                        EsHabil = true
                    }).ToList();
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Shared schedule filter: advisor 0 or null, null dates and an empty regional each disable
        /// their condition. pFecha is cut to its date and compared for equality. The regional uses
        /// the new referral's code when there is one and otherwise the UGPP department code, as the
        /// mapping in ConsultarVisitasRegistro does. Results come ordered by date, then by
        /// HoraInicialTicks.
        /// </summary>
        private List<ProgramacionVisita> ConsultarVisitasFiltro(string pIdRegional, long? pIdAsesor, int? pAnio, int? pMes, DateTime? pFecha, string pIncludes)
        {
            long vIdAsesor = pIdAsesor ?? 0;
            DateTime? vFecha = pFecha?.Date;
            return uoW.ProgramacionVisitaRepository.FindBy(x =>
                    (vIdAsesor == 0 || x.IdAsesor == vIdAsesor)
                    && (vFecha == null || x.Fecha == vFecha)
                    && (pAnio == null || x.Fecha.Value.Year == pAnio)
                    && (pMes == null || x.Fecha.Value.Month == pMes)
                    && (string.IsNullOrEmpty(pIdRegional) || (x.InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP.CodigoRegional
                        ?? x.InformacionInexactoConsolidadoUGPP.InformacionInexactos.InformacionInexactosUGPP.CodigoDepartamento) == pIdRegional),
                x => x.OrderBy(y => y.Fecha).ThenBy(y => y.HoraInicialTicks), pIncludes).ToList();
        }
    }
}
