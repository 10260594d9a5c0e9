/*
 * Declares BasesSalarialesNomina operations with the same members as the balance contract, except
 * that Aprobar and GetResultados also take a bool pExonerado and a decimal pSmmlv. Every caller of
 * those two methods must supply both values, which the balance and execution versions do not take.
 */
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Linq;
using System;
using log4net;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IFactoresNominaBLL
    {
        int Aprobar(List<string> pCols, int pIdVisita, int pAnio, int pMes, bool pExonerado, decimal pSmmlv);

        bool DeleteDatosVisita(int pIdVisitaVerificacion, int pAnio, int pMes);

        int Guardar(List<BasesSalarialesNomina> pList);

        List<BasesSalarialesNomina> GetResultados(int pIdVisita, int pAnio, int pMes, bool pExonerado, decimal pSmmlv);

        List<FactorMesNomina> GetIngresar(int pIdVisita, int pAnioI, int pMesI, int pAnioF, int pMesF);

        List<FactoresBasesSalarialesNomina> GetFactores();

        bool GuardarTotales(List<FactorMesNomina> pList);
    }
}
