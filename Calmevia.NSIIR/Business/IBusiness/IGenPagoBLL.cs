/*
 * Declares one payment query returning PagosNSIRDTO items for an identification number between two
 * integer periods.
 */
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IGenPagoBLL
    {
        List<PagosNSIRDTO> ConsultarPagos(string pNumeroIdentificacion, int pPeriodoInicial, int pPeriodoFinal);
    }
}
