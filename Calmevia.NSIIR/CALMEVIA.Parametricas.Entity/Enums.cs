/*
 * Groups an enumeration and a setting shared by the parametric entities: a list of cache object
 * names and the cache lifetime read from application configuration.
 */
using System.Configuration;

namespace CALMEVIA.Parametricas.Entity
{
    public static class Enums
    {
        public enum CacheObjects
        {
            Regionales,
            Sucursales,
            Tecnologias,
            FrameWorks,
            MotoresBaseDatos,
            TipoArquitecturas,
            TipoDocumento,
            PerfilProfesional,
            EntidadAutorizada,
            AreaInteres,
            AreasDeInteres,
            TipoContacto,
            Idioma,
            IdiomaParametricas,
            NivelFuncionalidad,
            TipoPerfil,
            Tramite,
            SistemaInformacion
        }

        public static class Cache
        {
            public static int CacheExpirationTimeInMinutes
            {
                get
                {
                    // The setting is read on every access. TryParse sets the out value to 0 when
                    // it fails, so the 1440-minute (24-hour) default is assigned again. For
                    // example, "30" yields 30 and "abc" or a missing key yields 1440, while zero
                    // or negative numbers are returned unchanged.
                    int cacheExpirationTimeInMinutes = 1440;
                    if (!int.TryParse(ConfigurationManager.AppSettings["CacheExpirationTimeInMinutes"], out cacheExpirationTimeInMinutes))
                        cacheExpirationTimeInMinutes = 1440;
                    return cacheExpirationTimeInMinutes;
                }
            }
        }
    }
}
