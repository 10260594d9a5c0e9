/*
 * Maps a Verificacion.ArchivoDetallesAjustesVerificacion row, the counterpart of
 * ArchivoAjustesVerificacion one level down. It attaches a stored file, through IdRutaArchivo and
 * RutaArchivo, to a single adjustment detail through IdDetalleAjusteVerificacion. The parent
 * DetallesAjustesVerificacion holds these rows in its ArchivoDetallesAjustesVerificacion
 * collection. The audit block repeats the server fields used across the verification tables.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.ArchivoDetallesAjustesVerificacion")]
    public class ArchivoDetallesAjustesVerificacion
    {
        [Key]
        public int IdArchivoDetallesAjustesVerificacion { get; set; }

        public int IdDetalleAjusteVerificacion { get; set; }

        public int IdRutaArchivo { get; set; }

        public string NombreArchivoDetallesAjustesVerificacion { get; set; }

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

        public virtual DetallesAjustesVerificacion DetallesAjustesVerificacion { get; set; }

        public virtual RutaArchivo RutaArchivo { get; set; }
    }
}
