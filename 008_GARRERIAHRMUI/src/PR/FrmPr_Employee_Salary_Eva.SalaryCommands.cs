/*
 * Handles the toolbar commands of the salary evaluation form: choosing a period, generating the
 * time sheet, printing, editing the salary column configuration, locking the period and importing
 * tax reductions. The period handler stores dayStart and dayEnd, which the print and configuration
 * dialogs then receive. Generation and tax import work through the shared employeeSalaryEva object
 * and are refused while its Is_lock flag is set. Most failures go to
 * GARRERIAMain.ExceptionManager, except the tax import, which shows the exception text itself.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva : FrmDataEditList
    {
        /// <summary>
        /// Turns the selected period's day bounds into the dates stored in dayStart and dayEnd
        /// through Period_Payroll.GetPeriodDate. If that fails, the exception manager handles it
        /// and the previous dates are kept.
        /// </summary>
        private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The cast throws if the selected item is not a ReportPeriod, and the catch below
                // handles that.
                ReportPeriod _period = (ReportPeriod)this.periodCombo.ComboBox.SelectedItem;
                Period_Payroll.GetPeriodDate(GARRERIAMain, _period.DayStart, _period.DayEnd, out dayStart, out dayEnd);
            }
            catch (Exception _ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(_ex);
            }
        }
        /// <summary>
        /// Rebuilds the time sheet for the current condition, recomputes every column, rebinds the
        /// grid and reports either the messages returned or the elapsed time.
        /// </summary>
        private void GenerateTimeSheet(object sender, EventArgs e)
        {
            string msg = string.Empty;
            try
            {
                // The lock check runs before the wait dialog exists, so the early return has
                // nothing to close.
                if (employeeSalaryEva.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(
                        GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_WAGE", "WAGE_LOCK"));
                    return;
                }
                // The dialog is kept in a field so the catch block can close it.
                waitDialog = new WaitDialogForm(GARRERIAConstants.DIALOG_WAITTING_MESSAGE, GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_UI", "UI_PLEASINGWAIT"), new Size(300, 70));
                var swTime = new Stopwatch();
                swTime.Start();
                // Passes the form's current filter condition and import column list to the
                // business object before the generation call.
                employeeSalaryEva.Condittion = condition;
                var _is_fordate = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IS_HOTEL"));
                employeeSalaryEva.List_column_import = columnImportList;
                // msg returns any non-fatal messages. An empty string counts as success.
                employeeSalaryEva.CreateTimeSheet_TP(out msg);
                employeeSalaryEva.UpdateAllColumn(true);
                grid.BindData();
                this.waitDialog.Hide();
                this.waitDialog.Dispose();
                swTime.Stop();
                // A message that is not empty is shown after the error caption. Otherwise the done
                // text is shown with the elapsed time, so 95 seconds shows as 00:00:01:35.
                if (msg.Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(
                    GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_CAPTION", "UI_SHOW_ERROR") + " \n" + msg);
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_CAPTION", "UI_MESSAGEDONE")
                        + " " + swTime.Elapsed.ToString(@"dd\:hh\:mm\:ss"));
                }

            }
            catch (Exception ex)
            {
                // Closes the wait dialog before showing a generic error and passing the exception
                // on for logging.
                this.waitDialog.Hide();
                this.waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(
                    GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_CAPTION", "UI_SHOW_ERROR"));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void ResetTiming(object sender, EventArgs e)
        {
            var swTime = new Stopwatch();
        }
        private void PrintSalary(object sender, EventArgs e)
        {
            // The security check sits outside the try, so any exception it throws goes to the
            // caller rather than to the exception manager below.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, "");
            try
            {
                // Nothing happens when no salary rows are loaded.
                if (this.employeeSalaryEva.DataTable.Rows.Count > 0)
                {
                    FrmChoose_Condition_Filter _frm = new FrmChoose_Condition_Filter(this.GARRERIAMain);
                    // Continues only if the dialog returns OK with the month option chosen. It
                    // then prints for one of three scopes: the filtered employee list, the focused
                    // employee, or everyone.
                    if (_frm.ShowDialog() == DialogResult.OK && _frm.GetMonth)
                    {
                        if (_frm.GetList_Em)
                        {
                            // The list scope uses employeeListFilter and does nothing when that
                            // filter is empty.
                            if (employeeListFilter.Length > 0)
                            {
                                DialogResult _result =
                                    new FrmPr_Employee_Salary_Eva_Print(GARRERIAMain, dayStart, dayEnd, "", employeeListFilter, "", "", "").ShowDialog();
                            }
                        }
                        else if (_frm.GetEmployee)
                        {
                            // Reads the code, name and department of the focused row to pass to
                            // the print form.
                            string txt_em_code = this.grid.ViewGrid.GetFocusedRowCellValue("EM_CODE").ToString().Trim();
                            string txt_em_name = this.grid.ViewGrid.GetFocusedRowCellValue("EM_NAME").ToString().Trim();
                            string txt_em_dept = this.grid.ViewGrid.GetFocusedRowCellValue("EM_UD_NAME").ToString().Trim();
                            // Prints only when a data row is focused, meaning the handle is not
                            // negative, and the trimmed code is not empty.
                            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                            {
                                if (txt_em_code.Length > 0)
                                {
                                    DialogResult _result =
                                        new FrmPr_Employee_Salary_Eva_Print(GARRERIAMain, dayStart, dayEnd, "", "", txt_em_code, txt_em_name, txt_em_dept).ShowDialog();
                                }
                            }
                        }
                        else
                        {
                            // Empty filter strings select every employee for the stored period
                            // dates.
                            DialogResult _result =
                                new FrmPr_Employee_Salary_Eva_Print(GARRERIAMain, dayStart, dayEnd, "", "", "", "", "").ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void EditSalaryConfig(object sender, EventArgs e)
        {
            try
            {
                // Saves the grid layout and writes pending configuration changes before the modal
                // editor opens. Afterwards it reloads the configuration and rebuilds the grid
                // columns, so the edits made in the dialog appear in the grid.
                this.SaveGridLayout();
                this.employeeSalaryEva.mPr_Employee_Salary_Config.UpdateData();
                DialogResult _result =
                    new FrmPr_Employee_Salary_Config_EditList(GARRERIAMain, grid, this.Name.ToUpper(), configFilter, dayStart).ShowDialog();
                this.employeeSalaryEva.mPr_Employee_Salary_Config.LoadData();
                ConfigureGridColumns();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void LockSalary(object sender, EventArgs e)
        {
            try
            {
                // Lock permission is checked before the lock dialog can open.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_LOCK,
                    MIRORIAFunctionCollection.CRUD_PR_SA_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);
                ReportPeriod _period = (ReportPeriod)this.periodCombo.ComboBox.SelectedItem;
                // The dialog gets the raw day bounds of the selected period rather than the dates
                // worked out in OnPeriodChanged.
                FrmPr_Sa_Lock _frm = new FrmPr_Sa_Lock(GARRERIAMain, _period.DayStart, _period.DayEnd, Pr_Sa_Lock_Type.PR_SALARY_EVA, false);
                if (_frm.ShowDialog() == DialogResult.OK)
                {
                    var _isLock = employeeSalaryEva.Check_LockData(employeeSalaryEva.Day_Start);
                }
            }
            catch (Exception ex)
            {
                // Failures here go to BackgroundProcessException rather than ProcessException.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        private void ImportReduceTax(object sender, EventArgs e)
        {
            try
            {
                // Imports a reduce-tax table from a modal editor, writes it to the salary data,
                // and then re-applies the grid's column expressions.
                if (this.employeeSalaryEva.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(
                        GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_WAGE", "WAGE_LOCK"));

                    return;
                }
                FrmPr_Employee_Reduce_Tax_EditList _frm = new FrmPr_Employee_Reduce_Tax_EditList(GARRERIAMain);
                _frm.MdiParent = null;
                // Does nothing, and shows no message, unless the dialog returns OK and a table
                // with at least one row comes back.
                if (_frm.ShowDialog() == DialogResult.OK && this.employeeSalaryEva != null)
                {
                    if (_frm.TBLWORKING_DAYS != null)
                    {
                        if (_frm.TBLWORKING_DAYS.Rows.Count > 0)
                        {
                            WaitDialogForm _DialogForm;
                            _DialogForm = new WaitDialogForm(GARRERIAConstants.DIALOG_WAITTING_MESSAGE, GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_UI", "UI_PLEASINGWAIT"), new Size(300, 70));

                            try
                            {
                                // Lets pending window messages run before the long SetPIT call.
                                Application.DoEvents();
                                // Writes the imported rows into the table named by the first
                                // argument. ApplyColumnExpressions then recalculates the grid from
                                // the new data.
                                employeeSalaryEva.SetPIT("PR_EMPLOYEE_SALARY_EVA", _frm.TBLWORKING_DAYS);
                                this.ApplyColumnExpressions();

                            }
                            catch
                            {
                                // The inner catch drops the exception details, shows a generic
                                // error and returns before the done message.
                                _DialogForm.Hide();
                                _DialogForm.Dispose();

                                GARRERIAMessageBox.ShowInfoMessage(
                                GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_CAPTION", "UI_SHOW_ERROR"));

                                return;
                            }
                            _DialogForm.Hide();
                            _DialogForm.Dispose();
                            GARRERIAMessageBox.ShowInfoMessage(
                                GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_CAPTION", "UI_MESSAGEDONE"));
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                // The outer catch shows both the message and the full exception text instead of
                // using the exception manager.
                GARRERIAMessageBox.ShowErrorMessage(
                    string.Format("{0}\n{1}", exx.Message, exx.ToString()));

            }
        }
    }
}
