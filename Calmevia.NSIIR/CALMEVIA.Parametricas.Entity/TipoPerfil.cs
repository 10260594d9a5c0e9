/*
 * Maps the TipoPerfil table through data annotations: an integer key, a code of at most 20
 * characters, a name of at most 256, and a boolean state flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    [Table("TipoPerfil")]
    public class TipoPerfil
    {
        [Key]
        public int IdTipoPerfil { get; set; }

        [StringLength(20)]
        public string CodigoTipoPerfil { get; set; }

        [StringLength(256)]
        public string NombreTipoPerfil { get; set; }

        public bool EstadoTipoPerfil { get; set; }
    }
}
