/*
 * Runs the salary calculation behind the save action, opens a salary warning dialog, rebuilds the
 * grid's calculated column expressions from stored configuration, and switches the form's controls
 * between locked and unlocked states. The save path is: security check, then lock check, then a
 * first calculation check over the data table, then a full column refresh, then an optional
 * insurance load, then a second calculation check, and finally a message with the elapsed time.
 * RefreshSalaryColumns writes each configured statement both into the grid column's
 * UnboundExpression and into salaryBusiness through SetExpression. It then calls UpdateAllColumn
 * only when no expression failed.
 */
using System;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Tools;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New : FrmDataEditList
    {
        /// <summary>
        /// Every early return shows a message first: a security denial, a locked salary period, or
        /// a failed calculation check that returned error text.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                // CheckSecurity signals denial by throwing GARRERIAException; the catch below shows
                // its message and stops before anything is logged or calculated.
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, string.Empty);
                Logging.Log(this.GARRERIAMain, ActionType.ACTIONS, salaryBusiness.TableName + " " + Business.Localized(FrmMain.GARRERIA_Calc_Main, FrmMain.GARRERIA_Calc_Main, LocalizedType.LocalizedMessage) + " " + Business.Localized(FrmMain.Pr_IN_TimeKeeping, FrmMain.Pr_IN_TimeKeeping, LocalizedType.LocalizedMessage) + ": " + salaryBusiness.TimeKeepingType, true);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return;
            }

            // A locked salary period stops the action before any wait dialog opens or any
            // calculation runs.
            if (salaryBusiness.CheckLockSalaly())
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(FrmMain.HelpMessage, FrmMain.Pr_Salary_Exist_Locked));
                return;
            }

            Logging.Log(this.GARRERIAMain, ActionType.ACTIONS, salaryBusiness.TableName + " " + Business.Localized(FrmMain.GARRERIA_Calc_Main, FrmMain.GARRERIA_Calc_Main, LocalizedType.LocalizedMessage) + " " + Business.Localized(FrmMain.Pr_IN_TimeKeeping, FrmMain.Pr_IN_TimeKeeping, LocalizedType.LocalizedMessage) + ": " + salaryBusiness.TimeKeepingType, true);

            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();

            try
            {
                watch.Start();

                bool isSetFocus = ToolBar.Focus();

                string str = string.Empty;

                base.GARRERIAMain.WaitDialogShow(string.Empty, string.Empty, FrmPr_Employee_Salary_New_CalSalary, FrmPr_Employee_Salary_New_NoIncluedCalSalary);

                // When this returns false and fills str, the error is shown and the save stops. A
                // false result with an empty str lets the calculation continue. The third argument
                // is true here and false in the second pass further down.
                bool flagUpdate = DataObject.CheckSysFormCalculation(DataObject.DataTable, ref str, true, false);

                GARRERIAMain.WaitDialogHide();

                if (!flagUpdate)
                {
                    if (str != string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(str);
                        return;
                    }
                }

                // With no form name or column list, this takes the full-rebuild branch. Passing
                // true makes it re-check the salary lock.
                RefreshSalaryColumns(true, false);

                // The system variable goes through Convert.ToBoolean. A failed insurance load is
                // only reported and does not stop the second calculation pass.
                if (System.Convert.ToBoolean(base.GARRERIAMain.SystemVars[HRM_System_Vars.HRM_SYSTEM_ALLOW_INSURANCE]))
                {
                    if (!salaryBusiness.GetValue_Insurance())
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(FrmMain.PR_SYSTEM, FrmMain.PrStoreSaveError));
                    }
                }


                base.GARRERIAMain.WaitDialogShow(string.Empty, string.Empty, FrmPr_Employee_Salary_New_Calc_Total, FrmPr_Employee_Salary_New_Calc_Total_NoInclued);

                str = string.Empty;

                flagUpdate = DataObject.CheckSysFormCalculation(DataObject.DataTable, ref str, false, false);

                GARRERIAMain.WaitDialogHide();

                if (!flagUpdate)
                {
                    if (str != string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(str);
                        return;
                    }
                }

                watch.Stop();

                string msg = GARRERIAMain.ResourceManager.GetLocalizedText(FrmMain.NOTE, FrmMain.PR_CAL_DONE);
                string xx = FrmPr_Employee_Salary_New_CalcTime;
                var time = watch.Elapsed;

                // The escaped letters are literals, so an elapsed time of 65 seconds prints as
                // "00h:01m:05s". The hh specifier shows only the hours component, so any whole
                // days in the span are not printed.
                GARRERIAMessageBox.ShowInfoMessage(msg + xx + time.ToString(@"hh\h\:mm\m\:ss\s"));
            }
            catch (Exception ex)
            {
                // The exception can come while a wait dialog is open, so the dialog is hidden here
                // before the message is shown.
                watch.Stop();
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(FrmMain.ERROR, FrmMain.PR_CAL_ERROR) + FrmMain.errStr + ex.Message);
            }
        }

        private void OnWarningClick(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the warning dialog goes to the background exception handler
                // rather than to a message box.
                FrmPr_Salary_Warning frm = new FrmPr_Salary_Warning(GARRERIAMain, toDate, employeeCode, grid.ViewGrid);
                var ret = frm.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void OnReadFocusedRow(object sender, EventArgs e)
        {
            try
            {
                // A failure while reading either focused cell, or the focused row handle, is shown
                // as an error message.
                string eColumn = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue(Pr_Employee_Salary_New_Columns.ECOLUMN).ToString();
                string pColumn = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue(Pr_Employee_Salary_New_Columns.PCOLUMN).ToString();
                int rowIndex = ((ColumnView)grid.ViewGrid).FocusedRowHandle;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void WriteSalaryLog(string e_Emp_ID, string e_Emp_Name, string e_Save, decimal e_Ord, string e_THe_Div, string e_SaveS)
        {

        }

        /// <summary>
        /// Has two modes. With formName and columns both empty, it rebuilds expressions for every
        /// eligible grid column. Otherwise it calls UpdateConfigValue, but only when columns is
        /// non-empty. Failures are gathered into one error text, and if any occur UpdateAllColumn
        /// is skipped. The finally block hides the wait dialog on every exit, including the early
        /// lock return.
        /// </summary>
        private void RefreshSalaryColumns(bool isCalculateSalary, bool isCalculateSalaryCo, string formName = "", string columns = "")
        {
            try
            {
                base.WaitDialogShow(FrmPr_Employee_Salary_New_DoingCalculators, string.Empty, FrmPr_Employee_Salary_New_Calculator, FrmPr_Employee_Salary_New_NoIncluedCalculator);

                if (isCalculateSalary)
                {
                    // This return happens inside the try, so the finally block still hides the
                    // wait dialog. UpdateAllColumn does not run.
                    if (salaryBusiness.CheckLockSalaly()) return;
                }

                string error = string.Empty;


                if (formName == string.Empty && columns == string.Empty)
                {
                    DataRow drStatement = null;

                    // Sorting is enabled on every column, including those the filter below skips.
                    foreach (GridColumn item in ((ColumnView)this.grid.ViewGrid).Columns)
                    {
                        item.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
                        // Only names starting with ADJ, COL or NET and not ending in _LAST go on.
                        // For example, COL01 is processed, while COL01_LAST and BASIC are skipped.
                        if (!((item.Name.StartsWith("ADJ") && !item.Name.EndsWith("_LAST")) || (item.Name.StartsWith("COL") && !item.Name.EndsWith("_LAST")) || (item.Name.StartsWith("NET") && !item.Name.EndsWith("_LAST"))))
                        {
                            continue;
                        }

                        // A column for which CheckColumnIsExpressionNew returns any non-empty text
                        // keeps its current expression.
                        if (salaryBusiness.CheckColumnIsExpressionNew(item.Name) != string.Empty) continue;

                        var rows = ((ObjectBase)this.salaryBusiness.mPr_Employee_Salary_New_Config).DataTable.Rows;
                        // The key holds the upper-cased form Name, an empty string and the column
                        // name. Its last two entries stay null. DataRowCollection.Find throws when
                        // the table has no primary key or the key length differs, and that
                        // exception ends in the outer catch.
                        object[] keyValues = new object[5];

                        keyValues[0] = base.Name.ToUpper();
                        keyValues[1] = string.Empty;
                        keyValues[2] = item.Name;

                        drStatement = rows.Find(keyValues);

                        if (drStatement == null)
                        {
                            continue;
                        }

                        if (Business.IsEmpty(drStatement[Pr_Employee_Salary_New_Config_Columns.STATEMENT].ToString()))
                        {
                            continue;
                        }

                        // Imported columns keep their loaded values and get no expression.
                        if (salaryBusiness.Check_Column_IsImport(item.Name))
                        {
                            continue;
                        }

                        try
                        {
                            // formName is reused to hold the statement. The mode was chosen before
                            // the loop, so this reuse does not send control into the else branch.
                            formName = drStatement[Pr_Employee_Salary_New_Config_Columns.STATEMENT].ToString();

                            // The expression is written to the grid and to salaryBusiness only
                            // when it differs from the current one.
                            if (formName != item.UnboundExpression)
                            {
                                item.UnboundExpression = formName;

                                salaryBusiness.SetExpression(formName, item.Name);
                            }
                        }
                        catch (Exception)
                        {
                            // Each failing column appends a line with its name, the rejected
                            // statement and a default note to the earlier error text. The config
                            // row's statement is then cleared and committed with EndEdit.
                            string[] keyValues1 = { error, Environment.NewLine, item.Name, FrmPr_Employee_Salary_New_Error_Config, drStatement[Pr_Employee_Salary_New_Config_Columns.STATEMENT].ToString(), FrmPr_Employee_Salary_New_Config_default };

                            error = string.Concat(keyValues1);
                            drStatement[Pr_Employee_Salary_New_Config_Columns.STATEMENT] = "";
                            drStatement.EndEdit();

                            // NET columns fall back to the constant 0. Other columns fall back to
                            // reading their own field; for example, FieldName COL05 gets
                            // "[COL05]".
                            if (item.Name.StartsWith("NET"))
                            {
                                item.UnboundExpression = "0";
                            }
                            else
                            {
                                item.UnboundExpression = "[" + item.FieldName + "]";
                            }
                        }
                    }
                }
                else
                {
                    if (columns != string.Empty)
                    {
                        UpdateConfigValue(columns, formName);
                    }
                }

                // Any accumulated error is shown instead of recalculating. The grid keeps the
                // fallback expressions set above.
                if (!string.IsNullOrEmpty(error))
                {
                    GARRERIAMessageBox.ShowErrorMessage(error);
                }
                else
                {
                    base.WaitDialogSetCaption(FrmPr_Employee_Salary_New_LoadGrid);

                    salaryBusiness.UpdateAllColumn(isCalculateSalaryCo);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                base.WaitDialogHide();
            }
        }

        /// <summary>
        /// Both texts are built from the form's period. A locked salary adds the same sentence to
        /// each text, disables action buttons 1 and 4 through 8 together with save and Excel
        /// import, and shows the locked icon. An unlocked salary reverses these. actionButton2 only
        /// changes its icon and tooltip here.
        /// </summary>
        private void RefreshLockState()
        {
            string layOut = Functions.GetTextFormSalary(this.GARRERIAMain, this.Text, employeeCode, toDate, fromDate);
            // Here toDate's month-year comes before fromDate's.
            string coLayOut = FrmPr_Employee_Salary_New_CO + toDate.ToString(GARRERIAGlobal.FormatMonthYear) + FrmPr_Employee_Salary_New_CO_Month + fromDate.ToString(GARRERIAGlobal.FormatMonthYear);
            if (salaryBusiness.CheckLockSalaly())
            {
                layOut = layOut + FrmPr_Employee_Salary_New_Sentence_WAs;
                coLayOut = coLayOut + FrmPr_Employee_Salary_New_Sentence_WAs;

                actionButton1.Enabled = false;
                actionButton5.Enabled = false;
                actionButton4.Enabled = false;
                actionButton7.Enabled = false;
                actionButton8.Enabled = false;
                actionButton6.Enabled = false;

                ToolBar.SaveEnable = false;
                ToolBar.ImportExcelEnable = false;

                actionButton2.Image = ImageResources.security_locked_24;
                actionButton2.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(FrmMain.NOTE, FrmPr_Employee_Salary_New_Locked);
            }
            else
            {
                actionButton1.Enabled = true;
                actionButton4.Enabled = true;
                actionButton5.Enabled = true;
                actionButton7.Enabled = true;
                actionButton8.Enabled = true;
                actionButton6.Enabled = true;

                ToolBar.SaveEnable = true;
                ToolBar.ImportExcelEnable = true;

                actionButton2.Image = ImageResources.security_unlocked_24;
                actionButton2.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(FrmMain.NOTE, FrmPr_Employee_Salary_New_Unlock);
            }

            // The note box receives the text built with the CO prefix, and the status bar receives
            // the layout text from GetTextFormSalary.
            noteTextBox.EditValue = coLayOut;
            SetStatusMessage(layOut, DevExpress.XtraEditors.Controls.BorderStyles.NoBorder);
        }

    }

}
