/*
 * Entity Framework entity for the SEG.Menu table, where most properties are mapped to camel-case
 * column names through Column attributes. An entry links to its application, user, business object
 * program, business unit and module, and refers to its own type through Menu1, a collection the
 * constructor starts empty, and Menu2, a single Menu.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("SEG.Menu")]
    public partial class Menu
    {
        public Menu()
        {
            Menu1 = new HashSet<Menu>();
        }
    
        /// <summary>
        /// The Column attribute, not the property name, sets the column, so a property can be
        /// renamed only while its attribute keeps the column name.
        /// </summary>
        [Key]
        [Column("idMenu")]
        public long IdMenu { get; set; }
        /// <summary>
        /// IdMenuPadre is nullable, so an entry may be stored without a value here.
        /// </summary>
        [Column("idMenuPadre")]
        public Nullable<long> IdMenuPadre { get; set; }
        public long IdAplicacion { get; set; }
        [Column("idModulo")]
        public Nullable<int> IdModulo { get; set; }
        [Required]
        [Column("nombre")]
        [StringLength(100)]
        public string Nombre { get; set; }
        [Column("titulo")]
        public Nullable<bool> Titulo { get; set; }
        [Column("idObjNegocioPrograma")]
        public Nullable<long> IdObjNegocioPrograma { get; set; }
        [Column("urlCodPrograma")]
        [StringLength(256)]
        public string UrlCodPrograma { get; set; }
        [Column("tipoPrograma")]
        [StringLength(256)]
        public string TipoPrograma { get; set; }
        [Column("urlIcono")]
        [StringLength(256)]
        public string UrlIcono { get; set; }
        [Column("posicion")]
        public Nullable<int> Posicion { get; set; }
        [Column("visible")]
        public Nullable<bool> Visible { get; set; }
        /// <summary>
        /// Estado and GeneraAuditoria are non-nullable bools and default to false, unlike Visible
        /// and Titulo, which can be null.
        /// </summary>
        [Column("estado")]
        public bool Estado { get; set; }
        [Column("generaAuditoria")]
        public bool GeneraAuditoria { get; set; }
        [Required]
        [Column("usuarioCrea")]
        [StringLength(256)]
        public string UsuarioCrea { get; set; }
        [Column("FechaCrea")]
        public System.DateTime FechaCrea { get; set; }
        [Column("usuarioModifica")]
        [StringLength(256)]
        public string UsuarioModifica { get; set; }
        [Column("fechaModifica")]
        public Nullable<System.DateTime> FechaModifica { get; set; }
        [Column("idUnidadNegocio")]
        public long IdUnidadNegocio { get; set; }
        /// <summary>
        /// IdAplicacion and IdAsignadoA carry no Column attribute, so they map to columns named
        /// exactly as the properties.
        /// </summary>
        public long IdAsignadoA { get; set; }
        [Column("secuencia")]
        [StringLength(4000)]
        public string Secuencia { get; set; }
        [Column("nivel")]
        public Nullable<int> Nivel { get; set; }
    
        public virtual Aplicacion Aplicacion { get; set; }
        public virtual Usuario Usuario { get; set; }
        public virtual ObjNegocioPrograma ObjNegocioPrograma { get; set; }
        public virtual UnidadNegocio UnidadNegocio { get; set; }
        public virtual ICollection<Menu> Menu1 { get; set; }
        public virtual Menu Menu2 { get; set; }
        [Column("secuencia")]
        public virtual Modulo Modulo { get; set; }
    }
}
