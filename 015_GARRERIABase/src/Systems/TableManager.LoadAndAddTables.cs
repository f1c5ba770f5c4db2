using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Systems
{
    public partial class TableManager
    {
        /// <summary>Names of the lookup tables of the expense catalogue.</summary>
        internal string Dm_Units { get { return "Dm_Units"; } }
        internal string Dm_Services_Parts { get { return "Dm_Services_Parts"; } }
        internal string Dm_Accounting_Account { get { return "Dm_Accounting_Account"; } }

        /// <summary>
        /// The name of the row of the table whose key is keyValue: taken from data when it is given,
        /// read from the database otherwise; empty when there is no such row.
        /// </summary>
        internal string GetNameFieldValue(DataTable data, string tableName, string keyValue)
        {
            if (data != null)
            {
                return GetRowValue(data, tableName, keyValue);
            }
            Database db = AppContext.DbMain;
            DbCommand cmd = db.GetSqlStringCommand("SELECT " + GetSequenceName(tableName) + " FROM " + tableName + " WHERE " + GetKeyColumn(tableName) + " = " + db.BuildParameterName("KEY_VALUE"));
            db.AddInParameter(cmd, "KEY_VALUE", DbType.String, keyValue);
            object nameValue = db.ExecuteScalar(cmd);
            return nameValue == null || nameValue == DBNull.Value ? string.Empty : nameValue.ToString().Trim();
        }

        /// <summary>
        /// The table of a field reference written table.field (brackets dropped): "[Dm_Item].[ITEM_ID]"
        /// gives "Dm_Item"; a name without a dot is the table itself; empty for an empty text.
        /// </summary>
        internal string ParseTableName(string name)
        {
            string cleanName = (name ?? string.Empty).Replace("[", string.Empty).Replace("]", string.Empty).Trim();
            int dot = cleanName.IndexOf('.');
            return dot >= 0 ? cleanName.Substring(0, dot).Trim() : cleanName;
        }

        /// <summary>The text of code in the current language; code itself when it has none.</summary>
        internal string GetTranslatedGARRERIA(string code)
        {
            return AppContext.ResourceManager.GetLocalizedText(code, code);
        }

        /// <summary>Adds the rows of sql to the table of the data set (made when missing); setKey gives it the table's key.</summary>
        internal DataTable AppendTable(DataSet data, string tableName, string sql, bool setKey)
        {
            AppContext.DbMain.LoadDataSet(AppContext.DbMain.GetSqlStringCommand(sql), data, tableName);
            DataTable table = data.Tables[tableName];
            if (setKey)
            {
                table.PrimaryKey = new DataColumn[] { table.Columns[GetKeyColumn(tableName)] };
            }
            table.AcceptChanges();
            return table;
        }

        /// <summary>Fills the table of the data set with the listed columns of its rows; setKey makes them its key.</summary>
        internal DataTable LoadTable(DataSet data, string tableName, string columns, Action<DataTable, string> setKey)
        {
            return LoadTable(data, tableName, columns, setKey, null);
        }

        /// <summary>
        /// As above for the rows that meet condition; a condition that is itself a SELECT statement
        /// is run as it is.
        /// </summary>
        internal DataTable LoadTable(DataSet data, string tableName, string columns, Action<DataTable, string> setKey, string condition)
        {
            string sql = condition != null && condition.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)
                ? condition
                : "SELECT " + columns + " FROM " + tableName + (string.IsNullOrEmpty(condition) ? string.Empty : " WHERE " + condition);
            DataTable table = data.Tables[tableName];
            if (table != null)
            {
                table.Clear();
            }
            AppContext.DbMain.LoadDataSet(AppContext.DbMain.GetSqlStringCommand(sql), data, tableName);
            table = data.Tables[tableName];
            setKey(table, columns);
            table.AcceptChanges();
            return table;
        }

        /// <summary>Fills the table of the data set with the rows sql gives on the database db.</summary>
        internal DataTable LoadTable(DataSet data, string tableName, string sql, Database db)
        {
            DataTable table = data.Tables[tableName];
            if (table != null)
            {
                table.Clear();
            }
            db.LoadDataSet(db.GetSqlStringCommand(sql), data, tableName);
            table = data.Tables[tableName];
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// Fills the table of the data set (made when missing) with all the rows of the database
        /// table, in place of the rows it held; setKey gives it the table's key.
        /// </summary>
        internal DataTable AddTable(DataSet data, string tableName, bool setKey)
        {
            DataTable table = data.Tables[tableName];
            if (table != null)
            {
                table.Clear();
            }
            return AppendTable(data, tableName, "SELECT * FROM " + tableName, setKey);
        }

        /// <summary>
        /// The table of the data set, made (empty) when it is missing, with keyColumn of keyType as
        /// its key.
        /// </summary>
        internal DataTable CreateTable(DataSet data, string tableName, string keyColumn, Type keyType)
        {
            DataTable table = data.Tables[tableName] ?? data.Tables.Add(tableName);
            if (table.Columns.IndexOf(keyColumn) < 0)
            {
                table.Columns.Add(keyColumn, keyType);
            }
            table.PrimaryKey = new DataColumn[] { table.Columns[keyColumn] };
            return table;
        }
    }
}
