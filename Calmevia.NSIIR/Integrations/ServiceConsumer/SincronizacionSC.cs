/*
 * Wraps the synchronization client, with each operation building its own SincronizacionCOM,
 * calling the matching method and applying its own error policy, and no state is shared between
 * calls. The query methods print the exception and rethrow it. The parametric sync and flow
 * methods throw a new exception that joins the outer and inner messages. TestApi and IsOnline
 * swallow failures instead.
 */
using Calmevia.NSIIR.ClientObjectModel;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Integrations.ServiceConsumer.IServiceConsumer;
using System;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Integrations.ServiceConsumer
{
    public class SincronizacionSC : ISincronizacionSC
    {
        /// <summary>
        /// Failures are only printed, so a caller cannot tell success from failure through this
        /// method.
        /// </summary>
        public void TestApi()
        {
            try
            {
                SincronizacionCOM itemSincronizacionCOM = new SincronizacionCOM();
                itemSincronizacionCOM.TestApi();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);                
            }
        }

        public List<T> GetInfoTablaServerApi<T>(string pNombreTabla)
        {
            List<T> lstRegistros = new List<T>();
            try
            {
                SincronizacionCOM itemSincronizacionCOM = new SincronizacionCOM();
                lstRegistros = itemSincronizacionCOM.GetInfoTablaServerApi<T>(pNombreTabla);                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }

            return lstRegistros;
        }

        /// <summary>
        /// This is an explicit implementation, callable only through an ISincronizacionSC
        /// reference; its new() constraint comes from the interface.
        /// </summary>
        T IServiceConsumer.ISincronizacionSC.ConsultarDescargaApi<T>(string pNombreTabla, int pIdConsolidado)
        {
            // The client's result replaces this default instance, and when the call throws the
            // instance is discarded.
            T itemDescarga = new T();
            try
            {
                SincronizacionCOM itemSincronizacionCOM = new SincronizacionCOM();
                itemDescarga = itemSincronizacionCOM.ConsultarDescargaApi<T>(pNombreTabla, pIdConsolidado);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }

            return itemDescarga;
        }

        public List<VerificacionRazonSocialDTO> ConsultarRazonSocial<T>(VerificacionRazonSocialDTO pConsulta)
        {
            List<VerificacionRazonSocialDTO> lstRazonSocial = new List<VerificacionRazonSocialDTO>();
            try
            {
                SincronizacionCOM itemSincronizacionCOM = new SincronizacionCOM();
                lstRazonSocial = itemSincronizacionCOM.ConsultarRazonSocial<VerificacionRazonSocialDTO>(pConsulta);
            }
            catch (Exception ex)
            {
                // Only the message is printed here, unlike the full exception printed by the other
                // query methods.
                Console.WriteLine(ex.Message);
                throw;
            }            
            return lstRazonSocial;
        }

        public string GuardartUltimaSincronizacionParametricaApi(string pNombreTablaParametrica)
        {
            try
            {
                return new SincronizacionCOM().GuardartUltimaSincronizacionParametricaApi(pNombreTablaParametrica);
            }
            catch (Exception e)
            {
                // An outer message "Timeout" with an inner message "Socket closed" becomes
                // "Timeout Socket closed", and with no inner exception the text ends in a space;
                // the original exception is kept as InnerException.
                var inner = e.InnerException != null ? e.InnerException.Message : string.Empty;
                throw new Exception(e.Message + " " + inner, e);
            }
        }

        public string IsOnline()
        {
            try
            {
                bool flagSuccess = new SincronizacionCOM().IsOnline();
                // bool.ToString gives "True" or "False", while the catch returns lowercase
                // "false", so callers comparing this text need a case-insensitive check.
                return flagSuccess.ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return "false";
            }

        }
        public string ConsultarSincronizacionParametricaApi(string pNombreTablaParametrica)
        {
            try
            {
                return new SincronizacionCOM().ConsultarSincronizacionParametricaApi(pNombreTablaParametrica);
            }
            catch (Exception e)
            {
                var inner = e.InnerException != null ? e.InnerException.Message : string.Empty;
                throw new Exception(e.Message + " " + inner, e);
            }
        }

        public string CrearFujoDescarga(CrearFlujoDTO pFlujo)
        {
            try
            {
                // The flow DTO is passed as is, and the service's string reply is returned
                // directly.
                return new SincronizacionCOM().CrearFujoDescarga(pFlujo);
            }
            catch (Exception e)
            {
                var inner = e.InnerException != null ? e.InnerException.Message : string.Empty;
                throw new Exception(e.Message + " " + inner, e);
            }
        }
    }
}
