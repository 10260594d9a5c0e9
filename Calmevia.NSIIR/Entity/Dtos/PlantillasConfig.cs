/*
 * Holds a list of PlantillaForm templates and a separate list of document strings.
 */
using System.Collections.Generic;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class PlantillasConfig
    {
        public List<PlantillaForm> Plantillas { get; set; }
        public List<string> Documentos { get; set; }
    }
}
