/*
 * Manages stoppage plan rows per employee and day: loads them for a date range, optionally
 * narrowed to one employee or the user's organizations, fills derived fields, and saves them
 * through the base class. Each constructor stores its filter values before calling LoadData, and
 * LoadData reads Start_day, End_day, Employee_ID and the organization filter at call time.
 * LoadOtherDm and RefreshDm attach lookup tables (organizations, stoppages, shifts, employee info)
 * to the same DataSet as the main table. Static helpers query a single day's stoppage hours or
 * whether any stoppage exists, without needing an instance. The Load_Employee methods replace the
 * main table's rows with employee rows for a day or a date range.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Plan_Stoppage : ObjectBase
    {
        bool _is_list_employee = false;
        DateTime _start_day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        DateTime _end_day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        DateTime _day_actual = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        #region Variables
        string _employee_id = string.Empty;
        
        string _shift_id = string.Empty;
        /// <summary>
        /// Public filter text, set only by the six-argument constructor from GetOrganizationFilter;
        /// LoadData and Load_Employee_By_Day fetch the filter again rather than reading this field.
        /// </summary>
        public string mOrganizationFilter = string.Empty;
        string _pr_organization_id = string.Empty;
        string _pr_organization_name = string.Empty;
        DateTime day_work = DateTime.Today;
        #endregion
        #region private & public properties
        public string SHIFT_ID
        {
            get { return _shift_id; }
            set { _shift_id = value; }
        }
        public string Employee_ID
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
        public DateTime Start_day
        {
            get { return _start_day; }
            set { _start_day = value; }
        }
        public DateTime End_day
        {
            get { return _end_day; }
            set { _end_day = value; }
        }

        public string PR_ORGANIZATION_ID
        {
            get { return _pr_organization_id; }
            set { _pr_organization_id = value; }
        }
        public string PR_ORGANIZATION_NAME
        {
            get { return _pr_organization_name; }
            set { _pr_organization_name = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Loads every stoppage row in the given date range; no employee filter applies because
        /// Employee_ID is still empty, so multi-organization mode adds the organization filter.
        /// Data is loaded before LoadFields runs.
        /// </summary>
        public Hr_Plan_Stoppage(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, HRM_Table.Hr_Plan_Stoppage)
        {
            this.Start_day = day_start;
            this.End_day = day_end;
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Sets the shift, employee and list flag before LoadData, because LoadData builds its
        /// WHERE clause from Employee_ID. An empty employee_id means the query covers all employees
        /// the organization filter allows.
        /// </summary>
        public Hr_Plan_Stoppage(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string shift_id, string employee_id, bool _is_list_employee)
            : base(ftsmain, HRM_Table.Hr_Plan_Stoppage)
        {
            this.Start_day = day_start;
            this.End_day = day_end;
            this._shift_id = shift_id;
            this.Employee_ID = employee_id;
            this._is_list_employee = _is_list_employee;
            mOrganizationFilter = this.GetOrganizationFilter();
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing true skips the query and only defines fields, giving an object with no loaded
        /// rows; false loads with the default date range, which is today.
        /// </summary>
        public Hr_Plan_Stoppage(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HRM_Table.Hr_Plan_Stoppage)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();            
        }

        /// <summary>
        /// Only defines fields; the passed DataSet is not read here.
        /// </summary>
        public Hr_Plan_Stoppage(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, HRM_Table.Hr_Plan_Stoppage)
        {
            this.LoadFields();
        }
        #endregion
        #region Override Functions
        /// <summary>
        /// Rebuilds the field list on each call, so calling it twice does not duplicate entries.
        /// HR_PLAN_STOPPAGE_ID is the only field passed true in the last argument.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_PLAN_STOPPAGE_ID", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAYS", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOUR_START_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOUR_END_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STOPPAGE_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STOPPAGE_CODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STOPPAGE_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DURATION_ACTUAL", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_CODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFY_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOUR_ACTUAL", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ENTRY", DbType.String, false));


            // Comma-separated column names. Besides the id, these are mostly the employee,
            // organization, job and work-place columns that Load_Employee_By_Employee copies onto
            // its generated rows.
            this.ExcludedFieldList = "HR_PLAN_STOPPAGE_ID,RECORD_STATUS,NOTES,GARRERIA_ID,EMPLOYEE_CODE,EMPLOYEE_NAME,EMPLOYEE_DEGREE_NAME, MERITORIOUS_NAME,PR_MERITORIOUS_ID,PR_ETHNIC_ID,PR_ETHNIC_CODE,PR_ETHNIC_NAME,HR_WORK_PLACE_ID,HR_WORK_PLACE_CODE,HR_WORK_PLACE_NAME,CM_USER_ID,CM_ROLE_ID,PR_ORGANIZATION_ID,PR_ORGANIZATION_NAME,PR_ORGANIZATION_CODE,HR_EMPLOYEE_TYPE_ID,HR_EMPLOYEE_TYPE_CODE,HR_EMPLOYEE_TYPE_NAME,PR_JOB_TITLE_ID,PR_JOB_TITLE_NAME,PR_JOB_TITLE_CODE,PR_JOB_POSITION_ID,PR_JOB_POSITION_CODE,PR_JOB_POSITION_NAME,PR_JOB_RANK_ID,PR_JOB_RANK_CODE,PR_JOB_RANK_NAME,EMPLOYEE_COUNT,PR_PAYROLL_FUND_ID,PR_ORGANIZATION_TEAM_ID";
        }
        /// <summary>
        /// Chooses which permission constant governs this object, depending on whether the newer
        /// security check is enabled; only one of the two fields is set.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PLAN_STOPPAGE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_PLAN_STOPPAGE;
            }
        }
        /// <summary>
        /// The new row takes the current Employee_ID when one is set, and a server-side
        /// MODIFY_DATE.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            if (this.Employee_ID != string.Empty)
                row[FieldNameList.EMPLOYEE_ID] = this.Employee_ID;
            row[FieldNameList.MODIFY_DATE] = Functions.GetDateTimeServer(GARRERIAMain);
            return row;
        }
        /// <summary>
        /// Only rows in the Added state get a fresh server MODIFY_DATE and the current user id, so
        /// modified rows keep their stored entry values. This must run before base.UpdateData so
        /// the stamped values are part of the save.
        /// </summary>
        public override void UpdateData()
        {
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    row[FieldNameList.MODIFY_DATE] = Functions.GetDateTimeServer(GARRERIAMain);
                    row[FieldNameList.USER_ENTRY] = GARRERIAMain.UserInfo.UserID;
                    // Commits any pending edit on the row so the new values are in its current
                    // version when the base save reads it.
                    row.EndEdit();
                }
            }

            base.UpdateData();
            
        }
        /// <summary>
        /// Each lookup table is attached only when the DataSet lacks it, so repeated calls after
        /// reloads do not add a second table with the same name.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("PR_ORGANIZATION") < 0)
            {
                // A copy of the shared organization table is added, because a DataTable that
                // already belongs to another DataSet cannot be added to this one.
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf(HRM_Table.Hr_Stoppage) < 0)
            {
                DataTable in_hr_stoppage = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, HRM_Table.Hr_Stoppage, HRM_Table.Hr_Stoppage);
            }
            if (this.DataSet.Tables.IndexOf("HR_SHIFT") < 0)
            {
                DataTable in_hr_shift = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_SHIFT", HRM_Table.Hr_Shift, HRM_Table.Hr_Shift);
            }
            if (this.DataSet.Tables.IndexOf(XHRM_Table.HR_EMP_GENERAL_INFO) < 0)
            {
                DataTable in_x_hr_emp_general_info = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, XHRM_Table.HR_EMP_GENERAL_INFO,
                                                                                                HRM_ViewName.V_HR_EMP_GENERAL_INFO_NAME, XHRM_RelationName.HR_PLAN_EXTRA_WORK_UR_HR_EMP_GENERAL_IN001);
                DataTable tbl_general_info = this.DataSet.Tables[XHRM_Table.HR_EMP_GENERAL_INFO];
                // The primary key on GARRERIA_EMPLOYEE_ID lets rows be found by that key with
                // Rows.Find. This also means duplicate keys in the loaded view would be rejected.
                tbl_general_info.PrimaryKey = new DataColumn[] { this.DataSet.Tables[XHRM_Table.HR_EMP_GENERAL_INFO].Columns[FieldNameList.GARRERIA_EMPLOYEE_ID] };
            }
            
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads the stoppage and shift lookups on every call so their
        /// contents reflect the database; the organization copy is still added only once.
        /// </summary>
        public override void RefreshDm()
        {
            if (this.DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            DataTable in_hr_stoppage = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, HRM_Table.Hr_Stoppage, HRM_Table.Hr_Stoppage);

            DataTable in_hr_shift = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_SHIFT", HRM_Table.Hr_Shift, HRM_Table.Hr_Shift);            
        }
        /// <summary>
        /// Runs the empty-result query so the main table gets its columns without data rows, then
        /// attaches the lookup tables so new rows can be edited against them.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQL = HRMSqlStringBuilders.SqlStringHr_Plan_Stoppage_Empty;
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// The id is bound as an Int32 parameter named after IdField and appended to the base
        /// query, then the lookup tables are attached just as for an empty load.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string strSQL = HRMSqlStringBuilders.SqlStringHr_Plan_Stoppage + this.GARRERIAMain.BuildParameterName(this.IdField);

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, DbType.Int32, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }
       
        /// <summary>
        /// Queries rows between Start_day and End_day, ordered by day. An employee filter takes
        /// precedence: the organization filter is added only when Employee_ID is empty and the
        /// system is in multi-organization mode.
        /// </summary>
        public override void LoadData()
        {
            string pr_organization = this.GetOrganizationFilter();
            // The filter text names the PR_ORGANIZATION table, which this query refers to through
            // the alias O, so the name is rewritten to the alias before the filter is appended.
            pr_organization = pr_organization.Replace("PR_ORGANIZATION", "O");
            DateTime start_date = Start_day;
            DateTime end_date = End_day;

            // Existing rows are removed first so the new result replaces, rather than adds to,
            // rows from an earlier range.
            if (DataTable != null)
                this.DataTable.Clear();
            string strSQL = HRMSqlStringBuilders.SqlStringHr_Plan_Stoppage_DateTime + this.GARRERIAMain.BuildParameterName(FieldNameList.DAYS) + " and " + this.GARRERIAMain.BuildParameterName(FieldNameList.DAYS2);

            if (Employee_ID != string.Empty)
            {
                strSQL = strSQL + " and EMPLOYEE_ID = " + this.GARRERIAMain.BuildParameterName(FieldNameList.EMPLOYEE_ID);
            }
            else if (this.GARRERIAMain.IsMultiOrganization)
            {
                strSQL = strSQL + " and " + pr_organization + "";
            }

            strSQL = strSQL + " order by days";

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            // DAYS and DAYS2 receive the start and end of the range; the employee parameter is
            // bound only when its placeholder was added above, so the parameter list matches the
            // SQL text.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, FieldNameList.DAYS, DbType.DateTime, Start_day);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, FieldNameList.DAYS2, DbType.DateTime, End_day);

            if (Employee_ID != string.Empty)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, FieldNameList.EMPLOYEE_ID, DbType.Int32, Employee_ID);
            }
            
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        #endregion
        #region Function Hiển thị giờ làm thêm, check ngày lễ,..etc.
        /// <summary>
        /// Sets DURATION_ACTUAL in hours, rounded to two decimals, from the row's start and end
        /// times. When start is later than end, the end is moved to the next day, as for a shift
        /// that crosses midnight; equal times give 0.
        /// </summary>
        public void Calculate_Overtime(DataRow row)
        {
            if (DateTime.Compare(Convert.ToDateTime(row["HOUR_START_DATE"]), Convert.ToDateTime(row[FieldNameList.HOUR_END_DATE])) < 0)
            {
                TimeSpan temp = Functions.GetTimeSpans(Convert.ToDateTime(row[FieldNameList.HOUR_START_DATE]), Convert.ToDateTime(row[FieldNameList.HOUR_END_DATE]));
                // Only the Hours and Minutes parts of the span count, so seconds and whole days
                // are ignored; a span of 1 h 45 min gives 105 / 60 = 1.75.
                row[FieldNameList.DURATION_ACTUAL] = Functions.Round(GARRERIAMath.Div(Convert.ToDecimal(temp.Hours * 60 + temp.Minutes), new decimal(60)), 2);
            }
            else if (DateTime.Compare(Convert.ToDateTime(row[FieldNameList.HOUR_START_DATE]), Convert.ToDateTime(row[FieldNameList.HOUR_END_DATE])) > 0)
            {
                DateTime hour_start = Convert.ToDateTime(row[FieldNameList.HOUR_START_DATE]);
                // Example: start 22:00, end 06:00 on the same date; end plus one day gives an 8 h
                // span, so 480 / 60 = 8.00.
                TimeSpan temp = Functions.GetTimeSpans(hour_start, Convert.ToDateTime(row[FieldNameList.HOUR_END_DATE]).AddDays(1));
                row[FieldNameList.DURATION_ACTUAL] = Functions.Round(GARRERIAMath.Div(Convert.ToDecimal(temp.Hours * 60 + temp.Minutes), new decimal(60)), 2);
            }
            else
            {
                row[FieldNameList.DURATION_ACTUAL] = 0;
            }
        }
        /// <summary>
        /// Returns through stoppage the hours one employee lost on one day. An employee-level row
        /// is used if exactly one exists. Otherwise, when exitst_org is true, the organization's
        /// related organizations are checked in order. Every path that returns normally assigns
        /// stoppage, with 0 when nothing matches. Exceptions are rethrown to the caller.
        /// </summary>
        public static void GetTime_Stoppage(GARRERIAMain ftsmain, string employee_id, string pr_organization_id,DateTime day_work, out decimal stoppage, bool exitst_org)
        {
            try
            {
                string cmd_org = HRMSqlStringBuilders.SqlStringHr_Plan_Stoppage_By_DaysOrg + ftsmain.BuildParameterName(FieldNameList.EMPLOYEE_ID) + " and DAYS = " + ftsmain.BuildParameterName(FieldNameList.DAYS);
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(cmd_org);
                ftsmain.DbMain.AddInParameter(cmd, FieldNameList.EMPLOYEE_ID, DbType.Int32, employee_id);
                ftsmain.DbMain.AddInParameter(cmd, FieldNameList.DAYS, DbType.DateTime, day_work);
                DataTable dt_table = ftsmain.DbMain.LoadDataTable(cmd, HRM_Table.Hr_Plan_Stoppage);
                // Zero rows and several rows are treated alike: neither uses the employee-level
                // value, and both fall through to the organization lookup.
                if (dt_table.Rows.Count == 1)
                {
                    stoppage = Convert.ToDecimal(dt_table.Rows[0][FieldNameList.DURATION_ACTUAL]);
                }
                else
                {
                    if (exitst_org)
                    {
                        string strSQL = string.Empty;
                        DataTable tblorg_stoppage = new DataTable();

                        strSQL = HrmSqlStringBuilder.SqlStringCheck_Org_HR_PLAN_STOPPAGE + ftsmain.BuildParameterName(FieldNameList.PR_ORGANIZATION_ID);

                        cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
                        ftsmain.DbMain.AddInParameter(cmd, FieldNameList.PR_ORGANIZATION_ID, DbType.Int32, pr_organization_id);

                        if (tblorg_stoppage != null)
                            tblorg_stoppage.Clear();
                        // Reads the PR_ORGANIZATION_ID_LIST of the given organization; only the
                        // first returned row is used.
                        tblorg_stoppage = ftsmain.DbMain.LoadDataTable(cmd, HRM_Table.Pr_Root_Table);
                        if (tblorg_stoppage.Rows.Count > 0)
                        {
                            string pr_organization_id_list = tblorg_stoppage.Rows[0][FieldNameList.PR_ORGANIZATION_ID_LIST].ToString();
                            string[] list_organizationid = pr_organization_id_list.Split(Convert.ToChar(Constants.ORGANIZATION_SEPERATOR));
                            // The loop stops before the last split piece, so for three pieces only
                            // the first two ids are queried. The ids are tried in list order and
                            // the first non-null scalar is returned at once.
                            for (int i = 0; i < list_organizationid.Length - 1; i++)
                            {
                                //Lấy dah sách công ty dừng sx
                                strSQL = HrmSqlStringBuilder.SqlStringHr_Plan_Stoppage_Org_By_Days + ftsmain.BuildParameterName(FieldNameList.PR_ORGANIZATION_ID) + " and DAYS = " + ftsmain.BuildParameterName(FieldNameList.DAYS);

                                cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
                                ftsmain.DbMain.AddInParameter(cmd, FieldNameList.PR_ORGANIZATION_ID, DbType.Int32, list_organizationid[i]);
                                ftsmain.DbMain.AddInParameter(cmd, FieldNameList.DAYS, DbType.DateTime, day_work);

                                object temp_stoppage = ftsmain.DbMain.ExecuteScalar(cmd);

                                if (temp_stoppage != null && temp_stoppage != DBNull.Value)
                                {
                                    stoppage = Convert.ToDecimal(temp_stoppage);
                                    return;
                                }
                            }
                            // Reached when no listed organization has a stoppage value for the
                            // day.
                            stoppage = 0;
                        }
                        else
                            stoppage = 0;
                    }
                    else
                        stoppage = 0;
                }
            }
            catch (Exception exv)
            {
                throw exv;
            }
        }

        /// <summary>
        /// Reports whether any stoppage row exists for the day, at any level the query covers. Any
        /// exception also yields false, so a query failure cannot be told apart from a day without
        /// stoppages.
        /// </summary>
        public static bool Check_Exitst_Stoppage(GARRERIAMain ftsmain, DateTime day_work)
        {
            try
            {
                string strSQL = HrmSqlStringBuilder.SqlStringHr_Plan_Stoppage_By_Days + ftsmain.BuildParameterName(FieldNameList.DAYS);
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
                ftsmain.DbMain.AddInParameter(cmd, FieldNameList.DAYS, DbType.DateTime, day_work);
                DataTable dt_table = ftsmain.DbMain.LoadDataTable(cmd, HRM_Table.Hr_Plan_Stoppage);
                if (dt_table.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as Check_Exitst_Stoppage, but it uses the organization-level query; errors
        /// again return false rather than propagating.
        /// </summary>
        public static bool Check_Exitst_Stoppage_Org(GARRERIAMain ftsmain, DateTime day_work)
        {
            try
            {
                string cmd_org = HRMSqlStringBuilders.SqlStringHr_Plan_Stoppage_By_DaysOrg_ + ftsmain.BuildParameterName(FieldNameList.DAYS);
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(cmd_org);
                ftsmain.DbMain.AddInParameter(cmd, FieldNameList.DAYS, DbType.DateTime, day_work);
                DataTable dt_table = ftsmain.DbMain.LoadDataTable(cmd, HRM_Table.Hr_Plan_Stoppage);
                if (dt_table.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the main table's rows with employees for one day, choosing between two queries
        /// by is_out_late. Loading goes into the same table name, so the columns returned must fit
        /// the table this object already holds.
        /// </summary>
        public void Load_Employee_By_Day(bool is_out_late,DateTime day_overtime)
        {
            string strday_work = day_overtime.ToString(GARRERIAMain.m_DateTime_FormatDatabase);
            string strSQL;

            if (is_out_late)
            {
                // All three placeholders use the same parameter name, so a single AddInParameter
                // call below supplies the day to each of them.
                strSQL = HRMSqlStringBuilders.SqlStringHr_Employee_Select_By_Days_Late + this.GARRERIAMain.BuildParameterName("@DAYS_") + "DDH.DISMISS_DAY" + this.GARRERIAMain.BuildParameterName("@DAYS_") + "DDH.PAUSE_DAY" + this.GARRERIAMain.BuildParameterName("@DAYS_");
                DbCommand cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

                if (DataTable != null)
                    DataTable.Clear();

                this.GARRERIAMain.DbMain.AddInParameter(cmd1, "@DAYS_", DbType.DateTime, day_overtime);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd1, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else
            {
                // This query takes the day both as text formatted with the database date format
                // and as the bound @DAYS parameter, each three times; both forms come from
                // day_overtime.
                strSQL = HRMSqlStringBuilders.SqlStringHr_Employee_Select_By_Days + strday_work + "" + strday_work + "" + strday_work
                            + "DDH2.DAY_PAUSES" + this.GARRERIAMain.BuildParameterName("@DAYS") + "" + this.GARRERIAMain.BuildParameterName("@DAYS") + "" + this.GARRERIAMain.BuildParameterName("@DAYS") + "";

                if (this.GARRERIAMain.IsMultiOrganization)
                {
                    // Users at the root organization see all employees; any other user gets the
                    // organization filter, with the table name rewritten to the alias NEW used in
                    // this query.
                    if (GARRERIAMain.UserInfo.OrganizationID != Constants._organization_root)
                    {
                        string filter_org_str = this.GetOrganizationFilter();
                        filter_org_str = filter_org_str.Replace("PR_ORGANIZATION", "NEW");
                        strSQL = strSQL + " and " + filter_org_str + "";
                    }
                }

                if (DataTable != null)
                    DataTable.Clear();

                DbCommand cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.AddInParameter(cmd1, "@DAYS", DbType.DateTime, day_overtime);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd1, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }

        }

        /// <summary>
        /// Fills the main table for one employee over start_date..end_date. With is_out_late it
        /// loads rows from the database. Otherwise it builds one unsaved row per day from the
        /// employee's info record.
        /// </summary>
        public void Load_Employee_By_Employee(bool is_out_late, string employee_id, DateTime start_date, DateTime end_date)
        {
            string strSQL;

            if (is_out_late)
            {
                // The start and end dates are bound as DbType.Date, so any time part of the
                // arguments is not used. The same START_DATE, END_DATE and EMPLOYEE_ID parameters
                // serve each repeated placeholder.
                strSQL = HRMSqlStringBuilders.SqlStringHr_Employee_Select_By_Employee_Go_Out_Late2
                            + this.GARRERIAMain.BuildParameterName(FieldNameList.START_DATE) + " and " + this.GARRERIAMain.BuildParameterName(FieldNameList.END_DATE)
                            + "" + this.GARRERIAMain.BuildParameterName(FieldNameList.START_DATE) + " and " + this.GARRERIAMain.BuildParameterName(FieldNameList.END_DATE)
                            + "" + this.GARRERIAMain.BuildParameterName(FieldNameList.EMPLOYEE_ID)
                            + "" + this.GARRERIAMain.BuildParameterName(FieldNameList.START_DATE) + " and " + this.GARRERIAMain.BuildParameterName(FieldNameList.END_DATE);


                if (DataTable != null)
                    this.DataTable.Clear();
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

                this.GARRERIAMain.DbMain.AddInParameter(cmd, FieldNameList.START_DATE, DbType.Date, start_date);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, FieldNameList.END_DATE, DbType.Date, end_date);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, FieldNameList.EMPLOYEE_ID, DbType.Int32, employee_id);

                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];

            }
            else
            {
                strSQL = HRMSqlStringBuilders.SqlStringHr_Employee_Select_By_Employee3 + this.GARRERIAMain.BuildParameterName(FieldNameList.EMPLOYEE_ID) + "";

                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, FieldNameList.EMPLOYEE_ID, DbType.Int32, employee_id);
                DataTable tbl = this.GARRERIAMain.DbMain.LoadDataTable(cmd, XHRM_ViewName.V_X_Hr_Employee_All_Info_Name);
                // If the employee info lookup returns zero or several rows, the method returns
                // before clearing, so the table keeps whatever it held.
                if (tbl.Rows.Count != 1)
                    return;

                if (DataTable != null)
                    this.DataTable.Clear();

                // Produces one row per calendar day, both ends included: start on the 1st and end
                // on the 3rd give ts.Days = 2, so i runs 0..2 and three rows are added. This needs
                // DataTable to exist already, since NewRow is called on it.
                TimeSpan ts = Functions.GetTimeSpans(start_date, end_date);
                for (int i = 0; i <= ts.Days; i++)
                {
                    try
                    {
                        DataRow dr = this.DataTable.NewRow();

                        // Gives every column a non-null default before the specific values are
                        // set: strings empty, dates today, other non-boolean types zero. Boolean
                        // columns keep the table's own default.
                        foreach (DataColumn col in this.DataTable.Columns)
                        {
                            if (col.DataType.Name == DataType.String)
                                dr[col.ColumnName] = string.Empty;
                            else if (col.DataType.Name == DataType.DateTime)
                                dr[col.ColumnName] = DateTime.Today.Date;
                            else if (col.DataType.Name != DataType.Boolean)
                                dr[col.ColumnName] = 0;
                        }

                        dr[FieldNameList.EMPLOYEE_ID] = employee_id;
                        dr[FieldNameList.HR_EMPLOYEE_TYPE_ID] = tbl.Rows[0][FieldNameList.HR_EMPLOYEE_TYPE_ID];
                        dr[FieldNameList.HR_EMPLOYEE_TYPE_NAME] = tbl.Rows[0][FieldNameList.HR_EMPLOYEE_TYPE_NAME];
                        dr[FieldNameList.HR_EMPLOYEE_TYPE_CODE] = tbl.Rows[0][FieldNameList.HR_EMPLOYEE_TYPE_CODE];
                        dr[FieldNameList.PR_JOB_TITLE_ID] = tbl.Rows[0][FieldNameList.PR_JOB_TITLE_ID];
                        dr[FieldNameList.PR_JOB_TITLE_NAME] = tbl.Rows[0][FieldNameList.PR_JOB_TITLE_NAME];
                        dr[FieldNameList.PR_JOB_TITLE_CODE] = tbl.Rows[0][FieldNameList.PR_JOB_TITLE_CODE];
                        // The day and both hour fields start at the same date, so
                        // Calculate_Overtime on such a row gives 0 until the times are edited.
                        dr[FieldNameList.DAYS] = start_date.AddDays(i);
                        dr[FieldNameList.HOUR_START_DATE] = start_date.AddDays(i);
                        dr[FieldNameList.HOUR_END_DATE] = start_date.AddDays(i);
                        dr[FieldNameList.TIME_KEEPING_DATE] = start_date.AddDays(i);
                        dr[FieldNameList.TIME_KEEPING_DATE_WEEK] = start_date.AddDays(i);

                        dr[FieldNameList.HR_WORK_PLACE_ID] = tbl.Rows[0][FieldNameList.HR_WORK_PLACE_ID];
                        dr[FieldNameList.HR_WORK_PLACE_CODE] = tbl.Rows[0][FieldNameList.HR_WORK_PLACE_CODE];
                        dr[FieldNameList.HR_WORK_PLACE_NAME] = tbl.Rows[0][FieldNameList.HR_WORK_PLACE_NAME];

                        dr[FieldNameList.PR_ORGANIZATION_ID] = tbl.Rows[0][FieldNameList.PR_ORGANIZATION_ID];
                        dr[FieldNameList.PR_ORGANIZATION_NAME] = tbl.Rows[0][FieldNameList.PR_ORGANIZATION_NAME];
                        dr[FieldNameList.PR_ORGANIZATION_CODE] = tbl.Rows[0][FieldNameList.PR_ORGANIZATION_CODE];

                        dr[FieldNameList.GARRERIA_EMPLOYEE_ID] = tbl.Rows[0][FieldNameList.GARRERIA_EMPLOYEE_ID];
                        dr[FieldNameList.EMPLOYEE_CODE] = tbl.Rows[0][FieldNameList.EMPLOYEE_CODE];

                        dr[FieldNameList.GARRERIA_ID] = tbl.Rows[0][FieldNameList.GARRERIA_ID];
                        dr[FieldNameList.EMPLOYEE_NAME] = tbl.Rows[0][FieldNameList.EMPLOYEE_NAME];
                        dr[FieldNameList.MODIFY_DATE] = DateTime.Now;

                        // Rows are added in the Added state, so a later UpdateData stamps them
                        // with the server time and user and inserts them.
                        this.DataTable.Rows.Add(dr);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

            }

        }
        #endregion
    }
}
