/*
 * Part of the salary edit-list form. It makes the tree list editable and hooks its popup menu, and
 * it has handlers that sync salary rows into a daily update store, open a salary mail dialog, open
 * a file attachment dialog, and open a budget editor for the focused employee. The handlers share
 * the form's state: salaryDate, dayEnd and currentUserCode mark the period and user, lockStart and
 * lockEnd are filled by the lock check, and salaryBusiness holds the salary rows. The popup
 * handler works only after ConfigTreeList has run, because that is where it is subscribed.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.JobOfferManagement;
using Resources;

namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary : FrmDataEditList
	{
		/// <summary>
		/// Applies the base setup first, then turns on in-place editing and subscribes the popup
		/// handler on top of it.
		/// </summary>
		public override void ConfigTreeList()
		{
			base.ConfigTreeList();
			treeList.OptionsBehavior.Editable = true;
			treeList.PopupMenuShowing += OnTreeListPopupMenuShowing;
		}

		/// <summary>
		/// Runs only when the lock check passes. Salary rows with a nonzero TotalFee are written
		/// into the daily store: matching stored rows are updated, missing ones are added, and
		/// stored rows with no match are deleted. It then saves and reports the elapsed time.
		/// </summary>
		private void GenerateSalaryData(object sender, EventArgs e)
		{
			waitDialog = new WaitDialogForm(StringTable.Get(60086), (string)base.GARRERIAMain.ResourceManager.GetLocalizedText("String_MessWait", StringTable.Get(388176)), new Size(250, 75));
			Stopwatch stopwatch = new Stopwatch();
			// Maps each target column (Macolumn) to the source column (NameColumn) it takes its
			// value from. Config rows where either side is blank are skipped. A repeated Macolumn
			// makes Hashtable.Add throw, which the outer catch reports.
			Hashtable columnMap = new Hashtable();
			try
			{
				stopwatch.Start();
				// The check fills lockStart and lockEnd by ref. The lock type has the user code
				// appended, so the lock key is per user. When it returns false, control falls to
				// the error message below.
				if (Pr_Sa_Lock.Check_Day_TimeSheet(base.GARRERIAMain, salaryDate, dayEnd, ref lockStart, ref lockEnd, Pr_Sa_Lock_Type.PR_SALARY + currentUserCode))
				{
					foreach (DataRow configRow in salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows)
					{
						if (configRow["Macolumn"].ToString().Trim().Length > 0 && configRow["NameColumn"].ToString().Trim().Length > 0)
						{
							columnMap.Add(configRow["Macolumn"], configRow["NameColumn"]);
						}
					}
					Pr_Employee_Salary_Update_Day pr_Employee_Salary_Update_Day = new Pr_Employee_Salary_Update_Day(base.GARRERIAMain, IsUnicode: true);
					// Every added or updated row gets the lock start as both Salary_Day and
					// Salary_Updated.
					DateTime month_From = lockStart;
					ICollection keys = columnMap.Keys;
					try
					{
						// Loads the stored daily rows for the lock range and user. This has to
						// happen before the matching below, because Rows.Find searches this table.
						pr_Employee_Salary_Update_Day.LoadDataCondition(lockStart, lockEnd, currentUserCode);
						// Clone copies the grid table's columns but no rows. Each of those columns
						// must also exist in salaryBusiness.DataTable, or the copy loop's indexer
						// throws.
						DataTable filteredTable = base.DataObject.DataTable.Clone();
						DataView salaryView = new DataView(salaryBusiness.DataTable);
						// Rows whose TotalFee is zero are left out, so any stored daily rows for
						// them are deleted by the final pass.
						salaryView.RowFilter = "TotalFee<>0";
						DataTable keyedFilteredTable = filteredTable;
						DataColumn[] filteredKeyColumns = new DataColumn[2]
						{
							filteredTable.Columns["Datetime_Work"],
							filteredTable.Columns["Pr_Sa_Lock_Code"]
						};
						// Keyed on (Datetime_Work, Pr_Sa_Lock_Code). A second salary row with the
						// same pair makes Rows.Add throw, and the inner catch reports it.
						keyedFilteredTable.PrimaryKey = filteredKeyColumns;
						IEnumerator viewEnumerator = salaryView.GetEnumerator();
						try
						{
							while (viewEnumerator.MoveNext())
							{
								DataRowView salaryRowView = (DataRowView)viewEnumerator.Current;
								DataRow newFilteredRow = filteredTable.NewRow();
								foreach (DataColumn column in filteredTable.Columns)
								{
									newFilteredRow[column.ColumnName] = salaryRowView[column.ColumnName];
								}
								newFilteredRow.EndEdit();
								filteredTable.Rows.Add(newFilteredRow);
							}
						}
						finally
						{
							if (viewEnumerator is IDisposable viewDisposable)
							{
								viewDisposable.Dispose();
							}
						}
						DataTable keyedDailyTable = pr_Employee_Salary_Update_Day.DataTable;
						DataColumn[] dailyKeyColumns = new DataColumn[2]
						{
							pr_Employee_Salary_Update_Day.DataTable.Columns["Datetime_Work"],
							pr_Employee_Salary_Update_Day.DataTable.Columns["Pr_Sa_Lock_Code"]
						};
						// Rows.Find needs this key set on the target table. The key is the same
						// pair used on filteredTable, so the two sides match row for row.
						keyedDailyTable.PrimaryKey = dailyKeyColumns;
						IEnumerator rowEnumerator = filteredTable.Rows.GetEnumerator();
						try
						{
							while (rowEnumerator.MoveNext())
							{
								DataRow filteredRow = (DataRow)rowEnumerator.Current;
								// For example, a filtered row with work date d and lock code L
								// updates the stored row keyed (d, L) if one exists; otherwise a
								// new daily row is added.
								DataRow dailyRow = pr_Employee_Salary_Update_Day.DataTable.Rows.Find(new object[2]
								{
									filteredRow["Datetime_Work"],
									filteredRow["Pr_Sa_Lock_Code"]
								});
								if (dailyRow == null)
								{
									DataRow newDailyRow = pr_Employee_Salary_Update_Day.AddNew();
									newDailyRow["Datetime_Work"] = filteredRow["Datetime_Work"].ToString();
									newDailyRow[StringTable.Get(1110)] = filteredRow[StringTable.Get(1110)].ToString();
									newDailyRow["Hr_Employee_ID"] = filteredRow["Hr_Employee_ID"].ToString();
									newDailyRow[StringTable.Get(3463)] = filteredRow[StringTable.Get(3463)].ToString();
									newDailyRow[StringTable.Get(3536)] = filteredRow[StringTable.Get(3536)].ToString();
									newDailyRow[StringTable.Get(1110)] = filteredRow[StringTable.Get(1110)].ToString();
									newDailyRow["Salary_Day"] = month_From;
									newDailyRow["Salary_Updated"] = month_From;
									newDailyRow["Pr_Sa_Lock_Code"] = filteredRow["Pr_Sa_Lock_Code"].ToString();
									// Copies each mapped column. With a map entry A→B, the new
									// row's A receives the filtered row's B.
									IEnumerator addColumnEnumerator = keys.GetEnumerator();
									try
									{
										while (addColumnEnumerator.MoveNext())
										{
											object addTargetColumn = addColumnEnumerator.Current;
											newDailyRow[(string)addTargetColumn] = filteredRow[columnMap[addTargetColumn].ToString()];
										}
									}
									finally
									{
										if (addColumnEnumerator is IDisposable addColumnDisposable)
										{
											addColumnDisposable.Dispose();
										}
									}
									filteredRow.EndEdit();
								}
								else
								{
									// Writes the same fields as the add branch, so an updated row
									// ends up matching what a newly added row would hold.
									dailyRow["Datetime_Work"] = filteredRow["Datetime_Work"].ToString();
									dailyRow[StringTable.Get(1110)] = filteredRow[StringTable.Get(1110)].ToString();
									dailyRow["Hr_Employee_ID"] = filteredRow["Hr_Employee_ID"].ToString();
									dailyRow[StringTable.Get(3463)] = filteredRow[StringTable.Get(3463)].ToString();
									dailyRow[StringTable.Get(3536)] = filteredRow[StringTable.Get(3536)].ToString();
									dailyRow[StringTable.Get(1110)] = filteredRow[StringTable.Get(1110)].ToString();
									dailyRow["Salary_Day"] = month_From;
									dailyRow["Salary_Updated"] = month_From;
									dailyRow["Pr_Sa_Lock_Code"] = filteredRow["Pr_Sa_Lock_Code"].ToString();
									IEnumerator updateColumnEnumerator = keys.GetEnumerator();
									try
									{
										while (updateColumnEnumerator.MoveNext())
										{
											object updateTargetColumn = updateColumnEnumerator.Current;
											dailyRow[(string)updateTargetColumn] = filteredRow[columnMap[updateTargetColumn].ToString()];
										}
									}
									finally
									{
										if (updateColumnEnumerator is IDisposable updateColumnDisposable)
										{
											updateColumnDisposable.Dispose();
										}
									}
									dailyRow.EndEdit();
								}
							}
						}
						finally
						{
							if (rowEnumerator is IDisposable rowDisposable)
							{
								rowDisposable.Dispose();
							}
						}
						// Third pass: every daily row whose key is missing from filteredTable is
						// deleted.
						rowEnumerator = pr_Employee_Salary_Update_Day.DataTable.Rows.GetEnumerator();
						try
						{
							while (rowEnumerator.MoveNext())
							{
								DataRow storedDailyRow = (DataRow)rowEnumerator.Current;
								if (filteredTable.Rows.Find(new object[2]
								{
									storedDailyRow["Datetime_Work"],
									storedDailyRow["Pr_Sa_Lock_Code"]
								}) == null)
								{
									// Only rows loaded from the store can reach this point,
									// because rows added above all have a match in filteredTable.
									// Delete just marks those rows, so they stay in the collection
									// and this loop keeps working.
									storedDailyRow.Delete();
								}
							}
						}
						finally
						{
							if (rowEnumerator is IDisposable dailyRowDisposable)
							{
								dailyRowDisposable.Dispose();
							}
						}
						// Sends the adds, changes and deletions to the store. The wait dialog
						// closes only after this returns.
						pr_Employee_Salary_Update_Day.UpdateData();
						waitDialog.Hide();
						waitDialog.Dispose();
						stopwatch.Stop();
						string message = (string)base.GARRERIAMain.ResourceManager.GetLocalizedText("String_MessTerm", StringTable.Get(388382));
						string title = StringTable.Get(385808);
						TimeSpan elapsed = stopwatch.Elapsed;
						// Shows the elapsed time, formatted with a format string from the string
						// table, after the completion text.
						GARRERIAMessageBox.ShowInfoMessage(message + title + elapsed.ToString(StringTable.Get(385841)));
					}
					catch (Exception ex)
					{
						// If loading, copying or saving throws, this closes the wait dialog and
						// shows the error. UpdateData is not reached when an earlier step fails.
						waitDialog.Hide();
						waitDialog.Dispose();
						stopwatch.Stop();
						GARRERIAMessageBox.ShowErrorMessage(ex.Message);
					}
					// Returns so that the lock-failure message below is not shown.
					return;
				}
				// Reached only when the lock check returns false.
				waitDialog.Hide();
				waitDialog.Dispose();
				stopwatch.Stop();
				GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(388415));
			}
			catch (Exception ex)
			{
				// Covers failures in the lock check and in building the column map, and reports
				// them in a standard message box.
				waitDialog.Hide();
				waitDialog.Dispose();
				stopwatch.Stop();
				DialogResult dialogResult = MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Mailing is allowed only when salaryBusiness reports the period as locked; otherwise an
		/// info message is shown and nothing else happens.
		/// </summary>
		private void SendSalaryMail(object sender, EventArgs e)
		{
			if (!salaryBusiness.Is_lock)
			{
				GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("String_MessNoLock", StringTable.Get(388496)));
				return;
			}
			// The mail dialog receives the user code and both period bounds, and runs modally.
			new FrmType_SendMail_Salary(base.GARRERIAMain, currentUserCode, salaryDate, dayEnd).ShowDialog();
		}

		/// <summary>
		/// Opens the attachment dialog under a key built from the user and period, together with a
		/// fixed identifier.
		/// </summary>
		private void AttachJobFile(object sender, EventArgs e)
		{
			string keyPrefix = StringTable.Get(388543);
			string[] parts = new string[5]
			{
				currentUserCode,
				"*",
				salaryDate.ToString("dd/MM/yyyy"),
				"*",
				dayEnd.ToString("dd/MM/yyyy")
			};
			// The key is the prefix plus PopulateString applied to "U*start*end", where U is the
			// user code and both dates are in dd/MM/yyyy.
			string key = keyPrefix + Functions.PopulateString(string.Concat(parts));
			new FrmJob_Tran_File_Attach(base.GARRERIAMain, "7e7c18af-6849-44e1-9868-20f35f63d556", key).ShowDialog();
		}

		/// <summary>
		/// Rather than changing the menu, this opens the budget editor in locked mode for the
		/// focused row's employee. It shows an error when no employee id is found.
		/// </summary>
		private void OnTreeListPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			DataRowView record = treeList.GetDataRecordByNode(treeList.FocusedNode) as DataRowView;
			// The id is empty when the focused node has no DataRowView record or the field is
			// empty.
			string employeeId = record == null ? string.Empty : record["Hr_Employee_ID"].ToString();
			if (string.IsNullOrEmpty(employeeId))
			{
				GARRERIAMessageBox.ShowErrorMessage(((string)base.GARRERIAMain.ResourceManager.GetLocalizedText("String_MessErrorUpdateSalary_Budget", StringTable.Get(388628))));
			}
			else
			{
				new FrmPr_Bugdet_Salary_EditList(base.GARRERIAMain, salaryDate, dayEnd, currentUserCode, mIs_lock: true, employeeId).ShowDialog(this);
			}
		}

		/// <summary>
		/// Disposes designer components only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
