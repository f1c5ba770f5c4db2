/*
 * Keeps per-employee working-day records for one payroll period and salary type in a DataTable,
 * and fills them from the database, from a previous period or from important employees. The
 * constructor fixes the period and computes the standard working-day count once, and AddNew stamps
 * that count on every new row. LoadData loads rows for the period only when Salary_Type_ID is set.
 * LoadOtherDm pulls in the employee, salary-type and timesheet-type lookup tables, and the per-row
 * helpers search those tables with Rows.Find. CopyData and GetEmployeeIsPriority both build rows
 * through AddNew, so period, salary type and organization defaults come from this object's current
 * state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.HR;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.PR 
{ 
	public class Pr_Actual_WorkingDays : ObjectBase
	{
		/// <summary>
		/// Inclusive period bounds; GetDayWorkingStd walks every calendar day from this start to
		/// this end.
		/// </summary>
		private DateTime mDayStart;
		private DateTime mDayEnd;
        /// <summary>
        /// Empty until a caller sets it; while empty, LoadData loads only the table schema, and
        /// CopyData and Check_Set_Actual_Working_Day do nothing and return false.
        /// </summary>
        private string mSalary_Type_ID = string.Empty;
        private string mOrganizationFilter;
        private string mTimeKeepingType = string.Empty;
        /// <summary>
        /// Standard working days for the period, computed once in the constructor. Changing
        /// DayStart or DayEnd later does not recompute it.
        /// </summary>
        private decimal mDayWorking;
        private bool AfterAddNew;
        /// <summary>
        /// The order matters: the period must be stored before GetDayWorkingStd reads it. LoadData
        /// runs while Salary_Type_ID is still empty, so it loads an empty table that has the right
        /// columns.
        /// </summary>
        public Pr_Actual_WorkingDays(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) : base(ftsmain, "Pr_Actual_WorkingDays")
		{
            mDayStart = day_start;
            mDayEnd = day_end;
            mDayWorking = GetDayWorkingStd();
            LoadData();

			LoadFields();
		}
        /// <summary>
        /// LoadOtherDm overwrites this value with GetOrganizationFilter, so a value set before that
        /// call is lost.
        /// </summary>
        public string List_Organization
        {
            get
            {
                return mOrganizationFilter;
            }
            set
            {
                mOrganizationFilter = value;
            }
        }
        /// <summary>
        /// When non-empty, LoadData and CopyData add a Timesheet_Type_ID condition. AddNew also
        /// copies this value into Timesheet_Catagory.
        /// </summary>
        public string TimeKeepingType
        {
            get
            {
                return mTimeKeepingType;
            }
            set
            {
                mTimeKeepingType = value;
            }
        }
        public string Salary_Type_ID
        {
            get
            {
                return mSalary_Type_ID;
            }
            set
            {
                mSalary_Type_ID = value;
            }
        }
        public DateTime DayStart
        {
            get
            {
                return mDayStart;
            }
            set
            {
                mDayStart = value;
            }
        }
        public DateTime DayEnd
        {
            get
            {
                return mDayEnd;
            }
            set
            {
                mDayEnd = value;
            }
        }
        /// <summary>
        /// Lists the columns that AddNew's default loop visits. Salary_Type_ID is not listed and is
        /// set directly in AddNew instead.
        /// </summary>
        public override void LoadFields()
		{
			this.FieldCollection=new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Start", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_End", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_ID", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_ID", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_ID", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Staff_Num", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Full_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Basic_Shift_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Org_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Timesheet_Catagory", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Std_Working_Day", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Overtime", DbType.Decimal, false));
            this.ExcludedFieldList = "Actual_WorkingDays_ID";
        }
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ACTUAL_WORKINGDAYS;
        }
        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already hold it, so repeated
        /// calls reuse the first load. RefreshDm forces a reload of two of them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if(this.DataSet.Tables.IndexOf("Hr_Employee_Current") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Employee_Current", "Employee_ID");
            }
            if(this.DataSet.Tables.IndexOf("Pr_Salary_Type") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Salary_Type", "Employee_ID");
            }
            if (this.DataSet.Tables.IndexOf("Hr_Employee_TimesheetType") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Employee_TimesheetType", "Timesheet_Type_ID");
            }
            mOrganizationFilter = GetOrganizationFilter();
        }

		/// <summary>
		/// The condition 1=0 returns no rows, so only the column layout of Pr_Actual_WorkingDays is
		/// loaded before the lookup tables.
		/// </summary>
		public override void LoadEmptyData()
		{
			string strSql=string.Empty;
			DbCommand cmd;

			strSql="Select * From Pr_Actual_WorkingDays where 1=0";
			cmd=GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			
			GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

			this.DataTable=this.DataSet.Tables[this.TableName];
			LoadOtherDm();
		}

        public override void LoadData()
        {
            string strSql = string.Empty;
            DbCommand cmd;
            // Unused slots of the array stay null, and string.Concat treats null as empty, so
            // leaving s[5] unset simply drops the timesheet filter.
            if (mSalary_Type_ID.Length > 0)
            {
                string[] s = new string[10];
                s[0] = "Select Pr_Actual_WorkingDays.* From Pr_Actual_WorkingDays, Hr_Employee ";
                s[1] = "Where Pr_Actual_WorkingDays.Employee_ID = Hr_Employee.Employee_ID ";
                s[2] = "And Pr_Actual_WorkingDays.Day_Start >= @Day_Start ";
                s[3] = "And Pr_Actual_WorkingDays.Day_End <= @Day_End ";
                s[4] = "And Pr_Actual_WorkingDays.Salary_Type_ID = @Salary_Type_ID ";
                if (this.mTimeKeepingType.Length > 0)
                {
                    // The parameter is bound as one string, so the IN list compares against that
                    // single value.
                    s[5] = "And Hr_Employee.Timesheet_Type_ID in (@Timesheet_Type_ID) ";
                }
                s[6] = "Order By Hr_Employee.Staff_Num";
                strSql = string.Concat(s);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_Start", DbType.DateTime, this.mDayStart);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_End", DbType.DateTime, this.mDayEnd);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Salary_Type_ID", DbType.String, this.mSalary_Type_ID);
                if (this.mTimeKeepingType.Length > 0)
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@Timesheet_Type_ID", DbType.String, this.mTimeKeepingType);
                }
            }
            else
            {
                strSql = "Select * From Pr_Actual_WorkingDays where 1=0";                
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);                
            }
            // Clearing first means rows from an earlier load are not kept alongside the newly
            // loaded period.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }

		public override void RefreshDm()
        {
            // Reloads unconditionally, unlike LoadOtherDm; the returned tables are not used beyond
            // being placed in the DataSet.
            DataTable dta = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Employee_Current", "Employee_ID");
            DataTable dtb = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pr_Salary_Type", "Employee_ID");
        }

        /// <summary>
        /// Looks the salary type up by primary key in Pr_Salary_Type, which LoadOtherDm must have
        /// loaded. If no row matches, the result is 4.
        /// </summary>
        public short GetDecimalPlaceBySalaryType(string salary_type_id)
        {
            short d = 4;
            DataRow r = this.DataSet.Tables["Pr_Salary_Type"].Rows.Find(salary_type_id);
            if(r != null)
            {
                d = Convert.ToInt16(r["Decimal_Place"]);
            }
            return d;
        }

        /// <summary>
        /// Fills Staff_Num from the current-employee lookup. It does nothing while the table is
        /// empty. When the employee is not found, the row is still ended with EndEdit and Staff_Num
        /// is left as it was.
        /// </summary>
        public void Employee_ID_Change(DataRow row)
        {
            if(this.DataTable.Rows.Count > 0)
            {
                DataRow r = this.DataSet.Tables["Hr_Employee_Current"].Rows.Find(row["Employee_ID"]);
                if(r != null)
                {
                    row["Staff_Num"] = r["Staff_Num"].ToString();                    
                }
                row.EndEdit();
            }
        }

        /// <summary>
        /// Returns the Org_Code of the matching current-employee row, or an empty string when there
        /// is no match.
        /// </summary>
        private string GetEmployeeOrganizationCode(string employee_id)
        {
            DataRow r = this.DataSet.Tables["Hr_Employee_Current"].Rows.Find(employee_id);
            if(r != null)
            {
                return r["Org_Code"].ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds a row in two passes. First, each bound field except Org_Code gets a type default:
        /// a new ID, the creator, revision 0, the next order, or an empty string, the working day
        /// or zero for non-null columns. A DefaultHashTable entry overrides that default. Then the
        /// period, salary type, timesheet category, the user's organization and the standard day
        /// count are written over it. The row is already added to DataTable when returned, so later
        /// assignments by callers change a live row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = this.DataTable.NewRow();
            bool isauto = false;
            foreach (FieldInfo info in this.FieldCollection)
            {
                if (!info.FieldName.Equals("Org_Code"))
                {
                    if (info.IsBound)
                    {
                        if (info.FieldName.Equals("ID"))
                        {
                            // A string-typed ID gets a new Guid; any other type takes the next
                            // Int32 from GetAutoID.
                            if (info.FieldType == FieldType.String)
                            {
                                row[info.FieldName] = Guid.NewGuid();
                            }
                            else
                            {
                                row[info.FieldName] = GARRERIAMain.GetAutoID<Int32>(this.TableName);                                
                            }
                            isauto = true;
                        }
                        else if (info.FieldName.Equals("Creator"))
                        {
                            row[info.FieldName] = GARRERIAMain.UserInfo.UserID;
                        }
                        else if (info.FieldName.Equals("Revision"))
                        {
                            row[info.FieldName] = 0;
                        }
                        else if (info.FieldName.Equals("Ord"))
                        {
                            row[info.FieldName] = GetLastOrder() + 10;
                        }
                        else
                        {
                            if (!info.AllowDbNull)
                            {
                                if (info.FieldType == FieldType.String)
                                {
                                    row[info.FieldName] = string.Empty;
                                }
                                else if (info.FieldType == FieldType.Date)
                                {
                                    row[info.FieldName] = GARRERIAMain.WorkingDay;
                                }
                                else
                                {
                                    row[info.FieldName] = 0;
                                }
                            }
                        }
                        // A default registered in DefaultHashTable wins over the type-based value
                        // set just above.
                        if (this.DefaultHashTable[info.FieldName] != null)
                        {
                            row[info.FieldName] = DefaultHashTable[info.FieldName];
                        }
                    }
                }
            }
            // Runs only when the loop did not assign the ID field, and only for UInt id tables. It
            // keeps the row's ID unset if GenerateNewId returns an empty code.
            if (isauto == false)
            {
                if (this.IdFieldType == FieldType.UInt)
                {
                    string code= GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                    if(code != String.Empty)
                    {
                        row[this.IdField] = code;
                    }
                }
            }
            row["Day_Start"] = this.mDayStart;
            row["Day_End"] = this.mDayEnd;
            if (AfterAddNew)
            {
                row["Department_ID"] = Hr_Default_Values.GetOrganization_Default(this.GARRERIAMain);
                row["Org_Code"] = GetEmployeeOrganizationCode(row["Department_ID"].ToString());
                AfterAddNew = false;
            }
            row["Salary_Type_ID"] = this.mSalary_Type_ID;
            row["Timesheet_Catagory"] = this.mTimeKeepingType;
            row["Organization_ID"] = this.GARRERIAMain.UserInfo.OrganizationID;
            // Callers such as GetEmployeeIsPriority and CopyData overwrite this with their own
            // count.
            row["Std_Working_Day"] = this.mDayWorking;
            this.DataTable.Rows.Add(row);
            return row;
        }
        /// <summary>
        /// Only acts when byhour is true. It adds a row for each important employee whose
        /// employment overlaps the period and who has no Pr_Actual_WorkingDays row at all, for any
        /// period.
        /// </summary>
        public void GetEmployeeIsPriority(bool byhour)
        {
            try
            {
                if (byhour)
                {
                    string strSql = string.Empty;
                    DbCommand cmd;
                    string[] s2 = new string[7];
                    s2[0] = "Select Hr_Employee.Employee_ID as Employee_ID, Hr_Employee.Staff_Num as Staff_Num, Hr_Employee.Start_Date as Day_Start, isnull(Hr_Employee.Offfi_Date, '99991231') as Day_End From Hr_Employee Where isnull(Is_Important, 0) = 1 And isnull(Acc_OK, 0) = ";
                    s2[1] = "@Acc_OK";
                    s2[2] = " And Hr_Employee.Start_Date <= ";
                    s2[3] = "@Day_Start";
                    s2[4] = " And isnull(Hr_Employee.Offfi_Date, '99991231') >= ";
                    s2[5] = "@Day_End";
                    s2[6] = " And Hr_Employee.Employee_ID Not In (Select Pr_Actual_WorkingDays.Employee_ID From Pr_Actual_WorkingDays)";
                    strSql = string.Concat(s2);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    // The names look swapped but give an overlap test: Start_Date <= period end
                    // and end date (null read as 99991231) >= period start. For example, a period
                    // of 1–31 March matches someone who started 15 March and has no end date.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_Start", DbType.DateTime, this.mDayEnd);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_End", DbType.DateTime, this.mDayStart);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@Acc_OK", DbType.Boolean, Hr_Employee_Leave_Status.OK);
                    // Results go to a scratch table, EmployeeAuth, which is emptied first so
                    // employees from a previous call are not re-added.
                    if (this.DataSet.Tables["EmployeeAuth"] != null)
                    {
                        this.DataSet.Tables["EmployeeAuth"].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "EmployeeAuth");
                    DataTable dt = this.DataSet.Tables["EmployeeAuth"];
                    string employee = string.Empty;
                    DateTime dsd = DateTime.Today;
                    DateTime ded = DateTime.Today;
                    DateTime d1 = DateTime.Today;
                    string workingDayString = GARRERIAMain.SystemVars["WorkingDay"].ToString();
                    workingDayString = workingDayString.Replace("-1", "1");
                    decimal wd = mDayWorking;
                    foreach (DataRow row in dt.Rows)
                    {
                        // The count restarts from the period standard for each employee, and each
                        // working day in the clipped range is added on top. With a standard of 22
                        // and 10 listed weekdays between the clipped dates, Std_Working_Day
                        // becomes 32.
                        wd = mDayWorking;
                        employee = row["Employee_ID"].ToString();
                        dsd = Convert.ToDateTime(row["Day_Start"]);
                        ded = Convert.ToDateTime(row["Day_End"]);

                        // Clips the employment range to the period, so only days inside both are
                        // counted.
                        if (dsd.CompareTo(this.mDayStart) < 0)
                        {
                            dsd = this.mDayStart;
                        }
                        if (ded.CompareTo(this.mDayEnd) > 0)
                        {
                            ded = this.mDayEnd;
                        }

                        d1 = dsd;
                        while (d1.CompareTo(ded) <= 0)
                        {
                            // The English day name from DayOfWeek, such as Monday, is looked up in
                            // the WorkingDay list from system variables.
                            if (Functions.InListAbsolute(d1.DayOfWeek.ToString(), workingDayString))
                            {
                                wd = wd + 1;
                            }
                            d1 = d1.AddDays(1);
                        }
                        DataRow r = AddNew();
                        r["Employee_ID"] = employee;
                        r["Staff_Num"] = row["Staff_Num"].ToString();
                        r["Std_Working_Day"] = wd;
                        r.EndEdit();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Counts calendar days from mDayStart to mDayEnd inclusive whose day name is in the
        /// WorkingDay list. It returns 0 if the end comes before the start. For example, Monday 1st
        /// to Sunday 7th with Monday to Friday listed gives 5. It gives 6 when WorkingDay_AlwaysDay
        /// is true.
        /// </summary>
        public decimal GetDayWorkingStd()
        {            
            decimal dayworking = 0;

            string workingDayString = GARRERIAMain.SystemVars["WorkingDay"].ToString();
            workingDayString = workingDayString.Replace("-1", "1");
            DateTime day_index = mDayStart;
            while (day_index.CompareTo(mDayEnd) <= 0)
            {
                if (Functions.InListAbsolute(day_index.DayOfWeek.ToString(), workingDayString))
                {
                    dayworking = dayworking + 1;
                }
                day_index = day_index.AddDays(1);
            }
            // The WorkingDay_AlwaysDay system variable adds one extra day to the count, whatever
            // the dates are.
            if(Convert.ToBoolean(GARRERIAMain.SystemVars["WorkingDay_AlwaysDay"]))
            {
                dayworking = dayworking + 1;
            }
            return dayworking;
        }

        #region Static
        /// <summary>
        /// Runs sp_Pr_Setup_Actual_Working_Day for the given period and salary type, using the
        /// caller's GARRERIAMain instead of an instance. It returns false without a database call
        /// when salary_type_id is empty. Database errors propagate.
        /// </summary>
        public static bool Check_Set_Actual_Working_Day(GARRERIAMain ftsmain,string salary_type_id,DateTime start_date, DateTime end_date)
        {
            string strSql = string.Empty;
            DbCommand cmd;
            if(salary_type_id.Length>0)
            {
                string[] s3 = new string[10];
                s3[0] = "EXEC [dbo].sp_Pr_Setup_Actual_Working_Day";
                s3[1] = " @Day_Start";
                s3[2] = ", @Day_End";
                s3[3] = ", @Salary_Type_ID";
                strSql = string.Concat(s3);
                cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);
                ftsmain.DbMain.AddInParameter(cmd, "@Day_Start", DbType.DateTime, start_date);
                ftsmain.DbMain.AddInParameter(cmd, "@Day_End", DbType.DateTime, end_date);
                ftsmain.DbMain.AddInParameter(cmd, "@Salary_Type_ID", DbType.String, salary_type_id);
                // ExecuteNonQuery returns an int, and a boxed int is never null, so this returns
                // true whenever the call completes.
                if((object)ftsmain.DbMain.ExecuteNonQuery(cmd) != null)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        
        /// <summary>
        /// Uses the same query as LoadData but for the given dates, reading into
        /// Temp_Pr_Actual_WorkingDays so the current DataTable stays intact until there is
        /// something to copy.
        /// </summary>
        public bool CopyData(DateTime day_start, DateTime day_end)
        {
            string strSql = string.Empty;
            DbCommand cmd;
            if (mSalary_Type_ID.Length > 0)
            {
                string[] s2 = new string[10];
                s2[0] = "Select Pr_Actual_WorkingDays.* From Pr_Actual_WorkingDays, Hr_Employee ";
                s2[1] = "Where Pr_Actual_WorkingDays.Employee_ID = Hr_Employee.Employee_ID ";
                s2[2] = "And Pr_Actual_WorkingDays.Day_Start >= @Day_Start ";
                s2[3] = "And Pr_Actual_WorkingDays.Day_End <= @Day_End ";
                s2[4] = "And Pr_Actual_WorkingDays.Salary_Type_ID = @Salary_Type_ID ";
                if (this.mTimeKeepingType.Length > 0)
                {
                    s2[5] = "And Hr_Employee.Timesheet_Type_ID in (@Timesheet_Type_ID) ";
                }
                s2[6] = "Order By Hr_Employee.Staff_Num";
                strSql = string.Concat(s2);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_Start", DbType.DateTime, day_start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_End", DbType.DateTime, day_end);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Salary_Type_ID", DbType.String, this.mSalary_Type_ID);
                if (this.mTimeKeepingType.Length > 0)
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@Timesheet_Type_ID", DbType.String, this.mTimeKeepingType);
                }
                if (this.DataSet.Tables["Temp_Pr_Actual_WorkingDays"] != null)
                {
                    this.DataSet.Tables["Temp_Pr_Actual_WorkingDays"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Temp_Pr_Actual_WorkingDays");
                // No source rows counts as success and leaves the current rows untouched.
                if (this.DataSet.Tables["Temp_Pr_Actual_WorkingDays"].Rows.Count == 0)
                {
                    return true;
                }
                int n = 0;
                if (this.DataSet.Tables["Temp_Pr_Actual_WorkingDays"].Rows.Count > 0)
                {
                    // Current rows are dropped only once the source is known to be non-empty.
                    this.DataTable.Clear();
                }
                foreach (DataRow ro in this.DataSet.Tables["Temp_Pr_Actual_WorkingDays"].Rows)
                {
                    if (ro.RowState != DataRowState.Deleted)
                    {
                        // AddNew stamps this object's period, salary type and standard count. The
                        // copied columns below then replace Std_Working_Day, Timesheet_Catagory
                        // and Organization_ID with the source values, while Day_Start and Day_End
                        // keep the current period.
                        DataRow r = AddNew();
                        r["Employee_ID"] = ro["Employee_ID"];
                        r["Department_ID"] = ro["Department_ID"];
                        r["Std_Working_Day"] = ro["Std_Working_Day"];
                        r["Staff_Num"] = ro["Staff_Num"];
                        r["Org_Code"] = ro["Org_Code"];
                        r["Organization_ID"] = ro["Organization_ID"];
                        r["Timesheet_Catagory"] = ro["Timesheet_Catagory"];
                        r["Full_Name"] = ro["Full_Name"];
                        r["Basic_Shift_ID"] = ro["Basic_Shift_ID"];
                        r["Overtime"] = ro["Overtime"];
                        n = n + 1;
                    }                    
                }
                // Reports whether at least one non-deleted source row was copied.
                if (n > 0)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion
    } 
}
