/*
 * Identity built from a Usuario and role names, which are copied into a new list.
 */
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;

namespace Calmevia.NSIIR.Utilities
{
    public class CustomIdentity : IIdentity
    {
        public CustomIdentity(Usuario pUsuario, string[] pRoles)
        {
            this.Usuario = pUsuario;
            this.Name = pUsuario.Nombre;
            this.Roles = new List<string>(pRoles);
        }

        public Usuario Usuario { get; }

        public string Name { get; }

        public List<string> Roles { get; }

        public string Username { get
            {
                // Returns the login of the first membership record; First throws when Usuario has
                // none.
                return Usuario.Aspnet_Membership.First().Login;
            }
        }

        public string AuthenticationType
        {
            get { return "Custom authentication"; }
        }

        public bool IsAuthenticated
        {
            // AnonymousIdentity is never authenticated, even though it holds a Usuario object.
            get { return this.Usuario != null && !(this is AnonymousIdentity); }
        }
    }
}
