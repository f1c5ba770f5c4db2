using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI
{
    /// <summary>
    /// Columns of the read-only grids of the accounting dialogs: one column a field, by its type.
    /// </summary>
    internal static class AccGrid
    {
        /// <summary>
        /// The fields of a table loaded without a business object (its columns).
        /// </summary>
        public static List<FieldInfo> FieldsOf(DataTable table)
        {
            List<FieldInfo> fields = new List<FieldInfo>();
            foreach (DataColumn column in table.Columns)
            {
                DbType type = column.DataType == typeof(DateTime) ? DbType.Date
                    : (column.DataType == typeof(decimal) || column.DataType == typeof(double) || column.DataType == typeof(int) || column.DataType == typeof(long) || column.DataType == typeof(short)) ? DbType.Decimal
                    : column.DataType == typeof(bool) ? DbType.Boolean
                    : DbType.String;
                fields.Add(new FieldInfo(column.ColumnName, type, column.ColumnName == "PR_KEY", true));
            }
            return fields;
        }

        public static void AddColumns(GARRERIAMain ftsmain, GARRERIADataGrid grid, IEnumerable<FieldInfo> fields, DataTable table)
        {
            int decimalAmount = (int)ftsmain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            foreach (FieldInfo field in fields)
            {
                if (!table.Columns.Contains(field.FieldName))
                {
                    continue;
                }
                switch (field.FieldType)
                {
                    case DbType.Date:
                    case DbType.DateTime:
                        grid.SetDateColumn(field);
                        break;
                    case DbType.Currency:
                    case DbType.Decimal:
                    case DbType.Double:
                    case DbType.Int16:
                    case DbType.Int32:
                    case DbType.Int64:
                        grid.SetNumberColumn(field, decimalAmount);
                        break;
                    case DbType.Boolean:
                        grid.SetCheckColumn(field);
                        break;
                    default:
                        grid.SetTextColumn(field, false);
                        break;
                }
            }
        }
    }
}
