/*
 * Maps Parametrizacion.EtiquetaPlantilla, a tag with a description and an active flag that belongs
 * to one TipoVerificacion, together with creator and modifier fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.EtiquetaPlantilla")]
    public class EtiquetaPlantilla
    {
        [Key]
        public int IdEtiquetaPlantilla { get; set; }

        public int IdTipoVerificacion { get; set; }

        [Required]
        [StringLength(50)]
        public string Etiqueta { get; set; }

        [Required]
        [StringLength(500)]
        public string Descripcion { get; set; }

        public bool Estado { get; set; }

        /// <summary>
        /// The creator id, name and date are non-nullable or Required, while IdUsuarioModifica,
        /// UsuarioModifica and FechaModifica may be null, so a row can exist with no modification
        /// recorded.
        /// </summary>
        public long IdUsuarioCrea { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCrea { get; set; }

        public long? IdUsuarioModifica { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public DateTime? FechaModifica { get; set; }

        public virtual TipoVerificacion TipoVerificacion { get; set; }
    }
}
