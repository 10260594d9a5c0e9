namespace Calmevia.NSIIR.Utilities.Excel.ExcelIndividual
{
    /// <summary>Agrupación de las estadísticas del reporte de visitas.</summary>
    public enum TipoGraficoEnum
    {
        /// <summary>
        /// Explicit values keep each grouping's number fixed if members are reordered or new ones
        /// added.
        /// </summary>
        PorEstado = 0,
        PorDia = 1,
        PorAsesor = 2
    }
}
