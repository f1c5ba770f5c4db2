/*
 * Event handlers for the salary-by-day edit form: they open dialogs for actual working days, tax
 * reduction and salary warnings, run the day-by-day salary calculation, and reapply column
 * formulas to the grid. Most of the editing actions first call salaryBusiness.CheckLockSalaly and
 * stop with a warning when the salary is locked. ReloadGridData reads each formula from the config
 * table, sets it on the grid column and on the business data table, then has UpdateAllColumn
 * recompute the values. The IsAutoSalaryByDeciOfPeriod system variable changes the flow: dialogs
 * get no department, ReloadGridData does nothing, and CalculateSalary refreshes through LoadData
 * instead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMReport.PR.Rpt;
using GARRERIA.Tools;
using GARRERIA.Tools.Classes;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Day : FrmDataEditList
    {
        /// <summary>
        /// Will not open while the salary is locked. Passes ToDate and FromDate in that order, and
        /// the form's department unless the period-wide setting is on.
        /// </summary>
        private void OpenActualWorkingDays(object sender, EventArgs e)
        {
            try
            {
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.Warning, GARRERIAConstant.SalaryLock));
                    return;
                }

                FrmPr_Actual_WorkingDays frm;
                // When IsAutoSalaryByDeciOfPeriod is true, an empty department code is passed, so
                // the dialog is not narrowed to this form's department.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVarConstants.IsAutoSalaryByDeciOfPeriod]))
                {
                    frm = new FrmPr_Actual_WorkingDays(GARRERIAMain, this.ToDate, this.FromDate, string.Empty, "");
                }
                else
                {
                    frm = new FrmPr_Actual_WorkingDays(GARRERIAMain, this.ToDate, this.FromDate, this.DepartmentCode, "");
                }
                if (frm != null)
                {
                    DialogResult result = frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the tax-reduction list. Rows are applied through SetPIT with the SETCOLUMN column
        /// set, followed by a full formula reload, only when the dialog closes with OK and returns
        /// a TBLWORKING_DAYS table that has rows.
        /// </summary>
        private void OpenReduceTaxEditor(object sender, EventArgs e)
        {
            try
            {
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.Warning, GARRERIAConstant.SalaryLock));
                    return;
                }

                FrmPr_Employee_Reduce_Tax_EditList frm = new FrmPr_Employee_Reduce_Tax_EditList(GARRERIAMain);
                frm.MdiParent = null;
                var result = frm.ShowDialog();
                if (result == DialogResult.OK && salaryBusiness != null)
                {
                    if (frm.TBLWORKING_DAYS != null)
                    {
                        if (frm.TBLWORKING_DAYS.Rows.Count > 0)
                        {

                            WaitDialogShow(string.Empty);
                            try
                            {
                                // DoEvents lets the wait dialog paint before the synchronous
                                // SetPIT call holds the UI thread.
                                System.Windows.Forms.Application.DoEvents();
                                salaryBusiness.SetPIT(Pr_Employee_Salary_New_Day.SETCOLUMN, frm.TBLWORKING_DAYS);

                                ReloadGridData(true);
                            }
                            catch
                            {
                                // Any failure in SetPIT or the reload hides the wait dialog and
                                // reports an invalid-file message, and the success message is
                                // skipped.
                                WaitDialogHide();
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.Form_Message_InvalidFile, GARRERIAConstant.Error));
                                return;
                            }
                            WaitDialogHide();
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.Form_Message_ImportExcelSuccess, GARRERIAConstant.Information));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the inner block, such as those raised while opening the dialog,
                // show both the message and the full exception text.
                GARRERIAMessageBox.ShowErrorMessage(string.Concat(ex.Message, "\n", ex.ToString()));
            }
        }

        /// <summary>
        /// Calculates salary once per date, from ToDate through FromDate inclusive, and stops at
        /// the first day that fails. Example: ToDate on the 1st and FromDate on the 3rd gives calls
        /// for the 1st, 2nd and 3rd. If the 2nd fails, its message is shown, and the 3rd is never
        /// computed and the grid is not reloaded.
        /// </summary>
        private void CalculateSalary(System.Object sender, System.EventArgs e)
        {
            if (salaryBusiness.CheckLockSalaly())
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.Warning, GARRERIAConstant.SalaryLock));
                return;
            }

            System.Diagnostics.Stopwatch stopWatch = new Stopwatch();
            try
            {
                stopWatch.Start();

                // Moves focus onto the toolbar, away from the grid, before the calculation starts.
                var focused = this.ToolBar.Focus();
                var message = string.Empty;
                //ALL DAY
                for (DateTime i = this.ToDate; i <= this.FromDate; i = i.AddDays(1))
                {
                    // CalcuServiceSalaryNewDay signals failure by returning false and filling
                    // message through the ref parameter. The loop date i is the day being
                    // calculated.
                    if (!Pr_Employee_Salary_New_Day.CalcuServiceSalaryNewDay(GARRERIAMain, null, this.DepartmentCode, this.EmployeeCode, i, this.Name, string.Empty, ref message, true))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(message);
                        return;
                    }
                }

                // ReloadGridData returns at once when IsAutoSalaryByDeciOfPeriod is on, so the
                // branch below does its own refresh with LoadData.
                ReloadGridData(true);

                if (Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVarConstants.IsAutoSalaryByDeciOfPeriod]))
                {
                    WaitDialogShow(string.Empty, "", 20, 100);
                    // FromDate and ToDate are read again from their date boxes so that LoadData
                    // uses the values currently shown.
                    FromDate = Convert.ToDateTime(FromDateBox.DateTime.EditValue);
                    ToDate = Convert.ToDateTime(ToDateBox.DateTime.EditValue);
                    LoadData();
                    WaitDialogHide();
                }

                stopWatch.Stop();
                // The custom TimeSpan format escapes its literal characters and renders an elapsed
                // time like "00h:02m:15s ".
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.Form_Message_ImportExcelSuccess, GARRERIAConstant.Information), " - ", stopWatch.Elapsed.ToString(@"hh\h\:mm\m\:ss\s\ ")));

            }
            catch (Exception ex)
            {
                // Hides the main wait dialog as well, because the period-wide branch may have
                // shown it before the exception.
                stopWatch.Stop();
                this.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.Form_Message_InvalidFile, GARRERIAConstant.Error), "\n", ex.Message));
                return;
            }

        }

        /// <summary>
        /// Passes ToDate, the department and the grid's view to the warning dialog. There is no
        /// lock check, and errors go to the background exception handler rather than to a message
        /// box.
        /// </summary>
        private void ShowSalaryWarning(object sender, EventArgs e)
        {
            try
            {
                FrmPr_Salary_Warning frm = new FrmPr_Salary_Warning(GARRERIAMain, ToDate, DepartmentCode, grid.ViewGrid);
                DialogResult result = frm.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Recomputes formula columns for one row: it passes null as the table and drCurrent as the
        /// row to UpdateAllColumn. Returns false when UpdateAllColumn fills message or throws,
        /// otherwise true. The finally block hides the wait dialog in every case.
        /// </summary>
        private bool UpdateRowColumns(DataRow drCurrent)
        {
            try
            {
                WaitDialogSetCaption("Form_Message_CheckCalculated");

                var message = string.Empty;
                Pr_Employee_Salary_New_Day.UpdateAllColumn(null, drCurrent, salaryBusiness.mPr_Employee_Salary_New_Config.DataTable, this.Name.ToUpper(), ref message, true);

                if (message != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(message);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
            finally
            {
                WaitDialogHide();
            }
        }

        private void ReadFocusedRow(object sender, EventArgs e)
        {
            try
            {
                string employeeGUID = grid.ViewGrid.GetFocusedRowCellValue(HRMConstant.COLUMN_SA_EMPLOYEE_GUID).ToString();
                string employeeName = grid.ViewGrid.GetFocusedRowCellValue(HRMConstant.COLUMN_SA_EMPLOYEE_NAME).ToString();

                var idx = grid.ViewGrid.FocusedRowHandle;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void HandleGridChange(string employeeGUID, string drExpression, string column, decimal value, string sectionCode, string sectionName)
        {
        }

        /// <summary>
        /// With both exp and colName empty, every Column, Output or Derived column that does not
        /// end in Description is processed. With colName set, only UpdateConfigValue(colName, exp)
        /// runs. With only exp set, no formula is applied, but values are still recomputed.
        /// </summary>
        private void ReloadGridData(bool isUpdate, string exp = "", string colName = "")
        {
            try
            {
                if (Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVarConstants.IsAutoSalaryByDeciOfPeriod]))
                {
                    return;
                }

                // The lock blocks the reload only when isUpdate is true. With isUpdate false, a
                // locked table is still recomputed.
                if (isUpdate)
                {
                    if (salaryBusiness.CheckLockSalaly())
                    {
                        return;
                    }
                }


                var msg = string.Empty;
                if (exp == string.Empty && colName == string.Empty)
                {
                    foreach (DevExpress.XtraGrid.Columns.GridColumn c in this.grid.ViewGrid.Columns)
                    {
                        // && binds tighter than ||, so each prefix has its own Description
                        // exclusion. For example, "ColumnBase" passes, while
                        // "ColumnBaseDescription" and "Total" do not.
                        if (c.Name.StartsWith("Column") && !c.Name.EndsWith("Description")
                            || (c.Name.StartsWith("Output") && !c.Name.EndsWith("Description")
                            || (c.Name.StartsWith("Derived") && !c.Name.EndsWith("Description"))))
                        {
                            // Looks up the config row by the key (upper-case form name,
                            // "SA_EMPLOYEE", column name). Columns with no row or an empty
                            // expression are left as they are.
                            DataRow dr = salaryBusiness.mPr_Employee_Salary_New_Config.DataTable.Rows.Find(new object[] { this.Name.ToUpper(), "SA_EMPLOYEE", c.Name });
                            if (dr != null)
                            {
                                if (!String.IsNullOrEmpty(dr["ColumnExpresstion"].ToString()))
                                {
                                    // Columns that Check_Column_IsImport marks as imported keep
                                    // their values and receive no expression.
                                    if (!Pr_Employee_Salary_New_Day.Check_Column_IsImport(salaryBusiness.mPr_Employee_Salary_New_Config.DataTable, this.Name.ToUpper(), c.Name))
                                    {
                                        try
                                        {
                                            exp = dr["ColumnExpresstion"].ToString();
                                            // The expression is reassigned only when it differs,
                                            // so unchanged columns are not reset on the grid or in
                                            // the data table.
                                            if (c.UnboundExpression != exp)
                                            {
                                                c.UnboundExpression = exp;
                                                Pr_Employee_Salary_New_Day.SetExpression(exp, c.Name, salaryBusiness.DataTable);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // For a rejected formula, a line naming the column and
                                            // its expression is appended to msg, and the
                                            // expression is cleared in the config row. Derived
                                            // columns then get no expression; the others get the
                                            // constant "0".
                                            var param = new string[6] { msg, "Sai công thức: ", c.Name, ": ", dr["ColumnExpresstion"].ToString(), "\n"};
                                            msg = string.Concat(param);
                                            dr["ColumnExpresstion"] = string.Empty;
                                            dr.EndEdit();
                                            if (c.Name.StartsWith("Derived"))
                                            {
                                                c.UnboundExpression = "";
                                            }
                                            else
                                            {
                                                c.UnboundExpression = "0";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (colName != string.Empty)
                {
                    UpdateConfigValue(colName, exp);
                }

                // Any formula error leaves msg non-empty, which skips the recomputation and shows
                // the collected errors instead.
                if (msg != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(msg);
                }
                else
                {
                    //Cập nhật dữ liệu việc tính toán giá trị nêu có công thức
                    WaitDialogSetCaption("Đang tính toán dữ liệu...");
                    // Passing the whole business table and a null row recomputes every row, the
                    // table-wide counterpart of UpdateRowColumns.
                    Pr_Employee_Salary_New_Day.UpdateAllColumn(salaryBusiness.DataTable, null, salaryBusiness.mPr_Employee_Salary_New_Config.DataTable, this.Name.ToUpper(), ref msg, true);
                    if (msg != string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(msg);
                    }
                }
                return;

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return;
            }
            finally
            {
                WaitDialogHide();
            }

        }

        /// <summary>
        /// Builds the status text from Functions.GetTextFormSalary and sets each toolbar control to
        /// match the lock state. When locked, add, export, print, search, confirm, close, save and
        /// import are disabled, and EditButton shows a locked icon. When unlocked, each of these is
        /// reversed. EditButton stays enabled in both states, with a tooltip offering to lock or
        /// unlock.
        /// </summary>
        private void RefreshToolbarState()
        {
            string employeeFullName = Functions.GetTextFormSalary(GARRERIAMain, this.Text, DepartmentCode, ToDate, FromDate);
            if (salaryBusiness.CheckLockSalaly())
            {
                // A locked-table suffix is appended to the status text shown at the bottom.
                employeeFullName = string.Concat(employeeFullName, "--Đã khoá bảng lương--");
                this.AddButton.Enabled = false;
                this.ExportButton.Enabled = false;
                this.PrintButton.Enabled = false;
                this.SearchButton.Enabled = false;
                this.ConfirmButton.Enabled = false;
                this.CloseButton.Enabled = false;

                this.ToolBar.SaveEnable = false;
                this.ToolBar.ImportExcelEnable = false;

                this.EditButton.Image = ImageResources.security_locked_24;
                this.EditButton.ToolTip = "Click để mở khóa bảng lương";
            }
            else
            {
                this.AddButton.Enabled = true;
                this.ExportButton.Enabled = true;
                this.PrintButton.Enabled = true;
                this.SearchButton.Enabled = true;
                this.ConfirmButton.Enabled = true;
                this.CloseButton.Enabled = true;

                this.ToolBar.SaveEnable = true;
                this.ToolBar.ImportExcelEnable = true;

                this.EditButton.Image = ImageResources.security_unlocked_24;
                this.EditButton.ToolTip = "Click để khóa  bảng lương";
            }
            SetStatusMessage(employeeFullName, DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
        }
    }
}
