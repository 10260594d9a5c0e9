/*
 * Maps a Verificacion.DetallesAjustesVerificacion row: one detail recorded against an adjustment
 * through IdAjusteVerificacion. It has its own request state id and name, an optional
 * justification of up to 4000 characters, and the user, name, email and action text for that
 * detail. Attached files hang off the ArchivoDetallesAjustesVerificacion collection, which the
 * constructor starts empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.DetallesAjustesVerificacion")]
    public class DetallesAjustesVerificacion
    {
        public DetallesAjustesVerificacion()
        {
            ArchivoDetallesAjustesVerificacion = new HashSet<ArchivoDetallesAjustesVerificacion>();
        }

        [Key]
        public int IdDetalleAjusteVerificacion { get; set; }

        /// <summary>
        /// No navigation back to AjustesVerificacion is declared, so only this id ties the two.
        /// </summary>
        public int IdAjusteVerificacion { get; set; }

        public int IdEstadoSolicitudAjuste { get; set; }

        public string NombreEstadoSolicitudAjuste { get; set; }

        /// <summary>
        /// Not Required here, unlike AjustesVerificacion.Justificacion, so a detail passes
        /// data-annotation validation without one.
        /// </summary>
        [StringLength(4000)]
        public string Justificacion { get; set; }

        #region minimos seguimiento

        public string UsuarioDetalleAjuste { get; set; }

        public string NombreUsuarioDetalleAjuste { get; set; }

        public string CorreoUsuarioDetalleAjuste { get; set; }

        public string AccionDetalleAjuste { get; set; }

        #endregion

        #region Auditoria

        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }

        public DateTime FechaCreaServer { get; set; }

        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }

        public DateTime? FechaModificaServer { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaServer { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaServer { get; set; }

        #endregion


        public virtual ICollection<ArchivoDetallesAjustesVerificacion> ArchivoDetallesAjustesVerificacion { get; set; }

    }
}
