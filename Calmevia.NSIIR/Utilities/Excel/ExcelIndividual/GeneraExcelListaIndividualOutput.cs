namespace Calmevia.NSIIR.Utilities.Excel.ExcelIndividual
{
    /// <summary>Libro de Excel generado.</summary>
    public class GeneraExcelListaIndividualOutput
    {
        /// <summary>
        /// File name to go with the workbook bytes in Archivo.
        /// </summary>
        public string NombreArchivo { get; set; }
        public byte[] Archivo { get; set; }
    }
}
