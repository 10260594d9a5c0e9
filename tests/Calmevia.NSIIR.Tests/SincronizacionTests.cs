/*
 * Tests of the synchronization endpoints. Each one needs its rows written directly through
 * RepositoryFactory into the fresh database that the surrounding Sitio created, so that the site's
 * HTTP calls can read them. To build them, call CrearNuevoReferido or CrearReferidoUGPP first,
 * which returns a consolidated row. Then pass that row to CrearVisita, which hangs a
 * ProgramacionVisita and a VisitaVerificacion on it. One test instead calls the service consumer
 * with no Sitio at all and requires every call to fail loudly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Entities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    public class SincronizacionTests
    {
        [Fact]
        public void ConsumidorNoDaUnaTablaVaciaCuandoElServidorFalla()
        {
            // Each call below asks for a table, filter or flow that cannot be served. The test
            // requires an exception every time, so a caller can never mistake a failure for an
            // empty result.
            Calmevia.NSIIR.Integrations.ServiceConsumer.IServiceConsumer.ISincronizacionSC vSC = new Calmevia.NSIIR.Integrations.ServiceConsumer.SincronizacionSC();
            Assert.ThrowsAny<Exception>(() => vSC.GetInfoTablaServerApi<TipoVerificacion>("NoExiste"));
            Assert.ThrowsAny<Exception>(() => vSC.ConsultarDescargaApi<List<ProgramacionVisita>>("NoExiste", 1));
            Assert.ThrowsAny<Exception>(() => vSC.ConsultarRazonSocial<Calmevia.NSIIR.Entity.Dtos.VerificacionRazonSocialDTO>(null));
            Assert.ThrowsAny<Exception>(() => vSC.CrearFujoDescarga(new Calmevia.NSIIR.Entity.Dtos.CrearFlujoDTO()));
        }

        [Fact]
        public void TestEIsOnlineResponden()
        {
            using (var vSitio = new Sitio())
            {
                // Test must answer 204 No Content. IsOnline is posted with a null body and must
                // still return JSON true.
                Assert.Equal(HttpStatusCode.NoContent, vSitio.Post("api/Sincronizacion/Test", new { }).StatusCode);
                Assert.True(vSitio.Post<bool>("api/Sincronizacion/IsOnline", null));
            }
        }

        [Fact]
        public void GetInfoTablaServerDevuelveLasFilasDeLaTablaNombrada()
        {
            using (var vSitio = new Sitio())
            {
                // The seed data holds exactly four TipoVerificacion rows, and one of them is named
                // "MOROSO".
                var vTipos = vSitio.Post<JArray>("api/Sincronizacion/GetInfoTablaServer", new { pNombreTabla = "TipoVerificacion" });
                Assert.Equal(4, vTipos.Count);
                Assert.Contains(vTipos, x => (string)x["Nombre"] == "MOROSO");

                // The untyped Post is used because Post<T> would throw. The test needs the 500
                // status and the server's error message in the body, which the error-detail policy
                // set in Sitio makes visible.
                var vError = vSitio.Post("api/Sincronizacion/GetInfoTablaServer", new { pNombreTabla = "NoExiste" });
                Assert.Equal(HttpStatusCode.InternalServerError, vError.StatusCode);
                Assert.Contains("La tabla NoExiste no existe", vError.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void ConsultarDescargaDevuelveLasFilasDelConsolidado()
        {
            using (var vSitio = new Sitio())
            {
                // Two visits are created on two separate consolidated rows. Only the first
                // consolidated id is queried, so the Single() assertion proves the rows are
                // filtered by that id.
                var vVisita = CrearVisita(CrearNuevoReferido("FERRETERIA EL TORNILLO SAS", "900555111"), 2026000123);
                CrearVisita(CrearNuevoReferido("PANADERIA LA ESPIGA", "800111222"), 2026000124);
                // The consolidated id is read back from the stored programming row. That also
                // confirms Create kept the link set by CrearVisita.
                var vIdConsolidado = RepositoryFactory.Instance.GetDefault<ProgramacionVisita>().Find(x => x.IdProgramacionVisita == vVisita.IdProgramacionVisita, false).IdInformacionInexactoConsolidadoUGPP;

                var vFilas = vSitio.Post<JArray>("api/Sincronizacion/ConsultarDescargaApi", new { pNombreTabla = "ProgramacionVisita", pIdConsolidado = vIdConsolidado });
                Assert.Equal(vVisita.IdProgramacionVisita, (int)vFilas.Single()["IdProgramacionVisita"]);

                // VisitaVerificacion has no consolidated-id column, so the call must fail with a
                // message naming the column instead of returning unfiltered rows.
                var vError = vSitio.Post("api/Sincronizacion/ConsultarDescargaApi", new { pNombreTabla = "VisitaVerificacion", pIdConsolidado = vIdConsolidado });
                Assert.Contains("La tabla VisitaVerificacion no tiene la columna IdInformacionInexactoConsolidadoUGPP", vError.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void ConsultarRazonSocialFiltraPorNumeroDocumentoYNombre()
        {
            using (var vSitio = new Sitio())
            {
                // One visit comes from a new referral (Origen 1) and the other from the three-row
                // chain (Origen 0). The response labels them "NUEVO REFERIDO" and "DORVENIA".
                var vNueva = CrearVisita(CrearNuevoReferido("FERRETERIA EL TORNILLO SAS", "900555111"), 2026000123);
                var vDorvenia = CrearVisita(CrearReferidoUGPP("PANADERIA LA ESPIGA", "800111222"), 2026000124);

                var vPorDocumento = vSitio.Post<JArray>("api/Sincronizacion/ConsultarRazonSocial", new { NumeroDocumento = "900555111" }).Single();
                Assert.Equal(vNueva.IdVisitaVerificacion, (int)vPorDocumento["IdVisitaVerificacion"]);
                Assert.Equal("NUEVO REFERIDO", (string)vPorDocumento["Origen"]);
                Assert.Equal("FERRETERIA EL TORNILLO SAS", (string)vPorDocumento["NombreRazonSocial"]);

                // The lower-case fragment "espiga" must find "PANADERIA LA ESPIGA". So the name
                // filter matches part of the name and ignores case.
                var vPorNombre = vSitio.Post<JArray>("api/Sincronizacion/ConsultarRazonSocial", new { NombreRazonSocial = "espiga" }).Single();
                Assert.Equal(vDorvenia.IdVisitaVerificacion, (int)vPorNombre["IdVisitaVerificacion"]);
                Assert.Equal("DORVENIA", (string)vPorNombre["Origen"]);
                Assert.Equal("800111222", (string)vPorNombre["NumeroDocumento"]);

                Assert.Equal(vDorvenia.IdVisitaVerificacion, (int)vSitio.Post<JArray>("api/Sincronizacion/ConsultarRazonSocial", new { NumeroVerificacion = 2026000124 }).Single()["IdVisitaVerificacion"]);
                // With no filter fields at all, both visits created above come back.
                Assert.Equal(2, vSitio.Post<JArray>("api/Sincronizacion/ConsultarRazonSocial", new { }).Count);
            }
        }

        [Fact]
        public void CrearFujoDescargaDejaUnFlujoPorVerificacionConSusEstados()
        {
            using (var vSitio = new Sitio())
            {
                var vVisita = CrearVisita(CrearNuevoReferido("FERRETERIA EL TORNILLO SAS", "900555111"), 2026000123);
                // The anonymous object carries the VerificacionRazonSocialDTO fields the endpoint
                // reads, and the JSON binder matches them by name.
                var vVerificacion = new { vVisita.IdVisitaVerificacion, IdUsuarioCrea = 101, UsuarioCrea = "laura" };
                var vArchivos = new[] { new { Entidad = "VisitaVerificacion", RutaArchivo = "/tmp/d", NombreArchivo = "visita.json" }, new { Entidad = "ProgramacionVisita", RutaArchivo = "/tmp/d", NombreArchivo = "prog.json" } };

                // The first call, Accion 0, creates the flow and returns its id as a string.
                // Repeating the call with Accion 1 for the same verification must return the same
                // id, so a verification has a single flow.
                var vId = vSitio.Post<string>("api/Sincronizacion/CrearFujoDescarga", new { EntidadArchivo = vArchivos, VerificacionRazonSocialDTO = vVerificacion, Accion = 0 });
                Assert.Equal(vId, vSitio.Post<string>("api/Sincronizacion/CrearFujoDescarga", new { EntidadArchivo = vArchivos.Take(1), VerificacionRazonSocialDTO = vVerificacion, Accion = 1 }));
                vSitio.Post<string>("api/Sincronizacion/CrearFujoDescarga", new { EntidadArchivo = new object[0], VerificacionRazonSocialDTO = vVerificacion, Accion = 12 }); // PagosRazonSocial: no es la de exceptuar

                // Single() fails if any call added a second flow row.
                var vFlujo = RepositoryFactory.Instance.GetDefault<EstadoFlujoDescarga>().FindBy(null, null, "", false).Single();
                Assert.Equal(vId, vFlujo.IdEstadoFlujoDescarga.ToString());
                Assert.Equal(vVisita.IdVisitaVerificacion, vFlujo.IdVisitaVerificacion);
                // After the Accion 0 and Accion 1 calls, both state columns hold 1, while
                // Exceptuar stays null after the Accion 12 call.
                Assert.Equal((short)1, vFlujo.EstadoDatosBasico);
                Assert.Equal((short)1, vFlujo.EstadoFactorBalance);
                Assert.Null(vFlujo.Exceptuar);
                Assert.Equal("laura", vFlujo.UsuarioModifica);
                var vEstados = RepositoryFactory.Instance.GetDefault<EstadoProcesoSincronizacion>().FindBy(null, null, "", false).ToList();
                // One status row is written per file sent. The first call adds visita.json and
                // prog.json, the second adds visita.json again, and the third adds nothing because
                // its file list is empty.
                Assert.Equal(new[] { "visita.json", "prog.json", "visita.json" }, vEstados.Select(x => x.NombreArchivoProcesado));
                Assert.All(vEstados, x => Assert.Equal(1, x.IdTipoEstadoProcesoSincronizacion));
            }
        }

        [Fact]
        public void UltimaSincronizacionParametricaSeGuardaYSeLee()
        {
            using (var vSitio = new Sitio())
            {
                var vTabla = new { pNombreTablaParametrica = "TipoVerificacion" };
                // Before anything has been saved, the endpoint returns an empty string rather than
                // null.
                Assert.Equal(string.Empty, vSitio.Post<string>("api/Sincronizacion/ConsultarSincronizacionParametricaApi", vTabla));

                // Saving returns the current time as text, and reading it back must give exactly
                // the same string.
                var vFecha = vSitio.Post<string>("api/Sincronizacion/GuardartUltimaSincronizacionParametricaApi", vTabla);
                Assert.True((DateTime.Now - DateTime.Parse(vFecha)).TotalMinutes < 1);
                Assert.Equal(vFecha, vSitio.Post<string>("api/Sincronizacion/ConsultarSincronizacionParametricaApi", vTabla));

                // A second save for the same table must update the existing row, so the table
                // still holds exactly one row.
                vSitio.Post<string>("api/Sincronizacion/GuardartUltimaSincronizacionParametricaApi", vTabla);
                Assert.Single(RepositoryFactory.Instance.GetDefault<SincronizacionParametrica>().FindBy(null, null, "", false));
            }
        }

        /// <summary>Un nuevo referido y su consolidado, como los escribe PlanearVerificacionBLL.InsertarPlanearVerificacion.</summary>
        private static InformacionInexactoConsolidadoUGPP CrearNuevoReferido(string pRazonSocial, string pDocumento)
        {
            // Create is relied on to fill the new row's identity key, because the consolidated row
            // below reads IdInformacionInexactosNuevoUGPP right after it.
            var vReferido = new InformacionInexactosNuevoUGPP
            {
                CodigoRegional = "05", IdTipoDocumento = 3, CodigoMunicipio = "05001", IdTipoVerificacion = 2, IdTiempoAsignacionVerificacionVisita = 2, IdEstadoVerificacion = 1,
                NumeroIdentificacion = pDocumento, RazonSocial = pRazonSocial, Direccion = "CALLE 10", Telefono = "6045551234", CorreoElectronico = "a@b.co",
                FechaLimite = DateTime.Today.AddDays(30), FechaAsignacion = DateTime.Today, UsuarioCreaServer = "laura", FechaCreaServer = DateTime.Now, IdAsesor = 101
            };
            RepositoryFactory.Instance.GetDefault<InformacionInexactosNuevoUGPP>().Create(vReferido);
            // Origen 1 ties this consolidated row to the new-referral table. ConsultarRazonSocial
            // reports it as "NUEVO REFERIDO".
            var vConsolidado = new InformacionInexactoConsolidadoUGPP { Origen = 1, IdInformacionInexactosNuevoUGPP = vReferido.IdInformacionInexactosNuevoUGPP, UsuarioCreaServer = "laura", FechaCreaServer = DateTime.Now };
            RepositoryFactory.Instance.GetDefault<InformacionInexactoConsolidadoUGPP>().Create(vConsolidado);
            return vConsolidado;
        }

        /// <summary>Un referido de la UGPP y su consolidado, como los escribe PlanearVerificacionBLL.InsertarInformacionInexactos.</summary>
        private static InformacionInexactoConsolidadoUGPP CrearReferidoUGPP(string pRazonSocial, string pDocumento)
        {
            // The chain runs InformacionInexactosUGPP, then InformacionInexactos, then the
            // consolidated row. Each step reads the key that the previous Create filled.
            var vUGPP = new InformacionInexactosUGPP { NumeroDocumento = pDocumento, RazonSocialAportante = pRazonSocial, CodigoDepartamento = "05", CodigoTipoDocumento = "NI" };
            RepositoryFactory.Instance.GetDefault<InformacionInexactosUGPP>().Create(vUGPP);
            var vInexactos = new InformacionInexactos { IdInformacionInexactosUGPP = vUGPP.IdInformacionInexactosUGPP, IdTiempoAsignacionVerificacionVisita = 1, FechaLimite = DateTime.Today.AddDays(15), FechaAsignacion = DateTime.Today, UsuarioCreaServer = "laura", FechaCreaServer = DateTime.Now, IdAsesor = 101 };
            RepositoryFactory.Instance.GetDefault<InformacionInexactos>().Create(vInexactos);
            // Origen 0 links through IdInformacionInexactos instead of the new-referral id.
            var vConsolidado = new InformacionInexactoConsolidadoUGPP { Origen = 0, IdInformacionInexactos = vInexactos.IdInformacionInexactos, UsuarioCreaServer = "laura", FechaCreaServer = DateTime.Now };
            RepositoryFactory.Instance.GetDefault<InformacionInexactoConsolidadoUGPP>().Create(vConsolidado);
            return vConsolidado;
        }

        /// <summary>La programación del consolidado (como ProgramacionVisitasBLL.GuardaVisitas) y su visita de verificación.</summary>
        private static VisitaVerificacion CrearVisita(InformacionInexactoConsolidadoUGPP pConsolidado, decimal pNumero)
        {
            // The programming row points at the consolidated row, which is what lets
            // ConsultarDescargaApi filter by consolidated id.
            var vProgramacion = new ProgramacionVisita
            {
                IdInformacionInexactoConsolidadoUGPP = pConsolidado.IdInformacionInexactoConsolidadoUGPP, IdEvento = 1, IdAsesor = 101, CodigoAsesor = "laura", Fecha = DateTime.Today,
                HoraInicial = TimeSpan.FromHours(9), HoraFinal = TimeSpan.FromHours(11), Descripcion = "Visita", UsuarioCreaServer = "laura", FechaCreaServer = DateTime.Now
            };
            RepositoryFactory.Instance.GetDefault<ProgramacionVisita>().Create(vProgramacion);
            // pNumero becomes NumeroVerificacion, the value that ConsultarRazonSocial filters on
            // when given NumeroVerificacion.
            var vVisita = new VisitaVerificacion
            {
                IdProgramacionVisita = vProgramacion.IdProgramacionVisita, IdTipoVerificacion = 2, IdEstadoVisita = 4, NumeroVerificacion = pNumero, NombreTipoVerificacion = "MOROSO",
                FechaVerificacion = DateTime.Today, UsuarioCreaServer = "laura", FechaCreaServer = DateTime.Now
            };
            RepositoryFactory.Instance.GetDefault<VisitaVerificacion>().Create(vVisita);
            return vVisita;
        }
    }
}
