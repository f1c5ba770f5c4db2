/*
 * Reads and writes attendance rows of the hr_time_work table for a date range, one employee, or an
 * organisation subtree, and exposes them as a DataTable keyed by day and employee. Each loading
 * constructor stores its filters, fetches the user's organisation filter, then calls LoadData to
 * run the query and LoadFields to describe the editable columns. LoadData picks one of several SQL
 * shapes from which of the employee and organisation filters are set. Saving goes through
 * UpdateData, which writes only when the day-lock check for Day_Start returns false. LockTimeWork
 * sets is_lock on the loaded rows and saves through that same guarded path.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Binds to the HR_TIME_WORK table through the base constructor, so TableName, DataSet and the
    /// database access used below all refer to that table.
    /// </summary>
    public class Hr_Time_Work_Edit : ObjectBase
    {
        /// <summary>
        /// Loads every row whose day_timekeeping is on or after day_start, narrowed only by the
        /// user's organisation filter, because both employee and organisation IDs stay empty.
        /// </summary>
        public Hr_Time_Work_Edit(GARRERIAMain ftsmain,DateTime day_start,DateTime day_end)
            : base(ftsmain, GARRERIATableCollection.HR_TIME_WORK)
       {
           this._day_timekeeping = day_start;
           this._date_timekeeping = day_end;
           // Must run before LoadData, because LoadData pastes this filter text straight into its
           // WHERE clause; an empty filter would leave a dangling " AND " in the SQL.
           this._pr_organization_filter = this.GetOrganizationFilter ();
           LoadData();
           LoadFields();
       }
       /// <summary>
       /// A non-empty employee_id wins over org_id in LoadData, so org_id only narrows the query
       /// when employee_id is empty.
       /// </summary>
       public Hr_Time_Work_Edit(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end,string employee_id,string org_id)
           : base(ftsmain, GARRERIATableCollection.HR_TIME_WORK)
        {
            this._day_timekeeping = day_start;
            this._date_timekeeping = day_end;
            this._employee_id = employee_id;
            this._org_id = org_id;
            this._pr_organization_filter = this.GetOrganizationFilter();
            LoadData();
            LoadFields();
       }
       /// <summary>
       /// Stores shiftid for the SHIFT_ID property; the LoadData query itself filters by date and
       /// organisation only.
       /// </summary>
       public Hr_Time_Work_Edit(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string shiftid)
            : base(ftsmain, GARRERIATableCollection.HR_TIME_WORK)
       {
           this._day_timekeeping = day_start;
           this._date_timekeeping = day_end;
           this._shiftid = shiftid;
           this._pr_organization_filter = this.GetOrganizationFilter();
           LoadData();
           LoadFields();
       }
       /// <summary>
       /// With isempty true, no query runs and the DataTable is left as the base class made it,
       /// while the field list is still built.
       /// </summary>
       public Hr_Time_Work_Edit(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain, GARRERIATableCollection.HR_TIME_WORK)
       {
           // Only a non-empty load needs the organisation filter, so the filter is fetched inside
           // this branch.
           if (isempty == false)
            {
                this._pr_organization_filter = this.GetOrganizationFilter();
                LoadData();
            }
            LoadFields();

       }
       /// <summary>
       /// Builds only the field list; the ds argument is not read and no rows are loaded here.
       /// </summary>
       public Hr_Time_Work_Edit(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, GARRERIATableCollection.HR_TIME_WORK)
       {
           LoadFields();
       }
        #region fields
        #region variables

        private DateTime _day;
        private bool _is_diff_row, _is_lock;
        public string error = string.Empty;
        private string _employee_id = string.Empty;
        private string _org_id = string.Empty;
        private string _org_empid =string.Empty;
        private DateTime _timein = DateTime.Now;
        private string _pr_organization_filter = string.Empty;
        private string _type = string.Empty;
        private string _shiftid = string.Empty;
        /// <summary>
        /// Lower date bound for LoadData and LoadDataByID, exposed as Day_Start and checked against
        /// the day lock in UpdateData.
        /// </summary>
        private DateTime _day_timekeeping = DateTime.Today;
        /// <summary>
        /// Upper date bound, exposed as Day_End; only LoadDataByID applies it.
        /// </summary>
        private DateTime _date_timekeeping = DateTime.Today;
        private string _emp_id = string.Empty;
        private string _pr_organization_id = string.Empty;
        private string _pr_organization_name = string.Empty;
        #endregion	
        #region properties
        public bool Is_lock
        {
            get { return _is_lock; }
            set { _is_lock = value; }
        }
        public bool Is_diff_row
        {
            get { return _is_diff_row; }
            set { _is_diff_row = value; }
        }
        /// <summary>
        /// Backed by _emp_id, not _employee_id, so setting this property does not change which rows
        /// LoadData fetches.
        /// </summary>
        public string Employee_ID
        {
            get { return _emp_id; }
            set { _emp_id = value; }
        }
        public string TYPE
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Changing this after construction affects the next LoadData or LoadDataByID call and the
        /// lock date checked by UpdateData.
        /// </summary>
        public DateTime Day_Start
        {
            get { return _day_timekeeping; }
            set { _day_timekeeping = value; }
        }
        public DateTime Day_End
        {
            get { return _date_timekeeping; }
            set { _date_timekeeping = value; }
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
        /// <summary>
        /// Returns whatever the shift constructor or a caller stored; no query in this class reads
        /// it.
        /// </summary>
        public string SHIFT_ID
        {
            get { return _shiftid; }
            set { _shiftid = value; }
        }
        #endregion
        #region methods
        /// <summary>
        /// Rebuilds the list from scratch on every call, so calling it twice does not duplicate
        /// entries. Each entry takes its column name and DbType from the calls below and passes
        /// true as the final flag.
        /// </summary>
        public override void LoadFields()
        {
            // Replacing the list, rather than clearing it, leaves any list a caller still holds
            // unchanged.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_time_in", DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName,"day_timekeeping", DbType.DateTime,true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "company_id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_name", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_earn_work_time", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_labor_time", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leave_day_id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_empid", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_fullname", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "size_ot", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "timein", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "timeout", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_location_id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sa_person_control_in_id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sa_person_control_out_id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_id", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shiftname", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_price_num", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "source_created", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "source_modified", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_in", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_out", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_shift", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type_day", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_code", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_advance_work", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_delay_work", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_shift_out", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "overlap_shift", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_ot", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_minus_f", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_minus_t", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_plus_f", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_plus_t", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "was_modified", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "days_off_lunch", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "days_off_lunch_shift_ot", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_set_work_time", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_set_work", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_norm_work_shift", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_norm_work_shift_ot", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_norm_work_ot", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_pl", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_work", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_work_ot", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "days_off_leave", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "days_off_reality", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_absence_leave", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_minus_f", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_minus_t", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_plus_f", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_plus_t", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_standard_work_ot", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_price_365_shift", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_work_minutes", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_shift_absent", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_price_lunch", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_lunch", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_total_work", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_switch_shift", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_minus_real", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_plus_real", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "obj_name", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_pl_minus_real", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_pl_plus_real", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_shift_real", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "msg_text", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "msg_type", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "msg_detail", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "timestamp_all", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_standard_work_366_shift", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_shift_365", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_price", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_shift_366", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_price_366_shift", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_minus_min", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_plus_min", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "diff_time_shift", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "diff_days_off_lunch", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "att_id_out", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fields_mapping", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_work_sunday_away", DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_work_end_shift", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_work_t", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_work_t_end_shift", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_true_work_shift", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "days_off_deductions", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_earn_work_time_diff", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ts", DbType.Binary, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_ot_15", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_ot_20", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_ot_30", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_ot_15_work", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_ot_20_work", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "h_ot_30_work", DbType.Decimal, true));
            // One comma-separated string of column names handed to the base class. Some names,
            // such as date_time_in, type, company_id and work_code, also appear in FieldCollection
            // above, and is_lock is listed here as well.
            ExcludedFieldList = "date_time_in,org_empid,type,t,date_created,organization_filter,created_by,date_modified,col_key,modified_by,c_index,h_absence,h_abwork_band,h_earn_work,h_earn_work_band,h_official,h_off_work,h_overtime,h_work_work,day,machine_no,timestamp,sl_ngai_7h,sl_ngai_7h_mua_sssp,day_made,h_adjust_m,h_adjust_p,h_plus_man,l_h_plus_man,h_minus_man,h_holiday_work,h_true_work_band,h_band,h_taken_work,men,org_id,type_band,h_sunday,checkin_location, h_offical_work,h_real_work,is_lock,diff_times,diff_days_off_lunch,diff_days_off_lunch_shift_ot,diff_norm_work_shift,diff_days_off_work_available,diff_days_off_deductions,days_off_work,days_off_work_available,company_id,Employee_ID,diff_times_ot,tmp_fields_mapping,diff_true_minus_m,diff_true_plus_m,diff_h_true_minus,diff_h_true_plus,diff_h_true_minus_real,diff_h_true_plus_real,diff_h_true_minus_min,diff_h_true_plus_min,TYPE,work_code";
        }
        /// <summary>
        /// Exactly one of the two permission fields is set, chosen by the IsCheckSecurityNew flag
        /// on the main object.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_V3;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_WORK;
            }


        }
        /// <summary>
        /// Builds a query with a lower bound on day_timekeeping only, adds employee or organisation
        /// conditions, fills the DataSet, and keys the table by date_time_in and employee_id.
        /// </summary>
        public override void LoadData()
        {

            string strsql = string.Empty;
            string tenloichamcong = string.Empty;
            #region version 2;
            try
            {

                // Clearing first makes a reload replace the rows instead of adding to them; on the
                // first call the table may still be null.
                if (this.DataTable != null)
                    this.DataTable.Clear();
                string sql = string.Empty;
                DbCommand cmd = null;
                // The join adds the organisation's col_key as org_col_key, and the tab alias lets
                // the col_key LIKE condition match against the organisation row.
                string sql_select = "SELECT tab.col_key AS org_col_key,hr_time_work.* FROM hr_time_work LEFT JOIN sa_organization tab ON tab.organization_id=hr_time_work.organization_id WHERE (hr_time_work.day_timekeeping >= @start_date)";
                // Sorting by date first, then employee, gives a stable row order for the grid even
                // when several employees share a day.
                string sql_order = " ORDER BY hr_time_work.date_time_in ASC,hr_time_work.employee_id ASC";
                // Every filtered query below requires the start day to be today or earlier. A
                // start day after today falls through to the final else, which applies the same
                // date, employee and organisation conditions.
                bool is_not_future = _day_timekeeping.CompareTo(System.DateTime.Today) <= 0;
                // Organisation-only case: the user's organisation filter plus a substring match on
                // the organisation's col_key.
                if (is_not_future && (_org_id != string.Empty) && (_employee_id == string.Empty))
                {
                    sql = sql_select;
                    // For a user whose organisation ID equals this one fixed value, the
                    // organisation filter is not added, so only the date and col_key conditions
                    // apply.
                    if (this.GARRERIAMain.UserInfo.OrganizationID != "03df3ca3-869c-41c0-a13c-97ca59c0cb56")
                    {
                        // The filter text is written against alias tab; Replace rewrites every
                        // occurrence of "tab" so the condition applies to hr_time_work's own
                        // columns instead.
                        sql = sql + " AND " + this._pr_organization_filter.Replace("tab", "hr_time_work");
                    }
                    // Matches col_key containing the ID anywhere; for example, _org_id "A1"
                    // becomes "%A1%" and also matches col_key "A12".
                    sql = sql + " AND tab.col_key LIKE @org_id";
                    sql = sql + sql_order;
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, this._day_timekeeping);
                    // The wildcards are added to the value, not the SQL, so the ID stays a bound
                    // parameter.
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "org_id", DbType.String, "%" + this._org_id + "%");
                }
                else if (is_not_future && (_employee_id != string.Empty))
                {
                    sql = sql_select + " AND hr_time_work.employee_id = @empid";
                    sql = sql + sql_order;
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, this._day_timekeeping);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "empid", DbType.String, this._employee_id);
                }
                else if (is_not_future && (_org_id == string.Empty) && (_employee_id == string.Empty))
                {
                    sql = sql_select;
                    if (this.GARRERIAMain.UserInfo.OrganizationID != "03df3ca3-869c-41c0-a13c-97ca59c0cb56")
                    {
                        sql = sql + " AND " + this._pr_organization_filter.Replace("tab", "hr_time_work");
                    }
                    sql = sql + sql_order;
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, this._day_timekeeping);
                }
                else
                {
                    // This branch keeps the same date, employee and organisation conditions as
                    // the branches above.
                    sql = sql_select;
                    // Mirrors the precedence above: an employee ID replaces both organisation
                    // conditions.
                    if (_employee_id != string.Empty)
                    {
                        sql = sql + " AND hr_time_work.employee_id = @empid";
                    }
                    else
                    {
                        if (this.GARRERIAMain.UserInfo.OrganizationID != "03df3ca3-869c-41c0-a13c-97ca59c0cb56")
                        {
                            sql = sql + " AND " + this._pr_organization_filter.Replace("tab", "hr_time_work");
                        }
                        // The col_key condition is added only when an organisation ID exists;
                        // otherwise the @org_id parameter below is not added either.
                        if (_org_id != string.Empty)
                        {
                            sql = sql + " AND tab.col_key LIKE @org_id";
                        }
                    }
                    sql = sql + sql_order;
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, this._day_timekeeping);
                    // Parameters are added in the same if/else order as the SQL text, so each
                    // placeholder that appears has a value and no unused parameter is bound.
                    if (_employee_id != string.Empty)
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "empid", DbType.String, this._employee_id);
                    }
                    else if (_org_id != string.Empty)
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "org_id", DbType.String, "%" + this._org_id + "%");
                    }
                }
                // Fills the table named after TableName inside the base DataSet, creating it on
                // the first load.
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = base.DataSet.Tables[this.TableName];
                // Setting this key throws if the result holds two rows with the same date_time_in
                // and employee_id. Once set, it lets rows be found by that pair.
                this.DataTable.PrimaryKey = new DataColumn[] {
                this.DataTable.Columns["date_time_in"],
                this.DataTable.Columns["employee_id"]
            };
                // Runs after the main table is in place, so any related lookup data is loaded
                // against the fresh rows.
                this.LoadOtherDm();
            }
            catch (Exception exp)
            {

                // The error text starts with a fixed prefix and ends with the full exception text,
                // including its stack trace.
                string[] s = {
                "HR_TIME_WORK.VB - LoadData() ",
                    strsql,
                    " + ",
                    tenloichamcong,
                    " + ",
                    exp.ToString()
                };
                GARRERIAMessageBox.ShowErrorMessage(string.Concat(s));
                // A bare throw rethrows the same exception after the message box, keeping its
                // original stack trace for the caller.
                throw;
            }
            #endregion
        }
        /// <summary>
        /// The WHERE 1=2 condition is never true, so the query returns the table's columns with no
        /// rows, giving an empty table ready for new entries.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "SELECT * FROM hr_time_work WHERE 1=2";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Loads one employee's rows whose date_time_in lies between Day_Start and Day_End, both
        /// ends inclusive. Unlike LoadData, it neither clears the table first nor sets a primary
        /// key.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            // This query filters on date_time_in, whereas LoadData filters on day_timekeeping, so
            // the two can return different rows for the same dates.
            string sql = "SELECT tab.col_key AS org_col_key,hr_time_work.* FROM hr_time_work LEFT JOIN sa_organization tab ON tab.organization_id=hr_time_work.organization_id WHERE hr_time_work.date_time_in >= @day_start AND hr_time_work.date_time_in <= @day_end AND hr_time_work.employee_id = @employee_id";
            // The organisation filter is added only when the system runs with several
            // organisations; otherwise any organisation's rows for this employee match.
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                sql = sql + " AND " + this.GetOrganizationFilter().Replace("tab", "hr_time_work");
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "day_start", DbType.DateTime, this._day_timekeeping);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, this._date_timekeeping);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Only Day_Start is checked against the lock, so rows for later days are saved or not
        /// together with that single day.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                #region Kiểm tra ngày có bị khóa hay không
                // When Pr_Sa_Lock.Check_LockData returns true for Day_Start, the base save is
                // skipped with no exception or message, and pending changes stay in the DataTable.
                if (!GARRERIA.HRMBusiness.PR.Pr_Sa_Lock.Check_LockData(this.GARRERIAMain, Day_Start, Pr_Sa_Lock_Type.HR_TIME_WORK))// ko có khóa thm theo ngày
                {

                    base.UpdateData();
                }
                #endregion

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Marks all rows for deletion in the base class, then writes the deletions at once.
        /// </summary>
        public override void DeleteAll()
        {
            base.DeleteAll();
            // Calls the base save directly, so the day-lock check in this class's UpdateData does
            // not apply to deletions.
            base.UpdateData();
        }

        /// <summary>
        /// Asks the database whether the given day is locked for the user's organisation. It
        /// returns false when the scalar is null or DBNull, and when any exception occurs.
        /// UpdateData calls Pr_Sa_Lock.Check_LockData instead of this method.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // All three values are bound as parameters rather than concatenated into the exec
                // text.
                string sql_lock = @"exec Fn_Pr_Sa_Check_Lock @start_date1,@pr_organization_id,@type_lock";

                DbCommand cmd_lock = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_lock);
                this.GARRERIAMain.DbMain.AddInParameter(cmd_lock, "start_date1", DbType.DateTime, start_date);
                // Uses the signed-in user's organisation, not the organisation ID this object
                // loaded with.
                this.GARRERIAMain.DbMain.AddInParameter(cmd_lock, "pr_organization_id", DbType.String, this.GARRERIAMain.UserInfo.OrganizationID);
                this.GARRERIAMain.DbMain.AddInParameter(cmd_lock, "type_lock", DbType.String, Pr_Sa_Lock_Type.HR_TIME_WORK);
                Object obs = this.GARRERIAMain.DbMain.ExecuteScalar(cmd_lock);
                // The scalar is converted with Convert.ToBoolean, so a numeric 1 gives true and 0
                // gives false.
                if (null != obs && obs != DBNull.Value)
                {
                    return Convert.ToBoolean(obs);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any failure, including a connection error or a value that cannot convert, is
                // reported as "not locked".
                return false;
            }
        }
        /// <summary>
        /// Writes islock into is_lock through SetValue and then saves. Because the save goes
        /// through UpdateData, nothing is written when Day_Start's lock check returns true.
        /// </summary>
        public void LockTimeWork(int islock)
        {
            // Passes the int as given, so the caller decides the stored value, for example 1 to
            // lock and 0 to unlock.
            SetValue("is_lock", islock);
            UpdateData();
        }
        # endregion
        #endregion
    }
}
