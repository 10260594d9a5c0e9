/*
 * Reads and writes report templates, their sections and labels through repositories of a unit of
 * work given by the caller. The list query keeps one template per document, while the detail query
 * returns every template of one document.
 */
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
            // With pEstadoTodos true no state filter applies; otherwise pEstadoInactivos picks
            // inactive rows and anything else active ones. A null pNombreDocumento matches every
            // document. Grouping runs in memory after ToList and keeps each document's first row.
            return uoW.PlantillaReporteRepository.FindBy(null).Where(a =>(pEstadoTodos == true ? a.Estado == a.Estado :
                                                            pEstadoInactivos == true ? a.Estado == false : a.Estado == true) &&
                                                            (pNombreDocumento == null ? a.IdDocumento == a.IdDocumento : a.IdDocumento == pNombreDocumento)).ToList().GroupBy(t => t.IdDocumento).Select(x=> x.First()).ToList();
        }

        public object DetallePADV(int pId)
        {
            return uoW.PlantillaReporteRepository.FindBy(null).Where(a => a.IdDocumento == pId).ToList();
        }

        public object ObtieneSecionesPADV()
        {
            return uoW.PlantillaReporteSeccionRepository.FindBy(null).ToList();
        }
        public object ObtenerEtiquetas()
        {
            return uoW.EtiquetaPlantillaRepository.FindBy(null).ToList();
        }

        public int CrearPADV(PlantillaReporte pA)
        {
            // Saving goes through Update, and the id is read from pA afterwards.
            uoW.PlantillaReporteRepository.Update(pA);
            return pA.IdPlantillaReporte;
        }
    }
}
