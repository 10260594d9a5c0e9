using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene los tipos de actas
    /// </summary>
    [Table("Verificacion.TipoActa")]
    public partial class TipoActa
    {
		
		
        public TipoActa()
        {
            
        }
        
        [Key]
		public int IdTipoActa { get; set; }
		/// <summary>
		/// No Required or StringLength, so Nombre may be null and its length is not limited here.
		/// </summary>
		public string Nombre { get; set; }
    }
}
