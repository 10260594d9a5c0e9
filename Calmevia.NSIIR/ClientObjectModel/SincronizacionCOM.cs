/*
 * Wraps the synchronization API: test and online checks, reading server table data, download
 * flows, and the timestamps of parametric-table syncs. Every call is a JSON POST through the
 * inherited helper. Table names travel as plain strings, and DTO arguments are posted as the body
 * itself.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Calmevia.NSIIR.ClientObjectModel
{
   public class SincronizacionCOM : GeneralCOM
   {
        public void TestApi()
        {
            // Posts an empty JSON object and discards the string result. A non-success status
            // still throws from _ParseResponse.
            Post<string>("/api/Sincronizacion/Test", new object());
        }

        public List<T> GetInfoTablaServerApi<T>(string pNombreTabla)
        {
            var vParameters = new
            {
                pNombreTabla = pNombreTabla
            };


            return Post<List<T>>("/api/Sincronizacion/GetInfoTablaServer", vParameters);
        }

        /// <summary>
        /// Returns a single object of type T for the given table and consolidated id, rather than a
        /// list.
        /// </summary>
        public T ConsultarDescargaApi<T>(string pNombreTabla, int pIdConsolidado) where T : new()
        {

            var vParameters = new
            {
                pNombreTabla = pNombreTabla,
                pIdConsolidado = pIdConsolidado
            };
            return Post<T>("/api/Sincronizacion/ConsultarDescargaApi", vParameters);
        }

        /// <summary>
        /// The DTO is serialized as the whole request body rather than being wrapped in a named
        /// property. The reply is deserialized as a JSON string.
        /// </summary>
        public string CrearFujoDescarga(CrearFlujoDTO pFlujo)
        {
            return Post<string>("/api/Sincronizacion/CrearFujoDescarga", pFlujo);
        }

        public List<T> ConsultarRazonSocial<T>(VerificacionRazonSocialDTO pConsulta)
        {
            return Post<List<T>>("/api/Sincronizacion/ConsultarRazonSocial", pConsulta);
        }

        /// <summary>
        /// Sends only the parametric table's name, and returns the server's reply deserialized as a
        /// string.
        /// </summary>
        public string GuardartUltimaSincronizacionParametricaApi(string pNombreTablaParametrica)
        {
            var vParameters = new
            {
                pNombreTablaParametrica = pNombreTablaParametrica
            };
            return Post<string>("/api/Sincronizacion/GuardartUltimaSincronizacionParametricaApi", vParameters);
        }


        public string ConsultarSincronizacionParametricaApi(string pNombreTablaParametrica)
        {
            var vParameters = new
            {
                pNombreTablaParametrica = pNombreTablaParametrica
            };

            return Post<string>("/api/Sincronizacion/ConsultarSincronizacionParametricaApi", vParameters);
        }

        /// <summary>
        /// Posts the JSON literal null, and the reply body must be a JSON boolean to deserialize
        /// into bool.
        /// </summary>
        public bool IsOnline()
        {
            return Post<bool>("/api/Sincronizacion/IsOnline", null);
        }
   }
}
