/*
 * Maps a row of Verificacion.RutaArchivo for Entity Framework: a stored file location in
 * UrlArchivo with a short description, Server and Sync audit fields, and the
 * ArchivoDatosAdicionalesRazonSocial rows that point to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.RutaArchivo")]
    public class RutaArchivo
    {
        public RutaArchivo()
        {
            // Initialized empty so the collection can be enumerated or added to on a new instance
            // without a null check.
            this.ArchivoDatosAdicionalesRazonSocial = new HashSet<ArchivoDatosAdicionalesRazonSocial>();
        }
    
        [Key]
        public int IdRutaArchivo { get; set; }
        [StringLength(250)]
        public string IdRutaArchivoSync { get; set; }
        /// <summary>
        /// Required but with no [StringLength], so validation sets no length limit and EF gives it
        /// an unbounded text column.
        /// </summary>
        [Required]
        public string UrlArchivo { get; set; }
        /// <summary>
        /// Capped at 100 characters, shorter than the description fields of the other entities
        /// here.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string Descripcion { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }
        public System.DateTime FechaCreaServer { get; set; }
        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }
        public Nullable<System.DateTime> FechaModificaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaServer { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaServer { get; set; }
        /// <summary>
        /// Nullable, unlike the integer key IdRutaArchivo, so a row can be stored without a value
        /// here.
        /// </summary>
        public Nullable<int> IdRutaArchivoServer { get; set; }
        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }
        public Nullable<System.DateTime> FechaCreaSync { get; set; }
        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }
        public Nullable<System.DateTime> FechaModificaSync { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaSync { get; set; }
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaSync { get; set; }
    
        public virtual ICollection<ArchivoDatosAdicionalesRazonSocial> ArchivoDatosAdicionalesRazonSocial { get; set; }
    }
}
