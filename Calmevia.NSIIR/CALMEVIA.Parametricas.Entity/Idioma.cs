/*
 * Entity Framework model for a language row in the Idioma table, with a caller-supplied id, a
 * name, a description, an optional active flag and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace CALMEVIA.Parametricas.Entity
{
    [Table("Idioma")]
    public class Idioma
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        public int idIdioma { get; set; }
        
        /// <summary>
        /// The Column attribute maps this property to the database column named idioma.
        /// </summary>
        [StringLength(256)]
        [Column("idioma")]
        public string idioma1 { get; set; }
        [StringLength(256)]
        public string descripcion { get; set; }
        /// <summary>
        /// Nullable, so a row may have no state value.
        /// </summary>
        public Nullable<bool> estado { get; set; }
        [StringLength(256)]
        [Required]
        public string usuarioCrea { get; set; }
        public DateTime fechaCrea { get; set; }
        [StringLength(256)]
        public string usuarioModifica { get; set; }
        public Nullable<DateTime> fechaModifica { get; set; }
    }
}
