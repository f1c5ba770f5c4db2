/*
 * Builds a print data source from the monthly time-work grid and opens the time-work print form
 * for the employees the user picks. It checks that time-work calculation may run, asks for a
 * filter choice, then fills a local DataTable with one row per chosen employee. It also builds a
 * separator-joined string of employee codes and, in some branches, IDs. A system variable picks
 * between two sets of branches, and each set has three scopes: the rows ticked in FlagSelected,
 * the focused grid row, or every non-deleted row. Everything reads from
 * timeWorkBusiness.DataTable, the grid's focused row and the form's startDate, endDate and
 * timeWorkTypeId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraSplashScreen;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareUI;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.PR;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {
        #region Events

        #region Menu Events

        /// <summary>
        /// Menu handler, so it takes no input beyond the form's state. Each path ends in at most
        /// one modal print dialog, and nothing is printed when the check fails, the table is empty,
        /// the filter dialog is cancelled or month mode is not chosen.
        /// </summary>
        private void PrintTimeWorkReport(object sender, EventArgs e)
        {
            try
            {
                string ERROR = string.Empty;
                // The check fills ERROR through the ref parameter. When it returns false, that
                // text is shown and the handler returns before any dialog opens.
                if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(this.GARRERIAMain, ref ERROR))
                {
                    GARRERIAMessageBox.ShowErrorMessage(ERROR);
                    return;
                }

                // With no rows loaded there is nothing to print, so the filter dialog is not shown
                // at all.
                if (this.timeWorkBusiness.DataTable.Rows.Count > 0)
                {
                    FrmChoose_Condition_Filter frmChoose_Condition_Filter = new FrmChoose_Condition_Filter(this.GARRERIAMain);
                    if (frmChoose_Condition_Filter.ShowDialog() == DialogResult.OK)
                    {
                        // Schema shared by every branch. The print form gets these columns, one
                        // row per employee, along with the code list.
                        DataTable dtSource = new DataTable("dtTemp");
                        DataColumn column;

                        // Only the ID column has no default, so every branch sets it explicitly
                        // from the source row or the focused grid row.
                        column = new DataColumn("HrEmployee_ID", typeof(string));
                        dtSource.Columns.Add(column);

                        column = new DataColumn("HrEmployeeCode", typeof(string));
                        column.DefaultValue = string.Empty;
                        dtSource.Columns.Add(column);

                        column = new DataColumn("HrEmployeeName", typeof(string));
                        column.DefaultValue = string.Empty;
                        dtSource.Columns.Add(column);

                        column = new DataColumn("HrDepartmentName", typeof(string));
                        column.DefaultValue = string.Empty;
                        dtSource.Columns.Add(column);

                        column = new DataColumn("HrPositionName", typeof(string));
                        column.DefaultValue = string.Empty;
                        dtSource.Columns.Add(column);

                        column = new DataColumn("Print_IsPersonal", typeof(bool));
                        column.DefaultValue = 0;
                        dtSource.Columns.Add(column);

                        // Every branch overwrites Print_Date, either with the focused grid row's
                        // date or the source row's date, falling back to today.
                        column = new DataColumn("Print_Date", typeof(DateTime));
                        column.DefaultValue = DateTime.Today;
                        dtSource.Columns.Add(column);

                        column = new DataColumn("Print_User", typeof(string));
                        column.DefaultValue = string.Empty;
                        dtSource.Columns.Add(column);

                        // Built only by the two all-rows branches and the non-full-view selected
                        // branch. The full-view selected branch builds v_EmpCode instead.
                        string employeeList = string.Empty;
                        DataRow dr = null;

                        // Only month mode is handled. Any other filter result falls through and
                        // nothing happens.
                        if (frmChoose_Condition_Filter.GetMonth)
                        {
                            bool CheckChoose_FullView_Emp;
                            try
                            {
                                // The system variable decides which set of branches runs. If it is
                                // missing or not convertible to a boolean, the catch treats it as
                                // false.
                                CheckChoose_FullView_Emp = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(BasicConstant.Hr_Time_Work_V4_FullListEmployee));
                            }
                            catch
                            {
                                CheckChoose_FullView_Emp = false;
                            }

                            // The full-view branches deduplicate the print rows by employee ID.
                            // The other branches use a consecutive-code check or no check at all.
                            if (CheckChoose_FullView_Emp)
                            {
                                // Selected mode: only rows whose FlagSelected column is true are
                                // printed.
                                if (frmChoose_Condition_Filter.GetList_Em)
                                {
                                    string v_EmpCode = string.Empty, v_EmpID = string.Empty;
                                    DataRow drGetEmp;
                                    foreach (DataRow rowView in this.timeWorkBusiness.DataTable.Rows)
                                    {
                                        drGetEmp = rowView;
                                        // Convert.ToBoolean on FlagSelected requires the column to
                                        // hold a boolean-convertible value on every non-deleted
                                        // row.
                                        if (drGetEmp.RowState != DataRowState.Deleted && Convert.ToBoolean(drGetEmp["FlagSelected"]))
                                        {
                                            // Linear scan of rows added so far, keyed on the
                                            // trimmed ID as a string. An employee who appears on
                                            // several grid rows is added, and listed, only once.
                                            if (!dtSource.AsEnumerable().Any(rowm => rowm.Field<string>("HrEmployee_ID") == drGetEmp["HrEmployee_ID"].ToString().Trim()))
                                            {
                                                dr = dtSource.NewRow();
                                                dr["HrEmployee_ID"] = drGetEmp["HrEmployee_ID"];
                                                dr["HrEmployeeCode"] = drGetEmp["HrEmployeeCode"].ToString().Trim();
                                                dr["HrEmployeeName"] = drGetEmp["HrEmployeeName"];
                                                dr["HrDepartmentName"] = drGetEmp["HrDepartmentName"];
                                                dr["HrPositionName"] = drGetEmp["HrPositionName"];
                                                dr["Print_IsPersonal"] = false;
                                                // The date comes from the grid's focused row, not
                                                // from drGetEmp. Every selected employee therefore
                                                // gets the same Print_Date, or today when that cell
                                                // is null or DBNull.
                                                dr["Print_Date"] = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("Print_Date") != null && grid.ViewGrid.GetFocusedRowCellValue("Print_Date") != DBNull.Value ? grid.ViewGrid.GetFocusedRowCellValue("Print_Date") : DateTime.Today);
                                                dr["Print_User"] = -1;
                                                dr.EndEdit();
                                                dtSource.Rows.Add(dr);

                                                // Codes and IDs are appended only when a new print
                                                // row is added, so both strings stay aligned with
                                                // dtSource and free of duplicate IDs.
                                                v_EmpCode = v_EmpCode + drGetEmp["HrEmployeeCode"].ToString().Trim() + GARRERIASetting.StringSplitChar;
                                                v_EmpID = v_EmpID + drGetEmp["HrEmployee_ID"].ToString().Trim() + GARRERIASetting.StringSplitChar;
                                            }
                                        }
                                    }
                                    // If nothing was selected, the strings stay empty and no print
                                    // dialog opens.
                                    if (v_EmpCode.Trim().Length > 0)
                                    {
                                        // Each entry was followed by a separator, so dropping the
                                        // last character removes the trailing one. For codes E1
                                        // and E2 the string E1, sep, E2, sep becomes E1, sep, E2.
                                        v_EmpCode = v_EmpCode.Remove(v_EmpCode.Length - 1);
                                        v_EmpID = v_EmpID.Remove(v_EmpID.Length - 1);
                                        // Opens modally with the date range, time-work type, code
                                        // list, ID list and the prepared table.
                                        DialogResult resultPrint = new FrmHr_Time_Work_V4_Print(this.GARRERIAMain, this.endDate, this.startDate, this.timeWorkTypeId, v_EmpCode, v_EmpID, dtSource).ShowDialog();
                                    }
                                }
                                else if (frmChoose_Condition_Filter.GetEmployee)
                                {
                                    // Focused-row mode reads the code from the grid view before
                                    // checking whether a data row is focused.
                                    string empCode =((grid.ViewGrid.GetFocusedRowCellValue("HrEmployeeCode"))).ToString().Trim();

                                    // A negative row handle means no data row is focused, so no
                                    // row is built.
                                    if (grid.ViewGrid.FocusedRowHandle >= 0)
                                    {
                                        if (empCode.Length > 0)
                                        {
                                            if (!dtSource.AsEnumerable().Any(rowm => rowm.Field<string>("HrEmployeeCode") == empCode))
                                            {
                                                dr = dtSource.NewRow();
                                                dr["HrEmployee_ID"] = grid.ViewGrid.GetFocusedRowCellValue("HrEmployee_ID");
                                                dr["HrEmployeeCode"] = empCode.ToString().Trim();
                                                dr["HrEmployeeName"] = (grid.ViewGrid.GetFocusedRowCellValue("HrEmployeeName")).ToString().Trim();
                                                dr["HrDepartmentName"] = (grid.ViewGrid.GetFocusedRowCellValue("HrDepartmentName")).ToString().Trim();
                                                dr["HrPositionName"] = (grid.ViewGrid.GetFocusedRowCellValue("HrPositionName")).ToString().Trim();
                                                dr["Print_IsPersonal"] = false;
                                                dr["Print_Date"] = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("Print_Date") != null && grid.ViewGrid.GetFocusedRowCellValue("Print_Date") != DBNull.Value ? grid.ViewGrid.GetFocusedRowCellValue("Print_Date") : DateTime.Today);
                                                dr["Print_User"] = -1;
                                                dr.EndEdit();
                                                dtSource.Rows.Add(dr);
                                            }
                                            // Only the single code is passed. The ID argument is
                                            // an empty string, and the ID travels in dtSource
                                            // instead.
                                            DialogResult resultPrint = new FrmHr_Time_Work_V4_Print(this.GARRERIAMain, this.endDate, this.startDate, this.timeWorkTypeId, empCode, string.Empty, dtSource).ShowDialog();
                                        }
                                    }
                                }
                                else
                                {
                                    // All-rows mode walks every non-deleted row, ignoring
                                    // FlagSelected.
                                    foreach (DataRow rowView in this.timeWorkBusiness.DataTable.Rows)
                                    {
                                        DataRow drGetEmp = rowView;
                                        if (drGetEmp.RowState != DataRowState.Deleted)
                                        {
                                            if (!dtSource.AsEnumerable().Any(rowm => rowm.Field<string>("HrEmployee_ID") == drGetEmp["HrEmployee_ID"].ToString().Trim()))
                                            {
                                                dr = dtSource.NewRow();
                                                dr["HrEmployee_ID"] = drGetEmp["HrEmployee_ID"];
                                                dr["HrEmployeeCode"] = drGetEmp["HrEmployeeCode"];
                                                dr["HrEmployeeName"] = drGetEmp["HrEmployeeName"];
                                                dr["HrDepartmentName"] = drGetEmp["HrDepartmentName"];
                                                dr["HrPositionName"] = drGetEmp["HrPositionName"];
                                                dr["Print_IsPersonal"] = false;
                                                // Unlike the selected and focused branches, each row
                                                // keeps its own Print_Date, and today is used only
                                                // when that cell is null or DBNull.
                                                dr["Print_Date"] = Convert.ToDateTime(drGetEmp["Print_Date"] != null && drGetEmp["Print_Date"] != DBNull.Value ? drGetEmp["Print_Date"] : DateTime.Today);
                                                dr["Print_User"] = -1;
                                                dr.EndEdit();
                                                dtSource.Rows.Add(dr);
                                                // The separator is prepended, so the list starts
                                                // with it, for example sep, E1, sep, E2. No trailing
                                                // character is removed before it is passed on.
                                                employeeList = employeeList + GARRERIASetting.StringSplitChar + drGetEmp["HrEmployeeCode"].ToString().Trim();
                                            }
                                        }
                                    }
                                    // The dialog opens even when every row was deleted. In that
                                    // case dtSource is empty and employeeList is an empty string.
                                    DialogResult resultPrint = new FrmHr_Time_Work_V4_Print(this.GARRERIAMain, this.endDate, this.startDate, this.timeWorkTypeId, employeeList, string.Empty, dtSource).ShowDialog();
                                }
                            }
                            else
                            {
                                if (frmChoose_Condition_Filter.GetList_Em)
                                {
                                    string v_EmpID = string.Empty, v_LastCode = string.Empty;
                                    // Reset so that this branch's list starts empty and ends with
                                    // a separator that is stripped later.
                                    employeeList = string.Empty;
                                    foreach (DataRow rowView in this.timeWorkBusiness.DataTable.Rows)
                                    {
                                        DataRow drGetEmp = rowView;
                                        if (drGetEmp.RowState != DataRowState.Deleted && Convert.ToBoolean(drGetEmp["FlagSelected"]))
                                        {
                                            // Codes and IDs are appended for every selected row,
                                            // before the duplicate check. Repeated rows for one
                                            // employee therefore appear repeatedly in both
                                            // strings.
                                            employeeList = employeeList + drGetEmp["HrEmployeeCode"].ToString().Trim() + GARRERIASetting.StringSplitChar;
                                            v_EmpID = v_EmpID + drGetEmp["HrEmployee_ID"].ToString().Trim() + GARRERIASetting.StringSplitChar;

                                            // Compares only with the immediately preceding
                                            // selected row. For selected codes A, A, B, dtSource
                                            // gets A and B, while employeeList holds A, A, B. A
                                            // later A after B would get a second print row.
                                            if (v_LastCode != drGetEmp["HrEmployeeCode"].ToString().Trim())
                                            {
                                                // Deleted rows are already excluded by the
                                                // selection check above.
                                                if (drGetEmp.RowState != DataRowState.Deleted)
                                                {
                                                    dr = dtSource.NewRow();
                                                    dr["HrEmployee_ID"] = drGetEmp["HrEmployee_ID"];
                                                    dr["HrEmployeeCode"] = drGetEmp["HrEmployeeCode"].ToString().Trim();
                                                    dr["HrEmployeeName"] = drGetEmp["HrEmployeeName"];
                                                    dr["HrDepartmentName"] = drGetEmp["HrDepartmentName"];
                                                    dr["HrPositionName"] = drGetEmp["HrPositionName"];
                                                    dr["Print_IsPersonal"] = false;
                                                    dr["Print_Date"] = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("Print_Date") != null && grid.ViewGrid.GetFocusedRowCellValue("Print_Date") != DBNull.Value ? grid.ViewGrid.GetFocusedRowCellValue("Print_Date") : DateTime.Today);
                                                    dr["Print_User"] = -1;
                                                    dr.EndEdit();
                                                    dtSource.Rows.Add(dr);
                                                }
                                            }
                                            // Updated after every selected row, so the comparison
                                            // always uses the last selected code, not the last
                                            // added one.
                                            v_LastCode = drGetEmp["HrEmployeeCode"].ToString().Trim();
                                        }
                                    }
                                    // The check is on employeeList. If no row was selected, no
                                    // dialog opens and the Remove calls below never run on empty
                                    // strings.
                                    if (employeeList.Trim().Length > 0)
                                    {
                                        // Strips the trailing separator from both strings, which
                                        // grow in step, one entry per selected row.
                                        employeeList = employeeList.Remove(employeeList.Length - 1);
                                        v_EmpID = v_EmpID.Remove(v_EmpID.Length - 1);
                                        DialogResult resultPrint = new FrmHr_Time_Work_V4_Print(this.GARRERIAMain, this.endDate, this.startDate, this.timeWorkTypeId, employeeList, v_EmpID, dtSource).ShowDialog();
                                    }
                                }
                                else if (frmChoose_Condition_Filter.GetEmployee)
                                {
                                    string itemCode =((grid.ViewGrid.GetFocusedRowCellValue("HrEmployeeCode"))).ToString().Trim();

                                    // Same focus guard as the full-view focused branch. The code
                                    // is read first and the row handle is tested second.
                                    if (grid.ViewGrid.FocusedRowHandle >= 0)
                                    {
                                        if (itemCode.Length > 0)
                                        {
                                            // Starts from an empty table, so the single focused
                                            // employee is added without a duplicate check.
                                            dr = dtSource.NewRow();
                                            dr["HrEmployee_ID"] = grid.ViewGrid.GetFocusedRowCellValue("HrEmployee_ID");
                                            dr["HrEmployeeCode"] = itemCode;
                                            dr["HrEmployeeName"] = ((grid.ViewGrid.GetFocusedRowCellValue("HrEmployeeName"))).ToString().Trim();
                                            dr["HrDepartmentName"] = ((grid.ViewGrid.GetFocusedRowCellValue("HrDepartmentName"))).ToString().Trim();
                                            dr["HrPositionName"] = ((grid.ViewGrid.GetFocusedRowCellValue("HrPositionName"))).ToString().Trim();
                                            dr["Print_IsPersonal"] = false;
                                            dr["Print_Date"] = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("Print_Date") != null && grid.ViewGrid.GetFocusedRowCellValue("Print_Date") != DBNull.Value ? grid.ViewGrid.GetFocusedRowCellValue("Print_Date") : DateTime.Today);
                                            dr["Print_User"] = -1;
                                            dr.EndEdit();
                                            dtSource.Rows.Add(dr);
                                            // Passes the code alone, with an empty ID string,
                                            // matching the full-view focused branch.
                                            DialogResult resultPrint = new FrmHr_Time_Work_V4_Print(this.GARRERIAMain, this.endDate, this.startDate, this.timeWorkTypeId, itemCode, string.Empty, dtSource).ShowDialog();
                                        }
                                    }
                                }
                                else
                                {
                                    // In cả phòng ban
                                    foreach (DataRow rowView in this.timeWorkBusiness.DataTable.Rows)
                                    {
                                        // Here no duplicate check is made, so an employee with
                                        // several non-deleted grid rows gets that many print rows
                                        // and that many entries in employeeList.
                                        DataRow drGetEmp  = rowView;
                                        if (drGetEmp.RowState != DataRowState.Deleted)
                                        {
                                            // Like the other all-rows branch, the separator is
                                            // prepended, so the string begins with it and is
                                            // passed on without trimming.
                                            employeeList = employeeList + GARRERIASetting.StringSplitChar + drGetEmp["HrEmployeeCode"].ToString().Trim();

                                            dr = dtSource.NewRow();
                                            dr["HrEmployee_ID"] = drGetEmp["HrEmployee_ID"];
                                            dr["HrEmployeeCode"] = drGetEmp["HrEmployeeCode"];
                                            dr["HrEmployeeName"] = drGetEmp["HrEmployeeName"];
                                            dr["HrDepartmentName"] = drGetEmp["HrDepartmentName"];
                                            dr["HrPositionName"] = drGetEmp["HrPositionName"];
                                            dr["Print_IsPersonal"] = false;
                                            // Each print row takes the source row's own
                                            // Print_Date, and today is used when it is null or
                                            // DBNull.
                                            dr["Print_Date"] = Convert.ToDateTime(drGetEmp["Print_Date"] != null && drGetEmp["Print_Date"] != DBNull.Value ? drGetEmp["Print_Date"] : DateTime.Today);
                                            dr["Print_User"] = -1;
                                            dr.EndEdit();
                                            dtSource.Rows.Add(dr);
                                        }
                                    }
                                    // Opens even when dtSource is empty, with an empty ID string
                                    // as in the full-view all-rows branch.
                                    DialogResult resultPrint = new FrmHr_Time_Work_V4_Print(this.GARRERIAMain, this.endDate, this.startDate, this.timeWorkTypeId, employeeList, string.Empty, dtSource).ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the check, the dialogs, a column lookup or a conversion is
                // passed to the application's exception manager instead of escaping the menu
                // handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #endregion
    }
}
