/*
 * Sets up the salary grid on this form and handles three actions on it. LayoutGrid runs after the
 * base layout to set header options and make a fixed set of configuration columns read-only. A
 * toggle button uses a shared click counter to switch between a custom payment-type filter with
 * refreshed totals and no column filters at all. The settings handler checks the salary lock,
 * saves the layout and configuration data, and opens a column-configuration dialog that lists
 * every grid column. It then reloads the configuration and reapplies it. GetConfigFlag reads a
 * permission flag from that same configuration table using a three-part key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.PR;
using GARRERIA.ShareUI;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1 : Base.Forms.FrmDataEditList
    {
        protected override void LayoutGrid()
        {
            // The base layout runs first, so the assignments below come after whatever it sets and
            // take precedence.
            base.LayoutGrid();
            this.grid.ViewGrid.ColumnPanelRowHeight = 40;

            // With the column menu, group panel and auto-filter row turned off, users cannot group
            // or filter from these header features. The toggle button below is the filtering path
            // this form provides.
            this.grid.ViewGrid.OptionsView.ShowColumnHeaders = true;
            this.grid.ViewGrid.OptionsMenu.EnableColumnMenu = false;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;

            // Each column is looked up by its name constant and made read-only, so its values show
            // in the grid but cannot be typed over. Columns not listed here keep their existing
            // edit setting.
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.StaffID_Supervisor_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.TeamLeaderID_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.DepartmentID_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.TeamID_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.PaymentGroupTimekeeping_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.StatutoryObligationMaster_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.Insurance_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.CapacitySalaryGroup_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.CapacitySalary_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.SalaryPayment_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.SalaryCalculateIncludeOTSave_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.SalaryInsurance_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.TotalSalaryShift_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.OTMultiplicationFactorOnDay_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.OTLimitSalary_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.OTMealMeal_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.LunchBreakMinimum_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.LunchBreakOT_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.IsInsurance_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.IsOvertime_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.IsNight_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMaster_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.HaveMeal_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.MealWorkShift_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMasterDNormalDay_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMasterHNormalDay_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMasterDNormalNight_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMasterHNormalNight_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMasterSHNormalDay_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMasterDSHNormalDay_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMasterSHNormalNight_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMasterDSHNormalNight_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMasterSWNormalDay_Column].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.ShiftMasterDSWNormalDay_Column].OptionsColumn.AllowEdit = false;
        }
        private void ClearColumnFilter()
        {
            // Any exception is swallowed, so if building or applying the filter fails, the grid
            // stays as it was and no message is shown.
            try
            {
                // The custom filter hides rows whose SalaryPayment value is one of the listed
                // codes, so the visible rows and their totals cover only the remaining payment
                // types. The column name is wrapped in brackets to build a criteria string; the
                // list items are quoted so the grid reads them as text values.
                grid.ViewGrid.Columns[CoreTableColumList.Pr_Employee_Salary_Config_V1.SalaryPayment_Column].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", "[" + CoreTableColumList.Pr_Employee_Salary_Config_V1.SalaryPayment_Column + "] Not In ('A', 'L', 'T', 'U', 'QC', 'NV', 'HV', 'CM', 'V') ");

                // Summaries are recomputed after the filter changes so the footer totals reflect
                // only the rows still visible.
                this.grid.ViewGrid.UpdateSummary();
            }
            catch (Exception ex) { }
        }

        private void OnEditSettingsClick(object sender, EventArgs e)
        {
            try
            {
                // The lock check comes before any save. When salary data is locked, the method
                // returns after the message without touching the layout, the configuration data or
                // the dialog.
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HRM_PR_INFO_DATE_SALARY_LOCKED", "Dữ liệu lương đã được khóa! Không được phép thay đổi!"));
                    return;
                }

                // The layout is saved and UpdateData is called on the configuration table before
                // the dialog opens. This hands off the current state before LoadData below
                // refreshes the table.
                this.SaveGridLayout();

                salaryBusiness.mPr_Employee_Salary_Config_V1.UpdateData();

                List<ItemCombobox> combos = new List<ItemCombobox>();

                foreach (GridColumn col in grid.ViewGrid.Columns)
                {
                    // An empty caption falls back to the column name. For example, a column with
                    // Name "colX" and Caption "" is listed as "colX".
                    combos.Add(new ItemCombobox(col.Name, col.Caption == string.Empty ? col.Name : col.Caption));
                }

                // The upper-cased form name passed here is the same value GetConfigFlag uses as
                // the first part of its lookup key. The dialog also receives keyFilter and the
                // start and end dates.
                DialogResult result = new FrmPr_Employee_Salary_Config_V1_EditList(this.GARRERIAMain, combos, this.Name.ToUpper(), this.keyFilter, endDate, startDate).ShowDialog(this);
                // This reload and ApplyColumnConfig run whatever the dialog returns, including a
                // cancel, so the grid always reflects the table as it is after the dialog closes.
                salaryBusiness.mPr_Employee_Salary_Config_V1.LoadData();
                ApplyColumnConfig();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnToggleFilterClick(object sender, EventArgs e)
        {
            // The parity of clickCount picks the action. Starting from 0, the first click applies
            // the payment filter, the second clears it, the third applies it again, and so on.
            if(clickCount % 2 == 0)
            {
                ClearColumnFilter();
                toggleButton.ToolTip = "Khôi phục phân bố lương và tắt show tổng";
            }
            else
            {
                // ClearColumnsFilter removes filters from every column, not only the SalaryPayment
                // one.
                grid.ViewGrid.ClearColumnsFilter();
                toggleButton.ToolTip = "Phân bố lương và show tổng phân bố lương";
            }    

            clickCount += 1;

        }
        private bool GetConfigFlag(string caption)
        {
            try
            {
                DataRowCollection dataRows = salaryBusiness.mPr_Employee_Salary_Config_V1.DataTable.Rows;
                // Find searches by primary key, so the table's key must be three columns matching
                // this order: upper-cased form name, the literal "delete", then the caption. If no
                // row matches, the method returns false.
                DataRow row = dataRows.Find(new object[] { this.Name.ToUpper(), "delete", caption });
                if (row != null)
                {
                    // A DBNull value or a value that cannot be converted makes Convert.ToBoolean
                    // throw. That exception falls to the catch below.
                    return Convert.ToBoolean(row["Permission"]);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a table whose primary key does not fit the three-value
                // lookup, shows the error text and returns false. Callers therefore treat errors
                // the same as a flag that is off.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }
    }
}
