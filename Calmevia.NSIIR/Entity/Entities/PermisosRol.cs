/*
 * Entity Framework entity for the SEG.PermisosRol table: each row ties a role to a privilege at a
 * security level on one ObjNegocioPrograma, with an active flag and audit fields, and exposes
 * those four related rows as navigation properties.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("SEG.PermisosRol")]
    public partial class PermisosRol
    {
        [Key]
        public long IdPermiso { get; set; }
        public long IdRol { get; set; }
        public long IdObjNegocioPrograma { get; set; }
        public bool Estado { get; set; }
        public long IdPrivilegio { get; set; }
        public long IdNivelSeguridad { get; set; }
        public System.DateTime FechaCreacion { get; set; }
        [Required]
        [StringLength(256)]
        public string UsuarioCreacion { get; set; }
        public Nullable<System.DateTime> FechaModificacion { get; set; }
        [StringLength(256)]
        public string UsuarioModificacion { get; set; }
    
        public virtual NivelSeguridad NivelSeguridad { get; set; }
        public virtual ObjNegocioPrograma ObjNegocioPrograma { get; set; }
        /// <summary>
        /// Rol is written with its full namespace because this file imports only System and the
        /// DataAnnotations namespaces.
        /// </summary>
        public virtual CALMEVIA.Seguridad.Entity.Rol Rol { get; set; }
        public virtual Privilegios Privilegio { get; set; }
    }
}
