// Replaces the NuGet package Microsoft.AspNet.WebApi.Cors.
// Small replacement with only the members the project calls: [EnableCors(origins, headers, methods)]
// on controllers and actions adds the Access-Control-Allow-* headers to their responses.
using System;
using System.Net.Http;
using System.Web.Http.Filters;

namespace System.Web.Http.Cors
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class EnableCorsAttribute : ActionFilterAttribute
    {
        private readonly string origins;
        private readonly string headers;
        private readonly string methods;

        public EnableCorsAttribute(string origins, string headers, string methods)
        {
            this.origins = origins;
            this.headers = headers;
            this.methods = methods;
        }

        /// <summary>
        /// Unlike the Web API CORS package, this stub answers no preflight requests and writes
        /// these lists onto every response without checking the request's Origin.
        /// </summary>
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            HttpResponseMessage response = actionExecutedContext.Response;
            if (response == null || string.IsNullOrEmpty(origins))
                return;

            SetHeader(response, "Access-Control-Allow-Origin", origins);
            SetHeader(response, "Access-Control-Allow-Headers", headers);
            SetHeader(response, "Access-Control-Allow-Methods", methods);
        }

        private static void SetHeader(HttpResponseMessage response, string name, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            response.Headers.Remove(name);
            response.Headers.TryAddWithoutValidation(name, value);
        }
    }
}
