/*
 * Declares login by user, password and an optional application code, returning a Usuario.
 */
using Calmevia.NSIIR.Entity.Entities;
using Newtonsoft.Json;
using System.Linq;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IAccountBLL
    {
        Usuario Login(string pUser, string pPassword, int? pCodAplicacion);
    }
}
