using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene la información de los documentos que integran un acta de verificacion
    /// </summary>
    [Table("Verificacion.TipoDocumentoActa")]
    public partial class TipoDocumentoActa
    {
		
		
        public TipoDocumentoActa()
        {
            
        }
        
        [Key]
		public int IdTipoDocumentoActa { get; set; }
		/// <summary>
		/// Nombre carries no Required or length attribute, so it may be null and is not capped
		/// here.
		/// </summary>
		public string Nombre { get; set; }
    }
}
