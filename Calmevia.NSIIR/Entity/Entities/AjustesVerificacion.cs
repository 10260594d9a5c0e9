/*
 * Maps a Verificacion.AjustesVerificacion row: an adjustment on a verification visit. Its type,
 * concept and request state are each stored as an id plus a name, with a required justification of
 * up to 4000 characters and server-side audit fields. The constructor starts
 * ArchivoAjustesVerificacion as an empty HashSet. Each attached file points back through
 * IdAjusteVerificacion and its AjustesVerificacion navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.AjustesVerificacion")]
    public class AjustesVerificacion
    {
        public AjustesVerificacion()
        {
            ArchivoAjustesVerificacion = new HashSet<ArchivoAjustesVerificacion>();
        }

        [Key]
        public int IdAjusteVerificacion { get; set; }

        public int IdVisitaVerificacion { get; set; }

        public int IdTipoAjuste { get; set; }

        public string NombreTipoAjuste { get; set; }

        public int IdConceptoAjuste { get; set; }

        public string NombreConceptoAjuste { get; set; }

        public int IdEstadoSolicitudAjuste { get; set; }

        public string NombreEstadoSolicitudAjuste { get; set; }

        [Required]
        [StringLength(4000)]
        public string Justificacion { get; set; }

        #region Auditoria

        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }

        public DateTime FechaCreaServer { get; set; }

        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }

        public DateTime? FechaModificaServer { get; set; }

        /// <summary>
        /// Mapped to a SQL numeric column; decimal? keeps it nullable, unlike the required
        /// UsuarioCreaServer text.
        /// </summary>
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaServer { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaServer { get; set; }

        #endregion

        public virtual ICollection<ArchivoAjustesVerificacion> ArchivoAjustesVerificacion { get; set; }

    }
}
