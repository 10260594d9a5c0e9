/*
 * Declares one audit operation: Log takes an Auditoria and returns an Auditoria.
 */
using Calmevia.NSIIR.Entity.Entities;

namespace Calmevia.NSIIR.Business.Api.IBusiness
{
    public interface IAuditoriaBLL
    {
        Auditoria Log(Auditoria pAuditoria);
    }
}
