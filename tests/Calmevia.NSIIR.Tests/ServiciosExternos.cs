using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace Calmevia.NSIIR.Tests
{
    /// <summary>
    /// Starts, when its port is not already listening, an outside server that Web.config names: the services
    /// stand-in (stubs/servicios, 5081) or the SMTP server (aiosmtpd, 2525). It stays up for the rest of the run,
    /// printing into a file of the temporary folder; when the run ends, the processes it started are stopped.
    /// </summary>
    public static class ServiciosExternos
    {
        private static readonly object Candado = new object();
        private static string vCorreo;
        private static readonly List<Process> Iniciados = new List<Process>();

        static ServiciosExternos()
        {
            // Both events are hooked so the started processes stop however the run ends. Detener
            // clears the list, so a second call does nothing.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Detener();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Detener();
        }

        public static void Servicios()
        {
            var vRaiz = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output folder to the first one holding "stubs". With no such
            // folder up to the root, this throws instead of returning.
            while (!Directory.Exists(Path.Combine(vRaiz, "stubs")))
            {
                vRaiz = Path.GetDirectoryName(vRaiz.TrimEnd(Path.DirectorySeparatorChar));
            }
            Iniciar(5081, Path.Combine(vRaiz, "stubs", "servicios", "servicios.py") + " --port 5081", Path.Combine(Path.GetTempPath(), "nsiir-servicios.log"));
        }

        /// <summary>
        /// The file where the SMTP server this run started prints the messages it receives; null when another one was already listening.
        /// </summary>
        public static string Correo()
        {
            lock (Candado)
            {
                // Once a server was started here, later calls return its file without probing.
                // While another server holds 2525, every call probes again.
                if (vCorreo == null && !Escuchando(2525))
                {
                    // A fresh name per run, so the file holds only messages sent after this start.
                    vCorreo = Path.Combine(Path.GetTempPath(), "nsiir-smtp-" + Guid.NewGuid().ToString("N") + ".log");
                    Iniciar(2525, "-u -m aiosmtpd -n -l 127.0.0.1:2525", vCorreo);
                }
                return vCorreo;
            }
        }

        private static void Iniciar(int pPuerto, string pArgumentos, string pSalida)
        {
            lock (Candado)
            {
                // Checked again inside the lock so two callers never start two servers on one
                // port.
                if (Escuchando(pPuerto)) return;
                // exec makes python3 replace the shell, so Kill on this Process stops the server
                // itself.
                Iniciados.Add(Process.Start(new ProcessStartInfo("/bin/sh", "-c \"exec /usr/bin/python3 " + pArgumentos + " > '" + pSalida + "' 2>&1\"") { UseShellExecute = false }));
                // Waits at most 100 × 100 ms = 10 s, then returns even if nothing listens yet.
                for (var i = 0; i < 100 && !Escuchando(pPuerto); i++) Thread.Sleep(100);
            }
        }

        private static void Detener()
        {
            lock (Candado)
            {
                foreach (var vProceso in Iniciados.Where(x => !x.HasExited))
                {
                    vProceso.Kill();
                    // Bounds shutdown to 5 s per process.
                    vProceso.WaitForExit(5000);
                }
                Iniciados.Clear();
            }
        }

        /// <summary>
        /// A refused connection means nothing listens. Other exceptions propagate.
        /// </summary>
        private static bool Escuchando(int pPuerto)
        {
            try
            {
                using (var vCliente = new TcpClient())
                {
                    vCliente.Connect("127.0.0.1", pPuerto);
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
