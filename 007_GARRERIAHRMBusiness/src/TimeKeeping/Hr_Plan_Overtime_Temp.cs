/*
 * Loads, edits and saves monthly overtime plan rows, each holding one employee's planned hours in
 * 31 day columns, and looks up the planned hours for a single day. An instance keeps a Start_day
 * to End_day window and a Tmp_type. LoadData uses the type plus Start_day's month and year to
 * select rows, then Total_Days sums the day columns inside the window into Total_Time. New rows
 * from AddNew take their date and type from the same state, and UpdateData moves each added or
 * changed row's Tmp_day to the first of its month before the base save. Two static methods answer
 * a per-day lookup, one against the database and one against an already loaded table, and either
 * may fall back to plans of parent organizations when the employee has no row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Plan_Overtime_Temp : ObjectBase
    {

		/// <summary>
		/// Window used by Total_Days; Start_day also drives the month and year LoadData reads and
		/// the Tmp_day AddNew writes. Both default to today, so until a caller or the month
		/// constructor changes them the window is a single day and Total_Time covers only today's
		/// column.
		/// </summary>
		private DateTime mStart_day = DateTime.Today;
        private DateTime mEnd_day = DateTime.Today;
        /// <summary>
        /// Type filter for LoadData and the type AddNew writes into new rows. It is read each time
        /// those methods run, so a value set after construction only affects later calls.
        /// </summary>
        public string mTmp_type = String.Empty;
        #region Construction

        /// <summary>
        /// Loads rows for today's month and year with the initial mTmp_type, then maps the fields
        /// and adds the employee and pay lookup tables.
        /// </summary>
        public Hr_Plan_Overtime_Temp(GARRERIAMain ftsmain) : base(ftsmain,_FT.COLLECTION.Hr_Plan_Overtime_Temp)
        {
            LoadData();
            LoadFields();
            LoadOtherDm();
        }
        /// <summary>
        /// Widens start_date to its whole month before loading. Unlike the other constructors that
        /// load data, it does not call LoadOtherDm, so the lookup tables are not added unless
        /// LoadOtherDm or RefreshDm is called later.
        /// </summary>
        public Hr_Plan_Overtime_Temp(GARRERIAMain ftsmain, DateTime start_date)
            : base(ftsmain, _FT.COLLECTION.Hr_Plan_Overtime_Temp)
        {
            mStart_day = new DateTime(start_date.Year, start_date.Month, 1);
            // The first of next month minus one day gives the month's last day whatever its
            // length: from the 1st of a 31-day month it yields the 31st, and in a leap-year
            // February the 29th.
            mEnd_day = mStart_day.AddMonths(1).AddDays(-1);
            LoadData();
            LoadFields();


        }
        public Hr_Plan_Overtime_Temp(GARRERIAMain ftsmain,bool isempty) : base(ftsmain, _FT.COLLECTION.Hr_Plan_Overtime_Temp)
        {                       
            // isempty true skips the query so no plan rows are read; fields and lookup tables are
            // set up either way.
            if (!isempty) LoadData();            
            LoadFields();
            LoadOtherDm();          
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds instead of querying; LoadOtherDm adds lookup
        /// tables only where the DataSet lacks them.
        /// </summary>
        public Hr_Plan_Overtime_Temp(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, _FT.COLLECTION.Hr_Plan_Overtime_Temp)
        {
            LoadFields();
            LoadOtherDm();

        }

        /// <summary>
        /// Binds to a named table in a caller-supplied DataSet and only maps fields; no rows or
        /// lookup tables are loaded.
        /// </summary>
        public Hr_Plan_Overtime_Temp(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, _FT.COLLECTION.Hr_Plan_Overtime_Temp)
        {                        
            LoadFields();
        }

        #endregion
 
		//Properties
		public System.DateTime Start_day
		{
			get { return this.mStart_day; }
			// Setting Start_day does not move End_day; Total_Days reads both, so when the month
			// changes both need updating together.
			set { this.mStart_day = value; }
		}
        //Properties
        public System.DateTime End_day
        {
            get { return this.mEnd_day; }
            set { this.mEnd_day = value; }
        }

        /// <summary>
        /// Rebuilds the field map from scratch on each call, registering each column with its
        /// DbType and edit right. The 31 Overtime_ columns are decimals, one per day of month,
        /// which AddNew, Total_Days and the day lookups address by appending the day number to the
        /// Overtime_ prefix.
        /// </summary>
        public override void LoadFields()
        {
            #region Mapping Fields
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Tmp_type, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Dataseqn, DbType.Int32, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Employee_id, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Tmp_day, DbType.DateTime, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Tmp_month, DbType.Int32, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Tmp_quarter, DbType.Int32, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Tmp_year, DbType.Int32, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Period_type, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Period_value_1, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Period_value_2, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Period_value_3, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Period_value_4, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Period_value_5, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Period_value_6, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Period_value_7, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Period_value_8, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_1, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_2, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_3, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_4, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_5, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_6, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_7, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_8, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_9, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_10, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_11, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_12, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_13, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_14, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_15, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_16, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_17, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_18, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_19, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_20, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_21, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_22, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_23, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_24, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_25, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_26, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_27, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_28, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_29, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_30, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Overtime_31, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Arrange_Date, DbType.DateTime, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.SHIFT_ID01, DbType.String, _FT.ObjectRight.ABLE_EDIT));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.SHIFT_ID02, DbType.String, _FT.ObjectRight.ABLE_EDIT));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.OverType, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Time_Start, DbType.DateTime, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Time_End, DbType.DateTime, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Executor, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Executed_Date, DbType.DateTime, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Auditor, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Audited_Date, DbType.DateTime, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Approver, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Approved_Date, DbType.DateTime, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Cancel_User, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Cancel_Date, DbType.DateTime, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Cancel_Reason, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Order_Type, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Order_ID, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Record_Status, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Total_Time, DbType.Decimal, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Department_Id, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, _FT.FIELD.Remarks, DbType.String, _FT.ObjectRight.ABLE_EDIT ));
            ExcludedFieldList = _FT.FIELD.Start_day;	
            #endregion
        }

        /// <summary>
        /// Chooses the permission identifier by security mode: the new check sets mMIRORIAFunction
        /// to the CRUD entry, otherwise GARRERIAFunction is set; only one of the two is assigned
        /// per call.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_TEMP;
            }
            else this.GARRERIAFunction = GARRERIAFunctionCollection.HR_PLAN_OVERTIME_TEMP;
        }

        /// <summary>
        /// Adds the employee lookup (filled from the pr_employee_saupgrade view under the
        /// Pr_employee name) and the hr_plan_pay view only when no table of that name is present,
        /// so an existing table is reused rather than reloaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(_FT.COLLECTION.Pr_employee) < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, _FT.COLLECTION.Pr_employee, _FT.VIEW.pr_employee_saupgrade, _FT.PROCEDURES.spSystemTables);

            if (this.DataSet.Tables.IndexOf(_FT.VIEW.hr_plan_pay) < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, _FT.VIEW.hr_plan_pay, _FT.VIEW.hr_plan_pay, _FT.PROCEDURES.spSystemTables);
        }

        /// <summary>
        /// Reloads the same two lookup tables as LoadOtherDm but without the presence check.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, _FT.COLLECTION.Pr_employee, _FT.VIEW.pr_employee_saupgrade, _FT.PROCEDURES.spSystemTables);
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, _FT.VIEW.hr_plan_pay, _FT.VIEW.hr_plan_pay, _FT.PROCEDURES.spSystemTables);
        }

        /// <summary>
        /// Fills the defaults that other methods rely on: Tmp_day from Start_day, Tmp_type from
        /// mTmp_type, and zero in each of the 31 day columns.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr[_FT.FIELD.Tmp_day] = this.Start_day;
            dr[_FT.FIELD.Tmp_type] = this.mTmp_type;
            // Zeroing matters because Total_Days converts each day column with Convert.ToDecimal,
            // which throws on DBNull, so a new row with unfilled days would fail there.
            for (int j = 1; j <= 31;j++ )
            {
                dr[_FT.FIELD.Overtime_ + j.ToString()] = 0;
            }
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Runs the fixed empty-result query so the table gets its schema without plan rows, then
        /// rebinds DataTable and adds the lookups.
        /// </summary>
        public override void LoadEmptyData()
        {
            string query = _FT.QUERIES.Hr_Plan_Overtime_Temp_Empty;
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(query), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm(); 
        }

        /// <summary>
        /// Selects the plan rows for mTmp_type in Start_day's month and year, ordered by
        /// Employee_id, then recomputes Total_Time for each row over the Start_day to End_day
        /// window.
        /// </summary>
        public override void LoadData()
        {
            // Clears the previous result first so that loading another type or month into the same
            // table does not leave earlier rows mixed in.
            if (this.DataTable != null) this.DataTable.Clear();
            string[] strsql = new string[7];
            // The pieces join into a select on the Tmp_type, Tmp_month and Tmp_year columns with
            // named parameters, so the filter values are passed as parameters rather than placed
            // in the SQL text.
            strsql[0] = _FT.QUERIES.SELECT + _FT.CHARS.STAR + _FT.QUERIES.FROM + _FT.COLLECTION.Hr_Plan_Overtime_Temp + _FT.QUERIES.WHERE + _FT.FIELD.Tmp_type + _FT.CHARS.EQUAL;
            strsql[1] = _FT.CHARS.AT + _FT.FIELD.Tmp_type;
            strsql[2] = _FT.QUERIES.AND + _FT.FIELD.Tmp_month + _FT.CHARS.EQUAL;
            strsql[3] = _FT.CHARS.AT + _FT.FIELD.Tmp_month;
            strsql[4] = _FT.QUERIES.AND + _FT.FIELD.Tmp_year + _FT.CHARS.EQUAL;
            strsql[5] = _FT.CHARS.AT + _FT.FIELD.Tmp_year;
            strsql[6] = _FT.QUERIES.ORDER_BY + _FT.FIELD.Employee_id;
            string strSql = string.Concat(strsql);

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, _FT.FIELD.Tmp_type, DbType.String, mTmp_type);
            // Month and year come from Start_day alone; End_day does not change which rows are
            // read, only which day columns Total_Days adds.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, _FT.FIELD.Tmp_month, DbType.String, Start_day.Month);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, _FT.FIELD.Tmp_year, DbType.String, Start_day.Year);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
           

            // Rebinding is needed because the table may not have existed before LoadDataSet ran.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Deleted rows are skipped because reading their current values throws.
            foreach (DataRow r in this.DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    Total_Days(r);
                }

            }
        }

        /// <summary>
        /// Before the base save, moves Tmp_day of each added or modified row to the first of its
        /// month, so a Tmp_day on the 17th becomes the 1st of the same month and year; unchanged
        /// and deleted rows are left as they are.
        /// </summary>
        public override void UpdateData()
        {
            foreach (DataRow r1 in this.DataTable.Rows)
            {
                if (r1.RowState != DataRowState.Deleted && r1.RowState != DataRowState.Unchanged)
                {
                    switch(r1.RowState)
                    {
                        case DataRowState.Added:
                        case DataRowState.Modified:
                            // Convert.ToDateTime throws if Tmp_day is DBNull, so added rows need a
                            // date, which AddNew supplies from Start_day.
                            DateTime dt = Convert.ToDateTime(r1[_FT.FIELD.Tmp_day]);
                            r1[_FT.FIELD.Tmp_day] = new DateTime(dt.Year, dt.Month, 1);
                            r1.EndEdit();
                            break;
                    }
                }
            }
            // The base save runs after the loop so it writes the normalized dates.
            base.UpdateData();
        }
 
        /// <summary>
        /// Sums the day columns from Start_day through End_day inclusive into Total_Time. With the
        /// month constructor on a 30-day month, ts.Days is 29, the loop runs day 0 to 29 and adds
        /// Overtime_1 through Overtime_30.
        /// </summary>
        public void Total_Days(DataRow dr)
        {
            TimeSpan ts = this.End_day - this.Start_day;
            DateTime dtpStart_Date = this.Start_day;
            // Resetting to zero first makes the result independent of any Total_Time value loaded
            // from the database.
            dr[_FT.FIELD.Total_Time] = 0;
            for (int day = 0; day <= ts.Days; day++)
            {
                // The column is chosen by day of month alone, so a window inside one month touches
                // each column at most once; a DBNull day value makes Convert.ToDecimal throw.
                dr[_FT.FIELD.Total_Time] = _FT.CONFIG.Adds(Convert.ToDecimal(dr[_FT.FIELD.Total_Time]), Convert.ToDecimal(dr[_FT.FIELD.Overtime_  + dtpStart_Date.AddDays(day).Day.ToString()]));
            }
            dr.EndEdit();
        }

        /// <summary>
        /// Returns true with the planned hours for employee_id on day_work under tmp_type, reading
        /// only that day's column. If the employee has no plan row that month it tries the parent
        /// organizations of pr_organization_id, and returns false with zero when none of them has a
        /// plan.
        /// </summary>
        static public bool GetTime_Overtime(GARRERIAMain ftsmain, string tmp_type, string employee_id, string pr_organization_id, DateTime day_work, out decimal time_over)
        {
            try
            {
                string day = day_work.Day.ToString();
                // The month range runs from the 1st at midnight to the last day at 23:59:59, so a
                // Tmp_day with a time part still falls inside the BETWEEN. For day_work on the
                // 17th of a 31-day month, day is "17", j is 31 and the column read is Overtime_17.
                DateTime startdate = new DateTime(day_work.Year, day_work.Month, 1);
                int j = startdate.AddMonths(1).AddDays(-1).Day;
                DateTime enddate = new DateTime(day_work.Year, day_work.Month, j, 23, 59, 59);

                string strsql = _FT.QUERIES.SELECT +
                    _FT.FIELD.Overtime_ + day +
                    _FT.QUERIES.FROM + _FT.COLLECTION.Hr_Plan_Overtime_Temp + _FT.QUERIES.WHERE +
                    _FT.FIELD.Employee_id + _FT.CHARS.EQUAL + _FT.CHARS.AT + _FT.FIELD.Employee_id +
                    _FT.QUERIES.AND + _FT.FIELD.Tmp_type + _FT.CHARS.EQUAL + _FT.CHARS.AT + _FT.FIELD.Tmp_type +
                     _FT.QUERIES.AND + _FT.FIELD.Tmp_day + _FT.QUERIES.BETWEEN + _FT.CHARS.AT + _FT.FIELD.Start_Date +
                     _FT.QUERIES.AND + _FT.CHARS.AT + _FT.FIELD.End_Date;

                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
                ftsmain.DbMain.AddInParameter(cmd, _FT.FIELD.Employee_id, DbType.String, employee_id);
                ftsmain.DbMain.AddInParameter(cmd, _FT.FIELD.Tmp_type, DbType.String, tmp_type);
                ftsmain.DbMain.AddInParameter(cmd, _FT.FIELD.Start_Date, DbType.DateTime, startdate);
                ftsmain.DbMain.AddInParameter(cmd, _FT.FIELD.End_Date, DbType.DateTime, enddate);

                DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, _FT.COLLECTION.Hr_Plan_Overtime_Temp);
                // No personal plan row for the month, so the organization-level plans are tried.
                if (dt.Rows.Count < 1)
                {
                    try
                    {
                        string strsql1 = string.Empty;
                        DataTable dtpr_organization_id = null;
                        DataTable check_dt = null;
                        string list_parent_pr_org_id = string.Empty;

                        // Reads the parent chain for the organization from the
                        // pr_organization_parent view.
                        strsql1 = _FT.QUERIES.SELECT + _FT.CHARS.STAR + _FT.QUERIES.FROM + _FT.VIEW.pr_organization_parent + _FT.QUERIES.WHERE
                                  + _FT.FIELD.Child_pr_org + _FT.CHARS.EQUAL + _FT.CHARS.AT + _FT.FIELD.Pr_organization_id;
                        cmd = ftsmain.DbMain.GetSqlStringCommand(strsql1);
                        ftsmain.DbMain.AddInParameter(cmd, _FT.FIELD.Pr_organization_id, DbType.String, pr_organization_id);

                        if (dtpr_organization_id != null) dtpr_organization_id.Clear();

                        dtpr_organization_id = ftsmain.DbMain.LoadDataTable(cmd, _FT.VIEW.pr_organization_parent);
                        // The parent list is taken from the second returned row (index 1), so a
                        // result of zero or one row skips the search and the method returns false.
                        if (dtpr_organization_id.Rows.Count > 1)
                        {
                            list_parent_pr_org_id = dtpr_organization_id.Rows[1][_FT.FIELD.List_Parent_Org_Id_FORMULA].ToString();
                            
                            // Splits on the separators in COMMA_AND_SEMI_COLON. The loop stops
                            // before the last element, so that element is never queried;
                            // organizations are tried in list order and the first with a plan row
                            // for the month wins.
                            string[] parent = list_parent_pr_org_id.Split(_FT.CONFIG.COMMA_AND_SEMI_COLON);
                            
                            for (int i = 0; i < parent.Length - 1; i++)
                            {
                                // Same day column and month range as the employee query, but
                                // against hr_plan_overtime_org filtered by organization instead of
                                // employee.
                                string strcheck = _FT.QUERIES.SELECT + _FT.FIELD.Overtime_ + day
                                                   + _FT.QUERIES.FROM + _FT.VIEW.hr_plan_overtime_org + _FT.QUERIES.WHERE
                                                    + _FT.FIELD.Pr_organization_id + _FT.CHARS.EQUAL + _FT.CHARS.AT + _FT.FIELD.Pr_organization_id
                                                    + _FT.QUERIES.AND
                                                    + _FT.FIELD.Tmp_type + _FT.CHARS.EQUAL + _FT.CHARS.AT + _FT.FIELD.Tmp_type
                                                    + _FT.QUERIES.AND + _FT.FIELD.Tmp_day + _FT.QUERIES.BETWEEN + _FT.CHARS.AT + _FT.FIELD.Start_Date
                                                    + _FT.QUERIES.AND + _FT.CHARS.AT + _FT.FIELD.End_Date;

                                cmd = ftsmain.DbMain.GetSqlStringCommand(strcheck);
                                ftsmain.DbMain.AddInParameter(cmd, _FT.FIELD.Pr_organization_id, DbType.String, parent[i]);
                                ftsmain.DbMain.AddInParameter(cmd, _FT.FIELD.Tmp_type, DbType.String, tmp_type);
                                ftsmain.DbMain.AddInParameter(cmd, _FT.FIELD.Start_Date, DbType.DateTime, startdate);
                                ftsmain.DbMain.AddInParameter(cmd, _FT.FIELD.End_Date, DbType.DateTime, enddate);

                                if (check_dt != null) check_dt.Clear();

                                check_dt = ftsmain.DbMain.LoadDataTable(cmd, _FT.VIEW.hr_plan_overtime_org);
                                if (check_dt.Rows.Count > 0)
                                {
                                    time_over = Convert.ToDecimal(check_dt.Rows[0][_FT.FIELD.Overtime_ + day]);
                                    return true;
                                }
                            }
                        }
                        time_over = 0;
                        return false;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                else
                {
                    // Only the first row is used when the employee has more than one row of this
                    // type in the month.
                    time_over = Convert.ToDecimal(dt.Rows[0][_FT.FIELD.Overtime_ + day]);
                    return true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// In-memory counterpart of GetTime_Overtime. The first row whose Employee_id equals
        /// employee_id (ordinal, case-sensitive comparison) wins, then the parent organizations are
        /// tried in list order. Neither type nor month is checked here, so any such filtering has
        /// to be done before the table is passed in.
        /// </summary>
        static public bool GetTime_Overtime_Tmp(DataTable hr_plan_overtime_temp, string employee_id, string list_parent_pr_org_id, DateTime day_work, out decimal time_over)
        {
            try
            {
                string day = day_work.Day.ToString();
                // time_over is set before the scans so the false path returns zero.
                time_over = 0;

                foreach (DataRow u in hr_plan_overtime_temp.Rows)
                {
                    if (u[_FT.FIELD.Employee_id].ToString().Equals(employee_id))
                    {
                        time_over = Convert.ToDecimal(u[_FT.FIELD.Overtime_ + day]);
                        return true;
                    }
                }
                // A null list, or one of length 0 or 1, skips the organization search.
                if (list_parent_pr_org_id != null && list_parent_pr_org_id.Length > 1)
                {
                    string[] parent = list_parent_pr_org_id.Split(_FT.CONFIG.COMMA_AND_SEMI_COLON);
                    DataView dv = new DataView(hr_plan_overtime_temp);
                    // As in GetTime_Overtime, the last split element is skipped. The filter names
                    // a Pr_organization_id column, so the table needs that column or setting
                    // RowFilter throws.
                    for (int i = 0; i < parent.Length - 1; i++)
                    {
                        dv.RowFilter = _FT.SORT.Pr_organization_id + _FT.CHARS.EQUAL + _FT.CHARS.QUOTE + parent[i] + _FT.CHARS.QUOTE;
                        if (dv != null && dv.Count > 0)
                        {
                            // dv[0] is the first row that passes the current filter, in the view's
                            // order.
                            time_over = Convert.ToDecimal(dv[0][_FT.FIELD.Overtime_ + day]);
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
        }
    }
}
