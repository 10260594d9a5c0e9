/*
 * Maps a Verificacion.ArchivoAjustesVerificacion row, which attaches one stored file to an
 * adjustment through IdAjusteVerificacion. The file is referenced by IdRutaArchivo and the
 * RutaArchivo navigation. The audit fields follow the same server pattern as AjustesVerificacion,
 * with user ids stored as SQL numeric.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.ArchivoAjustesVerificacion")]
    public class ArchivoAjustesVerificacion
    {
        [Key]
        public int IdArchivoAjustesVerificacion { get; set; }

        public int IdAjusteVerificacion { get; set; }

        public int IdRutaArchivo { get; set; }

        /// <summary>
        /// Carries no StringLength or Required attribute, so data-annotation validation leaves it
        /// unchecked.
        /// </summary>
        public string NombreArchivoAjustesVerificacion { get; set; }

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

        public virtual AjustesVerificacion AjustesVerificacion { get; set; }

        public virtual RutaArchivo RutaArchivo { get; set; }
    }
}
