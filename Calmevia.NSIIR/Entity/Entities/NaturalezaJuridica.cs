/*
 * Entity Framework entity for the Parametrizacion.NaturalezaJuridica lookup table, giving each
 * legal nature a code and name plus audit fields, and listing the DatosAdicionalesRazonSocial and
 * InformacionInexactosNuevoUGPP rows that refer to it; the constructor starts both collections as
 * empty sets.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Parametrizacion.NaturalezaJuridica")]
    public partial class NaturalezaJuridica
    {
        public NaturalezaJuridica()
        {
            this.DatosAdicionalesRazonSocial = new HashSet<DatosAdicionalesRazonSocial>();
            this.InformacionInexactosNuevoUGPP = new HashSet<InformacionInexactosNuevoUGPP>();
        }
    
        [Key]
        public int IdNaturalezaJuridica { get; set; }
        /// <summary>
        /// Plain Required rejects both null and empty strings here, unlike the AllowEmptyStrings
        /// form in Municipios.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string CodigoNaturalezaJuridica { get; set; }
        [Required]
        [StringLength(75)]
        public string NombreNaturalezaJuridica { get; set; }
        [Required]
        [StringLength(50)]
        public string Usuario { get; set; }
        public System.DateTime Created { get; set; }
        [Required]
        [StringLength(128)]
        public string CreatedBy { get; set; }
        public System.DateTime Modified { get; set; }
        [Required]
        [StringLength(128)]
        public string ModifiedBy { get; set; }
        /// <summary>
        /// RowVersion is a non-nullable int column, 0 on a new instance.
        /// </summary>
        public int RowVersion { get; set; }
    
        public virtual ICollection<DatosAdicionalesRazonSocial> DatosAdicionalesRazonSocial { get; set; }
        public virtual ICollection<InformacionInexactosNuevoUGPP> InformacionInexactosNuevoUGPP { get; set; }
    }
}
