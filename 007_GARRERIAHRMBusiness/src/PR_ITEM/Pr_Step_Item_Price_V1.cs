/*
 * Maintains price rows for one item over a date range, keyed by start day, item and money unit.
 * LoadData queries those rows into the shared DataSet; LoadOtherDm adds lookup tables for items,
 * money units and step work, and GetItem_Name reads item names from the item table. AddNew,
 * AddNewListRows, CopyData and ImportData all create rows that start from the current Item_ID,
 * Day_Start and Day_End. The item lookup table needs its ITEM_ID primary key before GetItem_Name
 * runs, because name filling relies on Rows.Find.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Tools;
using GARRERIA.Global;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System.Linq;
using System.Windows.Forms;
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Step_Item_Price_V1 : ObjectBase
    {
        #region "variables"
        /// <summary>
        /// An empty item id makes LoadData return without querying.
        /// </summary>
        string item_id = string.Empty;
        /// <summary>
        /// Both range ends default to today's date, so a new row gets today unless the caller sets
        /// a range first.
        /// </summary>
        DateTime day_start = DateTime.Today;
        DateTime day_end = DateTime.Today;
        #endregion
        #region "constructor"
        public Pr_Step_Item_Price_V1(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, Constants.Tables.PRSTEPITEMPRICE)
        {
            Day_Start = day_start;
            Day_End = day_end;
            // Item_ID is still empty at this point, so the LoadData call below returns at once and
            // only the lookup tables and field list are loaded.
            LoadOtherDm();
            LoadData();
            LoadFields();
        }
        public Pr_Step_Item_Price_V1(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Constants.Tables.PRSTEPITEMPRICE)
        {
            // When isempty is true, no query runs and only the field list is built.
            if (!isempty)
            {

                LoadData();
            }
            LoadFields();
        }
        public Pr_Step_Item_Price_V1(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, Constants.Tables.PRSTEPITEMPRICE)
        {
            // Works on the caller's DataSet and table name, so no query runs here.
            LoadFields();
        }
        public Pr_Step_Item_Price_V1(GARRERIAMain ftsmain)
            : base(ftsmain, Constants.Tables.PRSTEPITEMPRICE)
        {
            LoadData();
            LoadFields();
        }
        #endregion
        #region "Properties"

        public string Item_ID
        {
            get { return item_id; }
            set { item_id = value; }
        }

        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }

        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }
        #endregion
        #region "Methods"
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // The last argument of GetFieldInfo marks each field, and the field list is rebuilt
            // from scratch on every call.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.ID, DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.DAY_START, DbType.Date, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.DAY_END, DbType.Date, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.ITEM_ID, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.ITEM_NAME, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.ITEM_NAME_D, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.ITEM_MONEY_DONVI, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.ITEM_PRICE, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.REF_NO, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.CREATE_BY, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.CREATE_DATE, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.MODIFY_BY, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.Fields.MODIFY_DATE, DbType.DateTime, false));

            // The comma at each end puts every name, the first and last included, between two
            // commas.
            ExcludedFieldList = "," + Constants.Fields.ITEM_ID + "," + Constants.Fields.ITEM_NAME + "," + Constants.Fields.ITEM_NAME_D + ",";
        }
        public override void SetRole()
        {
            // The IsCheckSecurityNew flag decides which of the two permission identifiers governs
            // this object.
            if (GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_STEP_ITEM_PRICE;
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_PRICE_STEP;
        }

        public void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet does not hold it yet, so repeated
            // calls reuse the loaded data.
            if (this.DataSet.Tables.IndexOf(Constants.Tables.PRITEM) < 0)
            {
                DataTable a = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Constants.Tables.PRITEM, DmSql.Sql_Pr_Item_Code_Name());
                DataTable b = this.DataSet.Tables[Constants.Tables.PRITEM];
                // GetItem_Name relies on this key, because Rows.Find throws when a table has no
                // primary key.
                b.PrimaryKey = new DataColumn[] { this.DataSet.Tables[Constants.Tables.PRITEM].Columns[Constants.Fields.ITEM_ID] };

            }

            if (this.DataSet.Tables.IndexOf(Constants.Tables.MONEYUNIT_GL) < 0)
            {
                DataTable c = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Constants.Tables.MONEYUNIT_GL, DmSql.Sql_Money_Unit_Gl());
            }
            if (this.DataSet.Tables.IndexOf(Constants.Tables.PR_STEP_WORK_GL) < 0)
            {
                DataTable d = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Constants.Tables.PR_STEP_WORK_GL, DmSql.Sql_Pr_Step_Work_Gl());
            }
        }

        public override void RefreshDm()
        {
            // The three lookup tables are reloaded whether or not they are already present.
            DataTable a = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Constants.Tables.MONEYUNIT_GL, DmSql.Sql_Money_Unit_Gl());
            DataTable b = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Constants.Tables.PRITEM, DmSql.Sql_Pr_Item_Code_Name());
            DataTable d = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Constants.Tables.PR_STEP_WORK_GL, DmSql.Sql_Pr_Step_Work_Gl());
        }

        public override void LoadData()
        {
            // Without an item id there is nothing to filter on, so the table is left as it was.
            if (Item_ID==string.Empty) return;
            string sqlCommand = Sql();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The command text from Sql() takes three parameters, named after the DAY_START,
            // DAY_END and ITEM_ID fields.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Fields.DAY_START, DbType.Date, Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Fields.DAY_END, DbType.Date, Day_End);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Fields.ITEM_ID, DbType.String, Item_ID);

            // Rows are cleared before the fill, so rows from a previous item or range do not stay
            // mixed with the new result.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);

            this.DataTable = this.DataSet.Tables[TableName];

            // The key makes a row unique per start day, item and money unit, and AddNewListRows
            // looks rows up by it in that column order.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[Constants.Fields.DAY_START], this.DataTable.Columns[Constants.Fields.ITEM_ID], this.DataTable.Columns[Constants.Fields.ITEM_MONEY_DONVI] };
        }

        public override void LoadEmptyData()
        {
            // Fills the table with the shape from SqlEmpty() and gives it the same three-column
            // key as LoadData.
            string sqlCommand = SqlEmpty();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);

            this.DataTable = this.DataSet.Tables[TableName];

            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[Constants.Fields.DAY_START], this.DataTable.Columns[Constants.Fields.ITEM_ID], this.DataTable.Columns[Constants.Fields.ITEM_MONEY_DONVI] };

            // Lookup tables are loaded after the empty table so that rows added next can get item
            // names.
            LoadOtherDm();
        }
        public void GetItem_Name(DataRow row)
        {
            // Looks up the row's item id in the item table. If the item table is absent, the
            // Tables lookup returns null and this line throws.
            DataRow rp = this.DataSet.Tables[Constants.Tables.PRITEM].Rows.Find(row[Constants.Fields.ITEM_ID]);

            // When no item matches, the name columns keep whatever they held before.
            if (rp != null)
            {
                row[Constants.Fields.ITEM_NAME] = rp[Constants.Fields.ITEM_NAME].ToString();
                row[Constants.Fields.ITEM_NAME_D] = rp[Constants.Fields.ITEM_NAME_D].ToString();
                row.EndEdit();
            }
        }

        /// <summary>
        /// Adds one price row per source row unless a row with the same start day, item and money
        /// unit already exists.
        /// </summary>
        public void AddNewListRows(List<DataRow> DataRow, DateTime? dateWork)
        {
            try
            {
                DataRow dr = null;
                // An explicit dateWork overrides Day_Start as the start day. For example, with
                // Day_Start 1 Jan and dateWork 15 Jan, both the lookup and the new row use 15 Jan,
                // while DAY_END is still taken from Day_End.
                DateTime? selectedDate = Day_Start;
                if (dateWork.HasValue)
                    selectedDate = dateWork;
                for (int i = 0; i < DataRow.Count; i++)
                {
                    // The key values follow the table's key order: start day, item id, money unit.
                    DataRow typeOfSource = this.DataTable.Rows.Find(new object[] { selectedDate, Item_ID, DataRow[i][Constants.Fields.ITEM_MONEY_DONVI].ToString() });
                    if (typeOfSource == null)
                    {
                        // This calls base.AddNew rather than the override, so item, dates and
                        // names are set here by hand, with selectedDate in place of Day_Start.
                        dr = base.AddNew();
                        dr[Constants.Fields.ITEM_ID] = Item_ID;                        
                        dr[Constants.Fields.DAY_START] = selectedDate;
                        dr[Constants.Fields.DAY_END] = Day_End;
                        // Only ITEM_ID is needed for the name lookup, so this call can come before
                        // the money unit is set.
                        GetItem_Name(dr);
                        dr[Constants.Fields.ITEM_MONEY_DONVI] = DataRow[i][Constants.Fields.ITEM_MONEY_DONVI].ToString();
                        // The price is passed as text, and the decimal column converts it when it
                        // is stored.
                        dr[Constants.Fields.ITEM_PRICE] = DataRow[i][Constants.Fields.ITEM_PRICE].ToString();
                        dr.EndEdit();

                    }

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public override System.Data.DataRow AddNew()
        {
            // Every new row starts with the object's current item id and date range, and then gets
            // item names from the lookup table.
            DataRow dr = base.AddNew();
            dr[Constants.Fields.ITEM_ID] = Item_ID;

            dr[Constants.Fields.DAY_START] = Day_Start;
            dr[Constants.Fields.DAY_END] = Day_End;
            GetItem_Name(dr);
            return dr;
        }

        /// <summary>
        /// Replaces the current rows with the rows found for another start day, end day and item,
        /// and moves them into this object's date range.
        /// </summary>
        public void CopyData(DateTime day_start,DateTime day_end,string item_id)
        {
            #region "Sql"
            string sqlCommand = Sql();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Fields.DAY_START, DbType.Date, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Fields.DAY_END, DbType.Date, day_end);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Constants.Fields.ITEM_ID, DbType.String, item_id);

            // DeleteAll runs before the query result is read, so the old rows go even when the
            // query returns no rows.
            if (this.DataTable != null)
                this.DeleteAll();
            // The result goes into a separate table named "Data", not into the shared DataSet.
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "Data");
            #endregion
            #region "Load data"

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // AddNew is used only to get a fresh row and its ID. The ID is saved before
                    // ItemArray overwrites every column.
                    DataRow drc = this.AddNew();
                    Guid id = Cast.To<Guid>(drc[Constants.Fields.ID]);
                    // Copying ItemArray requires the query result to have the same columns in the
                    // same order as this table. ITEM_ID, money unit and price come from the source
                    // row.
                    drc.ItemArray = dr.ItemArray.Clone() as object[];
                    // The saved ID and this object's dates replace the copied values, so the
                    // copies become new rows for the current range.
                    drc[Constants.Fields.ID] = id;
                    drc[Constants.Fields.DAY_START] = Day_Start;
                    drc[Constants.Fields.DAY_END] = Day_End;
                    drc.EndEdit();
                }
            }

            #endregion
        }

        #endregion
        #region "Business"

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void UpdateData()
        {
            base.UpdateData();
        }

        /// <summary>
        /// Import data
        /// </summary>
        /// <param name="excelData">Data from excel</param>
        public override void ImportData(DataTable excelData,
                                     DataTable dm_template_detail, bool is_modify)
        {
            try
            {
                // Only this customer uses the custom path below; every other customer goes to the
                // base import.
                if (GARRERIAMain.Customer == ConstantsSDS.Customers.Mivitra)
                {
                    object[] keyFind;
                    string[] columnNames;
                    string fieldID;
                    // The original key is saved because the lookup below temporarily uses the
                    // template's key columns. Every exit path restores it.
                    DataColumn[] pks = this.DataTable.PrimaryKey;

                    // GetKeyDmTemplateDetail returns the key columns and fills keyFind, the
                    // matching file column names and fieldID, which lists the columns that must
                    // not be overwritten.
                    this.DataTable.PrimaryKey = GetKeyDmTemplateDetail(dm_template_detail, out keyFind, out columnNames, out fieldID);

                    try
                    {
                        // Setting this key fails when the file repeats a money unit, so each file
                        // may hold at most one row per unit.
                        excelData.PrimaryKey = new DataColumn[] { excelData.Columns[Constants.Fields.ITEM_MONEY_DONVI] };
                    }
                    catch (Exception)
                    {
                        string keysDuplicated = string.Empty;
                        // Collects every money unit that appears more than once. For example, two
                        // rows each for units A and B give the text "A; B" for the error message.
                        var excelDataGroupBy = from row in excelData.AsEnumerable()
                                               group row by row[Constants.Fields.ITEM_MONEY_DONVI] into g
                                               where g.Count() > 1
                                               select g.Key;
                        foreach (var item in excelDataGroupBy)
                            keysDuplicated += (string.IsNullOrEmpty(keysDuplicated) ? item.ToString() : "; " + item.ToString());
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIALanguage.GetLanguage("imports.duplicate-keys-in-file-import", keysDuplicated, Constants.Fields.ITEM_MONEY_DONVI));
                        this.DataTable.PrimaryKey = pks;
                        return;
                    }
                    List<DataRow> itemOutOfExcel = new List<DataRow>();
                    foreach (DataRow row in excelData.Rows)
                    {
                        // Rows that fail IsValidExcelData are neither imported nor removed, so
                        // they stay in excelData after the import.
                        if (IsValidExcelData(row, dm_template_detail))
                        {
                            for (int i = 0; i < columnNames.Length; i++)
                            {
                                // If the file lacks a key column, the import stops here. Rows
                                // already processed keep their changes and are not removed from
                                // the file table.
                                if (excelData.Columns.IndexOf(columnNames[i]) < 0) { this.DataTable.PrimaryKey = pks; return; }
                                keyFind[i] = row[columnNames[i]];
                            }

                            // A match updates the existing row. Without a match, a new row is
                            // added.
                            DataRow drFind = this.DataTable.Rows.Find(keyFind);
                            if (drFind != null)
                            {
                                foreach (DataColumn dc in excelData.Columns)
                                {
                                    if (this.DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                    {
                                        // Key columns listed in fieldID keep their values, so the
                                        // lookup key of an existing row does not change.
                                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dc.ColumnName, fieldID))
                                            if (row[dc.ColumnName] != null)
                                            {
                                                // Null and DBNull cells are skipped, so an empty
                                                // cell keeps the stored value instead of clearing
                                                // it.
                                                if (row[dc.ColumnName] != System.DBNull.Value)
                                                {
                                                    // Text values are trimmed before storing, and other
                                                    // types are copied as they are.
                                                    if (this.DataTable.Columns[dc.ColumnName].DataType == Type.GetType("System.String"))
                                                        drFind[dc.ColumnName] = row[dc.ColumnName].ToString().Trim();
                                                    else drFind[dc.ColumnName] = row[dc.ColumnName];
                                                }
                                            }
                                    }
                                }

                                drFind.EndEdit();
                                itemOutOfExcel.Add(row);
                            }
                            else
                            {
                                // The new row starts with the current item, dates and names from
                                // AddNew, and any matching file columns then overwrite them,
                                // ITEM_ID included.
                                DataRow dramd = this.AddNew();
                                foreach (DataColumn dc in excelData.Columns)
                                {
                                    if (this.DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                    {
                                        if (row[dc.ColumnName] != null)
                                        {
                                            if (row[dc.ColumnName] != System.DBNull.Value)
                                            {
                                                if (this.DataTable.Columns[dc.ColumnName].DataType == Type.GetType("System.String"))
                                                    dramd[dc.ColumnName] = row[dc.ColumnName].ToString().Trim();
                                                else dramd[dc.ColumnName] = row[dc.ColumnName];
                                            }
                                        }
                                    }
                                }

                                dramd.EndEdit();
                                itemOutOfExcel.Add(row);
                            }
                        }
                    }

                    // Imported rows are deleted only after the loop, so the rows of excelData are
                    // not changed while the loop is still reading them.
                    foreach (DataRow dr in itemOutOfExcel)
                    {
                        dr.Delete();
                    }

                    // AcceptChanges commits the deletions, leaving only the rejected rows in
                    // excelData.
                    excelData.AcceptChanges();
                    this.DataTable.PrimaryKey = pks;
                }
                else
                {
                    // The base import receives all three arguments unchanged.
                    base.ImportData(excelData, dm_template_detail, is_modify);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
