/*
 * Event handlers for a monthly timekeeping grid, sharing the startDate, endDate and pageSize
 * fields with the rest of the form. Choosing a period writes its day range into the two date
 * editors and into startDate and endDate. ReloadEmployeeData reads the editors back, loads
 * mHr_Time_Work for the chosen employee and range, and refreshes the grid. UpdateEditState
 * switches between two column-editing setups on alternate calls, and saves data on the calls where
 * pageSize is odd.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid.Views.Base;
namespace GARRERIA.HRMUI.TimeKeeping
{
	/// <summary>
	/// FrmHr_Time_Work_V3_Month_EditList
	/// Form to manage Hr_Time_Work_V3_Month
	/// Hr_Time_Work_V3 month
	/// </summary>
	public partial class FrmHr_Time_Work_V3_Month_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		private void ReloadEmployeeData(object sender, EventArgs e)
		{
			try
			{
				// The stored range is replaced only when both editors hold a real value, not null
				// or DBNull; otherwise the previous startDate and endDate are used for the load.
				if (dateStartEdit.DateTime.EditValue != null)
				{
					if (dateStartEdit.DateTime.EditValue != DBNull.Value)
					{
						if (dateEndEdit.DateTime.EditValue != null)
						{
							if (dateEndEdit.DateTime.EditValue != DBNull.Value)
							{
								startDate = Convert.ToDateTime(dateStartEdit.DateTime.EditValue);
								endDate = Convert.ToDateTime(dateEndEdit.DateTime.EditValue);
							}
						}
					}
				}
				// The employee ID is trimmed before loading; a null ID throws here and ends in the
				// error message below.
				mHr_Time_Work.LoadDataWithEmployee(employeeCombo.txtID.EditValue.ToString().Trim(), startDate, endDate, "");
				RefreshGridData();
			}
			catch (Exception system_Exception)
			{
				GARRERIAMessageBox.ShowErrorMessage(system_Exception.ToString());
			}
		}
		private void PeriodComboChanged(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// Index 0 takes no period from the list and puts the stored range back into the
				// editors; any other item is cast to ReportPeriod.
				if (periodCombo.ComboBox.SelectedIndex == 0)
				{
					dateStartEdit.DateTime.EditValue = startDate;
					dateEndEdit.DateTime.EditValue = endDate;
				}
				else
				{
					ReportPeriod reportPeriod = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
					dateStartEdit.DateTime.EditValue = reportPeriod.DayStart;
					dateEndEdit.DateTime.EditValue = reportPeriod.DayEnd;
					startDate = reportPeriod.DayStart;
					endDate = reportPeriod.DayEnd;
				}
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void UpdateEditState(object sender, EventArgs e)
		{
			btnSearch.Enabled = (btnSearch.Enabled == true);
			periodCombo.Enabled = (periodCombo.Enabled == true);
			// The parity of pageSize picks the setup, and pageSize is incremented at the end, so
			// calls alternate: on even values the odd-numbered day columns 1 to 31 become
			// editable, and on odd values the even-numbered ones 2 to 30 do and data is saved.
			if (pageSize % 2 == 0)
			{
				grid.ViewGrid.Columns["ValueEdit1"].OptionsColumn.AllowEdit = false;
				grid.ViewGrid.Columns["ValueEdit2"].OptionsColumn.AllowEdit = false;
				grid.ViewGrid.Columns["ValueEdit31"].OptionsColumn.AllowEdit = false;
				for (int i = 1; i <= 31; i += 2)
				{
					grid.ViewGrid.Columns.GetColumnByFieldName(i.ToString()).OptionsColumn.AllowEdit = true;
				}
				btnFilter.Text = "Cập nhật bảng chấm công";
			}
			else
			{
				grid.ViewGrid.Columns["ValueEdit1"].OptionsColumn.AllowEdit = false;
				grid.ViewGrid.Columns["ValueEdit2"].OptionsColumn.AllowEdit = false;
				grid.ViewGrid.Columns["ValueEdit31"].OptionsColumn.AllowEdit = false;
				for (int j = 2; j <= 31; j += 2)
				{
					grid.ViewGrid.Columns.GetColumnByFieldName(j.ToString()).OptionsColumn.AllowEdit = true;
				}
				btnFilter.Text = "&Lưu dữ liệu";
				try
				{
					// A failed save is shown to the user, and pageSize still advances afterwards.
					mHr_Time_Work.UpdateData();
				}
				catch (Exception system_Exception_)
				{
					GARRERIAMessageBox.ShowErrorMessage(system_Exception_.ToString());
				}
			}
			pageSize++;
		}
		private void OnReloadRequested(object sender, EventArgs e)
		{
			RefreshGridData();
		}
	}
}
