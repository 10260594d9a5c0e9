/*
 * A plain name and value pair of strings, with no logic.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class BaseDTO
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
