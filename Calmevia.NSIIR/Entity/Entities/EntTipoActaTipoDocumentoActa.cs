using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que relaciona los tipos de actas con los tipos de documentos de acta
    /// </summary>
    [Table("Verificacion.TipoActaTipoDocumentoActa")]
    public partial class TipoActaTipoDocumentoActa
    {
		
		
        public TipoActaTipoDocumentoActa()
        {
            
        }
        
        /// <summary>
        /// Links one TipoActa to one TipoDocumentoActa; Activo switches the pairing on or off
        /// without removing the row.
        /// </summary>
        [Key]
		public int IdTipoActaTipoDocumentoActa { get; set; }
		public int IdTipoActa { get; set; }
		public int IdTipoDocumento { get; set; }
         public virtual TipoActa TipoActa { get; set; }
         public virtual TipoDocumentoActa TipoDocumentoActa { get; set; }
		public bool Activo { get; set; }
    }
}
