/*
 * Calls an action for each remaining row of an Excel sheet, as read by ExcelRowIterator. The
 * passed stream is disposed afterwards.
 */
using NPOI.SS.UserModel;
using System.IO;

namespace Calmevia.NSIIR.Utilities
{
    public static class ExcelUtils
    {
        public delegate void ArrayAction<T>(T[] array);

        public static void ForEach(Stream pStream, ArrayAction<string> pAction, int pSheetIndex = 0, int pTopOffset = 1, int pBottomOffset = 0)
        {
            using (ExcelRowIterator vEx = new ExcelRowIterator(pStream, pSheetIndex, pTopOffset, pBottomOffset))
            {
                string[] vLine;
                // Null from the iterator marks the end of the readable rows.
                while ((vLine = vEx.NextStringArray()) != null)
                {
                    pAction(vLine);
                }
            }
        }
    }
}
