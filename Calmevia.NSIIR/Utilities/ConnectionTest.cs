/*
 * Checks reachability of the URL in the DORVENIAServiceLogin setting by requesting it. Any
 * WebException, including error statuses, means offline; other exceptions reach the caller.
 */
using System.Configuration;
using System.Net;

namespace Calmevia.NSIIR.Utilities
{
    public class ConnectionTest
    {
        public ConnectionTest()
        {
        }

        public bool IsOnline()
        {
            var url = ConfigurationManager.AppSettings["DORVENIAServiceLogin"];
            try
            {
                var response =
                WebRequest.Create(url).GetResponse();
                response.Close();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
