/*
 * Schedules advisors' visits and keeps them consistent: it reads, creates and reschedules visit
 * records through the shared unit of work, checks an advisor's time slots and daily counts before
 * a change, and copies a new date onto the linked verification visit when one exists. Most public
 * methods pass a UserInterfaceException through unchanged and wrap any other exception in
 * GenericException. Holidays come either from ParametricasBLL or from a local calculation that
 * derives Easter and moves some feasts to the following Monday. Reports are built by fetching the
 * visit list, turning it into a DataTable and handing it, with a configured VisitasExcelProvider,
 * to the range report builder.
 */
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.Utilities.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Utilities.Excel.ExcelIndividual;

namespace Calmevia.NSIIR.Business
{
    public partial class ProgramacionVisitasBLL : IProgramacionVisitasBLL
    {
        /// <summary>
        /// Shared unit of work whose repositories every query and update here goes through; it is
        /// the same instance handed to the two helper BLLs below.
        /// </summary>
        private UnitOfWork.UnitOfWork uoW;
        private SeguridadSCBLL vSeguridadSCBLL;
        private ParametricasBLL vParametricasBLL;

        /// <summary>
        /// Builds both helper BLLs on the same unit of work, so their reads and writes share it
        /// with this class.
        /// </summary>
        public ProgramacionVisitasBLL(UnitOfWork.UnitOfWork unitOfWork)
        {
            uoW = unitOfWork;
            vSeguridadSCBLL = new SeguridadSCBLL(unitOfWork);
            vParametricasBLL = new ParametricasBLL(unitOfWork);
        }

        /// <summary>
        /// Leaves uoW and both helper BLLs null, so any method that reaches a repository or helper
        /// fails with a null reference, which the wrapped methods turn into GenericException.
        /// </summary>
        public ProgramacionVisitasBLL()
        {

        }

        public List<ProgramacionVisita> ConsultarVisitas(int pAnio, int pMes)
        {
            try
            {
                // Filters on the year and month of Fecha only, so a call for year 2024 and month 3
                // returns every visit dated in March 2024, whatever the day or hour.
                return uoW.ProgramacionVisitaRepository.FindBy().Where(a => a.Fecha.Value.Year == pAnio && a.Fecha.Value.Month == pMes).ToList();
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
        /// Maps the DTO onto a new entity, stores it and returns the id the entity carries after
        /// Create.
        /// </summary>
        public int GuardaVisitas(ProgramacionVisitaDTO pInformacion)
        {
            try
            {
               
                // IdEvento and IdAsesor are read with .Value, so a null in either throws before
                // Create and ends up as GenericException; HoraInicial and HoraFinal must be text
                // TimeSpan.Parse accepts, such as "08:30".
                ProgramacionVisita DTOEntidad = new ProgramacionVisita()
                {
                    IdProgramacionVisitaSync = pInformacion.IdProgramacionVisitaSync,
                    IdInformacionInexactoConsolidadoUGPP = pInformacion.IdInformacionInexactoConsolidadoUGPP,
                    IdInformacionInexactoConsolidadoUGPPSync = pInformacion.IdInformacionInexactoConsolidadoUGPPSync,
                    IdEvento = pInformacion.IdEvento.Value,
                    IdAsesor = pInformacion.IdAsesor.Value,
                    CodigoAsesor = pInformacion.CodigoAsesor,
                    Fecha = pInformacion.Fecha,
                    HoraInicial = TimeSpan.Parse(pInformacion.HoraInicial),
                    HoraFinal = TimeSpan.Parse(pInformacion.HoraFinal),
                    Descripcion = pInformacion.Descripcion == null ? string.Empty : pInformacion.Descripcion.Trim(),
                    UsuarioCreaServer = pInformacion.UsuarioCreaServer,
                    FechaCreaServer = pInformacion.FechaCreaServer,
                    IdUsuarioCreaServer = pInformacion.IdUsuarioCreaServer,
                    UsuarioCreaSync = pInformacion.UsuarioCreaSync,
                    FechaCreaSync = pInformacion.FechaCreaSync,
                    IdUsuarioCreaSync = pInformacion.IdUsuarioCreaSync
                };
                uoW.ProgramacionVisitaRepository.Create(DTOEntidad);
                return DTOEntidad.IdProgramacionVisita;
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
        /// Returns 1 when the advisor has the slot free on that date and 0 when it clashes; pId of
        /// -1 checks a new visit, any other value checks an edit of that visit and ignores the
        /// visit itself.
        /// </summary>
        public int ValidarDisponibilidadxHora(int pId, string pFecha, String phoraInicial, string phoraFinal, long pIdusuario)
        {
            try
            {
                int NumRetorno = 0;
                // pFecha is compared for equality with the stored Fecha, so a stored date that has
                // a time part does not match.
                DateTime vFecha = Convert.ToDateTime(pFecha);
                TimeSpan vHorainicial;
                // The hour text is padded to a full time so it fits the exact format, e.g. "08:30"
                // becomes "08:30:00.0000000".
                TimeSpan.TryParseExact(phoraInicial + ":00.0000000", "hh\\:mm\\:ss\\.fffffff", null, out vHorainicial);
                TimeSpan vHoraFinal;
                TimeSpan.TryParseExact(phoraFinal + ":00.0000000", "hh\\:mm\\:ss\\.fffffff", null, out vHoraFinal);

                if (pId != -1)
                {
                    // Edit case, first step: visits of the same advisor and date that start
                    // exactly at the new start or run across it.
                    List<ProgramacionVisita> veinf = uoW.ProgramacionVisitaRepository.FindBy().Where(
                                a => a.Fecha == vFecha && (a.HoraInicialTicks == vHorainicial.Ticks
                                || (a.HoraInicialTicks < vHorainicial.Ticks && a.HoraFinalTicks > vHorainicial.Ticks)) && a.IdAsesor == pIdusuario).ToList();

                    // Such visits are acceptable only if they are the visit being edited; an empty
                    // list also counts as free.
                    bool veinf2 = veinf.All(t => t.IdProgramacionVisita == pId);

                    if (veinf.Count == 0)
                    {
                        veinf2 = true;
                    }
                    if (veinf2)
                    {
                        // Second step: any other visit that ends at the new end, runs across the
                        // new end, or lies wholly inside the new range makes the slot unavailable.
                        if (uoW.ProgramacionVisitaRepository.FindBy().Where(
                                                    a => a.Fecha == vFecha && (a.HoraFinalTicks == vHoraFinal.Ticks
                                                    || (a.HoraInicialTicks < vHoraFinal.Ticks && a.HoraFinalTicks > vHoraFinal.Ticks)
                                                    || (a.HoraInicialTicks >= vHorainicial.Ticks && a.HoraFinalTicks <= vHoraFinal.Ticks)) && a.IdAsesor == pIdusuario
                                                    && a.IdProgramacionVisita != pId).ToList().Count == 0)
                        {
                            NumRetorno = 1;
                        }
                    }
                }
                else
                {
                    // New-visit case: a clash is any existing visit that the new range overlaps at
                    // its start, at its end, covers completely or lies inside. With 09:00–10:00
                    // stored, 09:30–10:30 clashes through the end test, while 10:00–11:00 passes
                    // every test because the comparisons at the boundary are strict, so
                    // back-to-back visits are allowed.
                    if (!uoW.ProgramacionVisitaRepository.FindBy().Any(x => x.Fecha == vFecha && x.IdAsesor == pIdusuario
                    && ((vHorainicial.Ticks < x.HoraInicialTicks && vHoraFinal.Ticks > x.HoraInicialTicks)
                    || (vHorainicial.Ticks < x.HoraFinalTicks && vHoraFinal.Ticks > x.HoraFinalTicks)
                    || (vHorainicial.Ticks <= x.HoraInicialTicks && vHoraFinal.Ticks >= x.HoraFinalTicks)
                    || (vHorainicial.Ticks >= x.HoraInicialTicks && vHoraFinal.Ticks <= x.HoraFinalTicks))))
                    {
                        NumRetorno = 1;
                    }
                }
                return NumRetorno;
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
        /// Overwrites the stored visit with the DTO's values and returns 99 whether or not the
        /// update succeeds.
        /// </summary>
        public int ReprogramarVisitas(ProgramacionVisitaDTO pV)
        {
            try
            {
                // If no visit has the DTO's id, Find gives nothing to assign into and the call
                // ends in GenericException.
                var vProg = uoW.ProgramacionVisitaRepository.Find(x => x.IdProgramacionVisita == pV.IdProgramacionVisita);
                vProg.IdAsesor = pV.IdAsesor.Value;
                vProg.IdEvento = pV.IdEvento.Value;
                vProg.IdInformacionInexactoConsolidadoUGPP = pV.IdInformacionInexactoConsolidadoUGPP;
                vProg.IdInformacionInexactoConsolidadoUGPPSync = pV.IdInformacionInexactoConsolidadoUGPPSync;
                vProg.Descripcion = pV.Descripcion == null ? string.Empty : pV.Descripcion.Trim();
                vProg.Fecha = pV.Fecha;
                vProg.CodigoAsesor = pV.CodigoAsesor;
                // The creator fields are replaced too, and FechaCrea is read with .Value, so a
                // null there also makes the call fail.
                vProg.UsuarioCreaServer = pV.UsuarioCrea;
                vProg.FechaCreaServer = pV.FechaCrea.Value;
                vProg.HoraInicial = TimeSpan.Parse(pV.HoraInicial);
                vProg.HoraFinal = TimeSpan.Parse(pV.HoraFinal);
                vProg.UsuarioModificaServer = pV.UsuarioModifica;
                vProg.FechaModificaServer = pV.FechaModificaServer;
                vProg.IdUsuarioModificaServer = pV.IdUsuarioModificaServer;
                vProg.UsuarioModificaSync = pV.UsuarioModificaSync;
                vProg.FechaModificaSync = pV.FechaModificaSync;
                vProg.IdUsuarioModificaSync = pV.IdUsuarioModificaSync;                
                // Only a successful update is copied onto the verification visit, which keeps its
                // FechaVerificacion equal to the visit date.
                if (uoW.ProgramacionVisitaRepository.Update(vProg))
                {
                     var visita = uoW.VisitaVerificacionRepository.Find(x => x.IdProgramacionVisita == vProg.IdProgramacionVisita);

                    if (visita != null)
                    {
                        visita.FechaVerificacion = vProg.Fecha.Value;
                        uoW.VisitaVerificacionRepository.Update(visita);
                    }
                }
                return 99;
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
        /// Returns 1 when the user's count of visits last modified on that calendar day has reached
        /// MAXIMOVISITASDIA, otherwise 2.
        /// </summary>
        public int ValidarProgramacionxDiaEdita(DateTime pFecha, string pUser)
        {
            try
            {
                int vRes = 2;
                // Compares year, month and day separately so the time part of the stored Fecha
                // does not matter.
                var aux = uoW.ProgramacionVisitaRepository.FindBy().Where(
                                  a => a.Fecha.Value.Year == pFecha.Year && a.Fecha.Value.Month == pFecha.Month && a.Fecha.Value.Day == pFecha.Day
                                  && a.UsuarioModificaServer == pUser).ToList();
                if (aux.Count >= MAXIMOVISITASDIA)
                {
                    vRes = 1;
                }
                return vRes;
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
        /// Same check as ValidarProgramacionxDiaEdita but counts the visits the user created on
        /// that day rather than those last modified by them; 1 means the limit is reached, 2 means
        /// there is room.
        /// </summary>
        public int ValidarProgramacionxDia(DateTime pFecha, string pUser)
        {
            try
            {
                int vRes = 2;
                var aux = uoW.ProgramacionVisitaRepository.FindBy().Where(
                                  a => a.Fecha.Value.Year == pFecha.Year && a.Fecha.Value.Month == pFecha.Month && a.Fecha.Value.Day == pFecha.Day
                                  && a.UsuarioCreaServer == pUser).ToList();
                if (aux.Count >= MAXIMOVISITASDIA)
                {
                    vRes = 1;
                    return vRes;
                }
                return vRes;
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
        /// True when at least one scheduled visit points at the consolidated record of the given
        /// entry.
        /// </summary>
        private bool TieneVerificacionesExistentes(InformacionInexactosNuevoUGPPDTO informacion)
        {
            return uoW.ProgramacionVisitaRepository.FindBy().Where(p => p.IdInformacionInexactoConsolidadoUGPP == informacion.IdInformacionInexactoConsolidadoUGPP).Any();
        }

        /// <summary>
        /// Returns the visit with that id, or whatever Find gives when none matches.
        /// </summary>
        public ProgramacionVisita ConsultarProgramacionVisitas( int pId)
        {
            try
            {
                return uoW.ProgramacionVisitaRepository.Find(x => x.IdProgramacionVisita == pId);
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
        /// Looks up the consolidated record linked to the given entry id and returns its own id.
        /// </summary>
        public int ValidarConsolidadoUgpp(int idRazon)
        {
            try
            {
                // 4 is what the method returns when no consolidated record matches.
                int vreturn = 4;
                var vConsolidado = uoW.InformacionInexactoConsolidadoUGPPRepository.FindBy().Where(a => a.IdInformacionInexactosNuevoUGPP == idRazon).FirstOrDefault();
                if (vConsolidado != null)
                {
                    vreturn = vConsolidado.IdInformacionInexactoConsolidadoUGPP;
                }
                return vreturn;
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
        /// Returns 0 when the advisor has no visit for this consolidated record, 1 when only visits
        /// never modified on the server exist, and 2 when at least one modified visit exists.
        /// </summary>
        public int ValidarRazonSocialxEvento(long pIdUsuario, int pIdRazon)
        {
            try
            {
                int vreturn = 0;
                if(uoW.ProgramacionVisitaRepository.FindBy().Where(a => a.IdInformacionInexactoConsolidadoUGPP == pIdRazon && a.IdAsesor == pIdUsuario && a.FechaModificaServer == null).ToList().Count > 0)
                {
                    vreturn = 1;
                }
                // Runs after the first test, so 2 overrides 1 when both kinds of visit exist.
                if (uoW.ProgramacionVisitaRepository.FindBy().Where(a => a.IdInformacionInexactoConsolidadoUGPP == pIdRazon && a.IdAsesor == pIdUsuario && a.FechaModificaServer != null).ToList().Count > 0)
                {
                    vreturn = 2;
                }
                return vreturn;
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
         /// Builds the list of holidays for a year with no database access: Easter is computed by
         /// integer arithmetic, some dates are kept as fixed days and others are moved to a Monday.
         /// The list can hold the same date twice when two holidays fall on one day.
         /// </summary>
         public List<DateTime> ObtenerDiasFeriadosPorAnio(int anio)
        {
            List<DateTime> lstDiasFeriados = new List<DateTime>();
            // Integer division is required throughout; for 2024 the steps give fH 4, fL 5, fM 0
            // and N1 123.
            int fA = anio % 19;
            int fB = (anio / 100);
            int fC = anio % 100;
            int fD = (fB / 4);
            int fE = fB % 4;
            int fF = (fB + 8) / 25;
            int fG = (fB - fF + 1) / 3;
            int fH = (19 * fA + fB - fD - fG + 15) % 30;
            int fI = (fC / 4);
            int fK = fC % 4;
            int fL = (32 + 2 * fE + 2 * fI - fH - fK) % 7;
            int fM = (fA + 11 * fH + 22 * fL) / 451;
            int N1 = fH + fL - 7 * fM + 114;
            // N1 encodes month and day: 123 / 31 gives month 3 and 1 + 123 % 31 gives day 31, so
            // Easter 2024 is 31 March.
            int nmes1 = N1 / 31;
            int nDia1 = 1 + (N1 % 31);
            ////// CALCULO PARA LOS DIAS FESTIVOS
            DateTime Domingo_Pascua = new DateTime(anio, nmes1, nDia1);

            // These three dates keep their own weekday: the Sunday itself and the Friday and
            // Thursday before it.
            lstDiasFeriados.Add(Domingo_Pascua);                       //// DIA DE PASCUA
            lstDiasFeriados.Add(Domingo_Pascua.AddDays(-2));           /////VIERNES SANTO
            lstDiasFeriados.Add(Domingo_Pascua.AddDays(-3));           /////JUEVES SANTO
            // 43, 64 and 71 days after a Sunday are all Mondays, so the helper leaves these three
            // dates unchanged.
            DateTime Ascension_Jesus = Domingo_Pascua.AddDays(43);
            lstDiasFeriados.Add(CalcularSiguienteLunesFestivo(Ascension_Jesus.Year, Ascension_Jesus.Month, Ascension_Jesus.Day));                     ////ASCENSION DE JESUS
            DateTime Corpus_Cristi = Domingo_Pascua.AddDays(64);        
            lstDiasFeriados.Add(CalcularSiguienteLunesFestivo(Corpus_Cristi.Year, Corpus_Cristi.Month, Corpus_Cristi.Day));                     ////EL CORPUS CRISTI
            DateTime Sagrado_Corazon = Domingo_Pascua.AddDays(71);      
            lstDiasFeriados.Add(CalcularSiguienteLunesFestivo(Sagrado_Corazon.Year, Sagrado_Corazon.Month, Sagrado_Corazon.Day));                     ////SAGRADO CORAZON
            lstDiasFeriados.Add(new DateTime(anio, 1, 1));                                                 //// NUEVO AÑO 
            lstDiasFeriados.Add(new DateTime(anio, 5, 1));                                                ///CELEBRACION DIA DEL TRABAJO
            lstDiasFeriados.Add(new DateTime(anio, 7, 20));                                               ////DIA DE LA INDEPENDENCIA
            lstDiasFeriados.Add(new DateTime(anio, 8, 7));                                                ////BATALLA DE BOYACA
            lstDiasFeriados.Add(new DateTime(anio, 12, 8));                                              //// INMACULADA CONCEPCION
            lstDiasFeriados.Add(new DateTime(anio, 12, 25));                                              ///NAVIDAD
            // Fixed-date feasts moved to the next Monday; for 2024, 6 January is a Saturday and
            // becomes Monday 8 January.
            lstDiasFeriados.Add(CalcularSiguienteLunesFestivo(anio, 1, 6));                ////REYES MAGOS 
            lstDiasFeriados.Add(CalcularSiguienteLunesFestivo(anio, 3, 19));              ////SAN JOSE 
            lstDiasFeriados.Add(CalcularSiguienteLunesFestivo(anio, 6, 29));              ////SAN PEDRO Y SAN PABLO 
            lstDiasFeriados.Add(CalcularSiguienteLunesFestivo(anio, 8, 15));              /////LA ASUNCION DE LA VIRGEN
            lstDiasFeriados.Add(CalcularSiguienteLunesFestivo(anio, 10, 12));             /////DIA DE RAZA                      
            lstDiasFeriados.Add(CalcularSiguienteLunesFestivo(anio, 11, 1));              /////TODOS LOS SANTOS
            lstDiasFeriados.Add(CalcularSiguienteLunesFestivo(anio, 11, 11));             //// INDEPENDENCIA DE CARTAGENA

            return lstDiasFeriados;
        }

        /// <summary>
        /// Returns the date itself when it is a Monday, otherwise the first Monday after it.
        /// </summary>
        private static DateTime CalcularSiguienteLunesFestivo(int anio, int mes, int dia)
        {
            DateTime vFecha = new DateTime(anio, mes, dia);
            // Monday has no case and falls through unchanged; each other day adds the days left
            // until Monday, e.g. Tuesday plus 6 and Sunday plus 1.
            switch (vFecha.DayOfWeek)
            {
                case DayOfWeek.Friday:
                    vFecha = vFecha.AddDays(3);
                    break;

                case DayOfWeek.Saturday:
                    vFecha = vFecha.AddDays(2);
                    break;

                case DayOfWeek.Sunday:
                    vFecha = vFecha.AddDays(1);
                    break;

                case DayOfWeek.Thursday:
                    vFecha = vFecha.AddDays(4);
                    break;

                case DayOfWeek.Tuesday:
                    vFecha = vFecha.AddDays(6);
                    break;

                case DayOfWeek.Wednesday:
                    vFecha = vFecha.AddDays(5);
                    break;
            }
            return vFecha;
        }
        
        /// <summary>
        /// Returns the holidays stored in the parameter tables through ParametricasBLL rather than
        /// the calculated list.
        /// </summary>
        public List<DiaDTO> ConsultarDiasFestivos(int pAnio)
        {
            try
            {
                return vParametricasBLL.GetDiasFestivos(pAnio, true);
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
        /// Moves a visit to the given day and returns 1, or returns 0 when no visit matches;
        /// pDescripcion carries the visit id as text, compared with the id's string form after
        /// trimming.
        /// </summary>
        public int SetProgramacion(int pDia, int pMes, int pAnio, string pDescripcion, string pHoraIni = null, string pHoraFin = null)
        {
            // An impossible day, month and year combination throws here, and the exception is not
            // wrapped because this method has no try block.
            var vDateConvert = new DateTime(pAnio, pMes, pDia);
            var vProgramacion = uoW.ProgramacionVisitaRepository.FindBy(x => x.IdProgramacionVisita.ToString().Equals(pDescripcion.Trim())).FirstOrDefault();
            // The linked verification visit is looked up with the same id so its date can follow
            // the visit.
            var vVisita = uoW.VisitaVerificacionRepository.FindBy(x=>x.IdProgramacionVisita.ToString().Equals(pDescripcion.Trim())).FirstOrDefault();

            if (vProgramacion != null)
            {
                // Hours change only when both are supplied, and each is set only if it parses, so
                // an unparsable hour keeps its old value.
                if (!string.IsNullOrEmpty(pHoraIni) && !string.IsNullOrEmpty(pHoraFin))
                {
                    TimeSpan vTimeIni;
                    // Dashes are turned into colons first, so "08-30" is read as 08:30.
                    if (TimeSpan.TryParse(pHoraIni.Replace("-", ":"), out vTimeIni))
                    {
                        vProgramacion.HoraInicial = vTimeIni;
                    }

                    TimeSpan vTimeFin;
                    if (TimeSpan.TryParse(pHoraFin.Replace("-", ":"), out vTimeFin))
                    {
                        vProgramacion.HoraFinal = vTimeFin;
                    }
                }
                // The new date replaces the stored one even when no hour was changed.
                vProgramacion.Fecha = vDateConvert;               
                uoW.ProgramacionVisitaRepository.Update(vProgramacion);

                // Keeps FechaVerificacion equal to the visit's new date, as ReprogramarVisitas
                // does.
                if (vVisita != null)
                {
                    vVisita.FechaVerificacion = vDateConvert;
                    uoW.VisitaVerificacionRepository.Update(vVisita);
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// False both when the verification visit does not exist and when its Descargada flag is
        /// null or false.
        /// </summary>
        public bool EsVisitaDescargada(int pIdVisitaVerificacion)
        {
            return uoW.VisitaVerificacionRepository.Find(x => x.IdVisitaVerificacion == pIdVisitaVerificacion)?.Descargada ?? false ;
        }

        /// <summary>
        /// Builds the visits Excel report: it fetches the visits matching the filters, turns them
        /// into a statistics table for the chosen chart type and passes that table, with the
        /// configured provider and the requested date, to the range report builder.
        /// </summary>
        public GeneraExcelListaIndividualOutput GenerarReporteVisitas(GenerarReporteVisitasInput pParams)
        {
            try
            {
                List<GeneralGrafica> vDatos;

                var vListaVisitas = GetConsultaVisitaReporte(pParams.IdConsolidado, pParams.IdUsuario, pParams.IdRegional, pParams.Fecha, pParams.Anio, pParams.Mes);
                DataTable vTabla = Business.ConsultarDatosEstadisticas(vListaVisitas, pParams.TipoGraficoEnum);
                // Missing advisor or regional names become empty strings before they reach the
                // provider.
                VisitasExcelProvider vProvider = new VisitasExcelProvider() { TipoGraficoEnum = pParams.TipoGraficoEnum, PathPlantilla = pParams.PathPlantilla, IsRegional = pParams.isRegional, NombreAsesor = pParams.NombreAsesor ?? string.Empty, NombreRegional = pParams.NombreRegional ?? string.Empty };

                return GenerarReporteRango(vProvider, vTabla, pParams.Fecha);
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

        #region Privados

        /// <summary>
        /// Holds a number of hours together with an optional date.
        /// </summary>
        private class Estructura
        {
            public int Horas { get; set; }
            public DateTime? Fecha { get; set; }
        }
        #endregion
    }
}
