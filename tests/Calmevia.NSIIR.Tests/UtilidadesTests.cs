/*
 * Unit tests for the spreadsheet factor parsers, workbook reading and export, list building and
 * sorting, numeric validation, object copying, offline menus, the anonymous principal and the
 * amount in words. Each parser test builds an in-memory workbook with Libro, hands the stream to
 * the parser's ToList and compares the flattened records as tuples, so one input row yields one
 * record per factor column. Tests that change CurrentCulture save it first and restore it in
 * finally, because culture is per-thread state that later tests on the same thread would otherwise
 * inherit. Only the workbook-reading test touches the disk, on a unique temporary file that it
 * deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Utilities;
using Calmevia.NSIIR.Utilities.Archivos;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Calmevia.NSIIR.Tests
{
    /// <summary>
    /// The rules of the factor-file parsers (007 Archivos) and of the amount in words (Util.ConvertirNumeroTexto).
    /// </summary>
    public class UtilidadesTests
    {
        /// <summary>
        /// Payroll factors in column order; the tests below expect the first factor column to carry
        /// id 1 and the second id 2.
        /// </summary>
        private static readonly List<FactoresBasesSalarialesNomina> FactoresNomina = new List<FactoresBasesSalarialesNomina>
        {
            new FactoresBasesSalarialesNomina { IdFactoresBasesSalarialesNomina = 1, Nombre = "SALARIO" },
            new FactoresBasesSalarialesNomina { IdFactoresBasesSalarialesNomina = 2, Nombre = "EXTRAS" }
        };

        /// <summary>
        /// Ids 7 and 8 differ from the payroll ones, so the Balance test can tell that the id comes
        /// from this list.
        /// </summary>
        private static readonly List<FactoresBasesSalarialesBalance> FactoresBalance = new List<FactoresBasesSalarialesBalance>
        {
            new FactoresBasesSalarialesBalance { IdFactoresBasesSalarialesBalance = 7, Nombre = "SUELDOS" },
            new FactoresBasesSalarialesBalance { IdFactoresBasesSalarialesBalance = 8, Nombre = "VACACIONES" }
        };

        /// <summary>
        /// Budget execution factors; the test rows name SUELDOS and PRIMAS and expect ids 3 and 4.
        /// </summary>
        private static readonly List<FactoresBasesEjecucionPresupuestal> FactoresEjecucion = new List<FactoresBasesEjecucionPresupuestal>
        {
            new FactoresBasesEjecucionPresupuestal { IdFactoresBasesEjecucionPresupuestal = 3, Nombre = "SUELDOS" },
            new FactoresBasesEjecucionPresupuestal { IdFactoresBasesEjecucionPresupuestal = 4, Nombre = "PRIMAS" }
        };

        /// <summary>
        /// Three identity columns followed by two factor columns, one for each factor in the lists
        /// above; a data row shorter than this header is what the "cantidad de campos" errors
        /// reject.
        /// </summary>
        private static readonly object[] EncabezadoBases = { "TIPO", "NUMERO", "NOMBRES", "F1", "F2" };

        [Fact]
        public void NominaDaUnValorPorFactorYPersona()
        {
            // The second constructor argument is applied to every produced record, which is why
            // each one is expected to carry Anio 2024.
            var vLista = new ArchivoNomina(FactoresNomina, x => x.Anio = 2024).ToList(Libro(EncabezadoBases,
                new object[] { "CC", "1010", "ANA", 1500000.5, 120000 }, null, new object[] { "CC", "1010", "ANA", 10.126, 20 }));

            // La fila vacía entre dos personas no corta la lectura; el valor de más de dos decimales se redondea
            Assert.Equal(new[] { (1, 1500000.5m), (2, 120000m), (1, 10.13m), (2, 20m) }, vLista.Select(x => (x.IdFactoresBasesSalarialesNomina, x.Valor)));
            // Identity columns are copied onto each factor record of the row, so both records of a
            // person share type, number and name.
            Assert.All(vLista, x => Assert.Equal(("CC", "1010", "ANA", 2024), (x.TipoIdentificacion, x.NumeroIdentificacion, x.NombresApellidos, x.Anio)));
        }

        [Fact]
        public void NominaRechazaColumnaFaltanteYValorNoNumerico()
        {
            // The row stops after F1, so the EXTRAS column is absent and the parser is expected to
            // throw a plain Exception rather than return a partial list.
            var vFaltante = Assert.Throws<Exception>(() => new ArchivoNomina(FactoresNomina).ToList(Libro(EncabezadoBases,
                new object[] { "CC", "1010", "ANA", 1500000.5 })));
            Assert.Equal("La cantidad de campos de la línea 4 no es la esperada: 5", vFaltante.Message);

            // Here the row is complete but F2 holds text; the message names the factor of the
            // offending column.
            var vTexto = Assert.Throws<Exception>(() => new ArchivoNomina(FactoresNomina).ToList(Libro(EncabezadoBases,
                new object[] { "CC", "1010", "ANA", 1500000.5, "mil" })));
            Assert.Equal("El campo correspondiente al factor EXTRAS no es un número válido en la fila 2: El formato del campo es inválido", vTexto.Message);
        }

        [Fact]
        public void BalanceDaUnValorPorFactorYRechazaColumnaFaltante()
        {
            // One NIT row gives two records; 12.347 rounds to 12.35, the same two-decimal rule as
            // payroll.
            var vLista = new ArchivoBalance(FactoresBalance).ToList(Libro(EncabezadoBases,
                new object[] { "NIT", "900123", "EMPRESA", 85000000.25, 12.347 }));
            Assert.Equal(new[] { (7, 85000000.25m, "900123"), (8, 12.35m, "900123") }, vLista.Select(x => (x.IdFactoresBasesSalarialesBalance, x.Valor, x.NumeroIdentificacion)));

            var vFaltante = Assert.Throws<Exception>(() => new ArchivoBalance(FactoresBalance).ToList(Libro(EncabezadoBases,
                new object[] { "NIT", "900123", "EMPRESA", 85000000.25 })));
            Assert.Equal("La cantidad de campos de la línea 4 no es la esperada: 5", vFaltante.Message);
        }

        [Fact]
        public void EjecucionDaUnValorPorFactorYMesDesdeElMesInicial()
        {
            // Mes = 10 sets the starting month, so the three month columns map to months 10, 11
            // and 12 in order; the empty cell in PRIMAS is expected as 0 and 30.456 as 30.46.
            var vLista = new ArchivoEjecucion(FactoresEjecucion, x => x.Mes = 10).ToList(Libro(new object[] { "FACTOR", "OCT", "NOV", "DIC" },
                new object[] { "SUELDOS", 100, 200, 300.5 },
                new object[] { "PRIMAS", 10, "", 30.456 }));

            Assert.Equal(new[] { (3, 10, 100m), (3, 11, 200m), (3, 12, 300.5m), (4, 10, 10m), (4, 11, 0m), (4, 12, 30.46m) },
                vLista.Select(x => (x.IdFactoresBasesEjecucionPresupuestal, x.Mes, x.Valor)));
        }

        [Fact]
        public void EjecucionRechazaMasMesesDeLosQueQuedanEnElAnio()
        {
            // Starting at month 11 only months 11 and 12 remain, so three month columns are
            // rejected and the message states the expected count of 2.
            var vError = Assert.Throws<Exception>(() => new ArchivoEjecucion(FactoresEjecucion, x => x.Mes = 11).ToList(Libro(new object[] { "FACTOR", "NOV", "DIC", "ENE" },
                new object[] { "SUELDOS", 100, 200, 300 })));
            Assert.Equal("El número de columnas debe ser 2 ya que está cargando desde el mes 11", vError.Message);

            // Three factor rows exceed the limit of 2 that the message states.
            var vFilas = Assert.Throws<Exception>(() => new ArchivoEjecucion(FactoresEjecucion, x => x.Mes = 11).ToList(Libro(new object[] { "FACTOR", "NOV", "DIC" },
                new object[] { "SUELDOS", 100, 200 }, new object[] { "PRIMAS", 10, 20 }, new object[] { "OTROS", 1, 2 })));
            Assert.Equal("El número de filas debe ser menor o igual a 2", vFilas.Message);
        }

        [Fact]
        public void LibroSeLeeConLosNombresDelEncabezadoYQuedaLibre()
        {
            // A Guid in the name keeps parallel or repeated runs from colliding on the same
            // temporary file.
            string vRuta = Path.Combine(Path.GetTempPath(), "nsiir-libro-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var vArchivo = File.Create(vRuta))
            {
                // The null header cell leaves column B without a name; the checks below expect the
                // third column still to be named C and the value under it to be read as the text
                // "3".
                Libro(new object[] { "A", null, "C" }, new object[] { "1", "2", "3" }).CopyTo(vArchivo);
            }

            var vTabla = Util.ObtenerDataTableDesdeArchivo(vRuta, 0, false);
            Assert.Equal("C", vTabla.Columns[2].ColumnName);
            Assert.Equal("3", vTabla.Rows[0]["C"]);

            // Un archivo que no es un libro da error y no queda abierto
            File.WriteAllText(vRuta, "A;B;C");
            Assert.ThrowsAny<Exception>(() => Util.ObtenerDataTableDesdeArchivo(vRuta, 0, false));
            // Opening with FileShare.None throws if any handle is still open on the file, so
            // getting past this using shows that the failed read released it.
            using (new FileStream(vRuta, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            File.Delete(vRuta);
        }

        [Fact]
        public void ListaConTodasSinSeleccioneLaPoneDePrimera()
        {
            // With the select-all option on and TODAS as its text, the list is expected to start
            // with that entry, followed by the first hour.
            var vLista = Util.CargarListas(false, Util.ConsultarHoras(), true, pValue: "IdHora", pText: "NombreHora", pSeleccionarTodos: true, pTextoTodas: "TODAS");
            Assert.Equal(new[] { "TODAS", "08:00" }, vLista.Take(2).Select(x => x.Text));
        }

        [Fact]
        public void CampoNumericoSeValidaConElSeparadorDeLaCulturaActual()
        {
            var vCultura = System.Globalization.CultureInfo.CurrentCulture;
            var vCulturaUI = System.Globalization.CultureInfo.CurrentUICulture;
            // en-US uses a period as the decimal separator while es-CO uses a comma; the input has
            // a period, so the validation is expected to follow CurrentCulture, not the UI
            // culture.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("es-CO");
            try
            {
                // An empty string means no validation error: 14 integer digits plus 1 decimal fit
                // within 15 digits and 2 decimals.
                Assert.Equal(string.Empty, Util.ValidaCampoNumerico("12345678901234.5", 15, 2));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = vCultura;
                System.Globalization.CultureInfo.CurrentUICulture = vCulturaUI;
            }
        }

        [Fact]
        public void FechaExportadaEsDiaMesAnioEnCualquierCultura()
        {
            var vCultura = System.Globalization.CultureInfo.CurrentCulture;
            // Under en-US a culture-dependent date would print the month first; the assertion
            // expects day, month, year.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var vLibro = Exportar.ExportToExcel(new List<DiasFestivos> { new DiasFestivos { IdRegistro = 1, Nombreregistro = new DateTime(2025, 3, 5) } }, new[] { "Nombreregistro" }, new[] { "Fecha" });
                // Row 1, column 0 of the first sheet holds the one exported value, read back as a
                // string cell.
                Assert.Equal("05/03/2025", new XSSFWorkbook(new MemoryStream(vLibro)).GetSheetAt(0).GetRow(1).GetCell(0).StringCellValue);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = vCultura;
            }
        }

        [Fact]
        public void CopiaLlenaPropiedadesQueAdmitenNulo()
        {
            // The source is an anonymous object with a long and a DateTime; the assertions expect
            // both to reach the target's properties of the same names.
            var vCopia = ObjectUtils.Copy(new { IdAsesor = 102L, FechaLimite = new DateTime(2026, 5, 1) }, new InformacionInexactos());
            Assert.Equal(102L, vCopia.IdAsesor);
            Assert.Equal(new DateTime(2026, 5, 1), vCopia.FechaLimite);
        }

        [Fact]
        public void OrdenarListasConValoresNoNumericosONulosOrdenaComoTexto()
        {
            // Wraps each string in a BaseDTO under Value, sorts by that property and returns the
            // values in the resulting order.
            Func<string[], IEnumerable<string>> vOrdenar = pValores => Util.OrdenarListas(false, pValores.Select(x => new Entity.Dtos.BaseDTO { Name = "N", Value = x }).ToList(), true, pAtributoOrden: "Value").Select(x => x.Value);

            // One non-numeric value makes the whole set sort as text, so "10" comes before "9",
            // and "x" is expected back in upper case.
            Assert.Equal(new[] { "10", "9", "X" }, vOrdenar(new[] { "10", "x", "9" }));
            // A null value is expected first, with the rest again in text order.
            Assert.Equal(new[] { null, "10", "9" }, vOrdenar(new[] { "9", "10", null }));
            // When every value is numeric they sort by number: 9, 10, 100.
            Assert.Equal(new[] { "9", "10", "100" }, vOrdenar(new[] { "100", "9", "10" }));
        }

        [Fact]
        public void MenuSinConexionTraeLosHijosDeTodosLosMenusDelModulo()
        {
            var vUsuario = new Usuario();
            vUsuario.Modulo.Add(new Modulo { IdModulo = 1 });
            // Menus 1 and 2 belong to module 1; menus 3 and 4 are children of 1 and 2 respectively
            // and have no module id.
            foreach (var vMenu in new[] { new Menu { IdMenu = 1, IdModulo = 1 }, new Menu { IdMenu = 2, IdModulo = 1 }, new Menu { IdMenu = 3, IdMenuPadre = 1 }, new Menu { IdMenu = 4, IdMenuPadre = 2 } })
            {
                vUsuario.Menu.Add(vMenu);
            }

            // The single module entry is expected to hold the children of both menus, not just
            // those of the first.
            Assert.Equal(new[] { 3L, 4L }, Util.GetMenuUsuarioOffline(vUsuario).Single().Menu.Select(x => x.IdMenu));
        }

        [Fact]
        public void IdentidadAnonimaNoEstaAutenticada()
        {
            Assert.False(new CustomPrincipal().Identity.IsAuthenticated);
        }

        [Fact]
        public void ValorEnLetras()
        {
            // The decimals of 2547321.90 do not appear in the words; 1000116 has no thousands
            // group, and 3000000 takes the plural MILLONES.
            Assert.Equal("DOS MILLONES QUINIENTOS CUARENTA Y SIETE MIL TRESCIENTOS VEINTIUNO", Util.ConvertirNumeroTexto(2547321.90));
            Assert.Equal("UN MILLON CIENTO DIECISEIS", Util.ConvertirNumeroTexto(1000116));
            Assert.Equal("TRES MILLONES", Util.ConvertirNumeroTexto(3000000));
        }

        /// <summary>
        /// A workbook of one sheet with the rows given (numbers as numeric cells), as a stream.
        /// </summary>
        private static Stream Libro(params object[][] pFilas)
        {
            // Row i of pFilas becomes sheet row i, so the header is row 0 and the first data row
            // is row 1.
            IWorkbook vLibro = new XSSFWorkbook();
            ISheet vHoja = vLibro.CreateSheet("Hoja 1");
            for (int i = 0; i < pFilas.Length; i++)
            {
                // A null row creates no sheet row, which leaves a gap that the payroll test reads
                // as an empty row.
                if (pFilas[i] == null) continue;
                IRow vFila = vHoja.CreateRow(i);
                for (int j = 0; j < pFilas[i].Length; j++)
                {
                    // A null cell is left undefined, as for the unnamed header column in the
                    // workbook test.
                    if (pFilas[i][j] == null) continue;
                    if (pFilas[i][j] is string vTexto)
                        vFila.CreateCell(j).SetCellValue(vTexto);
                    else
                        vFila.CreateCell(j).SetCellValue(Convert.ToDouble(pFilas[i][j]));
                }
            }
            // After Write the buffer sits at its end; a new stream over its bytes starts at
            // position 0, ready for a reader.
            var vSalida = new MemoryStream();
            vLibro.Write(vSalida);
            return new MemoryStream(vSalida.ToArray());
        }
    }
}
