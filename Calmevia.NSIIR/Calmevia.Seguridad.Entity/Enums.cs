/*
 * Holds cache settings and the list of cacheable object kinds for the security entity layer.
 * CacheExpirationTimeInMinutes reads the value from application settings on every access, so a
 * changed setting is picked up the next time it is read. CacheObjects gives each kind of object a
 * fixed integer.
 */
namespace Calmevia.Seguridad.Entity
{
    public static class Enums
    {
        #region Cache
        public static class Cache
        {
            #region Cache
            public static int CacheExpirationTimeInMinutes
            {
                // int.TryParse sets the out variable to 0 when it fails, so the 1440 has to be
                // assigned again. A missing key or a non-numeric text returns 1440 minutes (one
                // day). Any integer the parse accepts, including 0 or a negative number, is
                // returned unchanged.
                get
                {
                    //Por defecto tiempo de expiración 1 dia
                    int cacheExpirationTimeInMinutes = 1440;

                    //Validación para saber si existe la variable de expiración en el web.config
                    if (!int.TryParse(System.Configuration.ConfigurationManager.AppSettings["CacheExpirationTimeInMinutes"], out cacheExpirationTimeInMinutes))
                        cacheExpirationTimeInMinutes = 1440;

                    return cacheExpirationTimeInMinutes;
                }
            }
            #endregion
        }
        #endregion

        #region CacheObjects
        /// <summary>
        /// Objetos que se pueden cargar en cache
        /// </summary>
        public enum CacheObjects
        {
            /// <summary>
            /// Because each value is written out explicitly, reordering or inserting members does
            /// not change the integer that an existing member maps to.
            /// </summary>
            Regionales = 0,
            Aplicaciones = 1,
            ambientesAplicaciones = 2,
            AdministracionAplicaciones = 3,
            ConfiguracionAplicacion = 4,
            Autenticacion = 5,
            Usuario = 6,
            UsuarioHistoricoTicket = 7,
            UsuarioRol = 8,
            AutenticacionLog = 9,
            ObjNegocioProgramas = 10,
            ObjNegocioProgramaAplicaciones = 11,
            Grupo = 12,
            UnidadNegocio = 13,
            Modulo = 14,
            LogAuditoria = 15,
            GrupoUsuarios = 16,
            Rol = 17,
            PermisosRol = 18,
            NivelSeguridad = 19,
            Menu = 20,
            TipoUsuario = 21,
            TipoProfesional = 22,
            UsuarioPrevencion = 23,
            TipoPersona = 24,
            Profesion = 25,
            DatosUsuarioProteccion = 26,
            DatosUsuarioPrevencion = 27,
            Privilegios = 28,
            SucursalesDTO = 29,
            EntidadAutorizadaDTO = 30,
            PerfilProfesionalDTO = 31,
            ProfesionesDTO = 32,
            TipoProfesionalDTO = 33,
            MultipleSesiones = 34,
            SucursalesRegionalDTO = 35,
            Funciones = 36,
            FuncionRol = 37,
            FuncionRolPrograma = 38
        };
        #endregion
    }
}
