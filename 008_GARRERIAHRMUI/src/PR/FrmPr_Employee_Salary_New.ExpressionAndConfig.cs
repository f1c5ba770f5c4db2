/*
 * Adds grid layout, column filtering, column-config editing and salary warning checks to the
 * employee salary edit form, working through salaryBusiness and the form's grid view. Calculation
 * and the config editor both run a security check and then a salary-lock check, and each returns
 * early with a message if either check fails. The config editor saves the grid layout and config
 * data, opens a modal editor seeded with every grid column, then reloads the config and reapplies
 * the columns. A filter button switches between a custom filter on OptionName and clearing all
 * column filters. Warning checks compare each warning row with the grid's footer summary for that
 * column and show one combined message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Classes;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New : FrmDataEditList
    {
        #region Khởi tạo Grid
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.ColumnPanelRowHeight = 40;
            grid.ViewGrid.OptionsView.ShowColumnHeaders = true;
            grid.ViewGrid.OptionsMenu.EnableColumnMenu = false;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // lock datefrom dateto editname
            grid.ViewGrid.Columns["EmployeeCode"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["EmployeeName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DayFrom"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DayTo"].OptionsColumn.AllowEdit = false;
            // Ascending sort is set on employee name, period text and option name. Columns are
            // looked up by field name, so if any of these columns is missing, the null result
            // throws here.
            grid.ViewGrid.Columns["EmployeeName"].SortOrder = ColumnSortOrder.Ascending;
            grid.ViewGrid.Columns["DayFromToText"].SortOrder = ColumnSortOrder.Ascending;
            grid.ViewGrid.Columns["OptionName"].SortOrder = ColumnSortOrder.Ascending;
        }

        #endregion
        #region Hàm tính toán
        public override void ExpressionCalculation()
        {
            try
            {
                // Permission is checked before the lock state. A denied check shows the exception
                // text and stops, so neither the lock message nor the base calculation runs.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return;
            }
            // A locked salary period blocks the calculation. Only when both checks pass does the
            // base calculation run.
            if (this.salaryBusiness.CheckLockSalaly())
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Employee_Salary_New_Select.ERR_LOCKED", "FrmPr_Employee_Salary_New_Select.ERR_LOCKED"));
                return;
            }
          
            base.ExpressionCalculation();
        }
        /// <summary>
        /// Thêm điều kiện lọc trên cột tên kỳ công
        /// </summary>

        void ApplyColumnFilter()
        {
            try
            {
                // A Custom filter with empty strings is assigned to OptionName, and UpdateSummary
                // then recomputes the footer totals. Any failure, such as the column being absent,
                // is silently ignored.
                grid.ViewGrid.Columns["OptionName"].FilterInfo = new ColumnFilterInfo
                    (ColumnFilterType.Custom, "", "");
                grid.ViewGrid.UpdateSummary();
            }
            catch { }
        }

        #endregion
        #region Các event
        private void OpenConfigEditor(object sender, EventArgs e)
        {
            try
            {
                #region security check

                try
                {
                    this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
                    // Once permission passes, the action is logged under the table name joined
                    // with "_CONFIG_" and the timekeeping type.
                    Logging.Log(this.GARRERIAMain, ActionType.ACTIONS, GARRERIAStringUtil.MakeString(this.salaryBusiness.TableName, "_CONFIG_", salaryBusiness.TimeKeepingType), PrivCollections.IsAccessPrivOfView(this.Name));
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    return;
                }
                #endregion
                if (this.salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Employee_Salary_New_Select.ERR_LOCKED", "FrmPr_Employee_Salary_New_Select.ERR_LOCKED"));
                    return;
                }
                // The layout and the config data are written first, so pending config edits are
                // not lost when LoadData reloads the table after the dialog closes.
                SaveGridLayout();
                this.salaryBusiness.mPr_Employee_Salary_New_Config.UpdateData();
                List<ItemCombobox> _lstFieldForFilter = new List<ItemCombobox>();
                foreach (GridColumn col in this.grid.ViewGrid.Columns)
                {
                    // Each column is offered by its Name, with its caption as display text. The
                    // Name is used instead when the caption is null or empty.
                    _lstFieldForFilter.Add(new ItemCombobox(col.Name,
                    string.IsNullOrEmpty(col.Caption) ? col.Name : col.Caption));
                }
                // The editor is modal and keyed by the upper-cased form name, which is the same
                // first key part that IsConfigEnabled looks up.
                DialogResult _dlg = new FrmPr_Employee_Salary_New_Config_EditList(GARRERIAMain, _lstFieldForFilter, this.Name.ToUpper(), employeeCode, toDate, fromDate).ShowDialog(this);
                // The config is reloaded and the columns reapplied whatever the dialog returns, so
                // closing without saving also refreshes the grid.
                this.salaryBusiness.mPr_Employee_Salary_New_Config.LoadData();
                this.ConfigureColumns();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnFilterButtonClick(object sender, EventArgs e)
        {
            // The parity of the click counter picks the action. At count 0 the OptionName filter
            // is applied and the tooltip becomes Show. At count 1 every column filter is cleared,
            // not only OptionName. At count 2 the filter is applied again, and so on.
            if (filterToggleCount % 2 == 0)
            {
                ApplyColumnFilter();
                this.filterButton.ToolTip = "Show";
            }
            else
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                this.filterButton.ToolTip = "Hide";
            }
            filterToggleCount += 1;
        }

        #endregion
        #region Methods
        private bool IsConfigEnabled(string columnName)
        {
            try
            {
                DataRowCollection drc = salaryBusiness.mPr_Employee_Salary_New_Config.DataTable.Rows;
                // Find needs the config table's primary key to be these three columns in this
                // order: the upper-cased form name, the literal "GridIndex", then the column name.
                DataRow dr = drc.Find(new object[] { this.Name.ToUpper(), "GridIndex", columnName });
                if (dr != null)
                {
                    // ReadMode decides the result, and a missing row gives false. Any error, such
                    // as a null ReadMode or a table without a primary key, shows its message and
                    // also gives false.
                    return Convert.ToBoolean(dr["ReadMode"]);
                }
                return false;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }

        }
        private void CheckSalaryWarnings()
        {
            try
            {
                bool blnWarning;
                try
                {
                    // A missing or unconvertible Pr_Salary_Warning setting ends the check
                    // silently, with no message.
                    blnWarning = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("Pr_Salary_Warning"));
                }
                catch
                {
                    return;
                } 
                if (blnWarning)
                {
                    string strMessage = string.Empty;
                    Pr_Salary_Warning imPr_Salary_Warning = new Pr_Salary_Warning(GARRERIAMain, toDate, employeeCode, true);
                    if (imPr_Salary_Warning.DataTable.Rows.Count > 0)
                    {
                        string columnName = string.Empty;
                        decimal decValue = 0;
                        decimal decMin = 0;
                        decimal decMax = 0;
                        string strColumn = string.Empty;
                        foreach (DataRow r in imPr_Salary_Warning.DataTable.Rows)
                        {
                            columnName = r["ColumnName"].ToString();
                            // Each warning row must name a grid column. An unknown name makes
                            // Columns return null, and the resulting exception reaches the caller
                            // through the rethrow below.
                            strColumn = string.Concat(columnName, ":", this.grid.ViewGrid.Columns[columnName].Caption);
                            decValue = Convert.ToDecimal(r["value"]);
                            decMin = Convert.ToDecimal(r["MinValue"]);
                            // decMax holds the column's footer summary value, not a stored
                            // maximum. A null summary converts to 0.
                            decMax = Convert.ToDecimal(this.grid.ViewGrid.Columns[columnName].SummaryItem.SummaryValue);
                            // Example: summary 120, MinValue 100, value 150. This branch sets
                            // Description to 20 and Type to 1. The next test also holds because
                            // 120 < 150, so Type becomes 30 and Description 0, and the row adds
                            // two entries to the message.
                            if (decimal.Compare(decMax, decMin) > 0)
                            {
                                r["Description"] = decimal.Subtract(decMax, decMin);
                                r["Type"] = 1;
                                if (strMessage.Length == 0)
                                {
                                    // The format adds thousands separators and up to nine
                                    // decimals, puts negatives in parentheses and prints zero as
                                    // 0, so 1234.5 shows as 1,234.5 and -20 as (20). Every entry
                                    // after the first is prefixed with a line break.
                                    strMessage = string.Concat(strColumn, "\r\n", decMax.ToString("#,##0.#########;(#,##0.#########);0"),
                                       this.GARRERIAMain.ResourceManager.GetLocalizedText("PR.SALARY.WARNING", "PR.SALARY.WARNING"),
                                       "\r\n", Convert.ToDecimal(r["Description"]).ToString("#,##0.#########;(#,##0.#########);0"));
                                }
                                else
                                {
                                    strMessage = string.Concat(strMessage, "\r\n", strColumn, "\r\n", decMax.ToString("#,##0.#########;(#,##0.#########);0"),
                                       this.GARRERIAMain.ResourceManager.GetLocalizedText("PR.SALARY.WARNING", "PR.SALARY.WARNING"),
                                       "\r\n", Convert.ToDecimal(r["Description"]).ToString("#,##0.#########;(#,##0.#########);0"));
                                }
                            }
                            if (decimal.Compare(decMax, decValue) < 0)
                            {
                                // Here Type holds the shortfall amount rather than a flag. The
                                // localized text is requested with a different second argument
                                // from the one in the branch above.
                                r["Type"] = decimal.Subtract(decValue, decMax);
                                r["Description"] = 0;
                                if (strMessage.Length == 0)
                                {
                                    strMessage = string.Concat(strColumn, "\r\n", decMax.ToString("#,##0.#########;(#,##0.#########);0"),
                                       this.GARRERIAMain.ResourceManager.GetLocalizedText("PR.SALARY.WARNING", "PR.SALARY.WARNINGMIN"),
                                       "\r\n", Convert.ToDecimal(r["Type"]).ToString("#,##0.#########;(#,##0.#########);0"));
                                }
                                else
                                {
                                    strMessage = string.Concat(strMessage, "\r\n", strColumn, "\r\n", decMax.ToString("#,##0.#########;(#,##0.#########);0"),
                                       this.GARRERIAMain.ResourceManager.GetLocalizedText("PR.SALARY.WARNING", "PR.SALARY.WARNINGMIN"),
                                       "\r\n", Convert.ToDecimal(r["Type"]).ToString("#,##0.#########;(#,##0.#########);0"));
                                }
                            }
                        }
                        // All warnings appear in a single info box, shown only if at least one row
                        // met a condition. The values written into the warning rows are not saved
                        // here.
                        if (strMessage.Length > 0)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(strMessage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
