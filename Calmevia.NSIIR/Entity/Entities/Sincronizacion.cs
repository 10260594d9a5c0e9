/*
 * Maps a row of TRZ.Sincronizacion. Each row is named by a required Proceso string and records the
 * last synchronization date and two direction flags. It also keeps two parallel sets of creator
 * and modifier audit fields, one suffixed Server and one suffixed Sync.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("TRZ.Sincronizacion")]
    public class Sincronizacion
    {
        #region Propiedades
        [Key]
        public int IdSincronizacion { get; set; }

        [Required]
        [StringLength(500)]
        public string Proceso { get; set; }

        /// <summary>
        /// This date is non-nullable, so every process row must hold a date, and an unset value is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime UltimaFechaSincronizacion { get; set; }

        public bool Cargue { get; set; }

        public bool Descargue { get; set; }

        /// <summary>
        /// The user ids are nullable decimals that map to the SQL numeric type instead of an
        /// integer type, so callers must convert them when comparing with long user ids.
        /// </summary>
        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaServer { get; set; }

        [StringLength(250)]
        public string UsuarioCreaServer { get; set; }

        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaServer { get; set; }

        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioCreaSync { get; set; }

        [StringLength(250)]
        public string UsuarioCreaSync { get; set; }

        public Nullable<DateTime> FechaCreaSync { get; set; }

        [Column(TypeName = "numeric")]
        public Nullable<decimal> IdUsuarioModificaSync { get; set; }

        [StringLength(250)]
        public string UsuarioModificaSync { get; set; }

        public Nullable<DateTime> FechaModificaSync { get; set; }
        #endregion
    }
}
