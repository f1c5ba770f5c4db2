/*
 * Runs the salary-evaluation form's period combo, command buttons and column-header drawing,
 * handing each action to the shared salaryEvaBusiness object and then refreshing the grid or its
 * columns. The period handler fills the dayStart and dayEnd fields, which the timesheet, print,
 * config and lock handlers read later. Both timesheet commands stop early when the business object
 * reports locked data. Otherwise they run under a wait dialog and a stopwatch and finish with an
 * elapsed-time message. Most failures go to the main exception manager instead of escaping the
 * handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.PR;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using System.Diagnostics;
using GARRERIA.ShareUI.HRM;
using GARRERIA.ShareBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva_N : FrmDataEditList
    {
        #region Event Ctrl
        #region Female
        /// <summary>
        /// Sets the horizontal alignment and word wrap of each header as it is drawn, using values
        /// from IntConstants. A null column is left alone, and any exception is swallowed so a
        /// drawing error doesn't break painting of the grid.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Column.AppearanceHeader.TextOptions.HAlignment = (HorzAlignment)IntConstants.Get(145944);
                    e.Column.AppearanceHeader.TextOptions.WordWrap = (WordWrap)IntConstants.Get(145948);
                }
                else
                {
                    return;
                }
            }
            catch
            {
            }
        }


        private void HandleEmptyEvent(object sender, EventArgs e)
        {
        }
        #endregion

        #region Male

        #region Combobox
        /// <summary>
        /// Turns the selected ReportPeriod's day range into real dates through
        /// Period_Payroll.GetPeriodDate and writes them to the dayStart and dayEnd fields. If the
        /// selection is null or not a ReportPeriod, the cast or member access throws before the
        /// call, and the earlier dates stay in place.
        /// </summary>
        private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod item = (ReportPeriod)this.periodCombo.ComboBox.SelectedItem;

                Period_Payroll.GetPeriodDate(GARRERIAMain, item.DayStart, item.DayEnd, out dayStart, out dayEnd);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        #endregion

        #region Button
        /// <summary>
        /// Builds the timesheet for the current condition and import columns, recomputes all
        /// columns, rebinds the grid and sorts it.
        /// </summary>
        private void OnCreateTimeSheetClick(object sender, EventArgs e)
        {
            string err = string.Empty;
            Stopwatch process = new Stopwatch();
            try
            {
                // The lock check comes before the wait dialog is created, so this early return has
                // nothing to close.
                if (salaryEvaBusiness.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Lock_Error", "Data is locked."));
                    return;
                }
                waitDialog = new WaitDialogForm("Vui lòng chờ...", GARRERIAMain.ResourceManager.GetLocalizedText("Processing_Data", "Đang xử lí dữ liệu..."), new Size(350, 50));
                // Condition and import column list are set on the business object first, so they
                // are in place when CreateTimeSheet_TP runs.
                salaryEvaBusiness.Condittion = condition;
                salaryEvaBusiness.List_column_import = columnImportList;

                process.Start();//Bắt đầu đo tốc độ chạy;
                salaryEvaBusiness.CreateTimeSheet_TP(out err);
                salaryEvaBusiness.UpdateAllColumn( false);
                grid.BindData();

                // Sorts ascending by employee code, then employee name, then organization code.
                grid.ViewGrid.Columns[Pr_Employee_Salary_Eva_N.Employee_Code].SortOrder = ColumnSortOrder.Ascending;
                grid.ViewGrid.Columns[Pr_Employee_Salary_Eva_N.Employee_Name].SortOrder = ColumnSortOrder.Ascending;
                grid.ViewGrid.Columns[Pr_Employee_Salary_Eva_N.Organization_Code].SortOrder = ColumnSortOrder.Ascending;

                //Hide progress trước khi hiển thị thông báo.
                waitDialog.Hide();
                waitDialog.Dispose();

                process.Stop(); //Kết thúc đo tốc độ chạy;

                // Only an error text longer than 1000 characters is shown to the user. Any shorter
                // error text is dropped, and the normal elapsed-time message is shown instead.
                if (err.Length > 1000)
                {
                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("SystemNotification", "Thông báo hệ thống"), "System warning", err));
                }
                else
                {
                    string name1 = GARRERIAMain.ResourceManager.GetLocalizedText("SystemNotification", "Thông báo hệ thống");
                    string name2 = "Done: Executing Time - ";
                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(name1, name2, process.Elapsed.ToString(@"\.ddddddd\ " + "seconds;")));
                }
            }
            catch (Exception ex)
            {
                // Closes the wait dialog before the generic notification so the message is not
                // covered, then passes the exception to the exception manager.
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SystemNotification", "Thông báo hệ thống")); //Báo lỗi
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Recalculates the timesheet from a time template type. It checks the lock, then the
        /// actual working days for the user group and period, then resolves the template type, and
        /// only then calculates.
        /// </summary>
        private void OnCalcTimeSheetClick(object sender, EventArgs e)
        {
            Stopwatch process = new Stopwatch();
            try
            {
                if (salaryEvaBusiness.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Lock_Error", "Data is locked."));
                    return;
                }
                string group_id = GARRERIAMain.SystemVars[SystemVarsConstant.USER_GROUP_ID].ToString();
                // When the actual working days for the period cannot be set or confirmed, a
                // save-fail message is shown and no calculation runs.
                if (!Pr_Actual_WorkingDays.Check_Set_Actual_Working_Day(GARRERIAMain, group_id, dayStart, dayEnd))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SaveDataFail", "Có lỗi xảy ra khi save..."));
                    return;
                }
                // The table is passed by ref, so Check_User_Temp may replace it, and the chooser
                // form below gets whatever table it leaves.
                DataTable dt = TableHolder.Table;
                string type_id = string.Empty;
                //nếu ko tìm thấy giá trị trong bảng này thì hiện lên bảng chọn
                if (!Hr_Time_Tmp_Type.Check_User_Temp(GARRERIAMain, out type_id, ref dt))
                {
                    // The chooser opens only when the user's group id equals the trimmed system
                    // group id. Cancelling keeps the type_id that Check_User_Temp returned, and
                    // any other user gets an empty type_id.
                    if (GARRERIAMain.UserInfo.UserGroupID == GARRERIAMain.SystemVars[SystemVarsConstant.USER_GROUP_ID].ToString().Trim())
                    {
                        FrmHr_Time_GetTypeTmp frm = new FrmHr_Time_GetTypeTmp(GARRERIAMain, dt);
                        if (frm.ShowDialog() == DialogResult.OK)
                            type_id = frm.Type_Id;
                    }
                    else
                    {
                        type_id = string.Empty;
                    }
                }



                waitDialog = new WaitDialogForm("Vui lòng chờ...", GARRERIAMain.ResourceManager.GetLocalizedText("Processing_Data", "Đang xử lí dữ liệu..."), new Size(350, 50));
                process.Start();//Bắt đầu đo tốc độ chạy;
                // type_id may be empty at this point, and it is passed on unchanged.
                salaryEvaBusiness.Calc_TimeSheet(type_id);
                salaryEvaBusiness.UpdateAllColumn(false);
                //Hide progress trước khi hiển thị thông báo.
                waitDialog.Hide();
                waitDialog.Dispose();

                process.Stop(); //Kết thúc đo tốc độ chạy;
                string name1 = GARRERIAMain.ResourceManager.GetLocalizedText("SystemNotification", "Thông báo hệ thống");
                string name2 = "Done: Executing Time - ";
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(name1, name2, process.Elapsed.ToString(@"\.ddddddd\ " + "seconds;")));

            }
            catch (Exception ex)
            {
                // The dialog may not exist yet, or may already be disposed, when the exception
                // occurs, so it is closed only if it is still live.
                if (waitDialog != null && !waitDialog.IsDisposed)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                process.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SystemNotification", "Thông báo hệ thống")); //Báo lỗi
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnEmptyClick(object sender, EventArgs e)
        {
        }

        //Báo cáo chi tiết evaluation
        private void OnPrintSalaryClick(object sender, EventArgs e)
        {
            // The security check sits outside the try, so any exception it raises is not handled
            // by this method's catch.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, "");
            try
            {
                // With no rows loaded, the filter dialog is never shown and nothing is printed.
                if (salaryEvaBusiness.DataTable.Rows.Count > 0)
                {
                    FrmChoose_Condition_Filter frm_Filter_condition = new FrmChoose_Condition_Filter(GARRERIAMain);
                    if (frm_Filter_condition.ShowDialog() == DialogResult.OK)
                    {
                        // Printing happens only when GetMonth is false. It then prints the
                        // employee list when that list is non-empty, the focused employee, or
                        // everyone, which is passed as empty filter strings.
                        if (!frm_Filter_condition.GetMonth)
                        {
                            if (frm_Filter_condition.GetList_Em)
                            {
                                if (employeeList.Length > 0)
                                {
                                    FrmPr_Employee_Salary_Year_Print frm_print_filter = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, dayStart, dayEnd, employeeList, string.Empty, string.Empty, string.Empty);
                                    frm_print_filter.ShowDialog();
                                }


                            }
                            else if (frm_Filter_condition.GetEmployee)
                            {
                                // Convert.ToString turns a null cell into an empty string, so a
                                // missing code fails the length check below and no print form
                                // opens.
                                string pr_employee_code = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue(Pr_Employee_Salary_Eva_N.Employee_Code)).Trim();
                                string pr_employee_name = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue(Pr_Employee_Salary_Eva_N.Employee_Name)).Trim();
                                string pr_organization_code = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue(Pr_Employee_Salary_Eva_N.Organization_Code)).Trim();

                                if (grid.ViewGrid.FocusedRowHandle >= 0)
                                {
                                    if (pr_employee_code.Length > 0)
                                    {
                                        FrmPr_Employee_Salary_Year_Print frm_print_filter = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, dayStart, dayEnd, string.Empty, pr_employee_code, pr_employee_name, pr_organization_code);
                                        frm_print_filter.ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                FrmPr_Employee_Salary_Year_Print frm_print_filter = new FrmPr_Employee_Salary_Year_Print(GARRERIAMain, dayStart, dayEnd, string.Empty, string.Empty, string.Empty, string.Empty);
                                frm_print_filter.ShowDialog();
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
        #endregion
        #endregion
        #endregion
        #region Method
        /// <summary>
        /// Saves the grid layout and pushes the current config before the config editor opens.
        /// Afterwards it reloads the config and rebuilds the columns, whatever result the dialog
        /// returned, so edits appear in the grid.
        /// </summary>
        private void OnEditConfigClick(object sender, EventArgs e)
        {
            try
            {
                SaveGridLayout();
                salaryEvaBusiness.mPr_Employee_Salary_Config.UpdateData();
                FrmPr_Employee_Salary_Config_EditList frm = new FrmPr_Employee_Salary_Config_EditList(GARRERIAMain, grid, Name.ToUpper(), dataType, dayStart);
                frm.ShowDialog();
                salaryEvaBusiness.mPr_Employee_Salary_Config.LoadData();
                ConfigureColumns();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        private void OnLockSalaryClick(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_LOCK, MIRORIAFunctionCollection.CRUD_PR_SA_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);
                ReportPeriod item = (ReportPeriod)this.periodCombo.ComboBox.SelectedItem;
                // The lock form is keyed by the PR_SALARY_EVA_N lock type joined with dataType and
                // by the current period dates.
                FrmPr_Sa_Lock_EditList frm = new FrmPr_Sa_Lock_EditList(GARRERIAMain, dayStart, dayEnd, string.Concat(Pr_Sa_Lock_Type.PR_SALARY_EVA_N, dataType));
                var rerult = frm.ShowDialog();
                // Column expressions and column setup are reapplied only when Check_LockData
                // returns false for the business object's Day_Start.
                if (!salaryEvaBusiness.Check_LockData(salaryEvaBusiness.Day_Start))
                {
                    ApplyColumnExpressions();
                    ConfigureColumns();
                }
            }
            catch (Exception ex)
            {
                // Errors here go to BackgroundProcessException, unlike the other handlers, which
                // use ProcessException.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        #endregion
    }
}
