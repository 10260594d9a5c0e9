/*
 * Carries four string fields for one staff member; MakeForDesktop copies all but
 * CorreoElectronico.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class FuncionariosDTO
    {
        public string NumeroDocumento { get; set; }
        public string NombreFuncionario { get; set; }
        public string Cargo { get; set; }
        public string CorreoElectronico { get; set; }
    }
}
