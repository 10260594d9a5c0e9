/*
 * Two flags, an asesor id and a record id carried together as one data object, with no logic.
 */
namespace Calmevia.NSIIR.Entity.Dtos
{
    public class AsginarAsesorNSIRDTO
    {
        public bool Concursal { get; set; }
        public bool Asignar { get; set; }
        public long IdAsesor { get; set; }
        public int IdInformacionInexactosUGPP { get; set; }
        
    }
}
