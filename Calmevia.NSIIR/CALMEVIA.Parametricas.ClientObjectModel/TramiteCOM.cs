/*
 * Reads Tramite data as JSON from a web API, either the full list or a single record by id, using
 * a base address and relative path from app settings. Both methods share the HttpClient created in
 * the constructor.
 */
using CALMEVIA.Parametricas.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace CALMEVIA.Parametricas.ClientObjectModel
{
    public class TramiteCOM
    {
        HttpClient client;
        string vURL = ConfigurationManager.AppSettings["URLWebApiParametrica"];
        string vURLParameters = ConfigurationManager.AppSettings["URLWebApiTramite"];
        public TramiteCOM()
        {
            client = new HttpClient();
            client.BaseAddress = new Uri(vURL);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public async Task<List<Tramite>> GetTramites()
        {
            HttpResponseMessage response = client.GetAsync(vURLParameters).Result;
            string data = string.Empty;
            List<Tramite> objTramite = new List<Tramite>();
            if (response.IsSuccessStatusCode)
            {
                data = await response.Content.ReadAsStringAsync();
                objTramite = JsonConvert.DeserializeObject<List<Tramite>>(data);
            }
            return objTramite;
        }
        public async Task<Tramite> GetTramite(int pId)
        {
            // Unlike TipoPerfilCOM, a fixed Tramite segment sits between the configured path and
            // the id, so pId 3 requests the setting's path followed by /Tramite/3.
            HttpResponseMessage response = client.GetAsync(vURLParameters + "/Tramite/" + pId).Result;
            string data = string.Empty;
            // Returned as a default-constructed Tramite when the status is not a success code.
            Tramite objTramite = new Tramite();
            if (response.IsSuccessStatusCode)
            {
                data = await response.Content.ReadAsStringAsync();
                objTramite = JsonConvert.DeserializeObject<Tramite>(data);
            }
            return objTramite;
        }
    }
}
