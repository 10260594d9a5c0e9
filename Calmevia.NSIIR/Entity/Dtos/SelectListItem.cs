/*
 * List option with an int Id, a selected flag, display text and a string value.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
   public class SelectListItemDTO
    {
        public int Id { get; set; }
        public bool Selected { get; set; }
        public string Text { get; set; }
        public string Value { get; set; }
    }
}
