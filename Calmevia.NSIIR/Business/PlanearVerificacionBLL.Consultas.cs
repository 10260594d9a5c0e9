/*
 * Computes verification deadlines from the configured assignment time and builds one combined list
 * of UGPP inexact records and new referrals, each with its latest visit schedule and visit.
 * CalcularFechaLimite reads the active assignment time of a verification type and counts forward
 * from today in calendar days, in months, or in business days that skip weekends and the
 * non-working days from the parametric service. ConsultarInformacionInexactosUGPP runs one query
 * per source over the consolidated records, then loads schedules and states in bulk and maps each
 * record through NuevoReferidoDTO or AvanceDTO into the same DTO shape. Exceptions other than
 * UserInterfaceException are wrapped in GenericException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.Utilities.Exceptions;

namespace Calmevia.NSIIR.Business
{
    public partial class PlanearVerificacionBLL
    {
        /// <summary>
        /// Fecha límite de la verificación desde hoy: Codigo unidades del tipo de tiempo de asignación del tipo de verificación
        /// (días hábiles sin sábados, domingos ni días no hábiles; días calendario o meses).
        /// </summary>
        public DateTime CalcularFechaLimite(int pIdTipoVerificacion)
        {
            // First() throws when the type has no active assignment time, and no ordering is
            // passed, so this code does not fix which row is taken when several are active.
            // TipoTiempo is included so that its name can be read below.
            var vTiempo = uoW.TiempoAsignacionVerificacionVisitaRepository.FindBy(x => x.IdTipoVerificacion == pIdTipoVerificacion && x.Estado, null, "TipoTiempo").First();
            // Codigo holds the number of units. Convert.ToInt32 returns 0 for null, which makes
            // the deadline today, and throws FormatException on non-numeric text.
            var vCantidad = Convert.ToInt32(vTiempo.Codigo);
            // Counting starts from today's date at midnight, so the deadline carries no time of
            // day and today itself is never counted as one of the units.
            var vFecha = DateTime.Now.Date;

            // Any time type name other than these two falls through to the business-day count
            // below, including a name spelled differently.
            switch (vTiempo.TipoTiempo.NombreTipoTiempo)
            {
                case "DIAS CALENDARIO":
                    return vFecha.AddDays(vCantidad);
                case "MESES":
                    // AddMonths clamps to the end of a shorter month: one month from 31 January
                    // gives 28 or 29 February.
                    return vFecha.AddMonths(vCantidad);
            }

            // Non-working days are reduced to bare dates so that Contains can match vFecha, which
            // is also at midnight.
            var vNoHabiles = vParametricasBLL.GetDiasNoHabiles().Select(x => x.Nombreregistro.Date).ToList();
            // Example: Codigo 3 starting on a Thursday with no holidays counts Friday, skips
            // Saturday and Sunday, counts Monday and Tuesday, and returns Tuesday. A count of zero
            // or less skips the loop and returns today.
            while (vCantidad > 0)
            {
                vFecha = vFecha.AddDays(1);
                if (vFecha.DayOfWeek != DayOfWeek.Saturday && vFecha.DayOfWeek != DayOfWeek.Sunday && !vNoHabiles.Contains(vFecha))
                {
                    vCantidad--;
                }
            }
            return vFecha;
        }

        /// <summary>
        /// Tiempo de asignación vigente del tipo de verificación.
        /// </summary>
        public int GetTiempoAsignacion(int pIdTipoVerificacion)
        {
            // Returns only the id of the active assignment-time row for the type, using the same
            // filter CalcularFechaLimite uses; no related time type is loaded.
            return uoW.TiempoAsignacionVerificacionVisitaRepository.Find(x => x.IdTipoVerificacion == pIdTipoVerificacion && x.Estado).IdTiempoAsignacionVerificacionVisita;
        }

        /// <summary>
        /// Consulta los inexactos de la UGPP asignados (avances) y los nuevos referidos, con su estado y su última programación de
        /// visita. Los filtros nulos, vacíos o en cero no filtran; el estado es el de los nuevos referidos y el rango de valores
        /// (pValor1 a pValor2; pValor2 en cero sin tope) el de la desviación de la UGPP de los avances.
        /// IdInformacionInexactosNuevoUGPP lleva el id de la entidad del origen (IdOrigen 1 nuevo referido, 0 UGPP).
        /// </summary>
        public List<InformacionInexactosNuevoUGPPDTO> ConsultarInformacionInexactosUGPP(int? pAnio, int? pMes, string pIdRegional, string pNumeroIdentificacion,
            string pRazonSocial, string pIdEstadoVerificacion, long pIdUsuario, decimal pValor1, decimal pValor2)
        {
            try
            {
                // Empty state text means no state filter. Non-numeric text throws here, and the
                // catch below wraps it as GenericException.
                int? vIdEstado = string.IsNullOrEmpty(pIdEstadoVerificacion) ? (int?)null : Convert.ToInt32(pIdEstadoVerificacion);
                // Any non-zero bound turns on the deviation-value filter, which only UGPP records
                // have. New referrals then drop out completely, because vNuevos requires
                // !vConValor.
                bool vConValor = pValor1 != 0 || pValor2 != 0;
                // The name filter is upper-cased here and compared with upper-cased names in both
                // queries, so the substring match ignores case.
                string vRazonSocial = string.IsNullOrEmpty(pRazonSocial) ? null : pRazonSocial.ToUpper();

                // New referrals are filtered on their own assignment date, regional code,
                // identification substring, name, verification state and advisor; the include
                // loads the referral that NuevoReferidoDTO maps.
                var vNuevos = uoW.InformacionInexactoConsolidadoUGPPRepository.FindBy(x => x.InformacionInexactosNuevoUGPP != null && !vConValor
                        && (pAnio == null || x.InformacionInexactosNuevoUGPP.FechaAsignacion.Year == pAnio)
                        && (pMes == null || x.InformacionInexactosNuevoUGPP.FechaAsignacion.Month == pMes)
                        && (string.IsNullOrEmpty(pIdRegional) || x.InformacionInexactosNuevoUGPP.CodigoRegional == pIdRegional)
                        && (string.IsNullOrEmpty(pNumeroIdentificacion) || x.InformacionInexactosNuevoUGPP.NumeroIdentificacion.Contains(pNumeroIdentificacion))
                        && (vRazonSocial == null || x.InformacionInexactosNuevoUGPP.RazonSocial.ToUpper().Contains(vRazonSocial))
                        && (vIdEstado == null || x.InformacionInexactosNuevoUGPP.IdEstadoVerificacion == vIdEstado)
                        && (pIdUsuario == 0 || x.InformacionInexactosNuevoUGPP.IdAsesor == pIdUsuario),
                    null, "InformacionInexactosNuevoUGPP").ToList();

                // Any state filter excludes every UGPP record, since only new referrals carry a
                // verification state here. The regional filter is matched against the UGPP
                // department code. The includes load the two navigation properties that AvanceDTO
                // reads.
                var vAvances = uoW.InformacionInexactoConsolidadoUGPPRepository.FindBy(x => x.InformacionInexactos != null && vIdEstado == null
                        && (pAnio == null || x.InformacionInexactos.FechaAsignacion.Year == pAnio)
                        && (pMes == null || x.InformacionInexactos.FechaAsignacion.Month == pMes)
                        && (string.IsNullOrEmpty(pIdRegional) || x.InformacionInexactos.InformacionInexactosUGPP.CodigoDepartamento == pIdRegional)
                        && (string.IsNullOrEmpty(pNumeroIdentificacion) || x.InformacionInexactos.InformacionInexactosUGPP.NumeroDocumento.Contains(pNumeroIdentificacion))
                        && (vRazonSocial == null || x.InformacionInexactos.InformacionInexactosUGPP.RazonSocialAportante.ToUpper().Contains(vRazonSocial))
                        && (pIdUsuario == 0 || x.InformacionInexactos.IdAsesor == pIdUsuario)
                        && (!vConValor || (x.InformacionInexactos.InformacionInexactosUGPP.ValorDesviacion >= pValor1
                            && (pValor2 == 0 || x.InformacionInexactos.InformacionInexactosUGPP.ValorDesviacion <= pValor2))),
                    null, "InformacionInexactos.InformacionInexactosUGPP,InformacionInexactos.TiempoAsignacionVerificacionVisita").ToList();

                // The ids of both result sets feed a single schedule query, so schedules and their
                // visits are loaded once rather than per record.
                var vIds = vNuevos.Concat(vAvances).Select(x => x.IdInformacionInexactoConsolidadoUGPP).ToList();
                var vProgramaciones = uoW.ProgramacionVisitaRepository.FindBy(x => vIds.Contains(x.IdInformacionInexactoConsolidadoUGPP), null, "VisitaVerificacion").ToList();
                // All verification states are loaded once, and each new referral's state name is
                // looked up in memory.
                var vEstados = uoW.EstadoVerificacionRepository.FindBy().ToList();

                var vResultado = new List<InformacionInexactosNuevoUGPPDTO>();
                // New referrals come first in the result, then UGPP records, each group in the
                // order its query returned.
                foreach (var vConsolidado in vNuevos.Concat(vAvances))
                {
                    var vItem = vConsolidado.InformacionInexactosNuevoUGPP != null
                        ? NuevoReferidoDTO(vConsolidado.InformacionInexactosNuevoUGPP, vEstados)
                        : AvanceDTO(vConsolidado.InformacionInexactos);
                    // The latest schedule is the one with the highest id. A record with no
                    // schedule keeps null schedule, event, date and verification fields.
                    var vProgramacion = vProgramaciones.Where(p => p.IdInformacionInexactoConsolidadoUGPP == vConsolidado.IdInformacionInexactoConsolidadoUGPP)
                        .OrderByDescending(p => p.IdProgramacionVisita).FirstOrDefault();
                    // Within that schedule the visit with the highest id counts as the latest.
                    // VisitaVerificacion was included with the schedules, so this ordering runs in
                    // memory; with no visits the result is null.
                    var vVisita = vProgramacion?.VisitaVerificacion.OrderByDescending(v => v.IdVisitaVerificacion).FirstOrDefault();

                    // These fields come from the consolidated record and its latest schedule and
                    // visit, and are set the same way for both sources after the source-specific
                    // mapping.
                    vItem.IdInformacionInexactoConsolidadoUGPP = vConsolidado.IdInformacionInexactoConsolidadoUGPP;
                    vItem.IdOrigen = vConsolidado.Origen;
                    vItem.IdProgramacionVisita = vProgramacion?.IdProgramacionVisita;
                    vItem.IdEvento = vProgramacion?.IdEvento;
                    vItem.Fecha = vProgramacion?.Fecha;
                    vItem.NumeroVerificacion = vVisita?.NumeroVerificacion;
                    vItem.FechaVerificacion = vVisita?.FechaVerificacion;
                    vResultado.Add(vItem);
                }
                return vResultado;
            }
            catch (UserInterfaceException)
            {
                // User-interface exceptions keep their type so the caller can show them; every
                // other failure becomes a GenericException.
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Maps a new referral into the shared DTO. Phone and municipality are parsed leniently:
        /// TryParse leaves 0 when the text is null or not a number, so a phone written with dashes
        /// becomes 0. CodigoRegional fills both IdRegional and CodigoDepartamento. The state name
        /// comes from the preloaded list and is null when no state matches. A null Concursal
        /// becomes false.
        /// </summary>
        private static InformacionInexactosNuevoUGPPDTO NuevoReferidoDTO(InformacionInexactosNuevoUGPP pNuevo, List<EstadoVerificacion> pEstados)
        {
            decimal vTelefono;
            decimal.TryParse(pNuevo.Telefono, out vTelefono);
            int vMunicipio;
            int.TryParse(pNuevo.CodigoMunicipio, out vMunicipio);
            return new InformacionInexactosNuevoUGPPDTO
            {
                IdInformacionInexactosNuevoUGPP = pNuevo.IdInformacionInexactosNuevoUGPP,
                IdRegional = pNuevo.CodigoRegional,
                IdMunicipio = vMunicipio,
                CodigoDepartamento = pNuevo.CodigoRegional,
                IdTipoDocumento = pNuevo.IdTipoDocumento,
                IdTipoDocumentoRL = pNuevo.IdTipoDocumentoRL,
                IdSector = pNuevo.IdSector,
                IdActividadEconomica = pNuevo.IdActividadEconomica,
                IdEstadoVerificacion = pNuevo.IdEstadoVerificacion,
                NombreEstadoVerificacion = pEstados.FirstOrDefault(e => e.IdEstadoVerificacion == pNuevo.IdEstadoVerificacion)?.NombreEstadoVerificacion,
                IdTipoVerificacion = pNuevo.IdTipoVerificacion,
                IdTiempoAsignacionVerificacionVisita = pNuevo.IdTiempoAsignacionVerificacionVisita,
                Concursal = pNuevo.Concursal ?? false,
                NumeroIdentificacion = pNuevo.NumeroIdentificacion,
                RazonSocial = pNuevo.RazonSocial,
                Direccion = pNuevo.Direccion,
                Telefono = vTelefono,
                CorreoElectronico = pNuevo.CorreoElectronico,
                NumeroDocumentoRL = pNuevo.NumeroDocumentoRL,
                NombreRepresentanteLegal = pNuevo.NombreRepresentanteLegal,
                FechaLimite = pNuevo.FechaLimite,
                FechaAsignacion = pNuevo.FechaAsignacion,
                IdAsesor = (int?)pNuevo.IdAsesor,
                UsuarioCrea = pNuevo.UsuarioCreaServer,
                FechaCrea = pNuevo.FechaCreaServer,
                UsuarioModifica = pNuevo.UsuarioModificaServer,
                FechaModifica = pNuevo.FechaModificaServer,
                Origen = "NUEVO REFERIDO"
            };
        }

        /// <summary>
        /// Maps a UGPP inexact record into the same DTO. IdInformacionInexactosNuevoUGPP carries
        /// the UGPP record id, and both regional fields take the UGPP department code. It reads
        /// InformacionInexactosUGPP and TiempoAsignacionVerificacionVisita, both listed in the
        /// avances query's includes. Fields the UGPP record lacks, such as municipality,
        /// verification state and legal representative, keep their defaults.
        /// </summary>
        private static InformacionInexactosNuevoUGPPDTO AvanceDTO(InformacionInexactos pAvance)
        {
            var vUGPP = pAvance.InformacionInexactosUGPP;
            decimal vTelefono;
            // Non-numeric or null phone text leaves 0.
            decimal.TryParse(vUGPP.Telefono, out vTelefono);
            return new InformacionInexactosNuevoUGPPDTO
            {
                IdInformacionInexactosNuevoUGPP = pAvance.IdInformacionInexactosUGPP,
                IdRegional = vUGPP.CodigoDepartamento,
                CodigoDepartamento = vUGPP.CodigoDepartamento,
                IdTipoVerificacion = pAvance.TiempoAsignacionVerificacionVisita.IdTipoVerificacion,
                IdTiempoAsignacionVerificacionVisita = pAvance.IdTiempoAsignacionVerificacionVisita,
                Concursal = pAvance.Concursal,
                NumeroIdentificacion = vUGPP.NumeroDocumento,
                RazonSocial = vUGPP.RazonSocialAportante,
                Direccion = vUGPP.Direccion,
                Telefono = vTelefono,
                CorreoElectronico = vUGPP.CorreoElectronico,
                FechaLimite = pAvance.FechaLimite,
                FechaAsignacion = pAvance.FechaAsignacion,
                IdAsesor = (int?)pAvance.IdAsesor,
                UsuarioCrea = pAvance.UsuarioCreaServer,
                FechaCrea = pAvance.FechaCreaServer,
                UsuarioModifica = pAvance.UsuarioModificaServer,
                FechaModifica = pAvance.FechaModificaServer,
                Origen = "DORVENIA"
            };
        }
    }
}
