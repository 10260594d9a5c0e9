using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using CALMEVIA.Parametricas.Entity;
using Newtonsoft.Json.Linq;

namespace CALMEVIA.Parametricas.ClientObjectModel
{
    /// <summary>
    /// Unlike the other clients here, the base URL is passed in, and each call creates and disposes
    /// its own HttpClient.
    /// </summary>
    public class ParametricasCOM : IParametricasCOM
    {
        /// <summary>
        /// Propiedad para el manejo de la URL del Servicio
        /// </summary>
        private string url;

        /// <summary>
        /// Constructor principal del ParametricasCOM
        /// </summary>
        /// <param name="url">Dirección del Servicio</param>
        public ParametricasCOM(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// Metodo que retorna la informacion de todas las parametricas y sus registros activos del sistema
        /// </summary>
        /// <typeparam name="T">Entidad de respuesta esperada</typeparam>
        /// <returns>Listado de Parametricas</returns>
        public List<T> ConsultarParametricas<T>()
        {
            try
            {                
                using var client = new HttpClient();
                client.BaseAddress = new Uri(url);
                // Clearing Accept means no Accept header is sent, yet the body is still parsed as
                // JSON.
                client.DefaultRequestHeaders.Accept.Clear();
                // HTTP GET

                using var response = client.GetAsync("api/Parametricas").Result;
                if (response.IsSuccessStatusCode)
                {
                    var read = response.Content.ReadAsStringAsync();
                    Response generics = JsonConvert.DeserializeObject<Response>(read.Result);
                    // Any code other than the literal "ERROR" counts as success, unlike the two
                    // record queries, which require "OK".
                    if (!generics.CodigoRespuesta.Equals("ERROR"))
                    {                        
                        // Round-trips ContenidoRespuesta through JSON so its untyped content binds
                        // to List<T>.
                        return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(generics.ContenidoRespuesta));
                    }
                    else
                    {
                        throw new Exception(generics.ToString());
                    }
                }
                else
                {
                    throw new Exception(response.ReasonPhrase);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que retorna los datos de una parametrica y sus descendientes asociados con un filtro dinamico en caso de quererlo asi
        /// </summary>
        /// <typeparam name="T">Entidad de la parametrica</typeparam>
        /// <param name="codigoParametrica">Codigo de la parametrica</param>
        /// <param name="filtro">Referencia de la parametrica padre para cargar los datos</param>
        /// <returns>Listado de la parametrica</returns>
        public List<T> ConsultarParametrica<T>(string codigoParametrica, string filtro)
        {
            try
            {
                string ruta = "api/Registros/{0}/{1}";
                // An empty filtro becomes "_" so the route keeps two segments, e.g. code "ABC"
                // gives api/Registros/ABC/_.
                if (filtro.Equals(string.Empty))
                    filtro = "_";
                ruta = string.Format(ruta, codigoParametrica, filtro);

                using var client = new HttpClient();
                client.BaseAddress = new Uri(url);
                client.DefaultRequestHeaders.Accept.Clear();
                // HTTP GET

                using var response = client.GetAsync(ruta).Result;
                if (response.IsSuccessStatusCode)
                {
                    var read = response.Content.ReadAsStringAsync();
                    Response generics = JsonConvert.DeserializeObject<Response>(read.Result);
                    // Anything but "OK" throws with MensajeRespuesta as the message.
                    if (!generics.CodigoRespuesta.Equals("OK"))
                    {
                        throw new Exception(generics.MensajeRespuesta);
                    }

                    // Parses the same body again as raw JSON to reach the records without the
                    // typed wrapper.
                    JObject jsonObj = JObject.Parse(read.Result);
                    // Takes the first array anywhere in the document, in document order; a body
                    // with no array makes First throw InvalidOperationException.
                    JToken joToken = jsonObj.Descendants().Where(n => n is JArray).First();
                    JArray ja1 = new JArray();

                    // Children<JObject> yields only object elements, so non-object array items are
                    // skipped.
                    foreach (JObject joChild in joToken.Children<JObject>())
                    {
                        JObject joEach = new JObject();
                        foreach (JProperty jProp in joChild.Properties())
                        {
                            // Only scalar properties are copied; nested objects and arrays are
                            // dropped, so T receives a flat row.
                            if (jProp.Value is JValue)
                            {
                                joEach.Add(jProp.Name, jProp.Value);
                            }
                        }
                        ja1.Add(joEach);
                    }

                    return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(ja1)); // Serializa y deserializa para evitar las diferencias entre tipos de dato condicionados al origen de los datos
                }
                // Reached only when the HTTP status is not successful.
                throw new Exception(response.ReasonPhrase);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que retorna los datos de una navegacion especifica    
        /// </summary>
        /// <typeparam name="T">Entidad esperada en el flujo de la aplicacion</typeparam>
        /// <param name="codigoParametrica">Codigo de la parametrica desencadenante</param>
        /// <param name="Id">Id del registro de la parametrica desencadenante</param>
        /// <returns>Tabla solicitada por sus dependencias</returns>
        public List<T> ConsultarParametrica<T>(string codigoParametrica, long Id)
        {
            try
            {
                // Uses the singular Registro route, e.g. code "ABC" and Id 42 give
                // api/Registro/ABC/42.
                string ruta = "api/Registro/{0}/{1}";
                ruta = string.Format(ruta, codigoParametrica, Id);
                using var client = new HttpClient();
                client.BaseAddress = new Uri(url);
                client.DefaultRequestHeaders.Accept.Clear();
                // HTTP GET

                using var response = client.GetAsync(ruta).Result;

                if (response.IsSuccessStatusCode)
                {
                    var read = response.Content.ReadAsStringAsync();
                    Response generics = JsonConvert.DeserializeObject<Response>(read.Result);
                    if (!generics.CodigoRespuesta.Equals("OK"))
                    {
                        throw new Exception(generics.MensajeRespuesta);
                    }

                    // Same flattening as the filtro overload: the first array, with scalar
                    // properties only.
                    JObject jsonObj = JObject.Parse(read.Result);
                    JToken joToken = jsonObj.Descendants().Where(n => n is JArray).First();
                    JArray ja1 = new JArray();

                    foreach (JObject joChild in joToken.Children<JObject>())
                    {
                        JObject joEach = new JObject();
                        foreach (JProperty jProp in joChild.Properties())
                        {
                            if (jProp.Value is JValue)
                            {
                                joEach.Add(jProp.Name, jProp.Value);
                            }
                        }
                        ja1.Add(joEach);
                    }

                    return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(ja1)); // Serializa y deserializa para evitar las diferencias entre tipos de dato condicionados al origen de los datos
                }
                throw new Exception(response.ReasonPhrase);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
