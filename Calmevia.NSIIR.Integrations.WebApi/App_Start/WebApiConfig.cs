/*
 * Configures Web API in this order: attribute routes, the transaction filter for every action, the
 * injecting resolver, and JSON output that skips reference loops instead of failing. Two
 * conventional routes come last.
 */
using System.Web.Http;

namespace Calmevia.NSIIR.Integrations.WebApi
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();
            config.Filters.Add(new TransaccionFilter());
            config.DependencyResolver = new NegocioDependencyResolver();
            config.Formatters.JsonFormatter.SerializerSettings.ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore;

            // Routes are tried in the order they are registered, so this biz route is checked
            // before DefaultApi.
            config.Routes.MapHttpRoute(
                name: "ExpressCrossLayer",
                routeTemplate: "api/biz/{bizComponent}/{bizMethod}",
                defaults: new { controller = "ExpressCrossLayer", action = "HandleMessage" }
            );

            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
