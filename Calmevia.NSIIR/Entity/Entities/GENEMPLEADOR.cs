/*
 * Maps SIREC.GENEMPLEADOR with only its NIT key, at most 15 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SIREC.GENEMPLEADOR")]
    public class GENEMPLEADOR
    {
        [Key]
        [StringLength(15)]
        public string NIT { get; set; }
    }
}
