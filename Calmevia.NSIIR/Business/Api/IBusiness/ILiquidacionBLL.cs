/*
 * Declares the liquidation operations of a verification visit, nearly all keyed by
 * pIdVisitaVerificacion. They read, calculate and partially update a liquidation, suggest dates,
 * and return the per-month balance, payroll and execution factors. They also move named files in
 * and out, load, save and read templates, produce act and IBC report bytes, and list payments by
 * NIT. CalcularLiquidacion needs a date range, the user, a Ley 1429 flag and the coordinator's
 * name, position and document number.
 */
using CALMEVIA.Utilities;
using Calmevia.NSIIR.Entity.Dtos;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System;

namespace Calmevia.NSIIR.Business.Api.IBusiness
{
    public interface ILiquidacionBLL
    {
        LiquidacionDTO GetLiquidacion(int pIdVisitaVerificacion);

        int CalcularLiquidacion(int pIdVisitaVerificacion, DateTime pDesde, DateTime pHasta, Usuario pUsuario, bool pLey1429, string coordinadorNombre, string coordinadorCargo, string coordinadorNumeroDocumento);

        int UpdateDatosLiquidacion(Liquidacion pLiquidacion, string[] pProps);

        DateTime?[] FechasSugeridasLiquidacion(int pIdVisitaVerificacion);

        List<FactorMesBalance> Balance(int pIdVisitaVerificacion);

        List<FactorMesNomina> Nomina(int pIdVisitaVerificacion);

        List<FactorMesEjecucion> Ejecucion(int pIdVisitaVerificacion);

        byte[] DescargarArchivo(int pIdVisitaVerificacion, string pNombre);

        string SubirArchivo(int pIdVisitaVerificacion, string pNombre, byte[] pContenido);

        PlantillasConfig LoadPlantillasConfig();

        PlantillasConfig SavePlantillasConfig(PlantillasConfig pConfig);

        string ContenidoPlantilla(string pPlantilla);

        byte[] Acta(int pIdVisitaVerificacion, string pPlantilla);

        byte[] ReporteIbc(int pIdVisitaVerificacion);

        List<PagosNSIR> Pagos(string pNit);
    }
}
