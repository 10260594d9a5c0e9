/*
 * Delegates role-based user lookup and login validation to security-library client objects,
 * building a fresh client on every call, so the class holds no state.
 */
using CALMEVIA.Seguridad.Integrations.ClientObjectModel;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Integrations.ServiceConsumer.IServiceConsumer;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Integrations.ServiceConsumer
{
    public class AIPASC : IAIPASC
    {
        public List<Usuario> GetUsuarioPorRol(string pCodigo, string pNombreRol, long pIdAplicacion, string pCodigoRegional)
        {
            UsuarioCOM<Usuario> objUsuariosCOM = new UsuarioCOM<Usuario>();
            return objUsuariosCOM.GetUsuarioPorRol(pCodigo, pNombreRol, pIdAplicacion, pCodigoRegional);
        }

        public Usuario Login(string pUser, string pPassword, int? pCodAplicacion)
        {
            ValidarUsuarioExternoCOM objValidarUsuarioExterno = new ValidarUsuarioExternoCOM();
            // Only the user name is trimmed and the password passes unchanged; a null user name
            // throws before the client is reached.
            return objValidarUsuarioExterno.GetValidarUsuarioMTS<Usuario>(pUser.Trim(), pPassword, pCodAplicacion);
        }
    }
}
