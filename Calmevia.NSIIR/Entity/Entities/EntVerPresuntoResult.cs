/*
 * Carries one row of a presumed-debtor query result. Its content matches VerPresunto, but the
 * names and types differ: RazonSocialAportante, representative fields ending in Representante, and
 * a single Periodo string. It has no Table or Key attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    public partial class VerPresuntoResult
    {
        public VerPresuntoResult()
        {

        }

		public string Periodo { get; set; }	       
		public string CodigoTipoDocumento { get; set; }	       
		public string NumeroDocumento { get; set; }	       
		public string RazonSocialAportante { get; set; }	       
		/// <summary>
		/// As an int, DigitoVerificacion defaults to 0 and cannot hold an empty value, unlike the
		/// string field of the same name in VerPresunto.
		/// </summary>
		public int DigitoVerificacion { get; set; }	       
		public string CodigoDepartamento { get; set; }	       
		public string NombreDepartamento { get; set; }	       
		public string CodigoMunicipio { get; set; }	       
		public string NombreMunicipio { get; set; }	       
		public string Direccion { get; set; }	       
		public string Telefono { get; set; }	       
		public string CorreoElectronico { get; set; }	       
		public decimal Valor { get; set; }	       
		public string CodigoTipoDocumentoRepresentante { get; set; }	       
		public string NumeroDocumentoRepresentante { get; set; }	       
		public string NombreRepresentante { get; set; }	       
		public string CodigoActividadEconomica { get; set; }	       
		public string NombreActividadEconomica { get; set; }	       
		public string Sector { get; set; }	       
		public int NumeroEmpleados { get; set; }	       
		public string Tipo { get; set; }	      
    }
}
