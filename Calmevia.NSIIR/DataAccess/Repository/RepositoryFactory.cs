/*
 * Single entry point for obtaining repositories. The generic one is built directly, and
 * specialized ones are found by scanning this assembly for a concrete class implementing the
 * requested interface.
 */
using System;
using System.Linq;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    public class RepositoryFactory
    {
        private static readonly RepositoryFactory InstanceRef = new RepositoryFactory();

        private RepositoryFactory()
        {
        }

        public static RepositoryFactory Instance
        {
            get { return InstanceRef; }
        }

        public IRepository<T> GetDefault<T>() where T : class
        {
            // Each call builds a new instance. Its only state is what it reads from
            // DorveniaContextHolder.
            return new Repository<T>();
        }

        /// <summary>Una instancia nueva de la implementación de un repositorio especializado.</summary>
        public TInterface GetImplementation<TInterface>(bool pCompartida)
        {
            // When several classes implement the interface, the first one returned by GetTypes is
            // used.
            var vTipo = typeof(RepositoryFactory).Assembly.GetTypes()
                .FirstOrDefault(t => typeof(TInterface).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
            if (vTipo == null)
            {
                throw new InvalidOperationException("No se encontró implementación para " + typeof(TInterface).Name);
            }
            // The type needs a public parameterless constructor for Activator.CreateInstance.
            return (TInterface)Activator.CreateInstance(vTipo);
        }
    }
}
