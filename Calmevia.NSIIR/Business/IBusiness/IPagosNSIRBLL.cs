/*
 * Declares PagosNSIR operations for an identification number: the available years as shorts, the
 * payments between two integer periods, and a bulk insert and a delete over a period range, both
 * reporting a bool.
 */
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.Utilities.Exceptions;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IPagosNSIRBLL
    {
        List<short> ConsultarAnios(String pNumeroIdentificacion);

        List<PagosNSIRDTO> ConsultarPagos(String pNumeroIdentificacion, Int32 pPeriodoInicial, Int32 pPeriodoFinal);

        Boolean InsertarPagos(List<PagosNSIR> pInformacion);

        Boolean BorrarPagos(String pNumeroIdentificacion, Int32 pPeriodoInicial, Int32 pPeriodoFinal);
    }
}
