/*
 * Maps Verificacion.ExceptuarRazonSocial: NumeroRadicado, FechaOficio, observations,
 * DocumentoRevisado, optional start and end dates, ObservacionCierre, NumeroDocumentoExoneracion
 * and an Estado flag. A row may reference a visit through IdVisitaVerificacion or through the
 * string IdActaVerificacionSync. It keeps separate Server and Sync audit sets plus an
 * IdExceptuarRazonSocialServer reference.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.ExceptuarRazonSocial")]
    public class ExceptuarRazonSocial
    {
        /// <summary>
        /// A Key on an int defaults to a database identity in Entity Framework, so
        /// IdExceptuarRazonSocial is assigned on insert.
        /// </summary>
        [Key]
        public int IdExceptuarRazonSocial { get; set; }

        public int? IdVisitaVerificacion { get; set; }

        [StringLength(250)]
        public string IdActaVerificacionSync { get; set; }

        [Required]
        [StringLength(20)]
        public string NumeroRadicado { get; set; }

        public DateTime FechaOficio { get; set; }

        [Required]
        [StringLength(300)]
        public string ObservacionExceptuar { get; set; }

        [Required]
        [StringLength(500)]
        public string DocumentoRevisado { get; set; }

        public DateTime? FechaInicio { get; set; }

        public DateTime? FechaFin { get; set; }

        [StringLength(300)]
        public string ObservacionCierre { get; set; }

        /// <summary>
        /// NumeroDocumentoExoneracion is Required and capped at 14 characters, so null, "" or
        /// longer values fail validation.
        /// </summary>
        [Required]
        [StringLength(14)]
        public string NumeroDocumentoExoneracion { get; set; }

        public bool Estado { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }

        public DateTime FechaCreaServer { get; set; }

        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }

        /// <summary>
        /// Unlike the matching dates in DatosAdicionalesRazonSocial, these are not marked Computed,
        /// so values set in code are written to the database.
        /// </summary>
        public DateTime? FechaModificaServer { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaServer { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaServer { get; set; }

        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }

        public DateTime? FechaCreaSync { get; set; }

        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }

        public DateTime? FechaModificaSync { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaSync { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaSync { get; set; }

        public int? IdExceptuarRazonSocialServer { get; set; }
    }
}
