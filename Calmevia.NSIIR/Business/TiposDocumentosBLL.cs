/*
 * Lists document types by calling the repository's FindBy without arguments and projecting each
 * entity into a DTO with only its id and name.
 */
using Calmevia.NSIIR.Business.IBusiness;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Entity;
using Calmevia.NSIIR.Entity.Entities;
using System.Collections.Generic;
using System.Linq;

namespace Calmevia.NSIIR.Business
{
    public class TiposDocumentosBLL : ITiposDocumentosBLL
    {
        private UnitOfWork.UnitOfWork uoW;

        public TiposDocumentosBLL(UnitOfWork.UnitOfWork pUnitOfWork)
        {
            this.uoW = pUnitOfWork;
        }

        /// <summary>
        /// Metodo para consultar los tipos de documentos
        /// </summary>
        public List<Entity.TiposDocumentosDTO> ConsultarTiposDocumentos()
        {
            // ToList materializes a new list, so an empty result gives an empty list rather than
            // null.
            return uoW.TiposDocumentosRepository
                .FindBy()
                .Select(td => new TiposDocumentosDTO
                {
                    IdTipoDocumento = td.IdTipoDocumento,
                    NombreTipoDocumento = td.NombreTipoDocumento
                }).ToList();
        }

    }
}
