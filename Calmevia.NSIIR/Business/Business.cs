using Calmevia.NSIIR.Utilities.Excel.ExcelIndividual;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    /// <summary>
    /// Cálculos comunes de los BLL. Se llama Business porque dentro del espacio de nombres Calmevia.NSIIR.Business
    /// ese nombre lo usan los llamadores (ProgramacionVisitasBLL.GenerarReporteVisitas).
    /// </summary>
    public static class Business
    {
        /// <summary>Cantidad de visitas por estado, por día o por asesor, y el total.</summary>
        public static DataTable ConsultarDatosEstadisticas(List<VisitaReporte> pVisitas, TipoGraficoEnum pTipoGrafico)
        {
            // The grouping key depends on the chart type. Dates use yyyy-MM-dd so that text order
            // is also date order.
            Func<VisitaReporte, string> vGrupo = pTipoGrafico == TipoGraficoEnum.PorDia ? v => v.Fecha?.ToString("yyyy-MM-dd")
                : pTipoGrafico == TipoGraficoEnum.PorAsesor ? v => v.Asesor
                : (Func<VisitaReporte, string>)(v => v.Estado);
            // Visits with a null key are counted under the empty string.
            Dictionary<string, int> vConteo = pVisitas.GroupBy(v => vGrupo(v) ?? string.Empty).OrderBy(g => g.Key).ToDictionary(g => g.Key, g => g.Count());
            // For PorEstado, every state in ESTADOS gets a row even with zero visits, followed by
            // any other states found. Union removes duplicates.
            IEnumerable<string> vGrupos = pTipoGrafico == TipoGraficoEnum.PorEstado ? VisitaReporte.ESTADOS.Union(vConteo.Keys) : vConteo.Keys;

            DataTable vTabla = new DataTable("Estadisticas");
            // The column takes the enum name without "Por", so PorAsesor gives "Asesor".
            vTabla.Columns.Add(pTipoGrafico.ToString().Replace("Por", string.Empty), typeof(string));
            vTabla.Columns.Add("Cantidad", typeof(int));
            foreach (string vNombre in vGrupos)
            {
                vTabla.Rows.Add(vNombre, vConteo.ContainsKey(vNombre) ? vConteo[vNombre] : 0);
            }
            // The TOTAL row is always last and counts every visit, including those with an empty
            // key.
            vTabla.Rows.Add("TOTAL", pVisitas.Count);
            return vTabla;
        }
    }
}
