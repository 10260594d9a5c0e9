using System;
using System.Collections.Generic;
using System.Linq;
using Calmevia.NSIIR.Entity.Dtos.Reportes;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    public class ReportesRepository : IReportesRepository
    {
        private static Context Contexto
        {
            get { return DorveniaContextHolder.Instance.Context; }
        }

        //RF_036
        public List<RRepCancelaciones> Cancelaciones(QRepCancelaciones pQ)
        {
            throw new NotImplementedException();
        }

        //RF_037
        public List<RRepTiemposVisita> ReporteVisitas(QRepTiemposVisita pQ)
        {
            throw new NotImplementedException();
        }

        //RF_038: los traslados hacia la regional desde la fecha dada
        public List<RRepTraslados> TrasladosEmail(string pCodRegional, DateTime? pDesde)
        {
            var vDesde = pDesde ?? DateTime.MinValue;
            return Contexto.Traslado.AsNoTracking()
                .Where(x => x.CodigoRegional == pCodRegional && x.Fecha >= vDesde)
                .OrderBy(x => x.Fecha)
                .Select(x => new RRepTraslados
                {
                    RazonSocialDocumento = x.RazonSocialDocumento,
                    RazonSocialNombre = x.RazonSocialNombre,
                    FechaTraslado = x.Fecha,
                    RegionalOrigen = x.CodigoRegionalOrigen,
                    RegionalDestino = x.CodigoRegional,
                    Autorizado = x.Autorizado
                }).ToList();
        }

        //RF_040
        public List<RRepReprogramaciones> Reprogramaciones(QRepReprogramaciones pQ)
        {
            throw new NotImplementedException();
        }

        //RF_041
        public List<RRepLiquidaciones> Liquidaciones(QRepLiquidaciones pQ)
        {
            throw new NotImplementedException();
        }

        //RF_042
        public List<RRepTiemposProgramacion> TiempoProgramacion(string pCodRegional)
        {
            throw new NotImplementedException();
        }

        //RF_043
        public List<RRepEfectividad> ReporteEfectividad(QRepEfectividad pQ)
        {
            throw new NotImplementedException();
        }

        //RF_044
        public List<RRepInterfazContable> InterfazContable(QRepInterfazContable pQ)
        {
            throw new NotImplementedException();
        }
    }
}
