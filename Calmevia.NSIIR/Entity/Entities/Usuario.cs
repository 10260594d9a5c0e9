/*
 * Maps one user row of the table "SEG.Usuario" through data-annotation attributes. Column names
 * each persisted property, while StringLength and Required set size and validation limits. The
 * constructor creates empty HashSet collections for most navigation properties, so code can add to
 * them on a new instance without null checks. Properties marked NotMapped, such as Token and
 * Programas, exist only on the object, next to the persisted TokenTable string. NombreApellido
 * joins the first name and the surname.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SEG.Usuario")]
    public class Usuario
    {
        public Usuario()
        {
            // Ten collections are created here. UsuarioRegionales and Programas are not, so on an
            // instance built with new they stay null until assigned.
            this.Aplicacion = new HashSet<Aplicacion>();
            this.Aspnet_Membership = new HashSet<Aspnet_Membership>();
            this.UsuarioRol = new HashSet<UsuarioRol>();
            this.GrupoUsuarios = new HashSet<GrupoUsuarios>();
            this.Menu = new HashSet<Menu>();
            this.Modulo = new HashSet<Modulo>();
            this.Rol = new HashSet<CALMEVIA.Seguridad.Entity.Rol>();
            this.Grupo = new HashSet<Grupo>();
            this.MultipleSesiones = new HashSet<MultipleSesiones>();
            this.UsuarioHistoricoTicket = new HashSet<UsuarioHistoricoTicket>();
        }

        #region areas de Dto
        /// <summary>
        /// The primary key is a 64-bit long in column idUsuario, the same type UsuarioRol.IdUsuario
        /// uses.
        /// </summary>
        [Key]
        [Column("idUsuario")]
        public long IdUsuario { get; set; }

      
        [Column("nombre")]
        [StringLength(256)]
        public string Nombre { get; set; }

      
        [Column("apellido")]
        [StringLength(256)]
        public string Apellido { get; set; }

      
        /// <summary>
        /// With no Column attribute, the mapping uses the property name as the column name.
        /// </summary>
        public int IdTipoDocumento { get; set; }



        /// <summary>
        /// NotMapped keeps Codigo out of the table mapping, so its Column name is not used and the
        /// value lives only on the object.
        /// </summary>
        [NotMapped]
        [Column("codigo")]
        public string Codigo { get; set; }

        /// <summary>
        /// Same as Codigo, kept out of the mapping, though StringLength 128 still applies when the
        /// object is validated.
        /// </summary>
        [NotMapped]
        [Column("codigousuario")]
        [StringLength(128)]
        public string CodigoUsuario { get; set; }

        [Column("numeroDocumento")]
        [StringLength(30)]
        public string NumeroDocumento { get; set; }

        [Column("linkEnviado")]
        public bool? LinkEnviado { get; set; }

        /// <summary>
        /// Required with StringLength 256 makes validation reject a null or empty address and one
        /// longer than 256 characters.
        /// </summary>
        [Required]
        [Column("correoElectronico")]
        [StringLength(256)]        
        public string CorreoElectronico { get; set; }

        /// <summary>
        /// As a non-nullable bool, Estado always has a value, false on a new instance.
        /// </summary>
        [Required]
        [Column("estado")]
        public bool Estado { get; set; }

        /// <summary>
        /// Validation requires the creating user, while the modification user and date may stay
        /// null.
        /// </summary>
        [Required]
        [Column("usuarioCrea")]
        [StringLength(256)]
        public string UsuarioCrea { get; set; }

        /// <summary>
        /// Being a non-nullable DateTime, FechaCrea is DateTime.MinValue until it is set.
        /// </summary>
        [Column("fechaCrea")]
        public DateTime FechaCrea { get; set; }

        [Column("usuarioModifica")]
        [StringLength(256)]
        public string UsuarioModifica { get; set; }

        [Column("fechaModifica")]
        public DateTime? FechaModifica { get; set; }

        /// <summary>
        /// TipoUsuario holds the nullable id, and the related object is exposed as TipoUsuario1
        /// because a class cannot have two members with the same name.
        /// </summary>
        [Column("tipoUsuario")]
        public int? TipoUsuario { get; set; }

        [Column("direccion")]
        [StringLength(256)]
        public string Direccion { get; set; }

        [Column("fechaNacimiento")]
        public DateTime? FechaNacimiento { get; set; }

        [Column("idRegional")]
        public int IdRegional { get; set; }

        [Column("tipoPersona")]
        public int? TipoPersona { get; set; }

        [Column("razonSocial")]
        [StringLength(256)]
        public string RazonSocial { get; set; }

        [Column("genero")]
        public int? Genero { get; set; }

        [Column("celularCodPais")]
        public int? CelularCodPais { get; set; }

        /// <summary>
        /// The phone numbers are long rather than int because a ten-digit number such as 3001234567
        /// exceeds the int maximum of 2147483647.
        /// </summary>
        [Column("celularNumero")]
        public long? CelularNumero { get; set; }

        [Column("telefonoFijoCodPais")]
        public int? TelefonoFijoCodPais { get; set; }

        [Column("telefonoFijoCodArea")]
        public int? TelefonoFijoCodArea { get; set; }

        [Column("telefonoFijoNumero")]
        public long? TelefonoFijoNumero { get; set; }

        [Column("telefonoFijoExt")]
        public int? TelefonoFijoExt { get; set; }

        [Column("declaranteRenta")]
        public bool DeclaranteRenta { get; set; }

        [Column("regimen")]
        public int? Regimen { get; set; }

        [Column("autoretenedor")]
        public bool Autoretenedor { get; set; }

        [Column("tipoAutoretenedor")]
        [StringLength(3)]
        public string TipoAutoretenedor { get; set; }

        [Column("segundoNombre")]
        [StringLength(256)]
        public string SegundoNombre { get; set; }

        [Column("segundoApellido")]
        [StringLength(256)]
        public string SegundoApellido { get; set; }

        [Column("otroDocumento")]
        [StringLength(256)]
        public string OtroDocumento { get; set; }

        [Column("otroRegimen")]
        [StringLength(256)]
        public string OtroRegimen { get; set; }

        [Column("nombreRegional")]
        [StringLength(256)]
        public string NombreRegional { get; set; }

        [Column("codigoRegional")]
        [StringLength(256)]
        public string CodigoRegional { get; set; }



        /// <summary>
        /// Fecha en que se inició el contrato.
        /// </summary>
        [Column("fechaInicioContrato")]
        public DateTime? FechaInicioContrato { get; set; }

        /// <summary>
        /// Fecha en que se finalizó el contrato.
        /// </summary>
        [Column("fechaFinContrato")]
        public DateTime? FechaFinContrato { get; set; }

        [Column("bloqueado")]
        [StringLength(2)]
        public string Bloqueado { get; set; }


        #endregion


        #region areas de navegacion


        public virtual ICollection<Aplicacion> Aplicacion { get; set; }
        public virtual ICollection<Aspnet_Membership> Aspnet_Membership { get; set; }
        public virtual ICollection<GrupoUsuarios> GrupoUsuarios { get; set; }
        public virtual ICollection<Menu> Menu { get; set; }
        public virtual ICollection<Modulo> Modulo { get; set; }
        public virtual TipoUsuario TipoUsuario1 { get; set; }
        public virtual ICollection<CALMEVIA.Seguridad.Entity.Rol> Rol { get; set; }
        public virtual ICollection<Grupo> Grupo { get; set; }

        /// <summary>
        /// IdUnidadNegocio and AsignadoA have no Column attribute, so they map by property name.
        /// </summary>
        public long? IdUnidadNegocio { get; set; }
        public long? AsignadoA { get; set; }

        [Column("nombreTipoPersona")]
        [StringLength(256)]
        public string NombreTipoPersona { get; set; }

        /// <summary>
        /// Excluded from the mapping like Codigo, so the value exists only while the object is in
        /// memory.
        /// </summary>
        [NotMapped]
        [Column("pLoginActiveDirectory")]
        public string PLoginActiveDirectory { get; set; }

        /// <summary>
        /// Token is an object kept only in memory, and the string column token is held separately
        /// by TokenTable.
        /// </summary>
        [NotMapped]
        public Token Token { get; set; }

        /// <summary>
        /// Stored in column token, up to 256 characters, and written to and read from JSON under
        /// the name "token" by Newtonsoft.Json.
        /// </summary>
        [StringLength(256)]
        [Column("token")]
        [JsonProperty(PropertyName = "token")]
        public string TokenTable { get; set; }

        /// <summary>
        /// Programas is neither mapped nor created by the constructor, so it is null until code
        /// assigns it.
        /// </summary>
        [NotMapped]
        public virtual ICollection<ObjNegocioPrograma> Programas { get; set; }
        #endregion

        public virtual ICollection<UsuarioRol> UsuarioRol { get; set; }
        /// <summary>
        /// Sesiones del usuario
        /// </summary>
        public virtual ICollection<MultipleSesiones> MultipleSesiones { get; set; }

        public virtual ICollection<UsuarioHistoricoTicket> UsuarioHistoricoTicket { get; set; }

        public virtual ICollection<CALMEVIA.Seguridad.Entity.UsuarioRegional> UsuarioRegionales { get; set; }

        /// <summary>
        /// Retorna el nombre completo del usuario
        /// </summary>
        /// <returns>System.String.</returns>
        public string NombreApellido()
        {
            // Concatenation turns a null part into an empty string, so a null Apellido yields the
            // name plus a trailing space, and both null yield a single space.
            return Nombre + " " + Apellido;
        }
    }
}
