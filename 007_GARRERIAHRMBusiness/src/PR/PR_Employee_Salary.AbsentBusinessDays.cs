/*
 * Builds per-employee payroll lookup tables from the rows of the class's DataTable, skipping
 * deleted rows. LoadAbsentDay starts from the sp_CalcNoPayDay result and appends one row per
 * meal-allowance employee, holding either a count of recent recorded days or a bonus from
 * unit_introduced. LoadBussinessDay turns each row's DAY_FROM/DAY_TO range into a weekday count.
 * Both use named tables in the shared DataSet and clear them before each reload, so rows from
 * earlier calls don't mix in. GetListMailInfo returns email details for a quoted id list, and the
 * trailing classes only hold data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// Returns the sp_CalcNoPayDay table keyed on EMPLOYEE_ID, plus one appended row per
        /// employee with at least one counted day. Because of that key, appending an employee the
        /// procedure already returned throws ConstraintException. calc_kpi decides whether
        /// UNIT_COUNT_BONUS gets the bonus sum or the day count.
        /// </summary>
        private DataTable LoadAbsentDay(bool calc_kpi)
        {
            DataTable loadData = new DataTable();
            string strSQL = string.Empty;
            DbCommand cmd = null;

            string employee_id = string.Empty;

            strSQL = "exec sp_CalcNoPayDay";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Clearing before the fill keeps rows left in this DataSet table from a previous call
            // out of the result.
            if (DataSet.Tables.IndexOf("Data_Day_No_Absent") >= 0)
            {
                DataSet.Tables["Data_Day_No_Absent"].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Data_Day_No_Absent");
            loadData = DataSet.Tables["Data_Day_No_Absent"];

            // set primary key
            loadData.PrimaryKey = new DataColumn[] { loadData.Columns["EMPLOYEE_ID"] };

            // AbsenceMaxDays is the largest day difference a recorded work date may have from
            // Day_Start and still be counted.
            decimal PublicCountAbsent = Convert.ToDecimal(GARRERIAMain.SystemVars["AbsenceMaxDays"]);
            DataRow rowT = null;
            decimal nby = 0;
            decimal absent = 0;
            
            // duyet bang de lay
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows would throw on field access, so they are skipped.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Only employees flagged include_allow_meal are queried; the others never get
                    // an added row.
                    if (Convert.ToBoolean(row["include_allow_meal"]))
                    {
                        employee_id = row["EMPLOYEE_ID"].ToString();
                        if ((employee_id == "admin"))
                        {
                            employee_id = row["EMPLOYEE_ID"].ToString();
                        }

                        // The id is sent as a bound parameter instead of being placed into the SQL
                        // text.
                        strSQL = "Exec sp_EmpCountDayWork " + GARRERIAMain.BuildParameterName("employee_id");
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                        if (DataSet.Tables.IndexOf("Data_DayCountWork") >= 0)
                        {
                            DataSet.Tables["Data_DayCountWork"].Clear();
                        }

                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Data_DayCountWork");
                        // Both counters are reset per employee so totals don't carry over between
                        // employees.
                        nby = 0;
                        absent = 0;
                        // duyet lich su thoi gian tac dong vo lam viec cua nhan vien
                        foreach (DataRow row1 in DataSet.Tables["Data_DayCountWork"].Rows)
                        {
                            // kiem tra ngay nghi thuoc ve nhan vien thoi viec
                            if (Hr_Employee_Status.IS_Employee_Status_DLV(GARRERIAMain, row1["EMPLOYEE_ID"].ToString(), Day_End))
                            {
                                // Parsed with the application culture so text dates read the same
                                // way as elsewhere in GARRERIAMain.
                                var worki = Convert.ToDateTime(row1["WORK_DATE"], GARRERIAMain.GARRERIACultureInfo);
                                // Only the upper limit is checked, so any date whose difference is
                                // not above AbsenceMaxDays counts, including negative differences.
                                if (Functions.DateDiff("day", worki, Day_Start) <= PublicCountAbsent)
                                {
                                    absent += 1;
                                    if (calc_kpi)
                                    {
                                        // This re-queries unit_introduced once for every counted
                                        // day. For example, 3 counted days with unit_introduced
                                        // 2.5 give 7.5.
                                        nby += GetUnitAmountIntroduced(row1["EMPLOYEE_ID"].ToString());
                                    }
                                }
                            }
                        }

                        // Employees with no counted day get no row at all, not a zero row.
                        if (absent > 0)
                        {
                            rowT = loadData.NewRow();
                            rowT["EMPLOYEE_ID"] = employee_id;
                            if (calc_kpi) rowT["UNIT_COUNT_BONUS"] = nby;
                            else rowT["UNIT_COUNT_BONUS"] = absent;

                            loadData.Rows.Add(rowT);
                        }
                    }
                }
            }

            return loadData;
        }

        /// <summary>
        /// Builds a new table with one row per non-deleted source row. The key is EMPLOYEE_ID plus
        /// the range, so one employee may have several ranges, but repeating the same employee and
        /// range throws ConstraintException.
        /// </summary>
        private DataTable LoadBussinessDay()
        {
            DataTable loadData = new DataTable();
            // init datatable
            loadData.Columns.Add(new DataColumn("EMPLOYEE_ID", typeof(string)) { DefaultValue = string.Empty });
            loadData.Columns.Add(new DataColumn("BUSINESS_DAY", typeof(int)) { DefaultValue = 0 });
            // DateTime.Today is read once, when the column is created, and used as the default for
            // every row.
            loadData.Columns.Add(new DataColumn("DAY_FROM", typeof(DateTime)) { DefaultValue = DateTime.Today });
            loadData.Columns.Add(new DataColumn("DAY_TO", typeof(DateTime)) { DefaultValue = DateTime.Today });
            loadData.PrimaryKey = new DataColumn[] { loadData.Columns["EMPLOYEE_ID"], loadData.Columns["DAY_FROM"], loadData.Columns["DAY_TO"] };
            DataRow rowT = null;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    rowT = loadData.NewRow();
                    rowT["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
                    // Convert.ToDateTime throws InvalidCastException on DBNull, so both dates must
                    // be present.
                    rowT["BUSINESS_DAY"] = GetBusinessDays(Convert.ToDateTime(row["DAY_FROM"]), Convert.ToDateTime(row["DAY_TO"]));
                    rowT["DAY_FROM"] = row["DAY_FROM"];
                    rowT["DAY_TO"] = row["DAY_TO"];
                    rowT.EndEdit();
                    loadData.Rows.Add(rowT);
                }
            }

            return loadData;
        }

        /// <summary>
        /// Holds a leave id, a column name and a day count, all set through the constructor or the
        /// properties.
        /// </summary>
        public class leave_reason
        {
            public leave_reason(string leave_id, string column_name, decimal leave_num_day)
            {
                this.Leave_ID = leave_id;
                this.Column_Name = column_name;
                this.Leave_Num_Day = leave_num_day;
            }

            private decimal _Leave_Num_Day;
            private string _Leave_ID = string.Empty;
            private string _Column_Name = string.Empty;
            public string Leave_ID { get => _Leave_ID; set => _Leave_ID = value; }
            public string Column_Name { get => _Column_Name; set => _Column_Name = value; }
            public decimal Leave_Num_Day { get => _Leave_Num_Day; set => _Leave_Num_Day = value; }
        }

        /// <summary>
        /// Counts Monday through Friday, with both ends included, comparing dates only. For Friday
        /// to Monday, totalDays is 3, the loop runs 4 times and returns 2. If end is before start
        /// the loop doesn't run and the result is 0. Holidays are not excluded.
        /// </summary>
        public static int GetBusinessDays(DateTime start, DateTime end)
        {
            int days = 0;
            // tinh so ngay lam viec: bo di thu bay va chu nhat
            var totalDays = (end.Date - start.Date).Days;
            for (var i = 0; i <= totalDays; i += 1)
            {
                if (start.DayOfWeek != DayOfWeek.Saturday
                    && start.DayOfWeek != DayOfWeek.Sunday)
                {
                    days += 1;
                }

                // start is a value-type copy, so advancing it doesn't change the caller's value.
                start = start.AddDays(1);
            }

            return days;
        }


        /// <summary>
        /// Returns unit_introduced for the employee, or 0 when no row matches. With several rows,
        /// the last value read wins.
        /// </summary>
        public decimal GetUnitAmountIntroduced(string employee_id)
        {
            decimal ret = 0;
            string strSQL = "Select unit_introduced from hr_employee where employee_id=" + GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            using (IDataReader drReader = GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                while ((drReader.Read()))
                {
                    ret = drReader.GetDecimal(0);
                }
            }

            return ret;
        }
        /// <summary>
        /// Hàm GetListMailInfo trả về mảng chứa thông tin nhân viên và email
        /// </summary>
        /// <param name="garreRiaMain">biến GARRERIAMain</param>
        /// <param name="list_employee_id">danh sách các mã nhân viên cách nhau bởi dấu phảy vd. '001','002'</param>
        /// <returns>trả về mảng chứa thông tin nhân viên và email</returns>
        public static System.Data.DataRow[] GetListMailInfo(GARRERIAMain garreRiaMain, string list_employee_id)
        {
            string strEmail = string.Empty;
            List<string> ids = new List<string>();
            // A null list is treated as empty. Each part is trimmed, surrounding single quotes are
            // removed, doubled quotes are unescaped and empty parts are dropped. For example,
            // "'001', 'O''Neil'" becomes 001 and O'Neil.
            foreach (string part in (list_employee_id ?? string.Empty).Split(','))
            {
                string id = part.Trim();
                if (id.Length >= 2 && id.StartsWith("'") && id.EndsWith("'"))
                {
                    id = id.Substring(1, id.Length - 2).Replace("''", "'");
                }

                if (id.Length > 0)
                {
                    ids.Add(id);
                }
            }

            // One empty id keeps the IN list from being empty SQL; it then matches only an
            // employee_id of ''.
            if (ids.Count == 0)
            {
                ids.Add(string.Empty);
            }

            // One bound parameter is made per id, named employee_id0, employee_id1, and so on,
            // matching the AddInParameter names below.
            List<string> paramNames = new List<string>();
            for (int i = 0; i < ids.Count; i++)
            {
                paramNames.Add(garreRiaMain.BuildParameterName("employee_id" + i));
            }

            // The left joins add the department manager's email (quanli), the last updater's
            // (nguoino) and the creator's (nguoimuon); when no match exists they are null, and the
            // row is still kept.
            string strSQL = string.Format(@"SELECT h.employee_id, h.full_name, h.email email, d.inplant_code department,
                                    h1.email quanli, h2.email nguoino, h3.email nguoimuon
                                    FROM hr_employee h 
                                    LEFT JOIN hr_department d ON h.department_code = d.department_code
                                    LEFT JOIN hr_employee h1 ON d.managercode = h1.employee_id
                                    LEFT JOIN hr_employee h2 ON h.last_user_update = h2.employee_id
                                    LEFT JOIN hr_employee h3 ON h.create_user = h3.employee_id
                                    WHERE h.employee_id IN ({0})", string.Join(", ", paramNames));
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(strSQL);
            for (int i = 0; i < ids.Count; i++)
            {
                garreRiaMain.DbMain.AddInParameter(cmd, "employee_id" + i, DbType.String, ids[i]);
            }

            // The in-memory filter keeps only rows whose own email column satisfies email<>''; the
            // joined emails are not filtered.
            return garreRiaMain.DbMain.LoadDataTable(cmd, "employee_mail").Select("email<>''");
        }
    }

    /// <summary>
    /// A data-only object with header dates, remarks, a list of line entries and a userField block;
    /// it has no behavior.
    /// </summary>
    public class JournalEntry
    {
        public DateTime dueDate { get; set; }
        public List<line> lines { get; set; }
        public DateTime refDate { get; set; }
        public DateTime taxDate { get; set; }
        public string remarks { get; set; }
        public userField userFields { get; set; }
    }

    /// <summary>
    /// One entry of a JournalEntry, with account, debit/credit amounts, codes and a remark.
    /// </summary>
    public class line
    {
        public string account { get; set; }
        public decimal credit { get; set; }
        public decimal debit { get; set; }
        public string expenseCode { get; set; }
        public string locationCode { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// Three free-form string slots carried with a JournalEntry.
    /// </summary>
    public class userField
    {
        public string additionalProp1 { get; set; }
        public string additionalProp2 { get; set; }
        public string additionalProp3 { get; set; }
    }
}
