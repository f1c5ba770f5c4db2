/*
 * Handles the shift-plan form's reporting period, grid filtering and day labels. On load, the grid
 * filter is applied for the selected department, the twenty shift labels are blanked and the rows
 * are refreshed. Choosing a period stores its start and end in dayStart and dayEnd. LoadGridFilter
 * later copies those dates, the department and the shift id into the shared mHr_Shift_Plan_V2
 * model, and the model's lock flag then decides whether the grid can be edited. The event handlers
 * pass GARRERIAException to the exception manager, while the filter routine passes any exception
 * to background processing.
 */
using System;
using System.Collections;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
namespace GARRERIA.HRMUI.TimeKeeping
{

    public partial class FrmHr_Shift_Plan : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Builds a column caption from the date's day-of-month and its weekday name. The name
        /// comes from DayOfWeek.ToString(), so it is the enum's English name.
        /// </summary>
        private string FormatDayLabel(string resourcePrefix, DateTime date) {
            string dayName = date.DayOfWeek.ToString();
            // Translation is tried only when the language is "vi-VN" and also differs from the
            // string-table value.
            if (base.GARRERIAMain.Language != Resources.StringTable.Get(323650) && base.GARRERIAMain.Language == "vi-VN")
            {
                string upperDayName = dayName.ToUpper();
                // Each case builds the same lookup key: the prefix, the string-table separator and
                // the unmodified day name. The matched upper-case text only selects whether a
                // lookup happens; it is not part of the key.
                switch (upperDayName)
                {
                    case "THỨ BẢY":
                        dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText(resourcePrefix + Resources.StringTable.Get(6469) + dayName, "FrmPayroll_Summary_Sales.RptPayroll_Summary_Sales");
                        break;
                    case "CHỦ NHẬT":
                        dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText(resourcePrefix + Resources.StringTable.Get(6469) + dayName, "FrmPayroll_Summary_Sales.RptPayroll_Summary_Sales");
                        break;
                    case "THỨ HAI":
                        dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText(resourcePrefix + Resources.StringTable.Get(6469) + dayName, "FrmPayroll_Summary_Sales.RptPayroll_Summary_Sales");
                        break;
                    case "THỨ BA":
                        dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText(resourcePrefix + Resources.StringTable.Get(6469) + dayName, "FrmPayroll_Summary_Sales.RptPayroll_Summary_Sales");
                        break;
                    case "THỨ TƯ":
                        dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText(resourcePrefix + Resources.StringTable.Get(6469) + dayName, "FrmPayroll_Summary_Sales.RptPayroll_Summary_Sales");
                        break;
                    case "THỨ NĂM":
                        dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText(resourcePrefix + Resources.StringTable.Get(6469) + dayName, "FrmPayroll_Summary_Sales.RptPayroll_Summary_Sales");
                        break;
                    case "THỨ SÁU":
                        dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText(resourcePrefix + Resources.StringTable.Get(6469) + dayName, "FrmPayroll_Summary_Sales.RptPayroll_Summary_Sales");
                        break;
                }
            }

            // If no case replaces the name, a Monday that falls on the 5th yields "5 Monday".
            return date.Day.ToString() + " " + dayName;
        }

        /// <summary>
        /// Resolves the list form type for a dictionary table through the shared UI lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename) {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type through the HRM-specific lookup instead.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename) {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Fills the period combo with the monthly periods and selects the one whose start and end
        /// both equal the arguments.
        /// </summary>
        private void SelectReportPeriod(DateTime periodStart, DateTime periodEnd)
        {
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
            employeeCombo.Set(periods);
            // Index 0 is the fallback that stays selected when no period matches exactly.
            employeeCombo.ComboBox.SelectedIndex = 0;
            int index = 0;
            // The search is linear and stops at the first match. Among periods that share both
            // dates, the earliest in the list wins.
            while (index < employeeCombo.ComboBox.Properties.Items.Count)
            {
                ReportPeriod period = (ReportPeriod)employeeCombo.ComboBox.Properties.Items[index];
                if (period.DayStart == periodStart)
                {
                    if (period.DayEnd == periodEnd)
                    {
                        employeeCombo.ComboBox.SelectedIndex = index;
                        return;
                    }
                }

                index++;
            }
        }

        private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // UpdateData runs before dayStart and dayEnd are replaced, so it still sees the
                // previous period's dates. It is skipped while the model is null.
                if (mHr_Shift_Plan_V2 != null)
                {
                    this.mHr_Shift_Plan_V2.UpdateData();
                }

                // SelectedItem is cast without a check, so a null selection throws
                // NullReferenceException, which the GARRERIAException handler does not catch.
                ReportPeriod period = (ReportPeriod)employeeCombo.ComboBox.SelectedItem;
                // Only the fields change here. The model receives the new dates the next time
                // LoadGridFilter runs.
                dayStart = period.DayStart;
                dayEnd = period.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // Order matters: the filter pushes the period and organization into the model
                // before the rows are refreshed.
                this.LoadGridFilter();
                this.ClearInputFields();
                this.RefreshShiftPlanRows();
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Does nothing unless a department is selected.
        /// </summary>
        private void LoadGridFilter()
        {
            try
            {
                if (this.departmentCombo.ComboBox.EditValue != null)
                {
                    string childOrgs = this.mHr_Shift_Plan_V2.GetListChildOrg(this.departmentCombo.ComboBox.EditValue.ToString());
                    // A non-empty child-organization list is applied as a custom IN filter on the
                    // CODE column, and the organization column's own filter is cleared first.
                    if (childOrgs.Length > 0)
                    {
                        this.grid.ViewGrid.Columns["PR_ORGANIZATION_ID"].ClearFilter();
                        this.grid.ViewGrid.Columns["CODE"].FilterInfo = new ColumnFilterInfo("[PR_ORGANIZATION_ID] IN (" + childOrgs + ")", string.Empty, childOrgs, ColumnFilterType.Custom);
                    }
                    else if (this.employeeId.Length > 0)
                    {
                        // When no child organizations are found but an employee id is set, the id
                        // is used as a custom filter on the organization column.
                        string filter = "CONVERT(" + this.employeeId + ",'System.String')";
                        this.grid.ViewGrid.Columns["PR_ORGANIZATION_ID"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, this.employeeId, filter);
                    }
                    else
                    {
                        this.grid.ViewGrid.Columns["PR_ORGANIZATION_ID"].ClearFilter();
                        this.grid.ViewGrid.Columns["CODE"].FilterInfo = new ColumnFilterInfo("[PR_ORGANIZATION_ID] IN (" + childOrgs + ")", string.Empty, childOrgs, ColumnFilterType.Custom);
                    }
                    // Summaries are recomputed so they match the newly filtered rows.
                    this.grid.ViewGrid.UpdateSummary();
                    // The model takes the form's current period, shift and department.
                    this.mHr_Shift_Plan_V2.Day_Start = this.dayStart;
                    this.mHr_Shift_Plan_V2.Day_End = this.dayEnd;

                    this.mHr_Shift_Plan_V2.SHIFT_ID = fileNameHint;
                    this.mHr_Shift_Plan_V2.PR_ORGANIZATION_ID = this.departmentCombo.ComboBox.EditValue.ToString();
                    // A locked plan makes the whole grid read-only. An unlocked plan makes it
                    // editable again.
                    if (this.mHr_Shift_Plan_V2.Is_lock)
                    {
                        this.grid.ViewGrid.OptionsBehavior.Editable = false;
                    }
                    else
                    {
                        this.grid.ViewGrid.OptionsBehavior.Editable = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one catches every exception type.
                base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Blanks all twenty shift labels.
        /// </summary>
        private void ClearInputFields() {
            this.ShiftLabel1.Text = string.Empty;
            this.ShiftLabel2.Text = string.Empty;
            this.ShiftLabel3.Text = string.Empty;
            this.ShiftLabel4.Text = string.Empty;
            this.ShiftLabel5.Text = string.Empty;
            this.ShiftLabel6.Text = string.Empty;
            this.ShiftLabel7.Text = string.Empty;
            this.ShiftLabel8.Text = string.Empty;
            this.ShiftLabel9.Text = string.Empty;
            this.ShiftLabel10.Text = string.Empty;
            this.ShiftLabel11.Text = string.Empty;
            this.ShiftLabel12.Text = string.Empty;
            this.ShiftLabel13.Text = string.Empty;
            this.ShiftLabel14.Text = string.Empty;
            this.ShiftLabel15.Text = string.Empty;
            this.ShiftLabel16.Text = string.Empty;
            this.ShiftLabel17.Text = string.Empty;
            this.ShiftLabel18.Text = string.Empty;
            this.ShiftLabel19.Text = string.Empty;
            this.ShiftLabel20.Text = string.Empty;
        }
    }
}
