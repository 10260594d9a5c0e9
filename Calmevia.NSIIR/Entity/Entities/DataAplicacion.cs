/*
 * Maps a named variable with its value, description, active flag and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.DataAplicacion")]
    public class DataAplicacion
    {
        /// <summary>
        /// DatabaseGenerated None means the database does not create this key, so the caller must
        /// set a unique value before saving.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int IdVariableGenerica { get; set; }
    
        [Required]
        [StringLength(100)]
        public string NombreVariable { get; set; }
    
        /// <summary>
        /// There is no StringLength here, so the value has no length limit, and Required rejects
        /// both null and empty strings.
        /// </summary>
        [Required]
        public String ValorVariable { get; set; }
    
        [Required(AllowEmptyStrings = true)]
        [StringLength(200)]
        public string Descripcion { get; set; }
    
        public bool Estado { get; set; }
    
        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }
    
        [Column(TypeName = "datetime2")]
        public DateTime FechaCrea { get; set; }
    
        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public Nullable<DateTime> FechaModifica { get; set; }
    }
}
