/*
 * Maps the TipoDocumento table through data annotations: an integer key, a code of at most 20
 * characters, a name of at most 256, and a boolean state flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    [Table("TipoDocumento")]
    public class TipoDocumento
    {
        [Key]
        public int IdTipoDocumento { get; set; }

        [StringLength(20)]
        public string CodigoTipoDocumento { get; set; }

        [StringLength(256)]
        public string NombreTipoDocumento { get; set; }

        public bool EstadoTipoDocumento { get; set; }
    }
}
