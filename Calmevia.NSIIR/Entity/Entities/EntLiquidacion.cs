/*
 * Holds one settlement drawn up for a verification visit. It records the employer's identity and
 * contact data, its legal representative and authorized staff, and the advisor and coordinator. It
 * also keeps insolvency and exemption data, closing and exception notes, and the list of monthly
 * detail lines. Desde and Hasta bound the settled period, and each LiquidacionDetalle in Detalles
 * carries the amounts for one Mes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene la información de liquidacion
    /// </summary>
    [Table("Verificacion.Liquidacion")]
    public partial class Liquidacion
    {
        public Liquidacion()
        {
            
        }

        /// <summary>
        /// Estado is a free string, and these two constants are the only values the class itself
        /// defines for it, so state comparisons should use them instead of repeating the literals.
        /// </summary>
        public const string ESTADODEFINITIVA = "DEFINITIVA";
        public const string ESTADONUEVA = "NUEVA";

        [Key]
		public int IdLiquidacion { get; set; }
		/// <summary>
		/// Links the settlement to its verification visit by id only; the class has no navigation
		/// property to the visit.
		/// </summary>
		public int IdVisitaVerificacion { get; set; }
		public string NumeroActa { get; set; }
		public string Estado { get; set; }
		public DateTime Fecha { get; set; }
		/// <summary>
		/// FechaCierre and FechaRadicadoExcepcion are nullable, while Fecha, Desde and Hasta are
		/// not, so the latter hold DateTime.MinValue on an instance where they were never set.
		/// </summary>
		public Nullable<DateTime> FechaCierre { get; set; }
		public string Usuario { get; set; }
		public DateTime Desde { get; set; }
		public DateTime Hasta { get; set; }
		public string Observaciones { get; set; }
		/// <summary>
		/// NumeroEmpleados is kept as text here, whereas VerPresunto stores its employee count as
		/// an int.
		/// </summary>
		public string NumeroEmpleados { get; set; }
		public string Regional { get; set; }
		public string Municipio { get; set; }
		public string Direccion { get; set; }
		public string Telefono { get; set; }
		public string RepLegalDocumento { get; set; }
		public string RepLegalNombre { get; set; }
		public string RepLegalApellido { get; set; }
		public string CorreoElectronico { get; set; }
		public string PersonalAutorizado { get; set; }
		public string PersonalAutorizadoDocumento { get; set; }
		public string PersonalAutorizadoCargo { get; set; }
		public string Concursal { get; set; }
		public Nullable<DateTime> ConcursalFechaAutoApertura { get; set; }
		public string ConcursalNumeroAutoApertura { get; set; }
		public string Exonerado { get; set; }
		public string AsesorNombre { get; set; }
		public string AsesorCargo { get; set; }
		public string AsesorNumeroDocumento { get; set; }
		public string CoordinadorNombre { get; set; }
		public string CoordinadorCargo { get; set; }
		public string CoordinadorNumeroDocumento { get; set; }
		public string NoAportes { get; set; }
		public string NoAportesJustificacion { get; set; }
		public string Otros { get; set; }
		public string Conclusion { get; set; }
		public string RazonSocial { get; set; }
		public string RazonSocialDocumento { get; set; }
		public string RazonSocialDocumentoExpedicion { get; set; }
		public string Documentos { get; set; }
		public string Factores { get; set; }
		public string ActasDigitalizadas { get; set; }
		public string ObservacionesCierre { get; set; }
		public string ObservacionesExcepcion { get; set; }
		public string NumRadicadoExcepcion { get; set; }
		public Nullable<DateTime> FechaRadicadoExcepcion { get; set; }
		public string LugarVisita { get; set; }
        /// <summary>
        /// Detalles is a plain, non-virtual List, and the constructor does not create it, so it is
        /// null on a new instance until it is assigned.
        /// </summary>
        public List<LiquidacionDetalle> Detalles { get; set; }
    }
}
