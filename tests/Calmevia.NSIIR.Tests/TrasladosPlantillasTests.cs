/*
 * Tests for transfers, excepted companies, templates, labels, communication texts, audit and
 * stored-user login, called through routes of the form "api/biz/{interface}/{method}". The JSON
 * body keys name the method parameters. Some rows are written or read directly through UnitOfWork
 * on the same fresh database the Sitio created.
 */
using System.Collections.Generic;
using System.Linq;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    /// <summary>Traslados, razones sociales exceptuadas, plantillas, etiquetas, textos, tipos, auditoría e ingreso sin conexión por la pasarela.</summary>
    public class TrasladosPlantillasTests
    {
        [Fact]
        public void TrasladoPendienteSeAutorizaYCierraLaVisita()
        {
            using (var vSitio = new Sitio())
            {
                // The visit is written directly with state 1, so the transfer has a visit to act
                // on.
                var vVisita = new VisitaVerificacion { IdProgramacionVisita = 1, IdTipoVerificacion = 2, IdEstadoVisita = 1, IdTipoCancelacion = 1, NumeroVerificacion = 1, FechaVerificacion = System.DateTime.Today, UsuarioCreaServer = "asesor1" };
                new UnitOfWork().VisitaVerificacionRepository.Create(vVisita);

                // The transfer moves the company from regional "05" to regional "11".
                var vTraslado = vSitio.Post<Traslado>("api/biz/ITrasladoBLL/Trasladar", new { pTraslado = new { RazonSocialDocumento = "800000001", RazonSocialNombre = "RS", CodigoRegional = "11", CodigoRegionalOrigen = "05", vVisita.IdVisitaVerificacion } });
                // The pending list is taken before authorizing and checked afterwards. It must
                // hold only this transfer, while regional "08" sees none.
                var vPendientes = vSitio.Post<List<Traslado>>("api/biz/ITrasladoBLL/GetPorAutorizar", new { pCodigoRegional = "11" });
                Assert.Empty(vSitio.Post<List<Traslado>>("api/biz/ITrasladoBLL/GetPorAutorizar", new { pCodigoRegional = "08" }));
                Assert.True(vSitio.Post<Traslado>("api/biz/ITrasladoBLL/Autorizar", new { pIdTraslado = vTraslado.IdTraslado }).Autorizado);

                Assert.Equal(vTraslado.IdTraslado, Assert.Single(vPendientes).IdTraslado);
                // Once authorized, the transfer is no longer pending and is marked authorized when
                // searched by document.
                Assert.Empty(vSitio.Post<List<Traslado>>("api/biz/ITrasladoBLL/GetPorAutorizar", new { pCodigoRegional = "11" }));
                Assert.True(vSitio.Post<Traslado>("api/biz/ITrasladoBLL/FindByDocumentoIdentificacion", new { pDocumentoIdentificacion = "800000001" }).Autorizado);
                // Authorizing must move the stored visit from state 1 to state 6.
                Assert.Equal(6, new UnitOfWork().VisitaVerificacionRepository.Find(x => x.IdVisitaVerificacion == vVisita.IdVisitaVerificacion, false).IdEstadoVisita);
            }
        }

        [Fact]
        public void ExcepcionCreadaSeConsultaPorSuDocumento()
        {
            using (var vSitio = new Sitio())
            {
                // The dates travel as strings and are parsed into the entity when the server reads
                // the body.
                var vId = vSitio.Post<int>("api/biz/IExceptuarRazonSocialBLL/CrearERS", new { pERS = new { NumeroRadicado = "R-1", FechaOficio = "2026-03-01", ObservacionExceptuar = "Exonerada", DocumentoRevisado = "Oficio", NumeroDocumentoExoneracion = "800000001", Estado = true, UsuarioCreaServer = "coordinador1", FechaCreaServer = "2026-03-01" } });

                var vERS = vSitio.Post<ExceptuarRazonSocial>("api/biz/IExceptuarRazonSocialBLL/ConsultarERS", new { pNumeroDocumentoExoneracion = "800000001" });

                Assert.True(vId > 0);
                // Comparing two arrays checks the returned id and the radicado number in a single
                // assertion.
                Assert.Equal(new object[] { vId, "R-1" }, new object[] { vERS.IdExceptuarRazonSocial, vERS.NumeroRadicado });
            }
        }

        [Fact]
        public void PlantillaSeCreaPorSeccionesYSeLee()
        {
            using (var vSitio = new Sitio())
            {
                const string RUTA = "api/biz/IParametricaPlantillaActasyDocumentosVerificacionBLL/";
                foreach (var vSeccion in new[] { 1, 2 })
                {
                    // Each call saves one section of document 7 and must return a positive id.
                    Assert.True(vSitio.Post<int>(RUTA + "CrearPADV", new { pA = new { IdTipoVerificacion = 2, IdSeccion = vSeccion, Estado = true, IdDocumento = 7, Contenido = "S" + vSeccion, UsuarioCrea = "admin" } }) > 0);
                }

                var vDetalle = vSitio.Post<List<PlantillaReporte>>(RUTA + "DetallePADV", new { pId = 7 });
                // A null document filter with only the active flag set must return a single
                // template entry, the one for document 7.
                var vConsulta = vSitio.Post<List<PlantillaReporte>>(RUTA + "ConsultaPADV", new { pNombreDocumento = (int?)null, pEstadoTodos = false, pEstadoInactivos = false, pEstadoActivos = true });

                Assert.Equal(new[] { "S1", "S2" }, vDetalle.Select(x => x.Contenido));
                Assert.Equal(7, Assert.Single(vConsulta).IdDocumento);
                // Neither count comes from rows inserted here, so both come from the schema and
                // seed data of the fresh database.
                Assert.Equal(2, vSitio.Post<List<PlantillaReporte>>("api/biz/IExceptuarRazonSocialBLL/ObtieneSeciones", new { }).Count);
                Assert.Equal(4, vSitio.Post<List<PlantillaReporteSeccion>>(RUTA + "ObtieneSecionesPADV", new { }).Count);
            }
        }

        [Fact]
        public void EtiquetaGuardadaSeListaPorTipoYSeModificaAlGuardarlaOtraVez()
        {
            using (var vSitio = new Sitio())
            {
                const string RUTA = "api/biz/IEtiquetaPlantillaBLL/";
                // The first save creates the label and returns it with its id. Saving that same
                // object again must change the stored label instead of adding a new one.
                var vEtiqueta = vSitio.Post<EtiquetaPlantilla>(RUTA + "GuardarEtiquetaPlantilla", new { pEtiquetaPlantilla = new { IdTipoVerificacion = 3, Etiqueta = "{{Nit}}", Descripcion = "NIT", Estado = true, IdUsuarioCrea = 1, UsuarioCrea = "admin", FechaCrea = "2026-03-01" } });
                vEtiqueta.Descripcion = "NIT del aportante";
                vSitio.Post<EtiquetaPlantilla>(RUTA + "GuardarEtiquetaPlantilla", new { pEtiquetaPlantilla = vEtiqueta });

                var vEtiquetas = vSitio.Post<List<EtiquetaPlantilla>>(RUTA + "FindBy", new { pId = 3, pEstado = true });

                Assert.Equal("NIT del aportante", Assert.Single(vEtiquetas).Descripcion);
                // Verification type 2 has no labels even with a null state filter.
                Assert.Empty(vSitio.Post<List<EtiquetaPlantilla>>(RUTA + "FindBy", new { pId = 2, pEstado = (bool?)null }));
                // The other business interface's ObtenerEtiquetas must see the one label saved
                // above.
                Assert.Single(vSitio.Post<List<EtiquetaPlantilla>>("api/biz/IExceptuarRazonSocialBLL/ObtenerEtiquetas", new { }));
            }
        }

        [Fact]
        public void TextoInsertadoSeListaPorTipoDeVerificacion()
        {
            using (var vSitio = new Sitio())
            {
                const string RUTA = "api/biz/ITextoComunicacionAportanteBLL/";
                // The text is saved as inactive, so only the inactive-only filter below should
                // return it.
                vSitio.Post<TextoComunicacionAportante>(RUTA + "InsertarTextoComunicacionAportante", new { pInformacion = new { IdTipoVerificacion = 4, DescripcionComunicacion = "Texto nuevo", Estado = false, UsuarioCrea = "admin" } });

                var vTextos = vSitio.Post<List<TextoComunicacionAportanteDTO>>(RUTA + "ConsultarTextoComunicacionAportante", new { pIdTipoVerificacion = 4, pEstadoTodos = false, pEstadoInactivos = true, pEstadoActivos = false });

                // The result joins the description, the type name for type 4 and the state text.
                // For example, it must read "Texto nuevo OMISO Inactivo".
                Assert.Equal("Texto nuevo OMISO Inactivo", string.Join(" ", Assert.Single(vTextos).DescripcionComunicacion, vTextos[0].TipoVerificacion, vTextos[0].EstadoCadena));
            }
        }

        [Fact]
        public void AuditoriaQuedaRegistrada()
        {
            using (var vSitio = new Sitio())
            {
                vSitio.Post("api/biz/IAuditoriaBLL/Log", new { pAuditoria = new { Aplicacion = "NSIIR", TipoAuditoria = "INS", Usuario = "admin", Contenido = "traslado 1" } });

                // Reading the table back directly confirms that the posted entry was stored
                // exactly once.
                Assert.Equal("traslado 1", Assert.Single(new UnitOfWork().AuditoriaRepository.FindBy().ToList()).Contenido);
            }
        }

        [Fact]
        public void IngresoSinConexionDevuelveElUsuarioGuardado()
        {
            using (var vSitio = new Sitio())
            {
                // A JObject is used so the nested Aspnet_Membership array can be read without a
                // matching type.
                var vUsuario = vSitio.Post<JObject>("api/biz/IAccountBLL/Login", new { pUser = "asesor1", pPassword = "Asesor1*", pCodAplicacion = 1 });

                Assert.Equal("LAURA|05|asesor1", string.Join("|", vUsuario["Nombre"], vUsuario["CodigoRegional"], vUsuario["Aspnet_Membership"][0]["Login"]));
                // An unknown user gets a success reply whose Nombre is null, not an error.
                Assert.Null((string)vSitio.Post<JObject>("api/biz/IAccountBLL/Login", new { pUser = "nadie", pPassword = "x", pCodAplicacion = 1 })["Nombre"]);
            }
        }
    }
}
