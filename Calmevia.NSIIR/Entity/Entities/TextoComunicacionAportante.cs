/*
 * Maps Verificacion.TextoComunicacionAportante: a text of up to 1000 characters linked to a
 * TipoVerificacion, with an active flag and a single set of create and modify audit fields instead
 * of the Server and Sync pairs used elsewhere.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.TextoComunicacionAportante")]
    public class TextoComunicacionAportante
    {
        [Key]
        public int IdTextoComunicacionAportante { get; set; }
        public int IdTipoVerificacion { get; set; }
        [Required]
        [StringLength(1000)]
        public string DescripcionComunicacion { get; set; }
        public bool Estado { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }
        public System.DateTime FechaCrea { get; set; }
        [StringLength(250)]
        public string UsuarioModifica { get; set; }
        public Nullable<System.DateTime> FechaModifica { get; set; }
    
        public virtual TipoVerificacion TipoVerificacion { get; set; }
    }
}
