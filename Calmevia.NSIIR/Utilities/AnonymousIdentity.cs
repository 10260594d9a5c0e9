/*
 * Identity with an empty Usuario and no roles, never authenticated.
 */
namespace Calmevia.NSIIR.Utilities
{
    public class AnonymousIdentity : CustomIdentity
    {
        public AnonymousIdentity() : base(new Entity.Entities.Usuario(), new string[] { })
        {
        }
    }
}
