/*
 * Entity Framework model for a database-engine catalog entry, with a numeric code, a required name
 * and description, an active flag and creation and modification audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace CALMEVIA.Parametricas.Entity
{
    /// <summary>
    /// No Table attribute, so Entity Framework derives the table name from its conventions.
    /// </summary>
    public class MotorBaseDatos
    {
        [Key]
        public long IdMotorBaseDatos { get; set; }

        public int CodigoMotorBaseDatos { get; set; }
       
        [Required]
        [StringLength(250)]
        public string NombreMotorBaseDatos { get; set; }
        
        [Required]
        [StringLength(500)]
        public string DescripcionMotorBaseDatos { get; set; }

        public bool EstadoMotorBaseDatos { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }

        public DateTime FechaCreacion { get; set; }

        [StringLength(250)]
        public string UsuarioModifica { get; set; }

        public Nullable<DateTime> FechaModificacion { get; set; }
    }
}
