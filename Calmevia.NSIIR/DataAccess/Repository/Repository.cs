/*
 * Generic Entity Framework repository over the context exposed by DorveniaContextHolder. Reads are
 * composable IQueryable results. Every write ends in its own SaveChanges. Updates go through
 * Modificar, which finds the instance the context already tracks with the same key, or loads it,
 * before deciding to add, copy values or mark as modified.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;

namespace Calmevia.NSIIR.DataAccess.Repository
{
    /// <summary>
    /// Repositorio genérico de Entity Framework sobre el contexto del hilo (DorveniaContextHolder).
    /// Cada escritura se guarda de inmediato, para que la llave generada por la base quede en la entidad.
    /// </summary>
    public class Repository<T> : IRepository<T> where T : class
    {
        /// <summary>
        /// Read on every call, so each operation uses the holder's current context.
        /// </summary>
        private DbContext Contexto
        {
            get { return DorveniaContextHolder.Instance.Context; }
        }

        public IQueryable<T> FindBy(Expression<Func<T, bool>> pFiltro = null, Func<IQueryable<T>, IOrderedQueryable<T>> pOrden = null, string pIncludes = "", bool pSeguimiento = true)
        {
            IQueryable<T> vConsulta = pSeguimiento ? Contexto.Set<T>() : Contexto.Set<T>().AsNoTracking();
            // The names are split on commas, and empty entries are dropped and trimmed. For
            // example, "Detalles, Liquidacion" adds two Includes. A null string counts as empty.
            foreach (var vInclude in (pIncludes ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                vConsulta = vConsulta.Include(vInclude.Trim());
            }
            if (pFiltro != null)
            {
                vConsulta = vConsulta.Where(pFiltro);
            }
            // Ordering is applied last and nothing is executed yet.
            return pOrden != null ? pOrden(vConsulta) : vConsulta;
        }

        public T Find(Expression<Func<T, bool>> pFiltro, bool pSeguimiento = true)
        {
            // Returns the first match, or null when nothing matches.
            return FindBy(pFiltro, null, "", pSeguimiento).FirstOrDefault();
        }

        public bool Create(T pEntidad)
        {
            Contexto.Set<T>().Add(pEntidad);
            Contexto.SaveChanges();
            return true;
        }

        public bool Update(T pEntidad)
        {
            Modificar(pEntidad);
            Contexto.SaveChanges();
            return true;
        }

        public bool Delete(Expression<Func<T, bool>> pFiltro)
        {
            // The matching rows are loaded and then removed. With no matches, SaveChanges still
            // runs and the method returns true.
            Contexto.Set<T>().RemoveRange(Contexto.Set<T>().Where(pFiltro));
            Contexto.SaveChanges();
            return true;
        }

        public bool CreateList(IEnumerable<T> pEntidades)
        {
            Contexto.Set<T>().AddRange(pEntidades);
            Contexto.SaveChanges();
            return true;
        }

        public bool DeleteList(IEnumerable<T> pEntidades)
        {
            // Works on a snapshot of the sequence. Entities with no stored row for their key are
            // skipped.
            foreach (var vEntidad in pEntidades.ToList())
            {
                var vRegistrada = Registrada(vEntidad);
                if (vRegistrada != null)
                {
                    Contexto.Set<T>().Remove(vRegistrada);
                }
            }
            Contexto.SaveChanges();
            return true;
        }

        public void UpdateList(IEnumerable<T> pEntidades)
        {
            foreach (var vEntidad in pEntidades.ToList())
            {
                Modificar(vEntidad);
            }
            // All entities share one SaveChanges.
            Contexto.SaveChanges();
        }

        public void BulkUpdate(IEnumerable<T> pEntidades)
        {
            // Same as UpdateList: entities are updated one by one and saved together.
            UpdateList(pEntidades);
        }

        private void Modificar(T pEntidad)
        {
            // Three cases: there is no row with that key, another instance with that key is
            // tracked or loaded, or this very instance is already tracked.
            var vRegistrada = Registrada(pEntidad);
            if (vRegistrada == null)
            {
                // Sin registro con esa llave: se agrega, como esperan los Crear*/Guardar* del negocio que llaman Update
                Contexto.Set<T>().Add(pEntidad);
            }
            else if (!ReferenceEquals(vRegistrada, pEntidad))
            {
                // Copies the scalar values onto the tracked instance. Attaching a second instance
                // with the same key would make Entity Framework throw.
                Contexto.Entry(vRegistrada).CurrentValues.SetValues(pEntidad);
            }
            else
            {
                // Marks every property as modified, so the whole row is written.
                Contexto.Entry(pEntidad).State = EntityState.Modified;
            }
        }

        /// <summary>La instancia que el contexto sigue con la misma llave (la carga si no está en memoria).</summary>
        private T Registrada(T pEntidad)
        {
            // An entity already attached in any state is returned as is.
            if (Contexto.Entry(pEntidad).State != EntityState.Detached)
            {
                return pEntidad;
            }
            // Key values are read by reflection in the key order of the EF metadata. DbSet.Find
            // checks the tracked entities before querying the database.
            var vLlaves = ((IObjectContextAdapter)Contexto).ObjectContext.CreateObjectSet<T>().EntitySet.ElementType.KeyMembers
                .Select(k => typeof(T).GetProperty(k.Name).GetValue(pEntidad)).ToArray();
            return Contexto.Set<T>().Find(vLlaves);
        }
    }
}
