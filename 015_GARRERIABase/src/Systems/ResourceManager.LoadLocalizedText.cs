/*
 * Runs two similar passes that each look up a stored text value and copy it under a brand-specific
 * key. In each pass, one key is built from the title and another from the brand number, both with
 * the same type. The title key is used to query a table through mainBase.DbMain. When enough rows
 * come back, a value from one row is written by a parameterized statement that uses a freshly
 * calculated id, and for the KR language that value is also cached in Resources. The second pass
 * repeats the first with a different trailing segment on both keys and a different query prefix.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using App.Input;

namespace GARRERIA.Base.Systems
{
	public partial class ResourceManager
	{
        /// <summary>
        /// pTittle appears only in the lookup key and pBrandNo only in the resource key. pRType
        /// appears in both, so a pass reads under the title and writes under the brand for the same
        /// type.
        /// </summary>
        private void LoadLocalizedText(string pTittle, string pBrandNo, string pRType)
        {
            // The lookup key is the concatenation, in slot order, of a packed prefix, the title, a
            // packed separator, the type and a packed suffix for this first pass.
            string[] columnParts = new string[IntConstants.GetIndex(9176)];
            columnParts[IntConstants.GetIndex(9180)] = PackedStringTable.ReadPackedString(2753);
            columnParts[IntConstants.GetIndex(9184)] = pTittle;
            columnParts[IntConstants.GetIndex(9188)] = PackedStringTable.ReadPackedString(2762);
            columnParts[IntConstants.GetIndex(9192)] = pRType;
            columnParts[IntConstants.GetIndex(9196)] = PackedStringTable.ReadPackedString(14632);
            string columnKey = string.Concat(columnParts);

            // The resource key uses the same prefix, separator, type and suffix as the lookup key,
            // but puts the brand number where the title was.
            string[] resourceParts = new string[IntConstants.GetIndex(9200)];
            resourceParts[IntConstants.GetIndex(9204)] = PackedStringTable.ReadPackedString(2753);
            resourceParts[IntConstants.GetIndex(9208)] = pBrandNo;
            resourceParts[IntConstants.GetIndex(9212)] = PackedStringTable.ReadPackedString(2762);
            resourceParts[IntConstants.GetIndex(9216)] = pRType;
            resourceParts[IntConstants.GetIndex(9220)] = PackedStringTable.ReadPackedString(14632);
            string resourceKey = string.Concat(resourceParts);

            // The lookup key is placed directly into the query text between two packed fragments,
            // so its characters become part of the SQL.
            System.Data.DataTable table = this.mainBase.DbMain.LoadDataTable(this.mainBase.DbMain.GetSqlStringCommand(string.Concat(PackedStringTable.ReadPackedString(15017), columnKey, PackedStringTable.ReadPackedString(523))), PackedStringTable.ReadPackedString(1953));
            // Everything in this block, including the cache step, is skipped when the row count
            // does not exceed the IntConstants threshold.
            if ((table.Rows.Count > IntConstants.GetIndex(9224))) {
                string[] updateParts = new string[IntConstants.GetIndex(9228)];
                updateParts[IntConstants.GetIndex(9232)] = PackedStringTable.ReadPackedString(8819);
                // InsertParameterToken converts the parameter names into placeholders, and the
                // resource key sits between two copies of the same packed separator. The
                // placeholder names match the names given to AddInParameter below.
                updateParts[IntConstants.GetIndex(9236)] = this.mainBase.InsertParameterToken(PackedStringTable.ReadPackedString(8383));
                updateParts[IntConstants.GetIndex(9240)] = PackedStringTable.ReadPackedString(1360);
                updateParts[IntConstants.GetIndex(9244)] = resourceKey;
                updateParts[IntConstants.GetIndex(9248)] = PackedStringTable.ReadPackedString(1360);
                updateParts[IntConstants.GetIndex(9252)] = this.mainBase.InsertParameterToken(PackedStringTable.ReadPackedString(8401));
                updateParts[IntConstants.GetIndex(9256)] = PackedStringTable.ReadPackedString(535);

                string updateSql = string.Concat(updateParts);

                System.Data.Common.DbCommand command = this.mainBase.DbMain.GetSqlStringCommand(updateSql);
                // CalculateNextId runs before the statement executes, so a new id is produced even
                // if the execute call then fails.
                this.mainBase.DbMain.AddInParameter(command, PackedStringTable.ReadPackedString(8383), (DbType)IntConstants.GetIndex(9260), ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(8942), this.mainBase));
                // The column read here is named by the same packed string as this parameter, so
                // the written value is the one taken from that row.
                this.mainBase.DbMain.AddInParameter(command, PackedStringTable.ReadPackedString(8401), (DbType)IntConstants.GetIndex(9264), table.Rows[IntConstants.GetIndex(9268)][PackedStringTable.ReadPackedString(8401)]);
                // Any exception from executing the statement is caught and discarded, so the cache
                // step and the second pass still run.
                try {
                    int affectedRows = this.mainBase.DbMain.ExecuteNonQuery(command);
                }
                catch (System.Exception) {
                }

                // The cache is filled only for the KR language. It is keyed by the brand key, and
                // an entry that already looks up to a non-null value is left unchanged.
                if ((this.mainBase.Language == Language.KR)) {
                    if ((Resources[resourceKey] == null)) {
                        Resources.Add(resourceKey, table.Rows[IntConstants.GetIndex(9272)][PackedStringTable.ReadPackedString(8401)]);
                    }

                }

            }

            // This second pass reuses the variables from the first pass and changes only the
            // trailing packed segment of both keys.
            string[] captionParts = new string[IntConstants.GetIndex(9276)];
            captionParts[IntConstants.GetIndex(9280)] = PackedStringTable.ReadPackedString(2753);
            captionParts[IntConstants.GetIndex(9284)] = pTittle;
            captionParts[IntConstants.GetIndex(9288)] = PackedStringTable.ReadPackedString(2762);
            captionParts[IntConstants.GetIndex(9292)] = pRType;
            captionParts[IntConstants.GetIndex(9296)] = PackedStringTable.ReadPackedString(14758);

            columnKey = string.Concat(captionParts);

            // The resource key array is reallocated rather than overwritten in place. The second
            // key therefore differs from the first only in its suffix.
            resourceParts = new string[IntConstants.GetIndex(9300)];
            resourceParts[IntConstants.GetIndex(9304)] = PackedStringTable.ReadPackedString(2753);
            resourceParts[IntConstants.GetIndex(9308)] = pBrandNo;
            resourceParts[IntConstants.GetIndex(9312)] = PackedStringTable.ReadPackedString(2762);
            resourceParts[IntConstants.GetIndex(9316)] = pRType;
            resourceParts[IntConstants.GetIndex(9320)] = PackedStringTable.ReadPackedString(14758);

            resourceKey = string.Concat(resourceParts);

            // The query prefix here is different from the one used in the first pass, while the
            // closing fragment and table name are the same.
            table = this.mainBase.DbMain.LoadDataTable(this.mainBase.DbMain.GetSqlStringCommand(string.Concat(PackedStringTable.ReadPackedString(15138), columnKey, PackedStringTable.ReadPackedString(523))), PackedStringTable.ReadPackedString(1953));
            if ((table.Rows.Count > IntConstants.GetIndex(9324))) {
                string[] captionUpdateParts = new string[IntConstants.GetIndex(9328)];
                captionUpdateParts[IntConstants.GetIndex(9332)] = PackedStringTable.ReadPackedString(8819);
                captionUpdateParts[IntConstants.GetIndex(9336)] = this.mainBase.InsertParameterToken(PackedStringTable.ReadPackedString(8383));
                captionUpdateParts[IntConstants.GetIndex(9340)] = PackedStringTable.ReadPackedString(1360);
                captionUpdateParts[IntConstants.GetIndex(9344)] = resourceKey;
                captionUpdateParts[IntConstants.GetIndex(9348)] = PackedStringTable.ReadPackedString(1360);
                captionUpdateParts[IntConstants.GetIndex(9352)] = this.mainBase.InsertParameterToken(PackedStringTable.ReadPackedString(8401));
                captionUpdateParts[IntConstants.GetIndex(9356)] = PackedStringTable.ReadPackedString(535);

                string captionUpdateSql = string.Concat(captionUpdateParts);

                System.Data.Common.DbCommand captionCommand = this.mainBase.DbMain.GetSqlStringCommand(captionUpdateSql);
                // A second call to CalculateNextId, so each pass that reaches this point asks for
                // its own id.
                this.mainBase.DbMain.AddInParameter(captionCommand, PackedStringTable.ReadPackedString(8383), (DbType)IntConstants.GetIndex(9360), ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(8942), this.mainBase));
                this.mainBase.DbMain.AddInParameter(captionCommand, PackedStringTable.ReadPackedString(8401), (DbType)IntConstants.GetIndex(9364), table.Rows[IntConstants.GetIndex(9368)][PackedStringTable.ReadPackedString(8401)]);
                // As in the first pass, a failing execute is caught and ignored, and the method
                // continues.
                try {
                    int captionAffectedRows = this.mainBase.DbMain.ExecuteNonQuery(captionCommand);
                }
                catch (System.Exception) {
                }
                // The cache entry uses the second resource key, so the first and second passes
                // never share an entry.
                if ((this.mainBase.Language == Language.KR)) {
                    if ((Resources[resourceKey] == null)) {
                        Resources.Add(resourceKey, table.Rows[IntConstants.GetIndex(9372)][PackedStringTable.ReadPackedString(8401)]);
                    }
                }
            }
        }

    }
}
