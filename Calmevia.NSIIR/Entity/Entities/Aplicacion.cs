/*
 * Maps one application record with descriptive, technical and audit columns, an owning user and
 * business unit, and six child collections. The constructor creates every child collection empty,
 * so a new instance can take children before it is saved. Several columns carry explicit Column
 * names whose casing differs from the property names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SEG.Aplicacion")]
    public class Aplicacion
    {
        /// <summary>
        /// Each of the six collections starts as an empty HashSet, while Usuario and UnidadNegocio
        /// stay null until they are loaded or set.
        /// </summary>
        public Aplicacion()
        {
            this.Menu = new HashSet<Menu>();
            this.Modulo = new HashSet<Modulo>();
            this.ObjNegocioProgramaAplicacion = new HashSet<ObjNegocioProgramaAplicacion>();
            this.MultipleSesiones = new HashSet<MultipleSesiones>();
            this.AdministracionAplicaciones = new HashSet<AdministracionAplicaciones>();
            this.ConfiguracionAplicacion = new HashSet<ConfiguracionAplicacion>();
        }
        [Key]
        public long IdAplicacion { get; set; }
        [Required]
        [StringLength(7)]
        public string CodigoAplicacion { get; set; }
        [Required]
        [StringLength(256)]
        public string Nombre { get; set; }
        public bool Estado { get; set; }
        [Required]
        [StringLength(4000)]
        public string Descripcion { get; set; }
        public int IdTecnologia { get; set; }
        [Required]
        [StringLength(256)]
        public string Framework { get; set; }
        [StringLength(256)]
        public string ServidorWeb { get; set; }
        [StringLength(256)]
        public string IpServidorWeb { get; set; }
        /// <summary>
        /// The length of 1 allows a single character, so any longer value fails StringLength
        /// validation.
        /// </summary>
        [Required]
        [StringLength(1)]
        public string TipoAplicacion { get; set; }
        [StringLength(256)]
        public string NombreSitioWeb { get; set; }
        /// <summary>
        /// This is nullable, unlike IdTecnologia and IdTipoArquitectura, so a record may have no
        /// database engine; NombreDB and the instance address are also optional.
        /// </summary>
        public Nullable<int> IdMotorDB { get; set; }
        [StringLength(256)]
        public string NombreDB { get; set; }
        /// <summary>
        /// Column maps this property to a column whose name begins in lowercase. Renaming the
        /// property keeps the mapping, but editing the attribute changes which column is read.
        /// </summary>
        [StringLength(256)]
        [Column("ipServidorInstancia")]
        public string IpServidorInstancia { get; set; }
        [StringLength(256)]
        public string ApiAuth { get; set; }
        /// <summary>
        /// The three nullable flags have three states: true, false, and null for not recorded.
        /// </summary>
        public Nullable<bool> TieneHilos { get; set; }
        public Nullable<bool> TieneCache { get; set; }
        [StringLength(4000)]
        public string ServiciosWeb { get; set; }
        public Nullable<bool> TieneCookies { get; set; }
        public int IdTipoArquitectura { get; set; }
        public long IdUnidadNegocio { get; set; }
        public long IdAsignadoA { get; set; }
        [Required]
        [StringLength(256)]
        public string UsuarioCrea { get; set; }
        public System.DateTime FechaCrea { get; set; }
        /// <summary>
        /// The modification user and date are optional, so a record that was never edited keeps
        /// both null while the creation pair is required.
        /// </summary>
        [StringLength(256)]
        public string UsuarioModifica { get; set; }
        public Nullable<System.DateTime> FechaModifica { get; set; }

        [StringLength(256)]
        public string NombreTecnologia { get; set; }

        [StringLength(256)]
        [Column("nombreMotorDB")]
        public string NombreMotorDB { get; set; }

        [StringLength(256)]
        [Column("nombreTipoArquitectura")]
        public string NombreTipoArquitectura { get; set; }

        /// <summary>
        /// This plain flag is separate from the MultipleSesiones collection, and nothing here ties
        /// the two together.
        /// </summary>
        public bool MultipleSesion { get; set; }

        public virtual Usuario Usuario { get; set; }
        public virtual UnidadNegocio UnidadNegocio { get; set; }
        public virtual ICollection<Menu> Menu { get; set; }
        public virtual ICollection<Modulo> Modulo { get; set; }
        public virtual ICollection<ObjNegocioProgramaAplicacion> ObjNegocioProgramaAplicacion { get; set; }
        public virtual ICollection<MultipleSesiones> MultipleSesiones { get; set; }
        public virtual ICollection<AdministracionAplicaciones> AdministracionAplicaciones { get; set; }
        public virtual ICollection<ConfiguracionAplicacion> ConfiguracionAplicacion { get; set; }
    }
}
