/*
 * Filter for the settlements report. Each criterion is optional, either as nullable or as a
 * string.
 */
using System;

namespace Calmevia.NSIIR.Entity.Dtos.Reportes
{
    public class QRepLiquidaciones
    {
        public string IdRegional { get; set; }
        public DateTime? FechaInicial { get; set; }
        public DateTime? FechaFinal { get; set; }
        public string IdNoRazonSocial { get; set; }
        public int? IdEstadoVisita { get; set; }
    }
}
