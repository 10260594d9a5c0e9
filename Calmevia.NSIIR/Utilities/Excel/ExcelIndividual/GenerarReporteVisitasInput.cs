using System;

namespace Calmevia.NSIIR.Utilities.Excel.ExcelIndividual
{
    /// <summary>Filtros y encabezado del reporte de visitas; los filtros nulos no filtran.</summary>
    public class GenerarReporteVisitasInput
    {
        public int? IdConsolidado { get; set; }
        /// <summary>Asesor de la visita (ProgramacionVisita.IdAsesor).</summary>
        public long? IdUsuario { get; set; }
        /// <summary>Código de la regional del consolidado.</summary>
        public string IdRegional { get; set; }
        /// <summary>
        /// Each of these date filters is applied independently, and a null one does not filter.
        /// </summary>
        public DateTime? Fecha { get; set; }
        public int? Anio { get; set; }
        public int? Mes { get; set; }
        /// <summary>
        /// Unlike the filters this is not nullable, so when unset it takes the enum's zero value.
        /// </summary>
        public TipoGraficoEnum TipoGraficoEnum { get; set; }
        /// <summary>Plantilla del libro; vacía: ReporteVisitas.xlsx en defaultTemplatesDirectory.</summary>
        public string PathPlantilla { get; set; }
        public bool isRegional { get; set; }
        public string NombreAsesor { get; set; }
        public string NombreRegional { get; set; }
    }
}
