/*
 * Handles three toolbar actions of the employee salary form: printing salary reports, opening the
 * actual working days dialog, and applying a personal income tax reduction. Printing needs a
 * permission check and at least one row in salaryBusiness.DataTable. A filter dialog then decides
 * between a monthly print and a yearly print. For a monthly print, the chosen employees are
 * gathered into a code list and a row table. The working days and tax actions stop early whenever
 * salaryBusiness.CheckLockSalaly() returns true. All three handlers read the partial class's
 * shared salaryBusiness, toDate, fromDate and employeeCode fields.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New : FrmDataEditList
    {
        /// <summary>
        /// Builds the set of employees to print from the filter dialog's flags and opens the
        /// matching print form. GetMonth selects a monthly print and otherwise a yearly print.
        /// GetList_Em, GetEmployee or neither chooses between checked rows, the focused grid row,
        /// or everyone.
        /// </summary>
        private void PrintSalaryClick(object sender, EventArgs e)
        {
            try
            {
                // A failed permission check raises GARRERIAException, which is caught just below.
                // It shows its message and ends the handler before any dialog opens.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return;
            }

            try
            {
                // With an empty salary table the handler does nothing and shows no message.
                if (salaryBusiness.DataTable.Rows.Count > 0)
                {
                    // Computed once before the dialog. It picks the accounting print form over the
                    // monthly print form, and it suppresses every yearly print.
                    bool Is_Salary_Acc = GARRERIA.HRMBusiness.PR.Pr_Timekeeping_Type.Is_Salary_Accounting(GARRERIAMain, employeeCode);

                    FrmChoose_Condition_Filter frmFilter = new FrmChoose_Condition_Filter(GARRERIAMain);
                    if (frmFilter.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        #region Set Connection

                        // Each row describes one employee and is handed to the monthly print form.
                        // String columns default to empty, PR_TIMEKEEPING_TYPE to SALARY and
                        // SALARY_YEAR to today, so any value the branches leave unset keeps these
                        // defaults.
                        DataTable TBL_Filter = new DataTable("TBL_EMP_ID");
                        DataColumn Colm = new DataColumn("EM_ID", Type.GetType("System.Int32"));
                        TBL_Filter.Columns.Add(Colm);

                        Colm = new DataColumn("EM_CODE", Type.GetType("System.String"));
                        Colm.DefaultValue = string.Empty;
                        TBL_Filter.Columns.Add(Colm);

                        Colm = new DataColumn("EM_NAME", Type.GetType("System.String"));
                        Colm.DefaultValue = string.Empty;
                        TBL_Filter.Columns.Add(Colm);

                        Colm = new DataColumn("FM_NAME", Type.GetType("System.String"));
                        Colm.DefaultValue = string.Empty;
                        TBL_Filter.Columns.Add(Colm);

                        Colm = new DataColumn("SNL_CODE", Type.GetType("System.String"));
                        Colm.DefaultValue = string.Empty;
                        TBL_Filter.Columns.Add(Colm);

                        Colm = new DataColumn("PR_TIMEKEEPING_TYPE", Type.GetType("System.String"));
                        Colm.DefaultValue = GARRERIA.HRMBusiness.PR.Pr_Timekeeping_Type.SALARY;
                        TBL_Filter.Columns.Add(Colm);

                        Colm = new DataColumn("SALARY_YEAR", Type.GetType("System.DateTime"));
                        Colm.DefaultValue = DateTime.Today;
                        TBL_Filter.Columns.Add(Colm);

                        Colm = new DataColumn("SS_ID", Type.GetType("System.String"));
                        Colm.DefaultValue = string.Empty;
                        TBL_Filter.Columns.Add(Colm);

                        // Accumulates employee codes through FormatUtility.AddSingleQuote. An
                        // empty result decides, further down, that nothing is printed.
                        string EmployeeID = string.Empty;
                        DataRow newRow = null;

                        #endregion

                        if (frmFilter.GetMonth)
                        {
                            // List mode keeps only rows whose ISSELECT and ISCHECKED are both
                            // true. Both columns must hold boolean values, because DBNull would
                            // make Convert.ToBoolean throw into the outer handler.
                            if (frmFilter.GetList_Em)
                            {

                                foreach (DataRow CurRow in salaryBusiness.DataTable.Rows)
                                {
                                    // Reading fields of a deleted DataRow throws
                                    // DeletedRowInaccessibleException, so such rows must be
                                    // skipped before any column access.
                                    if (CurRow.RowState == DataRowState.Deleted) continue;

                                    if (Convert.ToBoolean(CurRow["ISSELECT"]))
                                    {
                                        if (Convert.ToBoolean(CurRow["ISCHECKED"]))
                                        {
                                            EmployeeID = FormatUtility.AddSingleQuote(EmployeeID, "EM_ID", CurRow["EM_CODE"].ToString().Trim());
                                            newRow = TBL_Filter.NewRow();
                                            newRow["EM_ID"] = CurRow["EM_ID"];
                                            newRow["EM_CODE"] = CurRow["EM_CODE"];
                                            newRow["FM_NAME"] = CurRow["FM_NAME"];
                                            newRow["EM_NAME"] = CurRow["EM_NAME"];
                                            newRow["SNL_CODE"] = CurRow["SNL_CODE"];
                                            newRow["PR_TIMEKEEPING_TYPE"] = CurRow["PR_TIMEKEEPING_TYPE"];
                                            // A null or DBNull SALARY_YEAR falls back to today, so
                                            // a row with no year still prints as the current year.
                                            newRow["SALARY_YEAR"] = Convert.ToDateTime(CurRow["SALARY_YEAR"] == null || CurRow["SALARY_YEAR"] == DBNull.Value ? DateTime.Today : CurRow["SALARY_YEAR"]);
                                            newRow["SS_ID"] = CurRow["SS_ID"];
                                            newRow.EndEdit();
                                            TBL_Filter.Rows.Add(newRow);

                                        }
                                    }
                                }
                            }
                            else if (frmFilter.GetEmployee && ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
                            {
                                // Only reached when FocusedRowHandle is zero or more. Negative
                                // handles in a DevExpress view denote group rows or no focused
                                // data row, which have no employee cells to read.
                                EmployeeID = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("EM_CODE").ToString().Trim();
                                newRow = TBL_Filter.NewRow();
                                newRow["EM_ID"] = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("EM_ID");
                                newRow["EM_CODE"] = EmployeeID;
                                newRow["FM_NAME"] = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("FM_NAME").ToString().Trim();
                                newRow["EM_NAME"] = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("EM_NAME").ToString().Trim();
                                newRow["SNL_CODE"] = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("SNL_CODE").ToString().Trim();
                                newRow["PR_TIMEKEEPING_TYPE"] = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("PR_TIMEKEEPING_TYPE").ToString().Trim();
                                // Same today fallback as in the list branch, applied to the
                                // focused cell value.
                                newRow["SALARY_YEAR"] = Convert.ToDateTime(((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("SALARY_YEAR") == null || ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("SALARY_YEAR") == DBNull.Value ? DateTime.Today : ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("SALARY_YEAR"));
                                newRow["SS_ID"] = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("SS_ID").ToString().Trim();
                                newRow.EndEdit();
                                TBL_Filter.Rows.Add(newRow);
                            }
                            else
                            {
                                // Without list or single-employee mode, every checked row is
                                // printed whatever its ISSELECT value.
                                foreach (DataRow CurRow in salaryBusiness.DataTable.Rows)
                                {
                                    if (CurRow.RowState == DataRowState.Deleted) continue;
                                    if (Convert.ToBoolean(CurRow["ISCHECKED"]))
                                    {
                                        EmployeeID = FormatUtility.AddSingleQuote(EmployeeID, "EM_ID", CurRow["EM_CODE"].ToString().Trim());
                                        newRow = TBL_Filter.NewRow();
                                        newRow["EM_ID"] = CurRow["EM_ID"];
                                        newRow["EM_CODE"] = CurRow["EM_CODE"];
                                        newRow["FM_NAME"] = CurRow["FM_NAME"];
                                        newRow["EM_NAME"] = CurRow["EM_NAME"];
                                        newRow["SNL_CODE"] = CurRow["SNL_CODE"];
                                        newRow["PR_TIMEKEEPING_TYPE"] = CurRow["PR_TIMEKEEPING_TYPE"];
                                        newRow["SALARY_YEAR"] = Convert.ToDateTime(CurRow["SALARY_YEAR"] == null || CurRow["SALARY_YEAR"] == DBNull.Value ? DateTime.Today : CurRow["SALARY_YEAR"]);
                                        newRow["SS_ID"] = CurRow["SS_ID"];
                                        newRow.EndEdit();
                                        TBL_Filter.Rows.Add(newRow);

                                    }
                                }
                            }

                            // Each branch above fills EmployeeID only when it adds a row. For
                            // example, if no row is checked, EmployeeID stays empty and the error
                            // below is shown instead of a print form.
                            if (EmployeeID.Trim().Length > 0)
                            {
                                #region Show Form Print
                                if (Is_Salary_Acc)
                                {
                                    // The accounting print form also takes a month string, which
                                    // FormatUtility.GetMonth builds from employeeCode in the
                                    // SYS_YYYY_MM_DD format.
                                    string str_date = FormatUtility.GetMonth(FormatUtility.SYS_YYYY_MM_DD, employeeCode);
                                    FrmPr_Salary_Accounting_Print frmPrint = new FrmPr_Salary_Accounting_Print(GARRERIAMain, toDate, fromDate, str_date, employeeCode, EmployeeID, string.Empty, TBL_Filter);
                                    // Opened as a non-modal MDI child of the main window, so the
                                    // handler returns at once. The yearly print forms below use
                                    // ShowDialog and block instead.
                                    frmPrint.MdiParent = GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow;
                                    frmPrint.Show();
                                }
                                else
                                {
                                    // Every print form receives toDate before fromDate. The
                                    // BonState.TABLE argument comes from the
                                    // Pr_Employee_Salary_New business class.
                                    FrmPr_Employee_Salary_New_Print frmPrint = new FrmPr_Employee_Salary_New_Print(GARRERIAMain, toDate, fromDate, employeeCode, EmployeeID, string.Empty, TBL_Filter, GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_New.BonState.TABLE);
                                    frmPrint.MdiParent = GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow;
                                    frmPrint.Show();
                                }
                                #endregion
                            }
                            else
                            {
                                // Tells the user the employee list is empty and that salary
                                // printing will not run.
                                GARRERIAMessageBox.ShowErrorMessage("Danh sách nhân viên trống! Không thực hiện in lương...");
                                return;

                            }
                        }
                        else if (frmFilter.GetList_Em)
                        {
                            // The yearly list print uses the form's employeeFilter field, not the
                            // checked rows. It is skipped for accounting timekeeping or when the
                            // filter is empty.
                            if (employeeFilter.Length > 0 && !Is_Salary_Acc)
                            {
                                FrmPr_Employee_Salary_Year_Print frmYearPrint = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, toDate, fromDate, employeeFilter, "", "", "");
                                frmYearPrint.ShowDialog();
                            }
                        }
                        else if (frmFilter.GetEmployee)
                        {
                            // Single-employee yearly print passes the focused row's code, name and
                            // FM_NAME. It only proceeds with a focused data row and a non-empty
                            // code.
                            string strEmCode = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("EM_CODE").ToString().Trim();
                            string strEmName = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("EM_NAME").ToString().Trim();
                            string strFmName = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("FM_NAME").ToString().Trim();
                            if (((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
                            {
                                if (strEmCode.Length > 0 && !Is_Salary_Acc)
                                {
                                    FrmPr_Employee_Salary_Year_Print frmYearPrint = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, toDate, fromDate, "", strEmCode, strEmName, strFmName);
                                    frmYearPrint.ShowDialog();
                                }
                            }
                        }
                        else if (!Is_Salary_Acc)
                        {
                            // Empty strings for filter, code, name and FM_NAME request the yearly
                            // print without narrowing it to any employee.
                            FrmPr_Employee_Salary_Year_Print frmYearPrint = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, toDate, fromDate, "", "", "", "");
                            frmYearPrint.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure in building the filter or opening a print form is passed to
                // the shared ExceptionManager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The body is empty, so an event wired to this handler does nothing.
        /// </summary>
        private void OnEmptyAction(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the actual working days dialog modally for the current period, unless
        /// CheckLockSalaly reports true.
        /// </summary>
        private void ShowWorkingDaysClick(object sender, EventArgs e)
        {
            try
            {
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("Employee_Salary_Oversal_A10"), GARRERIAMain.ResourceManager.GetString("Employee_Salary_Oversal_A10_1"));
                    return;
                }
                FrmPr_Actual_WorkingDays frm = null;
                // When the PERS_DEPARTMENTINTIMKEEP system variable is true, an empty employee
                // code is passed; otherwise employeeCode is passed. The variable must convert to a
                // boolean, or the outer catch takes over.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars["PERS_DEPARTMENTINTIMKEEP"]))
                    frm = new FrmPr_Actual_WorkingDays(GARRERIAMain, toDate, fromDate, string.Empty, "");
                else
                    frm = new FrmPr_Actual_WorkingDays(GARRERIAMain, toDate, fromDate, employeeCode, "");

                if (frm != null)
                {
                    DialogResult dlRes = frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// After a permission check, lets the user pick tax reduction data in a dialog. It then
        /// applies that data through salaryBusiness.SetPIT and refreshes the salary columns.
        /// </summary>
        private void ReduceTaxClick(object sender, EventArgs e)
        {
            try
            {
                #region Get_Auto_Permission
                // This inner try only turns a GARRERIAException from the permission check into a
                // message and an early return. The log entry is written only after the check
                // passes.
                try
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction);

                    // The log line records the business table name and the current
                    // TimeKeepingType.
                    GARRERIA.Base.Security.Logging.Log(GARRERIAMain, ActionType.ACTIONS, salaryBusiness.TableName + " START SALARY TABLE: " + salaryBusiness.TimeKeepingType, true);
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    return;
                }
                #endregion
                // Checked after logging, so a start entry is logged even when CheckLockSalaly then
                // stops the action.
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("Employee_Salary_Oversal_A10"), GARRERIAMain.ResourceManager.GetString("Employee_Salary_Oversal_A10_1"));
                    return;
                }
                FrmPr_Employee_Reduce_Tax_EditList frmRedusion_Rate = new FrmPr_Employee_Reduce_Tax_EditList(GARRERIAMain);
                // A form shown with ShowDialog cannot be an MDI child, because WinForms throws
                // InvalidOperationException for a modal MDI child. That is why MdiParent is
                // cleared first.
                frmRedusion_Rate.MdiParent = null;
                if (frmRedusion_Rate.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (salaryBusiness != null)
                    {
                        if (frmRedusion_Rate.TBLWORKING_DAYS != null)
                        {
                            // Nothing is recalculated unless the dialog returned a non-empty
                            // TBLWORKING_DAYS table.
                            if (frmRedusion_Rate.TBLWORKING_DAYS.Rows.Count > 0)
                            {
                                WaitDialogShow("", "", 0, 100);
                                try
                                {
                                    // Processes pending messages so the wait dialog can paint
                                    // before the long SetPIT and refresh calls block the UI
                                    // thread.
                                    Application.DoEvents();
                                    // SetPIT receives the literal "'1'" together with the rows
                                    // chosen in the dialog. RefreshSalaryColumns then runs right
                                    // after, so the grid shows the new values.
                                    salaryBusiness.SetPIT("'1'", frmRedusion_Rate.TBLWORKING_DAYS);
                                    RefreshSalaryColumns(true, true, "", "");
                                }
                                catch
                                {
                                    WaitDialogHide();
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("SYSTEM_IS_CALCUATING"), GARRERIAMain.ResourceManager.GetString("INFORMATION"));
                                    return;
                                }
                                // On success the wait dialog must be hidden before the modal
                                // success message is shown.
                                WaitDialogHide();
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("SUCCFULCAULATION"), GARRERIAMain.ResourceManager.GetString("INFORMATION"));
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers here, unexpected errors are shown only as their
                // trimmed message and are not passed to ExceptionManager.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message.Trim());
            }

        }
    }
}
