/*
 * Maps SIREC.CODSECTOR, whose primary key is the pair SECTOR and CODREG, with DESSEC as the only
 * other column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SIREC.CODSECTOR")]
    public class CODSECTOR
    {
        [StringLength(10)]
        public string DESSEC { get; set; }

        /// <summary>
        /// Column Order 0 and 1 fix the order of the key parts, which Entity Framework needs for
        /// composite keys, for example in Find.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(2)]
        public string SECTOR { get; set; }

        [Key]
        [Column(Order = 1, TypeName = "numeric")]
        public decimal? CODREG { get; set; }
    }
}
