/*
 * Reads business units from a web API. The requests are sent relative to the URLWebApiMTS base
 * address and start with the URLWebApiUnidadNegocios prefix. Three overloads share one HttpClient:
 * one lists all units, one fetches a unit by id, and one filters by code, name and state. Each
 * call blocks on the GET and parses the JSON with Json.NET. A non-success status returns an empty
 * list or a new T instead of an error.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;

namespace CALMEVIA.Seguridad.Integrations.ClientObjectModel
{
    public class UnidadNegocioCOM
    {
        private HttpClient client;
        private string vURL = ConfigurationManager.AppSettings["URLWebApiMTS"];
        private string vURLParameters = ConfigurationManager.AppSettings["URLWebApiUnidadNegocios"];

        public UnidadNegocioCOM()
        {
            client = new HttpClient();
            client.BaseAddress = new Uri(vURL);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public List<T> GetUnidadesNegocio<T>()
        {
            // The bare prefix, with no extra segment, is the list-everything request.
            HttpResponseMessage response = client.GetAsync(vURLParameters).Result;
            List<T> resultado = new List<T>();

            if (response.IsSuccessStatusCode)
            {
                resultado = JsonConvert.DeserializeObject<List<T>>(response.Content.ReadAsStringAsync().Result);
            }
            return resultado;
        }

        /// <summary>
        /// This overload is told apart from the parameterless one by its int argument and returns a
        /// single T; for pId 7 it requests prefix + "/7".
        /// </summary>
        public T GetUnidadesNegocio<T>(int pId) where T : new()
        {
            HttpResponseMessage response = client.GetAsync(vURLParameters + "/" + pId ).Result;
            T resultado = new T();

            if (response.IsSuccessStatusCode)
            {
                resultado = JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
            }
            return resultado;
        }

        public List<T> GetUnidadesNegocio<T>(string pCodigo, string pNombre, string pEstado)
        {
            // Values go into the path as given; "A1", "Ventas", "1" yields prefix +
            // "/codigo/A1/nombre/Ventas/estado/1". A null argument concatenates as an empty
            // string, leaving an empty segment such as "/codigo//nombre/".
            string vRequestURL = vURLParameters + "/codigo/" + pCodigo + "/nombre/" + pNombre + "/estado/" + pEstado;
            HttpResponseMessage response = client.GetAsync(vRequestURL).Result;
            List<T> resultado = new List<T>();

            if (response.IsSuccessStatusCode)
            {
                resultado = JsonConvert.DeserializeObject<List<T>>(response.Content.ReadAsStringAsync().Result);
            }
            return resultado;
        }
    }
}
