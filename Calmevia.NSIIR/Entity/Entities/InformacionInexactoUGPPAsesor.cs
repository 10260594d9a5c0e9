/*
 * Maps rows of the Verificacion.InformacionInexactoUGPPAsesor table, each pairing its own integer
 * key with an advisor id held in IdAsesor.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Verificacion.InformacionInexactoUGPPAsesor")]
    public partial class InformacionInexactoUGPPAsesor
    {
        [Key]
        public int IdInformacionInexactoUGPPAsesor { get; set; }
        public int IdAsesor { get; set; }
    }
}
