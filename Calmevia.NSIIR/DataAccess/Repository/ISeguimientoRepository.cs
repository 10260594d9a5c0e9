/*
 * Declares the lookup of the recorded payments for one NIT.
 */
using System.Collections.Generic;
using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    public interface ISeguimientoRepository
    {
        List<PagosNSIR> Pagos(string pNit);
    }
}
