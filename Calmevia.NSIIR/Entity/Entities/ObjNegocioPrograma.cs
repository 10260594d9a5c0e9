/*
 * Entity Framework entity for the SEG.ObjNegocioPrograma table: a program object with code,
 * security type, name, description and audit fields. Funciones, Menu entries, application links in
 * ObjNegocioProgramaAplicacion and role permissions in PermisosRol all point to it, and the
 * constructor starts all four collections as empty sets so a new instance can take children at
 * once.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using CALMEVIA.Seguridad.Entity;
    
    [Table("SEG.ObjNegocioPrograma")]
    public partial class ObjNegocioPrograma
    {
        public ObjNegocioPrograma()
        {
            Funciones = new HashSet<Funciones>();
            this.Menu = new HashSet<Menu>();
            this.ObjNegocioProgramaAplicacion = new HashSet<ObjNegocioProgramaAplicacion>();
            this.PermisosRol = new HashSet<PermisosRol>();
        }
    
        [Key]
        public long IdObjNegocioPrograma { get; set; }
        /// <summary>
        /// Codigo is optional while TipoSeguridad and Nombre are Required, so a row passes
        /// validation without a code but not without those two.
        /// </summary>
        [StringLength(256)]
        public string Codigo { get; set; }
        [Required]
        [StringLength(256)]
        public string TipoSeguridad { get; set; }
        [Required]
        [StringLength(256)]
        public string Nombre { get; set; }
        [StringLength(4000)]
        public string Descripcion { get; set; }
        public bool Estado { get; set; }
        [Required]
        [StringLength(256)]
        public string UsuarioCreacion { get; set; }
        public System.DateTime FechaCreacion { get; set; }
        [StringLength(256)]
        public string UsuarioModificacion { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        public Nullable<long> IdUnidadNegocio { get; set; }
        public Nullable<long> IdAsignadoA { get; set; }
    
        public virtual ICollection<Funciones> Funciones { get; set; }
        public virtual ICollection<Menu> Menu { get; set; }
        public virtual ICollection<ObjNegocioProgramaAplicacion> ObjNegocioProgramaAplicacion { get; set; }
        public virtual ICollection<PermisosRol> PermisosRol { get; set; }
    }
}
