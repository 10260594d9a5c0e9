/*
 * Entity Framework entity for the SEG.MultipleSesiones table: each row records a session key for
 * one user in one application, with who created it and when, and exposes the related Usuario and
 * Aplicacion.
 */
namespace Calmevia.NSIIR.Entity.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("SEG.MultipleSesiones")]
    public partial class MultipleSesiones
    {
        [Key]
        [Column("idMultiSesion")]
        public long IdMultiSesion { get; set; }
        [Column("idUsuario")]
        public long IdUsuario { get; set; }
        [Column("idAplicacion")]
        public long IdAplicacion { get; set; }
        /// <summary>
        /// MultiSesionKey has no Required attribute, so null passes validation; its length is
        /// capped at 500.
        /// </summary>
        [Column("multiSesionKey")]
        [StringLength(500)]
        public string MultiSesionKey { get; set; }
        [Required]
        [Column("usuarioCrea")]
        [StringLength(256)]
        public string UsuarioCrea { get; set; }
        [Column("fechaCrea")]
        public System.DateTime FechaCrea { get; set; }
    
        public virtual Usuario Usuario { get; set; }
        public virtual Aplicacion Aplicacion { get; set; }
    }
}
