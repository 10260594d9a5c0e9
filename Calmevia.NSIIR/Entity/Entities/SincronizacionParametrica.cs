/*
 * Maps Parametrizacion.SincronizacionParametrica, which stores the last server update date, the
 * last sync date and a sync state. All three are nullable, and each row is keyed by an int and
 * names a parametric table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("Parametrizacion.SincronizacionParametrica")]
    public class SincronizacionParametrica
    {
        [Key]
        public int IdSincronizacionParametrica { get; set; }

        public Nullable<DateTime> UltimaFechaActualizacionServer { get; set; }

        public Nullable<DateTime> UltimaFechaSincronizacionSyn { get; set; }

        [StringLength(250)]
        public string NombreTablaParametrica { get; set; }

        public Nullable<bool> EstadoSincronizacionSync { get; set; }
    }
}
