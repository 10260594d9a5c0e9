/*
 * Pairs a parameter name with a value of any type. The value is stored as object, so readers must
 * cast it.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class ParametrosDTO
    {
        public string Nombre { get; set; }

        public object Valor { get; set; }
    }
}
