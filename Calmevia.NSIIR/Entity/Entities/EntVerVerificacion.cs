/*
 * Records one verification of a presumed debtor, linked through IdPresunto and the Presunto
 * reference. It keeps the verification type, an optional visit state, its number and date,
 * cancellation data and the assigned advisor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    ///  Tabla que almacena la informacion de las verificaciones realizadas
    /// </summary>
    [Table("Verificacion.VerVerificacion")]
    public partial class VerVerificacion
    {
		
		
        public VerVerificacion()
        {
            
        }
        
        [Key]
		public int IdVerificacion { get; set; }
		public int IdPresunto { get; set; }
         public VerPresunto Presunto { get; set; }
		public int IdTipoVerificacion { get; set; }
		/// <summary>
		/// The nullable ids and date let a verification be stored without a visit state, date,
		/// cancellation type or advisor.
		/// </summary>
		public int? IdEstadoVisita { get; set; }
		public string NumeroVerificacion { get; set; }
		public DateTime? FechaVerificacion { get; set; }
		public int? IdTipoCancelacion { get; set; }
		public string DescripcionCancelacion { get; set; }
		public int? IdUsuarioAsesor { get; set; }
    }
}
