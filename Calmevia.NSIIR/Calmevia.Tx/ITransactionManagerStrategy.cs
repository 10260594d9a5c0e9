/*
 * Defines the three-step transaction contract that participants implement.
 */
namespace Calmevia.Tx
{
    public interface ITransactionManagerStrategy
    {
        void Begin();

        void Commit();

        void Rollback();
    }
}
