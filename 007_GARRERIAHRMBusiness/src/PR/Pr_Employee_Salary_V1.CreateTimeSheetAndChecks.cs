/*
 * Holds the timesheet and check routines of the salary object: it dispatches manual calculations
 * by a function-name prefix, reads per-column import and decimal-place settings from the salary
 * config table, checks the salary lock, and rebuilds the timesheet. The timesheet rebuild runs a
 * stored procedure and then makes an in-memory pass over the rows it reloads. CreateTimeSheet
 * needs Day_Start, Day_End and TimeKeepingType to be set beforehand. The config lookups find rows
 * by the uppercased c7cf66d81fa2ed8227f4f28985b6bbcf7 value, a setting kind and the column name,
 * so both lookups read one table with different kinds. Several methods catch errors, log or show
 * them, and return a default instead of rethrowing.
 */
using GARRERIA.Base.Classes;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        /// <summary>
        /// Hàm thực hiện tính toán thủ công từng function
        /// </summary>
        /// <param name="function_name">Tên Function tính.</param>
        /// <returns>Datatable kết quả tính.</returns>
        public DataTable CalculateManual_Function(string function_name)
        {
            // An empty table is returned when the name matches neither prefix, so callers get no
            // rows rather than null.
            DataTable dt_result = new DataTable();

            // Names of ten characters or fewer fall through to the empty table, and the check
            // keeps both Substring calls below in range.
            if (function_name.Length>10)
            {
                // The first nine characters select the calculation, index 9 is skipped as a
                // separator, and the text from index 10 sets the flag. Example: "CT_CDTHMO_LD"
                // gives prefix "CT_CDTHMO" and suffix "LD", so true is passed; "CT_CDTHMO_XX"
                // passes false.
                if (function_name.Substring(0, 9) == "CT_CDTHMO")
                {
                    dt_result = CALUCLATE_CT_CDTHMO(function_name.Substring(10) == "LD");
                }
                // The two prefixes differ, so at most one of these branches runs for a given name.
                if (function_name.Substring(0, 9) == "CT_CDTVMO")
                {

                    // The flag is true only for an exact "NL" suffix; a longer suffix such as
                    // "NL2" passes false.
                    dt_result = CALUCLATE_CT_CDTVMO(function_name.Substring(10) == "NL");
                }
            }


            return dt_result;
        }

        /// <summary>
        /// Hàm thực hiện kiểm tra xem cột có được import dữ liệu hay không
        /// </summary>
        /// <param name="name_columns">Tên cột cần kiểm tra.</param>
        /// <returns>Giá trị boolean, true là có, false là không.</returns>
        public bool Check_Column_IsImport(string name_columns)
        {
            try
            {
                // Rows.Find needs the config table's primary key to be these three columns in this
                // order; if it is missing, Find throws and the catch returns false.
                DataRow row_find = mPr_Employee_Salary_Config_V1.DataTable.Rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), "IS_IMPORT", name_columns });

                if (row_find != null)
                {
                    // A DBNull column_value makes Convert.ToBoolean throw, which also ends in the
                    // catch and returns false.
                    return Convert.ToBoolean(row_find["column_value"]);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers in this class, this one shows the error to the user
                // instead of writing it to the error log.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Hàm kiểm tra xem bảng lương tháng này có đã khóa lại hay chưa
        /// </summary>
        public bool CheckLockSalaly()
        {
            // The lock is checked with the shared connection context and the same
            // c7cf66d81fa2ed8227f4f28985b6bbcf7 value that keys the config lookups.
            return Pr_Employee_Salary_Lock.CheckLockData(base.GARRERIAMain, this.c7cf66d81fa2ed8227f4f28985b6bbcf7);
        }

        /// <summary>
        /// Hàm thực hiện tính bảng lương chấm công.
        /// </summary>
        /// <param name="list_em_error">out Danh sách nhân viên lỗi.</param>
        public void CreateTimeSheet(out string list_em_error)
        {
            // An empty string on return means success; otherwise it carries the error text for the
            // caller to show.
            list_em_error = "";
            try
            {


                // The stored procedure creates the timesheet rows on the server; the loop below
                // only adjusts counters and ordering on the reloaded rows.
                string sql = "HRM_Pr_Employee_Salary_Timeshet_Create";
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                cmd.CommandType = CommandType.StoredProcedure;

                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ListOrganizationId", DbType.String, this.GARRERIAMain.UserInfo.ListOrganizationID);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ListPrOrganizationId", DbType.String, this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, Day_Start);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, Day_End);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "TimeKeepingType", DbType.String, TimeKeepingType);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "UserId", DbType.String, this.GARRERIAMain.UserInfo.UserID);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Shop_DM", DbType.String, ccd81998fac977bfa9093a775821c36d3);
                // The procedure reports failure through this output text of up to 1000 characters.
                this.GARRERIAMain.DbMain.AddOutParameter(cmd, "Message", DbType.AnsiString, 1000);
                int result_query = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                // A DBNull output turns into an empty string here, so it counts as success.
                string message = cmd.Parameters["@Message"].Value.ToString();
                if (message != string.Empty)
                {
                    // The catch below copies this whole text into list_em_error, so callers
                    // receive the "mesc_error" prefix with the message.
                    throw new Exception("mesc_error" + message);
                }
                else
                {

                    // The reload is needed so the loop sees the rows the procedure just wrote
                    // instead of stale ones.
                    this.LoadData();
                    // Rows whose employee_status differs from this default get their annual-leave
                    // days recounted below.
                    string employeeStatusDefault = Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
                    DateTime dayStart = System.DateTime.Today;
                    DateTime dayEnd = System.DateTime.Today;
                    string employeeStatus = string.Empty;
                    string em_id = string.Empty;
                    // stt numbers attending rows within each employee and em_id remembers the
                    // previous employee, which assumes LoadData returns each employee's rows
                    // together.
                    int stt = 0;
                    foreach (DataRow row_current in this.DataTable.Rows)
                    {
                        if (row_current.RowState != DataRowState.Deleted)
                        {
                            // Only rows marked for timekeeping get their day counts rebuilt; the
                            // ordering step further down runs for every non-deleted row.
                            if (Convert.ToBoolean(row_current["is_calculate_timekeeping"]))
                            {
                                dayStart = Convert.ToDateTime(row_current["day_work_start"]);
                                dayEnd = Convert.ToDateTime(row_current["day_work_end"]);
                                employeeStatus = row_current["employee_status"].ToString();

                                // Both counters are zeroed first, so a row whose dates fall
                                // outside the period ends with 0 rather than an old value.
                                // is_timekeeping_required is set on each change, and EndEdit
                                // commits it.
                                if (Convert.ToInt32(row_current["timekeeping_required"]) != 0)
                                {
                                    row_current["timekeeping_required"] = 0;
                                    row_current["is_timekeeping_required"] = true;
                                    row_current.EndEdit();
                                }

                                if (Convert.ToInt32(row_current["timekeeping_annual_leave"]) != 0)
                                {
                                    row_current["timekeeping_annual_leave"] = 0;
                                    row_current["is_timekeeping_required"] = true;
                                    row_current.EndEdit();
                                }

                                // The required-day count applies only when the work end falls
                                // inside the period: after Day_Start and no later than Day_End.
                                if (dayEnd.CompareTo(Day_Start) > 0)
                                {
                                    if (dayEnd.CompareTo(Day_End) <= 0)
                                    {

                                        decimal sunday_day_timekeeping = 0;
                                        // Counts non-Sunday days from Day_Start up to the day
                                        // before dayEnd.
                                        // Example: with Day_Start on the 1st and dayEnd on the
                                        // 10th, days 1 to 9 are checked, and if one of them is a
                                        // Sunday the result is 8.
                                        for (int i = 0; i < (dayEnd.Date - Day_Start.Date).Days; i++)
                                        {
                                            if (Day_Start.AddDays(i).DayOfWeek != DayOfWeek.Sunday)
                                            {
                                                sunday_day_timekeeping = sunday_day_timekeeping + 1M;
                                            }
                                        }

                                        // Because the field was just zeroed, this assigns whenever
                                        // the count is nonzero and only skips when the count is 0.
                                        if (Convert.ToInt32(row_current["timekeeping_required"]) != sunday_day_timekeeping)
                                        {
                                            row_current["timekeeping_required"] = sunday_day_timekeeping;
                                            row_current["is_timekeeping_required"] = true;
                                            row_current.EndEdit();
                                        }
                                    }
                                }
                                // Employees with a non-default status get annual-leave days
                                // counted from their start date to the period end.
                                if (employeeStatus != employeeStatusDefault)
                                {

                                    // The count applies only when the work start falls after
                                    // Day_Start and no later than Day_End; other rows keep the
                                    // zero set above.
                                    if (dayStart.CompareTo(Day_Start) > 0)
                                    {
                                        if (dayStart.CompareTo(Day_End) <= 0)
                                        {
                                            decimal sunday_day_timekeeping = 0;
                                            // Counts non-Sunday days from dayStart through Day_End
                                            // inclusive. Example:
                                            // dayStart on the 20th and Day_End on the 30th gives
                                            // 11 days, minus any Sundays among them.
                                            for (int i = 0; i <= (Day_End.Date - dayStart.Date).Days; i++)
                                            {
                                                if (dayStart.AddDays(i).DayOfWeek != DayOfWeek.Sunday)
                                                {
                                                    sunday_day_timekeeping = sunday_day_timekeeping + 1M;
                                                }
                                            }

                                            if (Convert.ToInt32(row_current["timekeeping_annual_leave"]) != sunday_day_timekeeping)
                                            {
                                                row_current["timekeeping_annual_leave"] = sunday_day_timekeeping;
                                                row_current["is_timekeeping_required"] = true;
                                                row_current.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                            // Attending rows are numbered from 1 within each employee. Example:
                            // rows for A, A, B give total_order_pr 1, 2, 1. Non-attending rows in
                            // between neither take a number nor reset the sequence.
                            if (Convert.ToInt32(row_current["total_attendance"]) > 0)
                            {
                                stt = stt + 1;
                                if (em_id != row_current["employee_id"].ToString())
                                {
                                    stt = 1;
                                    em_id = row_current["employee_id"].ToString();
                                    row_current["total_order_pr"] = stt;
                                    row_current["is_timekeeping_required"] = true;
                                    row_current.EndEdit();
                                }
                                else
                                {
                                    row_current["total_order_pr"] = stt;
                                    row_current["is_timekeeping_required"] = true;
                                    row_current.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows edited before the failure keep their in-memory changes; only the message is
                // passed back through list_em_error.
                ExceptionManager.SaveLogError("GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_V1.CreateTimeSheet", ex);
                list_em_error = ex.Message;
            }
        }

        public static void GetCommentSendMailPayslip(GARRERIAMain garreriaMain, ref string comment, ref string formEmail)
        {
            try
            {
                // If several notification rows match, the loop below keeps the values of the last
                // one read.
                string sql = @"select ftn.comment , ftn.from_email 
                                from  garreria_notifications_config  ftnc 
                                inner join garreria_notifications ftn 
                                    on ftn.notifications_config_id = ftnc.id
                                where ftnc.notifications_group_type = '" + Hr_Notifications_Type.SEND_MAIL_SA_PAYSLIP + @"'
                                    and ftn.status_id ='" + ((decimal)GARRERIAStatus.Normal).ToString() + @"' ";
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                // When no row matches, comment and formEmail keep whatever values the caller
                // passed in.
                using (IDataReader reader = garreriaMain.DbMain.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        // A null column makes GetString throw; the error is logged, and any value
                        // already assigned stays in the ref parameter.
                        comment = reader.GetString(0);
                        formEmail = reader.GetString(1);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_V1.GetCommentSendMailPayslip", ex);
            }
        }

        /// <summary>
        /// Hàm lấy về loại dòng tính lương theo tên cột
        /// </summary>
        /// <param name="column_name">Tên cột cần tìm.</param>
        /// <returns>Mã dòng tính lương(Position type)</returns>
        public string Get_Cal_Pos_Type(string column_name)
        {

            // An unknown column name yields an empty string instead of a KeyNotFoundException.
            if (Column_Pos_Type.ContainsKey(column_name))
            {
                return Column_Pos_Type[column_name].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Hàm lấy về số lẻ thập phân của cột dữ liệu ( lấy từ config )
        /// </summary>
        /// <param name="name_columns">Tên cột cần kiểm tra.</param>
        /// <param name="is_grid">là true thì lấy giá trị lớn hơn 2.</param>
        /// <returns>giá trị thập phân.</returns>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            try
            {
                // Without a config row for the column, two decimal places are used.
                short result = 2;
                DataRow row_find = mPr_Employee_Salary_Config_V1.DataTable.Rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), "COLUMN_TYPE", name_columns});
                if (row_find != null)
                {
                    if (is_grid)
                    {
                        // For grid display the result is at least 3: a configured 2 or less gives
                        // 3, and a configured 4 gives 4. Outside the grid, the configured value is
                        // used as is, even 0.
                        if (Convert.ToInt16(row_find["decimal_places_grid"]) > 2)
                        {
                            result = Convert.ToInt16(row_find["decimal_places_grid"]);
                        }
                        else
                        {
                            result = 3;
                        }
                    }
                    else
                    {
                        result = Convert.ToInt16(row_find["decimal_places_grid"]);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("GARRERIA.HRMBusiness.PR.Pr_Employee_Salary.GetDecimalPlaces", ex);
                // Any failure, such as a DBNull decimal_places_grid, is logged and falls back to
                // two places.
                return 2;
            }
        }

        /// <summary>
        /// Hàm lấy về số thích trợ cấp đơn lập đang được giảm tính thuế.
        /// </summary>
        /// <param name="employee_id">Mã nhân viên cần tìm.</param>
        /// <returns>Số trợ cấp độc lập.</returns>
        public decimal GetUnitAmountIntroduced(string employee_id)
        {
            // The result stays 0 when no row is read.
            decimal sMoney = 0;
            sMoney = 0;
            string sql = " employee_id = @employee_id and " + this.GARRERIAMain.BuildParameterName("employee_id");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
            using (IDataReader reader = this.GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                while (reader.Read())
                {

                    // The fourth column of the result is taken, and with several rows the last one
                    // read wins.
                    sMoney = reader.GetDecimal(3);
                }
            }
            return sMoney;
        }
    }
}
