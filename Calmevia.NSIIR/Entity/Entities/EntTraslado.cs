/*
 * Records the move of a verification visit's employer from an origin regional office
 * (CodigoRegionalOrigen) to another one (CodigoRegional), with the date, the visit id and whether
 * the move was authorized.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene la información de un Traslado de Visita Verificacion
    /// </summary>
    [Table("Verificacion.Traslado")]
    public partial class Traslado
    {
		
		
        public Traslado()
        {
            
        }
        
        [Key]
		public int IdTraslado { get; set; }
		public string RazonSocialDocumento { get; set; }
		public string RazonSocialNombre { get; set; }
		public string CodigoRegional { get; set; }
		public string CodigoRegionalOrigen { get; set; }
		public DateTime Fecha { get; set; }
		/// <summary>
		/// Defaults to false on a new instance.
		/// </summary>
		public bool Autorizado { get; set; }
		public int IdVisitaVerificacion { get; set; }
    }
}
