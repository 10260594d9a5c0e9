/*
 * Entity Framework entity mapped to the Verificacion.InformacionInexactosUGPP2 table, so the table
 * name differs from the class name. Each row carries a contributor's identification, location and
 * contact fields, three numeric values and a send status, and owns a collection of
 * InformacionInexactos rows that the constructor starts as an empty set.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Verificacion.InformacionInexactosUGPP2")]
    public partial class InformacionInexactosUGPP
    {
        public InformacionInexactosUGPP()
        {
            this.InformacionInexactos = new HashSet<InformacionInexactos>();
        }
    
        [Key]
        public int IdInformacionInexactosUGPP { get; set; }
        [StringLength(7)]
        public string Periodo { get; set; }
        [StringLength(20)]
        public string CodigoAdministradora { get; set; }
        [StringLength(200)]
        public string NombreAdministradora { get; set; }
        [StringLength(20)]
        public string CodigoTipoDocumento { get; set; }
        [StringLength(16)]
        public string NumeroDocumento { get; set; }
        [StringLength(200)]
        public string RazonSocialAportante { get; set; }
        /// <summary>
        /// DigitoVerificacion is a non-nullable int, so a new instance holds 0 until it is set.
        /// </summary>
        public int DigitoVerificacion { get; set; }
        [StringLength(150)]
        public string Direccion { get; set; }
        [StringLength(5)]
        public string CodigoDepartamento { get; set; }
        [StringLength(5)]
        public string CodigoMunicipio { get; set; }
        [StringLength(75)]
        public string NombreDepartamento { get; set; }
        [StringLength(150)]
        public string NombreMunicipio { get; set; }
        [StringLength(75)]
        public string Telefono { get; set; }
        [StringLength(50)]
        public string Indicativo { get; set; }
        public int IdTipificacionInexactos { get; set; }
        [StringLength(150)]
        public string CorreoElectronico { get; set; }
        /// <summary>
        /// ValorDesviacion, ValorPromedio and ValorAporte are non-nullable numeric columns, so each
        /// starts at 0 on a new instance.
        /// </summary>
        [Column(TypeName="numeric")]
        public decimal ValorDesviacion { get; set; }
        [Column(TypeName="numeric")]
        public decimal ValorPromedio { get; set; }
        [Column(TypeName="numeric")]
        public decimal ValorAporte { get; set; }
        /// <summary>
        /// Enviado and FechaEnvioInexacto are stored separately and the entity keeps no rule
        /// linking them; the date may be null while the flag is true.
        /// </summary>
        public bool Enviado { get; set; }
        public Nullable<System.DateTime> FechaEnvioInexacto { get; set; }
        /// <summary>
        /// Origen is a byte, so it holds 0 through 255.
        /// </summary>
        public byte Origen { get; set; }
        public string TipoDeteccion { get; set; }
    
        public virtual ICollection<InformacionInexactos> InformacionInexactos { get; set; }
    }
}
