/*
 * Handles two toolbar actions of the daily salary form, both working on the DataTable held by
 * salaryBusiness. RunFormulaClick checks the save permission and the salary lock. It then walks
 * the salary config rows in table order and runs each unchecked salary-declare item's formula
 * against that table, stopping at the first formula error. CalcTimeSheetClick hands the same
 * table, with the department, employee and end-date filters, to the business layer to load
 * timesheet data into it. Each handler ends by reporting either an error or the elapsed time.
 */
using System;
using System.Data;

using DevExpress.XtraGrid.Views.Base;

using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMReport;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Bảng Tính Lương Theo Ngày
    /// </summary>
    public partial class FrmPr_Employee_Salary_New_Day : FrmDataEditList
    {
        #region --- EVENTS ---
        private void RunFormulaClick(object sender, EventArgs e)
        {
            try
            {
                // A missing permission comes back as a GARRERIAException. The message is shown and
                // the run ends before the lock check or any work.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return;
            }

            // A locked salary period ends the run with an info message, before the wait dialog or
            // stopwatch start.
            if (this.salaryBusiness.CheckLockSalaly())
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString(GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_3), this.GARRERIAMain.ResourceManager.GetString(GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_4));
                return;
            }
            System.Diagnostics.Stopwatch st = new System.Diagnostics.Stopwatch();
            st.Start();
            string sErrorMsg = string.Empty;
            bool isError = false;

            try
            {
                this.WaitDialogShow(string.Empty, "", GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_5, GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_6);
                // Rows are taken in the order the config table holds them. A formula may then read
                // columns filled by earlier rows.
                foreach (DataRow dr in this.salaryBusiness.mPr_Employee_Salary_New_Config.DataTable.Rows)
                {
                    // Reset per row, so after a break it holds only the message of the failing
                    // item.
                    sErrorMsg = string.Empty;
                    string eitemkey = dr[Pr_Employee_Salary_New_Config.ITEMKEY].ToString();
                    string formula = dr[Pr_Employee_Salary_New_Config.FORMULA_DESC].ToString();
                    int eordernum = Convert.ToInt32(dr[Pr_Employee_Salary_New_Config.ORDER_NUM].ToString());

                    // Only salary-declare items that are not CHECKED and whose formula is longer
                    // than six characters are run; every other row is skipped silently.
                    if (eitemkey.StartsWith(Pr_Employee_Salary_New_Config.SALARY_DECLARE_CODE))
                    {
                        if (Convert.ToBoolean(dr[Pr_Employee_Salary_New_Config.CHECKED]) == false)
                        {
                            if (formula.Length > 6)
                            {
                                this.WaitDialogSetCaption(string.Format(this.GARRERIAMain.ResourceManager.GetString(GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_7), eitemkey));

                                // The date placeholders are filled only for formulas that do not
                                // start with the salary-declare prefix; prefixed formulas keep
                                // them as written.
                                if (!formula.StartsWith(GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_DATA.SALARY_DECLARE_FORMULA))
                                {
                                    formula = formula.Replace("{DATE_FROM}", ToDate.ToString("yyyy-MM-dd"));
                                    formula = formula.Replace("{DATE_TO}", FromDate.ToString("yyyy-MM-dd"));
                                }

                                // The order number is scaled by 100 before it is passed, so order
                                // 3 goes in as 300. Each call overwrites isError, so only the last
                                // formula run decides the flag checked below.
                                isError = MiroRiaFormulaColumn.RunFormulaColumn(GARRERIAMain, this.salaryBusiness.DataTable, StringTable.Get(4996), eitemkey, formula, ref sErrorMsg, (eordernum * 100), "", GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_DATA.EMPLOYEE_ID);

                                // The first formula that reports a message stops the loop, and
                                // later items are not run.
                                if (!string.Empty.Equals(sErrorMsg))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is shown here, but the flow still reaches the checks below.
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString(GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_31), ex.Message);
            }
            finally
            {
                // Closes the dialog whether the loop finished, broke or threw.
                this.WaitDialogHide();
            }

            st.Stop();

            // When the last formula call set isError, its message and the elapsed time are shown,
            // and the error text check below is skipped.
            if (isError)
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString(GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_8), string.Format(this.GARRERIAMain.ResourceManager.GetString(GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_9), st.Elapsed.ToString()));
                return;
            }

            if (sErrorMsg.Trim().Length > 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString(GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_31), sErrorMsg);
                return;
            }

            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString(GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_32), GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_33);
        }

        // load timeSheet Raw to Salary New Day
        private void CalcTimeSheetClick(object sender, EventArgs e)
        {
            // Created outside the try so the catch block can stop it too.
            System.Diagnostics.Stopwatch st = new System.Diagnostics.Stopwatch();
            try
            {
                // When CanProceedWithDay returns true, the handler returns before any dialog or
                // timing.
                if (this.CanProceedWithDay())
                {
                    return;
                }

                this.WaitDialogShow(string.Empty, "", GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_15, GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_16);

                st.Start();

                string sErrorMsg = string.Empty;
                // The form name is upper-cased and passed with the end date; errors come back
                // through sErrorMsg, which is all the code below checks.
                bool isError = HRMBusiness.PR.Pr_Employee_Salary_New_Day.CalcTimeSheetInSalaryDay(GARRERIAMain, this.salaryBusiness.DataTable, this.DepartmentCode, this.EmployeeCode, this.Name.ToUpper(), this.ToDate, string.Empty, ref sErrorMsg);

                // The dialog is hidden before any message box so it does not stay over it.
                this.WaitDialogHide();
                st.Stop();

                if (sErrorMsg != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(sErrorMsg);
                    return;
                }

                // Elapsed time is formatted with the string-table format and appended to the
                // localized success text.
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRMReport.PR.Pr_Employee_Salary_New_Day.RP_MSG.MSG_17, StringTable.Get(204257)) + StringTable.Get(385808) + st.Elapsed.ToString(StringTable.Get(385841)));
            }
            catch (Exception ex)
            {
                // Hides the dialog and stops timing again in case the exception came before the
                // normal hide.
                this.WaitDialogHide();
                st.Stop();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void NoOpClick(object sender, EventArgs e)
        {
            
        }
        #endregion
    }
}
