/*
 * Builds and maintains one period's timesheet in HR_TIME_WORK for the range Day_Start to Day_End,
 * with one value column per day (day1 to day32) and a set of summary columns. LoadData, which the
 * constructor calls, reads the saved rows for employees employed on a reference date. If there are
 * none, it seeds new rows from the employee list, then loads the holidays, the lookup tables
 * (through LoadOtherDm) and the per-day event names (through GetLeaveReason). ReLoadData later
 * adds and removes rows so the table follows the current employee list. Cal_Days classifies each
 * day of each edited row as work, leave or holiday using GetWorkDay_Type, GetWorking_Day and
 * IsHoliday, then fills the totals. These lookups read tables cached in the shared DataSet, so a
 * load must come before any calculation.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Bound to table HR_TIME_WORK through the base constructor. A range whose Day_Start equals
    /// Day_End counts as empty: LoadData, ReLoadData and GetLeaveReason then do nothing, and the
    /// event and workday-type tables are not loaded.
    /// </summary>
    public class Hr_Time_Work_Manual : ObjectBase
    {
        /// <summary>
        /// Employee list from the latest seeding in LoadData or ReLoadData, keyed by employee_id.
        /// ReLoadData uses it to decide which saved timesheet rows no longer belong to a listed
        /// employee.
        /// </summary>
        private DataTable myDataTable;
        private DateTime mDay_Start;
        private DateTime mDay_End;
        /// <summary>
        /// Reference date for the "employed on this date" tests. LoadData replaces it with the
        /// server time, clamped to mDay_End, so a past period is judged as of its last day.
        /// </summary>
        private DateTime mDate_Now = DateTime.Today;
        private string mList_Organization = string.Empty;
        private string mList_Employee = string.Empty;
        /// <summary>
        /// Server time read at the start of LoadData. Its date part decides which employee source
        /// the admin branches use.
        /// </summary>
        private DateTime mDateServer = DateTime.Now;
        /// <summary>
        /// SQL predicate added to the employee and timesheet queries of non-admin users, with
        /// company_id rewritten to a.company_id. "1=1" matches every row until LoadEmptyData
        /// replaces it with GetOrganizationFilter().
        /// </summary>
        private string mOrganizationFilter = "1=1";
        /// <summary>
        /// Default weekday list from the system variable NumberWorkDay with '-' removed. Cal_Days
        /// falls back to it when GetWorking_Day returns nothing for an organization.
        /// </summary>
        public string list_work_day = string.Empty;
        /// <summary>
        /// Company ids from the system variable ListDayOff with '-' removed. For these companies
        /// Cal_Days credits a day value above 1 in full instead of counting it as 1.
        /// </summary>
        private string mList_Day_Off = string.Empty;
        #region - in - out -

        /// <summary>
        /// Stores the range, then calls LoadData before LoadFields. LoadData therefore runs with
        /// whatever mOrganizationFilter holds at that moment, initially "1=1".
        /// </summary>
        public Hr_Time_Work_Manual(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string list_organization, string check_TMP)
            : base(ftsmain, "HR_TIME_WORK")
        {
            mList_Employee = check_TMP;
            mDay_Start = day_start;
            mDay_End = day_end;
            mList_Organization = list_organization;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Setting this does not reload anything. The new value applies to the next LoadData,
        /// ReLoadData, GetLeaveReason or Cal_Days call. Because ReLoadData looks rows up by
        /// (employee_id, day_start, day_end) using this value, changing it without reloading makes
        /// every employee look unmatched, and each gets a new row.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                return this.mDay_Start;
            }
            set
            {
                this.mDay_Start = value;
            }
        }

        /// <summary>
        /// Same rules as Day_Start. Together the two set the number of day slots in use: Day_End
        /// minus Day_Start in whole days, plus one.
        /// </summary>
        public DateTime Day_End
        {
            get
            {
                return this.mDay_End;
            }
            set
            {
                this.mDay_End = value;
            }
        }

        public string List_Organization
        {
            get
            {
                return this.mList_Organization;
            }
            set
            {
                this.mList_Organization = value;
            }
        }

        #endregion

        /// <summary>
        /// Registers field metadata for every column this class reads or writes: the fixed header
        /// columns, then three columns per day slot from 1 to 32, then the summary columns Cal_Days
        /// writes. The boolean argument is passed through to FieldManager unchanged.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "event_id", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_id", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_work_type", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_id", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_status", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "company_id", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_work_id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_work_source", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_work_relax", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_start", DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_end", DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_work_date", DbType.DateTime, false));

            // Each slot i has a value column (day{i}), a reason id column and a leave explanation
            // column. Cal_Days and GetLeaveReason use slot i+1 for the i-th date after Day_Start.
            // A range can therefore cover at most 32 dates, meaning Day_End minus Day_Start of at
            // most 31 days.
            for (int i = 1; i <= 32; i += 1)
            {
                base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day" + i.ToString(), DbType.Decimal, true));
                base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reason_history_id" + i.ToString(), DbType.String, false));
                base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leave_explain" + i.ToString(), DbType.String, false));
            }
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_full_1", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_full_2", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_full", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_off_1", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_off_2", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_off", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_holiday_1", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_holiday_2", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_holiday", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_normal", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_night", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_penish", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "last_month", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_ptl", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_atl", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_holiday_atl", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_tn_atl", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_allowleave", DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_unpaid_ptl", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_unpaid_atl", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_unpaid_holiday", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_unpaid_tn", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_unpaid", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_sick_ptl", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_sick_atl", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_sick_holiday", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_sick_tn", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_sick", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_real", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_cal", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_cal", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_leave", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "this_month", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_cal_atl", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_working", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String, false));

            // The two column names listed here go to the base class's exclusion list. How excluded
            // fields are treated is decided there.
            ExcludedFieldList = "time_work_id,time_work_source";
        }

        /// <summary>
        /// Chooses the permission key according to the security mode. The new scheme uses the CRUD
        /// key from MIRORIAFunctionCollection; the older scheme uses the HR_TIME_WORK_MANUAL
        /// function.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_OT_MAX;
            }
            else
            {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_TIME_WORK_MANUAL;
            }
        }
        /// <summary>
        /// Loads lookup tables into the shared DataSet, each only when no table of that name exists
        /// yet. Repeated calls reuse the first load. A later change of Day_Start or Day_End
        /// therefore does not refresh the event or workday-type rows already cached.
        /// </summary>
        public override void LoadOtherDm()
        {

            if (DataSet.Tables.IndexOf("PR_ORGANIZATION") < 0)
            {
                // Non-admin users in multi-organization mode get only the organizations that pass
                // GetOrganizationFilter(). Everyone else gets all active organizations. Both lists
                // are ordered by path_order.
                if (GARRERIAMain.IsMultiOrganization == true && GARRERIAMain.UserInfo.OrganizationID != "ADMIN")
                {
                    string sql_organization = "Select * from PR_Organization where " + GetOrganizationFilter() + " order by path_order";
                    DataTable dtt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_ORGANIZATION", "PR_Organization", GetOrganizationFilter(), sql_organization);
                }
                else
                {
                    string sql_organization = "Select * from PR_Organization where active=1 order by path_order";
                    DataTable dtt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_ORGANIZATION", "PR_Organization", "active=1", sql_organization);
                }
            }
            if (DataSet.Tables.IndexOf("HR_SHIFT") < 0)
            {
                string sql_shift = "select *   from HR_Shift";
                DataTable dtt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_SHIFT", "HR", "shift_id is not null", sql_shift);
                DataTable dt = DataSet.Tables["HR_SHIFT"];
                // The composite key lets a shift be found by shift_id and shift_code together.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["shift_id"], dt.Columns["shift_code"] };
            }

            if (DataSet.Tables.IndexOf("HR_Time_Work_Setting") < 0)
            {
                string sql_ss = "Select * from HR_Time_Work_Setting";
                DataTable dtt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_Time_Work_Setting", "HR", "1=1", sql_ss);
            }

            if (DataSet.Tables.IndexOf("HR_TIME_WORK_EVENT") < 0)
            {
                // Events are loaded only for a non-empty range. When Day_Start equals Day_End the
                // table is absent, which is why GetLeaveReason checks for it before reading.
                if (mDay_Start.CompareTo(mDay_End) != 0)
                {
                    string[] time_work_event = new string[] { "select * from HR_Time_Work_Event where event_date between ", GARRERIAMain.BuildParameterName("day_start"),
                                            " and ", GARRERIAMain.BuildParameterName("day_end"),
                                            " order by event_date" };
                    string sql_event = string.Concat(time_work_event);
                    DbCommand cmd_event = GARRERIAMain.DbMain.GetSqlStringCommand(sql_event);
                    GARRERIAMain.DbMain.AddInParameter(cmd_event, "day_start", DbType.DateTime, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd_event, "day_end", DbType.DateTime, mDay_End);
                    GARRERIAMain.DbMain.LoadDataSet(cmd_event, DataSet, "HR_TIME_WORK_EVENT");
                    DataTable dt_event = DataSet.Tables["HR_TIME_WORK_EVENT"];
                    // GetLeaveReason and GetLeaveDay_Range pass (date, employee id) to Rows.Find
                    // against this key. Setting it requires at most one event per employee per
                    // event_date in the loaded range.
                    dt_event.PrimaryKey = new DataColumn[] { dt_event.Columns["event_date"], dt_event.Columns["employee_id"] };
                }
            }

            if (DataSet.Tables.IndexOf("HR_WORKING_DAY") < 0)
            {
                string sql_wd = "Select * from HR_Working_Day";
                DataTable dtt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_WORKING_DAY", "HR", "1=1", sql_wd);
                DataTable dt = DataSet.Tables["HR_WORKING_DAY"];
                // Keyed by organization_id, although GetWorking_Day scans the rows in order
                // instead of calling Find.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["organization_id"] };
            }

            if (DataSet.Tables.IndexOf("HR_Workday_Type") < 0)
            {
                // Loads only the overrides whose day_start lies inside the range, and only for a
                // non-empty range. GetWorkDay_Type scans this table for every date Cal_Days
                // visits, so the table has to be present before Cal_Days runs.
                if (mDay_Start.CompareTo(mDay_End) != 0)
                {
                    string[] workday_type = new string[] { "select * from HR_Workday_Type where day_start between ", GARRERIAMain.BuildParameterName("day_start"),
                                            " and ", GARRERIAMain.BuildParameterName("day_end"),
                                            " order by day_start" };
                    string sql_workday_type = string.Concat(workday_type);
                    DbCommand cmd_workday_type = GARRERIAMain.DbMain.GetSqlStringCommand(sql_workday_type);
                    GARRERIAMain.DbMain.AddInParameter(cmd_workday_type, "day_start", DbType.DateTime, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd_workday_type, "day_end", DbType.DateTime, mDay_End);
                    GARRERIAMain.DbMain.LoadDataSet(cmd_workday_type, DataSet, "HR_Workday_Type");
                }
            }
        }
        public override void RefreshDm()
        {
        }
        /// <summary>
        /// Loads the timesheet for the current range, or seeds it from the employee list when the
        /// range has no saved rows. It then loads the holidays and lookups and fills the leave
        /// explanations. Order matters here: LoadOtherDm must finish before GetLeaveReason, which
        /// reads the event table loaded there.
        /// </summary>
        public override void LoadData()
        {
            if (mDay_Start.CompareTo(mDay_End) != 0)
            {
                // Example: server time 10 March 14:30 with Day_End 31 March leaves the reference
                // at 10 March 14:30. With Day_End 28 February 00:00 the reference becomes 28
                // February 00:00, so employees are checked as of the period's end.
                mDateServer = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                mDate_Now = mDateServer;
                if (mDate_Now.CompareTo(mDay_End) > 0) mDate_Now = mDay_End;

                #region - Setting Variable -
                // Both system variables are read again on every load, so edits to them take effect
                // on the next LoadData. The '-' characters are removed before the values are used
                // as InList lists.
                mList_Day_Off = GARRERIAMain.SystemVars.GetSystemVar("ListDayOff").ToString();
                mList_Day_Off = mList_Day_Off.Replace("-", "");
                list_work_day = GARRERIAMain.SystemVars.GetSystemVar("NumberWorkDay").ToString();
                list_work_day = list_work_day.Replace("-", "");
                #endregion
                //-- HR_TIME_WORK
                string[] time_work = new string[] { "select a.*, 0 as total_penish, 0 as total_allowleave, 0 as total_cal, a.total_working as total_cal1 from HR_TIME_WORK a where a.employee_id in (select employee_id from HR_Employee where start_date <= ", GARRERIAMain.BuildParameterName("date_now"),
                                        " and (end_date is null or end_date >= ", GARRERIAMain.BuildParameterName("date_now"),
                                        ") and (leave_date is null or leave_date > ", GARRERIAMain.BuildParameterName("date_now"),
                                        ")) and a.day_start >= ", GARRERIAMain.BuildParameterName("day_start"),
                                        " and a.day_end <= ", GARRERIAMain.BuildParameterName("day_end") };
                // Keeps saved rows for employees who had started, whose contract had not ended and
                // who had not left as of mDate_Now, and whose stored period lies inside the range.
                // Zero placeholders for total_penish, total_allowleave and total_cal, plus a copy
                // of total_working as total_cal1, give the table the columns Cal_Days writes.
                string sql = string.Concat(time_work);
                // Admin users see every organization. Others are limited by mOrganizationFilter,
                // with company_id qualified by the alias a so that it refers to HR_TIME_WORK.
                if (GARRERIAMain.UserInfo.OrganizationID != "ADMIN")
                {
                    sql = sql + " and " + mOrganizationFilter.Replace("company_id", "a.company_id");
                }
                sql = sql + " order by a.employee_id";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "date_now", DbType.DateTime, mDate_Now);
                GARRERIAMain.DbMain.AddInParameter(cmd, "day_start", DbType.DateTime, mDay_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, mDay_End);
                // The table is emptied first so that the fill below holds only the rows of the new
                // range, not rows left from a previous load.
                if (base.DataTable != null)
                {
                    base.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                base.DataTable = DataSet.Tables[TableName];
                // (employee_id, day_start, day_end) identifies one employee's row for one period.
                // ReLoadData relies on this key to skip employees who already have a row.
                base.DataTable.PrimaryKey = new DataColumn[] { base.DataTable.Columns["employee_id"], base.DataTable.Columns["day_start"], base.DataTable.Columns["day_end"] };

                // Seeding happens only when the range has no saved row at all. If some employees
                // already have rows, the others are added later by ReLoadData, not here.
                if (base.DataTable.Rows.Count == 0)
                {
                    //-- Insert nhân viên chưa có hồ sơ làm việc
                    if (mDay_Start.CompareTo(mDay_End) != 0)
                    {
                        try
                        {
                            if (myDataTable != null)
                            {
                                myDataTable.Clear();
                            }
                            // Date part of the server time. Example: server 10 March 14:30 gives
                            // 10 March 00:00. mDate_Now equals it only when it carries no time of
                            // day, for instance after being clamped to a Day_End of 10 March
                            // 00:00.
                            DateTime Date_time_Serverr = new DateTime(mDateServer.Year, mDateServer.Month, mDateServer.Day);

                            // Admin users get the employee list from a stored procedure. The
                            // second admin form also passes mDate_Now and the user's organization
                            // list. All other users use the inline query, which applies
                            // mOrganizationFilter.
                            if (mDate_Now.CompareTo(Date_time_Serverr) == 0 && GARRERIAMain.UserInfo.OrganizationID == "ADMIN")
                            {
                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand("sub_Task./HRMOnline/HumanResourceManagement/Employees");
                                cmd.CommandType = CommandType.StoredProcedure;
                                DbParameter para1 = cmd.CreateParameter();
                                para1.ParameterName = "@Active";
                                para1.DbType = DbType.Int32;
                                para1.Direction = ParameterDirection.Input;
                                para1.Value = GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved;
                                int result = cmd.Parameters.Add(para1);

                                DbParameter para2 = cmd.CreateParameter();
                                para2.ParameterName = "@List_Organization";
                                para2.DbType = DbType.String;
                                para2.Direction = ParameterDirection.Input;
                                para2.Value = GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS;
                                int result2 = cmd.Parameters.Add(para2);
                            }
                            else if (GARRERIAMain.UserInfo.OrganizationID == "ADMIN")
                            {
                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand("sub_Task./HRMOnline/HumanResourceManagement/Employees_DataEntry");
                                cmd.CommandType = CommandType.StoredProcedure;
                                DbParameter para1 = cmd.CreateParameter();
                                para1.ParameterName = "@Active";
                                para1.DbType = DbType.Int32;
                                para1.Direction = ParameterDirection.Input;
                                para1.Value = GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved;
                                int result = cmd.Parameters.Add(para1);

                                DbParameter para3 = cmd.CreateParameter();
                                para3.ParameterName = "@List_Organization";
                                para3.DbType = DbType.String;
                                para3.Direction = ParameterDirection.Input;
                                para3.Value = GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS;
                                int result2 = cmd.Parameters.Add(para3);

                                DbParameter para4 = cmd.CreateParameter();
                                para4.ParameterName = "@Date_Now";
                                para4.DbType = DbType.Date;
                                para4.Direction = ParameterDirection.Input;
                                para4.Value = mDate_Now;
                                int result31 = cmd.Parameters.Add(para4);

                                DbParameter para5 = cmd.CreateParameter();
                                para5.ParameterName = "@LoadAllEmpOrgID";
                                para5.DbType = DbType.String;
                                para5.Direction = ParameterDirection.Input;
                                para5.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                                int result3 = cmd.Parameters.Add(para5);
                            }
                            else
                            {
                                // Selects the header fields that are copied into new timesheet
                                // rows. The query keeps employees employed on mDate_Now and checks
                                // their active flag and status against HR_Default_Values through
                                // the parameters bound below.
                                string[] employee = new string[] { "select a.employee_id, a.shift_id, a.time_work_id, a.organization_id, a.time_work_type, a.position_id, a.time_work_source, a.time_work_relax from HR_Employee a where a.employee_id in (select employee_id from HR_Employee where start_date <= ", GARRERIAMain.BuildParameterName("date_now"),
                                                    " and (end_date is null or end_date >= ", GARRERIAMain.BuildParameterName("date_now"),
                                                    ") and (leave_date is null or leave_date > ", GARRERIAMain.BuildParameterName("date_now"),
                                                    ")) and a.active = ", GARRERIAMain.BuildParameterName("dv_list_type"),
                                                    " and exists (select 1 from HR_Default_Values d where d.dv_id = a.employee_status and d.dv_list_type = ", GARRERIAMain.BuildParameterName("active") };
                                string sql_t = string.Concat(employee);
                                // The ")" appended after the filter closes the exists subquery, so
                                // the organization filter sits inside it next to the status test
                                // and refers to the outer alias a.
                                sql_t = sql_t + " and " + mOrganizationFilter.Replace("company_id", "a.company_id");
                                sql_t = sql_t + ") order by a.employee_id";

                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_t);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "active", DbType.Int32, GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "dv_list_type", DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "date_now", DbType.DateTime, mDate_Now);
                            }
                        }
                        catch (System.Exception)
                        {
                            string[] employee = new string[] { "select distinct a.employee_id, a.shift_id, a.time_work_id, a.organization_id, a.time_work_type, a.position_id, a.time_work_source, a.time_work_relax from HR_Employee a where a.employee_id in (select employee_id from HR_Employee where start_date <= ", GARRERIAMain.BuildParameterName("date_now"),
                                                " and (end_date is null or end_date >= ", GARRERIAMain.BuildParameterName("date_now"),
                                                ") and (leave_date is null or leave_date > ", GARRERIAMain.BuildParameterName("date_now"),
                                                ")) and a.active = ", GARRERIAMain.BuildParameterName("dv_list_type"),
                                                " and exists (select 1 from HR_Default_Values d where d.dv_id = a.employee_status and d.dv_list_type = ", GARRERIAMain.BuildParameterName("active") };
                            string sql_t = string.Concat(employee);
                            sql_t = sql_t + " and " + mOrganizationFilter.Replace("company_id", "a.company_id");
                            sql_t = sql_t + ") order by a.employee_id";

                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_t);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "active", DbType.Int32, GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "dv_list_type", DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "date_now", DbType.DateTime, mDate_Now);
                        }

                        // Making employee_id the key requires each employee to appear only once in
                        // the result. ReLoadData later uses this key to test whether an employee
                        // is still listed.
                        myDataTable = GARRERIAMain.DbMain.LoadDataTable(cmd, "HR_TIME_WORK");
                        myDataTable.PrimaryKey = new DataColumn[] { myDataTable.Columns["employee_id"] };
                        foreach (DataRow r2 in myDataTable.Rows)
                        {
                            DataRow r1 = r2;
                            // Each listed employee gets one new row for the whole range, with
                            // time_work_date set to the range end. Only the header fields below
                            // are copied from the employee record.
                            DataRow r = AddNew();

                            r["day_start"] = mDay_Start;
                            r["day_end"] = mDay_End;
                            r["time_work_date"] = mDay_End;
                            r["employee_id"] = r1["employee_id"].ToString();
                            r["shift_id"] = r1["shift_id"].ToString();
                            r["time_work_id"] = r1["time_work_id"];
                            r["organization_id"] = r1["organization_id"].ToString();
                            r["time_work_type"] = r1["time_work_type"].ToString();
                            r["position_id"] = r1["position_id"].ToString();
                            // time_work_source and time_work_relax are copied as a pair, and only
                            // when the employee has a source. Otherwise both keep what AddNew gave
                            // them.
                            if (r1["time_work_source"] != null)
                            {
                                if (r1["time_work_source"] != System.DBNull.Value)
                                {
                                    r["time_work_source"] = r1["time_work_source"].ToString();
                                    r["time_work_relax"] = r1["time_work_relax"].ToString();
                                }
                            }

                            r.EndEdit();
                        }
                    }
                }

                // IsHoliday sees only holidays whose holiday_day falls in the calendar year of
                // Day_Start.
                sql = "select * from HR_Holiday_Setting where year(holiday_day) = " + GARRERIAMain.BuildParameterName("year_work");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "year_work", DbType.Int32, mDay_Start.Year);

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HR_Holiday_Setting");
                // Loads the lookup and event tables before GetLeaveReason reads HR_TIME_WORK_EVENT
                // in the next step.
                LoadOtherDm();

                GetLeaveReason();
            }
        }

        /// <summary>
        /// Prepares an empty timesheet. It sets the organization filter used by later loads, then
        /// fetches only the column layout of HR_TIME_WORK plus the computed columns, because the
        /// condition true = false matches no row.
        /// </summary>
        public override void LoadEmptyData()
        {
            mOrganizationFilter = GetOrganizationFilter();
            string sql = "select *, 0 as total_penish, 0 as total_allowleave, 0 as total_cal, total_working as total_cal1 "
                            + " from HR_TIME_WORK where true = false";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HR_TIME_WORK");

            LoadOtherDm();
        }

        /// <summary>
        /// Brings the loaded table in line with the current employee list without discarding edits.
        /// Employees with no row for this range get one, and saved rows whose employee is no longer
        /// listed are marked deleted. It returns true in every path, and does nothing when no table
        /// is loaded or the range is empty.
        /// </summary>
        public bool ReLoadData()
        {
            if (base.DataTable != null)
            {
                if (mDay_Start.CompareTo(mDay_End) != 0)
                {
                    // Starts from a shared command object; each branch below replaces it before
                    // use.
                    DbCommand cmd = GARRERIAConstant.cmd_Log;
                    string sql = string.Empty;
                    try
                    {
                        if (myDataTable != null)
                        {
                            myDataTable.Clear();
                        }
                        // Chooses the employee source exactly as LoadData's seeding step does: by
                        // admin status, and by whether mDate_Now equals the server date with no
                        // time of day.
                        DateTime Date_time_Serverr = new DateTime(mDateServer.Year, mDateServer.Month, mDateServer.Day);

                        if (mDate_Now.CompareTo(Date_time_Serverr) == 0 && GARRERIAMain.UserInfo.OrganizationID == "ADMIN")
                        {
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand("sub_Task./HRMOnline/HumanResourceManagement/Employees");
                            cmd.CommandType = CommandType.StoredProcedure;
                            DbParameter para1 = cmd.CreateParameter();
                            para1.ParameterName = "@Active";
                            para1.DbType = DbType.Int32;
                            para1.Direction = ParameterDirection.Input;
                            para1.Value = GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved;
                            int result = cmd.Parameters.Add(para1);

                            DbParameter para2 = cmd.CreateParameter();
                            para2.ParameterName = "@List_Organization";
                            para2.DbType = DbType.String;
                            para2.Direction = ParameterDirection.Input;
                            para2.Value = GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS;
                            int result2 = cmd.Parameters.Add(para2);
                        }
                        else if (GARRERIAMain.UserInfo.OrganizationID == "ADMIN")
                        {
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand("sub_Task./HRMOnline/HumanResourceManagement/Employees_DataEntry");
                            cmd.CommandType = CommandType.StoredProcedure;
                            DbParameter para1 = cmd.CreateParameter();
                            para1.ParameterName = "@Active";
                            para1.DbType = DbType.Int32;
                            para1.Direction = ParameterDirection.Input;
                            para1.Value = GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved;
                            int result = cmd.Parameters.Add(para1);

                            DbParameter para3 = cmd.CreateParameter();
                            para3.ParameterName = "@List_Organization";
                            para3.DbType = DbType.String;
                            para3.Direction = ParameterDirection.Input;
                            para3.Value = GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS;
                            int result2 = cmd.Parameters.Add(para3);

                            DbParameter para4 = cmd.CreateParameter();
                            para4.ParameterName = "@Date_Now";
                            para4.DbType = DbType.Date;
                            para4.Direction = ParameterDirection.Input;
                            para4.Value = mDate_Now;
                            int result3 = cmd.Parameters.Add(para4);

                            DbParameter para31 = cmd.CreateParameter();
                            para31.ParameterName = "@LoadAllEmpOrgID";
                            para31.DbType = DbType.String;
                            para31.Direction = ParameterDirection.Input;
                            para31.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                            int result31 = cmd.Parameters.Add(para31);
                        }
                        else
                        {
                            string[] employee = new string[] { "select a.employee_id, a.shift_id, a.time_work_id, a.organization_id, a.time_work_type, a.position_id, a.time_work_source, a.time_work_relax from HR_Employee a where  a.employee_id in (select employee_id from HR_Employee where start_date <= ", GARRERIAMain.BuildParameterName("date_now"),
                                                " and (end_date is null or end_date >= ", GARRERIAMain.BuildParameterName("date_now"),
                                                ") and (leave_date is null or leave_date > ", GARRERIAMain.BuildParameterName("date_now"),
                                                ")) and a.active = ", GARRERIAMain.BuildParameterName("dv_list_type"),
                                                " and exists (select 1 from HR_Default_Values d where d.dv_id = a.employee_status and d.dv_list_type = ", GARRERIAMain.BuildParameterName("active") };
                            sql = string.Concat(employee);
                            sql = sql + " and " + mOrganizationFilter.Replace("company_id", "a.company_id");
                            sql = sql + ") order by a.employee_id";
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "active", DbType.Int32, GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "dv_list_type", DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "date_now", DbType.DateTime, mDate_Now);
                        }
                    }
                    catch (System.Exception)
                    {
                        string[] employee = new string[] { "select distinct a.employee_id, a.shift_id, a.time_work_id, a.organization_id, a.time_work_type, a.position_id, a.time_work_source, a.time_work_relax from HR_Employee a where  a.employee_id in (select employee_id from HR_Employee where start_date <= ", GARRERIAMain.BuildParameterName("date_now"),
                                            " and (end_date is null or end_date >= ", GARRERIAMain.BuildParameterName("date_now"),
                                            ") and (leave_date is null or leave_date > ", GARRERIAMain.BuildParameterName("date_now"),
                                            ")) and a.active = ", GARRERIAMain.BuildParameterName("dv_list_type"),
                                            " and exists (select 1 from HR_Default_Values d where d.dv_id = a.employee_status and d.dv_list_type = ", GARRERIAMain.BuildParameterName("active") };
                        sql = string.Concat(employee);
                        sql = sql + " and " + mOrganizationFilter.Replace("company_id", "a.company_id");
                        sql = sql + ") order by a.employee_id";
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "active", DbType.Int32, GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "dv_list_type", DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "date_now", DbType.DateTime, mDate_Now);
                    }
                    myDataTable = GARRERIAMain.DbMain.LoadDataTable(cmd, "HR_TIME_WORK");

                    myDataTable.PrimaryKey = new DataColumn[] { myDataTable.Columns["employee_id"] };

                    foreach (System.Data.DataRow r2 in myDataTable.Rows)
                    {
                        DataRow r1 = r2;
                        // Checked against the (employee_id, day_start, day_end) key set in
                        // LoadData, so repeated calls add no duplicates. Example: E01 already has
                        // a row for 1 to 31 March and is skipped; newly hired E02 has none and
                        // gets one.
                        if (base.DataTable.Rows.Find(new object[] { r1["employee_id"], mDay_Start, mDay_End }) == null)
                        {
                            DataRow r = AddNew();

                            r["day_start"] = mDay_Start;
                            r["day_end"] = mDay_End;
                            r["time_work_date"] = mDay_End;
                            r["employee_id"] = r1["employee_id"].ToString();
                            r["shift_id"] = r1["shift_id"].ToString();
                            r["time_work_id"] = r1["time_work_id"];
                            r["organization_id"] = r1["organization_id"].ToString();
                            r["time_work_type"] = r1["time_work_type"].ToString();
                            r["position_id"] = r1["position_id"].ToString();
                            if (r1["time_work_source"] != null)
                            {
                                if (r1["time_work_source"] != System.DBNull.Value)
                                {
                                    r["time_work_source"] = r1["time_work_source"].ToString();
                                    r["time_work_relax"] = r1["time_work_relax"].ToString();
                                }
                            }
                            r.EndEdit();
                        }
                    }

                    foreach (System.Data.DataRow r in base.DataTable.Rows)
                    {
                        // Rows still in the Added state are left alone, so rows just created
                        // above, or entered by the user, survive even if their employee is not
                        // listed. This test also keeps the loop valid. Delete on a saved row only
                        // marks it Deleted and leaves it in the collection, whereas on an Added
                        // row it would remove the row during enumeration.
                        if (r.RowState != System.Data.DataRowState.Added)
                        {
                            // A saved row is marked for deletion when its employee is missing from
                            // myDataTable, for example someone who left before mDate_Now. The
                            // deletion reaches the database only when the table is saved.
                            if (myDataTable.Rows.Find(new object[] { r["employee_id"] }) == null)
                            {
                                r.Delete();
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Recomputes the summary columns of each Added or Modified row from its day values;
        /// unchanged rows keep their stored totals. It returns false only when a GARRERIAException
        /// is thrown; other exceptions are not caught here.
        /// </summary>
        public bool Cal_Days()
        {
            decimal total = 0;
            decimal day_value = 0;
            try
            {
                string pr_org_id_old = string.Empty;
                string working_day_list = string.Empty;
                string pr_org_id = string.Empty;
                string emp_id = string.Empty;
                string company_id = string.Empty;
                // Whether the current row's company is in mList_Day_Off. It is refreshed, together
                // with working_day_list, only when organization_id differs from the previous
                // processed row, even though it is computed from company_id.
                bool calCa2 = false;
                foreach (System.Data.DataRow r in base.DataTable.Rows)
                {
                    // Unchanged rows are skipped, and so are deleted rows, whose values can no
                    // longer be read. A row must be edited or added to be recalculated.
                    if (r.RowState != System.Data.DataRowState.Modified && r.RowState != System.Data.DataRowState.Added)
                    {
                        continue;
                    }
                    total = 0;

                    DateTime first_day = mDay_Start;
                    // Date_Range.Days counts whole days after Day_Start, and the loop visits Days
                    // + 1 dates. Example: 1 to 31 March gives Days = 30, so slots day1 to day31
                    // are read.
                    System.TimeSpan Date_Range = mDay_End - mDay_Start;
                    company_id = r["company_id"].ToString();
                    pr_org_id = r["organization_id"].ToString();
                    emp_id = r["employee_id"].ToString();

                    // Resets the counters that the daily loop accumulates into. The totals at the
                    // end are overwritten regardless.
                    r["day_holiday"] = 0;
                    r["day_full"] = 0;
                    r["day_off"] = 0;
                    r["total_penish"] = 0;
                    r["this_month"] = 0;
                    r["last_month"] = 0;
                    day_value = 0;

                    // Rows come ordered by employee_id, not by organization, so the working-day
                    // lookup can run several times for the same organization. The cache only
                    // avoids repeating it for consecutive rows of one organization.
                    if (pr_org_id_old != pr_org_id)
                    {
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(company_id, mList_Day_Off))
                        {
                            calCa2 = true;
                        }
                        else
                        {
                            calCa2 = false;
                        }
                        pr_org_id_old = pr_org_id;
                        try
                        {
                            // A failed lookup is treated as no configured list. An empty result
                            // then falls back to the system-wide list_work_day.
                            working_day_list = GetWorking_Day(pr_org_id);
                        }
                        catch
                        {
                            working_day_list = string.Empty;
                        }

                        if (working_day_list == string.Empty)
                        {
                            working_day_list = list_work_day;
                        }
                    }
                    for (int i = 0; i <= Date_Range.Days; i += 1)
                    {
                        int dayIndex = i + 1;
                        // The amount entered for the date. Zero means nothing was entered: the
                        // date then adds nothing to the category counters but can still add to
                        // total_leave below.
                        day_value = System.Convert.ToDecimal(r["day" + dayIndex.ToString("0")]);
                        // A non-empty type from HR_Workday_Type overrides the weekday rule for
                        // this employee or organization on this date.
                        string str = GetWorkDay_Type(emp_id, pr_org_id, first_day.AddDays(i));

                        // this_month counts dates with a value below 1, and last_month counts
                        // dates with any value other than 1. Example: 0.5 adds one to both, 2 adds
                        // one to last_month only, and 1 adds to neither.
                        if (str != string.Empty && day_value != 0)
                        {
                            if (day_value < 1)
                            {
                                r["this_month"] = decimal.Add(System.Convert.ToDecimal(r["this_month"]), 1);
                            }
                            if (day_value != 1)
                            {
                                r["last_month"] = decimal.Add(System.Convert.ToDecimal(r["last_month"]), 1);
                            }
                            // Every category applies the same amount rule. A value of exactly 1
                            // adds 1. A value above 1 adds the value itself when calCa2 is set,
                            // otherwise 1. Any other non-zero value, which must be below 1, also
                            // adds 1. Example: 1.5 on a work day adds 1.5 to day_full for a
                            // ListDayOff company and 1 for any other; 0.5 adds 1.
                            if (str == GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOfWork) // -- Ngày lv bình thường
                            {
                                if (day_value == 1)
                                {
                                    r["day_full"] = decimal.Add(System.Convert.ToDecimal(r["day_full"]), day_value);
                                }
                                else if (day_value > 1)
                                {
                                    if (calCa2)
                                    {
                                        r["day_full"] = decimal.Add(System.Convert.ToDecimal(r["day_full"]), day_value);
                                    }
                                    else
                                    {
                                        r["day_full"] = decimal.Add(System.Convert.ToDecimal(r["day_full"]), 1);
                                    }
                                }
                                else if (day_value != 1)
                                {
                                    r["day_full"] = decimal.Add(System.Convert.ToDecimal(r["day_full"]), 1);
                                }
                            }
                            else if (str == GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOff) //-- Ngày nghỉ phép
                            {
                                if (day_value == 1)
                                {
                                    r["day_off"] = decimal.Add(System.Convert.ToDecimal(r["day_off"]), day_value);
                                }
                                else if (day_value > 1)
                                {
                                    if (calCa2)
                                    {
                                        r["day_off"] = decimal.Add(System.Convert.ToDecimal(r["day_off"]), day_value);
                                    }
                                    else
                                    {
                                        r["day_off"] = decimal.Add(System.Convert.ToDecimal(r["day_off"]), 1);
                                    }
                                }
                                else if (day_value != 1)
                                {
                                    r["day_off"] = decimal.Add(System.Convert.ToDecimal(r["day_off"]), 1);
                                }
                            }
                            else if (str == GARRERIA.ShareBusiness.HR.Hr_Workday_Type.Holiday)
                            {
                                if (day_value == 1)
                                {
                                    r["day_holiday"] = decimal.Add(System.Convert.ToDecimal(r["day_holiday"]), day_value);
                                }
                                else if (day_value > 1)
                                {
                                    if (calCa2)
                                    {
                                        r["day_holiday"] = decimal.Add(System.Convert.ToDecimal(r["day_holiday"]), day_value);
                                    }
                                    else
                                    {
                                        r["day_holiday"] = decimal.Add(System.Convert.ToDecimal(r["day_holiday"]), 1);
                                    }
                                }
                                else if (day_value != 1)
                                {
                                    r["day_holiday"] = decimal.Add(System.Convert.ToDecimal(r["day_holiday"]), 1);
                                }
                            }
                        }
                        else if (day_value != 0)
                        {
                            if (day_value < 1)
                            {
                                r["this_month"] = decimal.Add(System.Convert.ToDecimal(r["this_month"]), 1);
                            }
                            if (day_value != 1)
                            {
                                r["last_month"] = decimal.Add(System.Convert.ToDecimal(r["last_month"]), 1);
                            }
                            if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(first_day.AddDays(i).DayOfWeek.ToString(), working_day_list))
                            {
                                // A working weekday that falls inside a holiday interval counts as
                                // a holiday; otherwise it counts as a work day.
                                if (IsHoliday(first_day.AddDays(i))) //-- Ngày nghỉ
                                {
                                    if (day_value == 1)
                                    {
                                        r["day_holiday"] = decimal.Add(System.Convert.ToDecimal(r["day_holiday"]), day_value);
                                    }
                                    else if (day_value > 1)
                                    {
                                        if (calCa2)
                                        {
                                            r["day_holiday"] = decimal.Add(System.Convert.ToDecimal(r["day_holiday"]), day_value);
                                        }
                                        else
                                        {
                                            r["day_holiday"] = decimal.Add(System.Convert.ToDecimal(r["day_holiday"]), 1);
                                        }
                                    }
                                    else if (day_value != 1)
                                    {
                                        r["day_holiday"] = decimal.Add(System.Convert.ToDecimal(r["day_holiday"]), 1);
                                    }
                                }
                                else //-- Ngày lv bình thường
                                {
                                    if (day_value == 1)
                                    {
                                        r["day_full"] = decimal.Add(System.Convert.ToDecimal(r["day_full"]), day_value);
                                    }
                                    else if (day_value > 1)
                                    {
                                        if (calCa2)
                                        {
                                            r["day_full"] = decimal.Add(System.Convert.ToDecimal(r["day_full"]), day_value);
                                        }
                                        else
                                        {
                                            r["day_full"] = decimal.Add(System.Convert.ToDecimal(r["day_full"]), 1);
                                        }
                                    }
                                    else if (day_value != 1)
                                    {
                                        r["day_full"] = decimal.Add(System.Convert.ToDecimal(r["day_full"]), 1);
                                    }
                                }
                            }
                            else
                            {
                                if (day_value == 1)
                                {
                                    r["day_off"] = decimal.Add(System.Convert.ToDecimal(r["day_off"]), day_value);
                                }
                                else if (day_value > 1)
                                {
                                    if (calCa2)
                                    {
                                        r["day_off"] = decimal.Add(System.Convert.ToDecimal(r["day_off"]), day_value);
                                    }
                                    else
                                    {
                                        r["day_off"] = decimal.Add(System.Convert.ToDecimal(r["day_off"]), 1);
                                    }
                                }
                                else if (day_value != 1)
                                {
                                    r["day_off"] = decimal.Add(System.Convert.ToDecimal(r["day_off"]), 1);
                                }
                            }
                        }

                        // total_leave adds, for each date, the event's leave_day when the date has
                        // a leave explanation, or 1 for a holiday date. This happens even when
                        // day_value is 0. Example: a 0.5-day event on one date plus one holiday
                        // date with no explanation gives 1.5.
                        dayIndex = i + 1;
                        if (r["leave_explain" + dayIndex.ToString("0")].ToString().Length > 0)
                        {
                            total = decimal.Add(total, GetLeaveDay_Range(emp_id, first_day.AddDays(i)));
                        }
                        else if (IsHoliday(first_day.AddDays(i))) //-- Ngày nghỉ
                        {
                            total++;
                        }

                    }
                    // total_penish sums the three category counts; for example day_full 20,
                    // day_off 2 and day_holiday 1 give 23. Each of the next three totals adds the
                    // four columns of its kind, and total_cal adds those three totals.
                    r["total_penish"] = decimal.Add(decimal.Add(System.Convert.ToDecimal(r["day_full"]), System.Convert.ToDecimal(r["day_off"])), System.Convert.ToDecimal(r["day_holiday"]));
                    r["total_allowleave"] = decimal.Add(decimal.Add(decimal.Add(System.Convert.ToDecimal(r["day_atl"]), System.Convert.ToDecimal(r["day_ptl"])), System.Convert.ToDecimal(r["day_tn_atl"])), System.Convert.ToDecimal(r["day_holiday_atl"]));
                    r["total_unpaid"] = decimal.Add(decimal.Add(decimal.Add(System.Convert.ToDecimal(r["day_unpaid_atl"]), System.Convert.ToDecimal(r["day_unpaid_ptl"])), System.Convert.ToDecimal(r["day_unpaid_tn"])), System.Convert.ToDecimal(r["day_unpaid_holiday"]));
                    r["total_sick"] = decimal.Add(decimal.Add(decimal.Add(System.Convert.ToDecimal(r["day_sick_atl"]), System.Convert.ToDecimal(r["day_sick_ptl"])), System.Convert.ToDecimal(r["day_sick_tn"])), System.Convert.ToDecimal(r["day_sick_holiday"]));
                    r["total_cal"] = decimal.Add(decimal.Add(System.Convert.ToDecimal(r["total_allowleave"]), System.Convert.ToDecimal(r["total_unpaid"])), System.Convert.ToDecimal(r["total_sick"]));
                    r["total_leave"] = total;
                    r.EndEdit();
                }
            }
            catch (GARRERIAException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports whether a timesheet lock exists for the user's organization on or after
        /// start_date. The count of matching PR_Sa_Lock rows converts to true when it is non-zero.
        /// A null result, or any exception, gives false.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                string[] lock_data = new string[] { "select count(*) from PR_Sa_Lock where lock_date >= ", GARRERIAMain.BuildParameterName("day_start"),
                                        " and organization_id = ", GARRERIAMain.BuildParameterName("company_id"),
                                        " and lock_type = ", GARRERIAMain.BuildParameterName("lock_type") };
                string sql = string.Concat(lock_data);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "day_start", DbType.DateTime, start_date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "company_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "lock_type", DbType.String, GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type.HR_TIME_WORK);
                object ob = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (ob != null && ob != DBNull.Value)
                {
                    return Convert.ToBoolean(ob);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when date_holiday lies inside any loaded holiday interval, running from holiday_day
        /// to the date stored in holiday_count with both ends included. Example: holiday_day 30
        /// April and holiday_count 1 May cover both dates. It scans HR_Holiday_Setting row by row,
        /// and that table is filled by LoadData.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {
            foreach (System.Data.DataRow r in base.DataSet.Tables["HR_Holiday_Setting"].Rows)
            {
                if (System.Convert.ToDateTime(r["holiday_day"]) <= date_holiday)
                {
                    if (System.Convert.ToDateTime(r["holiday_count"]) >= date_holiday) // -- Trong ngày nghỉ
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Copies event names into the leave_explain slots. For each row and each date of the
        /// range, an event found for that employee and date writes its name into slot i+1. Slots
        /// with no event keep their current text.
        /// </summary>
        public void GetLeaveReason()
        {
            if (base.DataTable.Rows.Count > 0)
            {
                if (mDay_Start.CompareTo(mDay_End) != 0)
                {
                    if (base.DataSet.Tables.IndexOf("HR_TIME_WORK_EVENT") >= 0)
                    {
                        TimeSpan r = mDay_End.Subtract(mDay_Start);
                        foreach (System.Data.DataRow r2 in base.DataTable.Rows)
                        {
                            DataRow row = r2;
                            DateTime count_day = mDay_Start;
                            for (int i = 0; i <= r.Days; i += 1)
                            {
                                // Find compares the whole DateTime, so an event_date stored with a
                                // different time of day than Day_Start plus whole days is not
                                // matched.
                                DataRow row2 = base.DataSet.Tables["HR_TIME_WORK_EVENT"].Rows.Find(new object[] { count_day.AddDays(i), row["employee_id"].ToString() });
                                if (row2 != null)
                                {
                                    row["leave_explain" + (i + 1).ToString("0")] = row2["event_name"].ToString();
                                }
                            }
                            row.EndEdit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the leave_day of the event keyed by date and employee, or zero when none exists.
        /// Cal_Days passes the employee id as entity_type. The method relies on the
        /// HR_TIME_WORK_EVENT table and the key that LoadOtherDm sets on it.
        /// </summary>
        private decimal GetLeaveDay_Range(string entity_type, DateTime holiday_date)
        {
            System.Data.DataRow r = DataSet.Tables["HR_TIME_WORK_EVENT"].Rows.Find(new object[] { holiday_date, entity_type });
            if (r != null)
            {
                return System.Convert.ToDecimal(r["leave_day"]);
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Finds the working weekday list for an organization. It walks the ids in the
        /// organization's str_org_id in order and returns the working_day_list of the first
        /// HR_WORKING_DAY row whose organization_id matches. It returns empty when the organization
        /// or a match is not found.
        /// </summary>
        public string GetWorking_Day(string pr_org_id)
        {
            DataRow org_row = DataSet.Tables["PR_ORGANIZATION"].Rows.Find(pr_org_id);
            if (org_row != null)
            {
                string list_org_id_working = org_row["str_org_id"].ToString();
                string[] arr_org_id_working = list_org_id_working.Split(new char[] { ';' });

                // The last element of the split is never checked. For a value like "A;B;" that
                // element is the empty string after the final ';', and A is tried before B.
                for (int i = 0; i < arr_org_id_working.Length - 1; i++)
                {
                    foreach (DataRow row in DataSet.Tables["HR_WORKING_DAY"].Rows)
                    {
                        if (row["organization_id"].ToString() == arr_org_id_working[i])
                        {
                            return row["working_day_list"].ToString();
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Finds the day-type override for a date. An entry for this employee wins. Otherwise it
        /// takes the first organization-wide entry (empty employee_id) whose organization appears
        /// in str_org_id, tried in list order. An empty result sends Cal_Days to the weekday rule.
        /// </summary>
        public string GetWorkDay_Type(string employee_id, string pr_org_id, DateTime date_work)
        {
            foreach (System.Data.DataRow r in DataSet.Tables["HR_Workday_Type"].Rows)
            {
                DateTime dt = System.Convert.ToDateTime(r["day_start"]);
                // Dates are compared exactly, so an override applies only when its day_start
                // equals Day_Start plus whole days, including the time of day.
                if (dt.CompareTo(date_work) == 0)
                {
                    if (r["employee_id"].ToString() == employee_id)
                    {
                        return r["shift_type"].ToString();
                    }
                }
            }

            DataRow org_row = DataSet.Tables["PR_ORGANIZATION"].Rows.Find(pr_org_id);
            if (org_row != null)
            {
                string list_org_id_working = org_row["str_org_id"].ToString();
                string[] arr_org_id_working = list_org_id_working.Split(new char[] { ';' });

                // Walks str_org_id the same way GetWorking_Day does, with the last split element
                // excluded. A lower position in the list takes precedence over a later one for the
                // same date.
                for (int i = 0; i < arr_org_id_working.Length - 1; i++)
                {
                    foreach (DataRow row in DataSet.Tables["HR_Workday_Type"].Rows)
                    {
                        DateTime dt = System.Convert.ToDateTime(row["day_start"]);
                        if (dt.CompareTo(date_work) == 0)
                        {
                            // Entries that belong to a specific employee are skipped here; they
                            // apply only through the first loop above.
                            if (row["employee_id"].ToString() == string.Empty)
                            {
                                if (row["organization_id"].ToString() == arr_org_id_working[i])
                                {
                                    return row["shift_type"].ToString();
                                }
                            }
                        }
                    }
                }
            }

            return string.Empty;
        }
    }
}
