/*
 * Grid row with a regional label and one string per calendar month, January through December.
 * Because the month values are strings, any number in them arrives already formatted, and nothing
 * here parses or sums them.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class PagosDescargadosGrillaDTO
    {
        public string Regionales { get; set; }
        public string Enero { get; set; }
        public string Febrero { get; set; }
        public string Marzo { get; set; }
        public string Abril { get; set; }
        public string Mayo { get; set; }
        public string Junio { get; set; }
        public string Julio { get; set; }
        public string Agosto { get; set; }
        public string Septiembre { get; set; }
        public string Octubre { get; set; }
        public string Noviembre { get; set; }
        public string Diciembre { get; set; }
    }
}
