/*
 * Principal that exposes a CustomIdentity both through its typed property and through IPrincipal.
 */
using System.Security.Principal;

namespace Calmevia.NSIIR.Utilities
{
    public class CustomPrincipal : IPrincipal
    {
        private CustomIdentity vIdentity;

        public CustomIdentity Identity
        {
            get
            {
                // Si es null regresamos una instancia por defecto
                return vIdentity ?? new AnonymousIdentity();
            }
            set
            {
                vIdentity = value;
            }
        }

        IIdentity IPrincipal.Identity
        {
            get { return Identity; }
        }

        public bool IsInRole(string pRole)
        {
            // Checks the stored identity, not the getter's anonymous fallback, so with no identity
            // set every role check is false.
            return vIdentity?.Roles.Contains(pRole) ?? false;
        }
    }
}
