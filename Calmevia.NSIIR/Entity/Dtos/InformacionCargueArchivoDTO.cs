/*
 * Three strings: a file-name prefix, a local path and a folder, with no logic.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class InformacionCargueArchivoDTO
    {
        public string PrefijoNombreArchivo { get; set; }
        public string RutaLocal { get; set; }
        public string Carpeta { get; set; }
    }
}
