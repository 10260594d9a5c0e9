using System;

namespace Calmevia.NSIIR.Utilities.Excel.ExcelIndividual
{
    /// <summary>Una visita del reporte: fecha, asesor y estado.</summary>
    public class VisitaReporte
    {
        /// <summary>Estados de una visita, en el orden del reporte.</summary>
        public static readonly string[] ESTADOS = { "PROGRAMADA", "REPROGRAMADA", "REALIZADA", "CANCELADA" };

        /// <summary>
        /// Nullable, so a visit may have no date; code reading it must handle null.
        /// </summary>
        public DateTime? Fecha { get; set; }
        public string Asesor { get; set; }
        public string Estado { get; set; }
    }
}
