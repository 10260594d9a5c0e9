/*
 * Reads one sheet of an Excel workbook through NPOI row by row. Each row comes back as a string
 * array indexed by column. A set number of rows is skipped at the top and at the bottom of the
 * sheet.
 */
using NPOI.SS.UserModel;
using System;
using System.IO;

namespace Calmevia.NSIIR.Utilities
{
    public class ExcelRowIterator : IDisposable
    {
        private readonly Stream vStream;

        private readonly int vSheetIndex;

        private readonly int vTopOffset;

        private readonly int vBottomOffset;

        private readonly ISheet vSheet;

        private int vCurrentRow;

        public ExcelRowIterator(Stream pStream, int pSheetIndex = 0, int pTopOffset = 1, int pBottomOffset = 0)
        {
            this.vStream = pStream;
            this.vSheetIndex = pSheetIndex;
            this.vTopOffset = pTopOffset;
            this.vBottomOffset = pBottomOffset;
            // The whole workbook is parsed here; the stream is kept only so Dispose can close it,
            // so this object owns the stream.
            this.vSheet = WorkbookFactory.Create(pStream).GetSheetAt(pSheetIndex);
            this.vCurrentRow = pTopOffset;
        }

        public bool HasNext
        {
            // LastRowNum is zero-based: with rows 0 to 10 and pBottomOffset 2, reading continues
            // while vCurrentRow + 2 < 11, so rows 9 and 10 are left out.
            get { return this.vCurrentRow + this.vBottomOffset < this.vSheet.LastRowNum + 1; }
        }

        public string[] NextStringArray()
        {
            if (!this.HasNext)
                return null;
            IRow row = this.vSheet.GetRow(this.vCurrentRow++);
            if (row == null)
                return this.NextStringArray();
            // LastCellNum is one past the last cell index, so missing cells stay null while blank
            // cells become empty strings.
            string[] retArray = new string[row.LastCellNum];
            foreach (ICell cell in row)
            {
                switch (cell.CellType)
                {
                    case CellType.String:
                        retArray[cell.ColumnIndex] = cell.StringCellValue;
                        break;
                    case CellType.Numeric:
                        retArray[cell.ColumnIndex] = cell.NumericCellValue.ToString();
                        break;
                    case CellType.Blank:
                        retArray[cell.ColumnIndex] = string.Empty;
                        break;
                    default:
                        // Formula, boolean and error cells stop the reading with this exception.
                        throw new Exception(string.Format("El tipo de celda {0} no tiene implementación", cell.CellType));
                }
            }
            return retArray;
        }

        public void Dispose()
        {
            if (vStream != null)
                vStream.Dispose();
        }
    }
}
