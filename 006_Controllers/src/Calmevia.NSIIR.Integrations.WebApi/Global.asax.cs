using System.Web.Http;
using log4net;

namespace Calmevia.NSIIR.Integrations.WebApi
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WebApiApplication));

        protected void Application_Start()
        {
            log4net.Config.XmlConfigurator.Configure();
            GlobalConfiguration.Configure(WebApiConfig.Register);
            Logger.Info("Sitio Calmevia NSIIR iniciado");
        }
    }
}
