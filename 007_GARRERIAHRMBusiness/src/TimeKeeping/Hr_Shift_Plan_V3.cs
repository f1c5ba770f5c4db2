/*
 * Loads, edits and saves a monthly shift plan for employees. The grid has one row per employee and
 * columns shift_1 to shift_31, plus one counter column for each shift code listed in
 * Dm_Hr_Shift_Plan_V3. The constructor stores the date range and runs LoadData, then LoadFields;
 * LoadData fills the grid, and Import_Hr_Shift_Plan and Count_Shift change it in place before
 * UpdateData writes it back. The lookup tables that LoadOtherDm loads are keyed so that Rows.Find
 * works on them, and Import_Hr_Shift_Plan and Count_Shift depend on that. Static helpers read one
 * employee's shift code for one day, either from the database or from a loaded table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;

using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Keeps its state in the DataSet and DataTable it inherits, together with the date range and
    /// day fields below. Most methods read tables that an earlier call put into the DataSet, so the
    /// order of calls matters.
    /// </summary>
    public class Hr_Shift_Plan_V3 : ObjectBase
    {
        /// <summary>
        /// Together with day_end, sets the range LoadData selects employees for and the range
        /// LoadDataByID selects plan rows in. Both must be set before LoadData runs.
        /// </summary>
        private DateTime day_start;
        private DateTime day_end;
        /// <summary>
        /// Never set by the constructor, so it stays DateTime.MinValue. During construction
        /// LoadData therefore skips the per-day plan query, unless day_start is also
        /// DateTime.MinValue.
        /// </summary>
        private DateTime day_work;
        private string shift_id;
        private DateTime m_start_hour;
        /// <summary>
        /// Set by Check_LockData and by LoadData. Callers read it through Is_lock.
        /// </summary>
        private bool lock_data;
        /// <summary>
        /// Comma-separated short names of the current user's own plan entries. LoadOtherDm builds
        /// it and uses it to narrow the Dm_Hr_Shift query.
        /// </summary>
        private string shift_code;
        /// <summary>
        /// The four status markers below are localized texts, each with a fallback ("x", ".", "*",
        /// "MODIFI"). Import_Hr_Shift_Plan writes them into cells or into the id column to show the
        /// result per row or cell.
        /// </summary>
        private string shift_not_found;
        private string shift_not_change;
        private string shift_update;
        private string shift_modifi;
        private DateTime day_now;
        /// <summary>
        /// False by default. Set it before calling LoadData to also load the absence and plan
        /// ranges that overlap the period into shift_day and id.
        /// </summary>
        public bool show_reason;
        /// <summary>
        /// LoadData copies sum_hour, sum_hour_not_included and id from this table, matching rows by
        /// employee_id. The table must be assigned before LoadData reaches that merge.
        /// </summary>
        public DataTable Table_hr_time_work_v2;

        public Hr_Shift_Plan_V3(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "Hr_Shift_Plan")
        {
            // The second argument of each call is the text used when no localized resource exists.
            shift_update = this.GARRERIAMain.ResourceManager.GetLocalizedText(HR.Hr_List_Status_Import.ADD_NEW, "*");
            shift_not_change = this.GARRERIAMain.ResourceManager.GetLocalizedText(HR.Hr_List_Status_Import.NO_CHANGE, ".");
            shift_not_found = this.GARRERIAMain.ResourceManager.GetLocalizedText(HR.Hr_List_Status_Import.NOT_FOUND, "x");
            shift_modifi = this.GARRERIAMain.ResourceManager.GetLocalizedText(HR.Hr_List_Status_Import.MODIFI, "MODIFI");
            this.day_start = day_start;
            this.day_end = day_end;
            // LoadData must run after day_start and day_end are assigned, because it filters on
            // them. LoadFields comes after it and reads the Dm_Hr_Shift_Plan_V3 rows.
            LoadData();
            LoadFields();

        }
        public string SHIFT_ID
        {
            get
            {
                return shift_id;
            }
            set
            {
                shift_id = value;
            }
        }

        public DateTime Day_Start
        {
            get
            {
                return day_start;
            }
            set
            {
                day_start = value;
            }
        }

        public DateTime Day_End
        {
            get
            {
                return day_end;
            }
            set
            {
                day_end = value;
            }
        }

        /// <summary>
        /// Setting this does not reload anything. LoadData uses it to pick the single day for
        /// Hr_Shift_EmployeeData and to split those dates into shift_day or shift_night.
        /// </summary>
        public DateTime Day_Work
        {
            get
            {
                return day_work;
            }
            set
            {
                day_work = value;
            }
        }

        public bool Is_lock
        {
            get
            {
                return lock_data;
            }
            set
            {
                lock_data = value;
            }
        }

        /// <summary>
        /// Builds the field list in the order of the grid: fixed employee columns, shift_1 to
        /// shift_31, id, and then one counter field per row of Dm_Hr_Shift_Plan_V3.
        /// Dm_Hr_Shift_Plan_V3 must already be in the DataSet, or the loop below fails.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_code", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_status", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_end", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_end_working", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fullname_vn", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_start", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_start_working", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_contract_name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_organization_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_organization_name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "start_hour", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_organization_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_organization_name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_title_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_title_name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_code", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_shift_name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sum_hour", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sum_hour_not_included", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_day", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_night", DbType.String, true));
            // Always 31 day columns, whatever the month's length. Months with fewer days simply
            // leave the extra columns unused.
            for (int i = 1; i <= 31; i++)
            {
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_" + i.ToString(), DbType.String, true));
            }
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.String, true));

            // The counter columns are joined with "*" and become the excluded field list together
            // with hr_title_id. For example, codes D and N give "D*N*hr_title_id".
            string list_field = string.Empty;
            foreach (DataRow rowd in base.DataSet.Tables["Dm_Hr_Shift_Plan_V3"].Rows)
            {
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, rowd["colum_name"].ToString(), DbType.String, true));
                list_field = Globals.GetString(list_field, rowd["colum_name"].ToString(), "*");
            }
            this.ExcludedFieldList = Globals.GetString(list_field, "hr_title_id");
        }

        /// <summary>
        /// Picks the permission key according to which security model is active. Only one of the
        /// two fields is set.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_SHIFT_PLAN;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_SHIFT_PLAN;
            }
        }

        /// <summary>
        /// Loads the lookup tables this class needs. Each later method that calls Rows.Find relies
        /// on the primary keys set here.
        /// </summary>
        public override void LoadOtherDm()
        {
            DbCommand command = null;
            string sql;
            // The catalog and Hr_Shift_DataList are loaded only once per DataSet. Both are keyed
            // on colum_name, so that Rows.Find(shiftCode) can test whether a code exists.
            if (this.DataSet.Tables.IndexOf("Dm_Hr_Shift_Plan_V3") < 0)
            {
                string sql_dm = "select * from Dm_Hr_Shift_Plan_V3 ";
                command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_dm);
                this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "Dm_Hr_Shift_Plan_V3");
                DataTable table = this.DataSet.Tables["Dm_Hr_Shift_Plan_V3"];
                DataColumn[] columnArray = new DataColumn[] { this.DataSet.Tables["Dm_Hr_Shift_Plan_V3"].Columns["colum_name"] };
                table.PrimaryKey = columnArray;

                sql_dm = "select * from Hr_Shift_DataList ";
                command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_dm);
                this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "Hr_Shift_DataList");
                DataTable table_list = this.DataSet.Tables["Hr_Shift_DataList"];
                DataColumn[] columnList = new DataColumn[] { this.DataSet.Tables["Hr_Shift_DataList"].Columns["colum_name"] };
                table_list.PrimaryKey = columnList;
            }

            // Loaded with the filter "0=1", so only the schema arrives and the table has no rows.
            if (DataSet.Tables.IndexOf("Hr_Time_Work") < 0)
            {
                DataTable table_time_work = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Time_Work", "0=1");
            }

            if (DataSet.Tables.IndexOf("Hr_Time_Work_v2") < 1)
            {
                DataTable table_v2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Time_Work_v2", "*", "0=1");
                // Keyed on id so that time-work rows can be found by their identifier.
                DataTable table_key = this.DataSet.Tables["Hr_Time_Work_v2"];
                DataColumn[] columnKey = new DataColumn[] { this.DataSet.Tables["Hr_Time_Work_v2"].Columns["id"] };
                table_key.PrimaryKey = columnKey;
            }

            shift_code = string.Empty;

            // Cleared and reloaded on every call, so shift_code always reflects the current user
            // only.
            if (this.DataSet.Tables.IndexOf("Dm_Hr_Shift_Employee") > -1)
            {
                this.DataSet.Tables["Dm_Hr_Shift_Employee"].Clear();
            }
            // Takes the short names from active ('TF') catalog rows of the logged-in user's
            // employee, leaving out employees with status RES or DIE.
            sql = "select short_name from Dm_Hr_Shift_Plan_V3 where status='TF' and employee_status <> 'RES' and employee_status<> 'DIE' and employee_id=@employee_id";
            command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(command, "@employee_id", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            if (DataSet.Tables["Dm_Hr_Shift_Employee"] != null) DataSet.Tables["Dm_Hr_Shift_Employee"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "Dm_Hr_Shift_Employee");
            // Rows with an empty short_name are skipped. The others are joined with commas; for
            // example, rows "D", "", "N" give "D,N".
            if (this.DataSet.Tables["Dm_Hr_Shift_Employee"].Rows.Count > 0)
            {
                foreach (DataRow r in this.DataSet.Tables["Dm_Hr_Shift_Employee"].Rows)
                {
                    if (r["short_name"].ToString().Length > 0)
                    {
                        if (shift_code == string.Empty)
                        {
                            shift_code = r["short_name"].ToString();
                        }
                        else
                        {
                            shift_code = Globals.GetString(shift_code, ",", r["short_name"].ToString());
                        }
                    }
                }
            }

            //Lấy danh sách ca
            if (this.DataSet.Tables.IndexOf("Dm_Hr_Shift") > -1)
            {
                this.DataSet.Tables["Dm_Hr_Shift"].Clear();
            }
            // The shift list is limited to active shifts in the user's organizations and payroll
            // organizations.
            sql = "select * from Dm_Hr_Shift where (status = 'TF')";
            sql = Globals.GetString(sql, " and ", this.GetOrganizationFilter());
            sql = Globals.GetString(sql, " and ", this.GetPrOrganizationFilter());
            // When the user has their own shift codes, only those codes with a positive int_date
            // are kept. Each code is placed as it stands inside the IN list.
            if (Globals.IsNull(shift_code, string.Empty) == false)
            {
                sql = Globals.GetString(sql, " and (int_date>0 and short_name in (", shift_code, "))");
            }
            // The order by int_date is the rotation order that Get_Period_Shift also relies on.
            sql = Globals.GetString(sql, " order by int_date ");
            command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "Dm_Hr_Shift");
            DataTable table_shift = this.DataSet.Tables["Dm_Hr_Shift"];
            // Keyed on org_id, so each org_id can appear only once in the loaded table.
            DataColumn[] columnShift = new DataColumn[] { this.DataSet.Tables["Dm_Hr_Shift"].Columns["org_id"] };
            table_shift.PrimaryKey = columnShift;
        }

        public override void RefreshDm()
        {
        }

        /// <summary>
        /// Produces a single blank row that has the grid's column set, so an empty grid can be
        /// shown. Every counter column gets ' ', and the fixed columns get ''.
        /// </summary>
        public override void LoadEmptyData()
        {
            LoadOtherDm();

            string sql = "SELECT ";
            // Each counter entry ends with a comma. With codes D and N the text becomes "SELECT '
            // ' as D,' ' as N," and the fixed list follows it directly.
            foreach (DataRow row in DataSet.Tables["Dm_Hr_Shift_Plan_V3"].Rows)
            {
                sql = Globals.GetString(sql, "' ' as " + row["colum_name"], ",");
            }
            sql = Globals.GetString(sql, " '' as description,'' as hr_contract_name,'' as hr_title_id,'' as hr_title_name,'' as date_end,'' as date_end_working,'' as date_start,'' as date_start_working,'' as employee_status,");
            sql = Globals.GetString(sql, "'' as employee_id,'' as employee_code,'' as fullname_vn,'' as pr_organization_id,'' as pr_organization_name,'' as shift_day,'' as shift_night,'' as sum_hour,'' as sum_hour_not_included,'' as start_hour,'' as hr_organization_id,'' as hr_organization_name,'' id,'' as shift_id,'' as shift_code,'' as hr_shift_name");
            DbCommand cmd_select = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The result is loaded into TableName and then becomes this object's DataTable.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd_select, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads the stored plan rows of one employee whose date_start falls inside
        /// day_start..day_end, both ends included. It adds employee fields and the latest
        /// contract's title; the contract start date is renamed hr_date_start so it does not clash
        /// with the plan's own date_start.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql = "";
            sql += "SELECT Hr_Shift_Plan.*, Hr_Employee.employee_code, Hr_Employee.employee_status, Hr_Employee.fullname_vn, Hr_Employee.hr_contract_name, ";
            sql += "Hr_Employee.pr_organization_id, Hr_Employee.pr_organization_name, Hrv_Last_Contract.date_start as hr_date_start, ";
            sql += "Hrv_Last_Contract.hr_title_id, Hrv_Last_Contract.hr_title_name";
            sql += " from Hr_Shift_Plan left join Hr_Employee on Hr_Shift_Plan.employee_id = Hr_Employee.employee_id";
            sql += " left join Hrv_Last_Contract on Hr_Shift_Plan.employee_id = Hrv_Last_Contract.employee_id";
            sql += " WHERE Hr_Shift_Plan.Date_start >= @day_start and Hr_Shift_Plan.Date_start<= @day_End";
            sql += " and Hr_Shift_Plan.employee_id = @employee_id";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(command, "@day_start", DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(command, "@day_End", DbType.DateTime, day_end);
            this.GARRERIAMain.DbMain.AddInParameter(command, "@employee_id", DbType.String, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            // The lookup tables are loaded after the plan rows, so callers get both from a single
            // call.
            LoadOtherDm();
        }

        /// <summary>
        /// Builds the main grid for day_start..day_end. It checks the lock, loads the holiday
        /// calendar, optionally loads one day's scheduled dates or the overlapping absence ranges,
        /// selects the employees, merges those extras into their rows, saves and then accepts all
        /// changes. Nothing is loaded when day_start equals day_end.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (day_start.CompareTo(day_end) != 0)
                {
                    // Check_LockData already sets lock_data. The branch assigns the same value
                    // again.
                    if (Check_LockData(day_start) == true)
                    {
                        lock_data = true;
                    }
                    else
                    {
                        lock_data = false;
                    }
                    string sql = string.Empty;
                    DbCommand command;
                    // Holidays for the calendar year of day_start only. IsHoliday reads this
                    // table, so a range running into the next year finds no holidays for the later
                    // dates.
                    if (DataSet.Tables["Hr_Shift_Plan_Year"] != null) DataSet.Tables["Hr_Shift_Plan_Year"].Clear();
                    sql = "select * from Hr_Shift_Plan_Year where period_year =@period_year";
                    command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(command, "@period_year", DbType.Int32, day_start.Year);

                    this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "Hr_Shift_Plan_Year");

                    // Both ends are inclusive. The query covers day_work up to the next day, and
                    // the two system variables are passed as the organization list and the values
                    // to exclude from scheduling.
                    if (day_work.CompareTo(day_end) <= 0 && day_work.CompareTo(day_start) >= 0)
                    {
                        string week_start = this.GARRERIAMain.SystemVars["install_date"].ToString();
                        string week_start_second = this.GARRERIAMain.SystemVars["install_date_second"].ToString();

                        Auto_Shift_Plan(day_work, day_work.AddDays(1), week_start, week_start_second);
                    }
                    else if (show_reason)
                    {
                        if (this.DataSet.Tables.IndexOf("Dm_Hr_Shift_Reason") > -1) this.DataSet.Tables["Dm_Hr_Shift_Reason"].Clear();
                        // Picks every not-working range and every plan row that overlaps the
                        // period. A range qualifies if it starts inside it, ends inside it, or
                        // encloses it. Plan rows take the default time component as their id.
                        string[] sql_reason = new string[] {
                            "select employee_id, date_start, date_end, id from Pr_Hr_Not_Workday where (date_start between ", "@date_start", " and ", "@date_end",
                            ") or (date_end between ", "@date_start", " and ", "@date_end",
                            ") or (date_start <= ", "@date_start", " and date_end >= ", "@date_end",
                            ") union select employee_id, date_start, date_end, ", "@id",
                            " as id from Hr_Shift_Plan where (date_start between ", "@date_start", " and ", "@date_end",
                            ") or (date_end between ", "@date_start", " and ", "@date_end",
                            ") or (date_start <= ", "@date_start", " and date_end >= ", "@date_end",
                            ")" };
                        sql = string.Concat(sql_reason);
                        command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        string shift_default = this.GARRERIAMain.SystemVars["pr_time_component_default"].ToString();
                        this.GARRERIAMain.DbMain.AddInParameter(command, "@id", DbType.String, shift_default);
                        this.GARRERIAMain.DbMain.AddInParameter(command, "@date_start", DbType.DateTime, day_start);
                        this.GARRERIAMain.DbMain.AddInParameter(command, "@date_end", DbType.DateTime, day_end);
                        this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "Dm_Hr_Shift_Reason");
                    }

                    string employeeStatus = HR.Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
                    // Selects each employee of the user's organizations who works at some point in
                    // the range. An end date that is null or 0001-01-01 counts as still employed,
                    // and a start date that is null or 0001-01-01 counts as started. Employees
                    // with the default excluded status or RES are left out. Every row gets the
                    // default shift id and empty texts for the columns filled later.
                    sql = "select Hr_Employee.date_end,Hr_Employee.date_end_working,Hr_Employee.date_start,Hr_Employee.date_start_working,Hr_Employee.employee_code,Hr_Employee.employee_id,";
                    sql = Globals.GetString(sql, "Hr_Employee.employee_status,Hrv_Last_Contract.pr_organization_id,Hrv_Last_Contract.start_hour ,Hr_Employee.fullname_vn,Hrv_Last_Contract.pr_organization_name,Hr_Employee.hr_contract_name,");
                    sql = Globals.GetString(sql, "Hr_Work_Day.pr_organization_id as hr_organization_id,Hr_Work_Day.pr_organization_name as hr_organization_name ,");
                    sql = Globals.GetString(sql, "Hrv_Last_Contract.hr_title_id,Hrv_Last_Contract.hr_title_name");
                    sql = Globals.GetString(sql, ",@shift_id as shift_id,'' as shift_code,'' as hr_shift_name, '' as id ");
                    sql = Globals.GetString(sql, ",'' as shift_day,'' as shift_night,'' as sum_hour,'' as sum_hour_not_included ");

                    sql = Globals.GetString(sql, " from Hr_Employee,Hrv_Last_Contract, Hr_Work_Day");
                    // The user's organization lists are inserted as they stand. The joins are
                    // written in the WHERE clause: employee to last contract, and employee to
                    // Hr_Work_Day.
                    sql = Globals.GetString(sql, " where ((Hr_Employee.date_end>=@day_start or Hr_Employee.date_end is null or Hr_Employee.date_end = cast('0001/01/01 12:00' as datetime))) and (Hr_Employee.date_start<=@day_end or Hr_Employee.date_start is null or Hr_Employee.date_start = cast('0001/01/01 12:00' as datetime)) and (Hr_Employee.employee_status<>@employee_status And Hr_Employee.employee_status<>'RES')  and Hr_Employee.employee_id=Hrv_Last_Contract.employee_id and Hr_Employee.organization_id in (" + this.GARRERIAMain.UserInfo.ListOrganizationID + ") and Hr_Employee.pr_organization_id in (" + this.GARRERIAMain.UserInfo.ListPrOrganizationID + ")");
                    sql = Globals.GetString(sql, " and Hr_Work_Day.employee_id=Hr_Employee.employee_id ");
                    sql = Globals.GetString(sql, " order by employee_code ");
                    command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(command, "@day_start", DbType.DateTime, day_start);
                    this.GARRERIAMain.DbMain.AddInParameter(command, "@day_end", DbType.DateTime, day_end);
                    this.GARRERIAMain.DbMain.AddInParameter(command, "@shift_id", DbType.String, Dm_Hr_Shift.Default_shiftid(GARRERIAMain));
                    this.GARRERIAMain.DbMain.AddInParameter(command, "@employee_status", DbType.String, employeeStatus);

                    // Clearing first keeps the reload from adding rows next to the ones already
                    // present.
                    if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
                    this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, TableName);

                    DataTable = DataSet.Tables[TableName];
                    // The key on employee_id makes DataTable.Rows.Find(employee_id) work in the
                    // reason merge below. It also means any duplicate employee_id from the join
                    // would make setting the key fail.
                    DataColumn[] c2 = new DataColumn[1];
                    int i2 = 0;
                    DataColumn cl1 = DataTable.Columns["employee_id"];
                    c2[i2] = cl1;
                    DataTable.PrimaryKey = c2;
                    // Hr_Shift_EmployeeData exists only after Auto_Shift_Plan has run in this
                    // DataSet. Only rows whose state is not Unchanged take part in the merge.
                    if (DataSet.Tables["Hr_Shift_EmployeeData"] != null)
                    {
                        foreach (DataRow r in DataTable.Rows)
                        {
                            if (r.RowState != DataRowState.Unchanged)
                            {
                                bool flagexit = false;
                                // Hr_Shift_EmployeeData is ordered by employee_id, so one
                                // employee's rows are contiguous. After the first match, the first
                                // non-matching row ends the scan.
                                foreach (DataRow r2 in DataSet.Tables["Hr_Shift_EmployeeData"].Rows)
                                {
                                    if (r["employee_id"].ToString() == r2["employee_id"].ToString())
                                    {
                                        flagexit = true;
                                        DateTime d00 = Convert.ToDateTime(r2["date"]);
                                        DateTime d0 = d00.Date;
                                        // A date whose calendar day equals day_work goes into
                                        // shift_day; any other date goes into shift_night.
                                        // Repeated dates are joined with "*", each written as
                                        // "yyyy-MM-dd 01:00:00:000". The comparison is against
                                        // day_work as it stands, so a day_work that has a time
                                        // part matches nothing.
                                        if (d0.CompareTo(day_work) == 0)
                                        {
                                            if (Globals.IsNull(r["shift_day"].ToString(), string.Empty))
                                            {
                                                r["shift_day"] = d00.ToString("yyyy-MM-dd 01:00:00:000");
                                            }
                                            else
                                            {

                                                r["shift_day"] = Globals.GetString(r["shift_day"].ToString(), "*", d00.ToString("yyyy-MM-dd 01:00:00:000"));
                                            }
                                        }
                                        else
                                            if (Globals.IsNull(r["shift_night"].ToString(), string.Empty))
                                        {
                                            r["shift_night"] = d00.ToString("yyyy-MM-dd 01:00:00:000");
                                        }
                                        else
                                        {
                                            r["shift_night"] = Globals.GetString(r["shift_night"].ToString(), "*", d00.ToString("yyyy-MM-dd 01:00:00:000"));
                                        }
                                    }
                                    else if (flagexit) break;
                                }
                                //Tinh tong ho hr_time_work
                                foreach (DataRow r3 in Table_hr_time_work_v2.Rows)
                                {
                                    if (r3.RowState != DataRowState.Unchanged)
                                    {
                                        if (r["employee_id"].ToString() == r3["employee_id"].ToString())
                                        {
                                            r["sum_hour"] = r3["sum_hour"];
                                            r["sum_hour_not_included"] = r3["sum_hour_not_included"];
                                            r["id"] = r3["id"];

                                            break;
                                        }

                                    }
                                }
                                r.EndEdit();
                            }
                        }
                    }
                    // For each reason row whose employee is in the grid, the reason id is appended
                    // to id with a comma. The range, written "dd/MM/yyyy HH:mm ~ dd/MM/yyyy
                    // HH:mm", goes into shift_day; when shift_day already has text, the range is
                    // appended after it and a "(".
                    if (show_reason)
                    {
                        if (DataSet.Tables["Dm_Hr_Shift_Reason"] != null)
                        {
                            if (this.DataSet.Tables["Dm_Hr_Shift_Reason"].Rows.Count > 0)
                            {
                                DataRow Dr = null;
                                foreach (DataRow row in DataSet.Tables["Dm_Hr_Shift_Reason"].Rows)
                                {
                                    Dr = DataTable.Rows.Find(row["employee_id"]);
                                    if (Dr != null)
                                    {
                                        if (Dr["id"].ToString().Trim().Length > 0)
                                        {
                                            Dr["id"] = Globals.GetString(Dr["id"].ToString(), ",", row["id"].ToString());
                                        }
                                        else
                                        {
                                            Dr["id"] = row["id"];
                                        }
                                        if (Dr["shift_day"].ToString().Trim().Length > 0)
                                        {
                                            string[] ss = new string[] { Dr["shift_day"].ToString(), "(", (Convert.ToDateTime(row["date_start"])).ToString("dd/MM/yyyy HH:mm"), " ~ ", (Convert.ToDateTime(row["date_end"])).ToString("dd/MM/yyyy HH:mm") };
                                            Dr["shift_day"] = string.Concat(ss);
                                        }
                                        else
                                        {
                                            Dr["shift_day"] = (Convert.ToDateTime(row["date_start"])).ToString("dd/MM/yyyy HH:mm") + " ~ " + (Convert.ToDateTime(row["date_end"])).ToString("dd/MM/yyyy HH:mm");
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Saves the merged grid before the accepts below clear all pending changes.
                    // After that, Import_Hr_Shift_Plan can tell changed rows apart by their
                    // Modified state.
                    UpdateData();
                }
                this.DataTable.AcceptChanges();
                this.DataSet.AcceptChanges();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads employee_id and date_start from the plan rows between start_date (less one minute)
        /// and end_date into Hr_Shift_EmployeeData. Rows must belong to one of the org codes in
        /// org_id and have none of the scheduling values in work_day; both lists are separated by
        /// ';'.
        /// </summary>
        private void Auto_Shift_Plan(DateTime start_date, DateTime end_date, string org_id, string work_day)
        {
            string str_org_id = org_id;
            char[] _pos_org = new char[1];
            _pos_org[0] = ';';
            // String.Split always returns at least one element, so the org filter is always added,
            // even when org_id is empty.
            string[] _sp_org = str_org_id.Split(_pos_org);

            string _org_day = work_day;
            char[] _pos_org_day = new char[1];
            _pos_org_day[0] = ';';
            string[] _sp_org_day = _org_day.Split(_pos_org_day);

            string sql = Globals.GetString("select employee_id, date_start as date from Hr_Shift_Plan where date_start between ", "@from_date", " and ", "@to_date");
            DbCommand command;
            if (_sp_org.Length > 0)
            {
                sql = Globals.GetString(sql, " and org_code in (");
                // Creates one parameter per code. For example, "A;B" gives "org_code in ( @org_0,
                // @org_1)".
                for (int i = 0; i < _sp_org.Length; i++)
                {
                    sql = Globals.GetString(sql, " ", "@org_" + i.ToString());
                    if (i < _sp_org.Length - 1)
                    {
                        sql = Globals.GetString(sql, ",");
                    }
                }
                sql = Globals.GetString(sql, ")");
            }
            if (_sp_org_day.Length > 0)
            {
                sql = Globals.GetString(sql, " and ");
                // Empty entries are skipped but keep their index, so the parameter names match the
                // loop further down. For example, "X;;Y" gives "scheduling <> @day_0 and
                // scheduling <> @day_2 and 1=1". The trailing "1=1" closes the final "and".
                for (int i = 0; i < _sp_org_day.Length; i++)
                {
                    if (_sp_org_day[i].ToString() != string.Empty)
                    {
                        sql = Globals.GetString(sql, "scheduling <> ", "@day_" + i.ToString());
                        sql = Globals.GetString(sql, " and ");
                    }
                }
                sql = Globals.GetString(sql, "1=1");
            }
            sql = Globals.GetString(sql, " order by employee_id, date_start");
            command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The lower bound is moved back one minute, so the range also reaches one minute
            // before start_date.
            this.GARRERIAMain.DbMain.AddInParameter(command, "@from_date", DbType.DateTime, start_date.AddMinutes(-1));
            this.GARRERIAMain.DbMain.AddInParameter(command, "@to_date", DbType.DateTime, end_date);
            if (_sp_org.Length > 0)
            {
                for (int i = 0; i < _sp_org.Length; i++)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(command, "@org_" + i.ToString(), DbType.String, _sp_org[i]);
                }
            }
            if (_sp_org_day.Length > 0)
            {
                for (int i = 0; i < _sp_org_day.Length; i++)
                {
                    if (_sp_org_day[i].ToString() != string.Empty)
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(command, "@day_" + i.ToString(), DbType.String, _sp_org_day[i]);
                    }
                }
            }
            // Cleared before loading so that results from an earlier day do not stay in the table.
            if (DataSet.Tables["Hr_Shift_EmployeeData"] != null) DataSet.Tables["Hr_Shift_EmployeeData"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "Hr_Shift_EmployeeData");
        }

        /// <summary>
        /// Reads the shift code an employee has on one date straight from the database. It uses the
        /// column for that calendar day (for example shift_15 on the 15th) in the plan row whose
        /// date range contains the date. It returns an empty string when no row is found or the
        /// value is DBNull.
        /// </summary>
        public static string GetShift_ofDate(GARRERIAMain ftsmain, string employee_id, DateTime day_work)
        {
            try
            {
                string[] ss = new string[] { "select shift_", day_work.Day.ToString(), " from Hr_Shift_Plan where employee_id=", "@employee_id", " and ", "@work_date", " between date_start and date_end" };
                string sql = string.Concat(ss);
                DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(command, "@employee_id", DbType.String, employee_id);
                ftsmain.DbMain.AddInParameter(command, "@work_date", DbType.DateTime, day_work);
                // ExecuteScalar returns the first column of the first row. If several plan rows
                // overlap the date, only one of them is used.
                object shiftCode = ftsmain.DbMain.ExecuteScalar(command);
                if (shiftCode != null)
                {
                    if (shiftCode != DBNull.Value)
                    {
                        return shiftCode.ToString();
                    }
                }
                return string.Empty;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The in-memory version of GetShift_ofDate. It returns the shift_&lt;day&gt; value of the
        /// first row with the given employee_id and ignores that row's own date range. An empty
        /// employee_id, or no matching row, gives an empty string.
        /// </summary>
        public static string GetShift_Info(DataTable hr_shift_plan, string employee_id, DateTime day_work)
        {
            try
            {
                if (employee_id != string.Empty)
                {
                    foreach (DataRow row in hr_shift_plan.Rows)
                    {
                        if (row["employee_id"].ToString() == employee_id)
                        {
                            return row["shift_" + day_work.Day.ToString()].ToString();
                        }
                    }
                }
                return string.Empty;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks the payroll lock service whether shift plans are locked for start_date. The answer
        /// is stored in lock_data and also returned.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                lock_data = PR.Pr_Sa_Lock.Check_LockData(this.GARRERIAMain, start_date, PR.Pr_Sa_Lock_Type.HR_SHIFT_PLAN);
                return lock_data;
            }
            catch
            {
                lock_data = false;
                return true;
            }

        }
        /// <summary>
        /// True when the date falls inside any holiday range, with both ends included. It needs
        /// Hr_Shift_Plan_Year, which LoadData loads, and it sees only the year LoadData loaded.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {
            foreach (DataRow row in DataSet.Tables["Hr_Shift_Plan_Year"].Rows)
            {
                if (Convert.ToDateTime(row["holiday_date_start"]) <= date_holiday)
                {
                    if (Convert.ToDateTime(row["holiday_date_end"]) >= date_holiday)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Copies shift codes from an imported table into the grid. The first column of the source
        /// holds the employee_id used to find the matching grid row. The import stops and returns
        /// false when the period is locked; otherwise it saves and returns true.
        /// </summary>
        public bool Import_Hr_Shift_Plan(DataTable tbl_sou)
        {
            string code = "employee_id";
            string sh_code = tbl_sou.Columns[0].ToString();
            DateTime date_sou = Day_Start;

            if (Check_LockData(Day_Start) == true) return false;
            foreach (DataRow row_sou in tbl_sou.Rows)
            {
                // Only rows that were added or changed in the source are imported, and only when
                // their key cell is not blank.
                if (row_sou.RowState != DataRowState.Unchanged && row_sou != null && row_sou[sh_code] != null && row_sou[sh_code] != DBNull.Value && row_sou[sh_code].ToString().Trim().Length > 0)
                {
                    foreach (DataRow row in DataTable.Rows)
                    {
                        if (Globals.IsEqual(row_sou[sh_code].ToString().Trim(), row[code].ToString()))
                        {
                            foreach (DataColumn colum in DataTable.Columns)
                            {
                                try
                                {
                                    // The name test also matches shift_id, shift_code, shift_day
                                    // and shift_night. Those are filled only if a source column's
                                    // prefix equals the rest of the name, such as "id".
                                    if (colum.ColumnName.IndexOf("shift_") >= 0)
                                    {
                                        int n = colum.ColumnName.Length;
                                        foreach (DataColumn colum0 in tbl_sou.Columns)
                                        {
                                            if (colum0.ColumnName.IndexOf("/") > 0)
                                            {
                                                // A source column is tied to a day by the text
                                                // before its first "/". For example, source "12/03"
                                                // goes to grid column "shift_12", because
                                                // Substring(6) of "shift_12" is "12". A "/" at
                                                // position 0 does not count.
                                                if (Globals.IsEqual(colum0.ColumnName.Substring(0, colum0.ColumnName.IndexOf("/")), colum.ColumnName.Substring(6)))
                                                {
                                                    if (row_sou[colum0.ColumnName] != null && row_sou[colum0.ColumnName] != DBNull.Value && row_sou[colum0.ColumnName].ToString().Trim().Length > 0)
                                                    {
                                                        // A known code (looked up trimmed, in the catalog
                                                        // keyed on colum_name) is stored in upper case. An
                                                        // unknown code is replaced by the not-found marker.
                                                        // A blank source cell leaves the target unchanged,
                                                        // and the first non-blank match ends the search for
                                                        // that column.
                                                        if (DataSet.Tables["Dm_Hr_Shift_Plan_V3"].Rows.Find(row_sou[colum0.ColumnName].ToString().Trim()) != null)
                                                        {
                                                            row[colum.ColumnName] = row_sou[colum0.ColumnName].ToString().Trim().ToUpper();
                                                        }

                                                        else
                                                        {
                                                            row[colum.ColumnName] = shift_not_found;
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (System.Exception e)
                                {
                                    throw e;
                                }
                            }

                            // LoadData accepted all changes, so Modified here means this import
                            // assigned something to the row. The id column is then reused to show
                            // the result: modified or unchanged.
                            if (row.RowState == DataRowState.Modified)
                            {
                                row["id"] = shift_modifi;
                                row.EndEdit();
                            }
                            if (row.RowState == DataRowState.Unchanged)
                            {
                                row["id"] = shift_not_change;
                                row.EndEdit();
                            }
                            row.EndEdit();
                        }

                    }
                }
            }
            UpdateData();
            return true;
        }

        /// <summary>
        /// Counts, for each employee, how many days of Day_Start.Day..Day_End.Day use each catalog
        /// shift code, storing each count in the column named after that code. All counter columns
        /// are reset to 0 first, so repeated calls give the same totals.
        /// </summary>
        public bool Count_Shift()
        {
            try
            {
                foreach (DataRow row in this.DataTable.Rows)
                {
                    foreach (DataRow row_shift in DataSet.Tables["Dm_Hr_Shift_Plan_V3"].Rows)
                    {
                        if (DataTable.Columns.Contains(row_shift["colum_name"].ToString()))
                        {
                            row[row_shift["colum_name"].ToString()] = 0;
                        }
                    }
                    row.EndEdit();
                }
                foreach (DataRow row in this.DataTable.Rows)
                {
                    // Uses day-of-month numbers, so a range from the 1st to the 31st counts
                    // shift_1 to shift_31. A range that runs past the end of a month yields no
                    // days at all.
                    for (int i = Day_Start.Day; i <= Day_End.Day; i++)
                    {
                        if (!Globals.IsNull(row["shift_" + i.ToString()].ToString(), string.Empty))
                        {
                            // Only codes found in the catalog are counted. For example, shift_3 =
                            // "N" adds 1 to column N.
                            if (DataSet.Tables["Dm_Hr_Shift_Plan_V3"].Rows.Find(row["shift_" + i.ToString()].ToString()) != null)
                            {

                                row[row["shift_" + i.ToString()].ToString()] = Convert.ToInt16(row[row["shift_" + i.ToString()].ToString()]) + 1;
                                row.EndEdit();
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            return true;
        }


        public void Auto_Shift_Plan(DateTime date_start, DateTime date_end, string  list_prOrg)
        {

        }

        /// <summary>
        /// Fills _row_Dm_Hr_Shift's day columns from a rotation. The rotation is the active shifts
        /// of prOrg that are valid on date_start_select and have a positive int_date, in int_date
        /// order; each shift covers int_date consecutive days.
        /// </summary>
        public DataRow Get_Period_Shift(DateTime date_start, DateTime date_start_select, DateTime date_end_select, string prOrg, DataRow _row_Dm_Hr_Shift)
        {
            try
            {
                DataRow row = _row_Dm_Hr_Shift;
                string s_shift_code = string.Empty;
                string sql = "select * ";
                sql = Globals.GetString(sql, " from Dm_Hr_Shift where CONVERT(DATE, @day_work) BETWEEN Dm_Hr_Shift.start_date AND Dm_Hr_Shift.end_date ");
                sql = Globals.GetString(sql, " and pr_organization_id = @pr_organization_id and status = 'TF' and int_date>0");
                sql = sql + " order by int_date";
                DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(command, "@day_work", DbType.DateTime, date_start_select);
                this.GARRERIAMain.DbMain.AddInParameter(command, "@pr_organization_id", DbType.String, prOrg);
                DataTable tbl = this.GARRERIAMain.DbMain.LoadDataTable(command, "query");
                // The day counts of these two spans drive the loop. day_start is the number of
                // rotation positions to skip before writing, and day2 is the total number of
                // positions to go through, skipped and written alike.
                TimeSpan ts_end = Globals.GetTimeSpan(date_end_select, date_start);
                TimeSpan ts_start = Globals.GetTimeSpan(date_start_select, date_start);

                int day2 = ts_end.Days;
                int day_start = ts_start.Days;
                int current_date=date_start_select.Day;
               
                // The rotation repeats until day2 runs out. For example, with rotation A(int_date
                // 2), B(int_date 1), day_start 1, day2 4 and a start on the 5th, the first A is
                // skipped, then shift_5=A, shift_6=B and shift_7=A are written.
                while (day2 > 0 && tbl.Rows.Count>0)
                {
                    foreach (DataRow row_sor in tbl.Rows)
                    {
                        for (int i = 1; i <= Convert.ToInt32(row_sor["int_date"]); i++)
                        {
                            if (day2 < 1)
                            {
                                break;
                            }
                            //Bắt đầu ở vị trí ca chọn
                            if (day_start <= 0)
                            {
                                // Writing starts at the column for date_start_select's day and
                                // moves forward one column per written day. The first code written
                                // is remembered.
                                row["shift_" + current_date.ToString()] = row_sor["short_name"].ToString();
                                if(String.IsNullOrWhiteSpace(s_shift_code))
                                    s_shift_code = row_sor["short_name"].ToString();
                                current_date += 1;
                            }
                            else
                            {
                                day_start -= 1;
                            }
                            day2 -= 1;
                        }
                    }
                }
                // Every day column still empty afterwards gets the first code written in the
                // rotation. If nothing was written, it gets an empty string.
                for (int i = 1; i <= 31; i+=1)
                {
                    
                    if (Globals.IsNull(row["shift_" + i.ToString()].ToString(), string.Empty))
                    {
                        row["shift_" + i.ToString()] = s_shift_code;
                    }
                }
                row.EndEdit();
                return row;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds an OR filter of org_code and int_date_Org conditions for prOrg on date_start. It
        /// returns an empty string when neither query finds rows or when either query fails.
        /// </summary>
        public string Check_Auto_Shift_Plan(DateTime date_start, string prOrg)
        {
            try
            {
                string sql_insert = string.Empty;
                string sql = "select org_id, view_str ";
                // int_temp is the lowest view_order among the organizations whose view_str begins
                // with this organization's view_str, or 0 if there are none.
                sql = Globals.GetString(sql,
                    " ,isnull((select min(view_order) from Dm_HR_Organization where org_id in (select org_id from Hrv_Get_OrganizationAll where Hrv_Get_OrganizationAll.view_str like b.view_str + '%')), 0) as int_temp");
                sql = Globals.GetString(sql,
                    " from Dm_HR_Organization as b where process_start_date <= @day_work", " and b.pr_organization_id = @org_id", " and isnull(process_end_date, @day_work) >= @day_work");
                DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(command, "@day_work", DbType.DateTime, date_start);
                this.GARRERIAMain.DbMain.AddInParameter(command, "@org_id", DbType.String, prOrg);
                DataTable tbl = this.GARRERIAMain.DbMain.LoadDataTable(command, "query");

                // Organization rows take precedence; the query on Dm_Hr_Shift below runs only when
                // there are none. Values go into the text without quotes. For example, rows (A,3)
                // and (B,5) give "org_code=A and int_date_Org=3 or org_code=B and int_date_Org=5".
                if (tbl.Rows.Count > 0)
                {
                    foreach (DataRow row in tbl.Rows)
                    {
                        if (Globals.IsNull(sql_insert, string.Empty))
                        {
                            sql_insert = Globals.GetString("org_code=", row["org_id"].ToString(), " and int_date_Org=", row["int_temp"].ToString());
                        }
                        else
                        {
                            string[] sl_ins = { sql_insert, " or org_code=", row["org_id"].ToString(), " and int_date_Org=", row["int_temp"].ToString() };
                            sql_insert = string.Concat(sl_ins);
                        }
                    }
                    return sql_insert;
                }

                sql_insert = string.Empty;
                // Falls back to the active shifts of prOrg whose start_date..end_date range
                // contains date_start. Here each condition also checks int_date, and only the
                // first condition is put in parentheses.
                sql = "select b.org_code as org_id, b.int_date, b.int_date_Org as int_temp from Dm_Hr_Shift as b where b.start_date <= @day_work";
                sql = Globals.GetString(sql, " and b.pr_organization_id = @org_id", " and b.end_date >= @day_work and b.status = 'TF'");
                command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(command, "@day_work", DbType.DateTime, date_start);
                this.GARRERIAMain.DbMain.AddInParameter(command, "@org_id", DbType.String, prOrg);
                tbl = this.GARRERIAMain.DbMain.LoadDataTable(command, "query");
                if (tbl.Rows.Count > 0)
                {
                    foreach (DataRow row in tbl.Rows)
                    {
                        if (Globals.IsNull(sql_insert, string.Empty))
                        {
                            string[] sl_first = { "(org_code=", row["org_id"].ToString(), " and int_date=", row["int_date"].ToString(), " and int_date_Org=", row["int_temp"].ToString(), ")" };
                            sql_insert = string.Concat(sl_first);
                        }
                        else
                        {
                            string[] sl_ins = { sql_insert, " or org_code=", row["org_id"].ToString(), " and int_date=", row["int_date"].ToString(), " and int_date_Org=", row["int_temp"].ToString() };
                            sql_insert = string.Concat(sl_ins);
                        }
                    }
                }
                return sql_insert;
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }
    }
}
