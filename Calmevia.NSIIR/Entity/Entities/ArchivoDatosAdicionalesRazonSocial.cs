/*
 * Maps a file record tied to one DatosAdicionalesRazonSocial row and one RutaArchivo row. It
 * stores the file name and two parallel sets of audit fields labelled Server and Sync. Each linked
 * row has an int key column next to a nullable or text Sync counterpart.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.ArchivoDatosAdicionalesRazonSocial")]
    public class ArchivoDatosAdicionalesRazonSocial
    {
        [Key]
        public int IdArchivoDatosAdicionalesRazonSocial { get; set; }
        /// <summary>
        /// This is text of up to 250 characters, whereas the key above is an int, so the value is
        /// not held to the key's format.
        /// </summary>
        [StringLength(250)]
        public string IdArchivoDatosAdicionalesRazonSocialSync { get; set; }
        public int IdDatosAdicionalesRazonSocial { get; set; }
        public int? IdDatosAdicionalesRazonSocialSync { get; set; }
        public int IdRutaArchivo { get; set; }
        [StringLength(250)]
        public string IdRutaArchivoSync { get; set; }
        [Required]
        [StringLength(250)]
        public string NombreArchivoDatosAdicionalesRazonSocial { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }
        public DateTime FechaCreaServer { get; set; }
        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }
        public DateTime? FechaModificaServer { get; set; }
        /// <summary>
        /// Numeric TypeName stores these user ids as a SQL numeric column. The value is null when
        /// no user is recorded.
        /// </summary>
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaServer { get; set; }
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaServer { get; set; }
        public int? IdArchivoDatosAdicionalesRazonSocialServer { get; set; }
        /// <summary>
        /// Every Sync audit field is nullable, so a row can be saved with only the required Server
        /// creator and date filled.
        /// </summary>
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
        public virtual DatosAdicionalesRazonSocial DatosAdicionalesRazonSocial { get; set; }
        public virtual RutaArchivo RutaArchivo { get; set; }
    }
}
