/*
 * Integration tests for the VerificacionOnline API, each run inside a disposable Sitio through
 * which payloads are posted and answers are read back as JObject, JArray or decimal.
 * NuevoReferidoConVisita seeds a referral, its advisor history, its consolidated record and a
 * visit scheduled for today directly through the repositories. The tests then post data built by
 * DatosBasicos or Cancelacion and check both the answers and the stored rows. Most tests call
 * CrearDatosBasicosOnlineNuevoReferido first and then look up the visit verification that call is
 * expected to create, using the scheduling id. Numero rebuilds the verification number expected
 * for a regional and consecutive.
 */
using System;
using System.Linq;
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Entities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    public class VerificacionOnlineTests
    {
        /// <summary>
        /// Prefix of every route; each action name is appended to it.
        /// </summary>
        private const string RUTA = "api/VerificacionOnline/";

        [Fact]
        public void VerificacionesDelMesDeLaRegional()
        {
            using (var vSitio = new Sitio())
            {
                // Two referrals in different regionals; the query for regional "05" must return
                // exactly one row, as Single enforces.
                var vRazon = NuevoReferidoConVisita("05", "FERRETERIA EL TORNILLO SAS");
                NuevoReferidoConVisita("11", "PANADERIA LA ESPIGA LTDA");

                // Year and month come from today because the seeded visit is scheduled for today;
                // the date and user parameters are passed empty.
                var vLista = vSitio.Post<JArray>(RUTA + "ConsultarVerificacion", new { pIdAnio = DateTime.Today.Year, pIdMes = DateTime.Today.Month, pRegional = "05", pFecha = (DateTime?)null, pIdUsuario = 0 });

                var vVerificacion = (JObject)vLista.Single();
                Assert.Equal("FERRETERIA EL TORNILLO SAS", (string)vVerificacion["NombreRazonSocial"]);
                Assert.Equal("ANTIOQUIA", (string)vVerificacion["NombreDepartamento"]);
                // Ties the listed row to the seeded visit rather than to any other visit in the
                // regional.
                Assert.Equal(vRazon.Programacion, (int)vVerificacion["IdProgramacionVisita"]);
                Assert.Equal("PROGRAMADA", (string)vVerificacion["Estado"]);
            }
        }

        [Fact]
        public void DatosBasicosSeCreanConSuVerificacionYSeModifican()
        {
            using (var vSitio = new Sitio())
            {
                var vRazon = NuevoReferidoConVisita("05", "FERRETERIA EL TORNILLO SAS");
                // Con sector y sin certificado adjunto la visita se crea igual
                var vCreado = vSitio.Post<JObject>(RUTA + "CrearDatosBasicosOnlineNuevoReferido", DatosBasicos(vRazon, 2, 25, pIdSector: 2));
                // The read is keyed by the referral id, not by the consolidated or scheduling id.
                var vLeido = vSitio.Post<JObject>(RUTA + "ConsultarVerificacionxRazonSocial", new { pId = vRazon.Nuevo });
                Assert.Equal(25m, (decimal)vLeido["NumeroEmpleados"]);
                Assert.NotNull((decimal?)vLeido["NumeroVerificacion"]);
                // The visit verification created alongside is expected to record 101, the
                // IdUsuarioCreaServer sent in the payload.
                Assert.Equal(101m, RepositoryFactory.Instance.GetDefault<VisitaVerificacion>().Find(x => x.IdProgramacionVisita == vRazon.Programacion, false).IdUsuarioCreaServer);

                // The id of the additional data just created goes back in the modification payload
                // so that the change targets that record.
                var vIdDatos = (int)vCreado["DatosAdicionalesRazonSocial"]["IdDatosAdicionalesRazonSocial"];
                var vModificado = vSitio.Post<JObject>(RUTA + "ModificarBasicosOnlineNuevoReferido", DatosBasicos(vRazon, 2, 30, vIdDatos));
                // The modification answers with the consolidated id from the payload.
                Assert.Equal(vRazon.Consolidado, (int)vModificado["IdInformacionInexactoConsolidadoUGPP"]);
                Assert.Equal(30m, (decimal)vSitio.Post<JObject>(RUTA + "ConsultarVerificacionxRazonSocial", new { pId = vRazon.Nuevo })["NumeroEmpleados"]);
                // Modifying is expected to stamp the modification date on the referral row.
                Assert.NotNull(RepositoryFactory.Instance.GetDefault<InformacionInexactosNuevoUGPP>().Find(x => x.IdInformacionInexactosNuevoUGPP == vRazon.Nuevo, false).FechaModificaServer);

                // Only the verification type (now 3) and the employee count change in this call.
                vSitio.Post<JObject>(RUTA + "ModificarBasicosOnlineNuevoReferido", DatosBasicos(vRazon, 3, 31, vIdDatos));

                vLeido = vSitio.Post<JObject>(RUTA + "ConsultarVerificacionxRazonSocial", new { pId = vRazon.Nuevo });
                Assert.Equal(31m, (decimal)vLeido["NumeroEmpleados"]);
                // Both the read view and the stored visit verification are expected to take the
                // new type.
                Assert.Equal(3, (int)vLeido["IdTipoVerificacion"]);
                Assert.Equal(3, RepositoryFactory.Instance.GetDefault<VisitaVerificacion>().Find(x => x.IdProgramacionVisita == vRazon.Programacion, false).IdTipoVerificacion);
            }
        }

        [Fact]
        public void DatosBasicosSeActualizanDesdeLaRazonSocial()
        {
            using (var vSitio = new Sitio())
            {
                var vRazon = NuevoReferidoConVisita("05", "FERRETERIA EL TORNILLO SAS");
                vSitio.Post<JObject>(RUTA + "CrearDatosBasicosOnlineNuevoReferido", DatosBasicos(vRazon, 2, 25));
                var vDatos = vSitio.Post<JObject>(RUTA + "ConsultarVerificacionxRazonSocial", new { pId = vRazon.Nuevo });
                // The full object that was read is posted back with two fields changed; the spaces
                // around the cargo value are expected to be trimmed.
                vDatos["Cargoagregar"] = " DIRECTOR FINANCIERO ";
                vDatos["NombreRepresentanteLegal"] = "JUAN CARLOS PEREZ";

                var vActualizado = vSitio.Post<JObject>(RUTA + "ActualizaDatosBasicosOnline", vDatos);

                Assert.Equal("DIRECTOR FINANCIERO", (string)vActualizado["Cargoagregar"]);
                Assert.Equal("JUAN CARLOS PEREZ", (string)vActualizado["NombreRepresentanteLegal"]);
                // Fields left untouched, such as the employee count, keep their stored values.
                Assert.Equal(25m, (decimal)vActualizado["NumeroEmpleados"]);
            }
        }

        [Fact]
        public void NumeroDeVerificacionSeConsultaYSeCrea()
        {
            using (var vSitio = new Sitio())
            {
                var vRazon = NuevoReferidoConVisita("05", "FERRETERIA EL TORNILLO SAS");
                vSitio.Post<JObject>(RUTA + "CrearDatosBasicosOnlineNuevoReferido", DatosBasicos(vRazon, 2, 25));
                // The visit verification is found through the scheduling id of the seeded visit.
                var vIdVisita = RepositoryFactory.Instance.GetDefault<VisitaVerificacion>().Find(x => x.IdProgramacionVisita == vRazon.Programacion, false).IdVisitaVerificacion;

                // Looking up by visit id, or by scheduling id with visit id 0, both give the first
                // number of regional 05.
                Assert.Equal(Numero("05", 1), vSitio.Post<decimal>(RUTA + "ConsultarNumeroVerificacion", new { pIdVisitaVerificacion = vIdVisita, pIdProgramacionVisita = (int?)null }));
                Assert.Equal(Numero("05", 1), vSitio.Post<decimal>(RUTA + "ConsultarNumeroVerificacion", new { pIdVisitaVerificacion = 0, pIdProgramacionVisita = vRazon.Programacion }));
                // A visit id with no record gives 0 rather than an error.
                Assert.Equal(0m, vSitio.Post<decimal>(RUTA + "ConsultarNumeroVerificacion", new { pIdVisitaVerificacion = vIdVisita + 1, pIdProgramacionVisita = (int?)null }));
                // El consecutivo es el de la regional: sigue al último número de la regional, no al total de visitas
                Assert.Equal(Numero("76", 1), vSitio.Post<decimal>(RUTA + "CrearNumeroVerificacion", new { pRegional = 76 }));
                // The regional is sent as the number 5, yet the expected value contains "05", so
                // it is padded to two digits; consecutive 2 follows the number produced by the
                // basic data call.
                Assert.Equal(Numero("05", 2), vSitio.Post<decimal>(RUTA + "CrearNumeroVerificacion", new { pRegional = 5 }));
            }
        }

        [Fact]
        public void VisitaCanceladaTrasladaOExentaLaVerificacion()
        {
            using (var vSitio = new Sitio())
            {
                var vTraslado = NuevoReferidoConVisita("05", "FERRETERIA EL TORNILLO SAS");
                var vExento = NuevoReferidoConVisita("05", "PANADERIA LA ESPIGA LTDA");
                vSitio.Post<JObject>(RUTA + "CrearDatosBasicosOnlineNuevoReferido", DatosBasicos(vTraslado, 2, 25));
                vSitio.Post<JObject>(RUTA + "CrearDatosBasicosOnlineNuevoReferido", DatosBasicos(vExento, 2, 8));

                // Numbers 1 and 2 of regional 05 assume the two basic-data calls above ran in this
                // order; cancellation type 1 is expected to yield TRASLADO and type 3 EXENTO.
                var vCancelada = vSitio.Post<JObject>(RUTA + "CancelarVisita", Cancelacion(vTraslado, Numero("05", 1), 1));
                vSitio.Post<JObject>(RUTA + "CancelarVisita", Cancelacion(vExento, Numero("05", 2), 3));

                // The cancellation answer carries visit state 1.
                Assert.Equal(1, (int)vCancelada["IdEstadoVisita"]);
                Assert.Equal("TRASLADO", (string)vSitio.Post<JObject>(RUTA + "ConsultarVerificacionxRazonSocial", new { pId = vTraslado.Nuevo })["NombreEstadoVerificacion"]);
                Assert.Equal("EXENTO", (string)vSitio.Post<JObject>(RUTA + "ConsultarVerificacionxRazonSocial", new { pId = vExento.Nuevo })["NombreEstadoVerificacion"]);
            }
        }

        [Fact]
        public void AjusteRegistradoSeEncuentraEntreDosFechas()
        {
            using (var vSitio = new Sitio())
            {
                var vRazon = NuevoReferidoConVisita("05", "FERRETERIA EL TORNILLO SAS");
                vSitio.Post<JObject>(RUTA + "CrearDatosBasicosOnlineNuevoReferido", DatosBasicos(vRazon, 2, 25));
                var vIdVisita = RepositoryFactory.Instance.GetDefault<VisitaVerificacion>().Find(x => x.IdProgramacionVisita == vRazon.Programacion, false).IdVisitaVerificacion;
                // Before any adjustment exists, the query is expected to answer an object with id
                // 0, not null or an error.
                Assert.Equal(0, (int)vSitio.Post<JObject>(RUTA + "ConsultarAjustesPorVerificacion", new { pIdVisitaVerificacion = vIdVisita })["IdAjusteVerificacion"]);

                // The first adjustment carries one attachment whose file data sits under
                // RutaArchivo.
                vSitio.Post<JObject>(RUTA + "CrearAjustesVerificaciones", new
                {
                    IdVisitaVerificacion = vIdVisita, IdTipoAjuste = 1, NombreTipoAjuste = "AJUSTE A LA LIQUIDACION", IdConceptoAjuste = 2, NombreConceptoAjuste = "PAGOS NO REGISTRADOS",
                    IdEstadoSolicitudAjuste = 1, NombreEstadoSolicitudAjuste = "REGISTRADA", Justificacion = "Soportes de pagos de marzo", UsuarioCreaServer = "lgomez", FechaCreaServer = DateTime.Now,
                    ArchivoAjustesVerificacion = new[] { new { RutaArchivo = new { UrlArchivo = "soporte-ajuste", Descripcion = "SOPORTE" } } }
                });

                // Only the regional and the date range restrict the query; the text filters are
                // empty and the request state is null; user 101 is the seeded advisor id.
                Func<DateTime, DateTime, JArray> vRegistrados = (pDesde, pHasta) => vSitio.Post<JArray>(RUTA + "ConsultarAjustesRegistrados", new
                {
                    pRegional = "05", pIdentificacion = "", pRazonSocial = "", pNumeroVerificacion = "", pEstadoVerificacion = "", pEstadoSolicitud = (int?)null, pFechaInicial = pDesde, pFechaFinal = pHasta, pIdUsuario = 101
                });
                // A range from today to tomorrow covers the adjustment just created, and Single
                // requires it to be the only match.
                var vAjuste = (JObject)vRegistrados(DateTime.Today, DateTime.Today.AddDays(1)).Single();
                // The listing shows the verification number as text, the first one for regional
                // 05.
                Assert.Equal(Numero("05", 1).ToString(), (string)vAjuste["NumeroVerificacion"]);
                Assert.Equal("REGISTRADA", (string)vAjuste["NombreEstadoSolicitudAjuste"]);
                // A window that ends yesterday must not include the adjustment.
                Assert.Empty(vRegistrados(DateTime.Today.AddDays(-10), DateTime.Today.AddDays(-1)));

                // The second adjustment leaves out the attachment list entirely and is still
                // expected to be created.
                var vSinSoporte = vSitio.Post<JObject>(RUTA + "CrearAjustesVerificaciones", new
                {
                    IdVisitaVerificacion = vIdVisita, IdTipoAjuste = 1, NombreTipoAjuste = "AJUSTE A LA LIQUIDACION", IdConceptoAjuste = 2, NombreConceptoAjuste = "PAGOS NO REGISTRADOS",
                    IdEstadoSolicitudAjuste = 1, NombreEstadoSolicitudAjuste = "REGISTRADA", Justificacion = "Sin soportes", UsuarioCreaServer = "lgomez", FechaCreaServer = DateTime.Now
                });
                // A later adjustment is expected to get a larger id.
                Assert.True((int)vSinSoporte["IdAjusteVerificacion"] > (int)vAjuste["IdAjusteVerificacion"]);
            }
        }

        /// <summary>Año, regional y consecutivo de seis cifras.</summary>
        private static decimal Numero(string pRegional, int pConsecutivo)
        {
            // Example: regional "05" and consecutive 1 give the current year's digits followed by
            // 05000001; consecutives above 999999 would add digits rather than be cut.
            return decimal.Parse(DateTime.Now.Year + pRegional + pConsecutivo.ToString("000000"));
        }

        /// <summary>Un nuevo referido con su visita programada para hoy, como los escribe la planeación.</summary>
        private static (int Nuevo, int Consolidado, int Programacion) NuevoReferidoConVisita(string pRegional, string pRazonSocial)
        {
            // The referral starts with verification state 1 and type 2, advisor 101, assigned
            // today with a limit 45 days ahead.
            var vNuevo = new InformacionInexactosNuevoUGPP
            {
                CodigoRegional = pRegional, IdTipoDocumento = 1, CodigoMunicipio = "001", IdEstadoVerificacion = 1, IdTipoVerificacion = 2, IdTiempoAsignacionVerificacionVisita = 2, NumeroIdentificacion = "800123456",
                RazonSocial = pRazonSocial, Direccion = "CALLE 10 20 30", Telefono = "6045551234", CorreoElectronico = "contacto@empresa.test", FechaLimite = DateTime.Today.AddDays(45), FechaAsignacion = DateTime.Today,
                IdAsesor = 101, UsuarioCreaServer = "coordinador", FechaCreaServer = DateTime.Now
            };
            // Each Create is expected to fill in the generated id, which the next record uses as
            // its foreign key, so the order referral, history, consolidated record, schedule
            // matters.
            RepositoryFactory.Instance.GetDefault<InformacionInexactosNuevoUGPP>().Create(vNuevo);
            RepositoryFactory.Instance.GetDefault<HistoricoInformacionInexactoNuevoAsesor>().Create(new HistoricoInformacionInexactoNuevoAsesor
            {
                IdInformacionInexactosNuevoUGPP = vNuevo.IdInformacionInexactosNuevoUGPP, IdAsesor = 101, FechaAsignacion = DateTime.Today, UsuarioCreaServer = "coordinador", FechaCreaServer = DateTime.Now
            });
            // Origen 1 matches the Origen that DatosBasicos sends.
            var vConsolidado = new InformacionInexactoConsolidadoUGPP { Origen = 1, IdInformacionInexactosNuevoUGPP = vNuevo.IdInformacionInexactosNuevoUGPP, UsuarioCreaServer = "coordinador", FechaCreaServer = DateTime.Now };
            RepositoryFactory.Instance.GetDefault<InformacionInexactoConsolidadoUGPP>().Create(vConsolidado);
            // Scheduled for today from 9 to 11 hours, which is why the monthly query uses today's
            // year and month.
            var vProgramacion = new ProgramacionVisita
            {
                IdInformacionInexactoConsolidadoUGPP = vConsolidado.IdInformacionInexactoConsolidadoUGPP, IdEvento = 1, IdAsesor = 101, CodigoAsesor = "lgomez", Fecha = DateTime.Today,
                HoraInicial = TimeSpan.FromHours(9), HoraFinal = TimeSpan.FromHours(11), Descripcion = "Visita de verificacion", UsuarioCreaServer = "lgomez", FechaCreaServer = DateTime.Now
            };
            RepositoryFactory.Instance.GetDefault<ProgramacionVisita>().Create(vProgramacion);
            // Returns the three ids the tests need: the referral id for reads, the consolidated id
            // for payloads and the scheduling id for visit lookups.
            return (vNuevo.IdInformacionInexactosNuevoUGPP, vConsolidado.IdInformacionInexactoConsolidadoUGPP, vProgramacion.IdProgramacionVisita);
        }

        /// <summary>Los datos básicos online de la razón social, como los envía VerificacionOnlineCOM.</summary>
        private static object DatosBasicos((int Nuevo, int Consolidado, int Programacion) pRazon, int pIdTipoVerificacion, int pEmpleados, int pIdDatosAdicionales = 0, int? pIdSector = null)
        {
            // pIdDatosAdicionales 0 is used when creating, and the returned id when modifying; a
            // null pIdSector sends no sector; the attachment array is empty, so no file goes with
            // the data.
            return new
            {
                IdInformacionInexactoConsolidadoUGPP = pRazon.Consolidado, Origen = 1,
                InformacionInexactosNuevoUGPP = new { IdInformacionInexactosNuevoUGPP = pRazon.Nuevo, IdTipoVerificacion = pIdTipoVerificacion, NombreRepresentanteLegal = "JUAN PEREZ" },
                DatosAdicionalesRazonSocial = new
                {
                    IdDatosAdicionalesRazonSocial = pIdDatosAdicionales, IdSector = pIdSector, NumeroEmpleados = pEmpleados, Cargo = "GERENTE", FechaCamaraComercio = new DateTime(2015, 3, 1),
                    ArchivoDatosAdicionalesRazonSocial = new object[0]
                },
                ProgramacionVisita = new { IdProgramacionVisita = pRazon.Programacion },
                UsuarioCreaServer = "lgomez", IdUsuarioCreaServer = 101, FechaCreaServer = DateTime.Now, UsuarioModificaServer = "lgomez", FechaModificaServer = DateTime.Now
            };
        }

        /// <summary>
        /// Carries the consolidated id, the verification number being cancelled and the
        /// cancellation type that decides the resulting verification state.
        /// </summary>
        private static object Cancelacion((int Nuevo, int Consolidado, int Programacion) pRazon, decimal pNumero, int pIdTipoCancelacion)
        {
            return new { IdInformacionInexactoConsolidadoUGPP = pRazon.Consolidado, NumeroVerificacion = pNumero, IdTipoCancelacion = pIdTipoCancelacion, DescripcionCancelacion = "Cancelada en la visita", UsuarioCreaServer = "lgomez" };
        }
    }
}
