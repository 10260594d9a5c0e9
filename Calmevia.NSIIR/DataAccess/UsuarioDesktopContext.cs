/*
 * Entity Framework context over a connection supplied by the caller, exposing only the
 * desktop-package users. Lazy loading and proxy creation are disabled.
 */
using Calmevia.NSIIR.Entity.Entities;
using System.Data.Common;
using System.Data.Entity;

namespace Calmevia.NSIIR.DataAccess
{
    public class UsuarioDesktopContext : DbContext
    {
        /// <summary>
        /// contextOwnsConnection decides whether disposing the context also disposes the
        /// connection.
        /// </summary>
        public UsuarioDesktopContext(DbConnection conn, bool contextOwnsConnection) : base(conn, contextOwnsConnection)
        {
            // With both off, navigation properties are filled only when they are loaded explicitly
            // or included in the query.
            Configuration.LazyLoadingEnabled = false;
            Configuration.ProxyCreationEnabled = false;
        }

        /// <summary>
        /// Usuario que descarga el paquete de la aplicación de escritorio
        /// </summary>
        public DbSet<UsuarioDesktop> UsuarioDesktop { get; set; }

        protected override void OnModelCreating(DbModelBuilder pMb)
        {
            #region [UsuarioDesktop]

            pMb.GeneratedOptionNone<UsuarioDesktop>(t => t.IdUsuario);

            #endregion
        }
    }
}
