/*
 * Maps SEG.DatosAdicionalesUsuarioPrevencion, extra data for one user: the user id, a prevention
 * user type, and an optional contracting entity given by id, number and name, each bound to a
 * camelCase column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SEG.DatosAdicionalesUsuarioPrevencion")]
    public class DatosAdicionalesUsuarioPrevencion
    {
        [Key]
        [Column("idUsuarioPrevencion")]
        public int IdUsuarioPrevencion { get; set; }

        [Column("idUsuario")]
        public long IdUsuario { get; set; }

        [Column("idTipoUsuarioPrevencion")]
        public int IdTipoUsuarioPrevencion { get; set; }

        [Column("idEntidadContratista")]
        public int? IdEntidadContratista { get; set; }

        [Column("numeroEntidadContratista")]
        [StringLength(50)]
        public string NumeroEntidadContratista { get; set; }

        [Column("nombreEntidadContratista")]
        [StringLength(256)]
        public string NombreEntidadContratista { get; set; }

        /// <summary>
        /// No ForeignKey attribute links this navigation to IdTipoUsuarioPrevencion.
        /// </summary>
        public virtual TipoUsuarioPrevencion UsuarioPrevencion { get; set; }
    }
}
