/*
 * Looks up payment records for one identification number within a period range and maps them to
 * PagosNSIRDTO objects. The constructor reads four parameter values by name once; ConsultarPagos
 * then uses two of them as accepted concept codes and the other two as labels written into each
 * result.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    public class GenPagoBLL : IGenPagoBLL
    {
        private UnitOfWork.UnitOfWork uoW;
        private ParametricasBLL vParams;
        private string vAporteCorriente;
        private string vDevolucionAporteCorriente;
        private string vPagoAporteCorriente;
        private string vPagoDevolucionAporteCorriente;

        public GenPagoBLL(UnitOfWork.UnitOfWork unitOfWork)
        {
            uoW = unitOfWork;
            vParams = new ParametricasBLL(uoW);
            // The first two values are the concept codes that ConsultarPagos accepts. The last two
            // are its labels, with the devolución label going to every row whose code is not the
            // aporte one.
            vAporteCorriente = vParams.GetVariable("APO").ValorVariable;
            vDevolucionAporteCorriente = vParams.GetVariable("DVA").ValorVariable;
            vPagoAporteCorriente = vParams.GetVariable("PAGO APORTE CORRIENTE").ValorVariable;
            vPagoDevolucionAporteCorriente = vParams.GetVariable("DEVOLUCION APORTE CORRIENTE").ValorVariable;

        }

        public List<PagosNSIRDTO> ConsultarPagos(string pNumeroIdentificacion, int pPeriodoInicial, int pPeriodoFinal)
        {
            // Periods are compared as text, which orders like numbers only when both sides have
            // the same digit count, as in the year-then-month form that the Ano and Mes parsing
            // expects. Rows without a region are excluded, and an empty region becomes "0". The
            // mapping runs in memory after ToList.
            return uoW.GenPagoRepository.
                FindBy(null).
                Where(a => (a.CONPAG == vAporteCorriente ||
                             a.CONPAG == vDevolucionAporteCorriente) &&
                             a.NIT == pNumeroIdentificacion &&
                             String.Compare(a.PERINIPAG, pPeriodoInicial.ToString()) >= 0 &&
                             String.Compare(a.PERINIPAG, pPeriodoFinal.ToString()) <= 0 &&
                             a.CODREG != null).
                ToList().
                Select(a => new PagosNSIRDTO
                {
                    IdRegional = string.IsNullOrEmpty(a.CODREG) ? "0" : a.CODREG,
                    NumeroIdentificacion = a.NIT.ToString(),
                    Periodo = a.PERINIPAG,
                    Ano = short.Parse(a.PERINIPAG.Substring(0, 4)),
                    Mes = byte.Parse(a.PERINIPAG.Substring(4, 2)),
                    ConceptoPago = a.CONPAG == vAporteCorriente ? vPagoAporteCorriente : vPagoDevolucionAporteCorriente,
                    FechaPago = a.FECPAG,
                    ValorPagado = a.VALPAG,
                    NoPlanilla = a.NUMPAG
                }).ToList();
        }
    }
}
