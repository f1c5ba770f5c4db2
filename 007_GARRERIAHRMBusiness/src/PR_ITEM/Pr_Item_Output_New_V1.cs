/*
 * Loads, edits and saves per-employee output rows for one work date, item, organization and shift.
 * The caller sets the filter properties first; LoadData, LoadEmptyData or
 * GetUsp_LoadDataPrItemOutputNew then fills the shared DataTable inside the base DataSet. Edits
 * land in that table through UpdateDataInTable or AddEmployeeNhayKhau. UpdateData then copies only
 * the Added, Modified and Deleted rows into a table-valued parameter and sends it to a validation
 * procedure. Check_LockData sets IsLock, and while IsLock is true UpdateData saves nothing.
 * UpdateDataInTable looks rows up by the six-column primary key that LoadEmptyData sets, and
 * AddEmployeeNhayKhau replaces that key with three columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.PR;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output_New_V1 : ObjectBase
    {
        /// <summary>
        /// Set by Check_LockData or the IsLock setter; while it is true, UpdateData returns before
        /// touching the database.
        /// </summary>
        private bool mIsLock;
        /// <summary>
        /// Becomes true only after the validation procedure runs and the changes are accepted in
        /// UpdateData; nothing in this class sets it back to false.
        /// </summary>
        public bool IsUpdate;
        #region constructor

        /// <summary>
        /// When isempty is false the data loads inside the constructor, before any filter property
        /// can be set, so LoadData runs with the defaults: today's date, empty ids and unset
        /// DayStart and DayEnd. LoadFields runs in both cases.
        /// </summary>
        public Pr_Item_Output_New_V1(GARRERIAMain ftsmain
            , bool isempty) : base(ftsmain, HRM_DM.HRM_PR_ITEM_OUTPUT_NEW_TABLE)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the other constructor, but it also passes NoDanhMuc to the base constructor.
        /// Loading and field setup follow the same order.
        /// </summary>
        public Pr_Item_Output_New_V1(GARRERIAMain ftsmain
            , bool isempty, bool NoDanhMuc)
            : base(ftsmain, HRM_DM.HRM_PR_ITEM_OUTPUT_NEW_TABLE, NoDanhMuc)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        #endregion

        #region properties

        /// <summary>
        /// These fields back the filter properties. They become query parameters in the load
        /// methods and column defaults in UpdateData.
        /// </summary>
        private DateTime mWorkDate = DateTime.Today;
        private string mShiftId = string.Empty;
        private string mItemId = string.Empty;
        private string mOrganizationId = string.Empty;
        private string mTimeKeepingType = string.Empty;
        private string mEmployeeId = string.Empty;
        /// <summary>
        /// DateTime.MinValue means unset. LoadData switches to the date-range query and adds
        /// DAY_START and DAY_END only when both bounds differ from MinValue.
        /// </summary>
        public DateTime DayStart = DateTime.MinValue;
        public DateTime DayEnd = DateTime.MinValue;

        public DateTime DateWork
        {
            get { return mWorkDate; }
            set { mWorkDate = value; }
        }

        public string ShiftId
        {
            get { return mShiftId; }
            set { mShiftId = value; }
        }

        public string ItemId
        {
            get { return mItemId; }
            set { mItemId = value; }
        }

        public string PrOrganizationId
        {
            get { return mOrganizationId; }
            set { mOrganizationId = value; }
        }

        public string TimeKeepingType
        {
            get { return mTimeKeepingType; }
            set { mTimeKeepingType = value; }
        }

        public string EmployeeId
        {
            get { return mEmployeeId; }
            set { mEmployeeId = value; }
        }

        public bool IsLock
        {
            get { return mIsLock; }
            set { mIsLock = value; }
        }

        private string mListEmployeeId = string.Empty;
        /// <summary>
        /// Sent as the LIST parameter on every LoadData call; an empty string is passed through
        /// unchanged.
        /// </summary>
        public string List_Employee_Id
        {
            get { return mListEmployeeId; }
            set { mListEmployeeId = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Rebuilds the field list from scratch on each call, asking the field manager for each
        /// column with its DbType. Some entries pass a fourth argument of true, and the field
        /// manager decides what that means. Decimal columns here become Double columns in the
        /// UpdateData parameter table.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LINEID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ORGANIZATION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSTORROM_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OUTPUT_VALUE", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PIECE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OUTPUT_ERROR", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OUTPUT_INCREASE", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OUTPUT_REAL", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OUTPUT_STATUS", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_KEEPING_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HRM_OPERATION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HRM_PRODUCTION_PROCESS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BILLID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMP_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKING_TIME", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKING_LOCATION_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsCreatTimeSheet", DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA1_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA2_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA3_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TONG_OUTPUT_VALUE", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "K1", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "K2", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "K3", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA1_WORKING_TIME", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA1_OUTPUT_VALUE", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA2_WORKING_TIME", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA2_OUTPUT_VALUE", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA3_WORKING_TIME", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA3_OUTPUT_VALUE", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A1", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A2", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A3", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "B1", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "B2", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "B3", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C1", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C2", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C3", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "G1", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "G2", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "G3", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "H1", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "H2", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "H3", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "I1", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "I2", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "I3", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "J1", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "J2", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "J3", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "K1_WORKING_TIME", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "K1_OUTPUT_VALUE", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "K2_WORKING_TIME", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "K2_OUTPUT_VALUE", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "K3_WORKING_TIME", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "K3_OUTPUT_VALUE", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INPUT_USER_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INPUT_USER_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSTORROM_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA1_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA2_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA3_NAME", DbType.String));
            // The CASE expressions turn null values of the four name columns into empty strings,
            // and A.* appends every column of whatever the base query aliases as A.
            ExcludedFieldList = "CASE WHEN CRFULLNAME IS NULL THEN '' ELSE CRFULLNAME END AS CRFULLNAME, "
                + "CASE WHEN CRUFULLNAME IS NULL THEN '' ELSE CRUFULLNAME END AS CRUFULLNAME, "
                + "CASE WHEN ORGANIZAION_NAME IS NULL THEN '' ELSE ORGANIZAION_NAME END AS ORGANIZAION_NAME, "
                + "CASE WHEN ITEM_NAME IS NULL THEN '' ELSE ITEM_NAME END AS ITEM_NAME, " +
                 "A.*";
        }

        /// <summary>
        /// Points the base-class function field at this screen's CRUD entry, which the base class
        /// checks against.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_OUTPUT_NEW;
        }

        /// <summary>
        /// Empty override, so the LoadOtherDm call at the end of each load method does nothing for
        /// this class.
        /// </summary>
        public override void LoadOtherDm()
        {

        }

        /// <summary>
        /// Empty override; no secondary lists are refreshed.
        /// </summary>
        public override void RefreshDm()
        {

        }

        /// <summary>
        /// Picks the query text from the customer setting and the date bounds, adds every filter as
        /// a parameter, and reloads the table in place in the shared DataSet.
        /// </summary>
        public override void LoadData()
        {
            string QuerySQL = string.Empty;
            // This customer gets the procedure name as the command text. All other customers get a
            // table-function query.
            if (GARRERIAMain.Customer == CustomerName.SANXUAT)
            {
                QuerySQL = "Sp_Load_PrItem_Output_New_V1_SX";
            }
            else
            {
                // The range form is used only when both DayStart and DayEnd are set. If only one
                // is set, the parameterless form is used.
                if (DayStart != DateTime.MinValue && DayEnd != DateTime.MinValue)
                {
                    QuerySQL = "SELECT * FROM [dbo].[Fn_CongLaoDong_ListEmployee](@DAY_START, @DAY_END, '<DATA>'," + (List_Employee_Id == string.Empty ? "List_Employee_Id" : "") + ")";
                }
                else
                {
                    QuerySQL = "SELECT * FROM [dbo].[Fn_CongLaoDong()]";
                }
            }            

            // GetSqlStringCommand creates a text command; no CommandType is changed here, even in
            // the branch where the text is a procedure name.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(QuerySQL);

            // Uses the same both-bounds test as the query choice, so the range parameters exist
            // exactly when the range query was picked. DAY_START is sent as a date and DAY_END as
            // a date-time, so only the end keeps its time of day.
            if (DayStart != DateTime.MinValue && DayEnd != DateTime.MinValue)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.Date, DayStart);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, DayEnd);
            }
            // These parameters are added on every path, whether or not the chosen text refers to
            // them.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "WORK_DATE", DbType.Date, DateWork);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.String, ItemId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ORGANIZATION_ID", DbType.String, PrOrganizationId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TIME_KEEPING_TYPE", DbType.String, TimeKeepingType);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "SHIFT_ID", DbType.String, ShiftId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "LIST", DbType.String, List_Employee_Id);

            // Clearing first stops LoadDataSet from adding the new rows to the ones left from an
            // earlier load in the same named table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // The local reference is taken again after the fill, because LoadDataSet creates the
            // named table when it does not exist yet.
            DataTable = DataSet.Tables[TableName];           

            LoadOtherDm();
        }

        /// <summary>
        /// Builds a blank entry grid: one row per Pr_Item_Organization_Detail row that matches the
        /// item, organization and shift. It then sets the six-column primary key that
        /// UpdateDataInTable needs for its lookups.
        /// </summary>
        public override void LoadEmptyData()
        {
            // Only the four filter columns come from the detail table. Every other column is a ''
            // literal, so after the fill those columns hold text rather than their numeric or
            // boolean types.
            string QuerySQL = "SELECT " +
                                  "ITEM_ORGANIZATION_ID, " +
                                  "SHIFT_ID, " +
                                  "WORK_DATE, " +
                                  "ITEM_ID, " +
                                  "'' AS BILLID, " +
                                  "'' AS EMPLOYEE_ID, " +
                                  "'' AS LINEID, " +
                                  "'' AS PIECE_ID, " +
                                  "'' AS TIME_KEEPING_TYPE, " +
                                  "'' AS HRM_OPERATION_ID, " +
                                  "'' AS HRM_PRODUCTION_PROCESS_ID, " +
                                  "'' AS OUTPUT_VALUE, " +
                                  "'' AS OUTPUT_ERROR, " +
                                  "'' AS OUTPUT_INCREASE, " +
                                  "'' AS OUTPUT_REAL, " +
                                  "'' AS OUTPUT_STATUS, " +
                                  "'' AS OUTPUT_PAID, " +
                                  "'' AS OUTPUT_AMOUNT, " +
                                  "'' AS TOTAL_AMOUNT, " +
                                  "'' AS WORKING_TIME, " +
                                  "'' AS ITEM_UNIT_ID, " +
                                  "'' AS ITEM_UNIT_NAME, " +
                                  "'' AS WORKING_LOCATION_ID, " +
                                  "'' AS MISDEMEANOR_NAME, " +
                                  "'' AS MISDEMEANOR_CONDUCT_ID, " +
                                  "'' AS REASON_ERROR, " +
                                  "'' AS INPUT_USER_ID, " +
                                  "'' AS INPUT_USER_NAME, " +
                                  "'' AS LAST_UPDATE, " +
                                  "'' AS LAST_UPDATE_USER, " +
                                  "'' AS IS_ADVANCED, " +
                                  "'' AS ADVANCED_SALARY_YEAR, " +
                                  "'' AS PRINT_OFF, " +
                                  "'' AS IS_LOCK, " +
                                  "'' AS TEMP_ID, " +
                                  "'' AS CHANGE_KEY, " +
                                  "'' AS INSTORROM_ID, " +
                                  "'' AS CA1_ID, " +
                                  "'' AS CA2_ID, " +
                                  "'' AS CA3_ID, " +
                                  "'' AS MAY1, " +
                                  "'' AS MAY2, " +
                                  "'' AS MAY3, " +
                                  "'' AS K1, " +
                                  "'' AS K2, " +
                                  "'' AS K3, " +
                                  "'' AS CA1_WORKING_TIME, " +
                                  "'' AS CA1_OUTPUT_VALUE, " +
                                  "'' AS CA2_WORKING_TIME, " +
                                  "'' AS CA2_OUTPUT_VALUE, " +
                                  "'' AS CA3_WORKING_TIME, " +
                                  "'' AS CA3_OUTPUT_VALUE, " +
                                  "'' AS A1, " +
                                  "'' AS A2, " +
                                  "'' AS A3, " +
                                  "'' AS B1, " +
                                  "'' AS B2, " +
                                  "'' AS B3, " +
                                  "'' AS C1, " +
                                  "'' AS C2, " +
                                  "'' AS C3, " +
                                  "'' AS G1, " +
                                  "'' AS G2, " +
                                  "'' AS G3, " +
                                  "'' AS H1, " +
                                  "'' AS H2, " +
                                  "'' AS H3, " +
                                  "'' AS I1, " +
                                  "'' AS I2, " +
                                  "'' AS I3, " +
                                  "'' AS J1, " +
                                  "'' AS J2, " +
                                  "'' AS J3, " +
                                  "'' AS K1_WORKING_TIME, " +
                                  "'' AS K1_OUTPUT_VALUE, " +
                                  "'' AS K2_WORKING_TIME, " +
                                  "'' AS K2_OUTPUT_VALUE, " +
                                  "'' AS K3_WORKING_TIME, " +
                                  "'' AS K3_OUTPUT_VALUE, " +
                                  "'' AS TONG_OUTPUT_VALUE, " +
                                  "'' AS INSTORROM_NAME, " +
                                  "'' AS CA1_NAME, " +
                                  "'' AS CA2_NAME, " +
                                  "'' AS CA3_NAME, " +
                                  "'' AS IsCreatTimeSheet " +
                            "FROM Pr_Item_Organization_Detail " +
                            "WHERE ITEM_ID = @ITEM_ID AND ITEM_ORGANIZATION_ID = @ITEM_ORGANIZATION_ID AND SHIFT_ID = @SHIFT_ID";

            // WORK_DATE is added to the command, but the query text filters only on item,
            // organization and shift.
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(QuerySQL);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "WORK_DATE", DbType.Date, DateWork);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.String, ItemId);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ORGANIZATION_ID", DbType.String, PrOrganizationId);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "SHIFT_ID", DbType.String, ShiftId);

            // Clearing before the fill plays the same role as in LoadData.
            if (DataTable != null)
                DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The key order is employee, date, item organization, store, item and shift, and
            // callers of Rows.Find must pass values in this order. Assigning the key throws if any
            // two loaded rows share all six values.
            DataColumn[] key = new DataColumn[6];
            key[0] = DataTable.Columns["EMPLOYEE_ID"];
            key[1] = DataTable.Columns["WORK_DATE"];
            key[2] = DataTable.Columns["ITEM_ORGANIZATION_ID"];
            key[3] = DataTable.Columns["INSTORROM_ID"];
            key[4] = DataTable.Columns["ITEM_ID"];
            key[5] = DataTable.Columns["SHIFT_ID"];
            DataTable.PrimaryKey = key;

            // Adds the computed column only when the load did not already return one. The computed
            // column has a default of 0 and is read-only because it has an expression.
            if (!DataTable.Columns.Contains("TONG_OUTPUT_VALUE"))
            {
                DataColumn col = new DataColumn
                {
                    ColumnName = "TONG_OUTPUT_VALUE",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                };
                // ToString on a column without an expression yields its name, so this builds
                // IIF(CA3_ID IS NULL, 0, OUTPUT_VALUE). For example, a row with CA3_ID null gives
                // 0, and a row with CA3_ID set and OUTPUT_VALUE 12 gives 12.
                col.Expression = "IIF(" + DataTable.Columns["CA3_ID"].ColumnName.ToString() + " IS NULL, 0, "
                    + DataTable.Columns["OUTPUT_VALUE"].ToString().Trim() + ")";
                DataTable.Columns.Add(col);
            }
            LoadOtherDm();
        }

        /// <summary>
        /// Loads through the procedure named in the function collection into this object's table.
        /// Store organization, date, shift and item come from the arguments, while TimeKeepingType
        /// comes from the property. It returns false on any exception or when no table comes back.
        /// </summary>
        public bool GetUsp_LoadDataPrItemOutputNew(string prOrganizationId, DateTime dateWork, string shiftId, string itemId, bool isLoadEmpty)
        {
            try
            {
                // Only the procedure's name is taken from the collection entry; the command type
                // is switched to StoredProcedure below.
                string QuerySQL = GARRERIAFunctionCollection.SP_PR_ITEM_OUTPUT_NEW_V1.Name;
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(QuerySQL);
                // Uses the application-wide timeout, so a slow procedure fails with an exception
                // and the method returns false.
                dbCommand.CommandTimeout =  this.GARRERIAMain.SQLCommandTimeout;
                dbCommand.CommandType = CommandType.StoredProcedure;
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "PrOrganizationId", DbType.String, prOrganizationId);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TimeKeepingType", DbType.String, TimeKeepingType);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "WorkDate", DbType.Date, dateWork);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ShiftId", DbType.String, shiftId);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ItemId", DbType.String, itemId);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "UserId", DbType.String, GARRERIAMain.UserInfo.UserID);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "AllowLoadEmpty", DbType.Boolean, isLoadEmpty);            
                // Clears the existing rows first, as the other load methods do.
                if (DataTable != null)
                    DataTable.Clear();

                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

                DataTable = DataSet.Tables[TableName];
                // The table is null when the procedure returns no result set, and that counts as a
                // failed load.
                if (DataTable == null)
                    return false;
                return true;
            }
            catch (Exception)
            {
                // Every exception, including a timeout or a missing procedure, is swallowed here
                // and reported only as false.
                return false;
            }
        }

        /// <summary>
        /// Static check that runs the same procedure with an empty TimeKeepingType into a throwaway
        /// DataSet. The instance table is never touched, and true only means the call succeeded and
        /// returned a result set.
        /// </summary>
        public static bool CheckMapPrItemOutputNew(GARRERIAMain garreriaMain,
            string prOrganizationId, DateTime dateWork, string shiftId, string itemId, bool isLoadEmpty)
        {
            try
            {
                string QuerySQL = GARRERIAFunctionCollection.SP_PR_ITEM_OUTPUT_NEW_V1.Name; 
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(QuerySQL);
                dbCommand.CommandTimeout = garreriaMain.SQLCommandTimeout;
                dbCommand.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(dbCommand, "PrOrganizationId", DbType.String, prOrganizationId);
                // An empty string is passed here, unlike the instance method, which passes the
                // TimeKeepingType property.
                garreriaMain.DbMain.AddInParameter(dbCommand, "TimeKeepingType", DbType.String, string.Empty);
                garreriaMain.DbMain.AddInParameter(dbCommand, "WorkDate", DbType.Date, dateWork);
                garreriaMain.DbMain.AddInParameter(dbCommand, "ShiftId", DbType.String, shiftId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "ItemId", DbType.String, itemId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "UserId", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "AllowLoadEmpty", DbType.Boolean, isLoadEmpty);
                // The new DataSet is local, so the rows it receives are discarded when the method
                // returns.
                DataSet ds = new DataSet();
                garreriaMain.DbMain.LoadDataSet(dbCommand, ds, HRM_DM.HRM_PR_ITEM_OUTPUT_NEW_TABLE);

                // The table exists only if the procedure produced a result set that LoadDataSet
                // could map to this name.
                if (ds.Tables[HRM_DM.HRM_PR_ITEM_OUTPUT_NEW_TABLE] == null)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }                
        }

        /// <summary>
        /// Saves pending edits by copying each changed row into a parameter table and executing the
        /// validation procedure once with the whole batch. It then accepts the changes locally so
        /// the same rows are not sent again.
        /// </summary>
        public override void UpdateData()
        {
            // The lock and empty-table checks come before the try block, so the finally that turns
            // connection encryption back on does not run for these exits. Rows.Count includes rows
            // marked Deleted, so a table holding only deletions still passes.
            if (IsLock) return;
            if (IsLock) return;
            if (DataTable.Rows.Count < 1) return;
            try
            {
                //kiem tra ngay cong       
                if (FormName == string.Empty)
                {
                    // FormName and ParaSQL are filled only on the first save, when FormName is
                    // still empty. Later saves reuse the DAY_RECORD value captured then, even if
                    // DateWork has changed.
                    FormName = "PR_ITEM_OUTPUT_NEW".ToUpper();

                    ParaSQL = new Hashtable();
                    // The date is formatted day-first and wrapped in single quotes, so the value
                    // is a ready-made SQL literal and not a typed date.
                    ParaSQL.Add("@DAY_RECORD", "'" + DateWork.ToString("dd/MM/yyyy") + "'");
                }

                string Msg = string.Empty;
                // The check message comes back through Msg, and the table passed in is the full
                // working table, not only its changed rows.
                bool Result = CheckSysFormCalculation(DataTable, ref Msg, true, true);               
                
                //------------------------
                DataTable WorkingDateTable = new DataTable("PR_ITEM_OUTPUT_NEW_V1");
                // Column order and types must match the table type the procedure expects, because
                // table-valued parameter columns are matched by position, not by name. RowState
                // comes first as an integer.
                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "RowState",
                    DataType = Type.GetType("System.Int32"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "EMPLOYEE_ID",
                    DataType = Type.GetType("System.String"),
                    DefaultValue = string.Empty
                });

                // WORK_DATE, ITEM_ORGANIZATION_ID, TIME_KEEPING_TYPE, ITEM_ID and SHIFT_ID are
                // never assigned in the copy loop, so every staged row takes this object's current
                // filter values rather than the source row's.
                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "WORK_DATE",
                    DataType = Type.GetType("System.DateTime"),
                    DefaultValue = DateWork
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "ITEM_ORGANIZATION_ID",
                    DataType = Type.GetType("System.String"),
                    DefaultValue = PrOrganizationId
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "TIME_KEEPING_TYPE",
                    DataType = Type.GetType("System.String"),
                    DefaultValue = TimeKeepingType,
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "INSTORROM_ID",
                    DataType = Type.GetType("System.String"),
                    DefaultValue = string.Empty
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "ITEM_ID",
                    DataType = Type.GetType("System.String"),
                    DefaultValue = ItemId
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "OUTPUT_VALUE",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "SHIFT_ID",
                    DataType = Type.GetType("System.String"),
                    DefaultValue = ShiftId
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "K1",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "K2",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "K3",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "CA1_WORKING_TIME",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "CA1_OUTPUT_VALUE",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "CA2_WORKING_TIME",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "CA2_OUTPUT_VALUE",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "CA3_WORKING_TIME",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "CA3_OUTPUT_VALUE",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "A1",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "A2",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "A3",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "B1",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "B2",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "B3",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "C1",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "C2",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "C3",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "G1",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "G2",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "G3",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "H1",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "H2",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "H3",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "I1",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "I2",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "I3",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "J1",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "J2",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "J3",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "K1_WORKING_TIME",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "K1_OUTPUT_VALUE",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "K2_WORKING_TIME",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "K2_OUTPUT_VALUE",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "K3_WORKING_TIME",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "K3_OUTPUT_VALUE",
                    DataType = Type.GetType("System.Double"),
                    DefaultValue = 0
                });

                WorkingDateTable.Columns.Add(new DataColumn
                {
                    ColumnName = "IsCreatTimeSheet",
                    DataType = Type.GetType("System.Boolean"),
                    DefaultValue = false
                });

                DataRow Map;
                // Unchanged rows are skipped. For example, a table of ten rows with two edited and
                // one deleted stages three rows.
                foreach (DataRow r in DataTable.Rows)
                {
                    // Added, Modified and Deleted are the only states sent. A Detached row is not
                    // in Rows and never reaches this test.
                    if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified ||
                        r.RowState == DataRowState.Deleted)
                    {
                        Map = WorkingDateTable.NewRow();
                        // A deleted row throws if its current version is read, so each value is
                        // taken from the Original version for that state.
                        Map["EMPLOYEE_ID"] = r.RowState == DataRowState.Deleted ? r["EMPLOYEE_ID", DataRowVersion.Original] : r["EMPLOYEE_ID"];
                        // The enum is stored as its integer value: Added is 4, Deleted is 8 and
                        // Modified is 16. The procedure can tell inserts, updates and removals
                        // apart from this column.
                        Map["RowState"] = r.RowState;
                        Map["IsCreatTimeSheet"] = r.RowState == DataRowState.Deleted ? r["IsCreatTimeSheet", DataRowVersion.Original] : r["IsCreatTimeSheet"];
                        Map["INSTORROM_ID"] = r.RowState == DataRowState.Deleted ? r["INSTORROM_ID", DataRowVersion.Original] : r["INSTORROM_ID"];
                        Map["OUTPUT_VALUE"] = r.RowState == DataRowState.Deleted ? r["OUTPUT_VALUE", DataRowVersion.Original] : r["OUTPUT_VALUE"];
                        Map["K1"] = r.RowState == DataRowState.Deleted ? r["K1", DataRowVersion.Original] : r["K1"];
                        Map["K2"] = r.RowState == DataRowState.Deleted ? r["K2", DataRowVersion.Original] : r["K2"];
                        Map["K3"] = r.RowState == DataRowState.Deleted ? r["K3", DataRowVersion.Original] : r["K3"];
                        Map["CA1_WORKING_TIME"] = r.RowState == DataRowState.Deleted ? r["CA1_WORKING_TIME", DataRowVersion.Original] : r["CA1_WORKING_TIME"];
                        Map["CA1_OUTPUT_VALUE"] = r.RowState == DataRowState.Deleted ? r["CA1_OUTPUT_VALUE", DataRowVersion.Original] : r["CA1_OUTPUT_VALUE"];
                        Map["CA2_WORKING_TIME"] = r.RowState == DataRowState.Deleted ? r["CA2_WORKING_TIME", DataRowVersion.Original] : r["CA2_WORKING_TIME"];
                        Map["CA2_OUTPUT_VALUE"] = r.RowState == DataRowState.Deleted ? r["CA2_OUTPUT_VALUE", DataRowVersion.Original] : r["CA2_OUTPUT_VALUE"];
                        Map["CA3_WORKING_TIME"] = r.RowState == DataRowState.Deleted ? r["CA3_WORKING_TIME", DataRowVersion.Original] : r["CA3_WORKING_TIME"];
                        Map["CA3_OUTPUT_VALUE"] = r.RowState == DataRowState.Deleted ? r["CA3_OUTPUT_VALUE", DataRowVersion.Original] : r["CA3_OUTPUT_VALUE"];
                        Map["A1"] = r.RowState == DataRowState.Deleted ? r["A1", DataRowVersion.Original] : r["A1"];
                        Map["A2"] = r.RowState == DataRowState.Deleted ? r["A2", DataRowVersion.Original] : r["A2"];
                        Map["A3"] = r.RowState == DataRowState.Deleted ? r["A3", DataRowVersion.Original] : r["A3"];
                        Map["B1"] = r.RowState == DataRowState.Deleted ? r["B1", DataRowVersion.Original] : r["B1"];
                        Map["B2"] = r.RowState == DataRowState.Deleted ? r["B2", DataRowVersion.Original] : r["B2"];
                        Map["B3"] = r.RowState == DataRowState.Deleted ? r["B3", DataRowVersion.Original] : r["B3"];
                        Map["C1"] = r.RowState == DataRowState.Deleted ? r["C1", DataRowVersion.Original] : r["C1"];
                        Map["C2"] = r.RowState == DataRowState.Deleted ? r["C2", DataRowVersion.Original] : r["C2"];
                        Map["C3"] = r.RowState == DataRowState.Deleted ? r["C3", DataRowVersion.Original] : r["C3"];
                        Map["G1"] = r.RowState == DataRowState.Deleted ? r["G1", DataRowVersion.Original] : r["G1"];
                        Map["G2"] = r.RowState == DataRowState.Deleted ? r["G2", DataRowVersion.Original] : r["G2"];
                        Map["G3"] = r.RowState == DataRowState.Deleted ? r["G3", DataRowVersion.Original] : r["G3"];
                        Map["H1"] = r.RowState == DataRowState.Deleted ? r["H1", DataRowVersion.Original] : r["H1"];
                        Map["H2"] = r.RowState == DataRowState.Deleted ? r["H2", DataRowVersion.Original] : r["H2"];
                        Map["H3"] = r.RowState == DataRowState.Deleted ? r["H3", DataRowVersion.Original] : r["H3"];
                        Map["I1"] = r.RowState == DataRowState.Deleted ? r["I1", DataRowVersion.Original] : r["I1"];
                        Map["I2"] = r.RowState == DataRowState.Deleted ? r["I2", DataRowVersion.Original] : r["I2"];
                        Map["I3"] = r.RowState == DataRowState.Deleted ? r["I3", DataRowVersion.Original] : r["I3"];
                        Map["J1"] = r.RowState == DataRowState.Deleted ? r["J1", DataRowVersion.Original] : r["J1"];
                        Map["J2"] = r.RowState == DataRowState.Deleted ? r["J2", DataRowVersion.Original] : r["J2"];
                        Map["J3"] = r.RowState == DataRowState.Deleted ? r["J3", DataRowVersion.Original] : r["J3"];
                        Map["K1_WORKING_TIME"] = r.RowState == DataRowState.Deleted ? r["K1_WORKING_TIME", DataRowVersion.Original] : r["K1_WORKING_TIME"];
                        Map["K1_OUTPUT_VALUE"] = r.RowState == DataRowState.Deleted ? r["K1_OUTPUT_VALUE", DataRowVersion.Original] : r["K1_OUTPUT_VALUE"];
                        Map["K2_WORKING_TIME"] = r.RowState == DataRowState.Deleted ? r["K2_WORKING_TIME", DataRowVersion.Original] : r["K2_WORKING_TIME"];
                        Map["K2_OUTPUT_VALUE"] = r.RowState == DataRowState.Deleted ? r["K2_OUTPUT_VALUE", DataRowVersion.Original] : r["K2_OUTPUT_VALUE"];
                        Map["K3_WORKING_TIME"] = r.RowState == DataRowState.Deleted ? r["K3_WORKING_TIME", DataRowVersion.Original] : r["K3_WORKING_TIME"];
                        Map["K3_OUTPUT_VALUE"] = r.RowState == DataRowState.Deleted ? r["K3_OUTPUT_VALUE", DataRowVersion.Original] : r["K3_OUTPUT_VALUE"];
                        // Ends any pending edit on the new row before it is added, so the staged
                        // values are committed into the row.
                        Map.EndEdit();
                        WorkingDateTable.Rows.Add(Map);
                    }
                }

                // With nothing staged, no procedure call is made and the changes in the working
                // table are not accepted.
                if (WorkingDateTable.Rows.Count > 0)
                {
                    // Encryption is switched off only around this call; the finally block switches
                    // it back on.
                    GARRERIAMain.SetConnectionEncryption(false);
                    string QuerySQL = "Msp_PR_ITEM_OUTPUT_NEW_VALIDATE";           
                    DbCommand cmdPara = GARRERIAMain.DbMain.GetSqlStringCommand(QuerySQL);
                    cmdPara.CommandType = CommandType.StoredProcedure;
                    // The structured parameter is built with the SqlClient type directly, so this
                    // call path assumes a SQL Server provider behind DbMain.
                    cmdPara.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WorkingDateTable", WorkingDateTable) { SqlDbType = System.Data.SqlDbType.Structured });

                    GARRERIAMain.DbMain.AddInParameter(cmdPara, "UserId", DbType.String, GARRERIAMain.UserInfo.UserID);

                    // One call sends the whole batch. If it throws, AcceptChanges below is skipped
                    // and the row states stay pending, so a later save resends them.
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmdPara);

                    // Accepting changes sets edited and added rows to Unchanged and removes the
                    // deleted rows from the table.
                    DataSet.AcceptChanges();
                    IsUpdate = true;
                }
            }
            catch (Exception ex_)
            {
                throw ex_;
            }
            finally
            {
                // Runs on success, on a thrown exception and when no rows were staged, so
                // encryption is back on after every path that entered the try.
                GARRERIAMain.SetConnectionEncryption(true);
            }
        }

        /// <summary>
        /// Update thong tin sang datatable
        /// </summary>
        /// <param name="tblUpdate">datatable</param>
        public void UpdateDataInTable(DataTable tblUpdate)
        {
            // Merges an incoming table into the working table by the six-column key, then saves
            // once if anything changed. The working table must have the key set by LoadEmptyData:
            // Rows.Find throws when no primary key exists or when the key has a different number
            // of columns.
            try
            {
                
                // A null table exits at once. An empty one loops zero times and calls no save.
                if (tblUpdate == null) return;
              
                DataRow Map = null;
                bool bModify = false;
                foreach (DataRow r in tblUpdate.Rows)
                {                   
                    // The values are passed in key order. The incoming table must have these six
                    // columns, or reading them throws.
                    Map = DataTable.Rows.Find(new object[] { r["EMPLOYEE_ID"], r["WORK_DATE"], r["ITEM_ORGANIZATION_ID"], r["INSTORROM_ID"], r["ITEM_ID"], r["SHIFT_ID"] });
                    if (Map != null)
                    {
                        // Values are compared as decimals, so 5 and 5.0 count as equal and nothing
                        // is written, while 5 against 7 copies 7. A DBNull on either side makes
                        // Convert.ToDecimal throw.
                        if (Convert.ToDecimal(Map["OUTPUT_VALUE"]) != Convert.ToDecimal(r["OUTPUT_VALUE"]))
                        {
                            Map["OUTPUT_VALUE"] = r["OUTPUT_VALUE"];
                            Map.EndEdit();
                            bModify = true;
                        }
                    }
                    else
                    {
                        // A row with no match is created through AddNew and filled from the
                        // incoming row. Columns not listed here keep whatever AddNew gives them.
                        Map = AddNew();
                        Map["EMPLOYEE_ID"] = r["EMPLOYEE_ID"];//not null
                        Map["WORK_DATE"] = r["WORK_DATE"];//not null
                        Map["ITEM_ORGANIZATION_ID"] = r["ITEM_ORGANIZATION_ID"];//not null
                        Map["TIME_KEEPING_TYPE"] = r["TIME_KEEPING_TYPE"];
                        Map["INSTORROM_ID"] = r["INSTORROM_ID"];
                        Map["ITEM_ID"] = r["ITEM_ID"];//not null
                        Map["SHIFT_ID"] = r["SHIFT_ID"];//not null
                        Map["OUTPUT_VALUE"] = r["OUTPUT_VALUE"];
                        Map["IsCreatTimeSheet"] = r["IsCreatTimeSheet"];
                        Map.EndEdit();
                        bModify = true;
                    }                   
                }

                // UpdateData runs only when at least one value was copied or one row was created,
                // so unchanged input makes no database call.
                if(bModify)
                UpdateData();
            }
            catch (Exception e_)
            {
                throw e_;
            }
        }

        /// <summary>
        /// Asks the lock module whether the item-output period starting at start_date is locked,
        /// and stores the answer in IsLock so that UpdateData obeys it.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // The result is stored before it is returned, so callers can read IsLock
                // afterwards without calling this again.
                IsLock = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SA_ITEM);
                return IsLock;
            }
            catch
            {
                // If the lock check throws, the period is treated as unlocked, and later
                // UpdateData calls will save.
                IsLock = false;
                return false;
            }
        }

        /// <summary>
        /// Passes this object's current filter values to the timesheet routine in
        /// Pr_Item_Output_New. Any message comes back through msg.
        /// </summary>
        public bool Creat_TimeSheet(ref string msg)
        {
            return Pr_Item_Output_New.GetUsp_CreateTimeSheetPrItemOutputNew(GARRERIAMain, PrOrganizationId, TimeKeepingType,
                DateWork, ShiftId, ItemId, ref msg);
        }

        /// <summary>
        /// Adds one row for each pair of an employee in tblAdd and a distinct store grouping
        /// already in the working table, skipping pairs that already exist. It returns false with
        /// msg set on failure.
        /// </summary>
        public bool AddEmployeeNhayKhau(DataTable tblAdd, ref string msg)
        {
            DataTable tbl;
            try
            {                
                // A null or empty input returns false without setting msg.
                if (tblAdd == null || tblAdd.Rows.Count < 1)
                    return false;

                try
                {
                    // dtNew refers to the same table, so the primary key of the working table
                    // itself becomes employee, item organization and store. After this, lookups
                    // with six key values throw until a six-column key is set again.
                    DataTable dtNew = DataTable;
                    dtNew.PrimaryKey = new DataColumn[] { DataTable.Columns["EMPLOYEE_ID"], DataTable.Columns["ITEM_ORGANIZATION_ID"], DataTable.Columns["INSTORROM_ID"] };
                }
                catch
                {
                    // Setting the key fails when existing rows repeat an employee, organization
                    // and store combination, or when a key column is missing.
                    msg = "RUN_ADD_EMPLOYEE_SHIFT_ITEM: Lỗi primary nhân viên";
                    return false;
                }

                // Groups rows that have a store id by organization and store and keeps one row
                // from each group as a template. For example, stores S1 and S2 under one
                // organization give two templates. If no row has a store id, CopyToDataTable
                // throws on the empty sequence.
                tbl = DataTable.Select("INSTORROM_ID IS NOT NULL").AsEnumerable()
                    .GroupBy(x => new { OrganizationId = x["ITEM_ORGANIZATION_ID"], InstorromId = x["INSTORROM_ID"] })
                    .Select(g => g.OrderBy(x => x["INSTORROM_ID"]).First())
                    .CopyToDataTable();

                // The empty-sequence case shown above already ends in the outer catch; this check
                // covers a result that exists but has no rows.
                if (tbl == null || tbl.Rows.Count < 1)
                    return false;

                // Loops over every employee and every template. For example, two employees and
                // three templates give at most six new rows.
                foreach (DataRow r in tblAdd.Rows)
                {
                    foreach (DataRow t in tbl.Rows)
                    {
                        // The lookup uses this object's PrOrganizationId, not the template's
                        // organization, matching the ITEM_ORGANIZATION_ID written below.
                        if (DataTable.Rows.Find(new object[] { r["EMPLOYEE_ID"].ToString(), PrOrganizationId, t["INSTORROM_ID"].ToString() }) == null)
                        {
                            DataRow Map = AddNew();
                            Map["EMPLOYEE_ID"] = r["EMPLOYEE_ID"];
                            Map["WORK_DATE"] = DateWork;
                            Map["ITEM_ORGANIZATION_ID"] = PrOrganizationId;
                            Map["TIME_KEEPING_TYPE"] = TimeKeepingType;
                            // PR_ORGANIZATION_ID takes the incoming row's ITEM_ORGANIZATION_ID,
                            // while the row's own ITEM_ORGANIZATION_ID is the object's
                            // PrOrganizationId.
                            Map["PR_ORGANIZATION_ID"] = r["ITEM_ORGANIZATION_ID"];
                            Map["SHIFT_ID"] = ShiftId;
                            Map["HRM_OPERATION_ID"] = r["HRM_OPERATION_ID"];
                            Map["HRM_PRODUCTION_PROCESS_ID"] = r["HRM_PRODUCTION_PROCESS_ID"];
                            Map["BILLID"] = string.Empty;
                            // BILLID is left empty and the incoming BILLID is kept in TEMP_ID.
                            Map["TEMP_ID"] = r["BILLID"];
                            Map["INSTORROM_ID"] = t["INSTORROM_ID"];
                            Map["CA1_ID"] = t["CA1_ID"];
                            Map["CA2_ID"] = t["CA2_ID"];
                            Map["CA3_ID"] = t["CA3_ID"];
                            Map["WORKING_LOCATION_ID"] = r["WORKING_LOCATION_ID"];
                            Map["IsCreatTimeSheet"] = 1;
                            Map.EndEdit();
                        }
                    }
                }
            }
            catch (Exception v)
            {
                // Any exception from the grouping or the row filling ends here, and its text is
                // returned through msg.
                msg = v.Message;
                return false;
            }
            // Reaching here means the loops finished. Rows added so far stay pending until
            // UpdateData runs.
            return true;                
        }
        #endregion
    }
}
