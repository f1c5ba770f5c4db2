/*
 * Reads and checks the detail rows of one bill of materials in the mes_bom_item_detail table, on
 * top of ObjectBase. The constructor may load rows and then registers the column list used for the
 * table. LoadData filters by Bom_Id plus an optional Condittion clause. LoadEmptyData fetches only
 * the table's columns and then pulls in lookup tables. CheckBusinessRules rejects any two live
 * rows that match in every column except the id, so Bom_Id must be set before LoadData for any row
 * to come back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Bom_Item_Detail : ObjectBase
    {
        /// <summary>
        /// Key that LoadData filters on; while it is empty, LoadData adds a false predicate and
        /// returns no rows.
        /// </summary>
        public string Bom_Id = string.Empty;
        /// <summary>
        /// When isempty is false, LoadData runs here before any caller can assign Bom_Id, so Bom_Id
        /// still holds its empty initializer and the query adds "1 &lt;&gt; 1", giving a table with
        /// columns but no rows.
        /// </summary>
        public Mes_Bom_Item_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "mes_bom_item_detail", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // The last argument of each entry compares the listed size with zero, so every entry
            // passes true; the sizes (20, 50, 250, 500, 18, 8, 4) only show the column widths.
            FieldCollection = new List<FieldInfo> {
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"id", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"bom_id", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"material_id", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"item_category_id", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"status", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"inuse", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"slct", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ver", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"refitemcode", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"item_id", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"item_code", DbType.AnsiString,50 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"item_name", DbType.AnsiString,250 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"unit_id", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"qty", DbType.Decimal,18 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"note", DbType.AnsiString,500 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"image", DbType.AnsiString,500 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"created", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"createddate", DbType.DateTime,8 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ctrltime", DbType.DateTime,8 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"task_id", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"process_id", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"process_code", DbType.AnsiString,50 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"process_name", DbType.AnsiString,100 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"workstation_id", DbType.AnsiString,20 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"times", DbType.Decimal,18 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"loss_percent", DbType.Decimal,18 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"orderqty_based_on", DbType.Int32,4 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"produced_qty", DbType.Decimal,18 > 0),
				GARRERIAMain.FieldManager.GetFieldInfo(TableName,"stock_qty", DbType.Decimal,18 > 0)
			};
            // Comma-separated column names; none of them appears in the field list above.
            ExcludedFieldList = "qty_converse,total_qty_converse,cost_price,position_id";
        }
        public override void LoadOtherDm()
        {
            // Lookup tables are loaded only when NoDanhmuc is false.
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 for an absent table, so each lookup table is added to the
                // shared DataSet at most once, and repeat calls reuse the one already there.
                if (DataSet.Tables.IndexOf("CAT_UNIT") < 0)
                {
                    DataTable _table_CAT_UNIT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CAT_UNIT", "unit_code", "unit_name");
                }
                if (DataSet.Tables.IndexOf("MES_BOM") < 0)
                {
                    DataTable _table_MES_BOM = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_BOM", "unit_code", "unit_name");
                }
                if (DataSet.Tables.IndexOf("MES_MATERIAL") < 0)
                {
                    DataTable _table_MES_MATERIAL = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_MATERIAL", "unit_code", "unit_name");
                }
                if (DataSet.Tables.IndexOf("MES_MATERIAL") < 0)
                {
                    DataTable _table_MES_MATERIAL = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_MATERIAL", "unit_code", "unit_name");
                }
                if (DataSet.Tables.IndexOf("MES_MO") < 0)
                {
                    DataTable _table_MES_MO = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_MO", "unit_code", "unit_name");
                }
                if (DataSet.Tables.IndexOf("MES_PROCESS") < 0)
                {
                    DataTable _table_MES_PROCESS = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_PROCESS", "unit_code", "unit_name");
                }
                if (DataSet.Tables.IndexOf("MES_ROUTING") < 0)
                {
                    DataTable _table_MES_ROUTING = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_ROUTING", "unit_code", "unit_name");
                }
                if (DataSet.Tables.IndexOf("MES_TASK") < 0)
                {
                    DataTable _table_MES_TASK = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_TASK", "unit_code", "unit_name");
                }
                if (DataSet.Tables.IndexOf("MES_WORKSTATION") < 0)
                {
                    DataTable _table_MES_WORKSTATION = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MES_WORKSTATION", "unit_code", "unit_name");
                }
            }
        }
        public override void LoadEmptyData()
        {
            // The predicate 1=2 matches no row, so the result brings back only the column schema,
            // which lets new rows be added to DataTable.
            string _sql = "SELECT * FROM mes_bom_item_detail WHERE 1=2";
            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Only this path loads the lookup tables; LoadData does not call LoadOtherDm.
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string _sql = "SELECT mes_bom_item_detail.* FROM mes_bom_item_detail WHERE 1=1";
            // Condittion is added as raw SQL text after AND, so it must be a complete predicate
            // written against this table.
            if (Condittion.IsNotEquals(string.Empty))
            {
                _sql = _sql + " AND " + Condittion;
            }
            if (Bom_Id.IsNotEquals(string.Empty))
            {
                _sql += " AND mes_bom_item_detail.bom_id=@bom_id";
            }
            else
            {
                // With Bom_Id empty the SQL ends in "WHERE 1=1 AND 1 <> 1", which yields an empty
                // table that still has its columns.
                _sql += " AND 1 <> 1";
            }
            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            // The parameter is added in both branches; when Bom_Id is empty the SQL has no
            // @bom_id, so the value goes unused.
            GARRERIAMain.DbMain.AddInParameter(_cmd, "bom_id", DbType.AnsiString, Bom_Id);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void CheckBusinessRules()
        {
            // Base rules run first, and an exception from them ends the check before the duplicate
            // test.
            base.CheckBusinessRules();
            // Deleted rows are skipped because reading their values throws. Each remaining row
            // gets a key made by joining, with commas, the text of every column except IdField.
            // For example, two rows that differ only in id both produce "B1,M1,..." and fall into
            // the same group, which has a count of 2.
            if (DataTable.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted).GroupBy(r => string.Join(",", from DataColumn c in DataTable.Columns where c.ColumnName.IsNotEquals(IdField) select r[c].ToString())).Any(x => x.Count() > 1))
            {
                // The message text comes from the resource manager by two keys, and the exception
                // aborts the save path that called this check.
                throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("str_check_business_rules_failure", "str_existing_duplicate"));
            }
        }
    }
}
