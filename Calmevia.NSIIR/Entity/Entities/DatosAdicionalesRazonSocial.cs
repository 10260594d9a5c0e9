/*
 * Maps Verificacion.DatosAdicionalesRazonSocial, the extra data attached to one
 * InformacionInexactoConsolidadoUGPP record: location ids and codes, contact data, legal
 * representative, employee count, FechaCamaraComercio and the Concursal fields. The row carries
 * two parallel audit sets, one suffixed Server and one suffixed Sync, beside string Sync ids and
 * an IdDatosAdicionalesRazonSocialServer reference. Navigation properties reach economic activity,
 * legal nature, attached files and the parent record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.DatosAdicionalesRazonSocial")]
    public class DatosAdicionalesRazonSocial
    {
        public DatosAdicionalesRazonSocial()
        {
            // Starting with an empty HashSet lets files be added to a new instance without a null
            // check.
            this.ArchivoDatosAdicionalesRazonSocial =
                new HashSet<ArchivoDatosAdicionalesRazonSocial>();
        }

        [Key]
        public int IdDatosAdicionalesRazonSocial { get; set; }

        [StringLength(250)]
        public string IdDatosAdicionalesRazonSocialSync { get; set; }

        /// <summary>
        /// Being a non-nullable int, this holds 0 until it is set.
        /// </summary>
        public int IdInformacionInexactoConsolidadoUGPP { get; set; }

        [StringLength(250)]
        public string IdInformacionInexactoConsolidadoUGPPSync { get; set; }

        public int? IdSector { get; set; }

        public int? IdActividadEconomica { get; set; }

        public int? IdDepartamento { get; set; }

        public int? IdMunicipio { get; set; }

        [StringLength(50)]
        public string CodigoDepartamento { get; set; }

        [StringLength(50)]
        public string CodigoMunicipio { get; set; }

        [StringLength(80)]
        public string AgregarDireccion { get; set; }

        /// <summary>
        /// The telephone is stored as a number rather than text, so leading zeros, spaces or a plus
        /// sign cannot be kept.
        /// </summary>
        [Column(TypeName = "numeric")]
        public decimal? AgregarTelefono { get; set; }

        [StringLength(80)]
        public string CorreoElectronico { get; set; }

        [StringLength(80)]
        public string Cargo { get; set; }

        [StringLength(80)]
        public string PersonalAutorizado { get; set; }

        public int? IdTipoDocumentoRL { get; set; }

        [StringLength(255)]
        public string RepLegalDocumento { get; set; }

        [StringLength(255)]
        public string RepLegalNombre { get; set; }

        [StringLength(255)]
        public string RepLegalApellido { get; set; }

        public bool? ExoneradoAportes { get; set; }

        /// <summary>
        /// NumeroEmpleados is non-nullable, so an unset value is saved as 0.
        /// </summary>
        [Column(TypeName = "numeric")]
        public decimal NumeroEmpleados { get; set; }

        /// <summary>
        /// The date column type drops the time of day, and an unset instance holds
        /// DateTime.MinValue.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime FechaCamaraComercio { get; set; }

        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }

        public DateTime FechaCreaServer { get; set; }

        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }

        /// <summary>
        /// Computed means Entity Framework never writes this value and reads it back after insert
        /// and update, so a value set in code is ignored.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public DateTime? FechaModificaServer { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaServer { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaServer { get; set; }

        public int? IdDatosAdicionalesRazonSocialServer { get; set; }

        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }

        /// <summary>
        /// Also computed, so it is filled by the database and not by code.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public DateTime? FechaCreaSync { get; set; }

        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public DateTime? FechaModificaSync { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaSync { get; set; }

        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaSync { get; set; }

        public DateTime? ConcursalFechaAutoApertura { get; set; }

        public string ConcursalNumeroAutoApertura { get; set; }

        public virtual ActividadesEconomicas ActividadesEconomicas { get; set; }

        public virtual NaturalezaJuridica NaturalezaJuridica { get; set; }

        public virtual ICollection<ArchivoDatosAdicionalesRazonSocial>
            ArchivoDatosAdicionalesRazonSocial { get; set; }

        public virtual InformacionInexactoConsolidadoUGPP
            InformacionInexactoConsolidadoUGPP { get; set; }

        /// <summary>
        /// FullName has no setter, so Entity Framework does not map it to a column.
        /// </summary>
        public string FullName
        {
            // Joins the first and last names with one space, and a null part becomes empty: with
            // RepLegalNombre "Ana" and RepLegalApellido null the result is "Ana ".
            get { return RepLegalNombre + " " + this.RepLegalApellido; }
        }
    }
}
