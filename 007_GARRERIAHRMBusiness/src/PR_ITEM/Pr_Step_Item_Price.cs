/*
 * Loads and edits the PR_STEP_ITEM_PRICE rows for one item and one exact Start_date/End_date
 * window, joined with currency and bid_item lookup data. LoadOtherDm must run first so that
 * bid_item and QUATATION_DETAIL are in the shared DataSet, because row building looks rows up
 * there. LoadData does nothing until Item_ID is set. When Is_Step is true, LoadData also adds one
 * row for each QUATATION_DETAIL row that has no match yet. The AddNew variants stamp each new row
 * with the item and the window, and CopyData replaces the current rows with copies taken from
 * another window.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Step_Item_Price : ObjectBase
    {
        #region Constructor & Contrucstor routers
        /// <summary>
        /// Loads the lookup tables before LoadData because row building looks up bid_item and
        /// QUATATION_DETAIL. Item_ID is still empty at this point, so this LoadData call returns
        /// without querying, and Date_Change starts equal to day_start.
        /// </summary>
        public Pr_Step_Item_Price(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "PR_STEP_ITEM_PRICE")
        {
            Day_Start = day_start;
            Day_End = day_end;
            Date_Change = day_start;
            LoadOtherDm();
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs and no lookup tables are loaded; only the field list is
        /// built.
        /// </summary>
        public Pr_Step_Item_Price(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_STEP_ITEM_PRICE")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a table that already sits in the given DataSet, so no query runs here.
        /// </summary>
        public Pr_Step_Item_Price(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "PR_STEP_ITEM_PRICE")
        {
            LoadFields();
        }

        public Pr_Step_Item_Price(GARRERIAMain ftsmain)
            : base(ftsmain, "PR_STEP_ITEM_PRICE")
        {
            LoadData();
            LoadFields();
        }
        #endregion
        #region Properties & Feilds

        /// <summary>
        /// Backs Is_Step. When true, LoadData fills missing rows from QUATATION_DETAIL. When false,
        /// AddNew uses Date_Change as Start_date and copies the first quotation detail.
        /// </summary>
        private bool tische;
        public bool Is_Step
        {
            get { return tische; }
            set { tische = value; }
        }

        private string _Item_ID = string.Empty;
        public string Item_ID
        {
            get { return _Item_ID; }
            set { _Item_ID = value; }
        }

        /// <summary>
        /// Read only by AddNew, and only when Is_Step is false; there it replaces Day_Start as the
        /// new row's Start_date.
        /// </summary>
        private DateTime _Date_Change = DateTime.Today;
        public DateTime Date_Change
        {
            get { return _Date_Change; }
            set { _Date_Change = value; }
        }

        private DateTime _Day_Start = DateTime.Today;
        public DateTime Day_Start
        {
            get { return _Day_Start; }
            set { _Day_Start = value; }
        }

        private DateTime _Day_End = DateTime.Today;
        public DateTime Day_End
        {
            get { return _Day_End; }
            set { _Day_End = value; }
        }
        #endregion 

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", System.Data.DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_date", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End_date", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ZICLASS", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUATATION_DETAIL_ID", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHANGE_DATE", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STEP", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CUR_CODE", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PO_CODE", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NAME", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CUR_ID", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRICE", System.Data.DbType.Decimal, true));
            // ITEM_NAME is not a column of the base table; the query and GetItem_Name fill it from
            // bid_item.
            ExcludedFieldList = "ITEM_NAME,ITEM_UNITCODE";
        }

        public override void SetRole()
        {
            // The flag chooses between two permission schemes, and only the matching member is
            // assigned.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_STEP_ITEM_PRICE;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_PRICE_STEP;
        }

        #region Load data
        /// <summary>
        /// Load dữ liệu về bảng để hiển thị
        /// </summary>
        public void LoadOtherDm()
        {
            // Each lookup table is loaded only when it is absent, so repeated calls keep the
            // existing rows; RefreshDm reloads all three without that check.
            if (DataSet.Tables.IndexOf("bid_item") < 0) { DataTable bi = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "bid_item", "CODE"); }
            if (DataSet.Tables.IndexOf("FN_CURRENCY") < 0) { DataTable fx = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "FN_CURRENCY", "CODE"); }
            if (DataSet.Tables.IndexOf("QUATATION_DETAIL") < 0) { DataTable fcz = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "QUATATION_DETAIL", "CODE"); }

            // Keying bid_item on ITEM_ID lets GetItem_Name use Rows.Find with a single item id.
            // Find throws when a table has no primary key. This runs on every call, even when the
            // table was already present.
            DataTable dtDongtia = DataSet.Tables["bid_item"];
            DataColumn[] dccItem = new DataColumn[1];
            dccItem[0] = DataSet.Tables["bid_item"].Columns["ITEM_ID"];
            dtDongtia.PrimaryKey = dccItem;

        }

        public override void RefreshDm()
        {
            DataTable fn = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "FN_CURRENCY", "CODE");
            DataTable bi = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "bid_item", "CODE");
            DataTable fcz = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "QUATATION_DETAIL", "CODE");
        }

        public override void LoadData()
        {
            string cmdText = string.Empty;
            DbCommand cmd = null;
            // With no item set, no query runs and DataTable keeps whatever it held before, which
            // may be null.
            if (_Item_ID == string.Empty) { return; }
            // The left joins keep price rows whose currency or item has no match, leaving the
            // joined columns null. All three filters are exact equality, so a row matches only
            // when both of its dates are exactly Day_Start and Day_End.
            string[] content ={
					" SELECT PR_STEP_ITEM_PRICE.*,bid_item.ITEM_NAME,bid_item.ITEM_ZICLASS,FN_CURRENCY.CODE CUR_CODE,FN_CURRENCY.UNIT " +
                    " FROM PR_STEP_ITEM_PRICE  " +
                    " LEFT JOIN FN_CURRENCY ON PR_STEP_ITEM_PRICE.CUR_ID = FN_CURRENCY.ID " +
                    " LEFT JOIN bid_item ON PR_STEP_ITEM_PRICE.ITEM_ID = bid_item.ITEM_ID " +
                    " WHERE PR_STEP_ITEM_PRICE.Start_date = ",
                    GARRERIAMain.BuildParameterName("Start_date"),
                    " AND PR_STEP_ITEM_PRICE.End_date = ",
                    GARRERIAMain.BuildParameterName("End_date"),
                    " AND PR_STEP_ITEM_PRICE.ITEM_ID = ",
                    GARRERIAMain.BuildParameterName("ITEM_ID"),
                    " " };
            cmdText = string.Concat(content);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Start_date", System.Data.DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "End_date", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID", System.Data.DbType.String, _Item_ID);
            // Clearing first means the table holds only the rows for the current item and window
            // after the load.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            // Rows.Find in the step loop below needs this composite key. Assigning it throws if
            // two loaded rows share the same Start_date, ITEM_ID and QUATATION_DETAIL_ID.
            DataColumn[] key = new DataColumn[3];
            key[0] = DataTable.Columns["Start_date"];
            key[1] = DataTable.Columns["ITEM_ID"];
            key[2] = DataTable.Columns["QUATATION_DETAIL_ID"];
            DataTable.PrimaryKey = key;

            // Load ngay cac Item mới thêm vào bảng
            if (tische == true)
            {
                // Expects QUATATION_DETAIL to be loaded with QUATATION_DETAIL_ID, PRICE and
                // ITEM_ZICLASS columns. For example, with details A and B and a saved row for A
                // only, a new row is added for B with B's price, and A's row only has ITEM_ZICLASS
                // refreshed.
                foreach (DataRow row in DataSet.Tables["QUATATION_DETAIL"].Rows)
                {
                    #region
                    if (row.RowState != DataRowState.Deleted)
                    {
                        DataRow newrow = DataTable.Rows.Find(new object[] { Day_Start, _Item_ID, row["QUATATION_DETAIL_ID"] });
                        if (newrow == null)
                        {
                            // This goes through the AddNew override. With Is_Step true, that
                            // override sets Start_date to Day_Start and skips the default detail.
                            DataRow newrowadd = AddNew();

                            newrowadd["QUATATION_DETAIL_ID"] = row["QUATATION_DETAIL_ID"].ToString();

                            // The price is assigned as text and relies on the column converting it
                            // to its decimal type.
                            newrowadd["PRICE"] = row["PRICE"].ToString();

                            newrowadd["ITEM_ZICLASS"] = row["ITEM_ZICLASS"].ToString();

                            newrowadd["ITEM_ID"] = _Item_ID;

                            // When the item exists in bid_item, this overwrites the ITEM_ZICLASS
                            // just copied from the quotation detail.
                            GetItem_Name(newrowadd);
                            newrowadd.EndEdit();
                        }
                        else
                        {
                            {
                                if (newrow["QUATATION_DETAIL_ID"].ToString().Length == 0)
                                {
                                    newrow["QUATATION_DETAIL_ID"] = row["QUATATION_DETAIL_ID"].ToString();

                                    newrow["PRICE"] = row["PRICE"].ToString();
                                }
                                // Existing matches always get their ITEM_ZICLASS refreshed from
                                // the quotation detail, but their price is kept.
                                newrow["ITEM_ZICLASS"] = row["ITEM_ZICLASS"].ToString();

                            }

                        }
                    }
                    #endregion
                }

            }

        }
        /// <summary>
        /// Copies the detail id and price of the first QUATATION_DETAIL row. Any exception is
        /// swallowed, so a missing table or column leaves the row unchanged.
        /// </summary>
        private void SetDefaultUnitCode(DataRow rowNew)
        {
            try
            {
                if (DataSet.Tables["QUATATION_DETAIL"].Rows.Count > 0)
                {
                    rowNew["QUATATION_DETAIL_ID"] = DataSet.Tables["QUATATION_DETAIL"].Rows[0]["QUATATION_DETAIL_ID"].ToString();
                    rowNew["PRICE"] = DataSet.Tables["QUATATION_DETAIL"].Rows[0]["PRICE"].ToString();

                }

            }
            catch (Exception )
            {

            }
        }

        public override void LoadEmptyData()
        {
            // The condition 1=0 returns the table's schema with no rows. The same three-column key
            // as in LoadData is then applied.
            string cmdText = "SELECT * FROM PR_STEP_ITEM_PRICE WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText); if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataColumn[] key = new DataColumn[3];
            key[0] = DataTable.Columns["Start_date"];
            key[1] = DataTable.Columns["ITEM_ID"];
            key[2] = DataTable.Columns["QUATATION_DETAIL_ID"];
            DataTable.PrimaryKey = key;
            LoadOtherDm();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Does nothing while DataTable has no rows. It relies on the ITEM_ID key that LoadOtherDm
        /// sets on bid_item. A missing item leaves ITEM_NAME and ITEM_ZICLASS untouched.
        /// </summary>
        public void GetItem_Name(DataRow row)
        {
            if (DataTable.Rows.Count > 0)
            {
                DataRow rowItem = DataSet.Tables["bid_item"].Rows.Find(row["ITEM_ID"]);
                if (rowItem != null)
                {
                    row["ITEM_NAME"] = rowItem["ITEM_NAME"].ToString();
                    row["ITEM_ZICLASS"] = rowItem["ITEM_ZICLASS"].ToString();
                }
                row.EndEdit();
            }
        }
        /// <summary>
        /// Expects the DataSet to already hold Pr_Item_price_close, keyed on two columns (item id,
        /// then detail id), because Find is given two values. A row with no match keeps its price.
        /// </summary>
        public void Product_Change(DataRow row)
        {
            if (DataTable.Rows.Count > 0)
            {
                DataRow rowItem = DataSet.Tables["Pr_Item_price_close"].Rows.Find(new object[] { _Item_ID, row["QUATATION_DETAIL_ID"] });
                if (rowItem != null)
                {
                    row["PRICE"] = rowItem["PRICE"].ToString();
                }
                row.EndEdit();
            }
        }

        /// <summary>
        /// Equality includes the time of day, so a Start_date that differs only by time does not
        /// count. Deleted rows are skipped because reading their fields would throw.
        /// </summary>
        public Boolean CheckNewItem(DateTime dtcheck)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Convert.ToDateTime(row["Start_date"]).CompareTo(dtcheck) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Start_date is first set to Day_Start and then replaced by Date_Change when not in step
        /// mode. Any failure returns null, and callers such as the step loop in LoadData index the
        /// result without checking for null.
        /// </summary>
        public override DataRow AddNew()
        {
            try
            {
                DataRow row = base.AddNew();
                row["ITEM_ID"] = _Item_ID;
                GetItem_Name(row);
                row["Start_date"] = Day_Start;
                row["End_date"] = Day_End;
                if (!Is_Step)
                {
                    row["Start_date"] = Date_Change;
                    SetDefaultUnitCode(row);
                }
                row.EndEdit();
                return row;

            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Unlike AddNew, this ignores Is_Step: Start_date is always Day_Start and no default
        /// detail is copied.
        /// </summary>
        public DataRow AddNewNoStep()
        {
            try
            {
                DataRow row = base.AddNew();
                row["ITEM_ID"] = _Item_ID;

                row["Start_date"] = Day_Start;
                row["End_date"] = Day_End;
                GetItem_Name(row);
                row.EndEdit();
                return row;

            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Adds one row per input row, copying its detail id and price. An exception ends the loop
        /// silently, and the rows added before it stay in the table.
        /// </summary>
        public void AddNewByAllStep(List<DataRow> Datarow)
        {
            try
            {

                DataRow row = null;
                for (int i = 0; i < Datarow.Count; i = i + 1)
                {
                    row = base.AddNew();

                    row["ITEM_ID"] = _Item_ID;
                    row["Start_date"] = Day_Start;
                    row["End_date"] = Day_End;
                    GetItem_Name(row);
                    row["QUATATION_DETAIL_ID"] = Datarow[i]["QUATATION_DETAIL_ID"].ToString();
                    row["PRICE"] = Datarow[i]["PRICE"].ToString();
                    row.EndEdit();
                }

            }
            catch
            {
              
            }
        }

        /// <summary>
        /// Replaces the current rows with copies of the rows saved under another window and item.
        /// DeleteAll runs only when DataTable already exists.
        /// </summary>
        public void CopyData(DateTime day_start, DateTime day_end, string item_id)
        {
            string[] content ={
					" SELECT * FROM ",
                    TableName,
                    " WHERE Start_date = ",
                    GARRERIAMain.BuildParameterName("Start_date"),
                    " AND End_date = ",
                    GARRERIAMain.BuildParameterName("End_date"),
                    " AND ITEM_ID = ",
                    GARRERIAMain.BuildParameterName("ITEM_ID")
                };
            DbCommand cmdGetAccItem = null;
            string cmdText = string.Concat(content);

            cmdGetAccItem = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.AddInParameter(cmdGetAccItem, "Start_date", System.Data.DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmdGetAccItem, "End_date", DbType.DateTime, day_end);
            GARRERIAMain.DbMain.AddInParameter(cmdGetAccItem, "ITEM_ID", System.Data.DbType.String, item_id);
            if (DataTable != null) { DeleteAll(); }
            // The source rows go into a standalone table named result, not into the shared
            // DataSet.
            DataTable tb = GARRERIAMain.DbMain.LoadDataTable(cmdGetAccItem, "result");
            if (tb.Rows.Count > 0)
            {
               
                    foreach (DataRow row in tb.Rows)
                    {
                        DataRow newrow = AddNewNoStep();
                        // The copied values are assigned by column position. Each copy then gets
                        // back its fresh ID and the current window, so it does not reuse the
                        // source row's key.
                        Guid id = (Guid)newrow["ID"];
                        newrow.ItemArray = (row.ItemArray.Clone() as object[]);
                        newrow["ID"] = id;
                        newrow["Start_date"] = Day_Start;
                        newrow["End_date"] = Day_End;
                        newrow.EndEdit();
                    }
            }
            
        }
        #endregion

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

        }

        public override void UpdateData()
        {
            base.UpdateData();
        }
    }
}
