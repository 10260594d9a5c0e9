/*
 * Holds a communication text with its id, its verification type and a state kept as a string.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class TextoComunicacionAportanteDTO
    {
        public int IdTextoComunicacionAportante { get; set; }
        public string TipoVerificacion { get; set; }
        public string DescripcionComunicacion { get; set; }
        public string EstadoCadena { get; set; }
    }
}
