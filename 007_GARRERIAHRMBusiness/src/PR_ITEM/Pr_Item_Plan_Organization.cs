/*
 * Loads planned item quantities per organisation for one date period and turns them into an
 * editable grid. LoadData or LoadDataWeb fills the detail table, the ITEM_ORGANIZATION_EXTRA item
 * table with unit prices, and the Pr_Item_Plan_Organization_Item table, whose first row lists
 * organisations. LoadFields runs afterwards because it adds three fields per loaded item. In
 * desktop mode LoadData pivots detail rows into the ORGANIZATION_CE table, with one row per
 * organisation and period and, for each item, quantity, quota and computed amount columns, plus
 * computed totals. UpdateData folds grid edits back into detail rows through InsertCalculation
 * before the base save. Web mode builds no grid and leaves editing and saving to the base class.
 */
using System;
using GARRERIA.Tools;
using GARRERIA.Global;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Plan_Organization : ObjectBase
    {
        /// <summary>
        /// Period bound into every load query as parameters. It is also part of the key used to
        /// find or create the grid row of each listed organisation.
        /// </summary>
        DateTime mday_start;
        DateTime mday_end;
        /// <summary>
        /// Set to the ORGANIZATION_CE table only when LoadData builds that table anew.
        /// </summary>
        DataTable mTempOrganization;
        /// <summary>
        /// Picks the web or desktop path in AddNew, EndEdit, AcceptChanges and UpdateData. Only the
        /// four-argument constructor or the Is_Web setter changes it.
        /// </summary>
        bool m_is_web;

        /// <summary>
        /// Desktop constructor: loads through LoadData, then builds fields. That order is required
        /// because LoadFields reads the item table that LoadData fills.
        /// </summary>
        public Pr_Item_Plan_Organization(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "Pr_Item_Plan_Organization")
        {
            mday_start = day_start;
            mday_end = day_end;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Loads through LoadDataWeb or LoadData according to is_web, then builds fields from the
        /// item table that was just loaded.
        /// </summary>
        public Pr_Item_Plan_Organization(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool is_web)
            : base(ftsmain, "Pr_Item_Plan_Organization")
        {
            mday_start = day_start;
            mday_end = day_end;
            m_is_web = is_web;
            if (is_web)
            {
                LoadDataWeb();
            }
            else
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Leaves the period at default(DateTime), so any later LoadData call queries with those
        /// dates unless Day_Start and Day_End are set first.
        /// </summary>
        public Pr_Item_Plan_Organization(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Item_Plan_Organization")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Pr_Item_Plan_Organization(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Pr_Item_Plan_Organization")
        {

            LoadFields();
        }

        #region Properties
        /// <summary>
        /// Switching this after loading only changes which path later calls take; the tables
        /// already loaded stay as they are.
        /// </summary>
        public bool Is_Web
        {
            get
            {
                return m_is_web;
            }
            set
            {
                m_is_web = value;
            }
        }

        /// <summary>
        /// Changing the period does not reload anything; the new value only takes effect at the
        /// next LoadData or LoadDataWeb call.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                return mday_start;
            }

            set
            {
                mday_start = value;
            }
        }

        public DateTime Day_End
        {
            get
            {
                return mday_end;
            }

            set
            {
                mday_end = value;
            }
        }

        #endregion

        /// <summary>
        /// Nạp danh sách trường
        /// </summary>				

        public override void LoadFields()
        {
            // Rebuilt from scratch on every call, so a call after a reload reflects the current
            // item list instead of adding to the old one.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Pr_Item_Plan_Organization.ITEM_PLAN_ORGANIZATION_ID_FIELD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DAY_START_FIELD, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DAY_END_FIELD, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ORGANIZATION_ID_FIELD, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CODEITEM_FIELD, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ITEM_NAME_FIELD, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ITEM_ID_FIELD, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TOTAL_FIELD, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, UNIT_PRICE_FIELD, DbType.Decimal, false));
            // Each non-deleted item contributes a quantity field, a quota field and a quota amount
            // field, all named from the item id. For item id X they are "ORGANIZATION_ID_FIELD_X",
            // that name plus QUOTAS_FIELD, and that name plus QUOTAS_AMOUNT_FIELD. These match the
            // column names LoadData gives the grid table.
            foreach (DataRow dr in DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    string ORGANIZATION_ID_FIELD_Q = "ORGANIZATION_ID_FIELD_" + dr[ITEM_ID_FIELD].ToString();
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ORGANIZATION_ID_FIELD_Q, DbType.Decimal, false));
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ORGANIZATION_ID_FIELD_Q + QUOTAS_FIELD, DbType.Decimal, false));
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ORGANIZATION_ID_FIELD_Q + QUOTAS_AMOUNT_FIELD, DbType.Decimal, false));
                }
            }
            // The two total fields go after all per-item fields, so they follow the item columns
            // in field order.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, UTIMATE_FIELD, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, AMOUNT_FIELD, DbType.Decimal, false));
            // Names in this list are joined by double underscores.
            ExcludedFieldList = "ITEM_ID__CODEITEM__ITEM_NAME__PART_ID__UNIT_PRICE__TOTAL__AMOUNT__CHANGEDON__CREATEDON__CHANGEDBY__CREATEDBY__NODE";
        }

        /// <summary>
        /// Khai báo quyền
        /// </summary>
        public override void SetRole()
        {
            // The newer security scheme uses a CRUD function code; otherwise the older function
            // code is assigned.
            if (GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_PLAN_ORGANIZATION;
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_PLAN_ORGANIZATION;

        }

        /// <summary>
        /// Load các table liên quan(Nếu có)
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet does not already contain it, so
            // repeated calls do not reload it.
            if (DataSet.Tables.IndexOf(Pr_Item_Info.TableName) < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Item_Info", "Id", "Name");
            if (DataSet.Tables.IndexOf(Pr_Item_Class.TableName) < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Item_Class", "Id", "Name");
            if (DataSet.Tables.IndexOf(Dm_Unit.TableName) < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Unit", "Id", Dm_Currency.NAME_FIELD);
            if (DataSet.Tables.IndexOf(Dm_Currency.TableName) < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Currency", "Id", Dm_Currency.NAME_FIELD);
        }

        /// <summary>
        /// Refresh các dm ket noi
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads all four lookup tables without checking whether
            // they are already present.
            DataTable dmDM = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Pr_Item_Info.TableName, Pr_Item_Info.ID_FIELD, Pr_Item_Info.NAME_FIELD);
            DataTable dmDONVI = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dm_Unit.TableName, Dm_Unit.ID_FIELD, Dm_Unit.NAME_FIELD);
            DataTable dmTIENTE = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dm_Currency.TableName, Dm_Currency.ID_FIELD, Dm_Currency.NAME_FIELD);
            DataTable dmCCDC = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Pr_Item_Class.TableName, Pr_Item_Class.ID_FIELD, Pr_Item_Class.NAME_FIELD);
        }

        /// <summary>
        /// Nạp dữ liệu
        /// </summary>
        public void LoadDataWeb()
        {
            //Item_Plan_Organization
            string columnslist = GARRERIAMain.DbMain.ObjectQualifier + "Pr_Item_Plan_Organization.*";
            // The column list holds a single entry with no comma, so Replace leaves it unchanged.
            // Replace would only add the qualifier after each comma of a multi-column list.
            columnslist = columnslist.Replace(',', ',' + GARRERIAMain.DbMain.ObjectQualifier);
            // The web view query is filled with the column list and the target table name, then
            // passed through PortalName before it becomes a command.
            string query = ParamUtility.ParseStoreProc("View_Pr_Item_Plan_Organization_Web", new string[] { columnslist, TableName });
            query = GARRERIAMain.PortalName(query);
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The period bounds are passed as DateTime parameters named after the day start and
            // day end fields.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_START_FIELD, DbType.DateTime, mday_start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_END_FIELD, DbType.DateTime, mday_end);
            // On a reload the existing detail and grid tables are emptied first, so LoadDataSet
            // does not merge new rows into old ones. On the first load DataTable is null, so this
            // step is skipped.
            if (DataTable != null)
            {
                DataTable.Clear();
                if (DataSet.Tables.IndexOf(ORGANIZATION_CE) > -1)
                    DataSet.Tables[ORGANIZATION_CE].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The same web view is queried for the item list. Its rows go into
            // ITEM_ORGANIZATION_EXTRA rather than a table named Pr_Item_Info.
            string ChiphiTuyendung_query = ParamUtility.ParseStoreProc("View_Pr_Item_Plan_Organization_Web", new string[] { "*", "Pr_Item_Info" });
            ChiphiTuyendung_query = GARRERIAMain.PortalName(ChiphiTuyendung_query);
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(ChiphiTuyendung_query);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_START_FIELD, DbType.DateTime, mday_start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_END_FIELD, DbType.DateTime, mday_end);
            // Cleared before loading so items from a previous period do not remain.
            if (DataSet.Tables.IndexOf(ITEM_ORGANIZATION_EXTRA) > -1)
            {
                DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, ITEM_ORGANIZATION_EXTRA);
            DataTable table = DataSet.Tables[ITEM_ORGANIZATION_EXTRA];
            // In this path the item table is keyed by ITEM_PLAN_ORGANIZATION_ID_FIELD.
            // GetUnitPrice finds rows by whatever key the last loader set.
            table.PrimaryKey = new DataColumn[] { DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Columns[ITEM_PLAN_ORGANIZATION_ID_FIELD] };

            //du tinh
            string query5 = ParamUtility.ParseStoreProc(ParamUtility.View_Row_StoreProc, new string[] { Pr_Item_Plan_Organization_Item.TableName, Pr_Item_Plan_Organization.DAY_START_FIELD });
            // Reads the settings row for the period start only; the end date plays no part in this
            // query.
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query5);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_START_FIELD, DbType.DateTime, mday_start);
            if (DataSet.Tables.IndexOf(Pr_Item_Plan_Organization_Item.TableName) > -1)
            {
                DataSet.Tables[Pr_Item_Plan_Organization_Item.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Pr_Item_Plan_Organization_Item.TableName);
            // With no row returned, no organisations are listed.
            DataTable dtItemOrg = DataSet.Tables[Pr_Item_Plan_Organization_Item.TableName];
            // The organisation ids are parsed from the first row only; any further rows are
            // ignored.
            string[] sha = dtItemOrg.Rows.Count > 0 ? Functions.ParseString(dtItemOrg.Rows[0][Pr_Item_Plan_Organization_Item.ITEM_ORGANIZATION_FIELD].ToString()) : new string[0];
            DataTable dtOrg;
            // The DworkType table is created once with an organisation id column and a CODEITEM
            // column. In this table CODEITEM holds the organisation name.
            if (DataSet.Tables.IndexOf("DworkType") < 0)
            {
                dtOrg = new DataTable("DworkType");
                DataColumn dcMa = dtOrg.Columns.Add(ORGANIZATION_ID_FIELD, Type.GetType(AppFunctions.Typeof_String));
                DataColumn dcTen = dtOrg.Columns.Add(CODEITEM_FIELD, Type.GetType(AppFunctions.Typeof_String));
                DataSet.Tables.Add(dtOrg);
            }
            // Appends one DworkType row per parsed organisation id. The name is looked up through
            // Dm_Pr_Organization.GetOrganizationName.
            for (int i = 0; i < sha.Length; i++)
            {
                DataRow dr = DataSet.Tables["DworkType"].NewRow();
                dr[ORGANIZATION_ID_FIELD] = sha[i];
                dr[CODEITEM_FIELD] = Dm_Pr_Organization.GetOrganizationName(this.GARRERIAMain, sha[i]);

                DataSet.Tables["DworkType"].Rows.Add(dr);
            }
        }

        /// <summary>
        /// Nạp dữ liệu
        /// </summary>
        public override void LoadData()
        {
            //Item_Plan_Organization
            string columnslist = GARRERIAMain.DbMain.ObjectQualifier + "Pr_Item_Plan_Organization.*";
            columnslist = columnslist.Replace(',', ',' + GARRERIAMain.DbMain.ObjectQualifier);
            // Desktop path: a range view query that takes the module name as a third argument
            // alongside the column list and table name.
            string query = ParamUtility.ParseStoreProc(AppReference.View_Pr_Item_Plan_Organization_Web_Range, new string[] { columnslist, TableName, ParamUtility.ModuleName_StoreProc });
            query = GARRERIAMain.PortalName(query);
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_START_FIELD, DbType.DateTime, mday_start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_END_FIELD, DbType.DateTime, mday_end);
            // As in LoadDataWeb, the old detail and grid rows are cleared before reloading, but
            // only once a detail table already exists.
            if (DataTable != null)
            {
                DataTable.Clear();
                if (DataSet.Tables.IndexOf(ORGANIZATION_CE) > -1)
                    DataSet.Tables[ORGANIZATION_CE].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Reassigned after loading so DataTable always refers to the table now held in the
            // DataSet under TableName.
            DataTable = DataSet.Tables[TableName];

            //Item_Info
            string ItemInfo_query = ParamUtility.ParseStoreProc(AppReference.View_Pr_Item_Plan_Organization_Web_Range, new string[] { "*", Pr_Item_Info.TableName, ParamUtility.ModuleName_StoreProc });
            ItemInfo_query = GARRERIAMain.PortalName(ItemInfo_query);
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(ItemInfo_query);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_START_FIELD, DbType.DateTime, mday_start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_END_FIELD, DbType.DateTime, mday_end);
            if (DataSet.Tables.IndexOf(ITEM_ORGANIZATION_EXTRA) > -1)
            {
                DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Clear();
            }
            // Item rows supply the item ids used in grid column names, plus each item's unit and
            // unit price.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, ITEM_ORGANIZATION_EXTRA);
            DataTable table = DataSet.Tables[ITEM_ORGANIZATION_EXTRA];
            // Keyed by item id, so GetUnitPrice(itemId) can find the item row directly in this
            // path.
            table.PrimaryKey = new DataColumn[] { DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Columns[ITEM_ID_FIELD] };

            // Fetches the organisation list row for the period start, the same way as in
            // LoadDataWeb.
            string query5 = ParamUtility.ParseStoreProc(ParamUtility.View_Row_StoreProc, new string[] { Pr_Item_Plan_Organization_Item.TableName, Pr_Item_Plan_Organization.DAY_START_FIELD });
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query5);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_START_FIELD, DbType.DateTime, mday_start);
            if (DataSet.Tables.IndexOf(Pr_Item_Plan_Organization_Item.TableName) > -1)
            {
                DataSet.Tables[Pr_Item_Plan_Organization_Item.TableName].Clear();
            }
            // This table may be empty. The organisation-list step at the end of this method checks
            // its row count before reading row 0.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Pr_Item_Plan_Organization_Item.TableName);

            // The detail table is keyed on organisation, item, start and end. InsertCalculation
            // relies on this key for Rows.Find, and existing rows must already be unique on these
            // four columns when the key is set.
            DataTable dtORGANIZATION = DataTable;
            DataColumn[] dataColumnSet = new DataColumn[4];
            dataColumnSet[0] = DataTable.Columns[Pr_Item_Plan_Organization.ORGANIZATION_ID_FIELD];
            dataColumnSet[1] = DataTable.Columns[Pr_Item_Plan_Organization.ITEM_ID_FIELD];
            dataColumnSet[2] = DataTable.Columns[Pr_Item_Plan_Organization.DAY_START_FIELD];
            dataColumnSet[3] = DataTable.Columns[Pr_Item_Plan_Organization.DAY_END_FIELD];
            dtORGANIZATION.PrimaryKey = dataColumnSet;

            try
            {
                // The grid table is reused on reload unless an item has no column in it yet,
                // in which case it is built again.
                if (DataSet.Tables.IndexOf(ORGANIZATION_CE) > -1)
                {
                    foreach (DataRow item in DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Rows)
                    {
                        if (!DataSet.Tables[ORGANIZATION_CE].Columns.Contains("ORGANIZATION_ID_FIELD_" + item[ITEM_ID_FIELD].ToString()))
                        {
                            DataSet.Tables.Remove(ORGANIZATION_CE);
                            break;
                        }
                    }
                }
                // Builds the grid table when it is missing: either on the first load or after the
                // check above removed it because a new item had no column.
                if (DataSet.Tables.IndexOf(ORGANIZATION_CE) < 0)
                {
                    DataTable dtTemp = new DataTable(ORGANIZATION_CE);
                    DataColumn dcORGANIZATION_ID = dtTemp.Columns.Add(ORGANIZATION_ID_FIELD, Type.GetType(AppFunctions.Typeof_String));
                    DataColumn dcCODEITEM = dtTemp.Columns.Add(CODEITEM_FIELD, Type.GetType(AppFunctions.Typeof_String));
                    DataColumn dcDAY_START = dtTemp.Columns.Add(DAY_START_FIELD, Type.GetType(AppFunctions.Typeof_Date));
                    DataColumn dcDAY_END = dtTemp.Columns.Add(DAY_END_FIELD, Type.GetType(AppFunctions.Typeof_Date));
                    // Both expressions start empty and grow by one "+ [column]" term per item.
                    // They become the formulas of the two total columns.
                    string quantityExpression = string.Empty, amountExpression = string.Empty;
                    DataColumn column;
                    // Loops over every item row. A freshly loaded table holds no deleted rows, so
                    // no RowState check is needed here.
                    foreach (DataRow item in DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Rows)
                    {
                        string MA_ORGANIZATION_FIELD = "ORGANIZATION_ID_FIELD_" + item[ITEM_ID_FIELD].ToString();
                        column = new DataColumn(MA_ORGANIZATION_FIELD, Type.GetType(AppFunctions.Typeof_Decimal));
                        // A default of 0 lets a new grid row take part in the computed amount and
                        // total expressions before any quantity is entered.
                        column.DefaultValue = 0;
                        dtTemp.Columns.Add(column);
                        if (quantityExpression == string.Empty)
                            quantityExpression = "[" + MA_ORGANIZATION_FIELD + "]";
                        else
                            quantityExpression = quantityExpression + " + [" + MA_ORGANIZATION_FIELD + "]";
                        column = new DataColumn(MA_ORGANIZATION_FIELD + QUOTAS_FIELD, Type.GetType(AppFunctions.Typeof_Decimal));
                        column.DefaultValue = 0;
                        dtTemp.Columns.Add(column);
                        column = new DataColumn(MA_ORGANIZATION_FIELD + QUOTAS_AMOUNT_FIELD, Type.GetType(AppFunctions.Typeof_Decimal));
                        column.DefaultValue = 0;
                        // The quota amount is computed per row as quantity times quota. For
                        // example, quantity 3 and quota 10 give 30.
                        column.Expression = "[" + MA_ORGANIZATION_FIELD + "] * [" + MA_ORGANIZATION_FIELD + QUOTAS_FIELD + "]";
                        dtTemp.Columns.Add(column);
                        if (amountExpression == string.Empty)
                            amountExpression = "[" + MA_ORGANIZATION_FIELD + QUOTAS_AMOUNT_FIELD + "]";
                        else
                            amountExpression = amountExpression + " + [" + MA_ORGANIZATION_FIELD + QUOTAS_AMOUNT_FIELD + "]";
                    }
                    // UTIMATE_FIELD sums all item quantities. With items A and B holding 3 and 2,
                    // it is 5.
                    column = new DataColumn(UTIMATE_FIELD, Type.GetType(AppFunctions.Typeof_Decimal));
                    column.DefaultValue = 0;
                    column.Expression = quantityExpression;
                    dtTemp.Columns.Add(column);
                    // AMOUNT_FIELD sums the per-item quota amounts. With A at 3 × 10 and B at 2 ×
                    // 5, it is 30 + 10 = 40.
                    column = new DataColumn(AMOUNT_FIELD, Type.GetType(AppFunctions.Typeof_Decimal));
                    column.DefaultValue = 0;
                    column.Expression = amountExpression;
                    dtTemp.Columns.Add(column);
                    // The grid has one row per organisation and period; the item is not part of
                    // the key because items are spread across the columns.
                    dtTemp.PrimaryKey = new DataColumn[] { dtTemp.Columns[ORGANIZATION_ID_FIELD], dtTemp.Columns[DAY_START_FIELD], dtTemp.Columns[DAY_END_FIELD] };
                    DataSet.Tables.Add(dtTemp);
                    // Added before the pivot loop below, which finds and inserts grid rows in this
                    // table.
                    mTempOrganization = DataSet.Tables[ORGANIZATION_CE];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Pivots each detail row into its organisation's grid row. A detail row carries one
            // item's quantity, and it fills that item's quantity and quota columns.
            foreach (DataRow row in DataTable.Rows)
            {
                DataRow dr = DataSet.Tables[ORGANIZATION_CE].Rows.Find(new object[]
                    {
                        row[Pr_Item_Plan_Organization.ORGANIZATION_ID_FIELD],
                        row[Pr_Item_Plan_Organization.DAY_START_FIELD],
                        row[Pr_Item_Plan_Organization.DAY_END_FIELD]
                    });
                // A grid row already exists for this organisation and period, so only this item's
                // columns are written into it.
                if (dr != null)
                {
                    // Errors here are swallowed, so a detail row whose item has no grid column is
                    // skipped silently.
                    try
                    {
                        dr["ORGANIZATION_ID_FIELD_" + row[ITEM_ID_FIELD].ToString()] = row[QUANTITY_FIELD];
                        dr["ORGANIZATION_ID_FIELD_" + row[ITEM_ID_FIELD].ToString() + QUOTAS_FIELD] = GetUnitPrice(row[ITEM_ID_FIELD].ToString());
                        dr.EndEdit();
                    }
                    catch { }
                }
                else
                {
                    // A new grid row starts with empty strings in text columns, the object's
                    // period in the date columns and 0 everywhere else. The actual values are
                    // written over these afterwards.
                    DataRow rownew = DataSet.Tables[ORGANIZATION_CE].NewRow();
                    foreach (DataColumn column in DataSet.Tables[ORGANIZATION_CE].Columns)
                    {
                        if (column.DataType == Type.GetType(AppFunctions.Typeof_String))
                        {
                            rownew[column.ColumnName] = string.Empty;
                        }
                        else if (column.ColumnName == DAY_START_FIELD)
                        {
                            rownew[DAY_START_FIELD] = mday_start;
                        }
                        else if (column.ColumnName == DAY_END_FIELD)
                        {
                            rownew[DAY_END_FIELD] = mday_end;
                        }
                        else
                        {
                            rownew[column.ColumnName] = 0;
                        }
                    }
                    // The organisation name comes from the detail row's CODEITEM field rather than
                    // from a lookup.
                    rownew[ORGANIZATION_ID_FIELD] = row[ORGANIZATION_ID_FIELD];
                    rownew[CODEITEM_FIELD] = row[CODEITEM_FIELD];
                    try
                    {
                        rownew["ORGANIZATION_ID_FIELD_" + row[ITEM_ID_FIELD].ToString()] = row[QUANTITY_FIELD];
                        rownew["ORGANIZATION_ID_FIELD_" + row[ITEM_ID_FIELD].ToString() + QUOTAS_FIELD] = GetUnitPrice(row[ITEM_ID_FIELD].ToString());
                    }
                    catch
                    {

                    }
                    // The detail row's own dates replace the object's period set above, so the new
                    // row's key matches the values used by Find.
                    rownew[DAY_START_FIELD] = UI_Function.ToDateTime(row[DAY_START_FIELD]);
                    rownew[DAY_END_FIELD] = UI_Function.ToDateTime(row[DAY_END_FIELD]);
                    DataSet.Tables[ORGANIZATION_CE].Rows.Add(rownew);
                }
            }
            // Adds a zero-quantity grid row for every listed organisation that has no detail rows
            // in the period. This puts every configured organisation on the grid.
            if (DataSet.Tables[Pr_Item_Plan_Organization_Item.TableName].Rows.Count > 0)
            {
                // The organisation ids are parsed from the first settings row's
                // ITEM_ORGANIZATION_FIELD, as in LoadDataWeb.
                string[] sha = Functions.ParseString(DataSet.Tables[Pr_Item_Plan_Organization_Item.TableName].Rows[0][Pr_Item_Plan_Organization_Item.ITEM_ORGANIZATION_FIELD].ToString());
                for (int i = 0; i < sha.Length; i++)
                {
                    string item = sha[i];
                    // Empty entries left by parsing are skipped, so no grid row gets an empty
                    // organisation id.
                    if (item != string.Empty)
                    {
                        // Looked up with the object's period, not a detail row's dates, because
                        // these rows are created for the loaded period itself.
                        DataRow tt = DataSet.Tables[ORGANIZATION_CE].Rows.Find(new object[] { item, mday_start, mday_end });
                        if (tt == null)
                        {
                            DataRow itemnew = DataSet.Tables[ORGANIZATION_CE].NewRow();
                            foreach (DataColumn column in DataSet.Tables[ORGANIZATION_CE].Columns)
                            {
                                if (column.DataType == Type.GetType(AppFunctions.Typeof_String))
                                {
                                    itemnew[column.ColumnName] = string.Empty;
                                }
                                else if (column.ColumnName == DAY_START_FIELD)
                                {
                                    itemnew[DAY_START_FIELD] = mday_start;
                                }
                                else if (column.ColumnName == DAY_END_FIELD)
                                {
                                    itemnew[DAY_END_FIELD] = mday_end;
                                }
                                else
                                {
                                    itemnew[column.ColumnName] = 0;
                                }
                            }
                            itemnew[ORGANIZATION_ID_FIELD] = item;
                            itemnew[CODEITEM_FIELD] = Dm_Pr_Organization.GetOrganizationName(GARRERIAMain, item);
                            itemnew[DAY_START_FIELD] = mday_start;
                            itemnew[DAY_END_FIELD] = mday_end;
                            // Fills every non-deleted item's quota column with that item's unit
                            // price. A new organisation then shows prices even though all of its
                            // quantities are 0.
                            foreach (DataRow dr in DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    string MA_ORGANIZATION_FIELD_Q = "ORGANIZATION_ID_FIELD_" + dr[ITEM_ID_FIELD].ToString();
                                    itemnew[MA_ORGANIZATION_FIELD_Q + QUOTAS_FIELD] = GetUnitPrice(dr[ITEM_ID_FIELD].ToString());
                                }
                            }
                            DataSet.Tables[ORGANIZATION_CE].Rows.Add(itemnew);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// GetUnitPrice
        /// </summary>
        /// <param name="ITEM_ID"></param>
        /// <returns></returns>
        public decimal GetUnitPrice(string ITEM_ID)
        {
            // Rows.Find needs a primary key on ITEM_ORGANIZATION_EXTRA. Without a prior LoadData
            // or LoadDataWeb that key is not set and Find throws.
            DataRow tt = DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Rows.Find(ITEM_ID);
            if (tt != null)
            {
                // A DBNull price makes Convert.ToDecimal throw instead of returning 0. An item
                // that is not found returns 0.
                return Convert.ToDecimal(tt[Pr_Item_Plan_Organization.UNITPRICE_FIELD]);
            }
            return 0;
        }

        /// <summary>
        /// Item_Change
        /// </summary>
        /// <param name="row"></param>
        public void Item_Change(DataRow row)
        {
            // Does nothing while the detail table is empty. The item lookup needs a primary key on
            // the Pr_Item_Info table.
            if (DataTable.Rows.Count > 0)
            {
                // Finds the chosen item by the row's ITEM_ID_FIELD and copies its name. When the
                // item is not found, the name is left unchanged but the edit is still ended.
                DataRow rowOut = DataSet.Tables[Pr_Item_Info.TableName].Rows.Find(row[Pr_Item_Plan_Organization.ITEM_ID_FIELD]);
                if (rowOut != null)
                {
                    row[Pr_Item_Plan_Organization.ITEM_NAME_FIELD] = rowOut[Pr_Item_Plan_Organization.ITEM_NAME_FIELD].ToString();
                }
                row.EndEdit();
            }
        }

        /// <summary>
        /// Unit_Change
        /// </summary>
        /// <param name="row"></param>
        public void Unit_Change(DataRow row)
        {
            // Same pattern as Item_Change, but for the unit: the name is looked up through
            // UNIT_ID_FIELD in the Dm_Unit table.
            if (DataTable.Rows.Count > 0)
            {
                DataRow rowOut = DataSet.Tables[Dm_Unit.TableName].Rows.Find(row[Pr_Item_Plan_Organization.UNIT_ID_FIELD]);
                if (rowOut != null)
                {
                    row[Pr_Item_Plan_Organization.NAME_FIELD] = rowOut[Pr_Item_Plan_Organization.NAME_FIELD].ToString();
                }
                row.EndEdit();
            }
        }

        /// <summary>
        /// GetItemClass_Name
        /// </summary>
        /// <param name="item_class_id"></param>
        /// <returns></returns>
        public string GetItemClass_Name(string item_class_id)
        {
            // Returns the class's full name, or an empty string when the class id is not found.
            DataRow row = DataSet.Tables[Pr_Item_Class.TableName].Rows.Find(item_class_id);
            if (row != null)
                return row[Pr_Item_Class.FULLNAME_FIELD].ToString();
            return string.Empty;
        }

        /// <summary>
        /// Phương thức thêm 1 dòng vào Object
        /// </summary>
        public override DataRow AddNew()
        {
            // Desktop mode adds the new row to the grid table, not to the detail table. Web mode
            // uses the base behaviour.
            if (!m_is_web)
            {
                DataRow row = DataSet.Tables[ORGANIZATION_CE].NewRow();
                foreach (FieldInfo field in FieldCollection)
                {
                    // CODEITEM_FIELD is skipped, so the organisation name starts out empty, or
                    // DBNull, until it is set.
                    if (field.FieldName != CODEITEM_FIELD)
                    {
                        // CREATEDON_FIELD, unbound fields and fields without a grid column are
                        // never written.
                        if (field.FieldName != AppReference.CREATEDON_FIELD && field.IsBound && row.Table.Columns.Contains(field.FieldName))
                        {
                            if (field.FieldName == ITEM_PLAN_ORGANIZATION_ID_FIELD)
                            {
                                // Only fields that exist as grid columns are written.
                                row[field.FieldName] = GARRERIA.Base.Utilities.Functions.GetAutoCode(ORGANIZATION_CE, this.GARRERIAMain);
                            }
                            else if (field.FieldName == AppReference.CHANGEDBY_FIELD)
                            {
                                row[field.FieldName] = GARRERIAMain.UserInfo.UserID;
                            }
                            else if (field.FieldName == AppReference.ACTIVE_FIELD)
                            {
                                row[field.FieldName] = 0;
                            }
                            else if (field.FieldName == AppReference.NODE_FIELD)
                            {
                                // The node value is one more than GetLastOrder, which places the
                                // new row after the current last order.
                                row[field.FieldName] = GetLastOrder() + 1;
                            }
                            else if (!field.AllowDbNull)
                            {
                                // Required fields get a type default: an empty string, the working
                                // day, or 0. Fields that allow null stay DBNull.
                                if (field.FieldType == DbType.String)
                                {
                                    row[field.FieldName] = string.Empty;
                                }
                                else if (field.FieldType == DbType.DateTime)
                                {
                                    row[field.FieldName] = this.GARRERIAMain.WorkingDay;
                                }
                                else
                                {
                                    row[field.FieldName] = 0;
                                }
                            }
                            // A configured default overrides any value set above, including the
                            // auto code and the user id.
                            if (DefaultHashTable[field.FieldName] != null)
                            {
                                row[field.FieldName] = DefaultHashTable[field.FieldName];
                            }
                        }
                    }
                }
                DataSet.Tables[ORGANIZATION_CE].Rows.Add(row);
                return row;
            }
            else
            {
                // Web mode has no grid table, so rows are added through the base implementation.
                return base.AddNew();
            }

        }

        /// <summary>
        /// Kết thúc edit
        /// </summary>
        public override void EndEdit()
        {
            // Desktop mode ends edits on grid rows only, and only on rows that pass IsValidRow.
            // Invalid rows stay in edit.
            if (!m_is_web)
            {
                foreach (DataRow row in DataSet.Tables[ORGANIZATION_CE].Rows)
                {
                    if (IsValidRow(row))
                    {
                        row.EndEdit();
                    }
                }
            }
            else
            {
                base.EndEdit();
            }
        }

        /// <summary>
        /// DeleteAll_Temp
        /// </summary>
        public void DeleteAll_Temp()
        {
            // Sets every item quantity to 0 on all live grid rows. The quota amount and AMOUNT
            // expressions then also read 0, while the quotas themselves are kept.
            foreach (DataRow dr in DataSet.Tables[ORGANIZATION_CE].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    foreach (DataRow dataRow in DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Rows)
                    {
                        if (dataRow.RowState != DataRowState.Deleted)
                        {
                            // After this, an UpdateData run makes InsertCalculation queue every
                            // matching detail row for deletion, because all quantities are zero.
                            dr["ORGANIZATION_ID_FIELD_" + dataRow[ITEM_ID_FIELD].ToString()] = 0;
                        }
                    }
                    dr.EndEdit();
                }
            }
        }

        /// <summary>
        /// InsertCalculation
        /// </summary>
        private void InsertCalculation()
        {
            // DeleteAll runs before the grid is folded back into the detail table.
            DeleteAll();
            int count = 0;
            try
            {
                List<DataRow> ItemDeleted = new List<DataRow>();
                // Each live grid row is crossed with every item row. Each pair maps to at most one
                // detail row, keyed on organisation, item, start and end.
                foreach (DataRow dr in DataSet.Tables[ORGANIZATION_CE].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        count += 1;
                        string ORGANIZATION_ID = dr[ORGANIZATION_ID_FIELD].ToString();
                        foreach (DataRow dataRow in DataSet.Tables[ITEM_ORGANIZATION_EXTRA].Rows)
                        {
                            string ITEM_ID = dataRow[Pr_Item_Plan_Organization.ITEM_ID_FIELD].ToString();
                            DataRowCollection rows = DataTable.Rows;
                            object[] values = new object[] { dr[ORGANIZATION_ID_FIELD], dataRow[ITEM_ID_FIELD], dr[DAY_START_FIELD], dr[DAY_END_FIELD] };
                            // This Find depends on the four-column key LoadData sets on the detail
                            // table.
                            DataRow row = rows.Find(values);
                            string MA_ORGANIZATION_FIELD = "ORGANIZATION_ID_FIELD_" + dataRow[ITEM_ID_FIELD].ToString();
                            if (row == null)
                            {
                                // A new detail row is created only for a non-zero quantity, so
                                // empty grid cells never produce rows.
                                if (Convert.ToDecimal(dr[MA_ORGANIZATION_FIELD]) != decimal.Zero)
                                {
                                    row = DataTable.NewRow();
                                    // New detail rows get a fresh Guid as their id.
                                    row[ITEM_PLAN_ORGANIZATION_ID_FIELD] = Guid.NewGuid();
                                    row[ORGANIZATION_ID_FIELD] = dr[ORGANIZATION_ID_FIELD];
                                    row[ITEM_ID_FIELD] = dataRow[ITEM_ID_FIELD];
                                    row[UNIT_ID_FIELD] = dataRow[UNIT_ID_FIELD];
                                    row[DAY_START_FIELD] = Convert.ToDateTime(dr[DAY_START_FIELD]);
                                    row[DAY_END_FIELD] = Convert.ToDateTime(dr[DAY_END_FIELD]);
                                    row[QUANTITY_FIELD] = dr[MA_ORGANIZATION_FIELD];
                                    row[TOTAL_FIELD] = 0;
                                    row[UNIT_PRICE_FIELD] = 0;
                                    row[UNITPRICE_FIELD] = Convert.ToDecimal(dataRow[UNITPRICE_FIELD]);
                                    // The total amount is the grid quantity times the item's unit
                                    // price. For example, quantity 4 at 2.5 gives 10.
                                    row[TOTAL_AMOUNT_FIELD] = Convert.ToDecimal(dr[MA_ORGANIZATION_FIELD]) * Convert.ToDecimal(dataRow[UNITPRICE_FIELD]);
                                    row[TYPE_FIELD] = 0;
                                    row[STATUS_FIELD] = 0;
                                    row.EndEdit();
                                    DataTable.Rows.Add(row);
                                }
                            }
                            else
                            {
                                // A zero quantity on an existing detail row means that row is to
                                // be removed.
                                if (Convert.ToDecimal(dr[MA_ORGANIZATION_FIELD]) == decimal.Zero)
                                {
                                    // Rows are queued here and deleted after both loops finish, so
                                    // the detail table's row set does not change while the loops
                                    // run.
                                    ItemDeleted.Add(row);
                                }
                                else
                                {
                                    row[UNIT_ID_FIELD] = dataRow[UNIT_ID_FIELD];
                                    row[QUANTITY_FIELD] = dr[MA_ORGANIZATION_FIELD];
                                    row[UNITPRICE_FIELD] = Convert.ToDecimal(dataRow[UNITPRICE_FIELD]);
                                    row[TOTAL_AMOUNT_FIELD] = Convert.ToDecimal(dr[MA_ORGANIZATION_FIELD]) * Convert.ToDecimal(dataRow[UNITPRICE_FIELD]);
                                    row[DAY_START_FIELD] = Convert.ToDateTime(dr[DAY_START_FIELD]);
                                    row[DAY_END_FIELD] = Convert.ToDateTime(dr[DAY_END_FIELD]);
                                    row[TYPE_FIELD] = 0;
                                    row[STATUS_FIELD] = 0;
                                    row.EndEdit();
                                }
                            }
                        }
                    }
                }
                // The queued deletions are applied in one pass after the loops.
                foreach (DataRow item in ItemDeleted)
                {
                    item.Delete();
                }
            }
            catch (Exception ex)
            {
                // The exception is handed to the background exception handler, then rethrown with
                // its original stack so the save fails.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                throw;
            }
        }

        /// <summary>
        /// AcceptChanges
        /// </summary>
        public override void AcceptChanges()
        {
            // Desktop mode also accepts changes on the grid table, so its row states match the
            // freshly saved detail table.
            base.AcceptChanges();
            if (!m_is_web)
            {
                DataSet.Tables[ORGANIZATION_CE].AcceptChanges();
            }
        }

        /// <summary>
        /// UpdateData
        /// </summary>
        public override void UpdateData()
        {
            // In desktop mode the grid is folded into the detail table first, because the base
            // save works from the detail rows.
            if (!m_is_web)
            {
                InsertCalculation();
            }
            // The base save runs after InsertCalculation so that it sees the rows added, changed
            // or deleted from the grid.
            base.UpdateData();
            // Called last so that both the detail table and, in desktop mode, the grid start clean
            // after the save.
            AcceptChanges();
        }

        /// <summary>
        /// Cập nhật giá trị từng cột
        /// </summary>
        public void ColumValueChange(DataRow row)
        {
        }
    }
}
