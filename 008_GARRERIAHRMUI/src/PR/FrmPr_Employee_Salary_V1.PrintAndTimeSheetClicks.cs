/*
 * Handles three actions of the salary form: recalculating the timesheet, printing payslips, and
 * setting actual working days. Timesheet calculation and working-day setting both stop while
 * salaryBusiness reports the salary locked. When they go ahead, they show a wait dialog kept in
 * the form's waitDialog field while salaryBusiness does the work. Printing first passes a security
 * check, then asks for a month or year scope and an employee choice. It then builds a FILTERDATA
 * table of the chosen employees and opens a print form. The period (startDate, endDate), keyFilter
 * and focusedNodeId are read from fields of the form.
 */
using System;
using System.Text;
using System.Windows.Forms;

using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Classes;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMBusiness.PR;
using System.Data;
using DevExpress.XtraTab;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1 : FrmDataEditList
    {
        #region Event form
        /// <summary>
        /// Steps run in this order: the lock check, the actual-working-day check for the company in
        /// SystemVars, Calc_TimeSheet, then UpdateAllColumn. Elapsed time is appended to the
        /// success caption in h:mm:ss.fff form, so a run of 83.5 seconds shows as 0:01:23.500.
        /// </summary>
        private void CalcTimeSheet_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the catch block can also stop it.
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            try
            {
                if (salaryBusiness.CheckLockSalaly() == true)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "SALARYLOCK"), GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CALCULATORSALARY"));
                    return;
                }

                string tmpCompanyID = GARRERIAMain.SystemVars["CompanyID"].ToString();
                // Calculation needs actual working days set for this company over the period;
                // without them the user gets a prompt and nothing is calculated.
                if (Pr_Actual_WorkingDays.Check_Set_Actual_Working_Day(GARRERIAMain, tmpCompanyID, endDate, startDate) == false)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FRMSETTINGCLOSINGWORK_VIE", "MSGBOXSETACTUALDAY"), GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CALCULATORSALARY"));
                    return;
                }

                waitDialog = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "PLAESWAIT"), new System.Drawing.Size(200, 50));

                stopWatch.Start();
                salaryBusiness.Calc_TimeSheet(timeFilter);
                // The checked state of chkIncome is passed as the single flag to UpdateAllColumn.
                salaryBusiness.UpdateAllColumn(chkIncome.Checked == true);
                waitDialog.Hide();
                waitDialog.Dispose();
                stopWatch.Stop();

                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CALCULATORSALARYSUCCESS"), GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CALCULATORSALARY") + ": " + stopWatch.Elapsed.ToString(@"h\:mm\:ss\.fff"));
            }
            catch (Exception ex)
            {
                // If the failure came from one of the checks, this call created no dialog; the
                // field may be null or hold an earlier dialog, and the IsDisposed test skips one
                // that was already closed.
                if (waitDialog != null && !waitDialog.IsDisposed)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                stopWatch.Stop();

                // The user sees a failure message first, then the exception is handed to
                // ExceptionManager.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CANCALCULATORSALARY"), GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CALCULATORSALARY"));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void EmptyClick_Handler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Print handler: a security check, then a scope dialog (month or year, list, focused
        /// employee or ticked rows), then a print form that depends on that choice.
        /// </summary>
        private void PrintSalary_Click(object sender, EventArgs e)
        {
            #region Phân quyền
            try
            {
                // CheckSecurity signals denial by throwing GARRERIAException; its message is shown
                // and printing stops. Only that exception type is caught here, so other exceptions
                // from the check leave the method.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, "");
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return;
            }
            #endregion

            try
            {
                // With no salary rows loaded, the method does nothing and shows no message.
                if (salaryBusiness.DataTable.Rows.Count > 0)
                {
                    FrmChoose_Condition_Filter ok = new FrmChoose_Condition_Filter(GARRERIAMain);
                    if (ok.ShowDialog(this) == DialogResult.OK)
                    {
                        // FILTERDATA lists the employees to print. String columns default to
                        // empty, and ISCHECK defaults to true, so every added row starts checked.
                        DataTable dt = new DataTable("FILTERDATA");
                        DataColumn dc = new DataColumn("COMPANY_ID", Type.GetType("System.Int32"));
                        dt.Columns.Add(dc);
                        dc = new DataColumn("EMPLOYEE_ID", Type.GetType("System.String"));
                        dc.DefaultValue = string.Empty;
                        dt.Columns.Add(dc);
                        dc = new DataColumn("DeptID", Type.GetType("System.String"));
                        dc.DefaultValue = string.Empty;
                        dt.Columns.Add(dc);
                        dc = new DataColumn("DEPARTMENT_ID", Type.GetType("System.String"));
                        dc.DefaultValue = string.Empty;
                        dt.Columns.Add(dc);
                        dc = new DataColumn("ORG_LEVEL_CODE", Type.GetType("System.String"));
                        dc.DefaultValue = string.Empty;
                        dt.Columns.Add(dc);
                        dc = new DataColumn("ISCHECK", Type.GetType("System.Boolean"));
                        dc.DefaultValue = true;
                        dt.Columns.Add(dc);

                        // Becomes a comma-separated list of trimmed employee IDs, for example
                        // "E01,E02".
                        string empSearch = string.Empty;
                        DataRow r = null;
                        // GetMonth chooses monthly payslips; the else branch handles the yearly
                        // print.
                        if (ok.GetMonth == true)
                        {
                            // List mode takes only rows that are both locked (IS_LOCKED) and
                            // ticked (ISCHECK_EMB).
                            if (ok.GetList_Em)
                            {
                                foreach (DataRow row in salaryBusiness.DataTable.Rows)
                                {
                                    // Deleted rows are skipped because reading their fields throws
                                    // DeletedRowInaccessibleException.
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        if (Convert.ToBoolean(row["IS_LOCKED"]) == true)
                                        {
                                            if (Convert.ToBoolean(row["ISCHECK_EMB"]) == true)
                                            {
                                            // No comma goes before the first ID: an empty list
                                            // plus "E01" gives "E01", then adding "E02" gives
                                            // "E01,E02".
                                            empSearch += ((string.IsNullOrEmpty(empSearch.Trim())) ? "" : ",") + row["EMPLOYEE_ID"].ToString().Trim();

                                            r = dt.NewRow();
                                            r["COMPANY_ID"] = row["COMPANY_ID"];
                                            r["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                                            r["DeptID"] = row["DeptID"];
                                            r["DEPARTMENT_ID"] = row["DEPARTMENT_ID"];
                                            r["ORG_LEVEL_CODE"] = row["ORG_LEVEL_CODE"];
                                            r.EndEdit();
                                            dt.Rows.Add(r);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ok.GetEmployee == true)
                            {

                                // A negative handle means no data row is focused; then empSearch
                                // stays empty and the error below is shown.
                                if (grid.ViewGrid.FocusedRowHandle >= 0)
                                {
                                    empSearch = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString().Trim();
                                    r = dt.NewRow();
                                    r["COMPANY_ID"] = grid.ViewGrid.GetFocusedRowCellValue("COMPANY_ID");
                                    r["EMPLOYEE_ID"] = empSearch;
                                    r["DeptID"] = grid.ViewGrid.GetFocusedRowCellValue("DeptID").ToString().Trim();
                                    r["DEPARTMENT_ID"] = grid.ViewGrid.GetFocusedRowCellValue("DEPARTMENT_ID").ToString().Trim();
                                    r["ORG_LEVEL_CODE"] = grid.ViewGrid.GetFocusedRowCellValue("ORG_LEVEL_CODE").ToString().Trim();
                                    r.EndEdit();
                                    dt.Rows.Add(r);
                                }
                            }
                            else
                            {
                                // Default choice: every ticked row that is not deleted, whether or
                                // not it is locked.
                                foreach (DataRow row in salaryBusiness.DataTable.Rows)
                                {
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        if (Convert.ToBoolean(row["ISCHECK_EMB"]) == true)
                                        {
                                            empSearch += ((string.IsNullOrEmpty(empSearch.Trim())) ? "" : ",") + row["EMPLOYEE_ID"].ToString().Trim();

                                            r = dt.NewRow();
                                            r["COMPANY_ID"] = row["COMPANY_ID"];
                                            r["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                                            r["DeptID"] = row["DeptID"];
                                            r["DEPARTMENT_ID"] = row["DEPARTMENT_ID"];
                                            r["ORG_LEVEL_CODE"] = row["ORG_LEVEL_CODE"];
                                            r.EndEdit();
                                            dt.Rows.Add(r);
                                        }
                                    }
                                }
                            }

                            // The monthly print form opens as a non-modal MDI child of the main
                            // window and gets both the ID string and the FILTERDATA table.
                            if (empSearch.Trim().Length > 0)
                            {
                                new FrmPr_Employee_Salary_V1_Print(GARRERIAMain, endDate, startDate, keyFilter, empSearch, "", dt) { MdiParent = GARRERIAMainForm.ApplicationMainWindow }.Show();
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(@"Không tìm thấy nhân viên cần in phiếu lương!");
                                return;
                            }
                        }
                        else //năm
                        {
                            // The yearly list mode is scoped by focusedNodeId rather than by
                            // ticked rows; nothing opens when that ID is empty.
                            if (ok.GetList_Em)
                            {
                                if (focusedNodeId.Length > 0)
                                {
                                    DialogResult ok_in = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, endDate, startDate, focusedNodeId, "", "", "").ShowDialog();
                                }
                            }
                            else if (ok.GetEmployee == true)
                            {
                                // The focused employee's ID, department and org level are passed
                                // as separate yearly print filters.
                                string emp_id = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString().Trim();
                                string dept_ID = grid.ViewGrid.GetFocusedRowCellValue("DeptID").ToString().Trim();
                                string org_level = grid.ViewGrid.GetFocusedRowCellValue("ORG_LEVEL_CODE").ToString().Trim();
                                if (grid.ViewGrid.FocusedRowHandle >= 0)
                                {
                                    if (emp_id.Length > 0)
                                    {
                                        DialogResult ok_in = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, endDate, startDate, "", emp_id, dept_ID, org_level).ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // All filters are empty here, so the yearly print form opens
                                // without an employee or node scope.
                                DialogResult ok_in = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, endDate, startDate, "", "", "", "").ShowDialog();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the print paths go to ExceptionManager without a separate
                // message box.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void EmptyRefresh_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the lock check, this opens the actual-working-days dialog. If the user confirms,
        /// it applies the dialog's working-days table through salaryBusiness and reloads the grid.
        /// </summary>
        private void SetWorkingDays_Click(object sender, EventArgs e)
        {
            try
            {
                if (salaryBusiness.CheckLockSalaly() == true)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "SALARYLOCK"), GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CALCULATORSALARY"));
                    return;
                }

                FrmPr_Actual_WorkingDays frm = null;
                // When CheckShort is true, the dialog opens with an empty key filter; otherwise it
                // is scoped to keyFilter.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars["CheckShort"]))
                {
                    frm = new FrmPr_Actual_WorkingDays(GARRERIAMain, endDate, startDate, string.Empty, "");
                }
                else
                {
                    frm = new FrmPr_Actual_WorkingDays(GARRERIAMain, endDate, startDate, keyFilter, "");
                }

                if (frm != null)
                {
                    // The dialog result is not tested, so the recalculation question follows
                    // however the dialog was closed.
                    DialogResult ok = frm.ShowDialog();
                    // Lets pending window messages run so the closed dialog is repainted away
                    // before the question appears.
                    Application.DoEvents();
                    decimal tmpDate_Work = frm.DAY_WORKS;
                    // The recalculation runs only when the user answers Yes and salaryBusiness
                    // exists.
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.GetMessage("Messages", "Do_You_Want_To_Calc_Actual_Working_Day")) == DialogResult.Yes && salaryBusiness != null)
                    {
                        waitDialog = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "PLAESWAIT"), new System.Drawing.Size(200, 50));
                        try
                        {
                            // Gives the new wait dialog a chance to paint before the long call
                            // blocks the UI thread.
                            Application.DoEvents();
                            // Sets the day totals for the "RenbevanChuyenCan" item from the form's
                            // working-days table. After that the grid is reloaded so the
                            // recalculated values appear.
                            salaryBusiness.SetDefaultDayTotal("RenbevanChuyenCan", frm.TBLWORKING_DAYS);
                            // The grid is reloaded with empty filter strings; the checked state of
                            // checkHuman is passed as the third argument.
                            LoadSalaryData(false, checkHuman.Checked == true, string.Empty, string.Empty);
                        }
                        catch
                        {
                            waitDialog.Hide();
                            waitDialog.Dispose();
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CANCALCULATORSALARY"), GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CALCULATORSALARY"));
                            return;
                        }
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CALCULATORSALARYSUCCESS"), GARRERIAMain.ResourceManager.GetLocalizedText("FRMHRMCONFIG_VIE", "CALCULATORSALARY"));
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch shows the exception message, the method name that
                // GetFunctionFromStackTrace takes from the stack trace, and the full exception
                // text.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message + Environment.NewLine + GetFunctionFromStackTrace(ex.StackTrace) + Environment.NewLine + ex.ToString());
            }
        }

        #endregion

    }
}
