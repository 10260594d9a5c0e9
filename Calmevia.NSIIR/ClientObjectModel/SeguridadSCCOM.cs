/*
 * Wraps the SeguridadSC actions: login, users by role and a user by id. Each method puts its
 * arguments in an anonymous body and hands it to the inherited Post, which returns T or List<T> as
 * the caller chooses.
 */
using Calmevia.NSIIR.Entity.Dtos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Calmevia.NSIIR.ClientObjectModel
{
    public class SeguridadSCCOM : GeneralCOM
    {
        private const string component_api = "/api/SeguridadSC/";

        public T Login<T>(string pUser, string pPassword, Int32? pCodAplicacion) where T : new()
        {
            var loBodyMessage = new
            {
                pUser = pUser,
                pPassword = pPassword,
                pCodAplicacion = pCodAplicacion

            };
            // The password goes in the body exactly as given; pCodAplicacion may be null.
            return Post<T>(component_api + "Login", loBodyMessage);
        }

        public List<T> GetUsuarioPorRol<T>(string pCodigo, string pNombreRol, long pIdAplicacion, string pCodigoRegional ) where T : new()
        {
            var loBodyMessage = new
            {
                pCodigo = pCodigo,
                pNombreRol = pNombreRol,
                pIdAplicacion= pIdAplicacion,
                pCodigoRegional = pCodigoRegional
            };
            // All four filters are always part of the body, including pCodigoRegional when it is
            // null.
            return Post<List<T>>(component_api + "GetUsuarioPorRol", loBodyMessage);
        }

        /// <summary>
        /// Unlike the other methods here, T has no new() constraint. The advisor id is sent under
        /// the name pId.
        /// </summary>
        public T GetUsuarioPorId<T>(long pIdAsesor)
        {
            var loBodyMessage = new
            {
                pId = pIdAsesor

            };
            return Post<T>(component_api + "GetUsuarioPorId", loBodyMessage);
        }

    }
}
