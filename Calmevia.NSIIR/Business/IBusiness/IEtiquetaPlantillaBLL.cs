/*
 * Declares EtiquetaPlantilla operations: lookup by id, saving one and getting an EtiquetaPlantilla
 * back, and a query taking a nullable id and a nullable state flag.
 */
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.Utilities.Exceptions;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using System;

namespace Calmevia.NSIIR.Business.IBusiness
{
    public interface IEtiquetaPlantillaBLL
    {
        EtiquetaPlantilla FindById(int pId);

        EtiquetaPlantilla GuardarEtiquetaPlantilla(EtiquetaPlantilla pEtiquetaPlantilla);

        IEnumerable<EtiquetaPlantilla> FindBy(int? pId, bool? pEstado);
    }
}
