/*
 * Maps a regional catalogue row keyed by a two-character string code, with a name, a one-character
 * ACTIVA value and contact columns. None of the columns other than the key are Required.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SIREC.CODREGIONAL")]
    public class CODREGIONAL
    {
        [Key]
        [StringLength(2)]
        public string CODREG { get; set; }

        [StringLength(30)]
        public string NOMREG { get; set; }

        [StringLength(1)]
        public string ACTIVA { get; set; }

        [StringLength(25)]
        public string DIRECTOR { get; set; }

        [StringLength(25)]
        public string DIRECCION { get; set; }

        [StringLength(12)]
        public string TELEF { get; set; }
    }
}
