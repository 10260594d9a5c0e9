/*
 * Helper extensions on DbSet. SecureAdd skips null entities. Delete marks every row matching a
 * predicate for removal, which takes effect on the next SaveChanges. CreateInto copies a set's
 * full contents into another repository, optionally with one navigation path included.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Calmevia.NSIIR.DataAccess.Repository;

namespace Calmevia.NSIIR.DataAccess
{
    public static class DbSetExtension
    {
        public static void SecureAdd<T>(this DbSet<T> pSet, T pEntity) where T : class
        {
            if (pEntity != null)
                pSet.Add(pEntity);
        }

        public static void Delete<T>(this DbSet<T> pSet,
            Expression<Func<T, bool>> pPredicate)
            where T : class
        {
            pSet.RemoveRange(pSet.Where(pPredicate));
        }

        public static void CreateInto<T>(this DbSet<T> pSet, IRepository<T> pInRepo, string pIncludes = null)
            where T : class
        {
            T[] array = pIncludes == null ? pSet.ToArray() : pSet.Include(pIncludes).ToArray();

            // An empty set makes no CreateList call.
            if (array.Length > 0)
                pInRepo.CreateList(array);
        }
    }
}
