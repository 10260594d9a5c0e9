/*
 * Checks the report methods of IReportesBLL through a generic gateway route, posting each query
 * under pQ, pQEfec or pCodRegional, over rows written directly through UnitOfWork repositories.
 * Four helpers chain to seed data: Referido stores a new referral and its consolidated record and
 * returns the consolidated id, Visita books a programming and a visit in state 4 for that id, and
 * Cancelar or Liquidar then act on the returned visit. Each test seeds rows that should match
 * together with rows that should be filtered out by regional, period, advisor or state, then
 * asserts the exact row or ordered values returned. A fresh UnitOfWork is created for each write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Dtos.Reportes;
using Calmevia.NSIIR.Entity.Entities;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    /// <summary>Los reportes RF_036-RF_044 por la pasarela, sobre referidos, visitas y liquidaciones escritos como los escribe la planeación.</summary>
    public class ReportesTests
    {
        /// <summary>
        /// Prefix of the gateway route; each test appends the report method name.
        /// </summary>
        private const string RUTA = "api/biz/IReportesBLL/";

        [Fact]
        public void CancelacionesListaLasDeLosAsesoresDeLaRegional()
        {
            using (var vSitio = new Sitio())
            {
                // Only the first cancellation belongs to regional 05; the second is regional 11
                // and the third, in regional 05, is never cancelled.
                Cancelar(Visita(Referido("05", 101, new DateTime(2026, 3, 1), "800000001"), 101, new DateTime(2026, 3, 9), 1), 3, new DateTime(2026, 3, 10, 9, 0, 0));
                Cancelar(Visita(Referido("11", 103, new DateTime(2026, 3, 1), "800000002"), 103, new DateTime(2026, 3, 9), 2), 2, new DateTime(2026, 3, 10, 9, 0, 0));
                Visita(Referido("05", 102, new DateTime(2026, 3, 1), "800000003"), 102, new DateTime(2026, 3, 9), 3);

                // The regional is sent as the number 5 while the referral stores the code "05".
                var vFilas = vSitio.Post<List<RRepCancelaciones>>(RUTA + "Cancelaciones", new { pQ = new { IdRegional = 5, FechaInicial = "2026-03-01", FechaFinal = "2026-03-31" } });

                var vFila = Assert.Single(vFilas);
                // Cancellation type 3 is expected back as the reason text shown, together with the
                // advisor's name, id and exact cancellation time.
                Assert.Equal(new object[] { "800000001", "RS 800000001", "Razón social no ubicada", "LAURA GOMEZ", 101L, new DateTime(2026, 3, 10, 9, 0, 0) },
                    new object[] { vFila.RazonSocialDocumento, vFila.RazonSocialNombre, vFila.Motivo, vFila.Asesor, vFila.IdAsesor, vFila.FechaCancelacion });
                // Regional 8 has no data, and leaving out FechaFinal must still give an empty list
                // rather than fail.
                Assert.Empty(vSitio.Post<List<RRepCancelaciones>>(RUTA + "Cancelaciones", new { pQ = new { IdRegional = 8, FechaInicial = "2026-03-01" } }));
            }
        }

        [Fact]
        public void ElPeriodoIncluyeTodoElUltimoDia()
        {
            using (var vSitio = new Sitio())
            {
                var vConsolidado = Referido("05", 101, new DateTime(2026, 3, 1), "800000001");
                // Cancellation times at 28 Feb 23:00, 31 Mar 18:00 and 1 Apr 00:00 sit just
                // before, inside and just after a period ending "2026-03-31".
                Cancelar(Visita(vConsolidado, 101, new DateTime(2026, 3, 2), 1), 5, new DateTime(2026, 2, 28, 23, 0, 0));
                Cancelar(Visita(vConsolidado, 101, new DateTime(2026, 3, 3), 2), 5, new DateTime(2026, 3, 31, 18, 0, 0));
                Cancelar(Visita(vConsolidado, 101, new DateTime(2026, 3, 4), 3), 5, new DateTime(2026, 4, 1, 0, 0, 0));

                var vFilas = vSitio.Post<List<RRepCancelaciones>>(RUTA + "Cancelaciones", new { pQ = new { IdRegional = 5, FechaInicial = "2026-03-01", FechaFinal = "2026-03-31" } });

                // Only the 18:00 cancellation on the last day remains, so the final date covers
                // that whole day but not midnight of the next.
                Assert.Equal(new DateTime?[] { new DateTime(2026, 3, 31, 18, 0, 0) }, vFilas.Select(x => x.FechaCancelacion));
            }
        }

        [Fact]
        public void TiemposDeVisitaTraenLaRegionalElAsesorYLosSaldosDeLaUltimaLiquidacion()
        {
            using (var vSitio = new Sitio())
            {
                var vVisita = Visita(Referido("05", 102, new DateTime(2026, 3, 2), "800000001"), 102, new DateTime(2026, 3, 20), 1);
                // Two settlements for the same visit; the later one, on 26 March, is the one whose
                // balances the row must show.
                Liquidar(vVisita.IdVisitaVerificacion, "800000001", new DateTime(2026, 3, 25), 999, 0);
                Liquidar(vVisita.IdVisitaVerificacion, "800000001", new DateTime(2026, 3, 26), 100000, -20000);
                // Filtered out: a regional 11 visit, and a regional 05 visit programmed in April,
                // outside the period.
                Visita(Referido("11", 103, new DateTime(2026, 3, 2), "800000002"), 103, new DateTime(2026, 3, 20), 2);
                Visita(Referido("05", 101, new DateTime(2026, 3, 2), "800000003"), 101, new DateTime(2026, 4, 20), 3);

                var vFilas = vSitio.Post<List<RRepTiemposVisita>>(RUTA + "ReporteVisitas", new { pQ = new { CodigoRegional = "05", FechaInicial = "2026-03-01", FechaFinal = "2026-03-31" } });

                var vFila = Assert.Single(vFilas);
                // Rezago runs from the 2 March assignment to the 27 March close of the last
                // settlement: 27 − 2 = 25 days.
                Assert.Equal(new object[] { 1m, "800000001", "ANTIOQUIA", "CARLOS RESTREPO", "EN PROCESO", "MOROSO", new DateTime(2026, 3, 2), new DateTime(2026, 3, 20), new DateTime(2026, 3, 27), 25 },
                    new object[] { vFila.NumeroVerificacion, vFila.NumeroIdentificacion, vFila.Regional, vFila.NombreAsesor, vFila.Estado, vFila.Clasificacion, vFila.FechaAsignacion, vFila.FechaUltimaProgramacion, vFila.FechaCierre, vFila.DiasRezago });
                // January's 100000 is the debt, February's −20000 shows as 20000 in favour, and
                // the interest is 100000 / 20 = 5000.
                Assert.Equal(new[] { 100000m, 20000m, 5000m }, new[] { vFila.Deuda, vFila.AFavor, vFila.Intereses });
                // Una fila sin fecha de asignación (la del cliente que no la recibe) no tiene días de rezago
                Assert.Null(new RRepTiemposVisita().DiasRezago);
                // The reprogramming row type follows the same rule when it has no assignment date.
                Assert.Null(new RRepReprogramaciones().DiasRezago);
            }
        }

        [Fact]
        public void ReprogramacionesSonLasVisitasConLaProgramacionModificada()
        {
            using (var vSitio = new Sitio())
            {
                var vReprogramada = Visita(Referido("05", 101, new DateTime(2026, 3, 2), "800000001"), 101, new DateTime(2026, 3, 20), 1);
                Visita(Referido("05", 102, new DateTime(2026, 3, 2), "800000002"), 102, new DateTime(2026, 3, 20), 2);
                // The programming is moved from 20 to 24 March and given a modifying user through
                // the repository; the other visit stays untouched and must not be listed.
                var vUoW = new UnitOfWork();
                var vProgramacion = vUoW.ProgramacionVisitaRepository.Find(x => x.IdProgramacionVisita == vReprogramada.IdProgramacionVisita);
                vProgramacion.Fecha = new DateTime(2026, 3, 24);
                vProgramacion.UsuarioModificaServer = "asesor1";
                vUoW.ProgramacionVisitaRepository.Update(vProgramacion);

                var vFilas = vSitio.Post<List<RRepReprogramaciones>>(RUTA + "Reprogramaciones", new { pQ = new { IdRegional = 5 } });

                var vFila = Assert.Single(vFilas);
                // FechaUltimaProgramacion reflects the updated 24 March date, not the original
                // one.
                Assert.Equal(new object[] { 1m, "LAURA GOMEZ", new DateTime(2026, 3, 24) }, new object[] { vFila.NumeroVerificacion, vFila.Asesor, vFila.FechaUltimaProgramacion });
            }
        }

        [Fact]
        public void LiquidacionesDanUnRenglonPorMesConLaDeudaNegativaComoSaldoAFavor()
        {
            using (var vSitio = new Sitio())
            {
                var vVisita = Visita(Referido("05", 102, new DateTime(2026, 3, 2), "800000001"), 102, new DateTime(2026, 3, 20), 7);
                // The 17:00 time on 31 March still lies inside a period ending that day.
                Liquidar(vVisita.IdVisitaVerificacion, "800000001", new DateTime(2026, 3, 31, 17, 0, 0), 100000, -20000);
                // A second company's settlement, left out by the IdNoRazonSocial filter.
                Liquidar(Visita(Referido("05", 102, new DateTime(2026, 3, 2), "800000002"), 102, new DateTime(2026, 3, 20), 8).IdVisitaVerificacion, "800000002", new DateTime(2026, 3, 31), 5, 5);

                var vFilas = vSitio.Post<List<RRepLiquidaciones>>(RUTA + "Liquidaciones", new { pQ = new { IdRegional = "05", FechaInicial = "2026-03-01", FechaFinal = "2026-03-31", IdNoRazonSocial = "800000001" } });

                // One row per month: January is period 1 with debt 100000 and interest 5000;
                // February's −20000 becomes 20000 in favour with debt and interest 0.
                Assert.Equal(new[] { "7|2026|1|100000|0|5000", "7|2026|2|0|20000|0" },
                    vFilas.Select(x => string.Join("|", x.NumeroVerificacion, x.Vigencia, x.Periodo, x.Deuda.ToString("0"), x.AFavor.ToString("0"), x.Intereses.ToString("0"))));
            }
        }

        [Fact]
        public void TiempoDeProgramacionListaLasAsignadasSinProgramar()
        {
            using (var vSitio = new Sitio())
            {
                // Only the first referral qualifies: the second already has a visit and the third
                // belongs to regional 11.
                Referido("05", 101, new DateTime(2026, 3, 2), "800000001");
                Visita(Referido("05", 102, new DateTime(2026, 3, 2), "800000002"), 102, new DateTime(2026, 3, 20), 1);
                Referido("11", 103, new DateTime(2026, 3, 2), "800000003");

                var vFilas = vSitio.Post<List<RRepTiemposProgramacion>>(RUTA + "TiempoProgramacion", new { pCodRegional = "05" });

                var vFila = Assert.Single(vFilas);
                // Days overdue run from the 2 March assignment to today, so the expected value is
                // computed at run time.
                Assert.Equal(new object[] { "800000001", "LAURA GOMEZ", (DateTime.Today - new DateTime(2026, 3, 2)).Days }, new object[] { vFila.NumeroIdentificacion, vFila.Asesor, vFila.DiasVencidos });
            }
        }

        [Fact]
        public void ElInexactoDeLaUGPPTomaSuRazonSocialYElDepartamentoComoRegional()
        {
            using (var vSitio = new Sitio())
            {
                var vUoW = new UnitOfWork();
                // Builds the UGPP chain by hand: UGPP record, then inexact record, then a
                // consolidated row with Origen 0, each Create expected to fill the id the next row
                // references.
                var vUgpp = new InformacionInexactosUGPP { NumeroDocumento = "900000009", RazonSocialAportante = "UGPP SAS", CodigoDepartamento = "05", CodigoMunicipio = "05001" };
                vUoW.InformacionInexactosUGPPRepository.Create(vUgpp);
                var vInexacto = new InformacionInexactos { IdInformacionInexactosUGPP = vUgpp.IdInformacionInexactosUGPP, IdTiempoAsignacionVerificacionVisita = 3, FechaLimite = new DateTime(2026, 5, 1), FechaAsignacion = new DateTime(2026, 3, 2), IdAsesor = 102, UsuarioCreaServer = "coordinador1", FechaCreaServer = new DateTime(2026, 3, 2) };
                vUoW.InformacionInexactosRepository.Create(vInexacto);
                vUoW.InformacionInexactoConsolidadoUGPPRepository.Create(new InformacionInexactoConsolidadoUGPP { IdInformacionInexactos = vInexacto.IdInformacionInexactos, Origen = 0, UsuarioCreaServer = "coordinador1", FechaCreaServer = new DateTime(2026, 3, 2) });

                var vFila = Assert.Single(vSitio.Post<List<RRepEfectividad>>(RUTA + "ReporteEfectividad", new { pQEfec = new { FechaInicial = "2026-03-01", FechaFinal = "2026-03-31", IdRegional = "05" } }));

                // Name comes from RazonSocialAportante and the regional filter "05" matches
                // CodigoDepartamento; with no visit the state is "SIN PROGRAMAR".
                Assert.Equal("900000009|UGPP SAS|CARLOS RESTREPO|INEXACTO|SIN PROGRAMAR", string.Join("|", vFila.NumeroIdentificacion, vFila.Nombre, vFila.Asesor, vFila.Clasificacion, vFila.Estado));
            }
        }

        [Fact]
        public void EfectividadConsolidadaCuentaPorAsesorLasAsignadasEnElPeriodo()
        {
            using (var vSitio = new Sitio())
            {
                Referido("05", 101, new DateTime(2026, 3, 2), "800000001");
                Visita(Referido("05", 101, new DateTime(2026, 3, 3), "800000002"), 101, new DateTime(2026, 3, 20), 1);
                // Assigned on 31 March but visited in April; setting state 6 makes it count as
                // closed.
                var vCerrada = Visita(Referido("05", 101, new DateTime(2026, 3, 31), "800000003"), 101, new DateTime(2026, 4, 2), 2);
                vCerrada.IdEstadoVisita = 6;
                new UnitOfWork().VisitaVerificacionRepository.Update(vCerrada);
                // Advisor 102 has one March referral and one April referral, which falls outside
                // the period.
                Referido("05", 102, new DateTime(2026, 3, 4), "800000004");
                Referido("05", 102, new DateTime(2026, 4, 1), "800000005");

                var vFilas = vSitio.Post<List<RRepEfectividad>>(RUTA + "ReporteEfectividad", new { pQEfec = new { FechaInicial = "2026-03-01", FechaFinal = "2026-03-31", IdRegional = "05", Consolidado = true } });
                // Detail query with no regional, filtered by advisor 101 and the unscheduled state
                // only.
                var vDetalle = vSitio.Post<List<RRepEfectividad>>(RUTA + "ReporteEfectividad", new { pQEfec = new { FechaInicial = "2026-03-01", FechaFinal = "2026-03-31", IdAsesor = 101, EstadoVisita = "SIN PROGRAMAR" } });

                // Counts are unscheduled/in process/closed/total per advisor: advisor 102 has
                // 1/0/0/1 without the April referral, and advisor 101 has 1/1/1/3, in the order
                // the assertion lists them.
                Assert.Equal(new[] { "CARLOS RESTREPO 1/0/0/1", "LAURA GOMEZ 1/1/1/3" },
                    vFilas.Select(x => string.Format("{0} {1}/{2}/{3}/{4}", x.Asesor, x.NumSinProgramar, x.NumEnProceso, x.NumCerradas, x.NumTotalAsignadas)));
                Assert.Equal("800000001", Assert.Single(vDetalle).NumeroIdentificacion);
            }
        }

        [Fact]
        public void InterfazContableDaLosRegistrosDeLosPeriodosEntreLasFechas()
        {
            using (var vSitio = new Sitio())
            {
                var vUoW = new UnitOfWork();
                foreach (var vMes in new[] { 1, 2, 3 })
                {
                    // Three rows, one per period from January to March 2026, with capital 1000 ×
                    // month.
                    vUoW.InterfazContableRepository.Create(new InterfazContable { IdLiquidacionDetalle = vMes, CuentaCapital = "819090001", CuentaIntereses = "819090001", IdRegional = "ANTIOQUIA", NumeroIdentificacion = "800000001", RazonSocial = "RS", Periodo = new DateTime(2026, vMes, 1), Capital = 1000 * vMes, Intereses = vMes, NumeroActa = "A-1" });
                }

                // From 1 Feb to 1 Mar keeps the February and March periods, so capitals 2000 and
                // 3000.
                var vFilas = vSitio.Post<List<RRepInterfazContable>>(RUTA + "InterfazContable", new { pQ = new { FechaInicial = "2026-02-01", FechaFinal = "2026-03-01" } });

                Assert.Equal(new[] { 2000m, 3000m }, vFilas.Select(x => x.Capital));
            }
        }

        /// <summary>Un nuevo referido de la regional asignado al asesor y su consolidado (como la planeación); devuelve el consolidado.</summary>
        private static int Referido(string pCodigoRegional, long pIdAsesor, DateTime pAsignacion, string pNit)
        {
            // The municipality code is the regional code plus "001" and the deadline is 45 days
            // after assignment.
            var vUoW = new UnitOfWork();
            var vReferido = new InformacionInexactosNuevoUGPP
            {
                CodigoRegional = pCodigoRegional, IdTipoDocumento = 3, CodigoMunicipio = pCodigoRegional + "001", IdTipoVerificacion = 2,
                IdTiempoAsignacionVerificacionVisita = 2, NumeroIdentificacion = pNit, RazonSocial = "RS " + pNit, Direccion = "CALLE 1",
                Telefono = "6040000000", CorreoElectronico = "rs@calmevia.test", FechaLimite = pAsignacion.AddDays(45), FechaAsignacion = pAsignacion,
                IdAsesor = pIdAsesor, UsuarioCreaServer = "coordinador1", FechaCreaServer = pAsignacion
            };
            // Create is expected to set the generated id on the referral, which the consolidated
            // row then references with Origen 1.
            vUoW.InformacionInexactosNuevoUGPPRepository.Create(vReferido);
            var vConsolidado = new InformacionInexactoConsolidadoUGPP { IdInformacionInexactosNuevoUGPP = vReferido.IdInformacionInexactosNuevoUGPP, Origen = 1, UsuarioCreaServer = "coordinador1", FechaCreaServer = pAsignacion };
            vUoW.InformacionInexactoConsolidadoUGPPRepository.Create(vConsolidado);
            return vConsolidado.IdInformacionInexactoConsolidadoUGPP;
        }

        /// <summary>La programación de la visita y la visita iniciada (EN PROCESO), como la verificación en línea.</summary>
        private static VisitaVerificacion Visita(int pIdConsolidado, long pIdAsesor, DateTime pFecha, decimal pNumero)
        {
            // The programming runs 08:00–09:00 as TimeSpan values, unlike the string hours the
            // HTTP DTO uses.
            var vUoW = new UnitOfWork();
            var vProgramacion = new ProgramacionVisita
            {
                IdInformacionInexactoConsolidadoUGPP = pIdConsolidado, IdEvento = 1, IdAsesor = pIdAsesor, CodigoAsesor = "asesor", Fecha = pFecha,
                HoraInicial = TimeSpan.FromHours(8), HoraFinal = TimeSpan.FromHours(9), Descripcion = "Visita", UsuarioCreaServer = "asesor", FechaCreaServer = pFecha
            };
            vUoW.ProgramacionVisitaRepository.Create(vProgramacion);
            // State 4 is the in-process state the reports read; pNumero is the verification number
            // they echo back, e.g. 7 in the settlements test.
            var vVisita = new VisitaVerificacion
            {
                IdProgramacionVisita = vProgramacion.IdProgramacionVisita, IdTipoVerificacion = 2, IdEstadoVisita = 4, NumeroVerificacion = pNumero,
                NombreTipoVerificacion = "VERIFICACIÓN NUEVO REFERIDO", FechaVerificacion = pFecha, UsuarioCreaServer = "asesor", FechaCreaServer = pFecha
            };
            vUoW.VisitaVerificacionRepository.Create(vVisita);
            return vVisita;
        }

        /// <summary>Cancela la visita como CancelarVisita.</summary>
        private static void Cancelar(VisitaVerificacion pVisita, int pIdTipoCancelacion, DateTime pFecha)
        {
            // State 1 plus a cancellation type and date marks the visit cancelled; the caller's
            // entity is updated in place and saved.
            pVisita.IdEstadoVisita = 1;
            pVisita.IdTipoCancelacion = pIdTipoCancelacion;
            pVisita.FechaCancelacion = pFecha;
            new UnitOfWork().VisitaVerificacionRepository.Update(pVisita);
        }

        /// <summary>Una liquidación cerrada al día siguiente con la deuda de enero (y sus intereses, 5%) y la de febrero.</summary>
        private static void Liquidar(int pIdVisita, string pNit, DateTime pFecha, decimal pDeudaEnero, decimal pDeudaFebrero)
        {
            // Details are built by index: i = 0 is January 2026 and i = 1 is February; interest is
            // d / 20 only for positive d, e.g. 100000 gives 5000 and −20000 gives 0, and
            // FechaCierre is the day after pFecha at midnight.
            new UnitOfWork().LiquidacionRepository.Create(new Liquidacion
            {
                IdVisitaVerificacion = pIdVisita, Estado = "CERRADA", Fecha = pFecha, FechaCierre = pFecha.Date.AddDays(1), Desde = new DateTime(2026, 1, 1), Hasta = new DateTime(2026, 2, 1),
                RazonSocialDocumento = pNit, Regional = "ANTIOQUIA",
                Detalles = new[] { pDeudaEnero, pDeudaFebrero }.Select((d, i) => new LiquidacionDetalle
                {
                    Mes = new DateTime(2026, i + 1, 1), Deuda = d, Intereses = d > 0 ? d / 20 : 0, InicioIntereses = pFecha, FinIntereses = pFecha
                }).ToList()
            });
        }
    }
}
