using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration.Configuration;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace Calmevia.NSIIR.DataAccess
{
    /// <summary>
    /// [Column] como la convención de EF, con los tipos de SQL Server que el proveedor de SQLite no conoce
    /// (numeric, date, datetime2) llevados a los suyos.
    /// </summary>
    internal class SQLiteColumnAttributeConvention : PrimitivePropertyAttributeConfigurationConvention<ColumnAttribute>
    {
        public override void Apply(ConventionPrimitivePropertyConfiguration pConfiguracion, ColumnAttribute pAtributo)
        {
            // A blank name keeps the column name from the other conventions.
            if (!string.IsNullOrWhiteSpace(pAtributo.Name)) pConfiguracion.HasColumnName(pAtributo.Name);
            if (!string.IsNullOrWhiteSpace(pAtributo.TypeName))
            {
                // Matched case-insensitively; any other type passes with its original casing. For
                // example "Numeric" becomes "decimal" and "DATETIME2" becomes "datetime".
                var vTipo = pAtributo.TypeName.ToLowerInvariant();
                pConfiguracion.HasColumnType(vTipo == "numeric" ? "decimal" : (vTipo == "date" || vTipo == "datetime2") ? "datetime" : pAtributo.TypeName);
            }
            // ColumnAttribute.Order defaults to -1, meaning no order was given.
            if (pAtributo.Order >= 0) pConfiguracion.HasColumnOrder(pAtributo.Order);
        }
    }
}
