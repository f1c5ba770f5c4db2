/*
 * Two table-bound data classes on ObjectBase load rows through the shared database object into a
 * DataSet and expose them as DataTable. Each constructor can skip the query; the default
 * constructors load the field list first and then the data, while the isEmpty variants run the
 * optional query before building the field list. Dg_QuaTrinhMM reads its whole table, or the
 * newest rows for one TYPELOG value. Dg_Seal_Manage filters on public string fields that callers
 * set before calling LoadData, LoadDataByFrkey or LoadOldSeal. Its LoadOtherDm adds lookup tables
 * to the same DataSet only when they are absent.
 */
using System;

// ReSharper disable once CheckNamespace
namespace GARRERIA.HRMBusiness.Digital
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using Base.Classes;
    using Base.Security;
    using Base.Systems;

    public class Dg_QuaTrinhMM : ObjectBase
    {
        #region Fields

        public DateTime mStart_day = DateTime.Today;

        public DateTime mEnd_day = DateTime.Today;
        public string typeLog = string.Empty;
        #endregion
        
        #region Constructor
        /// <summary>
        /// Builds the column list first and then queries the table, so the DataTable is filled by
        /// the time the constructor returns.
        /// </summary>
        public Dg_QuaTrinhMM(GARRERIAMain ftsmain) : base(ftsmain, TABLE.DG_QUA_TRINH_MM)
        {
            // Load fields
            LoadFields();

            // Load data
            LoadData();
        }

        /// <summary>
        /// With isEmpty true, no query runs and DataTable keeps whatever the base constructor left
        /// there. LoadFields runs in either case, after any data load.
        /// </summary>
        public Dg_QuaTrinhMM(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, TABLE.DG_QUA_TRINH_MM)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each call replaces FieldCollection with a new list, so calling it twice does not
        /// duplicate entries. Each column is resolved through FieldManager for this table with the
        /// DbType given here, and the same true flag is passed for every column.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.ID, DbType.Int32, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.CAN_ID, DbType.Int32, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.STEEL_ID, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.DATE_ON, DbType.DateTime, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.ON_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.OFF_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.COUNT_DS, DbType.Int32, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.HOUR_COUNT, DbType.Decimal, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.WORK_LOST, DbType.Decimal, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.PROBLEM_PLAN, DbType.Int32, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.PROBLEM_UNPLAN, DbType.Int32, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.PLACE, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.BROKENRESULTS, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.REPAIRRESULTS, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.ENFORCEMENT, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.EMPLOYEE, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.MANAGEMENT, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.CONFIRM_MANAGEMENT, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.CONCLUDE, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.SHIFT_CODE, DbType.Int32, true));
			this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.CREATE_WHEN, DbType.DateTime, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.TYPELOG, DbType.Int32, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.FALL_LOG_ID, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.IMG_PATH, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.PROCESS_LOG_ID, DbType.String, true));
        }

        public override void LoadData()
        {
            // The select text comes from SqlHelper with ROW_INDEX passed as its column argument.
            // The condition from AppendWhereCondition is then appended to it.
            string sqlCommand = SqlHelper.GetSqlStringPreWhere(TABLE.DG_QUA_TRINH_MM, this.TableName, FIELD.ROW_INDEX);
            sqlCommand = string.Concat(sqlCommand, string.Format(SqlHelper.AppendWhereCondition()));
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            // Existing rows are emptied before the table is refilled.
            if (DataTable != null)
                DataTable.Clear();
            mGARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            // DataTable is re-pointed at the DataSet's table of this name, so it refers to
            // whatever table LoadDataSet filled.
            DataTable = DataSet.Tables[TableName];
        }

        public override DataRow AddNew()
        {
            DataRow nrow = DataTable.NewRow();
            // ROW_INDEX must already exist as a column, which means data has been loaded. The row
            // is added to the table at once, so it is in the Added state before the caller fills
            // it.
            nrow[FIELD.ROW_INDEX] = string.Empty;
            DataTable.Rows.Add(nrow);
            return nrow;
        }

        public void LoadDataByType(int topCount, string  TypeLog)
        {
            // topCount is written into the SQL text, while TypeLog goes in as an Int32 parameter.
            // For example, topCount 50 and TypeLog "2" return at most the 50 rows with TYPELOG 2,
            // latest ON_DATE first.
            string strCommand = string.Format("SELECT TOP ({0}) * FROM {1} WHERE TYPELOG =@TypeLog ORDER BY ON_DATE DESC", topCount, this.TableName);
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "TypeLog", DbType.Int32, TypeLog);
            // The table is cleared before loading, so rows from an earlier load do not stay in the
            // table alongside the new ones.
            if (this.DataTable != null)
                this.DataTable.Clear();
            mGARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Sets the function to MIRORIA_NOT_PERMISSION, whatever the caller's role.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
        #endregion

    }
    /// <summary>
    /// Seal records filtered by a Guid key and a machine code. The public fields below are the
    /// query inputs, so they must be set before a load.
    /// </summary>
    public class Dg_Seal_Manage : ObjectBase
    {
        #region Properties
        /// <summary>
        /// When this is non-empty, LoadData filters on it and parses it as a Guid. Text that is not
        /// a Guid makes Guid.Parse throw a FormatException.
        /// </summary>
        public string HTCN_PR_KEY = string.Empty;
        /// <summary>
        /// Bound as the MACH_CODE parameter in LoadData and LoadDataByFrkey.
        /// </summary>
        public string TYPE_VALVE = string.Empty;
        /// <summary>
        /// Passed as the HTCN_PR_KEY value in LoadOldSeal.
        /// </summary>
        public string LIST_VALVE = string.Empty;
        /// <summary>
        /// LoadOldSeal returns rows dated after this value plus one day.
        /// </summary>
        public DateTime CHOOSE_DATE = DateTime.Now;

        #endregion
        #region Constructor
        public Dg_Seal_Manage(GARRERIAMain ftsmain) : base(ftsmain, TABLE.DG_SEAL_MANAGE)
        {
            // Load fields
            LoadFields();

            // Load data
            LoadData();
        }

        public Dg_Seal_Manage(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, TABLE.DG_SEAL_MANAGE)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// nodanhmuc goes to the base constructor. LoadOtherDm checks NoDanhmuc to decide whether
        /// to load the lookup tables.
        /// </summary>
        public Dg_Seal_Manage(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty) : base(ftsmain, TABLE.DG_SEAL_MANAGE, nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }
        #endregion

        #region Methods

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.ID, DbType.Int32, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.CODE, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.HTCN_PR_KEY, DbType.Guid, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.MACH_CODE, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.GROUP_CODE, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.TYPE_VALVE, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.VALVE_CODE, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.DATE, DbType.DateTime, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.SHIFT, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.STATUS, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.EXTEND_STATUS, DbType.Boolean, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.ANNUAL_STATUS, DbType.Boolean, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.FAIL_REASON, DbType.String, true));
            this.FieldCollection.Add(mGARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD.CA_LANV, DbType.String, true));
        }

        public override void LoadData()
        {
            // MACH_CODE is the column argument given to SqlHelper. The optional key condition
            // begins with AND and uses the a. alias, so it joins the conditions of that base
            // query.
            string sqlCommand = SqlHelper.GetSqlStringPreWhere(TABLE.DG_SEAL_MANAGE, this.TableName, FIELD.MACH_CODE);
            // An empty key means no key condition and no key parameter, so the query is limited
            // only by what the base SQL contains.
            if (!HTCN_PR_KEY.Equals(string.Empty))
            {
                sqlCommand = string.Concat(sqlCommand, string.Format("AND a.[HTCN_PR_KEY]=@HTCN_PR_KEY "));
            }
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (!HTCN_PR_KEY.Equals(string.Empty))
            {
                mGARRERIAMain.DbMain.AddInParameter(cmd, FIELD.HTCN_PR_KEY, DbType.Guid, Guid.Parse(HTCN_PR_KEY));
            }
            // This parameter is added on every call and takes its value from TYPE_VALVE.
            mGARRERIAMain.DbMain.AddInParameter(cmd, FIELD.MACH_CODE, DbType.String, TYPE_VALVE);

            if (DataTable != null)
                DataTable.Clear();

            mGARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the freshly loaded rows as Unchanged. Only edits made after the
            // load then show as pending changes.
            DataTable.AcceptChanges();
        }

        public override void LoadOtherDm()
        {
            // Lookups load only when NoDanhmuc is false. Each one is added only if the DataSet has
            // no table of that name yet, so repeated calls do not add it twice.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(TABLE.HRM_CONG_TY) < 0)
                {
                    // The company table is loaded with FR_KEY and TEN_VIET_TAT as its column
                    // arguments.
                    DataTable congtyDt = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TABLE.HRM_CONG_TY, "FR_KEY", "TEN_VIET_TAT");
                }

                if (DataSet.Tables.IndexOf(TABLE.DG_FAIL_REASON) < 0)
                {
                    // The table returned by Dg_Fail_Reason is added directly to this DataSet.
                    DataSet.Tables.Add(Dg_Dm_Fail_Reason.Dg_Fail_Reason(this.mGARRERIAMain));
                }

                if (DataSet.Tables.IndexOf(BASE_TABLE.SM_USER) < 0)
                {
                    // The user table is loaded with PR_KEY and FULL_NAME as its column arguments.
                    DataTable congtyDt = mGARRERIAMain.TableManager.LoadLocalizedTable(DataSet, BASE_TABLE.SM_USER, "PR_KEY", "FULL_NAME");
                }
            }
        }

        /// <summary>
        /// fr_key is turned into text and parsed as a Guid. A null key throws a
        /// NullReferenceException and non-Guid text throws a FormatException. Unlike LoadData, this
        /// method does not call AcceptChanges afterwards.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
                DataTable.Clear();
            string sqlCommand = SqlHelper.GetSqlStringPreWhere(TABLE.DG_SEAL_MANAGE, this.TableName, FIELD.HTCN_PR_KEY);
            // The MACH_CODE condition is always appended, with its value taken from TYPE_VALVE.
            sqlCommand = string.Concat(sqlCommand, string.Format("AND a.[MACH_CODE]=@MACH_CODE "));
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            mGARRERIAMain.DbMain.AddInParameter(cmd, FIELD.HTCN_PR_KEY, DbType.Guid, Guid.Parse(fr_key.ToString()));
            mGARRERIAMain.DbMain.AddInParameter(cmd, FIELD.MACH_CODE, DbType.String, TYPE_VALVE);

            mGARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public DataTable LoadOldSeal()
        {
            // The comparison is strict and is made against CHOOSE_DATE plus one day. For example,
            // CHOOSE_DATE 10 March 14:00 becomes 11 March 14:00, so only rows with a later DATE
            // come back, newest first.
            string sqlCommand = "SELECT * FROM dbo.DG_SEAL_MANAGE WHERE HTCN_PR_KEY=@HTCN_PR_KEY AND DATE > @DATE ORDER BY DATE DESC";
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "HTCN_PR_KEY", DbType.Guid, LIST_VALVE);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "DATE", DbType.DateTime, CHOOSE_DATE.AddDays(1));
            // The result is a separate table from LoadDataTable and leaves this object's DataSet
            // and DataTable unchanged.
            return mGARRERIAMain.DbMain.LoadDataTable(cmd, TABLE.DG_SEAL_MANAGE);
        }
        #endregion

    }
}
