using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration.Configuration;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace Calmevia.NSIIR.DataAccess
{
    /// <summary>
    /// [DatabaseGenerated] como la convención de EF, salvo Computed: SQL Server llena esas fechas de modificación y
    /// sincronización, SQLite no; aquí se guardan las que pone el negocio.
    /// </summary>
    internal class SQLiteDatabaseGeneratedAttributeConvention : PrimitivePropertyAttributeConfigurationConvention<DatabaseGeneratedAttribute>
    {
        public override void Apply(ConventionPrimitivePropertyConfiguration pConfiguracion, DatabaseGeneratedAttribute pAtributo)
        {
            // With None, EF includes the value in every insert and update and does not read it
            // back. Identity and None pass through unchanged.
            pConfiguracion.HasDatabaseGeneratedOption(pAtributo.DatabaseGeneratedOption == DatabaseGeneratedOption.Computed ? DatabaseGeneratedOption.None : pAtributo.DatabaseGeneratedOption);
        }
    }
}
