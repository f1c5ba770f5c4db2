/*
 * Writes a value read from stored rows under a new key built from a component id, in two passes
 * that differ only in one fixed suffix text. Each pass builds a filter from the form id, the
 * control id and the suffix, and loads the matching rows. If the row count passes a threshold, it
 * runs a parameterized command that embeds a second filter built from the component id. That
 * command takes a newly calculated id and the row's value. When mainBase.Language matches
 * Language.JP, the same value is also cached in Resources, keyed by that second filter string.
 */
using System;
using System.Data;
using System.Data.Common;
using App.Input;

namespace GARRERIA.Base.Systems {
    public partial class ResourceManager
    {
        /// <summary>
        /// strFORM_ID selects the source rows, strCMP_ID goes into the embedded filter and cache
        /// key, and strCNT_ID is shared by both filters.
        /// </summary>
        private void SaveLocalizedName(string strFORM_ID, string strCMP_ID, string strCNT_ID) {
			// Slots alternate fixed texts with the ids, so the joined filter reads text, id, text,
			// control id, suffix; the ids are concatenated into the string, not bound as
			// parameters.
			string[] arrFilter = StringArrayFactory.NewStringArray(IntConstants.GetIndex(8976));
			arrFilter[IntConstants.GetIndex(8980)] = PackedStringTable.GetText(2753);
			arrFilter[IntConstants.GetIndex(8984)] = strFORM_ID;
			arrFilter[IntConstants.GetIndex(8988)] = PackedStringTable.GetText(2762);
			arrFilter[IntConstants.GetIndex(8992)] = strCNT_ID;
			arrFilter[IntConstants.GetIndex(8996)] = PackedStringTable.GetText(14632);
			string strFilter = StringArrayConcatenator.BuildSql(arrFilter);
			string[] arrFilter1 = StringArrayFactory.NewStringArray(IntConstants.GetIndex(9000));
			arrFilter1[IntConstants.GetIndex(9004)] = PackedStringTable.GetText(2753);
			arrFilter1[IntConstants.GetIndex(9008)] = strCMP_ID;
			arrFilter1[IntConstants.GetIndex(9012)] = PackedStringTable.GetText(2762);
			arrFilter1[IntConstants.GetIndex(9016)] = strCNT_ID;
			arrFilter1[IntConstants.GetIndex(9020)] = PackedStringTable.GetText(14632);
			string strFilter1 = StringArrayConcatenator.BuildSql(arrFilter1);
			// The source query is fixed text, then strFilter, then fixed text, loaded into a table
			// named by a fixed text; dtTemp is reused by the second pass.
			DataTable dtTemp = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(TripleStringConcatenator.AppendValue(PackedStringTable.GetText(14896), strFilter, PackedStringTable.GetText(523))), PackedStringTable.GetText(1953));

			// The threshold comes from IntConstants; if the count doesn't exceed it, this pass
			// neither writes nor caches anything.
			if(dtTemp.Rows.Count > IntConstants.GetIndex(9024)) {
				string[] arrQuery = StringArrayFactory.NewStringArray(IntConstants.GetIndex(9028));
				arrQuery[IntConstants.GetIndex(9032)] = PackedStringTable.GetText(8558);
				// Tokens come from mainBase.InsertParameterToken with the same names later passed
				// to AddInParameter, so placeholders and parameters line up.
				arrQuery[IntConstants.GetIndex(9036)] = mainBase.InsertParameterToken(PackedStringTable.GetText(8383));
				arrQuery[IntConstants.GetIndex(9040)] = PackedStringTable.GetText(1360);
				arrQuery[IntConstants.GetIndex(9044)] = strFilter1;
				arrQuery[IntConstants.GetIndex(9048)] = PackedStringTable.GetText(1360);
				arrQuery[IntConstants.GetIndex(9052)] = mainBase.InsertParameterToken(PackedStringTable.GetText(8401));
				arrQuery[IntConstants.GetIndex(9056)] = PackedStringTable.GetText(535);
				string QUERY = StringArrayConcatenator.BuildSql(arrQuery);
				DbCommand cmd = mainBase.DbMain.GetSqlStringCommand(QUERY);
				// A fresh id from ParameterValues.CalculateNextId is computed again in each pass.
				mainBase.DbMain.AddInParameter(cmd, PackedStringTable.GetText(8383), DbType.String, ParameterValues.CalculateNextId(PackedStringTable.GetText(8681), mainBase));
				// The written value is the column named by the same text, read from one row of
				// dtTemp.
				mainBase.DbMain.AddInParameter(cmd, PackedStringTable.GetText(8401), DbType.String, dtTemp.Rows[IntConstants.GetIndex(9068)][PackedStringTable.GetText(8401)]);
				// Any exception from the command is caught and dropped, so the caching step below
				// runs whether or not the write succeeded.
				try {
					int iReturn = mainBase.DbMain.ExecuteNonQuery(cmd);
				} catch(Exception) {
				}
				if(StringEquality.AreEqual2(mainBase.Language, Language.JP)) {
					// Adds only when the lookup returns null, so an existing entry under this
					// filter string is kept, not replaced.
					if(Resources[strFilter1] == null) {
						Resources.Add(strFilter1, dtTemp.Rows[IntConstants.GetIndex(9072)][PackedStringTable.GetText(8401)]);
					}
				}
			}

			// Second pass: identical steps with only the suffix text changed; strFilter,
			// strFilter1 and dtTemp are overwritten here.
			string[] arrFilter2 = StringArrayFactory.NewStringArray(IntConstants.GetIndex(9076));
			arrFilter2[IntConstants.GetIndex(9080)] = PackedStringTable.GetText(2753);
			arrFilter2[IntConstants.GetIndex(9084)] = strFORM_ID;
			arrFilter2[IntConstants.GetIndex(9088)] = PackedStringTable.GetText(2762);
			arrFilter2[IntConstants.GetIndex(9092)] = strCNT_ID;
			arrFilter2[IntConstants.GetIndex(9096)] = PackedStringTable.GetText(14758);
			strFilter = StringArrayConcatenator.BuildSql(arrFilter2);
			string[] arrFilter3 = StringArrayFactory.NewStringArray(IntConstants.GetIndex(9100));
			arrFilter3[IntConstants.GetIndex(9104)] = PackedStringTable.GetText(2753);
			arrFilter3[IntConstants.GetIndex(9108)] = strCMP_ID;
			arrFilter3[IntConstants.GetIndex(9112)] = PackedStringTable.GetText(2762);
			arrFilter3[IntConstants.GetIndex(9116)] = strCNT_ID;
			arrFilter3[IntConstants.GetIndex(9120)] = PackedStringTable.GetText(14758);
			strFilter1 = StringArrayConcatenator.BuildSql(arrFilter3);
			dtTemp = mainBase.DbMain.LoadDataTable(mainBase.DbMain.GetSqlStringCommand(TripleStringConcatenator.AppendValue(PackedStringTable.GetText(14896), strFilter, PackedStringTable.GetText(523))), PackedStringTable.GetText(1953));

			if(dtTemp.Rows.Count > IntConstants.GetIndex(9124)) {
				string[] arrQuery = StringArrayFactory.NewStringArray(IntConstants.GetIndex(9128));
				arrQuery[IntConstants.GetIndex(9132)] = PackedStringTable.GetText(8558);
				arrQuery[IntConstants.GetIndex(9136)] = mainBase.InsertParameterToken(PackedStringTable.GetText(8383));
				arrQuery[IntConstants.GetIndex(9140)] = PackedStringTable.GetText(1360);
				arrQuery[IntConstants.GetIndex(9144)] = strFilter1;
				arrQuery[IntConstants.GetIndex(9148)] = PackedStringTable.GetText(1360);
				arrQuery[IntConstants.GetIndex(9152)] = mainBase.InsertParameterToken(PackedStringTable.GetText(8401));
				arrQuery[IntConstants.GetIndex(9156)] = PackedStringTable.GetText(535);
				string QUERY = StringArrayConcatenator.BuildSql(arrQuery);
				DbCommand cmd = mainBase.DbMain.GetSqlStringCommand(QUERY);
				mainBase.DbMain.AddInParameter(cmd, PackedStringTable.GetText(8383), DbType.String, ParameterValues.CalculateNextId(PackedStringTable.GetText(8681), mainBase));
				mainBase.DbMain.AddInParameter(cmd, PackedStringTable.GetText(8401), DbType.String, dtTemp.Rows[IntConstants.GetIndex(9168)][PackedStringTable.GetText(8401)]);
				try {
					int iReturn = mainBase.DbMain.ExecuteNonQuery(cmd);
				} catch(Exception) {
				}
				if(StringEquality.AreEqual2(mainBase.Language, Language.JP)) {
					if(Resources[strFilter1] == null) {
						// Caches the second pass's row value under the second-pass filter string.
						Resources.Add(strFilter1, dtTemp.Rows[IntConstants.GetIndex(9172)][PackedStringTable.GetText(8401)]);
					}
				}
			}
		}
    }
}
