/*
 * Declares the reporting operations. Most of them take a query object prefixed Q and return a list
 * of result rows prefixed R. TrasladosEmail and TiempoProgramacion take a regional code instead,
 * and TrasladosEmail's start date defaults to null.
 */
using Calmevia.NSIIR.Entity.Dtos.Reportes;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity;
using System.Collections.Generic;
using System;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IReportesBLL
    {
        List<RRepCancelaciones> Cancelaciones(QRepCancelaciones pQ);

        List<RRepTiemposVisita> ReporteVisitas(QRepTiemposVisita pQ);

        List<RRepTraslados> TrasladosEmail(string pCodRegional, DateTime? pDesde=null);

        List<RRepReprogramaciones> Reprogramaciones(QRepReprogramaciones pQ);

        List<RRepLiquidaciones> Liquidaciones(QRepLiquidaciones pQ);

        List<RRepTiemposProgramacion> TiempoProgramacion(string pCodRegional);

        List<RRepEfectividad> ReporteEfectividad(QRepEfectividad pQEfec);

        List<RRepInterfazContable> InterfazContable(QRepInterfazContable pQ);
    }
}
