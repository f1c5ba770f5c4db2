/*
 * Builds and fills an in-memory table of employee contract rows for contract appendix work,
 * limited by a start and end date. The constructors first read two localized defaults and a system
 * variable, because LoadData splices the first two straight into its SQL text and binds the third
 * as a parameter. LoadData then joins fixed SQL fragments with parameter names and may add an
 * organization filter. It binds dates, status and code values, fills the DataSet table and loads
 * the lookup tables through LoadOtherDm. LoadFields describes the columns for the shared field
 * machinery, and Calculate_ContractPeriod derives a contract end date from a lookup row.
 * ImportData merges Excel rows into the loaded table, either updating rows found by
 * template-chosen keys or adding new rows, and removes every consumed row from the Excel table.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using GARRERIAFunc = GARRERIA.Base.Utilities.Functions;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Contract_Appendix_View : ObjectBase
    {
        /// <summary>
        /// Both date bounds default to today, so the isempty constructor and LoadEmptyData still
        /// have usable values if LoadData runs later without Start_Date or End_Date being set.
        /// </summary>
        private DateTime _start_date = DateTime.Today;
        private DateTime _end_date = DateTime.Today;
        /// <summary>
        /// The status and category defaults hold localized reference codes. LoadData writes them
        /// into the query as literal text, not as bound parameters.
        /// </summary>
        private string _Defaut_Status_ID = String.Empty;
        private string _Defaut_CategoryID = String.Empty;
        /// <summary>
        /// Holds the basic-salary system variable as text; LoadData binds it to the CODE parameter.
        /// </summary>
        private string _Defaut_Idx1 = String.Empty;

        public bool Is_Find_StartDate = false;

        /// <summary>
        /// Short alias for the GARRERIAMain instance held by the base class; every manager and
        /// database call in this class goes through it.
        /// </summary>
        private GARRERIAMainBase FTSM
        {
            get { return GARRERIAMain; }
        }

        #region Constructors
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>        
        public Hr_Employee_Contract_Appendix_View(GARRERIAMain ftsmain, DateTime start_date, DateTime end_date)
            : base(ftsmain, Hr_Tables.TABLE_HR_EMPLOYEE_CONTRACT)
        {
            // The defaults must be set before LoadData, because the query text is built from them
            // and would otherwise hold empty strings.
            _Defaut_Status_ID = FTSM.MsgManager.Localize(Consts.REFCODE_HR_NEW_APPENDIX_STATUS_NEW);
            _Defaut_CategoryID = FTSM.MsgManager.Localize(Consts.REFCODE_HR_NEW_APPENDIX_CATEGORY_NEW);
            _Defaut_Idx1 = FTSM.SystemVars.GetSystemVar(CommonVars.BASIC_SALARY_ID).ToString();

            // The dates are stored before LoadData because they are bound as the start-date,
            // trade-union-to-date and term-date parameters.
            _start_date = start_date;
            _end_date = end_date;
            // LoadData runs before LoadFields, so the field list is rebuilt after the table and
            // its lookup tables already exist.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, no query runs and the dates stay at today; only the defaults and
        /// the field list are prepared.
        /// </summary>
        public Hr_Employee_Contract_Appendix_View(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Hr_Tables.TABLE_HR_EMPLOYEE_CONTRACT)
        {
            _Defaut_Status_ID = FTSM.MsgManager.Localize(Consts.REFCODE_HR_NEW_APPENDIX_STATUS_NEW);
            _Defaut_CategoryID = FTSM.MsgManager.Localize(Consts.REFCODE_HR_NEW_APPENDIX_CATEGORY_NEW);
            _Defaut_Idx1 = FTSM.SystemVars.GetSystemVar(CommonVars.BASIC_SALARY_ID).ToString();
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion
        #region Method Getsets
        /// <summary>
        /// Changing Start_Date or End_Date has no effect on loaded rows until LoadData is called
        /// again.
        /// </summary>
        public DateTime Start_Date
        {
            get { return _start_date; }
            set { _start_date = value; }
        }
        public DateTime End_Date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Each call replaces FieldCollection with a new list. Every entry is looked up by table
        /// name, column constant and DbType, with the final argument true on each of them. The
        /// DbType given here is the type the field machinery will treat the column as, for example
        /// Currency for the allowance columns and Int32 for the overtime allowances.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.BRANCH_ID, DbType.Int32, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.CONTRACT_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.DEPARTMENT_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.ORG_STRUCTURE_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.BANK_ACCOUNT, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.BANK_TAXCODE, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.BANK_NAME, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.BANK_ACCOUNT_TYPE, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.CURRENCY_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.MEAL_ALLOWANCE, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.PHONE_ALLOWANCE, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.TRADE_UNION_TO_DATE, DbType.Date, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.TRADE_UNION_FROM_DATE, DbType.Date, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.TRADE_UNION_STATUS_ID, DbType.String, true));
            // Contract period month and several other columns come from nested Hr_Fields groups
            // instead of the top-level constants, but they are registered against the same table.
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.Hr_CONTRACT.Col_CONTRACT_PERIOD_MONTH, DbType.Int32, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.CONTRACT_TERM_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.CONTRACT_START_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.POINT_PAYROLL, DbType.Double, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.UNIFORM_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.UNIFORM_SIZE_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.JOB_TITLE_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.EMP_STATUS_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.FILED_OF_WORK, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.QUALIFICATION_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_RANK_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.CONTRACT_TYPE_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_SCALE_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.BANK_ACC_CUSTOMER_NAME, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.CONTRACT_SIGN_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.EMP_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.GI_COL_GENDER, DbType.Int32, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.GI_COL_FIRST_NAME, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.GI_COL_MIDLE_NAME, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.GI_COL_LAST_NAME, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.CONTRACT_SIGN_STATUS_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.CONTRACT_SIGN_BY, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.COL_COST_CENTER_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.Hr_CONTRACT.COL_CONTRACT_VERSION, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.COL_CONTRACT_CHANGE_TYPE_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.COL_CONTRACT_FILE, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.Hr_CONTRACT.COL_EXTEND_COUNT, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.EMP_TYPE_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.CLASSIFICATION_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.DEFAULT_ROLE_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.PERFORMANCE_SALARY_PERCENTAGE, DbType.Decimal, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.Hr_CONTRACT.COL_LENGTH_OF_SERVICE_CALC_DATE, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.Hr_CONTRACT.COL_WORK_PERMIT_ID, DbType.Int32, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.WEEKDAY_OVERTIME_ALLOWANCE, DbType.Int32, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.WEEKDAY_NIGHT_SHIFT_ALLOWANCE, DbType.Int32, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.WEEKEND_OVERTIME_ALLOWANCE, DbType.Int32, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.WEEKEND_NIGHT_SHIFT_ALLOWANCE, DbType.Int32, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.RESPONSIBLE_ALLOWANCE_AMOUNT, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.INSURANCE_SALARY_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.BROKER_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.FUNCTION_ID, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.MANAGE_ALLOWANCE, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.WORKING_TIME_REGIME_ID_1, DbType.String, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.CONTRACT_COUNT_NORMALLY, DbType.Double, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_PREPAID_PERCENTAGE, DbType.Double, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_1, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_2, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_3, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_4, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_5, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_6, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_7, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_8, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_9, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_10, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_11, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_12, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_13, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_14, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_15, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_16, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_17, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_18, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_19, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_20, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_21, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_22, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_23, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_24, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_25, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_26, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_27, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_28, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_29, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_30, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_31, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_32, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_33, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_34, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_35, DbType.Currency, true));
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.SALARY_ALLOWANCE_36, DbType.Currency, true));
            // The payroll-visibility flag is registered as Int16, unlike the Int32 flags above it.
            this.FieldCollection.Add(FTSM.FieldManager.GetFieldInfo(TableName, Hr_Fields.Hr_COMPUTE_PAYROLL.IS_SHOW_PAYROLL, DbType.Int16, true));

        }

        /// <summary>
        /// Each lookup table is added only when no table of that name is already in the DataSet, so
        /// repeated LoadData calls do not duplicate tables. RefreshDm is the method that reloads
        /// them unconditionally.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
            {
                // A Copy of the shared organization table is added. This gives the DataSet its own
                // instance, so changes made through this view do not reach the table held on
                // GARRERIAMain.
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf(Hr_Tables.TABLE_HR_CONTRACT_SIGN_STATUS) < 0)
            {
                // The returned tables are not used here; each load call is passed this.DataSet and
                // is called for its effect on that DataSet.
                DataTable CONTRACT_SIGN_STATUS = FTSM.TableManager.LoadTableByFilter(this.DataSet,
                    Hr_Tables.TABLE_HR_CONTRACT_SIGN_STATUS, Hr_Fields.NAME);
            }
            if (this.DataSet.Tables.IndexOf(Hr_Tables.TABLE_HR_CONTRACT_CHANGE_TYPE) < 0)
            {
                DataTable tempTable = FTSM.TableManager.LoadLocalizedTable(
                    this.DataSet, Hr_Tables.TABLE_HR_CONTRACT_CHANGE_TYPE, Hr_Fields.ID, Hr_Fields.DESCRIPTION);
            }
            if (this.DataSet.Tables.IndexOf(CommonTables.PR_PAYROLL_ITEM) < 0)
            {
                DataTable permit = FTSM.TableManager.LoadLocalizedTable(
                    this.DataSet, CommonTables.PR_PAYROLL_ITEM, CommonTables.IDX, Hr_Fields.NAME);
            }
        }
        /// <summary>
        /// Reloads the sign-status, change-type and payroll-item lookups every time it is called,
        /// with no existence check. The organization table is not refreshed here.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dmSTATUS = FTSM.TableManager.LoadTableByFilter(this.DataSet, Hr_Tables.TABLE_HR_CONTRACT_SIGN_STATUS, Hr_Fields.NAME);


            DataTable dmCHANGE = FTSM.TableManager.LoadTableByFilter(this.DataSet, Hr_Tables.TABLE_HR_CONTRACT_CHANGE_TYPE, Hr_Fields.NAME);

            DataTable dmPermit = FTSM.TableManager.LoadLocalizedTable(
                this.DataSet, CommonTables.PR_PAYROLL_ITEM, CommonTables.IDX, Hr_Fields.NAME);
        }
        /// <summary>
        /// Load toàn bộ dữ liệu từ hệ thống lên
        /// </summary>
        public override void LoadData()
        {
            // The server's current date and time, not the client clock, is bound later as the
            // contract sign date parameter.
            DateTime d = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            DataTable.Clear();

            // The 33 pieces alternate between SQL text fragments and inserted values. Most
            // inserted values are parameter names built by BuildParameterName; the category and
            // status defaults appear as raw text at positions 9, 15, 19 and 25. The order has to
            // follow the fragment numbering. PART_3 is used twice, at positions 4 and 12.
            string[] param = new string[33];
            param[0] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_1;
            // The start-date parameter name appears at several points in the query. All of these
            // uses share the single value bound at the end of the method, so the appendix window
            // is measured from one start date throughout.
            param[1] = FTSM.BuildParameterName(Hr_Fields.CONTRACT_START_DATE);
            param[2] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_2;
            param[3] = FTSM.BuildParameterName(Hr_Fields.CONTRACT_START_DATE);
            param[4] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_3;
            param[5] = FTSM.BuildParameterName(Hr_Fields.CONTRACT_START_DATE);
            param[6] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_4;
            param[7] = FTSM.BuildParameterName(Hr_Fields.CONTRACT_START_DATE);
            param[8] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_5;
            param[9] = _Defaut_CategoryID;
            param[10] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_6;
            param[11] = FTSM.BuildParameterName(Hr_Fields.CONTRACT_START_DATE);
            param[12] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_3;
            param[13] = FTSM.BuildParameterName(Hr_Fields.CONTRACT_START_DATE);
            param[14] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_7;
            param[15] = _Defaut_Status_ID;
            param[16] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_8;
            param[17] = FTSM.BuildParameterName(Hr_Fields.CONTRACT_START_DATE);
            param[18] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_9;
            param[19] = _Defaut_CategoryID;
            param[20] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_10;
            param[21] = FTSM.BuildParameterName(Hr_Fields.CONTRACT_START_DATE);
            param[22] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_11;
            param[23] = FTSM.BuildParameterName(Hr_Fields.CONTRACT_START_DATE);
            param[24] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_12;
            param[25] = _Defaut_Status_ID;
            param[26] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_13;
            param[27] = FTSM.BuildParameterName(Hr_Fields.EMP_STATUS_ID);
            param[28] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_14;
            param[29] = FTSM.BuildParameterName(Hr_Fields.CODE);
            param[30] = Hr_Sql.CONTRACT_APPENDIX_VIEW_PART_15;
            param[31] = FTSM.BuildParameterName(Hr_Fields.CONTRACT_SIGN_DATE);
            param[32] = Hr_Sql.CONTRACT_APPENDIX_VIEW_END;
            // string.Concat joins the pieces with no separators, so any spacing between a fragment
            // and a parameter name has to be inside the fragments.
            string query = string.Concat(param);

            // The organization restriction is considered only in multi-organization mode. In
            // single-organization mode the query runs unchanged.
            if (FTSM.IsMultiOrganization)
            {
                // The filter is added only when isEmptyGUID returns true for the user's
                // organization ID compared with the all-organizations ID.
                if (GARRERIAFunc.isEmptyGUID(FTSM.UserInfo.OrganizationID, CommonVars.ALL_ORGANIZATION_ID))
                {
                    // The organization filter is written against the department column, so that
                    // name is replaced with the provider-organization column of the
                    // department-transfer structure before InsertTextADO places the text at the
                    // WHERE marker.
                    query = GARRERIAFunc.InsertTextADO(query, CommonVars.SQL_WHERE, GetOrganizationFilter().Replace(Hr_Fields.DEPARTMENT_ID,
                        Hr_Fields.Hr_DEPARTMENT_TRANSFER.Col_PROVIDER_ORGANIZATIONID));
                }
            }
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }

            // Parameters are bound after the text is complete, so the organization filter
            // insertion cannot shift any parameter. Binding is by name, not position.
            DbCommand dbCommand = FTSM.DbMain.GetSqlStringCommand(query);
            // The employee status parameter comes from a fixed default value, not from the status
            // default read in the constructor.
            FTSM.DbMain.AddInParameter(dbCommand, Hr_Fields.EMP_STATUS_ID, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
            FTSM.DbMain.AddInParameter(dbCommand, Hr_Fields.CODE, DbType.String, _Defaut_Idx1);            
            // The end date is bound to the term-date parameter and the start date to the
            // trade-union-to-date parameter, so both names carry the window bounds and not the
            // meaning their column names suggest.
            FTSM.DbMain.AddInParameter(dbCommand, Hr_Fields.CONTRACT_TERM_DATE, DbType.DateTime, _end_date);
            FTSM.DbMain.AddInParameter(dbCommand, Hr_Fields.TRADE_UNION_TO_DATE, DbType.DateTime, _start_date);
            FTSM.DbMain.AddInParameter(dbCommand, Hr_Fields.CONTRACT_SIGN_DATE, DbType.DateTime, d);
            FTSM.DbMain.AddInParameter(dbCommand, Hr_Fields.CONTRACT_START_DATE, DbType.DateTime, _start_date);

            // Fills the DataSet table named TableName. LoadOtherDm then adds any lookup tables
            // that are still absent.
            FTSM.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            LoadOtherDm();
        }

        /// <summary>
        /// The condition 1 = 2 is always false, so the query returns the table's columns with no
        /// rows. This gives DataTable an empty schema for new entries.
        /// </summary>
        public override void LoadEmptyData()
        {
            string query = "select * from hr_employee_contract where 1 = 2";
            DbCommand dbCommand = FTSM.DbMain.GetSqlStringCommand(query);

            FTSM.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is re-pointed at the table just filled in the DataSet; LoadData does not
            // do this reassignment.
            this.DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Check Quyen
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_CONTRACT;
            }
        }

        /// <summary>
        /// Looks up the sign-status table for the first row whose CODE matches the row's period
        /// category and uses its month count. For example, a from-date of 1 January with 12 months
        /// gives 1 January a year later, minus one day, which is 31 December. AddMonths clamps to
        /// month end, so 31 January plus one month lands on the last day of February before the day
        /// is subtracted. If the table is absent or no code matches, the row is left unchanged.
        /// </summary>
        public void Calculate_ContractPeriod(DataRow row)
        {
            if (this.DataSet.Tables[Hr_Tables.TABLE_HR_CONTRACT_SIGN_STATUS] != null)
            {
                foreach (DataRow rowContractPeriod in this.DataSet.Tables[Hr_Tables.TABLE_HR_CONTRACT_SIGN_STATUS].Rows)
                {
                    if (GARRERIAFunc.EqualString(rowContractPeriod[Hr_Fields.CODE].ToString(),
                        row[Hr_Fields.Hr_CONTRACT.Col_CONTRACT_PERIOD_CATEGORY_ID].ToString()))
                    {
                        // The month-name column receives the raw month count, not a text label.
                        row[Hr_Fields.Hr_CONTRACT.Col_CONTRACT_PERIOD_MONTH_NAME] = rowContractPeriod[Hr_Fields.NUMBER_OF_MONTH];
                        // The from-date is parsed with the application's culture, and the month
                        // count is converted to Int16. A DBNull in either value throws from
                        // Convert instead of being skipped.
                        row[Hr_Fields.Hr_CONTRACT.Col_CONTRACT_TO_DATE] = Convert.ToDateTime(row[Hr_Fields.Hr_CONTRACT.Col_CONTRACT_FROM_DATE],
                            FTSM.GARRERIACultureInfo.DateTimeFormat).AddMonths(
                            Convert.ToInt16(rowContractPeriod[Hr_Fields.NUMBER_OF_MONTH])).AddDays(-1);
                        // Stops at the first match, so duplicate codes in the lookup table never
                        // override an earlier row.
                        break;
                    }
                }
            }
        }
        #endregion

        #region Method Special Import Data

        /// <summary>
        /// Hàm thực hiện import dữ liệu từ Excel
        /// </summary>
        /// <param name="excelData">Dữ liệu Excel</param>
        public override void ImportData(DataTable excelData,
            DataTable dm_template_detail, bool is_modify)
        {
            // In both modes, each Excel row that is used is collected and deleted at the end of
            // its branch. The rows left in excelData are the ones that were invalid, not matched,
            // or skipped as duplicates.
            try
            {
                //Trường hợp cho phép modify data dựa trên key được khai 
                // báo trong dm_template_detail
                if (is_modify)
                {
                    // The table's primary key is changed temporarily for lookups with Find, so the
                    // original key is saved and restored on both normal exits of this branch.
                    DataColumn[] saveDataTablePrimaryKeys = DataTable.PrimaryKey;

                    //Trường hợp cho phép modify data
                    //Thì key là key nào do nguời dùng tự chọn
                    object[] keys;
                    String[] includeFieldsList;
                    string ignoreFields;
                    // GetKeyDmTemplateDetail sets the lookup key from the template and also
                    // returns a key buffer, the Excel column names that feed it in the same order,
                    // and the fields that must not be overwritten.
                    this.DataTable.PrimaryKey = this.GetKeyDmTemplateDetail(
                        dm_template_detail, out keys, out includeFieldsList,
                        out ignoreFields);

                    List<DataRow> removeRows = new List<DataRow>();

                    // Duyệt excel Data
                    foreach (DataRow rowExcel in excelData.Rows)
                    {
                        // Rows rejected by IsValidExcelData are neither applied nor removed, so
                        // they stay in excelData.
                        if (IsValidExcelData(rowExcel, dm_template_detail))
                        {
                            for (int j = 0; j < includeFieldsList.Length; j++)
                            {
                                // If a key column is missing from the Excel sheet, the method
                                // restores the key and returns at once. Rows already applied keep
                                // their changes, but they are not deleted from excelData because
                                // the removal loop never runs.
                                if (excelData.Columns.IndexOf(includeFieldsList[j]) < 0)
                                {
                                    DataTable.PrimaryKey = saveDataTablePrimaryKeys;
                                    return;
                                }
                                // The same keys array is refilled for each Excel row, so every
                                // Find uses only the current row's values.
                                keys[j] = rowExcel[includeFieldsList[j]];
                            }
                            // An Excel row with no matching table row is left in excelData
                            // untouched.
                            DataRow importRow = this.DataTable.Rows.Find(keys);
                            if (importRow != null)
                            {
                                foreach (DataColumn column in excelData.Columns)
                                {
                                    if (this.DataTable.Columns.IndexOf(column.ColumnName) >= 0)
                                    {
                                        // Columns listed in ignoreFields are never overwritten,
                                        // even if the sheet contains them.
                                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column.ColumnName, ignoreFields))
                                        {
                                            if (rowExcel[column.ColumnName] != null)
                                            {
                                                // Empty cells are skipped, so a blank in Excel keeps
                                                // the existing value instead of clearing it.
                                                if (rowExcel[column.ColumnName] != DBNull.Value)
                                                {
                                           
                                                    // String columns get trimmed text. Other columns
                                                    // take the Excel value as is and rely on DataRow
                                                    // conversion, which throws if the value cannot be
                                                    // converted.
                                                    if (this.DataTable.Columns[column.ColumnName].DataType ==
                                                        Type.GetType(ParamType.STRING_TYPE))
                                                    {
                                                        importRow[column.ColumnName] =
                                                            rowExcel[column.ColumnName].ToString().Trim();
                                                    }
                                                    else
                                                    {
                                                        importRow[column.ColumnName] = rowExcel[column.ColumnName];
                                                    }

                                                    // NEW_RECORD is reset to 0 only when at least one
                                                    // value was actually copied.
                                                    importRow[CommonParam.NEW_RECORD] = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                                importRow.EndEdit();

                                // Rows are collected and deleted after the loop, because deleting
                                // inside the foreach would change excelData.Rows while it is being
                                // enumerated.
                                removeRows.Add(rowExcel);
                            }
                        }
                    }
                    foreach (DataRow removerRow in removeRows)
                    {
                        removerRow.Delete();
                    }
                    // AcceptChanges finalizes the deletions, so the deleted rows are dropped from
                    // excelData instead of lingering in a Deleted state.
                    excelData.AcceptChanges();

                    DataTable.PrimaryKey = saveDataTablePrimaryKeys;
                }
                else
                {
                    DataColumn[] saveDataTablePrimaryKeys = DataTable.PrimaryKey;
                    // In add mode, the lookup key is the single IdField column, used to detect ids
                    // that already exist.
                    DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[IdField] };

                    List<DataRow> removeRows = new List<DataRow>();

                    // Duyệt excel Data
                    foreach (DataRow rowExcel in excelData.Rows)
                    {
                        if (IsValidExcelData(rowExcel, dm_template_detail))
                        {
                            // Duplicate checking is done only when the sheet has an id column.
                            // Without one, every valid row is added as new.
                            if (excelData.Columns.IndexOf(IdField) >= 0)
                            {
                                // For a string id, the Excel value is upper-cased and trimmed
                                // before the lookup, matching how new rows store their id. Rows
                                // whose id is already present are skipped and stay in excelData.
                                if (DataTable.Rows.Find(this.IdFieldType == DbType.String ? (object)rowExcel[IdField].ToString().ToUpper().Trim() : rowExcel[IdField]) == null)
                                {
                                    // AddNew supplies the new row. Values are copied column by
                                    // column only where the table has a column of the same name
                                    // and the cell is not null or DBNull.
                                    DataRow importRow = AddNew();

                                    foreach (DataColumn column in excelData.Columns)
                                    {
                                        if (this.DataTable.Columns.IndexOf(column.ColumnName) >= 0)
                                        {
                                            if (rowExcel[column.ColumnName] != null)
                                            {
                                                if (rowExcel[column.ColumnName] != DBNull.Value)
                                                {
                                                    if (this.DataTable.Columns[column.ColumnName].DataType ==
                                                        Type.GetType(ParamType.STRING_TYPE))
                                                    {
                                                        importRow[column.ColumnName] =
                                                            rowExcel[column.ColumnName].ToString().Trim();
                                                    }
                                                    else
                                                    {
                                                        importRow[column.ColumnName] = rowExcel[column.ColumnName];
                                                    }

                                                    importRow[CommonParam.NEW_RECORD] = 0;
                                                }
                                            }
                                        }
                                    }
                                    if (this.IdFieldType == DbType.String)
                                    {
                                        importRow[IdField] = importRow[IdField].ToString().ToUpper().Trim();
                                    }
                                    importRow.EndEdit();

                                    removeRows.Add(rowExcel);
                                }
                            }
                            else
                            {
                                // Without an id column, no duplicate check is possible, so each
                                // valid row produces a new table row.
                                DataRow importRow = AddNew();

                                foreach (DataColumn column in excelData.Columns)
                                {
                                    if (this.DataTable.Columns.IndexOf(column.ColumnName) >= 0)
                                    {
                                        if (rowExcel[column.ColumnName] != null)
                                        {
                                            if (rowExcel[column.ColumnName] != DBNull.Value)
                                            {
                                                if (this.DataTable.Columns[column.ColumnName].DataType ==
                                                    Type.GetType(ParamType.STRING_TYPE))
                                                {
                                                    importRow[column.ColumnName] = rowExcel[column.ColumnName].ToString().Trim();
                                                }
                                                else
                                                {
                                                    importRow[column.ColumnName] = rowExcel[column.ColumnName];
                                                }

                                                importRow[CommonParam.NEW_RECORD] = 0;
                                            }
                                        }
                                    }
                                }
                                importRow.EndEdit();

                                removeRows.Add(rowExcel);
                            }
                        }
                    }

                    // Deletion and AcceptChanges follow the same pattern as modify mode, so only
                    // skipped or invalid Excel rows remain afterward.
                    foreach (DataRow removerRow in removeRows)
                    {
                        removerRow.Delete();
                    }
                    excelData.AcceptChanges();

                    // The original primary key is restored before returning in add mode.
                    DataTable.PrimaryKey = saveDataTablePrimaryKeys;
                }

            }
            catch (Exception theException)
            {
                throw theException;
            }
        }


        #endregion
    }
}
