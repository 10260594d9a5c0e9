/*
 * Maps SEG.UsuarioHistoricoTicket, one row per ticket note for a user. Each row holds the user id,
 * a creation date, a required ticket number, a comment and its author. It has no modification
 * fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SEG.UsuarioHistoricoTicket")]
    public class UsuarioHistoricoTicket
    {
        #region Propiedades

        /// <summary>
        /// A long key with no DatabaseGenerated attribute, so by EF convention the database
        /// generates its value.
        /// </summary>
        [Key]
        public Int64 IdHistoricoTicket { get; set; }

        public Int64 IdUsuario { get; set; }

        public DateTime FechaCrea { get; set; }

        [Required]
        [StringLength(50)]
        public String NoTicket { get; set; }

        [Required]
        [StringLength(256)]
        public String Comentario { get; set; }

        [Required]
        [StringLength(256)]
        public String UsuarioCrea { get; set; }

        #endregion
        #region Relaciones

        /// <summary>
        /// Virtual navigation to the Usuario row, which EF can load lazily.
        /// </summary>
        public virtual Usuario Usuario { get; set; }

        #endregion
    }
}
