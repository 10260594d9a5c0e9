/*
 * Filter for the cancellations report: a regional and an optional date range.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos.Reportes
{
    public class QRepCancelaciones
    {
        public int IdRegional { get; set; }
        public DateTime? FechaInicial { get; set; }
        public DateTime? FechaFinal { get; set; }
    }
}
