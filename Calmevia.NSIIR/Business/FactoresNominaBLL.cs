/*
 * Approves uploaded salary base rows for one verification visit and month, and keeps the
 * per-factor monthly totals in step with that approval. Aprobar turns the selected grid columns
 * into factor ids, resets and re-marks the Revisado flag, then rebuilds the FactorMesNomina
 * totals. GetResultados reads the same rows through the same exonerated filter and integral-salary
 * scaling. In both paths the threshold is tested before scaling, so it sees unscaled values. Other
 * methods create upload rows, delete a visit month, read totals over a period range and list
 * factors.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    /// <summary>
    /// Clase con reglas de negocio para los factores de nomina
    /// </summary>
    public class FactoresNominaBLL : IFactoresNominaBLL
    {
        #region logger

        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(FactoresNominaBLL));

        #endregion logger

        /// <summary>
        /// Unit of work
        /// </summary>
        private readonly UnitOfWork.UnitOfWork uoW;

        /// <summary>
        /// Constructor de la clase FactoresNominaBLL
        /// </summary>
        public FactoresNominaBLL(UnitOfWork.UnitOfWork pUoW)
        {
            uoW = pUoW;
        }

        /// <summary>
        /// Aprobar las bases salariales ingresadas
        /// </summary>
        /// <param name="pCols">Columnas seleccionadas en el grid</param>
        public int Aprobar(List<string> pCols, int pIdVisita, int pAnio, int pMes, bool pExonerado, decimal pSmmlv)
        {
            if (pCols == null)
                pCols = new List<string>();
           
            // Each column name loses its first seven characters and the rest is parsed as a factor
            // id, e.g. "abcdefg12" gives 12. A name of seven characters or fewer, or a non-numeric
            // rest, throws. The query is lazy, so parsing happens when the id filter below runs.
            IEnumerable<int> numericIds = pCols.Select(x => x.Substring(7)).Select(x => Convert.ToInt32(x));
            List<BasesSalarialesNomina> lstOld = uoW.BasesSalarialesNominaRepository.
                FindBy(null).
                Where(x=>x.IdVisitaVerificacion == pIdVisita).
                Where(x=>x.Anio==pAnio && x.Mes == pMes).
                ToList();
            // Every row of the visit and month is cleared first, so columns deselected since an
            // earlier approval lose their flag; only the rows picked below are set back to true.
            lstOld.ForEach(x => x.Revisado = false);
            uoW.BasesSalarialesNominaRepository.UpdateList(lstOld);

            List<BasesSalarialesNomina> list = uoW.BasesSalarialesNominaRepository.
                FindBy(x=>x.IdVisitaVerificacion == pIdVisita, null, "", false).
                Where(x => x.Anio == pAnio).
                Where(x => x.Mes == pMes).
                ToList();
            // The exonerated filter runs before the id filter, so the threshold is tested on a
            // person's rows across all factors, not only the selected ones.
            list = FiltrarExonerado(list, pExonerado, pSmmlv);
            list = list.Where(x => numericIds.Contains(x.IdFactoresBasesSalarialesNomina)).ToList();
            list.ForEach(x => x.Revisado = true);
            uoW.BasesSalarialesNominaRepository.UpdateList(list);

            // Scaling happens after the update call and before the totals are built, so the totals
            // use the 70% values.
            AplicarSalarioIntegral(list);

            // Existing totals for the visit and month are removed so that a repeated approval
            // replaces them rather than duplicating them. With no selected rows, the month is left
            // with no totals.
            uoW.FactorMesNominaRepository.Delete(x => x.Anio == pAnio && x.Mes == pMes && x.IdVisitaVerificacion == pIdVisita);
            if(list.Count > 0)
            {
                // The filters above make all rows share visit, year and month, so the first row
                // supplies those and the creating user for every total.
                var first = list[0];
                // Values are summed per factor id, e.g. two factor-3 rows worth 100 and 50 give
                // one total of 150.
                var grouping = list.GroupBy(x => x.IdFactoresBasesSalarialesNomina, y => y.Valor);
                List<FactorMesNomina> totalesList = new List<FactorMesNomina>();
                foreach (var item in grouping)
                {
                    totalesList.Add(new FactorMesNomina()
                    {
                        Anio = first.Anio,
                        Mes = first.Mes,
                        Fecha = new DateTime(first.Anio, first.Mes, 1),
                        Cargado = true,
                        FechaCreaServer = DateTime.Now,
                        IdVisitaVerificacion = first.IdVisitaVerificacion,
                        IdFactoresBasesSalarialesNomina = item.Key,
                        UsuarioCreaServer = first.UsuarioCreaServer,
                        Valor = item.Aggregate(0m, (acc, x) => acc + x)
                    });
                }
                uoW.FactorMesNominaRepository.CreateList(totalesList);
            }
            return list.Count;
        }

        /// <summary>
        /// aplicar el valor salario integral
        /// </summary>
        private void AplicarSalarioIntegral(List<BasesSalarialesNomina> list)
        {
            // If any row of a person is factor 2 with a positive value, every row of that person
            // in the list is multiplied by 0.70, e.g. 1,000,000 becomes 700,000. In Aprobar the
            // list is already cut to the selected factors, so this applies only when factor 2 is
            // among them.
            foreach (var persona in list.GroupBy(x => x.NumeroIdentificacion))
            {
                var salarioIntegral = persona.
                        Where(x => x.IdFactoresBasesSalarialesNomina == 2).
                        Where(x => x.Valor > 0).
                        FirstOrDefault();

                if (salarioIntegral != null)
                {
                    foreach (var bsn in persona)
                    {
                        bsn.Valor *= 0.70m;
                    }
                }
            }
        }

        /// <summary>
        /// Filtrar contratos de empresas exoneradas
        /// </summary>
        private List<BasesSalarialesNomina> FiltrarExonerado(List<BasesSalarialesNomina> list, bool exonerado, decimal smmlv)
        {
            var ret = list;
            if (exonerado)
            {
                // People are keyed by type, number and name together. A group is kept only if its
                // values reach ten times smmlv, e.g. with smmlv 1,000,000, rows of 6,000,000 and
                // 5,000,000 pass. When exonerado is false, the same list instance comes back.
                ret = list.GroupBy(x => $"{x.TipoIdentificacion}|{x.NumeroIdentificacion}|{x.NombresApellidos}")
                    .Where(x => x.Sum(y => y.Valor) >= 10 * smmlv)
                    .SelectMany(x => x)
                    .ToList();
            }
            return ret;
        }

        /// <summary>
        /// Eliminar datos de la visita
        /// </summary>
        public bool DeleteDatosVisita(int pIdVisitaVerificacion, int pAnio, int pMes)
        {
            uoW.BasesSalarialesNominaRepository.Delete(x => x.IdVisitaVerificacion == pIdVisitaVerificacion && x.Anio == pAnio && x.Mes == pMes);
            // Rows are deleted first, then totals; only the result of the totals delete is
            // returned.
            return uoW.FactorMesNominaRepository.Delete(x => x.IdVisitaVerificacion == pIdVisitaVerificacion && x.Anio == pAnio && x.Mes == pMes);
        }
	    
        /// <summary>
        /// guardar bases salariales de cargue
        /// </summary>
        public int Guardar(List<BasesSalarialesNomina> pList)
        {
            // An empty list returns 0 without a repository call; the count returned is the list
            // size.
            if (pList.Count == 0)
                return 0;

            uoW.BasesSalarialesNominaRepository.CreateList(pList);
            return pList.Count;
        }

        /// <summary>
        /// Obtener resultados de cargue aprobado anteriormente
        /// </summary>
        public List<BasesSalarialesNomina> GetResultados(int pIdVisita, int pAnio, int pMes, bool pExonerado, decimal pSmmlv)
        {
            List<BasesSalarialesNomina> ret = uoW.BasesSalarialesNominaRepository.
                FindBy(x=>x.IdVisitaVerificacion == pIdVisita, null, "", false).
                Where(x => x.Anio == pAnio).
                Where(x => x.Mes == pMes).
                ToList();

            ret = FiltrarExonerado(ret, pExonerado, pSmmlv);
            // The scaling changes the loaded objects only; no update call is made here.
            AplicarSalarioIntegral(ret);
            return ret;
        }

        /// <summary>
        /// Obtener los datos de cargue
        /// </summary>
        public List<FactorMesNomina> GetIngresar(int pIdVisita, int pAnioI, int pMesI, int pAnioF, int pMesF)
        {
            // Year and month fold into year*100+month, so ranges across a year end compare
            // correctly, e.g. year 1 month 12 gives 112, below year 2 month 1 at 201; both ends
            // are inclusive.
            return uoW.FactorMesNominaRepository.
                FindBy(x => x.IdVisitaVerificacion == pIdVisita).
                Where(x => x.Anio * 100 + x.Mes >= pAnioI * 100 + pMesI && x.Anio * 100 + x.Mes <= pAnioF * 100 + pMesF).
                ToList();
        }

        /// <summary>
        /// Obtener la lista de factores de cargue
        /// </summary>
        public List<FactoresBasesSalarialesNomina> GetFactores()
        {
            return uoW.FactoresBasesSalarialesNominaRepository.
                FindBy(null).
                ToList();
        }

        /// <summary>
        /// Guardar los totales de cargue con valor distinto de cero
        /// </summary>
        public bool GuardarTotales(List<FactorMesNomina> pList)
        {
            // Totals worth zero are dropped before CreateList, whose result is returned.
            return uoW.FactorMesNominaRepository.CreateList(
                    pList.
                    Where(x => x.Valor != 0).
                    ToList());
        }
    }
}
