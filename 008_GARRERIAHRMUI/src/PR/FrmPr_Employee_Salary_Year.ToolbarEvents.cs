/*
 * Toolbar and grid event handlers for a yearly employee salary edit-list form, all working through
 * shared form state: the salaryYear business object, the grid, the dayStart/dayEnd fields, the
 * waitDialog field and the condition, column import and employee lists. OnPeriodChanged fills
 * dayStart and dayEnd from the selected report period, and the timesheet, print and config
 * handlers read them later. Creating a timesheet, calculating it and reducing tax each stop with a
 * message while salaryYear.Is_lock is true; the lock handler re-checks that state after its dialog
 * returns OK. Cell validation commits an edited value to the grid and data object before asking
 * salaryYear to update that column for the row's employee.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMReport.PR;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.HRM;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Year : FrmDataEditList
    {
        /// <summary>
        /// Only non-lookup text or check editors that carry a Tag, on a focused column and a row
        /// handle at or after Public.DataBeginRow, are handled; any exception is shown as an error
        /// message and validation is not cancelled.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;

                // Lookup editors leave the whole path, so their edits never reach
                // UpdateEmployeeColumn from here.
                if (!(gridview.ActiveEditor is LookUpEdit))
                {
                    if ((gridview.ActiveEditor is TextEdit && edit != null) || gridview.ActiveEditor is CheckEdit)
                    {
                        if (edit.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                if (gridview.FocusedRowHandle >= Public.DataBeginRow)
                                {
                                    DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                                    int currRow = gridview.FocusedRowHandle;
                                    #region ADD Dirty Row
                                    // The value is written to the grid, then the binding edit and
                                    // DataObject edit are ended, all before UpdateEmployeeColumn
                                    // is called, so the committed row already holds e.Value.
                                    grid.SetValue(currRow, col.FieldName, e.Value);

                                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                                    DataObject.EndEdit();
                                    #endregion
                                    #region Thay doi ten ben HO SO CHUNG
                                    // If the ID cell is null, ToString throws and the catch below
                                    // shows the message instead of updating the column.
                                    string str_ID = gridview.GetRowCellValue(currRow, SalaryConst.TABLENAME_COL_ID).ToString();
                                    // Col Name
                                    if (!col.FieldName.ToUpper().StartsWith(SalaryConst.TABLENAME_COL_Cat_EM_NAME.ToUpper()))
                                    {
                                        if (!col.FieldName.ToUpper().StartsWith(SalaryConst.TABLENAME_COL_Cat_EM_LASTNAME.ToUpper()))
                                        {
                                            // The editor type is matched by exact, case-sensitive
                                            // type name, so columns with any other repository
                                            // editor are skipped even when they are not name
                                            // columns.
                                            if (col.ColumnType.Name.Equals("RepositoryItemTextEdit") || col.ColumnType.Name.Equals("RepositoryItemCalcEdit") || col.ColumnType.Name.Equals("RepositoryItemCheckEdit"))
                                            {
                                                salaryYear.UpdateEmployeeColumn(str_ID, col.FieldName, col.ColumnType.Name);
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only displayed; the edit already written to the grid stays in
                // place.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }
        /// <summary>
        /// Goi evnet form nay de formart column header
        /// </summary>
        /// <param name="e"></param>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    // Centred, wrapped headers let long captions break over several lines instead
                    // of being cut off.
                    e.Column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    e.Column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Empty handler; an event wired to it does nothing.
        /// </summary>
        private void HandleNoAction(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Converts the selected ReportPeriod's start and end through Period_Payroll.GetPeriodDate
        /// into the dayStart and dayEnd fields used by the calculation, print and config handlers.
        /// </summary>
        private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Load Lai Cac Mac Dinh
                ReportPeriod oReportPeriod = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                Period_Payroll.GetPeriodDate(GARRERIAMain, oReportPeriod.DayStart, oReportPeriod.DayEnd, out dayStart, out dayEnd);
            }
            catch (Exception ex)
            {
                // A failure here leaves dayStart and dayEnd as they were before the change.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Builds the timesheet for the current condition and imported columns, refreshes the grid
        /// and reports either employees listed in str_Em_Day_Off or the elapsed time.
        /// </summary>
        private void OnCreateTimeSheet(object sender, EventArgs e)
        {
            string str_Em_Day_Off = string.Empty;
            try
            {
                // check lock
                if (salaryYear.Is_lock == true)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_CALCULATOR, SalaryConst.Pr_Is_Lock));
                    return;
                }

                // waitDialog is a form field, so the catch block below disposes the same instance.
                waitDialog = new WaitDialogForm(Public.MessageWaitingFormCaption,
                    GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.WAIT_PLEASE, SalaryConst.WAIT_PLEASE_CONTENT), new Size(350, 38));

                

                System.Diagnostics.Stopwatch oStopwatch = new System.Diagnostics.Stopwatch();
                oStopwatch.Start();
                // Condition and column import list are set on salaryYear just before
                // CreateTimeSheet_TP, which runs with them.
                salaryYear.Condittion = condition;
                salaryYear.List_column_import = columnImportList;
                    // str_Em_Day_Off comes back non-empty when there are employees to report; its
                    // length picks the final message.
                    salaryYear.CreateTimeSheet_TP(out str_Em_Day_Off);
                    // All columns are refreshed before BindData so the rebound grid shows the new
                    // values.
                    salaryYear.UpdateAllColumn(true);
                    grid.BindData();
                    // Rows are sorted ascending by ID, Code and Department_Id after rebinding.
                    grid.ViewGrid.Columns[SalaryConst.TABLENAME_COL_ID].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    grid.ViewGrid.Columns["Code"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    grid.ViewGrid.Columns["Department_Id"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    waitDialog.Hide();
                    waitDialog.Dispose();
                oStopwatch.Stop();
                if (str_Em_Day_Off.Length > 0)
                    GARRERIAMessageBox.ShowInfoMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_MESSAGE, SalaryConst.MESSAGE_NOT_EXIST), GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.MESSAGE_NOT_LIST, SalaryConst.MESSAGE_NOT_LIST_CONTENT), str_Em_Day_Off));
                else
                    GARRERIAMessageBox.ShowInfoMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_MESSAGE, SalaryConst.MESSAGE_TIMES_COMPLETE), oStopwatch.Elapsed.ToString(@"hh\:mm\:ss")));
            }
            catch (Exception ex)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_CALCULATOR, SalaryConst.PR_CALCULATOR_NOT_COMPLETE));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Calculates the timesheet only after the period's actual working days are set and a time
        /// template type is resolved, then refreshes columns and reports the elapsed time.
        /// </summary>
        private void OnCalcTimeSheet(object sender, EventArgs e)
        {
            System.Diagnostics.Stopwatch oStopwatch = new System.Diagnostics.Stopwatch();
            try
            {
                // check lock
                if (salaryYear.Is_lock == true)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_CALCULATOR, SalaryConst.Pr_Is_Lock));
                    return;
                }

                // The PR_ACTUAL_WORKING_DAY system variable is checked against dayStart and
                // dayEnd; if it is not set for the period the method stops with a message.
                string szActualWorkingDays = GARRERIAMain.SystemVars[SalaryConst.PR_ACTUAL_WORKING_DAY].ToString();
                // Check lại ngày công thực tế trước. Neu chua set bao dialogbox len.
                if (!Pr_Actual_WorkingDays.Check_Set_Actual_Working_Day(GARRERIAMain, szActualWorkingDays, dayStart, dayEnd))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_CALCULATOR, SalaryConst.TEXT_ACTUALWORKINGDAY));
                    return;
                }

                DataTable tblTypeTmp = null;
                string szTypeId = string.Empty;
                FrmHr_Time_GetTypeTmp frmGetTypeTmp;
                // When Check_User_Temp returns false, only a user in the admin group may pick a
                // type from tblTypeTmp; other users go on with an empty type id.
                if (!Hr_Time_Tmp_Type.Check_User_Temp(GARRERIAMain, out szTypeId, ref tblTypeTmp))
                {
                    if (GARRERIAMain.UserInfo.UserGroupID == GARRERIAMain.SystemVars["ADMIN_GROUP_ID"].ToString().Trim())
                    {
                        frmGetTypeTmp = new FrmHr_Time_GetTypeTmp(GARRERIAMain, tblTypeTmp);
                        if (frmGetTypeTmp.ShowDialog() == DialogResult.OK)
                        {
                            // If the admin cancels the dialog, szTypeId keeps the value
                            // Check_User_Temp produced.
                            szTypeId = frmGetTypeTmp.Type_Id;
                        }
                    }
                    else
                    {
                        szTypeId = string.Empty;
                    }
                }

                waitDialog = new WaitDialogForm(Public.MessageWaitingFormCaption,
                    GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.WAIT_PLEASE, SalaryConst.WAIT_PLEASE_CONTENT), new Size(350, 38));

                oStopwatch.Start();
                salaryYear.Calc_TimeSheet(szTypeId);
                salaryYear.UpdateAllColumn(true);
                waitDialog.Hide();
                waitDialog.Dispose();
                oStopwatch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_MESSAGE, SalaryConst.MESSAGE_TIMES_COMPLETE), oStopwatch.Elapsed.ToString(@"hh\:mm\:ss")));
            }
            catch (Exception ex)
            {
                // The dialog is disposed only if it exists and is not disposed yet, since failures
                // can occur before it is created.
                if (waitDialog != null && !waitDialog.IsDisposed)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                oStopwatch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_CALCULATOR, SalaryConst.PR_CALCULATOR_NOT_COMPLETE));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnRefreshNoop(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CheckSecurity runs before the try, so exceptions it throws are not handled by this
        /// method's catch.
        /// </summary>
        private void OnPrintSalary(object sender, EventArgs e)
        {
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, string.Empty);
                        
            try
            {
                // Nothing is printed when the year table has no rows or the filter dialog is not
                // confirmed.
                if (salaryYear.DataTable.Rows.Count > 0)
                {
                    FrmChoose_Condition_Filter frmChoose = new FrmChoose_Condition_Filter(GARRERIAMain);
                    if (frmChoose.ShowDialog() == DialogResult.OK)
                    {
                        // When GetMonth is true no print form opens; otherwise it prints the
                        // employee list, the focused employee, or everyone.
                        if (frmChoose.GetMonth == false)
                        {
                            if (frmChoose.GetList_Em == true)
                            {
                                // The list branch prints only when employeeList is non-empty.
                                if (employeeList.Length > 0)
                                {
                                    new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, dayStart, dayEnd, employeeList, "", "", "").ShowDialog();
                                }
                            }
                            else if (frmChoose.GetEmployee == true)
                            {
                                // These three cells are read before the row-handle check, so they
                                // are read from whatever row is focused.
                                string szEmployeeID = grid.ViewGrid.GetFocusedRowCellValue(SalaryConst.TABLENAME_COL_ID).ToString().Trim();
                                string szEmployeeCode = grid.ViewGrid.GetFocusedRowCellValue(SalaryConst.TABLENAME_COL_EmployeeCode).ToString().Trim();
                                string szEmployeeCostCenterId = grid.ViewGrid.GetFocusedRowCellValue(SalaryConst.TABLENAME_COL_CostCenter_Id).ToString().Trim();
                                if (grid.ViewGrid.FocusedRowHandle >= Public.DataBeginRow)
                                {
                                    if (szEmployeeID.Length > 0)
                                    {
                                        new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, dayStart, dayEnd, string.Empty, szEmployeeID, szEmployeeCode, szEmployeeCostCenterId).ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, dayStart, dayEnd, string.Empty, "", "", "").ShowDialog();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// The grid layout is saved and the salary config flushed before the editor opens, then the
        /// config is reloaded and columns rebuilt whatever the dialog returns.
        /// </summary>
        private void OnEditSalaryConfig(object sender, EventArgs e)
        {
            try
            {
                SaveGridLayout();
                salaryYear.mPr_Employee_Salary_Config.UpdateData();
                DialogResult dlr = new FrmPr_Employee_Salary_Config_EditList(GARRERIAMain, grid, Name.ToUpper(),
                currentUserCode,
                dayStart).ShowDialog();

                salaryYear.mPr_Employee_Salary_Config.LoadData();

                ConfigureColumns();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnSalaryLock(object sender, EventArgs e)
        {
            try
            {
                // The security check is inside the try, so its exceptions go to the background
                // exception handler.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_LOCK,
            MIRORIAFunctionCollection.CRUD_PR_SA_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);

                ReportPeriod oReportPeriod = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                // The last argument is true only when salaryYear.Day_Start falls in 2021.
                FrmPr_Sa_Lock frm = new FrmPr_Sa_Lock(GARRERIAMain, oReportPeriod.DayStart, oReportPeriod.DayEnd,
                    Pr_Sa_Lock_Type.PR_SALARY_YEAR, (salaryYear.Day_Start.Year == 2021));
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After an OK, the lock state is re-checked for salaryYear.Day_Start.
                    salaryYear.Check_LockData(salaryYear.Day_Start);
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void OnReduceTax(object sender, EventArgs e)
        {
            try
            {
                if (salaryYear.Is_lock == true)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_CALCULATOR, SalaryConst.Pr_Is_Lock));
                    return;
                }
                FrmPr_Employee_Reduce_Tax_EditList frmSalaryReduceTax = new FrmPr_Employee_Reduce_Tax_EditList(GARRERIAMain);
                // Clearing MdiParent keeps the form from being an MDI child, which ShowDialog does
                // not allow.
                frmSalaryReduceTax.MdiParent = null;
                if (frmSalaryReduceTax.ShowDialog() == DialogResult.OK && salaryYear != null)
                {
                    // PIT is applied only when the dialog returns OK and provides a non-empty
                    // working days table.
                    if (frmSalaryReduceTax.TBLWORKING_DAYS != null)
                    {
                        if (frmSalaryReduceTax.TBLWORKING_DAYS.Rows.Count > 0)
                        {
                            WaitDialogForm dlg = new WaitDialogForm(Public.MessageWaitingFormCaption, GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.WAIT_PLEASE, SalaryConst.WAIT_PLEASE_CONTENT), new Size(350, 38));
                            try
                            {
                                // DoEvents lets the wait dialog paint before the long SetPIT call
                                // blocks the UI thread.
                                Application.DoEvents();
                                // SetPIT writes the tax values, then LoadColumnExpressions reloads
                                // the grid column expressions.
                                salaryYear.SetPIT(SalaryConst.PIT, frmSalaryReduceTax.TBLWORKING_DAYS);
                                LoadColumnExpressions();
                            }
                            catch
                            {
                                dlg.Hide();
                                dlg.Dispose();
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_CALCULATOR, SalaryConst.PR_CALCULATOR_NOT_COMPLETE));
                                return;
                            }
                            dlg.Hide();
                            dlg.Dispose();
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SalaryConst.PR_MESSAGE, SalaryConst.PR_MESSAGE_COMPLETECALULATOR));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch shows both the message and the full exception text.
                GARRERIAMessageBox.ShowErrorMessage(string.Format("{0}: {1}", ex.Message, ex.ToString()));
            }
        }
    }
}
