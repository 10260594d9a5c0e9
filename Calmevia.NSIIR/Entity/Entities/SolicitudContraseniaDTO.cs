/*
 * Carries a username and an email for a password request. Required rejects null, empty and
 * whitespace-only values, but it does not check the email format.
 */
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Entities
{
    public class SolicitudContraseniaDTO
    {
        [Required]
        public string Usuario { get; set; }

        [Required]
        public string CorreoElectronico { get; set; }
    }
}
