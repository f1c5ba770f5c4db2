/*
 * Loads, validates and saves the rows of the plan table named by TABLE_PR_SA_QTY_PLAN for one
 * period, on top of the ObjectBase data-object pattern. A DataSet holds the plan rows plus lookup
 * tables for organizations, items and shifts. Callers set Day_Start and Day_End, and optionally
 * PrOrgId and TimeKeepingType, then call LoadData. LoadData refreshes the lock flag, builds SQL
 * from LoadCommandText plus optional filters, and refills the table. AddNew stamps new rows from
 * that same state, CopyData clones another period's rows into the current one, and UpdateData
 * saves through the base class only when Check_LockData reports the period unlocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Every loader fills the same TableName entry in DataSet and points DataTable at it, so the
    /// most recent load decides which rows this object edits and saves.
    /// </summary>
    public class Pr_Sa_Qty_Plan : Base.Classes.ObjectBase
    {
        bool m_is_lock = false;
        /// <summary>
        /// The period bounds default to today. A constructor that loads at once therefore filters
        /// on a one-day range ending today; set Day_Start and Day_End and call LoadData again to
        /// load another period.
        /// </summary>
        DateTime m_day_start = DateTime.Today;
        DateTime m_day_end = DateTime.Today;
        string m_itemId = string.Empty;
        string m_prorgId = string.Empty;
        string m_shiftId = string.Empty;
        string m_timekeepingtype = string.Empty;

        /// <summary>
        /// Backs Is_All_Approved. Check_ApprovedData resets it to false when it fails, but on
        /// success it returns its answer instead of storing it here.
        /// </summary>
        bool m_approved = false;

        /// <summary>
        /// When isempty is false, rows load before the field list is built, using the default
        /// period and empty filters. LoadFields runs in both cases.
        /// </summary>
        public Pr_Sa_Qty_Plan(GARRERIAMain ftsmain, bool isempty): base(ftsmain, Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN)
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }
         
        /// <summary>
        /// Always loads at once, with the same defaults as passing isempty false.
        /// </summary>
        public Pr_Sa_Qty_Plan(GARRERIAMain ftsmain)
            : base(ftsmain, Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Hàm bỏ qua danh mục khi load dữ liệu
        /// </summary>
        /// <param name="ftsmain"></param>
        public Pr_Sa_Qty_Plan(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN, nodanhmuc)
        {
            // IsCheckId is true only when the configured value for PR_ITEM_CODE_UNIQUE is exactly
            // 1; any other number, including 0, leaves it false. It is set before LoadData can
            // run.
            IsCheckId = Config.GARRERIAConfig.GetIniGARRERIAConfigDecimal(Pr_Sa_Const.PR_ITEM_CODE_UNIQUE) == 1 ? true : false;

            if (!isempty)
                LoadData();

            LoadFields();
        }


        /// <summary>
        /// Lower bound for LoadData, CopyData's target period and the DAY_START value stamped on
        /// new and copied rows. It is also the only date passed to the lock check.
        /// </summary>
        public DateTime Day_Start
        {
            get { return m_day_start; }
            set { m_day_start = value; }
        }

        /// <summary>
        /// Upper bound for loads and the DAY_END value on new and copied rows. The lock check does
        /// not use it.
        /// </summary>
        public DateTime Day_End
        {
            get { return m_day_end; }
            set { m_day_end = value; }
        }

        public string ItemId
        {
            get { return m_itemId; }
            set { m_itemId = value; }
        }

        /// <summary>
        /// When empty, LoadData and CopyData use the shared ValueByPrOrgid fragment and AddNew
        /// leaves PRORGID as the base row holds it. Validation then also rejects rows that have no
        /// employee.
        /// </summary>
        public string PrOrgId
        {
            get { return m_prorgId; }
            set { m_prorgId = value; }
        }

        public string ShiftId
        {
            get { return m_shiftId; }
            set { m_shiftId = value; }
        }

        /// <summary>
        /// Changes the role built in SetRole, the extra filter and parameter in the loaders, the
        /// lock and approval checks, and the TIMEKEEPING_TABLE value of new rows.
        /// </summary>
        public string TimeKeepingType
        {
            get { return m_timekeepingtype; }
            set { m_timekeepingtype = value; }
        }

        /// <summary>
        /// Written by Check_LockData and LoadData. UpdateData calls Check_LockData directly rather
        /// than reading this value.
        /// </summary>
        public bool Is_lock
        {
            get { return m_is_lock; }
            set { m_is_lock = value; }
        }

        public bool Is_All_Approved
        {
            get { return m_approved; }
            set { m_approved = value; }
        }

        /// <summary>
        /// Registers each column with its DbType; the trailing true/false flag is passed to
        /// FieldManager as it stands. The 31 decimal columns H_01 to H_31 are listed one by one, so
        /// adding or removing one means editing this list too. Columns named in COLUMN_ND1 are set
        /// as excluded once the list is built.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.PRORGID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.USERID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.DAY_START, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.DAY_END, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.TIMEKEEPING_TABLE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.SHIFT_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.SHIFT_CODE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.SHIFT_NAME, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.AVAILABLE, DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEMID, DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_CODE, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_NAME, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_NAME2, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_NAME3, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_SERI, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_GROUPID, DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_GROUP_CODE, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_GROUP_NAME, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_GROUP_ID2, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_GROUP_NAME2, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_GROUP_ID3, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_GROUP_NAME3, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.ITEM_NOTE, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.UNITE, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_01, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_02, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_03, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_04, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_05, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_06, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_07, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_08, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_09, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_10, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_11, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_12, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_13, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_14, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_15, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_16, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_17, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_18, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_19, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_20, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_21, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_22, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_23, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_24, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_25, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_26, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_27, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_28, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_29, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_30, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.H_31, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.DELETEA, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.CREATED_BY, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.CREATED_DATE, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.MODIFIED_BY, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.MODIFIED_DATE, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.DATA_SOURCE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.DATA_IS_APPROVE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Sa_Const.PORTAL_GUID_KEY, DbType.String));
            this.ExcludedFieldList = Pr_Sa_Const.COLUMN_ND1;
        }

        public override void SetRole()
        {
            // With no TimeKeepingType, the fixed CRUD_PR_SA_QTY_PLAN function applies. Otherwise a
            // function is built whose name and key are Table_Prefix followed by the type, so each
            // timekeeping type gets its own entry in the HRM project and SHARE module.
            if (string.IsNullOrEmpty(this.TimeKeepingType))
            {
                this.mMIRORIAFunction = new MIRORIAFunction(GARRERIA.Global.Security.MIRORIAFunctionCollection.CRUD_PR_SA_QTY_PLAN);
            }
            else
            {
                this.mMIRORIAFunction = new MIRORIAFunction(new GARRERIA.Global.Security.MIRORIAFunction(
                    Pr_Sa_Const.Table_Prefix + this.TimeKeepingType,
                    Pr_Sa_Const.CRUD_Prefix,
                    GARRERIA.Global.Security.ProjectList.HRM,
                    GARRERIA.Global.Security.ModuleList.SHARE,
                    GARRERIA.Global.Security.MIRORIAFunctionType.TYPE_CRUD,
                    Pr_Sa_Const.Table_Prefix + this.TimeKeepingType));
            }
        }

        private string LoadCommandText(string strWhere = "")
        {
            string[] arrText = new string[5];
            arrText[0] = SQLPR_Common_Functions.LoadCommandPr_Sa_Qty_Plan_InfoBeforeSpread + "SELECT\n" + Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN + ".* \n";
            arrText[1] = strWhere;
            arrText[2] = SQLCommon.PortalGuidKey + "FROM\n";
            arrText[3] = TableName;
            arrText[4] = "WHERE\n" + Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN + "." + Pr_Sa_Const.DAY_START + ">=@" + Pr_Sa_Const.DAY_START + " \n"
                + " AND " + Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN + "." + Pr_Sa_Const.DAY_END + "<=@" + Pr_Sa_Const.DAY_END + " \n";
            return GARRERIA.Base.Utilities.Functions.BuildString(arrText);
        }

        public override void LoadData()
        {
            // Check_LockData already stores its result in Is_lock, and the branch stores it again.
            // The flag is refreshed before the query, so it reflects the period being loaded.
            if (Check_LockData())
                this.Is_lock = true;
            else
                this.Is_lock = false;

            string tableTempPrSaQtyPlan = "PR_SA_QTY_PLAN_TEMP";
            string strWhere = "";
            // string.Format fills any {0} in the composed text with the temp table name. Braces
            // meant literally in these SQL fragments would have to be doubled, or Format throws.
            string cmdText = string.Format(this.LoadCommandText(strWhere), tableTempPrSaQtyPlan);

            // Filter fragments are appended in a fixed order after the period condition:
            // timekeeping type first, organization second.
            if (!string.IsNullOrEmpty(TimeKeepingType))
            {
                cmdText = GARRERIA.Base.Utilities.Functions.BuildString(cmdText, SQLCommon.ValueByTimekeepingType);
            }

            // A non-empty PrOrgId restricts rows to that organization through @PRORGID. An empty
            // one uses the shared ValueByPrOrgid fragment instead.
            if (PrOrgId != string.Empty)
            {
                cmdText = GARRERIA.Base.Utilities.Functions.BuildString(cmdText, " " + Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN + "." + Pr_Sa_Const.PRORGID + " IN (@" + Pr_Sa_Const.PRORGID + ") AND");
            }
            else
            {
                cmdText = GARRERIA.Base.Utilities.Functions.BuildString(cmdText, SQLCommon.ValueByPrOrgid);
            }

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // @PRORGID and @LIST_OF_ORGANIZATION_ID are bound on every call, whichever
            // organization filter was chosen. @TIMEKEEPING_TABLE is bound only when a type is set,
            // matching the fragment added above.
            GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.DAY_START, DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.DAY_END, DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.PRORGID, DbType.AnsiStringFixedLength, PrOrgId);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.LIST_OF_ORGANIZATION_ID, DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
            if (!string.IsNullOrEmpty(TimeKeepingType))
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.TIMEKEEPING_TABLE, DbType.String, TimeKeepingType);
            }
            // Clearing first stops the fill from adding to rows left by an earlier load, since the
            // DataSet keeps the table under the same name.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are added after the plan rows; LoadOtherDm skips any that are already
            // present.
            LoadOtherDm();
        }

        public void LoadDataByYear()
        {
            // Uses a separate year command formatted with the table name and the plan table
            // constant. Unlike LoadData, it applies no organization filter and does not refresh
            // Is_lock.
            string cmdText = string.Format(Pr_Common_Functions.LoadCommandByYear, TableName, Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN);
            if (!string.IsNullOrEmpty(TimeKeepingType))
            {
                cmdText = GARRERIA.Base.Utilities.Functions.BuildString(cmdText, SQLCommon.ValueByTimekeepingType);
            }
            // The ordering clause goes last so it follows every condition appended before it.
            cmdText = GARRERIA.Base.Utilities.Functions.BuildString(cmdText, SQLPR_Common.ORDERBY_AZ);

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.DAY_START, DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.DAY_END, DbType.DateTime, Day_End);
            // Bound on every call, with an empty value when no type is set.
            GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.TIMEKEEPING_TABLE, DbType.String, TimeKeepingType);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            string tableTempPrSaQtyPlan = "PR_SA_QTY_PLAN_TEMP";
            string strWhere = "";
            // The select gets the condition 1 <> 1 appended, which is never true, so no row
            // matches. The lookups are then refreshed as in LoadData.
            string cmdText = string.Format(this.LoadCommandText(strWhere) + " WHERE 1 <> 1", tableTempPrSaQtyPlan);

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            //  danh mục công ty
            if (DataSet.Tables.IndexOf(Pr_Common.TablePr_Hr_Organization) < 0)
            {
                // The organization tables are copied because a DataTable can belong to only one
                // DataSet, and the originals stay with GARRERIAMain.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            //  danh mục phòng ban
            if (DataSet.Tables.IndexOf(Pr_Common.TableDm_Organition) < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(Pr_Common.TableGb_Item) < 0)
            {
                // Item and shift lookups are loaded through TableManager with their own command
                // and key column rather than copied.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Pr_Common.TableGb_Item,
                    SQLGb_Item.LoadCommand,
                    Gb_Item_Const.ItemKey);
            }
            if (DataSet.Tables.IndexOf(Pr_Common.TableHr_Shift) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Pr_Common.TableHr_Shift,
                    SQLHr_Shift.GetCommand_Shift,
                    HrShiftConst.ShiftKey);
            }
        }

        /// <summary>
        /// Check dữ liệu bảng khóa công
        /// </summary>
        /// <returns></returns>
        public bool Check_LockData()
        {
            try
            {
                // The lock is looked up by type PR_SA_QTY_PLAN, TimeKeepingType and Day_Start
                // only, so Day_End plays no part.
                Is_lock = Pr_Sa_Lock.Check_LockData_Pr_Sa_Qty(GARRERIAMain, Pr_Sa_Lock_Type.PR_SA_QTY_PLAN, TimeKeepingType, Day_Start);
                return Is_lock;
            }
            catch
            {
                // Any exception is treated as unlocked. LoadData then continues and UpdateData
                // saves.
                Is_lock = false;
                return false;
            }
        }
        /// <summary>
        /// Hàm check kế hoạch sản lượng đã dduooj duyệt
        /// </summary>
        /// <returns></returns>
        public bool Check_ApprovedData()
        {
            try
            {
                // Runs CHECKAPPROVED_PR_SA_QTY_PLAN for the period and type and converts the
                // scalar with Convert.ToBoolean, so 1 gives true and 0 gives false.
                string cmdText = SQLPR_Sa_Lock_Tran.CHECKAPPROVED_PR_SA_QTY_PLAN;
                DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Common.DAY_START, DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Common.DAY_END, DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.TIMEKEEPING_TABLE, DbType.String, TimeKeepingType);
                object ret = GARRERIAMain.DbMain.ExecuteScalar(objCommand);

                // No row or a DBNull result gives false.
                if (ret != null && ret != DBNull.Value)
                {
                    return Convert.ToBoolean(ret);
                }

                return false;
            }
            catch
            {
                // Only the failure path touches Is_All_Approved; the success path returns without
                // storing its answer.
                Is_All_Approved = false;
                return false;
            }
        }


        /// <summary>
        /// Thêm dòng dữ liệu mới
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // Stamps each new row with the current period, the signed-in user's employee and user
            // ids, the timekeeping type and DRAFT status. CopyData relies on the base row already
            // carrying an ID that it can parse as a Guid.
            DataRow r = base.AddNew();
            r[Pr_Common.DAY_START] = Day_Start;
            r[Pr_Common.DAY_END] = Day_End;
            r[Pr_Sa_Const.EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
            r[Pr_Sa_Const.USERID] = GARRERIAMain.UserInfo.UserID;
            // PRORGID is set only when PrOrgId is non-empty; otherwise the value from the base row
            // stays.
            if (PrOrgId != string.Empty)
                r[Pr_Sa_Const.PRORGID] = PrOrgId;
            r[Pr_Sa_Const.TIMEKEEPING_TABLE] = this.TimeKeepingType;
            r[Pr_Sa_Const.AVAILABLE] = Job_Tran_Status.DRAFT;
            r.EndEdit();
            return r;
        }

        # region check business
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Rows are numbered from ROW_VALIDATION_START in steps of ROW_VALIDATION_STEP, and the
            // counter also advances for deleted rows. The k-th row, counting from zero, is
            // therefore reported as START + k × STEP whatever its state. The first failing row
            // throws and stops the loop.
            int i = Pr_Common.ROW_VALIDATION_START;
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    // Kiểm tra itemId
                    if (r[Pr_Sa_Const.ITEMID].ToString().Trim() == string.Empty)
                        throw new GARRERIAException(ExceptionType.DATA_VALIDATE_ERROR, Pr_Sa_Const.ITEMID, i, Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN);

                    // An empty EMPLOYEE_ID is an error only when no PrOrgId is set, and it is
                    // reported as PR_PRORGID_NULL rather than as a field error.
                    if (r[Pr_Sa_Const.EMPLOYEE_ID].ToString().Trim() == string.Empty)
                        if (PrOrgId == string.Empty)
                            throw new GARRERIAException(ExceptionType.PR_PRORGID_NULL, Pr_Sa_Const.EMPLOYEE_ID, i, Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN);
                }
                i += Pr_Common.ROW_VALIDATION_STEP;
            }

        }

        # endregion



        /// <summary>
        /// Copy dữ liệu từ kỳ trước về
        /// </summary>
        public bool CopyData(DateTime dayStart, DateTime dayEnd)
        {
            // Reads the rows of the period dayStart to dayEnd with the same type and organization
            // filters as LoadData, drops every current row, then re-adds each source row under a
            // fresh ID with the current Day_Start and Day_End. For example, after loading the
            // current period, calling this with the previous period's bounds fills the table with
            // last period's items, ready for UpdateData. It returns true when it completes; any
            // failure is thrown to the caller.
            try
            {
                string tableTempPrSaQtyPlan = "PR_SA_QTY_PLAN_TEMP";
                string strWhere = "";
                string cmdText = string.Format(this.LoadCommandText(strWhere), tableTempPrSaQtyPlan);

                if (!string.IsNullOrEmpty(TimeKeepingType))
                {
                    cmdText = GARRERIA.Base.Utilities.Functions.BuildString(cmdText, SQLCommon.ValueByTimekeepingType);
                }

                if (PrOrgId != string.Empty)
                {
                    cmdText = GARRERIA.Base.Utilities.Functions.BuildString(cmdText, " " + Pr_Sa_Const.TABLE_PR_SA_QTY_PLAN + "." + Pr_Sa_Const.PRORGID + " IN (@" + Pr_Sa_Const.PRORGID + ") AND");
                }
                else
                {
                    cmdText = GARRERIA.Base.Utilities.Functions.BuildString(cmdText, SQLCommon.ValueByPrOrgid);
                }

                DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.DAY_START, DbType.DateTime, dayStart);
                GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.DAY_END, DbType.DateTime, dayEnd);
                // Here @PRORGID is bound only for a non-empty PrOrgId, matching the fragment
                // above.
                if (PrOrgId != string.Empty)
                {
                    GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.PRORGID, DbType.AnsiStringFixedLength, PrOrgId);
                }
                if (!string.IsNullOrEmpty(TimeKeepingType))
                {
                    GARRERIAMain.DbMain.AddInParameter(objCommand, Pr_Sa_Const.TIMEKEEPING_TABLE, DbType.String, TimeKeepingType);
                }

                if (this.DataTable != null)
                {
                    // Existing rows go through DeleteAll before any copy is added.
                    DeleteAll();
                }

                // The source rows load into a separate table, so they never mix with the rows
                // being replaced.
                System.Data.DataTable tbl = GARRERIAMain.DbMain.LoadDataTable(objCommand, "BSK_PR_SA_QTY_PLAN");

                if (tbl.Rows.Count > 0)
                {
                    foreach (DataRow r in tbl.Rows)
                    {
                        // AddNew supplies the fresh ID. Setting ItemArray then overwrites every
                        // other default with the source row's values, which requires the source
                        // query to return the same columns in the same order as this table.
                        DataRow rNew = this.AddNew();
                        Guid newId = Guid.Parse(rNew[Pr_Common.ID].ToString());
                        rNew.ItemArray = r.ItemArray.Clone() as object[];

                        // The ID and both dates are written back last, so the copy gets a new key
                        // and the current period but keeps the source user, status and other
                        // values.
                        rNew[Pr_Common.ID] = newId;
                        rNew[Pr_Common.DAY_START] = Day_Start;
                        rNew[Pr_Common.DAY_END] = Day_End;
                        rNew.EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        public void LoadDataByPrKey(string PR_KEY)
        {
            // Splits the ';'-separated key list and binds each piece as its own parameter. For "a;
            // 'b'" the list text becomes " @PR_KEY_0, @PR_KEY_1 " with values a and b. An empty
            // input still yields one parameter holding an empty string.
            string[] parameters = PR_KEY.Split(Convert.ToChar(";"));


            List<string> list_PrKey = parameters.ToList();

            string strWhere = string.Empty;
            for (int i = 0; i < list_PrKey.Count; i++)
            {
                // Only the last placeholder is followed by a space instead of a comma, so the list
                // ends without a dangling separator.
                if (i + 1 == list_PrKey.Count)
                {
                    strWhere = GARRERIA.Base.Utilities.Functions.BuildString(strWhere, " @", PrKeyParameterName(i), " ");
                }
                else
                {
                    strWhere = GARRERIA.Base.Utilities.Functions.BuildString(strWhere, " @", PrKeyParameterName(i), ",");
                }

            }

            string[] arrText = new string[6];
            arrText[0] = this.LoadCommandText("");
            // The key list follows SQLCommon.where and is followed by the APPROVED text and
            // Job_Tran_Status.APPROVED.
            arrText[1] = SQLCommon.where;
            arrText[2] = strWhere;
            arrText[3] = Pr_Sa_Const.APPROVED;
            arrText[4] = Job_Tran_Status.APPROVED;
            arrText[5] = " ";

            string cmdText1 = GARRERIA.Base.Utilities.Functions.BuildString(arrText);

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText1);
            for (int i = 0; i < list_PrKey.Count; i++)
            {
                // Outer spaces are trimmed before single quotes, so a quoted key surrounded by
                // spaces still loses its quotes.
                GARRERIAMain.DbMain.AddInParameter(objCommand, PrKeyParameterName(i), DbType.String, list_PrKey[i].Trim().Trim('\''));
            }
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Unlike LoadData, this load does not refresh the lookup tables or the lock flag.
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        private static string PrKeyParameterName(int index)
        {
            // Used for both the placeholders and the bound parameters, so the names always match;
            // index 0 gives PR_KEY_0.
            return "PR_KEY_" + index.ToString();
        }

        /// <summary>
        /// Ghi dữ liệu khi kỳ chưa bị khóa
        /// </summary>
        public override void UpdateData()
        {
            // A locked period makes the save return silently without an error. Check_LockData
            // leaves the answer in Is_lock for callers that need to report it, and a failing lock
            // check counts as unlocked, so the save goes ahead.
            if (Check_LockData())
            {
                return;
            }
            base.UpdateData();
        }
        
    }
}
