/*
 * Maps Parametrizacion.TipoBeneficioLey, a lookup with a required code, a required name, an active
 * flag, and creator id and name audit fields. The modification fields are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.TipoBeneficioLey")]
    public class TipoBeneficioLey
    {
        /// <summary>
        /// The constructor is empty and initializes nothing, because the type has no collections.
        /// </summary>
        public TipoBeneficioLey()
        {
           
        }
        [Key]
        public Int32 IdTipoBeneficioLey { get; set; }
        [Required]
        [StringLength(50)]
        public String Codigo { get; set; }
        [Required]
        [StringLength(100)]
        public String NombreTipoBeneficioLey { get; set; }
        public bool Estado { get; set; }
        public Int64 IdUsuarioCrea { get; set; }
        [Required]
        [StringLength(250)]
        public String UsuarioCrea { get; set; }
        public DateTime FechaCrea { get; set; }
        /// <summary>
        /// Nullable, so the modifier id and date stay null until a caller sets them.
        /// </summary>
        public Nullable<Int64> IdUsuarioModifica { get; set; }
        [StringLength(250)]
        public String UsuarioModifica { get; set; }
        public Nullable<DateTime> FechaModifica { get; set; }

    }
}
