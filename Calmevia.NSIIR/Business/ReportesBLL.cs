/*
 * Serves report queries by passing each query to the report repository held by the shared unit of
 * work and returning the result list. Only the cancellation and visit-time reports change the
 * query first. They require a start date and move the end date one day past the requested date, or
 * past today when none is given. The other reports pass their arguments through unchanged.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Dtos.Reportes;
using System;
using System.Collections.Generic;

namespace Calmevia.NSIIR.Business
{
    public class ReportesBLL : IReportesBLL
    {

        private UnitOfWork.UnitOfWork uoW;

        public ReportesBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            this.uoW = pUnitOfWork;
        }

        //RF_036
        public List<RRepCancelaciones> Cancelaciones(QRepCancelaciones pQ)
        {
            // Reading Value throws InvalidOperationException when FechaInicial has no value, so a
            // start date is required.
            var vH = pQ.FechaInicial.Value;
            var vHasta = pQ.FechaFinal ?? DateTime.Today;
            // Example: an end date of day 10 at midnight becomes day 11 at midnight, so the bound
            // lies past every time on day 10.
            vHasta = vHasta.AddDays(1);
            // Overwrites the caller's query object, so passing the same object again shifts the
            // end date by a further day.
            pQ.FechaFinal = vHasta;
            return uoW.ReportesRepository.Cancelaciones(pQ);
        }

        //RF_037
        public List<RRepTiemposVisita> ReporteVisitas(QRepTiemposVisita pQ)
        {
            var vH = pQ.FechaInicial.Value;
            // Same handling as for cancellations: a missing end date means today, then one day is
            // added.
            var vHasta = pQ.FechaFinal ?? DateTime.Today;
            vHasta = vHasta.AddDays(1);
            pQ.FechaFinal = vHasta;
            return uoW.ReportesRepository.ReporteVisitas(pQ);
        }

        //RF_038
        public List<RRepTraslados> TrasladosEmail(string pCodRegional, DateTime? pDesde=null)
        {
            // pDesde defaults to null and is forwarded as is.
            return uoW.ReportesRepository.TrasladosEmail(pCodRegional, pDesde);
        }

        //RF_040
        public List<RRepReprogramaciones> Reprogramaciones(QRepReprogramaciones pQ)
        {
            return uoW.ReportesRepository.Reprogramaciones(pQ);
        }

        //RF_041
        public List<RRepLiquidaciones> Liquidaciones(QRepLiquidaciones pQ)
        {
            return uoW.ReportesRepository.Liquidaciones(pQ);
        }

        //RF_042
        public List<RRepTiemposProgramacion> TiempoProgramacion(string pCodRegional) {
            return uoW.ReportesRepository.TiempoProgramacion(pCodRegional);
        }

        //RF_043
        public List<RRepEfectividad> ReporteEfectividad(QRepEfectividad pQEfec)
        {
            return uoW.ReportesRepository.ReporteEfectividad(pQEfec);
        }

        //RF_044
        public List<RRepInterfazContable> InterfazContable(QRepInterfazContable pQ)
        {
            return uoW.ReportesRepository.InterfazContable(pQ);
        }
    }
}
