/*
 * Loads the salary list for a chosen period and turns grid selections into salary-slip prints.
 * LoadSalaryData and OnPeriodChanged both copy the form's filter, timekeeping and date fields into
 * employeeSalary before calling LoadData, so those fields must hold the wanted values first. The
 * period handler also writes the chosen period into the two date editors and reads dayStart and
 * dayEnd back from them. OnPrintSalaryClick checks the print right, asks
 * FrmChoose_Condition_Filter for a monthly or yearly print and a scope, then builds the employee
 * set from the grid and opens the matching print form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareUI.Common;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Form bổ dụng xử lý màn hình Danh sách chấm công
    /// </summary>
    public partial class FrmPr_Employee_Salary_New_List : FrmDataList
    {
        #region "Private function (Methods)"

        /// <summary>
        /// Load danh sách dữ liệu lần đầu tiên cho bảng
        /// </summary>
        private void LoadSalaryData(object sender, EventArgs e)
        {
            // Any exception is handed to the exception manager and not rethrown, so a failed load
            // leaves the form open with whatever employeeSalary held before.
            try
            {
                // Every parameter is pushed into employeeSalary before LoadData, because LoadData
                // reads them from the object rather than taking arguments.
                this.employeeSalary.Condittion = this.conditionFilter;
                this.employeeSalary.TimeKeepingType = this.timeKeepingType;
                this.employeeSalary.TimeKeepingTypeBase = this.timeKeepingTypeBase;
                this.employeeSalary.TimeWorkType = this.timeWorkType;
                this.employeeSalary.Time_TMP = this.tempTime;
                this.employeeSalary.Day_Start = this.dayStart;
                this.employeeSalary.Day_End = this.dayEnd;
                // Load dữ liệu
                this.employeeSalary.LoadData();
                // Load thông tin cấu hình
                this.employeeSalary.LoadDataConfig(this.Name);
                // AcceptChanges marks all freshly loaded rows as unchanged, so later grid edits
                // such as ticking Is_Selected are the only pending changes on the data set.
                this.employeeSalary.DataSet.AcceptChanges();
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Thay đổi combo thời gian
        /// </summary>
        private void OnPeriodChanged(Object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The wait dialog is hidden again in the finally block, so it closes even when a
                // non-GARRERIA exception escapes this handler.
                this.GARRERIAMain.WaitDialogShow("", "", "Đang lấy dữ liệu từ ngày", "Vui lòng đợi trong giây lát..");

                // Report period
                ReportPeriod period = (ReportPeriod)this.periodCombo.ComboBox.SelectedItem;

                // The control named dateEnd receives the period's start day and endDateBox its end
                // day. The fields are then read back from these editors, so the editors and the
                // fields stay equal.
                this.dateEnd.DateTime.EditValue = period.DayStart;
                this.endDateBox.DateTime.EditValue = period.DayEnd;

                // Convert.ToDateTime turns a null EditValue into DateTime.MinValue rather than
                // throwing, so an empty editor yields a minimal date instead of an error.
                this.dayStart = Convert.ToDateTime(this.dateEnd.DateTime.EditValue);
                this.dayEnd = Convert.ToDateTime(this.endDateBox.DateTime.EditValue);

                // The same parameter set as LoadSalaryData is copied here, but the configuration
                // load and AcceptChanges are not repeated on a period change.
                this.employeeSalary.Condittion = this.conditionFilter;

                this.employeeSalary.TimeKeepingType = this.timeKeepingType;
                this.employeeSalary.TimeKeepingTypeBase = this.timeKeepingTypeBase;
                this.employeeSalary.TimeWorkType = this.timeWorkType;
                this.employeeSalary.Time_TMP = this.tempTime;
                this.employeeSalary.Day_Start = this.dayStart;
                this.employeeSalary.Day_End = this.dayEnd;

                this.employeeSalary.LoadData();

                this.GARRERIAMain.WaitDialogHide();
            }
            catch (GARRERIAException exc) // GARRERIA defines Exceptions
            {
                // Only GARRERIAException is caught here. Other exceptions propagate after the
                // finally block runs.
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
            finally
            {
                this.GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Popup in phiếu lương
        /// </summary>
        private void OnPrintSalaryClick(object sender, EventArgs e)
        {
            try
            {
                // A denied right surfaces as a GARRERIAException. Its message is shown and the
                // method returns before any dialog or print form opens.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY,
                    	MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, string.Empty);
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMessageBox.ShowErrorMessage(exc.Message);
                return;
            }

            // The whole print flow runs only when the salary table has rows. With an empty table
            // the click does nothing and shows no message.
            try
            {
                if (this.employeeSalary.DataTable.Rows.Count > 0)
                {
                    FrmChoose_Condition_Filter frmChoose = new FrmChoose_Condition_Filter(this.GARRERIAMain);
                    // Cancelling the chooser dialog ends the handler without printing anything.
                    if (frmChoose.ShowDialog(this) == DialogResult.OK)
                    {
                        // The temporary "Employ" table copies the grid columns that the monthly
                        // print form needs. Strings default to empty, Is_Selected to true and
                        // Current_Date to today, so unset cells never hold DBNull.
                        DataTable dataTable_Tmp = new DataTable("Employ");
                        DataColumn newColumn = new DataColumn("Record_", Type.GetType("System.Guid"));
                        dataTable_Tmp.Columns.Add(newColumn);
                        newColumn = new DataColumn("Code", Type.GetType("System.String"));
                        newColumn.DefaultValue = string.Empty;
                        dataTable_Tmp.Columns.Add(newColumn);
                        newColumn = new DataColumn("Name", Type.GetType("System.String"));
                        newColumn.DefaultValue = string.Empty;
                        dataTable_Tmp.Columns.Add(newColumn);
                        newColumn = new DataColumn("Department1_Code", Type.GetType("System.String"));
                        newColumn.DefaultValue = string.Empty;
                        dataTable_Tmp.Columns.Add(newColumn);
                        newColumn = new DataColumn("Department1_Name", Type.GetType("System.String"));
                        newColumn.DefaultValue = string.Empty;
                        dataTable_Tmp.Columns.Add(newColumn);
                        newColumn = new DataColumn("Is_Selected", Type.GetType("System.Boolean"));
                        newColumn.DefaultValue = true;
                        dataTable_Tmp.Columns.Add(newColumn);
                        newColumn = new DataColumn("Current_Date", Type.GetType("System.DateTime"));
                        newColumn.DefaultValue = DateTime.Today;
                        dataTable_Tmp.Columns.Add(newColumn);
                        newColumn = new DataColumn("FileName_PDF", Type.GetType("System.String"));
                        newColumn.DefaultValue = string.Empty;
                        dataTable_Tmp.Columns.Add(newColumn);

                        // result collects the chosen employee codes separated by ';'. It decides
                        // later whether anything was chosen at all.
                        string result = string.Empty;
                        // This first row is replaced by a fresh NewRow before each copy, so only
                        // rows filled in the branches below reach the table.
                        DataRow dr = dataTable_Tmp.NewRow();
                        int index = 0;

                        // GetMonth picks the monthly slip path. Otherwise the yearly print form is
                        // opened further down.
                        if (frmChoose.GetMonth == true)
                        {
                            if (frmChoose.GetList_Em == true)
                            {
                                // With GetList_Em, a row is copied only when it is both ticked in
                                // Is_Selected and marked Is_Active. For example, three ticked rows
                                // of which one is inactive give two codes and two table rows.
                                for (int i = 0; i < this.grid.ViewGrid.RowCount; i++)
                                {
                                    if (Convert.ToBoolean(this.grid.ViewGrid.GetRowCellValue(i, "Is_Selected")))
                                    {
                                        if (Convert.ToBoolean(this.grid.ViewGrid.GetRowCellValue(i, "Is_Active")))
                                        {
                                            DataRow dataRow_Current = this.grid.ViewGrid.GetDataRow(i);
                                            result = StringUtils.InsertSeparate(result, ";", dataRow_Current["Code"].ToString().Trim());
                                            dr = dataTable_Tmp.NewRow();
                                            dr["Record_"] = dataRow_Current["Record_"];
                                            dr["Code"] = dataRow_Current["Code"];
                                            dr["Name"] = dataRow_Current["Name"];
                                            dr["Department1_Code"] = dataRow_Current["Department1_Code"];
                                            dr["Department1_Name"] = dataRow_Current["Department1_Name"];
                                            dr["Is_Selected"] = dataRow_Current["Is_Selected"];
                                            // A null or DBNull Current_Date falls back to today,
                                            // so the print table always gets a real date.
                                            dr["Current_Date"] = Convert.ToDateTime(dataRow_Current["Current_Date"] != null && dataRow_Current["Current_Date"] != DBNull.Value ? dataRow_Current["Current_Date"] : DateTime.Today);
                                            dr["FileName_PDF"] = dataRow_Current["FileName_PDF"];
                                            dr.EndEdit();
                                            // index grows by one per copy, so InsertAt places each
                                            // row after the previous one and the table keeps the
                                            // grid's visible order.
                                            dataTable_Tmp.Rows.InsertAt(dr, index);
                                            index += 1;
                                        }
                                    }

                                }
                            }
                            else
                            {
                                if (frmChoose.GetEmployee == true)
                                {
                                    // Only a focused row with a non-negative handle is copied.
                                    // Otherwise result stays empty and the "select at least one
                                    // employee" message is shown.
                                    if (this.grid.ViewGrid.FocusedRowHandle >= 0)                                        
                                    {
                                        result = this.grid.ViewGrid.GetFocusedRowCellValue("Code").ToString().Trim();
                                        dr = dataTable_Tmp.NewRow();
                                        dr["Record_"] = this.grid.ViewGrid.GetFocusedRowCellValue("Record_");
                                        dr["Code"] = result;
                                        dr["Name"] = this.grid.ViewGrid.GetFocusedRowCellValue("Name").ToString().Trim();
                                        dr["Department1_Code"] = this.grid.ViewGrid.GetFocusedRowCellValue("Department1_Code").ToString().Trim();
                                        dr["Department1_Name"] = this.grid.ViewGrid.GetFocusedRowCellValue("Department1_Name").ToString().Trim();
                                        dr["Is_Selected"] = this.grid.ViewGrid.GetFocusedRowCellValue("Is_Selected");
                                        dr["Current_Date"] = Convert.ToDateTime(this.grid.ViewGrid.GetFocusedRowCellValue("Current_Date") != null && this.grid.ViewGrid.GetFocusedRowCellValue("Current_Date") != DBNull.Value ? this.grid.ViewGrid.GetFocusedRowCellValue("Current_Date") : DateTime.Today);
                                        dr["FileName_PDF"] = this.grid.ViewGrid.GetFocusedRowCellValue("FileName_PDF").ToString().Trim();
                                        dr.EndEdit();
                                        dataTable_Tmp.Rows.Add(dr);
                                    }

                                }
                                else
                                {
                                    // Without GetList_Em or GetEmployee, every ticked row is
                                    // copied whatever its Is_Active value.
                                    for (int i = 0; i < this.grid.ViewGrid.RowCount; i++)
                                    {
                                        if (Convert.ToBoolean(this.grid.ViewGrid.GetRowCellValue(i, "Is_Selected")))
                                        {
                                            DataRow dataRow_Current = this.grid.ViewGrid.GetDataRow(i);
                                            result = StringUtils.InsertSeparate(result, ";", dataRow_Current["Code"].ToString().Trim());
                                            dr = dataTable_Tmp.NewRow();
                                            dr["Record_"] = dataRow_Current["Record_"];
                                            dr["Code"] = dataRow_Current["Code"];
                                            dr["Name"] = dataRow_Current["Name"];
                                            dr["Department1_Code"] = dataRow_Current["Department1_Code"];
                                            dr["Department1_Name"] = dataRow_Current["Department1_Name"];
                                            dr["Is_Selected"] = dataRow_Current["Is_Selected"];
                                            dr["Current_Date"] = Convert.ToDateTime(dataRow_Current["Current_Date"] != null && dataRow_Current["Current_Date"] != DBNull.Value ? dataRow_Current["Current_Date"] : DateTime.Today);
                                            dr["FileName_PDF"] = dataRow_Current["FileName_PDF"];
                                            dr.EndEdit();
                                            dataTable_Tmp.Rows.InsertAt(dr, index);
                                            index += 1;
                                        }

                                    }
                                }
                            }

                            // Codes are trimmed as they are added, so an empty result means no row
                            // qualified. The monthly print form then opens as a non-modal MDI
                            // child of the main window.
                            if (result.Trim().Length > 0)
                            {
                                new FrmPr_Employee_Salary_New_Print(this.GARRERIAMain, this.dayStart, this.dayEnd,
                                    this.timeKeepingType, result, "", dataTable_Tmp, frmChoose.GetTypePrint) { MdiParent = GARRERIAMainForm.ApplicationMainWindow }.Show();
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage("Hãy chọn ít nhất 1 nhân viên!");
                            }
                        }
                        else
                        {
                            if (frmChoose.GetList_Em == true)
                            {
                                // The yearly list print uses employeeFilter rather than the grid
                                // ticks. An empty filter opens nothing and shows no message.
                                if (this.employeeFilter.Length > 0)
                                {
                                    DialogResult dialogResult = new FrmPr_Employee_Salary_Year_Print(this.GARRERIAMain, this.dayStart, this.dayEnd,
                                        this.employeeFilter, "", "", "").ShowDialog();
                                }
                            }
                            else
                            {
                                if (frmChoose.GetEmployee == true)
                                {
                                    // Record_, Code and Name are read before the focus check. The
                                    // yearly print for one employee opens only when the handle is
                                    // non-negative and Record_ is not empty.
                                    string Record_ = this.grid.ViewGrid.GetFocusedRowCellValue("Record_").ToString().Trim();
                                    string Code = this.grid.ViewGrid.GetFocusedRowCellValue("Code").ToString().Trim();
                                    string Name = this.grid.ViewGrid.GetFocusedRowCellValue("Name").ToString().Trim();
                                    if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                                    {
                                        if (Record_.Length > 0)
                                        {
                                            DialogResult dialogResult = new FrmPr_Employee_Salary_Year_Print(this.GARRERIAMain, this.dayStart, this.dayEnd,
                                                "", Record_, Code, Name).ShowDialog();
                                        }
                                    }

                                }
                                else
                                {
                                    // With neither list nor single employee chosen, the yearly
                                    // print form receives empty filter and employee arguments.
                                    DialogResult dialogResult = new FrmPr_Employee_Salary_Year_Print(this.GARRERIAMain, this.dayStart, this.dayEnd,
                                        "", "", "", "").ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The menu item is updated only while the focused column is Is_Selected. Focus on any
        /// other column leaves its visibility unchanged.
        /// </summary>
        private void UpdatePrintMenuVisibility(object sender, EventArgs e)
        {
            if (this.grid.ViewGrid.FocusedColumn.FieldName.Equals("Is_Selected"))
            {
                // Convert.ToBoolean on an int is true for any nonzero value, so the item is
                // visible only when the focused row handle is exactly 0. For example, handle 3
                // gives true, negated to false, and the item is hidden.
                columnValueMenuItem.Visible = (!Convert.ToBoolean(this.grid.ViewGrid.FocusedRowHandle));
            }

        }

        private void HidePrintMenu(object sender, EventArgs e)
        {
            // Unlike UpdatePrintMenuVisibility, this applies the same handle rule whatever column
            // has focus. Handle 0 shows the item and every other handle hides it.
            columnValueMenuItem.Visible = (!Convert.ToBoolean(this.grid.ViewGrid.FocusedRowHandle));
        }
        #endregion
    }
}
