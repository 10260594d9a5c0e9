/*
 * Computes, stores and reports contribution settlements for a verification visit, doing all
 * repository work through the unit of work passed to the constructor. CalcularLiquidacion discards
 * any earlier non-final settlement of the visit and calls NuevaLiquidacion. NuevaLiquidacion
 * builds one detail per month from the largest monthly IBC among the Balance, Nomina and Ejecucion
 * sources, then subtracts benefit and payments, accrues interest from a computed due date and
 * classifies the month. GetLiquidacion reloads a stored settlement for the PDF builders Acta and
 * ReporteIbc, which use templates listed in template.json. Uploaded files are kept in nested
 * folders under the Files app setting, one folder for each of the file name's first characters.
 */
namespace Calmevia.NSIIR.Business
{
    using Calmevia.NSIIR.Business.Api.IBusiness;
    using Calmevia.NSIIR.Business.UnitOfWork;
    using Calmevia.NSIIR.Entity.Entities;
    using Calmevia.NSIIR.Entity.Dtos;
    using Calmevia.NSIIR.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.IO;
    using System.Configuration;
    using CALMEVIA.Utilities;
    using Newtonsoft.Json;
    using System.Collections;

    public partial class LiquidacionBLL : ILiquidacionBLL
    {
        /// <summary>
        /// Key in appSettings whose value is the root folder for stored files; both _Path and
        /// _RutaArchivo read it.
        /// </summary>
        public const string APPKEYFILES = "Files";
        /// <summary>
        /// Number of leading characters of a file id that _Path turns into nested folders; shorter
        /// ids are rejected.
        /// </summary>
        public const int PATHDEPTH = 4;

        /// <summary>
        /// Shared unit of work through which every repository read and write in this class goes; it
        /// is not disposed here.
        /// </summary>
        private readonly UnitOfWork.UnitOfWork uoW;
        /// <summary>
        /// Contribution rate applied to each month's rounded IBC in NuevaLiquidacion: 1,000,000 ×
        /// 0.03 gives 30,000 before the rounding up to 100.
        /// </summary>
        private readonly decimal vPORCENTAJEAPORTES = (decimal)0.03;

        public LiquidacionBLL(UnitOfWork.UnitOfWork pUoW)
        {
            this.uoW = pUoW;
        }

        /// <summary>
        /// Returns the first settlement found for the visit, with its details sorted by month,
        /// together with the company data and its additional data. Liquidacion is null when none
        /// has been calculated, but the company lookups still run.
        /// </summary>
        public LiquidacionDTO GetLiquidacion(int pIdVisitaVerificacion)
        {
            var vLiquidacion = this.uoW.LiquidacionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).FirstOrDefault();
            if (vLiquidacion != null)
            {
                vLiquidacion.Detalles = this.uoW.LiquidacionDetalleRepository.FindBy(x => x.IdLiquidacion == vLiquidacion.IdLiquidacion).OrderBy(x => x.Mes).ToList();
            }
            var vRs = this.RazonSocialDTO(pIdVisitaVerificacion);
            // The additional data is matched through the company's consolidated id, so
            // RazonSocialDTO must return a value for this visit.
            var vDa = this.uoW.DatosAdicionalesRazonSocialRepository.FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == vRs.IdConsolidado).FirstOrDefault();
            return new LiquidacionDTO() { DatosAdicionalesRazonSocial = vDa, Liquidacion = vLiquidacion, RazonSocialDTO= vRs };
        }

        /// <summary>
        /// Recalculates the visit's settlement and returns its id. A settlement already in state
        /// DEFINITIVA is returned untouched; otherwise all existing settlements of the visit are
        /// deleted, with their details and interest rows, and a new one is built by
        /// NuevaLiquidacion and created.
        /// </summary>
        public int CalcularLiquidacion(int pIdVisitaVerificacion, DateTime pDesde, DateTime pHasta, Usuario pUsuario, bool pLey1429, string coordinadorNombre, string coordinadorCargo, string coordinadorNumeroDocumento)
        {
            var vLiquidacion = this.uoW.LiquidacionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).FirstOrDefault();
            // Only the first settlement found is checked for DEFINITIVA before the deletions below
            // run.
            if (vLiquidacion != null && "DEFINITIVA".Equals(vLiquidacion.Estado))
            {
                return vLiquidacion.IdLiquidacion;
            }
            // Deletes children before parents: the interest rows of each detail, then the details,
            // then the settlement itself.
            foreach (var id in this.uoW.LiquidacionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Select(x => x.IdLiquidacion))
            {
                foreach (var detalle in this.uoW.LiquidacionDetalleRepository.FindBy(x => x.IdLiquidacion == id).ToList())
                {
                    this.uoW.LiquidacionDetalleInteresRepository.DeleteList(this.uoW.LiquidacionDetalleInteresRepository.FindBy(x => x.IdLiquidacionDetalle == detalle.IdLiquidacionDetalle).ToList());
                }
                this.uoW.LiquidacionDetalleRepository.DeleteList(this.uoW.LiquidacionDetalleRepository.FindBy(x => x.IdLiquidacion == id).ToList());
                this.uoW.LiquidacionRepository.DeleteList(this.uoW.LiquidacionRepository.FindBy(x => x.IdLiquidacion == id).ToList());
            }
            // NuevaLiquidacion reads pDa fields directly, so additional data must exist for the
            // company.
            var rs = this.RazonSocialDTO(pIdVisitaVerificacion);
            var da = this.uoW.DatosAdicionalesRazonSocialRepository.FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == rs.IdConsolidado).FirstOrDefault();
            vLiquidacion = this.NuevaLiquidacion(pIdVisitaVerificacion, pDesde, pHasta, pUsuario, rs, da, pLey1429, coordinadorNombre, coordinadorCargo, coordinadorNumeroDocumento);
            this.uoW.LiquidacionRepository.Create(vLiquidacion);
            return vLiquidacion.IdLiquidacion;
        }

        /// <summary>
        /// Copies the properties named in pProps from the client's settlement onto the stored one
        /// and saves it, returning 1 in every case that completes. When Estado is among them and
        /// the new state is CERRADA, it also writes one InterfazContable row per detail.
        /// </summary>
        public int UpdateDatosLiquidacion(Liquidacion pLiquidacion, string[] pProps)
        {
            var vLiquidacion = this.uoW.LiquidacionRepository.Find(x => x.IdLiquidacion == pLiquidacion.IdLiquidacion);
            // Setting hidden data
            pLiquidacion.NumeroEmpleados = vLiquidacion.NumeroEmpleados;
            pLiquidacion.Regional = vLiquidacion.Regional;
            pLiquidacion.Municipio = vLiquidacion.Municipio;
            pLiquidacion.Exonerado = vLiquidacion.Exonerado;
            pLiquidacion.AsesorNombre = vLiquidacion.AsesorNombre;
            pLiquidacion.AsesorCargo = vLiquidacion.AsesorCargo;
            pLiquidacion.AsesorNumeroDocumento = vLiquidacion.AsesorNumeroDocumento;
            pLiquidacion.CoordinadorNombre = vLiquidacion.CoordinadorNombre;
            pLiquidacion.CoordinadorNumeroDocumento = vLiquidacion.CoordinadorNumeroDocumento;
            pLiquidacion.CoordinadorCargo = vLiquidacion.CoordinadorCargo;
            pLiquidacion.Direccion = vLiquidacion.Direccion;
            pLiquidacion.Telefono = vLiquidacion.Telefono;
            // The fields above now hold the stored values, so naming any of them in pProps writes
            // back what is already stored and the client cannot change them.
            ObjectUtils.Copy<Liquidacion, Liquidacion>(pLiquidacion, vLiquidacion, pProps);
            // The accounting rows are built from the incoming Detalles, not the stored ones.
            // Capital and interest share one account code, and Regional is already the stored
            // value set above.
            if(pProps.Contains("Estado") && pLiquidacion.Estado == "CERRADA")
            {
                var vIo = pLiquidacion.Detalles.Select(x => new InterfazContable() {
                    CuentaCapital = "819090001",
                    IdLiquidacionDetalle = x.IdLiquidacionDetalle,
                    IdRegional = pLiquidacion.Regional,
                    NumeroIdentificacion = pLiquidacion.RazonSocialDocumento,
                    RazonSocial = pLiquidacion.RazonSocial,
                    Periodo = x.Mes,
                    Capital = x.Deuda,
                    CuentaIntereses = "819090001",
                    Intereses = x.Intereses,
                    NumeroActa = pLiquidacion.NumeroActa
                });
                this.uoW.InterfazContableRepository.CreateList(vIo.ToArray());
            }
            this.uoW.LiquidacionRepository.Update(vLiquidacion);
            return 1;
        }

        /// <summary>
        /// Suggests a settlement range: returns a two-element array with the earliest and latest
        /// Fecha across the visit's Balance, Nomina and Ejecucion rows. A source with no rows is
        /// ignored. When no source has rows, both elements are null, because Min and Max over an
        /// empty nullable sequence return null.
        /// </summary>
        public DateTime?[] FechasSugeridasLiquidacion(int pIdVisitaVerificacion)
        {
            DateTime? vFechaBalanceMin = null;
            DateTime? vFechaBalanceMax = null;
            // Block Balance
            if (this.uoW.FactorMesBalanceRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Any())
            {
                vFechaBalanceMin = this.uoW.FactorMesBalanceRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Min(x => x.Fecha);
                vFechaBalanceMax = this.uoW.FactorMesBalanceRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Max(x => x.Fecha);
            }

            DateTime? vFechaNominaMin = null;
            DateTime? vFechaNominaMax = null;
            // Block Nomina
            if (this.uoW.FactorMesNominaRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Any())
            {
                vFechaNominaMin = this.uoW.FactorMesNominaRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Min(x => x.Fecha);
                vFechaNominaMax = this.uoW.FactorMesNominaRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Max(x => x.Fecha);
            }


            DateTime? vFechaEjecucionMin = null;
            DateTime? vFechaEjecucionMax = null;
            // Block Ejecucion Presupuestal
            if (this.uoW.FactorMesEjecucionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Any())
            {
                vFechaEjecucionMin = this.uoW.FactorMesEjecucionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Min(x => x.Fecha);
                vFechaEjecucionMax = this.uoW.FactorMesEjecucionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Max(x => x.Fecha);
            }


            // Example: Balance rows from 2018-01 to 2019-06 and Nomina rows from 2017-07 to
            // 2018-12 give 2017-07 and 2019-06, and an empty Ejecucion source adds nothing.
            DateTime? vMin = new DateTime?[] { vFechaBalanceMin, vFechaEjecucionMin, vFechaNominaMin }.Where(x => x.HasValue).Min();
            DateTime? vMax = new DateTime?[] { vFechaBalanceMax, vFechaEjecucionMax, vFechaNominaMax }.Where(x => x.HasValue).Max();

            return new DateTime?[] { vMin, vMax };
        }

        /// <summary>
        /// The string argument matches the factor property that ReporteIbc reads to group Balance
        /// values by factor name.
        /// </summary>
        public List<FactorMesBalance> Balance(int pIdVisitaVerificacion)
        {
            return this.uoW.FactorMesBalanceRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion, null, "FactoresBasesSalarialesBalance").ToList();
        }

        /// <summary>
        /// The string argument matches the factor property that ReporteIbc reads for Nomina rows.
        /// </summary>
        public List<FactorMesNomina> Nomina(int pIdVisitaVerificacion)
        {
            return this.uoW.FactorMesNominaRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion, null, "FactoresBasesSalarialesNomina").ToList();
        }

        /// <summary>
        /// The string argument matches the factor property that ReporteIbc reads for Ejecucion
        /// rows.
        /// </summary>
        public List<FactorMesEjecucion> Ejecucion(int pIdVisitaVerificacion)
        {
            return this.uoW.FactorMesEjecucionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion, null, "FactoresBasesEjecucionPresupuestal").ToList();
        }

        /// <summary>
        /// Reads a stored file named as the visit id, an underscore and pNombre; the first
        /// PATHDEPTH characters of that name pick the folder, so visit 1234 and acta.pdf resolve to
        /// Files/1/2/3/4/1234_acta.pdf.
        /// </summary>
        public byte[] DescargarArchivo(int pIdVisitaVerificacion, string pNombre)
        {
            var vP = _Path(string.Format("{0}_{1}", pIdVisitaVerificacion ,pNombre));
            var vNombre = string.Format("{0}_{1}", pIdVisitaVerificacion, pNombre);
            return File.ReadAllBytes(_RutaArchivo(vP, vNombre));
        }

        /// <summary>
        /// Writes the content under the same naming and folder scheme as DescargarArchivo,
        /// replacing any file of that name, and returns the composed name.
        /// </summary>
        public string SubirArchivo(int pIdVisitaVerificacion, string pNombre, byte[] pContenido)
        {
            var vP = _Path(string.Format("{0}_{1}", pIdVisitaVerificacion, pNombre));
            var vNombre = string.Format("{0}_{1}", pIdVisitaVerificacion, pNombre);
            File.WriteAllBytes(_RutaArchivo(vP, vNombre), pContenido);
            return vNombre;
        }

        /// <summary>
        /// Reads template.json from the template folder. When the file is missing, it writes and
        /// returns a default that lists five templates and three generic document names, so the
        /// first call creates the file. A malformed file makes deserialization throw instead of
        /// falling back.
        /// </summary>
        public PlantillasConfig LoadPlantillasConfig()
        {
            string templateConfig = Path.Combine(TemplateManager.Instance.GetTemplateLocation(), "template.json");
            if (File.Exists(templateConfig))
            {
                return JsonConvert.DeserializeObject<PlantillasConfig>(File.ReadAllText(templateConfig));
            }
            else
            {
                PlantillasConfig pc = new PlantillasConfig()
                {
                    Plantillas = new List<PlantillaForm>() {
                        new PlantillaForm() {
                            Codigo = "inexactos",
                            Nombre = "Acta de inexactitud",
                            Descripcion = "Es el acta que se emite cuando se encuentra por lo menos una inexactitud en el análisis de verificación."
                        },
                        new PlantillaForm() {
                            Codigo = "morosos",
                            Nombre = "Acta de morosidad",
                            Descripcion = "Es el acta que se emite cuando se encuentra por lo menos una morosidad en el análisis de verificación."
                        },
                        new PlantillaForm() {
                            Codigo = "concursales",
                            Nombre = "Acta de concursales",
                            Descripcion = "Es el acta que se emite la razón social de la verificación está marcada como Concursal."
                        },
                        new PlantillaForm() {
                            Codigo = "paz-y-salvo",
                            Nombre = "Paz y salvo",
                            Descripcion = "Es el documento que se emite cuando en los resultados de la verificación no existen inexactitud ni morosidad."
                        },
                        new PlantillaForm() {
                            Codigo = "reporte_ibc",
                            Nombre = "Reporte IBC",
                            Descripcion = "Es el documento con el detalle de los IBC que se tomaron como referencia para la liquidación de aportes."
                        }
                    },
                    Documentos = new List<string>() {
                        "Documento 1",
                        "Documento 2",
                        "Documento 3",
                    }
                };
                this.SavePlantillasConfig(pc);
                return pc;
            }
        }

        /// <summary>
        /// Overwrites template.json with indented JSON and returns the same object it received.
        /// </summary>
        public PlantillasConfig SavePlantillasConfig(PlantillasConfig pConfig)
        {
            File.WriteAllText(Path.Combine(TemplateManager.Instance.GetTemplateLocation(), "template.json"), JsonConvert.SerializeObject(pConfig, Formatting.Indented));
            return pConfig;
        }

        /// <summary>
        /// Returns the template text read as UTF-8; only &amp;lt; and &amp;gt; are turned back into
        /// angle brackets, and other entities stay as they are.
        /// </summary>
        public string ContenidoPlantilla(string pPlantilla)
        {
            return File.ReadAllText(TemplateManager.Instance.GetTemplateLocation(pPlantilla), Encoding.UTF8).Replace("&lt;", "<").Replace("&gt;", ">");
        }

        /// <summary>
        /// Renders a settlement act as PDF. The template code picks the classifications the act
        /// covers, LiquidacionP.From converts the settlement twice, and the second copy's documents
        /// are filtered against the template's configured list before both go into the merge.
        /// </summary>
        public byte[] Acta(int pIdVisitaVerificacion, string pPlantilla)
        {
            var vLiquidacion = this.GetLiquidacion(pIdVisitaVerificacion);
            string vClasificacion = null;
            // concursales uses the same filter as morosos, and concursalesi the same as inexactos;
            // codes without a case, such as paz-y-salvo, leave the filter null.
            switch (pPlantilla)
            {
                case "morosos":
                    vClasificacion = "MOROSO";
                    break;
                case "inexactos":
                    vClasificacion = "INEXACTO,OMISO";
                    break;
                case "concursales":
                    vClasificacion = "MOROSO";
                    break;
                case "concursalesi":
                    vClasificacion = "INEXACTO,OMISO";
                    break;
            }

            LiquidacionP liquidacionJson = LiquidacionP.From(vLiquidacion, vClasificacion);
            LiquidacionP liquidacionActa = LiquidacionP.From(vLiquidacion, vClasificacion);
            // vActivos is the template.json entry whose Codigo equals the requested template.
            var vActivos = LoadPlantillasConfig().Plantillas.FirstOrDefault(x => x.Codigo == pPlantilla);
            if (vActivos != null && vActivos.Documentos != null)
            {
                // Keeps in liquidacionActa only the documents that appear in the template's
                // Documentos list; any other document is removed.
                foreach (string item in vActivos.Documentos)
                {
                    foreach (var ca in liquidacionJson.Documentos)
                    {
                        if (!vActivos.Documentos.Contains(ca))
                        {
                            liquidacionActa.Documentos.Remove(ca);
                        }
                    }
                }
            }
            else
            {
                // With no matching template entry, or an entry without a Documentos list, the act
                // carries no documents.
                liquidacionActa.Documentos.Clear();
            }

            var vp = new Hashtable()
            {
                { "liquidacion", liquidacionJson }, // Contiene la liquidacion con la filtración
                { "documentos", liquidacionActa.Documentos }, // Contiene los documentos físicos
            };
            // The settlement and the filtered documents are passed under the keys liquidacion and
            // documentos, and the header and footer come from the acta-encabezado and acta-pie
            // templates.
            return TemplateManager.Instance.MergeAsPdf(pPlantilla, vp, "acta-encabezado", "acta-pie");
        }

        /// <summary>
        /// Builds the IBC report PDF. For each detail month, it sums the rows of that detail's
        /// source by factor name, pivots them into a year, source, factor and month grid, and
        /// merges the grid into the reporte-ibc template.
        /// </summary>
        public byte[] ReporteIbc(int pIdVisitaVerificacion)
        {
            LiquidacionDTO vLiquidacion = this.GetLiquidacion(pIdVisitaVerificacion);
            LiquidacionP vLiquidacionJson = LiquidacionP.From(vLiquidacion, null);
            var vBalance = this.Balance(pIdVisitaVerificacion);
            var vNomina = this.Nomina(pIdVisitaVerificacion);
            var vEjecucion = this.Ejecucion(pIdVisitaVerificacion);

            // Balance, Nomina and Ejecucion are the Fuente strings NuevaLiquidacion writes for
            // months with source data. PAGOS months carry zero IBC and are left out. The query is
            // lazy and runs when the loop below enumerates it.
            var vQuery = vLiquidacion.Liquidacion.Detalles.Where(x => x.Fuente != "PAGOS")
                .Select(x => new
                {
                    Ano = x.Mes.Year,
                    Mes = x.Mes.Month,
                    Fuente = x.Fuente,
                    Ibc = x.Fuente == "Balance" ? vBalance
                        .Where(y => y.Anio == x.Mes.Year && y.Mes == x.Mes.Month)
                        .GroupBy(y => y.FactoresBasesSalarialesBalance.Nombre)
                        .Select(y => new { Factor = y.Key.ToString(), Valor = y.Sum(z => z.Valor) }) :
                    x.Fuente == "Nomina" ? vNomina
                        .Where(y => y.Anio == x.Mes.Year && y.Mes == x.Mes.Month)
                        .GroupBy(y => y.FactoresBasesSalarialesNomina.Nombre)
                        .Select(y => new { Factor = y.Key.ToString(), Valor = y.Sum(z => z.Valor) }) :
                    x.Fuente == "Ejecucion" ? vEjecucion
                        .Where(y => y.Anio == x.Mes.Year && y.Mes == x.Mes.Month)
                        .GroupBy(y => y.FactoresBasesEjecucionPresupuestal.Nombre)
                        .Select(y => new { Factor = y.Key.ToString(), Valor = y.Sum(z => z.Valor) }) :
                    null
                })
                .OrderBy(x => x.Ano)
                .ThenBy(x => x.Mes)
                .ThenBy(x => x.Fuente)
            ;
            // Shape: year, then source, then factor name, then a 12-slot array indexed by month
            // minus one. Example: Nomina rows of 1,000 and 500 for factor F1 in March 2019 end as
            // vPivot[2019]["Nomina"]["F1"][2] = 1,500, and months without data stay 0.
            var vPivot = new Dictionary<int, Dictionary<string, Dictionary<string, decimal[]>>>();

            foreach (var y in vQuery)
            {
                if (!vPivot.ContainsKey(y.Ano))
                {
                    vPivot[y.Ano] = new Dictionary<string, Dictionary<string, decimal[]>>();
                }
                var vYear = vPivot[y.Ano];
                if (!vYear.ContainsKey(y.Fuente))
                {
                    vYear[y.Fuente] = new Dictionary<string, decimal[]>();
                }
                var vFactor = vYear[y.Fuente];
                foreach (var z in y.Ibc)
                {
                    if (!vFactor.ContainsKey(z.Factor))
                    {
                        vFactor[z.Factor] = new decimal[12];
                    }
                    // If two details share year, month and source, the later one's sum replaces
                    // the earlier one in the slot.
                    vFactor[z.Factor][y.Mes - 1] = z.Valor;
                }
            }
            var vp = new Hashtable()
            {
                { "liquidacion", vLiquidacionJson },
                { "reporte", vPivot },
            };
            return TemplateManager.Instance.MergeAsPdf("reporte-ibc", vp, "acta-encabezado", "acta-pie");
        }

        #region Métodos auxiliares
        /// <summary>
        /// Builds the unsaved settlement. It copies company, advisor and coordinator data and lists
        /// the factor names used. It takes each month's largest source IBC and adds payment-only
        /// months. For each month it computes contributions, benefit, debt, due date, interest
        /// segments and classification, then lists the act templates those classifications need.
        /// CalcularLiquidacion persists the result.
        /// </summary>
        private Liquidacion NuevaLiquidacion(int pIdVisitaVerificacion, DateTime pDesde, DateTime pHasta, Usuario pUsuario, RazonSocialDTO pRs, DatosAdicionalesRazonSocial pDa, bool pLey1429, string coordinadorNombre, string coordinadorCargo, string coordinadorNumeroDocumento)
        {
            // When an auto-apertura number is present and its date is before pHasta, the range
            // ends at that date; a null date compares false and leaves pHasta unchanged.
            if (!string.IsNullOrEmpty(pDa.ConcursalNumeroAutoApertura))
            {
                if (pHasta > pDa.ConcursalFechaAutoApertura)
                {
                    pHasta = pDa.ConcursalFechaAutoApertura.Value;
                }
            }
            // Emergency months are the active periods plus the month after the latest one. Max
            // needs at least one active period and throws on an empty list.
            var actasPeriodoEmergencia = uoW.PeriodosEmergenciaSanitariaRepository.FindBy(x => x.EstaActivo == true).ToList();
            PeriodosEmergenciaSanitaria nuevaActaPeriodoEmergencia = new PeriodosEmergenciaSanitaria();
            nuevaActaPeriodoEmergencia.IdPeriodoEmergenciaSanitaria = 0;
            nuevaActaPeriodoEmergencia.Periodo = actasPeriodoEmergencia.Max(x => x.Periodo).AddMonths(1);
            nuevaActaPeriodoEmergencia.EstaActivo = true;
            actasPeriodoEmergencia.Add(nuevaActaPeriodoEmergencia);

            // Walks from visit to programming to consolidated record; each lookup reads the
            // previous result, so every link must exist.
            var visita = this.uoW.VisitaVerificacionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).FirstOrDefault();
            var programacion = this.uoW.ProgramacionVisitaRepository.FindBy(x => x.IdProgramacionVisita == visita.IdProgramacionVisita).FirstOrDefault();
            var asesor = this.uoW.AsesoresRepository.FindBy(x => x.IdAsesor == programacion.IdAsesor).FirstOrDefault();
            var iicu = this.uoW.InformacionInexactoConsolidadoUGPPRepository
                .FindBy(x => x.IdInformacionInexactoConsolidadoUGPP == programacion.IdInformacionInexactoConsolidadoUGPP).FirstOrDefault();
            // Loads the older InformacionInexactos record when the consolidated record has its id
            // but the navigation is empty, because the Concursal field below reads it.
            if (iicu != null && iicu.InformacionInexactos == null)
            {
                if (iicu.IdInformacionInexactos != null)
                {
                    iicu.InformacionInexactos = this.uoW.InformacionInexactosRepository.FindBy(x => x.IdInformacionInexactos == iicu.IdInformacionInexactos).FirstOrDefault();
                }
            }
            // The newer record may be null, in which case the region and municipality helpers fall
            // back to the older record and the legal-representative fields get empty strings.
            var iinu = this.uoW.InformacionInexactosNuevoUGPPRepository.FindBy(x => x.IdInformacionInexactosNuevoUGPP == iicu.IdInformacionInexactosNuevoUGPP)
                .FirstOrDefault();
            var codigoRegional = this.ObtenerCodigoRegional(iicu, iinu);
            var nombreMunicipio = this.ObtenerNombreMunicipio(iicu, iinu);
            if (codigoRegional != null)
            {
                this.uoW.FuncionariosRepository.GetFuncionariosSIRECCodigo(codigoRegional);
            }
            // Desde and Hasta are set to the first day of their months. Fecha is the current time
            // and later bounds interest accrual. NumeroEmpleados is formatted with group
            // separators and no decimals.
            var vLiquidacion = new Liquidacion()
            {
                IdVisitaVerificacion = pIdVisitaVerificacion,
                Desde = new DateTime(pDesde.Year, pDesde.Month, 1),
                Hasta = new DateTime(pHasta.Year, pHasta.Month, 1),
                Estado = "NUEVA",
                Fecha = DateTime.Now,
                Usuario = pUsuario.Aspnet_Membership.FirstOrDefault().Login,
                RazonSocial = pRs.NombreRazonSocial,
                RazonSocialDocumento = pRs.NumeroDocumento,
                RazonSocialDocumentoExpedicion = "No definida",
                AsesorCargo = "Asesor",
                AsesorNombre = string.Format("{0} {1} {2} {3}", pUsuario.Nombre, pUsuario.SegundoNombre, pUsuario.Apellido, pUsuario.SegundoApellido),
                AsesorNumeroDocumento = pUsuario.NumeroDocumento,
                Conclusion = string.Empty,
                Concursal = iicu.InformacionInexactos == null ? iinu.Concursal.ToString() : iicu.InformacionInexactos.Concursal.ToString(),
                ConcursalFechaAutoApertura = pDa.ConcursalFechaAutoApertura,
                ConcursalNumeroAutoApertura = pDa.ConcursalNumeroAutoApertura,
                CoordinadorCargo = coordinadorCargo,
                CoordinadorNombre = coordinadorNombre,
                CoordinadorNumeroDocumento = coordinadorNumeroDocumento,
                CorreoElectronico = pDa.CorreoElectronico,
                Direccion = pDa.AgregarDireccion,
                Exonerado = pDa.ExoneradoAportes.ToString(),
                Municipio = nombreMunicipio,
                NoAportes = string.Empty,
                NoAportesJustificacion = string.Empty,
                NumeroEmpleados = pDa.NumeroEmpleados.ToString("N0"),
                Observaciones = string.Empty,
                Otros = string.Empty,
                PersonalAutorizado = pDa.PersonalAutorizado,
                PersonalAutorizadoCargo = pDa.Cargo,
                Regional = pUsuario.NombreRegional,
                RepLegalApellido = iinu != null ? iinu.NombreRepresentanteLegal : String.Empty,
                RepLegalDocumento = iinu != null ? iinu.NumeroDocumentoRL : String.Empty,
                RepLegalNombre = string.Empty,
                Telefono = pDa.AgregarTelefono.ToString(),
                NumeroActa = string.Format("{0}", visita.NumeroVerificacion),
                Detalles = new List<LiquidacionDetalle>(),
            };


            {
                // Collects the names of the factors that have rows in the range across the three
                // sources, Union removing repeats, and stores them joined by |, for example A|B|C.
                var vBalance = this.uoW.FactorMesBalanceRepository.FindBy().Where(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Where(x => x.Fecha >= pDesde && x.Fecha <= pHasta).GroupBy(x => x.IdFactoresBasesSalarialesBalance).Select(x => x.Key);
                var fBalance = from b in this.uoW.FactoresBasesSalarialesBalanceRepository.FindBy()
                                   join i in vBalance on b.IdFactoresBasesSalarialesBalance equals i
                                   select b.Nombre;
                var vEjecucion = this.uoW.FactorMesEjecucionRepository.FindBy().Where(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Where(x => x.Fecha >= pDesde && x.Fecha <= pHasta).GroupBy(x => x.IdFactoresBasesEjecucionPresupuestal).Select(x => x.Key);
                var fEjecucion = from b in this.uoW.FactoresBasesSalarialesEjecucionPresupuestalRepository.FindBy()
                                   join i in vEjecucion on b.IdFactoresBasesEjecucionPresupuestal equals i
                                   select b.Nombre;
                var vNomina = this.uoW.FactorMesNominaRepository.FindBy().Where(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Where(x => x.Fecha >= pDesde && x.Fecha <= pHasta).GroupBy(x => x.IdFactoresBasesSalarialesNomina).Select(x => x.Key);
                var fNomina = from b in this.uoW.FactoresBasesSalarialesNominaRepository.FindBy()
                                   join i in vNomina on b.IdFactoresBasesSalarialesNomina equals i
                                   select b.Nombre;
                var r = fBalance.Union(fEjecucion).Union(fNomina).ToList();
                vLiquidacion.Factores = string.Join("|", r.ToList());
            }
            // Sums each source's rows per Fecha and tags each sum with its source name.
            var vBalance1 = this.uoW.FactorMesBalanceRepository.FindBy().Where(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Where(x => x.Fecha >= pDesde && x.Fecha <= pHasta).GroupBy(x => x.Fecha).Select(x => new { Fecha = x.Key, Valor = x.Sum(y => y.Valor), Fuente = "Balance" });
            var vNomina1 = this.uoW.FactorMesNominaRepository.FindBy().Where(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Where(x => x.Fecha >= pDesde && x.Fecha <= pHasta).GroupBy(x => x.Fecha).Select(x => new { Fecha = x.Key, Valor = x.Sum(y => y.Valor), Fuente = "Nomina" });
            var vEjecucion1 = this.uoW.FactorMesEjecucionRepository.FindBy().Where(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).Where(x => x.Fecha >= pDesde && x.Fecha <= pHasta).GroupBy(x => x.Fecha).Select(x => new { Fecha = x.Key, Valor = x.Sum(y => y.Valor), Fuente = "Ejecucion" });
            var vConsolidado = vBalance1.Union(vNomina1).Union(vEjecucion1).ToList();
            // For each month, keeps the largest of the source sums and takes the source of the
            // first consolidated entry with that date and value. Contributions are 3% of the
            // rounded IBC, rounded up to the next 100. Example: 1,234,567.4 rounds to 1,234,567;
            // times 0.03 gives 37,037.01; over 100 that is 370.3701, which rounds up to 371,
            // giving 37,100.
            var v = vConsolidado.GroupBy(x => x.Fecha).Select(x => new { Fecha = x.Key, Valor = x.Max(y => y.Valor), Fuente = "NO DETERMINADA" }).Select(x => new { Fecha = x.Fecha, Valor = x.Valor, Fuente = vConsolidado.FirstOrDefault(y => y.Fecha == x.Fecha && y.Valor == x.Valor).Fuente }).Select(x => new LiquidacionDetalle() { Ibc = Math.Round(x.Valor, 0), Aportes = Math.Ceiling((Math.Round(x.Valor, 0) * this.vPORCENTAJEAPORTES) / 100) * 100, Liquidacion = vLiquidacion, Mes = x.Fecha, Fuente = x.Fuente }).ToList();

            // Payments for the company's document number, summed per year and month and dated to
            // the first day of that month.
            var pagos = this.Pagos(pRs.NumeroDocumento).GroupBy(x => new { x.Ano, x.Mes }).Select(x => new { Fecha = new DateTime(x.Key.Ano, x.Key.Mes, 1), Valor = x.Sum(y => y.ValorPagado) }).ToList();

            // Agregando faltantes por pagos
            DateTime vPivot = pDesde;
            // vAux keeps the range months in order. A month with source data keeps its detail, a
            // month with only a payment gets a zero-IBC detail with Fuente PAGOS, and a month with
            // neither is left out.
            var vAux = new List<LiquidacionDetalle>();
            for (; vPivot <= pHasta; vPivot = vPivot.AddMonths(1))
            {
                var mes = new DateTime(vPivot.Year, vPivot.Month, 1);
                var detalle = v.FirstOrDefault(x => x.Mes == mes);
                // Payment dates are first-of-month, so this range test matches that month's
                // payment.
                var pago = pagos.FirstOrDefault(x => mes <= x.Fecha && x.Fecha < mes.AddMonths(1));
                if (detalle != null)
                {
                    vAux.Add(detalle);
                    continue;
                }
                else if (pago != null)
                {
                    vAux.Add(new LiquidacionDetalle() { Ibc = Decimal.Zero, Aportes = Decimal.Zero, Liquidacion = vLiquidacion, Mes = mes, Fuente = "PAGOS" });
                    continue;
                }
            }
            v = vAux;

            // Only rates whose FechaInicio is on or after pDesde are loaded; a segment with no
            // matching rate accrues no interest.
            var tasasInteres = this.uoW.TasaInteresRepository.FindBy(x => x.FechaInicio >= pDesde).ToList();
            // Holiday dates are stripped of their time so DiaLaboralObligacion can compare them
            // with midnight dates by equality.
            var diasFestivos = this.uoW.DiasFestivosRepository.FindBy().ToList().Select(x => new DateTime(x.Nombreregistro.Year, x.Nombreregistro.Month, x.Nombreregistro.Day)).ToList();
            this.EsConcursal(pIdVisitaVerificacion);

            bool esEmergenciaSanitaria = false;
            foreach (var detalle in v) // Por cada liquidación detalle
            {
                // FirstOrDefault yields 0 when the month has no payment.
                detalle.Pagos = Math.Round(pagos.Where(x => x.Fecha == detalle.Mes).Select(x => x.Valor).FirstOrDefault(), 0); // Registramos los pagos

                // With pLey1429 off the benefit is 0; with it on, valorConBeneficio returns a
                // share of the contributions that depends on the months since FechaCamaraComercio.
                detalle.AportesBeneficio = Math.Round(this.valorConBeneficio(detalle.Mes, detalle.Aportes, pLey1429, pRs, pDa), 0); // Establecemos los aportes
                // Example: contributions 37,100, benefit 0 and payments 20,000 leave a debt of
                // 17,100. A debt of zero or less skips interest.
                detalle.Deuda = detalle.Aportes - detalle.AportesBeneficio - detalle.Pagos; // Registramos la deuda
                // Interest starts on the due date computed for the month after the period, from
                // the document's last digits, the employee count and the holidays.
                detalle.InicioIntereses = DiaLaboralObligacion(detalle.Mes.AddMonths(1), pRs.NumeroDocumento, pDa.NumeroEmpleados, diasFestivos); // Seteamos el día de vencimiento de aportes
                // Flags the detail month as an emergency month; the segment check below only
                // zeroes interest when this is true.
                esEmergenciaSanitaria = actasPeriodoEmergencia.Exists(x => x.Periodo.Year == detalle.Mes.Year && x.Periodo.Month == detalle.Mes.Month);

                detalle.DetallesInteres = new List<LiquidacionDetalleInteres>();
                // Intereses and Total are assigned only in this branch, when debt is positive.
                if (detalle.Deuda > decimal.Zero) // Liquidamos los intereses correspondientes
                {
                    var vPivotDate = detalle.InicioIntereses;
                    decimal vInteres = (decimal)0.0;
                    decimal vInteresTotal = (decimal)0.0;
                    bool vDone = false;
                    var vDetallesInteres = new List<LiquidacionDetalleInteres>();
                    // Splits accrual into segments that end on the first day of each following
                    // month, each with its own rate, until an end date is reached.
                    while (!vDone)
                    {
                        DateTime vChanged = vPivotDate.AddMonths(1);
                        vChanged = new DateTime(vChanged.Year, vChanged.Month, 1); // Setting the first day of the month
                        // After the auto-apertura date, accrual stops on that date; one day is
                        // added so the opening day itself is counted in the segment.
                        if (vLiquidacion.ConcursalFechaAutoApertura != null && vChanged > vLiquidacion.ConcursalFechaAutoApertura)
                        {
                            vChanged = (DateTime)vLiquidacion.ConcursalFechaAutoApertura;
                            vDone = true;
                            detalle.FinIntereses = vChanged;
                            vChanged = vChanged.AddDays(1.0);
                        }
                        // Accrual never runs past the settlement's Fecha. This test runs after the
                        // auto-apertura one and can shorten the end further.
                        if (vChanged > detalle.Liquidacion.Fecha)
                        {
                            vChanged = detalle.Liquidacion.Fecha;
                            vDone = true;
                            detalle.FinIntereses = vChanged;
                        }
                        // Days are rounded up and never negative. Example segment: debt 100,000,
                        // rate 30 and 31 days give 30 / 36600 × 31 = 0.0254098…, so interest is
                        // 2,540.98….
                        decimal vDias = Math.Ceiling(new decimal((vChanged - vPivotDate).TotalDays));
                        vDias = vDias < decimal.Zero ? decimal.Zero : vDias;
                        // The rate whose interval contains the segment start applies to the whole
                        // segment. With no rate, interest is 0 and the row records a rate of 1.
                        var tasaInteres = tasasInteres.FirstOrDefault(x => x.FechaInicio <= vPivotDate && vPivotDate < x.FechaFin);
                        var id = new LiquidacionDetalleInteres();
                        decimal interes = Decimal.Zero;
                        if (tasaInteres != null)
                        {
                            // Calculando el interés
                            interes = Math.Round(detalle.Deuda * Math.Round(tasaInteres.Valor / (decimal)36600 * vDias, 16), 10);
                            // In an emergency detail month, a segment that starts in an emergency
                            // month accrues nothing.
                            if (esEmergenciaSanitaria)
                            {
                                var vPeriodo = actasPeriodoEmergencia.Exists(x => x.Periodo.Year == vPivotDate.Year && x.Periodo.Month == vPivotDate.Month);
                                interes = vPeriodo ? decimal.Zero : interes;
                            }
                            vInteres += interes;
                        }
                        id.IdLiquidacionDetalle = detalle.IdLiquidacionDetalle;
                        id.FechaInicio = vPivotDate;
                        id.FechaFin = vChanged;
                        id.NumeroDias = vDias;
                        id.TasaInteres = tasaInteres != null ? tasaInteres.Valor : decimal.One;
                        id.ValorInteres = interes.ToString();
                        // ValorTotalInteres stores the running total up to and including this
                        // segment.
                        id.ValorTotalInteres = vInteres.ToString();
                        vDetallesInteres.Add(id);
                        vPivotDate = vChanged;
                    }
                    detalle.DetallesInteres = vDetallesInteres;
                    // The accumulated interest is rounded up to a whole unit and then to the next
                    // 100: 12,345.2 becomes 12,346 and then 12,400.
                    vInteresTotal = Math.Truncate(vInteres);
                    vInteresTotal += vInteres - vInteresTotal > 0 ? 1 : 0;
                    detalle.Intereses = Math.Ceiling(vInteresTotal / 100) * 100;
                    detalle.Total = detalle.Deuda + detalle.Intereses;
                }
                var vv = this.uoW.VisitaVerificacionRepository.FindBy().Where(x => x.IdVisitaVerificacion == pIdVisitaVerificacion).FirstOrDefault();
                // A month with debt and no payment that month is MOROSO if the company has any
                // payment at all, and OMISO if it has none. A month with debt and a payment is
                // INEXACTO. Zero debt is AL DÍA EN SUS PAGOS, and a negative debt also counts as
                // debt here.
                if (detalle.Deuda != 0)
                {
                    if (detalle.Pagos == 0)
                    {
                        if (pagos.Count() != 0)
                        {
                            detalle.Clasificacion = "MOROSO";
                        }
                        else
                        {
                            detalle.Clasificacion = "OMISO";
                        }
                    }
                    else
                    {
                        detalle.Clasificacion = "INEXACTO";
                    }
                }
                else
                {
                    detalle.Clasificacion = "AL DÍA EN SUS PAGOS";
                }
            }
            vLiquidacion.Detalles = v.ToList();
            // Maps each classification to the act template it needs. A settlement with MOROSO and
            // OMISO months gets morosos and inexactos joined by |, and one without debt gets an
            // empty string.
            var vClasificacionVsActa = new Dictionary<string, string>() { { "CONCURSAL", "concursales" }, { "MOROSO", "morosos" }, { "OMISO", "inexactos" }, { "INEXACTO", "inexactos" } };
            var actas = vLiquidacion.Detalles.Where(x => x.Clasificacion != "AL DÍA EN SUS PAGOS").GroupBy(x => x.Clasificacion).Select(x => vClasificacionVsActa[x.Key]).Distinct();
            vLiquidacion.ActasDigitalizadas = string.Join("|", actas);
            return vLiquidacion;
        }

        /// <summary>
        /// Returns the newer record's CodigoRegional when that record exists. Otherwise it returns
        /// the CodigoDepartamento of the older record's UGPP entry, or null when the older record
        /// is missing.
        /// </summary>
        private string ObtenerCodigoRegional(InformacionInexactoConsolidadoUGPP pIicu, InformacionInexactosNuevoUGPP pIinu)
        {
            if (pIinu != null)
            {
                return pIinu.CodigoRegional;
            }
            var ii = this.uoW.InformacionInexactosRepository.FindBy(x => x.IdInformacionInexactos == pIicu.IdInformacionInexactos).FirstOrDefault();
            if (ii != null)
            {
                return this.uoW.InformacionInexactosUGPPRepository.FindBy(x => x.IdInformacionInexactosUGPP == ii.IdInformacionInexactosUGPP).FirstOrDefault().CodigoDepartamento;
            }
            return null;
        }

        /// <summary>
        /// Returns the municipality name, looked up in Municipios by the newer record's regional
        /// and municipality codes, or taken from the older record's UGPP entry; null when neither
        /// record exists.
        /// </summary>
        private string ObtenerNombreMunicipio(InformacionInexactoConsolidadoUGPP pIicu, InformacionInexactosNuevoUGPP pIinu)
        {
            if (pIinu != null)
            {
                return this.uoW.MunicipiosRepository.FindBy(x => x.CodigoDepartamento == pIinu.CodigoRegional && x.CodigoMunicipio == pIinu.CodigoMunicipio).Select(x => x.NombreMunicipio).FirstOrDefault();
            }
            var ii = this.uoW.InformacionInexactosRepository.FindBy(x => x.IdInformacionInexactos == pIicu.IdInformacionInexactos).FirstOrDefault();
            if (ii != null) {
                return this.uoW.InformacionInexactosUGPPRepository.FindBy(x => x.IdInformacionInexactosUGPP == ii.IdInformacionInexactosUGPP).FirstOrDefault().NombreMunicipio;
            }
            return null;
        }

        /// <summary>
        /// Builds and creates the folder for a file id, making each of its first PATHDEPTH
        /// characters one nested folder under the Files setting. Example: 1234_acta.pdf gives
        /// Files/1/2/3/4/ and 7_acta.pdf gives Files/7/_/a/c/. Throws when the setting is missing
        /// or the id is empty or shorter than PATHDEPTH.
        /// </summary>
        private string _Path(string pFileId) 
        {
            string vPath = ConfigurationManager.AppSettings[APPKEYFILES];
            if (string.IsNullOrEmpty(vPath))
            {
                throw new Exception("El directorio de depósito de archivos no se encuentra configurado. Se resuelve por defecto a: " + vPath);
            }
            if (string.IsNullOrEmpty(pFileId))
            {
                throw new Exception("El identificador de archivo es nulo o vacío");
            }
            if (pFileId.Length < PATHDEPTH)
            {
                throw new Exception(string.Format("El identificador de archivo debe tener por lo menos {0} caracteres", PATHDEPTH));
            }
            StringBuilder vSb = new StringBuilder();
            for (int i = 0; i < PATHDEPTH; i++)
            {
                vSb.Append(pFileId[i]).Append(Path.DirectorySeparatorChar);
            }
            string vActualPath = Path.Combine(vPath, vSb.ToString());
            // The folder is created here, so a download creates it too.
            if (!Directory.Exists(vActualPath))
            {
                Directory.CreateDirectory(vActualPath);
            }
            return vActualPath;
        }

        /// <summary>
        /// Resolves folder plus name to a full path and throws unless it lies inside the configured
        /// Files folder, so a name whose .. segments climb above it is rejected. The separator
        /// appended to the base stops a sibling folder that only shares the prefix from passing.
        /// </summary>
        private string _RutaArchivo(string pDirectorio, string pNombre)
        {
            string vBase = Path.GetFullPath(ConfigurationManager.AppSettings[APPKEYFILES])
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string vRuta = Path.GetFullPath(Path.Combine(pDirectorio, pNombre));
            if (!vRuta.StartsWith(vBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("El nombre de archivo no es válido");
            }
            return vRuta;
        }

        /// <summary>
        /// Reports whether the visit's company is marked Concursal, walking visit, programming and
        /// consolidated record. It prefers the newer record when its id is set and otherwise uses
        /// the older one. It returns false at any missing link or when the flag is not true.
        /// </summary>
        private bool EsConcursal(int pIdVisitaVerificacion) { 
            var vVV = this.uoW.VisitaVerificacionRepository.FindBy().FirstOrDefault(x => x.IdVisitaVerificacion == pIdVisitaVerificacion);
            if (vVV == null)
            {
                return false;
            }
            var vPv = this.uoW.ProgramacionVisitaRepository.Find(x => x.IdProgramacionVisita == vVV.IdProgramacionVisita);
            if (vPv == null)
            {
                return false;
            }
            var vIic = this.uoW.InformacionInexactoConsolidadoUGPPRepository.Find(x => x.IdInformacionInexactoConsolidadoUGPP == vPv.IdInformacionInexactoConsolidadoUGPP);
            if (vIic == null)
            {
                return false;
            }

            if (vIic.IdInformacionInexactosNuevoUGPP != null)
            {
                var vIi = this.uoW.InformacionInexactosNuevoUGPPRepository.FindBy(x => x.IdInformacionInexactosNuevoUGPP == vIic.IdInformacionInexactosNuevoUGPP).FirstOrDefault();
                if (vIi != null)
                { 
                    return vIi.Concursal == true;
                }
            } else if (vIic.IdInformacionInexactos != null)
            {
                var vIi = this.uoW.InformacionInexactosRepository.FindBy(x => x.IdInformacionInexactos == vIic.IdInformacionInexactos).FirstOrDefault();
                if (vIi != null)
                {
                    return vIi.Concursal == true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the benefit part of a month's contributions, or 0 when pLey1429 is off. The
        /// whole months from FechaCamaraComercio to the period pick the share: 24 or fewer 100%, up
        /// to 36 75%, up to 48 50%, up to 56 25%, then 0. Example: March 2015 to January 2017 is 22
        /// months, the full amount; 30 months gives 75%.
        /// </summary>
        private decimal valorConBeneficio(DateTime pPeriodo, decimal pAportes, bool pLey1429, RazonSocialDTO pRs, DatosAdicionalesRazonSocial vDa)
        {
            if (!pLey1429)
            {
                return Decimal.Zero;
            }
            double[] vTable = { 24, 36, 48, 56, Double.MaxValue };
            decimal[] vTable2 = { 1,  0.75m, 0.50m, 0.25m, 0 };
            int i = 0;
            int e = pPeriodo.Year - vDa.FechaCamaraComercio.Year;
            int m = pPeriodo.Month - vDa.FechaCamaraComercio.Month;
            // When the period month comes before the registration month, a year is borrowed so the
            // month difference stays between 0 and 11.
            if (pPeriodo.Month < vDa.FechaCamaraComercio.Month)
            {
                m = 12 - (vDa.FechaCamaraComercio.Month - pPeriodo.Month);
                e--;
            }
            // Normalizando
            double vN = e * 12 + m;
            while (vN > vTable[i])
            {
                i++;
            }
            return Math.Ceiling(pAportes * vTable2[i]);
        }

        /// <summary>
        /// Returns a period's due date. The document's last two digits, checked against a table
        /// chosen by date and (before 2017) by employee count, give how many business days into
        /// pMes's month payment is due. Weekends and the listed holidays are skipped, and the
        /// result is the day after the last counted business day.
        /// </summary>
        private DateTime DiaLaboralObligacion(DateTime pMes, string pNumeroDocumento, decimal pNumeroEmpleados, List<DateTime> pDiasFestivos)
        {
            int vL = 0;
            // The document must have at least two characters, and its last two must parse as a
            // number.
            int vD = Convert.ToInt32(pNumeroDocumento.Substring(pNumeroDocumento.Length - 2));
            int[] vTabla;
            if (pMes < new DateTime(2017, 1, 1))
            {
                if (pNumeroEmpleados >= 200)
                {
                    vTabla = new[] { -1, 10, 23, 36, 49, 62, 75, 88, 99 };
                }
                else
                {
                    vTabla = new[] { -1, 8, 16, 24, 32, 40, 48, 56, 64, 72, 79, 86, 93, 99 };
                }
            }
            else
            {
                vTabla = new[] { -2, -1, 7, 14, 21, 28, 35, 42, 49, 56, 63, 69, 75, 81, 87, 93, 99 };
            }
            // vL ends as the index of the first threshold not below the digits. The first entry is
            // below any value from 0 to 99, so vL is at least 1. Example from 2017 on: digits 25
            // pass -2, -1, 7, 14 and 21 and stop at 28, giving 5 business days.
            while (vD > vTabla[vL])
            {
                vL++;
            }
            DateTime nuevaFecha = new DateTime(pMes.Year, pMes.Month, 1);
            int dtCounter = 0;
            // Example: if the 1st is a Monday with no holidays, vL = 5 counts Monday to Friday and
            // returns Saturday the 6th.
            do
            {
                if (nuevaFecha.DayOfWeek != DayOfWeek.Saturday && nuevaFecha.DayOfWeek != DayOfWeek.Sunday
                    && !pDiasFestivos.Any(x => x == nuevaFecha))
                {
                    dtCounter++;
                }
                nuevaFecha = nuevaFecha.AddDays(1);
            } while (dtCounter < vL);
            return nuevaFecha;
        }
        #endregion

        /// <summary>
        /// Payments recorded for the given document number, read through SeguimientoRepository;
        /// NuevaLiquidacion sums them by year and month.
        /// </summary>
        public List<PagosNSIR> Pagos(string pNit)
        {
            return this.uoW.SeguimientoRepository.Pagos(pNit);
        }
    }
}
