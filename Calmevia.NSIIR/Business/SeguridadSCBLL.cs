using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using CALMEVIA.Seguridad.Entity;
using log4net;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Business
{
    public class SeguridadSCBLL : ISeguridadSCBLL
    {
        private UnitOfWork.UnitOfWork uoW;
        private static readonly ILog Log = LogManager.GetLogger(typeof(SeguridadSCBLL));

        public SeguridadSCBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            this.uoW = pUnitOfWork;
        }

        /// <summary>
        /// Autentica al usuario en el framework de seguridad
        /// </summary>
        /// <param name="pUser">Usuario que se quiere autenticar</param>
        /// <param name="pPassword">Contraseña con la que se autenticará al usuario</param>
        /// <param name="pCodAplicacion">Código de la aplicación en el framework de seguridad</param>
        /// <returns>Objeto Usuario vacío o con el contenido correspondiente a las variables de entrada</returns>
        public Usuario Login(string pUser, string pPassword, int? pCodAplicacion)
        {
            // Only the user name and application code are logged, never the password.
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("Intento de login para el usuario {0} y código de aplicación {1}", pUser, pCodAplicacion);
            }

            Usuario vUsuario = uoW.LoginRepository().Login(pUser, pPassword, pCodAplicacion);

            // A null user or one with id zero is handed back unchanged after the warning, so
            // callers have to check for both.
            if (vUsuario == null || vUsuario.IdUsuario == 0)
            {
                Log.WarnFormat("El servicio de autenticación devolvió un objeto vacío de tipo Usuario para los parámetros: usuario {0} y código de aplicación {1}", pUser, pCodAplicacion);
                return vUsuario;
            }

            if (vUsuario.CodigoRegional != null)
            {
                // Regional codes are left-padded to two digits: "5" becomes "05", "11" stays, and
                // longer codes are not cut.
                vUsuario.CodigoRegional = vUsuario.CodigoRegional.PadLeft(2, '0');
            }
            if (vUsuario.UsuarioRegionales != null)
            {
                foreach (var vRegional in vUsuario.UsuarioRegionales)
                {
                    // Each entry's CodigoRegional has to be non-null here, because it is padded
                    // without a check.
                    vRegional.CodigoRegional = vRegional.CodigoRegional.PadLeft(2, '0');
                }
            }

            return vUsuario;
        }

        /// <summary>
        /// Metodo que se encarga de buscar un usuario del framework de seguridad 
        /// </summary>
        /// <param name="pCodigo">Codigo o nombre de usuario</param>
        /// <param name="pNombreRol">Nombre del rol</param>
        /// <param name="pIdAplicacion">Id de la aplicacion en el framework de seguridad</param>
        /// <param name="pCodigoRegional">Codigo de la regional</param>
        /// <returns>Objeto Usuario</returns>
        public List<Usuario> GetUsuarioPorRol(string pCodigo, string pNombreRol, long pIdAplicacion, string pCodigoRegional)
        {
           var vLstUsuarios= uoW.GetUsuariosRolRepository().GetUsuarioPorRol(pCodigo, pNombreRol, pIdAplicacion, pCodigoRegional);
            foreach (var item in vLstUsuarios)
            {
                if (item.CodigoRegional != null)
                {
                    // Only one-character codes are padded, so an empty code stays empty instead of
                    // becoming "00".
                    item.CodigoRegional = item.CodigoRegional.Length == 1 ? '0'+ item.CodigoRegional : item.CodigoRegional;
                }
                // Nombre becomes the full name, and a null Apellido leaves a trailing space.
                item.Nombre = item.Nombre+" "+item.Apellido;
            }
            return vLstUsuarios;
        }
    }
}
