/*
 * Filter for the effectiveness report. Both dates are required value types, and the other filters
 * are optional.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos.Reportes
{
    public class QRepEfectividad
    {
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }
        public string IdRegional { get; set; }
        public long? IdAsesor { get; set; }
        public string EstadoVisita { get; set; }
        public bool Consolidado { get; set; }
    }
}
