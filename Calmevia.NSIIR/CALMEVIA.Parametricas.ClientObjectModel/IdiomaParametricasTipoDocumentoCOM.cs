/*
 * Queries the parametric web API for IdiomaParametricas records filtered by a language id and a
 * table number, with the base address and route prefix from application settings. The constructor
 * sets up the HttpClient and its JSON Accept header; each call appends both arguments as path
 * segments and sends one GET.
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
    public class IdiomaParametricasTipoDocumentoCOM
    {
        private HttpClient client;
        string vURL = ConfigurationManager.AppSettings["URLWebApiParametrica"];
        string vURLParameters = ConfigurationManager.AppSettings["URLWebApiIdiomaParametricasTipoDocumento"];

        public IdiomaParametricasTipoDocumentoCOM()
        {
            client = new HttpClient();
            client.BaseAddress = new Uri(vURL);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public async Task<List<IdiomaParametricas>> GetIdiomaParametricasTipoDocumento(int idIdioma,int tabla)
        {
            // For idIdioma 2 and tabla 5, the request path becomes the configured route followed
            // by /2/5.
            var result = client.GetAsync(vURLParameters + "/" + idIdioma + "/" + tabla).Result;
            string jsonResponse = string.Empty;
            List<IdiomaParametricas> lEntity = new List<IdiomaParametricas>();

            if (result.IsSuccessStatusCode)
            {
                jsonResponse = await result.Content.ReadAsStringAsync();
                lEntity = JsonConvert.DeserializeObject<List<IdiomaParametricas>>(jsonResponse);
            }
            return lEntity;
        }
    }
}
