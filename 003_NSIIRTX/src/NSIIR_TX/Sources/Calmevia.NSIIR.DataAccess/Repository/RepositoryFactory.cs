using System;
using System.Collections.Concurrent;
using System.Linq;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    public class RepositoryFactory
    {
        private static readonly RepositoryFactory InstanceRef = new RepositoryFactory();
        private readonly ConcurrentDictionary<Type, object> vCompartidas = new ConcurrentDictionary<Type, object>();

        private RepositoryFactory()
        {
        }

        public static RepositoryFactory Instance
        {
            get { return InstanceRef; }
        }

        public IRepository<T> GetDefault<T>() where T : class
        {
            return new Repository<T>();
        }

        /// <summary>La implementación de un repositorio especializado; con pCompartida, la misma instancia en cada llamado.</summary>
        public TInterface GetImplementation<TInterface>(bool pCompartida)
        {
            if (pCompartida)
            {
                return (TInterface)vCompartidas.GetOrAdd(typeof(TInterface), t => Crear<TInterface>());
            }
            return Crear<TInterface>();
        }

        private static TInterface Crear<TInterface>()
        {
            var vTipo = typeof(RepositoryFactory).Assembly.GetTypes()
                .FirstOrDefault(t => typeof(TInterface).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
            if (vTipo == null)
            {
                throw new InvalidOperationException("No se encontró implementación para " + typeof(TInterface).Name);
            }
            return (TInterface)Activator.CreateInstance(vTipo);
        }
    }
}
