/*
 * Builds an .xlsx workbook from a list of objects and can save it under the folder named by the
 * RutaExportar app setting. ConvertToDataTable picks the requested properties of T into a
 * DataTable. The byte[] overload lays that table out as a bold header row over text cells, and the
 * file overload writes those bytes to a free name from GetNameFile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using NPOI.HSSF.UserModel;


namespace Calmevia.NSIIR.Utilities
{
	public static class Exportar
	{

        public static void ExportToExcel<T>(List<T> pLista, string[] pColumns, string[] pHeaders, string pFileName)
        {
            byte[] dataToFile = ExportToExcel<T>(pLista, pColumns, pHeaders);

            string pathFile = ConfigurationManager.AppSettings["RutaExportar"].ToString();
            // Path.Combine returns a rooted second part on its own, so strPath is just "/" plus
            // the name. GetNameFile then puts the folder back in front, giving for example
            // C:\Exp/r.xlsx.
            string strPath = Path.Combine(pathFile, "/" + pFileName);

            using (var fileStream = new FileStream(GetNameFile(strPath), FileMode.Create, FileAccess.Write))
            {
                fileStream.Write(dataToFile, 0, dataToFile.Length);
            }
            Process.Start(pathFile);
        }

		/// <summary>
		/// Headers pair with DataTable columns by position only. The DataTable keeps only the
		/// pColumns names that match a property, so an unmatched name shifts every later column one
		/// place left under the headers.
		/// </summary>
		public static byte[] ExportToExcel<T>(List<T> pLista, string[] pColumns, string[] pHeaders)
		{
			DataTable dataToWrite = ConvertToDataTable<T>(pLista, pColumns);
            using (var ms = new MemoryStream())
            {
                IWorkbook workbook = new XSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Hoja 1");
                ICreationHelper cH = workbook.GetCreationHelper();
                XSSFFont cellFont = (XSSFFont)workbook.CreateFont();
                cellFont.FontHeightInPoints = 11;
                cellFont.FontName = "Arial";
                cellFont.IsBold = true;
                cellFont.IsItalic = false;
                cellFont.Boldweight = 550;
                XSSFCellStyle cs = (XSSFCellStyle)workbook.CreateCellStyle();
                cs.SetFont(cellFont);
                IRow row = sheet.CreateRow(0);
                for (int i = 0; i < pHeaders.Length; i++)
                {
                    ICell cell = row.CreateCell(i);
                    cell.CellStyle = cs;
                    string text = pHeaders[i];
                    // Each header is padded with two spaces on each side, and every header cell
                    // shares the one bold Arial 11 style.
                    cell.SetCellValue("  " + text + "  ");
                }
                for (int i = 0; i < dataToWrite.Rows.Count; i++)
                {
                    IRow dataRow = sheet.CreateRow(i + 1);
                    for (int j = 0; j < dataToWrite.Columns.Count; j++)
                    {
                        // Every value is written as text, so numbers do not become numeric cells,
                        // and DBNull becomes an empty string.
                        dataRow.CreateCell(j).SetCellValue(cH.CreateRichTextString(dataToWrite.Rows[i].ItemArray[j].ToString()));
                        sheet.AutoSizeColumn(j);
                    }
                }
                workbook.Write(ms);
                return ms.ToArray();
            }
		} 

		/// <summary>
		/// Columns follow the order of pColumns and match property names exactly, case included.
		/// DateTime and DateTime? become string columns holding dd/MM/yyyy text. Other nullable
		/// types are unwrapped, because DataTable columns cannot be Nullable&lt;T&gt;; an int?
		/// property makes an int column, and its nulls are stored as DBNull. A name repeated in
		/// pColumns makes Columns.Add throw.
		/// </summary>
		private static DataTable ConvertToDataTable<T>(IList<T> pData, string[] pColumns)
		{
			DataTable dataTable = new DataTable();
			
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
			foreach (var column in pColumns)
			{
				foreach (PropertyDescriptor p in props)
				{
					if (column.Equals(p.Name))
					{
                        if (p.PropertyType == typeof(DateTime) || p.PropertyType == typeof(DateTime?))
                        {
                            dataTable.Columns.Add(p.Name, typeof(string));
                        }
                        else
                        {
                            dataTable.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                        }
                        
						break;
					}
				}
			}

			foreach (T item in pData)
			{
				DataRow row = dataTable.NewRow();
				foreach (var column in pColumns)
				{
					foreach (PropertyDescriptor p in props)
					{
						if (column.Equals(p.Name))
						{
                            if (p.PropertyType == typeof(DateTime) || p.PropertyType == typeof(DateTime?))
                            {
                                row[p.Name] = p.GetValue(item) != null ? ((DateTime)p.GetValue(item)).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) : string.Empty;
                            }
                            else
                            {
                                row[p.Name] = p.GetValue(item) ?? DBNull.Value;
                            }
							break;
						}
					}
				}
				dataTable.Rows.Add(row);
			}
			return dataTable;
		}


		/// <summary>
		/// Creates the configured folder if it is missing. It then inserts " (n)" before the
		/// extension, counting from 1, until no file has that name: r.xlsx, then r (1).xlsx, then r
		/// (2).xlsx.
		/// </summary>
		private static string GetNameFile(string pFileName)
		{
			string pathFile = ConfigurationManager.AppSettings["RutaExportar"].ToString();
			if (!Directory.Exists(pathFile)) {
				Directory.CreateDirectory(pathFile);
			}

			string path = pathFile + pFileName;

			int counter = 1;
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(path);
			string extension = Path.GetExtension(path);
			string directory = Path.GetDirectoryName(path);

			string finalPath = path;

			while (File.Exists(finalPath))
			{
				string tempFileName = string.Format("{0} ({1})", fileNameWithoutExtension, counter++);
				finalPath = Path.Combine(directory, tempFileName + extension);
			}

			return finalPath;
		}
    }
}
