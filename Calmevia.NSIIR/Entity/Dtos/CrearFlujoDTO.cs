/*
 * Bundles a list of file entities, a verification object and a synchronization action into one
 * argument, with no logic.
 */
using Calmevia.NSIIR.Entity.Enums;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Entity.Dtos
{
    public class CrearFlujoDTO
    {
        public List<EntidadArchivo> EntidadArchivo { get; set; }
        public VerificacionRazonSocialDTO VerificacionRazonSocialDTO { get; set; }
        public EnumSincronizacion.Accion Accion { get; set; }
    }
}
