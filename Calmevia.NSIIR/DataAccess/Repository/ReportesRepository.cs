/*
 * Builds the regional reports as lists of row DTOs from the context exposed by
 * DorveniaContextHolder, reading without change tracking. Most public methods run one LINQ to
 * Entities query. ReporteVisitas and Reprogramaciones hand a filtered visit query to Visitas, and
 * TiempoProgramacion and ReporteEfectividad start from Asignadas. Both helpers run a main query,
 * collect its keys, then run a second query with them: the latest liquidation per visit or the
 * latest visit per consolidated record. They then complete each row in memory. The company name,
 * its document and its regional come from the new-referral record when it has them, and otherwise
 * from the UGPP inexact record.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Calmevia.NSIIR.Entity.Dtos.Reportes;
using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    public class ReportesRepository : IReportesRepository
    {
        /// <summary>
        /// Read again on every access, so each query uses whatever context the holder exposes at
        /// that moment.
        /// </summary>
        private static Context Contexto
        {
            get { return DorveniaContextHolder.Instance.Context; }
        }

        //RF_036: las visitas canceladas en el periodo por los asesores de la regional
        public List<RRepCancelaciones> Cancelaciones(QRepCancelaciones pQ)
        {
            // The inner join drops visits whose advisor id matches no row in Asesores. A non-null
            // IdTipoCancelacion is what marks a visit as cancelled. The period is half-open:
            // FechaInicial is included and FechaFinal is excluded. The regional filter is by the
            // advisor's regional, not the company's.
            return (from v in Contexto.VisitaVerificacion.AsNoTracking()
                    let p = v.ProgramacionVisita
                    let n = p.InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP
                    let i = p.InformacionInexactoConsolidadoUGPP.InformacionInexactos
                    join a in Contexto.Asesores on p.IdAsesor equals (long)a.IdAsesor
                    where v.IdTipoCancelacion != null && a.IdRegionalAsesor == pQ.IdRegional
                        && v.FechaCancelacion >= pQ.FechaInicial && v.FechaCancelacion < pQ.FechaFinal
                    orderby v.FechaCancelacion
                    select new RRepCancelaciones
                    {
                        // When the consolidated record has no new-referral row, or that field is
                        // null, the value falls back to the UGPP inexact record.
                        RazonSocialDocumento = n.NumeroIdentificacion ?? i.InformacionInexactosUGPP.NumeroDocumento,
                        RazonSocialNombre = n.RazonSocial ?? i.InformacionInexactosUGPP.RazonSocialAportante,
                        FechaCancelacion = v.FechaCancelacion,
                        Motivo = v.TipoCancelacion.NombreTipoCancelacion,
                        Asesor = a.NombreAsesor,
                        IdAsesor = p.IdAsesor
                    }).ToList();
        }

        //RF_037: las visitas con fecha de verificacion en el periodo, de la regional (vacia: todas)
        public List<RRepTiemposVisita> ReporteVisitas(QRepTiemposVisita pQ)
        {
            // The visit query is only composed here. Visitas adds the regional filter, runs it and
            // completes the rows. The period is half-open, and a null or empty CodigoRegional
            // keeps every regional.
            return Visitas(Contexto.VisitaVerificacion.Where(v => v.FechaVerificacion >= pQ.FechaInicial && v.FechaVerificacion < pQ.FechaFinal), pQ.CodigoRegional);
        }

        //RF_038: los traslados por aprobar hacia la regional desde la fecha dada
        public List<RRepTraslados> TrasladosEmail(string pCodRegional, DateTime? pDesde)
        {
            // A null start date becomes DateTime.MinValue, so the Fecha condition keeps every
            // transfer.
            var vDesde = pDesde ?? DateTime.MinValue;
            // Only transfers not yet authorized are returned, so every row carries Autorizado
            // false, oldest first.
            return Contexto.Traslado.AsNoTracking()
                .Where(x => x.CodigoRegional == pCodRegional && x.Fecha >= vDesde && !x.Autorizado)
                .OrderBy(x => x.Fecha)
                .Select(x => new RRepTraslados
                {
                    RazonSocialDocumento = x.RazonSocialDocumento,
                    RazonSocialNombre = x.RazonSocialNombre,
                    FechaTraslado = x.Fecha,
                    RegionalOrigen = x.CodigoRegionalOrigen,
                    RegionalDestino = x.CodigoRegional,
                    Autorizado = x.Autorizado
                }).ToList();
        }

        //RF_040: las visitas reprogramadas (programacion modificada) de los asesores de la regional
        public List<RRepReprogramaciones> Reprogramaciones(QRepReprogramaciones pQ)
        {
            // A visit counts as rescheduled when its programming has a server modification date or
            // user. Any restricts it to advisors of the regional without duplicating rows when
            // several advisor rows match.
            var vVisitas = Contexto.VisitaVerificacion.Where(v => (v.ProgramacionVisita.FechaModificaServer != null || v.ProgramacionVisita.UsuarioModificaServer != null)
                && Contexto.Asesores.Any(a => a.IdRegionalAsesor == pQ.IdRegional && a.IdAsesor == v.ProgramacionVisita.IdAsesor));
            // Visitas gets no regional code, so the only regional restriction is the advisor's.
            // The mapping to RRepReprogramaciones runs in memory over the already completed rows.
            return Visitas(vVisitas, null).Select(x => new RRepReprogramaciones
            {
                NumeroVerificacion = x.NumeroVerificacion,
                NumeroIdentificacion = x.NumeroIdentificacion,
                RazonSocial = x.RazonSocial,
                Regional = x.Regional,
                IdAsesor = x.IdAsesor,
                FechaAsignacion = x.FechaAsignacion,
                FechaCierre = x.FechaCierre,
                FechaUltimaProgramacion = x.FechaUltimaProgramacion,
                Estado = x.Estado,
                Deuda = x.Deuda,
                AFavor = x.AFavor,
                Intereses = x.Intereses,
                Clasificacion = x.Clasificacion,
                Asesor = x.NombreAsesor
            }).ToList();
        }

        //RF_041: un renglon por mes liquidado de las liquidaciones hechas en el periodo; la deuda negativa es saldo a favor
        public List<RRepLiquidaciones> Liquidaciones(QRepLiquidaciones pQ)
        {
            // The end bound is the midnight after FechaFinal, used with <, so the whole final day
            // is included. For example, a final date at 15:00 becomes the next day at 00:00. A
            // null FechaFinal leaves no upper bound.
            DateTime? vHasta = pQ.FechaFinal?.Date.AddDays(1);
            // Each filter is skipped when its parameter is null or empty. The regional compares
            // the new-referral code or, failing that, the UGPP department code. The join drops
            // details whose liquidation has no matching visit. The ordering keeps each
            // liquidation's months together and ascending.
            var vFilas = (from d in Contexto.LiquidacionDetalle.AsNoTracking()
                          join v in Contexto.VisitaVerificacion on d.Liquidacion.IdVisitaVerificacion equals v.IdVisitaVerificacion
                          let l = d.Liquidacion
                          let c = v.ProgramacionVisita.InformacionInexactoConsolidadoUGPP
                          where (pQ.FechaInicial == null || l.Fecha >= pQ.FechaInicial) && (vHasta == null || l.Fecha < vHasta)
                              && (string.IsNullOrEmpty(pQ.IdNoRazonSocial) || l.RazonSocialDocumento == pQ.IdNoRazonSocial)
                              && (pQ.IdEstadoVisita == null || v.IdEstadoVisita == pQ.IdEstadoVisita)
                              && (string.IsNullOrEmpty(pQ.IdRegional) || (c.InformacionInexactosNuevoUGPP.CodigoRegional ?? c.InformacionInexactos.InformacionInexactosUGPP.CodigoDepartamento) == pQ.IdRegional)
                          orderby l.Fecha, l.IdLiquidacion, d.Mes
                          select new
                          {
                              // The verification number travels outside the DTO and is turned into
                              // text in memory after the query runs, in the loop below.
                              v.NumeroVerificacion,
                              Fila = new RRepLiquidaciones
                              {
                                  Fecha = l.Fecha,
                                  FechaCierre = l.FechaCierre,
                                  AsesorNombre = l.AsesorNombre,
                                  AsesorNumeroDocumento = l.AsesorNumeroDocumento,
                                  RazonSocial = l.RazonSocial,
                                  RazonSocialDocumento = l.RazonSocialDocumento,
                                  Regional = l.Regional,
                                  Deuda = d.Deuda,
                                  Intereses = d.Intereses,
                                  Aportes = d.Aportes,
                                  AportesBeneficio = d.AportesBeneficio,
                                  Ibc = d.Ibc,
                                  Pagos = d.Pagos,
                                  Mes = d.Mes,
                                  Estado = l.Estado
                              }
                          }).ToList();
            foreach (var vFila in vFilas)
            {
                vFila.Fila.NumeroVerificacion = vFila.NumeroVerificacion.ToString();
                // A negative month debt becomes a balance in favour and the debt is clamped to
                // zero. Deuda -150 gives AFavor 150 and Deuda 0, while Deuda 200 gives AFavor 0
                // and Deuda 200.
                vFila.Fila.AFavor = vFila.Fila.Deuda < 0 ? -vFila.Fila.Deuda : 0;
                vFila.Fila.Deuda = Math.Max(vFila.Fila.Deuda, 0);
            }
            return vFilas.Select(x => x.Fila).ToList();
        }

        //RF_042: las razones sociales asignadas de la regional que aun no tienen programacion, con los dias desde su asignacion
        public List<RRepTiemposProgramacion> TiempoProgramacion(string pCodRegional)
        {
            // Asignadas is run for every advisor of the regional, where a null or empty code means
            // all regionals. The state filter and the oldest-assignment-first ordering then run in
            // memory on its list.
            return Asignadas(pCodRegional, null).Where(x => x.Estado == SINPROGRAMAR).OrderBy(x => x.FechaAsignacion).Select(x => new RRepTiemposProgramacion
            {
                RazonSocial = x.Nombre,
                NumeroIdentificacion = x.NumeroIdentificacion,
                FechaAsignacion = x.FechaAsignacion,
                IdAsesor = x.IdAsesor,
                Asesor = x.Asesor
            }).ToList();
        }

        //RF_043: las razones sociales asignadas en el periodo con el estado de su ultima visita; consolidado: los conteos por asesor
        public List<RRepEfectividad> ReporteEfectividad(QRepEfectividad pQ)
        {
            // Same next-midnight exclusive bound as Liquidaciones. Here FechaFinal cannot be null.
            var vHasta = pQ.FechaFinal.Date.AddDays(1);
            // Asignadas returns a list, so the date and state filters run in memory after every
            // assigned row of the regional and advisor is loaded. An empty EstadoVisita keeps all
            // states.
            var vFilas = Asignadas(pQ.IdRegional, pQ.IdAsesor)
                .Where(x => x.FechaAsignacion >= pQ.FechaInicial.Date && x.FechaAsignacion < vHasta
                    && (string.IsNullOrEmpty(pQ.EstadoVisita) || x.Estado == pQ.EstadoVisita)).ToList();
            if (!pQ.Consolidado)
            {
                return vFilas;
            }
            // Rows are grouped per advisor id and name. States other than the three counted, such
            // as PROGRAMADA, appear only in the total. For example, rows SIN PROGRAMAR, PROGRAMADA
            // and CERRADA give counts 1, 0, 1 and a total of 3.
            return vFilas.GroupBy(x => new { x.IdAsesor, x.Asesor }).Select(g => new RRepEfectividad
            {
                IdAsesor = g.Key.IdAsesor,
                Asesor = g.Key.Asesor,
                NumSinProgramar = g.Count(x => x.Estado == SINPROGRAMAR),
                NumEnProceso = g.Count(x => x.Estado == "EN PROCESO"),
                NumCerradas = g.Count(x => x.Estado == "CERRADA"),
                NumTotalAsignadas = g.Count()
            }).ToList();
        }

        //RF_044: los registros de la interfaz contable (liquidaciones cerradas) de los periodos entre las fechas
        public List<RRepInterfazContable> InterfazContable(QRepInterfazContable pQ)
        {
            // Unlike the other reports, both bounds are inclusive (<=), and each is skipped when
            // null.
            return Contexto.InterfazContable.AsNoTracking()
                .Where(x => (pQ.FechaInicial == null || x.Periodo >= pQ.FechaInicial) && (pQ.FechaFinal == null || x.Periodo <= pQ.FechaFinal))
                .OrderBy(x => x.Periodo)
                .Select(x => new RRepInterfazContable
                {
                    IdLiquidacionDetalle = x.IdLiquidacionDetalle,
                    CuentaCapital = x.CuentaCapital,
                    CuentaIntereses = x.CuentaIntereses,
                    IdRegional = x.IdRegional,
                    NumeroIdentificacion = x.NumeroIdentificacion,
                    RazonSocial = x.RazonSocial,
                    Periodo = x.Periodo,
                    Capital = x.Capital,
                    Intereses = x.Intereses,
                    NumeroActa = x.NumeroActa
                }).ToList();
        }

        /// <summary>
        /// Must match the state Asignadas writes for a record with no programming, because
        /// TiempoProgramacion and ReporteEfectividad filter and count by it.
        /// </summary>
        private const string SINPROGRAMAR = "SIN PROGRAMAR";

        /// <summary>
        /// Las visitas con su razon social y regional (las del consolidado: el nuevo referido o el inexacto de la UGPP),
        /// su asesor, asignacion, ultima programacion y los saldos de su ultima liquidacion (como LiquidacionP: deuda de
        /// los meses con deuda, saldo a favor de los meses con deuda negativa, intereses de los meses con deuda).
        /// </summary>
        private static List<RRepTiemposVisita> Visitas(IQueryable<VisitaVerificacion> pVisitas, string pCodRegional)
        {
            // The left join keeps visits whose advisor id has no row in Asesores. For those, the
            // name falls back to the programming's CodigoAsesor. The regional filter uses the
            // derived code, and null or empty means no filter.
            var vFilas = (from v in pVisitas.AsNoTracking()
                          let p = v.ProgramacionVisita
                          let n = p.InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP
                          let i = p.InformacionInexactoConsolidadoUGPP.InformacionInexactos
                          let vCodigo = n.CodigoRegional ?? i.InformacionInexactosUGPP.CodigoDepartamento
                          join a in Contexto.Asesores on p.IdAsesor equals (long)a.IdAsesor into vAsesores
                          from a in vAsesores.DefaultIfEmpty()
                          where string.IsNullOrEmpty(pCodRegional) || vCodigo == pCodRegional
                          orderby v.FechaVerificacion
                          select new
                          {
                              // The visit id is kept next to the row so it can be matched with the
                              // liquidations loaded afterwards.
                              v.IdVisitaVerificacion,
                              Fila = new RRepTiemposVisita
                              {
                                  NumeroVerificacion = v.NumeroVerificacion,
                                  NumeroIdentificacion = n.NumeroIdentificacion ?? i.InformacionInexactosUGPP.NumeroDocumento,
                                  RazonSocial = n.RazonSocial ?? i.InformacionInexactosUGPP.RazonSocialAportante,
                                  CodigoRegional = vCodigo,
                                  IdAsesor = p.IdAsesor,
                                  NombreAsesor = a.NombreAsesor ?? p.CodigoAsesor,
                                  FechaAsignacion = n != null ? n.FechaAsignacion : i.FechaAsignacion,
                                  FechaUltimaProgramacion = p.Fecha,
                                  Estado = v.EstadoVisita.NombreEstadoVisita,
                                  Clasificacion = v.TipoVerificacion.Nombre
                              }
                          }).ToList();
            var vIds = vFilas.Select(x => x.IdVisitaVerificacion).ToList();
            // Every liquidation of the loaded visits is read with its details. Per visit, the one
            // with the highest IdLiquidacion is taken as the latest.
            var vLiquidaciones = Contexto.Liquidacion.AsNoTracking().Include(l => l.Detalles).Where(l => vIds.Contains(l.IdVisitaVerificacion)).ToList()
                .GroupBy(l => l.IdVisitaVerificacion).ToDictionary(g => g.Key, g => g.OrderBy(l => l.IdLiquidacion).Last());
            // Loaded once per call and shared by every row.
            var vRegionales = Regionales();
            foreach (var vFila in vFilas)
            {
                // A null code, or one missing from RegionalesEmpresa, leaves Regional null.
                vFila.Fila.Regional = vFila.Fila.CodigoRegional != null && vRegionales.ContainsKey(vFila.Fila.CodigoRegional) ? vRegionales[vFila.Fila.CodigoRegional] : null;
                Liquidacion vLiquidacion;
                // Visits with no liquidation keep the default closing date and amounts.
                if (vLiquidaciones.TryGetValue(vFila.IdVisitaVerificacion, out vLiquidacion))
                {
                    vFila.Fila.FechaCierre = vLiquidacion.FechaCierre;
                    // Only months with positive debt feed Deuda and Intereses, and negative months
                    // feed AFavor. For details with (debt, interest) of (100, 10), (-30, 5) and
                    // (50, 2), the result is Deuda 150, AFavor 30 and Intereses 12.
                    vFila.Fila.Deuda = vLiquidacion.Detalles.Where(d => d.Deuda > 0).Sum(d => d.Deuda);
                    vFila.Fila.AFavor = -vLiquidacion.Detalles.Where(d => d.Deuda < 0).Sum(d => d.Deuda);
                    vFila.Fila.Intereses = vLiquidacion.Detalles.Where(d => d.Deuda > 0).Sum(d => d.Intereses);
                }
            }
            return vFilas.Select(x => x.Fila).ToList();
        }

        /// <summary>
        /// Las razones sociales asignadas a un asesor (consolidados cuyo nuevo referido o inexacto tiene asesor), de la
        /// regional y del asesor dados (nulos: todos), con el estado de su ultima visita: PROGRAMADA si solo tiene
        /// programacion y SIN PROGRAMAR si no tiene ninguna.
        /// </summary>
        private static List<RRepEfectividad> Asignadas(string pCodRegional, long? pIdAsesor)
        {
            // The advisor comes from the new-referral row when it exists, else from the inexact
            // row. Records with no advisor are excluded. The left join keeps advisor ids missing
            // from Asesores, whose Asesor is then null.
            var vFilas = (from c in Contexto.InformacionInexactoConsolidadoUGPP.AsNoTracking()
                          let n = c.InformacionInexactosNuevoUGPP
                          let i = c.InformacionInexactos
                          let vIdAsesor = n != null ? n.IdAsesor : i.IdAsesor
                          let vCodigo = n.CodigoRegional ?? i.InformacionInexactosUGPP.CodigoDepartamento
                          join a in Contexto.Asesores on vIdAsesor equals (long?)a.IdAsesor into vAsesores
                          from a in vAsesores.DefaultIfEmpty()
                          where vIdAsesor != null && (pIdAsesor == null || vIdAsesor == pIdAsesor)
                              && (string.IsNullOrEmpty(pCodRegional) || vCodigo == pCodRegional)
                          orderby a.NombreAsesor
                          select new
                          {
                              // Programada and the latest programming date are computed in SQL
                              // from the record's ProgramacionVisita rows.
                              c.IdInformacionInexactoConsolidadoUGPP,
                              Programada = c.ProgramacionVisita.Any(),
                              Fila = new RRepEfectividad
                              {
                                  IdAsesor = vIdAsesor.Value,
                                  Asesor = a.NombreAsesor,
                                  NumeroIdentificacion = n.NumeroIdentificacion ?? i.InformacionInexactosUGPP.NumeroDocumento,
                                  Nombre = n.RazonSocial ?? i.InformacionInexactosUGPP.RazonSocialAportante,
                                  Clasificacion = n != null ? n.TipoVerificacion.Nombre : i.TiempoAsignacionVerificacionVisita.TipoVerificacion.Nombre,
                                  FechaAsignacion = n != null ? n.FechaAsignacion : i.FechaAsignacion,
                                  FechaUltimaProgramacion = c.ProgramacionVisita.Max(p => p.Fecha)
                              }
                          }).ToList();
            var vIds = vFilas.Select(x => x.IdInformacionInexactoConsolidadoUGPP).ToList();
            // Second query: every visit reached through the programming of the loaded records. Per
            // record, the one with the highest IdVisitaVerificacion is kept as the latest.
            var vUltimasVisitas = Contexto.VisitaVerificacion.AsNoTracking()
                .Where(v => vIds.Contains(v.ProgramacionVisita.IdInformacionInexactoConsolidadoUGPP))
                .Select(v => new { v.ProgramacionVisita.IdInformacionInexactoConsolidadoUGPP, v.IdVisitaVerificacion, v.NumeroVerificacion, v.EstadoVisita.NombreEstadoVisita, v.TipoVerificacion.Nombre })
                .ToList().GroupBy(v => v.IdInformacionInexactoConsolidadoUGPP).ToDictionary(g => g.Key, g => g.OrderBy(v => v.IdVisitaVerificacion).Last());
            foreach (var vFila in vFilas)
            {
                // Default state when no visit exists. Visits are matched through their
                // programming, so a record with a visit is also programmed.
                vFila.Fila.Estado = vFila.Programada ? "PROGRAMADA" : SINPROGRAMAR;
                // A latest visit overrides the state and classification with its own and supplies
                // the verification number.
                if (vUltimasVisitas.ContainsKey(vFila.IdInformacionInexactoConsolidadoUGPP))
                {
                    var vVisita = vUltimasVisitas[vFila.IdInformacionInexactoConsolidadoUGPP];
                    vFila.Fila.NumeroVerificacion = vVisita.NumeroVerificacion;
                    vFila.Fila.Estado = vVisita.NombreEstadoVisita;
                    vFila.Fila.Clasificacion = vVisita.Nombre;
                }
            }
            return vFilas.Select(x => x.Fila).ToList();
        }

        /// <summary>Nombre de cada regional por su codigo (RegionalesEmpresa).</summary>
        private static Dictionary<string, string> Regionales()
        {
            // Grouping by code lets duplicate codes in RegionalesEmpresa through without a
            // ToDictionary error. The first row's name wins.
            return Contexto.RegionalesEmpresa.AsNoTracking().ToList()
                .GroupBy(x => x.CodigoRegional).ToDictionary(g => g.Key, g => g.First().NombreRegional);
        }
    }
}
