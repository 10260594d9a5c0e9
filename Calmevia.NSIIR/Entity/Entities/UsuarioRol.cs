/*
 * Links one user to one role in the table "SEG.UsuarioRol" through the long ids IdUsuario and
 * Idrol, with navigations to Usuario and Rol. It is marked Serializable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Serializable]
    [Table("SEG.UsuarioRol")]
    public class UsuarioRol
    {
        public UsuarioRol()
        {
        }

        [Key]
        public long IdUsuarioRol { get; set; }

        public long IdUsuario { get; set; }

        public long Idrol { get; set; }
        public virtual CALMEVIA.Seguridad.Entity.Rol Rol { get; set; }

        public virtual Usuario Usuario { get; set; }
    }
}
