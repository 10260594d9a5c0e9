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
    public class DatosTests
    {
        [Fact]
        public void RepositorioCreaBuscaModificaYBorra()
        {
            using (new Sitio())
            {
                var vRepo = RepositoryFactory.Instance.GetDefault<TextoComunicacionAportante>();
                var vTexto = new TextoComunicacionAportante { IdTipoVerificacion = 3, DescripcionComunicacion = "uno", Estado = true, UsuarioCrea = "t", FechaCrea = DateTime.Now };
                Assert.True(vRepo.Create(vTexto));
                Assert.True(vTexto.IdTextoComunicacionAportante > 0);

                var vCopia = vRepo.Find(x => x.IdTextoComunicacionAportante == vTexto.IdTextoComunicacionAportante, false);
                vCopia.DescripcionComunicacion = "dos";
                vRepo.Update(vCopia);
                Assert.Equal("dos", vRepo.FindBy(x => x.IdTextoComunicacionAportante == vTexto.IdTextoComunicacionAportante, null, "", false).Single().DescripcionComunicacion);

                vRepo.Delete(x => x.IdTextoComunicacionAportante == vTexto.IdTextoComunicacionAportante);
                Assert.Null(vRepo.Find(x => x.IdTextoComunicacionAportante == vTexto.IdTextoComunicacionAportante, false));
            }
        }

        [Fact]
        public void LiquidacionConDetallesSeCreaEnUnLlamado()
        {
            using (new Sitio())
            {
                var vLiquidacion = new Liquidacion
                {
                    IdVisitaVerificacion = 1, Estado = Liquidacion.ESTADONUEVA, Fecha = DateTime.Today, Desde = new DateTime(2024, 1, 1), Hasta = new DateTime(2024, 2, 1), Usuario = "t",
                    Detalles = new List<LiquidacionDetalle>
                    {
                        new LiquidacionDetalle { Mes = new DateTime(2024, 1, 1), Deuda = 100, InicioIntereses = DateTime.Today, FinIntereses = DateTime.Today,
                            DetallesInteres = new List<LiquidacionDetalleInteres> { new LiquidacionDetalleInteres { FechaInicio = DateTime.Today, NumeroDias = 3, TasaInteres = 1.5m } } }
                    }
                };
                RepositoryFactory.Instance.GetDefault<Liquidacion>().Create(vLiquidacion);

                var vLeida = RepositoryFactory.Instance.GetDefault<Liquidacion>().FindBy(x => x.IdLiquidacion == vLiquidacion.IdLiquidacion, null, "Detalles.DetallesInteres", false).Single();
                Assert.Equal(100, vLeida.Detalles.Single().Deuda);
                Assert.Equal(3, vLeida.Detalles.Single().DetallesInteres.Single().NumeroDias);
            }
        }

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
