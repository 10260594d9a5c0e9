/*
 * Manages monthly salary-base balance data for one verification visit. Guardar stores raw
 * BasesSalarialesBalance rows, and Aprobar marks chosen rows as reviewed and sums them per factor
 * into FactorMesBalance totals. Aprobar clears every review flag for the visit and month, sets the
 * flag again for the chosen factor ids, and then replaces that month's totals with fresh sums.
 * DeleteDatosVisita removes both the raw rows and the totals for one month, and GetIngresar reads
 * totals across a range of year-months.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Calmevia.NSIIR.Utilities;
using log4net;

namespace Calmevia.NSIIR.Business
{
    public class FactoresBalanceBLL : IFactoresBalanceBLL
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(FactoresBalanceBLL));
        private readonly UnitOfWork.UnitOfWork uoW;

        /// <summary>
        /// constructor para BLL
        /// </summary>
        /// <param name="pUoW">objeto base de todos los constructores de BLL que define la conexion a la bd</param>
        public FactoresBalanceBLL(UnitOfWork.UnitOfWork pUoW)
        {
            this.uoW = pUoW;
        }

        public int Aprobar(List<string> pCols, int pIdVisita, int pAnio, int pMes)
        {
            // A null list is treated as empty: flags are cleared, nothing is re-approved, the
            // month's totals are still deleted, and 0 is returned.
            if (pCols == null)
            {
                pCols = new List<string>();
            }
            // The first 7 characters of each entry are skipped and the rest is parsed as the
            // factor id. A string shorter than 7 characters makes Substring throw, and a
            // non-numeric tail makes Convert.ToInt32 throw. The projection is deferred, so parsing
            // happens when the query below enumerates it.
            var numericIds = pCols.Select(x => x.Substring(7)).Select(x => Convert.ToInt32(x));

            // Every row of the visit and month is reset to not reviewed first, so factor ids left
            // out of pCols lose any earlier approval.
            var l = uoW.BasesSalarialesBalanceRepository.FindBy().Where(x => x.IdVisitaVerificacion == pIdVisita).Where(x => x.Anio == pAnio && x.Mes == pMes).ToList();
            l.ForEach(x => x.Revisado = false);
            uoW.BasesSalarialesBalanceRepository.UpdateList(l);

            var list = uoW.BasesSalarialesBalanceRepository.FindBy().Where(x => numericIds.Contains(x.IdFactoresBasesSalarialesBalance)).Where(x => x.IdVisitaVerificacion == pIdVisita).Where(x => x.Anio == pAnio && x.Mes == pMes).ToList();
            list.ForEach(x => x.Revisado = true);
            uoW.BasesSalarialesBalanceRepository.UpdateList(list);

            // The month's totals are deleted before the empty check, so approving no columns
            // leaves the month with no FactorMesBalance rows.
            uoW.FactorMesBalanceRepository.Delete(x => x.Anio == pAnio && x.Mes == pMes && x.IdVisitaVerificacion == pIdVisita);

            if (list.Count < 1)
            {
                return list.Count;
            }
            // The filters above give every row in list the same visit, year and month. The first
            // row therefore supplies those values and the creating user for every total.
            var sample = list[0];
            // Values are grouped by factor id and summed, and each total is dated the first day of
            // the month. Two rows for factor 5 with 10.5 and 4.5 give one total of 15.0.
            var g = list.GroupBy(x => x.IdFactoresBasesSalarialesBalance, x => x.Valor);
            var query = new List<FactorMesBalance>();
            foreach (var group in g)
            {
                query.Add(new FactorMesBalance { Anio = sample.Anio, Mes = sample.Mes, Fecha = new System.DateTime(sample.Anio, sample.Mes, 1), Cargado = true, FechaCreaServer = System.DateTime.Now, IdVisitaVerificacion = sample.IdVisitaVerificacion, IdFactoresBasesSalarialesBalance = group.Key, UsuarioCreaServer = sample.UsuarioCreaServer, Valor = group.Aggregate<decimal, decimal>(0, (acc, x) => acc + x) });
            }
            uoW.FactorMesBalanceRepository.CreateList(query);
            // The result counts approved raw rows, not the totals created.
            return list.Count;
        }

        public bool DeleteDatosVisita(int pIdVisitaVerificacion, int pAnio, int pMes)
        {
            // Raw rows are deleted first; the result reflects only the deletion of the month's
            // totals.
            uoW.BasesSalarialesBalanceRepository.Delete(x => x.IdVisitaVerificacion == pIdVisitaVerificacion && x.Anio == pAnio && x.Mes == pMes);
            return uoW.FactorMesBalanceRepository.Delete(x => x.IdVisitaVerificacion == pIdVisitaVerificacion && x.Anio == pAnio && x.Mes == pMes);
        }

        public int Guardar(List<BasesSalarialesBalance> pList)
        {
            // An empty list returns 0 without touching the repository.
            if (pList.Count == 0)
            {
                return 0;
            }

            uoW.BasesSalarialesBalanceRepository.CreateList(pList);
            return pList.Count;
        }

        public List<BasesSalarialesBalance> GetResultados(int pIdVisita, int pAnio, int pMes)
        {
            return uoW.BasesSalarialesBalanceRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita).Where(x => x.Anio == pAnio).Where(x => x.Mes == pMes).ToList();
        }

        public List<FactorMesBalance> GetIngresar(int pIdVisita, int pAnioI, int pMesI, int pAnioF, int pMesF)
        {
            // Year and month are folded into one number, year*100+month, so the range compares in
            // calendar order. March 2023 becomes 202303 and falls inside 202212..202306, with both
            // ends inclusive.
            return uoW.FactorMesBalanceRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita).Where(x => x.Anio * 100 + x.Mes >= pAnioI * 100 + pMesI && x.Anio * 100 + x.Mes <= pAnioF * 100 + pMesF).ToList();
        }

        public List<FactoresBasesSalarialesBalance> GetFactores()
        {
            return uoW.FactoresBasesSalarialesBalanceRepository.FindBy().ToList();
        }

        /// <summary>
        /// salva una resumen de los datos
        /// </summary>
        /// <param name="pList"></param>
        /// <returns></returns>
        public bool GuardarTotales(List<FactorMesBalance> pList)
        {
            // Totals whose Valor is zero are dropped before saving, and the result is whatever
            // CreateList reports.
            return uoW.FactorMesBalanceRepository.CreateList(pList.Where(x => x.Valor != 0).ToList());
        }
    }
}
