/*
 * Maps one row of the Verificacion.Asesores table for Entity Framework: a numeric user id and
 * name, an optional regional, and who created and last modified the row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.Asesores")]
    public class Asesores
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int IdAsesor { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioAsesor { get; set; }

        [StringLength(256)]
        public string NombreAsesor { get; set; }

        public int? IdRegionalAsesor { get; set; }

        [StringLength(256)]
        public string NombreRegionalAsesor { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCrea { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public DateTime? FechaModifica { get; set; }
    }
}
