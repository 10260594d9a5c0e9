using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.PlantillaReporte")]
    public class PlantillaReporte
    {
        [Key]
        public int IdPlantillaReporte { get; set; }

        public int IdTipoVerificacion { get; set; }

        public int IdSeccion { get; set; }

        public bool Estado { get; set; }

        public int IdDocumento { get; set; }

        public string Contenido { get; set; }

        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public virtual TipoVerificacion TipoVerificacion { get; set; }

        /// <summary>
        /// The key is named IdSeccion, not IdPlantillaReporteSeccion, so it needs this explicit
        /// ForeignKey. Renaming either property breaks the link.
        /// </summary>
        [ForeignKey("IdSeccion")]
        public virtual PlantillaReporteSeccion PlantillaReporteSeccion { get; set; }
    }
}
