/*
 * Fetches Idioma records as JSON from the parametric web API, taking the base address and relative
 * path from application settings. The constructor prepares the HttpClient; GetIdioma sends one GET
 * per call.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using CALMEVIA.Parametricas.Entity;
using Newtonsoft.Json;

namespace CALMEVIA.Parametricas.ClientObjectModel
{
    public class IdiomaCOM
    {
        private HttpClient client;
        string vURL = ConfigurationManager.AppSettings["URLWebApiParametrica"];
        string vURLParameters = ConfigurationManager.AppSettings["URLWebApiIdioma"];

        public IdiomaCOM()
        {
            client = new HttpClient();
            // Runs after the field initializers, so the setting must already hold an absolute URI
            // or construction throws.
            client.BaseAddress = new Uri(vURL);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public async Task<List<Idioma>> GetIdioma()
        {
            var result = client.GetAsync(vURLParameters).Result;
            string jsonResponse = string.Empty;
            List<Idioma> lEntity = new List<Idioma>();

            // A non-success status skips deserialization and returns the empty list created above.
            if (result.IsSuccessStatusCode)
            {
                jsonResponse = await result.Content.ReadAsStringAsync();
                lEntity = JsonConvert.DeserializeObject<List<Idioma>>(jsonResponse);
            }
            return lEntity;
        }
    }
}
