/*
 * Maps the Tramite table through data annotations: an integer key, a code of at most 20
 * characters, a name of at most 256, and a boolean state flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Parametricas.Entity
{
    [Table("Tramite")]
    public class Tramite
    {
        [Key]
        public int IdTramite { get; set; }

        [StringLength(20)]
        public string CodigoTramite { get; set; }

        [StringLength(256)]
        public string NombreTramite { get; set; }

        public bool EstadoTramite { get; set; }
    }
}
