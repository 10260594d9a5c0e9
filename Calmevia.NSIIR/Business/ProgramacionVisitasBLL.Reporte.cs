/*
 * Backs the visit report with two steps. One query gathers schedules with their advisor name and a
 * derived status. A second method writes a DataTable into a copy of the Excel template through
 * NPOI and returns the bytes with a file name stamped to the second. The template comes from the
 * provider's path or, when that is empty, from the defaultTemplatesDirectory app setting.
 * EscribirFila fills existing template rows and cells in place and creates them only when missing.
 */
using Calmevia.NSIIR.Utilities.Excel.ExcelIndividual;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    public partial class ProgramacionVisitasBLL
    {
        private const string PLANTILLAREPORTEVISITAS = "ReporteVisitas.xlsx";

        /// <summary>
        /// Visitas del reporte con su asesor y su estado; los filtros nulos no filtran. La regional es la del consolidado
        /// (la del nuevo referido o el departamento del inexacto de la UGPP).
        /// </summary>
        private List<VisitaReporte> GetConsultaVisitaReporte(int? pIdConsolidado, long? pIdUsuario, string pIdRegional, DateTime? pFecha, int? pAnio, int? pMes)
        {
            // Null filters and an empty regional disable their conditions. Unlike
            // ConsultarVisitasFiltro, pFecha is compared exactly, time included. The advisor join
            // is a left join, and the advisor code is used when the name is null.
            return (from p in uoW.ProgramacionVisitaRepository.FindBy(x =>
                        (pIdConsolidado == null || x.IdInformacionInexactoConsolidadoUGPP == pIdConsolidado)
                        && (pIdUsuario == null || x.IdAsesor == pIdUsuario)
                        && (pFecha == null || x.Fecha == pFecha)
                        && (pAnio == null || x.Fecha.Value.Year == pAnio)
                        && (pMes == null || x.Fecha.Value.Month == pMes)
                        && (string.IsNullOrEmpty(pIdRegional) || (x.InformacionInexactoConsolidadoUGPP.InformacionInexactosNuevoUGPP.CodigoRegional
                            ?? x.InformacionInexactoConsolidadoUGPP.InformacionInexactos.InformacionInexactosUGPP.CodigoDepartamento) == pIdRegional))
                    join a in uoW.AsesoresRepository.FindBy() on p.IdAsesor equals (long)a.IdAsesor into vAsesores
                    from a in vAsesores.DefaultIfEmpty()
                    select new VisitaReporte
                    {
                        // Status precedence: any visit with a cancellation type gives CANCELADA;
                        // otherwise any visit at all gives REALIZADA; otherwise a recorded server
                        // modification gives REPROGRAMADA; else PROGRAMADA. A schedule with one
                        // cancelled visit and one completed visit is therefore CANCELADA.
                        Fecha = p.Fecha,
                        Asesor = a.NombreAsesor ?? p.CodigoAsesor,
                        Estado = p.VisitaVerificacion.Any(v => v.IdTipoCancelacion != null) ? "CANCELADA"
                            : p.VisitaVerificacion.Any() ? "REALIZADA"
                            : p.FechaModificaServer != null || p.UsuarioModificaServer != null ? "REPROGRAMADA"
                            : "PROGRAMADA"
                    }).ToList();
        }

        /// <summary>Escribe la tabla en una copia de la plantilla, con el asesor o la regional y la fecha como título.</summary>
        private GeneraExcelListaIndividualOutput GenerarReporteRango(VisitasExcelProvider pProvider, DataTable pTabla, DateTime? pFecha)
        {
            // An explicit template path on the provider overrides the configured directory plus
            // the fixed file name.
            string vRuta = string.IsNullOrEmpty(pProvider.PathPlantilla)
                ? Path.Combine(ConfigurationManager.AppSettings["defaultTemplatesDirectory"], PLANTILLAREPORTEVISITAS)
                : pProvider.PathPlantilla;
            IWorkbook vLibro;
            // The file stream is closed once the workbook has read it. All edits go to the
            // in-memory workbook, so the template file itself is left unchanged.
            using (FileStream vPlantilla = File.OpenRead(vRuta))
            {
                vLibro = new XSSFWorkbook(vPlantilla);
            }

            ISheet vHoja = vLibro.GetSheetAt(0);
            // Row indexes are zero-based: the title goes in the second row, the date in the third,
            // the headers in the fifth and the data from the sixth. The template's first and
            // fourth rows are not touched.
            EscribirFila(vHoja, 1, pProvider.IsRegional ? "Regional" : "Asesor", pProvider.IsRegional ? pProvider.NombreRegional : pProvider.NombreAsesor);
            // When no date is given, today's date is printed.
            EscribirFila(vHoja, 2, "Fecha", (pFecha ?? DateTime.Now).ToString("yyyy-MM-dd"));
            EscribirFila(vHoja, 4, pTabla.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            for (int i = 0; i < pTabla.Rows.Count; i++)
            {
                EscribirFila(vHoja, 5 + i, pTabla.Rows[i].ItemArray);
            }

            using (MemoryStream vSalida = new MemoryStream())
            {
                vLibro.Write(vSalida);
                return new GeneraExcelListaIndividualOutput { NombreArchivo = string.Format("ReporteVisitas_{0:yyyyMMddHHmmss}.xlsx", DateTime.Now), Archivo = vSalida.ToArray() };
            }
        }

        /// <summary>
        /// Writes the values from column 0 onward. Only int values are stored as numbers.
        /// Everything else, including decimals and dates, is written as text through
        /// Convert.ToString, and null or DBNull becomes empty text.
        /// </summary>
        private static void EscribirFila(ISheet pHoja, int pFila, params object[] pValores)
        {
            IRow vFila = pHoja.GetRow(pFila) ?? pHoja.CreateRow(pFila);
            for (int i = 0; i < pValores.Length; i++)
            {
                ICell vCelda = vFila.GetCell(i) ?? vFila.CreateCell(i);
                if (pValores[i] is int)
                {
                    vCelda.SetCellValue((int)pValores[i]);
                }
                else
                {
                    vCelda.SetCellValue(Convert.ToString(pValores[i]));
                }
            }
        }
    }
}
