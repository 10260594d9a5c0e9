/*
 * Fetches parametric records through a client whose base URL comes from the URLWebApiParametrica
 * application setting.
 */
using CALMEVIA.Parametricas.ClientObjectModel;
using CALMEVIA.Parametricas.Entity;
using Calmevia.NSIIR.Integrations.ServiceConsumer.IServiceConsumer;
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Calmevia.NSIIR.Integrations.ServiceConsumer
{
    public class ParametricasSC : IParametricasSC
    {
        public List<RegistroParametrica> GetParametrica(string pCodigoParametrica, string pFiltro)
        {
            List<RegistroParametrica> lstParametricaCom = new List<RegistroParametrica>();
            try
            {
                // The setting is read and a new client is built on every call, and a missing key
                // gives a null URL.
                ParametricasCOM itemParametricasCOM = new ParametricasCOM(ConfigurationManager.AppSettings["URLWebApiParametrica"]);
                lstParametricaCom = itemParametricasCOM.ConsultarParametrica<RegistroParametrica>(pCodigoParametrica, pFiltro);
            }
            catch (Exception ex)
            {
                // The exception is printed and then rethrown with its stack trace intact, so
                // callers still see the failure.
                Console.WriteLine(ex);
                throw;
            }

            return lstParametricaCom;
        }
    }
}
