/*
 * Carries an IdFactoresBasesSalariales id with its Nombre text.
 */
namespace Calmevia.NSIIR.Entity
{
    public class FactoresBasesSalarialesDTO
    {
        public int IdFactoresBasesSalariales { get; set; }
        public string Nombre { get; set; }
    }    
}
