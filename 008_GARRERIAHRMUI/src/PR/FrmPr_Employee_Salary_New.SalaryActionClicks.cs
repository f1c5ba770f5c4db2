/*
 * Handles the payroll form's toolbar actions that lock or unlock the salary sheet, compute the
 * time sheet and run its formula columns, each through salaryBusiness. Every handler first runs a
 * security check; when that check throws a GARRERIAException, its message is shown and the handler
 * stops. Apart from the lock action, each then refuses to run while
 * salaryBusiness.CheckLockSalaly() reports a lock. Long runs show a wait dialog and a Stopwatch,
 * and the elapsed time appears in mm:ss.fff in the result message. Failures go to an exception
 * manager or a localized message instead of escaping to the UI.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraReports.UI;
using System.Diagnostics;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New : FrmDataEditList
    {
        void OnLockSalaryClick(object sender, EventArgs e)
        {
            // Lock salary
            try
            {
                try
                {
                    // The check is wrapped on its own so that a permission failure shows a plain
                    // error and returns; any other exception falls to the outer catch and
                    // ExceptionManager.
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_LOCK,
                                                          MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_LOCK,
                                                          DataAction.ExecuteAction, DataAction.ViewAction);
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    return;
                }
                // The lock state is read before and after the dialog so that a log entry is
                // written only when the dialog actually changed it.
                bool is_Lock = salaryBusiness.CheckLockSalaly();

                DialogResult result;
                FrmPr_Employee_Salary_Lock_EditDetail oFrmEdit = new FrmPr_Employee_Salary_Lock_EditDetail(GARRERIAMain, toDate, fromDate, Name, employeeCode);
                result = oFrmEdit.ShowDialog(this);
                bool is_LockSecond = salaryBusiness.CheckLockSalaly();

                if (is_Lock != is_LockSecond)
                {
                    // The state before the dialog picks the message: locked before means the
                    // dialog unlocked the sheet, and unlocked before means it was locked.
                    if (is_Lock == true)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ACTIONS, salaryBusiness.TableName, "Mở khóa lương. Mã hình thức chấm công: " + salaryBusiness.TimeKeepingType);
                        //Mở khóa bảng lương
                        // Ghi log
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.ACTIONS, salaryBusiness.TableName, "Khóa bảng lương. Mã hình thức chấm công: " + salaryBusiness.TimeKeepingType);
                        //Khóa bảng lương
                        // Ghi log
                    }
                }

                // Runs whether or not the state changed, so closing the dialog without action
                // still refreshes the form.
                RefreshLockState();

                // Convert.ToBoolean throws on a value that is not a boolean string; that lands in
                // the outer catch.
                bool is_AutoUpdateToAccount = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("PR_AUTO_UPDATE_TO_ACC"));
                // Cap nhat sang ben phan mem ke toan ACS
                if (is_AutoUpdateToAccount)
                {
                    // The transfer is offered only when the system variable is true, and then
                    // still needs the user's Yes.
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("Do_you_want_to_update_salary_to_account_software")) == DialogResult.Yes)
                    {
                        int result_Count = salaryBusiness.TransferDataToACC(is_AutoUpdateToAccount, employeeCode);
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Time_Sheet_Auto_Update_To_Account_Software_Done"));
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.ProcessException(nameof(OnLockSalaryClick), ex);
            }
        }

        #region Tính công

        void OnSaveSalaryClick(object sender, EventArgs e)
        {
            //Tính công nhanh
            try
            {
                try
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE,
                                                          DataAction.ExecuteAction, "");
                    Logging.Log(GARRERIAMain, ActionType.ACTIONS, salaryBusiness.TableName,
                                "Nhấn nút tính công nhanh. Mã hình thức chấm công: " + salaryBusiness.TimeKeepingType);
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    return;
                }
                // Blocks recalculation of a locked sheet before any pending edits are saved.
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet", "Salary_lock"));
                    return;
                }
                // Yes saves pending edits first, No continues and computes over them unsaved, and
                // Cancel stops before any work starts.
                if (salaryBusiness.HasChanged())
                {
                    DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet", "Confirm_update"));
                    if (result == DialogResult.Yes)
                    {
                        UpdateRecord();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                WaitDialogShow(string.Empty, @"", 10, 24);

                var watch = new Stopwatch();
                watch.Start();

                // These properties are set before CreateTimeSheet so that it uses the form's
                // current filter condition and import columns.
                salaryBusiness.Condittion = condition;
                bool isAutoCalSocialInsurance = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("PR_TORSAREX_AUTO_CAL_INSURANCE"));
                salaryBusiness.List_Column_Import = expressionColumnNames;
                string errMsg;
                salaryBusiness.CreateTimeSheet(out errMsg);
                if (errMsg == string.Empty)
                {
                    // Insurance values are fetched only when the time sheet was created with an
                    // empty error message and the system variable is true.
                    if (isAutoCalSocialInsurance)
                    {
                        if (!salaryBusiness.GetValue_Insurance())
                        {
                            GARRERIAMessageBox.ShowErrorMessage(
                                GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet", "Get_Insurance_Has_Error"));
                        }
                    }
                }

                // The grid is rebound even when CreateTimeSheet reported errors, so the user sees
                // whatever it produced.
                grid.BindData();

                this.WaitDialogHide();

                watch.Stop();

                // Only a message longer than 29 characters is reported as an error. A 12-character
                // errMsg still takes the success branch and shows the toolbar message with the
                // elapsed time.
                if (errMsg.Length > 29)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet", "Im_Export_execute_with_error").Replace("{#num}", errMsg.Length.ToString()));
                }
                else
                {
                    var meg = GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet", "Time_Sheet_Executed");
                    string mess = "\n\n" + @"Thời gian thực hiện: " + watch.Elapsed.ToString("mm\\:ss\\.fff");
                    ShowToolBarMSG(meg + mess);
                }
            }
            catch (Exception ex)
            {
                // The dialog is hidden here as well because an exception after WaitDialogShow
                // would otherwise leave it open.
                this.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet", "Im_Export_execute_with_error"));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        void OnCalcSalaryClick(object sender, EventArgs e)
        {
            //Tính công
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE,
                                                          DataAction.ExecuteAction, "");
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return;
            }
            // Unlike the quick calculation, this handler logs only after both the security check
            // and the lock check have passed.
            if (salaryBusiness.CheckLockSalaly())
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet", "Salary_lock"));
                return;
            }
            Logging.Log(GARRERIAMain, ActionType.ACTIONS, salaryBusiness.TableName,
                        "Nhấn nút lưu tính công. Mã hình thức chấm công: " + salaryBusiness.TimeKeepingType);
            var watch = new Stopwatch();
            watch.Start();

            string total_Error_Msg = string.Empty;
            bool hasError = false;
            try
            {
                WaitDialogShow(string.Empty, @"", 10, 24);

                // Walks the column configuration in table order, so a formula can rely on columns
                // computed by earlier rows in the same run.
                foreach (DataRow dr in salaryBusiness.mPr_Employee_Salary_New_Config.DataTable.Rows)
                {
                    // Cleared for each row so that the value checked after the loop belongs to the
                    // last formula that ran.
                    total_Error_Msg = string.Empty;

                    string colName = dr["ColName"].ToString();
                    string formula = dr["Formula"].ToString();
                    string tableFormula = dr["SourceTable"].ToString();
                    int typeValue = Convert.ToInt32(dr["TypeValue"].ToString());


                    // Only configured columns whose name starts with Pr_Time_Sheet_New, that are
                    // not flagged IS_UNRUNFORMULA and whose formula is longer than 29 characters
                    // are executed; all others are skipped silently.
                    if (colName.StartsWith("Pr_Time_Sheet_New"))
                    {
                        if (!Convert.ToBoolean(dr["IS_UNRUNFORMULA"]))
                        {
                            if (formula.Length > 29)
                            {
                                WaitDialogSetCaption(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet", "Running_Time_Sheet_Column") + colName);
                                // Formulas starting with @SET keep their date placeholders
                                // unchanged; the others have them replaced by the form's dates,
                                // formatted yyyy/MM/dd.
                                if (!formula.StartsWith("@SET"))
                                {
                                    formula = formula.Replace("@[FromDate]", toDate.ToString("yyyy/MM/dd"));
                                    formula = formula.Replace("@[ToDate]", fromDate.ToString("yyyy/MM/dd"));
                                }

                                // hasError is overwritten on each run, so after the loop it
                                // reflects only the last formula executed.
                                hasError = MiroRiaFormulaColumn.RunFormulaColumn(GARRERIAMain, salaryBusiness.DataTable, "Pr_Time_Sheet_New", colName, formula, out total_Error_Msg, typeValue, tableFormula);

                                // Stops at the first column whose run returns any error text, so
                                // later columns are not computed.
                                if (!String.IsNullOrEmpty(total_Error_Msg)) break;
                            }
                        }

                    }
                    
                }
            }
            catch (Exception ex)
            {
                // After this message, execution continues to the result checks below, so a success
                // message can follow when neither flag was set before the exception.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet_Formula", "error_formula").Replace("#error", ex.Message));
            }
            finally
            {
                // The finally block hides the wait dialog on every path, including the exception.
                this.WaitDialogHide();
            }
            watch.Stop();
            if (hasError)
            {
                string meg = GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet_Formula", "alert_cal_timesheet_error_name");
                string mess = "\n\n" + @"Thời gian thực hiện: " + watch.Elapsed.ToString("mm\\:ss\\.fff");
                GARRERIAMessageBox.ShowInfoMessage(meg + mess);
                return;
            }
            // The same 29-character threshold applies here, after trimming; shorter error text is
            // treated as success.
            if (total_Error_Msg.Trim().Length > 29)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet_Formula", "error_formula").Replace("#error", total_Error_Msg));
                return;
            }
            else
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet_Formula", "alert_cal_timesheet_success_name"));
            }
        }

        /// <summary>
        /// An empty string is passed as the employee list argument.
        /// </summary>
        void OnGetTimeSheetClick(object sender, EventArgs e)
        {
            //Lấy công
            GetTimeSheet(string.Empty);
        }

        /// <summary>
        /// Public so that callers outside the button can pass their own employee list; the button
        /// passes an empty string.
        /// </summary>
        public void GetTimeSheet(string listEmployeeId)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE,
                                                      DataAction.ExecuteAction, "");
                Logging.Log(GARRERIAMain, ActionType.ACTIONS, salaryBusiness.TableName,
                            "Nhấn nút lấy công. Mã hình thức chấm công: " + salaryBusiness.TimeKeepingType);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return;
            }
            // The Stopwatch is created outside the try so that the catch block can stop it.
            var watch = new Stopwatch();
            try
            {
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet", "Salary_lock"));
                    return;
                }
                // The setting is only written to the log here; Calc_TimeSheet receives just the
                // employee list.
                string autoResetSalaryWhenGetTimeSheet = GARRERIAMain.SystemVars.GetSystemVar("PR_AUTO_RESET_SALARY_WHEN_GETTIMESHEET").ToString();
                Logging.Log(GARRERIAMain, ActionType.ACTIONS, salaryBusiness.TableName, "AutoResetSalaryWhenGetTimeSheet: " + autoResetSalaryWhenGetTimeSheet);
                WaitDialogShow(string.Empty, @"", 10, 24);
                watch.Start();
                salaryBusiness.Calc_TimeSheet(listEmployeeId);
                // The dialog is hidden before the result message so that the message box is not
                // covered by it.
                this.WaitDialogHide();
                watch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Time_Sheet", "Time_Sheet_Executed") + "\n\n" + @"Thời gian thực hiện: " + watch.Elapsed.ToString("mm\\:ss\\.fff"));
            }
            catch (Exception ex)
            {
                // The catch block hides the wait dialog and stops the timer whether or not they
                // were started; after a lock-check return neither was.
                this.WaitDialogHide();
                watch.Stop();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Has an empty body, so wiring it to a control makes its clicks do nothing.
        /// </summary>
        void OnNoOpClick(object sender, EventArgs e)
        {
        }
    }
}
