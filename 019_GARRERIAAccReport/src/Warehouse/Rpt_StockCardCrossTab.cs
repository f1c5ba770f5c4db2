/*
 * Builds a warehouse stock-card report. Receipt and issue lines for the period are loaded into one
 * temporary table, and a driver name is attached to each line from sales data. When a cross-tab
 * table is configured, each distinct key value gets its own per-value columns. When exactly one
 * warehouse and one item (or combo item) are selected, opening and closing balance rows are added,
 * and a running balance is written onto every movement row in date order. Prepare renumbers the
 * report's field layout so the per-value columns follow their base fields, and UpdateField copies
 * display settings onto those columns.
 */
using System;
using System.Data;
using System.Data.OleDb;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Properties;

using GARRERIA.ReportBase;
using GARRERIA.AccBusiness.Warehouse;

/// <summary>
/// Summary description for Rpt_StockCardCrossTab.
/// </summary>
namespace GARRERIA.AccReport.Warehouse
{
	/// <summary>
	/// Stock-card report with optional per-key columns; CalculateReport fills the fields that
	/// Prepare and UpdateField later read.
	/// </summary>
	[Serializable]
    public class Rpt_StockCardCrossTab : GARRERIAReport
    {
        /// <summary>
        /// Configured cross-tab table name; per-value columns are built only when it is non-empty
        /// and not DAY, MONTH or QUARTER.
        /// </summary>
        private string crosstablename;
        /// <summary>
        /// Distinct key values actually present in the period's warehouse data, one row per
        /// per-value column set.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Full definition of the cross-tab table, whose rows list every possible key value,
        /// including values without movements.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Key column of the cross-tab table, used both in SQL and in the computed column
        /// expressions.
        /// </summary>
        private string crossidfield;
        /// <summary>
        /// Count of visible per-value fields, reset in Prepare and incremented in UpdateField.
        /// </summary>
        private int numfield;

        public Rpt_StockCardCrossTab(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) { }

        #region Overrided methods

        /// <summary>
        /// Loads receipts and issues, adds the computed and cross-tab columns, adds balance rows,
        /// then writes a running balance.
        /// </summary>
        public override void CalculateReport()
        {
            // Receipts (ISSUE_RECEIVE 'N') become DATA_TYPE '01', with their values in the *_IN
            // columns and zeros in the beginning and *_OUT columns, so both queries yield the same
            // column set and append into one table.
            var sql = "select '01' as DATA_TYPE, TRAN_ID,ORIGIN,PR_KEY,TRAN_DATE, TRAN_NO, VAT_TRAN_NO, TRAN_NO AS IN_TRAN_NO, '' AS OUT_TRAN_NO,ISSUE_RECEIVE, DESCRIPTION,COMMENTS,"
                + "PR_DETAIL_ID, PR_DETAIL_NAME, "
                + "ACCOUNT_ID_CONTRA,ITEM_ID, UNIT_ID_WH AS UNIT_ID, UNIT_PRICE, "
                + "QUANTITY * 0 AS QTY_BEGINNING, AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA,"
                + "QUANTITY AS QTY_IN, AMOUNT AS AMOUNT_IN, AMOUNT_EXTRA AS AMOUNT_IN_EXTRA,"
                + "QUANTITY * 0 AS QTY_OUT, AMOUNT * 0 AS AMOUNT_OUT, AMOUNT_EXTRA * 0 AS AMOUNT_OUT_EXTRA "

                + " FROM WAREHOUSE_VIEW " 

                + " WHERE ISSUE_RECEIVE='N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString 
                + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
			var dbcommand =GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // LoadDataSet fills Template_Table_Tmp, and the issue query below loads into the same
            // table.
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, Template_Table_Tmp);

            // Issues (ISSUE_RECEIVE 'X') become DATA_TYPE '02', with values moved to the *_OUT
            // columns and the transaction number placed in OUT_TRAN_NO instead of IN_TRAN_NO.
            sql = "select '02' as DATA_TYPE, TRAN_ID,ORIGIN,PR_KEY,TRAN_DATE, TRAN_NO,VAT_TRAN_NO,  '' AS IN_TRAN_NO, TRAN_NO AS OUT_TRAN_NO,ISSUE_RECEIVE, DESCRIPTION, COMMENTS,"
                + "PR_DETAIL_ID, PR_DETAIL_NAME, "
                + " ACCOUNT_ID_CONTRA,ITEM_ID, UNIT_ID_WH AS UNIT_ID, UNIT_PRICE, "
                + "QUANTITY * 0 AS QTY_BEGINNING, AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA,"
                + "QUANTITY * 0 AS QTY_IN, AMOUNT * 0 AS AMOUNT_IN, AMOUNT_EXTRA * 0 AS AMOUNT_IN_EXTRA,"
                + "QUANTITY AS QTY_OUT, AMOUNT AS AMOUNT_OUT, AMOUNT_EXTRA AS AMOUNT_OUT_EXTRA "
                + " FROM WAREHOUSE_VIEW " 
                + " WHERE ISSUE_RECEIVE='X' AND  WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString 
                + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) 
                + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, Template_Table_Tmp);

            // An empty default keeps DRIVER_NAME non-null for rows with no matching sale.
            DataColumn dc = new DataColumn("DRIVER_NAME", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            // Expression column giving net quantity per row; for example, a receipt of 5 gives 5
            // and an issue of 3 gives -3.
            dc = new DataColumn("QTY_IN_QTY_OUT", System.Type.GetType("System.Decimal"), "QTY_IN-QTY_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            sql = "select PR_KEY_CTU as PR_KEY, DRIVER_NAME from SALE_ALL_VIEW where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first stops rows from an earlier run of the report mixing into this lookup.
            if (DataSet.Tables["TMP"] != null) {
                DataSet.Tables["TMP"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcommand,DataSet, "TMP");
            DataView dv = null;
            // For each movement row, the sale lines with the same PR_KEY are filtered, and the
            // driver name is taken from the first match only.
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows) {
                dv = new DataView(DataSet.Tables["TMP"], "PR_KEY = '" + row["PR_KEY"].ToString().Trim() + "'", "",
                                  DataViewRowState.CurrentRows);
                if (dv.Count > 0) {
                    row["DRIVER_NAME"] = dv[0]["DRIVER_NAME"];
                }
            }

            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // DAY, MONTH and QUARTER are excluded, so only a real lookup table produces key-based
            // columns here.
            if (crosstablename != string.Empty && crosstablename != "DAY" && crosstablename != "MONTH" && crosstablename != "QUARTER") {
                crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                // Distinct key values use the same filter and period as the movements, so columns
                // are created only for values that occur in the data.
                sql =
                    "select distinct " + crossidfield + " from WAREHOUSE_VIEW where " + FilterString + " and tran_date >= " +
                    Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " +
                    Functions.ParseDate(ReportPeriod.DayEnd) + " order by " + crossidfield;
                dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbcommand,crosstablename);

                // Each key value adds seven expression columns named base plus "_" plus value.
                // Each column repeats the base measure on rows whose key equals that value and
                // shows 0 elsewhere; for example, with value K1, AMOUNT_IN_K1 holds AMOUNT_IN
                // where the key is 'K1'.
                foreach (DataRow row in crosstabledata.Rows) {
                    dc = new DataColumn("AMOUNT_IN_" + row[crossidfield], System.Type.GetType("System.Decimal"),
                                        "iif(" + crossidfield + "='" + row[crossidfield].ToString() +
                                        "',AMOUNT_IN,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("AMOUNT_IN_EXTRA_" + row[crossidfield], System.Type.GetType("System.Decimal"),
                                        "iif(" + crossidfield + "='" + row[crossidfield].ToString() +
                                        "',AMOUNT_IN_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("QTY_IN_" + row[crossidfield], System.Type.GetType("System.Decimal"),
                                        "iif(" + crossidfield + "='" + row[crossidfield].ToString() + "',QTY_IN,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("AMOUNT_OUT_" + row[crossidfield], System.Type.GetType("System.Decimal"),
                                        "iif(" + crossidfield + "='" + row[crossidfield].ToString() +
                                        "',AMOUNT_OUT,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("AMOUNT_OUT_EXTRA_" + row[crossidfield], System.Type.GetType("System.Decimal"),
                                        "iif(" + crossidfield + "='" + row[crossidfield].ToString() +
                                        "',AMOUNT_OUT_EXTRA,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("QTY_OUT_" + row[crossidfield], System.Type.GetType("System.Decimal"),
                                        "iif(" + crossidfield + "='" + row[crossidfield].ToString() + "',QTY_OUT,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    dc = new DataColumn("QTY_IN_QTY_OUT_" + row[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield.ToString() 
                                        + "='" + row[crossidfield].ToString()
                                         +
                                        "',QTY_IN_QTY_OUT,0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                }
                // Prepare and UpdateField test this definition table to decide whether any
                // per-value layout work is done.
                crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
            }
            
           // Balance rows are added only when exactly one warehouse and one item are selected;
           // otherwise no '00' row exists and the running balance below starts from zero.
           if (GetNumberOfSelectedItems("WAREHOUSE_ID") == 1 && GetNumberOfSelectedItems("ITEM_ID") == 1) {
                string warehouseid = GetSelectedValue("WAREHOUSE_ID");
                string itemid = GetSelectedValue("ITEM_ID");
                WarehouseManager manager = new WarehouseManager(GARRERIAMain, null, null);
                // The first three array elements are used as quantity, amount and extra amount;
                // the balance at DayStart is taken as the opening balance.
                decimal[] propers = manager.GetBlance(warehouseid, itemid, ReportPeriod.DayStart);
                // The opening row uses DATA_TYPE '00' and DayStart, so in the sorted view below it
                // comes before that day's '01' and '02' rows.
                DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["DATA_TYPE"] = "00";
                row["ORIGIN"] = "";
                row["TRAN_DATE"] = ReportPeriod.DayStart;
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                row["PR_DETAIL_ID"] = string.Empty;
                row["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                row["QTY_BEGINNING"] = propers[0];
                row["AMOUNT_BEGINNING"] = propers[1];
                row["AMOUNT_BEGINNING_EXTRA"] = propers[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

                // The balance is taken at the day after DayEnd so that movements on DayEnd itself
                // are included in the closing figure.
                propers = manager.GetBlance(warehouseid, itemid, ReportPeriod.DayEnd.AddDays(1));
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                // The closing row uses DATA_TYPE '03' dated DayEnd, so it sorts after every
                // movement of the last day; its values are written into the beginning columns, and
                // the running-balance loop leaves them unchanged.
                row["DATA_TYPE"] = "03";
                row["ORIGIN"] = "";
                row["TRAN_DATE"] = ReportPeriod.DayEnd;
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                row["PR_DETAIL_ID"] = string.Empty;
                row["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                row["QTY_BEGINNING"] = propers[0];
                row["AMOUNT_BEGINNING"] = propers[1];
                row["AMOUNT_BEGINNING_EXTRA"] = propers[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            } else if (GetNumberOfSelectedItems("WAREHOUSE_ID") == 1 && GetNumberOfSelectedItems("ITEM_COMBO_ID") == 1) {
                string warehouseid = GetSelectedValue("WAREHOUSE_ID");
                string itemid = GetSelectedValue("ITEM_COMBO_ID");
                WarehouseManager manager = new WarehouseManager(GARRERIAMain, null, null);
                // Same opening and closing rows as above, but computed by GetBlanceCombo for a
                // single selected combo item.
                decimal[] propers = manager.GetBlanceCombo(warehouseid, itemid, ReportPeriod.DayStart);
                DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["DATA_TYPE"] = "00";
                row["ORIGIN"] = "";
                row["TRAN_DATE"] = ReportPeriod.DayStart;
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                row["PR_DETAIL_ID"] = string.Empty;
                row["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                row["QTY_BEGINNING"] = propers[0];
                row["AMOUNT_BEGINNING"] = propers[1];
                row["AMOUNT_BEGINNING_EXTRA"] = propers[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

                propers = manager.GetBlanceCombo(warehouseid, itemid, ReportPeriod.DayEnd.AddDays(1));
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["DATA_TYPE"] = "03";
                row["ORIGIN"] = "";
                row["TRAN_DATE"] = ReportPeriod.DayEnd;
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                row["PR_DETAIL_ID"] = string.Empty;
                row["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                row["QTY_BEGINNING"] = propers[0];
                row["AMOUNT_BEGINNING"] = propers[1];
                row["AMOUNT_BEGINNING_EXTRA"] = propers[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            }

            // The order by date, then data type, then transaction number is what makes the running
            // balance below correct; the sort keys are never edited inside the loop.
            dv = new DataView(DataSet.Tables[Template_Table_Tmp], "", "TRAN_DATE,DATA_TYPE,TRAN_NO", DataViewRowState.CurrentRows);

            // Running totals carried across rows in view order.
            decimal qty = 0;
            decimal amount = 0;
            decimal amountex = 0;

            foreach (DataRowView r in dv) {
                // The opening row resets the totals to the opening balance instead of adding to
                // them.
                if (r["DATA_TYPE"].ToString() == "00") {
                    qty = (decimal)r["QTY_BEGINNING"];
                    amount = (decimal)r["AMOUNT_BEGINNING"];
                    amountex = (decimal)r["AMOUNT_BEGINNING_EXTRA"];
                }
                // A receipt adds to the totals, and the new balance is stored in the row's
                // beginning columns; for example, an opening quantity of 10 plus a receipt of 5
                // stores 15.
                if (r["DATA_TYPE"].ToString() == "01") {
                    qty += (decimal)r["QTY_IN"];
                    amount += (decimal)r["AMOUNT_IN"];
                    amountex += (decimal)r["AMOUNT_IN_EXTRA"];
                    r.Row["QTY_BEGINNING"] = qty;
                    r.Row["AMOUNT_BEGINNING"] = amount;
                    r.Row["AMOUNT_BEGINNING_EXTRA"] = amountex;
                }
                // An issue subtracts from the totals; continuing the example, an issue of 3 after
                // 15 stores 12.
                if (r["DATA_TYPE"].ToString() == "02") {
                    qty -= (decimal)r["QTY_OUT"];
                    amount -= (decimal)r["AMOUNT_OUT"];
                    amountex -= (decimal)r["AMOUNT_OUT_EXTRA"];
                    r.Row["QTY_BEGINNING"] = qty;
                    r.Row["AMOUNT_BEGINNING"] = amount;
                    r.Row["AMOUNT_BEGINNING_EXTRA"] = amountex;
                }
                r.Row.EndEdit();
            }
            // Accepting changes commits the edits as unchanged rows.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Opens the source transaction for a clicked row, only in DETAIL print style and only for
        /// receipt or issue rows, never for the balance rows.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (Print_Style == "DETAIL")
            {
                if (row["DATA_TYPE"].ToString() == "01" || row["DATA_TYPE"].ToString() == "02")
                {
                    GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(),row["PR_KEY"]);
                }
            }
        }


        /// <summary>
        /// Reorders the base fields so that QTY_OUT can leave room for per-value columns, then
        /// applies each base field's settings to its per-value fields through UpdateField.
        /// </summary>
        public override void Prepare() {
            base.Prepare();
            // Rows.Find needs a primary key, so field_id is made the key for the duration of this
            // method and cleared at the end.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] {
                sys_reportfield.DataTable.Columns["field_id"]
            };
            // The numsingle counter counts the visible fields among QTY_IN, AMOUNT_IN,
            // AMOUNT_IN_EXTRA and QTY_IN_QTY_OUT. The fieldorder value starts at the order of the
            // first anchoring field, and each later visible field takes the next number.
            int numsingle = 0;
            int fieldorder = 0;

            // For example, if QTY_IN is visible with order 20, a visible AMOUNT_IN becomes 21 and
            // a visible QTY_OUT becomes 22.
            DataRow row = sys_reportfield.DataTable.Rows.Find("QTY_IN");
            if (row != null && (short)row["visible"] == 1) {
                fieldorder = (int)row["field_order"];
                numsingle++;
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_IN");
            if (row != null && (short)row["visible"] == 1) {
                numsingle++;
                if (fieldorder > 0) {
                    fieldorder++;
                    row["field_order"] = fieldorder;
                }
                else {
                    fieldorder = (int)row["field_order"];
                }
            }
            // Unlike its neighbours, AMOUNT_IN_EXTRA never sets the anchor; it is renumbered only
            // once an anchor exists.
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_IN_EXTRA");
            if (row != null && (short)row["visible"] == 1) {
                numsingle++;
                if (fieldorder > 0) {
                    fieldorder++;
                    row["field_order"] = fieldorder;
                }
            }
            // QTY_OUT can set the anchor but is not counted in numsingle, and neither are
            // AMOUNT_OUT nor AMOUNT_OUT_EXTRA.
            row = sys_reportfield.DataTable.Rows.Find("QTY_OUT");
            if (row != null && (short)row["visible"] == 1) {
                if (fieldorder > 0) {
                    fieldorder++;
                    row["field_order"] = fieldorder;
                }
                else {
                    fieldorder = (int)row["field_order"];
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_OUT");
            if (row != null && (short)row["visible"] == 1 && fieldorder > 0) {
                fieldorder++;
                row["field_order"] = fieldorder;
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_OUT_EXTRA");
            if (row != null && (short)row["visible"] == 1 && fieldorder > 0) {
                fieldorder++;
                row["field_order"] = fieldorder;
            }

            row = sys_reportfield.DataTable.Rows.Find("QTY_IN_QTY_OUT");
            if (row != null && (short)row["visible"] == 1) {
                numsingle++;
                if (fieldorder > 0) {
                    fieldorder++;
                    row["field_order"] = fieldorder;
                }
                else {
                    fieldorder = (int)row["field_order"];
                }
            }

            // The onlyone flag later tells UpdateField to keep the base field group and name each
            // per-value field after its key value.
            bool onlyone = false;

            // With exactly one counted field, the out fields are moved past the per-value columns;
            // for example, with an order of 21 and three rows in the cross-tab definition, QTY_OUT
            // becomes 24.
            if (numsingle == 1) {
                onlyone = true;
                row = sys_reportfield.DataTable.Rows.Find("QTY_OUT");
                if (row != null && (short)row["visible"] == 1) {
                    if (fieldorder > 0) {
                        fieldorder += crosstable != null ? crosstable.Rows.Count : 0;
                        row["field_order"] = fieldorder;
                    }
                    else {
                        fieldorder = (int)row["field_order"];
                    }
                }
                row = sys_reportfield.DataTable.Rows.Find("AMOUNT_OUT");
                if (row != null && (short)row["visible"] == 1 && fieldorder > 0) {
                    fieldorder++;
                    row["field_order"] = fieldorder;
                }
                row = sys_reportfield.DataTable.Rows.Find("AMOUNT_OUT_EXTRA");
                if (row != null && (short)row["visible"] == 1 && fieldorder > 0) {
                    fieldorder++;
                    row["field_order"] = fieldorder;
                }
            }

            // The numfield counter is reset here so that the UpdateField calls below count visible
            // per-value fields from zero.
            numfield = 0;
            row = sys_reportfield.DataTable.Rows.Find("QTY_IN");
            if (row != null) {
                UpdateField("QTY_IN", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_IN");
            if (row != null) {
                UpdateField("AMOUNT_IN", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_IN_EXTRA");
            if (row != null) {
                UpdateField("AMOUNT_IN_EXTRA", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("QTY_OUT");
            if (row != null) {
                UpdateField("QTY_OUT", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_OUT");
            if (row != null) {
                UpdateField("AMOUNT_OUT", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_OUT_EXTRA");
            if (row != null) {
                UpdateField("AMOUNT_OUT_EXTRA", row, onlyone);
            }

            row = sys_reportfield.DataTable.Rows.Find("QTY_IN_QTY_OUT");
            if (row != null) {
                UpdateField("QTY_IN_QTY_OUT", row, onlyone);
            }

            // The primary key is removed again, so the table keeps the state it had before
            // Prepare.
            sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Hides every per-value field of the given base field, then re-shows those whose key value
        /// occurs in the data with the base field's settings, and saves the field table.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone) {
            // Without cross-tab data, for example when the configured name is empty or DAY, MONTH
            // or QUARTER, the method does nothing.
            if (crosstable == null || crosstabledata == null) {
                return;
            }
            // All possible key values from the definition are hidden first, so values absent from
            // this period stay hidden.
            for (int n = 0; n < crosstable.Rows.Count; n++) {
                DataRow r = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[n][crossidfield]);
                if (r != null) {
                    r["visible"] = 0;
                }
            }
            // Only values present in the period's data get the base field's visibility, width,
            // decimals and sum flag.
            for (int n = 0; n < crosstabledata.Rows.Count; n++) {
                DataRow r = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[n][crossidfield]);
                if (r != null) {
                    if ((short)row["visible"] == 1) {
                        numfield++;
                    }
                    // In the single-field layout, each per-value column stays in the base group
                    // and is titled with the key value's looked-up name.
                    if (onlyone) {
                        r["visible"] = row["visible"];
                        r["field_width"] = row["field_width"];
                        r["decimal_digit"] = row["decimal_digit"];
                        r["is_sum"] = row["is_sum"];
                        r["field_group_id"] = row["field_group_id"];
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, r["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[n][crossidfield].ToString()));
                        // The order is the base order plus six per value, plus six; for example, a
                        // base order of 20 gives 32 for n=0 and 38 for n=1.
                        r["field_order"] = (int)row["field_order"] + (n + 1) * 6 + 6;
                    }
                    else {
                        r["visible"] = row["visible"];
                        r["field_width"] = row["field_width"];
                        r["decimal_digit"] = row["decimal_digit"];
                        r["is_sum"] = row["is_sum"];
                        // In the multi-field layout, each key value gets its own group id n+2,
                        // titled with the value's name, while each column keeps the base field's
                        // title.
                        r["field_group_id"] = Convert.ToString(n + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, r["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[n][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, r["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        r["field_order"] = (int)row["field_order"] + (n + 1) * 6 + 6;
                    }
                }
            }
            // UpdateData saves the changed visibility, order and group settings of the field rows.
            sys_reportfield.UpdateData();
        }
        #endregion
    }
}
