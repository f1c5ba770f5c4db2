/*
 * Loads three related result sets for a date range into the shared DataSet of BI_Data and then
 * reworks them in memory. Each query's text is built from string-table pieces plus optional filter
 * pieces driven by PrOrg, Shift_id, total_time and ot_time, and runs with day_start and day_end
 * bound as parameters. Rows of the second result set are matched against the first to fill two
 * added columns, and the third gets an added sum column and loses rows whose org value is empty.
 * The steps must run in this order, because the matching loop reads the first two tables by name
 * after both are loaded.
 */
namespace GARRERIA.HRMBusiness.Common
{
	public partial class BI_Data : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// day_start and day_end are bound as parameters on all three queries, while PrOrg,
		/// total_time and Shift_id also shape the SQL text; ot_time is used only when building the
		/// third query.
		/// </summary>
		public void LoadDataBiTimeWork(System.DateTime day_start, System.DateTime day_end, string PrOrg, string Shift_id, string total_time, string ot_time)
		{
			string sql = string.Empty;
			System.Data.Common.DbCommand command = Helpers.CommandHolder.Default;
			sql = Helpers.StringTable.Get(6869988);
			sql = Helpers.TextJoiner.Join(sql, Helpers.StringTable.Get(6870372));
			// The org filter is added only when PrOrg is non-empty; the IndexOf test chooses
			// between passing PrOrg as given to SqlClauseBuilder and passing it through
			// PopulateString to SqlFilterAppender. The same choice is repeated for the second and
			// third queries.
			if (!string.IsNullOrEmpty(PrOrg))
			{
				if (PrOrg.IndexOf(Helpers.StringTable.Get(71643)) != Helpers.IntConstants.Get(552112))
				{
					sql = Helpers.SqlClauseBuilder.Build(sql, Helpers.StringTable.Get(3370543), PrOrg, Helpers.StringTable.Get(92965));
				}
				else
				{
					sql = Helpers.SqlFilterAppender.Append(sql, Helpers.StringTable.Get(391088), GARRERIA.Base.Utilities.Functions.PopulateString(PrOrg));
				}
			}
			sql = Helpers.TextJoiner.Join(sql, Helpers.StringTable.Get(6870429));
			// The first query loads under a table name that the matching loop below looks up
			// again.
			command = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(command, Helpers.StringTable.Get(79346), (System.Data.DbType)Helpers.IntConstants.Get(552116), day_start);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(command, Helpers.StringTable.Get(79365), (System.Data.DbType)Helpers.IntConstants.Get(552120), day_end);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(command, this.DataSet, Helpers.StringTable.Get(6870526));
			sql = Helpers.StringTable.Get(6870553);
			// When total_time is given, the SQL is rebuilt from six pieces with total_time placed
			// twice; otherwise a fixed piece is joined instead.
			if (!string.IsNullOrEmpty(total_time))
			{
				string[] parts = Helpers.StringArrayFactory.Create(Helpers.IntConstants.Get(552124));
				parts[Helpers.IntConstants.Get(552128)] = sql;
				parts[Helpers.IntConstants.Get(552132)] = Helpers.StringTable.Get(6870831);
				parts[Helpers.IntConstants.Get(552136)] = total_time;
				parts[Helpers.IntConstants.Get(552140)] = Helpers.StringTable.Get(6870958);
				parts[Helpers.IntConstants.Get(552144)] = total_time;
				parts[Helpers.IntConstants.Get(552148)] = Helpers.StringTable.Get(6870975);
				sql = Helpers.StringJoiner.Join(parts);
			}
			else
			{
				sql = Helpers.TextJoiner.Join(sql, Helpers.StringTable.Get(6871255));
			}
			sql = Helpers.TextJoiner.Join(sql, Helpers.StringTable.Get(6870372));
			if (!string.IsNullOrEmpty(PrOrg))
			{
				if (PrOrg.IndexOf(Helpers.StringTable.Get(71643)) != Helpers.IntConstants.Get(552152))
				{
					sql = Helpers.SqlClauseBuilder.Build(sql, Helpers.StringTable.Get(3370543), PrOrg, Helpers.StringTable.Get(92965));
				}
				else
				{
					sql = Helpers.SqlFilterAppender.Append(sql, Helpers.StringTable.Get(391088), GARRERIA.Base.Utilities.Functions.PopulateString(PrOrg));
				}
			}
			// The shift piece is joined only when Shift_id is non-empty, yet the Shift_id
			// parameter is added to the command in both cases.
			if (!string.IsNullOrEmpty(Shift_id))
			{
				sql = Helpers.TextJoiner.Join(sql, Helpers.StringTable.Get(6871711));
			}
			sql = Helpers.TextJoiner.Join(sql, Helpers.StringTable.Get(6870429));
			command = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(command, Helpers.StringTable.Get(79346), (System.Data.DbType)Helpers.IntConstants.Get(552156), day_start);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(command, Helpers.StringTable.Get(79365), (System.Data.DbType)Helpers.IntConstants.Get(552160), day_end);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(command, Helpers.StringTable.Get(1756646), (System.Data.DbType)Helpers.IntConstants.Get(552164), Shift_id);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(command, this.DataSet, Helpers.StringTable.Get(6871764));
			// Two columns are added after loading: the first, added by name only, is a string
			// column, and the second takes its type from TypeHandles.
			System.Data.DataColumn timeColumn = this.DataSet.Tables[Helpers.StringTable.Get(6870526)].Columns.Add(Helpers.StringTable.Get(6871799));
			System.Data.DataColumn rateColumn = this.DataSet.Tables[Helpers.StringTable.Get(6870526)].Columns.Add(Helpers.StringTable.Get(6871828), System.Type.GetTypeFromHandle(Helpers.TypeHandles.Get()));
			foreach (object rowItem in this.DataSet.Tables[Helpers.StringTable.Get(6870526)].Rows)
			{
				System.Data.DataRow row = Helpers.DataRowCast.ToDataRow(rowItem);
				// Each row of the first table scans every row of the second, matching one shared
				// column by string comparison; if several shift rows match, the last match's
				// values stay.
				foreach (object shiftItem in this.DataSet.Tables[Helpers.StringTable.Get(6871764)].Rows)
				{
					System.Data.DataRow shiftRow = Helpers.DataRowCast.ToDataRow(shiftItem);
					if (Helpers.StringEquality2.AreEqual(row[Helpers.StringTable.Get(3294991)].ToString(), shiftRow[Helpers.StringTable.Get(3294991)].ToString()))
					{
						row[Helpers.StringTable.Get(6871799)] = shiftRow[Helpers.StringTable.Get(6865625)];
						// The ratio divides the copied shift value by the row's own value in the
						// same-named column and rounds twice with constant precisions, so both
						// values must convert to decimal.
						row[Helpers.StringTable.Get(6871828)] = System.Math.Round(Helpers.DecimalRounder.Apply(Helpers.DecimalRatio.Divide(System.Convert.ToDecimal(row[Helpers.StringTable.Get(6871799)].ToString()), System.Convert.ToDecimal(row[Helpers.StringTable.Get(6865625)])), Helpers.IntConstants.Get(552168)), Helpers.IntConstants.Get(552172));
					}
				}
				// A row with no match still holds DBNull in the added column, whose ToString is
				// empty, so it gets constant defaults instead.
				if (string.IsNullOrEmpty(row[Helpers.StringTable.Get(6871799)].ToString()))
				{
					row[Helpers.StringTable.Get(6871799)] = Helpers.IntConstants.Get(552176);
					row[Helpers.StringTable.Get(6871828)] = Helpers.IntConstants.Get(552180);
				}
			}
			// AcceptChanges commits the filled columns so the table carries no pending edits.
			this.DataSet.Tables[Helpers.StringTable.Get(6870526)].AcceptChanges();
			// The third query's head is a fixed string when both time arguments are empty;
			// otherwise five pieces are joined, with total_time and ot_time between fixed pieces.
			if (string.IsNullOrEmpty(total_time) && string.IsNullOrEmpty(ot_time))
			{
				sql = Helpers.StringTable.Get(6871853);
			}
			else
			{
				string[] summaryParts = Helpers.StringArrayFactory.Create(Helpers.IntConstants.Get(552184));
				summaryParts[Helpers.IntConstants.Get(552188)] = Helpers.StringTable.Get(6872455);
				summaryParts[Helpers.IntConstants.Get(552192)] = total_time;
				summaryParts[Helpers.IntConstants.Get(552196)] = Helpers.StringTable.Get(6872593);
				summaryParts[Helpers.IntConstants.Get(552200)] = ot_time;
				summaryParts[Helpers.IntConstants.Get(552204)] = Helpers.StringTable.Get(6872638);
				sql = Helpers.StringJoiner.Join(summaryParts);
			}
			// total_time is applied a second time, through SqlClauseBuilder when given or as a
			// fixed piece when empty.
			if (!string.IsNullOrEmpty(total_time))
			{
				sql = Helpers.SqlClauseBuilder.Build(sql, Helpers.StringTable.Get(6873004), total_time, Helpers.StringTable.Get(6873125));
			}
			else
			{
				sql = Helpers.TextJoiner.Join(sql, Helpers.StringTable.Get(6873232));
			}
			sql = Helpers.TextJoiner.Join(sql, Helpers.StringTable.Get(6870372));
			if (!string.IsNullOrEmpty(PrOrg))
			{
				if (PrOrg.IndexOf(Helpers.StringTable.Get(71643)) != Helpers.IntConstants.Get(552208))
				{
					sql = Helpers.SqlClauseBuilder.Build(sql, Helpers.StringTable.Get(6873478), PrOrg, Helpers.StringTable.Get(92965));
				}
				else
				{
					sql = Helpers.SqlFilterAppender.Append(sql, Helpers.StringTable.Get(6873549), GARRERIA.Base.Utilities.Functions.PopulateString(PrOrg));
				}
			}
			sql = Helpers.TextJoiner.Join(sql, Helpers.StringTable.Get(6873618));
			// Besides the two dates, this command also binds PrOrg as a parameter.
			command = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(command, Helpers.StringTable.Get(79346), (System.Data.DbType)Helpers.IntConstants.Get(552212), day_start);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(command, Helpers.StringTable.Get(79365), (System.Data.DbType)Helpers.IntConstants.Get(552216), day_end);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.AddInParameter(command, Helpers.StringTable.Get(36334), (System.Data.DbType)Helpers.IntConstants.Get(552220), PrOrg);
			((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.LoadDataSet(command, this.DataSet, Helpers.StringTable.Get(6873745));
			System.Data.DataColumn totalColumn = this.DataSet.Tables[Helpers.StringTable.Get(6873745)].Columns.Add(Helpers.StringTable.Get(6873770), System.Type.GetTypeFromHandle(Helpers.TypeHandles.Get()));
			// Rows to drop are collected first and removed after the loop, because removing from
			// Rows while enumerating it would throw.
			System.Collections.Generic.List<System.Data.DataRow> rowsToRemove = new System.Collections.Generic.List<System.Data.DataRow>();
			foreach (object summaryItem in this.DataSet.Tables[Helpers.StringTable.Get(6873745)].Rows)
			{
				System.Data.DataRow summaryRow = Helpers.DataRowCast.ToDataRow(summaryItem);
				if (string.IsNullOrEmpty(summaryRow[Helpers.StringTable.Get(36334)].ToString()))
				{
					rowsToRemove.Add(summaryRow);
				}
				// The sum is computed for every row, including ones queued for removal; each
				// source column is converted from its string form, so an empty or DBNull value
				// throws.
				summaryRow[Helpers.StringTable.Get(6873770)] = Helpers.DecimalAddition.Add(System.Convert.ToDecimal(summaryRow[Helpers.StringTable.Get(1498335)].ToString()), System.Convert.ToDecimal(summaryRow[Helpers.StringTable.Get(2228758)].ToString()));
			}
			foreach (System.Data.DataRow removedRow in rowsToRemove)
			{
				this.DataSet.Tables[Helpers.StringTable.Get(6873745)].Rows.Remove(removedRow);
			}
			// AcceptChanges commits the sums on the rows that remain after removal.
			this.DataSet.Tables[Helpers.StringTable.Get(6873745)].AcceptChanges();
		}
	}
}
