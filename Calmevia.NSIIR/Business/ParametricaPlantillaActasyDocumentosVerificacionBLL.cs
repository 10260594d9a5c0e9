namespace Calmevia.NSIIR.Business
{
    using Calmevia.NSIIR.Business.UnitOfWork;
    using Calmevia.NSIIR.Entity.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    public class ParametricaPlantillaActasyDocumentosVerificacionBLL: IBusiness.IParametricaPlantillaActasyDocumentosVerificacionBLL
    {
        private UnitOfWork.UnitOfWork uoW;
        public ParametricaPlantillaActasyDocumentosVerificacionBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            this.uoW = pUnitOfWork;
        }

        public object ConsultaPADV(int? pNombreDocumento, Boolean pEstadoTodos, Boolean pEstadoInactivos, Boolean pEstadoActivos)
        {
            var resul = uoW.PlantillaReporteRepository.FindBy(null).Where(a =>(pEstadoTodos == true ? a.Estado == a.Estado :
                                                            pEstadoInactivos == true ? a.Estado == false : a.Estado == true) &&
                                                            (pNombreDocumento == null ? a.IdDocumento == a.IdDocumento : a.IdDocumento == pNombreDocumento)).ToList().GroupBy(t => t.IdDocumento).Select(x=> x.First()).ToList();

            return resul;

        }

        public object DetallePADV(int pId)
        {
            var resul = uoW.PlantillaReporteRepository.FindBy(null).Where(a => a.IdDocumento == pId).ToList();
            return resul;
        }

        public object ObtieneSecionesPADV()
        {
            IEnumerable<PlantillaReporteSeccion> lResultado = uoW.PlantillaReporteSeccionRepository.FindBy(null).ToList();
            return lResultado;
        }
        public object ObtenerEtiquetas()
        {
            IEnumerable<EtiquetaPlantilla> lResultado = uoW.EtiquetaPlantillaRepository.FindBy(null).ToList();
            return lResultado;
        }

        public int CrearPADV(PlantillaReporte pA)
        {
            uoW.PlantillaReporteRepository.Update(pA);
            return pA.IdPlantillaReporte;
        }
    }
}
