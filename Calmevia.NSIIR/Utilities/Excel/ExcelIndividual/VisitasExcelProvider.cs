namespace Calmevia.NSIIR.Utilities.Excel.ExcelIndividual
{
    /// <summary>Datos con que se escribe el libro del reporte de visitas.</summary>
    public class VisitasExcelProvider
    {
        /// <summary>
        /// Selects how visit statistics are grouped; an unset value means PorEstado, the enum's
        /// zero.
        /// </summary>
        public TipoGraficoEnum TipoGraficoEnum { get; set; }
        public string PathPlantilla { get; set; }
        public bool IsRegional { get; set; }
        public string NombreAsesor { get; set; }
        public string NombreRegional { get; set; }
    }
}
