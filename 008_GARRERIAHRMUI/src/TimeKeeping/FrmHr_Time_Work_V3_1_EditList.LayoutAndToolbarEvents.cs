/*
 * Lays out the time-work grid from stored column settings and handles the form's toolbar and
 * date-picker events. The period and day combos narrow dayStart and dayEnd to a single day, and
 * the shared isFeatureEnabled flag stops the day handler from reacting while the period handler
 * refills the day list. Reporting and edit permissions both depend on that day: the report checks
 * its payroll lock, and ApplyColumnEditPermissions lets only the 3Hr and holiday-hour columns be
 * edited, and only when the security check passes and the day is not locked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using Language = GARRERIA.Base.Systems.Language;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_1_EditList : FrmDataEditList
    {
        #region control column

        protected override void LayoutGrid()
        {
            // The base layout runs first so the stored per-column settings below override it.
            base.LayoutGrid();
            // Asks GridManager for each column's position by form name, grid key and field name,
            // passing the column's AbsoluteIndex.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in ((GridView)grid.ViewGrid).Columns)
            {
                column.VisibleIndex = GARRERIAMain.GridManager.GetIndex(Name,
                    TimeKeeping.gcHr_Time_Work_V4,
                    column.FieldName, column.AbsoluteIndex);
            }

            // This loop assigns VisibleIndex again from the loaded column info, so that value is
            // the one the grid keeps.
            foreach (DevExpress.XtraGrid.Columns.GridColumn Column in ((GridView)grid.ViewGrid).Columns)
            {
                GARRERIAGridColumnInfo gridcolumninfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, TimeKeeping.gcHr_Time_Work_V4, Column.FieldName);
                Column.VisibleIndex = gridcolumninfo.VisibleIndex;
                Column.Width = gridcolumninfo.Width;
                // Every column starts read-only here; ApplyColumnEditPermissions later turns
                // editing back on for some of them.
                Column.OptionsColumn.AllowEdit = false;
                Column.OptionsFilter.AllowFilter = true;
                // Overtime field names get captions from the Pr_Overtime_Code table instead of the
                // stored display name. The weekday and holiday hour columns also start with
                // "Overtime", so they are excluded.
                if (Column.FieldName.StartsWith("Overtime")
                    && !Column.FieldName.Equals(Hr_Time_Work_V3_1.COL_HOURINWEEKDAY) && !Column.FieldName.Equals(Hr_Time_Work_V3_1.COL_HOURINHOLIDAY))
                {
                    // For example, "Overtime01_2Hr" is looked up as "Overtime01", and " (2Hr)" is
                    // added to the name that comes back.
                    if (Column.FieldName.EndsWith("_2Hr"))
                    {
                        Column.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(mHr_Time_Work_V4.DataSet.Tables["Pr_Overtime_Code"], Column.FieldName.Replace("_2Hr", "")) + " (2Hr)";
                    }
                    else if (Column.FieldName.EndsWith("_3Hr"))
                    {
                        Column.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(mHr_Time_Work_V4.DataSet.Tables["Pr_Overtime_Code"], Column.FieldName.Replace("_3Hr", "")) + " (3Hr)";
                    }
                    else
                    {
                        Column.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(mHr_Time_Work_V4.DataSet.Tables["Pr_Overtime_Code"], Column.FieldName);
                    }
                    // The caption is replaced, so the tooltip keeps the raw field name visible.
                    Column.ToolTip = Column.FieldName;
                }
                else
                {
                    Column.Caption = gridcolumninfo.DisplayName;
                }
                // Fixed columns are pinned to the left; all others scroll.
                Column.Fixed = gridcolumninfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (gridcolumninfo.IsSum)
                {
                    grid.SetSummary(Column, gridcolumninfo.SumType);
                }
                // Only columns that implement IRequire carry the required flag; required ones get
                // the Info background colour.
                var cbrequiretext = Column as IRequire;
                if (cbrequiretext != null)
                {
                    cbrequiretext.Require = gridcolumninfo.Require;
                    if (cbrequiretext.Require)
                    {
                        Column.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        Column.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // Japanese and Lao UIs switch the grid to a font that covers their script.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("Source Sans Pro");
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont("Saysettha MX");
            }
        }

        #endregion

        private void OpenOvertimeTempEditList(object sender, EventArgs e)
        {
            try
            {
                // If the security check throws, the catch below shows its message and the template
                // list is not opened.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_TEMP, MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_TEMP, DataAction.ExecuteAction, DataAction.ViewAction);
                Form frm = new FrmHr_Plan_Overtime_Temp_EditList(GARRERIAMain);
                DialogResult result = frm.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                // Saving is skipped when no data object is loaded.
                if (mHr_Time_Work_V4 != null)
                {
                    mHr_Time_Work_V4.UpdateData();
                }
            }
            catch (Exception ex)
            {
                // The wait dialog is hidden and disposed before the exception is handled, so it
                // does not stay on screen.
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #region Khai bao vung date
        private void OnDayChanged(object sender, ComboChangedEventArgs e)
        {
            // While OnPeriodChanged is refilling the day list, this flag is true and day changes
            // are ignored.
            if (!isFeatureEnabled)
            {
                int day = int.Parse(dayComboBox.ComboBox.SelectedItem.ToString());
                // The chosen day is placed in the month and year of the current dayStart.
                DateTime day_end = new DateTime(dayStart.Year, dayStart.Month, day);
                if (day_end <= DateTime.Today)
                {
                    // Picking the day already shown does nothing, so the data is not reloaded
                    // needlessly.
                    if (dayStart.CompareTo(day_end) != 0)
                    {
                        dayStart = new DateTime(dayStart.Year, dayStart.Month, day);
                        dayEnd = dayStart;
                        ReloadData();
                    }
                }
                else
                {
                    if (day_end > DateTime.Today)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("HR_PAYROLL_LOCK_DATE", "HR_PAYROLL_LOCK_DATE"));
                        // A future day is refused, and the combo goes back to its previous value;
                        // for example, choosing day 20 when today is day 15 of that month.
                        dayComboBox.ComboBox.SelectedItem = dayComboBox.ComboBox.OldEditValue;
                    }
                }
            }
        }
        /// <summary>
        ///  Event click thay đổi thông tin trong combo box chọn tháng
        /// </summary>
        private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (!isFeatureEnabled)
                {
                    var period = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                    dayStart = period.DayStart;
                    dayEnd = period.DayEnd;
                    // Raising the flag keeps OnDayChanged from reloading for each selection change
                    // while the day list is rebuilt.
                    isFeatureEnabled = true;
                    FillDayCombo(dayStart, dayEnd);
                    isFeatureEnabled = false;
                    // After the refill, the range is narrowed to the day the combo now selects. No
                    // reload happens here.
                    var day = int.Parse(dayComboBox.ComboBox.SelectedItem.ToString());
                    dayStart = new DateTime(dayStart.Year, dayStart.Month, day);
                    dayEnd = dayStart;
                }
            }
            catch (GARRERIAException exc)
            {
                // Only GARRERIAException is handled here; other exceptions pass to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion
        #region control methods
        private void ApplyColumnEditPermissions()
        {
            // Editing starts allowed and is turned off by either a failed security check or a data
            // lock on dayStart.
            bool fgallow = true;
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERT_EDITOVER, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_INSERT_EDITOVER, DataAction.ExecuteAction, "");
            }
            catch
            {
                fgallow = false;
            }
            if (fgallow)
            {
                // The lock is checked only when the security check passed.
                if (mHr_Time_Work_V4.Check_LockData(dayStart))
                {
                    fgallow = false;
                }
            }
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in ((GridView)grid.ViewGrid).Columns)
            {
                // Only 3Hr overtime and holiday-hour columns are changed; if LayoutGrid runs again
                // later, they become read-only again.
                if (column.FieldName.EndsWith("_3Hr") || column.FieldName.Equals(Hr_Time_Work_V3_1.COL_HOURINHOLIDAY))
                {
                    column.OptionsColumn.AllowEdit = fgallow;
                }
            }
        }
        #endregion

        private void OnReportClick(object sender, EventArgs e)
        {
            // A time-keeping lock from payroll calculation on dayStart blocks the report before
            // the options dialog opens.
            if (Pr_Sa_Lock.Check_LockTimeKeeping(GARRERIAMain, dayStart, Pr_Sa_Lock_Type.HR_TIME_WORK))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HR_LOCK_DUE_PAYROLL_CALCULATION", "HR_PAYROLL_LOCK_DUE_PAYROLL_CALCULATION"));
                return;
            }
            var period = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
            // The options dialog gets the selected period and dayStart as both ends of the range.
            FrmTypeData frm = new FrmTypeData(GARRERIAMain, period, dayStart, dayStart, true, true);
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {

                string empcodelist = string.Empty;
                DateTime datefrom = dayStart;
                DateTime dateto = dayEnd;
                // By default the range is the selected day; month mode uses the range chosen in
                // the dialog.
                if (frm.IsGetDataByMonth)
                {
                    datefrom = frm.Start_day;
                    dateto = frm.End_day;
                }
                // An empty code list is passed when all employees are chosen. It also stays empty
                // if none of the three options is set.
                if (frm.GetAll)
                {
                    empcodelist = string.Empty;
                }
                else if (frm.GetOrganization)
                {
                    // Organization mode needs at least one visible row.
                    if (grid.ViewGrid.RowCount <= 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("CHONTT", "SELECT_INFORMATION"));
                        return;
                    }
                    for (int i = 0; i < grid.ViewGrid.RowCount; i++)
                    {
                        // Every visible row's employee code is added with a leading comma each
                        // time; for example, rows E01 and E02 give ",E01,E02".
                        empcodelist += "," + grid.ViewGrid.GetRowCellValue(i, "El_Employee_Code").ToString();
                    }
                }
                else if (frm.GetEmployee)
                {
                    // A negative handle means no row is focused, so there is no employee to report
                    // on.
                    if (grid.ViewGrid.FocusedRowHandle < 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("CHONTT", "SELECT_INFORMATION"));

                        return;
                    }
                    empcodelist = grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, "El_Employee_Code").ToString();
                }
                string OuErr = string.Empty;
                // Any error text from ProcessTimeSheetRange comes back through OuErr.
                bool processed = ProcessTimeSheetRange(datefrom, dateto, empcodelist, frm.IsRunSQL, ref OuErr, false);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
    
    }
}
