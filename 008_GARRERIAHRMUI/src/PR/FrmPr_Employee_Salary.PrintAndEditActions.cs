/*
 * Runs the salary form's toolbar actions: printing monthly or yearly salary reports, editing
 * column configuration, locking the salary period with an optional transfer, loading working days
 * and personal income tax amounts, and toggling a grid filter. PrintSalary checks permission and
 * the lock or approval state, then hands off to ShowPrintOptions, which opens a choice dialog and
 * launches a report window as an MDI child. The handlers share the form's salaryBusiness table,
 * the period bounds salaryDate and dayEnd, currentUserCode and the grid. After changing data they
 * call ApplyColumnExpressions, ConfigureGridColumns or both to refresh the grid. ToggleFilter
 * switches between two states by the parity of the savedRowIndex counter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using System.Data;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// CheckSecurity is called before the try block, so any exception it raises is not routed
        /// to ProcessException here. Printing is allowed when either of two rules holds. If
        /// approval sending applies to this user code, the lock row must carry the approved flag.
        /// Otherwise the salary must already be locked.
        /// </summary>
        private void PrintSalary(Object sender, EventArgs e)
        {
            Pr_Sa_Lock salarylock = null;
            this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, "");
            try
            {
                // Loads the lock record for the current period. Its type is PR_SALARY with
                // currentUserCode appended, so each user code keeps a separate lock row.
                salarylock = new Pr_Sa_Lock(this.GARRERIAMain, true);
                salarylock.Day_Start = salaryDate;
                salarylock.Day_End = dayEnd;
                salarylock.Pr_SaLockType = Pr_Sa_Lock_Type.PR_SALARY + currentUserCode;
                salarylock.Filter_like = false;
                salarylock.LoadData();
                // When the salary table has no rows, the method ends silently without any message.
                if (salaryBusiness.DataTable.Rows.Count > 0)
                {
                    if (Pr_Timekeeping_Type.CheckSendApproved(this.GARRERIAMain, currentUserCode))
                    {
                        // Reads the first loaded lock row. ToUpper makes a stored "t" pass as well
                        // as "T".
                        if (salarylock.DataTable.Rows[0]["IS_SEND_UNITPRICE_APPROVED"].ToString().ToUpper() == "T")
                        {
                            ShowPrintOptions();
                            return;
                        }
                    }

                    if (!Pr_Timekeeping_Type.CheckSendApproved(this.GARRERIAMain, currentUserCode))
                    {
                        // Reached only when approval sending does not apply to this user code. In
                        // that case the business object's lock state decides whether printing is
                        // allowed.
                        if (salaryBusiness.Is_lock)
                        {
                            ShowPrintOptions();
                            return;
                        }
                    }

                    // Shown whenever the rule that applies fails. For example, if approval sending
                    // applies but the flag is "F", neither branch returns and this error appears.
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("SALARY00001", "SALARY00002"));

                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// GetMonth picks monthly or yearly reports. Within each, GetList_Em prints a list,
        /// GetEmployee prints the focused employee, and otherwise the report opens with empty
        /// filter arguments. Nothing happens unless the dialog returns OK.
        /// </summary>
        private void ShowPrintOptions()
        {
            FrmChoose_Condition_Filter p = new FrmChoose_Condition_Filter(this.GARRERIAMain);
            if (p.ShowDialog(this) == DialogResult.OK)
            {
                if (p.GetMonth) // in bao cao tinh luong theo thang =1
                {
                    if (p.GetList_Em)
                    {
                        // Builds a comma-separated list of quoted IDs from rows that are open and
                        // gross. For example, E01 and E02 give "'E01','E02',".
                        string list_employee_id = string.Empty;
                        foreach (DataRow dr in salaryBusiness.DataTable.Rows)
                        {
                            // Deleted rows are skipped because reading fields from a deleted
                            // DataRow throws.
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                if (Convert.ToBoolean(dr["IS_OPEN"]))
                                {
                                    if (Convert.ToBoolean(dr["IS_GROSS"]))
                                    {
                                        list_employee_id = list_employee_id + "'" + dr["EMPLOYEE_ID"].ToString().Trim() + "',";
                                    }
                                }
                            }
                        }
                        // If no row qualifies, the list stays empty and no report window opens.
                        if (list_employee_id.Trim().Length > 0)
                        {
                            // Drops the trailing comma, turning "'E01','E02'," into "'E01','E02'".
                            list_employee_id = list_employee_id.Remove(list_employee_id.Length - 1);
                            new FrmPr_Employee_Salary_Print(this.GARRERIAMain, salaryBusiness, salaryDate, dayEnd, currentUserCode, list_employee_id, "", "", "") { MdiParent = GARRERIAMainForm.ApplicationMainWindow }.Show();
                        }
                    }
                    else if (p.GetEmployee)
                    {
                        string code = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString().Trim();
                        string card = grid.ViewGrid.GetFocusedRowCellValue("CARD_CODE").ToString().Trim();
                        string fullname = grid.ViewGrid.GetFocusedRowCellValue("FULL_NAME_VN").ToString().Trim();
                        // A single-employee report opens only for a non-negative row handle, which
                        // is a data row, and a non-empty employee ID.
                        if (grid.ViewGrid.FocusedRowHandle >= 0)
                        {
                            if (code.Length > 0)
                            {
                                new FrmPr_Employee_Salary_Print(this.GARRERIAMain, salaryBusiness, salaryDate, dayEnd, currentUserCode, "", code, card, fullname) { MdiParent = GARRERIAMainForm.ApplicationMainWindow }.Show();
                            }
                        }
                    }
                    else
                    {
                        new FrmPr_Employee_Salary_Print(this.GARRERIAMain, salaryBusiness, salaryDate, dayEnd, currentUserCode, "", "", "", "") { MdiParent = GARRERIAMainForm.ApplicationMainWindow }.Show();
                    }
                }
                else // in cac bao cao tinh luong theo nam
                {
                    if (p.GetList_Em)
                    {
                        // The yearly list mode takes its list from extraText1 and opens nothing
                        // when that text is empty.
                        if (extraText1.Length > 0)
                        {
                            new FrmPr_Employee_Salary_Year_Print(this.GARRERIAMain, salaryDate, dayEnd, extraText1, "", "", "") { MdiParent = GARRERIAMainForm.ApplicationMainWindow }.Show();
                        }

                    }
                    else if (p.GetEmployee)
                    {
                        string code = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString().Trim();
                        string card = grid.ViewGrid.GetFocusedRowCellValue("CARD_CODE").ToString().Trim();
                        string fullname = grid.ViewGrid.GetFocusedRowCellValue("FULL_NAME_VN").ToString().Trim();
                        if (grid.ViewGrid.FocusedRowHandle >= 0)
                        {
                            if (code.Length > 0)
                            {
                                new FrmPr_Employee_Salary_Year_Print(this.GARRERIAMain, salaryDate, dayEnd, "", code, card, fullname) { MdiParent = GARRERIAMainForm.ApplicationMainWindow }.Show();
                            }
                        }
                    }
                    else
                    {
                        new FrmPr_Employee_Salary_Year_Print(this.GARRERIAMain, salaryDate, dayEnd, "", "", "", "") { MdiParent = GARRERIAMainForm.ApplicationMainWindow }.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the grid layout and pending config changes before the dialog opens, so the dialog
        /// works from the current state.
        /// </summary>
        private void EditConfig(Object sender, EventArgs e)
        {
            try
            {
                SaveGridLayout();
                salaryBusiness.mPr_Employee_Salary_Config.UpdateData();
                DialogResult dr = new FrmPr_Employee_Salary_Config_EditList(this.GARRERIAMain, grid, this.Name.ToUpper(), currentUserCode, salaryDate).ShowDialog();
                // Reloads the config and rebuilds the columns however the dialog was closed, so
                // any edits it saved appear in the grid.
                salaryBusiness.mPr_Employee_Salary_Config.LoadData();
                ConfigureGridColumns();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// After the lock dialog closes, the grid is recomputed only when Check_LockData on the
        /// business object's start day returns false.
        /// </summary>
        private void LockSalaryAndTransfer(object sender, EventArgs e)
        {
            try
            {
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_LOCK, MIRORIAFunctionCollection.CRUD_PR_SA_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);
                ReportPeriod per = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                FrmPr_Sa_Lock_EditList frm = new FrmPr_Sa_Lock_EditList(this.GARRERIAMain, salaryDate, dayEnd, Pr_Sa_Lock_Type.PR_SALARY + currentUserCode);
                DialogResult ds = frm.ShowDialog();
                if (!salaryBusiness.Check_LockData(salaryBusiness.Day_Start))
                {
                    ApplyColumnExpressions();
                    ConfigureGridColumns();
                }
                // The IS_ANNUAL system variable gates the transfer. When it is true, the user must
                // still confirm before TransferDataToACC runs.
                bool is_annual = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("IS_ANNUAL"));
                if (is_annual)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("SALARY_ACC")) == DialogResult.Yes)
                    {
                        int resultAccTax = salaryBusiness.TransferDataToACC(is_annual, currentUserCode);
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("HR00110"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here go to BackgroundProcessException, unlike the ProcessException used
                // by PrintSalary and EditConfig.
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Refuses to run for a locked period and points the user to the unlock function instead.
        /// </summary>
        private void EditWorkingDays(Object sender, EventArgs e)
        {
            try
            {
                if (salaryBusiness.CheckLockSalary(salaryDate))
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("SALARY00012", "Use the \"Unlock financal period\" function to unlock the period"));
                    return;
                }
                FrmPr_Actual_WorkingDays frm = null;
                // When WORKING_DAYS_SCOPE is true, the working-days form gets an empty user code;
                // otherwise it is limited to currentUserCode.
                if (Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("WORKING_DAYS_SCOPE")))
                {
                    frm = new FrmPr_Actual_WorkingDays(this.GARRERIAMain, salaryDate, dayEnd, string.Empty, "");
                }
                else
                {
                    frm = new FrmPr_Actual_WorkingDays(this.GARRERIAMain, salaryDate, dayEnd, currentUserCode, "");
                }
                if (frm != null)
                {
                    frm.ShowDialog();
                    Application.DoEvents();
                    decimal totalday;
                    totalday = frm.DAY_WORKS;
                    // The prompt appears after the dialog closes, whatever result it returned. The
                    // DAY_TOTAL column is filled from the dialog's table only if the user
                    // confirms.
                    if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("SALARY_GET_DAY_WORKS")) == DialogResult.Yes)
                    {
                        //get data timkeeping
                        if (salaryBusiness != null)
                        {
                            DevExpress.Utils.WaitDialogForm wait = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("HR_WAIT0001", "Processing the data. Wait a moment please!"), new System.Drawing.Size(200, 50));
                            try
                            {
                                // DoEvents runs on the UI thread so the wait dialog can paint
                                // before the blocking update starts.
                                Application.DoEvents();
                                salaryBusiness.SetDefaultDayTotal("DAY_TOTAL", frm.TBLWORKING_DAYS);
                                ApplyColumnExpressions();
                            }
                            catch
                            {

                                // On failure, the wait dialog is hidden and disposed before the
                                // message. The return then skips the success message.
                                wait.Hide(); wait.Dispose();
                                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("SALARY0003", "Cannot open the Salary Actual Working Days form. try restart the program"));
                                return;
                            }
                            wait.Hide(); wait.Dispose(); GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("HR00110", "Processed successfully"));
                        }
                    }
                }
            }
            catch (Exception ex) { GARRERIAMessageBox.ShowErrorMessage(ex.Message + "Error" + ex.ToString()); }
        }


        /// <summary>
        /// Works like EditWorkingDays, but writes the PIT_AMOUNT column and only acts when the
        /// dialog returns OK with a non-empty table.
        /// </summary>
        private void EditReduceTax(Object sender, EventArgs e)
        {
            try
            {
                //check salary locked
                if (salaryBusiness.CheckLockSalary(salaryDate))
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("SALARY00012", "Use the \"Unlock financal period\" function to unlock the period"));
                    return;
                }
                FrmPr_Employee_Reduce_Tax_EditList frm = new FrmPr_Employee_Reduce_Tax_EditList(this.GARRERIAMain);
                // A form shown with ShowDialog cannot be an MDI child, so the parent is cleared
                // first.
                frm.MdiParent = null;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (salaryBusiness != null)
                    {
                        if (frm.TBLWORKING_DAYS != null)
                            if (frm.TBLWORKING_DAYS.Rows.Count > 0)
                            {
                                DevExpress.Utils.WaitDialogForm wait = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("HR_WAIT0001", "Processing the data. Wait a moment please!"), new System.Drawing.Size(200, 50));
                                try
                                {
                                    Application.DoEvents();
                                    salaryBusiness.SetPIT("PIT_AMOUNT", frm.TBLWORKING_DAYS);
                                    ApplyColumnExpressions();
                                }
                                catch
                                {
                                    wait.Hide(); wait.Dispose();
                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("SALARY0003", "Cannot open the Salary Actual Working Days form. try restart the program"));
                                    return;
                                }
                                wait.Hide(); wait.Dispose(); GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("HR00110", "Processed successfully"));
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message + "Error" + ex.ToString());
            }
        }



        /// <summary>
        /// Sets a value filter with empty value and display text on IS_ACTIVE_ADVANCE.
        /// UpdateSummary then recalculates footer totals for the filtered rows. The empty catch
        /// means any exception, such as one from the column lookup, is ignored, so this method
        /// never throws.
        /// </summary>
        private void ApplyFilter()
        {
            try
            {
                grid.ViewGrid.Columns["IS_ACTIVE_ADVANCE"].FilterInfo
        = new ColumnFilterInfo(ColumnFilterType.Value, "", "");
                grid.ViewGrid.UpdateSummary();
            }
            catch { }
        }

        /// <summary>
        /// An even count applies the filter and an odd count clears it. Starting from 0, clicks go
        /// filter, clear, filter. Each tooltip describes what the next click will do.
        /// </summary>
        private void ToggleFilter(object sender, EventArgs e)
        {
            if (savedRowIndex % 2 == 0)
            {
                ApplyFilter();
                filterButton.ToolTip = "Click show employees all";
            }
            else
            {
                grid.ViewGrid.ClearColumnsFilter();
                filterButton.ToolTip = "Click filters employees have have the income";
            }
            savedRowIndex += 1;
        }
    }
}
