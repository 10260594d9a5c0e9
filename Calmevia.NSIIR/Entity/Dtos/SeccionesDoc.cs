/*
 * Pairs a section id with its content text, with no logic.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class SeccionesDoc
    {
        public int IdSeccion { get; set; }
        public string Contenido { get; set; }
    }
}
