/*
 * Partial class of a payroll form that handles grid editing events and toolbar commands for a
 * 12-month salary sheet. Grid edits are written into the bound data and committed, and for some
 * masked numeric columns salaryBusiness is then asked to update that employee's column.
 * OnPeriodChanged sets the periodStart and periodEnd fields, which the calculate, print and config
 * commands later read, so a period should be chosen before those run. The create and calculate
 * commands first refuse to run while salaryBusiness.Is_lock is true, then show a wait dialog, call
 * the business object and report the elapsed time. The remaining commands open print, config or
 * lock dialogs, or use toggleCounter to switch a grid filter on and off.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Tools;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.HRM;
using DevExpress.Utils;
namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_12_Month : FrmDataEditList
    {
        #region Grid Event
        /// <summary>
        /// Commits the value being validated into the grid's data before the editor closes, then
        /// may ask salaryBusiness to update that employee's column. The method stops early unless
        /// the editor is a non-lookup text editor or a check editor with a Tag, and a column and a
        /// row handle of 0 or more are focused. Group rows have negative handles in DevExpress, so
        /// they are skipped. Exceptions are shown to the user and not rethrown.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit baseEdit = gridview.ActiveEditor;
                // In DevExpress, LookUpEdit derives from TextEdit, so it has to be excluded here,
                // before the TextEdit test below would let it through.
                if (gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit == true) return;
                // Only a non-null TextEdit or a CheckEdit gets past this test. A null editor fails
                // both type checks and returns.
                if ((baseEdit == null || gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit == false) &&
                    gridview.ActiveEditor is DevExpress.XtraEditors.CheckEdit == false) return;
                if (baseEdit.Tag == null) return;
                if (gridview.FocusedColumn == null) return;
                if (gridview.FocusedRowHandle < 0) return;
                DevExpress.XtraGrid.Columns.GridColumn gridcolumn = gridview.FocusedColumn;
                int focusrow = gridview.FocusedRowHandle;
                // The value is set and then committed twice, through the currency manager and
                // through DataObject.EndEdit. This puts it in the underlying data before the
                // business call below.
                grid.SetValue(focusrow, gridcolumn.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                DataObject.EndEdit();
                // ToString on a null EMPLOYEE_ID cell throws, and the catch below shows that as an
                // error message.
                string employee = gridview.GetRowCellValue(focusrow, "EMPLOYEE_ID").ToString();
                // Upper-casing makes the prefix test case-insensitive, so "pr_c_bonus" is excluded
                // just like "PR_C_BONUS".
                if (gridcolumn.FieldName.ToUpper().StartsWith("PR_C_") == false && gridcolumn.FieldName.ToUpper().StartsWith("EX_M_") == false)
                {
                    // The column type is matched by its simple type name. Only these three names
                    // lead to an update, and every other column type is ignored.
                    if (gridcolumn.ColumnType.Name.Equals("MaskDoubleColumn") == true || gridcolumn.ColumnType.Name.Equals("MaskColumn") == true || gridcolumn.ColumnType.Name.Equals("MaskDecimalColumn") == true)
                    {
                        salaryBusiness.UpdateEmployeeColumn(employee, gridcolumn.FieldName, gridcolumn.ColumnType.Name);
                    }
                }


            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }
        /// <summary>
        /// Each time a header is drawn, its text is set to centered and wrapped. Any exception is
        /// swallowed so that drawing goes on.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    e.Column.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
            }
            catch { }
        }
        #endregion
        #region Button Event
        private void OnEmptyEvent1(object sender, EventArgs e)
        {
        }
        private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // If the selected item is not a ReportPeriod, `as` yields null and period.DayStart
                // throws. The exception manager then handles it.
                ReportPeriod period = periodCombo.ComboBox.SelectedItem as ReportPeriod;
                // Overwrites the periodStart and periodEnd fields through the out parameters.
                Period_Payroll.GetPeriodDate(GARRERIAMain, period.DayStart, period.DayEnd, out periodStart, out periodEnd);
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        /// <summary>
        /// Order matters: the condition and the editable column list are set on salaryBusiness
        /// before CreateTimeSheet_TP runs. The columns are then updated and the grid is rebound. A
        /// non-empty error from the create step is shown in place of the success message.
        /// </summary>
        private void OnCreateTimeSheetClick(object sender, EventArgs e)
        {
            string error = string.Empty;
            try
            {
                if (salaryBusiness.Is_lock == true)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("PR_STRING_LOCK_VALIDATION"), GARRERIAMain.ResourceManager.GetString("PR_STRING_LOCK_INFO"));
                    return;
                }
                waitForm = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_WAIT_MESSAGE_CAPTION", "GARRERIA_GLOBAL_WAIT_MESSAGE"), new Size(100, 15));
                System.Diagnostics.Stopwatch Sw = new System.Diagnostics.Stopwatch();
                Sw.Start();
                salaryBusiness.Condittion = conditionFilter;
                // Convert.ToBoolean throws on text that is not a boolean, and the catch below
                // handles that.
                bool Isshowall = Convert.ToBoolean(GARRERIAMain.SystemVars["VALUE_SHOW_ALL_PERIOD_PAYROLL"]);
                salaryBusiness.List_column_import = allowEditFieldNames;
                salaryBusiness.CreateTimeSheet_TP(out error);
                salaryBusiness.UpdateAllColumn(Isshowall == true ? true : false);
                // Rebinding reloads the grid from the data just created, and the result is then
                // sorted by EMPLOYEE_ID in ascending order.
                grid.BindData();
                grid.ViewGrid.Columns["EMPLOYEE_ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                grid.ViewGrid.Columns["EMPLOYEE_ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                grid.ViewGrid.Columns["EMPLOYEE_ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                waitForm.Hide();
                waitForm.Dispose();
                Sw.Stop();
                if (error.Length > 0)
                    GARRERIAMessageBox.ShowInfoMessage(error, GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_INFORMATION_TITLE", "GARRERIA_GLOBAL_NOTIFICATION_TITLE"), "Check Lại Dữ Liệu Nhân Viên Trên Hồ Sơ 1");
                else
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_INFORMATION_TITLE", "PR_MESS_CREATE_PAYROLL_TP_SUCCESS"),
                        GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_NOTIFICATION_TITLE", "PR_MESS_CREATE_PAYROLL_TP_EXECUTE") + "     " + Sw.Elapsed.ToString());
            }
            catch (Exception exception)
            {
                waitForm.Hide();
                waitForm.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_ERROR_TITLE", "GARRERIA_GLOBAL_NOTIFICATION_TITLE"), GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_NOTIFICATION_TITLE", "PR_MESS_CREATE_PAYROLL_TP_STOP"));
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        /// <summary>
        /// Runs these checks in order: lock state, then whether actual working days are set for the
        /// current period, then the choice of a temp type ID. Only after all three does it call
        /// Calc_TimeSheet and refresh the columns.
        /// </summary>
        private void OnCalculateTimeSheetClick(object sender, EventArgs e)
        {
            System.Diagnostics.Stopwatch Sw = new System.Diagnostics.Stopwatch();
            try
            {
                if (salaryBusiness.Is_lock == true)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("PR_STRING_LOCK_VALIDATION"), GARRERIAMain.ResourceManager.GetString("PR_STRING_LOCK_INFO"));
                    return;
                }
                string dcCongHanh = GARRERIAMain.SystemVars["VALUE_DEFAULT_WORK_DAY_BY_TIME_SHEET"].ToString();
                // Uses the periodStart and periodEnd fields set by OnPeriodChanged, together with
                // the system default taken from VALUE_DEFAULT_WORK_DAY_BY_TIME_SHEET.
                if (Pr_Actual_WorkingDays.Check_Set_Actual_Working_Day(GARRERIAMain, dcCongHanh, periodStart, periodEnd) == false)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_title_khong_the_tinh_luong", "PR_MES_CHUA_CO_THUC_LINH"), GARRERIAMain.ResourceManager.GetLocalizedText("PR_MES_KIEM_TRA_LAI", "PR_MES_CHUA_SET_THUC_LINH_CONG_TY"));
                    return;
                }
                DataTable TableCong = GlobalVars.ListTable_Type_Comp_Time;
                string Type_ID = string.Empty;
                // TableCong is passed by ref, so the table shown in the dialog below is whatever
                // Check_User_Temp leaves in it.
                if (Hr_Time_Tmp_Type.Check_User_Temp(GARRERIAMain, out Type_ID, ref TableCong) == false)
                {
                    // Only users whose group ID matches VALUE_EXE_CALC_GROUP_ID may pick a type in
                    // the dialog. If they cancel, Type_ID keeps the value that Check_User_Temp put
                    // out. All other users calculate with an empty Type_ID.
                    if (GARRERIAMain.UserInfo.UserGroupID == GARRERIAMain.SystemVars["VALUE_EXE_CALC_GROUP_ID"].ToString().Trim())
                    {
                        FrmHr_Time_GetTypeTmp frm = new FrmHr_Time_GetTypeTmp(GARRERIAMain, TableCong);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            Type_ID = frm.Type_Id;
                        }
                    }
                    else
                    {
                        Type_ID = string.Empty;
                    }
                }
                waitForm = new DevExpress.Utils.WaitDialogForm("", GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_WAIT_MESSAGE_CAPTION", "GARRERIA_GLOBAL_WAIT_MESSAGE"), new Size(100, 15));
                Sw.Start();
                salaryBusiness.Calc_TimeSheet(Type_ID);
                // Reads IS_SHOW_ALL_COLUMN_PAYROLL here, whereas the create command reads
                // VALUE_SHOW_ALL_PERIOD_PAYROLL.
                salaryBusiness.UpdateAllColumn(Convert.ToBoolean(GARRERIAMain.SystemVars["IS_SHOW_ALL_COLUMN_PAYROLL"]) == true ? true : false);
                waitForm.Hide();
                waitForm.Dispose();
                Sw.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_INFORMATION_TITLE", "GARRERIA_GLOBAL_NOTIFICATION_TITLE")
                    , GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_INFORMATION_TITLE", "PR_MESS_CACL_PAYROLL_TP_SUCCESS")
                    + "     " + Sw.Elapsed.ToString());
            }
            catch (Exception exception)
            {
                // A failure can happen before the wait dialog is created, or after it has been
                // disposed. This check keeps those cases from calling Hide or Dispose on it.
                if (waitForm != null && !waitForm.IsDisposed)
                {
                    waitForm.Hide();
                    waitForm.Dispose();
                }
                Sw.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_ERROR_TITLE", "GARRERIA_GLOBAL_NOTIFICATION_TITLE"), GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_GLOBAL_NOTIFICATION_TITLE", "PR_MESS_CREATE_PAYROLL_TP_STOP"));
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        private void OnEmptyEvent2(object sender, EventArgs e)
        {
        }
        private void OnPrintSalaryClick(object sender, EventArgs e)
        {
            // Runs before the try, so anything it throws is not handled by this method's catch.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, string.Empty);
            try
            {
                // Nothing is printed when the table has no rows, when the filter dialog is
                // cancelled, or when the dialog's GetMonth is true.
                if (salaryBusiness.DataTable.Rows.Count > 0)
                {
                    #region In len bang luong chi tiet
                    FrmChoose_Condition_Filter frm = new FrmChoose_Condition_Filter(GARRERIAMain);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (frm.GetMonth == false)
                        {
                            // In list mode, the print form opens only when employeeListFilter is
                            // non-empty. The method returns in either case, so the branches below
                            // are skipped.
                            if (frm.GetList_Em == true)
                            {
                                if (employeeListFilter.Length > 0)
                                {
                                    new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, periodStart, periodEnd, employeeListFilter, string.Empty, string.Empty, string.Empty).ShowDialog();
                                }
                                return;
                            }
                            if (frm.GetEmployee == true)
                            {
                                // The three cells are read before the row-handle check. A null
                                // cell makes ToString throw, and the exception manager handles
                                // that.
                                string employee = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEE_ID").ToString().Trim();
                                string empname = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("CALC_FORMULA_NAME_VI").ToString().Trim();
                                string dept = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue("DEPT_NAME").ToString().Trim();
                                if (((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
                                {
                                    if (employee.Length > 0)
                                    {
                                        DialogResult result = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, periodStart, periodEnd, string.Empty, employee, empname, dept).ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // When neither list nor single-employee mode is chosen, the print
                                // form gets empty employee arguments and only the period dates.
                                DialogResult result = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, periodStart, periodEnd, string.Empty, string.Empty, string.Empty, string.Empty).ShowDialog();
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        private void OnConfigClick(object sender, EventArgs e)
        {
            try
            {
                // Saves the grid layout and pushes the pending config data before the editor
                // opens. Afterwards the config is reloaded and the columns are rebuilt, so the
                // edits show whatever the dialog result was.
                SaveGridLayout();
                salaryBusiness.mPr_Employee_Salary_Config.UpdateData();
                DialogResult frm = new FrmPr_Employee_Salary_Config_EditList(GARRERIAMain, grid, Name.ToUpper(), configFilter, periodStart).ShowDialog();
                salaryBusiness.mPr_Employee_Salary_Config.LoadData();
                ConfigureColumns();
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        private void OnLockSalaryClick(object sender, EventArgs e)
        {
            try
            {
                // A check on lock permissions guards the lock dialog. The dialog's dates come
                // straight from the selected period, not from the periodStart and periodEnd
                // fields.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_LOCK, MIRORIAFunctionCollection.CRUD_PR_SA_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);
                ReportPeriod period = periodCombo.ComboBox.SelectedItem as ReportPeriod;
                FrmPr_Sa_Lock frm = new FrmPr_Sa_Lock(GARRERIAMain, period.DayStart, period.DayEnd, Pr_Sa_Lock_Type.PR_SALARY_YEAR, true ? true : false);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After the dialog is confirmed, the lock status is read again for
                    // salaryBusiness.Day_Start.
                    bool Is_Lock = salaryBusiness.Check_LockData(salaryBusiness.Day_Start);
                }
            }
            catch (Exception exception)
            {
                // Errors here go to the background exception handler, not the foreground one used
                // by the other commands.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
            }
        }
        private void OnEmptyEvent3(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Sets a custom filter with an empty filter string on the ISGROUP column, then
        /// recalculates the summaries so the totals match. Any error is swallowed, including a
        /// missing ISGROUP column, where the indexer returns null.
        /// </summary>
        private void ApplyYearFilter()
        {
            try
            {
                grid.ViewGrid.Columns["ISGROUP"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", string.Empty);
                grid.ViewGrid.UpdateSummary();
            }
            catch { }
        }
        private void OnFilterToggleClick(object sender, EventArgs e)
        {
            // The parity of toggleCounter chooses the action. On the first click (0) the ISGROUP
            // filter is applied, on the second (1) all column filters are cleared, and it keeps
            // alternating after that.
            if (toggleCounter % 2 == 0)
            {
                ApplyYearFilter();
                filterButton.ToolTip = "Show ISGROUP";
            }
            else
            {
                grid.ViewGrid.ClearColumnsFilter();
                filterButton.ToolTip = "CLear";
            }
            toggleCounter = toggleCounter + 1;
        }
        #endregion
    }
}
