namespace Calmevia.NSIIR.Business
{
    using Calmevia.NSIIR.Business.IBusiness;
    using Calmevia.NSIIR.Business.UnitOfWork;
    using Calmevia.NSIIR.Entity.Entities;
    using Calmevia.Utilities.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Clase para el manejo de la lógica de negocio de los Pagos
    /// </summary>
    public class PagosNSIRBLL : IPagosNSIRBLL
    {
        readonly string vPagoAporteCorriente;
        readonly string vDevolucionAporteCorriente;
        private UnitOfWork.UnitOfWork uoW;
        private ParametricasBLL vParams;
        /// <summary>
        /// Constructor para el BLL de pagos
        /// </summary>
        /// <param name="pUnitOfWork">Instancia de la UnitOfWork</param>
        public PagosNSIRBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            this.uoW = pUnitOfWork;
            // ParametricasBLL shares this unit of work, so variable reads go through the same
            // repositories.
            vParams = new ParametricasBLL(this.uoW);
            // Both variables are read once per instance; if either name is missing from the
            // application variables, GetVariable returns null and the constructor throws a
            // NullReferenceException.
            vPagoAporteCorriente = vParams.GetVariable("PAGO APORTE CORRIENTE").ValorVariable;
            vDevolucionAporteCorriente = vParams.GetVariable("DEVOLUCION APORTE CORRIENTE").ValorVariable;
        }

        /// <summary>
        /// Método para consultar pagos de un NSI
        /// </summary>
        /// <param name="pNumeroIdentificacion">Número de identificación del NSI</param>
        /// <returns>Lista de los años con pagos</returns>
        public List<short> ConsultarAnios(String pNumeroIdentificacion)
        {
            // Keeps the current year and the five before it, so six years at most. In 2024 that is
            // 2019 through 2024. Each year appears once, newest first, and years with no payments
            // are absent.
            return uoW.SeguimientoRepository.Pagos(pNumeroIdentificacion)
                        .Where(a => a.Ano >= DateTime.Now.Year - 5 && a.Ano <= DateTime.Now.Year)
                        .GroupBy(a => new { a.Ano }).OrderByDescending(g => g.Key.Ano).Select(g => g.Key.Ano).ToList();
        }

        /// <summary>
        /// Método para consultar los pagos de un NSI
        /// </summary>
        /// <param name="pNumeroIdentificacion">Número de identificación del NSI</param>
        /// <param name="pPeriodoInicial">Período inicial de los pagos a consultar</param>
        /// <param name="pPeriodoFinal">Período final de los pagos a consultar</param>
        /// <returns>Lista con los pagos efectuados a un NSI</returns>
        public List<PagosNSIRDTO> ConsultarPagos(String pNumeroIdentificacion, Int32 pPeriodoInicial, Int32 pPeriodoFinal)
        {
            // Periods are compared as year * 100 + month, so year 2023 and month 7 give 202307;
            // both bounds are inclusive and must use the same yyyyMM form. The regional name is
            // looked up once per payment and is null when no regional has that code.
            return uoW.SeguimientoRepository.Pagos(pNumeroIdentificacion)
                .Where(x => x.Ano * 100 + x.Mes >= pPeriodoInicial && x.Ano * 100 + x.Mes <= pPeriodoFinal)
                .Select(x => new PagosNSIRDTO
            {
                Ano = x.Ano,
                Mes = x.Mes,
                FechaPago = x.FechaPago,
                ConceptoPago = x.ConceptoPago,
                IdRegional = x.IdRegional,
                Regional = uoW.RegionalesRepository.FindBy(y => y.CODREG == x.IdRegional).Select(y => y.NOMREG).FirstOrDefault(),
                ValorPagado = x.ValorPagado,
                NoPlanilla = x.NoPlanilla
            }).ToList();
        }

        /// <summary>
        /// Método para insertar información de pagos
        /// </summary>
        /// <param name="pInformacion">Información a insertar</param>
        public Boolean InsertarPagos(List<PagosNSIR> pInformacion)
        {
            // UserInterfaceException is rethrown unchanged so its message reaches the caller; any
            // other exception is wrapped in GenericException.
            try
            {
                return uoW.PagosNSIRRepository.CreateList(pInformacion);
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }

        /// <summary>
        /// Método para eliminar la información de pagos
        /// </summary>
        /// <param name="pNumeroIdentificacion">Número de identificación para filtrar</param>
        /// <param name="pPeriodoInicial">Período inicial para filtrar</param>
        /// <param name="pPeriodoFinal">Período final para filtrar</param>
        /// <returns>True si la eliminación fue exitosa</returns>
        public Boolean BorrarPagos(String pNumeroIdentificacion, Int32 pPeriodoInicial, Int32 pPeriodoFinal)
        {
            try
            {
                // Uses the same yyyyMM comparison as ConsultarPagos, limited to one identification
                // number. An empty match still goes to DeleteList.
                List<PagosNSIR> pagos = uoW.PagosNSIRRepository.FindBy(a => a.NumeroIdentificacion == pNumeroIdentificacion &&
                                                                            a.Ano * 100 + a.Mes >= pPeriodoInicial &&
                                                                            a.Ano * 100 + a.Mes <= pPeriodoFinal
                                                                            ).ToList();
                // Returns whatever DeleteList reports.
                if (!uoW.PagosNSIRRepository.DeleteList(pagos))
                    return false;
                else
                    return true;
            }
            catch (UserInterfaceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GenericException(ex);
            }
        }
    }
}
