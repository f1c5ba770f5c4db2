/*
 * Builds two keys from a table name, a field name and an id, and looks up the source key in the
 * main database. When enough rows come back, it runs a command pairing the target key with a value
 * from the loaded rows, and may cache that value in Resources.
 */
using System;
using System.Data;
using System.Data.Common;
using App.Input;

namespace GARRERIA.Base.Systems
{
    public partial class ResourceManager
    {
        #region Method

        /// <summary>
        /// Keys c and e differ only in the table name: each is a packed prefix + table + separator
        /// + fieldName + separator + id.
        /// </summary>
        private void RegisterTranslation(string sourceTable, string targetTable, string fieldName, string id)
        {
            string[] n = new string[IntConstants.GetIndex(10008)];
            n[IntConstants.GetIndex(10012)] = PackedStringTable.GetText(5465);
            n[IntConstants.GetIndex(10016)] = sourceTable;
            n[IntConstants.GetIndex(10020)] = PackedStringTable.GetText(2762);
            n[IntConstants.GetIndex(10024)] = fieldName;
            n[IntConstants.GetIndex(10028)] = PackedStringTable.GetText(2762);
            n[IntConstants.GetIndex(10032)] = id;
            string c = String.Concat(n);

            string[] y = new string[IntConstants.GetIndex(10036)];
            y[IntConstants.GetIndex(10040)] = PackedStringTable.GetText(5465);
            y[IntConstants.GetIndex(10044)] = targetTable;
            y[IntConstants.GetIndex(10048)] = PackedStringTable.GetText(2762);
            y[IntConstants.GetIndex(10052)] = fieldName;
            y[IntConstants.GetIndex(10056)] = PackedStringTable.GetText(2762);
            y[IntConstants.GetIndex(10060)] = id;
            string e = String.Concat(y);

            // Single quotes in c are doubled, so the key stays inside a SQL string literal between
            // the packed text pieces.
            DataTable k = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(String.Concat(PackedStringTable.GetText(15229), c.Replace("'", "''"), PackedStringTable.GetText(523))), PackedStringTable.GetText(1953));

            // Nothing is written or cached unless the row count exceeds the IntConstants
            // threshold.
            if (k.Rows.Count > IntConstants.GetIndex(10064))
            {
                string[] au = new string[IntConstants.GetIndex(10068)];
                au[IntConstants.GetIndex(10072)] = PackedStringTable.GetText(9084);
                au[IntConstants.GetIndex(10076)] = mainBase.InsertParameterToken(PackedStringTable.GetText(8383));
                au[IntConstants.GetIndex(10080)] = PackedStringTable.GetText(1360);
                // e is embedded as literal text rather than passed as a parameter, so its quotes
                // are doubled the same way.
                au[IntConstants.GetIndex(10084)] = e.Replace("'", "''");
                au[IntConstants.GetIndex(10088)] = PackedStringTable.GetText(1360);
                au[IntConstants.GetIndex(10092)] = mainBase.InsertParameterToken(PackedStringTable.GetText(8401));
                au[IntConstants.GetIndex(10096)] = PackedStringTable.GetText(535);
                string l = String.Concat(au);

                DbCommand m = mainBase.DbMain.GetSqlStringCommand(l);

                // A fresh id comes from CalculateNextId, and the second parameter copies a column
                // from the chosen loaded row.
                mainBase.DbMain.AddInParameter(m, PackedStringTable.GetText(8383), (DbType)IntConstants.GetIndex(10100), ParameterValues.CalculateNextId(PackedStringTable.GetText(9211), mainBase));
                mainBase.DbMain.AddInParameter(m, PackedStringTable.GetText(8401), (DbType)IntConstants.GetIndex(10104), k.Rows[IntConstants.GetIndex(10108)][PackedStringTable.GetText(8401)]);
                // Any exception from running the command is discarded, so the Resources step below
                // still runs.
                try
                {
                    int cj = mainBase.DbMain.ExecuteNonQuery(m);
                }
                catch (Exception) { }

                // This runs only for LAOS, and only when Resources has no entry for e, so an
                // existing entry is left unchanged.
                if (mainBase.Language == Language.LAOS)
                {
                    if (Resources[e] == null)
                    {
                        Resources.Add(e, k.Rows[IntConstants.GetIndex(10112)][PackedStringTable.GetText(8401)]);
                    }
                }
            }
        }

        #endregion
    }
}
