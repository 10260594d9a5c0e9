/*
 * Holds cache settings for the NSIIR entity layer. It reads the same application setting as the
 * security layer and falls back to 1440 minutes when the key is missing or cannot be parsed.
 * CacheObjects is numbered separately from the security enum, so the same integer means different
 * kinds in each: for example, Regionales is 7 here but 0 there.
 */
namespace Calmevia.NSIIR.Entity.Enums
{
    public static class EnumCache
    {
        public static class Cache
        {
            public static int CacheExpirationTimeInMinutes
            {
                get
                {
                    int cacheExpirationTimeInMinutes;

                    // The ternary drops the 0 that TryParse leaves on failure. Zero or negative
                    // text that parses is returned as it is.
                    return int.TryParse(System.Configuration.ConfigurationManager.AppSettings["CacheExpirationTimeInMinutes"], out cacheExpirationTimeInMinutes) ? cacheExpirationTimeInMinutes : 1440;
                }
            }
        }

        /// <summary>
        /// Objetos que se pueden cargar en cache
        /// </summary>
        public enum CacheObjects
        {
            VariableGenerica = 0,
            Verificacion = 1,
            AccionRol = 2,
            Municipios = 3,
            Departamentos = 4,
            Meses = 5,
            ActividadesEconomicas = 6,
            Regionales = 7,
            TiposDocumuentos = 8,
            NaturalezaJuridica = 9,
            TipoVerificacion = 10,
            DiasFestivos = 11,
            SalarioMinimo = 12,
            ActasDocumentosVerificacion = 13,
            DocumentosRequeridosActas = 14,
            LugarVisita = 15,
            PersonalAutorizado = 16,
            OrigenVerificacion = 17,
            RegistrosParametricasDescripcion = 18
        };
    }
}
