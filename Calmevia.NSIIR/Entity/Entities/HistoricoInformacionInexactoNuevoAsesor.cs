/*
 * Records history rows for InformacionInexactosNuevoUGPP, as the other history table does for
 * InformacionInexactos. Each row holds an IdAsesor value, an EstadoAsesor code and an assignment
 * date, along with paired int ids and string Sync ids and the Server and Sync audit sets.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.HistoricoInformacionInexactoNuevoAsesor")]
    public class HistoricoInformacionInexactoNuevoAsesor
    {
        [Key]
        public int IdHistoricoInformacionInexactoNuevoAsesor { get; set; }
        /// <summary>
        /// These Sync id strings have no StringLength, so they are not length-checked, unlike the
        /// matching fields in the other history table, which are limited to 250 characters.
        /// </summary>
        public string IdHistoricoInformacionInexactoNuevoAsesorSync { get; set; }
        /// <summary>
        /// Holds the parent's int id, with its string Sync form on the next line. Because it is
        /// non-nullable, it reads 0 when never set, not null.
        /// </summary>
        public int IdInformacionInexactosNuevoUGPP { get; set; }
        public string IdInformacionInexactosNuevoUGPPSync { get; set; }
        public long IdAsesor { get; set; }
        public int EstadoAsesor { get; set; }
        /// <summary>
        /// The column stores only the date, so any time part is discarded on save.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime FechaAsignacion { get; set; }
        [Required]
        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }
        public DateTime FechaCreaServer { get; set; }
        [StringLength(250)]
        public string UsuarioModificaServer { get; set; }
        public DateTime? FechaModificaServer { get; set; }
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaServer { get; set; }
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaServer { get; set; }
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioCreaSync { get; set; }
        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }
        public DateTime? FechaCreaSync { get; set; }
        [Column(TypeName = "numeric")]
        public decimal? IdUsuarioModificaSync { get; set; }
        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }
        public DateTime? FechaModificaSync { get; set; }
        public int? IdHistoricoInformacionInexactoNuevoAsesorServer { get; set; }

        public virtual InformacionInexactosNuevoUGPP InformacionInexactosNuevoUGPP { get; set; }
    }
}
