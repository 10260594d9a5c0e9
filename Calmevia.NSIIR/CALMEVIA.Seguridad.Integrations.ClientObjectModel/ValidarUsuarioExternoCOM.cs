/*
 * Checks external users and manages their sessions through an authentication web API. It uses one
 * HttpClient with the URLWebApiMTS base address, and every request starts with the
 * URLWebApiAutenticacionExterna prefix. The login methods pass the password through
 * Encriptor.Encrypt with the keyEncriptor setting before putting it in the URL path. Every call is
 * a blocking GET, including closing a session. On a non-success status, each method returns a new
 * T, or false for CerrarSesion, so callers cannot tell a failed call from an empty answer.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;

namespace CALMEVIA.Seguridad.Integrations.ClientObjectModel
{
    public class ValidarUsuarioExternoCOM
    {
        private HttpClient client;
        private string vURL = ConfigurationManager.AppSettings["URLWebApiMTS"];
        private string vURLParameters = ConfigurationManager.AppSettings["URLWebApiAutenticacionExterna"];

        public ValidarUsuarioExternoCOM()
        {
            client = new HttpClient();
            client.BaseAddress = new Uri(vURL);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public T GetValidarUsuarioMTS<T> (string pLoginUsuario, string pContrasenia, int? pCodAplicacion) where T : new()
        {
            string vRequestURL;
            // A null pCodAplicacion would otherwise concatenate as an empty string, so this branch
            // sends the literal text "null" as the last segment. In both branches, a missing
            // keyEncriptor setting makes ToString throw a NullReferenceException before any
            // request is sent.
            if (pCodAplicacion == null)
                vRequestURL = vURLParameters + "/LoginUsuario/" + pLoginUsuario + "/Contrasenia/" + Encriptor.Encrypt(pContrasenia, ConfigurationManager.AppSettings["keyEncriptor"].ToString()) + "/CodAplicacion/" + "null" ;
            else
                vRequestURL = vURLParameters + "/LoginUsuario/" + pLoginUsuario + "/Contrasenia/" + Encriptor.Encrypt(pContrasenia, ConfigurationManager.AppSettings["keyEncriptor"].ToString()) + "/CodAplicacion/" + pCodAplicacion ;
            
            HttpResponseMessage response = client.GetAsync(vRequestURL).Result;
            
            // This default object is what the caller gets when the server rejects the login or the
            // call fails with an error status.
            T resultado = new T();
            
            if (response.IsSuccessStatusCode)
            {
                resultado = JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
            }
            return resultado;
        }

        public T GetValidarUsuarioToken<T>(string pToken, int pCodAplicacion) where T : new()
        {
            // The token is placed in the path as given; token "abc" and application 4 give prefix
            // + "/Token/abc/CodAplicacion/4".
            string vRequestURL = vURLParameters + "/Token/" + pToken + "/CodAplicacion/" + pCodAplicacion;
            HttpResponseMessage response = client.GetAsync(vRequestURL).Result;
            T resultado = new T();

            if (response.IsSuccessStatusCode)
            {
                resultado = JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
            }
            return resultado;
        }

        public T GetSesiones<T>(long pIdUsuario, long pCodAplicacion, string pToken) where T : new()
        {
            // The literal pieces join with a double slash; user 10, application 2, token "abc"
            // gives prefix + "/GetSesiones//IdUsuario/10/CodAplicacion/2/Token/abc".
            string vRequestURL = vURLParameters + "/GetSesiones/" + "/IdUsuario/" + pIdUsuario + "/CodAplicacion/" + pCodAplicacion + "/Token/" + pToken;
            HttpResponseMessage response = client.GetAsync(vRequestURL).Result;
            T resultado = new T();

            if (response.IsSuccessStatusCode)
            {
                resultado = JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
            }
            return resultado;
        }

        public bool CerrarSesion(long pIdUsuario, long pCodAplicacion, string pToken)
        {
            string vRequestURL = vURLParameters + "/CerrarSesion/IdUsuario/" + pIdUsuario + "/CodAplicacion/" + pCodAplicacion + "/Token/" + pToken ;
            HttpResponseMessage response = client.GetAsync(vRequestURL).Result;
            // False is returned both on a non-success status and when the body parses to false.
            bool resultado = false;

            if (response.IsSuccessStatusCode)
            {
                resultado = JsonConvert.DeserializeObject<bool>(response.Content.ReadAsStringAsync().Result);
            }
            return resultado;
        }

        public T GetUsuarioPortal<T>(string pLoginUsuario, string pContrasenia) where T : new()
        {
            // The login goes through Uri.EscapeDataString, so "a b" becomes "a%20b". The segments
            // here are positional (login, then the encrypted password) and have no name labels
            // like the other login call.
            string vRequestURL = vURLParameters + "/AutenticacionPortal/" + Uri.EscapeDataString(pLoginUsuario) + "/" + Encriptor.Encrypt(pContrasenia, ConfigurationManager.AppSettings["keyEncriptor"].ToString());
            HttpResponseMessage response = client.GetAsync(vRequestURL).Result;
            T resultado = new T();
            if (response.IsSuccessStatusCode)
            {
                resultado = JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
            }
            return resultado;
        }
    }
}
