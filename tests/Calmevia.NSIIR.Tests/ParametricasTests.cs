/*
 * Checks the parametric endpoints: regionals filtered by the caller's role, offline departments
 * and municipalities read from the SAC tables, non-working days, holidays, the monthly minimum
 * wage and application variables. Each test builds its own Sitio, posts JSON bodies and compares
 * the typed results, with Sitio.Sql setting up rows beforehand. The constructor runs
 * ServiciosExternos.Servicios before every test, since xUnit creates a new instance of the class
 * for each test method. UsuarioConRol serialises a user into the JSON string the regionals
 * endpoint takes as pUsuario.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Newtonsoft.Json;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    public class ParametricasTests
    {
        public ParametricasTests()
        {
            ServiciosExternos.Servicios();
        }

        /// <summary>
        /// Builds the user JSON string GetRegionales takes as pUsuario, with one regional code and
        /// one role code.
        /// </summary>
        private static string UsuarioConRol(string pCodigoRegional, string pRol)
        {
            var vUsuario = new Usuario { CodigoRegional = pCodigoRegional };
            vUsuario.Rol.Add(new CALMEVIA.Seguridad.Entity.Rol { Codigo = pRol });
            return JsonConvert.SerializeObject(vUsuario);
        }

        [Fact]
        public void RegionalesActivasDelServicioSegunElRolDelUsuario()
        {
            using (var vSitio = new Sitio())
            {
                // With pUsuario "null" no role filter applies, and all six active regionals come
                // back in code order.
                var vTodas = vSitio.Post<List<CODREGIONAL>>("api/Parametricas/GetRegionales", new { pUsuario = "null", pEsOnline = true });
                Assert.Equal(new[] { "05", "08", "11", "13", "68", "76" }, vTodas.Select(x => x.CODREG));
                Assert.Equal("ANTIOQUIA", vTodas[0].NOMREG);

                // An ASESOR gets only their own regional, here code 68.
                var vAsesor = vSitio.Post<List<CODREGIONAL>>("api/Parametricas/GetRegionales", new { pUsuario = UsuarioConRol("68", "ASESOR"), pEsOnline = true });
                Assert.Equal("SANTANDER", Assert.Single(vAsesor).NOMREG);

                // An ADMINISTRADOR gets all six even though their own regional is 68.
                var vAdministrador = vSitio.Post<List<CODREGIONAL>>("api/Parametricas/GetRegionales", new { pUsuario = UsuarioConRol("68", "ADMINISTRADOR"), pEsOnline = true });
                Assert.Equal(6, vAdministrador.Count);

                // Una paramétrica que el servicio no tiene, o una respuesta de error, no es una lista vacía
                Assert.ThrowsAny<Exception>(() => new Calmevia.NSIIR.Integrations.ServiceConsumer.ParametricasSC().GetParametrica("NO_EXISTE", "EstadoRegistro=1"));
                // The client object model also throws when the service path answers with an error.
                Assert.ThrowsAny<Exception>(() => new CALMEVIA.Parametricas.ClientObjectModel.ParametricasCOM("http://127.0.0.1:5081/no-existe/").ConsultarParametrica<CALMEVIA.Parametricas.Entity.RegistroParametrica>("REGIONAL_SAC", "EstadoRegistro=1"));
            }
        }

        [Fact]
        public void DepartamentosSinConexionSonLosActivosDeLaTablaSAC()
        {
            using (var vSitio = new Sitio())
            {
                // Clase gives a client object model bound to the site; false asks for the offline
                // data.
                var vDepartamentos = vSitio.Clase<Calmevia.NSIIR.ClientObjectModel.ParametricasCOM>().ObtenerDepartamentos(false);

                // Eight active departments, with code 05 first; code 88 must not be among them.
                Assert.Equal(8, vDepartamentos.Count);
                Assert.Equal("05 ANTIOQUIA", vDepartamentos[0].CodigoDepartamento + " " + vDepartamentos[0].NombreDepartamento);
                Assert.DoesNotContain(vDepartamentos, x => x.CodigoDepartamento == "88");
            }
        }

        [Fact]
        public void MunicipiosSinConexionSonLosDeLaTablaSACYSeFiltranPorDepartamento()
        {
            using (var vSitio = new Sitio())
            {
                // RIONEGRO is added only to the SAC table, under department 05.
                vSitio.Sql("INSERT INTO CiudadSAC (CodigoRegistro, NombreRegistro, CodigoDepartamento, IdRegistroDepartamento, EstadoRegistro) VALUES ('05615', 'RIONEGRO', '05', 2001, 1)");
                // pIdDepartamento is the number 5, matching code "05"; pEsOnline picks the source.
                Func<bool, List<string>> vMunicipios = pEsOnline => vSitio.Post<List<Municipios>>("api/Parametricas/ConsultarMunicipios", new { pIdDepartamento = 5, pEsOnline })
                    .Select(x => x.NombreMunicipio).ToList();

                // Offline reads the SAC table, so the inserted row appears last.
                Assert.Equal(new[] { "MEDELLIN", "BELLO", "ENVIGADO", "ITAGUI", "RIONEGRO" }, vMunicipios(false));
                // The online list does not include the inserted row.
                Assert.Equal(new[] { "MEDELLIN", "BELLO", "ENVIGADO", "ITAGUI" }, vMunicipios(true));
            }
        }

        [Fact]
        public void DiaNoHabilEditadoConservaSuRegistro()
        {
            using (var vSitio = new Sitio())
            {
                // Saving with an existing IdRegistro edits that record.
                vSitio.Post<DiasFestivos>("api/biz/IParametricasBLL/SaveDiasNoHabiles", new { pEntity = new { IdRegistro = 211, Nombreregistro = new DateTime(2027, 11, 2) } });

                // Exactly one record keeps id 211, now holding the new date.
                var vDia = Assert.Single(vSitio.Post<List<DiasFestivos>>("api/biz/IParametricasBLL/GetDiasNoHabiles", new { }), x => x.IdRegistro == 211);
                Assert.Equal(new DateTime(2027, 11, 2), vDia.Nombreregistro);
            }
        }

        [Fact]
        public void FestivosSoloDelAnioPedido()
        {
            using (var vSitio = new Sitio())
            {
                var vFestivos = vSitio.Post<List<DiaDTO>>("api/Parametricas/GetDiasFestivos", new { pAnio = 2027 });
                // Only 2027 dates come back, 18 of them.
                Assert.Equal(18, vFestivos.Count);
                Assert.All(vFestivos, x => Assert.Equal(2027, x.Fecha.Year));
                // Christmas is marked as a holiday and not a working day.
                Assert.Contains(vFestivos, x => x.Fecha == new DateTime(2027, 12, 25) && x.EsFestivo && !x.EsHabil);
            }
        }

        [Fact]
        public void SalarioMinimoGuardadoPorLaPasarelaSeLeeYSeActualiza()
        {
            using (var vSitio = new Sitio())
            {
                vSitio.Sql("DELETE FROM SalarioMinimoMensual"); // el primer registro de la tabla vacía
                // The first save creates the 2030 row and returns it with its new IdSalarioMinimo.
                var vNuevo = vSitio.Post<SalarioMinimoMensual>("api/biz/IParametricasBLL/SaveSalarioMinimoMensual",
                    new { pEntity = new { Vigencia = 2030, ValorSalario = 2100000m, Variacion = 6.5m, Inflacion = 5.1m, Estado = true } });
                Assert.Equal(2100000m, vSitio.Post<decimal>("api/Parametricas/GetSalarioMinimo", new { pAnio = 2030 }));

                // Saving again with that id updates the same row instead of adding one.
                vSitio.Post<SalarioMinimoMensual>("api/biz/IParametricasBLL/SaveSalarioMinimoMensual",
                    new { pEntity = new { vNuevo.IdSalarioMinimo, Vigencia = 2030, ValorSalario = 2200000m, Variacion = 7m, Inflacion = 5.1m, Estado = true } });
                Assert.Equal(2200000m, vSitio.Post<decimal>("api/Parametricas/GetSalarioMinimo", new { pAnio = 2030 }));
                // A single 2030 row remains after both saves.
                Assert.Single(vSitio.Post<List<SalarioMinimoMensual>>("api/biz/IParametricasBLL/GetSalarioMinimoMensual", new { }), x => x.Vigencia == 2030);
            }
        }

        [Fact]
        public void VariableInexistenteDaNull()
        {
            using (var vSitio = new Sitio())
            {
                // Lookup by a name containing a space returns the variable's value.
                Assert.Equal("REGIONAL_SAC", vSitio.Post<DataAplicacion>("api/Parametricas/GetVariable", new { pNombreVariable = "REGIONAL SAC" }).ValorVariable);
                // An unknown name gives null, not an empty object.
                Assert.Null(vSitio.Post<DataAplicacion>("api/Parametricas/GetVariable", new { pNombreVariable = "NO EXISTE" }));
            }
        }
    }
}
