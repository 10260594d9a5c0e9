/*
 * Maps a functionality-level catalog entry to the NivelFuncionalidad table, with an integer key, a
 * numeric code, a required name and description, an active flag and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace CALMEVIA.Parametricas.Entity
{
    [Table("NivelFuncionalidad")]
    public class NivelFuncionalidad
    {
        

        [Key]
        public int IdNivelFuncionalidad { get; set; }
        
        public int CodigoNivelFuncionalidad { get; set; }

        /// <summary>
        /// With Required plus StringLength, validation rejects null or empty names and names over
        /// 250 characters; the description allows up to 500.
        /// </summary>
        [Required]
        [StringLength(250)]
        public string NombreNivelFuncionalidad { get; set; }
        
        [Required]
        [StringLength(500)]
        public string DescripcionNivelFuncionalidad { get; set; }
        
        public bool EstadoNivelFuncionalidad { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCreacion { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public Nullable<DateTime> FechaModificacion { get; set; }
    }
}
