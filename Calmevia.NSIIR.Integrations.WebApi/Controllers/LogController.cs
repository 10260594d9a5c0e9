/*
 * Returns the tail of a log4net file as plain text, taken from the first file appender on the root
 * logger whose path contains pFile, limited to its last pMax bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers
{
    public class LogController : ApiController
    {
        [HttpGet]
        public HttpResponseMessage Index(string pFile = "dorvenia.log", long pMax = 100000)
        {
            var root = (log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository();
            var fileName = root.Root.Appenders.OfType<log4net.Appender.FileAppender>().ToList().Select(x => x.File).FirstOrDefault(x => x.Contains(pFile));
            byte[] bytes;
            long offset;
            if (fileName != null) {
                // FileShare.ReadWrite lets the file be read while log4net keeps writing to it.
                using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    // A negative pMax becomes 0, giving an empty body. A 250000-byte file with
                    // pMax 100000 seeks to byte 150000 and reads 100000 bytes, and a shorter file
                    // is returned whole.
                    offset = Math.Max(pMax, 0);
                    if (fileStream.Length > offset) {
                        fileStream.Seek(-offset, SeekOrigin.End);
                    } else {
                        offset = fileStream.Length;
                    }
                    bytes = new byte[offset];
                    // Throws OverflowException when offset exceeds int.MaxValue.
                    fileStream.Read(bytes, 0, Convert.ToInt32(offset));
                    var result = new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(bytes) };
                    result.Content.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("inline") { FileName = pFile };
                    result.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("text/plain");
                    return result;
                }
            } else {
                // If no appender matches, the response is still 200 but has no content.
                return new HttpResponseMessage(HttpStatusCode.OK);
            }
        }
    }
}
