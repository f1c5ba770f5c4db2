/*
 * Keeps a staging table of employee contract rows in a shared DataSet. Rows come from the
 * V_HR_EMPLOYEE_CONTRACT_TEMP_NEW view. New rows get a start date chained after earlier contracts
 * and an expiry taken from the contract type, and existing rows can be copied into new rows tagged
 * with their DataRowState. CheckBusinessRules fills each empty reference contract number from the
 * contract type's slash-separated pattern. Its counters come from Functions.GetAutoCode, a
 * database sequence query or the row's sorted position. LoadOtherDm must put the contract type and
 * organization tables in the DataSet before those lookups run, and dtNextRecord carries the
 * proposed start date between AddNew calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Contract_Temp_New : ObjectBase
    {
        /// <summary>
        /// First filter tried by LoadData, ahead of fr_key_info, and stamped into the FR_KEY column
        /// of rows made by AddNew().
        /// </summary>
        public Guid fr_key;
        /// <summary>
        /// Second filter for LoadData, used only when fr_key compares unequal to nothing, and
        /// stamped into FR_KEY_INFO of rows made by AddNew().
        /// </summary>
        public Guid fr_key_info;
        /// <summary>
        /// Start date proposed for the next new row. AddNew() moves it 30 days forward after each
        /// row, AddNew(DataRow) moves it one day forward, and GetDateTimeNextRecord may replace it
        /// with the day after the latest expiry it found.
        /// </summary>
        public DateTime dtNextRecord;
        /// <summary>
        /// Refreshed from the server clock at the start of AddNew() and CheckBusinessRules.
        /// </summary>
        public DateTime date_server;
        /// <summary>
        /// Written into EMPLOYEE_ID of rows from AddNew() and bound as the employee parameter in
        /// getSequenceContractNo.
        /// </summary>
        public string Employee_ID;
        public string Status_Is_Working;
        /// <summary>
        /// Filled from the DEFAULT_ORGANIZATION system variable on each AddNew() call.
        /// </summary>
        private string wsOrganizationId;
        /// <summary>
        /// Filled from the DEFAULT_PR_ORGANIZATION system variable on each AddNew() call.
        /// </summary>
        private string wsPrOrganizationId;
        /// <summary>
        /// Employee whose contracts GetDateTimeNextRecord scans for the latest expiry.
        /// </summary>
        private string wsWorkingEmployeeId;
        /// <summary>
        /// Accumulator for one generated contract number. CheckBusinessRules resets it for each row
        /// that still needs a number.
        /// </summary>
        private string wsContractAutoCharacter;
        /// <summary>
        /// When true, CheckBusinessRules throws on the first row in sort order whose
        /// CONTRACT_TYPE_ID is empty.
        /// </summary>
        public bool check_businessRule;
        /// <summary>
        /// Becomes part of the auto-code counter key on the customer-specific branch of
        /// CheckBusinessRules, so that each value keeps its own counter.
        /// </summary>
        public string mOrganization_Id;
        /// <summary>
        /// Key looked up in the organization table to produce the short name for the PR_ORG_NAME
        /// pattern token.
        /// </summary>
        public string mPr_Organization_Id;

        /// <summary>
        /// With isempty false, LoadData runs before any caller can set fr_key or fr_key_info, so it
        /// sees their default values. LoadFields runs in both cases, after any load.
        /// </summary>
        public Hr_Employee_Contract_Temp_New(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, TableNames.NV_HR_EMPLOYEE_CONTRACT_TEMP_NEW)
        {
            // Data is loaded only when the caller asks for it. LoadEmptyData, which also pulls the
            // lookup tables, is left to the caller.
            if (!isempty) LoadData();
            
            LoadFields();
        }
        #region Override Methods

        public override void LoadFields()
        {
            // A new list is built on every call, so calling LoadFields again replaces the metadata
            // rather than adding duplicates. Each entry pairs a column of TableName with its
            // DbType.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.PR_KEY, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.EMPLOYEE_ID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.CONTRACT_CONTENT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.CONTRACT_EXPIREDTIME, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.NOTE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.REF_CONTRACT_NUMBER, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.FITTING_DAYS, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.EXCEED_TIME_STATUS, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.IL_SIGN_ID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.ORGANIZATION_ID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.CONTRACT_VARIABLE_CONTENTS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.CONTRACT_VARIABLE_TEMPLATE_ID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.CONTRACT_VARIABLE_TYPE_ID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.AUTOMATIC_ROW_FORMAT, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.JOB_TRAN_REASON, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.BT_CONTRACT_SKILL_DRAGGED_ROW_INDEX, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.CREATE_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.LAST_UPDATE_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.CREATE_USER, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.LAST_UPDATE_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.ISEMAIL, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.WARNING_NO1, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.WARNING_NO2, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.PR_ORGANIZATION_ID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.JOB_TRAN_STATUS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.LAST_UPDATE_USER, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.WARNING_NO3, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.CREATE_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.ROW_STATE, DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.FR_KEY_INFO, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Contract_Temp_New_Name.FR_KEY, DbType.Guid, false));

            // CONTRACT_CONTENT stays in FieldCollection and is also named as the excluded field.
            ExcludedFieldList = Hr_Employee_Contract_Temp_New_Name.CONTRACT_CONTENT;
        }

        /// <summary>
        /// The parameter shadows the fr_key_info field, so the argument, not the field, is bound to
        /// the FR_KEY_INFO placeholder. The field keeps its value.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key_info)
        {
            string sqlCommand = TSqlBuilder.Instance.Select(Hr_Employee_Contract_Temp_New_Name.V_HR_EMPLOYEE_CONTRACT_TEMP_NEW).Where(GARRERIAMain.GetFieldName(Hr_Employee_Contract_Temp_New_Name.FR_KEY_INFO)).Equal(GARRERIAMain.DbMain.BuildParameterName(Hr_Employee_Contract_Temp_New_Name.FR_KEY_INFO)).END.ToQuery();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Contract_Temp_New_Name.FR_KEY_INFO, DbType.String, fr_key_info);
            // Clearing first leaves the table holding only this query's rows, instead of rows from
            // an earlier load mixed with the new ones.
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }
        /// <summary>
        /// Picks one of three queries on the same view. A non-empty fr_key filters on FR_KEY;
        /// otherwise a non-empty fr_key_info filters on FR_KEY_INFO; otherwise every row is read.
        /// "Empty" means equal to the value SQL_QUERY.EmptyGuid writes into emptyGuid.
        /// </summary>
        public override void LoadData()
        {
            Guid emptyGuid = new Guid();
            // The comparison value comes from SQL_QUERY.EmptyGuid, not from Guid.Empty directly,
            // so the branches below follow whatever that helper supplies.
            SQL_QUERY.EmptyGuid(ref emptyGuid);
            string sqlCommand = TSqlBuilder.Instance.Select().From("V_HR_EMPLOYEE_CONTRACT_TEMP_NEW").END.ToQuery();
            // fr_key wins when both keys are set, so fr_key_info is ignored whenever fr_key is
            // non-empty.
            if (!fr_key.Equals(emptyGuid))
            {
                sqlCommand = TSqlBuilder.Instance.Select().From("V_HR_EMPLOYEE_CONTRACT_TEMP_NEW").Where(GARRERIAMain.GetFieldName(Hr_Employee_Contract_Temp_New_Name.FR_KEY)).Equal(GARRERIAMain.DbMain.BuildParameterName(Hr_Employee_Contract_Temp_New_Name.FR_KEY)).END.ToQuery();
            }
            else if (!fr_key_info.Equals(emptyGuid))
            {
                sqlCommand = TSqlBuilder.Instance.Select().From("V_HR_EMPLOYEE_CONTRACT_TEMP_NEW").Where(GARRERIAMain.GetFieldName(Hr_Employee_Contract_Temp_New_Name.FR_KEY_INFO)).Equal(GARRERIAMain.DbMain.BuildParameterName(Hr_Employee_Contract_Temp_New_Name.FR_KEY_INFO)).END.ToQuery();
            }
            else
            {
                sqlCommand = TSqlBuilder.Instance.Select().From("V_HR_EMPLOYEE_CONTRACT_TEMP_NEW").END.ToQuery();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Contract_Temp_New_Name.FR_KEY, DbType.String, fr_key);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Contract_Temp_New_Name.FR_KEY_INFO, DbType.String, fr_key_info);
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }
        /// <summary>
        /// The always-false 1=2 predicate returns no rows, so the table gets the view's columns
        /// with zero rows, ready for AddNew. It then becomes DataTable, and the lookup tables are
        /// loaded.
        /// </summary>
        public override void LoadEmptyData()
        {
            // Fetching with no matching rows still gives LoadDataSet a schema to build the table
            // from, which AddNew and the column writes below depend on.
            string sqlCommand = TSqlBuilder.Instance.Select().From("V_HR_EMPLOYEE_CONTRACT_TEMP_NEW").Where(TSqlBuilder.Instance.Constant("1=2")).END.ToQuery();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Each lookup table is loaded only if the DataSet lacks it, so repeated calls reuse tables
        /// already present. Nothing is loaded when NoDanhmuc is true, and then CheckBusinessRules
        /// and the organization helpers find no tables unless something else adds them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Contract types supply the numbering pattern, numbering scope, unit code and
                // period length used by CheckBusinessRules and Calculate_ContractPeriod.
                if (DataSet.Tables.IndexOf(TableNames.NV_HR_CONTRACT_TYPE) < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TableNames.NV_HR_CONTRACT_TYPE, TableNames.NH_HR_CONTRACT);
                if (DataSet.Tables.IndexOf(TableNames.NV_HR_CONTRACT_TEMPLATE) < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TableNames.NV_HR_CONTRACT_TEMPLATE, TableNames.NH_HR_CONTRACT);
                // The organization table is searched with Rows.Find by GetPrOrganizationShortName
                // and GetOrganizationIDbyID.
                if (DataSet.Tables.IndexOf(TableNames.NV_HR_ORGANIZATION) < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableNames.NV_HR_ORGANIZATION, TableNames.NH_ORGANIZATION_DEPARTMENT, Hr_Organization_Name.FR_KEY);
            }

        }

        public override void SetRole()
        {
            // The permission function depends on which security scheme is switched on: the CRUD
            // function under the new scheme, the employee-info function otherwise.
            if (GARRERIAMain.IsCheckSecurityNew) mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT_TEMP_NEW;
            else GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_TEMP_NEW;

        }
        /// <summary>
        /// Builds a new contract row with audit, draft-status and key defaults. It proposes a start
        /// date after the working employee's latest contract and derives the expiry from the
        /// default contract type. dtNextRecord is then pushed 30 days ahead, which becomes the
        /// fallback proposal for the next row.
        /// </summary>
        public override DataRow AddNew()
        {
            
            DataRow row = base.AddNew();
            // CREATE_DATE uses the local clock, while date_server below is read from the server;
            // the two can differ.
            row[Hr_Employee_Contract_Temp_New_Name.CREATE_DATE] = DateTime.Now;
            row[Hr_Employee_Contract_Temp_New_Name.FR_KEY_INFO] = fr_key_info;
            row[Hr_Employee_Contract_Temp_New_Name.FR_KEY] = fr_key;
            // ROW_STATE records in a column that the row is new, separately from the DataRow's own
            // RowState.
            row[Hr_Employee_Contract_Temp_New_Name.ROW_STATE] = Status_Row_State.Added;
            row[Hr_Employee_Contract_Temp_New_Name.CREATE_USER] = GARRERIAMain.UserInfo.Local_network;
            row[Hr_Employee_Contract_Temp_New_Name.LAST_UPDATE_USER] = GARRERIAMain.UserInfo.Local_network;
            row[Hr_Employee_Contract_Temp_New_Name.EMPLOYEE_ID] = Employee_ID;
            row[Hr_Employee_Contract_Temp_New_Name.JOB_TRAN_STATUS] = Job_Tran_Status.DRAFT;
            row[Hr_Employee_Contract_Temp_New_Name.PR_ORGANIZATION_ID] = (1).ToString();
            // These three values are refreshed on every call, so each new row sees the current
            // system variables and server time.
            wsOrganizationId = GARRERIAMain.SystemVars[Hr_Common_Config_Name.DEFAULT_ORGANIZATION].ToString();
            date_server = Functions.GetDateTimeServer(GARRERIAMain);
            wsPrOrganizationId = GARRERIAMain.SystemVars[Hr_Common_Config_Name.DEFAULT_PR_ORGANIZATION].ToString();

            // GetDateTimeNextRecord converts stored expiry values, and a failure there lands in
            // the catch. The row then falls back to one day after the previous proposal instead of
            // aborting the add.
            try
            {
                // The row's own PR_KEY, as set by base.AddNew, is passed so the scan can tell this
                // row apart from the others.
                dtNextRecord = GetDateTimeNextRecord(row[Hr_Employee_Contract_Temp_New_Name.PR_KEY].ToString());
                row[Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME] = dtNextRecord;
            }
            catch
            {
                dtNextRecord = dtNextRecord.AddDays(1);
                row[Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME] = dtNextRecord;
            }
            // The contract type must be set before Calculate_ContractPeriod, which matches
            // CONTRACT_TYPE_ID against the contract type table to find the period.
            string contractTypeId = Hr_Default_Values.GetEmployee_Contract_Default(GARRERIAMain);
            row[Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID] = contractTypeId;
            row[Hr_Employee_Contract_Temp_New_Name.IL_SIGN_ID] = 0;
            // Needs CONTRACT_FROMTIME set above. For example, a type with unit 12 and a month unit
            // code, starting on the 15th, expires on the 14th twelve months later.
            Calculate_ContractPeriod(row);
            row.EndEdit();
            // With no earlier contract found, GetDateTimeNextRecord returns dtNextRecord, so
            // consecutive AddNew calls propose starts 30 days apart. For example, after a first
            // row starting on day D, the next row is proposed for D plus 30.
            dtNextRecord = dtNextRecord.AddDays(30);
            return row;
        }
        /// <summary>
        /// Copies a row into a new staging row. The copy gets fresh PR_KEY and FR_KEY_INFO values,
        /// and its FR_KEY points back to the source PR_KEY. ROW_STATE follows the source's
        /// DataRowState: Added stays Added and also takes dtNextRecord as its start, Modified
        /// becomes Modifiled, and any other state, including Unchanged, becomes Deleted.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow newRow = base.AddNew();

            // Only columns whose names exist in both tables are copied; extra source columns are
            // ignored and missing ones keep base.AddNew's defaults.
            foreach (DataColumn column in row.Table.Columns)
            {
                if (newRow.Table.Columns.Contains(column.ColumnName))
                {
                    newRow[column.ColumnName] = row[column.ColumnName];
                }
            }
            // The keys are overwritten after the bulk copy, so the new row never keeps the
            // source's PR_KEY or FR_KEY_INFO.
            newRow[Hr_Employee_Contract_Temp_New_Name.PR_KEY] = System.Guid.NewGuid();
            newRow[Hr_Employee_Contract_Temp_New_Name.FR_KEY] = row[Hr_Employee_Contract_Temp_New_Name.PR_KEY];
            newRow[Hr_Employee_Contract_Temp_New_Name.CREATE_DATE] = DateTime.Now;
            newRow[Hr_Employee_Contract_Temp_New_Name.FR_KEY_INFO] = System.Guid.NewGuid();
            // The Added check runs before the other checks, so only a copy of a newly added source
            // row has its start date replaced by dtNextRecord. Copies of other rows keep the
            // source's start date.
            if (row.RowState == DataRowState.Added)
            {
                newRow[Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME] = dtNextRecord;
                newRow[Hr_Employee_Contract_Temp_New_Name.ROW_STATE] = Status_Row_State.Added;
            }
            else if (row.RowState == DataRowState.Modified)
            {
                newRow[Hr_Employee_Contract_Temp_New_Name.ROW_STATE] = Status_Row_State.Modifiled;
            }
            else
            {
                newRow[Hr_Employee_Contract_Temp_New_Name.ROW_STATE] = Status_Row_State.Deleted;
            }
            newRow[Hr_Employee_Contract_Temp_New_Name.CREATE_USER] = GARRERIAMain.UserInfo.Local_network;
            newRow[Hr_Employee_Contract_Temp_New_Name.LAST_UPDATE_USER] = GARRERIAMain.UserInfo.Local_network;
            newRow[Hr_Employee_Contract_Temp_New_Name.JOB_TRAN_STATUS] = Job_Tran_Status.DRAFT;
            newRow[Hr_Employee_Contract_Temp_New_Name.PR_ORGANIZATION_ID] = (1).ToString();
            newRow[Hr_Employee_Contract_Temp_New_Name.ISEMAIL] = 0;
            // Both warning columns take the current user's UserID, while WARNING_NO3 is cleared.
            newRow[Hr_Employee_Contract_Temp_New_Name.WARNING_NO1] = GARRERIAMain.UserInfo.UserID;
            newRow[Hr_Employee_Contract_Temp_New_Name.WARNING_NO2] = GARRERIAMain.UserInfo.UserID;
            newRow[Hr_Employee_Contract_Temp_New_Name.WARNING_NO3] = String.Empty;
            newRow.EndEdit();
            // One day, not the 30 used by AddNew(), so successive copied Added rows start on
            // consecutive days.
            dtNextRecord = dtNextRecord.AddDays(1);
            return newRow;
        }

        /// <summary>
        /// Walks the rows in ORDER_NO order. Every row whose REF_CONTRACT_NUMBER is empty gets a
        /// number built from its contract type's pattern, and with check_businessRule set a row
        /// without a contract type stops the walk with an exception. Rows numbered before that
        /// exception keep their new numbers.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (DataTable.Rows.Count > 0)
            {
                date_server = Functions.GetDateTimeServer(GARRERIAMain);
                int auto = 0;
                int code;
                // The view is sorted by ORDER_NO and only REF_CONTRACT_NUMBER is written below, so
                // editing a row does not move it within the view during the loop.
                DataTable.DefaultView.Sort = BUSINESS_RULE_COLUMNS.ORDER_NO + " ASC";
                // index starts at Count + 1 and drops by one per row, so positions run downward.
                // With 3 rows, the first in ORDER_NO order gets 3, then 2, then 1. The Sequent
                // token formats this value.
                int index = DataTable.DefaultView.Count + 1;
                int i = 0;
                while (i < DataTable.DefaultView.Count)
                {
                    index = index - 1;
                    // Rows that already carry a number are left alone, and so are their counters;
                    // only the business-rule check below still applies to them.
                    if (DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.REF_CONTRACT_NUMBER].ToString() == string.Empty)
                    {
                        wsContractAutoCharacter = string.Empty;
                        // Rows.Find looks up the contract type by its key. No matching type leaves
                        // wsContractAutoCharacter empty, so the row stays unnumbered.
                        DataRow rowOldContract = DataSet.Tables[TableNames.NV_HR_CONTRACT_TYPE].Rows.Find(DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID].ToString());
                        string strEmployeeID = DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.EMPLOYEE_ID].ToString();
                        if (rowOldContract != null)
                        {
                            string section = rowOldContract[Hr_Contract_Type_Name.AUTO_CONTRACT_CHARACTER].ToString();
                            string wsAutoContractNoType = rowOldContract[Hr_Contract_Type_Name.AUTO_CONTRACT_NO_TYPE].ToString();

                            string strAutoYear;
                            // Year and month come from the row's start date, so a row without
                            // CONTRACT_FROMTIME makes Convert.ToDateTime throw before any pattern
                            // piece is read.
                            strAutoYear = System.Convert.ToDateTime(DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME]).Year.ToString();

                            string strAutoMonth;
                            strAutoMonth = Convert.ToDateTime(DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME]).Month.ToString("00");

                            if (!string.IsNullOrEmpty(section))
                            {
                                string checkStr = section;
                                char[] splitter = { '/' };
                                // The pattern is split on '/', and each piece adds one segment;
                                // the slashes themselves are dropped. For example, a pattern of
                                // literal, YYYY and 0000 yields the literal, then the four-digit
                                // year, then a zero-padded counter, with nothing between them.
                                string[] ix = checkStr.Split(splitter);

                                for (int s = 0; s < ix.GetLength(0); s++)
                                {
                                    // A piece that parses as the integer 0, such as "0000", is
                                    // treated as a counter format. Any other numeric piece, such
                                    // as "15", is copied as text.
                                    if (Int32.TryParse(ix[s], out code))
                                    {
                                        if (code == 0)
                                        {
                                            // The counter key depends on the contract type's
                                            // numbering scope. An empty scope or ALL uses one
                                            // running counter, YEAR adds the start year and MONTH
                                            // adds the two-digit start month. For the CALTETIX
                                            // customer the key also carries mOrganization_Id, so
                                            // each organization counts separately.
                                            if (String.IsNullOrEmpty(wsAutoContractNoType) || wsAutoContractNoType.Equals(Hr_Contract_AutoContractNo_Type.ALL))
                                            {
                                                if (GARRERIAMain.Customer == Customers.CALTETIX) auto = Convert.ToInt32(Functions.GetAutoCode(String.Format("Hr_Employee_Contract_Temp_New_{0}", mOrganization_Id), GARRERIAMain));
                                                else auto = Convert.ToInt32(Functions.GetAutoCode(String.Format("Hr_Employee_Contract_Temp_New"), GARRERIAMain));
                                            }
                                            else if (wsAutoContractNoType.Equals(Hr_Contract_AutoContractNo_Type.YEAR))
                                            {
                                                if (GARRERIAMain.Customer == Customers.CALTETIX) auto = Convert.ToInt32(Functions.GetAutoCode(String.Format("Hr_Employee_Contract_Temp_New_{0}_{1}", mOrganization_Id, strAutoYear), GARRERIAMain));
                                                else auto = Convert.ToInt32(Functions.GetAutoCode(String.Format("Hr_Employee_Contract_Temp_New_{0}", strAutoYear), GARRERIAMain));
                                            }
                                            else if (wsAutoContractNoType.Equals(Hr_Contract_AutoContractNo_Type.MONTH))
                                            {
                                                if (GARRERIAMain.Customer == Customers.CALTETIX) auto = Convert.ToInt32(Functions.GetAutoCode(String.Format("Hr_Employee_Contract_Temp_New_{0}_{1}", mOrganization_Id, strAutoMonth), GARRERIAMain));
                                                else auto = Convert.ToInt32(Functions.GetAutoCode(String.Format("Hr_Employee_Contract_Temp_New_{0}", strAutoMonth), GARRERIAMain));
                                            }
                                            // The piece itself is the numeric format string. For
                                            // example, piece "0000" with counter 7 gives "0007",
                                            // and piece "0" with counter 7 gives "7".
                                            wsContractAutoCharacter = wsContractAutoCharacter + auto.ToString(ix[s]);
                                        }
                                        else
                                        {
                                            wsContractAutoCharacter = wsContractAutoCharacter + ix[s];
                                        }
                                    }
                                    else
                                    {
                                        // Word tokens are compared after upper-casing the piece.
                                        // YY takes the last two characters of the year string, so
                                        // a four-digit year keeps its final two digits.
                                        if (ix[s].ToUpper().Equals(Hr_Contract_AutoContractNo_Available_Type.YYYY)) wsContractAutoCharacter = wsContractAutoCharacter + Convert.ToDateTime(DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME]).Year.ToString();
                                        else if (ix[s].ToUpper().Equals(Hr_Contract_AutoContractNo_Available_Type.YY)) wsContractAutoCharacter = wsContractAutoCharacter + Convert.ToDateTime(DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME]).Year.ToString().Substring(Convert.ToDateTime(DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME]).Year.ToString().Length - 2);
                                        else if (ix[s].ToUpper().Equals(Hr_Contract_AutoContractNo_Available_Type.M)) wsContractAutoCharacter = wsContractAutoCharacter + Convert.ToDateTime(DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME]).Month.ToString("00");
                                        else if (ix[s].ToUpper().Equals(Hr_Contract_AutoContractNo_Available_Type.D)) wsContractAutoCharacter = wsContractAutoCharacter + Convert.ToDateTime(DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_FROMTIME]).Day.ToString("00");
                                        else if (ix[s].ToUpper().Equals(Hr_Contract_AutoContractNo_Available_Type.EMPLOYEE_ID)) wsContractAutoCharacter = wsContractAutoCharacter + DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.EMPLOYEE_ID].ToString();
                                        else if (ix[s].ToUpper().Equals(Hr_Contract_AutoContractNo_Available_Type.PR_ORG_NAME)) wsContractAutoCharacter = wsContractAutoCharacter + GetPrOrganizationShortName(mPr_Organization_Id);
                                        else if (ix[s].ToUpper().Equals(Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID)) wsContractAutoCharacter = wsContractAutoCharacter + DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID].ToString();
                                        else if (ix[s].ToUpper().StartsWith(Hr_Contract_AutoContractNo_Available_Type.Length))
                                        {
                                            try
                                            {
                                                string sContractTypeId = DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID].ToString();
                                                // After the prefix is removed, the rest of the piece
                                                // is the numeric format. The counter key also
                                                // carries the contract type, so each type counts
                                                // separately within the same scope.
                                                string strLength = ix[s].Replace(Hr_Contract_AutoContractNo_Available_Type.Length, "");
                                                if (wsAutoContractNoType.Equals(Hr_Contract_AutoContractNo_Type.YEAR)) wsContractAutoCharacter = wsContractAutoCharacter + Convert.ToInt32(Functions.GetAutoCode(String.Format("Hr_Employee_Contract_Temp_New_{0}_{1}", strAutoYear, sContractTypeId), GARRERIAMain)).ToString(strLength);
                                                else if (wsAutoContractNoType.Equals(Hr_Contract_AutoContractNo_Type.MONTH)) wsContractAutoCharacter = wsContractAutoCharacter + Convert.ToInt32(Functions.GetAutoCode(String.Format("Hr_Employee_Contract_Temp_New_{0}_{1}", strAutoMonth, sContractTypeId), GARRERIAMain)).ToString(strLength);
                                                else wsContractAutoCharacter = wsContractAutoCharacter + Convert.ToInt32(Functions.GetAutoCode(String.Format("Hr_Employee_Contract_Temp_New_{0}", sContractTypeId), GARRERIAMain)).ToString(strLength);
                                            }
                                            catch (Exception)
                                            {
                                                // Any failure here, such as an unusable format or a
                                                // non-numeric auto code, is reported as a
                                                // configuration error naming the whole pattern.
                                                throw new Exception(String.Format("Config for Contract Type {0} Is Not Correct", section));
                                            }
                                        }
                                        else if (ix[s].ToUpper().StartsWith(Hr_Contract_AutoContractNo_Available_Type.EmployeeSequent))
                                        {
                                            try
                                            {
                                                string strLength = ix[s].Replace(Hr_Contract_AutoContractNo_Available_Type.EmployeeSequent, "");
                                                // The employee's sequence comes from the database
                                                // query for this contract type and PR_KEY, then
                                                // formatted like the Length token. For example, a
                                                // stored maximum of 4 with remainder "00" gives
                                                // "05".
                                                wsContractAutoCharacter = wsContractAutoCharacter + getEmployeeSequenceContractNo(DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID].ToString(), DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.PR_KEY].ToString(), strEmployeeID).ToString(strLength);
                                            }
                                            catch (Exception)
                                            {
                                                throw new Exception(String.Format("Config for Contract Type {0} Is Not Correct", section));
                                            }
                                        }
                                        else if (ix[s].ToUpper().StartsWith(Hr_Contract_AutoContractNo_Available_Type.Sequent))
                                        {
                                            try
                                            {
                                                string strLength = ix[s].Replace(Hr_Contract_AutoContractNo_Available_Type.Sequent, "");
                                                // Uses the row's position from index. For example,
                                                // the second of three sorted rows gets 2, which
                                                // remainder "000" formats as "002".
                                                wsContractAutoCharacter = wsContractAutoCharacter + index.ToString(strLength);
                                            }
                                            catch (Exception)
                                            {
                                                throw new Exception(String.Format("Config for Contract Type {0} Is Not Correct", section));
                                            }
                                        }
                                        else
                                        {
                                            // Unrecognised pieces are copied as literal text.
                                            wsContractAutoCharacter = wsContractAutoCharacter + ix[s];
                                        }
                                    }
                                }
                            }
                        }
                        // The row is updated only when Common.String_Compare reports the built
                        // string differs from empty, so a type without a pattern leaves the row
                        // unnumbered.
                        if (Common.String_Compare(wsContractAutoCharacter, string.Empty) == false)
                        {
                            DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.REF_CONTRACT_NUMBER] = wsContractAutoCharacter;
                            DataTable.DefaultView[i].EndEdit();
                        }
                    }
                    if (check_businessRule)
                    {
                        if (DataTable.DefaultView[i][Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID].ToString().Equals(String.Empty))
                        {
                            // The exception stops the whole walk, so rows later in the sort order
                            // are neither numbered nor checked.
                            throw new GARRERIAException(null, MsgCommon.HR_INPUT_EMPLOYEE_FR_KEY, TableName, Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID, 0);
                        }
                    }
                    i = i + 1;
                }
            }
        }
        #endregion methods Load data and CheckBusinessRules

        /// <summary>
        /// Builds a query from SQL constants with placeholders for employee, contract type and
        /// PR_KEY, then runs it as a scalar. It returns the value plus one, or 1 when the query
        /// gives null or DBNull. For example, a stored 4 returns 5.
        /// </summary>
        private int getEmployeeSequenceContractNo(string contractTypeId, string prKey, string employeeId)
        {
            string[] strService = new string[] {
                    SQL_CONSTANTS.HR_GET_SEQUENCE_CONTRACT_NO,
                    GARRERIAMain.BuildParameterName(Hr_Employee_Contract_Temp_New_Name.EMPLOYEE_ID),
                    SQL_CONSTANTS.HR_GET_SEQUENCE_CONTRACT_NO_CONTRACT_TYPE,
                    GARRERIAMain.BuildParameterName(Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID),
                    SQL_CONSTANTS.HR_GET_SEQUENCE_CONTRACT_NO_PR_KEY,
                    GARRERIAMain.BuildParameterName(Hr_Employee_Contract_Temp_New_Name.PR_KEY),
                    SQL_CONSTANTS.HR_GET_SEQUENCE_CONTRACT_NO_END
                };
            string mName = string.Concat(strService);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mName);
            #region Add param Value
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Contract_Temp_New_Name.EMPLOYEE_ID, DbType.String, employeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID, DbType.String, contractTypeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Contract_Temp_New_Name.PR_KEY, DbType.String, prKey);
            #endregion
            object row = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (row != null)
            {
                if (row != System.DBNull.Value)
                {
                    // Convert.ToInt16 limits the stored value to 32767; a larger value throws
                    // OverflowException, which the caller reports as a configuration error.
                    return Convert.ToInt16(row) + 1;
                }
            }
            return 1;
        }
        /// <summary>
        /// Returns the SHORT_NAME of the organization row found by key, or an empty string when no
        /// row matches. The organization table must already be in the DataSet, because indexing a
        /// missing table yields null and the Find call then throws.
        /// </summary>
        public string GetPrOrganizationShortName(string pOrganizationId)
        {
            DataRow row = DataSet.Tables[TableNames.NV_HR_ORGANIZATION].Rows.Find(pOrganizationId);
            if (row != null)
            {
                return row[Hr_Organization_Name.SHORT_NAME].ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Finds the row's contract type and copies its EXCEED_TIME_STATUS, which is also the
        /// period length. It then sets CONTRACT_EXPIREDTIME from CONTRACT_FROMTIME: with unit 30
        /// and DAY the end is start + 29 days, with unit 2 and YEAR it is start + 2 years − 1 day,
        /// with any other code start + unit months − 1 day. Unit 0 clears the expiry. No matching
        /// type leaves the row unchanged.
        /// </summary>
        public void Calculate_ContractPeriod(DataRow row)
        {
            // A deleted row's current values cannot be read or written, so such rows are skipped.
            if (row.RowState != DataRowState.Deleted)
            {
                // Unlike LoadOtherDm, this load ignores NoDanhmuc, so the contract type table is
                // present whenever AddNew reaches this point.
                if (DataSet.Tables.IndexOf(TableNames.NV_HR_CONTRACT_TYPE) < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TableNames.NV_HR_CONTRACT_TYPE, TableNames.NH_HR_CONTRACT);
                if (DataSet.Tables[TableNames.NV_HR_CONTRACT_TYPE] != null)
                {
                    foreach (DataRow drv in DataSet.Tables[TableNames.NV_HR_CONTRACT_TYPE].Rows)
                    {
                        // Contract type ids are matched as trimmed strings with an ordinal,
                        // case-sensitive comparison; the first match is used and the loop ends at
                        // the break.
                        if (String.Compare(drv[Hr_Contract_Type_Name.CONTRACT_TYPE_ID].ToString().Trim(), row[Hr_Contract_Type_Name.CONTRACT_TYPE_ID].ToString().Trim()) == 0)
                        {
                            row[Hr_Contract_Template_Name.EXCEED_TIME_STATUS] = drv[Hr_Contract_Template_Name.EXCEED_TIME_STATUS];

                            // A contract type without an EXCEED_TIME_STATUS value makes
                            // Convert.ToInt16 throw, so every matched type needs one.
                            int unit = Convert.ToInt16(row[Hr_Contract_Template_Name.EXCEED_TIME_STATUS]);
                            if (unit != 0)
                            {
                                DateTime dtFromTime;
                                // The DAY rule counts the start day as day one, hence unit − 1.
                                // The year and month rules subtract one day after adding the
                                // period, so the contract ends the day before the same date comes
                                // round again.
                                if (String.Compare(drv[Hr_Contract_Type_Name.UNIT_CODE].ToString(), Hr_Contract_Unit_Type.DAY) == 0) { row[Hr_Contract_Template_Name.CONTRACT_EXPIREDTIME] = Convert.ToDateTime(row[Hr_Contract_Template_Name.CONTRACT_FROMTIME], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddDays(unit - 1); }
                                else if (String.Compare(drv[Hr_Contract_Type_Name.UNIT_CODE].ToString(), Hr_Contract_Unit_Type.YEAR) == 0) { dtFromTime = Convert.ToDateTime(row[Hr_Contract_Template_Name.CONTRACT_FROMTIME], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat); dtFromTime = dtFromTime.AddYears(unit); row[Hr_Contract_Template_Name.CONTRACT_EXPIREDTIME] = dtFromTime.AddDays(-1); }
                                else { dtFromTime = Convert.ToDateTime(row[Hr_Contract_Template_Name.CONTRACT_FROMTIME], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat); dtFromTime = dtFromTime.AddMonths(unit); row[Hr_Contract_Template_Name.CONTRACT_EXPIREDTIME] = dtFromTime.AddDays(-1); }
                            }
                            else
                                row[Hr_Contract_Template_Name.CONTRACT_EXPIREDTIME] = DBNull.Value;
                            row.EndEdit();
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Scans DataTable in stored order for contracts of wsWorkingEmployeeId and keeps the day
        /// after the latest expiry. The first considered row for another employee after such a
        /// match ends the scan. It returns that day, also storing it in dtNextRecord when the scan
        /// ends early, or the current dtNextRecord when no expiry moved past the starting value.
        /// </summary>
        public DateTime GetDateTimeNextRecord(string pr_key)
        {
            // dtNow begins at a fixed early sentinel and dt keeps a copy, so comparing the two
            // later shows whether any expiry moved dtNow.
            DateTime dtNow = new DateTime(1900,1,1);
            DateTime dt = dtNow;
            string isWorking = String.Empty;
            foreach (DataRow row in DataTable.Rows)
            {
                // A non-deleted row is considered when pr_key is non-empty and the row's PR_KEY
                // differs, ignoring case, or when the row has pending changes. The row being added
                // is therefore skipped only while it is Unchanged.
                if (row.RowState != DataRowState.Deleted)
                if ((String.Compare(pr_key, String.Empty) != 0 && String.Compare(row[Hr_Employee_Contract_Temp_New_Name.PR_KEY].ToString().ToUpper(), pr_key.ToUpper()) != 0) || (row.RowState != DataRowState.Unchanged))
                {
                    if (row[Hr_Employee_Contract_Temp_New_Name.EMPLOYEE_ID].ToString() == wsWorkingEmployeeId)
                    {
                        isWorking = wsWorkingEmployeeId;
                        if(row[Hr_Employee_Contract_Temp_New_Name.CONTRACT_EXPIREDTIME] != null)
                        if(row[Hr_Employee_Contract_Temp_New_Name.CONTRACT_EXPIREDTIME] != DBNull.Value)
                        if (dtNow.CompareTo(Convert.ToDateTime(row[Hr_Employee_Contract_Temp_New_Name.CONTRACT_EXPIREDTIME])) < 0)
                        {
                            // dtNow holds expiry + 1 day, so a later expiry must be past that to
                            // replace it. For example, expiries on days 10 and 20 of a month give
                            // day 21.
                            dtNow = Convert.ToDateTime(row[Hr_Employee_Contract_Temp_New_Name.CONTRACT_EXPIREDTIME]).AddDays(1);
                        }
                    }
                    else if (isWorking == wsWorkingEmployeeId)
                    {
                        if (dtNow.CompareTo(dt) != 0)
                        {
                            dtNextRecord = dtNow;
                            return dtNow;
                        }
                        else return dtNextRecord;
                    }
                }
            }
            if (dtNow.CompareTo(dt) != 0)
                return dtNow;
            else return dtNextRecord;
        }
        #region check Format AutoContractNo -> filling to DataTable
        /// <summary>
        /// Does the same work as getEmployeeSequenceContractNo but binds the Employee_ID field as
        /// the employee, so results follow whatever that field holds when called.
        /// </summary>
        private int getSequenceContractNo(string contractTypeId, string prKey)
        {
            string[] strService = new string[] {
                    SQL_CONSTANTS.HR_GET_SEQUENCE_CONTRACT_NO,
                    GARRERIAMain.BuildParameterName(Hr_Employee_Contract_Temp_New_Name.EMPLOYEE_ID),
                    SQL_CONSTANTS.HR_GET_SEQUENCE_CONTRACT_NO_CONTRACT_TYPE,
                    GARRERIAMain.BuildParameterName(Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID),
                    SQL_CONSTANTS.HR_GET_SEQUENCE_CONTRACT_NO_PR_KEY,
                    GARRERIAMain.BuildParameterName(Hr_Employee_Contract_Temp_New_Name.PR_KEY),
                    SQL_CONSTANTS.HR_GET_SEQUENCE_CONTRACT_NO_END
                };
            string mName = string.Concat(strService);
            
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mName);
            #region Add param Value
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Contract_Temp_New_Name.EMPLOYEE_ID, DbType.String, Employee_ID);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Contract_Temp_New_Name.CONTRACT_TYPE_ID, DbType.String, contractTypeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Contract_Temp_New_Name.PR_KEY, DbType.String, prKey);
            #endregion

            object row = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (row != null)
            {
                if (row != System.DBNull.Value)
                {
                    // Adds one to the highest stored value, so the first contract of a type gets 1
                    // and a stored 2 gives 3; values above 32767 overflow Convert.ToInt16.
                    return Convert.ToInt16(row) + 1;
                }
            }
            return 1;

        }
        /// <summary>
        /// Maps an organization key to its ORGANIZATION_ID through the organization table. It
        /// returns an empty string when no row matches and on any exception, including a missing
        /// table, so callers cannot tell the two cases apart.
        /// </summary>
        public string GetOrganizationIDbyID(string pr_organization_id)
        {
            try
            {
                DataRow row = DataSet.Tables[TableNames.NV_HR_ORGANIZATION].Rows.Find(pr_organization_id);
                if (row != null)
                {
                    return row[Hr_Organization_Name.ORGANIZATION_ID].ToString();
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
