/*
 * Copies a stored resource entry from one key to another. Both keys are built from packed string
 * fragments around either str or prefix, plus the suffix and a trailing fragment. The source key
 * is looked up through mainBase.DbMain, and when a row is found, a new row is inserted under the
 * target key with a freshly calculated id and the source row's value. This lookup and insert runs
 * twice, with two different trailing fragments, so one call can produce up to two copies. When the
 * language is EN, each copied value is also added to the in-memory Resources collection.
 */
using App.Input;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.Base.Systems
{
    public partial class ResourceManager
    {
        private void StoreResource(string str, string prefix, string suffix)
        {
            // sKim and vKim differ only in str versus prefix, so the source and target keys of
            // each pass line up exactly.
            string sKim = string.Concat(PackedStringTable.ReadPackedString(2753), str, PackedStringTable.ReadPackedString(2762), suffix, PackedStringTable.ReadPackedString(14632));
            string vKim = string.Concat(PackedStringTable.ReadPackedString(2753), prefix, PackedStringTable.ReadPackedString(2762), suffix, PackedStringTable.ReadPackedString(14632));
            // The source key is spliced into the query text rather than passed as a parameter, and
            // only the first returned row is used afterwards.
            DataTable dt = mainBase.DbMain.LoadDataTable(
                mainBase.DbMain.GetSqlStringCommand(
                    string.Concat(PackedStringTable.ReadPackedString(14775), sKim, PackedStringTable.ReadPackedString(523))), PackedStringTable.ReadPackedString(1953));
            // With no matching row, this pass copies nothing and adds no Resources entry.
            if (dt.Rows.Count > 0)
            {
                //插入值
                string sSql = string.Concat(
                    PackedStringTable.ReadPackedString(8260),
                    mainBase.InsertParameterToken(PackedStringTable.ReadPackedString(8383)),
                    PackedStringTable.ReadPackedString(1360),
                    vKim,
                    PackedStringTable.ReadPackedString(1360),
                    mainBase.InsertParameterToken(PackedStringTable.ReadPackedString(8401)),
                    PackedStringTable.ReadPackedString(535));
                DbCommand cmd = mainBase.DbMain.GetSqlStringCommand(sSql);
                // CalculateNextId is called separately for each insert, so the two passes get ids
                // computed at different moments.
                mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8383), DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(8420), mainBase));
                mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, dt.Rows[0][PackedStringTable.ReadPackedString(8401)]);
                // Any exception from the insert is discarded, so the Resources update below runs
                // whether or not the row was written.
                try
                {
                    int Rows = mainBase.DbMain.ExecuteNonQuery(cmd);
                }
                catch (Exception) { }

                if (mainBase.Language == Language.EN)
                {
                    // Add is reached only when the lookup for vKim yields null, so an existing
                    // entry keeps its current value.
                    if (Resources[vKim] == null)
                    {
                        Resources.Add(vKim, dt.Rows[0][PackedStringTable.ReadPackedString(8401)]);
                    }
                }
            }
            // The second pass repeats the same steps, changing only the trailing fragment of both
            // keys.
            sKim = string.Concat(PackedStringTable.ReadPackedString(2753), str, PackedStringTable.ReadPackedString(2762), suffix, PackedStringTable.ReadPackedString(14758));
            vKim = string.Concat(PackedStringTable.ReadPackedString(2753), prefix, PackedStringTable.ReadPackedString(2762), suffix, PackedStringTable.ReadPackedString(14758));

            dt = mainBase.DbMain.LoadDataTable(
                mainBase.DbMain.GetSqlStringCommand(
                    string.Concat(PackedStringTable.ReadPackedString(14775), sKim, PackedStringTable.ReadPackedString(523))), PackedStringTable.ReadPackedString(1953));
            if (dt.Rows.Count > 0)
            {
                //插入值
                string sSql = string.Concat(
                    PackedStringTable.ReadPackedString(8260),
                    mainBase.InsertParameterToken(PackedStringTable.ReadPackedString(8383)),
                    PackedStringTable.ReadPackedString(1360),
                    vKim,
                    PackedStringTable.ReadPackedString(1360),
                    mainBase.InsertParameterToken(PackedStringTable.ReadPackedString(8401)),
                    PackedStringTable.ReadPackedString(535));
                DbCommand cmd = mainBase.DbMain.GetSqlStringCommand(sSql);
                mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8383), DbType.String, ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(8420), mainBase));
                mainBase.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(8401), DbType.String, dt.Rows[0][PackedStringTable.ReadPackedString(8401)]);
                // As in the first pass, a failed insert is ignored and does not stop the EN cache
                // update.
                try
                {
                    int Rows = mainBase.DbMain.ExecuteNonQuery(cmd);
                }
                catch (Exception) { }

                if (mainBase.Language == Language.EN)
                {
                    if (Resources[vKim] == null)
                    {
                        Resources.Add(vKim, dt.Rows[0][PackedStringTable.ReadPackedString(8401)]);
                    }
                }
            }
        }
    }
}
