/*
 * Loads each employee's current position row for HR editing, and when a row's start date has been
 * edited, saves it as a new position record. The constructor loads the rows unless asked for an
 * empty object, then builds the field list and reads the root organization id. LoadData fills
 * DataTable, keyed by employee id, and LoadOtherDm or RefreshDm put lookup tables into the same
 * DataSet. Check_Change and CheckEditValue compare each row's Original and Current values, and
 * Check_Change sets the ROW_EDIT flag. InsertUpdateData reads that flag, copies the flagged rows
 * into a separate Hr_Employee_Position object and saves them through it.
 */
using System;
using System.Data;
 using GARRERIA.Base.Business;
 using GARRERIA.Base.Systems;
 using GARRERIA.Base.Security;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Position_Edit : GARRERIA.Base.Classes.ObjectBase
    {

        /// <summary>
        /// Plain backing fields for the public properties below; nothing in this class reads them.
        /// </summary>
        private string _Employee_ID, _Organiztion_ID;
        private decimal _Salary_Point_CD, _Salary_Point_BH;

        /// <summary>
        /// Server date set by each LoadData call; it stays at its default until data has been
        /// loaded.
        /// </summary>
        public DateTime dtserver;
        public string EMPLOYEE_ID
        {
            get { return _Employee_ID; }
            set { _Employee_ID = value; }
        }
        public string Organiztion_ID
        {
            get { return _Organiztion_ID; }
            set { _Organiztion_ID = value; }
        }
        public decimal Salary_Point_CD
        {
            get { return _Salary_Point_CD; }
            set { _Salary_Point_CD = value; }
        }
        public decimal Salary_Point_BH
        {
            get { return _Salary_Point_BH; }
            set { _Salary_Point_BH = value; }
        }

        /// <summary>
        /// Only a cache of the last read: every get reads Start_Date from the first row again, so
        /// the getter throws when DataTable has no rows.
        /// </summary>
        private DateTime _Day_Start;
        public DateTime Day_Start
        {
            get
            {  _Day_Start = Convert.ToDateTime(DataTable.Rows[0]["Start_Date"]); return _Day_Start; }
        }

        
        public bool check_businessRule = false;

        /// <summary>
        /// Set from GetOrganizationFilter on each LoadData call.
        /// </summary>
        public string view_organization_id;
        /// <summary>
        /// Filled once in the constructor from Dm_HR_Organization.GetIdOrganization_Boot.
        /// </summary>
        public string pr_organization_id_parent_root;

        private string _type_menu;
        public string Type_menu
        {
            get { return _type_menu; }
            set { _type_menu = value; }
        }

        /// <summary>
        /// When isempty is true no query runs, so DataTable stays as the base class left it until
        /// LoadEmptyData or LoadData is called.
        /// </summary>
        public Hr_Employee_Position_Edit(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIATableCollection.HR_EMPLOYEE_POSITION)
        {
            if (!isempty)
            {
                LoadData();

            }
            // Runs after any load; it needs only TableName, which the base constructor sets.
            LoadFields();
            pr_organization_id_parent_root = Dm_HR_Organization.GetIdOrganization_Boot(ftsmain);
        }

        /// <summary>
        /// Rebuilds FieldCollection on each call, so fields are never added twice; only the first
        /// field passes true as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_PR_EMPLOYEE_EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_START_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_END_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_ORG_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_PR_ORGANIZATION_SALARY_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_DAY_CD, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_DAY_BH, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_PR_CONTRACT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_CATALOG_TYPE_DECLARE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_NOTE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_SERIES, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_PR_TITLE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_LINK_EDIT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_CREATED_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_CREATED_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_MODIFIED_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_MODIFIED_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_PR_CONTRACT_APPENDIX_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_PR_CONTRACT_ID_NEW, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_PR_CONTRACT_APPENDIX_ID_NEW, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_VIEW_ORGANIZATION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_SALARY_POINT_BASIC, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_SALARY_POINT_EXTRA, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_SALARY_POINT_RANGE, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_SALARY_POINT_QUALIFICATION, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Position_Data.C_SALARY_POINT_AN, DbType.Decimal, false));

            // The modified-date column is put in ExcludedFieldList.
            ExcludedFieldList = Hr_Employee_Position_Data.C_MODIFIED_DATE;
        }

        /// <summary>
        /// Which permission property is set depends on IsCheckSecurityNew: the newer CRUD function
        /// id or the older function id.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_POSITION;
            }
            else this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION;
        }

        /// <summary>
        /// Adds only the lookup tables the DataSet does not yet hold, so calling it again costs no
        /// reload; RefreshDm is the one that reloads.
        /// </summary>
        public override void LoadOtherDm()
        {
            // The organization table is a Copy of the table cached on GARRERIAMain, so changes to
            // this DataSet do not reach the shared copy.
            if (DataSet.Tables.IndexOf(GARRERIATableCollection.PR_ORGANIZATION) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            if (DataSet.Tables.IndexOf(GARRERIATableCollection.POSITION) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.POSITION, "A", Dm_Posotion.C_VIEW);
            if (DataSet.Tables.IndexOf(GARRERIATableCollection.PR_KIND_LABOR_LEVEL) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_KIND_LABOR_LEVEL, "A", Dm_Kind_Labor_Level.C_VIEW);
            if (DataSet.Tables.IndexOf(GARRERIATableCollection.PR_POSITION_JOB_DES) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_POSITION_JOB_DES, "A", Dm_Hr_Employee_Position_Job_Des.C_VIEW);
            if (DataSet.Tables.IndexOf(GARRERIATableCollection.PR_POSITION_TITLE_VALUE) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_POSITION_TITLE_VALUE, "A", Dm_Hr_Posotion_Title.C_VIEW);
            if (DataSet.Tables.IndexOf(GARRERIATableCollection.PR_WORKING_FORM) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_WORKING_FORM, "A", Dm_Hr_Working_Form.C_VIEW);
            if (DataSet.Tables.IndexOf(GARRERIATableCollection.PR_EMPLOYEE_BASIC_VIEW) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_EMPLOYEE_BASIC_VIEW, "A", Dm_Hr_Employee_Basic.LIST_DESTINATION_DECISION);
            if (DataSet.Tables.IndexOf(GARRERIATableCollection.PR_CONTRACT_TYPE_VIEW) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_CONTRACT_TYPE_VIEW, "A", Dm_Hr_Contract_Type.C_VIEW_TYPE_CONTRACT);

        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads every localized lookup on each call; the organization
        /// table is added only if no table of that name is present.
        /// </summary>
        public override void RefreshDm()
        {
            var org = GetOrganizationFilter();
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            var posotion = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.POSITION, "A", Dm_Posotion.C_VIEW);
            var kind_labor_level = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_KIND_LABOR_LEVEL, "A", Dm_Kind_Labor_Level.C_VIEW);
            var tblHr_Employee_Position_Job_Des = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_POSITION_JOB_DES, "A", Dm_Hr_Employee_Position_Job_Des.C_VIEW);
            var tblHr_Posotion_Title = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_POSITION_TITLE_VALUE, "A", Dm_Hr_Posotion_Title.C_VIEW);
            var tblHrlabor_structure = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_WORKING_FORM, "A", Dm_Hr_Working_Form.C_VIEW);
            var tbl_employee_basic = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_EMPLOYEE_BASIC_VIEW, "A", Dm_Hr_Employee_Basic.LIST_DESTINATION_DECISION);
            var tbl_contract_type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIATableCollection.PR_CONTRACT_TYPE_VIEW, "A", Dm_Hr_Contract_Type.C_VIEW_TYPE_CONTRACT);
        }

        /// <summary>
        /// Gives DataTable the table's columns and no rows, then loads the lookups, so new rows can
        /// be added without reading any data.
        /// </summary>
        public override void LoadEmptyData()
        {
            // The condition 1=2 never matches, so the query returns the schema and no rows.
            string sqlCommand =
              "SELECT * FROM " + TableName + " WHERE 1=2";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
            

        }

        /// <summary>
        /// Reads employee position rows into DataTable; it does not load the lookup tables.
        /// </summary>
        public override void LoadData()
        {

            dtserver = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
            view_organization_id = GetOrganizationFilter();
            
            string sqlCommand = string.Empty;
            DbCommand dbCommand = null;
            // The SQL text from SELDataData.sql ends with a parameter placeholder named after
            // C_DATA_A; AddInParameter below must use the same name.
            sqlCommand = HRMCommand.GetCommand("SELDataData.sql") + GARRERIAMain.BuildParameterName(Hr_Employee_Position_Data.C_DATA_A) + "";


            // Users with an organization list get an extra filter on VIEW_ORGANIZATION_ID; this
            // value is written into the SQL text through PopulateString, not bound as a parameter.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
            {
                sqlCommand += " AND " + Hr_Employee_Position_Data.C_VIEW_ORGANIZATION_ID + "  = " + GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID);

            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Binds the default employee status to the placeholder added above.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Position_Data.C_DATA_A, DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));


            // Clearing first keeps rows from an earlier load out of the new result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            // Keys the table by employee id, so one row per employee is expected; setting the key
            // throws if the result repeats an id.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[Hr_Employee_Position_Data.C_EMPLOYEE_ID] };
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// This object's table is saved through InsertUpdateData, which writes through a separate
        /// Hr_Employee_Position; both UpdateData overloads leave it as is.
        /// </summary>
        public override void UpdateData()
        {

        }

        public override void UpdateData(DbTransaction tran)
        {

        }

        public override DataRow AddNew()
        {
            return null;
        }

        /// <summary>
        /// Returns the employee ids whose new position rows were queued and saved, as a comma list
        /// of single-quoted ids, or an empty string when none were queued or a GARRERIAException
        /// was handled.
        /// </summary>
        public string InsertUpdateData()
        {
            try
            {
                string log_comment = string.Empty;
                // Skips all work, and returns an empty string, when no rows are loaded.
                if (DataTable.Rows.Count > 0)
                {
                    // A separate position object collects the new rows so they can be saved in one
                    // UpdateData call.
                    Hr_Employee_Position change_position = new Hr_Employee_Position(base.GARRERIAMain, GARRERIATableCollection.HR_EMPLOYEE_POSITION, true, true);

                    // Starts at 1 and goes up once per queued row, so a value above 1 means at
                    // least one row was added.
                    int count_position = 1;
                    // Works on a filtered copy made with ToTable, so only rows whose ROW_EDIT is 1
                    // (as set by Check_Change) are visited and DataTable itself is not changed
                    // here.
                    DataTable tbl_row_edit = new DataView(DataTable) { RowFilter = Hr_Employee_Data.C_ROW_EDIT + " = " + "1" }.ToTable();
                    foreach (DataRow row in tbl_row_edit.Rows)
                    {
                        // Rows in the Unchanged state are skipped.
                        if (row.RowState != DataRowState.Unchanged)
                        {

                            //kiểm tra sự thay đổi của position

                            if (row[Hr_Employee_Position_Data.C_ROW_EDIT] != null)
                            {
                                // ROW_EDIT is read as a boolean, so the 1 written by Check_Change
                                // counts as true.
                                if (Convert.ToBoolean(row[Hr_Employee_Position_Data.C_ROW_EDIT]))
                                {
                                    if (row[Hr_Employee_Position_Data.C_START_DATE] != null)
                                    {
                                        if (row[Hr_Employee_Position_Data.C_START_DATE].ToString().Length > 0)
                                        {
                                            {
                                                var start_date = Convert.ToDateTime(row[Hr_Employee_Position_Data.C_START_DATE]);
                                                start_date = start_date.Date;
                                                var date = Convert.ToDateTime(row["Start_Date"]);
                                                // A new position is queued only when the date part
                                                // of C_START_DATE differs from the date part of the
                                                // Start_Date column; a change only in the time of
                                                // day is ignored.
                                                if (start_date.CompareTo(date.Date) != 0)
                                                {
                                                    // The lookup key is employee id, start date and
                                                    // C_FALSE, in that order, so the target table's
                                                    // primary key must be those three columns or Find
                                                    // throws.
                                                    DataRowCollection rows = change_position.DataTable.Rows;
                                                    object[] obj = new object[3];
                                                    obj[0] = row[Hr_Employee_Position_Data.C_EMPLOYEE_ID];
                                                    var val = Convert.ToDateTime(row[Hr_Employee_Position_Data.C_START_DATE]);
                                                    obj[1] = val.Date;
                                                    obj[2] = Hr_Employee_Position_Data.C_FALSE;
                                                    // A key already in the target table is not added
                                                    // again, so editing the same row twice queues one
                                                    // new record.
                                                    if (rows.Find(obj) == null)
                                                    {
                                                        // Counted here, before the row is filled, since the
                                                        // test at the end of the loop only asks whether
                                                        // anything was queued.
                                                        count_position += 1;
                                                        DataRow r = change_position.AddNew();
                                                        var val1 = Convert.ToDateTime(row[Hr_Employee_Position_Data.C_START_DATE]);
                                                        r["Start_Date"] = val1.Date;
                                                        r[Hr_Employee_Position_Data.C_EMPLOYEE_ID] = row[Hr_Employee_Position_Data.C_EMPLOYEE_ID];
                                                        // Copies every other column the target table also
                                                        // has; employee id and Start_Date were set above and
                                                        // are not overwritten.
                                                        foreach (DataColumn col in row.Table.Columns)
                                                        {
                                                            if (col.ColumnName != Hr_Employee_Position_Data.C_PR_EMPLOYEE_EMPLOYEE_ID)
                                                            {
                                                                if (col.ColumnName != Hr_Employee_Position_Data.C_EMPLOYEE_ID)
                                                                {
                                                                    if (col.ColumnName != "Start_Date")
                                                                    {
                                                                        if (r.Table.Columns.Contains(col.ColumnName))
                                                                        {
                                                                            if (row[col] != null)
                                                                            {
                                                                                r[col.ColumnName] = row[col.ColumnName];
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // Ends the edit on the new row before it is saved.
                                                        r.EndEdit();
                                                        // Collects quoted ids with single quotes doubled for
                                                        // the IN list below; for the ids A01 and O'Neil the
                                                        // text becomes 'A01','O''Neil'.
                                                        if (string.IsNullOrEmpty(log_comment))
                                                        {
                                                            log_comment = "'" + row[Hr_Employee_Position_Data.C_EMPLOYEE_ID].ToString().Replace("'", "''") + "'";
                                                        }
                                                        else
                                                        {
                                                            log_comment = log_comment + ",'" + row[Hr_Employee_Position_Data.C_EMPLOYEE_ID].ToString().Replace("'", "''") + "'";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }

                    // Saves only when at least one row was queued; if none were, the target object
                    // is never updated.
                    if (count_position > 1)
                    {
                        var pr_employee_id = change_position.EMPLOYEE_ID;
                        // EMPLOYEE_ID is briefly replaced with an SQL fragment that limits
                        // UpdateData to the collected employees.
                        change_position.EMPLOYEE_ID = " AND PR_EMPLOYEE_EMPLOYEE_ID IN (" + log_comment + ")";

                        change_position.UpdateData();
                        // Puts the previous EMPLOYEE_ID back, so later use of change_position does
                        // not keep the fragment.
                        change_position.EMPLOYEE_ID = pr_employee_id;
                    }
                }
                // The caller gets the same quoted id list that limited the save.
                return log_comment;
            }
            catch (GARRERIAException Err)
            {
                // Handles only GARRERIAException; any other exception reaches the caller.
                GARRERIAMain.ExceptionManager.ProcessException(Err);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns 2 when the row is deleted, lacks the column, or the column's Original and
        /// Current text match; 3 when the new value is empty and one of the type_name tests below
        /// holds; 1 for any other change. A row without an Original version, such as a newly added
        /// one, makes the read throw.
        /// </summary>
        public int CheckEditValue(DataRow row, string col, string type_name)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                if (row.Table.Columns.Contains(col))
                {
                    // Values are compared as text, so null and an empty string count as equal.
                    if (row[col, DataRowVersion.Original].ToString() != row[col].ToString())
                    {
                        // The 3 result is possible only when the current value is empty.
                        if (row[col, DataRowVersion.Current].ToString() == string.Empty)
                        {
                            if ((type_name == Resources.ResourceLanguageManager.GetString(Languages.END_POSITION) && row[col, DataRowVersion.Current].ToString() == "") 
                                || (type_name == Resources.ResourceLanguageManager.GetString(Languages.UPDATE_CODE_HR) && row[col, DataRowVersion.Current].ToString() == ObjectBase.C_DEFAULT_KEY))
                            {
                                return 3;
                            }
                        }
                        // Any other change, including clearing the value when type_name matches
                        // neither resource string, gives 1.
                        return 1;
                    }
                }
            }
            return 2;
        }

        /// <summary>
        /// Sets ROW_EDIT to 1 and returns true if any other column's text differs between the
        /// Original and Current versions; otherwise sets it to 0 and returns false. Either way the
        /// row is ended with EndEdit.
        /// </summary>
        public bool Check_Change(DataRow row)
        {
            try
            {
                foreach (DataColumn col in row.Table.Columns)
                {
                    // ROW_EDIT is skipped because this method writes it; without the skip, a flag
                    // set earlier would count as a change of its own.
                    if (col.ColumnName != Hr_Employee_Position_Data.C_ROW_EDIT)
                    {
                        if (row.Table.Columns.Contains(col.ColumnName))
                        {
                            // Stops at the first column that differs; columns after it are not
                            // checked.
                            if (row[col, DataRowVersion.Original].ToString() != row[col].ToString())
                            {
                                row[Hr_Employee_Position_Data.C_ROW_EDIT] = 1;
                                row.EndEdit();
                                return true;
                            }
                        }
                    }
                }
                // Clearing the flag keeps InsertUpdateData from picking up a row whose values were
                // changed back to their originals.
                row[Hr_Employee_Position_Data.C_ROW_EDIT] = 0;
                row.EndEdit();
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        /// <summary>
        /// Fills the position name and the reminder date from the row's selected position; it does
        /// nothing when DataTable has no rows.
        /// </summary>
        public void Position_Or_StartDate_Change(DataRow row)
        {
            // The position is found through the PR_POSOTION table's primary key, so that table
            // must be in the DataSet with a key, or the lookup throws.
            if (DataTable.Rows.Count > 0)
            {
                //Lấy vị trí công việc
                DataRow position_row = DataSet.Tables[GARRERIATableCollection.PR_POSOTION].Rows.Find(row[Hr_Employee_Position_Data.C_PR_POSOTION_POS_ID]);
                // When the position id is not found, the name and reminder date keep their old
                // values.
                if (position_row != null)
                {
                    row[Hr_Employee_Position_Data.C_POSITION_NAME] = position_row[Hr_Employee_Position_Data.C_POSITION_NAME].ToString();

                    //Tính số tháng gần hết hạn
                    int remind_months = Convert.ToInt32(position_row[Hr_Posotion_Data.C_REMIND_BEFORE]);
                    // With REMIND_BEFORE 6, the date becomes the start date plus six months;
                    // AddMonths moves a day past the end of a shorter month back to that month's
                    // last day. A value of zero or less clears the date.
                    if (remind_months > 0)
                    {
                        row[Hr_Employee_Position_Data.C_REALLOCATED_DAY] = Convert.ToDateTime(row[Hr_Employee_Position_Data.C_START_DATE]).AddMonths(remind_months);
                    }
                    else
                    {
                        row[Hr_Employee_Position_Data.C_REALLOCATED_DAY] = DBNull.Value;
                    }
                }
                // Ends the edit even when no position was found.
                row.EndEdit();
            }
        }

        /// <summary>
        /// Finds an organization name by id with a linear scan of the PR_ORGANIZATION table, so
        /// LoadOtherDm or RefreshDm must have added that table first.
        /// </summary>
        public string GetOrganization(string pr_organization_id)
        {
            foreach (DataRow row in DataSet.Tables[GARRERIATableCollection.PR_ORGANIZATION].Rows)
            {
                // Deleted rows are skipped, because reading their values throws.
                if (row.RowState != DataRowState.Deleted)
                {

                    if (row[Hr_Organization_Data.C_ORG_ID].ToString() == pr_organization_id)
                    {
                        return row["ORGANIZATION_NAME"].ToString();
                    }
                }
            }
            // An unknown id, or one found only on deleted rows, gives an empty string instead of
            // an error.
            return string.Empty;
        }
    }
}
