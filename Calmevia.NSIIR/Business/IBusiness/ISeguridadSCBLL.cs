/*
 * Declares login with the same parameters as IAccountBLL.Login, and a listing of the users of a
 * role for a code, an application id and a regional code.
 */
using CALMEVIA.Seguridad.Entity;
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using log4net;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface ISeguridadSCBLL
    {
        Usuario Login(string pUser, string pPassword, int? pCodAplicacion);

        List<Usuario> GetUsuarioPorRol(string pCodigo, string pNombreRol, long pIdAplicacion, string pCodigoRegional);
    }
}
