/*
 * Keeps planned overtime rows for each employee and day. It loads them for a date range, turns
 * start and end times into decimal hours, imports a grid of hours with one column per day, and
 * builds the same kind of grid for the web. Constructors set Start_day and End_day before LoadData
 * runs, because LoadData binds those two values as query parameters; LoadFields then registers the
 * column metadata. Lookup tables such as organizations, employees and overtime types go into the
 * same DataSet through LoadOtherDm or RefreshDm, and the organization and web-grid methods read
 * from there. Import and the web grid both map a work day to a column named from its day of month
 * plus "_shift_TimeOverTime". Static helpers read one day's overtime total, or check whether any
 * exists, without needing an instance.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	/// <summary>
	/// The base class ties this object to the overtime plan table, and every method below shares
	/// the DataSet and DataTable it fills.
	/// </summary>
	public class Hr_Plan_Overtime : GARRERIA.Base.Classes.ObjectBase
	{
		#region Private Member Variables
        private decimal mTotalOvertime;
        private bool v_is_lock = false;
        private DateTime mStart_day = DateTime.Today;
        private DateTime mEnd_day = DateTime.Today;
        private DateTime v_work_day = DateTime.Today;
        private string  mEmployee_ID = string.Empty;
        private string  mShift_ID = string.Empty;
        private string mPr_organization_ID = string.Empty;
        private string mPr_organization_name = string.Empty;
        private DateTime mPeriod_Day = DateTime.Today;

        #endregion
        #region Constructor and init
        /// <summary>
        /// Assigns the range before LoadData so the load query is bound to day_start and day_end
        /// rather than the default of today.
        /// </summary>
        public Hr_Plan_Overtime(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, StringEnum.GetStringValue(TableName.HR_PLAN_OVERTIME_TABLE))
        {
            this.Start_day = day_start;
            this.End_day = day_end;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Also stores the shift and employee, but LoadData binds only the two dates, so these
        /// values do not narrow the load.
        /// </summary>
        public Hr_Plan_Overtime(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string shift_id, string employee_id)
          : base(ftsmain, StringEnum.GetStringValue(TableName.HR_PLAN_OVERTIME_TABLE))
        {
            this.Start_day = day_start;
            this.End_day = day_end;
            this.SHIFT_ID = shift_id;
            this.Employee_ID = employee_id;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty false, LoadData runs while Start_day and End_day still hold their default
        /// of today, which loads a one-day range.
        /// </summary>
        public Hr_Plan_Overtime(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, StringEnum.GetStringValue(TableName.HR_PLAN_OVERTIME_TABLE))
		{
			if(!isempty)
				LoadData();
			LoadFields();
		}
		/// <summary>
		/// Same as the two-argument form, with nodanhmuc passed on to the base constructor.
		/// </summary>
		public Hr_Plan_Overtime(GARRERIAMain ftsmain, bool isempty,bool nodanhmuc)
            : base(ftsmain, StringEnum.GetStringValue(TableName.HR_PLAN_OVERTIME_TABLE), nodanhmuc)
		{
			if(!isempty)
				LoadData();
			LoadFields();
		}
		/// <summary>
		/// Loads no rows here and only registers field metadata.
		/// </summary>
		public Hr_Plan_Overtime(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, StringEnum.GetStringValue(TableName.HR_PLAN_OVERTIME_TABLE))
		{
			
			LoadFields();
		}
		public Hr_Plan_Overtime(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc)
			: base(ftsmain, StringEnum.GetStringValue(TableName.HR_PLAN_OVERTIME_TABLE), nodanhmuc)
		{
			
			LoadFields();
        }

        #endregion

        #region Public Element Properties
        public string SHIFT_ID
        {
            get { return this.mShift_ID; }
            set { mShift_ID = value; }
        }
        public string Employee_ID
        {
            get { return this.mEmployee_ID; }
            set { mEmployee_ID = value; }
        }
        public DateTime Start_day
        {
            get { return this.mStart_day; }
            set { mStart_day = value; }
        }
        public DateTime End_day
        {
            get { return this.mEnd_day; }
            set { mEnd_day = value; }
        }
        public string PR_ORGANIZATION_ID
        {
            get { return this.mPr_organization_ID; }
            set { mPr_organization_ID = value; }
        }
        public string PR_ORGANIZATION_NAME
        {
            get { return this.mPr_organization_name; }
            set { mPr_organization_name = value; }
        }
        public bool Is_lock
        {
            get { return this.v_is_lock; }
            set { v_is_lock = value; }
        }
        #endregion
        #region Base Implement
        /// <summary>
        /// Builds a fresh list on every call, so calling it again replaces the metadata instead of
        /// adding duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "overtime_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_organization_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_group_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", DbType.Int16)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "work_day", DbType.Date)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_plan_start", DbType.Date)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_plan_end", DbType.Date)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_over", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_over_rq", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "overtime_type", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_holiday", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_rq_start", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_rq_end", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_real_start", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_real_end", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_real_work", DbType.Decimal)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_approved", DbType.Decimal)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_paid", DbType.Decimal)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_worked_start", DbType.Date)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_worked_end", DbType.Date)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_worked_rq", DbType.Decimal)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_worked_skip", DbType.Decimal)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_worked_late", DbType.Decimal)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_caculator", DbType.Decimal)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_caculator_rq", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by", DbType.String, true)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_date", DbType.DateTime, true)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "updated_by", DbType.String, true)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "updated_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, true));
		}

        public override DataRow AddNew()
        {
          return  base.AddNew();
        }
        public override void UpdateData()
        {
            // Reads the clock once, from the server, so every row stamped in this save gets the
            // same value.
            DateTime day = Functions.GetDateTimeServer(this.GARRERIAMain);
            foreach (DataRow row in this.DataTable.Rows)
            {
                // Only rows in the Modified state are stamped. Added rows get updated_by only when
                // the caller sets it, as the import does.
                if (row.RowState == DataRowState.Modified)
                {
                    row["updated_date"] = day;
                    row["updated_by"] = this.GARRERIAMain.UserInfo.UserID;
                    row.EndEdit();
                }
            }
            // Writes to the database only after the stamps are in place, so the stamps are saved
            // with the rows.
            base.UpdateData();
        }
		/// <summary>
		/// Picks which permission entry governs this table, depending on whether the newer security
		/// check is switched on.
		/// </summary>
		public override void SetRole()
		{           
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
               this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_PLAN_OVERTIME;
            }
        }
		public override void LoadOtherDm()
		{
			// Skipped entirely when NoDanhmuc is set. Each lookup table loads only when it is
			// missing, so repeated calls keep the first copy; RefreshDm is the path that reloads.
			if(!this.NoDanhmuc)
			{
				if (this.DataSet.Tables.IndexOf("pr_hr_organization") < 0)
				{
					// Adds a copy of the shared organization table, so changes made here do not
					// reach the table held by the main object.
					this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
				}
                if (this.DataSet.Tables.IndexOf("pr_equipment_time_type") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "pr_equipment_time_type", "typeid");
                }
		        if(this.DataSet.Tables.IndexOf("pr_employee")<0)
				{
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "pr_employee", "employee_id", this.GetOrganizationFilter());
                    // The key on employee_id lets later code look up an employee row with
                    // Rows.Find.
                    this.DataSet.Tables["pr_employee"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["pr_employee"].Columns["employee_id"] };
				}
                if (this.DataSet.Tables.IndexOf("hr_overtime_type") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_overtime_type", "value_key", "type");

                }

			}
		}
        /// <summary>
        /// Reloads the equipment-type, employee and overtime-type lookups on every call. The
        /// organization table is added only when absent, so it is never refreshed here.
        /// </summary>
        public override void RefreshDm()
        {
            if (this.DataSet.Tables.IndexOf(this.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
             this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "pr_equipment_time_type", "typeid");
             this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "pr_employee", "employee_id", GetOrganizationFilter());
             this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hr_overtime_type", "value_key", "type");
        }
        public override void LoadEmptyData()
        {
            // The condition 1 = 2 matches no row, so the load returns the column layout with an
            // empty table.
            string sql = "SELECT * FROM " + StringEnum.GetStringValue(TableName.HR_PLAN_OVERTIME_TABLE) + " WHERE 1 =2";

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
            // The composite key means that adding a second row with the same employee, shift and
            // time_plan_start raises a ConstraintException. LoadData does not set this key.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["employee_id"], this.DataTable.Columns["shift_id"], this.DataTable.Columns["time_plan_start"]};      
        }
		/// <summary>
		/// Despite its name, it filters by employee_id, so idvalue is an employee and every
		/// overtime row of that employee is loaded into the current table.
		/// </summary>
		public override void LoadDataByID(object idvalue)
        {
            string sql = "SELECT * FROM " + StringEnum.GetStringValue(TableName.HR_PLAN_OVERTIME_TABLE) + " WHERE " + this.GARRERIAMain.GetFieldName("employee_id") + " = @employee_id";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
		}
        public override void LoadData() 
        {
            string pr_org_filter = GetOrganizationFilter();
            pr_org_filter = pr_org_filter.Replace("pr_organization_id", "pr_hr_organization_id");
            // Empties the table first so a reload replaces the earlier range instead of adding to
            // it.
            if (this.DataTable != null)
                this.DataTable.Clear();
			string sql=StringEnum.GetStringValue(SQLString.HR_PLAN_OVERTIME_LOAD);
			// The template holds plain-text markers; they are swapped for the provider's parameter
			// syntax so the two dates can be bound safely.
			sql=sql.Replace("xDateFromx",this.GARRERIAMain.BuildParameterName("@xDateFromx"));
            sql = sql.Replace("xDateTox", this.GARRERIAMain.BuildParameterName("@xDateTox"));
             // xPhanQuyenx is replaced only in multi-organization mode for a user whose
             // organization is "00". In every other case the template's marker text is left as it
             // is.
             if (this.GARRERIAMain.IsMultiOrganization)
             {
                 if (this.GARRERIAMain.UserInfo.OrganizationID == "00")
                 {
                     sql = sql.Replace("xPhanQuyenx", GARRERIAConstant.WhereClause);
                 }
             }
			sql=sql.Replace("xOrderClausex",GARRERIAConstant.OrderClause);
			DbCommand cmd= this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The two dates come from Start_day and End_day, so set them before calling this
            // method.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "xDateFromx", DbType.Date, Start_day);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "xDateTox", DbType.Date, End_day);
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        #endregion
        #region Utilities function

        /// <summary>
        /// Stores the planned span in time_over as hours rounded to two places, built from the
        /// Hours and Minutes parts of the difference, so seconds are dropped. For example, 18:00 to
        /// 20:30 gives 2 * 60 + 30 = 150 minutes, and 150 / 60 = 2.50.
        /// </summary>
        public void Calculate_Overtime(DataRow row)
        {
            // An end later than the start is a same-day span and is used directly.
            if (Convert.ToDateTime(row["time_plan_end"]) > Convert.ToDateTime(row["time_plan_start"]))
            {
                TimeSpan time = Convert.ToDateTime(row["time_plan_end"]) - Convert.ToDateTime(row["time_plan_start"]);
                row["time_over"] = GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal((time.Hours * 60) + (time.Minutes)) / 60, 2);
            }
            else
            {
                // An end at or before the start is treated as the next day. For example, 22:00 to
                // 02:00 becomes 02:00 plus one day minus 22:00, which is 4 hours, so time_over is
                // 4.00.
                DateTime tomorrow = Convert.ToDateTime(row["time_plan_end"]);
                TimeSpan sub_time = tomorrow.AddDays(1) - Convert.ToDateTime(row["time_plan_start"]);
                row["time_over"] = GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal((sub_time.Hours * 60) + (sub_time.Minutes)) / 60, 2);
            }
        }
        public void Calculate_Overtime_RQ(DataRow row)
        {
            // Works out the requested span the same way as Calculate_Overtime, including the rule
            // that an end at or before the start rolls over to the next day.
            if (Convert.ToDateTime(row["time_rq_end"]) > Convert.ToDateTime(row["time_rq_start"]))
            {
                TimeSpan time = Convert.ToDateTime(row["time_rq_end"]) - Convert.ToDateTime(row["time_rq_start"]);
                row["time_over_rq"] = GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal((time.Hours * 60) + (time.Minutes)) / 60, 2);
            }
            else
            {
                DateTime tomorrow = Convert.ToDateTime(row["time_rq_end"]);
                TimeSpan sub_time = tomorrow.AddDays(1) - Convert.ToDateTime(row["time_rq_start"]);
                row["time_over_rq"] = GARRERIA.Base.Utilities.Functions.Round(Convert.ToDecimal((sub_time.Hours * 60) + (sub_time.Minutes)) / 60, 2);
            }
            // On a day that is not a holiday, the requested times and hours replace the planned
            // ones, so the plan follows the request. On a holiday the plan stays as it was.
            if (Convert.ToInt16(row["is_holiday"]) == 0)
            {
                row["time_plan_start"] = row["time_rq_start"];
                row["time_plan_end"] = row["time_rq_end"];
                row["time_over"] = row["time_over_rq"];
            }
            // Ends the edit so the copied values are committed to the row before it is saved.
            row.EndEdit();
        }


         //Lay tong tiem tangc ngoai gio theo ngay
        public static void GetTime_Overtime(GARRERIAMain ftsmain, string employee_id,string pr_organization_id, DateTime day_work,out decimal time_over,bool exitst_org )
        {
         
            // Finds one employee's overtime hours for one day. It tries the employee's own record
            // first, then, when exitst_org is true, falls back to organization-level records going
            // up the hierarchy.
            try
            {
                // The out value is set to zero at the start, so every return path carries a value,
                // and zero means nothing was found.
                time_over = 0;
                string sql = StringEnum.GetStringValue(SQLString.GET_TIME_OVERTIME);
                sql = sql.Replace("xtable_namex", ftsmain.TableManager.TableHr_Plan_Overtime);
                sql = sql.Replace("xDateFromx", ftsmain.BuildParameterName("@work_day"));
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                ftsmain.DbMain.AddInParameter(cmd, "work_day", DbType.Date, day_work);
                DataTable tmp = ftsmain.DbMain.LoadDataTable(cmd, "result");
                // Only exactly one row is accepted. No row, or more than one row, falls through to
                // the organization search or to the default of zero.
                if (tmp.Rows.Count == 1)
                {
                    time_over = Convert.ToDecimal(tmp.Rows[0]["time_over"]);
                    return;
                }
                else if (exitst_org)
                {
                    // The organization search runs only when the caller passes exitst_org as true.
                    sql = string.Empty;
                    DataTable result = new DataTable();
                    sql = StringEnum.GetStringValue(SQLString.SP_GET_LEVEL_ORG);
                    sql = sql.Replace("xtable_namex", ftsmain.TableManager.TablePr_Hr_Organization);
                    cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                    ftsmain.DbMain.AddInParameter(cmd, "pr_organization_id", DbType.String, pr_organization_id);
                    if (result != null) result.Clear();
                    result = ftsmain.DbMain.LoadDataTable(cmd, "result_org");
                    if (result.Rows.Count > 0)
                    {
                        // TreeOrgDiagram is a dot-separated path. The loop starts at the
                        // second-to-last element and moves toward index 0. For example, "A.B.C"
                        // splits into three parts, so B is queried and then A, and C is never
                        // queried.
                        string pr_org_level = result.Rows[0]["TreeOrgDiagram"].ToString();
                        char[] splitParam = new char[] { '.' };
                        string[] pr_org_strs = pr_org_level.Split(splitParam);
                        for (int i = pr_org_strs.Length - 2; i >= 0; i--)
                        {
                            sql = string.Empty;
                            sql = StringEnum.GetStringValue(SQLString.GET_TIME_OVERTIME_ORG);
                            sql = sql.Replace("xtable_namex", ftsmain.TableManager.TableHr_Plan_Overtime);
                            sql = sql.Replace("xDateFromx", ftsmain.BuildParameterName("@work_day"));
                            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                            ftsmain.DbMain.AddInParameter(cmd, "pr_organization_id", DbType.String, pr_org_strs[i]);
                            ftsmain.DbMain.AddInParameter(cmd, "work_day", DbType.Date, day_work);
                            object timeOver = ftsmain.DbMain.ExecuteScalar(cmd);
                            // The first level that returns a non-null value wins, and the search
                            // stops there.
                            if (timeOver != null && timeOver != DBNull.Value)
                            {
                                time_over = Convert.ToDecimal(timeOver);
                                return;
                            }
                            continue;
                        }
                        // When no level has a value, time_over is still zero when it reaches
                        // RoundTime.
                        Functions.RoundTime(ref time_over);
                        return;
                    }
                    else
                    {
                        Functions.RoundTime(ref time_over);
                        return;
                    }
                }
                else
                {
                    Functions.RoundTime(ref time_over);
                    return;
                }
            }
            catch (Exception loi)
            {

                throw loi;
            }
           
        }

        /// <summary>
        /// Returns true when the query gives at least one row for the day. Any exception also
        /// yields false, so a failure looks the same as having no data.
        /// </summary>
        public static bool Check_Exitst_Overtime(GARRERIAMain ftsmain, DateTime day_work)
        {
            try
            {
                string sql = StringEnum.GetStringValue(SQLString.CHECK_EXITST_OVERTIME);
                sql = sql.Replace("xtable_namex", ftsmain.TableManager.TableHr_Plan_Overtime);
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "work_day", DbType.Date, day_work);
                DataTable tmp = ftsmain.DbMain.LoadDataTable(cmd, "result");
                if (tmp.Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception )
            {

                return false;
            }

        }

        /// <summary>
        /// Same pattern as Check_Exitst_Overtime, using the organization-level existence query.
        /// </summary>
        public static bool Check_Exitst_Overtime_Org(GARRERIAMain ftsmain, DateTime day_work)
        {
            try
            {
                string sql = StringEnum.GetStringValue(SQLString.CHECK_EXITST_OVERTIME_ORG);
                sql = sql.Replace("xtable_namex", ftsmain.TableManager.TableHr_Plan_Overtime);
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "work_day", DbType.Date, day_work);
                DataTable tmp = ftsmain.DbMain.LoadDataTable(cmd, "result");
                if (tmp.Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception )
            {

                return false;
            }

        }

        

        #endregion
        #region Check lock data
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // Joins the lock query to the shared where-clause template, then fills its markers
                // with the lock table name and the provider's field names.
                string sql = string.Concat(SQLString.HR_CHECK_LOCK_DATA_BY_ORGANIZATIONID.GetText(),GARRERIAConstant.WhereClause.GetText());
                sql = sql.Replace("xtable_namex", GARRERIAMain.TableManager.TablePr_Sa_Lock_Data);
                sql = sql.Replace("xPr_organization_idx", GARRERIAMain.GetFieldName(ColumnName.Pr_organization_id));
                // Reuses the user's organization filter with the column renamed to match the lock
                // table.
                sql = sql.Replace("xPhanQuyenx", this.GetOrganizationFilter().Replace("pr_organization_id", "pr_sa_lock_organization_id"));
                sql = sql.Replace("xTypex", GARRERIAMain.GetFieldName("type"));

                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", DbType.Date, start_date);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_organization_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "type", DbType.Int16, Pr_Sa_Lock_Type.HR_TIME_WORK);
                object lockValue = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
                // Reports locked only when the scalar is non-null, is not DBNull and converts to
                // true. Errors also count as unlocked.
                if (lockValue != null)
                {
                    if (lockValue != DBNull.Value)
                    {
                        return Convert.ToBoolean(lockValue);
                    }
                                         
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        #endregion
        #region Import Excel
        /// <summary>
        /// Returns the treetext of the first organization row with a matching id, or an empty
        /// string when no row matches. The pr_hr_organization table must already be in the DataSet.
        /// </summary>
        public string GetListChildOrg(string Pr_org_id)
        {
            foreach (DataRow row in base.DataSet.Tables["pr_hr_organization"].Rows)
            {

                if (row["pr_hr_organization_id"].ToString().Equals(Pr_org_id))
                {
                    return row["treetext"].ToString();
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Reports whether the organization id appears in the pr_hr_organization table loaded into
        /// the DataSet.
        /// </summary>
        public bool CheckPrOrg_ID(string Pr_org_id)
        {
            foreach (DataRow row in DataSet.Tables["pr_hr_organization"].Rows)
            {

                if (row["pr_hr_organization_id"].ToString().Equals(Pr_org_id))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads a grid where the first column holds employee ids and later columns hold hours per
        /// day of month. For each day from mStart_day to mEnd_day it updates the matching plan row
        /// or adds a new one, then saves. It returns false only when the period is locked.
        /// </summary>
        public bool Import_Hr_Plan_OverTime(DataTable tbl_sou)
        {
         
            // The first column's name is taken as the employee id column, whatever it is called.
            string emp_col = tbl_sou.Columns[0].ToString();

            DateTime tuNgay = this.mStart_day;
            // A locked start date stops the import before anything changes.
            if (Check_LockData(tuNgay) == true)
            {
                return false;
            }
            // Builds the employee lookup from several templates joined with where/and clauses; the
            // rows supply the organization, group and shift used for new records.
            string sql = string.Concat(SQLString.IMPORT_HR_TIME_WORK_MAXPR_ORGANIZATIONID.GetText(), GARRERIAConstant.WhereClause.GetText(), GARRERIAConstant.AndClause.GetText(), SQLString.IMPORT_HR_TIME_WORK_BYMAXPR_ORGANIZATIONID.GetText(), GARRERIAConstant.WhereClause.GetText(), SQLString.IMPORT_HR_TIME_WORK_CHECK_PR_ORGID.GetText());
            sql = sql.Replace("xPhanQuyenx", this.GetOrganizationFilter().Replace("pr_organization_id", "pr_hr_organization_id"));
            sql = sql.Replace("xStatusx", this.GARRERIAMain.GetFieldName("status"));
            sql = sql.Replace("xPr_group_idx", this.GARRERIAMain.GetFieldName("pr_group_id"));
            sql = sql.Replace("xEmployee_idx", this.GARRERIAMain.GetFieldName("employee_id"));
            sql = sql.Replace("xApproved_timex", this.GARRERIAMain.GetFieldName("approved_time"));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "status", DbType.Int16, Hr_Default_Values.EMPLOYEE_STATUS);

            // The end of the range is bound as approved_time for the employee lookup.
            GARRERIAMain.DbMain.AddInParameter(cmd, "approved_time", DbType.DateTime, this.mEnd_day);
            DataTable tbl_sou1 = GARRERIAMain.DbMain.LoadDataTable(cmd, "overtime_pr_group");

            // tbl_des1 points to the same table as tbl_sou1, not a copy. The employee_id key is
            // what lets Rows.Find work further down.
            DataTable tbl_des1 = tbl_sou1;
            tbl_des1.PrimaryKey = new DataColumn[] { tbl_des1.Columns["employee_id"] };
           
            
            foreach (DataRow row0 in tbl_sou.Rows)
            {

                if (((row0.RowState != DataRowState.Deleted)) && row0 != null)
                {
                    if (row0[emp_col] != null)
                    {
                        if (row0[emp_col] != DBNull.Value)
                        {
                            // Rows whose employee id is empty or only spaces are skipped.
                            if (row0[emp_col].ToString().Trim().Length > 0)
                            {
                                // Walks every day from mStart_day to mEnd_day inclusive. For
                                // example, the 1st to the 3rd gives dateRange.Days = 2 and three passes.
                                TimeSpan dateRange = mEnd_day.Subtract(mStart_day);
                                for (int i = 0; i <= dateRange.Days; i++)
                                {

                                    #region ngay thang
                                    DateTime currentDate = mStart_day.AddDays(i);

                                    #region 
                                    int day = currentDate.Day;
                                    // The column is chosen by day of month only. For a range that
                                    // crosses two months, both the 5th of January and the 5th of
                                    // February read "5_shift_TimeOverTime".
                                    string day_ot = day.ToString().Trim() + "_shift_TimeOverTime";
                                    bool is_day_ot = false;
                                    foreach (DataColumn col0 in tbl_sou.Columns)
                                    {
                                        // IndexOf equal to 0 is a prefix match, and the first
                                        // column that starts with the name is used.
                                        // "15_shift_TimeOverTime" does not match day 5, because it
                                        // does not start with "5_".
                                        if (col0.ColumnName.IndexOf(day_ot) == 0)
                                        {
                                            day_ot = col0.ColumnName.ToString().Trim();
                                            is_day_ot = true;
                                            break;
                                        }
                                    }
                           
                                    #endregion
                                    if (is_day_ot)
                                    {
                                        if (row0[day_ot] != null)
                                        {
                                            if (row0[day_ot] != DBNull.Value)
                                            {
                                                if ((row0[day_ot].ToString().Trim().Length > 0))
                                                {
                                                    decimal result_time = 0;
                                                    // A cell that cannot be parsed as a number skips
                                                    // only this day for this employee.
                                                    if (!Import_Excel_Base.Convert_Decimal_From_Text(row0[day_ot].ToString(), out result_time)) continue;

                                                    DataRow row_des = null;
                                                    // Searches linearly for a live row with the same
                                                    // employee and work_day. Shift is not compared, so
                                                    // the first match for that day is updated.
                                                    foreach (DataRow row in this.DataTable.Rows)
                                                    {
                                                        if (((row.RowState != DataRowState.Deleted)))
                                                        {
                                                            if ((row["employee_id"].ToString().Equals(row0[emp_col].ToString().Trim())))
                                                            {
                                                                if ((currentDate.CompareTo(row["work_day"]) == 0))
                                                                {
                                                                    row_des = row;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (row_des != null)
                                                    {
                                                        // Writes only when the value actually differs, so
                                                        // unchanged rows stay Unmodified and UpdateData does
                                                        // not stamp them.
                                                        if (!Convert.ToDecimal(row_des["time_over"]).Equals(result_time))
                                                        {
                                                            row_des["time_over"] = result_time;
                                                            row_des["updated_by"] = Constant.UpdateByImport;
                                                            row_des.EndEdit();
                                                        
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A new row is created only for an employee found in
                                                        // the lookup. Ids that are not in it are skipped
                                                        // without any message.
                                                        DataRow rowFind = tbl_des1.Rows.Find(row0[emp_col].ToString().Trim());
                                                        if (rowFind != null)
                                                        {

                                                            // The new row is marked approved with type Night.
                                                            // Its requested and planned start and end are all
                                                            // currentDate, and its hours come from the cell.
                                                            DataRow add_new = this.AddNew();
                                                            add_new["hr_personal_overtime_id"] = "";
                                                            add_new["work_day"] = currentDate;
                                                            add_new["employee_id"] = row0[emp_col].ToString().Trim();
                                                            add_new["employee_code"] = rowFind["employee_code"].ToString().Trim(); ;
                                                            add_new["pr_organization_id"] = rowFind["pr_organization_id"];
                                                            add_new["pr_organization_name"] = rowFind["pr_organization_name"];
                                                            add_new["pr_group_id"] = rowFind["pr_group_id"];
                                                            add_new["pr_group_name"] = rowFind["pr_group_name"];
                                                            add_new["shift_id"] = rowFind["shift_id"];
                                                            add_new["overtime_type"] = Hr_Overtime_Type.Night;
                                                            add_new["status"] = HrDayOffStatus.Approved;
                                                            add_new["time_rq_start"] = currentDate;
                                                            add_new["time_rq_end"] = currentDate;
                                                            add_new["time_over_rq"] = result_time;
                                                            add_new["time_plan_start"] = currentDate;
                                                            add_new["time_plan_end"] = currentDate;
                                                            add_new["time_over"] = result_time;
                                                            add_new["updated_by"] = Constant.UpdateByImport;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }

                            }
                        }
                    }
                }

            }

            // Saves everything, including rows that were added, and returns true even when no cell
            // changed anything.
            UpdateData();
            

            return true;
        }
        #endregion
        #region WEB
        /// <summary>
        /// Returns one row per employee of the organization and its children, with a column per day
        /// filled from the loaded plan rows. It returns null when the query finds no employees.
        /// </summary>
        public DataTable Get_Table_Employee(DateTime start_date, DateTime end_date, string pr_organization_id)
        {
            // Reads the child organizations from the pr_hr_organization table, which must already
            // be in the DataSet.
            string list_org = Dm_HR_Organization.GetChildOrganization(this.DataSet.Tables["pr_hr_organization"], pr_organization_id);
            string sql = StringEnum.GetStringValue(SQLString.HR_PLAN_OVERTIME_TABLE_WEB);
            TimeSpan dateRange = end_date.Subtract(start_date);
            // Fills one marker for each day in the range. For example, day 7 turns "xday_7x" into
            // "Convert(nvarchar(10),time_over7) + '({0})' AS day_7". "xday_1x" is not found inside
            // "xday_11x", so days do not clash.
            for (int i = 0; i <= dateRange.Days; i++)
            {
                DateTime currentDate = start_date.AddDays(i);
                sql = sql.Replace(("xday_" + currentDate.Day.ToString() + "x").Trim(), "Convert(nvarchar(10),time_over" + currentDate.Day.ToString() + ") + '({0})' AS day_" + currentDate.Day.ToString());
            }
            sql = sql.Replace("xtext_time_overx", this.GARRERIAMain.GetFieldName("pr_overtime_text"));
            sql = sql.Replace("xtable_namex", this.TableName);
            sql = sql.Replace("xApproved_timex", this.GARRERIAMain.GetFieldName("approved_time"));
            sql = sql.Replace("xStatusx", this.GARRERIAMain.GetFieldName("status"));
            sql = sql.Replace("xpr_org_parent_idx", this.GARRERIAMain.GetFieldName("pr_org_parent_id"));
            sql = sql.Replace("xidx", list_org);
            sql = sql.Replace("xorder_bydatex", "treetext");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "status", DbType.Int16, Hr_Default_Values.EMPLOYEE_STATUS);
            GARRERIAMain.DbMain.AddInParameter(cmd, "approved_time", DbType.Date, end_date);
            // Clears rows from an earlier call so the reload does not pile up on top of them.
            if (this.DataSet.Tables["data_webimport"] != null) this.DataSet.Tables["data_webimport"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "data_webimport");
            DataTable data = this.DataSet.Tables["data_webimport"];
            // The employee_id key is what lets the copy loop find each employee with Rows.Find.
            data.PrimaryKey = new DataColumn[] { this.DataSet.Tables["data_webimport"].Columns["employee_id"] };
            if (this.DataSet.Tables["data_webimport"].Rows.Count > 0)
            {

                 // Copies time_over from every live plan row that has both an employee and a shift
                 // into that employee's column for the work day's day of month, when such a column
                 // exists.
                 foreach (DataRow row in this.DataTable.Rows)
                 {
                     if ((row.RowState != DataRowState.Deleted))
                     {
                         if (Convert.ToString(row["employee_id"]) != string.Empty && Convert.ToString(row["shift_id"]) != string.Empty)
                         {
                             int day = Convert.ToDateTime(row["work_day"]).Day;
                             string day_ot = day.ToString().Trim() + "_shift_TimeOverTime";
                             DataRow Find_data = this.DataSet.Tables["data_webimport"].Rows.Find(row["employee_id"].ToString());
                             if (Find_data != null)
                             {
                                 if (this.DataSet.Tables["data_webimport"].Columns.Contains(day_ot))
                                 {
                                     Find_data[day_ot] = row["time_over"];
                                     Find_data.EndEdit();
                                 }
                             }
                         }
                     }
                 }          

                return this.DataSet.Tables["data_webimport"];
            }
            else
            {
                // Returns null rather than an empty table when the query finds no employees.
                return null;
            }
        }
        #endregion
    }
}
