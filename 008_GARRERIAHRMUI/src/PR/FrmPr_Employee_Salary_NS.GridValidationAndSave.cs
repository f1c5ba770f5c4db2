/*
 * Backs a payroll grid form: it validates cell edits, draws column headers, opens one tree lookup,
 * and runs two batch calculations. A text or check edit is written back into the bound row, and
 * the row's is_lock is set to "M". When a numeric or SAL_ column is edited, configured "var_1/A/B"
 * formulas copy values across every row of salaryBusiness.DataTable. SaveSalary and
 * CalculateTimeSheet both stop when CheckLockSalary(salaryDate) reports a lock. Otherwise each
 * runs a business call under a wait dialog and a stopwatch, then calls UpdateAllColumn(false) and
 * reports the elapsed time. OnPeriodChanged fills salaryDate and dayEnd from the selected period,
 * and those values feed the lock and working-day checks.
 */
using System; 
using System.Data; 
using System.Drawing; 
using GARRERIA.Base.Classes; 
using GARRERIA.Base.Systems; 
using GARRERIA.Base.Controls; 
using GARRERIA.Base.Security; 
using GARRERIA.Base.Utilities; 
using DevExpress.Data;
using DevExpress.XtraEditors.Controls; 
using DevExpress.XtraGrid.Views.Grid; 
using DevExpress.XtraBars; 
using DevExpress.XtraGrid; 
using System.Windows.Forms; 
using GARRERIA.Base.Forms; 
using GARRERIA.HRMBusiness.Common; 
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Columns; 
using DevExpress.XtraTreeList.Repository; 
using DevExpress.XtraGrid.Views.Layout; 
using DevExpress.XtraEditors; 
using System.Linq; 
using GARRERIA.ShareBusiness; 
using GARRERIA.HRMBusiness.PR; 
using DevExpress.Utils; 

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_NS : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region PUBLIC
        /// <summary>
        /// Runs only for a non-lookup text or check editor whose Tag is set, on a focused column
        /// and a data row. Every other case returns without touching e.Valid, so the edit is
        /// accepted as typed.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                var editor = gridview.ActiveEditor;
                try
                {
                    var txt = editor.Tag;
                }
                catch  
                {
                }
                // In DevExpress, LookUpEdit derives from TextEdit, so it must be excluded here;
                // otherwise it would pass the TextEdit test below.
                if (gridview.ActiveEditor is LookUpEdit)
                {
                    return;
                }
                if (gridview.ActiveEditor is TextEdit && editor != null
                    || gridview.ActiveEditor is CheckEdit)
                {
                }
                else
                {
                    return;
                }
                if (editor.Tag == null)
                    return;
                if (gridview.FocusedColumn == null)
                    return;
                // Negative handles belong to group rows or the new-item row, which have no data
                // row to write into.
                if (gridview.FocusedRowHandle < 0)
                    return;
                GridColumn col = gridview.FocusedColumn;
                int r = gridview.FocusedRowHandle;
                // Rows flagged is_recalculate come from a recalculation and may not be edited. The
                // cell is put back to the editor's old value and validation fails.
                // A DBNull cell counts as false, so such rows stay editable.
                bool IsRecalculate = !(gridview.GetRowCellValue(r, "is_recalculate") is DBNull) && Convert.ToBoolean(gridview.GetRowCellValue(r, "is_recalculate"));
                if (IsRecalculate == true)
                {
                    object col_vaue = gridview.ActiveEditor.OldEditValue;
                    e.ErrorText = "Dòng này do tính toán lại không cho sửa";
                    e.Valid = false;
                    // The grid cell gets the editor's old value back, so the rejected edit never
                    // reaches the data source.
                    grid.SetValue(r, col.FieldName, col_vaue);
                    return;
                }else
                {
                    // The value is pushed through the grid, then the binding manager's current
                    // edit and DataObject are committed, so that the formula pass below reads the
                    // new value from the rows.
                    grid.SetValue(r, col.FieldName, e.Value);
                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                    this.DataObject.EndEdit();
                    // The match ignores case. Editing a lock column stops after the commit, so the
                    // row is not marked "M" and no formulas run.
                    if (col.FieldName.ToUpper()=="SAL_IS_LOCK" || col.FieldName.ToUpper() == "IS_LOCK")
                    {
                        return;
                    }
                    grid.SetValue(r, "is_lock", "M");
                    string List_Salary_Code = ((System.Object)gridview.GetRowCellValue(r, "EMP_CODE_IMPORT")).ToString();

                    // SAL_RP columns also start with "SAL_", so they need their own exclusion.
                    // Examples: a Decimal SAL_BASIC enters the pass, while OSAL_X and SAL_RP1 are
                    // skipped.
                    if (!col.FieldName.ToUpper().StartsWith("OSAL"))
                    {
                        if (!col.FieldName.ToUpper().StartsWith("SAL_RP"))
                        {
                            if ((col.ColumnType.FullName == "System.Int64") || (col.ColumnType.FullName == "System.Single") || (col.ColumnType.FullName == "System.Decimal") || (col.FieldName.ToUpper().StartsWith("SAL_")))
                            {
                                // The recalculation across all columns happens before the
                                // configured formulas are applied on top of its results.
                                salaryBusiness.UpdateAllColumn(false);
                                // kiem tra xem co thay dung cong thuc tinh luong ko
                                foreach (System.Data.DataRow drConfig in salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows)
                                {
                                    // A config row takes part only when its SAL_COLUMN starts with
                                    // "SAL_", its SAL_FORMULA is longer than three characters and
                                    // its HRM_SYSTEM is 0.
                                    if (drConfig["SAL_COLUMN"].ToString().StartsWith("SAL_") || drConfig["SAL_COLUMN"].ToString().StartsWith("SAL_"))
                                    {
                                        if (drConfig["SAL_FORMULA"].ToString().Length > 3)
                                        {
                                            if (Convert.ToInt16(drConfig["HRM_SYSTEM"]) == 0)
                                            {
                                                String formula = drConfig["SAL_FORMULA"].ToString().Trim();

                                                if (formula.StartsWith("var_1"))
                                                {
                                                    // A formula splits on "/" into exactly three parts:
                                                    // "var_1/SAL_X/SAL_Y" gives A = SAL_X and B = SAL_Y.
                                                    // Any other part count shows the error message
                                                    // below.
                                                    string[] ls_Arr = formula.Split(char.Parse("/"));
                                                    if (ls_Arr.Length == 3)
                                                    {
                                                        if (salaryBusiness.DataTable.Columns.Contains(ls_Arr[2].Trim()))
                                                        {
                                                            // The pass covers every row, not only the edited
                                                            // one. Example: a row with target "100", SAL_X "120"
                                                            // and SAL_Y 130 differs as text, so the target
                                                            // becomes 130 and the row is marked "M". A row whose
                                                            // target already equals SAL_X as text is left as it
                                                            // is.
                                                            foreach (System.Data.DataRow dr in salaryBusiness.DataTable.Rows)
                                                            {
                                                                if (!String.Equals(dr[drConfig["SAL_COLUMN"].ToString()].ToString(), dr[ls_Arr[1].Trim()].ToString()))
                                                                {
                                                                    dr[drConfig["SAL_COLUMN"].ToString()] = dr[ls_Arr[2].Trim()];
                                                                    dr["is_lock"] = "M";
                                                                    dr.EndEdit();
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The error is shown for this config row only, and
                                                            // the loop goes on with the next config row.
                                                            GARRERIAMessageBox.ShowErrorMessage(String.Concat(drConfig["SAL_COLUMN"].ToString(), " : Không tìm thấy Công thức tính Lương !. ----> ", formula));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        GARRERIAMessageBox.ShowErrorMessage(String.Concat(drConfig["SAL_COLUMN"].ToString(), " : Không tìm thấy Công thức tính Lương !. ----> ", formula));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                } // end if
            }
            catch (Exception ex)
            {
                // Any exception is only shown as a message, and e.Valid keeps the value it held at
                // that point.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Centres and wraps the header text by setting the column's own header appearance on each
        /// draw. Errors are ignored so that drawing goes on.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    e.Column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                }
            }
            catch
            {

            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Only the HEALTH_COMP_PROVINCE column gets a lookup, matched without regard to
                // case. It is a tree lookup over INS_LOCALITY_BASIC, where id is aliased to the
                // field name and location_name to its _NAME companion.
                if (ncol.FieldName.ToUpper().Equals("HEALTH_COMP_PROVINCE"))
                {
                    base.ProcessLookupColumnTree(gr, textbox, "SELECT id AS HEALTH_COMP_PROVINCE, location_name AS HEALTH_COMP_PROVINCE_NAME", "INS_LOCALITY_BASIC", nrow, ncol, new String[] { "HEALTH_COMP_PROVINCE" }, new String[] { "HEALTH_COMP_PROVINCE" });
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; any other exception type leaves this
                // method.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion PUBLIC
        #region PRIVATE METHODS
        private void OnSalaryFormShown(object sender, System.EventArgs e)
        {

        }

        private void OnPeriodChanged(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                // A selected item that is not a ReportPeriod, or a failure inside GetPeriodDate,
                // goes to the exception manager. The out values set later by SaveSalary and
                // CalculateTimeSheet come from this call.
                ReportPeriod p = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                Period_Payroll.GetPeriodDate(GARRERIAMain, p.DayStart, p.DayEnd, out salaryDate, out dayEnd);
            }
            catch(Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        private void SaveSalary(object sender, System.EventArgs e)
        {
            string rtn = string.Empty;
            try
            {
                try
                {
                    // A denial shows up here only as an exception. Any exception from the check
                    // ends the method without a message from this code.
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
                }
                catch
                {
                    return;
                }

                if (salaryBusiness.CheckLockSalary(salaryDate))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_MSG_NotAvailableForLockUnlock", "Ngày . Tháng này đã khóa . Không thể thực hiện tính toán lại"));

                    return;
                }
                // Yes saves the pending edits before the calculation, No continues without saving,
                // and Cancel stops.
                if (salaryBusiness.HasChanged())
                {
                    DialogResult dsResult = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SYS_MSG_ASK_SAVE_CHANGE", "Bạn có muốn lưu thay đổi trong form này? /n (Select No or Cancel to cancel any change that you made)"));
                    if (dsResult == DialogResult.Yes)
                    {
                        this.UpdateRecord();
                    }
                    else if (dsResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                waitDialog = new DevExpress.Utils.WaitDialogForm("Info", GARRERIAMain.ResourceManager.GetLocalizedText("STR_TAG_PROCESSING", "Đang tính toán"), new System.Drawing.Size(350, 25));
                System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
                timer.Start();
                // The filter condition and the list of import columns must be set on the business
                // object before CreateTimeSheet_NS_SP runs. After the call, rtn holds an error
                // text, and an empty rtn means success.
                salaryBusiness.Condittion = condition;
                // A system variable that cannot be converted to bool throws here, after the wait
                // dialog exists; the catch then closes the dialog.
                bool IsDoc = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("PR_SAL_NS_FILTER_INS_CONDITION"));

                salaryBusiness.List_column_import = columnImportList;
                salaryBusiness.CreateTimeSheet_NS_SP(out rtn);

                // When the flag is on and the insurance check fails, an error is shown but the
                // grid is still rebound with the new results.
                if(IsDoc)
                {
                    if(!salaryBusiness.CheckList_Is_Paid_Ins())
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("", "Có NS đóng BH nhưng đã được ghi nhận đóng BH 1 lần trong tháng này. Nếu cho đóng BH 1 lần trong tháng, hãy tinh toán lại NS mà không tích ô filter"));
                    }
                }

                salaryBusiness.UpdateAllColumn(false);
                grid.BindData();

                // After the rebind, the rows are sorted descending by EMP_CODE_IMPORT first and
                // ORDER_NUMBER second.
                grid.ViewGrid.Columns["EMP_CODE_IMPORT"].SortOrder = ColumnSortOrder.Descending;
                grid.ViewGrid.Columns["ORDER_NUMBER"].SortOrder = ColumnSortOrder.Descending;

                waitDialog.Hide();
                waitDialog.Dispose();
                timer.Stop();
                // The time format holds only seconds and hundredths: a 7.5-second run shows
                // "07.50", and whole minutes are not part of it.
                if (rtn.Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(String.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("PR_PROCESS_MESG_CRERATE_SAL_FROM_TIMESHEET_ERORR", "Tính lương thất bại"), " : ", rtn));
                }
                else
                {
                    string xPara1 = GARRERIAMain.ResourceManager.GetLocalizedText("SYS_STR_PROCESS_SUCCESS_IN_TIME_SECOND", "Đã xử lý .Thời gian . giây");
                    string xPara2 = " : ";
                    TimeSpan t = timer.Elapsed; GARRERIAMessageBox.ShowInfoMessage(String.Concat(xPara1, xPara2, t.ToString(@"ss\.ff")));
                }
            }
            catch (Exception ex)
            {
                // waitDialog is a field, so it is closed only when it is set. The failure message
                // is then shown and the exception passed to the exception manager.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_PROCESS_MESG_CRERATE_SAL_FROM_TIMESHEET_ERORR", "Tính lương thất bại"));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Recalculates the timesheet for timeSheetKey in three steps. First it refuses a locked
        /// period, then it requires standard working days to be set for the master employee code
        /// over salaryDate to dayEnd, and only then does it recalculate all columns.
        /// </summary>
        private void CalculateTimeSheet(object sender, EventArgs e)
        {
            var stopwatch = new System.Diagnostics.Stopwatch();
            try
            {
                if (salaryBusiness.CheckLockSalary(salaryDate))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_MSG_NotAvailableForLockUnlock", "Ngày . Tháng này đã khóa . Không thể thực hiện tính toán lại"));
                    return;
                }

                string v_EmpCode = GARRERIAMain.SystemVars.GetSystemVar("SD_MASTER_EMP_CODE").ToString();


                // With no standard working days set for the period, the method stops with an info
                // message before any wait dialog is created.
                if (!Pr_Actual_WorkingDays.Check_Set_Actual_Working_Day(this.GARRERIAMain, v_EmpCode, salaryDate, dayEnd))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_MSG_SUCCESS_TIME_SHEET_ERROR", "Bạn chưa thiết lập ngày công chuẩn. Vui lòng liên hệ Danh mục - Thiết lập ngày công chuẩn"));
                    return;
                }

                waitDialog = new DevExpress.Utils.WaitDialogForm("Info", GARRERIAMain.ResourceManager.GetLocalizedText("STR_TAG_PROCESSING", "Đang tính toán"), new System.Drawing.Size(350, 25));
                stopwatch.Start();

                // The timesheet calculation runs first, and the column recalculation follows so
                // that the values derived from it are brought up to date.
                salaryBusiness.Calc_TimeSheet(timeSheetKey);
                salaryBusiness.UpdateAllColumn(false);
                
                waitDialog.Hide();
                waitDialog.Dispose();
                stopwatch.Stop();
                string xPara1 = GARRERIAMain.ResourceManager.GetLocalizedText("SYS_STR_PROCESS_SUCCESS_IN_TIME_SECOND", "Đã xử lý .Thời gian . giây");
                string xPara2 = " : ";
                TimeSpan t = stopwatch.Elapsed;
                GARRERIAMessageBox.ShowInfoMessage(String.Concat(xPara1, xPara2, t.ToString(@"ss\.ff")));

            }
            catch (Exception ex)
            {
                // The stopwatch is stopped here too, and the failure goes to the exception manager
                // after the user sees the generic failure message.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                stopwatch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_PROCESS_MESG_CRERATE_SAL_FROM_TIMESHEET_ERORR", "Tính lương thất bại"));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnUnusedClick(object sender, EventArgs e)
        {

        }
        #endregion PRIVATE METHODS

    }


}
