/*
 * Edits a shift plan in a grid whose per-day columns are named "SHIFT" plus the day of the month.
 * A report-period combo sets dayStart and dayEnd; ApplyLockState and UpdateDayColumnsEditable use
 * those dates to lock the whole grid or single day columns against mHr_Shift_Plan_V3. The handlers
 * for the lock dialog, bulk filling of selected rows and shift counting all work on that same
 * business object and grid. Day header captions are built as the day number, an underscore and a
 * day name, which is localized for one language setting.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMUI.Systems;
using Resources;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Shift_Plan_V3_Editlist : FrmDataEditList
	{
		/// <summary>
		/// Gets the English day name from DayOfWeek and returns it prefixed by the day of the
		/// month, e.g. the 5th falling on a Monday gives "5_Monday". Only when the language matches
		/// the second StringTable entry is the name replaced by a resource lookup keyed ColumnName
		/// + "_Header_" + name, passing a two-letter abbreviation.
		/// </summary>
		private string GetLocalizedDayName(string ColumnName, DateTime day)
		{
			string result = day.DayOfWeek.ToString();
			if (base.GARRERIAMain.Language != StringTable.Get(323650) && base.GARRERIAMain.Language == StringTable.Get(323655))
			{
				string dayName = result.ToUpper();
				switch (dayName)
				{
				case "SATURDAY":
					result = base.GARRERIAMain.ResourceManager.GetLocalizedText(ColumnName + "_Header_" + result, "SA");
					break;
				case "FRIDAY":
					result = base.GARRERIAMain.ResourceManager.GetLocalizedText(ColumnName + "_Header_" + result, "FR");
					break;
				case "MONDAY":
					result = base.GARRERIAMain.ResourceManager.GetLocalizedText(ColumnName + "_Header_" + result, "MO");
					break;
				case "TUESDAY":
					result = base.GARRERIAMain.ResourceManager.GetLocalizedText(ColumnName + "_Header_" + result, "TU");
					break;
				case "WEDNESDAY":
					result = base.GARRERIAMain.ResourceManager.GetLocalizedText(ColumnName + "_Header_" + result, "WE");
					break;
				case "THURSDAY":
					result = base.GARRERIAMain.ResourceManager.GetLocalizedText(ColumnName + "_Header_" + result, "TH");
					break;
				case "SUNDAY":
					result = base.GARRERIAMain.ResourceManager.GetLocalizedText(ColumnName + "_Header_" + result, "SU");
					break;
				}
			}
			return day.Day + "_" + result;
		}

		/// <summary>
		/// Resolves the list form type for a table name through the shared dictionary lookup. The
		/// edit-detail override below uses the HRM lookup instead.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		/// <summary>
		/// Fills the combo with monthly periods and selects index 0 first, so the first period
		/// stays selected when no period matches both pDayStart and pDayEnd exactly.
		/// </summary>
		private void SelectReportPeriod(DateTime pDayStart, DateTime pDayEnd)
		{
			ArrayList periods = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
			EmployeeCombo.Set(periods);
			EmployeeCombo.ComboBox.SelectedIndex = 0;
			int periodIndex = 0;
			while (periodIndex < EmployeeCombo.ComboBox.Properties.Items.Count)
			{
				ReportPeriod reportPeriod = (ReportPeriod)EmployeeCombo.ComboBox.Properties.Items[periodIndex];
				if (reportPeriod.DayStart == pDayStart && reportPeriod.DayEnd == pDayEnd)
				{
					EmployeeCombo.ComboBox.SelectedIndex = periodIndex;
					break;
				}
				periodIndex++;
			}
		}

		/// <summary>
		/// Pushes pending edits through UpdateData before the new period replaces dayStart and
		/// dayEnd. Only GARRERIAException is routed to the exception manager; any other exception
		/// propagates.
		/// </summary>
		private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
		{
			try
			{
				if (mHr_Shift_Plan_V3 != null)
				{
					mHr_Shift_Plan_V3.UpdateData();
				}
				ReportPeriod reportPeriod = (ReportPeriod)EmployeeCombo.ComboBox.SelectedItem;
				dayStart = reportPeriod.DayStart;
				dayEnd = reportPeriod.DayEnd;
			}
			catch (GARRERIAException ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Copies the period and fileNameText, used as SHIFT_ID, into the business object before
		/// Is_lock is read, so the lock state refers to the current period and shift. Failures go
		/// to the background handler, so no message box is shown.
		/// </summary>
		private void ApplyLockState()
		{
			try
			{
				mHr_Shift_Plan_V3.Day_Start = dayStart;
				mHr_Shift_Plan_V3.Day_End = dayEnd;
				mHr_Shift_Plan_V3.SHIFT_ID = fileNameText;
				if (mHr_Shift_Plan_V3.Is_lock)
				{
					grid.ViewGrid.OptionsBehavior.Editable = false;
				}
				else
				{
					grid.ViewGrid.OptionsBehavior.Editable = true;
				}
			}
			catch (Exception e)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(e);
			}
		}

		/// <summary>
		/// Builds a table with the PR_EMPLOYEE schema, keyed by EMPLOYEE_CODE and emptied by Clear.
		/// It is filled with every employee, then with rows from HR_SHIFT_PLAN_V3_ADD. Nothing
		/// happens when PR_EMPLOYEE has no rows.
		/// </summary>
		private void MergeShiftRows()
		{
			try
			{
				if (mHr_Shift_Plan_V3.DataSet.Tables["PR_EMPLOYEE"].Rows.Count > 0)
				{
					DataTable shiftPlanViewTable = mHr_Shift_Plan_V3.DataSet.Tables["PR_EMPLOYEE"].Copy();
					shiftPlanViewTable.TableName = "HR_SHIFT_PLAN_V3_VIEW";
					shiftPlanViewTable.PrimaryKey = new DataColumn[1]
					{
						shiftPlanViewTable.Columns["EMPLOYEE_CODE"]
					};
					shiftPlanViewTable.Clear();
					foreach (DataRow employeeRow in mHr_Shift_Plan_V3.DataSet.Tables["PR_EMPLOYEE"].Rows)
					{
						DataRow newViewRow = shiftPlanViewTable.NewRow();
						newViewRow["EMPLOYEE_CODE"] = employeeRow["EMPLOYEE_CODE"];
						newViewRow["EMPLOYEE_NAME"] = employeeRow["EMPLOYEE_NAME"];
						newViewRow["DEPARTMENT_LEVEL_NAME_2"] = employeeRow["DEPARTMENT_LEVEL_NAME_2"];
						// POS_ID is stored as its string form rather than the raw value.
						newViewRow["POS_ID"] = employeeRow["POS_ID"].ToString();
						newViewRow.EndEdit();
						shiftPlanViewTable.Rows.Add(newViewRow);
					}
					foreach (DataRow addedEmployeeRow in mHr_Shift_Plan_V3.DataSet.Tables["HR_SHIFT_PLAN_V3_ADD"].Rows)
					{
						// The primary key lets Find skip added employees already present, so each
						// code appears once in the view table.
						if (shiftPlanViewTable.Rows.Find(addedEmployeeRow["EMPLOYEE_CODE"]) == null)
						{
							DataRow newViewRow = shiftPlanViewTable.NewRow();
							newViewRow["EMPLOYEE_CODE"] = addedEmployeeRow["EMPLOYEE_CODE"];
							newViewRow["EMPLOYEE_NAME"] = addedEmployeeRow["EMPLOYEE_NAME"];
							newViewRow["DEPARTMENT_LEVEL_NAME_2"] = addedEmployeeRow["DEPARTMENT_LEVEL_NAME_2"];
							newViewRow["POS_ID"] = addedEmployeeRow["POS_ID"].ToString();
							newViewRow.EndEdit();
							shiftPlanViewTable.Rows.Add(newViewRow);
						}
					}
				}
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Each employee code is looked up in the PR_EMPLOYEE key. The grid column whose name is
		/// that code is shown when the row is found and hidden otherwise. Count_Shift runs before
		/// this in OnCountShiftClicked.
		/// </summary>
		private void UpdateColumnVisibility()
		{
			foreach (DataRow row in mHr_Shift_Plan_V3.DataSet.Tables["PR_EMPLOYEE"].Rows)
			{
				if (mHr_Shift_Plan_V3.DataSet.Tables["PR_EMPLOYEE"].Rows.Find(row["EMPLOYEE_CODE"]) != null)
				{
					grid.ViewGrid.Columns[row["EMPLOYEE_CODE"].ToString()].Visible = true;
				}
				else
				{
					grid.ViewGrid.Columns[row["EMPLOYEE_CODE"].ToString()].Visible = false;
				}
			}
		}

		private void UpdateDayColumnsEditable()
		{
			DateTime currentDay = dayStart;
			try
			{
				// The loop runs over the dates of the period, and the SHIFT column suffix is the
				// day-of-month number, e.g. day 5 uses column "SHIFT5".
				for (currentDay = dayStart; currentDay <= dayEnd; currentDay = currentDay.AddDays(1))
				{
					int i = currentDay.Day;
					// A locked date makes its day column read-only. Because columns are keyed by
					// day of month, a period from the 26th to the 25th touches SHIFT26 to SHIFT31
					// and then SHIFT1 to SHIFT25.
					if (mHr_Shift_Plan_V3.Check_LockData(currentDay))
					{
						grid.ViewGrid.Columns["SHIFT" + i.ToString()].OptionsColumn.AllowEdit = false;
					}
					else
					{
						grid.ViewGrid.Columns["SHIFT" + i.ToString()].OptionsColumn.AllowEdit = true;
					}
				}
			}
			catch (Exception ex)
			{
				// currentDay holds the last day tried, so the message shows the date where the
				// failure occurred.
				GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("WRN000009") + currentDay.ToShortDateString() + ex
					.ToString());
			}
		}

		/// <summary>
		/// The security check runs first. If it throws, the catch shows the error and the dialog
		/// never opens. After OK, the lock state is checked again for Day_Start.
		/// </summary>
		private void OpenLockForm(object sender, EventArgs e)
		{
			try
			{
				base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, "");
				ReportPeriod reportPeriod = (ReportPeriod)EmployeeCombo.ComboBox.SelectedItem;
				FrmPr_Sa_Lock frmPr_Sa_Lock = new FrmPr_Sa_Lock(base.GARRERIAMain, reportPeriod.DayStart, reportPeriod.DayEnd, Pr_Sa_Lock_Type.HR_SHIFT_PLAN, false);
				if (frmPr_Sa_Lock.ShowDialog() == DialogResult.OK)
				{
					mHr_Shift_Plan_V3.Check_LockData(mHr_Shift_Plan_V3.Day_Start);
				}
			}
			catch (Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
			}
		}

		private void ApplyShiftToSelectedRows(object sender, EventArgs e)
		{
			// Convert.ToInt16 turns a null EditValue into 0, which fails the 1 to 31 range check
			// below. Convert.ToString turns a null shift value into an empty string, which
			// triggers the WRN000074 message.
			int startDay = Convert.ToInt16(StartNumeric.NumericTextBox.EditValue);
			int endDay = Convert.ToInt16(EndNumeric.NumericTextBox.EditValue);
			string shiftCode = Convert.ToString(ShiftTypeCombo.ComboBox.EditValue);
			if (startDay < 1 || endDay < 1 || startDay > 31 || endDay > 31)
			{
				GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("WRN000090"));
			}
			else if (shiftCode == string.Empty)
			{
				GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("WRN000074"));
			}
			else
			{
				// A focused row is required even though the values are written to every selected
				// row.
				if (grid.ViewGrid.FocusedRowHandle < 0)
				{
					GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("WRN000036"));
					return;
				}
				int[] selectedRows = grid.ViewGrid.GetSelectedRows();
				for (int i = 0; i < selectedRows.Length; i++)
				{
					int selectedRowHandle = selectedRows[i];
					// Fills days startDay through endDay inclusive, e.g. 3 and 5 set SHIFT3,
					// SHIFT4 and SHIFT5. When startDay is greater than endDay, nothing is written.
					for (int j = startDay; j <= endDay; j++)
					{
						grid.ViewGrid.SetRowCellValue(selectedRowHandle, "SHIFT" + j.ToString(), shiftCode);
					}
				}
			}
		}

		private void OnCountShiftClicked(object sender, EventArgs e)
		{
			try
			{
				// Recounts shifts on the business object, then refreshes which employee-code
				// columns are visible. Any exception is shown as its full text.
				mHr_Shift_Plan_V3.Count_Shift();
				UpdateColumnVisibility();
			}
			catch (Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
			}
		}
	}
}
