/*
 * Stores uploaded files on disk under generated GUID names and serves them back by that name.
 * PostFile saves the first multipart part under a new identifier and returns it as text, and
 * Download reads the file back by that identifier. Both get their folder from _Path, which builds
 * nested one-character subfolders from the identifier's leading characters and creates them if
 * needed.
 */
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Http;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers
{
    public class FilesController : ApiController
    {
        private static readonly log4net.ILog LOGGER = log4net.LogManager.GetLogger(typeof(FilesController));
        public const string APPKEYFILES = "Files";
        /// <summary>
        /// Number of leading identifier characters turned into nested folders, so identifiers must
        /// be at least this long.
        /// </summary>
        public const int PATHDEPTH = 4;

        [HttpGet]
        public HttpResponseMessage Download(string pFileId) {
            // Goes through _Path first, so an invalid identifier throws before any read, and a
            // missing file makes ReadAllBytes throw.
            var filePath = Path.Combine(this._Path(pFileId), pFileId);
            var result = new HttpResponseMessage(HttpStatusCode.OK) {};
            result.Content = new ByteArrayContent(File.ReadAllBytes(filePath));
            result.Content.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("attachment") {
                FileName = pFileId
            };
            result.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/pdf");
            return result;
        }

        [HttpPost]
        public HttpResponseMessage PostFile()
        {
            var httpRequest = Request;
            if (!httpRequest.Content.IsMimeMultipartContent())
            {
                throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);
            }
            // Blocks on the async read, and only the first part of the multipart body is stored.
            var mprov = httpRequest.Content.ReadAsMultipartAsync(new MultipartMemoryStreamProvider()).Result;
            var content = mprov.Contents.FirstOrDefault();
            if (content == null)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest) {
                    ReasonPhrase = string.Empty
                };
            }
            var file = content.ReadAsByteArrayAsync().Result;
            // A GUID string is 36 characters, so it always passes the length check in _Path.
            var fileId = Guid.NewGuid().ToString();
            File.WriteAllBytes(Path.Combine(this._Path(fileId), fileId), file);
            return new HttpResponseMessage(HttpStatusCode.OK) {
                Content = new StringContent(fileId)
            };
        }

        private string _Path(string pFileId)
        {
            // The base folder comes from the "Files" app setting and falls back to
            // App_Data/uploads when that setting is unset or empty.
            var baseDir = ConfigurationManager.AppSettings[APPKEYFILES];
            if (string.IsNullOrEmpty(baseDir)) {
                baseDir = HttpContext.Current.Server.MapPath("~/App_Data/uploads");
                LOGGER.Warn("El directorio de depósito de archivos no se encuentra configurado. Se resuelve por defecto a: " + baseDir);
            }
            if (string.IsNullOrEmpty(pFileId)) {
                throw new Exception("El identificador de archivo es nulo o vacío");
            }
            if (pFileId.Length < PATHDEPTH) {
                throw new Exception(string.Format("El identificador de archivo debe tener por lo menos {0} caracteres", PATHDEPTH));
            }
            // Rejects identifiers that contain a directory part, so the file name stays inside the
            // computed folder.
            if (Path.GetFileName(pFileId) != pFileId) {
                throw new Exception("El identificador de archivo no es válido");
            }
            var sbuilder = new StringBuilder();
            // For example, identifier "3f2a9c..." yields the relative path 3/f/2/a/ under the base
            // folder.
            for (var ix = 0; ix < PATHDEPTH; ix++) {
                sbuilder.Append(pFileId[ix]).Append(Path.DirectorySeparatorChar);
            }
            var path = Path.Combine(baseDir, sbuilder.ToString());
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            return path;
        }
    }
}
