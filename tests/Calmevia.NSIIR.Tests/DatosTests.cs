using System;
using System.Collections.Generic;
using System.Net;
using Calmevia.Tx;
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
                // Un parámetro entero que la petición no trae llega con su valor por omisión
                Assert.False(vSitio.Post<bool>("api/biz/IProgramacionVisitasBLL/EsVisitaDescargada", new { }));

                var vError = vSitio.Post("api/biz/ITiposDocumentosBLL/NoExiste", new { });
                Assert.Equal(HttpStatusCode.InternalServerError, vError.StatusCode);
                Assert.Contains("No se encontró método en la implementación para ITiposDocumentosBLL", vError.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void ConfirmacionFallidaSeReversaEnTodasLasEstrategias()
        {
            TransactionManager.Instance.Rollback();
            var vEventos = new List<string>();
            TransactionManager.Instance.RegisterTransactionStrategy(new Estrategia("a", vEventos, true));
            TransactionManager.Instance.RegisterTransactionStrategy(new Estrategia("b", vEventos, false));

            Assert.Throws<Exception>(() => TransactionManager.Instance.Commit());
            TransactionManager.Instance.Rollback();

            Assert.Equal(new[] { "commit a", "rollback a", "rollback b" }, vEventos);
        }

        private class Estrategia : ITransactionManagerStrategy
        {
            private readonly string vNombre;
            private readonly List<string> vEventos;
            private readonly bool vFalla;

            public Estrategia(string pNombre, List<string> pEventos, bool pFalla)
            {
                vNombre = pNombre;
                vEventos = pEventos;
                vFalla = pFalla;
            }

            public void Begin() { }

            public void Commit()
            {
                vEventos.Add("commit " + vNombre);
                if (vFalla) throw new InvalidOperationException("no se pudo guardar");
            }

            public void Rollback() { vEventos.Add("rollback " + vNombre); }
        }
    }
}
