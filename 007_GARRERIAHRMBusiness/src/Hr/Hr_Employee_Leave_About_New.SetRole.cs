/*
 * Builds role and lookup data for leave requests, using the rows held in DataTable or a passed
 * table and queries against the HR database. Each query method first collects distinct employee
 * codes or ids from the table, filtered by the pay-check flag and the leave code. It joins them
 * into one comma-separated string and binds it as a single string parameter, which the SQL splits
 * back with STRING_SPLIT and trims with LTRIM. GetConfig replaces the table held in
 * c1fcc5cf8b762fc0b5c194556c957e20d, while the other three methods return dictionaries that stay
 * empty when no row qualifies.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using GARRERIA.ShareBusiness;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        public override void SetRole()
        {
            // The role check for this object goes through mMIRORIAFunction, so this constant
            // decides which CRUD function permissions apply to new-leave records.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_LEAVE_ABOUT_NEW;
        }

        /// <summary>
        /// Loads a per-employee, per-date table of holiday flags, working times and approved leave
        /// time, then appends the non-day-off rows of DataTable to it. It reads and may set
        /// c6d049716a7af9de74a85402403d18c3c, and it overwrites c1fcc5cf8b762fc0b5c194556c957e20d.
        /// </summary>
        void GetConfig()
        {
            string[] lstEmployee = new string[0];
            // The employee list is rebuilt from DataTable only when the field equals the empty
            // string, so a list set earlier is reused as is. A null value is not replaced either,
            // because the check compares only against string.Empty.
            if (c6d049716a7af9de74a85402403d18c3c == string.Empty)
            {
                // Distinct keeps each id once, so rows for employees 5, 5 and 7 give "5, 7". The
                // space after each comma is removed again by LTRIM on the SQL side.
                lstEmployee = DataTable.AsEnumerable().Select(a => GARRERIAConvert.ToString(a["EmployeeId"])).Distinct().ToArray();
                c6d049716a7af9de74a85402403d18c3c = string.Join(", ", lstEmployee);
            }

            // Leave codes come from every row of DataTable, with no pay-check filter, so the code
            // list covers all leave types present in the table.
            string[] lstLeavecode = DataTable.AsEnumerable().Select(a => GARRERIAConvert.ToString(a["LeaveCode"])).Distinct().ToArray();
            string v_LeaveCode = string.Join(", ", lstLeavecode);

            // The query pairs employee rows with dates, left-joins the holiday calendar on that
            // date, and left-joins active, non-deleted leave rows from both Hr_Employee_Leave and
            // Hr_Employee_Leave_Group. Leave time falls back to '00:00' where no leave matches.
            // The same leave-code parameter appears twice in the WHERE clause: once for the code
            // match and once for the "0 IN" alternative.
            string[] climin =
            {
                "SELECT a.EmployeeId,a.EmployeeCode,a.EmployeeName,a.LeaveDate,b.IsCompanyDayOff,b.FromTime,b.ToTime,ISNULL(lv.LeaveTime,'00:00') LeaveTime"
                + " FROM (SELECT EmployeeId,EmployeeCode,EmployeeName,@p_fromDate+n LeaveDate FROM (SELECT EmployeeId,EmployeeCode,EmployeeName,(CONVERT(INT,X.value)-1) n FROM Hr_Employee,(SELECT value FROM STRING_SPLIT(REPLICATE(',',DATEDIFF(DAY,@p_fromDate,@p_toDate)),',')) X) u) a LEFT JOIN Hr_Holiday_Calendar b ON a.LeaveDate = b.HolidayDate"
                + " LEFT JOIN (select EmployeeId,LeaveDate,LeaveTime,LeaveCode from Hr_Employee_Leave where LeaveDate >= @p_fromDate and LeaveDate <= @p_toDate and IsActived=1 AND IsDeleted=0 and LeaveStatus in (@p_Status1,@p_Status2) union all select EmployeeId,LeaveDate,LeaveTime,LeaveCode from Hr_Employee_Leave_Group where LeaveDate >= @p_fromDate and LeaveDate <= @p_toDate and IsActived=1 AND IsDeleted=0 and LeaveStatus in (@p_Status1, @p_Status2) ) lv on a.EmployeeId=lv.EmployeeId and a.LeaveDate=lv.LeaveDate "
                + "WHERE a.EmployeeId IN (",
                string.Format("SELECT LTRIM(value) FROM STRING_SPLIT({0}, ',')", DbParameterCollection.ParaEmployeeIdList),
                ") AND (lv.LeaveCode IN (",
                string.Format("SELECT LTRIM(value) FROM STRING_SPLIT({0}, ',')", DbParameterCollection.ParaTypeAbsentCompensate),
                ") OR 0 IN (",
                string.Format("SELECT LTRIM(value) FROM STRING_SPLIT({0}, ',')", DbParameterCollection.ParaTypeAbsentCompensate),
                "))"
            };

                // Placeholders are written into the text through the DbParameterCollection
                // constants, and the bindings below use the same constants, so the names in the
                // SQL and the bound values stay in step.
                DbCommand configCommand = GARRERIAMain.DbMain.GetSqlStringCommand(string.Concat(climin));
                GARRERIAMain.DbMain.AddInParameter(configCommand, DbParameterCollection.ParaEmployeeIdList, DbType.String, c6d049716a7af9de74a85402403d18c3c);
                GARRERIAMain.DbMain.AddInParameter(configCommand, DbParameterCollection.ParaTypeAbsentCompensate, DbType.String, v_LeaveCode);
                c1fcc5cf8b762fc0b5c194556c957e20d = GARRERIAMain.DbMain.LoadDataTable(configCommand, "Get_NgayCongTyNghi");

                // Rows not marked as a company day off are copied from the table being handled
                // onto the loaded table, so both sources end up in one table; a null
                // IsCompanyDayOff counts as false only as far as GARRERIAConvert.ToBoolean makes it
                // so.
                foreach(DataRow data_Insert in DataTable.AsEnumerable().Where(w=>GARRERIAConvert.ToBoolean(w["IsCompanyDayOff"]) == false).ToArray())
                {
                    // NewRow takes the schema of the loaded table. Every FETableHrEmployeeLeaveNew
                    // column copied here must exist in both tables, or the DataRow indexer throws.
                    DataRow dtrow = c1fcc5cf8b762fc0b5c194556c957e20d.NewRow();
                    dtrow[FETableHrEmployeeLeaveNew.ColEmployeeId] = data_Insert[FETableHrEmployeeLeaveNew.ColEmployeeId];
                    dtrow[FETableHrEmployeeLeaveNew.ColEmployeeCode] = data_Insert[FETableHrEmployeeLeaveNew.ColEmployeeCode];
                    dtrow[FETableHrEmployeeLeaveNew.ColEmployeeName] = data_Insert[FETableHrEmployeeLeaveNew.ColEmployeeName];
                    dtrow[FETableHrEmployeeLeaveNew.ColLeaveDate] = data_Insert[FETableHrEmployeeLeaveNew.ColLeaveDate];
                    dtrow[FETableHrEmployeeLeaveNew.ColIsCompanyDayOff] = data_Insert[FETableHrEmployeeLeaveNew.ColIsCompanyDayOff];
                    dtrow[FETableHrEmployeeLeaveNew.ColFromTime] = data_Insert[FETableHrEmployeeLeaveNew.ColFromTime];
                    dtrow[FETableHrEmployeeLeaveNew.ColToTime] = data_Insert[FETableHrEmployeeLeaveNew.ColToTime];
                    dtrow[FETableHrEmployeeLeaveNew.ColLeaveTime] = data_Insert[FETableHrEmployeeLeaveNew.ColLeaveTime];
                    c1fcc5cf8b762fc0b5c194556c957e20d.Rows.Add(dtrow);
                }

            DataView view_Table = new DataView(c1fcc5cf8b762fc0b5c194556c957e20d);
            view_Table.Sort = FETableHrEmployeeLeaveNew.ColEmployeeCode;
        }

        /// <summary>
        /// Returns one entry per (EmployeeCode, LeaveType) pair for employees whose unchecked rows
        /// carry leave type 1. Employees whose unchecked rows carry the KYHIEU code are excluded,
        /// and the compensate-type field c6d5e227f1271679c65f775d6f8a41b0d narrows the codes when
        /// it is set.
        /// </summary>
        private Dictionary<(string EmployeeCode, int LeaveType), double> GetTimeDkCongBu(DataTable dt)
        {
            Dictionary<(string EmployeeCode, int LeaveType), double> result = new Dictionary<(string EmployeeCode, int LeaveType), double>();
            // The pay-check flag is compared as text with GARRERIAConvert.ToString(false). A row
            // counts only when its value converts to that same text, so a null that converts to an
            // empty string does not match.
            string[] lstEmployeeComBu = dt.AsEnumerable().Where(w => GARRERIAConvert.ToString(w[FETableHrEmployeeLeaveNew.ColIsPayCheck]) == GARRERIAConvert.ToString(false) && GARRERIAConvert.ToInt32(w[FETableHrEmployeeLeave.ColLeaveType]) == 1).Select(a => GARRERIAConvert.ToString(a[FETableHrEmployeeLeaveNew.ColEmployeeCode])).Distinct().ToArray();
            // KYHIEU is trimmed before the comparison but the row's leave code is not, so a code
            // stored with surrounding spaces is not treated as an exception.
            string[] lstEmployeeAB = dt.AsEnumerable().Where(w => GARRERIAConvert.ToString(w[FETableHrEmployeeLeaveNew.ColIsPayCheck]) == GARRERIAConvert.ToString(false) && GARRERIAConvert.ToString(w[FETableHrEmployeeLeaveNew.ColLeaveCode]) == CodeAbsentProperty.KYHIEU.Trim()).Select(a => GARRERIAConvert.ToString(a[FETableHrEmployeeLeaveNew.ColEmployeeCode])).Distinct().ToArray();
            // With no employee on type 1, no query runs and the empty dictionary is returned.
            if (lstEmployeeComBu.Length != 0)
            {
                string v_employeeCodes = string.Join(", ", lstEmployeeComBu);
                // The exception list is an empty string when no employee has the KYHIEU code. In
                // that case the NOT IN clause is left out of the query.
                string v_exceptions = lstEmployeeAB.Length != 0 ? string.Join(", ", lstEmployeeAB) : string.Empty;
                // Câu query lấy dữ liệu phép bù lên một bảng tạm
                // Loại trừ các nhân viên bỏ vắng
                string[] query =
                {
                      "SELECT DISTINCT lv.EmployeeCode, lv.LeaveType, 1 AS LeaveTimes,lv.LeaveTime FROM "
                    + "(SELECT little.EmployeeId, little.EmployeeCode, little.EmployeeName, little.LeaveType, little.LeaveTime, "
                    + "(datediff(minute, little.FromTime, little.ToTime) - "
                    + "((CASE WHEN ((case when FromTime between convert(datetime, '13:00')  and convert(datetime, '13:59') then datediff(minute, FromTime, convert(datetime, '13:00', 102)) when FromTime < convert(datetime, '13:00') then datediff(minute, FromTime, convert(datetime, '13:00', 102)) else '0' end) <= 60) then 13 else (case when FromTime between convert(datetime, '13:00') and convert(datetime, '13:59') then datediff(minute, FromTime, convert(datetime, '13:00', 102)) when FromTime < convert(datetime, '13:00') then datediff(minute, FromTime, convert(datetime, '13:00', 102)) else 0  end) end) + "
                    + "(CASE WHEN ((case when ToTime between convert(datetime, '13:00')  and convert(datetime, '13:59') then datediff(minute, convert(datetime, '13:00'), ToTime) when ToTime > convert(datetime, '14:00') then datediff(minute, convert(datetime, '14:00'), ToTime) else '0' end)) <= 60 then 14 else (case when ToTime between convert(datetime, '13:00') and convert(datetime, '13:59') then datediff(minute, FromTime, convert(datetime, '13:00', 102)) when FromTime < convert(datetime, '13:00') then datediff(minute, FromTime, convert(datetime, '13:00', 102)) else 0 end)end))) AS Time "
                    + "FROM "
                    + "(SELECT DISTINCT e.EmployeeId, e.EmployeeCode, e.EmployeeName, hr.LeaveDate, hr.IsFullTime, hr.FromTime, hr.ToTime, hr.LeaveType, hr.LeaveTime FROM  Hr_Employee e INNER JOIN "
                    + "(SELECT em.EmployeeId, em.LeaveDate, c.IsFullTime, c.FromTime, c.ToTime, em.LeaveType, em.LeaveTime FROM "
                    + "(SELECT EmployeeId, LeaveDate, LeaveType, LeaveTime, LeaveCode FROM Hr_Employee_Leave WHERE LeaveDate >= @p_fromDate AND LeaveDate <= @p_toDate AND IsDeleted=0 and LeaveStatus in (@p_Status1, @p_Status2) AND IsActived = 1 "
                    + "UNION ALL "
                    + "SELECT EmployeeId, LeaveDate, LeaveType, LeaveTime, LeaveCode FROM Hr_Employee_Leave_Group WHERE LeaveDate >= @p_fromDate AND LeaveDate <= @p_toDate AND IsDeleted=0 and LeaveStatus in (@p_Status1, @p_Status2) AND IsActived = 1) em "
                    + "INNER JOIN [Hr_Category_AbsentDay] c ON em.LeaveCode = c.AbsCode_Name WHERE c.IsCompensate = 1 "
                    , string.IsNullOrEmpty(c6d5e227f1271679c65f775d6f8a41b0d) ? "" : string.Format("AND c.AbsCode_Name IN (SELECT LTRIM(value) FROM STRING_SPLIT({0}, ',')) ", DbParameterCollection.ParaTypeAbsentCompensate)
                    , ") AS hr ON e.EmployeeId = hr.EmployeeId ) AS little ) as lv WHERE Time not in (0,-1) "
                    , lstEmployeeAB.Length != 0 ? string.Format("AND lv.EmployeeCode not in (SELECT LTRIM(value) FROM STRING_SPLIT({0}, ',')) ", DbParameterCollection.ParaEmployeeIds) : ""
                    , string.Format("AND lv.EmployeeCode IN (SELECT LTRIM(value) FROM STRING_SPLIT({0}, ','))", DbParameterCollection.ParaEmployeeIdList)
                };
                // Kết quả của query là một tạp hợp phép bùi của nhân viên
                string v_query = string.Concat(query);
                // The inner SQL sums approved leave and group-leave rows whose absence category
                // has IsCompensate = 1, and computes a Time value in minutes from FromTime and
                // ToTime around the 13:00 to 14:00 window. Rows with Time 0 or -1 are dropped, and
                // each remaining row carries LeaveTimes fixed at 1.
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(v_query);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, DbParameterCollection.ParaEmployeeIdList, DbType.String, v_employeeCodes);
                // The compensate-type parameter is bound only when the field is non-empty, which
                // is the same condition that adds its IN clause to the query text.
                if (!string.IsNullOrEmpty(c6d5e227f1271679c65f775d6f8a41b0d))
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, DbParameterCollection.ParaTypeAbsentCompensate, DbType.String, c6d5e227f1271679c65f775d6f8a41b0d);
                }
                GARRERIAMain.DbMain.AddInParameter(dbCommand, DbParameterCollection.ParaEmployeeIds, DbType.String, v_exceptions);
                // Bắt đầu tạo danh sách dữ liệu dictionary
                result = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "DungChung.CongBu").AsEnumerable().Where(x => x["LeaveTime"] != DBNull.Value).ToDictionary(customkey => (customkey.Field<string>(FETableHrEmployeeLeave.ColEmployeeCode), customkey.Field<int>(FETableHrEmployeeLeave.ColLeaveType)), value => (double)value.Field<int>(FETableHrEmployeeLeave.ColLeaveTimes));
            }
            // Values are the query's LeaveTimes cast to double, so each key maps to 1. Rows with a
            // null LeaveTime are filtered out before the dictionary is built.
            return result;
        }

        /// <summary>
        /// Maps each employee code to a start time for employees whose unchecked rows carry the HOC
        /// leave code. Employees with no such row, or whose query row has a null date, are left
        /// out.
        /// </summary>
        private Dictionary<string, DateTime> GetDateBeginHrOC(DataTable dt)
        {
            Dictionary<string, DateTime> result = new Dictionary<string, DateTime>();
            string[] lstEmployeeHOCCNghiViec = dt.AsEnumerable().Where(w => GARRERIAConvert.ToString(w[FETableHrEmployeeLeaveNew.ColIsPayCheck]) == GARRERIAConvert.ToString(false) && GARRERIAConvert.ToString(w[FETableHrEmployeeLeaveNew.ColLeaveCode]) == CodeAbsentProperty.HOC).Select(a => GARRERIAConvert.ToString(a[FETableHrEmployeeLeaveNew.ColEmployeeCode])).Distinct().ToArray();
            if (lstEmployeeHOCCNghiViec.Length != 0)
            {
                string v_dataEmployeeHoc = string.Join(", ", lstEmployeeHOCCNghiViec);
                // The query groups leave rows by employee, remaining annual leave and month name,
                // and takes the earliest LeaveDate in each group. It adds 7 hours when
                // AnnualLeaveRemain is zero or more and 18 hours when it is negative, so a leave
                // date at midnight becomes 07:00 or 18:00 of that day.
                string sqlString = string.Format(@"SELECT C.EmployeeCode, C.Ngay FROM (SELECT a.EmployeeCode EmployeeCode, Case when (a.AnnualLeaveRemain) >= 0 then DATEADD(HOUR, 7, MIN(a.LeaveDate)) else DATEADD(HOUR, 18, MIN(a.LeaveDate)) End 'Ngay' FROM Hr_Employee_Leave a, (SELECT [ValueConfig] FROM [Sys_Config] WHERE ([Code] = 'AnPhep_NgayNghi')) b WHERE a.LeaveCode IN (b.ValueConfig + ',' + @p_Absent) GROUP BY a.EmployeeCode, a.AnnualLeaveRemain, DATENAME(MONTH, a.LeaveDate)) C WHERE C.EmployeeCode IN (SELECT LTRIM(value) FROM STRING_SPLIT({0}, ','))", DbParameterCollection.ParaEmployeeIdList);
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, DbParameterCollection.ParaEmployeeIdList, DbType.String, v_dataEmployeeHoc);
                result = GARRERIAMain.DbMain.LoadDataTable(dbCommand, DbParameterCollection.Dungchung).AsEnumerable().Where(w => w["Ngay"] != DBNull.Value).ToDictionary(x => GARRERIAConvert.ToString(x[FETableHrEmployeeLeaveNew.ColEmployeeCode]), y => GARRERIAConvert.ToDateTime(y["Ngay"]));
            }
            // Empty when no employee qualifies, since the query is skipped.
            return result;
        }

        /// <summary>
        /// Counts, per employee id, the leave rows coded NghiKhac that fall within the date span of
        /// the passed table's HOC rows. Only employees with a pay-checked HOC row are counted. A
        /// null or empty table returns an empty dictionary without querying.
        /// </summary>
        public Dictionary<string, int> GetCountLeaveNew(DataTable dt)
        {
            Dictionary<string, int> result = new Dictionary<string, int>();
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    string dsEmployee = string.Empty;
                    // Unlike the two private helpers, this filter uses ToBoolean and keeps rows
                    // whose pay-check flag is true.
                    string[] lstEmployee = dt.AsEnumerable().Where(w => GARRERIAConvert.ToBoolean(w[FETableHrEmployeeLeaveNew.ColIsPayCheck]) == true && GARRERIAConvert.ToString(w[FETableHrEmployeeLeaveNew.ColLeaveCode]) == CodeAbsentProperty.HOC).Select(a => GARRERIAConvert.ToString(a[FETableHrEmployeeLeaveNew.ColEmployeeCode])).Distinct().ToArray();
                    // Today is only a starting value; both dates are reset from the table before
                    // they are used.
                    DateTime DateBegin = DateTime.Today, DateEnd = DateTime.Today;
                    if (lstEmployee.Length != 0)
                    {
                        dsEmployee = string.Join(", ", lstEmployee);
                        // dt.Select keeps every HOC row, checked or not, sorted by LeaveDate
                        // ascending, so First and Last give the range bounds. For example, HOC
                        // rows dated the 3rd, 1st and 10th give DateBegin on the 1st and DateEnd
                        // on the 10th.
                        DataRow[] dtRows = dt.Select(string.Format("{0} = '{1}'", FETableHrEmployeeLeaveNew.ColLeaveCode, CodeAbsentProperty.HOC), $"{FETableHrEmployeeLeaveNew.ColLeaveDate}");
                        DateBegin = Convert.ToDateTime(dtRows.First()[FETableHrEmployeeLeaveNew.ColLeaveDate]);
                        DateEnd = Convert.ToDateTime(dtRows.Last()[FETableHrEmployeeLeaveNew.ColLeaveDate]);
                        // The date bounds, the NghiKhac code and the two excluded statuses are
                        // written into the SQL text directly. Only the employee list is bound as a
                        // parameter.
                        string[] lstCmd =
                        {
                            $"SELECT {FETableHrEmployeeLeaveNew.ColEmployeeId}, COUNT(*) AS CountLeave FROM Hr_Employee_Leave WHERE {FETableHrEmployeeLeaveNew.ColLeaveDate} >= ",
                            Functions.ParseDate(DateBegin),
                            $" and {FETableHrEmployeeLeaveNew.ColLeaveDate} <= ",
                            Functions.ParseDate(DateEnd),
                            $" and {FETableHrEmployeeLeaveNew.ColEmployeeId} in (",
                            string.Format("SELECT LTRIM(value) FROM STRING_SPLIT({0}, ',')", DbParameterCollection.ParaEmployeeIdList),
                            $") and {FETableHrEmployeeLeaveNew.ColLeaveCode} = '{CodeAbsentProperty.NghiKhac}' and {FETableHrEmployeeLeaveNew.ColLeaveStatus} not in ('",
                            Hr_Employee_Leave_Status.NotOK,
                            "','",
                            Hr_Employee_Leave_Status.Cancel,
                            $"') GROUP BY {FETableHrEmployeeLeaveNew.ColEmployeeId}"
                        };
                        string cmd = string.Concat(lstCmd);

                        DbCommand countCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                        GARRERIAMain.DbMain.AddInParameter(countCommand, DbParameterCollection.ParaEmployeeIdList, DbType.String, dsEmployee);
                        // Keys are the EmployeeId values converted to strings. An employee with no
                        // matching leave gets no entry rather than a count of 0, so callers have
                        // to treat a missing key as zero.
                        result = GARRERIAMain.DbMain.LoadDataTable(countCommand, DbParameterCollection.Dungchung).AsEnumerable().ToDictionary(x => GARRERIAConvert.ToString(x[FETableHrEmployeeLeaveNew.ColEmployeeId]), y => GARRERIAConvert.ToInt32(y["CountLeave"]));
                    }
                }
            }
            // Empty unless the table had at least one pay-checked HOC row and the count query
            // returned rows.
            return result;
        }
    }
}
