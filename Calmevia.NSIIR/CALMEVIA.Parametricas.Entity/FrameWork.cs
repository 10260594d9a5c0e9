/*
 * Entity Framework model for a framework catalog entry mapped to the FrameWork table, with a
 * numeric code, a required name and description, an active flag and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{

    [Table("FrameWork")]
    public class FrameWork
    {
        /// <summary>
        /// With no DatabaseGenerated attribute, Entity Framework's convention treats this numeric
        /// key as database-generated.
        /// </summary>
        [Key]
        public long IdFrameWork { get; set; }

        public int CodigoFrameWork { get; set; }

        [Required]
        [StringLength(250)]
        public string NombreFrameWork { get; set; }

        [Required]
        [StringLength(500)]
        public string DescripcionFrameWork { get; set; }

        public bool EstadoFrameWork { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCreacion { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public Nullable<DateTime> FechaModificacion { get; set; }
    }
}
