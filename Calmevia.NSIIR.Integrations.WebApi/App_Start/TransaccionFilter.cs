using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Calmevia.Tx;

namespace Calmevia.NSIIR.Integrations.WebApi
{
    /// <summary>
    /// Cada petición es una transacción de TransactionManager: se confirma al terminar bien la acción
    /// (guarda y libera el contexto del hilo) y se reversa cuando falla.
    /// </summary>
    public class TransaccionFilter : ActionFilterAttribute
    {
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            TransactionManager.Instance.Begin();
        }

        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            // Commits only when there is no exception and the response has a success status. Error
            // results such as InternalServerError, and a null response, roll back.
            if (actionExecutedContext.Exception == null && actionExecutedContext.Response != null && actionExecutedContext.Response.IsSuccessStatusCode)
            {
                try
                {
                    TransactionManager.Instance.Commit();
                }
                catch
                {
                    // A failing commit is rolled back and the exception rethrown, so the request
                    // does not end as a success.
                    TransactionManager.Instance.Rollback();
                    throw;
                }
            }
            else
            {
                TransactionManager.Instance.Rollback();
            }
        }
    }
}
