/*
 * Describes one programming state or event: its id, name, description, on/off flag, and creation
 * and modification audit data.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class EstadoProgramacionDTO
    {
        public int IdEvento { get; set; }
        public string NombreEvento { get; set; }
        public string Descripcion { get; set; }
        public bool Estado { get; set; }
        public string UsuarioCrea { get; set; }
        public DateTime FechaCrea { get; set; }
        public string UsuarioModifica { get; set; }
        public DateTime? FechaModifica { get; set; }
    }
}
