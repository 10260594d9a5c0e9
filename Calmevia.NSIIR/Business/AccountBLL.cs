#region

using System.Linq;
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using Newtonsoft.Json;

#endregion

namespace Calmevia.NSIIR.Business
{
    /// <summary>
    ///     Clase AccountBLL.
    /// </summary>
    public class AccountBLL : IAccountBLL
    {
        private readonly UnitOfWork.UnitOfWork uoW;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AccountBLL" /> class.
        /// </summary>
        public AccountBLL(UnitOfWork.UnitOfWork unitOfWork)
        {
            uoW = unitOfWork;
        }

        /// <summary>
        ///     Obtiene el usuario almacenado en los datos de la aplicacion
        /// </summary>
        /// <param name="pUser">The p user.</param>
        /// <param name="pPassword">The p password.</param>
        /// <param name="pCodAplicacion">The p cod aplicacion.</param>
        /// <returns>Usuario.</returns>
        public Usuario Login(string pUser, string pPassword, int? pCodAplicacion)
        {
            // The user is found by a case-insensitive match of NombreVariable against pUser. The
            // first match wins.
            var vDataAplicacion =
                uoW.DataAplicacionRepository.FindBy(x => x.NombreVariable.ToUpper() == pUser.ToUpper(), null, "", false)
                    .FirstOrDefault();

            // When no variable matches, an empty Usuario is returned instead of null.
            var vUsuario = new Usuario();

            if (vDataAplicacion != null)
            {
                //Deserializa el usuario del archivo json
                vUsuario = JsonConvert.DeserializeObject<Usuario>(vDataAplicacion.ValorVariable);
            }

            return vUsuario;
        }
    }
}
