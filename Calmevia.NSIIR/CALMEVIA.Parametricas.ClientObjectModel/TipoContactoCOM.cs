/*
 * Reads the TipoContacto list as JSON from a web API whose base address and relative path both
 * come from app settings. The constructor prepares one HttpClient per instance, and
 * GetTipoContacto reuses it on each call.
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
    public class TipoContactoCOM
    {
        HttpClient client;
        string vURL = ConfigurationManager.AppSettings["URLWebApiParametrica"];
        string vURLParameters = ConfigurationManager.AppSettings["URLWebApiTipoContacto"];
        public TipoContactoCOM()
        {
            client = new HttpClient();
            // A relative request path resolves against this address by standard URI rules, so a
            // base lacking a trailing slash loses its last segment.
            client.BaseAddress = new Uri(vURL);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public async Task<List<TipoContacto>> GetTipoContacto()
        {
            HttpResponseMessage response = client.GetAsync(vURLParameters).Result;
            string data = string.Empty;
            List<TipoContacto> objTipoContacto = new List<TipoContacto>();
            if (response.IsSuccessStatusCode)
            {
                data = await response.Content.ReadAsStringAsync();
                objTipoContacto = JsonConvert.DeserializeObject<List<TipoContacto>>(data);
            }
            return objTipoContacto;
        }
    }
}
