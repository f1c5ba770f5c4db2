/*
 * Checks that an employee's leave balance covers a leave transaction row and throws when it does
 * not. The check runs only for rows whose status is CHECK, CHECKED, ACCEPT or APPROVED, or DRAFT
 * on a newly added row, and whose LEAVE_CODE is in Group_MonthlyLeave. The entitlement total and
 * its date window come from one of two sources, chosen by the IS_SOCIAL_INSURANCE system variable.
 * Then HR_PERIOD is summed for quantities this employee already has registered in that window
 * under other transactions. What is left after subtracting the advance, those quantities and this
 * row's TOTAL_QUANTITY_SOURCES must not go below zero, or exception E30045 is raised with the
 * row's details.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using DevExpress.Xpo;
using GARRERIA.Base.Utilities;
using DevExpress.Data.Filtering;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using HtmlAgilityPack;
using System.Net.Http;
using GARRERIA.HRMBusiness.JobOfferManagement;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        public void CheckSabbatical(DataRow row, DateTime time_start, DateTime end_year, int i)
        {
            decimal calc_total = 0, calc_remainder = 0;
            bool status = false;
            // DRAFT counts only for rows added in this batch; an existing DRAFT row is not checked
            // at all.
            if (row.RowState == DataRowState.Added)
            { if (row[FN.TRAN_STATUS].ToString() == Job_Tran_Status.DRAFT) { status = true; } }
            if (status || (row[FN.TRAN_STATUS].ToString() == Job_Tran_Status.CHECK) || (row[FN.TRAN_STATUS].ToString() == Job_Tran_Status.CHECKED) || (row[FN.TRAN_STATUS].ToString() == Job_Tran_Status.ACCEPT) || (row[FN.TRAN_STATUS].ToString() == Job_Tran_Status.APPROVED))
            {
                if (row[FN.LEAVE_CODE].ToString().InList(Group_MonthlyLeave))
                {
                    calc_total.Clear();
                    DateTime calc_start_year = DateTime.Today, calc_end_year = DateTime.Today;
                    DataTable table_Temp = new DataTable();
                    decimal advence = Dm_Hr_Leave_Reason.GetReason_Advence(this.DataSet.Tables[FN.Dm_Hr_Leave_Reason], row[FN.LEAVE_CODE].ToString().Trim());
                    bool found = false;
                    if (Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("IS_SOCIAL_INSURANCE")))
                    {
                        string Temp = string.Empty; DataSet Tempda = new DataSet();
                        // A work start date in the future is clamped to today before being passed
                        // to the service.
                        DateTime dt_start = Convert.ToDateTime(row[FN.WORK_START]);
                        DateTime start = dt_start > DateTime.Today ? DateTime.Today : dt_start;
                        if (!Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService(
                                   this.GARRERIAMain, start, null, Tempda, ref Temp, row[FN.EMPLOYEE_ID].ToString(), 1, true, ""
                                   ))
                        {
                            // A failed service call raises an error only when it returns a
                            // message; with an empty message the code falls through to reading
                            // whatever Tempda holds.
                            if (Temp != string.Empty)
                            {
                                int rows = DataTable.Rows.IndexOf(row);
                                throw new GARRERIAException(null, Temp, rows);
                            }
                        }
                        if (Tempda != null)
                        {
                            if (Tempda.Tables[FN.Hr_Timesheet_Year_Sabbatical] != null)
                            {
                                // The entitlement counts as found only when exactly one row comes
                                // back. Zero or several rows leave calc_total at its starting
                                // value, and advence has Clear called on it.
                                if (Tempda.Tables[FN.Hr_Timesheet_Year_Sabbatical].Rows.Count == 1)
                                {
                                    table_Temp = Tempda.Tables[FN.Hr_Timesheet_Year_Sabbatical];
                                    calc_total = Convert.ToDecimal(Tempda.Tables[FN.Hr_Timesheet_Year_Sabbatical].Rows[0][FN.QUANTITY]);
                                    calc_start_year = Convert.ToDateTime(Tempda.Tables[FN.Hr_Timesheet_Year_Sabbatical].Rows[0][FN.START_DATE]);
                                    calc_end_year = Convert.ToDateTime(Tempda.Tables[FN.Hr_Timesheet_Year_Sabbatical].Rows[0][FN.END_DATE]);
                                    found = true;
                                }
                            }
                        }
                        if (!found) advence.Clear();
                    }
                    else
                    {
                        table_Temp = Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical(end_year.Date, this.GARRERIAMain,
                        "EMPLOYEE_ID='" + row[FN.EMPLOYEE_ID].ToString().Replace("'", "''") + "'");
                        // The window runs from January 1 of time_start's year to January 31 of the
                        // next year, plus three days. For year Y that means from January 1 of Y up
                        // to February 3 of Y+1.
                        calc_start_year = new DateTime(time_start.Year, 1, 1); calc_end_year = new DateTime(time_start.Year + 1, 1, 31);
                        calc_end_year = calc_end_year.AddDays(3);

                        if (table_Temp != null)
                        {
                            if (table_Temp.Rows.Count == 1)
                            {
                                calc_total = Convert.ToDecimal(table_Temp.Rows[0][FN.QUANTITY]);
                                found = true;
                            }
                        }
                        if (!found) advence.Clear();
                    }

                    //tính toán số ngày phép được tạm tính trước đó còn lại bao nhiêu fai trừ đi cung ngày phép đang + vào
                    calc_remainder.Clear();

                    // Existing registrations are counted only in CHECK and CHECKED status, plus
                    // DRAFT when the current row is a new draft. ACCEPT and APPROVED rows are not
                    // included in this sum.
                    string ts_sts = Job_Tran_Status.CHECK + "','" + Job_Tran_Status.CHECKED;
                    if (status)
                    {
                        // The status codes are separated by literal quote-comma-quote pieces
                        // before joining, matching the hand-built separator in ts_sts above.
                        string[] ts_sts_1 = new string[5];
                        ts_sts_1[0] = Job_Tran_Status.DRAFT;
                        ts_sts_1[1] = "','";

                        ts_sts_1[2] = Job_Tran_Status.CHECK;
                        ts_sts_1[3] = "','";

                        ts_sts_1[4] = Job_Tran_Status.CHECKED;
                        ts_sts = ts_sts_1.JoinList();
                    }
                    string[] str_passe = {
                    "select SUM(QUANTITY) from HR_PERIOD where LEAVE_CODE IN (",
                    GARRERIA.Base.Utilities.Functions.PopulateString(Group_MonthlyLeave),
                    ") and rtrim(ltrim(STATUS)) IN (",
                    GARRERIA.Base.Utilities.Functions.PopulateString(ts_sts),
                    ") and EMPLOYEE_ID=@EMPLOYEE_ID and ATDATE between ",
                    GARRERIA.Base.Utilities.Functions.ParseDate(calc_start_year),
                    " and ",
                    GARRERIA.Base.Utilities.Functions.ParseDate(calc_end_year),
                    " and TRAN_ID<>@TRAN_ID"
                };
                    DbCommand command = this.DbMain.GetSqlStringCommand(str_passe.JoinList());
                    this.DbMain.AddInParameter(command, "@EMPLOYEE_ID", DbType.String, row[FN.EMPLOYEE_ID].ToString());
                    this.DbMain.AddInParameter(command, "@TRAN_ID", DbType.String, row[FN.TRAN_ID].ToString());
                    object total_Offset = this.DbMain.ExecuteScalar(command);

                    // SUM over no matching rows yields NULL, which is read here as zero.
                    calc_remainder = total_Offset == null || total_Offset == DBNull.Value ? Decimal.Zero : Convert.ToDecimal(total_Offset);
                    //tong so ngay phep duoc tinh -trừ đi số ngày phép đã tạm tính từ trước sau  đó trừ tiếp số ngày xin làm thêm + vào.
                    decimal calc_again = ((calc_total - advence) - calc_remainder) - Convert.ToDecimal(row[FN.TOTAL_QUANTITY_SOURCES]);
                    if ((calc_again < 0))
                    {
                        string error = "E30045";
                        string Table_Name = base.TableName;
                        string Column_Name = FN.FROM_DATE;
                        int Row_Index = i;
                        // The message gets the shortfall as a positive two-decimal figure, "1.00"
                        // in the example above, together with the work start date.
                        string[] Value_Replace = { (-calc_again).ToString("n2"), Convert.ToDateTime(row[FN.WORK_START]).ToString("dd/MM/yyyy") };
                        // The error is tied to FROM_DATE and to the caller's index i. The service
                        // failure above instead uses the row's position in DataTable.
                        GARRERIAException exception = new GARRERIAException(null, error, Table_Name, Column_Name, Row_Index, Value_Replace);
                        string[] detail = new string[5];
                        detail[0] = row[FN.EMPLOYEE_NAME].ToString();
                        detail[1] = " (";
                        detail[2] = row[FN.EMPLOYEE_ID].ToString();
                        detail[3] = ") ";
                        detail[4] = Convert.ToDateTime(row[FN.FROM_DATE]).ToString("dd/MM/yyyy");
                        // ROW_DETAIL is built as the employee name, the employee id in
                        // parentheses, then the FROM_DATE, so the failing row can be identified in
                        // the message.
                        exception.Data["ROW_DETAIL"] = detail.JoinList();
                        throw exception;
                    }
                }
            }
        }
    }
}
