using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene la información de los parametros de Membresia del Usuario
    /// </summary>
    [Table("SEG.Aspnet_Membership")]
    public partial class Aspnet_Membership
    {
		
		
        /// <summary>
        /// Both collections start empty so callers can add to them without null checks.
        /// LisAdministracionAplicaciones is NotMapped, so what it holds is never persisted.
        /// </summary>
        public Aspnet_Membership()
        {
            this.AutenticacionLog = new HashSet<AutenticacionLog>();
            LisAdministracionAplicaciones = new HashSet<AdministracionAplicaciones>();
        }
        
        /// <summary>
        /// The key is idAutenticacion, and IdUsuario is a plain column. One user can therefore own
        /// several membership rows, which matches the Usuario.Aspnet_Membership collection.
        /// </summary>
        [Key]
        [Column("idAutenticacion")]
		public long IdAutenticacion { get; set; }
		[Column("idUsuario")]
		public long IdUsuario { get; set; }
		[Required]
		[StringLength(256)]
        [Column("login")]
		public string Login { get; set; }
		[Required]
		[StringLength(256)]
        [Column("clave")]
		public string Clave { get; set; }
		/// <summary>
		/// This is the stored counter. IntentosFallidosAdminApp below is NotMapped and is never
		/// written to the table.
		/// </summary>
		[Column("intentosFallidos")]
		public int IntentosFallidos { get; set; }
		[Column("ultimoIngreso")]
		public Nullable<DateTime> UltimoIngreso { get; set; }
		[Column("esCambioClave")]
		public Nullable<bool> EsCambioClave { get; set; }
		[Column("bloqueado")]
		public bool Bloqueado { get; set; }
		/// <summary>
		/// With no Column attribute, EF maps this by the property name Estado.
		/// </summary>
		[StringLength(1)]
		public string Estado { get; set; }
		[Required]
		[StringLength(256)]
        [Column("usuarioCrea")]
		public string UsuarioCrea { get; set; }
		[Column("fechaCrea")]
		public DateTime FechaCrea { get; set; }
		[StringLength(256)]
        [Column("usuarioModifica")]
		public string UsuarioModifica { get; set; }
		[Column("fechaModifica")]
		public Nullable<DateTime> FechaModifica { get; set; }
        public virtual Usuario Usuario { get; set; }
        public virtual ICollection<AutenticacionLog> AutenticacionLog { get; set; }
        
        /// <summary>
        /// Filled in memory only and never read from or written to SEG.Aspnet_Membership.
        /// </summary>
        [NotMapped]
        public virtual ICollection<AdministracionAplicaciones> LisAdministracionAplicaciones { get; set; }
        [Column("fechaModificaClave")]
		public Nullable<DateTime> FechaModificaClave { get;set; }

        /// <summary>
        /// Campo para almacenar datos de usuarios logueados para la validacion de cuentas con multisesion.
        /// </summary>
        [NotMapped]
        public string MensajeMultisesion { get; set; }

        /// <summary>
        /// Campo que almacena el mensaje de Tipo de Falla de inicio de sesion de una aplicacion.
        /// </summary>
        [NotMapped]
        public string MensajeFallidoInicioSesion { get; set; }

        /// <summary>
        /// Campo que almacena el numero de fallidos de una aplicacion.
        /// </summary>
        [NotMapped]
        public int IntentosFallidosAdminApp { get; set; }
    }
}
