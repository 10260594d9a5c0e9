/*
 * Tests of the site's file upload and download, of a client class routed through Sitio.Clase, and
 * of the log endpoint, each on its own Sitio.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    public class SitioTests
    {
        [Fact]
        public void ArchivoSubidoSeDescargaIgual()
        {
            using (var vSitio = new Sitio())
            {
                // The values i*7 wrap modulo 256; for example, i=37 gives 259, which becomes 3.
                // Because 7 and 256 share no factor, the first 256 bytes cover every byte value.
                var vBytes = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
                var vForm = new MultipartFormDataContent { { new ByteArrayContent(vBytes), "f", "a.pdf" } };
                var vId = vSitio.Cliente.PostAsync("api/Files", vForm).Result.Content.ReadAsStringAsync().Result;
                Assert.Equal(36, vId.Length);

                var vDescarga = vSitio.Cliente.GetAsync("api/Files?pFileId=" + vId).Result;
                Assert.Equal(HttpStatusCode.OK, vDescarga.StatusCode);
                Assert.Equal(vBytes, vDescarga.Content.ReadAsByteArrayAsync().Result);
            }
        }

        [Fact]
        public void ClienteGeneralEnviaLosParametrosDelGet()
        {
            using (var vSitio = new Sitio())
            {
                var vForm = new MultipartFormDataContent { { new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes("[7, 8]")), "f", "a.json" } };
                var vId = vSitio.Cliente.PostAsync("api/Files", vForm).Result.Content.ReadAsStringAsync().Result;

                // Get must send pFileId as a query parameter and parse the stored "[7, 8]" content
                // into an int array.
                Assert.Equal(new[] { 7, 8 }, vSitio.Clase<Calmevia.NSIIR.ClientObjectModel.ParametricasCOM>().Get<int[]>("api/Files", new { pFileId = vId }));
            }
        }

        [Fact]
        public void IdentificadorCortoDaElErrorDelControlador()
        {
            using (var vSitio = new Sitio())
            {
                // A two-character id must be refused with the controller's message that at least 4
                // characters are required.
                var vRespuesta = vSitio.Cliente.GetAsync("api/Files?pFileId=ab").Result;
                Assert.Equal(HttpStatusCode.InternalServerError, vRespuesta.StatusCode);
                Assert.Contains("por lo menos 4 caracteres", vRespuesta.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void LogDevuelveLaColaDelArchivo()
        {
            using (var vSitio = new Sitio())
            {
                var vMarca = "marca-" + Guid.NewGuid();
                log4net.LogManager.GetLogger(typeof(SitioTests)).Info(vMarca);
                // pMax limits the reply to the end of the log file, at most 2000 characters, and
                // the marker logged just before must be inside it.
                var vTexto = vSitio.Cliente.GetAsync("api/Log?pMax=2000").Result.Content.ReadAsStringAsync().Result;
                Assert.Contains(vMarca, vTexto);
                Assert.True(vTexto.Length <= 2000);
                // A negative pMax still returns 200, but with an empty body.
                var vNegativo = vSitio.Cliente.GetAsync("api/Log?pMax=-5").Result;
                Assert.Equal(HttpStatusCode.OK, vNegativo.StatusCode);
                Assert.Empty(vNegativo.Content.ReadAsByteArrayAsync().Result);
            }
        }
    }

}
