/*
 * Loads employee salary-base rows from pr_employee for one kind of multi-value data, together with
 * the matching dependant and dependant-history records, and keeps the lookup tables the screen
 * needs in the same DataSet. A constructor stores the employee id, optional type and dates, builds
 * the row filter, then calls LoadData and LoadFields, in that order. LoadData builds the SQL from
 * TypeData, the Day_Start/Day_End window, Condittion and an organization filter, fills the main
 * table, then reloads the tax-level list and any missing lookups. Before saving,
 * CheckBusinessRules rejects rows missing an employee id or effective date, and UpdateData stamps
 * creation data on new rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Data object over pr_employee that inherits loading, saving and field handling from
    /// ObjectBase and supplies the query, lookups, defaults and checks specific to the salary-base
    /// view.
    /// </summary>
    public class Pr_Employee_Salary_Base_View_NS : ObjectBase
    {
        /// <summary>
        /// Start of the history window bound to the day_Start parameter in LoadData; no constructor
        /// sets it, so the first load uses today unless a caller sets it and loads again.
        /// </summary>
        private DateTime day_Start=DateTime.Today;
        /// <summary>
        /// End of the history window bound to the day_end parameter; with both dates left at today,
        /// only history rows effective today fall in the window.
        /// </summary>
        private DateTime day_end=DateTime.Today;
        /// <summary>
        /// Effective-date cut-off passed to two of the constructors and kept for callers; LoadData
        /// does not read it.
        /// </summary>
        private DateTime max_Eff_date=DateTime.Today;
        /// <summary>
        /// Employee the object is scoped to; an empty string means no employee filter, and AddNew
        /// uses a non-empty value to stamp new rows.
        /// </summary>
        private string employee_ID=string.Empty;
        /// <summary>
        /// Multi-value type code; it is placed in the dependant join and WHERE clause of LoadData
        /// and in the tax-level query, so it must be set before those run.
        /// </summary>
        private string type_data= string.Empty;
        /// <summary>
        /// When isempty is true the database query is skipped and only the field list is built.
        /// </summary>
        public  Pr_Employee_Salary_Base_View_NS(GARRERIAMain garreriaMain, bool isempty)
            : base(garreriaMain, "pr_employee")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Loads with no employee condition, so the result depends only on the type filter and the
        /// organization filter.
        /// </summary>
        public Pr_Employee_Salary_Base_View_NS(GARRERIAMain garreriaMain)
            : base(garreriaMain, "pr_employee")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// The condition is set before LoadData because LoadData reads Condittion when it builds
        /// the WHERE clause; TypeData stays empty here.
        /// </summary>
        public Pr_Employee_Salary_Base_View_NS(GARRERIAMain garreriaMain, string employee_id)
            : base(garreriaMain, "pr_employee")
        {
            Employee_id = employee_id;
            // An empty id leaves Condittion untouched, so every employee allowed by the
            // organization filter is loaded.
            if (employee_id != string.Empty)
            {
                // Quotes in the id are doubled by EscapeSql, so an id such as O'B becomes 'O''B'
                // inside the literal.
                Condittion = "pr_employee_id='" + EscapeSql(employee_id) + "'";
            }
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Same as the employee constructor but also records Max_Eff_date; TypeData is still empty
        /// when LoadData runs.
        /// </summary>
        public Pr_Employee_Salary_Base_View_NS(GARRERIAMain garreriaMain, DateTime max_Eff_date, string employee_id)
            : base(garreriaMain, "pr_employee")
        { 
            Max_Eff_date = max_Eff_date;
            Employee_id = employee_id;
            if (employee_id != string.Empty)
            {
                Condittion = "pr_employee_id='" + EscapeSql(employee_id) + "'";
            }
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Only constructor that sets TypeData before loading, so only it produces a query and
        /// tax-level list filtered to a specific type.
        /// </summary>
        public Pr_Employee_Salary_Base_View_NS(GARRERIAMain garreriaMain, DateTime max_Eff_date, string employee_id,string type_data)
            : base(garreriaMain, "pr_employee")
        {
            Max_Eff_date = max_Eff_date;
            Employee_id = employee_id;
            // Must precede LoadData, which copies TypeData into the SQL text and into the
            // tax-level query.
            TypeData = type_data;
            if (employee_id != string.Empty)
            {
                Condittion = "pr_employee_id='" + EscapeSql(employee_id) + "'";
            }
            LoadData();
            LoadFields();
        }
        public DateTime Day_Start
        {
            get { return day_Start; }
            set { day_Start = value; }
        }
        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }
        public DateTime Max_Eff_date
        {
            get { return max_Eff_date; }
            set { max_Eff_date = value; }
        }
        public string Employee_id
        {
            get { return employee_ID; }
            set { employee_ID = value; }
        }
        public string TypeData
        {
            get { return type_data; }
            set { type_data = value; }
        }
        /// <summary>
        /// Doubles each single quote so a value can sit inside a SQL string literal; a null input
        /// returns null, which string.Concat and + treat as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Rebuilds the field list from scratch, so calling it again discards any earlier list;
        /// nearly all fields come from this object's table, but modified_info is described from
        /// hrm_modified_info.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_employee_code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "gender", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "effective_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "working_type_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "adm_position_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "headpositionid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "heademployeeid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "adm_orgstructure_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "jobid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_grade_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_grade_level", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_grade_step", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_classification", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "basic_salary", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_scale_group_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_salary_level", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_salary_step", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo("hrm_modified_info", "modified_info", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cost_centre_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "changeapprovedby", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "approvedby", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "operator", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "operatetime", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "max_eff_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "working_type_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "adm_organizationalstructure_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_joining", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_classification_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_allowance_1", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_allowance_2", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_allowance_3", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_allowance_4", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_allowance_5", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_allowance_6", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_grade_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_grade_level_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_grade_step_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_salary_package", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_scale_group_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_salary_level_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pry_salary_step_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "full_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "computername", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "updatedby", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "updatecomputer", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "updatedate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_synthetic", DbType.Boolean, true));
            // head_pos_name is listed as excluded from this object's field handling.
            ExcludedFieldList = "head_pos_name";
        }
        /// <summary>
        /// Builds the SELECT in pieces: pr_employee joined to checked dependant rows (b) and to
        /// history rows (c) whose effective_date lies in the day_Start to day_end window, with the
        /// type test inside that join. Then it appends the employee condition and an organization
        /// filter, repeats the type test in WHERE, orders by code and name, and fills the table
        /// with the two dates bound as parameters.
        /// </summary>
        public override void LoadData()
        {
            string[] sqlParts = new string[7];
            // Only dependant rows with is_check=1 are joined; their uniquecode and journal_memo
            // come back as muiltcode and memo_full_name.
            sqlParts[0] = @"select a.*,b.uniquecode as muiltcode,b.journal_memo as memo_full_name from pr_employee a
	                                left join hrm_dependant_muilti b on a.pr_employee_id=b.pr_employee_id and b.is_check=1
	                                left join hrm_dependant_muilti_history c on a.pr_employee_id=c.pr_employee_id and c.effective_date>=";
            // Parameter names come from BuildParameterName so the placeholder syntax matches the
            // database in use; the values are bound by AddInParameter below.
            sqlParts[1] = GARRERIAMain.BuildParameterName("day_Start");
            sqlParts[2] = " and c.effective_date<=";
            sqlParts[3] = GARRERIAMain.BuildParameterName("day_end");
            sqlParts[4] = " and b.multidata_type='";
            sqlParts[5] = EscapeSql(TypeData);
            // The WHERE clause keeps rows whose joined history row has a null max_eff_date and an
            // operation of 0 or 2.
            sqlParts[6] = "' where c.max_eff_date is null and c.operation in (0,2)";
            string c = string.Concat(sqlParts);
                // Four cases: with or without an employee condition, and with the organization
                // filter from GetOrganizationFilter or the clause IdManager builds for the user's
                // OrganizationID.
                if (Condittion.Length != 0)
                {
                    if (IsOrganizationFilter)
                    {
                        c = c + " and " + Condittion + " and "+GetOrganizationFilter();
                    }
                    else
                    {
                        c = c + " and " + Condittion + " and " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                    }
                }
                else
                {
                    if (IsOrganizationFilter)
                    {
                        c = c + " and "+GetOrganizationFilter();
                    }
                    else
                    {
                        c = c + " and " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                    }
                }
            // Because this test sits in WHERE, employees without a dependant row of the current
            // type are dropped; with an empty TypeData it matches only rows whose type is the
            // empty string.
            c = c + " and b.multidata_type='" + EscapeSql(TypeData) + "'";
            c = c + " order by a.pr_employee_code,a.name";
            // Existing rows are cleared before refilling so repeated loads replace rather than
            // add.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(c);
            GARRERIAMain.DbMain.AddInParameter(cmd, "day_Start",DbType.DateTime, day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, day_end);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // The tax-level list is rebuilt on every load because its query depends on TypeData;
            // LoadOtherDm then finds pr_tax_level present and skips it.
            LoadetiredlevelTable();
            LoadOtherDm();
        }
        /// <summary>
        /// Loads lookups first, then a query whose empid=0 filter yields the column structure for
        /// new entries, and sets a five-column primary key.
        /// </summary>
        public override void LoadEmptyData()
        {
            LoadOtherDm();
            string c = "";
            c = "select *,formattime(mtdate_to_date(applieddate)+applieddate,'{0}') as formatapplieddate,formattime(mtdate_to_date(createdate)+createdate,'{0}') as formatcreatedate from pr_employee where empid=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(c);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The key is pr_employee_id, reference_number, row_number, effective_date and
            // operation; the table therefore rejects two rows that agree on all five.
            DataTable.PrimaryKey=new DataColumn[]{DataTable.Columns["pr_employee_id"]
                                                 ,DataTable.Columns["reference_number"]
                                                 ,DataTable.Columns["row_number"]
                                                 ,DataTable.Columns["effective_date"]
                                                 ,DataTable.Columns["operation"]};
        }
        /// <summary>
        /// Left empty, so this class adds no role-based restrictions of its own.
        /// </summary>
        public override void SetRole()
        {
        }
        /// <summary>
        /// Loads each lookup table only if the DataSet does not already hold it, so repeated calls
        /// do not re-query; RefreshDm is the method that forces a reload.
        /// </summary>
        public override void LoadOtherDm()
        {
            // pr_tax_level goes through LoadetiredlevelTable because its query is built from
            // TypeData rather than a plain dm_multivalue filter.
            if (DataSet.Tables.IndexOf("pr_tax_level") < 0)
            {
                LoadetiredlevelTable();
            }
            if (DataSet.Tables.IndexOf("pr_yesno") < 0)
            {
                // pr_yesno is filtered by code='pr_yesno'; the other dm_multivalue lookups here
                // use 1=1.
                DataTable otherdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_yesno", "dm_multivalue", "code='pr_yesno'");
            }
            if (DataSet.Tables.IndexOf("dm_gender") < 0)
            {
                DataTable otherdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_gender", "dm_multivalue", "1=1");
            }
            if (DataSet.Tables.IndexOf("pr_employee_status") < 0)
            {
                DataTable otherdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_employee_status", "dm_multivalue", "1=1");
            }
            if (DataSet.Tables.IndexOf("dm_multidata_type") < 0)
            {
                DataTable otherdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_multidata_type", "dm_multivalue", "1=1");
            }
            if (DataSet.Tables.IndexOf("dm_family_type") < 0)
            {
                DataTable otherdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_family_type", "dm_multivalue", "1=1");
            }
            if (DataSet.Tables.IndexOf("pr_tax_status") < 0)
            {
                DataTable otherdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_tax_status", "dm_multivalue", "1=1");
            }
            if (DataSet.Tables.IndexOf("adm_orgstructure") < 0)
            {
                DataTable otherdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "adm_orgstructure", "adm_organizationalstructure", "1=1");
            }
        }
        /// <summary>
        /// Loads a single lookup by name on request, without checking whether it is already
        /// present; dm_employee_type and dm_working_type are loaded only through this method, and
        /// unlisted names do nothing.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            if (tablename.Equals("pr_tax_level"))
            {
                LoadetiredlevelTable();
            }
            else if((tablename.Equals("dm_employee_type")))
            {
                DataTable otherdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_employee_type", "dm_multivalue", "1=1");
            }
            else if((tablename.Equals("dm_working_type")))
            {
                DataTable otherdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_working_type", "dm_multivalue", "code='dm_working_type'");
            }
            else if ((tablename.Equals("adm_orgstructure")))
            {
                DataTable otherdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "adm_orgstructure", "adm_organizationalstructure", "1=1");
            }
        }
        /// <summary>
        /// Reloads all seven lookups unconditionally, unlike LoadOtherDm; pr_tax_level is not
        /// refreshed here.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable spr1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_yesno", "dm_multivalue", "code='pr_yesno'");
            DataTable spr2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_gender", "dm_multivalue", "1=1");
            DataTable spr3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_multidata_type", "dm_multivalue", "1=1");
            DataTable spr4 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_employee_status", "dm_multivalue", "1=1");
            DataTable spr5 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_family_type", "dm_multivalue", "1=1");
            DataTable spr6 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_tax_status", "dm_multivalue", "1=1");
            DataTable spr7 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "adm_orgstructure", "adm_organizationalstructure", "1=1");
        }
        /// <summary>
        /// Rebuilds the pr_tax_level lookup for the current TypeData and language and keys it on
        /// pr_tax_level_id.
        /// </summary>
        private void LoadetiredlevelTable()
        {
            // Chooses the display column: name by default, name_en when the application language
            // is English.
            string command = "name";
            if (GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.EN))
            {
                command = "name_en";
            }
            // The old rows are cleared first so a change of TypeData does not leave entries of
            // another type.
            if (DataSet.Tables["pr_tax_level"] != null)
            {
                DataSet.Tables["pr_tax_level"].Clear();
            }
            // With TypeData A the query reads: select id, code, name from pr_tax_level where
            // multidata_type='A' union select -1,'',' ' where 'A'<>'' union select -3,'',' + '
            // where 'A'<>'' order by name. Both extra rows appear only when TypeData is non-empty.
            string[] names = new string[9];
            names[0] = "select pr_tax_level_id,pr_tax_level_code,";
            names[1] = command;
            names[2] = " as name from pr_tax_level where multidata_type='";
            names[3] = EscapeSql(TypeData);
            names[4] = "' union select -1,'',' ' where '";
            names[5] = EscapeSql(TypeData);
            names[6] = "'<>'' union select -3,'',' + ' where '";
            names[7] = EscapeSql(TypeData);
            names[8] = "'<>'' order by name";
            string query = string.Concat(names);
            DataTable taxLevelTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "pr_tax_level", "dm_multivalue", "code='pr_tax_level'", query);
            DataTable table = DataSet.Tables["pr_tax_level"];
            // pr_tax_level_id becomes the key, so the -1 and -3 rows must not clash with real ids
            // in the table.
            table.PrimaryKey = new DataColumn[] { DataSet.Tables["pr_tax_level"].Columns["pr_tax_level_id"] };
        }

        /// <summary>
        ///  khi add
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // Without an employee id the row keeps whatever default base.AddNew gave
            // pr_employee_id, and CheckBusinessRules will reject it if left blank.
            if (Employee_id != string.Empty)
            {
                row["pr_employee_id"] = Employee_id;
                row.EndEdit();
            }
            return row;
        }
        ///<summary>
        /// khi add row
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow newrow= base.AddNew();
            newrow.EndEdit();
            return newrow;
        }

        /// <summary>
        /// Runs the base checks first, then stops at the first live row lacking pr_employee_id or
        /// effective_date and throws with that row's 1-based position.
        /// </summary>
        public override void CheckBusinessRules()
        {

            base.CheckBusinessRules();
            // The counter increases for deleted rows too, so it matches the row's position in
            // DataTable.Rows; a blank effective date in the third row reports 3 even if row two is
            // deleted.
            int rowerror = 1;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Trim means a value of only spaces counts as empty.
                    if (row["pr_employee_id"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "PR_EMPLOYEE_EMPTY", TableName, "pr_employee_id", rowerror);
                    }
                    if (row["effective_date"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "EFFECTIVE_DATE_EMPTY", TableName, "effective_date", rowerror);
                    }
                }
                rowerror = rowerror + 1;
            }

        }
        /// <summary>
        /// Stamps newly added rows before handing all changes to base.UpdateData; modified and
        /// deleted rows pass through untouched.
        /// </summary>
        public override void UpdateData()
        {
            // Server time is used so every row saved in one call shares one timestamp that does
            // not depend on the client clock.
            DateTime now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow itemrow in DataTable.Rows)
            {
                if (itemrow.RowState == DataRowState.Added)
                {
                    itemrow["created_date"] = now;
                    // Identifies the saving session as user id, client IP and machine name joined
                    // by slashes.
                    string l = GARRERIAMain.UserInfo.UserID + "/" + GARRERIAMain.UserInfo.ClientIP + "/" + GARRERIAMain.UserInfo.ClientMachineName;
                    // Text longer than 800 characters is cut to 800.
                    itemrow["changed_info"] = (l.Length > 800) ? l.Substring(1, 800) : l;
                    
                    itemrow.EndEdit();
                }
            }
            base.UpdateData();
        }

        /// <summary>
        /// No extra import handling; the Excel data and template detail go straight to ObjectBase.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            base.ImportData(excelData, dm_template_detail);
        }
    }
}
