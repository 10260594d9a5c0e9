/*
 * Entity Framework entity for the SEG.modulo table, holding a module's code, name, description,
 * state and audit fields, with links to its application, business unit, user and the Menu entries
 * it groups, which the constructor starts as an empty set.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("SEG.modulo")]
    public partial class Modulo
    {
        public Modulo()
        {
            this.Menu = new HashSet<Menu>();
        }
    
        [Key]
        public int IdModulo { get; set; }
        /// <summary>
        /// Computed makes the database produce CodigoModulo; EF never writes it and reads it back
        /// after saving.
        /// </summary>
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [StringLength(7)]
        public string CodigoModulo { get; set; }
        [Required]
        [StringLength(256)]
        public string NombreModulo { get; set; }
        public bool Estado { get; set; }
        [Required]
        [StringLength(4000)]
        public string Descripcion { get; set; }
        /// <summary>
        /// The scalar Aplicacion is a nullable long, and the navigation of type Aplicacion is named
        /// Aplicacion1.
        /// </summary>
        public Nullable<long> Aplicacion { get; set; }
        [Required]
        [StringLength(256)]
        public string UsuarioCreacion { get; set; }
        public System.DateTime FechaCreacion { get; set; }
        /// <summary>
        /// NotMapped keeps Dependencias out of the table; it lives only in memory and is false on
        /// every loaded row.
        /// </summary>
        [NotMapped]
        public bool Dependencias { get; set; }
        [StringLength(256)]
        public string UsuarioModificacion { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<long> IdUnidadNegocio { get; set; }
        public Nullable<long> AsignadoA { get; set; }
    
        public virtual Aplicacion Aplicacion1 { get; set; }
        public virtual ICollection<Menu> Menu { get; set; }
        public virtual UnidadNegocio UnidadNegocio { get; set; }
        public virtual Usuario Usuario { get; set; }
    }
}
