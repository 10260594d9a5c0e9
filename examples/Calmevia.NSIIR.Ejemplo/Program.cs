using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Utilities;
using Calmevia.NSIIR.Utilities.Archivos;
using CALMEVIA.Parametricas.ClientObjectModel;
using CALMEVIA.Parametricas.Entity;
using CALMEVIA.Seguridad.Integrations.ClientObjectModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Clientes = Calmevia.NSIIR.ClientObjectModel;

namespace Calmevia.NSIIR.Ejemplo
{
    /// <summary>
    /// Corre una vez cada trabajo de las bibliotecas (007 utilidades, 008 y 010 clientes de los servicios
    /// externos, 002 clientes del sitio iniciado) sobre datos que arma, y escribe una línea por trabajo con lo que devolvió.
    /// Uso: mono Calmevia.NSIIR.Ejemplo.exe [carpeta de trabajo]  (por omisión ./ejemplo)
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// This is set at the start of Main. Libro and every job that writes files depend on it, so
        /// nothing may run before that assignment.
        /// </summary>
        private static string vCarpeta;

        public static void Main(string[] pArgs)
        {
            // A relative argument resolves against the current directory. The full path keeps the
            // printed file names unambiguous.
            vCarpeta = Path.GetFullPath(pArgs.Length > 0 ? pArgs[0] : "ejemplo");
            Directory.CreateDirectory(vCarpeta);
            string vClave = ConfigurationManager.AppSettings["keyEncriptor"];
            // The file is written by the PdfGenerator job and then read again by the mail and FTP
            // jobs. They must stay in this order. If generation fails, those jobs use whatever
            // file is already at this path, or fail.
            string vPdf = Path.Combine(vCarpeta, "acta.pdf");

            Correr("Exportar + ObtenerDataTableDesdeArchivo", () =>
            {
                string vLibro = Path.Combine(vCarpeta, "horas.xlsx");
                // This writes the hours to a workbook and reads the same file back, so the output
                // shows the round trip through both utilities.
                File.WriteAllBytes(vLibro, Exportar.ExportToExcel(Util.ConsultarHoras(), new[] { "IdHora", "NombreHora" }, new[] { "Hora", "Nombre" }));
                DataTable vTabla = Util.ObtenerDataTableDesdeArchivo(vLibro, 0, false);
                return vTabla.Rows.Count + " filas leídas de " + vLibro + ": "
                    + string.Join(", ", vTabla.Rows.Cast<DataRow>().Select(x => x[0] + "=" + x[1]));
            });

            var vFactoresNomina = new List<FactoresBasesSalarialesNomina>
            {
                new FactoresBasesSalarialesNomina { IdFactoresBasesSalarialesNomina = 1, Nombre = "SALARIO BASICO" },
                new FactoresBasesSalarialesNomina { IdFactoresBasesSalarialesNomina = 2, Nombre = "HORAS EXTRAS" }
            };
            Correr("ArchivoNomina", () => Texto(new ArchivoNomina(vFactoresNomina).ToList(Libro("nomina.xlsx",
                new object[] { "TIPO", "NUMERO", "NOMBRES", "SALARIO BASICO", "HORAS EXTRAS" },
                new object[] { "CC", "1010", "ANA PEREZ", 1500000.5, 120000 },
                new object[] { "CE", "2020", "LUIS GOMEZ", 2000000, 0 })),
                x => x.NumeroIdentificacion + " factor " + x.IdFactoresBasesSalarialesNomina + " = " + x.Valor));
            // The data row has one cell fewer than the header, so the last factor column has no
            // value. This shows how ToList handles a missing cell. An exception is printed by
            // Correr.
            Correr("ArchivoNomina sin una columna", () => Texto(new ArchivoNomina(vFactoresNomina).ToList(Libro("nomina-incompleta.xlsx",
                new object[] { "TIPO", "NUMERO", "NOMBRES", "SALARIO BASICO", "HORAS EXTRAS" },
                new object[] { "CC", "1010", "ANA PEREZ", 1500000.5 })),
                x => x.Valor.ToString()));

            var vFactoresBalance = new List<FactoresBasesSalarialesBalance>
            {
                new FactoresBasesSalarialesBalance { IdFactoresBasesSalarialesBalance = 7, Nombre = "SUELDOS" },
                new FactoresBasesSalarialesBalance { IdFactoresBasesSalarialesBalance = 8, Nombre = "VACACIONES" }
            };
            Correr("ArchivoBalance", () => Texto(new ArchivoBalance(vFactoresBalance).ToList(Libro("balance.xlsx",
                new object[] { "TIPO", "NUMERO", "RAZON SOCIAL", "SUELDOS", "VACACIONES" },
                new object[] { "NIT", "900123456", "EMPRESA EJEMPLO SAS", 85000000.25, 4300000 })),
                x => x.NumeroIdentificacion + " factor " + x.IdFactoresBasesSalarialesBalance + " = " + x.Valor));
            Correr("ArchivoBalance sin una columna", () => Texto(new ArchivoBalance(vFactoresBalance).ToList(Libro("balance-incompleto.xlsx",
                new object[] { "TIPO", "NUMERO", "RAZON SOCIAL", "SUELDOS", "VACACIONES" },
                new object[] { "NIT", "900123456", "EMPRESA EJEMPLO SAS", 85000000.25 })),
                x => x.Valor.ToString()));

            var vFactoresEjecucion = new List<FactoresBasesEjecucionPresupuestal>
            {
                new FactoresBasesEjecucionPresupuestal { IdFactoresBasesEjecucionPresupuestal = 3, Nombre = "SUELDOS DE PERSONAL" },
                new FactoresBasesEjecucionPresupuestal { IdFactoresBasesEjecucionPresupuestal = 4, Nombre = "PRIMA DE NAVIDAD" }
            };
            // The configured month is 10 and the header has three month columns. The second data
            // row holds a 0 and an empty text cell, to show how each one comes back.
            Correr("ArchivoEjecucion desde el mes 10", () => Texto(new ArchivoEjecucion(vFactoresEjecucion, x => { x.Anio = 2024; x.Mes = 10; }).ToList(Libro("ejecucion.xlsx",
                new object[] { "FACTOR", "OCTUBRE", "NOVIEMBRE", "DICIEMBRE" },
                new object[] { "SUELDOS DE PERSONAL", 30000000, 30500000, 31000000.75 },
                new object[] { "PRIMA DE NAVIDAD", 0, "", 15000000 })),
                x => "factor " + x.IdFactoresBasesEjecucionPresupuestal + " " + x.Anio + "/" + x.Mes + " = " + x.Valor));
            // This starts at month 11 with three columns, so the third column falls past month 12.
            Correr("ArchivoEjecucion desde el mes 11 con tres meses", () => Texto(new ArchivoEjecucion(vFactoresEjecucion, x => { x.Anio = 2024; x.Mes = 11; }).ToList(Libro("ejecucion-sobrante.xlsx",
                new object[] { "FACTOR", "NOVIEMBRE", "DICIEMBRE", "ENERO" },
                new object[] { "SUELDOS DE PERSONAL", 30500000, 31000000, 32000000 })),
                x => x.Valor.ToString()));

            Correr("Util.ConvertirNumeroTexto(2547321.90)", () => Util.ConvertirNumeroTexto(2547321.90));

            Correr("Encriptor", () =>
            {
                string vCifrado = Encriptor.Encrypt("Asesor1*", vClave);
                string vClaro = Encriptor.Decrypt(vCifrado, vClave);
                // Substring throws ArgumentOutOfRangeException if the cipher text is under 16
                // characters, and Correr reports it. The same key both encrypts and decrypts, so
                // the comparison checks the round trip.
                return "'Asesor1*' -> " + vCifrado.Substring(0, 16) + "... -> '" + vClaro + "' igual: " + (vClaro == "Asesor1*");
            });

            Correr("PdfGenerator", () =>
            {
                var vModelo = new PDFViewModel();
                vModelo.Cargar();
                // The using block closes the stream before ReadAllBytes. Reading while it is still
                // open could see an incomplete file or hit a sharing lock.
                using (var vSalida = File.Create(vPdf))
                {
                    new PdfGenerator().GenerarPDF(vModelo.PageHeaderHtml, "<h1>Acta de verificación</h1><p>Señor aportante: la visita se realizó el " + DateTime.Today.ToString("yyyy-MM-dd") + ".</p>", vModelo.PageFooterHtml, vSalida);
                }
                byte[] vBytes = File.ReadAllBytes(vPdf);
                // This throws if the file has fewer than 5 bytes, and Correr catches it. Otherwise
                // it prints the first five bytes so the file header can be checked.
                return vPdf + ": " + vBytes.Length + " bytes, empieza con " + Encoding.ASCII.GetString(vBytes, 0, 5);
            });

            Correr("NotificacionesCorreo", () =>
            {
                string[] vPara = { "coordinador1@calmevia.local", "asesor1@calmevia.local" };
                new NotificacionesCorreo().EnviarCorreo(vPara, "Acta de verificación " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "<p>Se adjunta el acta de la visita.</p>", vPdf);
                return "enviado a " + string.Join(", ", vPara) + " por " + ConfigurationManager.AppSettings["host"] + ":" + ConfigurationManager.AppSettings["puerto"] + " con " + Path.GetFileName(vPdf);
            });

            Correr("CargueArchivos.CargarArchivosFTP", () => new CargueArchivos().CargarArchivosFTP(new InformacionCargueArchivoDTO
            {
                RutaLocal = vPdf,
                Carpeta = "actas",
                PrefijoNombreArchivo = "acta_"
            }));

            Correr("Util.CargarListas (SelectList)", () =>
            {
                var vLista = Util.CargarListas(true, Util.ConsultarHoras(), false, pValue: "IdHora", pText: "NombreHora", pAtributoOrden: "IdHora", pSelectedValue: 10);
                return string.Join(", ", vLista.Select(x => (x.Selected ? "*" : string.Empty) + x.Value + ":" + x.Text));
            });
            // Index 1 assumes the list has at least two entries. Otherwise an
            // ArgumentOutOfRangeException is printed.
            Correr("Util.ListaRegionales, YesNo, ListaAnios", () =>
                Util.ListaRegionales(true).Count + " regionales (" + Util.ListaRegionales()[1].Value + " " + Util.ListaRegionales()[1].Text + "), "
                + string.Join("/", Util.YesNo().Select(x => x.Text)) + ", años " + Util.ListaAnios().First().Text + "-" + Util.ListaAnios().Last().Text);

            // Result blocks until the call finishes, so the jobs stay sequential.
            Correr("TipoDocumentoCOM", () => Texto(new TipoDocumentoCOM().GetTipoDocumento().Result, x => x.CodigoTipoDocumento + " " + x.NombreTipoDocumento));
            Correr("TipoDocumentoAdopcionesCOM", () => Texto(new TipoDocumentoAdopcionesCOM().GetTipoDocumento().Result, x => x.CodigoTipoDocumento + " " + x.NombreTipoDocumento));
            Correr("TipoContactoCOM", () => Texto(new TipoContactoCOM().GetTipoContacto().Result, x => x.idTipoContacto + " " + x.tipoContacto1));
            Correr("TipoPerfilCOM", () => Texto(new TipoPerfilCOM().GetTipoPerfil().Result, x => x.CodigoTipoPerfil + " " + x.NombreTipoPerfil)
                + "; id 2: " + new TipoPerfilCOM().GetTipoPerfil(2).Result.NombreTipoPerfil);
            Correr("TramiteCOM", () => Texto(new TramiteCOM().GetTramites().Result, x => x.CodigoTramite + " " + x.NombreTramite)
                + "; id 1: " + new TramiteCOM().GetTramite(1).Result.NombreTramite);
            Correr("IdiomaCOM", () => Texto(new IdiomaCOM().GetIdioma().Result, x => x.idIdioma + " " + x.idioma1));
            Correr("IdiomaParametricasCOM", () => Texto(new IdiomaParametricasCOM().GetIdiomaParametricas().Result, x => x.idIdioma + " " + x.traduccion));
            Correr("IdiomaParametricasTipoDocumentoCOM(2, 1)", () => Texto(new IdiomaParametricasTipoDocumentoCOM().GetIdiomaParametricasTipoDocumento(2, 1).Result, x => x.idDocumento + " " + x.traduccion));
            Correr("NivelFuncionalidadCOM", () => Texto(new NivelFuncionalidadCOM().GetNivelFuncionalidad().Result, x => x.CodigoNivelFuncionalidad + " " + x.NombreNivelFuncionalidad));
            var vParametricas = new ParametricasCOM(ConfigurationManager.AppSettings["URLWebApiParametrica"]);
            Correr("ParametricasCOM.ConsultarParametrica(REGIONAL_SAC)", () => Texto(vParametricas.ConsultarParametrica<RegistroParametrica>("REGIONAL_SAC", "EstadoRegistro=1"), x => x.CodigoRegistro + " " + x.NombreRegistro));
            Correr("ParametricasCOM.ConsultarParametricas", () => Texto(vParametricas.ConsultarParametricas<Parametrica>(), x => x.CodigoParametrica));

            Correr("UnidadNegocioCOM", () => Texto(new UnidadNegocioCOM().GetUnidadesNegocio<UnidadNegocio>(), x => x.CodigoUnidadNegocio + " " + x.Nombre)
                + "; id 2: " + new UnidadNegocioCOM().GetUnidadesNegocio<UnidadNegocio>(2).Nombre
                + "; activas: " + Texto(new UnidadNegocioCOM().GetUnidadesNegocio<UnidadNegocio>("_", "_", "1"), x => x.Nombre));
            Correr("AdministrarAplicacionesCOM", () => Texto(new AdministrarAplicacionesCOM().GetAdministrarAplicaciones<List<AdministracionAplicaciones>>(), x => x.CodigoParametro + "=" + x.Valor)
                + "; aplicación 1: " + Texto(new AdministrarAplicacionesCOM().GetAdministrarAplicacion<AdministracionAplicaciones>(1), x => x.Label));
            Correr("UsuarioCOM", () => Texto(new UsuarioCOM<Usuario>().GetUsuarios(), x => x.CodigoUsuario)
                + "; asesores de la regional 05: " + Texto(new UsuarioCOM<Usuario>().GetUsuarioPorRol("ASESOR", "ASESOR", 1, "05"), x => x.Nombre + " " + x.Apellido));

            // Los clientes de 002 contra el sitio iniciado con scripts/start-site.sh (DORVENIAService)
            Correr("SeguridadSCCOM.Login(asesor1)", () =>
            {
                Usuario vUsuario = new Clientes.SeguridadSCCOM().Login<Usuario>("asesor1", "Asesor1*", 1);
                return vUsuario.IdUsuario + " " + vUsuario.Nombre + ", regional " + vUsuario.CodigoRegional;
            });
            Correr("SeguridadSCCOM.GetUsuarioPorRol(ASESOR, 05)", () => Texto(new Clientes.SeguridadSCCOM().GetUsuarioPorRol<Usuario>("ASESOR", "-1", 1, "05"), x => x.IdUsuario + " " + x.Nombre));

            var vPlanear = new Clientes.PlanearVerificacionCOM();
            // The leading 9 is copied literally, followed by two-digit year, month, day, hour,
            // minute and second. That makes 13 characters, and it changes every second, so each
            // run inserts a new identification number rather than finding the previous run's one.
            string vDocumento = DateTime.Now.ToString("9yyMMddHHmmss");
            // This starts as a fresh instance rather than null. If the insert job returns early or
            // throws, the later jobs still read its properties, and they get that instance's
            // values instead of a NullReferenceException.
            var vReferido = new InformacionInexactosNuevoUGPP();
            Correr("PlanearVerificacionCOM.InsertarPlanearVerificacion(NIT " + vDocumento + ")", () =>
            {
                // If the number is already referred, vReferido keeps the fresh instance from
                // above, and the later visit jobs run against its values.
                if (vPlanear.VerificarPlanearVerificacion(3, vDocumento))
                    return "el documento ya está referido";
                // This assigns the captured local, not a copy. Correr runs each job synchronously
                // and in order, so the visit and listing jobs below see the inserted record.
                vReferido = vPlanear.InsertarPlanearVerificacion(new InformacionInexactosNuevoUGPP
                {
                    CodigoRegional = "05", IdTipoDocumento = 3, CodigoMunicipio = "001", IdTipoVerificacion = 2, NumeroIdentificacion = vDocumento,
                    RazonSocial = "COMERCIAL EJEMPLO " + vDocumento, Direccion = "CALLE 10 20 30", Telefono = "6045550000", CorreoElectronico = "contacto@ejemplo.test",
                    FechaAsignacion = DateTime.Today, IdAsesor = 101, UsuarioCreaServer = "coordinador1", FechaCreaServer = DateTime.Now
                });
                return "id " + vReferido.IdInformacionInexactosNuevoUGPP + ", fecha límite " + vReferido.FechaLimite.ToString("yyyy-MM-dd");
            });
            Correr("PlanearVerificacionCOM.ConsultarPlanearVerificacions", () => Texto(vPlanear.ConsultarPlanearVerificacions(DateTime.Today.Year, DateTime.Today.Month, null, vDocumento, null, null),
                x => x.NumeroIdentificacion + " " + x.RazonSocial + " " + x.NombreEstadoVerificacion + " " + x.Origen));

            var vProgramacion = new Clientes.ProgramacionVisitasCOM();
            // This picks the next weekday. Friday adds 3 and Saturday adds 2 to land on Monday.
            // Every other day, Sunday included, adds 1.
            DateTime vFechaVisita = DateTime.Today.AddDays(DateTime.Today.DayOfWeek == DayOfWeek.Friday ? 3 : DateTime.Today.DayOfWeek == DayOfWeek.Saturday ? 2 : 1);
            Correr("ProgramacionVisitasCOM.AgregarVisitas(" + vFechaVisita.ToString("yyyy-MM-dd") + ")", () => "id " + vProgramacion.AgregarVisitas<int>(new ProgramacionVisitaDTO
            {
                IdInformacionInexactoConsolidadoUGPP = vProgramacion.ValidarConsolidadoUgpp<int>(vReferido.IdInformacionInexactosNuevoUGPP), IdEvento = 1, IdAsesor = 101, CodigoAsesor = "asesor1",
                Fecha = vFechaVisita, HoraInicial = "08:00", HoraFinal = "09:00", Descripcion = "Visita de verificación", UsuarioCreaServer = "asesor1", FechaCreaServer = DateTime.Now
            }));
            // This filters by the business name inserted in this run, so only this run's visit is
            // listed out of the asesor's whole month.
            Correr("ProgramacionVisitasCOM.ConsultarVisitasRegistro", () => Texto(vProgramacion.ConsultarVisitasRegistro<ProgramacionVisitaDTO>("05", 101, vFechaVisita.Year, vFechaVisita.Month)
                .Where(x => x.RazonSocial == vReferido.RazonSocial).ToList(), x => x.IdProgramacionVisita + " " + x.Fecha.ToString("yyyy-MM-dd") + " " + x.HoraInicial + "-" + x.HoraFinal + " " + x.NombreAsesor));
            Correr("AsignacionCOM.ConsultarAsignaciones(05)", () => Texto(new Clientes.AsignacionCOM().ConsultarAsignaciones<AsignacionDTO>("05", null, null, null)
                .Where(x => x.NumeroIdentificacion == vDocumento).ToList(), x => x.NumeroIdentificacion + " " + x.Regional + " " + x.TipoVerificacion + " " + x.Estado + ", visita programada: " + x.VisitaPrograma));

            Correr("ParametricasCOM (002).GetRegionales", () => Texto(new Clientes.ParametricasCOM().GetRegionales(null), x => x.CODREG + " " + x.NOMREG));
            Correr("ParametricasCOM (002).ConsultarTiposDocumento", () => Texto(new Clientes.ParametricasCOM().ConsultarTiposDocumento(), x => x.IdTipoDocumento + " " + x.NombreTipoDocumento));

            var vVerificacion = new Clientes.VerificacionOnlineCOM();
            // This starts empty so the next job's First throws InvalidOperationException when the
            // query job failed or found nothing. Correr then prints that exception instead of
            // stopping the run.
            var vVerificaciones = new List<RazonSocialDTO>();
            Correr("VerificacionOnlineCOM.ConsultarVerificacion(05, " + vFechaVisita.ToString("yyyy-MM") + ")", () =>
            {
                vVerificaciones = vVerificacion.ConsultarVerificacion("05", vFechaVisita.Year, vFechaVisita.Month, null);
                return Texto(vVerificaciones.Where(x => x.NumeroDocumento == vDocumento).ToList(), x => x.NombreRazonSocial + " " + x.Fecha.ToString("yyyy-MM-dd") + " " + x.Estado) + " de " + vVerificaciones.Count;
            });
            Correr("VerificacionOnlineCOM.ConsultarNumeroVerificacion", () =>
            {
                RazonSocialDTO vVisita = vVerificaciones.First(x => x.NumeroDocumento == vDocumento);
                decimal vNumero = vVerificacion.ConsultarNumeroVerificacion(0, vVisita.IdProgramacionVisita);
                // The service answers 0 when the visit has no verification yet. Any other value is
                // printed with no decimals.
                return "programación " + vVisita.IdProgramacionVisita + ": " + (vNumero == 0 ? "sin número, la visita aún no tiene verificación" : vNumero.ToString("0"));
            });

            Correr("SincronizacionCOM.IsOnline", () => new Clientes.SincronizacionCOM().IsOnline().ToString());
            Correr("SincronizacionCOM.GetInfoTablaServerApi(TipoVerificacion)", () => Texto(new Clientes.SincronizacionCOM().GetInfoTablaServerApi<TipoVerificacion>("TipoVerificacion"), x => x.IdTipoVerificacion + " " + x.Nombre));
            Correr("ExpressCrossLayerCOMFactory.Create<ITiposDocumentosBLL>().ConsultarTiposDocumentos", () =>
                Texto(Clientes.ExpressCrossLayerCOMFactory.Create<ITiposDocumentosBLL>().ConsultarTiposDocumentos(), x => x.IdTipoDocumento + " " + x.NombreTipoDocumento));
        }

        /// <summary>
        /// Corre un trabajo y escribe lo que devolvió, o el mensaje con que falló.
        /// </summary>
        private static void Correr(string pTrabajo, Func<string> pTrabajoEjecutar)
        {
            try
            {
                // The job runs before anything is written, so a job that throws prints only the
                // catch line, never a partial result.
                Console.WriteLine(pTrabajo + ": " + pTrabajoEjecutar());
            }
            catch (Exception ex)
            {
                // Task.Result wraps failures in an AggregateException, and other layers may wrap
                // them further. GetBaseException reaches the innermost cause, so the printed line
                // names the real error type and message.
                Exception vCausa = ex.GetBaseException();
                Console.WriteLine(pTrabajo + ": " + vCausa.GetType().Name + ": " + vCausa.Message);
            }
        }

        private static string Texto<T>(List<T> pLista, Func<T, string> pTexto)
        {
            // The result is the count, then the entries in brackets, for example "2 [a; b]" or "0
            // []" for an empty list. A null list throws, and Correr reports it.
            return pLista.Count + " [" + string.Join("; ", pLista.Select(pTexto)) + "]";
        }

        /// <summary>
        /// Escribe un libro de Excel con una hoja y las filas dadas (los números como celdas numéricas) y lo abre.
        /// </summary>
        private static Stream Libro(string pNombre, params object[][] pFilas)
        {
            string vRuta = Path.Combine(vCarpeta, pNombre);
            IWorkbook vLibro = new XSSFWorkbook();
            ISheet vHoja = vLibro.CreateSheet("Hoja 1");
            for (int i = 0; i < pFilas.Length; i++)
            {
                // Row indexes are zero-based, so the first array is the header row. A row shorter
                // than the header simply has no cells past its last value.
                IRow vFila = vHoja.CreateRow(i);
                for (int j = 0; j < pFilas[i].Length; j++)
                {
                    if (pFilas[i][j] is string vTexto)
                        vFila.CreateCell(j).SetCellValue(vTexto);
                    else
                        vFila.CreateCell(j).SetCellValue(Convert.ToDouble(pFilas[i][j]));
                }
            }
            // The workbook is written and the file closed before reopening it. The returned stream
            // starts at position 0, and the caller owns it.
            using (var vArchivo = File.Create(vRuta))
            {
                vLibro.Write(vArchivo);
            }
            return File.OpenRead(vRuta);
        }
    }
}
