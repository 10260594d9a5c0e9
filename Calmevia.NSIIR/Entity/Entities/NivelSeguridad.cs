/*
 * Maps SEG.NivelSeguridad with only its key. The class is declared partial.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("SEG.NivelSeguridad")]
    public partial class NivelSeguridad
    {
        [Key]
        public long IdNivelSeguridad { get; set; }
    }
}
