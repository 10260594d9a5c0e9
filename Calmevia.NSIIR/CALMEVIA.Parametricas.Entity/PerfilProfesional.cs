/*
 * Maps a professional-profile row of the PerfilProfesional table, with a short code, a name and
 * audit fields for creation and modification.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    [Table("PerfilProfesional")]
    public class PerfilProfesional
    {
        /// <summary>
        /// DatabaseGenerated None means the store does not create this key, so each new row needs
        /// idPerfil set before saving.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int idPerfil { get; set; }

        [StringLength(7)]
        public string codigoPerfil { get; set; }

        [StringLength(256)]
        public string nombre { get; set; }

        [Required]
        [StringLength(256)]
        public string usuarioCrea { get; set; }

        public DateTime fechaCrea { get; set; }

        [StringLength(256)]
        public string usuarioModifica { get; set; }

        public DateTime? fechaModifica { get; set; }
    }
}
