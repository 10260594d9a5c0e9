/*
 * Declares the report queries that ReportesRepository implements. Each takes a query object or a
 * regional code and returns a list of rows for one report. For TrasladosEmail, a null start date
 * means there is no lower bound.
 */
using System;
using System.Collections.Generic;
using Calmevia.NSIIR.Entity.Dtos.Reportes;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    public interface IReportesRepository
    {
        List<RRepCancelaciones> Cancelaciones(QRepCancelaciones pQ);

        List<RRepTiemposVisita> ReporteVisitas(QRepTiemposVisita pQ);

        List<RRepTraslados> TrasladosEmail(string pCodRegional, DateTime? pDesde);

        List<RRepReprogramaciones> Reprogramaciones(QRepReprogramaciones pQ);

        List<RRepLiquidaciones> Liquidaciones(QRepLiquidaciones pQ);

        List<RRepTiemposProgramacion> TiempoProgramacion(string pCodRegional);

        List<RRepEfectividad> ReporteEfectividad(QRepEfectividad pQ);

        List<RRepInterfazContable> InterfazContable(QRepInterfazContable pQ);
    }
}
