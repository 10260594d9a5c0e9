/*
 * Contract for user login and for looking up users by role, application and region.
 */
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Integrations.ServiceConsumer.IServiceConsumer
{
    public interface IAIPASC
    {
        Usuario Login(string pUser, string pPassword, int? pCodAplicacion);
        List<Usuario> GetUsuarioPorRol(string pCodigo, string pNombreRol, long pIdAplicacion, string pCodigoRegional);
    }
}
