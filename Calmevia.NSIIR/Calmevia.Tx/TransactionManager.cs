/*
 * Runs one transaction across the strategies registered on the calling thread, calling each
 * strategy's Begin, Commit or Rollback in registration order. The strategies live in a static
 * dictionary keyed by managed thread id, so registration and the later calls must happen on the
 * same thread. Commit and Rollback take the list away, so strategies must be registered again for
 * the next transaction. Every failure is logged and rethrown, wrapped in a plain Exception.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using log4net;

namespace Calmevia.Tx
{
    public class  TransactionManager : ITransactionManagerStrategy
    {
        private static readonly ILog LOG = LogManager.GetLogger(typeof (TransactionManager));

        public static TransactionManager Instance { get; } = new TransactionManager();

        /// <summary>
        /// Each list keeps registration order. The List itself has no locking, and it is reached
        /// only through the current thread's key.
        /// </summary>
        private static readonly ConcurrentDictionary<int, List<ITransactionManagerStrategy>> StrategiesDictionary = new ConcurrentDictionary<int, List<ITransactionManagerStrategy>>();


        private TransactionManager()
        {
        }

        public void RegisterTransactionStrategy(ITransactionManagerStrategy pStrategy)
        {
            // GetOrAdd creates the thread's list on the first registration. Registering the same
            // strategy twice adds it twice, so it is called twice.
            StrategiesDictionary.GetOrAdd(Thread.CurrentThread.ManagedThreadId, id => new List<ITransactionManagerStrategy>()).Add(pStrategy);
        }

        public void Begin()
        {
            if(LOG.IsDebugEnabled) LOG.DebugFormat("Iniciando una transacción");
            try
            {
                List<ITransactionManagerStrategy> strategies;
                // TryGetValue leaves the list in place for Commit or Rollback. If a strategy's
                // Begin throws, the later strategies are not begun, but all of them stay
                // registered.
                if (StrategiesDictionary.TryGetValue(Thread.CurrentThread.ManagedThreadId, out strategies))
                {
                    strategies.ForEach(strategy => 
                    {
                        if (LOG.IsDebugEnabled) LOG.DebugFormat("Iniciando una transacción con la estrategia: {0}", strategy);
                        strategy.Begin();
                    });
                }
            }
            catch (Exception ex)
            {
                LOG.Error("Durante el inicio de transacción", ex);
                throw new Exception("Durante el inicio de transacción", ex);
            }
        }

        public void Commit()
        {
            if (LOG.IsDebugEnabled) LOG.DebugFormat("Confirmando una transacción");
            try
            {
                List<ITransactionManagerStrategy> strategies;
                // If this thread has nothing registered, Commit only logs. A second Commit finds
                // nothing to do.
                if (StrategiesDictionary.TryRemove(Thread.CurrentThread.ManagedThreadId, out strategies))
                {
                    try
                    {
                        strategies.ForEach(strategy =>
                        {
                            if (LOG.IsDebugEnabled) LOG.DebugFormat("Confirmando una transacción con la estrategia: {0}", strategy);
                            strategy.Commit();
                        });
                    }
                    catch
                    {
                        // Las estrategias vuelven al hilo para que la reversión las alcance
                        strategies.ForEach(RegisterTransactionStrategy);
                        // The whole list is registered again, including strategies that already
                        // committed. The original exception is then wrapped by the outer catch.
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                LOG.Error("Durante la confirmación de transacción", ex);
                throw new Exception("Durante la confirmación de transacción", ex);
            }
        }

        public void Rollback()
        {
            if (LOG.IsDebugEnabled) LOG.DebugFormat("Reversando una transacción");
            try
            {
                List<ITransactionManagerStrategy> strategies;
                // The list is removed before the loop starts. If a strategy throws, the remaining
                // strategies are skipped.
                if (StrategiesDictionary.TryRemove(Thread.CurrentThread.ManagedThreadId, out strategies))
                {
                    strategies.ForEach(strategy =>
                    {
                        if (LOG.IsDebugEnabled) LOG.DebugFormat("Reversando una transacción con la estrategia: {0}", strategy);
                        strategy.Rollback();
                    });
                }
            }
            catch (Exception ex)
            {
                LOG.Error("Durante la reversión de transacción", ex);
                throw new Exception("Durante la reversión de transacción", ex);
            }
        }
    }
}
