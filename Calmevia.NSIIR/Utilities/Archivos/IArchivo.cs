using System;
using System.Collections.Generic;
using System.IO;
namespace Calmevia.NSIIR.Utilities.Archivos
{
    /// <summary>
    /// T must be a reference type; entities are read from a stream, either handed one by one to a
    /// callback or returned together as a list.
    /// </summary>
    public interface IArchivo<T> where T : class
    {
        void PreMapping(T pEntity);

        void PostMapping(T pEntity);

        /// <summary>
        /// Itera sobre la informacion encontrada en el archivo
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="pAction"></param>
        void ForEach(Stream stream, Action<T> pAction);

        /// <summary>
        /// Obtiene la informacion del Excel
        /// </summary>
        /// <param name="pStream">Contenido del archivo</param>
        /// <returns></returns>
        List<T> ToList(Stream pStream);
    }
}
