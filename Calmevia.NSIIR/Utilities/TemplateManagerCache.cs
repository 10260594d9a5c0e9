using RazorEngine.Templating;

namespace Calmevia.NSIIR.Utilities
{
    /// <summary>
    /// Adds no members; all caching behaviour comes from RazorEngine's InvalidatingCachingProvider.
    /// </summary>
    public class TemplateManagerCache : InvalidatingCachingProvider
    {
        /// <summary>
        /// Realiza la inicialización de la clase.
        /// </summary>
        public TemplateManagerCache() { }
    }
}
