/*
 * Runs the verification-planning, visit-scheduling and assignment endpoints end to end through a
 * disposable Sitio, posting anonymous or DTO bodies and reading back typed lists, ints, booleans
 * or JObject envelopes. Two helpers build the usual setup: Referir stores a new referral for
 * regional 05 assigned on Asignacion, and Programar books a visit for advisor 101 against a
 * consolidated record. The scheduling tests first turn the referral id into a consolidated id
 * through ValidarConsolidadoUgpp, so the order is refer, consolidate, then schedule. Each test
 * opens its own Sitio in a using block and asserts single rows and exact counts based only on the
 * data it creates itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calmevia.NSIIR.ClientObjectModel;
using Calmevia.NSIIR.DataAccess.Repository;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    /// <summary>Planear verificaciones, programar visitas y consultar asignaciones por sus controladores.</summary>
    public class ProgramacionVisitasTests
    {
        /// <summary>
        /// Assignment and creation date for every referral and visit here; its year and month are
        /// what the first test's consultation filters on (pAnio 2026, pMes 11).
        /// </summary>
        private static readonly DateTime Asignacion = new DateTime(2026, 11, 20);
        /// <summary>
        /// 1 March 2027 is a Monday, and Lunes.AddDays(2) is Wednesday 3 March, which is why the
        /// day listings expect day numbers 1 and 3.
        /// </summary>
        private static readonly DateTime Lunes = new DateTime(2027, 3, 1);

        /// <summary>
        /// Returns the entity the endpoint stores, with server-filled fields such as the id,
        /// FechaLimite and IdTiempoAsignacionVerificacionVisita that the tests assert; the business
        /// name "COMERCIAL " plus the document is what the name filter "comercial" later matches.
        /// </summary>
        private static InformacionInexactosNuevoUGPP Referir(Sitio pSitio, string pDocumento, int pIdTipoVerificacion = 2, long pIdAsesor = 101)
        {
            return pSitio.Post<InformacionInexactosNuevoUGPP>("api/PlanearVerificacion/InsertarPlanearVerificacion", new
            {
                CodigoRegional = "05", IdTipoDocumento = 3, CodigoMunicipio = "001", IdTipoVerificacion = pIdTipoVerificacion,
                NumeroIdentificacion = pDocumento, RazonSocial = "COMERCIAL " + pDocumento, Direccion = "CALLE 10 20 30", Telefono = "6045550000",
                CorreoElectronico = "c@x.test", FechaAsignacion = Asignacion, IdAsesor = pIdAsesor, UsuarioCreaServer = "coordinador1", FechaCreaServer = Asignacion
            });
        }

        /// <summary>
        /// Hours travel as "HH:mm" strings and the advisor is always 101 / "asesor1"; the returned
        /// int is later used as the visit's IdProgramacionVisita.
        /// </summary>
        private static int Programar(Sitio pSitio, int pIdConsolidado, DateTime pFecha, string pHoraInicial, string pHoraFinal)
        {
            return pSitio.Post<int>("api/ProgramacionVisitas/GuardaVisitas", new ProgramacionVisitaDTO
            {
                IdInformacionInexactoConsolidadoUGPP = pIdConsolidado, IdEvento = 1, IdAsesor = 101, CodigoAsesor = "asesor1", Fecha = pFecha,
                HoraInicial = pHoraInicial, HoraFinal = pHoraFinal, Descripcion = "Visita", UsuarioCreaServer = "asesor1", FechaCreaServer = Asignacion
            });
        }

        /// <summary>
        /// A type-2 referral must come back with time allotment 2 and state 1, then be found by
        /// year, month, regional, name and advisor 101, but not by advisor 102.
        /// </summary>
        [Fact]
        public void ReferidoNuevoSePlaneaConFechaLimiteEnDiaHabilYSeConsulta()
        {
            using (var vSitio = new Sitio())
            {
                var vReferido = Referir(vSitio, "900555111");
                Assert.Equal(2, vReferido.IdTiempoAsignacionVerificacionVisita);
                Assert.Equal(1, vReferido.IdEstadoVerificacion);
                // The deadline is measured against today's date, not Asignacion, and must also not
                // land on a Saturday or Sunday.
                Assert.True(vReferido.FechaLimite > DateTime.Today.AddDays(30));
                Assert.DoesNotContain(vReferido.FechaLimite.DayOfWeek, new[] { DayOfWeek.Saturday, DayOfWeek.Sunday });

                var vLista = vSitio.Post<List<InformacionInexactosNuevoUGPPDTO>>("api/PlanearVerificacion/ConsultarInformacionInexactosUGPP",
                    new { pAnio = 2026, pMes = 11, pIdRegional = "05", pRazonSocial = "comercial", pIdEstadoVerificacion = "1", pIdUsuario = 101 });
                var vItem = Assert.Single(vLista);
                Assert.Equal("EN PROCESO", vItem.NombreEstadoVerificacion);
                Assert.Equal("NUEVO REFERIDO", vItem.Origen);
                // Only the advisor filter is sent here, so the empty result depends on advisor 102
                // alone.
                Assert.Empty(vSitio.Post<List<InformacionInexactosNuevoUGPPDTO>>("api/PlanearVerificacion/ConsultarInformacionInexactosUGPP", new { pIdUsuario = 102 }));

                // This endpoint answers an envelope with pStatus and pResult instead of the bare
                // record, hence the JObject read.
                var vVisita = vSitio.Post<JObject>("api/PlanearVerificacion/GetVisitaVerificacion", new { pId = vReferido.IdInformacionInexactosNuevoUGPP, pIdProgramacion = 0, pEsOrigenDorvenia = false });
                Assert.Equal("Ok", (string)vVisita["pStatus"]);
                Assert.Equal("900555111", (string)vVisita["pResult"]["NumeroDocumento"]);
                // El error llega al cliente con su mensaje, sin la pila de llamadas
                var vError = (string)vSitio.Post<JObject>("api/PlanearVerificacion/GetVisitaVerificacion", new { pId = "uno", pIdProgramacion = 0, pEsOrigenDorvenia = false })["pStatus"];
                // A line containing " at " is how a .NET stack trace frame is written, so its
                // absence shows only the message reaches the client.
                Assert.StartsWith("ERROR EN EL SERVICIO WEB API", vError);
                Assert.DoesNotContain(" at ", vError);
            }
        }

        /// <summary>
        /// Reads a referral through the PlanearVerificacionCOM client, changes type, advisor and
        /// address, then checks the saved row straight from the repository.
        /// </summary>
        [Fact]
        public void ReferidoLeidoSeModificaDesdeElCliente()
        {
            using (var vSitio = new Sitio())
            {
                var vReferido = Referir(vSitio, "900555111");
                var vCliente = vSitio.Clase<PlanearVerificacionCOM>();
                // Positional filters: year 2026, month 11, the document in fourth place, the
                // others null.
                var vDto = vCliente.ConsultarPlanearVerificacions(2026, 11, null, "900555111", null, null).Single();
                vDto.IdTipoVerificacion = 3;
                vDto.IdAsesor = 102;
                vDto.Direccion = "CARRERA 50 10 20";
                vDto.UsuarioModifica = "coordinador1";

                Assert.Equal("CARRERA 50 10 20", vCliente.ModificarPlanearVerificacion(vDto).Direccion);

                var vGuardado = RepositoryFactory.Instance.GetDefault<InformacionInexactosNuevoUGPP>().Find(x => x.IdInformacionInexactosNuevoUGPP == vReferido.IdInformacionInexactosNuevoUGPP, false);
                // Type 3 also moves the time allotment to 3, advisor becomes 102L (a long), and
                // regional, municipality and phone keep their inserted values; UsuarioModifica
                // lands in UsuarioModificaServer.
                Assert.Equal(new object[] { 3, 3, 102L, "CARRERA 50 10 20", "05", "001", "6045550000", "coordinador1" },
                    new object[] { vGuardado.IdTipoVerificacion, vGuardado.IdTiempoAsignacionVerificacionVisita, vGuardado.IdAsesor, vGuardado.Direccion, vGuardado.CodigoRegional, vGuardado.CodigoMunicipio, vGuardado.Telefono, vGuardado.UsuarioModificaServer });
                // Changing the verification type from 2 to 3 must yield a later deadline than the
                // original one.
                Assert.True(vGuardado.FechaLimite > vReferido.FechaLimite);
                // The advisor history, ordered by its own id, must hold the original advisor 101
                // and then 102, one row per assignment.
                Assert.Equal(new[] { 101L, 102L }, RepositoryFactory.Instance.GetDefault<HistoricoInformacionInexactoNuevoAsesor>()
                    .FindBy(x => x.IdInformacionInexactosNuevoUGPP == vReferido.IdInformacionInexactosNuevoUGPP, null, "", false).OrderBy(x => x.IdHistoricoInformacionInexactoNuevoAsesor).Select(x => x.IdAsesor));
            }
        }

        /// <summary>
        /// The duplicate check keys on document type and number together.
        /// </summary>
        [Fact]
        public void DocumentoYaReferidoSeReportaDuplicado()
        {
            using (var vSitio = new Sitio())
            {
                Referir(vSitio, "900555111");
                // Same type 3 and number: true; same number with type 1: false; type 3 with
                // another number: false.
                Assert.True(vSitio.Post<bool>("api/PlanearVerificacion/VerificarPlanearVerificacion", new { pIdTipoDocumento = 3, pNumeroIdentificacion = "900555111" }));
                Assert.False(vSitio.Post<bool>("api/PlanearVerificacion/VerificarPlanearVerificacion", new { pIdTipoDocumento = 1, pNumeroIdentificacion = "900555111" }));
                Assert.False(vSitio.Post<bool>("api/PlanearVerificacion/VerificarPlanearVerificacion", new { pIdTipoDocumento = 3, pNumeroIdentificacion = "900555112" }));
            }
        }

        [Fact]
        public void VisitasSeProgramanReprogramanYListan()
        {
            using (var vSitio = new Sitio())
            {
                // GuardaVisitas needs the consolidated id, not the referral id, so the referral is
                // mapped through ValidarConsolidadoUgpp first.
                var vIdConsolidado = vSitio.Post<int>("api/ProgramacionVisitas/ValidarConsolidadoUgpp", new { pIdRazon = Referir(vSitio, "900555111").IdInformacionInexactosNuevoUGPP });
                // Monday gets 08:00–10:00 and 10:30–11:30; only the second visit's id is kept for
                // rescheduling.
                Programar(vSitio, vIdConsolidado, Lunes, "08:00", "10:00");
                var vId = Programar(vSitio, vIdConsolidado, Lunes, "10:30", "11:30");

                var vVisita = vSitio.Post<List<ProgramacionVisitaDTO>>("api/ProgramacionVisitas/ConsultarVisitasRegistro", new { pIdRegional = "05", pIdAsesor = 101, pAnio = 2027, pMes = 3 })
                    .Single(x => x.IdProgramacionVisita == vId);
                // The listing joins the referral's business name and the advisor's name onto each
                // visit.
                Assert.Equal("COMERCIAL 900555111", vVisita.RazonSocial);
                Assert.Equal("LAURA GOMEZ", vVisita.NombreAsesor);
                // The 10:30 visit moves to Wednesday starting 09:00 while its 11:30 end stays,
                // giving 09:00–11:30; the assert expects the endpoint to answer 99.
                vVisita.Fecha = Lunes.AddDays(2);
                vVisita.HoraInicial = "09:00";
                vVisita.UsuarioModifica = "asesor1";
                vVisita.FechaModificaServer = Asignacion;
                Assert.Equal(99, vSitio.Post<int>("api/ProgramacionVisitas/ReprogramarVisitas", vVisita));

                var vMes = vSitio.Post<List<ProgramacionVisitaDTO>>("api/ProgramacionVisitas/ConsultarVisitasRegistroxAnio", new { pAnio = 2027, pMes = 3, pAsesor = 101 });
                // The month listing for advisor 101 must show the Monday 08:00 visit first and the
                // rescheduled Wednesday one last.
                Assert.Equal(new[] { "08:00", "09:00" }, vMes.Select(x => x.HoraInicial));
                Assert.Equal(Lunes.AddDays(2), vMes.Last().Fecha);
                // Both visits of advisor 101 on this consolidated record are counted.
                Assert.Equal(2, vSitio.Post<int>("api/ProgramacionVisitas/ValidarRazonSocialxEvento", new { pIdUsuario = 101, pIdRazon = vIdConsolidado }));

                var vDias = vSitio.Post<List<DiaDTO>>("api/ProgramacionVisitas/ConsultarDisponibilidadDias", new { pAnio = 2027, pMes = 3, pIdAsesor = 101 });
                // Only days with visits appear: Monday keeps 08:00–10:00 and Wednesday holds the
                // moved 09:00–11:30, and both expect 2 booked hours.
                Assert.Equal(new[] { 1, 3 }, vDias.Select(x => x.NumeroDia));
                Assert.Equal(new[] { 2, 2 }, vDias.Select(x => x.HorasAgendadas));

                // La hora nueva cruza la visita que se edita y también otra del asesor: no está disponible
                Programar(vSitio, vIdConsolidado, Lunes.AddDays(2), "10:00", "10:45");
                // 10:30–11:00 overlaps the new 10:00–10:45 visit, and 09:00–12:00 covers both
                // visits, so both give 0; 11:00–11:20 lies inside the edited visit's own
                // 09:00–11:30 but clear of 10:00–10:45 and gives 1, so the visit passed as pId
                // does not block itself.
                Assert.Equal(0, vSitio.Post<int>("api/ProgramacionVisitas/ValidarDisponibilidadxHora", new { pId = vId, pFecha = "2027-03-03", phoraInicial = "10:30", phoraFinal = "11:00", pIdusuario = 101 }));
                Assert.Equal(0, vSitio.Post<int>("api/ProgramacionVisitas/ValidarDisponibilidadxHora", new { pId = vId, pFecha = "2027-03-03", phoraInicial = "09:00", phoraFinal = "12:00", pIdusuario = 101 }));
                Assert.Equal(1, vSitio.Post<int>("api/ProgramacionVisitas/ValidarDisponibilidadxHora", new { pId = vId, pFecha = "2027-03-03", phoraInicial = "11:00", phoraFinal = "11:20", pIdusuario = 101 }));
            }
        }

        [Fact]
        public void AsignacionesSeListanSinAnioNiMes()
        {
            using (var vSitio = new Sitio())
            {
                // First referral is type 3 for advisor 101 and the only one that gets a visit; the
                // second is type 4 for advisor 102.
                var vReferido = Referir(vSitio, "900555111", 3);
                Referir(vSitio, "900555222", 4, 102);
                Programar(vSitio, vSitio.Post<int>("api/ProgramacionVisitas/ValidarConsolidadoUgpp", new { pIdRazon = vReferido.IdInformacionInexactosNuevoUGPP }), Lunes, "08:00", "09:00");

                // Null year and month must not filter; state "1" and advisor 101 leave only the
                // first referral.
                var vAsignaciones = vSitio.Post<List<AsignacionDTO>>("api/Asignacion/ConsultarAsignaciones", new { pIdRegional = "05", pAnio = (int?)null, pMes = (int?)null, pIdEstado = "1", pIdAsesor = 101 });
                var vAsignacion = Assert.Single(vAsignaciones);
                // VisitaPrograma "SI" and FechaProgramacion equal to Lunes come from the visit
                // booked above.
                Assert.Equal(new object[] { "900555111", "ANTIOQUIA", "INEXACTO", "EN PROCESO", "SI", Lunes },
                    new object[] { vAsignacion.NumeroIdentificacion, vAsignacion.Regional, vAsignacion.TipoVerificacion, vAsignacion.Estado, vAsignacion.VisitaPrograma, vAsignacion.FechaProgramacion });
                // With only the regional given, both referrals of regional 05 are returned.
                Assert.Equal(2, vSitio.Post<List<AsignacionDTO>>("api/Asignacion/ConsultarAsignaciones", new { pIdRegional = "05" }).Count);
                // Año, mes y estado en cero tampoco filtran
                Assert.Equal(2, vSitio.Post<List<AsignacionDTO>>("api/Asignacion/ConsultarAsignaciones", new { pIdRegional = "05", pAnio = 0, pMes = 0, pIdEstado = "0" }).Count);
            }
        }

        [Fact]
        public void DiaAdmiteCuatroVisitasPorAsesor()
        {
            using (var vSitio = new Sitio())
            {
                var vIdConsolidado = vSitio.Post<int>("api/ProgramacionVisitas/ValidarConsolidadoUgpp", new { pIdRazon = Referir(vSitio, "900555111").IdInformacionInexactosNuevoUGPP });
                // Four 45-minute slots; the end hour comes from replacing ":00" with ":45", e.g.
                // "13:00" becomes "13:45".
                var vHoras = new[] { "08:00", "10:00", "13:00", "15:00" };
                foreach (var vHora in vHoras)
                {
                    // Before each of the four bookings Monday still answers 2 from
                    // ValidarProgramacionxDia and 1 from ValidarDisponibilidadxDia.
                    Assert.Equal(2, vSitio.Post<int>("api/ProgramacionVisitas/ValidarProgramacionxDia", new { pUser = "asesor1", pFecha = Lunes }));
                    Assert.Equal(1, vSitio.Post<int>("api/ProgramacionVisitas/ValidarDisponibilidadxDia", new { pFecha = "2027-03-01", pIdUsuario = 101 }));
                    Programar(vSitio, vIdConsolidado, Lunes, vHora, vHora.Replace(":00", ":45"));
                }
                // After the fourth visit both checks flip, to 1 and 0.
                Assert.Equal(1, vSitio.Post<int>("api/ProgramacionVisitas/ValidarProgramacionxDia", new { pUser = "asesor1", pFecha = Lunes }));
                Assert.Equal(0, vSitio.Post<int>("api/ProgramacionVisitas/ValidarDisponibilidadxDia", new { pFecha = "2027-03-01", pIdUsuario = 101 }));
                // Tuesday has no visits, so it still answers 2.
                Assert.Equal(2, vSitio.Post<int>("api/ProgramacionVisitas/ValidarProgramacionxDia", new { pUser = "asesor1", pFecha = Lunes.AddDays(1) }));
                // The regional-wide March listing expects a single day, Monday, marked as not
                // available.
                Assert.Equal(0, vSitio.Post<List<DiaDTO>>("api/ProgramacionVisitas/ConsultarDisponibilidadDias", new { pAnio = 2027, pMes = 3, pIdRegional = "05" }).Single().EsDisponible);
            }
        }
    }
}
