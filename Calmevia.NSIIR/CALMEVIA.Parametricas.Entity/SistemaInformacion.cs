/*
 * Maps a row of the SistemaInformacion table, holding only a required name of at most 80
 * characters plus audit fields for creation and modification.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    [Table("SistemaInformacion")]
    public class SistemaInformacion
    {
        [Key]
        public int IdSistemaInformacion { get; set; }

        [Required]
        [StringLength(80)]
        public string NombreSistemaInformacion { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCrea { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        /// <summary>
        /// Nullable, unlike FechaCrea, which holds DateTime.MinValue when left unset.
        /// </summary>
        public DateTime? FechaModifica { get; set; }
    }
}
