/*
 * Loads the production records of one organization's employees over a period, reshapes them and
 * prepares them for saving, in one of two modes chosen by ByItem. In item mode, LoadData reads
 * production rows, employees, norm prices and the item list. It then pivots them into a separate
 * employee table that has a quantity column, a price column and a computed amount column for each
 * item. UpdateData then turns that pivot back into one production row per employee and item before
 * calling the base class. In the other mode, LoadData works on the single item set through
 * _ITEM_ID and adds rows for employees who have none, and UpdateData totals the sixteen quantity
 * and time columns of each row. The constructor runs LoadData before LoadFields because the
 * item-mode field list is built from the norm table that LoadData fills.
 */
using System;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

using System.Data;
using System.Data.Common;

using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Every query is filtered by the period, organization and item held here, and all methods work
    /// on the shared base DataSet. Changing a filter through a property takes effect only on the
    /// next LoadData call.
    /// </summary>
    public class Pr_Production : ObjectBase
    {
        #region Fields

        /// <summary>
        /// Start and end of the period. Each query filters on both, and both are part of every
        /// production key and pivot key. The constructor replaces these defaults.
        /// </summary>
        private DateTime _day_start = DateTime.Today;
        private DateTime _day_end = DateTime.Today;
        /// <summary>
        /// Set to the pivot table right after LoadData adds it in item mode.
        /// </summary>
        private DataTable _dt_groups;
        /// <summary>
        /// The single item that the non-item mode loads. It starts empty and the constructor never
        /// sets it, so that mode loads no production rows until _ITEM_ID is set and LoadData is
        /// called again.
        /// </summary>
        private string _item_id = string.Empty;
        /// <summary>
        /// When this is empty, LoadData skips the production, employee, norm and item queries of
        /// both modes.
        /// </summary>
        private string _pr_organization_id = string.Empty;
        private DateTime _date = DateTime.Today;
        private string _list_organization = string.Empty;
        /// <summary>
        /// Chooses the mode. LoadFields, LoadData and UpdateData all branch on it, so it has to
        /// match the layout the tables were loaded in.
        /// </summary>
        public bool ByItem;
        private DataTable _vShift;

        private string check = string.Empty;
        
        private DateTime _DAY = DateTime.Now;
        private string _PR_POSITION_ID = "POSITION_ID16";

        public string list_work_day = string.Empty;

        #endregion Fields

        /// <summary>
        /// Stores the mode and filters, then loads data before fields. In item mode, LoadFields
        /// reads the norm production table, which exists only after LoadData has run.
        /// </summary>
        public Pr_Production(GARRERIAMain ftsmain,DateTime day_start,
            DateTime day_end, string pr_organization_id,string check_TMP, bool byitem) : 
            base(ftsmain, Dm_PR_Production.TABLE_NAME)
        {
            check = check_TMP;
            ByItem = byitem;

            _day_start = day_start;
            _day_end = day_end;
            _pr_organization_id = pr_organization_id;

            // LoadData also ends by calling LoadOtherDm, so the lookup tables are present once the
            // constructor returns.
            this.LoadData();

            this.LoadFields();
        }
        /// <summary>
        /// Setting the period does not reload anything. Call LoadData afterwards for the new range
        /// to reach the tables.
        /// </summary>
        public DateTime _DAY_START
        {
            get { return _day_start; }
            set { _day_start = value; }
        }

        public DateTime _DAY_END
        {
            get { return _day_end; }
            set { _day_end = value; }
        }
        /// <summary>
        /// Used only by the non-item branch of LoadData. Set it before calling LoadData.
        /// </summary>
        public string _ITEM_ID
        {
            get { return _item_id; }
            set { _item_id = value; }
        }

        public string _PR_ORGANIZATION_ID
        {
            get { return _pr_organization_id; }
            set { _pr_organization_id = value; }
        }
        public string List_Organization
        {
            get { return _list_organization; }
            set { _list_organization = value; }
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call, so it has to run again after a reload
        /// changes the set of norm items.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            // Each production row is identified by a Guid; UpdateData assigns a new one to every
            // row it creates.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Dm_PR_Production.ID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.PR_ORGANIZATION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_HR_Employee.PR_ORGANIZATION, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.PR_ORGANIZATION_ROOT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.DAY_START, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.DAY_END, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Dm_PR_Production.DATE, DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.ITEM_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_HR_Employee.ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_HR_Employee.FULL_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_HR_Employee.POSITION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                Dm_PR_Production.NOTE, DbType.String, false));
            // i takes the values 1, 4, 7 up to 46: sixteen values, formatted as 01, 04, and so on
            // up to 46. This registers sixteen QUANTITY fields and sixteen UNIT_TIME fields, and
            // both branches of UpdateData walk the same sequence.
            for (int i = 1; i <= (16 * 3); i = i + 3)
            {
                string str = i.ToString("00");
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.QUANTITY + str, DbType.Decimal, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.UNIT_TIME + str, DbType.Decimal, false));
            }
            // Item mode adds one decimal field per live norm production row, named Q_ plus its
            // item id, to match the pivot's quantity columns. Two norm rows with the same item add
            // that name twice.
            if(ByItem)
            {
                string str = string.Empty;
                foreach (DataRow row in DataSet.Tables[Dm_PR_Norm_Production.TABLE_NAME].Rows)
                {
                    // Rows marked Deleted are skipped because reading a deleted row's values
                    // throws.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        str = "Q_" + row[Dm_PR_Production.ITEM_ID].ToString();
                        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,
                            str, DbType.Decimal, false));
                    }
                }
            }
            // These totals are filled by UpdateData in both modes.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.QUANTITY_NOW, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.TOTAL_PRODUCTION, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.TOTAL_AMOUNT, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Dm_PR_Production.CREATOR_ID, DbType.String, false));

            // FULL_NAME is registered above yet named here as the excluded field; how the
            // exclusion is applied is up to ObjectBase.
            this.ExcludedFieldList = Dm_HR_Employee.FULL_NAME;
        }

        public override void SetRole()
        {
        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet lacks it, so repeated LoadData calls
        /// reuse the first copy and never refresh it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(Dm_PR_Organization.TABLE_NAME) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, Dm_PR_Organization.TABLE_NAME,
                    Dm_PR_Norm_Output.POSITION_ID, Dm_HR_Employee.FIRST_NAME);
            }

            if (DataSet.Tables.IndexOf(Dm_HR_Position.TABLE_NAME) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, Dm_HR_Position.TABLE_NAME,
                    Dm_PR_Norm_Output.POSITION_ID, Dm_PR_Norm_Output.SORT_ORDER);
            }
            if (DataSet.Tables.IndexOf(Dm_PR_Norm_Output.TABLE_NAME) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, Dm_PR_Norm_Output.TABLE_NAME,
                    Dm_PR_Norm_Output.POSITION_ID, Dm_PR_Norm_Output.SORT_ORDER);
            }
            // The product table gets a composite key of item group and item id, so Rows.Find on it
            // needs both values in that order.
            if (DataSet.Tables.IndexOf(Dm_PR_Product.TABLE_NAME) < 0)
            {
                string SortOrder = Dm_PR_Product.GROUP_ID + "," + Dm_PR_Product.SORT_ORDER;
                DataTable dtmp = GARRERIAMain.TableManager.LoadTableByCommand(
                    DataSet, Dm_PR_Product.TABLE_NAME,
                    Dm_PR_Norm_Output.POSITION_ID, Dm_PR_Product.GROUP_FILTER, SortOrder);

                DataTable dt = DataSet.Tables[Dm_PR_Product.TABLE_NAME];
                dt.PrimaryKey = new DataColumn[] {
                    DataSet.Tables[Dm_PR_Product.TABLE_NAME].Columns[Dm_PR_Product.ITEM_GROUP],
                    DataSet.Tables[Dm_PR_Product.TABLE_NAME].Columns[Dm_PR_Product.ITEM_ID]
                };
            }
        }
        public override void RefreshDm()
        {
        }
        /// <summary>
        /// Clears the production table first so that rows from an earlier period or organization
        /// don't mix with the new load. Lookup tables are left as they are, and LoadOtherDm runs
        /// last.
        /// </summary>
        public override void LoadData()
        {
            DbCommand cmd;
            string SQL = string.Empty;
            //xoa du lieu DataSet        
            if (DataSet.Tables[Dm_PR_Production.TABLE_NAME] != null)
                DataSet.Tables[Dm_PR_Production.TABLE_NAME].Clear();

            // Item mode loads every item's production for the organization, then builds the
            // employee pivot from it.
            if (ByItem)
            {
                if(_pr_organization_id.Length > 0)
                {
                    SQL = SQLHelper.LoadProductionByOrganization(
                        GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_START),
                        GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_END),
                        GARRERIAMain.BuildParameterName(Dm_PR_Production.PR_ORGANIZATION_ID));
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_START, DbType.DateTime, this._day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_END, DbType.DateTime, this._day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.PR_ORGANIZATION_ID, DbType.String, this._pr_organization_id);
                    // Fills the production table, which becomes the base DataTable with the
                    // assignment below.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);

                    // The five-column key lets the pivot loop and UpdateData locate, with
                    // Rows.Find, the one production row for an employee, organization, item and
                    // period.
                    DataTable = DataSet.Tables[this.TableName];
                    DataTable.PrimaryKey = new DataColumn[] {
                        DataTable.Columns[Dm_HR_Employee.ID],
                        DataTable.Columns[Dm_PR_Production.PR_ORGANIZATION_ID],
                        DataTable.Columns[Dm_PR_Production.ITEM_ID],
                        DataTable.Columns[Dm_PR_Production.DAY_START],
                        DataTable.Columns[Dm_PR_Production.DAY_END]
                    };

                    SQL = SQLHelper.LoadEmployeeByOrganization(
                        GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_START),
                        GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_END),
                        GARRERIAMain.BuildParameterName(Dm_PR_Production.PR_ORGANIZATION_ID));
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_START, DbType.DateTime, this._day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_END, DbType.DateTime, this._day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.PR_ORGANIZATION_ID, DbType.String, this._pr_organization_id);
                    // Cleared before the fill so that a second LoadData doesn't append to the
                    // employees of the previous call.
                    if (DataSet.Tables[Dm_HR_Employee.LoadData] != null)
                        DataSet.Tables[Dm_HR_Employee.LoadData].Clear();
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Dm_HR_Employee.LoadData);

                    // Norm prices for the period. GetUitPriceItem and UpdateData read unit prices
                    // from this table, so it has to be loaded before the pivot is filled.
                    SQL = SQLHelper.LoadNormProduction(
                        GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_START),
                        GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_END));
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_START, DbType.DateTime, this._day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_END, DbType.DateTime, this._day_end);
                    if (DataSet.Tables[Dm_PR_Norm_Production.TABLE_NAME] != null)
                        DataSet.Tables[Dm_PR_Norm_Production.TABLE_NAME].Clear();
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Dm_PR_Norm_Production.TABLE_NAME);

                    SQL = SQLHelper.LoadNormItem(
                        GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_START),
                        GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_END));
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_START, DbType.DateTime, this._day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_END, DbType.DateTime, this._day_end);
                    // The items loaded here decide which Q_, STATUS and AMOUNT columns the pivot
                    // gets.
                    if (DataSet.Tables[Dm_PR_Production.ITEM_TABLE] != null)
                        DataSet.Tables[Dm_PR_Production.ITEM_TABLE].Clear();
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Dm_PR_Production.ITEM_TABLE);

                    // Keyed by item id so that the pivot loop can test with Rows.Find whether a
                    // production row's item is one of the loaded items.
                    if (DataSet.Tables[Dm_PR_Production.ITEM_TABLE] != null)
                    {
                        DataSet.Tables[Dm_PR_Production.ITEM_TABLE].PrimaryKey = new DataColumn[] {
                            DataSet.Tables[Dm_PR_Production.ITEM_TABLE].Columns[Dm_PR_Production.ITEM_ID]
                        };
                    }
                }

                // The pivot is dropped and rebuilt on each load because its columns depend on the
                // current item list.
                if (DataSet.Tables.IndexOf(Dm_PR_Production.EMPLOYEE_TABLE) >= 1)
                {
                    DataSet.Tables.Remove(Dm_PR_Production.EMPLOYEE_TABLE);
                }
                if (DataSet.Tables.IndexOf(Dm_PR_Production.EMPLOYEE_TABLE) < 1)
                {
                    // The pivot has one row per employee, organization and period: the fixed
                    // columns below, followed by three columns per item.
                    DataTable _dt = new DataTable(Dm_PR_Production.EMPLOYEE_TABLE);
                    DataColumn dc_ID = _dt.Columns.Add(Dm_HR_Employee.ID, Type.GetType("System.String"));
                    DataColumn dc_NAME = _dt.Columns.Add(Dm_HR_Employee.FULL_NAME, Type.GetType("System.String"));
                    DataColumn dc_ORGANIZATION_ID = _dt.Columns.Add(Dm_PR_Production.PR_ORGANIZATION_ID, Type.GetType("System.String"));
                    DataColumn dc_POSITION = _dt.Columns.Add(Dm_HR_Employee.POSITION_ID, Type.GetType("System.String"));
                    DataColumn dc_ORGANIZATION = _dt.Columns.Add(Dm_HR_Employee.PR_ORGANIZATION, Type.GetType("System.String"));
                    DataColumn dc_DAY = _dt.Columns.Add(Dm_PR_Production.DAY_START, Type.GetType("System.DateTime"));
                    DataColumn dc_DAY_END = _dt.Columns.Add(Dm_PR_Production.DAY_END, Type.GetType("System.DateTime"));

                    try
                    {
                        DataColumn dc;
                        string _sql = string.Empty;
                        // For an item X the loop adds Q_X for the quantity and STATUS+X for the
                        // unit price, both strings defaulting to ComFunc.UNCHECK. It also adds
                        // AMOUNT+X, a computed column whose expression joins Q_X and STATUS+X with
                        // Dm_HR_Employee.STATUS_EXPRESSION.
                        foreach (DataRow r_Norm_Pro in DataSet.Tables[Dm_PR_Production.ITEM_TABLE].Rows)
                        {
                            string _expression = string.Empty;
                            dc = new DataColumn("Q_" + r_Norm_Pro[Dm_PR_Production.ITEM_ID].ToString().Trim(), Type.GetType("System.String"));
                            dc.DefaultValue = ComFunc.UNCHECK;
                            _dt.Columns.Add(dc);

                            dc = new DataColumn(Dm_HR_Employee.STATUS + r_Norm_Pro[Dm_PR_Production.ITEM_ID].ToString().Trim(), Type.GetType("System.String"));
                            dc.DefaultValue = ComFunc.UNCHECK;
                            _dt.Columns.Add(dc);

                            _expression = "Q_" + r_Norm_Pro[Dm_PR_Production.ITEM_ID].ToString().Trim() + Dm_HR_Employee.STATUS_EXPRESSION + r_Norm_Pro[Dm_PR_Production.ITEM_ID].ToString().Trim();
                            dc = new DataColumn(Dm_HR_Employee.AMOUNT + r_Norm_Pro[Dm_PR_Production.ITEM_ID].ToString().Trim(), Type.GetType("System.String"));
                            dc.DefaultValue = ComFunc._NVL;
                            dc.Expression = _expression;
                            _dt.Columns.Add(dc);

                            // _sql collects the AMOUNT columns into one expression. For items A
                            // and B it becomes the AMOUNT column of A, then +','+, then the AMOUNT
                            // column of B. Because these columns are strings, the DataColumn
                            // expression concatenates them, so TOTAL_AMOUNT shows the per-item
                            // amounts separated by commas.
                            if (String.Equals(_sql, string.Empty) == true)
                                _sql = Dm_HR_Employee.AMOUNT + r_Norm_Pro[Dm_PR_Production.ITEM_ID].ToString().Trim();
                            else
                                _sql = _sql + "+'," + "'+" + Dm_HR_Employee.AMOUNT + r_Norm_Pro[Dm_PR_Production.ITEM_ID].ToString().Trim();
                        }

                        dc = new DataColumn(Dm_PR_Production.TOTAL_AMOUNT, Type.GetType("System.String"));
                        dc.DefaultValue = ComFunc._NVL;
                        dc.Expression = _sql;
                        _dt.Columns.Add(dc);

                        // The pivot key leaves out the item, so all items of one employee,
                        // organization and period share a single row.
                        _dt.PrimaryKey = new DataColumn[] { 
                            _dt.Columns[Dm_HR_Employee.ID], 
                            _dt.Columns[Dm_PR_Production.PR_ORGANIZATION_ID], 
                            _dt.Columns[Dm_PR_Production.DAY_START], 
                            _dt.Columns[Dm_PR_Production.DAY_END]  };

                        DataSet.Tables.Add(_dt);

                        // The table is added to the DataSet before the rows, so the Find calls
                        // below search the registered table.
                        _dt_groups = DataSet.Tables[Dm_PR_Production.EMPLOYEE_TABLE];

                        DataRow findRow;
                        DataRow findRowNorm = null;
                        // First pass: each loaded production row either fills the Q_ and price
                        // cells of its employee's existing pivot row or creates that row.
                        // Production rows whose item is not in ITEM_TABLE change nothing.
                        foreach (DataRow r_Employee in DataTable.Rows)
                        {
                            DataRowCollection drc = DataSet.Tables[Dm_PR_Production.EMPLOYEE_TABLE].Rows;
                            object[] findTheseVals = new object[] {
                                                r_Employee[Dm_HR_Employee.ID],
                                                r_Employee[Dm_PR_Production.PR_ORGANIZATION_ID],
                                                r_Employee[Dm_PR_Production.DAY_START],
                                                r_Employee[Dm_PR_Production.DAY_END]
                                                };
                            // The search key uses the production row's own organization and dates,
                            // in the order of the pivot key.
                            findRow = drc.Find(findTheseVals);
                            findRowNorm = DataSet.Tables[Dm_PR_Production.ITEM_TABLE].Rows.Find(r_Employee[Dm_PR_Production.ITEM_ID].ToString());
                            if (findRow != null)
                            {
                                if (findRowNorm != null)
                                {
                                    findRow["Q_" + r_Employee[Dm_PR_Production.ITEM_ID].ToString()] = r_Employee[Dm_PR_Production.QUANTITY_NOW];
                                    // The price comes from the norm table for this item and the
                                    // employee's position, not from the production row.
                                    findRow[Dm_HR_Employee.STATUS + r_Employee[Dm_PR_Production.ITEM_ID].ToString()] = GetUitPriceItem(r_Employee[Dm_PR_Production.ITEM_ID].ToString(), r_Employee[Dm_HR_Employee.POSITION_ID].ToString());
                                    findRow.EndEdit();
                                }
                            }
                            else
                            {
                                if (findRowNorm != null)
                                {
                                    DataRow drd = DataSet.Tables[Dm_PR_Production.EMPLOYEE_TABLE].NewRow();
                                    // Each column starts as an empty string or as the period
                                    // dates. Every column added above is String or DateTime, so
                                    // the final branch assigning 0 is not reached for this table.
                                    foreach (DataColumn dcd in DataSet.Tables[Dm_PR_Production.EMPLOYEE_TABLE].Columns)
                                    {
                                        if (dcd.DataType == Type.GetType("System.String"))
                                            drd[dcd.ColumnName] = string.Empty;
                                        else if (dcd.ColumnName == Dm_PR_Production.DAY_START)
                                            drd[Dm_PR_Production.DAY_START] = this._day_start;
                                        else if (dcd.ColumnName == Dm_PR_Production.DAY_END)
                                            drd[Dm_PR_Production.DAY_END] = this._day_end;
                                        else
                                            drd[dcd.ColumnName] = 0;
                                    }
                                    // Only the current item's cells receive values here. The other
                                    // items of a new row keep the empty string, and a later
                                    // production row for the same employee fills them through the
                                    // branch above.
                                    drd[Dm_HR_Employee.ID] = r_Employee[Dm_HR_Employee.ID];
                                    drd[Dm_HR_Employee.FULL_NAME] = r_Employee[Dm_HR_Employee.FULL_NAME];
                                    drd[Dm_PR_Production.PR_ORGANIZATION_ID] = r_Employee[Dm_PR_Production.PR_ORGANIZATION_ID];
                                    drd[Dm_HR_Employee.POSITION_ID] = r_Employee[Dm_HR_Employee.POSITION_ID];
                                    drd[Dm_HR_Employee.PR_ORGANIZATION] = r_Employee[Dm_HR_Employee.PR_ORGANIZATION];
                                    drd["Q_" + r_Employee[Dm_PR_Production.ITEM_ID].ToString()] = r_Employee[Dm_PR_Production.QUANTITY_NOW];
                                    drd[Dm_HR_Employee.STATUS + r_Employee[Dm_PR_Production.ITEM_ID].ToString()] = GetUitPriceItem(r_Employee[Dm_PR_Production.ITEM_ID].ToString(), r_Employee[Dm_HR_Employee.POSITION_ID].ToString());
                                    // The pivot row carries the loader's period rather than the
                                    // production row's dates.
                                    drd[Dm_PR_Production.DAY_START] = this._day_start;
                                    drd[Dm_PR_Production.DAY_END] = this._day_end;
                                    DataSet.Tables[Dm_PR_Production.EMPLOYEE_TABLE].Rows.Add(drd);
                                }
                            }
                        }

                        // Second pass: employees returned by LoadMovingEmployee that still have no
                        // pivot row get one, so they still appear for data entry. The employee
                        // table is cleared and reused for this query, which replaces the list
                        // loaded earlier.
                        SQL = SQLHelper.LoadMovingEmployee(
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_START),
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_END),
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.PR_ORGANIZATION_ID));
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_START, DbType.DateTime, this._day_start);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_END, DbType.DateTime, this._day_end);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.PR_ORGANIZATION_ID, DbType.String, this._pr_organization_id);
                        if (DataSet.Tables.IndexOf(Dm_HR_Employee.LoadData) >= 0)
                            DataSet.Tables[Dm_HR_Employee.LoadData].Clear();
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Dm_HR_Employee.LoadData);

                        foreach (DataRow r_Employee in DataSet.Tables[Dm_HR_Employee.LoadData].Rows)
                        {
                            if (r_Employee.RowState != DataRowState.Deleted)
                            {
                                string ID = r_Employee[Dm_HR_Employee.ID].ToString();

                                DataRowCollection drc = DataSet.Tables[Dm_PR_Production.EMPLOYEE_TABLE].Rows;
                                // The search key uses the loader's period, because rows added in
                                // this pass carry it.
                                object[] findTheseVals = new object[] {
                                                ID,
                                                r_Employee[Dm_PR_Production.PR_ORGANIZATION_ID].ToString(),
                                                this._day_start,
                                                this._day_end
                                                };
                                if (drc.Find(findTheseVals) == null)
                                {
                                    DataRow drd = DataSet.Tables[Dm_PR_Production.EMPLOYEE_TABLE].NewRow();
                                    foreach (DataColumn dcd in DataSet.Tables[Dm_PR_Production.EMPLOYEE_TABLE].Columns)
                                    {
                                        if (dcd.DataType == Type.GetType("System.String"))
                                            drd[dcd.ColumnName] = string.Empty;
                                        else if (dcd.ColumnName == Dm_PR_Production.DAY_START)
                                            drd[Dm_PR_Production.DAY_START] = this._day_start;
                                        else if (dcd.ColumnName == Dm_PR_Production.DAY_END)
                                            drd[Dm_PR_Production.DAY_END] = this._day_end;
                                        else
                                            drd[dcd.ColumnName] = 0;
                                    }
                                    drd[Dm_HR_Employee.ID] = r_Employee[Dm_HR_Employee.ID].ToString();
                                    drd[Dm_HR_Employee.FULL_NAME] = r_Employee[Dm_HR_Employee.FULL_NAME].ToString();
                                    drd[Dm_HR_Employee.POSITION_ID] = r_Employee[Dm_HR_Employee.POSITION_ID];
                                    drd[Dm_PR_Production.PR_ORGANIZATION_ID] = r_Employee[Dm_PR_Production.PR_ORGANIZATION_ID].ToString();
                                    drd[Dm_HR_Employee.PR_ORGANIZATION] = r_Employee[Dm_HR_Employee.PR_ORGANIZATION].ToString();
                                    // A new employee row gets 0 for every item's quantity and the
                                    // norm price for every item at the employee's position.
                                    foreach (DataRow r_Item in DataSet.Tables[Dm_PR_Production.ITEM_TABLE].Rows)
                                    {
                                        drd["Q_" + r_Item[Dm_PR_Production.ITEM_ID].ToString()] = 0;
                                        drd[Dm_HR_Employee.STATUS + r_Item[Dm_PR_Production.ITEM_ID].ToString()] = GetUitPriceItem(r_Item[Dm_PR_Production.ITEM_ID].ToString(), r_Employee[Dm_HR_Employee.POSITION_ID].ToString());
                                    }
                                    drd[Dm_PR_Production.DAY_START] = this._day_start;
                                    drd[Dm_PR_Production.DAY_END] = this._day_end;
                                    DataSet.Tables[Dm_PR_Production.EMPLOYEE_TABLE].Rows.Add(drd);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // Single-item mode needs both an organization and an item id. If either is empty,
                // only LoadOtherDm runs.
                if (_pr_organization_id.Length > 0)
                {
                    if (_item_id.Length > 0)
                    {
                        // Total_Day is read once per load from the database for this item and the
                        // period start. Existing production rows below receive it as their
                        // UNIT_PRICE.
                        decimal Total_Day = GetUitPriceItem(_item_id);

                        SQL = SQLHelper.LoadProductionByItem(
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_START),
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_END),
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.PR_ORGANIZATION_ID),
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.ITEM_ID));
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_START, DbType.DateTime, this._day_start);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_END, DbType.DateTime, this._day_end);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.ITEM_ID, DbType.String, this._item_id);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.PR_ORGANIZATION_ID, DbType.String, this._pr_organization_id);
                        // Loads only this item's production rows for the organization and period.
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
                        DataTable = DataSet.Tables[this.TableName];
                        DataTable.PrimaryKey = new DataColumn[] {
                            DataTable.Columns[Dm_HR_Employee.ID],
                            DataTable.Columns[Dm_PR_Production.PR_ORGANIZATION_ID],
                            DataTable.Columns[Dm_PR_Production.ITEM_ID],
                            DataTable.Columns[Dm_PR_Production.DAY_START],
                            DataTable.Columns[Dm_PR_Production.DAY_END]
                        };

                        SQL = SQLHelper.LoadEmployeeProduction(
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_START),
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_END),
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.PR_ORGANIZATION_ID));
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_START, DbType.DateTime, this._day_start);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_END, DbType.DateTime, this._day_end);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.PR_ORGANIZATION_ID, DbType.String, this._pr_organization_id);
                        if (DataSet.Tables[Dm_HR_Employee.LoadData] != null)
                            DataSet.Tables[Dm_HR_Employee.LoadData].Clear();
                        // The organization's employees: every one of them ends up with a
                        // production row for the item.
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Dm_HR_Employee.LoadData);

                        SQL = SQLHelper.LoadNormProduction(
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_START),
                            GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_END));
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_START, DbType.DateTime, this._day_start);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_END, DbType.DateTime, this._day_end);
                        if (DataSet.Tables[Dm_PR_Norm_Production.TABLE_NAME] != null)
                            DataSet.Tables[Dm_PR_Norm_Production.TABLE_NAME].Clear();
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Dm_PR_Norm_Production.TABLE_NAME);

                        // An employee without a production row for this item and period gets a new
                        // row through AddNew, so the grid lists the whole staff. Existing rows
                        // only have UNIT_PRICE refreshed.
                        foreach (DataRow rx_d in DataSet.Tables[Dm_HR_Employee.LoadData].Rows)
                        {
                            if (rx_d.RowState != DataRowState.Deleted)
                            {
                                string ID = rx_d[Dm_HR_Employee.ID].ToString();
                                DataRowCollection drc = DataTable.Rows;
                                // The key uses the loader's organization, item and period, in the
                                // order of the production table's key.
                                object[] findTheseVals = new object[] {
                                    rx_d[Dm_HR_Employee.ID],
                                    this._pr_organization_id, 
                                    this._item_id,
                                    this._day_start, 
                                    this._day_end
                                    };
                                DataRow findRow = drc.Find(findTheseVals);
                                if (findRow == null)
                                {
                                    DataRow r_s = AddNew();
                                    r_s[Dm_PR_Production.PR_ORGANIZATION_ID] = this._pr_organization_id;
                                    r_s[Dm_HR_Employee.PR_ORGANIZATION] = rx_d[Dm_HR_Employee.PR_ORGANIZATION];
                                    // The root is looked up in the local organization table, and
                                    // it is empty when the organization is not found there.
                                    r_s[Dm_PR_Production.PR_ORGANIZATION_ROOT] = GetRootOrganizationID(this._pr_organization_id);
                                    r_s[Dm_PR_Production.DAY_START] = this._day_start;
                                    r_s[Dm_PR_Production.DAY_END] = this._day_end;
                                    // DATE records the day the row was created, not the period.
                                    r_s[Dm_PR_Production.DATE] = DateTime.Today;
                                    r_s[Dm_PR_Production.ITEM_ID] = this._item_id;
                                    r_s[Dm_PR_Production.UNIT_PRICE] = Total_Day;
                                    r_s[Dm_HR_Employee.ID] = ID;
                                    r_s[Dm_HR_Employee.FULL_NAME] = rx_d[Dm_HR_Employee.FULL_NAME].ToString();
                                    r_s[Dm_HR_Employee.POSITION_ID] = rx_d[Dm_HR_Employee.POSITION_ID].ToString();
                                    r_s[Dm_PR_Production.NOTE] = rx_d[Dm_PR_Production.NOTE].ToString();
                                    r_s[Dm_PR_Production.UNIT_PRICE] = 1;
                                    r_s.EndEdit();
                                }
                                else
                                {
                                    // Existing rows keep their quantities; only the unit price is
                                    // replaced with the value read for this load.
                                    findRow[Dm_PR_Production.UNIT_PRICE] = Total_Day;
                                    findRow.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
            // Runs in both modes, whichever branch was taken, to load any lookup table that is
            // missing.
            LoadOtherDm();
        }
        /// <summary>
        /// Returns the root organization of the given id, or an empty string when the table is
        /// empty or has no row for the id. Rows.Find requires a primary key, so the key is set both
        /// when the table is loaded here and when it already exists without one.
        /// </summary>
        public string GetRootOrganizationID(string organization_id)
        {
            string Result = string.Empty;

            if (DataSet.Tables[Dm_PR_Organization.TABLE_NAME] == null)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadOrganizationTable(
                    DataSet, Dm_PR_Organization.TABLE_NAME);

                dt = DataSet.Tables[Dm_PR_Organization.TABLE_NAME];
                dt.PrimaryKey = new DataColumn[] {
                    DataSet.Tables[Dm_PR_Organization.TABLE_NAME].Columns[Dm_PR_Production.PR_ORGANIZATION_ID],};
            }
            else if (DataSet.Tables[Dm_PR_Organization.TABLE_NAME].PrimaryKey.Length == 0)
            {
                DataSet.Tables[Dm_PR_Organization.TABLE_NAME].PrimaryKey = new DataColumn[] {
                    DataSet.Tables[Dm_PR_Organization.TABLE_NAME].Columns[Dm_PR_Production.PR_ORGANIZATION_ID],};
            }

            // An empty table returns the empty string without calling Find.
            if (DataSet.Tables[Dm_PR_Organization.TABLE_NAME].Rows.Count > 0)
            {
                DataRow r = DataSet.Tables[Dm_PR_Organization.TABLE_NAME].Rows.Find(organization_id);

                if (r != null)
                {
                    Result = r[Dm_PR_Production.PR_ORGANIZATION_ROOT].ToString();
                }

                return Result;
            }
            return Result;
        }
        /// <summary>
        /// Loads the production table through LoadEmptyProduction and binds it as DataTable.
        /// </summary>
        public override void LoadEmptyData()
        {
            DbCommand cmd;
            string sql = string.Empty;
            sql = SQLHelper.LoadEmptyProduction();
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Scans the norm production table loaded by LoadData. A row matches when its item id
        /// equals item_id and Functions.InListAbsolute accepts position_id against the row's
        /// POSITION_ID. The loop does not stop at a match, so the last matching row wins: with
        /// matches priced 5 then 7 the result is 7. No match returns 0, and deleted rows are
        /// skipped.
        /// </summary>
        public decimal GetUitPriceItem(string item_id, string position_id)
        {
            decimal Result = 0;
            foreach (DataRow r_In in DataSet.Tables[Dm_PR_Norm_Production.TABLE_NAME].Rows)
            {
                if (r_In.RowState != DataRowState.Deleted)
                {
                    if (Functions.InListAbsolute(position_id, r_In[Dm_PR_Norm_Production.POSITION_ID].ToString()))
                    {
                        if (item_id == r_In[Dm_PR_Production.ITEM_ID].ToString())
                        {
                            Result = Convert.ToDecimal(r_In[Dm_PR_Production.UNIT_PRICE]);
                        }
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Queries one unit price for the item, using the period start as the date parameter. A
        /// null or DBNull result returns 0, so a missing price reads the same as a zero price.
        /// </summary>
        public decimal GetUitPriceItem(string item_id)
        {
            decimal Result = 0;

            string sql = string.Empty;
            DbCommand cmd;

            sql = SQLHelper.GetUnitPriceItem(GARRERIAMain.BuildParameterName(Dm_PR_Production.ITEM_ID), GARRERIAMain.BuildParameterName(Dm_PR_Production.DAY_START));
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.ITEM_ID, DbType.String, item_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Dm_PR_Production.DAY_START, DbType.DateTime, this._day_start);

            object O = GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (O != null)
            {
                if (!Convert.IsDBNull(O))
                {
                    Result = Convert.ToDecimal(O);
                }
            }

            return Result;
        }
        /// <summary>
        /// Copies a row's input columns into their TMP counterparts. It returns at once when the
        /// production table is empty and leaves deleted rows untouched, since reading a deleted
        /// row's values throws.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (DataTable.Rows.Count == 0) { return; }
            if (row.RowState != DataRowState.Deleted)
            {
                row[Dm_PR_Production.QUANTITY_TMP] = row[Dm_PR_Production.QUANTITY_INPUT];
                row[Dm_PR_Production.UNIT_PRICE_TMP] = row[Dm_PR_Production.UNIT_PRICE_INPUT];
                row[Dm_PR_Production.UNIT_TIME_TMP] = row[Dm_PR_Production.UNIT_TIME_INPUT];
                row[Dm_PR_Production.TOTAL_AMOUNT_TMP] = row[Dm_PR_Production.TOTAL_AMOUNT];
            }
        }
        /// <summary>
        /// Prepares the production table in the current mode, then hands over to the base
        /// UpdateData.
        /// </summary>
        public override void UpdateData()
        {
            if (ByItem)
            {
                // In item mode the production rows are rebuilt from the pivot. DeleteAll runs
                // first. Then a row is made for each pivot row and each norm row whose position
                // list includes that employee's position.
                this.DeleteAll();

                foreach (DataRow r_p in DataSet.Tables[Dm_PR_Production.EMPLOYEE_TABLE].Rows)
                {
                    if (r_p.RowState != DataRowState.Deleted)
                    {
                        foreach (DataRow r_n in DataSet.Tables[Dm_PR_Norm_Production.TABLE_NAME].Rows)
                        {
                            if (Functions.InListAbsolute(r_p[Dm_HR_Employee.POSITION_ID].ToString(), r_n[Dm_PR_Norm_Production.POSITION_ID].ToString()))
                            {

                                // PROCESS names the pivot's quantity column for this norm item.
                                string PROCESS = "Q_" + r_n[Dm_PR_Production.ITEM_ID].ToString();

                                DataRowCollection _drc = DataTable.Rows;
                                    object[] findTheseVals = new object[] {
                                    r_p[Dm_HR_Employee.ID],
                                    r_p[Dm_PR_Production.PR_ORGANIZATION_ID].ToString(),
                                    r_n[Dm_PR_Production.ITEM_ID].ToString(),
                                    r_p[Dm_PR_Production.DAY_START],
                                    r_p[Dm_PR_Production.DAY_END]
                                    };

                                // If a second norm row for the same item matches the same
                                // position, it finds the row just added and only resets that row's
                                // dates, so the first matching norm row sets the price and amount.
                                DataRow findRow = _drc.Find(findTheseVals);
                                if (findRow == null)
                                {
                                    DataRow r_t = DataTable.NewRow();

                                    // Each new row gets its own Guid, and its DATE is the period
                                    // end.
                                    r_t[Dm_PR_Production.ID] = Guid.NewGuid();
                                    r_t[Dm_PR_Production.DAY_START] = _DAY_START;
                                    r_t[Dm_PR_Production.DAY_END] = _DAY_END;
                                    r_t[Dm_PR_Production.DATE] = _DAY_END;
                                    r_t[Dm_HR_Employee.ID] = r_p[Dm_HR_Employee.ID];
                                    r_t[Dm_HR_Employee.POSITION_ID] = r_p[Dm_HR_Employee.POSITION_ID];
                                    r_t[Dm_PR_Production.NOTE] = string.Empty;
                                    r_t[Dm_PR_Production.PR_ORGANIZATION_ID] = r_p[Dm_PR_Production.PR_ORGANIZATION_ID].ToString();
                                    r_t[Dm_HR_Employee.PR_ORGANIZATION] = r_p[Dm_HR_Employee.PR_ORGANIZATION].ToString();
                                    r_t[Dm_PR_Production.PR_ORGANIZATION_ROOT] = GARRERIA.ShareBusiness.HR.Dm_Pr_Organization.GetRootOrganizationID(GARRERIAMain, r_p[Dm_PR_Production.PR_ORGANIZATION_ID].ToString());
                                    r_t[Dm_PR_Production.ITEM_ID] = r_n[Dm_PR_Production.ITEM_ID];
                                    r_t[Dm_PR_Production.UNIT_PRICE] = r_n[Dm_PR_Production.UNIT_PRICE];
                                    // An empty quantity cell counts as 0; otherwise the text is
                                    // converted. For example, Q_ holding 12 with a norm price of
                                    // 2.5 gives QUANTITY_NOW 12 and TOTAL_AMOUNT 30.
                                    decimal quantity = r_p[PROCESS].ToString().Length == 0 ? 0 : Convert.ToDecimal(r_p[PROCESS]);
                                    r_t[Dm_PR_Production.QUANTITY_NOW] = quantity;
                                    r_t[Dm_PR_Production.TOTAL_PRODUCTION] = 0;
                                    r_t[Dm_PR_Production.TOTAL_AMOUNT] = quantity * Convert.ToDecimal(r_n[Dm_PR_Production.UNIT_PRICE]);
                                    r_t[Dm_PR_Production.CREATOR_ID] = GARRERIAMain.UserInfo.UserID;

                                    // The sixteen quantity and time pairs are zeroed with the same
                                    // suffixes as LoadFields, 01 to 46 in steps of 3.
                                    for (int i = 1; i <= (16 * 3); i = i + 3)
                                    {
                                        string str = i.ToString("00");
                                        r_t[Dm_PR_Production.QUANTITY + str] = 0;
                                        r_t[Dm_PR_Production.UNIT_TIME + str] = 0;
                                    }
                                    r_t.EndEdit();

                                    DataTable.Rows.Add(r_t);
                                }
                                else
                                {
                                    // An existing row keeps its price and quantity; only the
                                    // period is copied from the pivot row.
                                    findRow[Dm_PR_Production.DAY_START] = Convert.ToDateTime(r_p[Dm_PR_Production.DAY_START]);
                                    findRow[Dm_PR_Production.DAY_END] = Convert.ToDateTime(r_p[Dm_PR_Production.DAY_END]);
                                    findRow.EndEdit();
                                }
                            }
                        }
                    }
                }

            }
            else
            {
                // Non-item mode recomputes the totals of each production row from its sixteen
                // column pairs.
                decimal Total_Amount = 0;
                decimal Total_Production = 0;
                decimal Total_Unit_Price = 0;

                DataTable dt = GetDm(Dm_HR_Employee.TABLE_NAME);

                // The totals are reset for each row. Total_Amount sums the QUANTITY columns and
                // Total_Production the UNIT_TIME columns. With QUANTITY01 at 3, QUANTITY04 at 5,
                // the rest at 0 and UNIT_PRICE at 2, the row gets QUANTITY_NOW 8, TOTAL_AMOUNT 16
                // and TOTAL_PRODUCTION equal to the sum of its UNIT_TIME columns.
                foreach (DataRow r_d in DataTable.Rows)
                {
                    Total_Amount = 0;
                    Total_Production = 0;
                    Total_Unit_Price = 0;
                    if (r_d.RowState != DataRowState.Deleted)
                    {
                        // Values are converted with the application culture. A DBNull in
                        // UNIT_PRICE or in any of the sixteen column pairs would make
                        // Convert.ToDecimal throw, so they have to hold numbers.
                        Total_Unit_Price = Convert.ToDecimal(r_d[Dm_PR_Production.UNIT_PRICE], GARRERIAMain.GARRERIACultureInfo);
                        for (int i = 1; i <= (16 * 3); i = i + 3)
                        {
                            string str = i.ToString("00");
                            Total_Amount += Convert.ToDecimal(r_d[Dm_PR_Production.QUANTITY + str], GARRERIAMain.GARRERIACultureInfo);
                            Total_Production += Convert.ToDecimal(r_d[Dm_PR_Production.UNIT_TIME + str], GARRERIAMain.GARRERIACultureInfo);
                        }
                        r_d[Dm_PR_Production.QUANTITY_NOW] = Total_Amount;
                        r_d[Dm_PR_Production.TOTAL_PRODUCTION] = Total_Production;
                        r_d[Dm_PR_Production.TOTAL_AMOUNT] = Total_Amount * Total_Unit_Price;
                        r_d.EndEdit();
                    }
                }
            }
            // Runs after either branch, once the rows are prepared.
            base.UpdateData();
        }
    }
}
