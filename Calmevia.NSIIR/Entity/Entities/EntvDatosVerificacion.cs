/*
 * Maps one row of Verificacion.vDatosVerificacion, keyed by IdVisitaVerificacion. The row brings
 * together a verification visit, its programming and inaccuracy-information ids, and the
 * settlement amounts. It also carries any adjustment request with its state, type and concept.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.vDatosVerificacion")]
    public partial class vDatosVerificacion
    {
		
		
        public vDatosVerificacion()
        {
            
        }
        
        /// <summary>
        /// Because this is the key, Entity Framework treats two rows with the same visit id as one
        /// entity.
        /// </summary>
        [Key]
		public int IdVisitaVerificacion { get; set; }	       
		public int IdProgramacionVisita { get; set; }	       
		public int IdInformacionInexactoConsolidadoUGPP { get; set; }	       
		public Nullable<int> IdInformacionInexactosNuevoUGPP { get; set; }	       
		public Nullable<int> IdInformacionInexactos { get; set; }	       
		public Nullable<int> IdInformacionInexactosUGPP { get; set; }	       
		public string NumeroVerificacion { get; set; }	       
		public DateTime FechaVerificacion { get; set; }	       
		public string NumeroIdentificacion { get; set; }	       
		public string RazonSocial { get; set; }	       
		public string Periodo { get; set; }	       
		/// <summary>
		/// IdLiquidacion and every amount are nullable, so a row without settlement data holds null
		/// rather than 0 in these fields, and sums over them have to handle null.
		/// </summary>
		public Nullable<int> IdLiquidacion { get; set; }	       
		public string Estado { get; set; }	       
		public Nullable<decimal> Ibc { get; set; }	       
		public Nullable<decimal> Aportes { get; set; }	       
		public Nullable<decimal> ValorBeneficio { get; set; }	       
		public Nullable<decimal> FactorBeneficio { get; set; }	       
		public Nullable<decimal> Pagos { get; set; }	       
		/// <summary>
		/// Two separate balances are kept, one in favour of the institution and one in favour of
		/// the employer (SaldoFavorAportante).
		/// </summary>
		public Nullable<decimal> SaldoFavorCALMEVIA { get; set; }	       
		public Nullable<decimal> SaldoFavorAportante { get; set; }	       
		public Nullable<decimal> Intereses { get; set; }	       
		public Nullable<decimal> TotalPagar { get; set; }	       
		public string CodigoRegional { get; set; }	       
		public string NombreRegional { get; set; }	       
		/// <summary>
		/// All adjustment fields are nullable, so rows without an adjustment request leave them
		/// null.
		/// </summary>
		public Nullable<int> IdAjusteVerificacion { get; set; }	       
		public Nullable<DateTime> FechaSolicitud { get; set; }	       
		public Nullable<int> IdEstadoSolicitudAjuste { get; set; }	       
		public string NombreEstadoSolicitudAjuste { get; set; }	       
		public Nullable<int> IdTipoAjuste { get; set; }	       
		public string NombreTipoAjuste { get; set; }	       
		public Nullable<int> IdConceptoAjuste { get; set; }	       
		public string NombreConceptoAjuste { get; set; }	       
		/// <summary>
		/// Concursal is a non-nullable bool here, while Liquidacion keeps its own Concursal as a
		/// string.
		/// </summary>
		public Boolean Concursal { get; set; }	      
    }
}
