/*
 * Builds a purchase report that spreads quantity, warehouse quantity, amount and unit price into
 * side-by-side columns, one set per item option ID and, when a lookup table is configured, one set
 * per option and key value of that table. CalculateReport reads the report settings and loads
 * summed purchase_view rows into the template table. It then adds DataColumn expressions that pick
 * each row's values into the right column. Prepare relies on the fields CalculateReport fills
 * (item_op_id, crosstable, crosstabledata). Through UpdateField it hides, shows, orders and
 * captions the matching sys_reportfield rows, then saves them.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccReport.Purchase
{
    public class Rpt_PurchaseItemOpCrossTab : GARRERIAReport
    {
        /// <summary>
        /// Comes from the CROSS_TAB_TABLE_NAME setting; "MONTH" and "QUARTER" switch to month
        /// grouping, and any other value names a table whose key column becomes the cross
        /// dimension.
        /// </summary>
        string crosstablename;
        DataTable crosstabledata;
        DataTable crosstable;
        /// <summary>
        /// Stays unset for MONTH and QUARTER, so the key column is then left out of fieldlist and
        /// the cross-key column block is skipped.
        /// </summary>
        string crossidfield;
        /// <summary>
        /// Replaced by the comma-split ITEM_OP_ID_LIST setting when that setting is non-blank; each
        /// entry drives one set of computed columns in CalculateReport and one round of field
        /// updates in Prepare.
        /// </summary>
        string[] item_op_id = new string[10];
        string item_op_id_list = String.Empty;
        /// <summary>
        /// Used as both the SELECT column list and the GROUP BY list, so every non-summed column is
        /// also a grouping column.
        /// </summary>
        string fieldlist = String.Empty;

        public Rpt_PurchaseItemOpCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            //Tham so lua chon
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // MONTH and QUARTER have no lookup table, so no key column is fetched for them.
            if (crosstablename != "MONTH" && crosstablename != "QUARTER")
                crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
            item_op_id_list = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_LIST").ToString().Trim();
            string itemoponlyfilter = " 1=1 ";
            if (item_op_id_list.Length > 0)
            {
                // The raw setting text goes through Functions.PopulateString to form the operand
                // of the IN clause that limits rows to the listed options.
                itemoponlyfilter = " and PURCHASE_VIEW.ITEM_OP_ID in " + Functions.PopulateString(item_op_id_list);
                // Splits on commas with no per-entry trimming, e.g. "A,B" gives {"A","B"}.
                item_op_id = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_LIST").ToString().Trim().Split(',');
            }
            // ITEM_OP_ID always comes first, then the cross key, then the user's group fields.
            // Example: Group_Field {"item_op_id","PO_CLASS_ID",""} with key column K gives
            // "PURCHASE_VIEW.ITEM_OP_ID,PURCHASE_VIEW.K,PO.PO_CLASS_ID". The lower-case entry is
            // upper-cased and skipped as a repeat, and the blank entry is dropped.
            fieldlist = "PURCHASE_VIEW.ITEM_OP_ID";
            if (!String.IsNullOrEmpty(crossidfield))
                fieldlist += ",PURCHASE_VIEW." + crossidfield;
            for (int idx = 0; idx < Group_Field.Length; idx++)
            {
                string name = Group_Field[idx].ToUpper().Trim();
                if (name != String.Empty && name != "ITEM_OP_ID" && name != crossidfield)
                {
                    // PO_CLASS_ID is read from the joined PO table rather than from purchase_view.
                    if (name != "PO_CLASS_ID")
                        fieldlist += ",PURCHASE_VIEW." + name;
                    else
                        fieldlist += ",PO." + name;
                }
            }
            //Load du lieu nguon
            string sql = String.Empty;
            DbCommand dbCommand = null;
            // Both MONTH and QUARTER add MONTH(TRAN_DATE) as a leading column and group key, so
            // each calendar month gets its own row per field combination.
            if (crosstablename == "QUARTER" || crosstablename == "MONTH")
            {
                // The Replace calls prefix filter columns with PURCHASE_VIEW so that they resolve
                // against the view after the LEFT JOIN to PO.
                sql = "select  MONTH(PURCHASE_VIEW.TRAN_DATE) as MONTH " +
                        "," + fieldlist +
                        " ,sum(QUANTITY) as QUANTITY " +
                        ",sum(QUANTITY_EXTRA) as QUANTITY_EXTRA " +
                        ",sum(QUANTITY_WH) as QUANTITY_WH " +
                        ",sum(AMOUNT_ORIG) as AMOUNT_ORIG " +
                        ",sum(AMOUNT) as AMOUNT " +
                        ",sum(AMOUNT_EXTRA) as AMOUNT_EXTRA " +
                        ",sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT " +
                        ",sum(VAT_TAX_AMOUNT_EXTRA) as VAT_TAX_AMOUNT_EXTRA " +
                        ",sum(VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG " +
                        ",sum(IMPORT_TAX_AMOUNT) as IMPORT_TAX_AMOUNT " +
                        ",sum(IMPORT_TAX_AMOUNT_EXTRA) as IMPORT_TAX_AMOUNT_EXTRA " +
                        ",sum(IMPORT_TAX_AMOUNT_ORIG) as IMPORT_TAX_AMOUNT_ORIG " +
                        ",sum(PURCHASE_COST) as PURCHASE_COST " +
                        ",sum(PURCHASE_COST_ORIG) as PURCHASE_COST_ORIG " +
                        ",sum(COG_AMOUNT) as COST_AMOUNT " +
                        ",sum(COG_AMOUNT_ORIG) as COG_AMOUNT_ORIG " +
                        ",sum(DISCOUNT_AMOUNT) as DISCOUNT_AMOUNT " +
                        ",sum(DISCOUNT_AMOUNT_EXTRA) as DISCOUNT_AMOUNT_EXTRA " +
                        ",sum(DISCOUNT_AMOUNT_ORIG) as DISCOUNT_AMOUNT_ORIG " +
                        ",sum(TOTAL_AMOUNT) as TOTAL_AMOUNT " +
                        ",sum(TOTAL_AMOUNT_EXTRA) as TOTAL_AMOUNT_EXTRA " +
                        ",sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG " +
                        ",sum(LUX_TAX_AMOUNT) as LUX_TAX_AMOUNT " +
                        ",sum(LUX_TAX_AMOUNT_ORIG) as LUX_TAX_AMOUNT_ORIG " +
                        ",sum(LUX_TAX_AMOUNT_EXTRA) as LUX_TAX_AMOUNT_EXTRA " +
                        ",sum(QUANTITY_EXPECTED) as QUANTITY_EXPECTED " + //he so sua
                        ",sum(FIXED_AMOUNT) as FIXED_AMOUNT " + //thanh renbevan dieu chinh
                        ",sum(QUANTITY_BILL) as QUANTITY_BILL " + //so luong tren chung tu
                        ",sum(QUANTITY_MEASURE) as QUANTITY_MEASURE " + //so luon tren don nguyen te
                        " ,sum(TRANSPORT_FEE_AMOUNT) as TRANSPORT_FEE_AMOUNT " +
                        ",sum(TRANSPORT_FEE_AMOUNT_EXTRA) as TRANSPORT_FEE_AMOUNT_EXTRA " +
                        ",sum(INSURANCE_AMOUNT) as INSURANCE_AMOUNT_EXTRA " +
                        ",sum(INSURANCE_AMOUNT_EXTRA) as INSURANCE_AMOUNT_EXTRA " +
                        " from purchase_view LEFT JOIN PO on PO.TRAN_NO  = PURCHASE_VIEW.PO_TRAN_NO and PO.TRAN_ID = PURCHASE_VIEW.PO_TRAN_ID" +
                        " where " +
                        FilterString.Replace("ORGANIZATION_ID", "PURCHASE_VIEW.ORGANIZATION_ID")
                        .Replace("PR_DETAIL_ID", "PURCHASE_VIEW.PR_DETAIL_ID")
                        .Replace("WAREHOUSE_ID", "PURCHASE_VIEW.WAREHOUSE_ID")
                        .Replace("ITEM_OP_ID", "PURCHASE_VIEW.ITEM_OP_ID") +
                        itemoponlyfilter +
                        " and PURCHASE_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                        " and PURCHASE_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                        + " GROUP BY MONTH(TRAN_DATE)," + fieldlist;
                // The result lands in DataSet under Template_Table_Tmp, which the column-adding
                // steps below read back.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            }
            else
            {
                // Same sums without the month column, giving one row per distinct fieldlist
                // combination within the period.
                sql = "select " + fieldlist +
                        " ,sum(QUANTITY) as QUANTITY " +
                        ",sum(QUANTITY_EXTRA) as QUANTITY_EXTRA " +
                        ",sum(QUANTITY_WH) as QUANTITY_WH " +
                        ",sum(AMOUNT_ORIG) as AMOUNT_ORIG " +
                        ",sum(AMOUNT) as AMOUNT " +
                        ",sum(AMOUNT_EXTRA) as AMOUNT_EXTRA " +
                        ",sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT " +
                        ",sum(VAT_TAX_AMOUNT_EXTRA) as VAT_TAX_AMOUNT_EXTRA " +
                        ",sum(VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG " +
                        ",sum(IMPORT_TAX_AMOUNT) as IMPORT_TAX_AMOUNT " +
                        ",sum(IMPORT_TAX_AMOUNT_EXTRA) as IMPORT_TAX_AMOUNT_EXTRA " +
                        ",sum(IMPORT_TAX_AMOUNT_ORIG) as IMPORT_TAX_AMOUNT_ORIG " +
                        ",sum(PURCHASE_COST) as PURCHASE_COST " +
                        ",sum(PURCHASE_COST_ORIG) as PURCHASE_COST_ORIG " +
                        ",sum(COG_AMOUNT) as COST_AMOUNT " +
                        ",sum(COG_AMOUNT_ORIG) as COG_AMOUNT_ORIG " +
                        ",sum(DISCOUNT_AMOUNT) as DISCOUNT_AMOUNT " +
                        ",sum(DISCOUNT_AMOUNT_EXTRA) as DISCOUNT_AMOUNT_EXTRA " +
                        ",sum(DISCOUNT_AMOUNT_ORIG) as DISCOUNT_AMOUNT_ORIG " +
                        ",sum(TOTAL_AMOUNT) as TOTAL_AMOUNT " +
                        ",sum(TOTAL_AMOUNT_EXTRA) as TOTAL_AMOUNT_EXTRA " +
                        ",sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG " +
                        ",sum(LUX_TAX_AMOUNT) as LUX_TAX_AMOUNT " +
                        ",sum(LUX_TAX_AMOUNT_ORIG) as LUX_TAX_AMOUNT_ORIG " +
                        ",sum(LUX_TAX_AMOUNT_EXTRA) as LUX_TAX_AMOUNT_EXTRA " +
                        ",sum(QUANTITY_EXPECTED) as QUANTITY_EXPECTED " + //he so sua
                        ",sum(FIXED_AMOUNT) as FIXED_AMOUNT " + //thanh renbevan dieu chinh
                        ",sum(QUANTITY_BILL) as QUANTITY_BILL " + //so luong tren chung tu
                        ",sum(QUANTITY_MEASURE) as QUANTITY_MEASURE " + //so luon tren don nguyen te
                        " ,sum(TRANSPORT_FEE_AMOUNT) as TRANSPORT_FEE_AMOUNT " +
                        ",sum(TRANSPORT_FEE_AMOUNT_EXTRA) as TRANSPORT_FEE_AMOUNT_EXTRA " +
                        ",sum(INSURANCE_AMOUNT) as INSURANCE_AMOUNT_EXTRA " +
                        ",sum(INSURANCE_AMOUNT_EXTRA) as INSURANCE_AMOUNT_EXTRA " +
                        " from purchase_view LEFT JOIN PO on PO.TRAN_NO  = PURCHASE_VIEW.PO_TRAN_NO and PO.TRAN_ID = PURCHASE_VIEW.PO_TRAN_ID" +
                        " where " +
                        FilterString.Replace("ORGANIZATION_ID", "PURCHASE_VIEW.ORGANIZATION_ID")
                        .Replace("PR_DETAIL_ID", "PURCHASE_VIEW.PR_DETAIL_ID")
                        .Replace("WAREHOUSE_ID", "PURCHASE_VIEW.WAREHOUSE_ID")
                        .Replace("ITEM_OP_ID", "PURCHASE_VIEW.ITEM_OP_ID") +
                        itemoponlyfilter +
                        " and PURCHASE_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                        " and PURCHASE_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                        + " GROUP BY " + fieldlist;
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            }
            int amountDecimal = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            //Cac truong bo sung
            DataTable reportTable = DataSet.Tables[Template_Table_Tmp];
            DataColumn column;
            // Each row holds one ITEM_OP_ID, so only that option's columns are non-zero. Example:
            // a row with ITEM_OP_ID 'A', QUANTITY 4 and AMOUNT 100 gives QUANTITY_A=4,
            // AMOUNT_A=100 and PRICE_A=25. For the same row QUANTITY_B=0 and PRICE_B=0.
            foreach (string id in item_op_id)
            {
                column = new DataColumn("QUANTITY_" + id.ToString(), System.Type.GetType("System.Decimal"), "iif(ITEM_OP_ID = '" + id.ToString().Trim() + "',QUANTITY,0)");
                reportTable.Columns.Add(column);

                column = new DataColumn("QUANTITY_WH_" + id.ToString(), System.Type.GetType("System.Decimal"), "iif(ITEM_OP_ID = '" + id.ToString().Trim() + "',QUANTITY_WH,0)");
                reportTable.Columns.Add(column);
                column = new DataColumn("AMOUNT_" + id.ToString(), System.Type.GetType("System.Decimal"), "iif(ITEM_OP_ID = '" + id.ToString().Trim() + "',AMOUNT,0)");
                reportTable.Columns.Add(column);
                // PRICE_ refers to the QUANTITY_ and AMOUNT_ columns added just before it, so it
                // must be added after them. The <> 0 test returns 0 instead of dividing by zero.
                column = new DataColumn("PRICE_" + id.ToString(), System.Type.GetType("System.Decimal"), "iif(QUANTITY_" + id + " <> 0,AMOUNT_" + id + "/QUANTITY_" + id + ",0)");
                reportTable.Columns.Add(column);
            }
            //Tinh so cot se hien thi tren bao cao
            if (crosstablename != String.Empty && crosstablename != "DAY" && crosstablename != "MONTH" && crosstablename != "QUARTER")
            {
                //Ghi nhan so dong
                sql = "select distinct " + crossidfield + ",ITEM_OP_ID from purchase_view " +
                    " where " +
                    FilterString +
                    itemoponlyfilter +
                    " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " order by ITEM_OP_ID," + crossidfield;
                // The query fetches each distinct pair of cross-key value and option ID in the
                // same filter and period, ordered by option and then key. It uses the unprefixed
                // FilterString because there is no join here.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Kept in a field because UpdateField filters it per option to learn which key
                // values occur.
                crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);
                // Only pairs whose option is in item_op_id get columns. Example: the pair
                // ('A','X1') adds QUANTITY_A_X1 = iif(ITEM_OP_ID='A' and K='X1', QUANTITY, 0),
                // plus the matching QUANTITY_WH_A_X1 and AMOUNT_A_X1. It also adds PRICE_A_X1 =
                // AMOUNT_A_X1 / QUANTITY_A_X1 when the quantity is non-zero.
                foreach (DataRow row in crosstabledata.Rows)
                {
                    foreach (string id in item_op_id)
                        if (row["ITEM_OP_ID"].ToString().Trim() == id)
                        {
                            column = new DataColumn("QUANTITY_" + id.ToString() + "_" + row[crossidfield], System.Type.GetType("System.Decimal"), "iif(ITEM_OP_ID = '" + id.ToString().Trim() + "' and " + crossidfield + "='" + row[crossidfield].ToString() + "',QUANTITY,0)");
                            reportTable.Columns.Add(column);
                            column = new DataColumn("QUANTITY_WH_" + id.ToString() + "_" + row[crossidfield], System.Type.GetType("System.Decimal"), "iif(ITEM_OP_ID = '" + id.ToString().Trim() + "' and " + crossidfield + "='" + row[crossidfield].ToString() + "',QUANTITY_WH,0)");
                            reportTable.Columns.Add(column);
                            column = new DataColumn("AMOUNT_" + id.ToString() + "_" + row[crossidfield], System.Type.GetType("System.Decimal"), "iif(ITEM_OP_ID = '" + id.ToString().Trim() + "' and " + crossidfield + "='" + row[crossidfield].ToString() + "',AMOUNT,0)");
                            reportTable.Columns.Add(column);
                            column = new DataColumn("PRICE_" + id.ToString() + "_" + row[crossidfield], System.Type.GetType("System.Decimal"), "iif(QUANTITY_" + id.ToString() + "_" + row[crossidfield] + " <> 0,AMOUNT_" + id.ToString() + "_" + row[crossidfield] + "/QUANTITY_" + id.ToString() + "_" + row[crossidfield] + ",0)");
                            reportTable.Columns.Add(column);
                        }
                }
                // Holds every row of the lookup table, not just the ones in the period.
                // UpdateField hides all of them first and uses it to turn key values into display
                // names.
                crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
            }
        }
        /// <summary>
        /// Fits the report field definitions to the columns built in CalculateReport. Per option,
        /// it shows the per-key fields found in the data and hides the rest.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            //Tinh toan hien thi so cot trong bao cao tuong ung voi so cot hien thi dong voi moi cot duoc chon
            //Dua cot can cau hinh trung vao giua vi khi Cau hinh moi mac dinh no se padding them cot ke sau
            //Ghi nhan so tuong ung truong size(field_order) tuong ung voi beginindex neu Size=1,endindex neu size=2
            //So truong size_1 field_id tuong ung voi item_op_id=SIZE
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            //Ghi nhan so truong se bi update visible 
            int countcol = 0;
            int maxorder = 0;
            DataRow row = null;
            // Counts visible QUANTITY_ and AMOUNT_ base fields across all options. The (Int16)
            // cast means the visible column must hold Int16 values. Example: options A and B with
            // only QUANTITY_A visible give countcol 1.
            foreach (string itemopidx in item_op_id)
            {
                row = sys_reportfield.DataTable.Rows.Find("QUANTITY_" + itemopidx);
                if (row != null && (Int16)row["visible"] == 1)
                {
                    countcol++;
                    if (maxorder > 0)
                    {
                        maxorder = maxorder + 1;
                        row["field_order"] = maxorder;
                    }
                }
                row = sys_reportfield.DataTable.Rows.Find("AMOUNT_" + itemopidx);
                if (row != null && (Int16)row["visible"] == 1)
                {
                    countcol++;
                    if (maxorder > 0)
                    {
                        maxorder = maxorder + 1;
                        row["field_order"] = maxorder;
                    }
                }
            }
            // With exactly one visible base field the per-key columns take that field's settings
            // without its group and use the spaced ordering in UpdateField. Otherwise they stay
            // grouped and numbered one after another.
            bool onlyone = false;
            if (countcol == 1) onlyone = true;
            //Cap nhat hien thi so cot theo tung size 
            foreach (string itemopidx in item_op_id)
            {
                row = sys_reportfield.DataTable.Rows.Find("QUANTITY_" + itemopidx);
                // The QUANTITY_ row's field_order is the starting order for all four field kinds
                // of this option, or 0 when that row is absent.
                Int16 prevorder = row != null ? Convert.ToInt16(row["field_order"]) : (Int16)0;
                if (row != null)
                {
                    UpdateField("QUANTITY_" + itemopidx, itemopidx, GARRERIAMain.MsgManager.Localize("MSG_QUANTITY"), prevorder, row, onlyone);
                }
                // The warehouse quantity fields use the same localized quantity caption as plain
                // quantity.
                row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_" + itemopidx);
                if (row != null)
                {
                    UpdateField("QUANTITY_WH_" + itemopidx, itemopidx, GARRERIAMain.MsgManager.Localize("MSG_QUANTITY"), prevorder, row, onlyone);
                }
                row = sys_reportfield.DataTable.Rows.Find("AMOUNT_" + itemopidx);
                if (row != null)
                {
                    UpdateField("AMOUNT_" + itemopidx, itemopidx, GARRERIAMain.MsgManager.Localize("MSG_AMOUNT"), prevorder, row, onlyone);
                }
                row = sys_reportfield.DataTable.Rows.Find("PRICE_" + itemopidx);
                if (row != null)
                {
                    UpdateField("PRICE_" + itemopidx, itemopidx, GARRERIAMain.MsgManager.Localize("MSG_UNIT_PRICE"), prevorder, row, onlyone);
                }
            }
            // Clears the temporary key once all Find lookups, including those inside UpdateField,
            // are done.
            sys_reportfield.DataTable.PrimaryKey = null;
        }
        /// <summary>
        /// Hides every fieldname_&lt;key&gt; field for each key in crosstable, then shows only the
        /// keys that crosstabledata holds for this option. Each shown field gets display settings
        /// copied from the base row, and the changes are saved with UpdateData. It does nothing
        /// when crosstable is null.
        /// </summary>
        void UpdateField(string fieldname, string item_op_id, string field_name_extra, int field_order, DataRow row, bool onlyone)
        {
            if (crosstable == null)
                return;
            //update tat ca khong hien thi
            for (int idx = 0; idx < crosstable.Rows.Count; idx++)
            {
                DataRow row1 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[idx][crossidfield]);
                if (row1 != null)
                    row1["visible"] = 0;
            }
            // The view keeps this option's rows sorted by key, so idx follows key order. Example:
            // field_order 10 with keys X1 and X2 gives orders 11 and 12 on the non-onlyone path.
            DataView dv = new DataView(crosstabledata, "ITEM_OP_ID = '" + item_op_id + "'", crossidfield, DataViewRowState.CurrentRows);
            for (int idx = 0; idx < dv.Count; idx++)
            {
                field_order++;
                DataRow row1 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + dv[idx][crossidfield]);
                if (row1 != null)
                {
                    // A key value with no matching fieldname_<key> row in sys_reportfield is
                    // skipped.
                    if (onlyone) //chi co 1 loai thi cap nhat khong xen loai khac
                    {
                        row1["visible"] = row["visible"];
                        row1["field_width"] = row["field_width"];
                        row1["decimal_digit"] = row["decimal_digit"];
                        row1["is_sum"] = row["is_sum"];
                        // The group is cleared so the single kind's columns are not nested under a
                        // group header, and the caption is only the key's display value.
                        row1["field_group_id"] = String.Empty;
                        row1["show_in_group"] = row["show_in_group"];
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row1["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, dv[idx][crossidfield].ToString()));
                        // The base order is cast to int, so field_order must hold Int32 values
                        // here. Example: base order 10 gives 22, 28 and 34 for the first three
                        // keys.
                        row1["field_order"] = ((int)row["field_order"]) + (idx + 1) * 6 + 6;
                    }
                    else
                    {
                        row1["visible"] = row["visible"];
                        row1["field_width"] = row["field_width"];
                        row1["decimal_digit"] = row["decimal_digit"];
                        row1["is_sum"] = row["is_sum"];
                        row1["field_group_id"] = row["field_group_id"];
                        row1["show_in_group"] = row["show_in_group"];
                        // Caption is "<key display value> - <localized kind>", e.g. "X1 - "
                        // followed by the localized quantity text.
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row1["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, dv[idx][crossidfield].ToString()) + " - " + field_name_extra);
                        row1["field_order"] = field_order;
                    }
                }
            }
            // Saves after every call, so the save runs once for each base field row found in
            // Prepare.
            sys_reportfield.UpdateData();
        }
    }
}
