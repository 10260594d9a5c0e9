/*
 * Maps Parametrizacion.Empresas, a company with document number and DigitoVerificacion byte,
 * location, contact data, legal representative and audit fields. It is linked to one Municipios
 * row and owns a set of RegionalesEmpresa.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.Empresas")]
    public class Empresas
    {
        public Empresas()
        {
            // The empty HashSet lets regionals be added to a new company without a null check.
            this.RegionalesEmpresa = new HashSet<RegionalesEmpresa>();
        }

        [Key]
        public int IdEmpresa { get; set; }

        [Required]
        [StringLength(16)]
        public string NumeroDocumento { get; set; }

        /// <summary>
        /// A Byte holds 0 to 255, and being non-nullable it is 0 when unset.
        /// </summary>
        public Byte DigitoVerificacion { get; set; }

        /// <summary>
        /// IdMunicipio is non-nullable, so a value is always saved with the row.
        /// </summary>
        public int IdMunicipio { get; set; }

        [Required]
        [StringLength(100)]
        public string NombreEmpresa { get; set; }

        [Required]
        [StringLength(100)]
        public string Direccion { get; set; }

        [Required]
        [StringLength(75)]
        public string Telefono { get; set; }

        /// <summary>
        /// Fax is Required with the default AllowEmptyStrings of false, so validation rejects both
        /// null and "". The same applies to each Required string here.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string Fax { get; set; }

        [StringLength(50)]
        public string CorreoElectronico { get; set; }

        [StringLength(50)]
        public string PaginaWeb { get; set; }

        [Required]
        [StringLength(16)]
        public string NumeroDocumentoRepresentanteLegal { get; set; }

        [Required]
        [StringLength(100)]
        public string NombreRepresentanteLegal { get; set; }

        [Required]
        [StringLength(50)]
        public string Usuario { get; set; }

        public DateTime Created { get; set; }

        [Required]
        [StringLength(128)]
        public string CreatedBy { get; set; }

        public DateTime Modified { get; set; }

        [Required]
        [StringLength(128)]
        public string ModifiedBy { get; set; }

        public Int32 RowVersion { get; set; }

        public virtual Municipios Municipios { get; set; }

        public virtual ICollection<RegionalesEmpresa> RegionalesEmpresa { get; set; }
    }
}
