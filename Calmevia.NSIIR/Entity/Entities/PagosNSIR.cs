/*
 * Entity Framework entity for the Verificacion.PagosNSIR table, one row per recorded payment with
 * the payer's identification, concept, date, amount, form number and period, plus creation and
 * modification audit fields.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Verificacion.PagosNSIR")]
    public partial class PagosNSIR
    {
        [Key]
        public long IdPagosNSIR { get; set; }
        /// <summary>
        /// IdDatosAdicionalesRazonSocial is a plain int with no navigation property in this class.
        /// </summary>
        public int IdDatosAdicionalesRazonSocial { get; set; }
        [Required]
        [StringLength(50)]
        public string IdRegional { get; set; }
        [Required]
        [StringLength(80)]
        public string NombreRazonSocial { get; set; }
        [Required]
        [StringLength(15)]
        public string NumeroIdentificacion { get; set; }
        /// <summary>
        /// Ano is a short and Mes a byte, so the year fits -32768 to 32767 and the month 0 to 255;
        /// no attribute narrows either range.
        /// </summary>
        public short Ano { get; set; }
        [Required]
        [StringLength(30)]
        public string ConceptoPago { get; set; }
        public System.DateTime FechaPago { get; set; }
        [Column(TypeName="numeric")]
        public decimal ValorPagado { get; set; }
        [Required]
        [StringLength(30)]
        public string NoPlanilla { get; set; }
        public byte Mes { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCrea { get; set; }
        public System.DateTime FechaCrea { get; set; }
        [StringLength(250)]
        public string UsuarioModifica { get; set; }
        public Nullable<System.DateTime> FechaModifica { get; set; }
    }
}
