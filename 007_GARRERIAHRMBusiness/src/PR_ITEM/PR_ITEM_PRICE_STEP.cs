/*
 * Keeps the price-step tiers of one item for a date window, keyed by item and starting quantity,
 * in the DataSet it inherits from ObjectBase. The constructor stores the window, loads the item
 * lookup view, runs LoadData and registers fields. It does this before Item_ID can be set, so rows
 * for an item come from a later LoadData call. LoadData keeps the newest row per item and starting
 * quantity, then adds in-memory rows for tiers the item has only outside the window. AddNew stamps
 * each row with the current item and window and fills its name and upper quantity from the lookup
 * tables; CopyData reuses it to clone another period.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Resources;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Item_Price_Step : ObjectBase
    {
        /// <summary>
        /// The window bounds are used as query parameters and are stamped onto every row created by
        /// AddNew or CopyData.
        /// </summary>
        private DateTime _day_start;
        private DateTime _day_end;
        private string _item_id;
        /// <summary>
        /// Read only by ColumnValueChanged; nothing in this class assigns it, so it keeps its value
        /// there.
        /// </summary>
        private decimal _percent_unit;
        private decimal _value_unit;
        /// <summary>
        /// LoadOtherDm runs first because LoadData may call AddNew, which looks up item names in
        /// the keyed V_PR_ITEM table.
        /// </summary>
        public Pr_Item_Price_Step(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "PR_ITEM_PRICE_STEP")
        { this._day_start = day_start; this._day_end = day_end; this.LoadOtherDm(); LoadData(); LoadFields(); }

        public string Item_ID { get { return this._item_id; } set { this._item_id = value; } }
        public DateTime Day_Start { get { return this._day_start; } set { this._day_start = value; } }
        public DateTime Day_End { get { return this._day_end; } set { this._day_end = value; } }
        /// <summary>
        /// Registers the table columns with the field manager; the Convert.ToInt32 comparisons give
        /// false for AUTONUMBER, REG_DATE, REG_PERSON and ITEM_NAME and true for every other
        /// column.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTONUMBER", DbType.Guid, Convert.ToInt32("0") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.DateTime, Convert.ToInt32("1") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.DateTime, Convert.ToInt32("1") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, Convert.ToInt32("1") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_FROM", DbType.Decimal, Convert.ToInt32("1") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERCENT_UNIT", DbType.Decimal, Convert.ToInt32("1") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", DbType.String, Convert.ToInt32("1") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REG_DATE", DbType.DateTime, Convert.ToInt32("0") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REG_PERSON", DbType.String, Convert.ToInt32("0") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Decimal, Convert.ToInt32("1") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NAME", DbType.String, Convert.ToInt32("0") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_TO", DbType.Decimal, Convert.ToInt32("1") != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALUE_UNIT", DbType.Decimal, Convert.ToInt32("1") != 0));
            // REPO_NUMBER is named here as excluded even though no FieldInfo is registered for it
            // above.
            this.ExcludedFieldList = "REPO_NUMBER";
        }
        /// <summary>
        /// Chooses the permission by security mode: the CRUD function under the new check, the
        /// older function collection otherwise.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew) this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_PRICE_STEP;
            else this.GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_PRICE_STEP;
        }
        /// <summary>
        /// Fills V_PR_ITEM with only those items that have at least one step row lying entirely
        /// inside the window.
        /// </summary>
        public void LoadOtherDm()
        {
            // Existing rows are cleared so that LoadDataSet does not stack a second load onto the
            // same table.
            if (this.DataSet.Tables.IndexOf("V_PR_ITEM") > Convert.ToInt32("0"))
            {
                this.DataSet.Tables["V_PR_ITEM"].Clear();
            }
            string strSql = string.Concat(new string[] {
                "SELECT  * FROM V_PR_ITEM WHERE (ITEM_ID <> '0') and ITEM_ID in (Select ITEM_ID from PR_ITEM_PRICE_STEP where DAY_START >= ",
                this.GARRERIAMain.BuildParameterName("DAY_START"),
                " and DAY_END <= ",
                this.GARRERIAMain.BuildParameterName("DAY_END"),
                ")" });
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, _day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.DateTime, _day_end);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "V_PR_ITEM");
            // The ITEM_ID key is what lets GetItem_Name resolve a name with Rows.Find.
            this.DataSet.Tables["V_PR_ITEM"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["V_PR_ITEM"].Columns["ITEM_ID"] };
        }
        public override void RefreshDm()
        {
        }
        /// <summary>
        /// Builds the editable set in two passes: the item's latest tiers from any date go into a
        /// temp table, and its latest tiers inside the window go into the main table.
        /// </summary>
        public override void LoadData()
        {
            string strSql = string.Empty;
            DbCommand command = null;

            // With no item selected, no query runs and the tables keep their previous contents.
            if (StringUtilities.IsEquals(this._item_id, string.Empty))
                return;

            if (this.DataSet.Tables.IndexOf("PR_ITEM_PRICE_STEP_TMP") > Convert.ToInt32("0"))
            {
                this.DataSet.Tables["PR_ITEM_PRICE_STEP_TMP"].Clear();
            }
            // ROW_NUMBER restarts for each item and starting quantity, and rows are ordered newest
            // REG_DATE first. For example, two rows with QUANTITY_FROM 10 registered in March and
            // June leave only the June row.
            strSql = string.Concat("SELECT * FROM (SELECT PR_ITEM_PRICE_STEP.* , ROW_NUMBER ()OVER ( PARTITION BY ITEM_ID, QUANTITY_FROM ORDER BY REG_DATE DESC) NUM FROM PR_ITEM_PRICE_STEP WHERE ITEM_ID = ", this.GARRERIAMain.BuildParameterName("ITEM_ID"), " ) A WHERE NUM = '1'");
            command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", DbType.String, this._item_id);
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "PR_ITEM_PRICE_STEP_TMP");

            // Keying the temp table on item and starting quantity lets Product_Change and the loop
            // below match tiers by these two values.
            this.DataSet.Tables["PR_ITEM_PRICE_STEP_TMP"].PrimaryKey = new DataColumn[] {
                this.DataSet.Tables["PR_ITEM_PRICE_STEP_TMP"].Columns["ITEM_ID"],
                this.DataSet.Tables["PR_ITEM_PRICE_STEP_TMP"].Columns["QUANTITY_FROM"] };

            // Same newest-per-tier filter, but limited to rows whose start and end both fall
            // inside the window.
            strSql = string.Concat(new string[] {
                "SELECT  * FROM (SELECT PR_ITEM_PRICE_STEP.* , ROW_NUMBER ()OVER ( PARTITION BY ITEM_ID, QUANTITY_FROM ORDER BY REG_DATE DESC) NUM FROM PR_ITEM_PRICE_STEP WHERE DAY_START >= ",
                this.GARRERIAMain.BuildParameterName("DAY_START"),
                " AND DAY_END <= ",
                this.GARRERIAMain.BuildParameterName("DAY_END"),
                " AND ITEM_ID = ",
                this.GARRERIAMain.BuildParameterName("ITEM_ID"),
                " ) A WHERE NUM = '1'" });
            command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(command, "DAY_START", DbType.DateTime, _day_start);
            this.GARRERIAMain.DbMain.AddInParameter(command, "DAY_END", DbType.DateTime, _day_end);
            this.GARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", DbType.String, _item_id);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            // This key must be set before the Find calls in the loop.
            this.DataTable.PrimaryKey = new DataColumn[] {this.DataTable.Columns["ITEM_ID"], this.DataTable.Columns["QUANTITY_FROM"] };
            #region For to check and add new row base on tmp
            // Any tier known for the item but absent from the window becomes a new row. For
            // example, tiers 0 and 100 in the temp table and only tier 0 in the window add one row
            // for tier 100.
            foreach(DataRow itemRow in this.DataSet.Tables["PR_ITEM_PRICE_STEP_TMP"].Rows)
            {
                if (itemRow.RowState != DataRowState.Deleted)
                {
                    if (this.DataTable.Rows.Find(new object[] {_item_id, itemRow["QUANTITY_FROM"]}) == null)
                    {
                        DataRow newRow = this.AddNew();
                        // The values go in as strings, and the DataRow converts them to the column
                        // types.
                        newRow["QUANTITY_FROM"] = itemRow["QUANTITY_FROM"].ToString();
                        newRow["QUANTITY_TO"] = itemRow["QUANTITY_TO"].ToString();
                        newRow["PERCENT_UNIT"] = itemRow["PERCENT_UNIT"].ToString();
                        newRow["VALUE_UNIT"] = itemRow["VALUE_UNIT"].ToString();
                        newRow.EndEdit();
                    }
                }
            }
            #endregion
        }
        public override void LoadEmptyData()
        {
            // The 1=2 condition returns only the schema, and the constant NUM column keeps that
            // schema the same as the one from LoadData.
            string strSql = "select '1' NUM, * from PR_ITEM_PRICE_STEP where  1=2 ";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Copies ITEM_NAME from the lookup view when the row's ITEM_ID is found there; the row is
        /// left unchanged otherwise.
        /// </summary>
        public void GetItem_Name(DataRow row)
        {
            // Nothing is looked up while the main table is empty.
            if(this.DataTable.Rows.Count > Convert.ToInt32("0"))
            {
                DataRow selectedRow = this.DataSet.Tables["V_PR_ITEM"].Rows.Find(row["ITEM_ID"]);
                if (selectedRow != null)
                {
                    row["ITEM_NAME"] = selectedRow["ITEM_NAME"].ToString();
                }
                row.EndEdit();
            }
        }
        /// <summary>
        /// Fills QUANTITY_TO from the newest known tier with the same starting quantity.
        /// </summary>
        public void Product_Change(DataRow row)
        {
            if (this.DataTable.Rows.Count > Convert.ToInt32("0"))
            {
                // The lookup uses the current _item_id, not the row's own ITEM_ID.
                DataRow selectedRow = this.DataSet.Tables["PR_ITEM_PRICE_STEP_TMP"].Rows.Find(new object[] { _item_id, row["QUANTITY_FROM"]});
                if (selectedRow != null)
                {
                    row["QUANTITY_TO"] = selectedRow["QUANTITY_TO"].ToString();
                }
                row.EndEdit();
            }
        }
        /// <summary>
        /// Every new row gets the current item and window, so rows added here always belong to this
        /// instance's period.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow sh = base.AddNew();
            sh["ITEM_ID"] = this._item_id;
            sh["DAY_START"] = this._day_start;
            sh["DAY_END"] = this._day_end;
            // Name and upper quantity are filled after ITEM_ID is set, because both lookups depend
            // on it.
            GetItem_Name(sh);
            Product_Change(sh);
            sh.EndEdit();
            return sh;
        }
        /// <summary>
        /// Replaces the current rows with copies of one item's rows from another period, moved into
        /// this instance's window.
        /// </summary>
        public void CopyData(DateTime day_start, DateTime day_end, string item_id)
        {
            string strSql;
            // The constant NUM column matches the column LoadData adds, so the copy loop finds
            // every source column in the main table.
            strSql = string.Concat(new string[] { 
				"Select '1' NUM, * FROM ",
				this.TableName,
				" WHERE DAY_START >= ",
				this.GARRERIAMain.BuildParameterName("DAY_START"),
				" and DAY_END <= ",
				this.GARRERIAMain.BuildParameterName("DAY_END"),
				" and ITEM_ID = ",
				this.GARRERIAMain.BuildParameterName("ITEM_ID") });
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(command, "DAY_START", DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(command, "DAY_END", DbType.DateTime, day_end);
            this.GARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", DbType.String, item_id);
            if (this.DataTable != null)
            {
                // Existing rows are passed to DeleteAll before any copy is added.
                this.DeleteAll();
            }
            DataTable dataTmp = this.GARRERIAMain.DbMain.LoadDataTable(command, "PR_ITEM_PRICE_STEP_COPY");
            if(dataTmp.Rows.Count > Convert.ToInt32("0"))
            {
                foreach (DataRow row in dataTmp.Rows)
                {
                    // AddNew runs first so each copy gets its defaults and a fresh AUTONUMBER
                    // before the source values overwrite it.
                    DataRow newRow = this.AddNew();
                    Guid autoNumberGuid = (Guid)newRow["AUTONUMBER"];
                    // Every column is copied by name, AUTONUMBER included, so the new row's key is
                    // saved first and put back after.
                    foreach (DataColumn col in dataTmp.Columns)
                        newRow[col.ColumnName] = row[col];
                    newRow["AUTONUMBER"] = autoNumberGuid;
                    // The source period's dates are overwritten, so the copies belong to the
                    // target window, while ITEM_ID stays as copied from the source.
                    newRow["DAY_START"] = this._day_start;
                    newRow["DAY_END"] = this._day_end;
                    newRow.EndEdit();
                }
            }
        }

        #region event
        /// <summary>
        /// Recomputes the PERCENT, VALUE and PRICE columns from QUANTITY, PERCENT_RATE and the two
        /// unit fields, with PRICE being the sum of the other two.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            // decimal.Parse throws on an empty or non-numeric value, and both parses run before
            // the deleted-row check.
            decimal ivLoonInveValue = decimal.Parse(row["QUANTITY"].ToString());
            decimal percentChange = NumberUtilities.PercentDecrements(decimal.Parse(row["PERCENT_RATE"].ToString()), ivLoonInveValue);
            // VALUE is QUANTITY plus the PercentDecrements result of QUANTITY minus _percent_unit
            // and _value_unit.
            decimal valueChange = NumberUtilities.AddTwoAmount(ivLoonInveValue, NumberUtilities.PercentDecrements((ivLoonInveValue - _percent_unit), _value_unit));

            // Only rows that are not deleted receive the computed values.
            if (row.RowState != DataRowState.Deleted)
            {
                SetValue(row, "PERCENT", percentChange);
                SetValue(row, "VALUE", valueChange);
                SetValue(row, "PRICE", NumberUtilities.AddTwoAmount(percentChange, valueChange));
            }
        }
        #endregion
    }
}
