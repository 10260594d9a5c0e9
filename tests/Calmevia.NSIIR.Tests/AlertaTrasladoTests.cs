using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using CALMEVIA.Utilities;
using Calmevia.NSIIR.Entity.Dtos.Reportes;
using Calmevia.NSIIR.Integrations.WebApi.CronJobs;
using Calmevia.Utilities.Exceptions;
using Quartz;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    public class AlertaTrasladoTests
    {
        [Fact]
        public void JobEnviaUnCorreoSoloALaRegionalConTrasladosRecientes()
        {
            ServiciosExternos.Servicios();
            var vCorreo = ServiciosExternos.Correo();
            using (var vSitio = new Sitio())
            {
                Ejecutar(vSitio, @"INSERT INTO Traslado (RazonSocialDocumento, RazonSocialNombre, CodigoRegional, CodigoRegionalOrigen, Fecha, Autorizado, IdVisitaVerificacion) VALUES
                    ('800123456', 'EMPRESA UNO', '05', '08', datetime('now', 'localtime', '-2 days'), 0, 1),
                    ('900555111', 'EMPRESA DOS', '05', '11', datetime('now', 'localtime', '-5 days'), 0, 2),
                    ('830111222', 'EMPRESA VIEJA', '68', '76', datetime('now', 'localtime', '-20 days'), 0, 3)");
                var vMarca = "marca-" + Guid.NewGuid();
                log4net.LogManager.GetLogger(typeof(AlertaTrasladoTests)).Info(vMarca);
                var vInicioCorreo = vCorreo == null ? 0 : File.ReadAllText(vCorreo).Length;

                ((IJob)new AlertaTrasladoJob()).Execute(null).Wait();

                var vLog = vSitio.Cliente.GetAsync("api/Log?pMax=20000").Result.Content.ReadAsStringAsync().Result;
                var vEnviados = vLog.Substring(vLog.IndexOf(vMarca)).Split('\n').Where(l => l.Contains("Correo enviado")).ToList();
                Assert.Single(vEnviados);
                Assert.Contains("Correo enviado a coordinador1@calmevia.test: Alerta de traslados por aprobar - Regional ANTIOQUIA", vEnviados[0]);
                if (vCorreo != null)
                {
                    var vRecibido = File.ReadAllText(vCorreo).Substring(vInicioCorreo);
                    Assert.Contains("To: coordinador1@calmevia.test", vRecibido);
                    Assert.Contains("filename=email-traslados.pdf", vRecibido);
                }
            }
        }

        [Fact]
        public void CadaRegionalActivaSeRecorreAunqueOtraFalle()
        {
            ServiciosExternos.Servicios();
            using (new Sitio())
            {
                var vRecorridas = new List<string>();
                new AlertaTrasladoJob().ForEachRegional((pRegional, pRegionales) =>
                {
                    vRecorridas.Add(pRegional.CODREG);
                    if (pRegional.CODREG == "05") throw new Exception("falla de una regional");
                });
                Assert.Equal(new[] { "05", "08", "11", "13", "68", "76" }, vRecorridas);
            }
        }

        [Fact]
        public void NombresDeRegionalYCorreoDelCoordinador()
        {
            ServiciosExternos.Servicios();
            using (new Sitio())
            {
                var vJob = new AlertaTrasladoJob();
                var vRegionales = vJob.ParametricasBLL.GetRegionales();
                Assert.Equal("BOGOTA D.C.", vJob.FindNombreRegional(vRegionales, "11"));
                Assert.Equal("25", vJob.FindNombreRegional(vRegionales, "25"));

                Assert.Equal("coordinador1@calmevia.test", vJob.FindDireccionCoordinador("ANTIOQUIA"));
                Assert.Equal("coordinador.valle@calmevia.test", vJob.FindDireccionCoordinador("VALLE DEL CAUCA"));
                Assert.Throws<UserInterfaceException>(() => vJob.FindDireccionCoordinador("CUNDINAMARCA"));
            }
        }

        [Fact]
        public void PlantillaMuestraLosTrasladosYElPdfSeGenera()
        {
            using (new Sitio())
            {
                var vModelo = new Hashtable
                {
                    { "resultados", new List<RRepTraslados>
                        {
                            new RRepTraslados { RazonSocialDocumento = "800123456", RazonSocialNombre = "ACME <S&A>", FechaTraslado = new DateTime(2026, 12, 8), RegionalOrigen = "ATLANTICO", RegionalDestino = "ANTIOQUIA", Autorizado = true }
                        }
                    }
                };

                var vHtml = TemplateManager.Instance.Merge("email-traslados", vModelo);
                Assert.Contains("<td>ACME &lt;S&amp;A&gt;</td>", vHtml);
                Assert.Contains("<td>08/12/2026</td>", vHtml);
                Assert.Contains("<td>ATLANTICO</td>", vHtml);
                Assert.Contains("<td>ANTIOQUIA</td>", vHtml);
                Assert.Contains("<td>S&#237;</td>", vHtml);

                var vPdf = new AlertaTrasladoJob().GetFile("email-traslados", vModelo);
                Assert.Equal("%PDF", Encoding.ASCII.GetString(vPdf, 0, 4));
            }
        }

        private static void Ejecutar(Sitio pSitio, string pSql)
        {
            using (var vCon = new SQLiteConnection("Data Source=" + Path.Combine(pSitio.Carpeta, "App_Data", "dorvenia.db")))
            {
                vCon.Open();
                new SQLiteCommand(pSql, vCon).ExecuteNonQuery();
            }
        }
    }
}
