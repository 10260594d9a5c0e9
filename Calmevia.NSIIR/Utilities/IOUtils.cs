/*
 * Copies the rest of a stream into a byte array in 16 KB chunks until Read returns zero. The input
 * stream is left open.
 */
using System.IO;

namespace Calmevia.NSIIR.Utilities
{
    public class IOUtils
    {
        public static byte[] ReadFully(Stream pInput)
        {
            byte[] buffer = new byte[16384];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = pInput.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
    }
}
