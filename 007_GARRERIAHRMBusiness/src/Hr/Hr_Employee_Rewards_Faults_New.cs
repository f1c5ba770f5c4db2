/*
 * Loads, edits and saves an employee's reward and fault records from the
 * hr_employee_rewards_faults_new table through the ObjectBase data-object framework. Each
 * constructor stores the employee selector and an optional filter, then calls LoadData. LoadData
 * picks one of three queries from employee_id and the DayStart–DayEnd range, fills the shared
 * DataSet, and calls LoadOtherDm to add contract, employee and position lookup tables. LoadFields
 * then registers the column descriptions the base class works with. On save, UpdateData logs each
 * pending add, edit or delete before handing the rows to the base update. A static helper
 * separately reads the newest record of one type for one employee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Rewards_Faults_New : ObjectBase
    {
        private GARRERIAMain mGARRERIAMain;
        /// <summary>
        /// Selects what LoadData reads: "-1" means every employee within the date range, any other
        /// non-empty value means one employee within the range, and the empty string means every
        /// row with no date filter.
        /// </summary>
        private string employee_id = "";
        /// <summary>
        /// Inclusive bounds on range_date. Both start at the moment of construction, so the load a
        /// constructor runs covers almost no span. A caller wanting a real period sets these and
        /// calls LoadData again.
        /// </summary>
        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;
        /// <summary>
        /// SQL fragment, wrapped in parentheses, that is applied only to the lookup tables in
        /// LoadOtherDm and RefreshDm; it never narrows the main table query.
        /// </summary>
        private string filter_condition = "";
        /// <summary>
        /// With isempty true nothing is queried and DataTable is left as the base constructor set
        /// it, but the field list is still built.
        /// </summary>
        public Hr_Employee_Rewards_Faults_New(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_employee_rewards_faults_new")
        {
            mGARRERIAMain = ftsmain;
            if(!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Loads at once for the given employee selector, using the default DayStart and DayEnd.
        /// </summary>
        public Hr_Employee_Rewards_Faults_New(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "hr_employee_rewards_faults_new")
        {
            this.employee_id = employee_id;
            mGARRERIAMain = ftsmain;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Fills into a DataSet supplied by the caller, so any lookup tables already present in it
        /// are not loaded again by LoadOtherDm.
        /// </summary>
        public Hr_Employee_Rewards_Faults_New(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, "hr_employee_rewards_faults_new")
        {
            this.employee_id = employee_id;
            mGARRERIAMain = ftsmain;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// The condition is stored before LoadData because LoadData ends in LoadOtherDm, which
        /// reads it to filter the lookup tables.
        /// </summary>
        public Hr_Employee_Rewards_Faults_New(GARRERIAMain ftsmain, string employee_id, string condition)
            : base(ftsmain, "hr_employee_rewards_faults_new")
        {
            this.employee_id = employee_id;
            mGARRERIAMain = ftsmain;
            this.filter_condition = condition;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Setting this does not reload; the new selector takes effect on the next LoadData or
        /// AddNew.
        /// </summary>
        public string EMPLOYEE_ID
        {
            set { employee_id = value; }
            get { return employee_id; }
        }
        public string Filter_Condition
        {
            set { filter_condition = value; }
            get { return filter_condition; }
        }
        /// <summary>
        /// Rebuilds the column list from scratch on each call, asking FieldManager for the
        /// description of every column with its DbType and flag. The id column alone is registered
        /// with false.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type_rf", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "serules_ref_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "serules_ref_type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_rf", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rules_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rules_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rules_unit", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "filter_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "filter_conditions", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "filter_levels", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rf_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rf_code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rf_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rf_method", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rf_value", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "rf_unit", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "add_type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "source_detail_id ", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reason", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reason_code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "month_affect", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "branch_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "department_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "division_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "team_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "regency_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "staff_type_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "card_type_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "source_detail_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sys_ma_doi_tuong", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_machine", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_lcodeid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_mauthememid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_machine", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_mauthenum", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_lcomid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_lbranchid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_lsubdeptid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_lgroupid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_lstaffid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_mfuncid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_mrwmid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_mfuncidext", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ml_mlangid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_mlockid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "record_state", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "md_mfuncgroupid ", DbType.String, true));
        }
        
        /// <summary>
        /// Chooses which permission function guards this object, depending on whether the newer
        /// security check is switched on.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_REWARDS_FAULTS;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_REWARDS_FAULTS;
            }
        }
        
        /// <summary>
        /// Chooses the query from employee_id, replaces the table's rows with the result, then
        /// makes sure the lookup tables are present.
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            // The three branches match the three meanings of employee_id. With a value such as
            // "E01", only E01's rows whose range_date lies between DayStart and DayEnd come back.
            if (employee_id == "-1")
            {
                sql = Funcs.GetSqlLoadData("*", this.TableName, "(range_date >= @1) AND (range_date <= @2)");
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "1", DbType.DateTime, DayStart);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "2", DbType.DateTime, DayEnd);
            }
            else if (employee_id != string.Empty)
            {
                // The text is built by concatenation, but the employee value is passed as a
                // parameter rather than placed in the SQL; its name comes from BuildParameterName.
                string[] inputs = new string[] { "SELECT * FROM ", TableName, " WHERE employee_id = ", GARRERIAMain.BuildParameterName("employee_id"), " AND (range_date >= @1) AND (range_date <= @2)" };
                sql = string.Concat(inputs);
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "1", DbType.DateTime, DayStart);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "2", DbType.DateTime, DayEnd);
            }
            else
            {
                // An empty employee_id produces no WHERE clause, so every row of the table is read
                // regardless of DayStart and DayEnd.
                sql = Funcs.GetSqlLoadData("*", this.TableName, string.Empty);
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            }
            // Rows from an earlier load are cleared first so the fill does not keep them next to
            // the new result. On the first load DataTable is still null and this step is skipped.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            // Re-read from the DataSet because the fill may have created the table under
            // TableName.
            this.DataTable = this.DataSet.Tables[TableName];
            // Lookups are loaded last. LoadOtherDm skips any that the DataSet already holds, so
            // repeated LoadData calls do not reload them.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // "0=1" is never true, so this fetches the column layout with no rows. It reads from
            // TableNameOrig but stores the result under TableName.
            string sql = Funcs.GetSqlLoadData("*", this.TableNameOrig, "0=1");
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
        }
        
        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when it is missing from the DataSet. Without a
            // filter_condition, the "1=1" filter takes every row.
            if (DataSet.Tables.IndexOf("hr_view_hopdong_nhanvien") < 0)
            {
                if (filter_condition != string.Empty)
                    this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_view_hopdong_nhanvien",
                        string.Concat("(", filter_condition, ")"));
                else
                    this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_view_hopdong_nhanvien", "1=1");
            }

            if (DataSet.Tables.IndexOf("hr_employee") < 0)
            {
                if (filter_condition != string.Empty)
                    this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_employee",
                        string.Concat("(", filter_condition, ")"));
                else
                    this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_employee", "1=1");
            }

            // Positions are limited to the year held in the CURRENT_YEAR system variable, whose
            // string form is placed straight into the filter text.
            if (DataSet.Tables.IndexOf("hr_employee_position") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_employee_position", "*",
                    string.Concat("(year_position = ", mGARRERIAMain.SystemVars.GetSystemVar("CURRENT_YEAR").ToString(), ")"));
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads all three lookup tables whether or not they are already
        /// present, so it picks up a changed filter_condition or new data. The returned tables are
        /// not used.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt1 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_view_hopdong_nhanvien",
                string.Concat("(", filter_condition, ")"));

            DataTable dt2 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_employee",
                string.Concat("(", filter_condition, ")"));

            DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_employee_position", "*",
                string.Concat("(year_position = ", mGARRERIAMain.SystemVars.GetSystemVar("CURRENT_YEAR").ToString(), ")"));
        }
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // In all-employee mode ("-1") there is no single employee to assign, so the new row
            // gets an empty employee_id. Otherwise the row is tied to the loaded employee.
            row["employee_id"] = (employee_id != "-1") ? employee_id : string.Empty;
            // EndEdit commits the assigned value so the row leaves edit mode before it is
            // returned.
            row.EndEdit();
            return row;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Server time is read once, so every row stamped in this pass gets the same value,
            // independent of the client clock.
            DateTime serverTime = Functions.GetDateTimeServer(this.GARRERIAMain);
            foreach (DataRow dbRow in DataTable.Rows)
            {
                // Any row with pending changes gets created_by, created_date and created_machine
                // set to the current user, this time and the user's local network value. This
                // includes rows that were only modified.
                if (dbRow.RowState != DataRowState.Unchanged)
                {
                    dbRow["created_by"] = GARRERIAMain.UserInfo.UserID;
                    dbRow["created_date"] = serverTime;
                    dbRow["created_machine"] = GARRERIAMain.UserInfo.Local_network;
                }
            }
        }
        
        public override void UpdateData()
        {
            // Logging runs before the base save because it decides between add, edit and delete
            // from RowState, which must still describe the pending changes.
            LogUpdateData();
            base.UpdateData();
        }
        /// <summary>
        /// Writes one log entry per changed row, naming the table, the row's employee_id and id,
        /// the acting user and the client machine.
        /// </summary>
        private void LogUpdateData()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow dbRow in this.DataTable.Rows)
                {
                    // Rows that pass IsValidRow are logged by their state, and unchanged ones
                    // produce no entry.
                    if (IsValidRow(dbRow))
                    {
                        if (dbRow.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, ActionType.ADD,
                                string.Concat(new string[] { TableName, " - employee_id: ", dbRow["employee_id"].ToString(), ", id: ", dbRow["id"].ToString(), ", added by: ", GARRERIAMain.UserInfo.UserID, ", machine: ", GARRERIAMain.UserInfo.ClientMachineName }),
                                true);
                        }
                        else if (dbRow.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, ActionType.EDIT,
                                string.Concat(new string[] { TableName, " - employee_id: ", dbRow["employee_id"].ToString(), ", id: ", dbRow["id"].ToString(), ", modified by: ", GARRERIAMain.UserInfo.UserID, ", machine: ", GARRERIAMain.UserInfo.ClientMachineName }),
                                true);
                        }
                    }
                    else
                    {
                        // Rows that fail IsValidRow are logged as deletions. Their values are read
                        // from the Original version because a deleted row's current values cannot
                        // be read.
                        Logging.Log(GARRERIAMain, ActionType.DELETE,
                                string.Concat(new string[] { TableName, " - employee_id: ", dbRow["employee_id", DataRowVersion.Original].ToString(), ", id: ", dbRow["id", DataRowVersion.Original].ToString(), ", deleted by: ", GARRERIAMain.UserInfo.UserID, ", machine: ", GARRERIAMain.UserInfo.ClientMachineName }),
                                true);
                    }
                }
            }
        }
        public static string Get_Rewards_Faults_Max(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee, string type_rf)
        {
            // Descending date_rf order puts the newest record first, and only that first row is
            // used.
            string[] inputs = new string[] { " SELECT date_rf, rules_name FROM hr_employee_rewards_faults_new WHERE (employee_id = ", ftsmain.BuildParameterName("employee_id"), ") AND (type_rf = ", ftsmain.BuildParameterName("type_rf"), ") ORDER BY date_rf DESC" };
            string sql = string.Concat(inputs);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "type_rf", DbType.String, type_rf);
            ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "hr_employee_rewards_faults_new");
            if (dt.Rows.Count > 0)
            { 
              DateTime dttime = Convert.ToDateTime(dt.Rows[0]["date_rf"]);
              // The name is trimmed first. For example, a newest row with rules_name " Late " and
              // a date_rf in year Y gives "Late@mY".
              return string.Concat(dt.Rows[0]["rules_name"].ToString().Trim(), "@m", dttime.Year.ToString());
            }
            return "";
        }

    }
}
