namespace Calmevia.NSIIR.Utilities
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Configuration;
    using System;

    using Calmevia.NSIIR.Entity.Entities;
    using Calmevia.NSIIR.ClientObjectModel;
    using Calmevia.Utilities.Exceptions;

    /// <summary>
    /// Class that has access methods to roles of the Data Management Module.
    /// </summary>
    public static class SeguridadFacade
    {
        /// <summary>
        /// Determina si un usuario tiene el rol de Asesor
        /// </summary>
        /// <param name="pUsuario">Usuario que se va a comprobar</param>
        /// <returns>true si tiene el rol; false de lo contrario</returns>
        public static bool EsAsesor(Usuario pUsuario)
        {
            // The string is the name of a domain variable whose value is the role code, not the
            // code itself.
            return EsRolEnRegional(pUsuario, "ROL ASESOR");
        }

        /// <summary>
        /// Determina si un usuario tiene el rol de Asesor Sede Nacional
        /// </summary>
        /// <param name="pUsuario">Usuario que se va a comprobar</param>
        /// <returns>true si tiene el rol; false de lo contrario</returns>
        public static bool EsAsesorSedeNacional(Usuario pUsuario)
        {
            return EsRolEnRegional(pUsuario, "ROL ASESOR SEDE NACIONAL");
        }

        /// <summary>
        /// Método que determina si un usuario tiene el rol de coordinador
        /// </summary>
        /// <param name="pUsuario">Usuario</param>
        /// <returns>true si tiene el rol de Coordinador</returns>
        public static bool EsCoordinador(Usuario pUsuario)
        {
            // Also a variable name; its value is resolved through ValorVariable like the other
            // roles.
            return EsRolEnRegional(pUsuario, "CODIGO ROL COORDINADOR");
        }

        /// <summary>
        /// Determina si un usuario se encuentra en un listado
        /// </summary>
        /// <param name="pUsuario">Usuario a comprobar</param>
        /// <param name="pListado">Listado de usuarios</param>
        /// <returns>true si el usuario está en el listado de usuarios; false de lo contrario</returns>
        public static bool UsuarioEn(Usuario pUsuario, List<Usuario> pListado)
        {
            // A null user or list counts as not contained. Membership compares IdUsuario only.
            if (pListado == null || pUsuario == null)
            {
                return false;
            }

            return pListado.Any(x => x.IdUsuario == pUsuario.IdUsuario);
        }

        /// <summary>
        /// Método que permite obtener un listado de usuarios por rol y regional
        /// </summary>
        /// <param name="pRol">Nombre del Rol que se va a consultar</param>
        /// <param name="pCodigoRegional">Código de la regional del usuario</param>
        /// <returns>Listado de usuarios</returns>
        public static List<Usuario> UsuariosPorRolYRegional(string pRol, string pCodigoRegional)
        {
            if (string.IsNullOrEmpty(pCodigoRegional))
            {
                throw new Exception("El código de regional no puede ser nulo");
            }

            if (string.IsNullOrEmpty(pRol))
            {
                throw new Exception("El pRol no puede ser nulo");
            }

            return new SeguridadSCCOM().GetUsuarioPorRol<Usuario>(pCodigo: pRol, pNombreRol: "-1", pIdAplicacion: IdAplicacion(), pCodigoRegional: pCodigoRegional);
        }

        /// <summary>
        /// Método que permite obtener el valor de una variable del dominio
        /// </summary>
        /// <param name="pNombreVariable">Nombre de la variable que se va a consultar</param>
        /// <returns>Valor de la variable</returns>
        public static string ValorVariable(string pNombreVariable)
        {
            if (string.IsNullOrEmpty(pNombreVariable))
            {
                throw new Exception("El nombre de la variable no puede ser nulo o vacío");
            }

            DataAplicacion variable = new ParametricasCOM().GetVariable<DataAplicacion>(pNombreVariable);

            // An empty value throws, so a setting left unconfigured stops the role check instead
            // of returning false.
            if (string.IsNullOrEmpty(variable.ValorVariable))
            {
                throw new Exception("La variable " + pNombreVariable + " no tiene valor configurado");
            }

            return variable.ValorVariable;
        }

        /// <summary>
        /// Método que permite obtener el valor del ID de la aplicación
        /// </summary>
        /// <returns>Valor del ID de la aplicación</returns>
        public static long IdAplicacion()
        {
            // Throws if IdAplicacion is missing or is not a valid long.
            return long.Parse(ConfigurationManager.AppSettings["IdAplicacion"]);
        }

        /// <summary>
        /// Método que comprueba si un usuario tiene un rol determinado en su regional
        /// </summary>
        /// <param name="pUsuario">Usuario a comprobar</param>
        /// <param name="pRol">Rol a validar</param>
        /// <returns>true si el usuario tiene el rol en su regional; false de lo contrario</returns>
        private static bool EsRolEnRegional(Usuario pUsuario, string pRol)
        {
            // Each check makes two lookups: one for the role code and one for the users of the
            // user's regional. pUsuario must not be null and CodigoRegional must be set, or
            // UsuariosPorRolYRegional throws.
            return UsuarioEn(pUsuario, UsuariosPorRolYRegional(ValorVariable(pRol), pUsuario.CodigoRegional));
        }
    }
}
