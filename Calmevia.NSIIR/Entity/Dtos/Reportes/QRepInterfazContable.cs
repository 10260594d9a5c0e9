/*
 * Filter for the accounting interface report: an optional date range.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos.Reportes
{
    public class QRepInterfazContable
    {
        public DateTime? FechaInicial { get; set; }
        public DateTime? FechaFinal { get; set; }
    }
}
