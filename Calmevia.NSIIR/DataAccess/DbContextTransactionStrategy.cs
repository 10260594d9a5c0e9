/*
 * Maps transaction calls onto the shared DorveniaContextHolder context: Begin does nothing, Commit
 * saves then disposes it, and Rollback disposes it without saving.
 */
using Calmevia.Tx;

namespace Calmevia.NSIIR.DataAccess
{
    public  class DbContextTransactionStrategy : ITransactionManagerStrategy
    {
        public void Begin()
        {
        }

        public void Commit()
        {
            DorveniaContextHolder.Instance.Context.SaveChanges();
            DorveniaContextHolder.Instance.DisposeContext();
        }

        public void Rollback()
        {            
            DorveniaContextHolder.Instance.DisposeContext();
        }
    }
}
