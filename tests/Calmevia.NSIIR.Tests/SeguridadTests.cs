/*
 * Tests of the security login and user-lookup endpoints, each run against its own Sitio with a
 * fresh seeded database. The constructor first calls ServiciosExternos.Servicios, which starts the
 * server on port 5081 only if nothing answers there yet. Because xUnit builds a new instance for
 * each test, that check runs before every test.
 */
using System.Collections.Generic;
using System.Linq;
using Calmevia.NSIIR.Entity.Entities;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    public class SeguridadTests
    {
        public SeguridadTests()
        {
            ServiciosExternos.Servicios();
        }

        [Fact]
        public void LoginDevuelveElUsuarioConSusRegionalesADosDigitos()
        {
            using (var vSitio = new Sitio())
            {
                // The user's own regional is "05", and the regional list must hold "05" then "08"
                // in that order, since Assert.Equal compares sequences element by element.
                var vUsuario = vSitio.Post<Usuario>("api/SeguridadSC/Login", new { pUser = "coordinador1", pPassword = "Coordinador1*", pCodAplicacion = 1 });
                Assert.Equal(201, vUsuario.IdUsuario);
                Assert.Equal("05", vUsuario.CodigoRegional);
                Assert.Equal(new[] { "05", "08" }, vUsuario.UsuarioRegionales.Select(x => x.CodigoRegional));

                // The body has no pCodAplicacion, and the test expects that login to succeed all
                // the same.
                var vSinAplicacion = vSitio.Post<Usuario>("api/SeguridadSC/Login", new { pUser = "asesor1", pPassword = "Asesor1*" });
                Assert.Equal(101, vSinAplicacion.IdUsuario);
            }
        }

        [Fact]
        public void LoginConContraseniaErradaDevuelveElUsuarioVacio()
        {
            using (var vSitio = new Sitio())
            {
                // A wrong password must still give a success status, because Post<T> throws on any
                // other status. The user comes back empty, with id 0 and a null regional.
                var vUsuario = vSitio.Post<Usuario>("api/SeguridadSC/Login", new { pUser = "asesor1", pPassword = "Asesor2*", pCodAplicacion = 1 });
                Assert.Equal(0, vUsuario.IdUsuario);
                Assert.Null(vUsuario.CodigoRegional);
            }
        }

        [Fact]
        public void UsuariosPorRolYRegionalConNombreYApellido()
        {
            using (var vSitio = new Sitio())
            {
                // Only users 101 and 102 must match, in that order, for role code "ASESOR" and
                // regional "05".
                var vUsuarios = vSitio.Post<List<Usuario>>("api/SeguridadSC/GetUsuarioPorRol", new { pCodigo = "ASESOR", pNombreRol = "-1", pIdAplicacion = 1, pCodigoRegional = "05" });
                Assert.Equal(new[] { 101L, 102L }, vUsuarios.Select(x => x.IdUsuario));
                Assert.Equal("LAURA GOMEZ", vUsuarios[0].Nombre);
                Assert.Equal("05", vUsuarios[0].CodigoRegional);
            }
        }

        [Fact]
        public void UsuarioPorId()
        {
            using (var vSitio = new Sitio())
            {
                var vUsuario = vSitio.Post<Usuario>("api/SeguridadSC/GetUsuarioPorId", new { pId = 103 });
                Assert.Equal("asesornacional1", vUsuario.Codigo);
                Assert.Equal("DIANA", vUsuario.Nombre);
            }
        }
    }
}
