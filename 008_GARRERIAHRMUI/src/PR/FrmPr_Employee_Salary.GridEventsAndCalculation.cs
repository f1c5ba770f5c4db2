/*
 * Handles editing and calculation on the employee salary grid. A validated cell edit is written
 * into the grid and committed to the bound data. For ordinary value columns the business object
 * then recalculates that employee's column, and config rows whose expression is an import lookup
 * are reapplied to every salary row. Other handlers draw wrapped column headers, open a modal
 * per-employee detail form, turn the chosen period into the salaryDate and dayEnd fields, and run
 * the salary or timesheet calculation. Both calculations read those two fields, so the period
 * handler must have run first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.PR;
using System.Diagnostics;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary : FrmDataEditList
    {
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit obj = gridview.ActiveEditor;
                try
                {
                    bool bTagNum = (bool)obj.Tag;
                }
                catch
                { }

                // Lookup editors are excluded, so only text or check editors with a non-null Tag
                // reach the write-back.
                if (gridview.ActiveEditor as LookUpEdit == null)
                {
                    // && binds before ||, so this reads as (TextEdit and obj non-null) or
                    // CheckEdit; a CheckEdit is itself the active editor, so obj is set in that
                    // case too.
                    if (gridview.ActiveEditor as TextEdit != null && obj != null
                   || gridview.ActiveEditor as CheckEdit != null)
                    {
                        if (obj.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                // Negative handles are not data rows (for example group rows), so
                                // nothing is written for them.
                                if (gridview.FocusedRowHandle >= 0)
                                {
                                    GridColumn column = gridview.FocusedColumn;
                                    int rowHandle = gridview.FocusedRowHandle;
                                    // e.Value is the value still under validation, so writing it
                                    // here makes it visible to the recalculation below before the
                                    // editor commits it.
                                    this.grid.SetValue(rowHandle, column.FieldName, e.Value);

                                    // The currency manager's edit is ended before
                                    // DataObject.EndEdit so the new value is in the underlying
                                    // rows before the business object reads them.
                                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                                    this.DataObject.EndEdit();

                                    // Key columns are committed but do not mark the row modified
                                    // or trigger any recalculation.
                                    if (column.FieldName.ToUpper() == "EMPLOYEE_ID" || column.FieldName.ToUpper() == "EMPLOYEE_NAME")
                                    {
                                        return;
                                    }
                                    this.grid.SetValue(rowHandle, "Row_State", (int)DATA_ROW_STATE.MODIFIED);
                                    // If the Employee_ID cell is null, ToString throws, and the
                                    // outer catch reports it as a message.
                                    string employee_id = gridview.GetRowCellValue(rowHandle, "Employee_ID").ToString();

                                    // NUM_IMPORT columns never recalculate; LIST_IMPORT columns do
                                    // only when Check_Column_IsImport accepts the field name.
                                    if (column.FieldName.ToUpper().StartsWith("NUM_IMPORT") == false)
                                    {
                                        if (column.FieldName.ToUpper().StartsWith("LIST_IMPORT") == false || salaryBusiness.Check_Column_IsImport(column.FieldName))
                                        {
                                            // String, Decimal and Int32 columns qualify, and any
                                            // TT_COE column qualifies whatever its type.
                                            if ((column.ColumnType.Name == "String" || column.ColumnType.Name == "Decimal" || column.ColumnType.Name == "Int32" || column.FieldName.ToUpper().StartsWith("TT_COE")))
                                            {
                                                salaryBusiness.UpdateEmployeeColumn(employee_id, column.FieldName, column.ColumnType.Name);
                                                // After the employee's column is updated, every
                                                // config row is scanned for import-lookup formulas,
                                                // which are reapplied across all salary rows, not
                                                // just the edited one.
                                                foreach (DataRow dr in salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows)
                                                {
                                                    if (dr["Column_Display"].ToString().StartsWith(GARRERIASystem.COE_TYPE_PERSONAL) || dr["Column_Display"].ToString().StartsWith("TT_"))
                                                    {
                                                        // Expressions of five characters or fewer are
                                                        // treated as having no formula.
                                                        if (dr["Expression"].ToString().Length > 5)
                                                        {
                                                            // Only config rows with Display_Flag 0 are
                                                            // reapplied.
                                                            if (Convert.ToInt16(dr["Display_Flag"]) == 0)
                                                            {
                                                                string expression = dr["Expression"].ToString().Trim();
                                                                if (expression.StartsWith(GARRERIASystem.NUM_IMPORT_TYPE))
                                                                {
                                                                    // Each '(', ',' and ')' starts a new part, including
                                                                    // a trailing ')'. The split must give exactly four
                                                                    // parts: the prefix and arguments arr[1], arr[2],
                                                                    // arr[3].
                                                                    string[] arr = expression.Split(new char[] { '(', ',', ')' });
                                                                    if (arr.Length == 4)
                                                                    {
                                                                        // arr[3] must name an existing salary column, or the
                                                                        // error is shown; the copy itself uses only arr[1]
                                                                        // and arr[2].
                                                                        if (salaryBusiness.DataTable.Columns.Contains(arr[3].Trim()))
                                                                        {
                                                                            foreach (DataRow dt in salaryBusiness.DataTable.Rows)
                                                                            {
                                                                                // Compares as text. Example: with target TT_X,
                                                                                // arr[1] A and arr[2] B, a row with TT_X=5, A=7, B=9
                                                                                // gets TT_X=9 and is marked modified, while a row
                                                                                // with TT_X=7, A=7 is left alone.
                                                                                if (dt[dr["Column_Display"].ToString()].ToString() != dt[arr[1].Trim()].ToString())
                                                                                {
                                                                                    dt[dr["Column_Display"].ToString()] = dt[arr[2].Trim()];
                                                                                    dt["Row_State"] = (int)DATA_ROW_STATE.MODIFIED;
                                                                                    dt.EndEdit();
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // The column name, label and expression are joined
                                                                            // without separators.
                                                                            GARRERIAMessageBox.ShowErrorMessage(string.Concat(dr["Column_Display"].ToString(), "Thuộc Tính Excel", expression));
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(dr["Column_Display"].ToString(), "Thuộc Tính Excel", expression));
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is only shown; values already written to the grid stay written.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Compares Column.Name, not FieldName. The two identity columns get centred headers, and
        /// all others are aligned to the far side. Every header wraps its text. Any exception here
        /// is ignored, so drawing continues.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    if (e.Column.Name == "Employee_ID" || e.Column.Name == "Employee_Name")
                        e.Column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    else
                        e.Column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;

                    e.Column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the detail form modally for the focused row, sharing salaryBusiness so its changes
        /// act on the same data.
        /// </summary>
        private void OpenDetailForm(object sender, EventArgs e)
        {
            try
            {
                // With no focused row the cell value is null, ToString throws, and the catch shows
                // the message.
                string employee_id = grid.ViewGrid.GetFocusedRowCellValue("Employee_ID").ToString();
                string employeeName = grid.ViewGrid.GetFocusedRowCellValue("Employee_Name").ToString();
                int row = grid.ViewGrid.FocusedRowHandle;

                FrmPr_Employee_Salary_Detail frm = new FrmPr_Employee_Salary_Detail(this.GARRERIAMain, salaryBusiness, employee_id);
                string tmp = frm.Text;

                // The title gets the employee ID and name only for the life of the dialog and is
                // reset once ShowDialog returns.
                frm.Text = new StringBuilder().Append(tmp).Append("  (").Append(employee_id).Append("   -  ").Append(employeeName).ToString();

                DialogResult dlg = frm.ShowDialog();

                frm.Text = tmp;
                // Restores the row handle saved before the dialog so the grid stays on the same
                // employee.
                grid.ViewGrid.FocusedRowHandle = row;
            }
            catch (Exception er)
            {
                GARRERIAMessageBox.ShowErrorMessage(er.Message);
            }
        }

        /// <summary>
        /// Converts the chosen period's start and end days into salaryDate and dayEnd through out
        /// parameters. Both calculation handlers read these fields.
        /// </summary>
        void PeriodComboChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // A failed cast or a missing selection is passed to the exception manager instead
                // of being shown.
                ReportPeriod objReportPeriod = (ReportPeriod)periodCombo.ComboBox.SelectedItem;

                Period_Payroll.GetPeriodDate(this.GARRERIAMain, objReportPeriod.DayStart, objReportPeriod.DayEnd, out salaryDate, out dayEnd);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs the full salary calculation. The order matters: lock check, inputs set on the
        /// business object, timesheet build, optional insurance lookup, column update, then rebind.
        /// </summary>
        private void CalculateSalary(object sender, EventArgs e)
        {
            string listMess = "";
            try
            {
                // A locked period stops the calculation before any wait dialog is created.
                if (salaryBusiness.CheckLockSalary(salaryDate))
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("PR_SALARY_LOCKED"));
                    return;
                }
                waitDialog = new DevExpress.Utils.WaitDialogForm(" ", this.GARRERIAMain.ResourceManager.GetString("SHARE_DATALOADING"), new Size(580, 160));

                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // condition and the editable column names are handed over before
                // CreateTimeSheet_TP, which fills listMess with per-employee problems.
                salaryBusiness.Condittion = condition;
                var isCheckInsurance = Convert.ToBoolean(this.GARRERIAMain.SystemVars["Is_Check_Insurance"]);
                salaryBusiness.List_Column_Import = editableColumnNames;
                salaryBusiness.CreateTimeSheet_TP(out listMess);

                if (isCheckInsurance)
                {
                    // A missing insurance setup only shows an error; the calculation still goes on
                    // to UpdateAllColumn.
                    if (!salaryBusiness.GetValue_Insurance())
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("SHARE_INFO", "SHARE_SYS_INS_COM_IS_NOT_EXISTS"));
                    }
                }

                salaryBusiness.UpdateAllColumn();

                // Rebinding discards the grid's sort, so it is set again by employee, line number
                // and department position.
                this.grid.BindData();
                this.grid.ViewGrid.Columns["Employee_ID"].SortOrder = ColumnSortOrder.Ascending;
                this.grid.ViewGrid.Columns["Num_Line"].SortOrder = ColumnSortOrder.Ascending;
                this.grid.ViewGrid.Columns["Department_Position"].SortOrder = ColumnSortOrder.Ascending;
                waitDialog.Hide(); waitDialog.Dispose();
                stopWatch.Stop();

                // Per-employee problems replace the timing message, so only one of the two is
                // shown.
                if (listMess.Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(this.GARRERIAMain.ResourceManager.GetString("SHARE_WARNING_ERROR"), "Một số nhân viên lỗi", listMess));
                }
                else
                {
                    var title = this.GARRERIAMain.ResourceManager.GetString("SHARE_TIME_CALC_DONE");
                    var titleSub = "Thời gian thực hiện ";
                    // Shows minutes, seconds and milliseconds; for example 65.25 seconds prints as
                    // 1:05.250.
                    var message = stopWatch.Elapsed.ToString(@"m\:ss\.fff");
                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(title, titleSub, message));
                }
            }
            catch (Exception ex)
            {
                waitDialog.Hide(); waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("SHARE_WARNING_ERROR"));
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Recomputes the timesheet for timeSheetCode over the current period. It does not rebind
        /// the grid, unlike the salary calculation.
        /// </summary>
        private void CalculateTimeSheet(object sender, EventArgs e)
        {
            // Declared outside the try so the catch can stop it.
            Stopwatch stopWatch = new Stopwatch();
            try
            {
                if (salaryBusiness.CheckLockSalary(salaryDate))
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("PR_SALARY_LOCKED"));
                    return;
                }
                string employeeID = this.GARRERIAMain.SystemVars["Employee_ID"].ToString();
                // Working days must already be set for salaryDate to dayEnd, checked with the
                // Employee_ID system variable, before anything is calculated.
                if (!Pr_Actual_WorkingDays.Check_Set_Actual_Working_Day(this.GARRERIAMain, employeeID, this.salaryDate, this.dayEnd))
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("DEPARTMENT_NOT_SET_WORKDAY", "SHARE_ACTUAL_WORKING_DAYS_NOT_SET"));
                    return;
                }
                waitDialog = new DevExpress.Utils.WaitDialogForm(" ", this.GARRERIAMain.ResourceManager.GetString("SHARE_DATALOADING"), new Size(580, 160));

                stopWatch.Start();

                salaryBusiness.Calc_TimeSheet(timeSheetCode);

                salaryBusiness.UpdateAllColumn();

                waitDialog.Hide(); waitDialog.Dispose();
                stopWatch.Stop();
                var title = this.GARRERIAMain.ResourceManager.GetString("SHARE_TIME_CALC_DONE");
                var titleSub = "Thời gian thực hiện ";
                var message = stopWatch.Elapsed.ToString(@"m\:ss\.fff");
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(title, titleSub, message));
            }
            catch (Exception ex)
            {
                // The dialog exists only if the failure came after it was created, so it is
                // checked before being hidden.
                if (waitDialog != null && !waitDialog.IsDisposed)
                {
                    waitDialog.Hide(); waitDialog.Dispose();
                }
                stopWatch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("SHARE_WARNING_ERROR"));
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Has no body, so any event wired to it does nothing.
        /// </summary>
        private void OnEmptyClick(object sender, EventArgs e)
        {

        }


    }
}
