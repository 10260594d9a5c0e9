/*
 * Maps a technology row of the Tecnologia table, with the same layout as Sucursal: long key, int
 * code, name, description, active flag and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    [Table("Tecnologia")]
    public class Tecnologia
    {
        [Key]
        public long IdTecnologia { get; set; }

        public int CodigoTecnologia { get; set; }

        [Required]
        [StringLength(250)]
        public string NombreTecnologia { get; set; }

        /// <summary>
        /// Required rejects null and, under default validation, empty text, and StringLength caps
        /// it at 500 characters.
        /// </summary>
        [Required]
        [StringLength(500)]
        public string DescripcionTecnologia { get; set; }

        public bool EstadoTecnologia { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCreacion { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public DateTime? FechaModificacion { get; set; }
    }
}
