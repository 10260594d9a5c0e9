/*
 * Queries a user web API through one HttpClient aimed at the URLWebApiMTS base address, with
 * requests starting at the URLWebApiUsuario prefix. The element type is fixed when the class is
 * constructed. Each call makes a blocking GET and deserializes a JSON array, or returns an empty
 * list when the status is not a success.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;

namespace CALMEVIA.Seguridad.Integrations.ClientObjectModel
{
    /// <summary>
    /// T is a class parameter here, not a method parameter, so an instance only ever deserializes
    /// into one user type.
    /// </summary>
    public class UsuarioCOM<T>
    {
        private HttpClient client;
        private string vURL = ConfigurationManager.AppSettings["URLWebApiMTS"];
        private string vURLParameters = ConfigurationManager.AppSettings["URLWebApiUsuario"];

        public UsuarioCOM()
        {
            client = new HttpClient();
            client.BaseAddress = new Uri(vURL);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public List<T> GetUsuarios()
        {
            HttpResponseMessage response = client.GetAsync(vURLParameters).Result;
            List<T> resultado = new List<T>();

            if (response.IsSuccessStatusCode)
            {
                resultado = JsonConvert.DeserializeObject<List<T>>(response.Content.ReadAsStringAsync().Result);
            }
            return resultado;
        }

        public List<T> GetUsuarioPorRol(string pCodigo, string pNombreRol, long pIdAplicacion, string pCodRegional)
        {
            // Segments are positional; "ADM", "Supervisor", 3, "R01" gives prefix +
            // "/UsuarioPorRol/ADM/Supervisor/3/R01".
            string vRequestURL = vURLParameters + "/UsuarioPorRol/" + pCodigo + "/" + pNombreRol + "/" + pIdAplicacion + "/" + pCodRegional;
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
