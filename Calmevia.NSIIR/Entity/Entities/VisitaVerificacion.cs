/*
 * Maps one verification visit row of "Verificacion.VisitaVerificacion". Each int id that links to
 * other records has a string companion with the Sync suffix, up to 250 characters. Audit data
 * comes in two sets, with the Server and Sync suffixes, each holding a user name, a date and a
 * numeric user id. Navigation properties expose the visit state, the cancellation type, the
 * verification type and the programmed visit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;



namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.VisitaVerificacion")]
    public class VisitaVerificacion
    {
  

        #region Atributos para Dto

        [Key]
        public int IdVisitaVerificacion { get; set; }

       
        [StringLength(250)]
        public string IdVisitaVerificacionSync { get; set; }

        
        public int IdProgramacionVisita { get; set; }

        
        [StringLength(250)]
        public string IdProgramacionVisitaSync { get; set; }

        
        /// <summary>
        /// IdTipoCancelacion, FechaCancelacion and DescripcionCancelacion may all be null, unlike
        /// IdTipoVerificacion and IdEstadoVisita, which always hold a value.
        /// </summary>
        public Int32? IdTipoCancelacion { get; set; }

        
        public DateTime? FechaCancelacion { get; set; }

        
        public int IdTipoVerificacion { get; set; }
        public int IdEstadoVisita { get; set; }
        
        /// <summary>
        /// Stored as SQL numeric, while DatosVerificacionDTO carries NumeroVerificacion as a
        /// string, so mapping between them must convert the value.
        /// </summary>
        [Column(TypeName = "numeric")]
        public decimal NumeroVerificacion { get; set; }

        
        [StringLength(50)]
        public string NombreTipoVerificacion { get; set; }

        
        public DateTime FechaVerificacion { get; set; }

        
        [StringLength(200)]
        public string DescripcionCancelacion { get; set; }

        
        /// <summary>
        /// Only the creating server user is required; the server modification pair and the whole
        /// Sync set may be null.
        /// </summary>
        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }

        
        public DateTime FechaCreaServer { get; set; }

        
        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }

        
        public DateTime? FechaModificaServer { get; set; }

        
        /// <summary>
        /// User ids are decimals stored as numeric rather than ints, the same type the adjustment
        /// DTOs use for IdUsuarioCreaServer.
        /// </summary>
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaServer { get; set; }

        
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaServer { get; set; }

        
        /// <summary>
        /// This nullable int is separate from the key IdVisitaVerificacion, so a row can exist
        /// without it.
        /// </summary>
        public Int32? IdVisitaVerificacionServer { get; set; }

        
        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }

        
        public DateTime? FechaCreaSync { get; set; }

        
        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }

        
        public DateTime? FechaModificaSync { get; set; }

        
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaSync { get; set; }

        
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaSync { get; set; }
        /// <summary>
        /// true: El documento fue descargado desde la aplicación desktop.
        /// </summary>
        public bool Descargada { get; set; }
        #endregion
        
        #region Atributos de Navegacion

        public virtual EstadoVisita EstadoVisita { get; set; }
        public virtual TipoCancelacion TipoCancelacion { get; set; }
        public virtual TipoVerificacion TipoVerificacion { get; set; }        
        public virtual ProgramacionVisita ProgramacionVisita { get; set; }
        #endregion
    }
}
