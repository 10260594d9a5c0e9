using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    public class DatosTests
    {
        [Fact]
        public void PasarelaExpressLlamaAlNegocio()
        {
            using (var vSitio = new Sitio())
            {
                var vTipos = vSitio.Post<JArray>("api/biz/ITiposDocumentosBLL/ConsultarTiposDocumentos", new { });
                Assert.Contains(vTipos, t => (string)t["NombreTipoDocumento"] == "NIT");

                var vVariable = vSitio.Post<JObject>("api/biz/IParametricasBLL/GetVariable?pNombreVariable=APO", new { });
                Assert.Equal("APO", (string)vVariable["ValorVariable"]);

                var vError = vSitio.Post("api/biz/ITiposDocumentosBLL/NoExiste", new { });
                Assert.Equal(HttpStatusCode.InternalServerError, vError.StatusCode);
                Assert.Contains("No se encontró método en la implementación para ITiposDocumentosBLL", vError.Content.ReadAsStringAsync().Result);
            }
        }
    }
}
