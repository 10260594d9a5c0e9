/*
 * Records history rows for a parent InformacionInexactos. Each row holds an IdAsesor value, its
 * assignment date and an EstadoAsesor code. The int keys are paired with string Sync ids, and the
 * row carries Server and Sync audit sets. The non-nullable IdInformacionInexactos makes the parent
 * link required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Verificacion.HistoricoInformacionInexactoAsesor")]
    public class HistoricoInformacionInexactoAsesor
    {
        [Key]
        public int IdHistoricoAsesorInexacto { get; set; }
        [StringLength(250)]
        public string IdHistoricoAsesorInexactoSync { get; set; }
        /// <summary>
        /// The name matches the parent's key, so EF uses it as the foreign key for
        /// InformacionInexactos. Because it is non-nullable, a row cannot be saved without an
        /// existing parent.
        /// </summary>
        public int IdInformacionInexactos { get; set; }
        [StringLength(250)]
        public string IdInformacionInexactosSync { get; set; }
        public long IdAsesor { get; set; }
        /// <summary>
        /// The date column drops the time of day, so a value set at 14:30 reads back as midnight of
        /// the same day.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime FechaAsignacion { get; set; }
        public int EstadoAsesor { get; set; }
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
        public int? IdHistoricoAsesorInexactoServer { get; set; }

        public virtual InformacionInexactos InformacionInexactos { get; set; }
    }
}
