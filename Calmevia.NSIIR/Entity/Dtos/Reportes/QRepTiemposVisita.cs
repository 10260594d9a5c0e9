/*
 * Filter for the visit times report: regional code plus an optional date range.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos.Reportes
{
    public class QRepTiemposVisita
    {
        public string CodigoRegional { get; set; }
        public DateTime? FechaInicial { get; set; }
        public DateTime? FechaFinal { get; set; }
    }
}
