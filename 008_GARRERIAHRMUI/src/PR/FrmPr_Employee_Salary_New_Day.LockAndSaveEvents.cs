/*
 * Event handlers for a daily salary grid form: editing the per-user column configuration, reading
 * a column's configuration flag, warning when column totals fall outside configured limits,
 * locking a salary period, rebuilding the timesheet, and reloading when the date range changes.
 * They share the form's salaryBusiness object, its mPr_Employee_Salary_New_Config table, the
 * FromDate/ToDate range, DepartmentCode and the grid. Configuration edits follow a fixed order:
 * the layout and config are saved, the dialog runs, then the config is reloaded and reapplied to
 * the grid. Save and lock actions run a security check first and stop with a message if it throws
 * a GARRERIAException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using System.Diagnostics;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Day : FrmDataEditList
    {
        /// <summary>
        /// Opens the column configuration dialog for the current grid columns, unless
        /// CheckLockSalaly reports the period as locked, in which case only a message is shown.
        /// </summary>
        private void OnConfigEditClick(object sender, EventArgs e)
        {
            try
            {
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("NOTENOUGHPERMISSION", "Kỳ lương đã được khóa sổ"));
                    return;
                }

                // The layout and the config table are written before the dialog opens, and
                // LoadData after it closes replaces the in-memory table, so ApplyGridColumnConfig
                // works from the stored state.
                this.SaveGridLayout();
                this.salaryBusiness.mPr_Employee_Salary_New_Config.UpdateData();
                List<ItemCombobox> ItemList = new List<ItemCombobox>();
                foreach (GridColumn cc in this.grid.ViewGrid.Columns)
                {
                    // A column with an empty caption is listed under its Name, e.g. Name "Col1"
                    // with caption "" shows as "Col1".
                    ItemList.Add(new ItemCombobox(cc.Name, cc.Caption == string.Empty ? cc.Name : cc.Caption));
                }
                // The dialog result is not inspected, so the reload and reapply below run whether
                // the user confirmed or cancelled.
                DialogResult result = new FrmPr_Employee_Salary_New_Config_EditList(GARRERIAMain, ItemList, Name.ToUpper(), DepartmentCode, ToDate,FromDate).ShowDialog(this);
                this.salaryBusiness.mPr_Employee_Salary_New_Config.LoadData();
                ApplyGridColumnConfig();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Finds the config row by the key (user name, upper-cased form name, department, column)
        /// and returns its IsVisible value; a missing row gives false, and any error shows its
        /// message and also gives false. Rows.Find needs the table's primary key to be these four
        /// columns in this order.
        /// </summary>
        private Boolean IsSalaryLocked(String ColumnName)
        {
            try
            {
                DataRow row = this.salaryBusiness.mPr_Employee_Salary_New_Config.DataTable.Rows.Find(new object[] { Adate.Username, Name.ToUpper(), DepartmentCode, ColumnName });
                if (row != null)
                    return Convert.ToBoolean(row["IsVisible"]);
                return false;
            }
            catch (Exception E)
            {
                GARRERIAMessageBox.ShowErrorMessage(E.Message);
                return false;
            }
        }
        /// <summary>
        /// Compares each configured column's grid footer total against its limits and shows all
        /// breaches in one message; nothing happens when the WARNINGSHOW system variable is false
        /// or is not convertible to a boolean.
        /// </summary>
        private void CalculateSalaryWarnings()
        {
            try
            {   
                try
                {
                    // Probe conversion only: if the value cannot be converted, the catch returns
                    // before any warning is built.
                    Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("WARNINGSHOW"));
                }
                catch
                {
                    return;
                }
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("WARNINGSHOW")))
                {
                    string SqlWarning = "";
                    decimal Formulamin, valueformula, vsumformula;
                    // Each returned row names a grid column and carries its lower limit in
                    // fomulamin and its upper limit in fomulaper; the rows also receive the
                    // computed ErrorContent and ErrorType.
                    Pr_Salary_Warning WarningCheck = new Pr_Salary_Warning(GARRERIAMain, ToDate, DepartmentCode, false);
                    if (WarningCheck.DataTable.Rows.Count > 0)
                    {
                        String ColumnName = "";
                        Formulamin = valueformula = vsumformula = 0;
                        String Valuecheck = "";
                        foreach (DataRow row in WarningCheck.DataTable.Rows)
                        {
                            ColumnName = row["ColumnName"].ToString();
                            // Valuecheck is the label used for this column in the warning text.
                            Valuecheck = Sta.GetCaptionSummary(ColumnName, "TỔNG SỐ LƯƠNG THÁNG",this.grid.ViewGrid.Columns[ColumnName].Caption);

                            Formulamin = Convert.ToDecimal(row["fomulamin"]);
                            valueformula = Convert.ToDecimal(row["fomulaper"]);
                            // Reads the column's summary value, so the column named in the warning
                            // row must exist in the grid and have a summary item.
                            vsumformula = Convert.ToDecimal(this.grid.ViewGrid.Columns[ColumnName].SummaryItem.SummaryValue);
                            // Above the upper limit, ErrorContent is the excess, e.g. total 120
                            // with fomulaper 100 gives 20.
                            if (Cdc.IsGreaterThan(vsumformula, valueformula))
                            {
                                row["ErrorContent"] = vsumformula - valueformula;
                                row["ErrorType"]    = "Vượt quá";
                                // Each breach adds one line of pipe-separated fields ending in
                                // CRLF; the two branches differ only in whether earlier lines are
                                // kept in front.
                                if (SqlWarning.Length ==0)
                                    SqlWarning = this.GARRERIAMain.ResourceManager.GetLocalizedText("WARNINGSALARY", "Cảnh báo tổng số") + "|" + Valuecheck + "|" + vsumformula.ToString("n") + "|" + this.GARRERIAMain.ResourceManager.GetLocalizedText("EXCEEDED", "vượt quá") + "|" + Convert.ToDecimal(row["ErrorContent"]).ToString("n") + "\r\n";
                                else
                                    SqlWarning = SqlWarning + this.GARRERIAMain.ResourceManager.GetLocalizedText("WARNINGSALARY", "Cảnh báo tổng số") + "|" + Valuecheck + "|" + vsumformula.ToString("n") + "|" + this.GARRERIAMain.ResourceManager.GetLocalizedText("EXCEEDED", "vượt quá") + "|" + Convert.ToDecimal(row["ErrorContent"]).ToString("n") + "\r\n";
                            }
                            // The lower check is inclusive, so total 50 with fomulamin 50 counts
                            // as a shortfall of 0. It runs independently of the upper check, so if
                            // both match, its values overwrite ErrorContent and ErrorType.
                            if (Cdc.IsLessThanOrEqual(vsumformula, Formulamin))
                            {
                                row["ErrorContent"] = Formulamin - vsumformula;
                                row["ErrorType"] = this.GARRERIAMain.ResourceManager.GetLocalizedText("LESS","thiếu");
                                if (SqlWarning.Length == 0)
                                    SqlWarning = this.GARRERIAMain.ResourceManager.GetLocalizedText("WARNINGSALARY", "Cảnh báo tổng số") + "|" + Valuecheck + "|" + vsumformula.ToString("n") + "|" + this.GARRERIAMain.ResourceManager.GetLocalizedText("LESS", "Thiếu") + "|" + Convert.ToDecimal(row["ErrorContent"]).ToString("n") + "\r\n";
                                else
                                    SqlWarning = SqlWarning + this.GARRERIAMain.ResourceManager.GetLocalizedText("WARNINGSALARY", "Cảnh báo tổng số") + "|" + Valuecheck + "|" + vsumformula.ToString("n") + "|" + this.GARRERIAMain.ResourceManager.GetLocalizedText("LESS", "Thiếu") + "|" + Convert.ToDecimal(row["ErrorContent"]).ToString("n") + "\r\n";
                            }
                        }
                        // A single message lists every breached column, and only when at least one
                        // was found.
                        if (SqlWarning.Length > 0)
                            GARRERIAMessageBox.ShowInfoMessage(SqlWarning);
                    }
                }
            }
            catch (Exception E)
            {
                // Errors are passed back to the caller rather than shown here.
                throw E;
            }
        }

        /// <summary>
        /// After the lock permission check, opens the lock dialog for the current range and
        /// refreshes the toolbar whatever the dialog returned.
        /// </summary>
        private void OnSalaryLockClick(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_LOCK,MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    return;
                }
                FrmPr_Employee_Salary_Lock_EditDetail frmas = new FrmPr_Employee_Salary_Lock_EditDetail(GARRERIAMain,ToDate,FromDate, Name, "");
                DialogResult result = frmas.ShowDialog(this);
                RefreshToolbarState();
                // When SYNSALARYTOACC is true and the user answers Yes, the department's salary
                // data is sent to accounting and a completion message follows.
                bool synEnable = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("SYNSALARYTOACC"));
                if (synEnable == true)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("YESNOUPDATE")) == DialogResult.Yes)
                    {
                        int j = this.salaryBusiness.TransferDataToACC(synEnable,DepartmentCode);
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("YESNOUPDATEDONE"));

                    }
                }
            }
            catch (Exception ex)
            {
                // Any other error is reported under this fixed context string.
                ExceptionManager.ProcessException("FrmPr_Employee_Salary_Lock_List.OnbtneditClick", ex);
            }
        }
        /// <summary>
        /// Rebuilds the timesheet after the save permission check: it stops if CanProceedWithDay
        /// returns true, and with unsaved changes Yes saves first, No continues without saving, and
        /// Cancel aborts.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    return;
                }
                if (CanProceedWithDay())
                {
                    return;
                }
                if (this.salaryBusiness.HasChanged())
                {

                    DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SAVECHANGED","Đã có thay đổi, bạn có muốn lưu?"));

                    if (result == DialogResult.Yes)
                    {
                       UpdateRecord();
                    }
                    else if (result == DialogResult.Cancel)
                        return;
                }

                this.WaitDialogShow("", "",false,false);

                Stopwatch sw = new Stopwatch();
                sw.Start();
                // The current condition and column-import filters are set on salaryBusiness before
                // the timesheet build and the reload.
                this.salaryBusiness.Condittion = ConditionFilter;
                this.salaryBusiness.List_Column_Import = AuxiliaryFilter;
                string timeinput = "";
                // CreateTimeSheet fills timeinput by reference; a non-empty text is shown to the
                // user in place of the elapsed-time toolbar message.
                Boolean d = Pr_Employee_Salary_New_Day.CreateTimeSheet(GARRERIAMain, DepartmentCode, EmployeeCode,ToDate,"", ref timeinput);
                LoadData();

                grid.BindData();
                this.WaitDialogHide();
                sw.Stop();
                if (timeinput.Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(timeinput);
                }
                else
                {
                    // Appends the elapsed TimeSpan in its default format, e.g. "
                    // (00:00:02.5000000)".
                    this.ShowToolBarMSG(this.GARRERIAMain.ResourceManager.GetLocalizedText("YESNOUPDATEDONE", "NOTENOUGH") + " (" + sw.Elapsed + ")");
                }

            }
            catch (Exception ex)
            {
                // The wait dialog is hidden first so it does not stay open over the error message.
                this.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("NOTENOUGHPERMISSION", "NOTENOUGH"));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Both date boxes are read into FromDate and ToDate before LoadData, so the reload uses
        /// the new range; on failure the wait dialog is hidden and the error reported.
        /// </summary>
        private void OnDateChanged(object sender, EventArgs e)
        {                                                                                           
            try
            {
                this.WaitDialogShow("", "",false,false);
                FromDate = Convert.ToDateTime(FromDateBox.DateTime.EditValue);
                ToDate = Convert.ToDateTime(ToDateBox.DateTime.EditValue);
                LoadData();                
                this.WaitDialogHide();
            }
            catch (Exception ex)
            {
                this.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
       
    }
}
