/*
 * Builds a private copy of the site for one test. The constructor makes a new temporary folder and
 * copies Plantillas into it. It then points the current directory and DataDirectory at that
 * folder, creates the SQLite file from schema.sql and seed.sql, configures log4net and registers
 * the Web API routes on an in-memory HttpServer. Dispose rolls back, releases the data context and
 * clients, restores the directory and deletes the folder. The current directory and DataDirectory
 * belong to the whole process, so the assembly attribute turns off parallel tests.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Calmevia.NSIIR.Integrations.WebApi;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calmevia.NSIIR.Tests
{
    /// <summary>
    /// The site's Web API pipeline in process (WebApiConfig.Register over an HttpServer), on a fresh
    /// SQLite database made from the shipped schema and seed, run from a fresh working folder.
    /// </summary>
    public sealed class Sitio : IDisposable
    {
        /// <summary>
        /// The lock is shared by every Sitio, so only one log4net configuration runs at a time.
        /// </summary>
        private static readonly object Candado = new object();
        public static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        public readonly string Carpeta;
        public readonly HttpClient Cliente;
        private readonly HttpServer vServidor;

        public Sitio()
        {
            Carpeta = Path.Combine(Path.GetTempPath(), "nsiir-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Carpeta, "App_Data"));
            Copiar(Path.Combine(Base, "Plantillas"), Path.Combine(Carpeta, "Plantillas"));
            // Relative paths in the site, and any |DataDirectory| in its connection strings, now
            // resolve to this test's folder. Both must be set before the database is created and
            // before any request is served.
            Environment.CurrentDirectory = Carpeta;
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(Carpeta, "App_Data"));
            CrearBaseDatos(Path.Combine(Carpeta, "App_Data", "dorvenia.db"));
            lock (Candado)
            {
                log4net.Config.XmlConfigurator.Configure();
            }
            var vConfig = new HttpConfiguration();
            WebApiConfig.Register(vConfig);
            // Error responses carry full exception details, so tests can assert on server messages
            // such as "La tabla NoExiste no existe".
            vConfig.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always;
            vServidor = new HttpServer(vConfig);
            // Because the HttpClient is built on the HttpServer handler, requests run through the
            // pipeline in memory without any socket, and the localhost address only forms the
            // URIs.
            Cliente = new HttpClient(vServidor) { BaseAddress = new Uri("http://localhost/") };
        }

        public static void CrearBaseDatos(string pArchivo)
        {
            // SQLite creates the file when it does not exist. Each script runs as one command
            // holding all of its statements, with schema.sql before seed.sql so the tables exist
            // before they are filled.
            using (var vCon = new SQLiteConnection("Data Source=" + pArchivo))
            {
                vCon.Open();
                foreach (var vScript in new[] { "schema.sql", "seed.sql" })
                {
                    using (var vCmd = new SQLiteCommand(File.ReadAllText(Path.Combine(Base, "Sql", vScript)), vCon))
                    {
                        vCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>Runs a statement on this site's database, as another program writing to it would.</summary>
        public void Sql(string pSql)
        {
            using (var vCon = new SQLiteConnection("Data Source=" + Path.Combine(Carpeta, "App_Data", "dorvenia.db")))
            using (var vCmd = new SQLiteCommand(pSql, vCon))
            {
                vCon.Open();
                vCmd.ExecuteNonQuery();
            }
        }

        public HttpResponseMessage Post(string pRuta, object pCuerpo)
        {
            var vContenido = new StringContent(JsonConvert.SerializeObject(pCuerpo), Encoding.UTF8, "application/json");
            return Cliente.PostAsync(pRuta, vContenido).Result;
        }

        public T Post<T>(string pRuta, object pCuerpo)
        {
            var vRespuesta = Post(pRuta, pCuerpo);
            var vTexto = vRespuesta.Content.ReadAsStringAsync().Result;
            // A failed call throws with the route, the status code and the body, so a failing test
            // shows the server's own error text.
            if (!vRespuesta.IsSuccessStatusCode)
            {
                throw new Exception(pRuta + ": " + (int)vRespuesta.StatusCode + " " + vTexto);
            }
            return JsonConvert.DeserializeObject<T>(vTexto);
        }

        /// <summary>A client class of 002 whose requests, instead of going to DORVENIAService, go to this site.</summary>
        public T Clase<T>() where T : Calmevia.NSIIR.ClientObjectModel.GeneralCOM, new()
        {
            var vClase = new T();
            // The private vClient field is replaced through reflection, so the class's requests
            // reach this in-memory site. Passing false means disposing that client will not
            // dispose the shared vServidor.
            typeof(Calmevia.NSIIR.ClientObjectModel.GeneralCOM).GetField("vClient", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(vClase, new HttpClient(vServidor, false) { BaseAddress = Cliente.BaseAddress });
            return vClase;
        }

        private static void Copiar(string pDesde, string pHasta)
        {
            if (!Directory.Exists(pDesde)) return;
            foreach (var vArchivo in Directory.GetFiles(pDesde, "*", SearchOption.AllDirectories))
            {
                // The source folder is stripped from the front of each path. For example, with
                // pDesde "/b/Plantillas" the file "/b/Plantillas/x/a.docx" is copied to pHasta
                // plus "x/a.docx".
                var vDestino = Path.Combine(pHasta, vArchivo.Substring(pDesde.Length).TrimStart(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(vDestino));
                File.Copy(vArchivo, vDestino, true);
            }
        }

        public void Dispose()
        {
            // The transaction is rolled back and the data context is released before the folder is
            // deleted.
            Calmevia.Tx.TransactionManager.Instance.Rollback();
            Calmevia.NSIIR.DataAccess.DorveniaContextHolder.Instance.DisposeContext();
            Cliente.Dispose();
            vServidor.Dispose();
            // The current directory is moved back out of Carpeta before Carpeta is deleted. An
            // IOException during the delete is ignored so that cleanup cannot fail the test.
            Environment.CurrentDirectory = Base;
            try { Directory.Delete(Carpeta, true); } catch (IOException) { }
        }
    }
}
