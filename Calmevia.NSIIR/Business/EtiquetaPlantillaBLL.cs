/*
 * Reads and saves EtiquetaPlantilla rows through the repository held by the shared UnitOfWork.
 * Each method lets a UserInterfaceException pass unchanged and wraps any other exception in a
 * GenericException, so callers get either the original user-facing error or a wrapped one.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.Utilities.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Calmevia.NSIIR.Business
{
    public class EtiquetaPlantillaBLL : IEtiquetaPlantillaBLL
    {
        private readonly UnitOfWork.UnitOfWork uoW;

        public EtiquetaPlantillaBLL(UnitOfWork.UnitOfWork unitOfWork)
        {
            this.uoW = unitOfWork;
        }

        public EtiquetaPlantilla FindById(int pId)
        {
            try
            {
                // Matches on the IdEtiquetaPlantilla key only, not on any other column.
                return uoW.EtiquetaPlantillaRepository
                .Find(e => e.IdEtiquetaPlantilla == pId);
            }
            catch (UserInterfaceException e)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new GenericException(e);
            }
        }

        public EtiquetaPlantilla GuardarEtiquetaPlantilla(EtiquetaPlantilla pEtiquetaPlantilla)
        {
            try
            {
                // Saving goes through Update, and the caller's own instance is returned rather
                // than a reloaded copy.
                uoW.EtiquetaPlantillaRepository.Update(pEtiquetaPlantilla);
                return pEtiquetaPlantilla;
            }
            catch (UserInterfaceException e)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new GenericException(e);
            }
        }

        public IEnumerable<EtiquetaPlantilla> FindBy(int? pId, bool? pEstado)
        {

            try
            {
                // pId filters on IdTipoVerificacion, not on the template's own id; with no pId the
                // query starts from every row.
                IQueryable<EtiquetaPlantilla> q = pId.HasValue ? uoW.EtiquetaPlantillaRepository.FindBy(e => e.IdTipoVerificacion == pId) : uoW.EtiquetaPlantillaRepository.FindBy();

                // The Estado filter is added only when a value is given, so null returns rows in
                // either state.
                if (pEstado.HasValue)
                {
                    q = q.Where(e => e.Estado == pEstado);
                }
                // ToList runs the query inside the try, so database errors are wrapped here
                // instead of surfacing later when the caller enumerates.
                return q.ToList();
            }
            catch (UserInterfaceException e)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new GenericException(e);
            }
        }
    }
}
