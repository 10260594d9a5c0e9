/*
 * Serves as the base for client classes that call the remote API. They use the JSON POST and GET
 * helpers here, which build the URL from a configured base address, wait on the request
 * synchronously and deserialize the reply into the requested type. Each instance owns its own
 * HttpClient. Both helpers end in _ParseResponse, which can also unwrap a status envelope whose
 * pStatus must be "Ok".
 */
using Calmevia.NSIIR.Entity.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Calmevia.NSIIR.ClientObjectModel {
    public class GeneralCOM
    {
        private static readonly log4net.ILog LOG = log4net.LogManager.GetLogger(typeof(GeneralCOM));
        private readonly HttpClient vClient;

        public GeneralCOM()
        {
            vClient = new HttpClient();
            vClient.BaseAddress = new Uri(ConfigurationManager.AppSettings["DORVENIAService"].ToString());
            vClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // The timeout of 3600 seconds (one hour) applies to every request made by this
            // instance.
            vClient.Timeout = TimeSpan.FromSeconds(3600);
        }

        /// <summary>
        /// The parameters are serialized with Newtonsoft defaults. A null argument becomes the
        /// literal body "null", and null properties are still written. A cancelled request is
        /// logged as a warning and leaves response null, which _ParseResponse maps to default(T).
        /// </summary>
        public T Post<T>(string pPath, object pParameters, bool pHasStatus = false)
        {
            string url = _ResolveUrl(pPath);

            if (LOG.IsDebugEnabled)
            {
                LOG.DebugFormat("POST {0}", url);
            }

            HttpContent content = new StringContent(JsonConvert.SerializeObject(pParameters), Encoding.UTF8, "application/json");

            var postTask = vClient.PostAsync(url, content);



            HttpResponseMessage response = null;
            try
            {
                response = postTask.Result;
            }
            catch (TaskCanceledException ex)
            {
                LOG.Warn("La tarea fue cancelada", ex);
            }

            if (LOG.IsDebugEnabled)
            {
                LOG.DebugFormat("{0} {1} POST {2}{3}", response.StatusCode, response.ReasonPhrase, vClient.BaseAddress, pPath);
            }

            return _ParseResponse<T>(response, pHasStatus);
        }

        public T Get<T>(string pPath, object pParameters = null, bool pHasStatus = false)
        {

            string url = _ResolveUrl(pPath);
            if (pParameters != null)
            {
                // The parameters object is flattened through JObject, so only its top-level
                // properties become pairs. For example, new { a = 1, b = "x y" } gives
                // "?a=1&b=x%20y".
                url = string.Format("{0}?{1}", url, string.Join("&", JObject.FromObject(pParameters).Properties().Select(x => x.Name + "=" + Uri.EscapeDataString(x.Value.ToString()))));
            }

            if (LOG.IsDebugEnabled)
            {
                LOG.DebugFormat("GET {0}", url);
            }

            Task<HttpResponseMessage> getTask = vClient.GetAsync(url);
            HttpResponseMessage operation = null;
            try
            {
                operation = getTask.Result;
            }
            catch (TaskCanceledException ex)
            {
                LOG.Warn("La tarea fue cancelada", ex);
            }
         
            if (LOG.IsDebugEnabled)
            {
                LOG.DebugFormat("{0} {1} GET {2}{3}", operation.StatusCode, operation.ReasonPhrase, vClient.BaseAddress, pPath);
            }

            return _ParseResponse<T>(getTask.Result, pHasStatus);
        }

        private string _ResolveUrl(string pPath)
        {

            string vUrlBase = vClient.BaseAddress.ToString();

            return string.Format("{0}/{1}",
            vUrlBase.EndsWith("/") ? vUrlBase.Substring(0, vUrlBase.Length - 1) : vUrlBase,
            pPath.StartsWith("/") ? pPath.Substring(1) : pPath);
        }

        /// <summary>
        /// Returns default(T) for a null response. It throws on a non-success status, and otherwise
        /// reads the body synchronously and deserializes it, ignoring members that are missing in
        /// T.
        /// </summary>
        private T _ParseResponse<T>(HttpResponseMessage pResponse, bool pHasStatus)
        {
            if (pResponse == null)
            {
                return default(T);
            }

            if (!pResponse.IsSuccessStatusCode)
            {
                throw new Exception(string.Format("Error invocando {0}: código={1}, mensaje={2}",
                    pResponse.RequestMessage.RequestUri, pResponse.StatusCode, pResponse.ReasonPhrase));
            }

            string responseText = pResponse.Content.ReadAsStringAsync().Result;

            try
            {
                T result;
                JsonSerializerSettings settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };
                if (!pHasStatus)
                {
                    result = JsonConvert.DeserializeObject<T>(responseText, settings);
                }
                else
                {
                    // Parsear respuesta genérica
                    JObject jres = JObject.Parse(responseText);
                    string vStatus = jres.GetValue("pStatus").ToString();
                    // The comparison is exact and case-sensitive. Any other value is thrown as the
                    // message text, and the catch below then wraps it as an interpretation error.
                    if (vStatus != "Ok")
                    {
                        throw new Exception(vStatus);
                    }
                    result = JsonConvert.DeserializeObject<T>(jres.GetValue("pResult").ToString(), settings);
                }

                return result;
            }
            catch (Exception ex)
            {
                if (LOG.IsDebugEnabled)
                {
                    LOG.DebugFormat("Error interpretando la respuesta: {0}", responseText);
                }
                LOG.Error("Error interpretando la respuesta", ex);
                throw new Exception("Error interpretando la respuesta", ex);
            }
        }
    }
}
