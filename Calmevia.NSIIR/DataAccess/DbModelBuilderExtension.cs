/*
 * Shorthand extensions for Entity Framework code-first model setup, each wrapping
 * Entity<T>().Property(...) for one property picked by a lambda. NoUnicode maps a string column as
 * non-Unicode. The GeneratedOptionNone overloads mark string, long or int properties so the
 * database generates no value and the application must supply it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq.Expressions;

namespace Calmevia.NSIIR.DataAccess
{
    internal static class DbModelBuilderExtension
    {
        public static void NoUnicode<T>(this DbModelBuilder pModelBuilder,
            Expression<Func<T, string>> pPropertyExpression) where T : class
        {
            pModelBuilder.Entity<T>().Property(pPropertyExpression).IsUnicode(false);
        }

        public static void GeneratedOptionNone<T>(this DbModelBuilder pModelBuilder,
            Expression<Func<T, string>> pPropertyExpression) where T : class
        {
            pModelBuilder.Entity<T>().Property(pPropertyExpression).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
        }

        /// <summary>
        /// Covers integer keys, which Entity Framework otherwise treats as identity columns by
        /// convention.
        /// </summary>
        public static void GeneratedOptionNone<T>(this DbModelBuilder pModelBuilder,
            Expression<Func<T, long>> pPropertyExpression) where T : class
        {
            pModelBuilder.Entity<T>().Property(pPropertyExpression).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
        }

        public static void GeneratedOptionNone<T>(this DbModelBuilder pModelBuilder,
           Expression<Func<T, int>> pPropertyExpression) where T : class
        {
            pModelBuilder.Entity<T>().Property(pPropertyExpression).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
        }
    }
}
