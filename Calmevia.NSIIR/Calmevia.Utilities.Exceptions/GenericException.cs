/*
 * Turns exceptions that callers catch into UserInterfaceException instances with a user-facing
 * Spanish message, thrown from inside GenericException's own constructors. SQL Server error
 * numbers 547, 2601 and 530 map to fixed messages. For other errors, the single-argument
 * constructor first asks CrearLog to write the exception to a file named by a new GUID under the
 * LogPath app setting. When that write succeeds, it shows the GUID as a tracking code. Of the
 * constructors that take an inner exception, only the two-argument one can return normally, and
 * only for a SqlException with another number.
 */
using System;
using System.IO;

namespace Calmevia.Utilities.Exceptions
{
	/// <summary>
	/// Excepcion generica de la aplicacion
	/// </summary>
	[Serializable]
	public class GenericException: System.Exception
	{
		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public GenericException() {}

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="message">Mensaje de la excepcion</param>
		public GenericException(string message): base(message){}

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="message">Mensaje de la excepcion</param>
		/// <param name="inner">Excepcion interna</param>
		public GenericException(string message, System.Exception inner): base(message, inner)
		{
            // inner must not be null, because a null value fails this test and its Message is then
            // read below.
            if (inner is System.Data.SqlClient.SqlException) {
                System.Data.SqlClient.SqlException exSQL = (System.Data.SqlClient.SqlException)inner;
                // The mapped messages drop both the SQL text and the inner exception, so the
                // original error is not attached to what the caller receives.
                switch (exSQL.Number)
                {
                    case 547:
                        // violacion de integridad referencial
                        throw new UserInterfaceException("El registro tiene elementos que dependen de él, verifique por favor.");
                    case 2601:
                        // violacion de unico
                        throw new UserInterfaceException("Registro duplicado, verifique por favor.");
                    case 530:
                        // violacion de transact
                        throw new UserInterfaceException("Recursividad invalida, por favor verifique la estructura, verifique por favor.");
                    default:
                        // This is the only path that lets construction finish: a SqlException with
                        // any other number yields an ordinary GenericException holding message and
                        // inner, and nothing is logged.
                        return;
                }
            }
            // Any non-SQL inner exception is rethrown as a UserInterfaceException carrying inner's
            // own message; the message argument is ignored and no log is written.
            throw new UserInterfaceException(inner.Message, inner);
		}

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="inner">Excepcion interna</param>
        public GenericException(System.Exception inner) {
            // This constructor always ends by throwing, so new GenericException(inner) never
            // produces a value and callers get a UserInterfaceException instead.
            if (inner is System.Data.SqlClient.SqlException)
            {
                System.Data.SqlClient.SqlException exSQL = (System.Data.SqlClient.SqlException)inner;
                switch (exSQL.Number)
                {
                    case 547:
                        // violacion de integridad referencial
                        throw new UserInterfaceException("El registro tiene elementos que dependen de él, verifique por favor.");
                    case 2601:
                        // violacion de unico
                        throw new UserInterfaceException("Registro duplicado, verifique por favor.");
                    case 530:
                        // violacion de transact
                        throw new UserInterfaceException("Recursividad invalida, por favor verifique la estructura, verifique por favor.");
                    default:
                        string cadenaTracking = CrearLog(inner);
                        // An empty string from CrearLog means nothing was logged, so inner's
                        // message is shown instead of a tracking code.
                        if (cadenaTracking == "")
                            throw new UserInterfaceException(inner.Message, inner);
                        else
                            throw new UserInterfaceException("Por favor consulte a soporte tecnico, error: " + cadenaTracking, inner);

                }
            }
            string cadenaTrack = CrearLog(inner);
            if (cadenaTrack == "")
                throw new UserInterfaceException(inner.Message, inner);
            else
                throw new UserInterfaceException("Por favor consulte a soporte tecnico, error: " + cadenaTrack, inner);
        }
		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected GenericException (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context): base(info, context){}

        /// <summary>
        /// Writes the date, message, stack trace and source of inner to a new text file and returns
        /// the GUID used as its name. It returns an empty string when LogPath is missing, when the
        /// directory does not exist, or when the write throws.
        /// </summary>
        private string CrearLog(System.Exception inner) {
            string cadenaTracking = "";
            if (System.Configuration.ConfigurationManager.AppSettings["LogPath"] != null)
            {
                if (System.IO.Directory.Exists(System.Configuration.ConfigurationManager.AppSettings["LogPath"]))
                {
                    try
                    {
                        cadenaTracking = Guid.NewGuid().ToString();
                        // The GUID is appended with no separator, so LogPath must end with one: a
                        // setting of C:\Logs\ gives C:\Logs\<guid>.txt, while C:\Logs passes the
                        // directory check but gives Logs<guid>.txt beside that folder.
                        string rutaArchivo = System.Configuration.ConfigurationManager.AppSettings["LogPath"] + cadenaTracking + ".txt";
                        using FileStream logFile = new FileStream(rutaArchivo, FileMode.OpenOrCreate, FileAccess.Write);
                        using StreamWriter log = new StreamWriter(logFile);
                        log.WriteLine("---------------------------------------------------------------------------------");
                        log.WriteLine("Fecha Excepcion:");
                        log.WriteLine("---------------------------------------------------------------------------------");
                        // Local time, formatted with the current culture.
                        log.WriteLine(System.DateTime.Now.ToString());
                        log.WriteLine("---------------------------------------------------------------------------------");
                        log.WriteLine("Mensaje Excepcion:");
                        log.WriteLine("---------------------------------------------------------------------------------");
                        log.WriteLine(inner.Message);
                        log.WriteLine("---------------------------------------------------------------------------------");
                        log.WriteLine("StackTrace Excepcion:");
                        log.WriteLine("---------------------------------------------------------------------------------");
                        log.WriteLine(inner.StackTrace);
                        log.WriteLine("---------------------------------------------------------------------------------");
                        log.WriteLine("Source Excepcion:");
                        log.WriteLine("---------------------------------------------------------------------------------");
                        log.WriteLine(inner.Source);
                        log.Close();
                    }
                    catch
                    {
                        // Clears the GUID that was set before the write, so a file that may be
                        // missing or incomplete is never reported as a tracking code.
                        cadenaTracking = "";
                    }

                }
            }
            return cadenaTracking;
        }

    }

}
