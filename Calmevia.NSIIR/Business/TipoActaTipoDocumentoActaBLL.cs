/*
 * Reads acta-type data through one unit of work: link rows between acta types and document types
 * are filtered by an acta type's id, while acta types and document types are queried with a null
 * filter, each result turned into a list.
 */
using Calmevia.NSIIR.Business.Api.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    public class TipoActaTipoDocumentoActaBLL : ITipoActaTipoDocumentoActaBLL
    {
        private readonly UnitOfWork.UnitOfWork uoW;
        /// <summary>
        /// Builds a new unit of work owned by this instance instead of receiving one.
        /// </summary>
        public TipoActaTipoDocumentoActaBLL()
        {
            uoW = new UnitOfWork.UnitOfWork();
        }

        public TipoActaTipoDocumentoActaBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            uoW = pUnitOfWork;
        }

        public List<TipoActaTipoDocumentoActa> FindByTipoActa(TipoActa pTipoActa)
        {
            // pTipoActa must not be null, because the filter lambda reads its IdTipoActa.
            return uoW.TipoActaTipoDocumentoActaRepository.FindBy(x => x.IdTipoActa == pTipoActa.IdTipoActa).ToList();
        }

        public List<TipoActa> FindAllTipoActa()
        {
            return uoW.TipoActaRepository.FindBy(null).ToList();
        }

        public List<TipoDocumentoActa> FindAllTipoDocumentoActa()
        {
            return uoW.TipoDocumentoActaRepository.FindBy(null).ToList();
        }
    }
}
