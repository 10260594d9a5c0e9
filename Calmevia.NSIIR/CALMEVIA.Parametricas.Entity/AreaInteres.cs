/*
 * Entity Framework model for an area-of-interest row with a short code, a name and creation and
 * modification audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace CALMEVIA.Parametricas.Entity
{
    public class AreaInteres
    {
        /// <summary>
        /// The database does not generate this key, so callers must set a unique value before
        /// inserting.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int idAreaInteres { get; set; }
        [StringLength(7)]
        public string codigoAreaInteres { get; set; }
        [StringLength(256)]
        public string nombreAreaInteres { get; set; }
        [StringLength(256)]
        [Required]
        public string usuarioCrea { get; set; }
        public DateTime fechaCrea { get; set; }
        [StringLength(256)]
        public string usuarioModifica { get; set; }
        public Nullable<DateTime> fechaModifica { get; set; }
    }

}
