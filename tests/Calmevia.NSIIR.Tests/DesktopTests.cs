/*
 * Exercises the offline desktop round trip through a Sitio's endpoints: visits are scheduled, then
 * a password-protected zip is downloaded and extracted. The zip holds a user database, templates
 * and one SQLite database per visit; one of those databases is edited locally and uploaded back.
 * Programar builds each scheduled visit through the online endpoints and Bases stores one payroll
 * base. Descargar and Subir wrap the package endpoints, and Escalar reads or writes the extracted
 * SQLite files directly. Each test creates its own Sitio and does all its work inside that using
 * block. The second test checks that an upload is refused once the visit's liquidation is closed.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Ionic.Zip;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    /// <summary>
    /// Paquete sin conexion de la aplicacion de escritorio por la pasarela Express: descarga de la base de las visitas
    /// programadas y subida de la base trabajada.
    /// </summary>
    public class DesktopTests
    {
        /// <summary>
        /// Prefix of the desktop business endpoints; each package call appends the method name to
        /// it.
        /// </summary>
        private const string RUTA = "api/biz/IDesktopBLL/";
        /// <summary>
        /// Sent as pUsr when downloading; its Login and IdUsuario, joined by a space, are what
        /// usr.db must return, and its Clave matches the password Descargar sets on the zip.
        /// </summary>
        private static readonly object USUARIO = new { IdUsuario = 101, Nombre = "LAURA", Apellido = "GOMEZ", NumeroDocumento = "43000101", NombreRegional = "ANTIOQUIA", CodigoRegional = "05", Login = "LGOMEZ", Clave = "secreta" };

        [Fact]
        public void BaseDeLasVisitasSeDescargaYSeSubeModificada()
        {
            using (var vSitio = new Sitio())
            {
                // Two NITs give two scheduled visits for regional 05 and user 101, the pair
                // GetVisitasProgramadas must return in this order.
                Programar(vSitio, "900777111");
                Programar(vSitio, "900777222");
                var vVisitas = vSitio.Post<List<VisitaVerificacionItemDTO>>(RUTA + "GetVisitasProgramadas", new { pIdRegional = "05", pIdUsuario = 101 });
                Assert.Equal(new[] { "900777111", "900777222" }, vVisitas.Select(x => x.Nit));
                int vId = vVisitas[0].IdVisitaVerificacion;
                // Only the first visit gets a payroll base, 3,000,000, which its downloaded
                // database must carry.
                Bases(vSitio, vId, 3000000);

                // Both programaciones are requested in one package; the returned folder holds
                // usr.db, the plantillas folder and one database per visit.
                var vCarpeta = Descargar(vSitio, vVisitas.Select(x => x.IdProgramacionVisita).ToArray());
                Assert.Equal("LGOMEZ 101", Escalar(Path.Combine(vCarpeta, "usr.db"), "select Login || ' ' || IdUsuario from UsuarioDesktop"));
                Assert.True(File.Exists(Path.Combine(vCarpeta, "plantillas", "inexactos.tmpl")));
                // Each visit database is named with the visit's NumeroVerifStr, an underscore and
                // more text; Single fails if zero or several files match.
                var vBases = Directory.GetFiles(vCarpeta, vVisitas[0].NumeroVerifStr + "_*.db").Single();
                // The "2*.db" pattern matches the two visit databases but not usr.db, so the count
                // is one file per requested programación.
                Assert.Equal(2, Directory.GetFiles(vCarpeta, "2*.db").Length);
                // El nombre del archivo se lee de vuelta con la razón social entera
                Assert.Equal("COMERCIAL_900777111 SAS", VisitaVerificacionItemDTO.FromFileName(Path.GetFileName(vBases)).RazonSocial);
                // The visit database is scoped to its visit: its VisitaVerificacion row holds the
                // online id, and its BasesSalarialesNomina holds the value stored by Bases.
                Assert.Equal(vId.ToString(), Escalar(vBases, "select IdVisitaVerificacion from VisitaVerificacion"));
                Assert.Equal("3000000", Escalar(vBases, "select Valor from BasesSalarialesNomina"));
                // Lookup tables such as TiposDocumentos travel in the package too; a count of "0"
                // would mean an empty catalog.
                Assert.NotEqual("0", Escalar(vBases, "select count(*) from TiposDocumentos"));
                // Downloading marks each requested visit as downloaded on the server.
                Assert.All(vVisitas, x => Assert.True(Descargada(vSitio, x.IdVisitaVerificacion)));

                // Edits the extracted file in place; for an update Escalar returns an empty
                // string, which is ignored here.
                Escalar(vBases, "update BasesSalarialesNomina set Valor = 4200000");
                // The upload answers with the names of the files it accepted, here just the edited
                // database.
                Assert.Equal(new[] { Path.GetFileName(vBases) }, Subir(vSitio, vBases));
                Assert.Equal(4200000m, Resultados(vSitio, vId).Single().Valor);
                // Accepting the upload clears the downloaded mark of that visit only; the second
                // visit, never uploaded, stays marked.
                Assert.False(Descargada(vSitio, vId));
                Assert.True(Descargada(vSitio, vVisitas[1].IdVisitaVerificacion));
            }
        }

        [Fact]
        public void LiquidacionCerradaNoSeSobrescribeNiSeOfrece()
        {
            using (var vSitio = new Sitio())
            {
                Programar(vSitio, "900777111");
                var vVisita = vSitio.Post<List<VisitaVerificacionItemDTO>>(RUTA + "GetVisitasProgramadas", new { pIdRegional = "05", pIdUsuario = 101 }).Single();
                Bases(vSitio, vVisita.IdVisitaVerificacion, 3000000);
                // The only "2*.db" file is the one visit database, since a single programación was
                // requested.
                var vBases = Directory.GetFiles(Descargar(vSitio, new[] { vVisita.IdProgramacionVisita }), "2*.db").Single();
                Escalar(vBases, "update BasesSalarialesNomina set Valor = 4200000");

                // Stores a loaded monthly total for the same visit so the liquidation calculated
                // next has a base month.
                Assert.True(vSitio.Post<bool>("api/biz/IFactoresNominaBLL/GuardarTotales", new { pList = new[] { new { IdVisitaVerificacion = vVisita.IdVisitaVerificacion, IdFactoresBasesSalarialesNomina = 1, Anio = 2025, Mes = 1, Fecha = new DateTime(2025, 1, 1), Valor = 3000000m, Cargado = true, UsuarioCreaServer = "lgomez", FechaCreaServer = DateTime.Now } } }));
                int vIdLiquidacion = vSitio.Post<int>("api/biz/ILiquidacionBLL/CalcularLiquidacion", new { pIdVisitaVerificacion = vVisita.IdVisitaVerificacion, pDesde = new DateTime(2025, 1, 1), pHasta = new DateTime(2025, 1, 1), pUsuario = new { Nombre = "LAURA", Apellido = "GOMEZ", NombreRegional = "ANTIOQUIA", NumeroDocumento = "43000101", Aspnet_Membership = new[] { new { Login = "lgomez" } } }, pLey1429 = false, coordinadorNombre = "PEDRO RIOS", coordinadorCargo = "Coordinador", coordinadorNumeroDocumento = "70000200" });
                // pProps names Estado as the property to change, setting the liquidation to
                // CERRADA.
                vSitio.Post<int>("api/biz/ILiquidacionBLL/UpdateDatosLiquidacion", new { pLiquidacion = new { IdLiquidacion = vIdLiquidacion, Estado = "CERRADA", Detalles = new object[0] }, pProps = new[] { "Estado" } });

                // With the liquidation closed the upload accepts nothing, so the 4,200,000 edited
                // locally never reaches the server and the base stays at 3,000,000.
                Assert.Empty(Subir(vSitio, vBases));
                Assert.Equal(3000000m, Resultados(vSitio, vVisita.IdVisitaVerificacion).Single().Valor);
                // The refusal reason is read from the log endpoint; pMax of 20000 asks for enough
                // of the log to include it.
                Assert.Contains("La liquidación se encuentra cerrada", vSitio.Cliente.GetAsync("api/Log?pMax=20000").Result.Content.ReadAsStringAsync().Result);
                // A visit whose liquidation is closed is no longer offered for download.
                Assert.Empty(vSitio.Post<List<VisitaVerificacionItemDTO>>(RUTA + "GetVisitasProgramadas", new { pIdRegional = "05", pIdUsuario = 101 }));
            }
        }

        /// <summary>Un referido planeado, su visita programada para hoy y su verificacion con los datos basicos online.</summary>
        private static void Programar(Sitio pSitio, string pDocumento)
        {
            // Each endpoint returns the id the next one needs, so the calls must run in this
            // order: referido, consolidado, programación, then online basic data.
            var vReferido = pSitio.Post<InformacionInexactosNuevoUGPP>("api/PlanearVerificacion/InsertarPlanearVerificacion", new
            {
                CodigoRegional = "05", IdTipoDocumento = 3, CodigoMunicipio = "001", IdTipoVerificacion = 2, NumeroIdentificacion = pDocumento, RazonSocial = "COMERCIAL_" + pDocumento + " SAS",
                Direccion = "CALLE 10 20 30", Telefono = "6045550000", CorreoElectronico = "c@x.test", FechaAsignacion = DateTime.Today, IdAsesor = 101, UsuarioCreaServer = "coordinador1", FechaCreaServer = DateTime.Today
            });
            int vIdConsolidado = pSitio.Post<int>("api/ProgramacionVisitas/ValidarConsolidadoUgpp", new { pIdRazon = vReferido.IdInformacionInexactosNuevoUGPP });
            // Schedules the visit for today for asesor 101, the same user the tests later pass as
            // pIdUsuario.
            int vIdProgramacion = pSitio.Post<int>("api/ProgramacionVisitas/GuardaVisitas", new ProgramacionVisitaDTO
            {
                IdInformacionInexactoConsolidadoUGPP = vIdConsolidado, IdEvento = 1, IdAsesor = 101, CodigoAsesor = "lgomez", Fecha = DateTime.Today, HoraInicial = "08:00", HoraFinal = "10:00",
                Descripcion = "Visita", UsuarioCreaServer = "lgomez", FechaCreaServer = DateTime.Today
            });
            // Creates the verification tied to the programación; this is the visit
            // GetVisitasProgramadas lists.
            pSitio.Post<object>("api/VerificacionOnline/CrearDatosBasicosOnlineNuevoReferido", new
            {
                IdInformacionInexactoConsolidadoUGPP = vIdConsolidado, Origen = 1,
                InformacionInexactosNuevoUGPP = new { vReferido.IdInformacionInexactosNuevoUGPP, IdTipoVerificacion = 2, NombreRepresentanteLegal = "JUAN PEREZ" },
                DatosAdicionalesRazonSocial = new { NumeroEmpleados = 25, Cargo = "GERENTE", FechaCamaraComercio = new DateTime(2015, 3, 1), ArchivoDatosAdicionalesRazonSocial = new object[0] },
                ProgramacionVisita = new { IdProgramacionVisita = vIdProgramacion },
                UsuarioCreaServer = "lgomez", FechaCreaServer = DateTime.Now, UsuarioModificaServer = "lgomez"
            });
        }

        private static void Bases(Sitio pSitio, int pIdVisita, decimal pValor)
        {
            // Guardar returns the number of rows saved, one here; the base is for year 2025, month
            // 1, the period Resultados reads.
            Assert.Equal(1, pSitio.Post<int>("api/biz/IFactoresNominaBLL/Guardar", new { pList = new[] { new { IdVisitaVerificacion = pIdVisita, IdFactoresBasesSalarialesNomina = 1, TipoIdentificacion = "CC", NumeroIdentificacion = "1017001", NombresApellidos = "EMPLEADO 1017001", Anio = 2025, Mes = 1, Valor = pValor, UsuarioCreaServer = "lgomez", FechaCreaServer = DateTime.Now } } }));
        }

        private static List<BasesSalarialesNomina> Resultados(Sitio pSitio, int pIdVisita)
        {
            // Reads the results of year 2025, month 1 with an SMMLV of 1,300,000 and no exemption,
            // the period Bases writes to.
            return pSitio.Post<List<BasesSalarialesNomina>>("api/biz/IFactoresNominaBLL/GetResultados", new { pIdVisita, pAnio = 2025, pMes = 1, pExonerado = false, pSmmlv = 1300000 });
        }

        private static bool Descargada(Sitio pSitio, int pIdVisita)
        {
            return pSitio.Post<bool>("api/biz/IProgramacionVisitasBLL/EsVisitaDescargada", new { pIdVisitaVerificacion = pIdVisita });
        }

        /// <summary>El paquete de las programaciones, cifrado con la clave del usuario, descomprimido en la carpeta del sitio de prueba.</summary>
        private static string Descargar(Sitio pSitio, int[] pIdsProg)
        {
            var vCarpeta = Path.Combine(pSitio.Carpeta, "paquete");
            using (var vZip = ZipFile.Read(new MemoryStream(pSitio.Post<byte[]>(RUTA + "Database", new { pIdsProg, pUsr = USUARIO }))))
            {
                // Every file entry must already be encrypted before the password is set; directory
                // entries carry no data and are skipped.
                Assert.All(vZip.Entries.Where(x => !x.IsDirectory), x => Assert.True(x.UsesEncryption));
                vZip.Password = "secreta";
                // Extracts into the "paquete" folder under the site folder, which Descargar
                // returns.
                vZip.ExtractAll(vCarpeta);
            }
            return vCarpeta;
        }

        private static string[] Subir(Sitio pSitio, string pBase)
        {
            using (var vZip = new ZipFile())
            using (var vStream = new MemoryStream())
            {
                // An empty directory path puts the database at the root of the archive under its
                // own file name.
                vZip.AddFile(pBase, "");
                vZip.Save(vStream);
                // The zip is saved into memory and sent as bytes together with the login and user
                // id of the downloading user.
                return pSitio.Post<string[]>(RUTA + "PostUpdateDatabase", new { pArchivo = vStream.ToArray(), pLogin = "LGOMEZ", pIdUsuario = 101 });
            }
        }

        private static string Escalar(string pBase, string pSql)
        {
            using (var vCon = new SQLiteConnection("Data Source=" + pBase))
            using (var vCmd = new SQLiteCommand(pSql, vCon))
            {
                vCon.Open();
                // Convert.ToString maps a null scalar, as returned for an update, to an empty
                // string.
                return Convert.ToString(vCmd.ExecuteScalar());
            }
        }
    }
}
