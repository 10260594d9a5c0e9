/*
 * Carries a user name with new and old passwords; each is Required, so a null or empty value fails
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Calmevia.NSIIR.Entity.Entities
{
    public class CambioContraseniaDTO
    {
        [Required]
        public string Usuario { get; set; }
        [Required]
        public string ContrasenaNueva { get; set; }
        [Required]
        public string ContrasenaAntigua { get; set; }
    }
}
