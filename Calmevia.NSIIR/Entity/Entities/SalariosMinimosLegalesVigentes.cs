/*
 * Maps Parametrizacion.SalariosMinimosLegalesVigentes: a key and two decimal values.
 * Column(TypeName = "numeric") maps both to the SQL numeric type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.SalariosMinimosLegalesVigentes")]
    public class SalariosMinimosLegalesVigentes
    {
        [Key]
        public int IdRegistro { get; set; }

        [Column(TypeName = "numeric")]
        public decimal Nombreregistro { get; set; }

        [Column(TypeName = "numeric")]
        public decimal Anio { get; set; }
    }
}
