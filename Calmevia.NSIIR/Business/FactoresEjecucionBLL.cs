/*
 * Handles monthly budget-execution salary-base data for one verification visit. Guardar stores raw
 * BasesSalarialesEjecucion rows, and Aprobar approves them by year and month and sums them per
 * factor into FactorMesEjecucion totals. Aprobar first clears the review flag on every row of the
 * visit, then for each chosen month flags its rows and rebuilds that month's totals. Here approval
 * selects whole months rather than factor ids.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Utilities;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    public class FactoresEjecucionBLL : IFactoresEjecucionBLL
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(FactoresEjecucionBLL));
        private readonly UnitOfWork.UnitOfWork uoW;

        /// <summary>
        /// constructor para BLL
        /// </summary>
        /// <param name="pUoW">objeto base de todos los constructores de BLL que define la conexion a la bd</param>
        public FactoresEjecucionBLL(UnitOfWork.UnitOfWork pUoW)
        {
            this.uoW = pUoW;
        }

        public int Aprobar(List<string> pCols, int pIdVisita)
        {
            // Each entry is split on '_' and its first two parts are read as year and month, so
            // "2023_7" gives 2023 and 7 and any further parts are ignored. A null pCols throws
            // here. An entry with fewer than two parts throws when the foreach enumerates it.
            var ids = pCols.Select(x => x.Split('_')).Select(x => new int[] { Convert.ToInt32(x[0]), Convert.ToInt32(x[1]) });

            // Flags are cleared for every month of the visit, so months not listed in pCols lose
            // any earlier approval while their existing totals stay in place.
            var l = uoW.BasesSalarialesEjecucionRepository.FindBy().Where(x => x.IdVisitaVerificacion == pIdVisita).ToList();
            l.ForEach(x => x.Revisado = false);
            uoW.BasesSalarialesEjecucionRepository.UpdateList(l);

            foreach (var pair in ids)
            {
                int ano = pair[0];
                int mes = pair[1];
                var list = uoW.BasesSalarialesEjecucionRepository.FindBy().Where(x => x.IdVisitaVerificacion == pIdVisita).Where(x => x.Anio == ano && x.Mes == mes).ToList();
                list.ForEach(x => x.Revisado = true);
                uoW.BasesSalarialesEjecucionRepository.UpdateList(list);

                // list[0] throws if a listed month has no rows for the visit. Otherwise that first
                // row supplies the visit, year, month and creating user for the new totals.
                var sample = list[0];
                // The month's existing totals are removed before the new sums are added, so
                // approving a month twice still leaves one set of totals.
                uoW.FactorMesEjecucionRepository.Delete(x => x.Anio == sample.Anio && x.Mes == sample.Mes && x.IdVisitaVerificacion == sample.IdVisitaVerificacion);

                // Values are grouped by factor id and summed, dated the first day of the month.
                // Values 100 and 250 for one factor give a total of 350.
                var g = list.GroupBy(x => x.IdFactoresBasesEjecucionPresupuestal, x => x.Valor);
                var query = new List<FactorMesEjecucion>();
                foreach (var group in g)
                {
                    query.Add(new FactorMesEjecucion { Anio = sample.Anio, Mes = sample.Mes, Fecha = new DateTime(sample.Anio, sample.Mes, 1), Cargado = true, FechaCreaServer = System.DateTime.Now, IdVisitaVerificacion = sample.IdVisitaVerificacion, IdFactoresBasesEjecucionPresupuestal = group.Key, UsuarioCreaServer = sample.UsuarioCreaServer, Valor = group.Aggregate<decimal, decimal>(0, (acc, x) => acc + x) });
                }
                uoW.FactorMesEjecucionRepository.CreateList(query);
            }

            // Returns 1 once every listed month is processed, however many rows were flagged.
            return 1;
        }

        public bool DeleteDatosVisita(int pIdVisitaVerificacion, int pAnio, int pMes)
        {
            // Raw rows are deleted first; the result reflects only the deletion of the month's
            // totals.
            uoW.BasesSalarialesEjecucionRepository.Delete(x => x.IdVisitaVerificacion == pIdVisitaVerificacion && x.Anio == pAnio && x.Mes == pMes);
            return uoW.FactorMesEjecucionRepository.Delete(x => x.IdVisitaVerificacion == pIdVisitaVerificacion && x.Anio == pAnio && x.Mes == pMes);
        }

        public int Guardar(List<BasesSalarialesEjecucion> pList)
        {
            // An empty list returns 0 without touching the repository.
            if (pList.Count == 0)
            {
                return 0;
            }

            uoW.BasesSalarialesEjecucionRepository.CreateList(pList);
            return pList.Count;
        }

        public List<BasesSalarialesEjecucion> GetResultados(int pIdVisita, int pAnio, int pMes)
        {
            // pMes is not part of the filter, so every month of pAnio for the visit is returned.
            return uoW.BasesSalarialesEjecucionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita).Where(x => x.Anio == pAnio).ToList();
        }

        public List<FactorMesEjecucion> GetIngresar(int pIdVisita, int pAnioI, int pMesI, int pAnioF, int pMesF)
        {
            // Year and month are compared as year*100+month, so June 2022 (202206) lies between
            // 202201 and 202212, with both ends inclusive.
            return uoW.FactorMesEjecucionRepository.FindBy(x => x.IdVisitaVerificacion == pIdVisita).Where(x => x.Anio * 100 + x.Mes >= pAnioI * 100 + pMesI && x.Anio * 100 + x.Mes <= pAnioF * 100 + pMesF).ToList();
        }

        public List<FactoresBasesEjecucionPresupuestal> GetFactores()
        {
            return uoW.FactoresBasesSalarialesEjecucionPresupuestalRepository
                .FindBy().ToList();
        }

        /// <summary>
        /// salva un resumen de los datos
        /// </summary>
        /// <param name="pList"></param>
        /// <returns></returns>
        public bool GuardarTotales(List<FactorMesEjecucion> pList)
        {
            // Totals whose Valor is zero are skipped before saving, and the result is whatever
            // CreateList reports.
            return uoW.FactorMesEjecucionRepository.CreateList(pList.Where(x => x.Valor != 0).ToList());
        }
    }
}
