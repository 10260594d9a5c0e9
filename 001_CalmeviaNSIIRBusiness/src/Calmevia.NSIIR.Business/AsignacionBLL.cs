using Calmevia.NSIIR.Business.UnitOfWork;
using System.Linq.Expressions;

using Calmevia.NSIIR.Business.IBusiness;

using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Entity.Dtos;

namespace Calmevia.NSIIR.Business
{
    public class AsignacionBLL : IAsignacionBLL
    {
        private UnitOfWork.UnitOfWork uoW;

        public AsignacionBLL(UnitOfWork.UnitOfWork unitOfWork)
        {
            this.uoW = unitOfWork;
        }

        #region Metodos MCE


        #endregion
    }
}
