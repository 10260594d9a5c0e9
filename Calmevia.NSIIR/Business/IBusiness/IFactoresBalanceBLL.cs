/*
 * Declares operations on BasesSalarialesBalance data of a verification visit. They save rows and
 * per-month totals, read results, delete data and approve chosen columns for one year and month,
 * read per-month factors between a start and an end year-month, and list the factor definitions.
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
    public interface IFactoresBalanceBLL
    {
        int Aprobar(List<string> pCols, int pIdVisita, int pAnio, int pMes);

        bool DeleteDatosVisita(int pIdVisitaVerificacion, int pAnio, int pMes);

        int Guardar(List<BasesSalarialesBalance> pList);

        List<BasesSalarialesBalance> GetResultados(int pIdVisita, int pAnio, int pMes);

        List<FactorMesBalance> GetIngresar(int pIdVisita, int pAnioI, int pMesI, int pAnioF, int pMesF);

        List<FactoresBasesSalarialesBalance> GetFactores();

        bool GuardarTotales(List<FactorMesBalance> pList);
    }
}
