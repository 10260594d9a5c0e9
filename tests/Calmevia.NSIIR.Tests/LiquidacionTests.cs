/*
 * Drives the liquidation workflow of one verification. Payroll, balance and budget bases are
 * stored and approved and payments are entered. The liquidation is then calculated and read back
 * to check sources, IBC, contributions, debts, classifications and interest. CrearVisita writes
 * the referido chain straight through a UnitOfWork, while every later step goes through
 * Sitio.Post, so the visit must exist before any endpoint refers to its id. Totales and Pagar
 * supply monthly totals of 5,500,000 and payments against them; the expected numbers build on 3 %
 * of 5,500,000, the 165,000 due each month. Calcular returns the liquidation id, Liquidar follows
 * it with GetLiquidacion, and TextoPdf turns the acta and IBC report into text for substring
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.DataAccess;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    /// <summary>
    /// Bases salariales, pagos, liquidación, actas, reporte IBC y archivos de una verificación, por la pasarela Express.
    /// </summary>
    public class LiquidacionTests
    {
        /// <summary>
        /// NIT shared by the visit, the payments and the expected PDF texts; its ending sets the
        /// payment deadline used for interest.
        /// </summary>
        private const string NIT = "800123456";
        /// <summary>
        /// User passed as pUsuario to CalcularLiquidacion; Aspnet_Membership carries the login.
        /// </summary>
        private static readonly object USUARIO = new { Nombre = "LAURA", Apellido = "GOMEZ", NombreRegional = "ANTIOQUIA", NumeroDocumento = "43000101", Aspnet_Membership = new[] { new { Login = "lgomez" } } };

        [Fact]
        public void BasesDeNominaDeDosAniosSeAprueban()
        {
            using (var vSitio = new Sitio())
            {
                int vId = CrearVisita(NIT);
                var vBases = new List<object>();
                foreach (var vPeriodo in new[] { new DateTime(2024, 12, 1), new DateTime(2025, 1, 1) })
                {
                    // Two employees per month, for December 2024 and January 2025, four rows in
                    // all.
                    vBases.Add(Base(vId, 1, "1017001", vPeriodo, 3000000));
                    vBases.Add(Base(vId, 2, "1017002", vPeriodo, 10000000)); // salario integral: cuenta el 70 %
                }
                Assert.Equal(4, vSitio.Post<int>("api/biz/IFactoresNominaBLL/Guardar", new { pList = vBases }));
                foreach (var vAnioMes in new[] { new[] { 2024, 12 }, new[] { 2025, 1 } })
                {
                    // Approving each month with both factor columns returns 2, one per employee;
                    // the integral salary is stored at 70 %, so 10,000,000 becomes 7,000,000.
                    Assert.Equal(2, vSitio.Post<int>("api/biz/IFactoresNominaBLL/Aprobar", new { pCols = new[] { "factor_1", "factor_2" }, pIdVisita = vId, pAnio = vAnioMes[0], pMes = vAnioMes[1], pExonerado = false, pSmmlv = 1300000 }));
                }

                // Leer y volver a aprobar el mes no reduce otra vez las bases guardadas
                Assert.Equal(new[] { 3000000m, 7000000m }, vSitio.Post<List<BasesSalarialesNomina>>("api/biz/IFactoresNominaBLL/GetResultados", new { pIdVisita = vId, pAnio = 2025, pMes = 1, pExonerado = false, pSmmlv = 1300000 })
                    .OrderBy(x => x.IdFactoresBasesSalarialesNomina).Select(x => x.Valor));
                // The month is approved a second time so that a repeated reduction would show
                // below as 4,900,000 instead of 7,000,000.
                vSitio.Post<int>("api/biz/IFactoresNominaBLL/Aprobar", new { pCols = new[] { "factor_1", "factor_2" }, pIdVisita = vId, pAnio = 2025, pMes = 1, pExonerado = false, pSmmlv = 1300000 });

                // A January to December 2025 range only finds the January rows.
                var vFactores = vSitio.Post<List<FactorMesNomina>>("api/biz/IFactoresNominaBLL/GetIngresar", new { pIdVisita = vId, pAnioI = 2025, pMesI = 1, pAnioF = 2025, pMesF = 12 });
                Assert.Equal(new[] { 3000000m, 7000000m }, vFactores.OrderBy(x => x.IdFactoresBasesSalarialesNomina).Select(x => x.Valor));
                // El periodo va del año y mes inicial al año y mes final
                Assert.Equal(4, vSitio.Post<List<FactorMesNomina>>("api/biz/IFactoresNominaBLL/GetIngresar", new { pIdVisita = vId, pAnioI = 2024, pMesI = 12, pAnioF = 2025, pMesF = 1 }).Count);
                // Nomina returns every payroll month of the visit; two of them belong to 2024.
                Assert.Equal(2, vSitio.Post<List<FactorMesNomina>>("api/biz/ILiquidacionBLL/Nomina", new { pIdVisitaVerificacion = vId }).Count(x => x.Anio == 2024));
            }
        }

        [Fact]
        public void ElIbcDelMesEsElMayorDeNominaBalanceYEjecucion()
        {
            using (var vSitio = new Sitio())
            {
                int vId = CrearVisita(NIT);
                // Payroll totals of 5,500,000 for both months; the other sources are then set
                // above them, one month each.
                Totales(vSitio, vId, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1));
                // Balance of 7,300,000 in January and budget execution of 6,000,000 in February,
                // each approved before liquidating; balance is approved by factor column and
                // month, execution by a "year_month" column.
                vSitio.Post<int>("api/biz/IFactoresBalanceBLL/Guardar", new { pList = new[] { new { IdVisitaVerificacion = vId, IdFactoresBasesSalarialesBalance = 1, TipoIdentificacion = "NIT", NumeroIdentificacion = NIT, NombresApellidos = "SUELDOS", Anio = 2024, Mes = 1, Valor = 7300000, UsuarioCreaServer = "prueba", FechaCreaServer = DateTime.Now } } });
                vSitio.Post<int>("api/biz/IFactoresBalanceBLL/Aprobar", new { pCols = new[] { "factor_1" }, pIdVisita = vId, pAnio = 2024, pMes = 1 });
                vSitio.Post<int>("api/biz/IFactoresEjecucionBLL/Guardar", new { pList = new[] { new { IdVisitaVerificacion = vId, IdFactoresBasesEjecucionPresupuestal = 1, Anio = 2024, Mes = 2, Valor = 6000000, UsuarioCreaServer = "prueba", FechaCreaServer = DateTime.Now } } });
                vSitio.Post<int>("api/biz/IFactoresEjecucionBLL/Aprobar", new { pCols = new[] { "2024_2" }, pIdVisita = vId });

                var vDetalles = Liquidar(vSitio, vId, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1)).Liquidacion.Detalles;
                // January takes Balance because 7,300,000 exceeds the 5,500,000 of payroll;
                // February takes Ejecucion because 6,000,000 exceeds it.
                Assert.Equal(new[] { "Balance", "Ejecucion" }, vDetalles.Select(x => x.Fuente));
                Assert.Equal(new[] { 7300000m, 6000000m }, vDetalles.Select(x => x.Ibc));
                // Contributions are 3 % of the IBC: 7,300,000 × 0.03 = 219,000 and 6,000,000 ×
                // 0.03 = 180,000.
                Assert.Equal(new[] { 219000m, 180000m }, vDetalles.Select(x => x.Aportes));
            }
        }

        [Fact]
        public void PagosSeInsertanYSeListanPorAnio()
        {
            using (var vSitio = new Sitio())
            {
                // Payments are not tied to a visit; they are keyed by NIT and period.
                Pagar(vSitio, new DateTime(2024, 3, 1), 165000);
                Pagar(vSitio, new DateTime(2025, 6, 1), 100000);
                // Years come back once each, newest first.
                Assert.Equal(new short[] { 2025, 2024 }, vSitio.Post<List<short>>("api/biz/IPagosNSIRBLL/ConsultarAnios", new { pNumeroIdentificacion = NIT }));

                // Periods are yyyymm integers; this range covers March 2024 only.
                var vSirec = vSitio.Post<List<PagosNSIRDTO>>("api/biz/IGenPagoBLL/ConsultarPagos", new { pNumeroIdentificacion = NIT, pPeriodoInicial = 202403, pPeriodoFinal = 202403 });
                // DEVOLUCION APORTE CORRIENTE is not inserted by this test, so IGenPagoBLL returns
                // rows beyond those sent through InsertarPagos.
                Assert.Equal(new[] { "DEVOLUCION APORTE CORRIENTE", "PAGO APORTE CORRIENTE" }, vSirec.Select(x => x.ConceptoPago).OrderBy(x => x));
                Assert.All(vSirec, x => Assert.Equal(new DateTime(2024, 3, 1), x.FechaPeriodo));

                // The 2025 range only returns the June 2025 payment.
                var vPagos = vSitio.Post<List<PagosNSIRDTO>>("api/biz/IPagosNSIRBLL/ConsultarPagos", new { pNumeroIdentificacion = NIT, pPeriodoInicial = 202501, pPeriodoFinal = 202512 });
                Assert.Equal(new[] { 100000m }, vPagos.Select(x => x.ValorPagado));
            }
        }

        [Fact]
        public void LiquidacionSeCalculaYUnaDefinitivaNoSeRecalcula()
        {
            using (var vSitio = new Sitio())
            {
                int vId = CrearVisita(NIT);
                Totales(vSitio, vId, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1));
                // Only January is paid in full, so February owes the whole 165,000.
                Pagar(vSitio, new DateTime(2024, 1, 1), 165000);
                var vLiquidacion = Liquidar(vSitio, vId, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1));
                Assert.Equal("INDUSTRIAS DEL VALLE SAS", vLiquidacion.RazonSocialDTO.NombreRazonSocial);
                Assert.Equal("MEDELLIN", vLiquidacion.Liquidacion.Municipio);
                Assert.Equal(new[] { 0m, 165000m }, vLiquidacion.Liquidacion.Detalles.Select(x => x.Deuda));
                var vMoroso = vLiquidacion.Liquidacion.Detalles[1];
                // Interest on the unpaid month is positive and a multiple of 100, and Total adds
                // it to the debt.
                Assert.True(vMoroso.Intereses > 0 && vMoroso.Intereses % 100 == 0);
                Assert.Equal(vMoroso.Deuda + vMoroso.Intereses, vMoroso.Total);

                int vIdLiquidacion = vLiquidacion.Liquidacion.IdLiquidacion;
                // Recalculating a liquidation that is not definitive yields a new id, so the
                // current id is read again before marking it.
                Assert.NotEqual(vIdLiquidacion, Calcular(vSitio, vId, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1)));
                vIdLiquidacion = vSitio.Post<LiquidacionDTO>("api/biz/ILiquidacionBLL/GetLiquidacion", new { pIdVisitaVerificacion = vId }).Liquidacion.IdLiquidacion;
                vSitio.Post<int>("api/biz/ILiquidacionBLL/UpdateDatosLiquidacion", new { pLiquidacion = new { IdLiquidacion = vIdLiquidacion, Estado = "DEFINITIVA" }, pProps = new[] { "Estado" } });
                // Once DEFINITIVA, CalcularLiquidacion returns the existing id even for a range
                // extended to June.
                Assert.Equal(vIdLiquidacion, Calcular(vSitio, vId, new DateTime(2024, 1, 1), new DateTime(2024, 6, 1)));
            }
        }

        [Fact]
        public void ActaYReporteIbcSonPdfConLaEmpresaYLasCifras()
        {
            using (var vSitio = new Sitio())
            {
                int vId = CrearVisita(NIT);
                // Three months at 5,500,000: December 2023 stays unpaid, January is paid 100,000
                // (65,000 short) and February is paid in full.
                Totales(vSitio, vId, new DateTime(2023, 12, 1), new DateTime(2024, 1, 1), new DateTime(2024, 2, 1));
                Pagar(vSitio, new DateTime(2024, 1, 1), 100000);
                Pagar(vSitio, new DateTime(2024, 2, 1), 165000);
                int vIdLiquidacion = Calcular(vSitio, vId, new DateTime(2023, 12, 1), new DateTime(2024, 2, 1));
                // The liquidation lists RUT and NOMINA as documents, while the "inexactos"
                // template is configured next for RUT only.
                vSitio.Post<int>("api/biz/ILiquidacionBLL/UpdateDatosLiquidacion", new { pLiquidacion = new { IdLiquidacion = vIdLiquidacion, Documentos = "RUT|NOMINA" }, pProps = new[] { "Documentos" } });
                vSitio.Post<PlantillasConfig>("api/biz/ILiquidacionBLL/SavePlantillasConfig", new { pConfig = new { Plantillas = new[] { new { Codigo = "inexactos", Documentos = new[] { "RUT" } } } } });

                string vActa = TextoPdf(vSitio.Post<byte[]>("api/biz/ILiquidacionBLL/Acta", new { pIdVisitaVerificacion = vId, pPlantilla = "inexactos" }));
                Assert.Contains("INDUSTRIAS DEL VALLE SAS - NIT 800123456", vActa);
                // The 65,000 January shortfall, in the current culture's currency format with no
                // decimals.
                Assert.Contains(65000m.ToString("C0"), vActa);
                Assert.DoesNotContain("AL DÍA", vActa);
                Assert.Contains("Documentos: RUT", vActa);
                // NOMINA is left out because the template allows only RUT.
                Assert.DoesNotContain("NOMINA", vActa);
                // The stored template text still holds the @liq placeholder; only the rendered
                // acta has the values.
                Assert.Contains("@liq.RazonSocial", vSitio.Post<string>("api/biz/ILiquidacionBLL/ContenidoPlantilla", new { pPlantilla = "inexactos" }));

                string vReporte = TextoPdf(vSitio.Post<byte[]>("api/biz/ILiquidacionBLL/ReporteIbc", new { pIdVisitaVerificacion = vId }));
                Assert.Contains("INDUSTRIAS DEL VALLE SAS", vReporte);
                // Payroll sections appear in year order, 2023 before 2024.
                Assert.Matches("2023 - Nomina[\\s\\S]*2024 - Nomina", vReporte); // por año y mes
                // Each month's IBC of 5,500,000, with group separators and no decimals.
                Assert.Contains(5500000m.ToString("N0"), vReporte);
            }
        }

        [Fact]
        public void ArchivoDeLaVerificacionSeSubeYSeDescarga()
        {
            using (var vSitio = new Sitio())
            {
                // 2000 bytes whose values wrap past 255 (i × 3 cast to byte), so the content is
                // not a single repeated value.
                var vBytes = Enumerable.Range(0, 2000).Select(i => (byte)(i * 3)).ToArray();
                // The stored name is the visit id, an underscore and the uploaded name.
                Assert.Equal("7_soporte.pdf", vSitio.Post<string>("api/biz/ILiquidacionBLL/SubirArchivo", new { pIdVisitaVerificacion = 7, pNombre = "soporte.pdf", pContenido = vBytes }));
                // The file sits under App_Data/files/7 in nested one-character folders "_", "s",
                // "o", the characters of the stored name after the leading "7".
                Assert.True(File.Exists(Path.Combine(vSitio.Carpeta, "App_Data", "files", "7", "_", "s", "o", "7_soporte.pdf")));
                // Downloading by the original name and visit id returns the same bytes.
                Assert.Equal(vBytes, vSitio.Post<byte[]>("api/biz/ILiquidacionBLL/DescargarArchivo", new { pIdVisitaVerificacion = 7, pNombre = "soporte.pdf" }));
            }
        }

        [Fact]
        public void PeriodoVaDeMesAMesYClasificaPorPagos()
        {
            using (var vSitio = new Sitio())
            {
                int vId = CrearVisita(NIT);
                // Totals exist for January, February, March and July 2024; July lies after the
                // requested end.
                Totales(vSitio, vId, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1), new DateTime(2024, 3, 1), new DateTime(2024, 7, 1));
                // January is paid in full, February is 65,000 short, March is unpaid, and April
                // gets 50,000 with no payroll total.
                Pagar(vSitio, new DateTime(2024, 1, 1), 165000);
                Pagar(vSitio, new DateTime(2024, 2, 1), 100000);
                Pagar(vSitio, new DateTime(2024, 4, 1), 50000);

                // An end date on the 20th is truncated to the first day of its month.
                var vLiquidacion = Liquidar(vSitio, vId, new DateTime(2024, 1, 1), new DateTime(2024, 6, 20)).Liquidacion;
                Assert.Equal(new DateTime(2024, 6, 1), vLiquidacion.Hasta);
                // Only four months appear: May and June have neither base nor payment, and July is
                // past Hasta.
                Assert.Equal(new[] { 1, 2, 3, 4 }, vLiquidacion.Detalles.Select(x => x.Mes.Month));
                Assert.Equal(new[] { "AL DÍA EN SUS PAGOS", "INEXACTO", "MOROSO", "INEXACTO" }, vLiquidacion.Detalles.Select(x => x.Clasificacion));
                Assert.Equal(new[] { "Nomina", "Nomina", "Nomina", "PAGOS" }, vLiquidacion.Detalles.Select(x => x.Fuente));
                // April's debt is negative because 50,000 was paid with nothing owed, and its
                // Fuente is PAGOS since it has no payroll total.
                Assert.Equal(new[] { 0m, 65000m, 165000m, -50000m }, vLiquidacion.Detalles.Select(x => x.Deuda));
                // The kinds found among the months, joined by "|".
                Assert.Equal("inexactos|morosos", vLiquidacion.ActasDigitalizadas);
            }
        }

        [Fact]
        public void InteresesCorrenDesdeElVencimientoHastaElAutoDeApertura()
        {
            using (var vSitio = new Sitio())
            {
                // A concursal visit whose auto of opening falls in April 2024.
                int vId = CrearVisita(NIT, new DateTime(2024, 4, 1));
                Totales(vSitio, vId, new DateTime(2024, 1, 1));

                var vLiquidacion = Liquidar(vSitio, vId, new DateTime(2024, 1, 1), new DateTime(2024, 6, 1)).Liquidacion;
                // The requested end in June is cut back to the date of the auto.
                Assert.Equal(new DateTime(2024, 4, 1), vLiquidacion.Hasta);
                var vDetalle = vLiquidacion.Detalles.Single();
                // With no payment entered, the single month is OMISO.
                Assert.Equal("OMISO", vDetalle.Clasificacion);
                // Noveno día hábil de febrero (NIT terminado en 56); 165.000 x (32,97 x 16 + 31,3 x 31 + 31,09 x 1) / 36.600 = 6.892,6
                Assert.Equal(new DateTime(2024, 2, 14), vDetalle.InicioIntereses);
                Assert.Equal(new DateTime(2024, 4, 1), vDetalle.FinIntereses);
                Assert.Equal(6900m, vDetalle.Intereses);
            }
        }

        [Fact]
        public void EmergenciaSanitariaNoCausaInteresesHastaElMesSiguiente()
        {
            using (var vSitio = new Sitio())
            {
                int vId = CrearVisita(NIT, new DateTime(2020, 8, 1));
                Totales(vSitio, vId, new DateTime(2020, 4, 1));

                var vDetalle = Liquidar(vSitio, vId, new DateTime(2020, 4, 1), new DateTime(2020, 8, 1)).Liquidacion.Detalles.Single();
                // Mayo y junio de 2020 sin intereses: 165.000 x (25,18 x 31 + 25,44 x 1) / 36.600 = 3.633,7
                Assert.Equal(new DateTime(2020, 5, 15), vDetalle.InicioIntereses);
                // 3,633.7 becomes 3,700 and 6,892.6 became 6,900 above, so interest is rounded up
                // to the next hundred rather than to the nearest.
                Assert.Equal(3700m, vDetalle.Intereses);
            }
        }

        private static int CrearVisita(string pNit, DateTime? pAutoApertura = null)
        {
            // Entities are written through a UnitOfWork rather than the site endpoints; each
            // Create fills the new id that the next entity references.
            var vUoW = new UnitOfWork();
            // Concursal is set only when an auto date is given.
            var vReferido = new InformacionInexactosNuevoUGPP { CodigoRegional = "05", IdTipoDocumento = 1, CodigoMunicipio = "001", IdTipoVerificacion = 3, IdTiempoAsignacionVerificacionVisita = 3, Concursal = pAutoApertura != null, NumeroIdentificacion = pNit, RazonSocial = "INDUSTRIAS DEL VALLE SAS", Direccion = "CALLE 10 # 43-20", Telefono = "6044440000", CorreoElectronico = "contacto@ivsas.co", FechaLimite = DateTime.Today.AddDays(30), FechaAsignacion = DateTime.Today, UsuarioCreaServer = "prueba", FechaCreaServer = DateTime.Now };
            vUoW.InformacionInexactosNuevoUGPPRepository.Create(vReferido);
            var vConsolidado = new InformacionInexactoConsolidadoUGPP { IdInformacionInexactosNuevoUGPP = vReferido.IdInformacionInexactosNuevoUGPP, Origen = 1, UsuarioCreaServer = "prueba", FechaCreaServer = DateTime.Now };
            vUoW.InformacionInexactoConsolidadoUGPPRepository.Create(vConsolidado);
            // The auto number is set together with the date and left null when there is none.
            vUoW.DatosAdicionalesRazonSocialRepository.Create(new DatosAdicionalesRazonSocial { IdInformacionInexactoConsolidadoUGPP = vConsolidado.IdInformacionInexactoConsolidadoUGPP, AgregarDireccion = "CALLE 10 # 43-20", ExoneradoAportes = false, NumeroEmpleados = 25, FechaCamaraComercio = new DateTime(2010, 3, 1), ConcursalFechaAutoApertura = pAutoApertura, ConcursalNumeroAutoApertura = pAutoApertura == null ? null : "AUTO-1", UsuarioCreaServer = "prueba", FechaCreaServer = DateTime.Now });
            var vProgramacion = new ProgramacionVisita { IdInformacionInexactoConsolidadoUGPP = vConsolidado.IdInformacionInexactoConsolidadoUGPP, IdEvento = 1, IdAsesor = 101, Fecha = DateTime.Today, Descripcion = "Visita de verificacion", UsuarioCreaServer = "prueba", FechaCreaServer = DateTime.Now };
            vUoW.ProgramacionVisitaRepository.Create(vProgramacion);
            var vVisita = new VisitaVerificacion { IdProgramacionVisita = vProgramacion.IdProgramacionVisita, IdTipoVerificacion = 3, IdEstadoVisita = 4, NumeroVerificacion = 5202600001, FechaVerificacion = DateTime.Today, UsuarioCreaServer = "prueba", FechaCreaServer = DateTime.Now };
            vUoW.VisitaVerificacionRepository.Create(vVisita);
            // The context held by DorveniaContextHolder is disposed once all five rows are
            // written.
            DorveniaContextHolder.Instance.DisposeContext();
            return vVisita.IdVisitaVerificacion;
        }

        private static object Base(int pId, int pFactor, string pDocumento, DateTime pPeriodo, decimal pValor)
        {
            // One payroll row per employee and month; the document number also forms the name.
            return new { IdVisitaVerificacion = pId, IdFactoresBasesSalarialesNomina = pFactor, TipoIdentificacion = "CC", NumeroIdentificacion = pDocumento, NombresApellidos = "EMPLEADO " + pDocumento, Anio = pPeriodo.Year, Mes = pPeriodo.Month, Valor = pValor, UsuarioCreaServer = "prueba", FechaCreaServer = DateTime.Now };
        }

        /// <summary>Totales de nómina aprobados de 5.500.000 por mes (aportes de 165.000).</summary>
        private static void Totales(Sitio pSitio, int pId, params DateTime[] pMeses)
        {
            // Fecha repeats the month passed and Cargado marks the total as loaded.
            var vTotales = pMeses.Select(x => new { IdVisitaVerificacion = pId, IdFactoresBasesSalarialesNomina = 1, Anio = x.Year, Mes = x.Month, Fecha = x, Valor = 5500000m, Cargado = true, UsuarioCreaServer = "prueba", FechaCreaServer = DateTime.Now });
            Assert.True(pSitio.Post<bool>("api/biz/IFactoresNominaBLL/GuardarTotales", new { pList = vTotales }));
        }

        private static void Pagar(Sitio pSitio, DateTime pPeriodo, decimal pValor)
        {
            // Each payment is dated one month after its period and gets a planilla number built
            // from the period as yyyyMM.
            var vPago = new { IdDatosAdicionalesRazonSocial = 1, IdRegional = "05", NombreRazonSocial = "INDUSTRIAS DEL VALLE SAS", NumeroIdentificacion = NIT, Ano = pPeriodo.Year, Mes = pPeriodo.Month, ConceptoPago = "PAGO APORTE CORRIENTE", FechaPago = pPeriodo.AddMonths(1), ValorPagado = pValor, NoPlanilla = "PL" + pPeriodo.ToString("yyyyMM"), UsuarioCrea = "prueba", FechaCrea = DateTime.Now };
            Assert.True(pSitio.Post<bool>("api/biz/IPagosNSIRBLL/InsertarPagos", new { pInformacion = new[] { vPago } }));
        }

        private static int Calcular(Sitio pSitio, int pId, DateTime pDesde, DateTime pHasta)
        {
            return pSitio.Post<int>("api/biz/ILiquidacionBLL/CalcularLiquidacion", new { pIdVisitaVerificacion = pId, pDesde, pHasta, pUsuario = USUARIO, pLey1429 = false, coordinadorNombre = "PEDRO RIOS", coordinadorCargo = "Coordinador", coordinadorNumeroDocumento = "70000200" });
        }

        private static LiquidacionDTO Liquidar(Sitio pSitio, int pId, DateTime pDesde, DateTime pHasta)
        {
            // Calculates first so GetLiquidacion returns the liquidation just produced.
            Calcular(pSitio, pId, pDesde, pHasta);
            return pSitio.Post<LiquidacionDTO>("api/biz/ILiquidacionBLL/GetLiquidacion", new { pIdVisitaVerificacion = pId });
        }

        private static string TextoPdf(byte[] pPdf)
        {
            string vArchivo = Path.GetTempFileName();
            File.WriteAllBytes(vArchivo, pPdf);
            // Runs the PDF-to-text tool with "-" as output so the text arrives on standard output,
            // started without a shell.
            using (var vProceso = Process.Start(new ProcessStartInfo("/usr/bin/pdftotext", "\"" + vArchivo + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Standard output is read to the end before WaitForExit, so a large output cannot
                // fill the pipe and stall the process.
                string vTexto = vProceso.StandardOutput.ReadToEnd();
                vProceso.WaitForExit();
                // The temporary file is removed once the text is read.
                File.Delete(vArchivo);
                return vTexto;
            }
        }
    }
}
