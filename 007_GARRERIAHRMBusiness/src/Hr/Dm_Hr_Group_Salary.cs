/*
 * Reads and describes rows of the Dm_Hr_Group_Salary table, where each row holds salary, insurance
 * and allowance values for one level of a salary group from a given effective date. The
 * constructors decide whether rows are loaded at once. LoadData fetches rows that are not deleted,
 * filtered by an optional condition, and sets a composite primary key. LoadFields registers the
 * typed column metadata the base class works with. Static helpers query rows of one group at one
 * effective date, and the two date methods read Dm_Hr_Group_Salary_Lastest for the employee held
 * in EMPLOYEE_ID, which must be set before they are called.
 */
using System;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Hr_Group_Salary: ObjectBase
	{
		public Dm_Hr_Group_Salary mForm_Config;
		/// <summary>
		/// Filter text for LoadData. When empty, every row not marked deleted is loaded; otherwise
		/// the text is placed as-is into the WHERE clause ahead of the is_deleted test.
		/// </summary>
		string m_Condition = string.Empty;
		/// <summary>
		/// Loads the rows first and registers the field metadata afterwards.
		/// </summary>
		public Dm_Hr_Group_Salary (GARRERIAMain ftsmain) :
			base (ftsmain, "Dm_Hr_Group_Salary")
		{
			LoadData ();
			LoadFields ();
		}

		/// <summary>
		/// With isempty true no rows are fetched, but the field metadata is still registered so the
		/// object can be used for entry.
		/// </summary>
		public Dm_Hr_Group_Salary (GARRERIAMain ftsmain, bool isempty) :
			base(ftsmain, "Dm_Hr_Group_Salary")
		{
			if(!isempty)
				LoadData ();
			LoadFields ();
		}

        /// <summary>
        /// Works on the DataSet it is given; this constructor fetches no rows itself and only
        /// registers the fields.
        /// </summary>
        public Dm_Hr_Group_Salary(GARRERIAMain ftsmain, DataSet ds) :
            base(ftsmain, ds, "Dm_Hr_Group_Salary")
		{
			LoadFields ();
		}

		public Dm_Hr_Group_Salary (GARRERIAMain ftsmain, DataSet ds, String condition) :
			base (ftsmain, ds, "Dm_Hr_Group_Salary","Dm_Hr_Group_Salary")
		{
			// The condition must be stored before LoadData runs, because LoadData reads
			// m_Condition to choose its query.
			m_Condition = condition;
			LoadFields ();
			 LoadData ();
		}
        /// <summary>
        /// Set to the client's date when the object is built. GetDateTimeNextRecord falls back to
        /// it when the employee has no latest record.
        /// </summary>
        public DateTime dtserver = DateTime.Today;
        public DateTime DateNextRecord
        {
            get
            {
                return dtNextRecord;
            }
            set
            {
                dtNextRecord = value;
            }
        }
        /// <summary>
        /// Public field behind DateNextRecord, so callers can write it either directly or through
        /// the property.
        /// </summary>
        public DateTime dtNextRecord = DateTime.Today ;
        public DateTime dtLastRecord = DateTime.Today;
        public DateTime DateLastRecord
        {
            get
            {
                return dtLastRecord;
            }
            set
            {
                dtLastRecord = value;
            }
        }
        /// <summary>
        /// Employee key bound as the Employee_ID parameter by GetDateTimeLastRecord and
        /// GetDateTimeNextRecord; empty until a caller sets it.
        /// </summary>
        private string m_Employee_Id = string.Empty;
        public string EMPLOYEE_ID
        {
            set
            {
                m_Employee_Id = value;
            }
            get
            {
                return m_Employee_Id;
            }
        }
        /// <summary>
        /// Both branches sort by Group_Salary_Id and then Effect_Date, so the rows of one group
        /// stay together in date order.
        /// </summary>
        public override void LoadData()
        {
            if (StringUtils.IsNullOrEmpty(this.m_Condition))
            {
                String SQL = "SELECT * FROM Dm_Hr_Group_Salary Where is_deleted = 0 order by Group_Salary_Id, Effect_Date";
                DbCommand Com = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                // Existing rows are cleared first so that a reload replaces the earlier contents
                // instead of adding to them.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(Com, DataSet, TableName);
                // Re-read from the DataSet because the first load may create the table rather than
                // fill an existing one.
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // With m_Condition set to "Branch_Id = 'B1'", the query becomes "... Where
                // Branch_Id = 'B1' And is_deleted = 0 order by ...", so the condition has to be a
                // complete boolean expression.
                string str_sql = string.Format(@"SELECT * FROM Dm_Hr_Group_Salary Where  {0} And is_deleted = 0 order by Group_Salary_Id, Effect_Date", m_Condition);
                DbCommand Com = GARRERIAMain.DbMain.GetSqlStringCommand(str_sql);
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(Com, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            // The key joins stt, Group_Salary_Id and Level_Salary and is set again after every
            // load. Setting it throws if two loaded rows share all three values, and a Rows.Find
            // needs all three.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["stt"], DataTable.Columns["Group_Salary_Id"], DataTable.Columns["Level_Salary"] };
        }
        /// <summary>
        /// Runs the same query as an unconditioned LoadData but neither clears the table nor sets a
        /// primary key, and then makes sure the lookup table is present.
        /// </summary>
        public override void LoadEmptyData()
		{
			String Sql = "SELECT * from Dm_Hr_Group_Salary Where is_deleted = 0 order by Group_Salary_Id, Effect_Date";
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(Sql), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();

		}

        /// <summary>
        /// Builds a new list on every call, so a repeated call replaces the metadata rather than
        /// duplicating it. Each entry pairs a column with the DbType used for it.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Garreria_Guid", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Stt", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Effect_Date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Effect_Decide", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Salary_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Level_Salary", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Salary", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Month", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_Date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_By", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_By", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Actual_Salary", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Show_Salary", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bhxh_Rate", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bhxh_Company", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bhyt_Rate", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bhyt_Company", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bhtn_Rate", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bhtn_Company", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bhtn_Staff", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONTH_AMT", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bonus", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAVEL_ALLOWANCE", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAVEL_ALLOWANCE_RATE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUNCH_ALLOWANCE", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUNCH_ALLOWANCE_RATE", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CARD_ALLOWANCE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CARD_ALLOWANCE_RATE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Account_No", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bhxh_Staff", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bhyt_Staff", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Coefficient", DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Insurance_To_Salary", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Busines_Trip_Allowance", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Busines_Trip_Allowance_Rate", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Branch_Id", DbType.String));

             // Space-separated column names that the base class is given as excluded fields.
             ExcludedFieldList = "ISCompanyIn Is_Deleted";
             
        }

		public override void CheckBusinessRules ()
		{
			base.CheckBusinessRules();
		}

		/// <summary>
		/// Only one permission identifier is assigned, chosen by IsCheckSecurityNew; the other
		/// field is left unchanged.
		/// </summary>
		public override void SetRole ()
		{
			if (GARRERIAMain.IsCheckSecurityNew){
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_HR_GROUP_SALARY;
			}else{
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_HR_GROUP_SALARY;
			}
		}

        /// <summary>
        /// Loads the localized Dm_Group_Salary lookup, keyed on Stt, Group_Salary_Id and
        /// Level_Salary, only when the DataSet lacks it, so repeated calls do not query again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("EMPLOYEE_TRANFER_SALARY_NEW_GROUP_SALARY_TEMPATE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "EMPLOYEE_TRANFER_SALARY_NEW_GROUP_SALARY_TEMPATE", "Dm_Group_Salary", "Stt,Group_Salary_Id,Level_Salary");
            }
         }

        /// <summary>
        /// Unlike LoadOtherDm, this loads the lookup table on every call, picking up changes made
        /// since the first load.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "EMPLOYEE_TRANFER_SALARY_NEW_GROUP_SALARY_TEMPATE", "Dm_Group_Salary", "Stt,Group_Salary_Id,Level_Salary");
        }

        /// <summary>
        /// Returns the Effect_Date of the first row found for EMPLOYEE_ID. When there is none, it
        /// asks Functions.GetDateTimeServer for the server's date instead of using dtserver.
        /// </summary>
        public DateTime GetDateTimeLastRecord()
        {
            string strSQL = string.Format(@"SELECT * FROM Dm_Hr_Group_Salary_Lastest where Is_Deleted = 0 and Employee_ID = {0}", GARRERIAMain.BuildParameterName("Employee_ID"));
            DbCommand cmd_group = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd_group, "Employee_ID", DbType.String, this.EMPLOYEE_ID);
            DataTable dt_group_salary_lastest = GARRERIAMain.DbMain.LoadDataTable(cmd_group, "EMPLOYEE_TRANFER_ROOM");
            if (dt_group_salary_lastest.Rows.Count > 0)
            {
                // A null Effect_Date in that row would make Convert.ToDateTime throw instead of
                // falling through to the default.
                return Convert.ToDateTime(dt_group_salary_lastest.Rows[0]["Effect_Date"]);
            }
            return Functions.GetDateTimeServer(GARRERIAMain);
        }
        /// <summary>
        /// Lấy ngày hết hiệu lực gần nhất
        /// </summary>
        /// <returns></returns>
        public DateTime GetDateTimeNextRecord()
        {
            string strSQL = string.Format(@"SELECT * FROM Dm_Hr_Group_Salary_Lastest where Is_Deleted = 0 and Employee_ID = {0}", GARRERIAMain.BuildParameterName("Employee_ID"));
            DbCommand cmd_group = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd_group, "Employee_ID", DbType.String, this.EMPLOYEE_ID);
            DataTable dt_group_salary_lastest = GARRERIAMain.DbMain.LoadDataTable(cmd_group, "EMPLOYEE_TRANFER_ROOM");
            if (dt_group_salary_lastest.Rows.Count > 0)
            {
                // The day before the latest effective date is returned, so an Effect_Date on the
                // first of a month yields the last day of the previous month.
                DateTime dt = Convert.ToDateTime(dt_group_salary_lastest.Rows[0]["Effect_Date"]);
                return dt.AddDays(-1);
            }
            // The fallback here is the client-side dtserver, not the server date that
            // GetDateTimeLastRecord uses.
            return dtserver;
        }
        /// <summary>
        /// Lấy danh sách bậc lương
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="group_salary_id"></param>
        /// <param name="start_date"></param>
        /// <returns></returns>
        public static string GetList_Salary_Point(GARRERIAMain ftsmain, string group_salary_id,DateTime start_date)
        {
            // Starts empty so that a group with no rows on that date returns an empty string.
            string colum_list_Point = string.Empty;
            string strSQL = string.Format(@"select * from Dm_Hr_Group_Salary where Group_Salary_Id = {0} and Effect_Date = {1}  and Is_Deleted= 0 ",
                ftsmain.BuildParameterName("Group_Salary_Id"),
                ftsmain.BuildParameterName("Effect_Date"));
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, "Group_Salary_Id", DbType.String, group_salary_id);
            ftsmain.DbMain.AddInParameter(cmd, "Effect_Date", DbType.DateTime, start_date);
            DataTable dt_day = ftsmain.DbMain.LoadDataTable(cmd, "Dm_Hr_Group_Salary");

            // Each value gets a leading comma, so levels "1", "2" and "3" build ",1,2,3".
            foreach (DataRow row_data in dt_day.Rows)
                colum_list_Point = colum_list_Point + "," + row_data["Level_Salary"].ToString();

            if (colum_list_Point.Length > 1)
            {
                // Drops the leading comma, turning ",1,2,3" into "1,2,3".
                colum_list_Point = colum_list_Point.Substring(1, colum_list_Point.Length - 1);
            }
            return colum_list_Point;
        }
        /// <summary>
        /// Load bảng Dm_Hr_Group_Salary
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="dataSet"></param>
        /// <param name="groupSalaryId"></param>
        /// <param name="effectiveDate"></param>
        public static void LoadDmHrGroupSalaryView(
            GARRERIAMain garreriaMain, DataSet dataSet, string groupSalaryId, DateTime effectiveDate)
        {
            // The caller's table is emptied first so that rows of an earlier group or date do not
            // remain once the new ones are loaded.
            if (dataSet.Tables["Dm_Hr_Group_Salary"] != null)
            {
                dataSet.Tables["Dm_Hr_Group_Salary"].Clear();
            }

            // Effect_Date must match exactly, so only rows whose stored date equals effectiveDate
            // are returned.
            string strSql = string.Format(@"select * from Dm_Hr_Group_Salary where Group_Salary_Id = {0} and Effect_Date = {1}  and Is_Deleted= 0 ", "@GROUP_SALARY_ID", "@EFFECT_DATE");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "Group_Salary_Id", DbType.String, groupSalaryId);
            garreriaMain.DbMain.AddInParameter(cmd, "Effect_Date", DbType.DateTime, effectiveDate);
            garreriaMain.DbMain.LoadDataSet(cmd, dataSet, "Dm_Hr_Group_Salary");
            // This key has two columns, Group_Salary_Id and Level_Salary, unlike the three used by
            // LoadData. It throws if one group has the same level twice on that date, and it lets
            // callers look up a row with Rows.Find by group and level.
            dataSet.Tables["Dm_Hr_Group_Salary"].PrimaryKey = new DataColumn[] {
                    dataSet.Tables["Dm_Hr_Group_Salary"].Columns["Group_Salary_Id"],
                    dataSet.Tables["Dm_Hr_Group_Salary"].Columns["Level_Salary"]
                };
        }
        /// <summary>
        /// Lấy dòng dữ liệu bậc lương 
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="group_salary_id"></param>
        /// <param name="start_date"></param>
        /// <param name="level_salary_old"></param>
        /// <returns></returns>
        public static DataRow Get_Salary_Point(GARRERIAMain ftsmain, string group_salary_id, DateTime start_date, String level_salary_old)
        {
            // Table and column names are formatted into the text as literals, while the three
            // compared values are passed as parameters.
            string strSQL = string.Format(@"select {0}.* from {0} where {1} = {2} and {3} = {4} and {5} = {6}  and Is_Deleted= 0 ",
                "Dm_Hr_Group_salary",
                "Effect_Date",
                ftsmain.BuildParameterName("Effect_Date"),
                "Level_Salary",
                ftsmain.BuildParameterName("Level_Salary"),
                "Group_Salary_Id",
                ftsmain.BuildParameterName("Group_Salary_Id"));
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);

            ftsmain.DbMain.AddInParameter(cmd, "Group_Salary_Id", DbType.String, group_salary_id);
            ftsmain.DbMain.AddInParameter(cmd, "Effect_Date", DbType.DateTime, start_date);
            ftsmain.DbMain.AddInParameter(cmd, "Level_Salary", DbType.String, level_salary_old);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "Dm_Hr_Group_Salary");
            // Returns the first matching row, or null when the group has no row for that level on
            // that date, so callers must test for null.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }

    }
}
