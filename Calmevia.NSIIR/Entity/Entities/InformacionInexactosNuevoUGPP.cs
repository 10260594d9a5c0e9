/*
 * Entity Framework entity for the Verificacion.InformacionInexactosNuevoUGPP table, holding one
 * record of identification, contact, legal representative and insolvency data plus audit columns
 * kept twice, once for the server and once for sync. Scalar Id properties carry foreign key
 * values, and the virtual navigation properties expose the related lookup rows and child
 * collections.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Verificacion.InformacionInexactosNuevoUGPP")]
    public partial class InformacionInexactosNuevoUGPP
    {
        public InformacionInexactosNuevoUGPP()
        {
            // Starting with empty sets lets code add history or consolidated rows to a new,
            // unsaved instance without a null check.
            this.HistoricoInformacionInexactoNuevoAsesor = new HashSet<HistoricoInformacionInexactoNuevoAsesor>();
            this.InformacionInexactoConsolidadoUGPP = new HashSet<InformacionInexactoConsolidadoUGPP>();
        }
    
        [Key]
        public int IdInformacionInexactosNuevoUGPP { get; set; }
        [StringLength(250)]
        public string IdInformacionInexactosNuevoUGPPSync { get; set; }
        /// <summary>
        /// Required rejects null and, because AllowEmptyStrings is not set, also an empty string
        /// when EF validates before saving; StringLength caps the value at two characters.
        /// </summary>
        [Required]
        [StringLength(2)]
        public string CodigoRegional { get; set; }
        public int IdTipoDocumento { get; set; }
        [Required]
        [StringLength(5)]
        public string CodigoMunicipio { get; set; }
        /// <summary>
        /// These nullable scalars map to columns that accept NULL, so the matching relationships
        /// are optional; IdTipoDocumento above is a non-nullable int and always holds a value, 0 on
        /// a new instance.
        /// </summary>
        public Nullable<int> IdTipoDocumentoRL { get; set; }
        public Nullable<int> IdSector { get; set; }
        public Nullable<int> IdActividadEconomica { get; set; }
        public Nullable<int> IdEstadoVerificacion { get; set; }
        public int IdTipoVerificacion { get; set; }
        public int IdTiempoAsignacionVerificacionVisita { get; set; }
        public Nullable<bool> Concursal { get; set; }
        public Nullable<System.DateTime> ConcursalFechaAutoApertura { get; set; }
        /// <summary>
        /// No StringLength is given, so the column is sized as an unbounded string.
        /// </summary>
        public string ConcursalNumeroAutoApertura { get; set; }
        [Required]
        [StringLength(20)]
        public string NumeroIdentificacion { get; set; }
        [Required]
        [StringLength(100)]
        public string RazonSocial { get; set; }
        [Required]
        [StringLength(50)]
        public string Direccion { get; set; }
        [Required]
        [StringLength(50)]
        public string Telefono { get; set; }
        [Required]
        [StringLength(50)]
        public string CorreoElectronico { get; set; }
        [StringLength(20)]
        public string NumeroDocumentoRL { get; set; }
        [StringLength(100)]
        public string NombreRepresentanteLegal { get; set; }
        public System.DateTime FechaLimite { get; set; }
        public System.DateTime FechaAsignacion { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }
        public System.DateTime FechaCreaServer { get; set; }
        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }
        /// <summary>
        /// Computed means the database sets this value: EF leaves it out of INSERT and UPDATE
        /// statements and reads it back after saving, so a value assigned in code is not stored.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public Nullable<System.DateTime> FechaModificaServer { get; set; }
        public Nullable<long> IdAsesor { get; set; }
        /// <summary>
        /// TypeName numeric maps the decimal to the SQL numeric type; this attribute sets no
        /// precision or scale.
        /// </summary>
        [Column(TypeName="numeric")]
        public Nullable<decimal> IdUsuarioCreaServer { get; set; }
        [Column(TypeName="numeric")]
        public Nullable<decimal> IdUsuarioModificaServer { get; set; }
        [Column(TypeName="numeric")]
        public Nullable<decimal> IdUsuarioCreaSync { get; set; }
        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public Nullable<System.DateTime> FechaCreaSync { get; set; }
        [Column(TypeName="numeric")]
        public Nullable<decimal> IdUsuarioModificaSync { get; set; }
        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public Nullable<System.DateTime> FechaModificaSync { get; set; }
        public Nullable<int> IdInformacionInexactosNuevoUGPPServer { get; set; }
    
        public virtual ActividadesEconomicas ActividadesEconomicas { get; set; }
        public virtual TiposDocumentos TiposDocumentos { get; set; }
        /// <summary>
        /// TiposDocumentos and TiposDocumentos1 both point at the same lookup type, alongside the
        /// two document type ids IdTipoDocumento and IdTipoDocumentoRL.
        /// </summary>
        public virtual TiposDocumentos TiposDocumentos1 { get; set; }
        public virtual TipoVerificacion TipoVerificacion { get; set; }
        public virtual ICollection<HistoricoInformacionInexactoNuevoAsesor> HistoricoInformacionInexactoNuevoAsesor { get; set; }
        public virtual ICollection<InformacionInexactoConsolidadoUGPP> InformacionInexactoConsolidadoUGPP { get; set; }
        public virtual NaturalezaJuridica NaturalezaJuridica { get; set; }
        public virtual TiempoAsignacionVerificacionVisita TiempoAsignacionVerificacionVisita { get; set; }
    }
}
