namespace Calmevia.NSIIR.Utilities.Excel.ExcelIndividual
{
    /// <summary>Punto de una gráfica; declarado por ProgramacionVisitasBLL.GenerarReporteVisitas, sin uso.</summary>
    public class GeneralGrafica
    {
    }
}
