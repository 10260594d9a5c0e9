/*
 * Reads a spreadsheet stream in which each row starts with an identification type, an
 * identification number and a full name, followed by one amount per factor. Each row is expanded
 * into one BasesSalarialesNomina per factor. ExcelUtils.ForEach hands over the rows as string
 * arrays. ForEach checks the width, maps and validates each amount, and sends every entity to the
 * caller's action. ToList gathers them into a list. Callbacks given to the constructor run on each
 * new entity, before its fields are filled and after its amount is validated.
 */
using Calmevia.NSIIR.Entity.Entities;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
namespace Calmevia.NSIIR.Utilities.Archivos
{
    public class ArchivoNomina : IArchivo<BasesSalarialesNomina>
    {
        /// <summary>
        /// Column order of the amounts: the factor at index i reads column i + 3, and the count of
        /// factors decides how wide every row must be.
        /// </summary>
        private readonly List<FactoresBasesSalarialesNomina> factores;

        private readonly Action<BasesSalarialesNomina> preMappingAction;

        private readonly Action<BasesSalarialesNomina> postMappingAction;

        public ArchivoNomina(List<FactoresBasesSalarialesNomina> factores, Action<BasesSalarialesNomina> preMappingAction = null, Action<BasesSalarialesNomina> postMappingAction = null)
        {
            this.factores = factores;
            this.preMappingAction = preMappingAction;
            this.postMappingAction = postMappingAction;
        }

        public void PostMapping(BasesSalarialesNomina pEntity)
        {
            postMappingAction?.Invoke(pEntity);
        }

        public void PreMapping(BasesSalarialesNomina pEntity)
        {
            preMappingAction?.Invoke(pEntity);
        }

        public void ForEach(Stream stream, Action<BasesSalarialesNomina> pAction)
        {
            // campoD lives across all rows and only carries the current cell's parsed value; the
            // amount may have at most 13 integer digits and 2 decimals.
            decimal campoD = 0;
            var line = 1;
            var vPrecision = 13;
            var vEscala = 2;
            ExcelUtils.ForEach(stream, delegate (string[] array)
            {
                var s = 3;

                // Three identity cells plus one per factor are required, so 5 factors mean 8
                // cells; a row of any other width aborts the read.
                if (array.Count() != factores.Count + 3)
                {
                    throw new Exception(string.Format("La cantidad de campos de la línea {0} no es la esperada: {1}", array.Count(), factores.Count + 3));
                }

                // Incremented before mapping, so the first row read appears as row 2 in messages.
                line++;

                foreach (var entity in factores)
                {
                    var item = new BasesSalarialesNomina();
                    // Runs before the identity and factor fields are assigned, which overwrite
                    // anything the callback put in them.
                    if (preMappingAction != null)
                    {
                        preMappingAction(item);
                    }

                    item.TipoIdentificacion = array[0];
                    item.NumeroIdentificacion = array[1];
                    item.NombresApellidos = array[2];
                    item.IdFactoresBasesSalarialesNomina = entity.IdFactoresBasesSalarialesNomina;
                    try
                    {
                        // Text that is empty or not a number throws here and is reported below as
                        // a format error; a null cell becomes 0. Then s advances to the next
                        // factor's column.
                        item.Valor = Convert.ToDecimal(array[s++]);

                        if (decimal.TryParse(item.Valor.ToString(), out campoD))
                        {
                            //Tamaño del campo
                            var valor = new SqlDecimal(campoD);
                            // Rounding to two decimals uses the to-even rule: 2.345 becomes 2.34,
                            // and the rounded amount is stored back into Valor.
                            if (valor.Scale > vEscala)
                            {
                                campoD = decimal.Round(campoD, vEscala);
                                item.Valor = campoD;
                                valor = new SqlDecimal(campoD);
                            }

                            // Integer digits are precision minus scale, so 99999999999999 (14
                            // digits) fails as too large.
                            if (valor.Scale > vEscala || valor.Precision - valor.Scale > vPrecision)
                            {
                                throw new Exception("El campo correspondiente al factor " + entity.Nombre
                                    + " no es un número válido en la fila " + line + ": " + "El tamaño del campo es inválido");
                            }
                        }
                        else
                        {
                            throw new Exception("El campo correspondiente al factor " + entity.Nombre
                                + " no es un número válido en la fila " + line + ": " + "El formato del campo es inválido");
                        }
                    }
                    catch (Exception e)
                    {
                        // This catch also receives the size error thrown above, so that text is
                        // checked to keep it; all other failures, overflow included, are reported
                        // as format errors.
                        if (e.ToString().Contains("El tamaño del campo es inválido"))
                        {
                            throw new Exception("El campo correspondiente al factor " + entity.Nombre
                                   + " no es un número válido en la fila " + line + ": " + "El tamaño del campo es inválido");
                        }
                        throw new Exception("El campo correspondiente al factor " + entity.Nombre
                               + " no es un número válido en la fila " + line + ": " + "El formato del campo es inválido");
                    }

                    if (postMappingAction != null)
                    {
                        postMappingAction(item);
                    }

                    // Each factor is delivered separately, so one row reaches pAction once per
                    // factor.
                    pAction(item);
                }
            }, 0, 1, 0);
        }

        public List<BasesSalarialesNomina> ToList(Stream pStream)
        {
            var item = new List<BasesSalarialesNomina>();
            ForEach(pStream, x => item.Add(x));
            return item;
        }
    }
}
