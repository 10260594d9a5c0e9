/*
 * Copies a local file either to an FTP server or into a folder under the process's current
 * directory, naming each copy with a prefix plus a timestamp. Connection settings come from app
 * settings and are read again on every call. Before an FTP upload, each folder segment of the
 * target path is created in turn through ExisteDirectorio. The local variant does the same with
 * CreateLocalDirectory. SerializeXML saves an XML document to disk, uploads it through the FTP
 * path and returns the remote path without the server prefix.
 */
using Calmevia.NSIIR.Entity.Dtos;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Calmevia.NSIIR.Utilities
{
    // Clase para cargar ficheros al servidor FTP.
    public class CargueArchivos
    {
        public string CargarArchivosFTP(InformacionCargueArchivoDTO pInfoArchivo)
        {
            string serverFTP = ConfigurationManager.AppSettings["serverFTP"];
            string portFTP = ConfigurationManager.AppSettings["portFTP"];
            string userFTP = ConfigurationManager.AppSettings["userFTP"].ToString();
            string passwordFTP = ConfigurationManager.AppSettings["passwordFTP"].ToString();
            string pathFiles = ConfigurationManager.AppSettings["pathFiles"];
            // Convert.ToBoolean on a missing setting (null) gives false, so an absent flag turns
            // passive mode, SSL or keep-alive off.
            bool FtpUsePassive = Convert.ToBoolean(ConfigurationManager.AppSettings["FtpUsePassive"]);
            bool FtpEnableSsl = Convert.ToBoolean(ConfigurationManager.AppSettings["FtpEnableSsl"]);
            bool Ftps = Convert.ToBoolean(ConfigurationManager.AppSettings["Ftps"]);
            bool FtpA = Convert.ToBoolean(ConfigurationManager.AppSettings["FtpA"]);
            string fileName = Path.GetFileName(pInfoArchivo.RutaLocal);
            string extension = Path.GetExtension(pInfoArchivo.RutaLocal);
            // serverFTP, pathFiles and Carpeta are joined with no separator before pathFiles, so
            // the slash after the server must come from pathFiles; for example server S, "/datos"
            // and "ventas" give S/datos/ventas.
            string vDirectorio = serverFTP + pathFiles + "/" + pInfoArchivo.Carpeta;
            string ftpPath = pathFiles + "/" + pInfoArchivo.Carpeta;
            string directory = string.Empty;


            int cont = 0;
            string dirPath = serverFTP;
            // Empty segments from leading or doubled slashes are dropped, so "/datos/ventas" gives
            // [datos, ventas] and the loop requests S/datos and then S/datos/ventas, creating
            // parents before children.
            string[] subDirs = ftpPath.Split('/').Where(x => !x.Equals(string.Empty)).ToArray();
            foreach (var item in subDirs)
            {
                // The loop goes on whatever each directory request answers, since ExisteDirectorio
                // turns FTP errors into a false result instead of an exception.
                ExisteDirectorio(dirPath + "/" + subDirs[cont], userFTP, passwordFTP, FtpUsePassive, FtpEnableSsl, FtpA);
                dirPath = dirPath + "/" + subDirs[cont];
                cont++;
            }

            // The timestamp has one-second resolution: prefix "rep" and a .xml source give "rep" +
            // 14 digits (yyyyMMddHHmmss) + ".xml", so two uploads with the same prefix in the same
            // second get the same name.
            string vNombreArchivo = pInfoArchivo.PrefijoNombreArchivo + DateTime.Now.ToString("yyyyMMddHHmmss") + extension;
            string path = vDirectorio + "/" + vNombreArchivo;
            FtpWebRequest reqFTP;
            // Create FtpWebRequest object
            reqFTP = (FtpWebRequest)WebRequest.Create(new Uri(path));

            reqFTP.UsePassive = FtpUsePassive;
            reqFTP.EnableSsl = FtpEnableSsl;
            reqFTP.KeepAlive = FtpA;

            reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
            reqFTP.Credentials = new NetworkCredential(userFTP, passwordFTP);

            // Read in the file stream and convert to byte array
            FileStream fileStream = File.OpenRead(pInfoArchivo.RutaLocal);
            // The whole file is loaded into memory so ContentLength can be set before the request
            // stream is opened.
            byte[] fileBytes = new byte[fileStream.Length];
            fileStream.Read(fileBytes, 0, fileBytes.Length);
            fileStream.Close();
            reqFTP.ContentLength = fileBytes.Length;
            // Write the bytes to the request stream
            Stream requestStream = reqFTP.GetRequestStream();
            requestStream.Write(fileBytes, 0, fileBytes.Length);
            requestStream.Flush();
            requestStream.Close();
            // Close the connection
            reqFTP.GetResponse().Close();

            // The returned URL still contains serverFTP; SerializeXML strips it.
            return path;
        }

        // Método que crea un directorio para guardar el archivo.
        public bool ExisteDirectorio(string pRuta, string pUsuario, string pPass, bool pUsePassive, Boolean pFtpEnableSsl, Boolean pFtpA)
        {
            // Returns true when the folder was created or the server answered 550
            // (ActionNotTakenFileUnavailable), which is taken as the folder already existing; any
            // other FTP status gives false.
            try
            {
                var request = (FtpWebRequest)WebRequest.Create(new Uri(pRuta));
                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                request.Credentials = new NetworkCredential(pUsuario, pPass);
                request.UsePassive = pUsePassive;
                request.UseBinary = true;
                request.KeepAlive = pFtpA;
                request.EnableSsl = pFtpEnableSsl;
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                response.GetResponseStream().Close();
                response.Close();
                return true;
            }
            catch (WebException ex)
            {
                FtpWebResponse response = (FtpWebResponse)ex.Response;
                // A WebException without a response, such as a failed connection, yields false
                // instead of throwing.
                if (response == null)
                {
                    return false;
                }
                if (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    response.Close();
                    return true;
                }
                else
                {
                    response.Close();
                    return false;
                }
            }
        }

        // Método que carga los archivos en el disco de la aplicación.
        public string CargarArchivosLocales(InformacionCargueArchivoDTO pInfoArchivo)
        {
            try
            {
                string extension = Path.GetExtension(pInfoArchivo.RutaLocal);
                string vDirectorio = ConfigurationManager.AppSettings["pathFiles"].ToString() + "/" + pInfoArchivo.Carpeta;
                // Folders are built from pathFiles and Carpeta as for FTP, but rooted at
                // Environment.CurrentDirectory.
                string pathApp = Environment.CurrentDirectory;
                // Example: pathFiles "/datos" and Carpeta "ventas" make the folders datos and
                // datos\ventas under the current directory, each created only if missing.
                string[] subDirs = vDirectorio.Split('/').Where(x => !x.Equals(string.Empty)).ToArray();
                int cont = 0;
                foreach (var item in subDirs)
                {
                    CreateLocalDirectory(pathApp, subDirs[cont]);
                    pathApp = pathApp + @"\" + subDirs[cont];
                    cont++;
                }

                // Folders are joined with a backslash but the file name with "/"; Windows paths
                // accept both.
                pathApp = pathApp + "/" + pInfoArchivo.PrefijoNombreArchivo + DateTime.Now.ToString("yyyyMMddHHmmss") + extension;
                // File.Copy does not overwrite, so a target that already has the same timestamped
                // name throws and the catch returns an empty string.
                File.Copy(pInfoArchivo.RutaLocal, pathApp);
                return pathApp;
            }
            catch (Exception)
            {

                // Any failure, including a missing source file or a missing pathFiles setting, is
                // reported only as an empty string.
                return string.Empty;
            }
        }

        public bool CreateLocalDirectory(string pPathApp, string pPath)
        {
            // Returns true only when this call created the folder; a folder that already exists
            // gives false.
            bool isSuccess = false;
            string valPath = Path.Combine(pPathApp, pPath);
            // Si no existe el path
            if (!Directory.Exists(valPath))
            {
                // Crearlo
                Directory.CreateDirectory(valPath);
                isSuccess = true;
            }
            return isSuccess;
        }

        public string SerializeXML(string pTableName, string pFileName, XDocument pPXml, int pNumOmite, string pNit)
        {
            // The XML is written to the current directory as pFileName.xml, replacing any earlier
            // file of that name, and is left there after the upload.
            string vRutaLocal = Environment.CurrentDirectory + @"\" + pFileName + ".xml";
            pPXml.Save(vRutaLocal);
            // pFileName is reused as the remote name prefix and pTableName as the remote folder.
            InformacionCargueArchivoDTO vInformacionCargueArchivo = new InformacionCargueArchivoDTO { RutaLocal = vRutaLocal, PrefijoNombreArchivo = pFileName, Carpeta = pTableName };

            return this.QuitarRutaServidor(this.CargarArchivosFTP(vInformacionCargueArchivo));
        }

        private string QuitarRutaServidor(string pRutaArchivo)
        {
            // Replace removes every occurrence of serverFTP, turning the full URL into a path
            // relative to the server.
            return pRutaArchivo.Replace(ConfigurationManager.AppSettings["serverFTP"], string.Empty);
        }
    }
}
