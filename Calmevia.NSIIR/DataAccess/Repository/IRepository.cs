/*
 * Generic data-access contract for an entity class T, implemented by Repository<T>, which saves
 * each write at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    public interface IRepository<T> where T : class
    {
        /// <summary>
        /// pIncludes is a comma-separated list of navigation paths. pSeguimiento false reads
        /// without change tracking. The query comes back unexecuted, so callers can keep composing
        /// it.
        /// </summary>
        IQueryable<T> FindBy(Expression<Func<T, bool>> pFiltro = null, Func<IQueryable<T>, IOrderedQueryable<T>> pOrden = null, string pIncludes = "", bool pSeguimiento = true);

        T Find(Expression<Func<T, bool>> pFiltro, bool pSeguimiento = true);

        bool Create(T pEntidad);

        bool Update(T pEntidad);

        bool Delete(Expression<Func<T, bool>> pFiltro);

        bool CreateList(IEnumerable<T> pEntidades);

        bool DeleteList(IEnumerable<T> pEntidades);

        void UpdateList(IEnumerable<T> pEntidades);

        void BulkUpdate(IEnumerable<T> pEntidades);
    }
}
