/*
 * Bundles a Usuario with its protection data and prevention data, plus two flags. This lets a
 * single object carry a user record and both kinds of additional data together.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    public class UsuarioDTO
    {
        public Usuario PUsuario { get; set; }

        public DatosAdicionalesUsuarioProteccion PDatosUsuarioProteccion { get; set; }

        public DatosAdicionalesUsuarioPrevencion PDatosUsuarioPrevencion { get; set; }

        public bool PRegistrarUsuario { get; set; }

        public bool PActivarUsuario { get; set; }
    }
}
