/*
 * Reads a NIT's rows from the PagosNSIR set of the context held by DorveniaContextHolder.
 */
using System.Collections.Generic;
using System.Linq;
using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    public class SeguimientoRepository : ISeguimientoRepository
    {
        /// <summary>Los pagos registrados de un NIT.</summary>
        public List<PagosNSIR> Pagos(string pNit)
        {
            // Exact NIT match, read without change tracking, ordered by year and then month.
            return DorveniaContextHolder.Instance.Context.PagosNSIR.AsNoTracking()
                .Where(x => x.NumeroIdentificacion == pNit)
                .OrderBy(x => x.Ano).ThenBy(x => x.Mes)
                .ToList();
        }
    }
}
