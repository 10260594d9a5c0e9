using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Calmevia.NSIIR.Integrations.WebApi.CronJobs;
using Quartz;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    public class AlertaTrasladoTests
    {
        [Fact]
        public void JobEnviaUnCorreoSoloALasRegionalesConTrasladosRecientesPorAprobar()
        {
            ServiciosExternos.Servicios();
            var vCorreo = ServiciosExternos.Correo();
            using (var vSitio = new Sitio())
            {
                // Antioquia: solo autorizados; Bogotá: por aprobar, sin coordinador (falla); Santander: antiguo; Valle: por aprobar
                Ejecutar(vSitio, @"INSERT INTO Traslado (RazonSocialDocumento, RazonSocialNombre, CodigoRegional, CodigoRegionalOrigen, Fecha, Autorizado, IdVisitaVerificacion) VALUES
                    ('800123456', 'EMPRESA UNO', '05', '08', datetime('now', 'localtime', '-2 days'), 1, 1),
                    ('900555111', 'EMPRESA DOS', '11', '05', datetime('now', 'localtime', '-5 days'), 0, 2),
                    ('830111222', 'EMPRESA VIEJA', '68', '76', datetime('now', 'localtime', '-20 days'), 0, 3),
                    ('890222333', 'EMPRESA TRES', '76', '11', datetime('now', 'localtime', '-1 days'), 0, 4);
                    DELETE FROM RegionalesEmpresaFuncionarios WHERE IdFuncionario = 2");
                var vMarca = "marca-" + Guid.NewGuid();
                log4net.LogManager.GetLogger(typeof(AlertaTrasladoTests)).Info(vMarca);
                var vInicioCorreo = vCorreo == null ? 0 : File.ReadAllText(vCorreo).Length;

                ((IJob)new AlertaTrasladoJob()).Execute(null).Wait();

                var vLog = vSitio.Cliente.GetAsync("api/Log?pMax=20000").Result.Content.ReadAsStringAsync().Result;
                vLog = vLog.Substring(vLog.IndexOf(vMarca));
                var vEnviados = vLog.Split('\n').Where(l => l.Contains("Correo enviado")).ToList();
                Assert.Single(vEnviados);
                Assert.Contains("Correo enviado a coordinador.valle@calmevia.test: Alerta de traslados por aprobar - Regional VALLE DEL CAUCA", vEnviados[0]);
                Assert.Contains("para la regional BOGOTA D.C.", vLog);
                if (vCorreo != null)
                {
                    var vRecibido = File.ReadAllText(vCorreo).Substring(vInicioCorreo);
                    Assert.Contains("To: coordinador.valle@calmevia.test", vRecibido);
                    Assert.Contains("filename=email-traslados.pdf", vRecibido);
                }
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
