/*
 * Saves an audit entry through the audit repository of the shared unit of work.
 */
using Calmevia.NSIIR.Entity.Entities;
using Calmevia.NSIIR.Business.UnitOfWork;
using Calmevia.NSIIR.Business.Api.IBusiness;

namespace Calmevia.NSIIR.Business
{
    public class AuditoriaBLL : IAuditoriaBLL
    {
        private readonly UnitOfWork.UnitOfWork uoW;

        public AuditoriaBLL(UnitOfWork.UnitOfWork unitOfWork)
        {
            this.uoW = unitOfWork;
        }

        /// <summary>
        ///     Registra una auditoria
        /// </summary>
        /// <param name="pAuditoria"></param>
        /// <returns>null</returns>
        public Auditoria Log(Auditoria pAuditoria)
        {
            uoW.AuditoriaRepository.Create(pAuditoria);
            // Always returns null instead of the created entry.
            return null;
        }
    }
}
