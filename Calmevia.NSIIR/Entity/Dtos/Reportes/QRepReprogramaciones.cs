/*
 * Filter for the reschedules report, limited to one regional id.
 */
namespace Calmevia.NSIIR.Entity.Dtos.Reportes
{
    public class QRepReprogramaciones
    {
        public int IdRegional { get; set; }
    }
}
