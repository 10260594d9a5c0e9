/*
 * A template with a code, name, description, content text and a list of document strings, with no
 * logic.
 */
using System.Collections.Generic;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class PlantillaForm
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string Contenido { get; set; }

        public List<string> Documentos { get; set; }
    }
}
