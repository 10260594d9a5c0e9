/*
 * Declares the same shape of operations over BasesSalarialesEjecucion rows and
 * FactoresBasesEjecucionPresupuestal definitions. Unlike the balance and payroll contracts,
 * Aprobar takes only the chosen columns and the visit id, with no year or month, while deletion
 * and result reads still take both.
 */
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Utilities;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System;
using log4net;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IFactoresEjecucionBLL
    {
        int Aprobar(List<string> pCols, int pIdVisita);

        bool DeleteDatosVisita(int pIdVisitaVerificacion, int pAnio, int pMes);

        int Guardar(List<BasesSalarialesEjecucion> pList);

        List<BasesSalarialesEjecucion> GetResultados(int pIdVisita, int pAnio, int pMes);

        List<FactorMesEjecucion> GetIngresar(int pIdVisita, int pAnioI, int pMesI, int pAnioF, int pMesF);

        List<FactoresBasesEjecucionPresupuestal> GetFactores();

        bool GuardarTotales(List<FactorMesEjecucion> pList);
    }
}
