/*
 * Builds the assignment rows shown for new referrals. The new-record repository is queried with
 * optional filters, all regionals and verification states are loaded once, and each record is
 * mapped to an AsignacionDTO with names joined in memory and its latest scheduled visit attached.
 * UserInterfaceException passes through unchanged, and any other exception is wrapped in
 * GenericException.
 */
using Calmevia.NSIIR.Business.UnitOfWork;
using System.Linq.Expressions;

using Calmevia.NSIIR.Business.IBusiness;

using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.Utilities.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    public class AsignacionBLL : IAsignacionBLL
    {
        private UnitOfWork.UnitOfWork uoW;

        public AsignacionBLL(UnitOfWork.UnitOfWork unitOfWork)
        {
            this.uoW = unitOfWork;
        }

        #region Metodos MCE

        /// <summary>
        /// Asignaciones de los nuevos referidos a los asesores, con su regional, tipo de verificación, estado y última visita
        /// programada. Los filtros nulos, vacíos o en cero no filtran; el año y el mes son los de la fecha de asignación.
        /// </summary>
        public List<AsignacionDTO> ConsultarAsignaciones(string pIdRegional, int? pAnio, int? pMes, string pIdEstado, long pIdasesor)
        {
            try
            {
                // Empty or "0" means no state filter; non-numeric text makes Convert.ToInt32 throw
                // FormatException, which the outer catch wraps in GenericException.
                int? vIdEstado = string.IsNullOrEmpty(pIdEstado) || pIdEstado == "0" ? (int?)null : Convert.ToInt32(pIdEstado);
                // Each condition is true when its filter is unset, so a year given with month 0
                // keeps every month of that year. The include string loads TipoVerificacion and
                // the consolidated records with their ProgramacionVisita so the mapping below can
                // read them, and rows come sorted by FechaAsignacion ascending.
                var vNuevos = uoW.InformacionInexactosNuevoUGPPRepository.FindBy(x =>
                        (string.IsNullOrEmpty(pIdRegional) || x.CodigoRegional == pIdRegional)
                        && (pAnio == null || pAnio == 0 || x.FechaAsignacion.Year == pAnio)
                        && (pMes == null || pMes == 0 || x.FechaAsignacion.Month == pMes)
                        && (vIdEstado == null || x.IdEstadoVerificacion == vIdEstado)
                        && (pIdasesor == 0 || x.IdAsesor == pIdasesor),
                    x => x.OrderBy(y => y.FechaAsignacion), "TipoVerificacion,InformacionInexactoConsolidadoUGPP.ProgramacionVisita").ToList();
                // Both lookup tables are read whole once, so the regional and state names below
                // are resolved in memory instead of by one query per row.
                var vRegionales = uoW.RegionalesEmpresaRepository.FindBy().ToList();
                var vEstados = uoW.EstadoVerificacionRepository.FindBy().ToList();

                return vNuevos.Select(x =>
                {
                    // Only the first consolidated record is used; with none, Id becomes 0, no
                    // visit is found, VisitaPrograma is "NO" and FechaProgramacion is null.
                    var vConsolidado = x.InformacionInexactoConsolidadoUGPP.FirstOrDefault();
                    // The visit with the highest IdProgramacionVisita counts as the latest,
                    // regardless of its Fecha.
                    var vProgramacion = vConsolidado?.ProgramacionVisita.OrderByDescending(p => p.IdProgramacionVisita).FirstOrDefault();
                    return new AsignacionDTO
                    {
                        Id = vConsolidado?.IdInformacionInexactoConsolidadoUGPP ?? 0,
                        IdInformacionInexactosNuevoUGPP = x.IdInformacionInexactosNuevoUGPP,
                        CodRegional = x.CodigoRegional,
                        Regional = vRegionales.FirstOrDefault(r => r.CodigoRegional == x.CodigoRegional)?.NombreRegional,
                        NumeroIdentificacion = x.NumeroIdentificacion,
                        RazonSocial = x.RazonSocial,
                        Direccion = x.Direccion,
                        TipoVerificacion = x.TipoVerificacion?.Nombre,
                        VisitaPrograma = vProgramacion != null ? "SI" : "NO",
                        FechaAsignacion = x.FechaAsignacion,
                        FechaProgramacion = vProgramacion?.Fecha,
                        Estado = vEstados.FirstOrDefault(e => e.IdEstadoVerificacion == x.IdEstadoVerificacion)?.NombreEstadoVerificacion
                    };
                }).ToList();
            }
            catch (UserInterfaceException)
            {
                // Rethrown as is so messages meant for the user keep their type and stack trace.
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        #endregion
    }
}
