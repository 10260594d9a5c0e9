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
        Calmevia.NSIIR.Entity.Entities.EtiquetaPlantilla FindById(int pId);

        Calmevia.NSIIR.Entity.Entities.EtiquetaPlantilla GuardarEtiquetaPlantilla(Calmevia.NSIIR.Entity.Entities.EtiquetaPlantilla pEtiquetaPlantilla);

        IEnumerable<EtiquetaPlantilla> FindBy(int? pId, bool? pEstado);
    }
}
