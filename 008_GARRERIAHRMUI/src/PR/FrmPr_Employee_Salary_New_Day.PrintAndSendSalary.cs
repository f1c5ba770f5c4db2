/*
 * Prints salary reports and sends salary slips for the daily salary form. PrintSalaryClick checks
 * the print permission and asks the user for a filter through FrmChoose_Condition_Filter. For a
 * monthly report it builds an in-memory DataTable of the chosen employees and opens the monthly
 * print form as an MDI child; otherwise it opens the yearly print form as a modal dialog with
 * keyword or employee filters. Both paths read the form's shared salaryBusiness table, grid focus,
 * date range and department. SendSalaryDayClick passes the form's ToDate and department to a
 * business-layer send call and reports the outcome from its return code and error text.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMReport;
using GARRERIA.HRMReport.AE.ContractEmployee;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Day : FrmDataEditList
    {
        /// <summary>
        /// The filter dialog's GetMonth flag picks a month or year report. Its GetList_Em and
        /// GetEmployee flags, tested in that order, pick checked employees, the focused employee
        /// or, when neither is set, everyone.
        /// </summary>
        private void PrintSalaryClick(object Sender, EventArgs Event)
        {
            // Only GARRERIAException is caught here, so any other exception raised while building
            // rows or opening forms leaves the handler.
            try
            {
                try
                {
                    // A GARRERIAException from the check is shown, and the handler returns before
                    // any dialog or data work. Other GARRERIAExceptions thrown later are caught by
                    // the outer handler.
                    this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, "");


                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    return;
                }

                // With an empty salary table the handler does nothing and shows no message, not
                // even the filter dialog.
                if (this.salaryBusiness.DataTable.Rows.Count > 0)
                {

                    FrmChoose_Condition_Filter m_Frm = new FrmChoose_Condition_Filter(this.GARRERIAMain);
                    // Cancelling the filter dialog ends the handler with no further work.
                    if (m_Frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Data_Print is the row set handed to the monthly print form, one row per
                        // employee. Its defaults (today's dates, MoneyWork type, LEVEL_02 sign
                        // level, empty strings) are the starting values of each NewRow before a
                        // branch below writes its own values.
                        DataTable Data_Print = new DataTable("Data");
                        DataColumn dtColumn = new DataColumn("arr", System.Type.GetType("System.Boolean"));
                        Data_Print.Columns.Add(dtColumn);
                        dtColumn = new DataColumn("Employee_ID", System.Type.GetType("System.String")); dtColumn.DefaultValue = string.Empty;
                        Data_Print.Columns.Add(dtColumn);
                        dtColumn = new DataColumn("Name_Person", System.Type.GetType("System.String")); dtColumn.DefaultValue = string.Empty;
                        Data_Print.Columns.Add(dtColumn);
                        dtColumn = new DataColumn("Employee_Code", System.Type.GetType("System.String")); dtColumn.DefaultValue = string.Empty;
                        Data_Print.Columns.Add(dtColumn);
                        dtColumn = new DataColumn("TimeKeeping_Code", System.Type.GetType("System.String")); dtColumn.DefaultValue = string.Empty;
                        Data_Print.Columns.Add(dtColumn);
                        dtColumn = new DataColumn("TimeKeeping_ID", System.Type.GetType("System.String")); dtColumn.DefaultValue = string.Empty;
                        Data_Print.Columns.Add(dtColumn);
                        dtColumn = new DataColumn("TimeKeepingType", System.Type.GetType("System.Int32")); dtColumn.DefaultValue = (int)PR_Timekeeping_Type.MoneyWork;
                        Data_Print.Columns.Add(dtColumn);
                        dtColumn = new DataColumn("FromDate", System.Type.GetType("System.DateTime")); dtColumn.DefaultValue = DateTime.Today;
                        Data_Print.Columns.Add(dtColumn);
                        dtColumn = new DataColumn("ToDate", System.Type.GetType("System.DateTime")); dtColumn.DefaultValue = DateTime.Today;
                        Data_Print.Columns.Add(dtColumn);
                        dtColumn = new DataColumn("Signature_ID", System.Type.GetType("System.String")); dtColumn.DefaultValue = string.Empty;
                        Data_Print.Columns.Add(dtColumn);

                        dtColumn = new DataColumn("Signature_Name", System.Type.GetType("System.String")); dtColumn.DefaultValue = string.Empty;
                        Data_Print.Columns.Add(dtColumn);

                        dtColumn = new DataColumn("Level_Employee_Sign", System.Type.GetType("System.Int32")); dtColumn.DefaultValue = (int)Level_Employee_Sign.LEVEL_02;
                        Data_Print.Columns.Add(dtColumn);




                        // sList_Em collects employee codes joined with a comma separator. If it is
                        // still empty after the branches, no employee was picked and the monthly
                        // print stops with an error.
                        string sList_Em = string.Empty;
                        DataRow newrow = null;

                        if (m_Frm.GetMonth == true)
                        {
                            if (m_Frm.GetList_Em == true)
                            {
                                // Deleted rows are skipped before any field is read, because
                                // reading a field of a deleted DataRow throws in ADO.NET. Only
                                // rows whose arr flag is true are taken.
                                foreach (DataRow er in this.salaryBusiness.DataTable.Rows)
                                {
                                    if (er.RowState != DataRowState.Deleted)
                                    {
                                        if (Convert.ToBoolean(er["arr"]) == true)
                                        {
                                            sList_Em = StringUtils.CombineStringWithType(sList_Em, ",", er["Employee_Code"].ToString().Trim());

                                            newrow = Data_Print.NewRow();
                                            newrow["TimeKeeping_ID"] = er["TimeKeeping_ID"];
                                            // A DBNull sign level falls back to LEVEL_02, the same
                                            // as the column default.
                                            newrow["Level_Employee_Sign"] = Convert.ToInt32(er["Level_Employee_Sign"] != DBNull.Value ? er["Level_Employee_Sign"] : (int)Level_Employee_Sign.LEVEL_02);
                                            newrow["Signature_Name"] = er["Signature_Name"];

                                            newrow["Employee_Code"] = er["Employee_Code"];
                                            newrow["Name_Person"] = er["Name_Person"];
                                            newrow["Employee_ID"] = er["Employee_ID"];
                                            newrow["Signature_ID"] = er["Signature_ID"];
                                            // A null or DBNull date falls back to today, so every
                                            // print row carries a date range.
                                            newrow["FromDate"] = Convert.ToDateTime(er["FromDate"] != null && er["FromDate"] != DBNull.Value ? er["FromDate"] : DateTime.Today);
                                            newrow["ToDate"] = Convert.ToDateTime(er["ToDate"] != null && er["ToDate"] != DBNull.Value ? er["ToDate"] : DateTime.Today);
                                            newrow["TimeKeeping_Code"] = er["TimeKeeping_Code"];
                                            // This branch keeps each row's own TimeKeepingType.
                                            // The focused-row and all-rows branches use
                                            // salaryBusiness.TimeKeepingType instead.
                                            newrow["TimeKeepingType"] = er["TimeKeepingType"];
                                            newrow.EndEdit();

                                            Data_Print.Rows.Add(newrow);
                                        }
                                    }
                                }
                            }

                            else if (m_Frm.GetEmployee == true)
                            {
                                // A negative handle means no data row is focused. Nothing is
                                // added, and the empty sList_Em then leads to the error message
                                // below.
                                if (grid.ViewGrid.FocusedRowHandle >= 0)
                                {
                                    // In this branch sList_Em holds a single code, which is also
                                    // stored as the row's Employee_Code.
                                    sList_Em = grid.ViewGrid.GetFocusedRowCellValue("Employee_Code").ToString().Trim();

                                    newrow = Data_Print.NewRow();
                                    newrow["TimeKeeping_ID"] = grid.ViewGrid.GetFocusedRowCellValue("TimeKeeping_ID");
                                    newrow["TimeKeepingType"] = this.salaryBusiness.TimeKeepingType;
                                    newrow["Employee_Code"] = sList_Em;
                                    newrow["Name_Person"] = grid.ViewGrid.GetFocusedRowCellValue("Name_Person").ToString().Trim();
                                    newrow["Employee_ID"] = grid.ViewGrid.GetFocusedRowCellValue("Employee_ID").ToString().Trim();
                                    newrow["Signature_ID"] = grid.ViewGrid.GetFocusedRowCellValue("Signature_ID").ToString().Trim();
                                    // Same fallback as the table branches: a missing FromDate or
                                    // ToDate cell value becomes today.
                                    newrow["FromDate"] = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("FromDate") != null && grid.ViewGrid.GetFocusedRowCellValue("FromDate") != DBNull.Value ? grid.ViewGrid.GetFocusedRowCellValue("FromDate") : DateTime.Today);
                                    newrow["ToDate"] = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("ToDate") != null && grid.ViewGrid.GetFocusedRowCellValue("ToDate") != DBNull.Value ? grid.ViewGrid.GetFocusedRowCellValue("ToDate") : DateTime.Today);
                                    newrow["TimeKeeping_Code"] = grid.ViewGrid.GetFocusedRowCellValue("TimeKeeping_Code").ToString().Trim();
                                    newrow["Signature_Name"] = grid.ViewGrid.GetFocusedRowCellValue("Signature_Name").ToString().Trim();
                                    newrow["Level_Employee_Sign"] = Convert.ToInt32(grid.ViewGrid.GetFocusedRowCellValue("Level_Employee_Sign") != null
                                                                                  && grid.ViewGrid.GetFocusedRowCellValue("Level_Employee_Sign") != DBNull.Value ? grid.ViewGrid.GetFocusedRowCellValue("Level_Employee_Sign") : (int)Level_Employee_Sign.LEVEL_02);
                                    newrow.EndEdit();
                                    Data_Print.Rows.Add(newrow);
                                }
                            }
                            else
                            {
                                // Every non-deleted row is printed, whatever its arr flag holds.
                                foreach (DataRow er in this.salaryBusiness.DataTable.Rows)
                                {
                                    if (er.RowState != DataRowState.Deleted)
                                    {
                                        sList_Em = StringUtils.CombineStringWithType(sList_Em, ",", er["Employee_Code"].ToString().Trim());
                                        newrow = Data_Print.NewRow();
                                        newrow["TimeKeeping_ID"] = er["TimeKeeping_ID"];
                                        newrow["TimeKeepingType"] = this.salaryBusiness.TimeKeepingType;
                                        newrow["Employee_Code"] = er["Employee_Code"];
                                        newrow["Name_Person"] = er["Name_Person"];
                                        newrow["Employee_ID"] = er["Employee_ID"];
                                        newrow["Signature_ID"] = er["Signature_ID"];
                                        newrow["FromDate"] = Convert.ToDateTime(er["FromDate"] != null && er["FromDate"] != DBNull.Value ? er["FromDate"] : DateTime.Today);
                                        newrow["ToDate"] = Convert.ToDateTime(er["ToDate"] != null && er["ToDate"] != DBNull.Value ? er["ToDate"] : DateTime.Today);
                                        newrow["TimeKeeping_Code"] = er["TimeKeeping_Code"];
                                        newrow["Signature_Name"] = er["Signature_Name"];
                                        newrow["Level_Employee_Sign"] = er["Level_Employee_Sign"];
                                        newrow.EndEdit();

                                        Data_Print.Rows.Add(newrow);
                                    }
                                }
                            }

                            // For example, if no row has arr set in the checked-employees case, or
                            // no row is focused, sList_Em stays empty and this test fails.
                            if (sList_Em.Trim().Length > 0)
                            {
                                // The print form receives the comma-joined code list, the whole
                                // Data_Print table and salaryBusiness itself, together with the
                                // form's dates and department.
                                FrmPr_Employee_Salary_New_Print other = new FrmPr_Employee_Salary_New_Print(this.GARRERIAMain,
                                    this.ToDate, this.FromDate, this.DepartmentCode, sList_Em, "", Data_Print, salaryBusiness);
                                // The print form is shown without blocking as an MDI child of the
                                // main window, so this handler returns while it stays open.
                                other.MdiParent = (Form)GARRERIAMainForm.ApplicationMainWindow;
                                other.Show();
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage("Bạn phải lựa chọn nhân viên để in báo cáo");
                                return;

                            }
                        }
                        else
                        {
                            // Year reports take their filters as strings rather than a table. Each
                            // case passes empty strings for the filters it does not use.
                            if (m_Frm.GetList_Em == true)
                            {
                                // When SearchKeyword is empty, no report opens and no message is
                                // shown.
                                if (this.SearchKeyword.Length > 0)
                                {
                                    DialogResult _Result_Year = new FrmPr_Employee_Salary_Year_Print(this.GARRERIAMain,
                                        this.ToDate, this.FromDate, this.SearchKeyword, "", "", "").ShowDialog();
                                }
                            }
                            else if (m_Frm.GetEmployee == true)
                            {
                                // These values are read before the focus check. Convert.ToString
                                // turns a null cell value into an empty string, so a focused row
                                // without a code reaches the info message below.
                                string sEmployeeCode = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue("Employee_Code")).Trim();
                                string sEmployeeID = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue("Employee_ID")).Trim();
                                string sEmployee_TimeKeepingCode = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue("Employee_TimeKeepingCode")).Trim();
                                // The two info messages cover a focused row with no Employee_Code
                                // and no focused data row at all.
                                if (grid.ViewGrid.FocusedRowHandle >= 0)
                                {
                                    if (sEmployeeCode.Length > 0)
                                    {
                                        DialogResult _Result_Year = new FrmPr_Employee_Salary_Year_Print(this.GARRERIAMain,
                                              this.ToDate, this.FromDate, "", sEmployeeCode, sEmployeeID, sEmployee_TimeKeepingCode).ShowDialog();
                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage("Bạn cần chọn ít nhất một nhân viên để thực hiện chức năng này");
                                        return;

                                    }
                                }
                                else
                                {
                                    GARRERIAMessageBox.ShowInfoMessage("Bạn cần chọn ít nhất một nhân viên để thực hiện chức năng này");
                                    return;

                                }
                            }
                            else
                            {
                                // With no employee filter, the yearly report gets only the date
                                // range.
                                DialogResult _Result_Year = new FrmPr_Employee_Salary_Year_Print(this.GARRERIAMain,
                                    this.ToDate, this.FromDate, "", "", "", "").ShowDialog();
                            }

                        }
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Sends salary slips for the form's ToDate and DepartmentCode, passing an empty string as
        /// the fourth argument. Unlike printing, it does not depend on the salary table or the grid
        /// selection.
        /// </summary>
        private void SendSalaryDayClick(object Sender, EventArgs Event)
        {
            try
            {
                string sErrMsg = string.Empty;


                // The code reads r and sErrMsg together. An error text with r equal to 1 shows
                // nothing; an error text with any other r shows the error; an empty text shows the
                // success message whatever r is. For example, r = 0 with an empty sErrMsg still
                // reports success.
                int r = Pr_Employee_Salary_New_Day.WeWay_SendSalaryDay(this.GARRERIAMain, this.ToDate, this.DepartmentCode, string.Empty, ref sErrMsg);
                if (sErrMsg != string.Empty)
                {
                    if (r != 1)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(sErrMsg);
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage("Đã gửi phiếu lương  tới nhân viên");
                }
            }
            catch (Exception ex)
            {
                // Any exception, not only GARRERIAException, goes to the exception manager's
                // background handler instead of a message box.
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

        }
    }


}
