/*
 * Entity Framework entity for the Parametrizacion.Municipios lookup table: each municipality
 * belongs to a Departamentos row and is referenced by Empresas and RegionalesEmpresa rows, whose
 * collections the constructor starts as empty sets.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Parametrizacion.Municipios")]
    public partial class Municipios
    {
        public Municipios()
        {
            this.Empresas = new HashSet<Empresas>();
            this.RegionalesEmpresa = new HashSet<RegionalesEmpresa>();
        }
    
        [Key]
        public int IdMunicipio { get; set; }
        public int IdDepartamento { get; set; }
        /// <summary>
        /// AllowEmptyStrings=true means Required rejects only null; an empty string passes
        /// validation, unlike the plain Required used in the other entities.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(5)]
        public string CodigoDepartamento { get; set; }
        [Required(AllowEmptyStrings=true)]
        [StringLength(5)]
        public string CodigoMunicipio { get; set; }
        [Required(AllowEmptyStrings=true)]
        [StringLength(150)]
        public string NombreMunicipio { get; set; }
        [Required(AllowEmptyStrings=true)]
        [StringLength(50)]
        public string Usuario { get; set; }
        /// <summary>
        /// Created and Modified are non-nullable, so every row holds a date in both, and a new
        /// instance starts with DateTime.MinValue.
        /// </summary>
        public System.DateTime Created { get; set; }
        [Required(AllowEmptyStrings=true)]
        [StringLength(128)]
        public string CreatedBy { get; set; }
        public System.DateTime Modified { get; set; }
        [Required(AllowEmptyStrings=true)]
        [StringLength(128)]
        public string ModifiedBy { get; set; }
        public int RowVersion { get; set; }
    
        public virtual Departamentos Departamentos { get; set; }
        public virtual ICollection<Empresas> Empresas { get; set; }
        public virtual ICollection<RegionalesEmpresa> RegionalesEmpresa { get; set; }
    }
}
