/*
 * Maps a regional office record in Parametrizacion.RegionalesEmpresa. The record holds company and
 * municipality ids with matching navigation properties, plus code, name, address and phone
 * strings. It also has a national marker, a user string, and created and modified audit columns,
 * where every date is non-nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.RegionalesEmpresa")]
    public class RegionalesEmpresa
    {
        [Key]
        public int IdRegionalEmpresa { get; set; }
        public int IdEmpresa { get; set; }
        /// <summary>
        /// AllowEmptyStrings = true on each string here means null fails validation, while ""
        /// passes and is still limited by StringLength.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(10)]
        public string CodigoRegional { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(75)]
        public string NombreRegional { get; set; }
        public int IdMunicipio { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(75)]
        public string Direccion { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string Telefono { get; set; }
        /// <summary>
        /// Stored as a byte rather than a bool, so the field can hold any value from 0 to 255.
        /// </summary>
        public byte Nacional { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string Usuario { get; set; }
        public DateTime Created { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public string CreatedBy { get; set; }
        public DateTime Modified { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public string ModifiedBy { get; set; }
        /// <summary>
        /// A plain int with no Timestamp or ConcurrencyCheck attribute, so EF does not use it for
        /// concurrency checks. Callers must maintain its value themselves.
        /// </summary>
        public int RowVersion { get; set; }
    
        /// <summary>
        /// These navigation properties are virtual so that EF can load the related rows lazily.
        /// </summary>
        public virtual Empresas Empresas { get; set; }
        public virtual Municipios Municipios { get; set; }
    }
}
