/*
 * Maps SEG.GrupoUsuarios: each row pairs a group id with a user id under its own key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SEG.GrupoUsuarios")]
    public class GrupoUsuarios
    {
        [Key]
        public long IdGrupoUsuarios { get; set; }

        public long IdGrupo { get; set; }

        public long IdUsuario { get; set; }
    }
}
