using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Dtos
{
    /// <summary>
    /// Folder and file name are kept apart. Join them to get the full file location.
    /// </summary>
    public class EntidadArchivo
    {
        public string Entidad { get; set; }
        /// <summary>
        /// La ruta absoluta de la carpeta a la que corresponde el archivo.
        /// </summary>
        public string RutaArchivo { get; set; }
        /// <summary>
        /// El nombre del archivo, con su extensión, y sin la ruta donde está guardado.
        /// </summary>
        public string NombreArchivo { get; set; }
    }
}
