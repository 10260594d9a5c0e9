/*
 * Acts as a runtime proxy for an interface: every call on the proxy is turned into an HTTP request
 * against the configured service and the JSON reply is turned back into the method's return value.
 * Invoke collects the arguments by parameter name, picks a verb from the method name's prefix and
 * builds an address from the type and method names. It then reaches the public generic Post or Get
 * through reflection. Both helpers share one HttpClient per proxy, block on the async call, and
 * pass the response to _ParseResponse, which deserializes it or throws.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Threading.Tasks;
 
namespace Calmevia.NSIIR.ClientObjectModel {
    public class ExpressCrossLayerCOM<BIZINTERFACE> : RealProxy
    {
        private static readonly log4net.ILog LOG = log4net.LogManager.GetLogger(typeof(ExpressCrossLayerCOM<BIZINTERFACE>));
        /// <summary>
        /// Each proxy instance creates and keeps its own HttpClient. The client's base address is
        /// read only by _ResolveUrl and by the log lines.
        /// </summary>
        private readonly HttpClient client;
     
         
         
        public ExpressCrossLayerCOM() : base(typeof(BIZINTERFACE))
        {
            client = new HttpClient();
            // The base address comes from an appSettings entry. The one-hour timeout lets long
            // server operations finish before the request is cancelled.
            client.BaseAddress = new Uri(ConfigurationManager.AppSettings["DORVENIAService"].ToString());
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.Timeout =  TimeSpan.FromSeconds(3600);
        }
         
         
        public override IMessage Invoke(IMessage msg)
        { 
            IMethodCallMessage methodCall = msg as IMethodCallMessage;
            MethodInfo methodInfo = methodCall.MethodBase as MethodInfo;
            // The positions of these parameters line up with methodCall.Args, which lets the loop
            // below pair each name with its value.
            ParameterInfo[] allParameters = methodInfo.GetParameters();
            ParameterInfo returnInfo = methodInfo.ReturnParameter;
             
            // The argument dictionary becomes the JSON body for POST, or the query string for GET.
            // For example, Save(cliente) posts {"cliente": {...}}, and GetById(5) with parameter
            // id produces ?id=5.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            for (int i = 0; i < allParameters.Length; i++)
            { 
                ParameterInfo parameterInfo = allParameters[i]; 
                parameters[parameterInfo.Name] = methodCall.Args[i]; 
            }

            var verb = _ResolveVerb(methodInfo);
            var address = _ResolveAddress(methodCall);

            object result = null;
            switch (verb)
            {
                case "POST":
                case "DELETE":
                    // DELETE is routed to Post as well, so it goes over the wire as a POST
                    // request. The method's declared return type becomes T, which tells
                    // _ParseResponse what to deserialize into.
                    result = GetType().GetMethod("Post").MakeGenericMethod( new Type[] { returnInfo.ParameterType } ).Invoke(this, new object[] { address, parameters, false }); 
                    break;
                case "GET":
                    result =  GetType().GetMethod("Get").MakeGenericMethod( new Type[] { returnInfo.ParameterType } ).Invoke(this, new object[] { address, parameters, false });
                    break;
                default:
                    throw new Exception(string.Format("Verbo no implementado {0}", verb));
            }


            // The result of the call is handed back to the transparent proxy as the method's
            // return value, with no out arguments.
            return new ReturnMessage(result, null, 0, methodCall.LogicalCallContext, methodCall);
        } 
         
         

        /// <summary>
        /// Serializes the parameters object as a UTF-8 JSON body and blocks until the POST
        /// completes. If the task is cancelled, only a warning is logged and response stays null;
        /// _ParseResponse then returns default(T) for it.
        /// </summary>
        public T Post<T>(string path, object parameters, bool hasStatus = false)
        {
            string url = _ResolveUrl(path);

            if (LOG.IsDebugEnabled)
            { 
                LOG.DebugFormat("POST {0}", url);
            }

            HttpContent content = new StringContent(JsonConvert.SerializeObject(parameters), Encoding.UTF8, "application/json");

             
                 
             var postTask = client.PostAsync(url, content);

             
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
                LOG.DebugFormat("{0} {1} POST {2}{3}", response.StatusCode, response.ReasonPhrase, client.BaseAddress, path);
            }

            return _ParseResponse<T>(response, hasStatus);
        }

        /// <summary>
        /// Appends the dictionary as a query string only when it has at least one entry, then
        /// blocks on the GET request.
        /// </summary>
        public  T Get<T>(string path, Dictionary<string, object> parameters = null, bool hasStatus = false)
        {

            string url = _ResolveUrl(path);
            if (parameters != null && parameters.Count > 0)
            {
                url = string.Format("{0}?{1}", url, _QueryString(parameters));
            }

            if (LOG.IsDebugEnabled)
            {
                LOG.DebugFormat("GET {0}", url);
            }

            Task<HttpResponseMessage> getTask = client.GetAsync(url);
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
                LOG.DebugFormat("{0} {1} GET {2}{3}", operation.StatusCode, operation.ReasonPhrase, client.BaseAddress, path);
            }

            return _ParseResponse<T>(getTask.Result, hasStatus);
        }

        private string _ResolveAddress(IMethodCallMessage methodCall)
        {
            // Example: method GetClientes on type IClientesBiz gives
            // "api/biz/IClientesBiz/GetClientes". _ResolveUrl then joins this relative path onto
            // the base address.
            return string.Format("api/biz/{0}/{1}", methodCall.MethodBase.ReflectedType.Name, methodCall.MethodName);
        }

        private string _ResolveVerb(MethodInfo methodInfo)
        {
            // Only the start of the name is checked, and the check is case-sensitive: "Get…" maps
            // to GET, "Delete…" to DELETE, and every other name to POST.
            if (methodInfo.Name.StartsWith("Get"))
            {
                return "GET";
            }
            else if (methodInfo.Name.StartsWith("Delete"))
            {
                return "DELETE";
            }
            else
            {
                return "POST";
            }

        }

        private string _ResolveUrl(string path)
        {

            string urlBase = client.BaseAddress.ToString();

            return string.Format("{0}/{1}",
                urlBase.EndsWith("/") ? urlBase.Substring(0, urlBase.Length - 1) : urlBase,
                path.StartsWith("/")  ? path.Substring(1) : path);
        }
        /// <summary>
        /// Values are escaped with Uri.EscapeDataString, but keys are written as-is, and a null
        /// value gives an empty value. For example, {id=5, nombre=null} becomes "id=5&amp;nombre=".
        /// </summary>
        private string _QueryString(Dictionary<string, object> parameters)
        {
            List<string> qsPairs = new List<string>();
            foreach (KeyValuePair<string, object> param in parameters)
            {

                object value = param.Value;
                string encodedValue = string.Empty;
                if (value != null)
                {
                    encodedValue = Uri.EscapeDataString(value.ToString());
                }
                qsPairs.Add(string.Format("{0}={1}", param.Key, encodedValue));

            }
            return string.Join("&", qsPairs);
        }

        private T _ParseResponse<T>(HttpResponseMessage response, bool hasStatus)
        {
            if (response == null)
            {
                return default(T);
            }

            // A non-success HTTP status throws here, before the try block, so that exception is
            // not wrapped as a parse error.
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(string.Format("Error invocando {0}: código={1}, mensaje={2}",
                    response.RequestMessage.RequestUri, response.StatusCode, response.ReasonPhrase));
            }

            string responseText = response.Content.ReadAsStringAsync().Result;

            try
            {
                T result;
                JsonSerializerSettings settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };
                // With hasStatus, the reply is treated as an envelope object, and only its pResult
                // property is deserialized into T.
                if (!hasStatus)
                {
                    result = JsonConvert.DeserializeObject<T>(responseText, settings);
                }
                else
                {
                    // Parsear respuesta genérica
                    JObject jres = JObject.Parse(responseText);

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
                // Any deserialization failure is logged (with the raw body when debug logging is
                // on) and rethrown with the original exception as the inner exception.
                throw new Exception("Error interpretando la respuesta", ex);
            }


        }

    }
    
}
