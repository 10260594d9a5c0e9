using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Entity.Entities;
using log4net;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Cors;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers.Seguridad
{
    /// <summary>
    /// Security endpoints. Login and role lookups go through ISeguridadSCBLL, but GetUsuarioPorId
    /// calls the remote user service directly.
    /// </summary>
    public class SeguridadSCController : ApiController
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SeguridadSCController));
        private ISeguridadSCBLL vSeguridadSCBLL;
        public SeguridadSCController(ISeguridadSCBLL pSeguridadSCBLL)
        {
            vSeguridadSCBLL = pSeguridadSCBLL;
        }

        /// <summary>
        /// Realiza una verificacion de los datos enviados como parametros
        /// </summary>
        /// <param name="pUsuario">Nombre del  usuario </param>
        /// <param name="pPassword">Password del usuario</param>
        [AllowAnonymous]
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/SeguridadSC/Login")]
        public Usuario Login(dynamic pParametros)
        {
            // The body field is pUser, not pUsuario as in the parameter docs.
            string pUsuario = pParametros.pUser;
            string pPassword = pParametros.pPassword;
            // This is nullable, so the application code may be left out of the request.
            int? pCodAplicacion = pParametros.pCodAplicacion;
            return vSeguridadSCBLL.Login(pUsuario, pPassword, pCodAplicacion);

        }

        /// <summary>
        /// Obtiene los usuarios de un rol
        /// </summary>
        /// <param name="pCodigo">Codigo usuario</param>
        /// <param name="pNombreRol">Nombre del rol</param>
        /// <param name="pIdAplicacion">Id aplicacion</param>
        /// <param name="pCodigoRegional">Codigo regional</param>
        [AllowAnonymous]
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/SeguridadSC/GetUsuarioPorRol")]
        public List<Usuario> GetUsuarioPorRol(dynamic pParametros)
        {
            string pCodigo = Convert.ToString(pParametros.pCodigo);
            string pNombreRol = Convert.ToString(pParametros.pNombreRol);
            // Only the application id becomes a number. Code, role name and regional code stay as
            // text.
            long pIdAplicacion = Convert.ToInt64(pParametros.pIdAplicacion);
            string pCodigoRegional = Convert.ToString(pParametros.pCodigoRegional);
            return vSeguridadSCBLL.GetUsuarioPorRol(pCodigo, pNombreRol, pIdAplicacion, pCodigoRegional);
        }

        /// <summary>
        /// Obtiene un usuario por la id
        /// </summary>
        /// <param name="pId">Id usuario</param>
        [AllowAnonymous]
        [HttpPost]
        [EnableCors(origins: "*", headers: "*", methods: "*")]
        [Route("api/SeguridadSC/GetUsuarioPorId")]
        public Usuario GetUsuarioPorId(dynamic pParametros)
        {
            // This skips vSeguridadSCBLL and builds a new client object on every request.
            SeguridadSimpleCOM vService = new SeguridadSimpleCOM();
            // The explicit cast requires pId to be present and numeric. A null user from the
            // service is returned unchanged.
            return vService.GetUsuarioPorId((long)pParametros.pId);
        }
    }
}
