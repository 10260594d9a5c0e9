/*
 * Records one password of a membership account with the date it was set, linked to its
 * Aspnet_Membership through IdAutenticacion, giving a per-account list of passwords.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    /// <summary>
    /// Entidad que contiene la información del LOG de la Autenticacion
    /// </summary>
    [Table("SEG.AutenticacionLog")]
    public partial class AutenticacionLog
    {
		
		
        public AutenticacionLog()
        {
            
        }
        
        [Key]
        [Column("idLogAutenticacion")]
		public long IdLogAutenticacion { get; set; }
		/// <summary>
		/// Foreign key that pairs with the Aspnet_Membership navigation below; the membership
		/// constructor starts its AutenticacionLog collection empty, so a new account can take log
		/// rows before it is saved.
		/// </summary>
		[Column("idAutenticacion")]
		public long IdAutenticacion { get; set; }
		[Required]
		[StringLength(256)]
        [Column("clave")]
		public string Clave { get; set; }
		[Column("fechaClave")]
		public DateTime FechaClave { get; set; }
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
        public virtual Aspnet_Membership Aspnet_Membership { get; set; }
    }
}
