/*
 * Reads a spreadsheet stream in which row n carries monthly amounts for the n-th factor. Every
 * cell after the first column becomes one BasesSalarialesEjecucion for a single month.
 * ExcelUtils.ForEach hands over the rows as string arrays. ForEach checks the row width and the
 * row count, fills blank cells with zero, and works out each month from the Mes value the
 * pre-mapping callback leaves on the new entity. It then validates the amount and passes the
 * entity to the caller's action, and ToList collects the results. The identity fields are set to
 * empty strings because these rows have no identity columns.
 */
using Calmevia.NSIIR.Entity.Entities;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
namespace Calmevia.NSIIR.Utilities.Archivos
{
    public class ArchivoEjecucion : IArchivo<BasesSalarialesEjecucion>
    {
        /// <summary>
        /// Factors in row order: the first row belongs to the first factor, and the length of the
        /// list caps how many rows are accepted.
        /// </summary>
        private readonly List<FactoresBasesEjecucionPresupuestal> factores;

        private readonly Action<BasesSalarialesEjecucion> preMappingAction;

        private readonly Action<BasesSalarialesEjecucion> postMappingAction;

        public ArchivoEjecucion(List<FactoresBasesEjecucionPresupuestal> factores, Action<BasesSalarialesEjecucion> preMappingAction = null, Action<BasesSalarialesEjecucion> postMappingAction = null)
        {
            this.factores = factores;
            this.preMappingAction = preMappingAction;
            this.postMappingAction = postMappingAction;
        }

        public void PostMapping(BasesSalarialesEjecucion pEntity)
        {
            postMappingAction?.Invoke(pEntity);
        }

        public void PreMapping(BasesSalarialesEjecucion pEntity)
        {
            preMappingAction?.Invoke(pEntity);
        }

        public void ForEach(Stream stream, Action<BasesSalarialesEjecucion> pAction)
        {
            decimal campoD = 0;
            // line is the 1-based number of the current row and also its factor index plus one; it
            // rises only after all of the row's columns are mapped.
            var line = 1;
            var vPrecision = 13;
            var vEscala = 2;
            ExcelUtils.ForEach(stream, delegate (string[] array)
            {
                // Column 0 is never read, so at most 12 amount columns follow it, one per month.
                if (array.Length == 0 || array.Length > 13)
                {
                    throw new Exception("El número de columnas debe ser mayor a 1 y menor o igual a 13");
                }

                // A row past the last factor stops the read; with 3 factors, the fourth row
                // throws.
                if (line > factores.Count)
                {
                    throw new Exception($"El número de filas debe ser menor o igual a {factores.Count}");
                }

                // Blank amount cells count as zero, so every month column still produces an
                // entity.
                for (var s = 1; s < array.Length; s++)
                {
                    if (string.IsNullOrEmpty(array[s]))
                    {
                        array[s] = "0";
                    }
                }

                for (var index = 1; index < array.Length; index++)
                {
                    BasesSalarialesEjecucion entity = new BasesSalarialesEjecucion();
                    if (preMappingAction != null)
                    {
                        preMappingAction(entity);
                    }

                    // The start month comes from whatever the pre-mapping callback stored in Mes.
                    // Column k maps to Mes + k - 1, so with a start month of 4, column 1 is month
                    // 4 and column 9 is month 12.
                    var month = entity.Mes + index - 1;

                    // With a start month of 4, a tenth amount column gives month 13, and the
                    // message asks for 12 - 4 + 1 = 9 columns.
                    if (month > 12)
                    {
                        throw new Exception($"El número de columnas debe ser {12 - entity.Mes + 1} ya que está cargando desde el mes {entity.Mes}");
                    }

                    entity.Mes = month;
                    // The factor comes from the row's position, never from a cell value.
                    entity.IdFactoresBasesEjecucionPresupuestal = factores[line - 1].IdFactoresBasesEjecucionPresupuestal;
                    entity.TipoIdentificacion = string.Empty;
                    entity.NumeroIdentificacion = string.Empty;
                    entity.NombresApellidos = string.Empty;
                    try
                    {
                        // Non-numeric text or overflow ends up as a format error. More than two
                        // decimals are rounded to even, and more than 13 integer digits is a size
                        // error. The messages name the month instead of a factor.
                        entity.Valor = Convert.ToDecimal(array[index]);

                        if (decimal.TryParse(entity.Valor.ToString(), out campoD))
                        {
                            //Tamaño del campo
                            var valor = new SqlDecimal(campoD);
                            if (valor.Scale > vEscala)
                            {
                                campoD = decimal.Round(campoD, vEscala);
                                entity.Valor = campoD;
                                valor = new SqlDecimal(campoD);
                            }

                            if (valor.Scale > vEscala || valor.Precision - valor.Scale > vPrecision)
                            {
                                throw new Exception("El campo correspondiente al mes " + entity.Mes
                                    + " no es un número válido en la fila " + line + ": " + "El tamaño del campo es inválido");
                            }
                        }
                        else
                        {
                            throw new Exception("El campo correspondiente al mes " + entity.Mes
                                + " no es un número válido en la fila " + line + ": " + "El formato del campo es inválido");
                        }
                    }
                    catch (Exception e)
                    {
                        // Matching the text keeps the size error thrown above separate; any other
                        // failure is reported as a format error for this month and row.
                        if (e.ToString().Contains("El tamaño del campo es inválido"))
                        {
                            throw new Exception("El campo correspondiente al mes " + entity.Mes
                                   + " no es un número válido en la fila " + line + ": " + "El tamaño del campo es inválido");
                        }
                        throw new Exception("El campo correspondiente al mes " + entity.Mes
                                + " no es un número válido en la fila " + line + ": " + "El formato del campo es inválido");
                    }

                    // The post-mapping callback sees the final month, factor and rounded amount.
                    if (postMappingAction != null)
                    {
                        postMappingAction(entity);
                    }

                    pAction(entity);
                }
                // The counter advances after the row, so a row holding only column 0 produces no
                // entities but still uses up a factor.
                line++;
            }, 0, 1, 0);
        }

        public List<BasesSalarialesEjecucion> ToList(Stream pStream)
        {
            var data = new List<BasesSalarialesEjecucion>();
            ForEach(pStream, x => data.Add(x));
            return data;
        }
    }
}
