/*
 * Holds one presumed debtor chosen for verification in a given year and month. It records the
 * employer's identity and check digit, location and contact data, and legal representative. It
 * also keeps the economic activity and sector, the employee count, the amount and the type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene los datos del Presunto de Verificacion
    /// </summary>
    [Table("Verificacion.VerPresunto")]
    public partial class VerPresunto
    {
		
		
        public VerPresunto()
        {
            
        }
        
        [Key]
		public int IdPresunto { get; set; }
		/// <summary>
		/// The period is split into two ints, PeriodoAno and PeriodoMes, whereas VerPresuntoResult
		/// carries it as a single Periodo string.
		/// </summary>
		public int PeriodoAno { get; set; }
		public int PeriodoMes { get; set; }
		public string TipoDocumento { get; set; }
		public string NumeroDocumento { get; set; }
		public string RazonSocial { get; set; }
		/// <summary>
		/// DigitoVerificacion is a string here but an int in VerPresuntoResult, so copying between
		/// the two classes needs a conversion.
		/// </summary>
		public string DigitoVerificacion { get; set; }
		public string CodigoDepartamento { get; set; }
		public string NombreDepartamento { get; set; }
		public string CodigoMunicipio { get; set; }
		public string NombreMunicipio { get; set; }
		public string Direccion { get; set; }
		public string Telefono { get; set; }
		public string CorreoElectronico { get; set; }
		public decimal Valor { get; set; }
		public string RepLegalTipoDocumento { get; set; }
		public string RepLegalNumeroDocumento { get; set; }
		public string RepLegalNombre { get; set; }
		public string CodigoActividadEconomica { get; set; }
		public string NombreActividadEconomica { get; set; }
		public string Sector { get; set; }
		public int NumeroEmpleados { get; set; }
		public string Tipo { get; set; }
    }
}
