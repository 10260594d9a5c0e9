/*
 * Cuts a string to at most pL characters; null becomes an empty string.
 */
namespace Calmevia.NSIIR.Utilities
{
    public static class StringUtils
    {
        public static string Truncate(string pS, int pL)
        {
            if (pS == null) return string.Empty;
            if (pS.Length > pL) return pS.Substring(0, pL);
            return pS;
        }
    }
}
