/*
 * Maps a SEG.Funciones row: a named function tied to a program object through
 * IdObjNegocioPrograma, with creation and modification audit fields. Data annotations cap the name
 * and the creator at 250 characters and the description at 500.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Seguridad.Entity
{
    [Table("SEG.Funciones")]
    public class Funciones
    {
        [Key]
        public long IdFuncion { get; set; }

        public long IdObjNegocioPrograma { get; set; }

        [Required]
        [StringLength(250)]
        public string NombreFuncion { get; set; }

        [StringLength(500)]
        public string Descripcion { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCrea { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        /// <summary>
        /// Nullable, unlike FechaCrea, so a row can be stored with no modification data.
        /// </summary>
        public DateTime? FechaModifica { get; set; }

        public long? IdUnidadNegocio { get; set; }

        public long? IdAsignadoA { get; set; }
    }
}
