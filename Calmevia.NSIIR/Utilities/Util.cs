/*
 * Provides static helpers for an ASP.NET MVC application: it builds dropdown data (SelectList,
 * SelectListItem or BaseDTO lists) from arbitrary objects through reflection, with optional
 * sorting and placeholder entries, reads the first sheet of an Excel workbook through NPOI into an
 * all-string DataTable, and checks imported cell values. ValidaCampoFactoresSegunNominas chains
 * the smaller validators, running ValidaCampoNumerico for numeric positions and
 * ValidaCampoObligatorio last; each returns an empty string when the value passes or a message
 * otherwise. GetMenuUsuario filters a user's menus by role, gives each entry its module, links
 * children through GetMenuHijos and then attaches the entries to the modules. The rest converts
 * text (SHA-256 hex digests, Spanish month names, numbers written out in Spanish words) or returns
 * fixed option lists. The class keeps no state of its own, but several methods change the objects
 * passed to them, either uppercasing their strings or rewriting menu links.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using Calmevia.Utilities.Exceptions;
using NPOI.SS.UserModel;
using System.Data;
using DataFormatter = NPOI.SS.UserModel.DataFormatter;
using Calmevia.NSIIR.Entity.Entities;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Web.Mvc;
using Calmevia.NSIIR.Entity.Dtos;
using System.Linq;

namespace Calmevia.NSIIR.Utilities
{
    /// <summary>
    /// Every member except the nested HoraMilitar class is static and the class declares no fields,
    /// so calls share no state beyond the objects the caller passes in.
    /// </summary>
    public static class Util
    {
        #region Public Members

        #region Campos

        #endregion

        #region Propiedades
        #endregion

        #region Métodos
        /// <summary>
        /// Pairs an hour of the day, as an integer, with its two-digit "HH:00" label;
        /// ConsultarHoras fills and returns instances of it.
        /// </summary>
        public class HoraMilitar
        {
            public int IdHora { get; set; }
            public string NombreHora { get; set; }
        }
        /// <summary>
        /// Builds a fresh list of ten whole hours, IdHora 8 through 17, each labelled with the
        /// zero-padded 24-hour text, so 8 becomes "08:00" and 17 becomes "17:00"; each call
        /// allocates a new list, so callers may change it freely.
        /// </summary>
        public static List<HoraMilitar> ConsultarHoras()
        {
            try
            {
                List<HoraMilitar> lstHoras = new List<HoraMilitar>();
                HoraMilitar hora = new HoraMilitar { IdHora = 8, NombreHora = "08:00" };
                lstHoras.Add(hora);
                hora = new HoraMilitar { IdHora = 9, NombreHora = "09:00" };
                lstHoras.Add(hora);
                hora = new HoraMilitar { IdHora = 10, NombreHora = "10:00" };
                lstHoras.Add(hora);
                hora = new HoraMilitar { IdHora = 11, NombreHora = "11:00" };
                lstHoras.Add(hora);
                hora = new HoraMilitar { IdHora = 12, NombreHora = "12:00" };
                lstHoras.Add(hora);
                hora = new HoraMilitar { IdHora = 13, NombreHora = "13:00" };
                lstHoras.Add(hora);
                hora = new HoraMilitar { IdHora = 14, NombreHora = "14:00" };
                lstHoras.Add(hora);
                hora = new HoraMilitar { IdHora = 15, NombreHora = "15:00" };
                lstHoras.Add(hora);
                hora = new HoraMilitar { IdHora = 16, NombreHora = "16:00" };
                lstHoras.Add(hora);
                hora = new HoraMilitar { IdHora = 17, NombreHora = "17:00" };
                lstHoras.Add(hora);
                return lstHoras;
            }
            catch (UserInterfaceException)
            {
                // A UserInterfaceException passes through unchanged, so its message reaches the
                // caller as is.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception is handed to GenericException's constructor and that
                // exception is thrown instead.
                throw new GenericException(ex);
            }
        }
        /// <summary>
        /// Encrypta con SHA256 la información
        /// </summary>
        /// <param name="pInputData">información a encriptar</param>
        /// <returns>información encriptada</returns>
        public static string SHA256Encripta(string pInputData)
        {
            // Hashes the UTF-8 bytes of the input with SHA-256 and renders the 32-byte digest as
            // 64 lowercase hexadecimal characters, so the same text always gives the same string;
            // a null input fails in Encoding.GetBytes with ArgumentNullException.
            SHA256CryptoServiceProvider objSHA256 = new SHA256CryptoServiceProvider();
            byte[] bytValue = Encoding.UTF8.GetBytes(pInputData);
            byte[] bytHash = objSHA256.ComputeHash(bytValue);
            StringBuilder sbHash = new StringBuilder();

            for (int i = 0; i < bytHash.Length; i++)
            {
                // The "x2" format pads each byte to two digits, so a byte of 10 becomes "0a"
                // rather than "a"; without the padding the result would vary in length and could
                // not be compared character by character.
                sbHash.Append(bytHash[i].ToString("x2").ToLower());
            }

            return sbHash.ToString();
        }

        /// <summary>
        /// Carga las listas de contratos y modalidad selección, en el orden dado por pAtributoOrden
        /// </summary>
        public static SelectList CargarListas<T>(bool pMostrarSeleccione, List<T> pLista, bool pAscendente, bool pDescendente = false, string pValue = "", string pText = "", string pAtributoOrden = "", object pSelectedValue = null, bool pSeleccionarTodos = false, string pTextoTodas = "")
        {
            // A null list yields an empty SelectList instead of failing, so a dropdown can still
            // be bound when no data was loaded.
            if (pLista == null)
            {
                return new SelectList(new List<SelectListItem>());
            }

            // Starts as the caller's own list; it is replaced by a sorted copy only when
            // pAtributoOrden is given, otherwise the items keep their incoming order.
            List<T> lstRadicados = pLista;
            // Stays true only if every item's sort property parses as a decimal under the current
            // culture; a null value or a single non-numeric item switches the whole list to text
            // ordering, and an empty list leaves it true.
            bool esNumerico = true;

            //Para cada item selecciona sus propiedades y las pone en mayúsculas
            foreach (T vItem in pLista)
            {
                // Uppercasing is done in place on the caller's objects, so after this call every
                // non-null string property of every item is uppercase, not only the text shown in
                // the dropdown.
                foreach (var property in vItem.GetType().GetProperties())
                {
                    if ((property.PropertyType.Name.Equals("string") || property.PropertyType.Name.Equals("String")) && property.GetValue(vItem) != null)
                    {
                        property.SetValue(vItem, property.GetValue(vItem).ToString().ToUpper());
                    }

                    //Determina si el atributo de ordenamiento es numerico
                    if (property.Name.Equals(pAtributoOrden))
                    {
                        decimal decimalValue;
                        // Example: sort values "9", "10" and "100" all parse, so they sort as 9,
                        // 10, 100; if one of them were "N/A" the list would sort as text instead,
                        // giving "10", "100", "9", "N/A".
                        esNumerico = esNumerico && Decimal.TryParse(property.GetValue(vItem)?.ToString(), out decimalValue);
                    }
                }
            }

            Type t = pLista.GetType().GetGenericArguments().Single();

            if (!pAtributoOrden.Equals(string.Empty))
            {
                var prop = t.GetProperty(pAtributoOrden);

                if (esNumerico)
                {
                    // ToList runs inside the try, so the sort actually executes here and a
                    // decimal.Parse failure on any key lands in the catch, which redoes the sort
                    // on the text values.
                    try
                    {
                        // When pAscendente is false the list is sorted descending.
                        if (pAscendente)
                        {

                            lstRadicados = pLista.OrderBy(vItem => decimal.Parse(vItem.GetType().GetProperty(pAtributoOrden).GetValue(vItem, null).ToString())).ToList();

                        }
                        else
                        {

                            lstRadicados = pLista.OrderByDescending(vItem => decimal.Parse(vItem.GetType().GetProperty(pAtributoOrden).GetValue(vItem, null).ToString())).ToList();

                        }
                    }
                    catch (Exception)
                    {
                        if (pAscendente)
                        {

                            // In text ordering a null property value gives a null key, which sorts
                            // before any string when ascending and after all of them when
                            // descending.
                            lstRadicados = pLista.OrderBy(vItem => vItem.GetType().GetProperty(pAtributoOrden).GetValue(vItem, null)?.ToString()).ToList();
                        }

                        else
                        {

                            lstRadicados = pLista.OrderByDescending(vItem => vItem.GetType().GetProperty(pAtributoOrden).GetValue(vItem, null)?.ToString()).ToList();

                        }
                    }

                }

                else
                {

                    if (pAscendente)
                    {

                        lstRadicados = pLista.OrderBy(vItem => vItem.GetType().GetProperty(pAtributoOrden).GetValue(vItem, null)?.ToString()).ToList();
                    }

                    else
                    {

                        lstRadicados = pLista.OrderByDescending(vItem => vItem.GetType().GetProperty(pAtributoOrden).GetValue(vItem, null)?.ToString()).ToList();
                    }
                }
            }

            // Projects the ordered items into SelectListItems through the pValue and pText
            // property names and marks the item whose value matches pSelectedValue.
            List<SelectListItem> lstSelect = new SelectList(lstRadicados, pValue, pText, pSelectedValue).ToList();

            if (pMostrarSeleccione)
            {
                SelectListItem vItemSelect;
                // The placeholder has an empty Value, so leaving it selected posts an empty
                // string.
                vItemSelect = new SelectListItem { Text = "SELECCIONE", Value = string.Empty };
                lstSelect.Insert(0, vItemSelect);
            }

            // Se agrega select de seleccionar todos
            if (pSeleccionarTodos)
            {
                SelectListItem itemSelectTodo = new SelectListItem { Text = pTextoTodas, Value = Convert.ToString(Entity.Constantes.ValueTodas) };
                // The "all" option goes right after the placeholder when there is one, otherwise
                // first; with both flags set the order is SELECCIONE, pTextoTodas, then the data
                // items.
                lstSelect.Insert(pMostrarSeleccione ? 1 : 0, itemSelectTodo);
            }

            // Wraps the built items again, naming their Value and Text properties as the data
            // fields, so the returned SelectList also carries the inserted options.
            return new SelectList(lstSelect, "Value", "Text", pSelectedValue);
        }

        /// <summary>
        /// Carga las listas de contratos y modalidad selección, en el orden dado por pAtributoOrden
        /// </summary>
        public static List<T> OrdenarListas<T>(bool pMostrarSeleccione, List<T> pLista, bool pAscendente, bool pDescendente = false, string pValue = "", string pText = "", string pAtributoOrden = "", object pSelectedValue = null)
        {

            // Holds the placeholder instance created below when pMostrarSeleccione is set.
            T itemToFind = default(T);

            // With no sort attribute this is the caller's own list, so the placeholder insert
            // further down adds to pLista itself; with sorting it goes into a new list.
            List<T> lstRadicados = pLista;
            bool esNumerico = true;

            //Para cada item selecciona sus propiedades y las pone en mayúsculas
            foreach (T vItem in pLista)
            {
                // As in CargarListas, every non-null string property of each item is uppercased in
                // place.
                foreach (var property in vItem.GetType().GetProperties())
                {
                    if ((property.PropertyType.Name.Equals("string") || property.PropertyType.Name.Equals("String")) && property.GetValue(vItem) != null)
                    {
                        property.SetValue(vItem, property.GetValue(vItem).ToString().ToUpper());
                    }

                    //Determina si el atributo de ordenamiento es numerico
                    if (property.Name.Equals(pAtributoOrden))
                    {
                        decimal decimalValue;
                        esNumerico = esNumerico && Decimal.TryParse(property.GetValue(vItem)?.ToString(), out decimalValue);
                    }
                }
            }

            Type t = pLista.GetType().GetGenericArguments().Single();

            if (!pAtributoOrden.Equals(string.Empty))
            {
                var prop = t.GetProperty(pAtributoOrden);

                // This branch has no text fallback; the decimal.Parse keys are the same strings
                // that already passed Decimal.TryParse above under the same culture.
                if (esNumerico)
                {
                    if (pAscendente)
                    {
                        lstRadicados = pLista.OrderBy(vItem => decimal.Parse(vItem.GetType().GetProperty(pAtributoOrden).GetValue(vItem, null).ToString())).ToList();
                    }

                    else
                    {
                        lstRadicados = pLista.OrderByDescending(vItem => decimal.Parse(vItem.GetType().GetProperty(pAtributoOrden).GetValue(vItem, null).ToString())).ToList();
                    }
                }

                else
                {

                    if (pAscendente)
                    {

                        // In text ordering a null value gives a null key, which sorts first when
                        // ascending.
                        lstRadicados = pLista.OrderBy(vItem => vItem.GetType().GetProperty(pAtributoOrden).GetValue(vItem, null)?.ToString()).ToList();
                    }

                    else
                    {

                        lstRadicados = pLista.OrderByDescending(vItem => vItem.GetType().GetProperty(pAtributoOrden).GetValue(vItem, null)?.ToString()).ToList();
                    }
                }
            }


            if (pMostrarSeleccione)
            {
                // The placeholder is a new T built through its parameterless constructor, so T
                // must have one; the properties not named below keep their defaults.
                itemToFind = (T)Activator.CreateInstance(t);

                foreach (PropertyInfo property in itemToFind.GetType().GetProperties())
                {
                    if (property.Name.Equals(pText))
                    {
                        // The property named by pText receives "SELECCIONE" without conversion, so
                        // it has to be a string property or SetValue throws.
                        property.SetValue(itemToFind, "SELECCIONE");
                    }

                    if (property.Name.Equals(pValue))
                    {
                        // The property named by pValue receives -1 for the numeric type names
                        // checked here and "-1" for strings; a property of any other type is left
                        // at its default.
                        if (property.PropertyType.Name.Equals("Int32") || property.PropertyType.Name.Equals("Int64") || property.PropertyType.Name.Equals("decimal") || property.PropertyType.Name.Equals("Decimal"))
                        {

                            property.SetValue(itemToFind, -1);
                        }

                        if (property.PropertyType.Name.Equals("string") || property.PropertyType.Name.Equals("String"))
                        {
                            property.SetValue(itemToFind, "-1");
                        }
                    }
                }

                // The insert happens after sorting, so the placeholder stays first whatever the
                // order.
                lstRadicados.Insert(0, itemToFind);
            }

            return lstRadicados;
        }

        /// <summary>
        /// Obtiene un DataTable desde un archivo de Excel
        /// </summary>
        /// <param name="pRutaArchivo">Ruta del archivo</param>
        /// <param name="pFilaInicio">Fila donde deben comenzar los datos</param>
        /// <returns>DataTable con los datos del archivo</returns>
        public static DataTable ObtenerDataTableDesdeArchivo(string pRutaArchivo, int pFilaInicio, bool pEliminaUltima)
        {
            // Resolves the path against the current directory, then opens the file read-only while
            // letting other processes keep it open for writing; the using declaration closes the
            // stream when the method returns.
            string rutaCompleta = Path.GetFullPath(pRutaArchivo);
            using FileStream vArchivo = new FileStream(rutaCompleta, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // WorkbookFactory picks the workbook format from the stream content, and only the
            // first sheet is read.
            IWorkbook excel = WorkbookFactory.Create(vArchivo);
            ISheet sheet = excel.GetSheetAt(0);

            DataTable dt = new DataTable();

            int totalColumnas = 0;
            // pFilaInicio is a zero-based row index that holds the column headers, and data starts
            // on the next row; a sheet whose LastRowNum is 0 gets no header columns.
            if (sheet.LastRowNum > 0)
            {
                // The column count is the number of cells stored in the header row, and each
                // column is typed as string; duplicate header texts make Columns.Add throw
                // DuplicateNameException.
                totalColumnas = sheet.GetRow(pFilaInicio).Cells.Count;

                for (int colIndex = 0; colIndex < totalColumnas; colIndex++)
                {
                    dt.Columns.Add(((sheet.GetRow(pFilaInicio).GetCell(colIndex) != null) ? sheet.GetRow(pFilaInicio).GetCell(colIndex).ToString() : string.Empty), typeof(string));
                }
            }

            for (int rowIndex = pFilaInicio + 1; rowIndex <= sheet.LastRowNum; rowIndex++)
            {
                if (sheet.GetRow(rowIndex) == null)
                {
                    // GetRow returns null for a row that was never defined, so reading stops at
                    // the first such row and any data below it is ignored.
                    break;
                }

                int ultimoColumnaFila = sheet.GetRow(rowIndex).Cells.Count;
                // A data row wider than any seen so far adds columns, named from the header-row
                // cells at those positions, and raises totalColumnas so later rows are measured
                // against the new width.
                if (ultimoColumnaFila > totalColumnas)
                {
                    for (int i = totalColumnas; i < ultimoColumnaFila; i++)
                    {
                        dt.Columns.Add(((sheet.GetRow(pFilaInicio).GetCell(i) != null) ? sheet.GetRow(pFilaInicio).GetCell(i).ToString() : string.Empty), typeof(string));
                    }
                    totalColumnas = ultimoColumnaFila;
                }

                DataRow dataRow = dt.NewRow();
                for (int colIndex = 0; colIndex < ultimoColumnaFila; colIndex++)
                {
                    ICell cell = sheet.GetRow(rowIndex).GetCell(colIndex);
                    if (cell != null)
                    {
                        // Date-formatted numeric cells, including formulas whose cached result is
                        // numeric, go into the row as the cell's DateTime and skip the number
                        // formatting below.
                        if ((cell.CellType == CellType.Numeric) || ((cell.CellType == CellType.Formula)) && (cell.CachedFormulaResultType == CellType.Numeric))
                        {

                            if (DateUtil.IsCellDateFormatted(cell))
                            {
                                dataRow[colIndex] = cell.DateCellValue;
                                continue;
                            }
                        }

                        if ((cell.CellType == CellType.Numeric) || ((cell.CellType == CellType.Formula)) && (cell.CachedFormulaResultType == CellType.Numeric))
                        {
                            // Numbers are formatted with the cell's own format string and the
                            // current culture; a negative value is formatted as its absolute value
                            // with a leading "-", so -1234.5 under "#,##0.00" becomes "-1,234.50"
                            // in a culture that groups with commas.
                            if (cell.NumericCellValue >= 0)
                            {
                                dataRow[colIndex] = new DataFormatter(System.Globalization.CultureInfo.CurrentCulture).FormatRawCellContents(cell.NumericCellValue, 0, cell.CellStyle.GetDataFormatString());
                            }
                            else
                            {
                                var valueNegative = cell.NumericCellValue * -1;
                                dataRow[colIndex] = "-" + new DataFormatter(System.Globalization.CultureInfo.CurrentCulture).FormatRawCellContents(valueNegative, 0, cell.CellStyle.GetDataFormatString());
                            }
                        }
                        else if ((cell.CellType == CellType.Formula) && (cell.CachedFormulaResultType == CellType.String))
                        {
                            // Formulas keep their cached text result and error results become
                            // empty; no formula is evaluated again here.
                            dataRow[colIndex] = cell.StringCellValue.ToString();
                        }
                        else if ((cell.CellType == CellType.Formula) && (cell.CachedFormulaResultType == CellType.Error))
                        {
                            dataRow[colIndex] = string.Empty;
                        }
                        else
                        {
                            // Any other cell, such as plain text or a boolean, takes
                            // DataFormatter's display text for the current culture.
                            dataRow[colIndex] = new DataFormatter(System.Globalization.CultureInfo.CurrentCulture).FormatCellValue(cell);
                        }
                    }
                    else
                    {
                        dataRow[colIndex] = string.Empty;
                    }
                }

                // Positions past this row's stored-cell count but within the table width are
                // filled from the cell text when a cell exists there, otherwise with an empty
                // string.
                if (ultimoColumnaFila < totalColumnas)
                {
                    for (int i = ultimoColumnaFila; i < totalColumnas; i++)
                    {
                        ICell cell = sheet.GetRow(rowIndex).GetCell(i);
                        dataRow[i] = ((cell != null) ? cell.ToString() : null) ?? string.Empty;
                    }
                }
                dt.Rows.Add(dataRow);
            }

            // Drops rows whose fields are all blank or whitespace, and unset fields count as blank
            // because DBNull prints as an empty string; CopyToDataTable throws
            // InvalidOperationException when no row survives.
            dt = dt.Rows.Cast<DataRow>().Where(row => row.ItemArray.Any(field => !string.IsNullOrWhiteSpace(field.ToString()))).CopyToDataTable();

            if (pEliminaUltima)
            {
                // Removes the last row left after that filtering, which is the last non-blank data
                // row and not necessarily the last row of the sheet.
                dt.Rows.RemoveAt(dt.Rows.Count - 1);
            }

            return dt;

        }

        /// <summary>
        /// Realiza validaciones del campo
        /// </summary>
        /// <param name="pNombreCampo">Nombre del campo</param>
        /// <param name="pIndice">Indice del campo</param>
        /// <param name="pValor">Valor del campo</param>
        /// <returns>Mensaje en caso de que  no cumpla alguna validación</returns>
        public static string ValidaCampoFactoresSegunNominas(string pNombreCampo, int pIndice, string pValor)
        {
            // Applies rules by column position: 0 allows at most 2 characters, 1 at most 15 word
            // characters, 2 at most 200 characters, and 3 or more must be a number with up to 15
            // integer and 2 decimal digits.
            var mensaje = string.Empty;

            // pValor must not be null for positions 0 to 2, where its Length is read directly.
            if (pIndice == 0)
            {
                if (pValor.Length > 2)
                {
                    mensaje = "El tamaño del campo es inválido ";
                }
            }
            else if (pIndice == 1)
            {
                if (pValor.Length > 15)
                {
                    mensaje = "El tamaño del campo es inválido ";
                }
                // The format check runs after the size check and overwrites its message, so a
                // 20-character value containing a hyphen reports only the format error; \w accepts
                // letters, digits and underscore.
                if (!Regex.IsMatch(pValor, "^\\w+$", RegexOptions.IgnoreCase))
                {
                    mensaje = "El formato del campo es inválido";
                }
            }
            else if (pIndice == 2)
            {
                if (pValor.Length > 200)
                {
                    mensaje = "El tamaño del campo es inválido ";
                }
            }
            else if (pIndice > 2)
            {
                // The numeric check treats null or empty as valid and leaves that case to the
                // required check at the end.
                mensaje = Util.ValidaCampoNumerico(pValor, 15, 2);
                pValor = Util.CambiarPuntosPorComas(pValor);
            }

            // The required check runs only when no earlier rule failed, so at most one message
            // comes back and an empty result means the value is accepted; a negative index matches
            // no branch and gets only this check.
            mensaje = string.IsNullOrEmpty(mensaje) ? Util.ValidaCampoObligatorio(pValor) : mensaje;

            return mensaje;
        }

        /// <summary>
        /// Quita espacios internos y externos
        /// </summary>
        /// <param name="pCadena">Cadena a evaluar</param>
        /// <returns>Cadena sin espacios internos ni externos</returns>
        public static string QuitarEspaciosInternosyExternos(string pStrIn)
        {
            // Removes only the space character, not tabs or line breaks, so " 12 34 " gives
            // "1234"; a null input yields an empty string because a StringBuilder built from null
            // starts empty.
            var sb = new StringBuilder(pStrIn);
            sb.Replace(" ", string.Empty);
            return sb.ToString();
        }

        /// <summary>
        /// Quitar puntos y comas
        /// </summary>
        /// <param name="pCadena">Cadena a evaluar</param>
        /// <returns>Cadena sin puntos ni comas</returns>
        public static string QuitarPuntosyComas(string pStrIn)
        {
            // Strips both separators regardless of culture, so "1.234,56" and "1,234.56" both give
            // "123456"; a null input yields an empty string.
            var sb = new StringBuilder(pStrIn);
            sb.Replace(".", string.Empty);
            sb.Replace(",", string.Empty);
            return sb.ToString();
        }

        /// <summary>
        /// Realiza validaciones del campo valor
        /// </summary>
        /// <param name="pNombreCampo">Nombre del campo</param>
        /// <param name="pValor">Valor del campo</param>
        /// <param name="pCantidadEnteros">cantidad de campos enteros del valor</param>
        /// <param name="pCantidadDecimales">cantidad de campos decimales del valor</param>
        /// <returns>Mensaje en caso de que  no cumpla alguna validación</returns>
        public static string ValidaCampoNumerico(string pValor, int pCantidadEnteros, int pCantidadDecimales)
        {
            // Null or empty counts as valid here; callers pair this method with
            // ValidaCampoObligatorio when a value is required.
            if (string.IsNullOrEmpty(pValor))
            {
                return string.Empty;
            }

            var mensaje = string.Empty;

            var decimalSeparatorCadena = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Splits on the first character of the current culture's decimal separator, so with a
            // comma separator "12345,678" gives integer part "12345" and decimal part "678", which
            // exceeds 2 decimals; with no separator the decimal part defaults to "0".
            var split = pValor.Split(decimalSeparatorCadena[0]).ToList();
            var valorEntero = split[0];
            var valorDecimales = split.Count == 2 ? split[1] : "0";

            // The integer-part length counts every character before the separator, including any
            // sign or group separators, so "-123" counts as four.
            if (valorEntero.Length > pCantidadEnteros)
            {
                mensaje = "El tamaño del campo es inválido";
            }

            if (valorDecimales.Length > pCantidadDecimales)
            {
                mensaje = "El tamaño del campo es inválido";
            }

            decimal valorConvertido;
            // The parse uses the current culture, and because it runs last its message replaces
            // any size message.
            if (!decimal.TryParse(pValor, out valorConvertido))
            {
                mensaje = "El formato del campo es inválido";
            }

            return mensaje;
        }

        /// <summary>
        /// Cambia los puntos por comas en una cadena
        /// </summary>
        /// <param name="pCadena">Cadena a evaluar</param>
        /// <returns>Cadena sin puntos ni comas</returns>
        public static string CambiarPuntosPorComas(string pStrIn)
        {
            // Turns every dot into a comma, so "1.5" becomes "1,5"; a null input throws.
            return pStrIn.Replace(".", ",");
        }

        /// <summary>
        /// Realiza validaciones del campo obligatorio
        /// </summary>
        /// <param name="pNombreCampo">Nombre del campo</param>
        /// <param name="pValor">Valor del campo</param>
        /// <returns>Mensaje en caso de que  no cumpla alguna validación</returns>
        public static string ValidaCampoObligatorio(string pValor)
        {
            // Null, empty or the literal text NULL in any casing counts as missing, while a value
            // made only of spaces passes.
            var mensaje = string.Empty;

            if (string.IsNullOrEmpty(pValor))
            {
                mensaje = "Campo requerido";
            }

            if (string.Equals(pValor, "NULL", StringComparison.OrdinalIgnoreCase))
            {
                mensaje = "Campo requerido";
            }

            return mensaje;
        }


        /// <summary>
        /// Transforma un Usuario a sus modulos y demás cosas según su perfil
        /// </summary>
        /// <param name="pUsuario">Usuario autenticado</param>
        /// <returns>Usuario con los atributos correspondientes</returns>
        public static List<Modulo> GetMenuUsuario(Usuario pUsuario, DataAplicacion pRolAdmin)
        {

            // The user counts as an administrator when any of its roles has a Codigo equal to
            // pRolAdmin.ValorVariable.
            bool esAdmin = pUsuario.Rol.Any<CALMEVIA.Seguridad.Entity.Rol>(x => x.Codigo.Equals(pRolAdmin.ValorVariable));
            // Only menus that have a parent become entries; root menus are used below only to find
            // each entry's module.
            var lstMenu = pUsuario.Menu.Where(x => x.IdMenuPadre != null).ToList();
            List<Menu> lstLimpiosMenu = new List<Menu>();



            if (!esAdmin)
            {
                foreach (var item in lstMenu)
                {
                    // Non-administrators lose these three screens; the comparison is exact and
                    // case-sensitive, so UrlCodPrograma must match these uppercase texts, and a
                    // null UrlCodPrograma throws.
                    if (!item.UrlCodPrograma.Equals("PARAMETRICAFACTORESBASESEJECUCIONPRESUPUESTAL/FACTORESBASESEJECUCIONPRESUPUESTALLIST")
                       && !item.UrlCodPrograma.Equals("PARAMETRICAFACTORESBASESSALARIALESSEGUNBALANCE/FACTORESBASESSALARIALESSEGUNBALANCELIST")
                       && !item.UrlCodPrograma.Equals("PARAMETRICAFACTORESBASESSALARIALESSEGUNNOMINA/FACTORESBASESSALARIALESSEGUNNOMINALIST"))
                    {
                        lstLimpiosMenu.Add(item);
                    }
                }
                // Clears the filtered copy made by ToList, not pUsuario.Menu.
                lstMenu.Clear();
                lstMenu = lstLimpiosMenu;
            }



            var menusPadres = pUsuario.Menu.Where(x => x.IdMenuPadre == null).ToList();
            foreach (var vItem in lstMenu)
            {
                // Each entry inherits the module of its root parent; Find returns null when the
                // parent is not a root menu, so every entry's IdMenuPadre must point at one of the
                // user's root menus or this line throws NullReferenceException.
                vItem.IdModulo = menusPadres.Find(x => x.IdMenu == vItem.IdMenuPadre.Value).IdModulo;
            }

            // Children are linked only within the filtered list, so a screen removed for
            // non-administrators never appears under its parent.
            lstMenu = GetMenuHijos(lstMenu);



            foreach (var vModulo in pUsuario.Modulo)
            {
                // Replaces each module's Menu with the entries that carry its IdModulo, changing
                // the modules owned by pUsuario.
                vModulo.Menu = lstMenu.Where(x => x.IdModulo == vModulo.IdModulo).ToList();
            }


            foreach (var vModulo in pUsuario.Modulo)
            {
                if (vModulo.Menu == null)
                {
                    vModulo.Menu = new List<Menu>();
                }

                // Entries inside each module are ordered by Posicion.
                vModulo.Menu = vModulo.Menu.OrderBy(x => x.Posicion).ToList();
            }

            foreach (var vModulo in pUsuario.Modulo)
            {
                if (vModulo.Menu.Count == 0)
                {
                    // A module with no entries stays active only for administrators; for any other
                    // user its Estado is set to false.
                    vModulo.Estado = esAdmin;
                }
            }

            // Modules are ordered by the Posicion of their first entry; a module without entries
            // has a null key and sorts ahead of the rest.
            return pUsuario.Modulo.OrderBy(x => x.Menu.FirstOrDefault()?.Posicion).ToList();
        }

        /// <summary>
        /// Transforma un Usuario a sus modulos y demás cosas según su perfil
        /// </summary>
        /// <param name="pUsuario">Usuario autenticado</param>
        /// <returns>Usuario con los atributos correspondientes</returns>
        public static List<Modulo> GetMenuUsuarioOffline(Usuario pUsuario)
        {
            // Keeps every menu regardless of role and builds two levels below each module's own
            // menus: their direct children become the module's Menu, and the grandchildren become
            // each child's Menu1.
            List<Modulo> lstModulos = new List<Modulo>();

            foreach (var vModulo in pUsuario.Modulo)
            {
                Modulo vLimpioModulo = vModulo;
                var listaMenus = new List<Menu>();
                foreach (var vMenu in pUsuario.Menu)
                {
                    if (vModulo.IdModulo == vMenu.IdModulo)
                    {
                        // A module with several root menus collects the children of all of them in
                        // one list, and the Menu1 loop below runs again over the whole list each
                        // time, which sets the same links.
                        listaMenus.AddRange(pUsuario.Menu.Where(x => x.IdMenuPadre == vMenu.IdMenu));
                        vLimpioModulo.Menu = listaMenus;
                        foreach (var vItem in vLimpioModulo.Menu)
                        {
                            vItem.Menu1 = pUsuario.Menu.Where(x => x.IdMenuPadre == vItem.IdMenu).ToList();
                        }
                    }
                }


                lstModulos.Add(vLimpioModulo);
            }

            foreach (var vModulo in lstModulos)
            {
                // A module that matched no menu keeps whatever Menu it already had, and a null is
                // replaced by an empty list so callers can iterate it.
                if (vModulo.Menu == null)
                {
                    vModulo.Menu = new List<Menu>();
                }
            }

            return lstModulos;
        }

        /// <summary>
        /// Carga un grupo de menús en sus hijos
        /// </summary>
        /// <param name="lstMenu">Lista de los menús a cargar en sus hijos</param>
        /// <returns>Lista con menús con los hijos correspondientes</returns>
        public static List<Menu> GetMenuHijos(List<Menu> pLstMenu)
        {
            // Sets each menu's Menu1 to the menus in the same list whose IdMenuPadre equals its
            // IdMenu, changing the items and returning the same list; parents outside the list are
            // not searched.
            foreach (var vMenu in pLstMenu)
            {
                vMenu.Menu1 = pLstMenu.Where(x => x.IdMenuPadre == vMenu.IdMenu).ToList();
            }

            return pLstMenu;
        }

        /// <summary>
        /// Reads the properties named pValue and pName from each item by exact, case-sensitive
        /// name; a missing property gives an empty string, while a property that exists but holds
        /// null makes ToString throw.
        /// </summary>
        public static List<BaseDTO> ToBaseDTO(System.Collections.IEnumerable pCollection, string pValue, string pName)
        {
            List<BaseDTO> lstResultado = new List<BaseDTO>();
            foreach (var vItemCollection in pCollection)
            {
                PropertyInfo vValue = vItemCollection.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(pValue));
                PropertyInfo vName = vItemCollection.GetType().GetProperties().FirstOrDefault(x => x.Name.Equals(pName));
                lstResultado.Add(
                    new BaseDTO
                    {
                        Value = vValue != null ? vValue.GetValue(vItemCollection).ToString() : string.Empty,
                        Name = vName != null ? vName.GetValue(vItemCollection).ToString() : string.Empty
                    });
            }
            return lstResultado;
        }

        /// <summary>
        /// Sorting compares the text form of the value or name, so numeric values sort as strings
        /// and "10" comes before "9"; when both OrdenAscendente and OrdenDescendente are set the
        /// descending sort runs last and wins, and with neither set the source order is kept.
        /// </summary>
        public static List<BaseDTO> OrdenarLista(CargarComboBoxDTO pParam)
        {
            List<BaseDTO> lstResultado = Util.ToBaseDTO(pParam.Lista, pParam.Valor, pParam.Nombre);
            if (pParam.OrdenarPorValor)
            {
                if (pParam.OrdenAscendente)
                {
                    lstResultado = lstResultado.OrderBy(x => x.Value).ToList();
                }
                if (pParam.OrdenDescendente)
                {
                    lstResultado = lstResultado.OrderByDescending(x => x.Value).ToList();
                }
            }
            else
            {
                if (pParam.OrdenAscendente)
                {
                    lstResultado = lstResultado.OrderBy(x => x.Name).ToList();
                }
                if (pParam.OrdenDescendente)
                {
                    lstResultado = lstResultado.OrderByDescending(x => x.Name).ToList();
                }
            }

            if (pParam.TieneSeleccione)
            {
                // The placeholder's Name is ValorSeleccione when given, otherwise "SELECCIONE",
                // and its Value is always "SELECCIONE"; it is inserted after sorting so it stays
                // first.
                string vNomval = (string.IsNullOrEmpty(pParam.ValorSeleccione)) ? "SELECCIONE" : pParam.ValorSeleccione;
                lstResultado.Insert(0, new BaseDTO { Name = vNomval, Value = "SELECCIONE" });
            }

            // Uppercasing runs after the insert, so the placeholder's Name is uppercased too; a
            // null Name throws here.
            if (pParam.Mayuscula) { lstResultado.ForEach(x => { x.Name = x.Name.ToUpper(); }); }

            return lstResultado;
        }

        public static string ToTitleCase(string pText)
        {
            // Lowercases first because TextInfo.ToTitleCase leaves all-uppercase words unchanged;
            // "SAN ANDRES" becomes "San Andres" under the current culture's rules, and a null
            // input throws.
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(pText.ToLower());
        }

        /// <summary>
        /// Obtiene el valor de una propiedad de una clase, sin necesidad de conocerla
        /// </summary>
        /// <param name="pObject">Cualquier objeto que se desee examinar</param>
        /// <param name="pPropertyName">nombre de la propiedad a buscar</param>
        /// <returns></returns>
        public static object GetPropertyValue(object pObject, string pPropertyName)
        {
            // Searches the public instance properties for an exact, case-sensitive name; Single
            // throws InvalidOperationException when no property matches or more than one does.
            PropertyInfo vPropInfo = pObject.GetType().GetProperties().Single(pi => pi.Name == pPropertyName);
            return vPropInfo.GetValue(pObject, null);
        }

        /// <summary>
        /// Asigna un valor a una propiedad de un objeto, sin necesidad de conocerla
        /// </summary>
        /// <param name="pObject"></param>
        /// <param name="pPropertyName">Nombre de la propiedad</param>
        /// <param name="pValue">Valor a asignar</param>
        public static void SetPropertyValue(object pObject, string pPropertyName, object pValue)
        {
            // Uses the same lookup as GetPropertyValue; the value must be assignable to the
            // property's type, and a read-only property makes SetValue throw.
            PropertyInfo vPropInfo = pObject.GetType().GetProperties().Single(pi => pi.Name == pPropertyName);
            vPropInfo.SetValue(pObject, pValue, null);
        }

        /// <summary>
        /// Permite obtener el nombre del mes de acuerdo a un numero entero
        /// </summary>
        /// <param name="pMes">Numero entero del mes a consultar</param>
        /// <returns></returns>
        public static string ConvertirNombreMes(int pMes)
        {
            // Maps 1 to 12 to the uppercase Spanish month name, so 3 gives "MARZO"; any other
            // number gives an empty string.
            switch (pMes)
            {
                case 1:
                    return "Enero".ToUpper();
                case 2:
                    return "Febrero".ToUpper();
                case 3:
                    return "Marzo".ToUpper();
                case 4:
                    return "Abril".ToUpper();
                case 5:
                    return "Mayo".ToUpper();
                case 6:
                    return "Junio".ToUpper();
                case 7:
                    return "Julio".ToUpper();
                case 8:
                    return "Agosto".ToUpper();
                case 9:
                    return "Septiembre".ToUpper();
                case 10:
                    return "Octubre".ToUpper();
                case 11:
                    return "Noviembre".ToUpper();
                case 12:
                    return "Diciembre".ToUpper();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Convierte un nombre de mes a entero según su índice, retorna 0 si no es un nombre válido
        /// </summary>
        /// <param name="pMes"></param>
        /// <returns></returns>
        public static int ConvertirNombreMes(string pMes)
        {
            // Does the reverse of the numeric overload, uppercasing the name first so "marzo" and
            // "Marzo" both give 3; an unknown name or one with extra spaces gives 0, and a null
            // name throws.
            switch (pMes.ToUpper())
            {
                case "ENERO":
                    return 1;
                case "FEBRERO":
                    return 2;
                case "MARZO":
                    return 3;
                case "ABRIL":
                    return 4;
                case "MAYO":
                    return 5;
                case "JUNIO":
                    return 6;
                case "JULIO":
                    return 7;
                case "AGOSTO":
                    return 8;
                case "SEPTIEMBRE":
                    return 9;
                case "OCTUBRE":
                    return 10;
                case "NOVIEMBRE":
                    return 11;
                case "DICIEMBRE":
                    return 12;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Lee un número y lo convierte en texto
        /// </summary>
        /// <param name="pNumero"></param>
        /// <returns></returns>
        public static string ConvertirNumeroTexto(double pNumero)
        {
            // Builds the Spanish words for the whole part of the number by recursion, each branch
            // handing a smaller part to another call: 16 gives "DIECI" + "SEIS", 45 gives
            // "CUARENTA Y CINCO", and 250 gives "DOSCIENTOS CINCUENTA".
            string vRetorno = string.Empty;
            // Decimals are dropped, so 12.9 reads as "DOCE".
            pNumero = Math.Truncate(pNumero);
            if (pNumero == 0)
            {
                vRetorno = "CERO";
            }
            else if (pNumero == 1)
            {
                vRetorno = "UNO";
            }
            else if (pNumero == 2)
            {
                vRetorno = "DOS";
            }
            else if (pNumero == 3)
            {
                vRetorno = "TRES";
            }
            else if (pNumero == 4)
            {
                vRetorno = "CUATRO";
            }
            else if (pNumero == 5)
            {
                vRetorno = "CINCO";
            }
            else if (pNumero == 6)
            {
                vRetorno = "SEIS";
            }
            else if (pNumero == 7)
            {
                vRetorno = "SIETE";
            }
            else if (pNumero == 8)
            {
                vRetorno = "OCHO";
            }
            else if (pNumero == 9)
            {
                vRetorno = "NUEVE";
            }
            else if (pNumero == 10)
            {
                vRetorno = "DIEZ";
            }
            else if (pNumero == 11)
            {
                vRetorno = "ONCE";
            }
            else if (pNumero == 12)
            {
                vRetorno = "DOCE";
            }
            else if (pNumero == 13)
            {
                vRetorno = "TRECE";
            }
            else if (pNumero == 14)
            {
                vRetorno = "CATORCE";
            }
            else if (pNumero == 15)
            {
                vRetorno = "QUINCE";
            }
            else if (pNumero < 20)
            {
                // Words for 16 to 19 and 21 to 29 are joined without a space, so 21 becomes
                // "VEINTIUNO".
                vRetorno = "DIECI" + ConvertirNumeroTexto(pNumero - 10);
            }
            else if (pNumero == 20)
            {
                vRetorno = "VEINTE";
            }
            else if (pNumero < 30)
            {
                vRetorno = "VEINTI" + ConvertirNumeroTexto(pNumero - 20);
            }
            else if (pNumero == 30)
            {
                vRetorno = "TREINTA";
            }
            else if (pNumero == 40)
            {
                vRetorno = "CUARENTA";
            }
            else if (pNumero == 50)
            {
                vRetorno = "CINCUENTA";
            }
            else if (pNumero == 60)
            {
                vRetorno = "SESENTA";
            }
            else if (pNumero == 70)
            {
                vRetorno = "SETENTA";
            }
            else if (pNumero == 80)
            {
                vRetorno = "OCHENTA";
            }
            else if (pNumero == 90)
            {
                vRetorno = "NOVENTA";
            }
            else if (pNumero < 100)
            {
                // Splits the number into tens and units: 73 becomes the words for 70, then " Y ",
                // then the words for 3, giving "SETENTA Y TRES".
                vRetorno = ConvertirNumeroTexto(Math.Truncate(pNumero / 10) * 10) + " Y " + ConvertirNumeroTexto(pNumero % 10);
            }
            else if (pNumero == 100)
            {
                vRetorno = "CIEN";
            }
            else if (pNumero < 200)
            {
                // 101 to 199 start with "CIENTO", so 115 gives "CIENTO QUINCE"; exactly 100 is
                // "CIEN".
                vRetorno = "CIENTO " + ConvertirNumeroTexto(pNumero - 100);
            }
            else if ((pNumero == 200) || (pNumero == 300) || (pNumero == 400) || (pNumero == 600) || (pNumero == 800))
            {
                // These hundreds put "CIENTOS" after the unit word, so 600 gives "SEISCIENTOS";
                // 500, 700 and 900 have their own forms below.
                vRetorno = ConvertirNumeroTexto(Math.Truncate(pNumero / 100)) + "CIENTOS";
            }
            else if (pNumero == 500)
            {
                vRetorno = "QUINIENTOS";
            }
            else if (pNumero == 700)
            {
                vRetorno = "SETECIENTOS";
            }
            else if (pNumero == 900)
            {
                vRetorno = "NOVECIENTOS";
            }
            else if (pNumero < 1000)
            {
                // Any other value below 1000 joins the round hundred and the rest, so 999 gives
                // "NOVECIENTOS NOVENTA Y NUEVE".
                vRetorno = ConvertirNumeroTexto(Math.Truncate(pNumero / 100) * 100) + " " + ConvertirNumeroTexto(pNumero % 100);
            }
            else if (pNumero == 1000)
            {
                vRetorno = "MIL";

            }
            else if (pNumero < 2000)
            {
                // 1001 to 1999 read "MIL" followed by the rest, so 1200 gives "MIL DOSCIENTOS".
                vRetorno = "MIL " + ConvertirNumeroTexto(pNumero % 1000);
            }
            else if (pNumero < 1000000)
            {
                // The count of thousands is converted by the same method, so 21000 gives
                // "VEINTIUNO MIL"; the remainder is appended only when it is not zero, so 5000
                // stays "CINCO MIL".
                vRetorno = ConvertirNumeroTexto(Math.Truncate(pNumero / 1000)) + " MIL";
                if ((pNumero % 1000) > 0)
                {
                    vRetorno = vRetorno + " " + ConvertirNumeroTexto(pNumero % 1000);
                }
            }
            else if (pNumero == 1000000)
            {
                vRetorno = "UN MILLON";
            }
            else if (pNumero < 2000000)
            {
                // 1000001 to 1999999 use the singular "UN MILLON" followed by the words for the
                // rest.
                vRetorno = "UN MILLON " + ConvertirNumeroTexto(pNumero % 1000000);
            }
            else if (pNumero < 1000000000000)
            {
                // Covers 2 million up to just under 10^12, so 2500000 gives "DOS MILLONES
                // QUINIENTOS MIL"; the remainder is found by subtracting the whole millions, which
                // for whole numbers equals the modulo.
                vRetorno = ConvertirNumeroTexto(Math.Truncate(pNumero / 1000000)) + " MILLONES";
                if ((pNumero - Math.Truncate(pNumero / 1000000) * 1000000) > 0)
                {
                    vRetorno = vRetorno + " " + ConvertirNumeroTexto(pNumero - Math.Truncate(pNumero / 1000000) * 1000000);
                }
            }
            else if (pNumero == 1000000000000)
            {
                vRetorno = "UN BILLON";
            }
            else if (pNumero < 2000000000000)
            {
                vRetorno = "UN BILLON " + ConvertirNumeroTexto(pNumero - Math.Truncate(pNumero / 1000000000000) * 1000000000000);
            }
            else
            {
                // From 2·10^12 upward the count of 10^12 units is converted by the same method and
                // followed by "BILLONES", with any remainder appended.
                vRetorno = ConvertirNumeroTexto(Math.Truncate(pNumero / 1000000000000)) + " BILLONES";
                if ((pNumero - Math.Truncate(pNumero / 1000000000000) * 1000000000000) > 0)
                {
                    vRetorno = vRetorno + " " + ConvertirNumeroTexto(pNumero - Math.Truncate(pNumero / 1000000000000) * 1000000000000);
                }
            }
            return vRetorno;


        }

        /// <summary>
        /// Convierte un objeto a cadena de texto, pero si el objeto es Null él retorna un String vacío
        /// </summary>
        /// <param name="pO">Objeto a convertir</param>
        /// <returns>Objeto convertido a String o, string vacío</returns>
        public static string SafeToString(object pO)
        {
            // Null becomes an empty string instead of throwing; any other object uses its own
            // ToString.
            return (pO != null) ? pO.ToString() : string.Empty;
        }


        /// <summary>
        /// Convierte un bool? a un bool, y en caso de ser null lo convierte a false
        /// </summary>
        /// <param name="pEstado">Booleano nullable</param>
        /// <returns></returns>
        public static bool ValueOrDefault(bool? pEstado)
        {
            // Null maps to false, the default of bool.
            return pEstado.GetValueOrDefault();
        }

        #endregion
        /// <summary>
        /// Devuelve la lista con dos opciones: Sí o No
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> YesNo(bool pBlank = false)
        {
            // The values are the texts "true" and "false", which bool.Parse accepts; the blank
            // option, when pBlank is set, comes first.
            var lst = new List<SelectListItem>();

            if (pBlank) lst.Add(new SelectListItem { Value = string.Empty, Text = string.Empty });
            lst.Add(new SelectListItem { Value = "true", Text = "Sí" });
            lst.Add(new SelectListItem { Value = "false", Text = "No" });

            return lst;
        }

        /// <summary>
        /// Devuelve la lista con dos opciones: Activo o Inactivo
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> ActivoInactivo(bool pBlank = false)
        {
            // Uses the same "true"/"false" values as YesNo, with Activo for true and the optional
            // blank entry first.
            var lst = new List<SelectListItem>();

            if (pBlank) lst.Add(new SelectListItem { Value = string.Empty, Text = string.Empty });
            lst.Add(new SelectListItem { Value = "true", Text = "Activo" });
            lst.Add(new SelectListItem { Value = "false", Text = "Inactivo" });

            return lst;
        }

        /// <summary>
        /// Devuelve la lista de las regionales del CALMEVIA
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> ListaRegionales(bool pBlank = false)
        {
            // Values are two-digit codes kept as strings, so the leading zeros in "05", "08", "00"
            // and "01" are kept; items are listed in alphabetical order of Text after the optional
            // blank entry.
            var lst = new List<SelectListItem>();

            if (pBlank) lst.Add(new SelectListItem { Value = string.Empty, Text = string.Empty });
            lst.Add(new SelectListItem() { Value = "91", Text = "AMAZONAS" });
            lst.Add(new SelectListItem() { Value = "05", Text = "ANTIOQUIA" });
            lst.Add(new SelectListItem() { Value = "81", Text = "ARAUCA" });
            lst.Add(new SelectListItem() { Value = "08", Text = "ATLANTICO" });
            lst.Add(new SelectListItem() { Value = "11", Text = "BOGOTA" });
            lst.Add(new SelectListItem() { Value = "13", Text = "BOLIVAR" });
            lst.Add(new SelectListItem() { Value = "15", Text = "BOYACA" });
            lst.Add(new SelectListItem() { Value = "17", Text = "CALDAS" });
            lst.Add(new SelectListItem() { Value = "18", Text = "CAQUETA" });
            lst.Add(new SelectListItem() { Value = "85", Text = "CASANARE" });
            lst.Add(new SelectListItem() { Value = "19", Text = "CAUCA" });
            lst.Add(new SelectListItem() { Value = "20", Text = "CESAR" });
            lst.Add(new SelectListItem() { Value = "27", Text = "CHOCO" });
            lst.Add(new SelectListItem() { Value = "23", Text = "CORDOBA" });
            lst.Add(new SelectListItem() { Value = "25", Text = "CUNDINAMARCA" });
            lst.Add(new SelectListItem() { Value = "94", Text = "GUAINIA" });
            lst.Add(new SelectListItem() { Value = "44", Text = "GUAJIRA" });
            lst.Add(new SelectListItem() { Value = "95", Text = "GUAVIARE" });
            lst.Add(new SelectListItem() { Value = "41", Text = "HUILA" });
            lst.Add(new SelectListItem() { Value = "47", Text = "MAGDALENA" });
            lst.Add(new SelectListItem() { Value = "50", Text = "META" });
            lst.Add(new SelectListItem() { Value = "52", Text = "NARIÑO" });
            lst.Add(new SelectListItem() { Value = "54", Text = "NORTE SANTANDER" });
            lst.Add(new SelectListItem() { Value = "86", Text = "PUTUMAYO" });
            lst.Add(new SelectListItem() { Value = "63", Text = "QUINDIO" });
            lst.Add(new SelectListItem() { Value = "66", Text = "RISARALDA" });
            lst.Add(new SelectListItem() { Value = "88", Text = "SAN ANDRES" });
            lst.Add(new SelectListItem() { Value = "68", Text = "SANTANDER" });
            lst.Add(new SelectListItem() { Value = "01", Text = "SEDE" });
            lst.Add(new SelectListItem() { Value = "00", Text = "SEDE NACIONAL" });
            lst.Add(new SelectListItem() { Value = "70", Text = "SUCRE" });
            lst.Add(new SelectListItem() { Value = "73", Text = "TOLIMA" });
            lst.Add(new SelectListItem() { Value = "76", Text = "VALLE" });
            lst.Add(new SelectListItem() { Value = "97", Text = "VAUPES" });
            lst.Add(new SelectListItem() { Value = "99", Text = "VICHADA" });

            return lst;
        }

        /// <summary>
        /// Value and Text are the same word, so the posted value equals the label shown.
        /// </summary>
        public static List<SelectListItem> TiposCuentasBancarias(bool pBlank = false)
        {
            var lst = new List<SelectListItem>();

            if (pBlank) lst.Add(new SelectListItem { Value = string.Empty, Text = string.Empty });
            lst.Add(new SelectListItem { Value = "Ahorros", Text = "Ahorros" });
            lst.Add(new SelectListItem { Value = "Corriente", Text = "Corriente" });

            return lst;
        }



        /// <summary>
        /// Devuelve la lista con los años válidos para los aportes
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> ListaAnios(bool pBlank = false)
        {
            // Years 2000 through 2030 inclusive give 31 options, plus the blank one when pBlank is
            // set; the range is fixed and does not follow the current date.
            var lst = new List<SelectListItem>();

            if (pBlank) lst.Add(new SelectListItem { Value = string.Empty, Text = string.Empty });

            for (var anio = 2000; anio <= 2030; anio++)
            {
                lst.Add(new SelectListItem() { Value = anio.ToString(), Text = anio.ToString() });
            }

            return lst;
        }


    }
    #endregion
}
