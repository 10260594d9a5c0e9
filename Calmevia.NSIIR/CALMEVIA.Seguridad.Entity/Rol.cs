/*
 * Maps a SEG.Rol row with navigation collections to permissions, users, user-role links and
 * function-role links. NotMapped fields carry display names and a program list that are filled
 * outside the table. The constructor starts each of the four mapped collections as an empty
 * HashSet, so callers can add children without a null check.
 */
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CALMEVIA.Seguridad.Entity
{
    [Table("SEG.Rol")]
    public class Rol
    {
        public Rol()
        {
            PermisosRol = new HashSet<PermisosRol>();
            Usuario = new HashSet<Usuario>();
            UsuarioRol = new HashSet<UsuarioRol>();
            this.FuncionRol = new HashSet<FuncionRol>();
        }

        [Key]
        public long IdRol { get; set; }

        [StringLength(256)]
        public string Codigo { get; set; }

        [Required]
        [StringLength(256)]
        public string NombreRol { get; set; }

        public int IdAplicacion { get; set; }

        [Required]
        [StringLength(256)]
        public string TipoSeguridad { get; set; }

        /// <summary>
        /// An int here, while Funciones.IdUnidadNegocio is a nullable long.
        /// </summary>
        public int IdUnidadNegocioRol { get; set; }

        [StringLength(4000)]
        public string Descripcion { get; set; }

        public bool Estado { get; set; }

        public DateTime FechaCreacion { get; set; }

        [Required]
        [StringLength(256)]
        public string UsuarioCreacion { get; set; }

        public DateTime? FechaModificacion { get; set; }

        [StringLength(256)]
        public string UsuarioModificacion { get; set; }

        public long? IdAsignadoA { get; set; }

        public virtual ICollection<PermisosRol> PermisosRol { get; set; }

        public virtual ICollection<Usuario> Usuario { get; set; }

        public virtual ICollection<UsuarioRol> UsuarioRol { get; set; }

        public virtual ICollection<FuncionRol> FuncionRol { get; set; }

        /// <summary>
        /// The constructor does not initialize this, so it stays null on a new Rol until it is
        /// assigned.
        /// </summary>
        [NotMapped]
        public virtual ICollection<ObjNegocioPrograma> Programas { get; set; }

        [NotMapped]
        public string NombreAplicacion { get; set; }

        [NotMapped]
        public string NombreUnidadNegocio { get; set; }

        [NotMapped]
        public string NombreAsignadoA { get; set; }

        /// <summary>
        /// The profile type id is stored, but its code in CodigoTipoPerfil is NotMapped and must be
        /// filled separately.
        /// </summary>
        public long? IdTipoPerfil { get; set; }

        [NotMapped]
        public string CodigoTipoPerfil { get; set; }
    }
}
