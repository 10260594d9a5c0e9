/*
 * Reads TipoPerfil data as JSON from a web API: the whole list, or one record by numeric id. Base
 * address and relative path come from app settings, and each instance shares one JSON-accepting
 * HttpClient between both methods.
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
    public class TipoPerfilCOM
    {
        HttpClient client;
        string vURL = ConfigurationManager.AppSettings["URLWebApiParametrica"];
        string vURLParameters = ConfigurationManager.AppSettings["URLWebApiTipoPerfil"];
        public TipoPerfilCOM()
        {
            client = new HttpClient();
            client.BaseAddress = new Uri(vURL);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public async Task<List<TipoPerfil>> GetTipoPerfil()
        {
            HttpResponseMessage response = client.GetAsync(vURLParameters).Result;
            string data = string.Empty;
            List<TipoPerfil> objTipoPerfil = new List<TipoPerfil>();
            if (response.IsSuccessStatusCode)
            {
                data = await response.Content.ReadAsStringAsync();
                objTipoPerfil = JsonConvert.DeserializeObject<List<TipoPerfil>>(data);
            }
            return objTipoPerfil;
        }

        public async Task<TipoPerfil> GetTipoPerfil(int pId)
        {
            // The id is appended as a path segment, so with pId 5 and a setting of api/TipoPerfil
            // the GET targets api/TipoPerfil/5.
            HttpResponseMessage response = client.GetAsync(vURLParameters + "/" + pId).Result;
            string data = string.Empty;
            // On a non-success status callers get this default-constructed TipoPerfil, not null,
            // so a missing record cannot be detected with a null check.
            TipoPerfil objTipoPerfil = new TipoPerfil();
            if (response.IsSuccessStatusCode)
            {
                data = await response.Content.ReadAsStringAsync();
                objTipoPerfil = JsonConvert.DeserializeObject<TipoPerfil>(data);
            }
            return objTipoPerfil;
        }
    }
}
