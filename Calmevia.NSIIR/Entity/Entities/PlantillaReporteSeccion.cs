using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.PlantillaReporteSeccion")]
    public class PlantillaReporteSeccion
    {
        /// <summary>
        /// The collection starts empty. It is the inverse of
        /// PlantillaReporte.PlantillaReporteSeccion, joined on IdSeccion.
        /// </summary>
        public PlantillaReporteSeccion()
        {
            this.PlantillaReporte = new HashSet<PlantillaReporte>();
        }

        [Key]
        public int IdPlantillaReporteSeccion { get; set; }

        [StringLength(100)]
        public string NombreSeccion { get; set; }

        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public virtual ICollection<PlantillaReporte> PlantillaReporte { get; set; }
    }
}
