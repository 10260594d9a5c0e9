/*
 * Reads the TipoDocumento list as JSON from a web API, with base address and relative path taken
 * from app settings at construction. Each instance owns one HttpClient configured to accept JSON,
 * which GetTipoDocumento uses for every call.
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
    public class TipoDocumentoCOM
    {
        HttpClient client;
        string vURL = ConfigurationManager.AppSettings["URLWebApiParametrica"];
        string vURLParameters = ConfigurationManager.AppSettings["URLWebApiTipoDocumento"];
        public TipoDocumentoCOM()
        {
            client = new HttpClient();
            client.BaseAddress = new Uri(vURL);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public async Task<List<TipoDocumento>> GetTipoDocumento()
        {
            // Waits synchronously for the response headers through Result, then awaits only the
            // body read.
            HttpResponseMessage response = client.GetAsync(vURLParameters).Result;
            string data = string.Empty;
            // Returned unchanged and empty when the status is not a success code.
            List<TipoDocumento> objTipoDocumento = new List<TipoDocumento>();
            if (response.IsSuccessStatusCode)
            {
                data = await response.Content.ReadAsStringAsync();
                objTipoDocumento = JsonConvert.DeserializeObject<List<TipoDocumento>>(data);
            }
            return objTipoDocumento;
        }
    }
}
