/*
 * Keeps one DorveniaContext per managed thread behind a single shared holder, storing each in a
 * static concurrent dictionary keyed by thread id. Reading Context creates the calling thread's
 * context on first use and returns that same one afterwards. DisposeContext removes and disposes
 * it, so it must run on the thread that used the context.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Calmevia.Tx;
using log4net;

namespace Calmevia.NSIIR.DataAccess
{
    public class DorveniaContextHolder
    {
        private static readonly ConcurrentDictionary<int, DorveniaContext> ContextContainer = new ConcurrentDictionary<int, DorveniaContext>();
        private static readonly ILog Log = LogManager.GetLogger(typeof(TransactionManager));
        private static readonly DorveniaContextHolder InstanceRef = new DorveniaContextHolder();

        /// <summary>
        /// Each context created here also registers a new DbContextTransactionStrategy with the
        /// TransactionManager, once per context.
        /// </summary>
        private readonly Func<DorveniaContext> factoryMethod = () =>
        {
            var ctx = new DorveniaContext();
            TransactionManager.Instance.RegisterTransactionStrategy(new DbContextTransactionStrategy());
            return ctx;
        };

        private DorveniaContextHolder()
        {
        }

        public static DorveniaContextHolder Instance
        {
            get { return InstanceRef; }
        }

        internal DorveniaContext Context
        {
            get
            {
                // Only the first read on a thread runs the factory; later reads on that thread get
                // the stored context.
                return ContextContainer.GetOrAdd(Thread.CurrentThread.ManagedThreadId, id =>
                {
                    if (Log.IsDebugEnabled) Log.DebugFormat("Creación de una nueva instancia de contexto para el hilo {0}", id);
                    return factoryMethod();
                });

            }
        }

        public void DisposeContext()
        {
            int threadId = Thread.CurrentThread.ManagedThreadId;

            DorveniaContext context;
            // When this thread has no stored context nothing happens, so repeated calls do no
            // harm.
            if (ContextContainer.TryRemove(threadId, out context))
            {
                context.Dispose();
                if (Log.IsDebugEnabled) Log.DebugFormat("Disposición de una instancia de contexto para el hilo {0}", threadId);
            }
        }
    }
}
