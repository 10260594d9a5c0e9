/*
 * Fetches a user by id from a remote web API whose base address comes from the URLWebApiMTS app
 * setting, blocking on the request and returning the PUsuario of the deserialized UsuarioDTO.
 */
using System;
using System.Net.Http;
using Calmevia.NSIIR.Entity.Entities;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Configuration;

namespace Calmevia.NSIIR.Integrations.WebApi.Controllers.Seguridad
{
    class SeguridadSimpleCOM
    {
        public Usuario GetUsuarioPorId(long pId)
        {
            string urlWebApi = ConfigurationManager.AppSettings["URLWebApiMTS"];
            string serviceUrl = "api/Usuario/id/" + pId;

            using HttpClient client = new HttpClient
            {
                BaseAddress = new Uri(urlWebApi),
                DefaultRequestHeaders = { Accept = { new MediaTypeWithQualityHeaderValue("application/json") } }
            };

            using var response = client.GetAsync(serviceUrl).Result;
            UsuarioDTO result = null;
            // A non-success status returns null instead of throwing, as does a body that
            // deserializes to null.
            if (response.IsSuccessStatusCode)
            {
                result = JsonConvert.DeserializeObject<UsuarioDTO>(response.Content.ReadAsStringAsync().Result);
            }

            return result?.PUsuario;
        }
    }
}
