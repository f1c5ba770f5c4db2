/*
 * Handles the salary sheet's lock and recalculate-and-save buttons, and checks computed salaries
 * against configured bounds. Both button handlers first run a security check and stop, showing the
 * error text, when it throws a GARRERIAException. They share the form's salaryBusiness object,
 * grid, date range and keyFilter. Locking opens a modal dialog, reloads the grid only if the sheet
 * is still unlocked, and may offer a transfer to accounting. Saving refuses a locked sheet,
 * optionally saves pending edits, rebuilds the timesheet through salaryBusiness, rebinds and sorts
 * the grid, then reports either problems or the time taken.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Systems;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1 : FrmDataEditList
    {
        /// <summary>
        /// Shows nothing when the AppSalaryWarning setting is false or cannot be converted to a
        /// boolean. Otherwise it builds one combined message, with two lines per out-of-range
        /// employee, and shows it once. Any other exception is shown as an error message rather
        /// than rethrown.
        /// </summary>
        private void ShowSalaryWarnings()
        {
            try
            {
                bool isAppSalaryWarning;
                try
                {
                    // A missing or non-boolean setting throws here, and the method returns
                    // silently instead of reaching the outer error box.
                    isAppSalaryWarning = System.Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("AppSalaryWarning"));
                }
                catch
                {
                    return;
                }
                if (isAppSalaryWarning)
                {

                    #region Get Data
                    string warningMessage = string.Empty;
                    Pr_Salary_Warning objSalaryWarning = new Pr_Salary_Warning(GARRERIAMain, endDate, keyFilter, true);
                    if (objSalaryWarning.DataTable.Rows.Count > 0)
                    {
                        string sEmpID = string.Empty;
                        Decimal ResultMaximum = 0;
                        Decimal ResultMinimum = 0;
                        Decimal SalaryValue = 0;

                        string strCaption = string.Empty;
                        // Each row's EMPLOYEE_ID is also the field name of that employee's grid
                        // column, so a row for E01 gets a caption like "E01 - " followed by that
                        // column's caption.
                        foreach (DataRow item in objSalaryWarning.DataTable.Rows)
                        {
                            sEmpID = item["EMPLOYEE_ID"].ToString();
                            strCaption = string.Concat(sEmpID, " - ", ((ColumnView)grid.ViewGrid).Columns[sEmpID].Caption);
                            ResultMinimum = System.Convert.ToDecimal(item["MINIMUM_SALARY"]);
                            ResultMaximum = System.Convert.ToDecimal(item["MAXIMUM_SALARY"]);
                            // The compared salary is the column's summary value, so the result
                            // reflects whatever the grid currently holds for that employee.
                            SalaryValue = System.Convert.ToDecimal(((ColumnView)grid.ViewGrid).Columns[sEmpID].SummaryItem.SummaryValue);
                            // Example: a summary of 12,000,000 against a maximum of 10,000,000
                            // records 2,000,000 in RESULT_WARNING and level 2. The message shows
                            // the caption and the value, then the excess on the next line.
                            if (SalaryValue > ResultMaximum)
                            {
                                item["RESULT_WARNING"] = SalaryValue - ResultMaximum;
                                item["LEVEL_WARNING"] = 2;
                                // The first entry has no leading newline; later entries are
                                // prefixed with one so each entry starts on its own line.
                                if (warningMessage.Length == 0)
                                    warningMessage = string.Concat(new string[]
                                    {
                                        strCaption, 
                                        "salary_value ",
                                        SalaryValue.ToString("N0"),
                                        GARRERIAMain.ResourceManager.GetLocalizedText("PR_FormPr_Salary_Warning", "Message01"),
                                        "\n",
                                        System.Convert.ToDecimal(item["RESULT_WARNING"]).ToString("N0")
                                    });
                                else
                                {
                                    warningMessage = string.Concat(new string[]
                                    {
                                        warningMessage,
                                        "\n",
                                        strCaption, 
                                        "salary_value ",
                                        SalaryValue.ToString("N0"),
                                        GARRERIAMain.ResourceManager.GetLocalizedText("PR_FormPr_Salary_Warning", "Message01"),
                                        "\n",
                                        System.Convert.ToDecimal(item["RESULT_WARNING"]).ToString("N0")
                                    });
                                }
                            }
                            // Checked independently of the maximum test. Here the shortfall goes
                            // into LEVEL_WARNING and 2 into RESULT_WARNING, and the message's
                            // second line shows that shortfall. For example, a minimum of
                            // 5,000,000 and a summary of 4,200,000 gives 800,000.
                            if (SalaryValue < ResultMinimum)
                            {
                                item["LEVEL_WARNING"] = ResultMinimum - SalaryValue;
                                item["RESULT_WARNING"] = 2;
                                if (warningMessage.Length == 0)
                                    warningMessage = string.Concat(new string[] { 
                                        strCaption, 
                                        "salary_value ",SalaryValue.ToString("N0"),
                                        GARRERIAMain.ResourceManager.GetLocalizedText("PR_FormPr_Salary_Warning", "Message02"),
                                        "\n",
                                        System.Convert.ToDecimal(item["LEVEL_WARNING"]).ToString("N0") });
                                else
                                {
                                    warningMessage = string.Concat(new string[] { 
                                        warningMessage,
                                        "\n",
                                        strCaption, 
                                        "salary_value ", 
                                        SalaryValue.ToString("N0"),
                                        GARRERIAMain.ResourceManager.GetLocalizedText("PR_FormPr_Salary_Warning", "Message02"),
                                        "\n",
                                        System.Convert.ToDecimal(item["LEVEL_WARNING"]).ToString("N0") });
                                }
                            }
                        }
                    }
                    // Rows within bounds add nothing, so an empty message means no dialog appears.
                    if (warningMessage.Length > 0)
                        GARRERIAMessageBox.ShowInfoMessage(warningMessage);
                    #endregion


                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #region Event Handlers
        /// <summary>
        /// Lock button handler: it requires the lock permission for both the execute and view
        /// actions, and a denied check shows its message and exits.
        /// </summary>
        private void OnSalaryLockClick(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_LOCK,
                                            MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_LOCK
                                            , DataAction.ExecuteAction, DataAction.ViewAction);
                }
                catch (GARRERIAException exc)
                {
                    GARRERIAMessageBox.ShowErrorMessage(exc.Message);
                    return;
                }

                // The dialog's result is not examined; the lock state is read again from
                // salaryBusiness after the dialog closes.
                FrmPr_Employee_Salary_Lock_EditDetail objEdit = new FrmPr_Employee_Salary_Lock_EditDetail(
                    GARRERIAMain, endDate, startDate, Name, "");
                DialogResult objResult = objEdit.ShowDialog(this);
                // Reloading the data and reapplying the column layout happen only while the sheet
                // is still unlocked; a locked sheet keeps its current grid contents.
                if (!salaryBusiness.CheckLockSalaly())
                {
                    LoadSalaryData(true, false, "", "");
                    ApplyColumnConfig();
                }

                // Runs on every path that gets past the security check, after the optional reload.
                RefreshToolState();

                // This reads the SALARY_WARNING setting, a different key from the one
                // ShowSalaryWarnings uses. The conversion is not guarded, so a bad value goes to
                // the outer catch and the exception manager.
                bool isAppSalaryWarning = System.Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("SALARY_WARNING"));
                if (isAppSalaryWarning)
                {
                    DialogResult resCutDataOrder = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("HR_MSG_2943"));
                    if (resCutDataOrder == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The flag passed is always true at this point. The returned row count is
                        // not used, and the completion message is shown regardless.
                        int rowResult = salaryBusiness.TransferDataToACC(isAppSalaryWarning, keyFilter);
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("HR_MSG_2138"));
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.ProcessException("FrmPr_Employee_Salary_V1.OnSalaryLockClick", ex);
            }

        }

        /// <summary>
        /// Recalculate-and-save handler: it checks permission, refuses a locked sheet, then
        /// rebuilds the salary data and refreshes the grid.
        /// </summary>
        private void OnSalarySaveClick(object sender, EventArgs e)
        {
            string message = string.Empty;

            try
            {
                #region Check Authority
                try
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE,
                                            MIRORIAFunctionCollection.EXECU_PR_SA_SAVE
                                            , DataAction.ExecuteAction, string.Empty);
                }
                catch (GARRERIAException exc)
                {
                    GARRERIAMessageBox.ShowErrorMessage(exc.Message);
                    return;
                }
                #endregion

                // A locked sheet only shows an informational message; nothing is recalculated.
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HR_MSG160", "HR_MSG164"));
                    return;
                }
                else
                {
                    if (salaryBusiness.HasChanged())
                    {
                        // Yes saves pending edits first and Cancel aborts. No continues the
                        // recalculation without calling UpdateRecord.
                        DialogResult res = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_FormPr_Employee_Salary", "Message02"));
                        if (res == System.Windows.Forms.DialogResult.Yes)
                        {
                            UpdateRecord();
                        }
                        else if (res == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                // Shown before the long-running work, and hidden and disposed both on the success
                // path and in the catch block.
                waitDialog = new WaitDialogForm("Click vào đây để đóng", GARRERIAMain.ResourceManager.GetLocalizedText("PR_FormPr_Employee_Salary_V1", "Message03"), new Size(250, 40));
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // Both are copied onto salaryBusiness before CreateTimeSheet, so that call runs
                // after the form's current filter and import column list are in place.
                salaryBusiness.Condittion = condition;
                salaryBusiness.List_Column_Import = columnNameList;

                // The value comes from the AppInsuranceWarning setting and gates only the
                // insurance check below.
                bool isAppSalaryWarning = System.Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("AppInsuranceWarning"));
                // Any text returned in message is treated later as a problem report and replaces
                // the timing message.
                salaryBusiness.CreateTimeSheet(out message);

                if (isAppSalaryWarning)
                {
                    // A failed insurance check shows an error but does not stop the save;
                    // UpdateAllColumn still runs afterwards.
                    if (!salaryBusiness.GetValue_Insurance())
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_FormPr_Warning_Complete_Process", "Error01"));
                    }
                }
                salaryBusiness.UpdateAllColumn(true);


                this.grid.BindData();
                // After rebinding, rows are sorted ascending on EMPLOYEE_CODE, RESIGN_DATE and
                // FINGERFACE_CODE, set in that order.
                grid.ViewGrid.Columns["EMPLOYEE_CODE"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                grid.ViewGrid.Columns["RESIGN_DATE"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                grid.ViewGrid.Columns["FINGERFACE_CODE"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                waitDialog.Hide();
                waitDialog.Dispose();

                stopWatch.Stop();
                // When CreateTimeSheet reported text, it is shown under a localized header.
                // Otherwise the elapsed time goes to the toolbar; for example, 83 seconds appears
                // as the done text followed by " - 00:01:23".
                if (message.Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("HR_323_dt", "Message01"), "\n", message));
                }
                else
                {
                    string doneMessage = GARRERIAMain.ResourceManager.GetLocalizedText("HR_MSG_2138", "Message01");
                    string separator = " - ";
                    TimeSpan elapsed = stopWatch.Elapsed;
                    ShowToolBarMSG(string.Concat(doneMessage, separator, elapsed.ToString(@"hh\:mm\:ss")));
                }
            }
            catch (Exception ex)
            {
                // waitDialog is a form field, so it is checked for null before being hidden and
                // disposed. The user then gets a generic message, and the exception is passed to
                // the exception manager.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HR_323_dt", "Message01"));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
