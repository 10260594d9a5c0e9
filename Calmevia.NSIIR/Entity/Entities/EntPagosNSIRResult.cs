/*
 * Carries one payment row returned by a query: payer document, period, payment date, form number,
 * amount, late charge, department and payment concept. It has no Table or Key attribute, so it is
 * a result shape rather than a mapped table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    public partial class PagosNSIRResult
    {
		
		
        public PagosNSIRResult()
        {
            
        }
        
		public string NumeroDocumento { get; set; }	       
		public string Periodo { get; set; }	       
		public DateTime FechaPago { get; set; }	       
		public string NumeroPlanilla { get; set; }	       
		public decimal Valor { get; set; }	       
		public decimal Mora { get; set; }	       
		public string CodigoDepartamento { get; set; }	       
		public string NombreDepartamento { get; set; }	       
		public string ConceptoPago { get; set; }	      
    }
}
