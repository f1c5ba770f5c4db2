/*
 * Builds a purchase report from purchase_view that spreads ten purchase measures (quantities,
 * amounts, discounts, VAT and import tax, each with an _EXTRA or _WH variant) across columns, one
 * column per value of a configured cross-tab dimension. CalculateReport loads summed purchase rows
 * into the base report's temporary table. It then adds one computed column per measure and
 * dimension value, and records the dimension's values in crosstabledata and its full definition in
 * crosstable. Prepare then reorders the measure fields in sys_reportfield, and UpdateField copies
 * each base measure's layout onto its per-value columns. Prepare depends on the fields that
 * CalculateReport set, so CalculateReport must run first on the same instance.
 */
#region using directives

using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

#endregion

namespace GARRERIA.AccReport.Purchase
{
    /// <summary>
    /// Cross-tab purchase report; all the column spreading is done in memory with DataColumn
    /// expressions over the rows returned by the database.
    /// </summary>
    public class Rpt_PurchaseCrossTab:GARRERIAReport
    {
        /// <summary>
        /// Value of the CROSS_TAB_TABLE_NAME setting: "MONTH", "QUARTER", "DAY", empty, or a table
        /// name understood by TableManager.
        /// </summary>
        private string crosstablename;
        /// <summary>
        /// Dimension values that actually occur in the report period; one set of computed columns
        /// is added for each row.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Every possible dimension value: a copy of crosstabledata for MONTH, or the table's full
        /// definition otherwise; used to hide stale columns and to look up display names.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Key column that links crosstabledata rows to the computed column suffixes, for example
        /// MONTH_ID or the table key returned by GetKeyColumn.
        /// </summary>
        private string crossidfield;

        /// <summary>
        /// Passes the report code and main application object to the base report; every setup step
        /// runs later, in CalculateReport and Prepare.
        /// </summary>
        public Rpt_PurchaseCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            

        }

        /// <summary>
        /// Loads summed purchase data into Template_Table_Tmp, then, when the setting names a
        /// dimension other than DAY or QUARTER, adds per-value pivot columns and fills
        /// crosstabledata, crosstable and crossidfield for Prepare.
        /// </summary>
        public override void CalculateReport()
        {
            // ToString throws if GetConfigValue returns null, so the setting is expected to exist
            // for this report.
            this.crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            string sql = "";

            // QUARTER and MONTH both group by calendar month so that each row carries a MONTH
            // number; every other setting sums the whole period per dimension combination.
            if (this.crosstablename == "QUARTER" || this.crosstablename == "MONTH")
            {
                // Groups on every descriptive column plus MONTH(TRAN_DATE) and sums the measures.
                // COG_AMOUNT is summed under the name COST_AMOUNT, so templates must use that
                // column name. Rows are limited by the base report's FilterString and by the
                // inclusive DayStart to DayEnd range.
                sql = @"select
                    MONTH(TRAN_DATE) as MONTH ,
                MARKET_ID ,CURRENCY_ID ,PR_DETAIL_ID ,PR_DETAIL_NAME ,PAYMENT_METHOD_ID ,PAYMENT_TERM_ID ,ITEM_SOURCE_ID ,
                ITEM_CLASS_ID ,ORGANIZATION_ID ,PR_DETAIL_CLASS_ID ,ITEM_ID ,UNIT_ID ,ITEM_OP_ID ,WAREHOUSE_ID ,ITEM_NAME ,UNIT_ID_WH ,UNIT_ID_EXTRA ,ITEM_COMBO_ID ,
                VEHICLE_ID ,VAT_TAX_ID ,FIXED_UNIT_PRICE ,
                sum(QUANTITY) as QUANTITY ,
                sum(QUANTITY_EXTRA) as QUANTITY_EXTRA ,
                sum(QUANTITY_WH) as QUANTITY_WH ,
                sum(AMOUNT_ORIG) as AMOUNT_ORIG ,
                sum(AMOUNT) as AMOUNT ,
                sum(AMOUNT_EXTRA) as AMOUNT_EXTRA ,                
                sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT ,
                sum(VAT_TAX_AMOUNT_EXTRA) as VAT_TAX_AMOUNT_EXTRA ,
                sum(VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG ,
                sum(IMPORT_TAX_AMOUNT) as IMPORT_TAX_AMOUNT ,
                sum(IMPORT_TAX_AMOUNT_EXTRA) as IMPORT_TAX_AMOUNT_EXTRA ,
                sum(IMPORT_TAX_AMOUNT_ORIG) as IMPORT_TAX_AMOUNT_ORIG ,
                sum(PURCHASE_COST) as PURCHASE_COST ,
                sum(PURCHASE_COST_ORIG) as PURCHASE_COST_ORIG ,
                sum(COG_AMOUNT) as COST_AMOUNT ,
                sum(COG_AMOUNT_ORIG) as COG_AMOUNT_ORIG ,
                sum(DISCOUNT_AMOUNT) as DISCOUNT_AMOUNT ,
                sum(DISCOUNT_AMOUNT_EXTRA) as DISCOUNT_AMOUNT_EXTRA ,
                sum(DISCOUNT_AMOUNT_ORIG) as DISCOUNT_AMOUNT_ORIG ,
                sum(TOTAL_AMOUNT) as TOTAL_AMOUNT ,
                sum(TOTAL_AMOUNT_EXTRA) as TOTAL_AMOUNT_EXTRA ,
                sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG ,
                sum(LUX_TAX_AMOUNT) as LUX_TAX_AMOUNT ,
                sum(LUX_TAX_AMOUNT_ORIG) as LUX_TAX_AMOUNT_ORIG ,
                sum(LUX_TAX_AMOUNT_EXTRA) as LUX_TAX_AMOUNT_EXTRA ,                
                sum(QUANTITY_EXPECTED) as QUANTITY_EXPECTED ,                
                sum(FIXED_AMOUNT) as FIXED_AMOUNT ,
                sum(QUANTITY_BILL) as QUANTITY_BILL ,
                sum(QUANTITY_MEASURE) as QUANTITY_MEASURE ,                
                sum(TRANSPORT_FEE_AMOUNT) as TRANSPORT_FEE_AMOUNT ,
                sum(TRANSPORT_FEE_AMOUNT_EXTRA) as TRANSPORT_FEE_AMOUNT_EXTRA ,
                sum(INSURANCE_AMOUNT) as INSURANCE_AMOUNT ,
                sum(INSURANCE_AMOUNT_EXTRA) as INSURANCE_AMOUNT_EXTRA
                from purchase_view  where " + this.FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @" GROUP BY MONTH(TRAN_DATE),
                MARKET_ID ,CURRENCY_ID ,PR_DETAIL_ID ,PR_DETAIL_NAME ,PAYMENT_METHOD_ID ,PAYMENT_TERM_ID ,ITEM_SOURCE_ID ,
                ITEM_CLASS_ID ,ORGANIZATION_ID ,PR_DETAIL_CLASS_ID ,ITEM_ID ,UNIT_ID ,ITEM_OP_ID ,WAREHOUSE_ID ,ITEM_NAME ,UNIT_ID_WH ,UNIT_ID_EXTRA ,ITEM_COMBO_ID ,
                VEHICLE_ID ,VAT_TAX_ID ,FIXED_UNIT_PRICE";

                // LoadDataSet fills the table named Template_Table_Tmp inside this.DataSet; all
                // later column additions go to that same table.
                System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);
            }
            else
            {
                // Same aggregation without the month column, so one row covers the whole period
                // for each combination of the grouped columns.
                sql = @"select
                MARKET_ID ,CURRENCY_ID ,PR_DETAIL_ID ,PR_DETAIL_NAME ,PAYMENT_METHOD_ID ,PAYMENT_TERM_ID ,ITEM_SOURCE_ID ,
                ITEM_CLASS_ID ,ORGANIZATION_ID ,PR_DETAIL_CLASS_ID ,ITEM_ID ,UNIT_ID ,ITEM_OP_ID ,WAREHOUSE_ID ,ITEM_NAME ,UNIT_ID_WH ,UNIT_ID_EXTRA ,ITEM_COMBO_ID ,
                VEHICLE_ID ,VAT_TAX_ID ,FIXED_UNIT_PRICE ,
                sum(QUANTITY) as QUANTITY ,
                sum(QUANTITY_EXTRA) as QUANTITY_EXTRA ,
                sum(QUANTITY_WH) as QUANTITY_WH ,
                sum(AMOUNT_ORIG) as AMOUNT_ORIG ,
                sum(AMOUNT) as AMOUNT ,
                sum(AMOUNT_EXTRA) as AMOUNT_EXTRA ,                
                sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT ,
                sum(VAT_TAX_AMOUNT_EXTRA) as VAT_TAX_AMOUNT_EXTRA ,
                sum(VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG ,
                sum(IMPORT_TAX_AMOUNT) as IMPORT_TAX_AMOUNT ,
                sum(IMPORT_TAX_AMOUNT_EXTRA) as IMPORT_TAX_AMOUNT_EXTRA ,
                sum(IMPORT_TAX_AMOUNT_ORIG) as IMPORT_TAX_AMOUNT_ORIG ,
                sum(PURCHASE_COST) as PURCHASE_COST ,
                sum(PURCHASE_COST_ORIG) as PURCHASE_COST_ORIG ,
                sum(COG_AMOUNT) as COST_AMOUNT ,
                sum(COG_AMOUNT_ORIG) as COG_AMOUNT_ORIG ,
                sum(DISCOUNT_AMOUNT) as DISCOUNT_AMOUNT ,
                sum(DISCOUNT_AMOUNT_EXTRA) as DISCOUNT_AMOUNT_EXTRA ,
                sum(DISCOUNT_AMOUNT_ORIG) as DISCOUNT_AMOUNT_ORIG ,
                sum(TOTAL_AMOUNT) as TOTAL_AMOUNT ,
                sum(TOTAL_AMOUNT_EXTRA) as TOTAL_AMOUNT_EXTRA ,
                sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG ,
                sum(LUX_TAX_AMOUNT) as LUX_TAX_AMOUNT ,
                sum(LUX_TAX_AMOUNT_ORIG) as LUX_TAX_AMOUNT_ORIG ,
                sum(LUX_TAX_AMOUNT_EXTRA) as LUX_TAX_AMOUNT_EXTRA ,                
                sum(QUANTITY_EXPECTED) as QUANTITY_EXPECTED ,                
                sum(FIXED_AMOUNT) as FIXED_AMOUNT ,
                sum(QUANTITY_BILL) as QUANTITY_BILL ,
                sum(QUANTITY_MEASURE) as QUANTITY_MEASURE ,                
                sum(TRANSPORT_FEE_AMOUNT) as TRANSPORT_FEE_AMOUNT ,
                sum(TRANSPORT_FEE_AMOUNT_EXTRA) as TRANSPORT_FEE_AMOUNT_EXTRA ,
                sum(INSURANCE_AMOUNT) as INSURANCE_AMOUNT ,
                sum(INSURANCE_AMOUNT_EXTRA) as INSURANCE_AMOUNT_EXTRA
                from purchase_view  where " + this.FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @" GROUP BY MARKET_ID ,CURRENCY_ID ,PR_DETAIL_ID ,PR_DETAIL_NAME ,PAYMENT_METHOD_ID ,PAYMENT_TERM_ID ,ITEM_SOURCE_ID ,
                ITEM_CLASS_ID ,ORGANIZATION_ID ,PR_DETAIL_CLASS_ID ,ITEM_ID ,UNIT_ID ,ITEM_OP_ID ,WAREHOUSE_ID ,ITEM_NAME ,UNIT_ID_WH ,UNIT_ID_EXTRA ,ITEM_COMBO_ID ,
                VEHICLE_ID ,VAT_TAX_ID ,FIXED_UNIT_PRICE";

                System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);
            }

            int amountDecimals = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // DAY and empty settings stop here, which leaves the plain aggregated table with no
            // pivot columns and crosstable unassigned.
            if (this.crosstablename != string.Empty && this.crosstablename != "DAY")
            {
                DataColumn datacolumn;
                if (this.crosstablename == "MONTH")
                {
                    // Adds a string key alongside the numeric MONTH so that the expression columns
                    // below can compare it with quoted, zero-padded IDs.
                    DataColumn col = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    col.DefaultValue = string.Empty;
                    this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(col);

                    for (int i = 0; i < this.DataSet.Tables[this.Template_Table_Tmp].Rows.Count; i++)
                    {
                        // Pads the month number to two digits, for example 3 becomes "03", to
                        // match the MONTH_ID values generated for crosstabledata.
                        this.DataSet.Tables[this.Template_Table_Tmp].Rows[i]["MONTH_ID"] = this.DataSet.Tables[this.Template_Table_Tmp].Rows[i]["MONTH"].ToString().PadLeft(2, '0');
                    }



                    // Builds the month list in memory rather than querying it, so every month in
                    // the period gets columns even if it has no purchases.
                    this.crosstabledata = new DataTable();
                    datacolumn = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    this.crosstabledata.Columns.Add(datacolumn);
                    datacolumn = new DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                    this.crosstabledata.Columns.Add(datacolumn);
                    // MONTH_ID is the primary key, so a repeated month number would make Rows.Add
                    // throw; the 12-month cap below prevents that.
                    this.crosstabledata.PrimaryKey = new DataColumn[] { this.crosstabledata.Columns["MONTH_ID"] };

                    // Counts whole calendar months between the period ends, ignoring days. For
                    // example, a start in November and an end in February of the next year gives
                    // (2 + 12·(Y+1)) − 11 − 12·Y = 3, so the loop adds 4 months.
                    int year1 = (this.ReportPeriod.DayEnd.Month + (this.ReportPeriod.DayEnd.Year * 12)) - this.ReportPeriod.DayStart.Month - this.ReportPeriod.DayStart.Year * 12;
                    // Capped at index 11, so no more than 12 months are listed; a longer period
                    // only shows the 12 months that follow DayStart.
                    for (int i = 0; i <= Math.Min(year1, 11); i++)
                    {
                        DataRow drmonth = this.crosstabledata.NewRow();
                        // The ID holds only the month number, so months from different years that
                        // share a number would map to the same pivot columns; the cap keeps them
                        // distinct within one list.
                        drmonth["MONTH_ID"] = Convert.ToString(this.ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // The display name is the localized month name from ReportPeriod.GetMonth
                        // followed by the year, for example "<month name> - <year>".
                        drmonth["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(this.GARRERIAMain, this.ReportPeriod.DayStart.AddMonths(i).Month) + " - " + this.ReportPeriod.DayStart.AddMonths(i).Year;
                        this.crosstabledata.Rows.Add(drmonth);
                        this.crosstabledata.AcceptChanges();
                    }

                    // For MONTH the full value list and the in-period list are the same, so
                    // UpdateField hides and then re-shows the same set of month columns.
                    this.crosstable = this.crosstabledata.Copy();
                    this.crossidfield = "MONTH_ID";

                    // Loops once per month and adds ten computed columns for each, so a 4-month
                    // period adds 40 columns.
                    foreach (DataRow dr in crosstabledata.Rows)
                    {
                        // Each expression returns the row's AMOUNT only when its MONTH_ID equals
                        // this month, and 0 otherwise. For example, a row with MONTH_ID "03" and
                        // AMOUNT 500 gets AMOUNT_03 = 500 and AMOUNT_04 = 0, so the column totals
                        // give per-month sums.
                        datacolumn = new DataColumn("AMOUNT_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',AMOUNT,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("AMOUNT_EXTRA_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("DISCOUNT_AMOUNT_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("DISCOUNT_AMOUNT_EXTRA_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',DISCOUNT_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("QUANTITY_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',QUANTITY,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("QUANTITY_WH_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',QUANTITY_WH,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("VAT_TAX_AMOUNT_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("VAT_TAX_AMOUNT_EXTRA_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',VAT_TAX_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("IMPORT_TAX_AMOUNT_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',IMPORT_TAX_AMOUNT,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("IMPORT_TAX_AMOUNT_EXTRA_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',IMPORT_TAX_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                    }
                }
                else if (this.crosstablename != "QUARTER")
                {
                    // For a named table, the pivot key is that table's key column as reported by
                    // TableManager; that column must also exist in purchase_view.
                    this.crossidfield = this.GARRERIAMain.TableManager.GetKeyColumn(this.crosstablename);
                    // Lists only the key values that appear in the filtered period, sorted, so
                    // column and group order follow the key's sort order.
                    sql = "select distinct " + this.crossidfield + @" from purchase_view  where " + this.FilterString + @" and tran_date >= " +
Functions.ParseDate(this.ReportPeriod.DayStart) +
" and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " order by " + this.crossidfield;

                    System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // The distinct-values table becomes crosstabledata; its row order decides the
                    // group numbers and field orders that UpdateField assigns.
                    this.crosstabledata = this.GARRERIAMain.DbMain.LoadDataTable(cmd, this.crosstablename);

                    // Same ten expression columns as the month branch, keyed on the table's key
                    // value; the value is quoted in the expression, so the comparison is done as a
                    // string.
                    foreach (DataRow dr in this.crosstabledata.Rows)
                    {
                        datacolumn = new DataColumn("AMOUNT_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',AMOUNT,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("AMOUNT_EXTRA_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("DISCOUNT_AMOUNT_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("DISCOUNT_AMOUNT_EXTRA_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',DISCOUNT_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("QUANTITY_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',QUANTITY,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("QUANTITY_WH_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',QUANTITY_WH,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("VAT_TAX_AMOUNT_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("VAT_TAX_AMOUNT_EXTRA_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',VAT_TAX_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("IMPORT_TAX_AMOUNT_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',IMPORT_TAX_AMOUNT,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                        datacolumn = new DataColumn("IMPORT_TAX_AMOUNT_EXTRA_" + dr[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + this.crossidfield + "='" + dr[this.crossidfield].ToString() + "',IMPORT_TAX_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(datacolumn);
                    }

                    // Loads the full definition of the dimension table, not just the in-period
                    // keys, so UpdateField can hide columns for keys absent from this period and
                    // read display names for present ones.
                    this.crosstable = this.GARRERIAMain.TableManager.LoadTableDefinition(this.crosstablename);
                }
            }
        }

        /// <summary>
        /// Packs the visible base measure fields into consecutive display orders, counts how many
        /// of them are visible, and then lays out the per-value pivot fields for each measure
        /// through UpdateField.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

            // A temporary key on field_id lets Rows.Find look up report fields by name; it is
            // cleared at the end of the method.
            this.sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { this.sys_reportfield.DataTable.Columns["field_id"] };

            // visicount counts the visible base measures; firstorder tracks the display order to
            // give the next visible measure.
            int visicount = 0;
            int firstorder = 0;
            // QUANTITY, if visible, fixes the starting order. For example, order 10 makes the next
            // visible measures 11, 12 and so on.
            DataRow dr = this.sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (dr != null)
            {
                if ((short)dr["visible"] == 1)
                {
                    firstorder = (int)dr["field_order"];
                    visicount++;
                }
            }
            // Each later measure takes firstorder + 1 when a starting order already exists;
            // otherwise, for the non-_EXTRA measures, its own order becomes the start.
            dr = this.sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (dr != null)
            {
                if ((short)dr["visible"] == 1)
                {
                    visicount++;
                    if (firstorder > 0)
                    {
                        firstorder++;
                        dr["field_order"] = firstorder;
                    }
                    else
                        firstorder = (int)dr["field_order"];
                }
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (dr != null)
            {
                if ((short)dr["visible"] == 1)
                {
                    visicount++;
                    if (firstorder > 0)
                    {
                        firstorder++;
                        dr["field_order"] = firstorder;
                    }
                    else
                        firstorder = (int)dr["field_order"];
                }
            }
            // The _EXTRA measures only advance the order; when no start has been set, they keep
            // their stored order and do not set one.
            dr = this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (dr != null)
            {
                if ((short)dr["visible"] == 1)
                {
                    visicount++;
                    if (firstorder > 0)
                    {
                        firstorder++;
                        dr["field_order"] = firstorder;
                    } 
                }
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
            if (dr != null)
            {
                if ((short)dr["visible"] == 1)
                {
                    visicount++;
                    if (firstorder > 0)
                    {
                        firstorder++;
                        dr["field_order"] = firstorder;
                    }
                    else
                        firstorder = (int)dr["field_order"];
                }
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT_EXTRA");
            if (dr != null)
            {
                if ((short)dr["visible"] == 1)
                {
                    visicount++;
                    if (firstorder > 0)
                    {
                        firstorder++;
                        dr["field_order"] = firstorder;
                    }
                }
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
            if (dr != null)
            {
                if ((short)dr["visible"] == 1)
                {
                    visicount++;
                    if (firstorder > 0)
                    {
                        firstorder++;
                        dr["field_order"] = firstorder;
                    }
                    else
                        firstorder = (int)dr["field_order"];
                }
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT_EXTRA");
            if (dr != null)
            {
                if ((short)dr["visible"] == 1)
                {
                    visicount++;
                    if (firstorder > 0)
                    {
                        firstorder++;
                        dr["field_order"] = firstorder;
                    }
                }
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("IMPORT_TAX_AMOUNT");
            if (dr != null)
            {
                if ((short)dr["visible"] == 1)
                {
                    visicount++;
                    if (firstorder > 0)
                    {
                        firstorder++;
                        dr["field_order"] = firstorder;
                    }
                    else
                        firstorder = (int)dr["field_order"];
                }
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("IMPORT_TAX_AMOUNT_EXTRA");
            if (dr != null)
            {
                if ((short)dr["visible"] == 1)
                {
                    visicount++;
                    if (firstorder > 0)
                    {
                        firstorder++;
                        dr["field_order"] = firstorder;
                    }
                }
            }

            // When exactly one of the ten measures is visible, UpdateField labels pivot columns
            // with the dimension value alone instead of grouping them under it.
            bool onlyone = false;
            if (visicount == 1)
            {
                onlyone = true;
            }

            // Each base measure row, found or not at the Find step, is processed independently; a
            // missing base field just leaves its pivot fields untouched.
            dr = this.sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (dr != null)
            {
                UpdateField("QUANTITY", dr, onlyone);
            }

            dr = this.sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (dr != null)
            {
                UpdateField("QUANTITY_WH", dr, onlyone);
            }

            dr = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (dr != null)
            {
                UpdateField("AMOUNT", dr, onlyone);
            }

            dr = this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (dr != null)
            {
                UpdateField("AMOUNT_EXTRA", dr, onlyone);
            }

            dr = this.sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
            if (dr != null)
            {
                UpdateField("DISCOUNT_AMOUNT", dr, onlyone);
            }

            dr = this.sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT_EXTRA");
            if (dr != null)
            {
                UpdateField("DISCOUNT_AMOUNT_EXTRA", dr, onlyone);
            }

            dr = this.sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
            if (dr != null)
            {
                UpdateField("VAT_TAX_AMOUNT", dr, onlyone);
            }

            dr = this.sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT_EXTRA");
            if (dr != null)
            {
                UpdateField("VAT_TAX_AMOUNT_EXTRA", dr, onlyone);
            }

            dr = this.sys_reportfield.DataTable.Rows.Find("IMPORT_TAX_AMOUNT");
            if (dr != null)
            {
                UpdateField("IMPORT_TAX_AMOUNT", dr, onlyone);
            }

            dr = this.sys_reportfield.DataTable.Rows.Find("IMPORT_TAX_AMOUNT_EXTRA");
            if (dr != null)
            {
                UpdateField("IMPORT_TAX_AMOUNT_EXTRA", dr, onlyone);
            }

            // Removes the temporary primary key so that other code using sys_reportfield sees the
            // table without it.
            this.sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Copies the layout of one base measure field (row) to its pivot fields named
        /// fieldname_key, hiding keys not in the period and ordering the rest after the base field.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {

            // Nothing to lay out when CalculateReport has not assigned crosstable, as with
            // QUARTER, DAY, an empty setting, or a call made before CalculateReport.
            if (this.crosstable == null)
                return;
            // First hides the pivot field for every possible key, so columns for keys with no data
            // in this period stay hidden.
            for (int i = 0; i < this.crosstable.Rows.Count; i++)
            {
                DataRow dr = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" + this.crosstable.Rows[i][this.crossidfield]);
                if (dr != null)
                {
                    dr["visible"] = 0;
                }
            }
            // Then re-enables only keys present in the period. A pivot field that is missing from
            // sys_reportfield is skipped by the null check.
            for (int i = 0; i < this.crosstabledata.Rows.Count; i++)
            {
                DataRow dr = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" + this.crosstabledata.Rows[i][this.crossidfield]);
                if (dr != null)
                {
                    // Both branches copy visibility, width, decimals and the summing flag from the
                    // base measure, so hiding the base measure also hides its pivot columns.
                    if (onlyone)
                    {
                        dr["visible"] = row["visible"];
                        dr["field_width"] = row["field_width"];
                        dr["decimal_digit"] = row["decimal_digit"];
                        dr["is_sum"] = row["is_sum"];

                        dr["field_group_id"] = "";
                        // With a single measure there is no grouping; each column header is the
                        // dimension value, looked up in crosstable by key through GetRowValue.
                        this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, dr["field_id"], this.GARRERIAMain.TableManager.GetRowValue(this.crosstable, this.crosstablename, this.crosstabledata.Rows[i][this.crossidfield].ToString()));
                        // Orders pivot fields in steps of 6 after the base field, starting 12 past
                        // it. For example, a base order of 10 gives 22 for the first key and 28
                        // for the second.
                        dr["field_order"] = ((int)row["field_order"]) + ((i + 1) * 6) + 6;
                    }
                    else
                    {
                        dr["visible"] = row["visible"];
                        dr["field_width"] = row["field_width"];
                        dr["decimal_digit"] = row["decimal_digit"];
                        dr["is_sum"] = row["is_sum"];

                        // Each key gets its own group number, starting at 2 (i = 0 gives "2"), so
                        // all measures for the same key share one group header.
                        dr["field_group_id"] = Convert.ToString(i + 2);
                        this.GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID, dr["FIELD_GROUP_ID"], this.GARRERIAMain.TableManager.GetRowValue(this.crosstable, this.crosstablename, this.crosstabledata.Rows[i][this.crossidfield].ToString()));
                        // With several measures, the group header shows the dimension value and
                        // each column keeps the base measure's display name.
                        this.GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, dr["field_id"], this.GARRERIAMain.ResourceManager.GetFieldDisplayName(this.Report_ID, row["FIELD_ID"]));
                        dr["field_order"] = ((int)row["field_order"]) + ((i + 1) * 6) + 6;
                    }
                }
            }

            // Saves the changed field settings after each measure, so Prepare saves once for each
            // of the ten measures it finds.
            this.sys_reportfield.UpdateData();
        }
    }
}
