using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Calmevia.NSIIR.Tests
{
    /// <summary>
    /// The outside-services stand-in (stubs/servicios/servicios.py: Parametricas and MTS) on the port the
    /// URLWebApi* settings of Web.config name: started when nothing listens there, and left running for the rest of the run.
    /// </summary>
    public static class Servicios
    {
        public const int Puerto = 5081;
        private static readonly object Candado = new object();

        public static void Asegurar()
        {
            lock (Candado)
            {
                if (Escucha())
                {
                    return;
                }
                var vRaiz = new DirectoryInfo(Sitio.Base);
                while (!File.Exists(Path.Combine(vRaiz.FullName, "stubs", "servicios", "servicios.py")))
                {
                    vRaiz = vRaiz.Parent;
                }
                var vLog = Path.Combine(Path.GetTempPath(), "servicios-" + Puerto + ".log");
                Process.Start(new ProcessStartInfo("/bin/sh", string.Format("-c \"exec /usr/bin/python3 stubs/servicios/servicios.py --port {0} >> '{1}' 2>&1\"", Puerto, vLog))
                {
                    WorkingDirectory = vRaiz.FullName,
                    UseShellExecute = false
                });
                for (int i = 0; i < 100 && !Escucha(); i++)
                {
                    Thread.Sleep(100);
                }
            }
        }

        private static bool Escucha()
        {
            try
            {
                using (new TcpClient("127.0.0.1", Puerto))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
