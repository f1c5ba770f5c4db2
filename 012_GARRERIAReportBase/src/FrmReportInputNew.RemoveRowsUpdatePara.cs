/*
 * Removes filter rows from the form's parameter grid, either the focused row or all of them. Rows
 * whose value matches the current filter go back into the result list, and the matching stored
 * parameter rows are deleted. The report's Show_Lke_Nte flag decides where the deletion goes. When
 * it is set, the rows are deleted from mSys_Report_Para and then persisted through
 * UpdateReportPara. Otherwise they are deleted from the shared SysUserReport table.
 * UpdateReportPara also writes the report period dates, either through the parameter tables or
 * with a generated SQL statement.
 */
namespace GARRERIA.ReportBase
{
	using DevExpress.Data;
	using DevExpress.Utils;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Docking;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Utilities;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmReportInputNew : FrmBaseForm
	{
		/// <summary>
		/// Passing false removes only the focused grid row, and passing true removes every row of
		/// fieldTable. Both branches call AcceptChanges on both tables at the end.
		/// </summary>
		private void RemoveReportRows(bool removeAll)
		{
			DataTable table = this.GARRERIAMain.XmlQuery.Dataset.Tables["SysUserReport"];
			string filterValue;
			// A selected combo index picks the filter value from the report's Filter_List, or from
			// mFilter_List when no report is loaded. For example, index 2 gives Filter_List[2].
			// With no selection the value is empty, so only rows whose trimmed Filter_Value is
			// empty are returned to resultTable.
			if (this.filterCombo.ComboBox.SelectedIndex >= 0)
			{
				if (this.currentReport != null)
				{
					filterValue = this.currentReport.Filter_List[this.filterCombo.ComboBox.SelectedIndex];
				}
				else
				{
					filterValue = this.mFilter_List[this.filterCombo.ComboBox.SelectedIndex];
				}
			}
			else
			{
				filterValue = string.Empty;
			}
			if ((this.currentReport != null) && this.currentReport.Show_Lke_Nte)
			{
				if (!removeAll)
				{
					// A negative handle means no data row is focused, for example in an empty
					// grid, so nothing is removed.
					if (this.gridPrimary.ViewGrid.FocusedRowHandle < 0)
					{
						return;
					}
					DataRow row = this.gridPrimary.ViewGrid.GetDataRow(this.gridPrimary.ViewGrid.FocusedRowHandle);
					// Only a row that belongs to the currently selected filter is put back into
					// resultTable. A value of " A " matches the filter "A" because it is trimmed
					// first.
					if (row["Filter_Value"].ToString().Trim() == filterValue)
					{
						this.resultTable.Rows.Add(new object[] { row["Filter_ID"], row["Filter_Name"] });
					}
					// The key array has five slots, but only the first three are filled: report
					// ID, filter value and filter ID.
					object[] primaryKey = new object[5];
					if (this.currentReport != null)
					{
						primaryKey[0] = this.currentReport.Report_ID;
					}
					else
					{
						primaryKey[0] = this.reportId;
					}
					primaryKey[1] = row["Filter_Value"];
					primaryKey[2] = row["Filter_ID"];
					DataRow row2 = this.mSys_Report_Para.DataTable.Rows.Find(primaryKey);
					if (row2 != null)
					{
						row2.Delete();
					}
					this.fieldTable.Rows.Remove(row);
					// UpdateReportPara runs before AcceptChanges, which removes rows marked
					// Deleted. This keeps the deletions pending while it runs.
					this.UpdateReportPara();
					this.mSys_Report_Para.DataTable.AcceptChanges();
					this.fieldTable.AcceptChanges();
					return;
				}
				// Matching stored rows are deleted while the loop walks fieldTable, and fieldTable
				// itself is cleared only after the loop. Removing rows from the collection being
				// enumerated would break the enumerator.
				IEnumerator paraFieldEnumerator = this.fieldTable.Rows.GetEnumerator();
				try
				{
					while (paraFieldEnumerator.MoveNext())
					{
						DataRow current = (DataRow)paraFieldEnumerator.Current;
						if (current["Filter_Value"].ToString().Trim() == filterValue)
						{
							this.resultTable.Rows.Add(new object[] { current["Filter_ID"], current["Filter_Name"] });
						}
						object[] primaryKey = new object[5];
						if (this.currentReport != null)
						{
							primaryKey[0] = this.currentReport.Report_ID;
						}
						else
						{
							primaryKey[0] = this.reportId;
						}
						primaryKey[1] = current["Filter_Value"];
						primaryKey[2] = current["Filter_ID"];
						DataRow row4 = this.mSys_Report_Para.DataTable.Rows.Find(primaryKey);
						if (row4 != null)
						{
							row4.Delete();
						}
					}
				}
				finally
				{
					if (paraFieldEnumerator is IDisposable)
					{
						(paraFieldEnumerator as IDisposable).Dispose();
					}
				}
				this.fieldTable.Rows.Clear();
				this.UpdateReportPara();
				this.mSys_Report_Para.DataTable.AcceptChanges();
				this.fieldTable.AcceptChanges();
				return;
			}
			// When the flag is off, the deletions go to SysUserReport and UpdateReportPara is not
			// called.
			if (!removeAll)
			{
				if (this.gridPrimary.ViewGrid.FocusedRowHandle < 0)
				{
					return;
				}
				DataRow row5 = this.gridPrimary.ViewGrid.GetDataRow(this.gridPrimary.ViewGrid.FocusedRowHandle);
				if (row5["Filter_Value"].ToString().Trim() == filterValue)
				{
					this.resultTable.Rows.Add(new object[] { row5["Filter_ID"], row5["Filter_Name"] });
				}
				object[] primaryKey = new object[5];
				if (this.currentReport != null)
				{
					primaryKey[0] = this.currentReport.Report_ID;
				}
				else
				{
					primaryKey[0] = this.reportId;
				}
				primaryKey[1] = row5["Filter_Value"];
				primaryKey[2] = row5["Filter_ID"];
				DataRow row6 = table.Rows.Find(primaryKey);
				if (row6 != null)
				{
					row6.Delete();
				}
				this.fieldTable.Rows.Remove(row5);
				table.AcceptChanges();
				this.fieldTable.AcceptChanges();
				return;
			}
			IEnumerator userReportFieldEnumerator = this.fieldTable.Rows.GetEnumerator();
			try
			{
				while (userReportFieldEnumerator.MoveNext())
				{
					DataRow row7 = (DataRow)userReportFieldEnumerator.Current;
					if (row7["Filter_Value"].ToString().Trim() == filterValue)
					{
						this.resultTable.Rows.Add(new object[] { row7["Filter_ID"], row7["Filter_Name"] });
					}
					object[] primaryKey = new object[5];
					if (this.currentReport != null)
					{
						primaryKey[0] = this.currentReport.Report_ID;
					}
					else
					{
						primaryKey[0] = this.reportId;
					}
					primaryKey[1] = row7["Filter_Value"];
					primaryKey[2] = row7["Filter_ID"];
					DataRow row9 = table.Rows.Find(primaryKey);
					if (row9 != null)
					{
						row9.Delete();
					}
				}
			}
			finally
			{
				if (userReportFieldEnumerator is IDisposable)
				{
					(userReportFieldEnumerator as IDisposable).Dispose();
				}
			}
			// The clear happens after enumeration for the same reason as in the other branch.
			this.fieldTable.Rows.Clear();
			table.AcceptChanges();
			this.fieldTable.AcceptChanges();
		}

		/// <summary>
		/// Any exception is passed to BackgroundProcessException and not rethrown. Because of this,
		/// RemoveReportRows continues to its AcceptChanges calls even if this method fails.
		/// </summary>
		public void UpdateReportPara()
		{
			try
			{
				if ((this.currentReport != null) && this.currentReport.Show_Lke_Nte)
				{
					// The write only happens when the user's group ID equals a fixed value. Other
					// users return without any write.
					if (base.GARRERIAMain.UserInfo.UserGroupID == "99B086FA4714")
					{
						this.mSys_Report_Para.UpdateData();
						// An existing first row of mSys_Report_Para1 has its DayStart and DayEnd
						// overwritten. An empty table gets a new row instead, so the table holds
						// the period either way.
						if (this.mSys_Report_Para1.DataTable.Rows.Count > 0)
						{
							this.mSys_Report_Para1.SetValue("DayStart", this.currentReport.ReportPeriod.DayStart);
							this.mSys_Report_Para1.SetValue("DayEnd", this.currentReport.ReportPeriod.DayEnd);
						}
						else
						{
							DataRow row = this.mSys_Report_Para1.AddNew();
							row["DayStart"] = this.currentReport.ReportPeriod.DayStart;
							row["DayEnd"] = this.currentReport.ReportPeriod.DayEnd;
						}
						this.mSys_Report_Para1.UpdateData();
					}
					return;
				}
				// The XmlQuery dataset is saved before the lookup query and the generated
				// statement run.
				base.GARRERIAMain.XmlQuery.Save();
				string quoteString;
				if (this.currentReport != null)
				{
					quoteString = "99B086A617E1" + EscapeSqlLiteral(this.currentReport.Report_ID) + "'";
				}
				else
				{
					quoteString = "99B086A617E1" + EscapeSqlLiteral(this.reportId) + "'";
				}
				// The lookup text is a fixed prefix followed by the escaped report ID and a
				// closing quote. Its row count chooses which statement form is built below.
				DataTable dataTableByQuery = base.GARRERIAMain.XmlQuery.GetDataTableByQuery(quoteString);
				string sql;
				if (this.currentReport != null)
				{
					// A loaded report supplies both its ID and its period. Without one, reportId
					// is used together with transactionOutput's period.
					if (dataTableByQuery.Rows.Count > 0)
					{
						sql = string.Concat(new string[] { "S6uWo9e~@9D~.3qvWo9bn6rifti7ai~@ef~.", Functions.ParseDateAccess(this.currentReport.ReportPeriod.DayStart), "S6uWo9g~@ei~.3qvWo9bn6rifti7ai~@ff~.", Functions.ParseDateAccess(this.currentReport.ReportPeriod.DayEnd), "S6uWo9i~@9.3qvWo9bn6rifti7aifdefdi7S6DWISFie~.", EscapeSqlLiteral(this.currentReport.Report_ID), "'" });
					}
					else
					{
						sql = string.Concat(new string[] { "S6uWo9c~@ii7S6DWISFie~.", EscapeSqlLiteral(this.currentReport.Report_ID), "S6uWo9f~@ifdefdi7S6DWISFie~.", Functions.ParseDateAccess(this.currentReport.ReportPeriod.DayStart), "S6uWo9g~@ei~.", Functions.ParseDateAccess(this.currentReport.ReportPeriod.DayEnd), "S6uWo9i~@Wo23qii." });
					}
				}
				else if (dataTableByQuery.Rows.Count > 0)
				{
					sql = string.Concat(new string[]
					{
						"S6uWo9e~@9D~.3qvWo9bn6rifti7ai~@ef~.",
						Functions.ParseDateAccess(this.transactionOutput.ReportPeriod.DayStart),
						"S6uWo9g~@ei~.3qvWo9bn6rifti7ai~@ff~.",
						Functions.ParseDateAccess(this.transactionOutput.ReportPeriod.DayEnd),
						"S6uWo9i~@9.3qvWo9bn6rifti7aifdefdi7S6DWISFie~.",
						EscapeSqlLiteral(this.reportId),
						"'"
					});
				}
				else
				{
					sql = string.Concat(new string[]
					{
						"S6uWo9c~@ii7S6DWISFie~.",
						EscapeSqlLiteral(this.reportId),
						"S6uWo9f~@ifdefdi7S6DWISFie~.",
						Functions.ParseDateAccess(this.transactionOutput.ReportPeriod.DayStart),
						"S6uWo9g~@ei~.",
						Functions.ParseDateAccess(this.transactionOutput.ReportPeriod.DayEnd),
						"S6uWo9i~@Wo23qii."
					});
				}
				// Backticks in the assembled statement are turned into single quotes just before
				// it runs.
				base.GARRERIAMain.XmlQuery.ExecuteNonQuery(sql.Replace("`", "'"));
			}
			catch (Exception exception)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
			}
		}

		/// <summary>
		/// Doubles each single quote, so O'Neil becomes O''Neil, and passes null through unchanged.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			return (value == null) ? null : value.Replace("'", "''");
		}
	}
}
