/*
 * Calls a remote application-administration web API and returns its JSON as typed objects. The
 * constructor creates one HttpClient per instance, with the URLWebApiMTS setting as base address
 * and a JSON Accept header. Each method appends a path to the URLWebApiAdminAplicaciones prefix,
 * blocks on a GET, and deserializes the body with Json.NET. A non-success status gives back a new
 * T or an empty list rather than throwing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;

namespace CALMEVIA.Seguridad.Integrations.ClientObjectModel
{
    public class AdministrarAplicacionesCOM
    {
        private HttpClient client;
        /// <summary>
        /// Both settings are read at construction; if URLWebApiMTS is missing, the Uri constructor
        /// throws.
        /// </summary>
        private string vURL = ConfigurationManager.AppSettings["URLWebApiMTS"];
        private string vURLParameters = ConfigurationManager.AppSettings["URLWebApiAdminAplicaciones"];

        public AdministrarAplicacionesCOM()
        {
            client = new HttpClient();
            client.BaseAddress = new Uri(vURL);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }


        public T GetAdministrarAplicaciones<T>() where T : new()
        {
            // The trailing slash stays in the request, so the call goes to prefix +
            // "/getadministracionaplicaciones/".
            string vRequestURL = vURLParameters + "/getadministracionaplicaciones/";
            HttpResponseMessage response = client.GetAsync(vRequestURL).Result;
            T resultado = new T();

            if (response.IsSuccessStatusCode)
            {
                resultado = JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
            }
            return resultado;
        }

        public List<T> GetAdministrarAplicacion<T>(int pId)
        {
            // For pId 5 the path is prefix + "/adminAplicaciones/5"; the body is read as a JSON
            // array even though one id is asked for.
            string vRequestURL = vURLParameters + "/adminAplicaciones/" + pId;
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
