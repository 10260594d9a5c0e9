/*
 * Builds Web API controllers by constructor injection. For a controller type, GetService takes its
 * first constructor that has parameters. It fills each parameter with a new instance of the first
 * concrete class in that parameter type's own assembly that implements it, passing a fresh
 * UnitOfWork. Any type it does not handle yields null, which leaves Web API to its default
 * services and activator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;

namespace Calmevia.NSIIR.Integrations.WebApi
{
    /// <summary>
    /// Crea los controladores que reciben interfaces del negocio: cada una con su implementación sobre una
    /// UnitOfWork nueva, como lo hace la pasarela Express. Los demás tipos quedan al resolvedor por defecto.
    /// </summary>
    public class NegocioDependencyResolver : IDependencyResolver
    {
        public object GetService(Type serviceType)
        {
            if (!typeof(IHttpController).IsAssignableFrom(serviceType))
            {
                return null;
            }
            // Controllers that have only a parameterless constructor get null here, so the default
            // activator creates them instead.
            var vConstructor = serviceType.GetConstructors().FirstOrDefault(c => c.GetParameters().Length > 0);
            if (vConstructor == null)
            {
                return null;
            }
            // Each parameter gets its own new object and UnitOfWork, and new ones are built on
            // every call, so no business object is shared between controllers.
            var vArgumentos = vConstructor.GetParameters().Select(p => CrearNegocio(p.ParameterType)).ToArray();
            return vConstructor.Invoke(vArgumentos);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return Enumerable.Empty<object>();
        }

        /// <summary>
        /// Scopes return this same resolver, so nothing is kept per request and Dispose has nothing
        /// to free.
        /// </summary>
        public IDependencyScope BeginScope()
        {
            return this;
        }

        public void Dispose()
        {
        }

        private static object CrearNegocio(Type pInterfaz)
        {
            // If several classes implement the interface, the first one GetTypes lists wins. That
            // class needs a constructor that takes a UnitOfWork, or CreateInstance throws.
            var vImplementacion = pInterfaz.Assembly.GetTypes()
                .FirstOrDefault(t => pInterfaz.IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
            if (vImplementacion == null)
            {
                throw new InvalidOperationException(string.Format("No se encontró implementación para {0}", pInterfaz.Name));
            }
            return Activator.CreateInstance(vImplementacion, new Business.UnitOfWork.UnitOfWork());
        }
    }
}
