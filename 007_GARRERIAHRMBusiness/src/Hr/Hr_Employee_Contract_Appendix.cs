/*
 * Loads, checks and saves the contract appendix rows that belong to one parent key, on top of the
 * ObjectBase data layer. The constructors store that key and then either query the database
 * through LoadData or wrap a DataSet the caller supplies. LoadFields then registers the column
 * metadata. LoadData fills three things in the shared DataSet: the appendix table, the contract
 * row for the same key, and, if they are not already set, the two organization ids taken from the
 * employee's latest title. CheckBusinessRules later uses that contract row, the sorted view and
 * those ids to reject start days that fall after the contract end, and to build any missing
 * appendix title from the employee's code format. Send_Email_ContractAppendix_Notify_Sign works on
 * its own: it mails managers and then marks the mailed rows inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Contract_Appendix : ObjectBase
    {
        #region Private area
        /// <summary>
        /// Sorted default view over the appendix table. Only LoadData and LoadDatabyEmployeeId
        /// assign it, and CheckBusinessRules walks it, so one of those two methods must run before
        /// the rules are checked.
        /// </summary>
        private DataView _mDataView;
        /// <summary>
        /// Parent key used to filter the appendix rows. LoadData also uses it as the contract id,
        /// and AddNew copies it into every new row.
        /// </summary>
        private string _fr_key = string.Empty;
        private string _EMPLOYEE_ID = string.Empty;
        /// <summary>
        /// When true, LoadData selects appendix rows by the Start_day to End_day range instead of
        /// by the parent key.
        /// </summary>
        public bool isLoadPeriodData = false;
        /// <summary>
        /// Lower and upper bounds for the period load. Both default to today, so an unchanged pair
        /// selects a single day.
        /// </summary>
        public DateTime Start_day = DateTime.Today;
        public DateTime End_day = DateTime.Today;
        /// <summary>
        /// If either organization id is empty when LoadData runs, both are overwritten from the
        /// employee's latest title. CheckBusinessRules uses them for the department and business
        /// unit title tokens and for the per-organization index query.
        /// </summary>
        private string _PR_OGRANIZATION_ID = string.Empty;
        private string _OGRANIZATION_ID = string.Empty;
        #endregion

        #region Constructor area
        /// <summary>
        /// With isempty true no query runs and only the field list is built. This leaves the
        /// appendix table, the view and the contract table unset.
        /// </summary>
        public Hr_Employee_Contract_Appendix(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT_APPENDIX)
        {
            // Depend on Param "isempty" value, if it's true - load empty data, else: load set data
            if (isempty == false) LoadData();
            // LoadFields runs in every constructor, after any LoadData call, so the field list
            // exists whether or not data was loaded.
            LoadFields();
        }

        /// <summary>
        /// Always queries the database for the given parent key before the fields are built.
        /// </summary>
        public Hr_Employee_Contract_Appendix(GARRERIAMain ftsmain, string _fr_key) : base(ftsmain, SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT_APPENDIX)
        {
            this._fr_key = _fr_key;
            LoadData();
            LoadFields();
        }
        public Hr_Employee_Contract_Appendix(GARRERIAMain ftsmain, bool isempty, string _fr_key) : base(ftsmain, SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT_APPENDIX)
        {
            this._fr_key = _fr_key;
            // Depend on Param "isempty" value, if it's true - load empty data, else: load set data
            if (isempty == false) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller supplies and runs no query, so this class does not set
        /// _mDataView or the contract table.
        /// </summary>
        public Hr_Employee_Contract_Appendix(GARRERIAMain ftsmain, DataSet ds, string _fr_key) : base(ftsmain, ds, SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT_APPENDIX)
        {
            this._fr_key = _fr_key;
            LoadFields();
        }

        /// <summary>
        /// Same as the previous constructor, but the caller also names the table to use inside the
        /// DataSet.
        /// </summary>
        public Hr_Employee_Contract_Appendix(GARRERIAMain ftsmain, DataSet ds, string tablename, string _fr_key) : base(ftsmain, ds, tablename, SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT_APPENDIX)
        {
            this._fr_key = _fr_key;
            LoadFields();
        }
        #endregion

        #region Public area

        /// <summary>
        /// Employee id read only by LoadDatabyEmployeeId.
        /// </summary>
        public string EMPLOYEE_ID
        {
            get
            {
                return _EMPLOYEE_ID;
            }
            set
            {
                _EMPLOYEE_ID = value;
            }
        }
        /// <summary>
        /// Changing the key after loading affects later AddNew calls and reloads, but not rows that
        /// are already in memory.
        /// </summary>
        public string Fr_key
        {
            get { return this._fr_key; }
            set { this._fr_key = value; }
        }
        /// <summary>
        /// If this and OGRANIZATION_ID are both set to non-empty values before LoadData, LoadData
        /// keeps them instead of reading them from the employee's title.
        /// </summary>
        public string PR_OGRANIZATION_ID
        {
            get { return this._PR_OGRANIZATION_ID; }
            set { this._PR_OGRANIZATION_ID = value; }
        }
        public string OGRANIZATION_ID
        {
            get { return this._OGRANIZATION_ID; }
            set { this._OGRANIZATION_ID = value; }
        }

        #region Public Methods 

        /// <summary>
        /// Rebuilds the column metadata list. Each entry pairs a column of this table with its
        /// DbType, taken from the shared field manager.
        /// </summary>
        public override void LoadFields()
        {

            // A new list is created on each call, so calling this method again does not add
            // duplicate entries.
            this.FieldCollection = new List<FieldInfo>();



            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARN_ID, DbType.Guid, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_FR_KEY, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_PR_OGRANIZATION_ID, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_OGRANIZATION_ID, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_EMPLOYEE_ID, DbType.Guid, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARD_START_DAY, DbType.DateTime, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARD_END_DAY, DbType.DateTime, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_PCCCD, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARD_CCCD_DAY, DbType.DateTime, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARD_CCCD_PLACE, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARN_BASE_SALARY, DbType.Decimal, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARN_ALLOWANCE_LUNCH, DbType.Decimal, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARVC_TITLE, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARVC_CONTENT, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARVC_CHANGE_TO_SALARY, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARVC_CHANGE_FROM_JOB_POSITION, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARVC_CHANGE_FROM_SALARY_RANK, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARVC_CONTRACT_NO, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARVC_JOB_POSITION, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARVC_SALARY_RANK, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARVC_MGR_ID_1, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_MGR_NAME_1, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARN_MGR_STATUS_1, DbType.Int32, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARD_MGR_APPROVED_DATE_1, DbType.DateTime, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_MGR_NOTE_1, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARVC_MGR_ID_0, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_MGR_NAME_0, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARN_MGR_STATUS_0, DbType.Int32, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARD_MGR_APPROVED_DATE_0, DbType.DateTime, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_MGR_NOTE_0, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_CREATED_BY, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARD_CREATED_DATE, DbType.DateTime, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_MODIFIED_BY, DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARD_MODIFIED_DATE, DbType.DateTime, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_AppendixVarList.VARC_EMPLOYEE_ID_CODE, DbType.String, false));
            this.ExcludedFieldList = ",ADMIN_PASSWORD";
        }
        /// <summary>
        /// Runs up to three queries against the shared DataSet, in a fixed order. First it loads
        /// the appendix rows and sorts the view. Then it loads the contract row for the same key.
        /// Finally, if needed, it reads the organization ids for the contract's employee. The later
        /// steps depend on the contract table that the second step fills.
        /// </summary>
        public override void LoadData()
        {
            string sqlCommand = string.Empty;
            DbCommand cmd = null;

            // Get periodic data
            if (isLoadPeriodData)
            {
                // The organization filter is written for the alias "a.PR_". Every occurrence of
                // that text is rewritten to "wh.", so a condition on "a.PR_OGRANIZATION_ID"
                // becomes one on "wh.OGRANIZATION_ID" and matches the alias in the period query.
                sqlCommand = SqlCommands.SELECT_HR_EMPLOYEE_CONTRACT_APPENDIX_PERIOD + GetPrOrganizationFilter().Replace("a.PR_","wh.");
                sqlCommand = sqlCommand + SqlCommands.SELECT;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, Start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, End_day);
            }
            else
            {
                // Placeholder 0 is filled with the parameter name for the parent key column, and
                // placeholder 1 with the shared SELECT text.
                sqlCommand = string.Format(SqlCommands.SELECT_HR_EMPLOYEE_CONTRACT_APPENDIX, GARRERIAMain.BuildParameterName(Hr_Employee_Contract_AppendixVarList.VARC_FR_KEY), SqlCommands.SELECT);

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                // An empty key is replaced by a new Guid before it is bound as a Guid parameter.
                // The new key is kept in _fr_key, so the contract query and AddNew use the same
                // value.
                if (string.IsNullOrEmpty(_fr_key)) _fr_key = Guid.NewGuid().ToString();
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Contract_AppendixVarList.VARC_FR_KEY, DbType.Guid, _fr_key);
            }
            // The existing rows are cleared first so that rows from an earlier load do not remain
            // in the table alongside the new result.
            if (DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            // The table reference is read again after the load, and the view is sorted by the
            // parent id column. This sort fixes the order in which CheckBusinessRules numbers and
            // reports rows.
            this.DataTable = this.DataSet.Tables[TableName];
            _mDataView = this.DataTable.DefaultView;
            _mDataView.Sort = Hr_Employee_Contract_AppendixVarList.VARN_FR_ID;

            // Get contract data
            sqlCommand = SqlCommands.SELECT_HR_EMPLOYEE_CONTRACT_BY_ID + GARRERIAMain.BuildParameterName(Core_OrganizationVarList.VARN_ID);
            // The contract is fetched with the same key, so the parent key also serves as the
            // contract's id.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (string.IsNullOrEmpty(_fr_key)) _fr_key = Guid.NewGuid().ToString();
            GARRERIAMain.DbMain.AddInParameter(cmd, Core_OrganizationVarList.VARN_ID, DbType.Guid, _fr_key);

            // Cleared before loading for the same reason as the appendix table: a reload must not
            // keep the previous contract row.
            if (DataSet.Tables[SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT] != null) DataSet.Tables[SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT);

            // Get Employee data
            if (_OGRANIZATION_ID.Length == 0 || _PR_OGRANIZATION_ID.Length == 0)
            {
                // With no contract row there is no employee id to look up, so both organization
                // ids stay as they were.
                if (DataSet.Tables[SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT].Rows.Count > 0)
                {
                    string EmployeeID = DataSet.Tables[SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT].Rows[0][Hr_Employee_Contract_AppendixVarList.VARC_EMPLOYEE_ID].ToString();
                    // Placeholder 0 is filled with the employee id parameter name, and placeholder
                    // 1 with a descending start date ordering, so the newest title comes back
                    // first.
                    sqlCommand = string.Format(SqlCommands.SELECT_HR_EMPLOYEE_TITLE_SHORT_NAME, GARRERIAMain.BuildParameterName(Hr_Employee_Contract_AppendixVarList.VARC_EMPLOYEE_ID), " Order by Start_date Desc");

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Contract_AppendixVarList.VARC_EMPLOYEE_ID, DbType.String, EmployeeID);
                    using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
                    {
                        // Rows come back ordered by Start_date descending, and only the first row
                        // is read. The ids belong to the most recent title.
                        if (reader.Read())
                        {
                            // The columns are read by their literal names from the title query.
                            // ToString turns a database null into an empty string.
                            _OGRANIZATION_ID = reader["OGRANIZATION_ID"].ToString();
                            _PR_OGRANIZATION_ID = reader["PR_OGRANIZATION_ID"].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load data by employee_id
        /// </summary>
        public void LoadDatabyEmployeeId()
        {
            // Loads every appendix row for _EMPLOYEE_ID into the same table and sorts the view the
            // same way. Unlike LoadData, it does not refresh the contract table or the
            // organization ids.
            string sqlCommand = string.Empty;
            DbCommand cmd = null;

            sqlCommand = string.Format(SqlCommands.SELECT_HR_EMPLOYEE_CONTRACT_APPENDIX_BY_EMPLOYEE, GARRERIAMain.BuildParameterName(Core_OrganizationVarList.VARC_EMPLOYEE_ID), SqlCommands.SELECT);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_EmployeeVarList.VARC_EMPLOYEE_ID, DbType.String, _EMPLOYEE_ID);
            if (DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[TableName];
            _mDataView = this.DataTable.DefaultView;
            _mDataView.Sort = Hr_Employee_Contract_AppendixVarList.VARN_FR_ID;
        }
        /// <summary>
        /// Builds the table structure with no appendix rows and then makes sure the lookup tables
        /// are present.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = string.Empty;
            DbCommand cmd = null;

            sqlCommand = string.Format(SqlCommands.SELECT_EMPTY_DATA, TableName, SqlCommands.SELECT_EMPTY_DATA);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Any rows already loaded are cleared, so the table ends up holding only what the
            // empty data query returns.
            if (DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Each lookup table is loaded only when the DataSet does not already contain it, so
        /// repeated calls leave existing lookups untouched.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(SystemTables.DATABASE_TABLE_HR_EMPLOYEE) < 0) GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, SystemTables.DATABASE_TABLE_HR_EMPLOYEE, SystemTables.DATABASE_TABLE_COMMON_CODE);
            if (this.DataSet.Tables.IndexOf(SystemTables.DATABASE_TABLE_CORE_ORGANIZATION) < 0) GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SystemTables.DATABASE_TABLE_CORE_ORGANIZATION, SystemTables.DATABASE_TABLE_CORE_ORGANIZATION_GROUP, SystemTables.DATABASE_TABLE_COMMON_CODE);
        }
        /// <summary>
        /// Reloads both lookup tables on every call, unlike LoadOtherDm, which skips tables that
        /// are already present.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable pDataTableEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DATABASE_TABLE_HR_EMPLOYEE, SystemTables.DATABASE_TABLE_COMMON_CODE);
            DataTable pDataTableOrgazition = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SystemTables.DATABASE_TABLE_CORE_ORGANIZATION, SystemTables.DATABASE_TABLE_CORE_ORGANIZATION_GROUP, SystemTables.DATABASE_TABLE_COMMON_CODE);
        }
        /// <summary>
        /// After the base checks, this method runs only when a parent key is set and the contract
        /// table exists. It takes the contract end day, the employee name and the employee id from
        /// a single contract row. It then walks the sorted view, trims each start day to a date,
        /// rejects start days that fall after the end day, and fills any empty title from the
        /// employee's code format.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            DateTime publishDate = new DateTime();


            if (_fr_key.Length > 0)
            {
                if (this.DataSet.Tables[SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT] != null)
                {

                    // publishDate is passed by reference to CheckMinDateTime before the contract
                    // end day can replace it.
                    DateTimeUtilities.CheckMinDateTime(ref publishDate);

                    DataTable myTable = this.DataSet.Tables[SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT];

                    // The start day check at the comparison below throws only when the contract's
                    // employee id differs from this configured value.
                    string valueReplaceInvalidValue = GARRERIAMain.SystemVars[SystemVariables.EXPRESSION_DEFAULT_VALUE].ToString();
                    string employeeFullname = string.Empty;
                    string prorogId = string.Empty;
                    int maxIndex = 0;
                    int numberValue = 0;
                    DateTime currentDate = Functions.GetDateTimeServer(GARRERIAMain);
                    bool UseMonthBindingTemplate = false;
                    bool UseDayTemplate = false;
                    bool ConvertNameToUpper = false;

                    // Convert.ToBoolean throws on text other than true or false, in any case. A
                    // bad value therefore leaves that flag and every flag after it at false, while
                    // flags already converted keep their values.
                    try
                    {
                        UseMonthBindingTemplate = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVariables.GARRERIA_USE_MONTH_BINDING_TEMPLATE]);
                        UseDayTemplate = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVariables.USE_DAY_BINDING_TEMPLATE]);
                        ConvertNameToUpper = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVariables.GARRERIA_CONVERT_NAME_TO_UPPER]);
                    }
                    catch { }

                    // Only exactly one contract row supplies the end day, name and id. With zero
                    // rows or several, publishDate keeps its earlier value, and both the name and
                    // the id stay empty.
                    if (myTable.Rows.Count == 1)
                    {
                        if (MyString.IsNotNullOrEmpty(myTable.Rows[0][Hr_Employee_Contract_AppendixVarList.VARD_END_DAY].ToString()))
                        {
                            publishDate = Convert.ToDateTime(myTable.Rows[0][Hr_Employee_Contract_AppendixVarList.VARD_END_DAY]);
                        }
                        employeeFullname = myTable.Rows[0][Hr_EmployeeVarList.VARC_EMPLOYEE_NAME].ToString();
                        prorogId = myTable.Rows[0][Hr_Employee_Contract_AppendixVarList.VARN_EMPLOYEE_ID].ToString();
                    }
                    // documentIndex starts at the table's row count plus one and drops by one for
                    // each view row. With 3 rows the view positions get 3, 2 and 1, so the first
                    // sorted row gets the highest number.
                    int documentIndex = this.DataTable.Rows.Count + 1;
                    for (int i = 0; i < _mDataView.Count; i++)
                    {
                        documentIndex -= 1;

                        DateTime pDate = Convert.ToDateTime(_mDataView[i][Hr_Employee_Contract_AppendixVarList.VARD_START_DAY]);
                        // The time part is dropped and the result is written back into the row, so
                        // both the comparison and the saved value use the date alone.
                        _mDataView[i][Hr_Employee_Contract_AppendixVarList.VARD_START_DAY] = new DateTime(pDate.Year, pDate.Month, pDate.Day);
                        // A start day later than the contract end day raises an error that reports
                        // the 1-based view position. For example, the second row in the view is
                        // reported as 2.
                        if (Convert.ToDateTime(_mDataView[i][Hr_Employee_Contract_AppendixVarList.VARD_START_DAY]).CompareTo(publishDate) > 0)
                        {
                            if (prorogId != valueReplaceInvalidValue)
                            {
                                throw new GARRERIAException(null, MessagesVariables.ERR_VALUES, TableName, Hr_Employee_Contract_AppendixVarList.VARD_START_DAY, i + 1);
                            }
                        }                        

                        // Only empty titles are generated. A title that is already set is never
                        // rebuilt, even when the format or the date changes.
                        if (string.IsNullOrEmpty(_mDataView[i][Hr_Employee_Contract_AppendixVarList.CON_TITLE].ToString()))
                        {
                            string newValue = string.Empty;
                            // Rows.Find needs a primary key on the employee table. prorogId is
                            // empty unless exactly one contract row was found, and when nothing
                            // matches no title is built.
                            DataRow myParentRow = this.DataSet.Tables[SystemTables.DATABASE_TABLE_HR_EMPLOYEE].Rows.Find(prorogId);
                            if (myParentRow != null)
                            {
                                string tempValue = myParentRow[Hr_EmployeeVarList.VARC_CONTRACT_APPENDIX_CODE_FORMAT].ToString();
                                if(tempValue.IsNotNullOrEmpty())
                                {
                                    // The format is split on each character of the concatenation
                                    // string, and every piece is handled as one token. The
                                    // separator characters themselves do not appear in the result.
                                    string[] iTemArrayValues = tempValue.Split(DatabaseUtilities.CONCAT_FIX_STRING.ToCharArray());
                                    for (int j = 0; j < iTemArrayValues.Length; j++)
                                    {
                                        // A numeric token that parses to 0, such as "000", becomes
                                        // a format for the queried maximum index, so an index of 7
                                        // gives "007". A numeric token with any other value, such
                                        // as "5", is appended unchanged.
                                        if (int.TryParse(iTemArrayValues[j], out numberValue))
                                        {
                                            if (numberValue == 0)
                                            {
                                                // The max index query depends on configuration. For
                                                // the OT_CYBETOR customer it is scoped by
                                                // organization, with month binding it is scoped by
                                                // employee name, and otherwise it is global. Single
                                                // quotes are doubled because the value is appended
                                                // straight into the SQL text.
                                                if (GARRERIAMain.Customer == Customer.Object_Type.OT_CYBETOR)
                                                {
                                                    maxIndex = Convert.ToInt32(DatabaseUtilities.ExecuteScalar(SqlCommands.SELECT_MAX_CONTRACT_APPENDIX_INDEX_BY_ORGANIZATION + (OGRANIZATION_ID ?? string.Empty).Replace("'", "''"), GARRERIAMain));
                                                }
                                                else if (UseMonthBindingTemplate)
                                                {
                                                    maxIndex = Convert.ToInt32(DatabaseUtilities.ExecuteScalar(SqlCommands.SELECT_MAX_CONTRACT_APPENDIX_INDEX_BY_EMPLOYEE + employeeFullname.Replace("'", "''"), GARRERIAMain));
                                                }
                                                else
                                                {
                                                    maxIndex = Convert.ToInt32(DatabaseUtilities.ExecuteScalar(SqlCommands.SELECT_MAX_CONTRACT_APPENDIX_INDEX, GARRERIAMain));
                                                }

                                                // The maximum index is queried once for each zero
                                                // token and formatted as returned. It is not
                                                // incremented here.
                                                newValue += maxIndex.ToString(iTemArrayValues[j]);
                                            }
                                            else
                                            {
                                                newValue += iTemArrayValues[j];
                                            }
                                        }
                                        else
                                        {
                                            // Tokens are upper-cased before each comparison. For a
                                            // four-digit year ending in 25, this token appends
                                            // "25".
                                            if (iTemArrayValues[j].ToUpper().IsEqual(DatabaseUtilities.TAM_DATE_FORMAT_RP_YEAR2))
                                            {
                                                newValue += pDate.Year.ToString().Substring(pDate.Year.ToString().Length - 2);
                                            }
                                            else
                                                if (iTemArrayValues[j].ToUpper().IsEqual(DatabaseUtilities.TAM_DATE_FORMAT_RP_YEAR4))
                                            {
                                                newValue += pDate.Year.ToString();
                                            }
                                            else
                                                        if (iTemArrayValues[j].ToUpper().IsEqual(DatabaseUtilities.TAM_DATE_FORMAT_RP_MONTH))
                                            {
                                                // With the day template on, the month is appended
                                                // without padding, so March gives "3". Otherwise it
                                                // is formatted with the zero-month format.
                                                if (UseDayTemplate)
                                                {
                                                    newValue += pDate.Month.ToString();
                                                }
                                                else
                                                {
                                                    newValue += pDate.Month.ToString(DatabaseUtilities.TAM_DATE_FORMAT_RP_ZERO_MONTH);
                                                }
                                            }
                                            else
                                                        if (iTemArrayValues[j].ToUpper().IsEqual(DatabaseUtilities.TAM_DATE_FORMAT_RP_DAY))
                                            {
                                                // The day follows the same rule as the month and
                                                // uses the same zero-month format when the day
                                                // template is off.
                                                if (UseDayTemplate)
                                                {
                                                    newValue += pDate.Day.ToString();
                                                }
                                                else
                                                {
                                                    newValue += pDate.Day.ToString(DatabaseUtilities.TAM_DATE_FORMAT_RP_ZERO_MONTH);
                                                }
                                            }
                                            else
                                                        if (iTemArrayValues[j].ToUpper().IsEqual(DatabaseUtilities.TAM_DATE_FORMAT_RP_DEPARTMENT))
                                            {
                                                // The department token appends the raw parent
                                                // organization id, while the business unit token
                                                // appends a short name looked up in the organization
                                                // table.
                                                newValue += PR_OGRANIZATION_ID;
                                            }
                                            else
                                                        if (iTemArrayValues[j].ToUpper().IsEqual(DatabaseUtilities.TAM_DATE_FORMAT_RP_BUSINESS_UNIT))
                                            {
                                                newValue += GetOrganizationShortName(OGRANIZATION_ID);
                                            }
                                            else if (iTemArrayValues[j].ToUpper().IsEqual(DatabaseUtilities.TAM_DATE_FORMAT_RP_EMPLOYEE_ID))
                                            {
                                                // With this flag on, only the digits of the employee
                                                // id are kept, so "AB0123" gives "0123". The id is
                                                // read from the first contract row.
                                                if (ConvertNameToUpper)
                                                {
                                                    newValue += new string(myTable.Rows[0][Hr_Employee_Contract_AppendixVarList.VARC_EMPLOYEE_ID].ToString().Where(char.IsDigit).ToArray());
                                                }
                                                else
                                                {
                                                    newValue += myTable.Rows[0][Hr_Employee_Contract_AppendixVarList.VARC_EMPLOYEE_ID].ToString();
                                                }

                                            }
                                            else
                                                        if (iTemArrayValues[j].ToUpper().StartsWith(DatabaseUtilities.CODE_TIME_YEAR))
                                            {
                                                try
                                                {
                                                    // The rest of the token after the year code prefix
                                                    // is used as a numeric format for the yearly index.
                                                    // Any failure is rethrown with the whole format text
                                                    // appended.
                                                    string codeValue = iTemArrayValues[j].Replace(DatabaseUtilities.CODE_TIME_YEAR, "");
                                                    newValue += Hr_Employee_Contract_Appendix_Full.GetIndexYearEmployee(GARRERIAMain, Convert.ToDateTime(_mDataView[i][Hr_Employee_Contract_AppendixVarList.VARD_START_DAY]), _mDataView[i][Hr_Employee_Contract_AppendixVarList.VARN_ID].ToString(), myTable.Rows[0][Hr_Employee_Contract_AppendixVarList.VARC_EMPLOYEE_ID].ToString()).ToString(codeValue);
                                                }
                                                catch (Exception)
                                                {
                                                    throw new Exception(MessagesVariables.ERR_ALERT_ENCOUNTER_ERROR_WHEN_CONVERT_CODE_VALUE + tempValue);
                                                }
                                            }
                                            else
                                                        if (iTemArrayValues[j].ToUpper().StartsWith(DatabaseUtilities.CODE_SUBSTRING))
                                            {
                                                // The rest of the token is split on the milestone
                                                // character into a start and a length for a
                                                // substring of the employee name. For example, a
                                                // start of 0 and a length of 3 take the first three
                                                // characters. A part that is not numeric, or a range
                                                // that runs past the name, is rethrown as a
                                                // conversion error.
                                                string codeSubstring = iTemArrayValues[j].Replace(DatabaseUtilities.CODE_SUBSTRING, "");
                                                char[] charCodeSeparators = new char[] { DatabaseUtilities.CODE_MILESTONE };
                                                string[] arrySubstringResult = codeSubstring.Split(charCodeSeparators);
                                                if (arrySubstringResult.Length == 2)
                                                {
                                                    try
                                                    {
                                                        newValue += employeeFullname.Substring(Convert.ToInt32(arrySubstringResult[0]), Convert.ToInt32(arrySubstringResult[1]));

                                                    }
                                                    catch (Exception)
                                                    {
                                                        throw new Exception(MessagesVariables.ERR_ALERT_ENCOUNTER_ERROR_WHEN_CONVERT_CODE_VALUE + tempValue);
                                                    }
                                                }
                                                else
                                                {
                                                    // A substring token that does not split into exactly
                                                    // two parts is kept literally.
                                                    newValue += iTemArrayValues[j];
                                                }
                                            }
                                            else
                                                        if (iTemArrayValues[j].ToUpper().IsEqual(DatabaseUtilities.CODE_COLUMN_EMPLOYEE_NAME))
                                            {
                                                newValue += employeeFullname;
                                            }
                                            else
                                                        if (iTemArrayValues[j].ToUpper().StartsWith(DatabaseUtilities.CODE_MAX_DAY))
                                            {
                                                try
                                                {
                                                    // The rest of the token is a numeric format for
                                                    // documentIndex, so a format of "00" with an index
                                                    // of 3 gives "03".
                                                    string codeValue = iTemArrayValues[j].Replace(DatabaseUtilities.CODE_MAX_DAY, "");
                                                    newValue += documentIndex.ToString(codeValue);
                                                }
                                                catch (Exception)
                                                {
                                                    throw new Exception(MessagesVariables.ERR_ALERT_ENCOUNTER_ERROR_WHEN_CONVERT_CODE_VALUE + tempValue);
                                                }
                                            }
                                            else
                                            {
                                                // Any token that matches none of the cases above is
                                                // appended as written.
                                                newValue += iTemArrayValues[j];
                                            }
                                        }
                                    }

                                    // An empty result leaves the title unset. EndEdit commits the
                                    // change to the row.
                                    if (newValue.IsNotNullOrEmpty())
                                    {
                                        _mDataView[i][Hr_Employee_Contract_AppendixVarList.CON_TITLE] = newValue;
                                        _mDataView[i].EndEdit();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Get organization short name
        /// </summary>
        /// <param name="pOrganizationId"></param>
        /// <returns></returns>
        public string GetOrganizationShortName(string pOrganizationId)
        {
            
            // Looks up the organization table that LoadOtherDm loads. That table must already be
            // in the DataSet, and it needs a primary key for Find. An id that is not found gives
            // an empty string.
            DataRow myRow = DataSet.Tables[SystemTables.DATABASE_TABLE_CORE_ORGANIZATION].Rows.Find(pOrganizationId);

            if (myRow != null)
            {
                return myRow[Core_OrganizationVarList.VARC_ORGANIZATION_SHORT_NAME].ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Sets the function whose access rights govern create, read, update and delete on this
        /// table.
        /// </summary>
        public override void SetRole()
        {
            // GARRERIA Role
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT_APPENDIX;
        }
        public override void UpdateData()
        {
            base.UpdateData();
        }
        public override void DeleteRow(DataRow row)
        {
            base.DeleteRow(row);
        }
        /// <summary>
        /// Stamps the current parent key on every new row, so rows added after a load belong to the
        /// same parent. EndEdit commits the change.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row[Hr_Employee_Contract_AppendixVarList.VARC_FR_KEY] = _fr_key;
            row.EndEdit();
            return row;
        }
        #endregion


        #region Other functions
        /// <summary>
        /// Find employee id manager
        /// </summary>
        /// <param name="employee_id"></param>
        /// <returns></returns>
        public string GetManagerID(string employee_id,string pr_org_id,ref string manager_name)
        {
            // Loads the position table once per DataSet. It then takes the first active position
            // filled by the employee and, if there is none, falls back to the first director
            // position of the given parent organization. The result is that row's employee id, and
            // manager_name is set from the same row. When the first filter matches, the returned
            // id equals employee_id. When neither filter matches, the method returns an empty
            // string and manager_name keeps its value.
            string ret = string.Empty;
            if (!(DataSet.Tables.IndexOf(SystemTables.DATABASE_TABLE_HR_POSITION) >= 0))
            {
                // The extension text is taken from the shared exception list under a fixed key and
                // is passed to the table loader.
                String extensionDataTable = MessagesVariables.GARRERIA_exceptionList["EmployeeEx_List_Subordinate"] as string;
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, SystemTables.DATABASE_TABLE_HR_POSITION, string.Empty, string.Empty, extensionDataTable);
            }
            DataRow[] rows = DataSet.Tables[SystemTables.DATABASE_TABLE_HR_POSITION].Select(String.Format("{0} = '{1}' and status = '{2}'", Hr_PositionVarList.VARN_EMPLOYEE_ID, employee_id, SystemEnums.SUBORDINATE_POSITION_FILL_STATUS.ACTIVE));
            if (rows.Count() == 0)
            {
                rows = DataSet.Tables[SystemTables.DATABASE_TABLE_HR_POSITION].Select(String.Format("{0} = '{1}' and POSITION_TYPE = '{2}'", Hr_PositionVarList.VARN_GROUP_POSITION_ID, pr_org_id, Enums.TYPE_OF_FILLED_POSITION.DIRECTOR));
            }
            if (rows.Count() != 0)
            {
                ret = rows[0][Hr_PositionVarList.VARN_EMPLOYEE_ID].ToString();
                manager_name = rows[0][Hr_PositionVarList.VARN_EMPLOYEE_NAME].ToString();
            }

            return ret;
        }

        /// <summary>
        /// Runs the notify query, groups its rows by email and manager name, and skips groups with
        /// an empty email. For each group it builds the mail template from the first row's id and
        /// sends the mail, recording the group's row ids only if sending succeeds. All recorded ids
        /// are then confirmed in one transaction. If the query returns no rows, nothing is sent and
        /// nothing is written.
        /// </summary>
        public void Send_Email_ContractAppendix_Notify_Sign()
        {
            try
            {
                string sqlCommand = SqlCommands.SQL_SEND_MAIL_NOTIFY_CONTRACT_APPENDIX_SIGN;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, SystemTables.DATABASE_TABLE_HR_EMPLOYEE_CONTRACT_APPENDIX);

                if (table.Rows.Count == 0)
                {
                    return;
                }

                var praria = (from pr in table.AsEnumerable()
                                                            group pr by new
                                                            {
                                                                Email = pr["EMAIL"].ToString(),
                                                                Name = pr["MGR_NAME_0"].ToString()
                                                            } into empolyeeContractAppendixGrouped
                                                            where !(string.IsNullOrEmpty((empolyeeContractAppendixGrouped.Key).Email))
                                                            select empolyeeContractAppendixGrouped).ToList();

                var mDictMailToList = new Dictionary<string, List<string>>();



                foreach (var gr in praria)
                {
                    string to = gr.Key.Email;
                    string name = gr.Key.Name;
                    int count = gr.Count();

                    try
                    {
                        // The template is built from the first row of the group only, so each
                        // group gets a single mail, however many rows it contains.
                        string employee_id = gr.First()["ID"].ToString();

                        string title = String.Empty;
                        string content = String.Empty;

                        TempHtml.TemplateHtm template = new GARRERIA.HRMBusiness.TempHtml.Rpt_Email_Contract_Appendix_Extension(this.GARRERIAMain, employee_id, MessagesVariables.lang);
                        template.GetHtml();

                        title = template.bindTitle(template.mDataSet, template.mtitle);
                        content = template.bindSource(template.mDataSet, template.mContent);
                        Sys_SendMail mail = new Sys_SendMail(GARRERIAMain, to, title, content)
                        {
                            list_to = to
                        };
                        // Only groups whose mail was sent are recorded, so rows from failed sends
                        // are not confirmed.
                        bool issend = mail.Send_Mail(GARRERIAConstant.IS_USE_THREAD);
                        if (issend)
                        {
                            List<string> reocrds = gr.Select(pr => pr["ID"].ToString()).ToList();
                            // The list is keyed by email alone. A later group with the same email
                            // but another manager name replaces the earlier group's list.
                            mDictMailToList[to] = reocrds;
                        }
                    }
                    catch { }
                }
                if (mDictMailToList.Count > 0)
                {
                    using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                    {
                        conn.Open();
                        DbTransaction trans = null;
                        try
                        {
                            // All confirmations share one transaction. Any failure, including an
                            // id that is not a valid Guid at the conversion below, rolls every
                            // update back and is rethrown with the update error text. The outer
                            // handler then wraps that message once more.
                            trans = conn.BeginTransaction();
                            foreach (var kvp in mDictMailToList)
                            {
                                foreach (String id in kvp.Value)
                                {
                                    String patchxSql = SqlCommands.SQL_CONFIRM_SEND_MAIL_TO_MANAGER_CONTRACT_APPENDIX;
                                    DbCommand sendmail_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(patchxSql);

                                    GARRERIAMain.DbMain.AddInParameter(sendmail_cmd, Hr_Employee_Contract_AppendixVarList.VARN_ID, DbType.Guid, new Guid(id));
                                    int rs = GARRERIAMain.DbMain.ExecuteNonQuery(sendmail_cmd, trans);
                                }
                            }
                            trans.Commit();
                        }
                        catch (Exception ex)
                        {
                            if (trans != null) trans.Rollback();
                            throw new Exception(string.Format("Encouter on error when updating the database: [{0}]", ex.Message));
                        }
                        finally { if (trans != null) trans.Dispose(); }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Encouter on error when send mail on the database: [{0}]", ex.Message));
            }
        }
        #endregion

        #endregion


    }
}
