/*
 * Builds a cross-tab report of sale_view totals in which each measure is split into one computed
 * column per value of a configured dimension: a month, or the key of a lookup table.
 * CalculateReport loads grouped sale rows into the Template_Table_Tmp table of the report DataSet.
 * When return operation IDs are configured, it also loads the matching PURCHASE_ALL_VIEW rows with
 * negated sums into that same table. It then adds the per-value columns and fills the
 * crosstabledata and crosstable fields. Prepare later reads those fields through UpdateField to
 * set the visibility, order, grouping and captions of the report field rows, so CalculateReport
 * has to run first.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ReportBase;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Cross-tab report whose column set depends on the data. The fields below carry the dimension
    /// chosen in CalculateReport over to Prepare, so one instance keeps state between the two
    /// calls.
    /// </summary>
    [Serializable]
    public class Rpt_SaleExcludeReturnCrossTab : GARRERIAReport
    {
        /// <summary>
        /// Value of the CROSS_TAB_TABLE_NAME setting. "MONTH", "QUARTER" and "DAY" get special
        /// handling; any other non-empty value is treated as the name of a lookup table.
        /// </summary>
        string crosstablename;
        /// <summary>
        /// Dimension values that actually get columns: the months in the period, or the distinct
        /// key values found in sale_view for the filter and period. Their row order sets the column
        /// group order.
        /// </summary>
        DataTable crosstabledata;
        /// <summary>
        /// Full set of dimension values. UpdateField hides every column built from it and uses it
        /// to look up captions. In the month case it is a copy of crosstabledata; otherwise it is
        /// the whole lookup table definition.
        /// </summary>
        DataTable crosstable;
        /// <summary>
        /// Column that holds the dimension value, both in the cross tables and as the suffix of the
        /// per-value field IDs, for example "AMOUNT_" plus the value.
        /// </summary>
        string crossidfield;

        public Rpt_SaleExcludeReturnCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }
        /// <summary>
        /// Fills Template_Table_Tmp in two stages. First it runs the SQL loads, which depend on
        /// whether months are needed. Then it adds expression columns that copy a measure into the
        /// column for the row's dimension value and put 0 in every other column, so a column sum
        /// gives the total per value.
        /// </summary>
        public override void CalculateReport()
        {
            // Calling ToString on the result means a missing setting throws here, unlike the
            // return-operation setting below.
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            string return_item_ops = string.Empty;
            // The return-operation setting is optional. Any exception while reading it is
            // swallowed, return_item_ops stays empty, and the return rows are simply not loaded.
            try
            {
                return_item_ops = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
            }
            catch { }
            string processstring = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;

            // "QUARTER" also takes the month-grouped query, but no columns are added for it later,
            // so for quarters only the MONTH column is produced.
            if (crosstablename == "QUARTER" || crosstablename == "MONTH")
            {
                // The filter and date bounds are joined into the SQL text. The totals are grouped
                // down to transaction level, and the calendar month is added as a column so the
                // month columns can be derived in memory.
                processstring = "select MONTH(TRAN_DATE) as MONTH,TRAN_ID,ORGANIZATION_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,CURRENCY_ID,UNIT_ID,UNIT_ID_WH,ITEM_COMBO_ID,ITEM_OP_ID,WAREHOUSE_ID,ITEM_SOURCE_ID,MARKET_ID,EMPLOYEE_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID, sum(QUANTITY) as QUANTITY,sum(QUANTITY_WH) as QUANTITY_WH,sum(AMOUNT) as AMOUNT,sum(AMOUNT_ORIG) AMOUNT_ORIG,sum(DISCOUNT_AMOUNT) as DISCOUNT_AMOUNT,sum(DISCOUNT_AMOUNT_ORIG) as DISCOUNT_AMOUNT_ORIG,sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT,sum(VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG,sum(TOTAL_AMOUNT) as TOTAL_AMOUNT,sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG,sum(COG_AMOUNT) as COG_AMOUNT, sum(AMOUNT_EXTRA) as AMOUNT_EXTRA, sum(DISCOUNT_AMOUNT_EXTRA) as DISCOUNT_AMOUNT_EXTRA,sum(VAT_TAX_AMOUNT_EXTRA) as VAT_TAX_AMOUNT_EXTRA, sum(TOTAL_AMOUNT_EXTRA) as TOTAL_AMOUNT_EXTRA " +
                    " from sale_view where " + FilterString + " and tran_date >= " +
                    Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " +
                    Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY MONTH(TRAN_DATE),TRAN_ID,ORGANIZATION_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,CURRENCY_ID,UNIT_ID,UNIT_ID_WH,ITEM_COMBO_ID,ITEM_OP_ID,WAREHOUSE_ID,ITEM_SOURCE_ID,MARKET_ID,EMPLOYEE_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(processstring);
                // The sale rows and any return rows both go into Template_Table_Tmp, so later
                // steps see one combined set of rows.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Return rows are loaded only when the optional setting produced a non-empty list.
                if (return_item_ops != string.Empty)
                {
                    // Return rows come from PURCHASE_ALL_VIEW, limited to the configured
                    // ITEM_OP_ID list, with every sum multiplied by -1. Added to the sale rows, a
                    // return of quantity 2 and amount 100 therefore lowers the totals by 2 and
                    // 100. This query has no COG_AMOUNT column.
                    processstring = "select MONTH(TRAN_DATE) as MONTH,TRAN_ID,ORGANIZATION_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,CURRENCY_ID,UNIT_ID,UNIT_ID_WH,ITEM_COMBO_ID,ITEM_OP_ID,WAREHOUSE_ID,ITEM_SOURCE_ID,MARKET_ID,EMPLOYEE_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID, (-1)*sum(QUANTITY) as QUANTITY,(-1)*sum(QUANTITY_WH) AS QUANTITY_WH,(-1)*sum(AMOUNT) AS AMOUNT,(-1)*sum(AMOUNT_ORIG) AS AMOUNT_ORIG,(-1)*sum(DISCOUNT_AMOUNT) AS DISCOUNT_AMOUNT,(-1)*sum(DISCOUNT_AMOUNT_ORIG) AS DISCOUNT_AMOUNT_ORIG,(-1)*sum(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT,(-1)*sum(VAT_TAX_AMOUNT_ORIG) AS VAT_TAX_AMOUNT_ORIG,(-1)*sum(TOTAL_AMOUNT) AS TOTAL_AMOUNT,(-1)*sum(TOTAL_AMOUNT_ORIG) AS TOTAL_AMOUNT_ORIG,(-1)*sum(AMOUNT_EXTRA) as AMOUNT_EXTRA, (-1)*sum(DISCOUNT_AMOUNT_EXTRA) as DISCOUNT_AMOUNT_EXTRA,(-1)*sum(VAT_TAX_AMOUNT_EXTRA) as VAT_TAX_AMOUNT_EXTRA, (-1)*sum(TOTAL_AMOUNT_EXTRA) as TOTAL_AMOUNT_EXTRA " +
                        " from PURCHASE_ALL_VIEW where " + FilterString + " and tran_date >= " +
                        Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " +
                        Functions.ParseDate(ReportPeriod.DayEnd) + " and ITEM_OP_ID in " + Functions.PopulateString(return_item_ops) + " GROUP BY MONTH(TRAN_DATE),TRAN_ID,ORGANIZATION_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,CURRENCY_ID,UNIT_ID,UNIT_ID_WH,ITEM_COMBO_ID,ITEM_OP_ID,WAREHOUSE_ID,ITEM_SOURCE_ID,MARKET_ID,EMPLOYEE_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(processstring);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
                }
            }
            else
            {
                // Same as the month query without MONTH(TRAN_DATE), for the lookup-table and "DAY"
                // cases.
                processstring = "select ORGANIZATION_ID,TRAN_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,CURRENCY_ID,UNIT_ID,UNIT_ID_WH,ITEM_COMBO_ID,ITEM_OP_ID,WAREHOUSE_ID,ITEM_SOURCE_ID,MARKET_ID,EMPLOYEE_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID, sum(QUANTITY) as QUANTITY,sum(QUANTITY_WH) as QUANTITY_WH,sum(AMOUNT) as AMOUNT,sum(AMOUNT_ORIG) AMOUNT_ORIG,sum(DISCOUNT_AMOUNT) as DISCOUNT_AMOUNT,sum(DISCOUNT_AMOUNT_ORIG) as DISCOUNT_AMOUNT_ORIG,sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT,sum(VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG,sum(TOTAL_AMOUNT) as TOTAL_AMOUNT,sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG,sum(COG_AMOUNT) as COG_AMOUNT, sum(AMOUNT_EXTRA) as AMOUNT_EXTRA, sum(DISCOUNT_AMOUNT_EXTRA) as DISCOUNT_AMOUNT_EXTRA,sum(VAT_TAX_AMOUNT_EXTRA) as VAT_TAX_AMOUNT_EXTRA, sum(TOTAL_AMOUNT_EXTRA) as TOTAL_AMOUNT_EXTRA " +
                    " from sale_view where " + FilterString + " and tran_date >= " +
                    Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " +
                    Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY ORGANIZATION_ID,TRAN_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,CURRENCY_ID,UNIT_ID,UNIT_ID_WH,ITEM_COMBO_ID,ITEM_OP_ID,WAREHOUSE_ID,ITEM_SOURCE_ID,MARKET_ID,EMPLOYEE_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(processstring);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                if (return_item_ops != string.Empty)
                {
                    // Negated return rows for the case without months, mirroring the sale query
                    // above.
                    processstring = "select ORGANIZATION_ID,TRAN_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,CURRENCY_ID,UNIT_ID,UNIT_ID_WH,ITEM_COMBO_ID,ITEM_OP_ID,WAREHOUSE_ID,ITEM_SOURCE_ID,MARKET_ID,EMPLOYEE_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID, (-1)*sum(QUANTITY) as QUANTITY,(-1)*sum(QUANTITY_WH) AS QUANTITY_WH,(-1)*sum(AMOUNT) AS AMOUNT,(-1)*sum(AMOUNT_ORIG) AS AMOUNT_ORIG,(-1)*sum(DISCOUNT_AMOUNT) AS DISCOUNT_AMOUNT,(-1)*sum(DISCOUNT_AMOUNT_ORIG) AS DISCOUNT_AMOUNT_ORIG,(-1)*sum(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT,(-1)*sum(VAT_TAX_AMOUNT_ORIG) AS VAT_TAX_AMOUNT_ORIG,(-1)*sum(TOTAL_AMOUNT) AS TOTAL_AMOUNT,(-1)*sum(TOTAL_AMOUNT_ORIG) AS TOTAL_AMOUNT_ORIG,(-1)*sum(AMOUNT_EXTRA) as AMOUNT_EXTRA, (-1)*sum(DISCOUNT_AMOUNT_EXTRA) as DISCOUNT_AMOUNT_EXTRA,(-1)*sum(VAT_TAX_AMOUNT_EXTRA) as VAT_TAX_AMOUNT_EXTRA, (-1)*sum(TOTAL_AMOUNT_EXTRA) as TOTAL_AMOUNT_EXTRA " +
                        " from PURCHASE_ALL_VIEW where " + FilterString + " and tran_date >= " +
                        Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " +
                        Functions.ParseDate(ReportPeriod.DayEnd) + " and ITEM_OP_ID in " + Functions.PopulateString(return_item_ops) + " GROUP BY ORGANIZATION_ID,TRAN_ID,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,CURRENCY_ID,UNIT_ID,UNIT_ID_WH,ITEM_COMBO_ID,ITEM_OP_ID,WAREHOUSE_ID,ITEM_SOURCE_ID,MARKET_ID,EMPLOYEE_ID,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(processstring);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
                }
            }

            int amount_orig_digit = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // An empty setting or "DAY" leaves the measures unsplit, so crosstable and
            // crosstabledata are not assigned here and UpdateField has nothing to act on.
            if (crosstablename != string.Empty && crosstablename != "DAY")
            {
                if (crosstablename == "MONTH")
                {
                    // For months the dimension table is built in memory. MONTH_ID is its primary
                    // key, so adding the same two-digit month twice would throw.
                    crosstabledata = new DataTable();
                    DataColumn col = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(col);
                    col = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(col);
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };

                    // The loaded rows hold MONTH as a number. A text MONTH_ID column is added so
                    // the expression columns can compare it with the same padded strings used in
                    // crosstabledata.
                    DataColumn column1 = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    column1.DefaultValue = string.Empty;
                    this.DataSet.Tables[Template_Table_Tmp].Columns.Add(column1);

                    foreach (DataRow row1 in this.DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // Pads to two digits, so month 3 becomes "03" and month 11 stays "11".
                        row1["MONTH_ID"] = row1["MONTH"].ToString().PadLeft(2, '0');
                    }
                    // Counts the month boundaries between the start and end of the period.
                    // Starting in month 11 of one year and ending in month 2 of the next gives 2 +
                    // 12(Y+1) - 11 - 12Y = 3, so the loop below runs for j = 0..3 and makes four
                    // months: 11, 12, 01, 02.
                    int month_nums = ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12 - ReportPeriod.DayStart.Month - ReportPeriod.DayStart.Year * 12;
                    // With the cap the loop makes at most 12 consecutive months, which are always
                    // distinct. Without it a longer period would repeat a month ID and break the
                    // primary key. Months beyond the twelfth get no column.
                    month_nums = Math.Min(month_nums, 11);
                    for (int j = 0; j <= month_nums; j++)
                    {
                        DataRow row = crosstabledata.NewRow();
                        // The ID is the bare month number, so the same month in two different
                        // years would share one ID.
                        row["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(j).Month).PadLeft(2, '0');
                        // Each caption is the localized month name from ReportPeriod.GetMonth
                        // joined to the year with " - ".
                        row["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(j).Month) + " - " + ReportPeriod.DayStart.AddMonths(j).Year;
                        crosstabledata.Rows.Add(row);
                        crosstabledata.AcceptChanges();
                    }

                    // The copy gives UpdateField the same values for both hiding and showing
                    // columns, and it is also the table used for captions.
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";
                    foreach (DataRow row1 in crosstabledata.Rows)
                    {
                        // Each month gets eleven decimal columns, one per measure. For example
                        // AMOUNT_03 has the expression iif(MONTH_ID='03',AMOUNT,0), so a row from
                        // month 03 with AMOUNT 50 shows 50 there and 0 in AMOUNT_04. Each name has
                        // to match a field_id row that UpdateField looks up.
                        col = new DataColumn("AMOUNT_" + row1[crossidfield],
                        Type.GetType("System.Decimal"),
                        "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("AMOUNT_EXTRA_" + row1[crossidfield],
                        Type.GetType("System.Decimal"),
                        "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("DISCOUNT_AMOUNT_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        col = new DataColumn("DISCOUNT_AMOUNT_EXTRA_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',DISCOUNT_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("QUANTITY_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',QUANTITY,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        col = new DataColumn("QUANTITY_WH_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',QUANTITY_WH,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        col = new DataColumn("VAT_TAX_AMOUNT_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        col = new DataColumn("VAT_TAX_AMOUNT_EXTRA_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',VAT_TAX_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("COG_AMOUNT_" + row1[crossidfield],
                          Type.GetType("System.Decimal"),
                          "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',COG_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("TOTAL_AMOUNT_" + row1[crossidfield],
                             Type.GetType("System.Decimal"),
                             "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        col = new DataColumn("TOTAL_AMOUNT_EXTRA_" + row1[crossidfield],
                             Type.GetType("System.Decimal"),
                             "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',TOTAL_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                    }

                }
                else if (crosstablename != "QUARTER")
                {
                    // Any other setting is taken as a lookup table name, and its key column
                    // becomes the dimension. "QUARTER" gets no columns at all.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    // Only key values that occur in sale_view for this filter and period become
                    // columns. Values that occur only in the return rows get none. The ORDER BY
                    // fixes the order of the column groups.
                    processstring = "select distinct " + crossidfield + " from sale_view  where " + FilterString + " and tran_date >= " +
                    Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " +
                    Functions.ParseDate(ReportPeriod.DayEnd) + " order by " + crossidfield;
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(processstring);

                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);
                    foreach (DataRow row1 in crosstabledata.Rows)
                    {
                        // These are the same eleven per-measure expression columns as in the month
                        // case. The key value goes into the expression as a quoted string, so it
                        // is compared as text.
                        DataColumn col = new DataColumn("AMOUNT_" + row1[crossidfield],
                        Type.GetType("System.Decimal"),
                        "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("AMOUNT_EXTRA_" + row1[crossidfield],
                        Type.GetType("System.Decimal"),
                        "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("DISCOUNT_AMOUNT_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        col = new DataColumn("DISCOUNT_AMOUNT_EXTRA_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',DISCOUNT_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("QUANTITY_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',QUANTITY,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        col = new DataColumn("QUANTITY_WH_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',QUANTITY_WH,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        col = new DataColumn("VAT_TAX_AMOUNT_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        col = new DataColumn("VAT_TAX_AMOUNT_EXTRA_" + row1[crossidfield],
                           Type.GetType("System.Decimal"),
                           "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',VAT_TAX_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("COG_AMOUNT_" + row1[crossidfield],
                          Type.GetType("System.Decimal"),
                          "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',COG_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                        col = new DataColumn("TOTAL_AMOUNT_" + row1[crossidfield],
                             Type.GetType("System.Decimal"),
                             "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        col = new DataColumn("TOTAL_AMOUNT_EXTRA_" + row1[crossidfield],
                             Type.GetType("System.Decimal"),
                             "iif(" + crossidfield + "='" + row1[crossidfield].ToString() + "',TOTAL_AMOUNT_EXTRA,0)");
                        this.DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                    }
                    // Loads the whole lookup table, so UpdateField can hide columns for values
                    // that are absent from this period and can look up each value's display text.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }
        }
        /// <summary>
        /// Reorders and configures the report field rows. Measures that are visible get consecutive
        /// field_order values, counting from the first one found. Then UpdateField copies each
        /// measure's settings to its per-value fields.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Rows.Find needs a primary key. field_id is made the key only for the length of this
            // method, and UpdateField depends on it too.
            this.sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { this.sys_reportfield.DataTable.Columns["field_id"] };
            int field_nums = 0;
            int default_order = 0;
            DataRow row;
            // The cast to short expects the visible column to hold Int16 values, and field_order
            // to hold Int32. The first visible measure sets the starting order that later measures
            // count on from.
            row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null && (short)row["visible"] == 1)
            {
                default_order = (int)row["field_order"];
                field_nums++;
            }
            // After the first visible measure, each later visible one takes the next number. If
            // QUANTITY has order 5 and QUANTITY_WH and AMOUNT are visible, they get 6 and 7. If
            // QUANTITY is hidden, QUANTITY_WH's own order becomes the start instead.
            row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (row != null && (short)row["visible"] == 1)
            {
                field_nums++;
                if (default_order > 0)
                {
                    default_order++;
                    row["field_order"] = default_order;
                }
                else
                {
                    default_order = (int)row["field_order"];
                }
            }
            row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null && (short)row["visible"] == 1)
            {
                field_nums++;
                if (default_order > 0)
                {
                    default_order++;
                    row["field_order"] = default_order;
                }
                else
                {
                    default_order = (int)row["field_order"];
                }
            }
            // The _EXTRA measures have no else branch. When none of the measures before them is
            // visible, they keep their own order and do not become the starting point.
            row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null && (short)row["visible"] == 1)
            {
                field_nums++;
                if (default_order > 0)
                {
                    default_order++;
                    row["field_order"] = default_order;
                }
            }
            row = this.sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
            if (row != null && (short)row["visible"] == 1)
            {
                field_nums++;
                if (default_order > 0)
                {
                    default_order++;
                    row["field_order"] = default_order;
                }
                else
                {
                    default_order = (int)row["field_order"];
                }
            }
            row = this.sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT_EXTRA");
            if (row != null && (short)row["visible"] == 1)
            {
                field_nums++;
                if (default_order > 0)
                {
                    default_order++;
                    row["field_order"] = default_order;
                }
            }
            row = this.sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
            if (row != null && (short)row["visible"] == 1)
            {
                field_nums++;
                if (default_order > 0)
                {
                    default_order++;
                    row["field_order"] = default_order;
                }
                else
                {
                    default_order = (int)row["field_order"];
                }
            }
            row = this.sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT_EXTRA");
            if (row != null && (short)row["visible"] == 1)
            {
                field_nums++;
                if (default_order > 0)
                {
                    default_order++;
                    row["field_order"] = default_order;
                }
            }
            row = this.sys_reportfield.DataTable.Rows.Find("COG_AMOUNT");
            if (row != null && (short)row["visible"] == 1)
            {
                field_nums++;
                if (default_order > 0)
                {
                    default_order++;
                    row["field_order"] = default_order;
                }
                else
                {
                    default_order = (int)row["field_order"];
                }
            }
            row = this.sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
            if (row != null && (short)row["visible"] == 1)
            {
                field_nums++;
                if (default_order > 0)
                {
                    default_order++;
                    row["field_order"] = default_order;
                }
                else
                {
                    default_order = (int)row["field_order"];
                }
            }
            row = this.sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT_EXTRA");
            if (row != null && (short)row["visible"] == 1)
            {
                field_nums++;
                if (default_order > 0)
                {
                    default_order++;
                    row["field_order"] = default_order;
                }
            }
            // With exactly one visible measure, the per-value columns are not grouped under
            // headers. Each column is instead captioned with its dimension value.
            bool onlyone = false;
            if (field_nums == 1)
                onlyone = true;

            // Runs for each measure that has a report field row, whether visible or not. A hidden
            // measure passes its hidden state on to its per-value columns.
            row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null)
                UpdateField("QUANTITY", row, onlyone);
            row = this.sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (row != null)
                UpdateField("QUANTITY_WH", row, onlyone);
            row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null)
                UpdateField("AMOUNT", row, onlyone);
            row = this.sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null)
                UpdateField("AMOUNT_EXTRA", row, onlyone);
            row = this.sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
            if (row != null)
                UpdateField("DISCOUNT_AMOUNT", row, onlyone);
            row = this.sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT_EXTRA");
            if (row != null)
                UpdateField("DISCOUNT_AMOUNT_EXTRA", row, onlyone);
            row = this.sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
            if (row != null)
                UpdateField("VAT_TAX_AMOUNT", row, onlyone);
            row = this.sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT_EXTRA");
            if (row != null)
                UpdateField("VAT_TAX_AMOUNT_EXTRA", row, onlyone);
            row = this.sys_reportfield.DataTable.Rows.Find("COG_AMOUNT");
            if (row != null)
                UpdateField("COG_AMOUNT", row, onlyone);
            row = this.sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
            if (row != null)
                UpdateField("TOTAL_AMOUNT", row, onlyone);
            row = this.sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT_EXTRA");
            if (row != null)
                UpdateField("TOTAL_AMOUNT_EXTRA", row, onlyone);
            // Clears the temporary key so the field table is left as Prepare found it.
            this.sys_reportfield.DataTable.PrimaryKey = null;
        }
        /// <summary>
        /// Sets up the per-value report fields of one measure. It relies on the field_id primary
        /// key set by Prepare and on the cross tables filled by CalculateReport.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // When no cross tables were built (an empty setting, "DAY" or "QUARTER" on a first
            // run), there are no per-value fields to set up.
            if (crosstable == null || crosstabledata == null)
                return;
            // First hides the column for every possible value. Fields for values that do not occur
            // in this period stay hidden.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow newrow = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (newrow != null)
                {
                    newrow["visible"] = 0;
                }
            }
            // Then shows only the values present in the data, copying width, decimals, sum flag
            // and visibility from the measure's own field row. Values with no matching field_id
            // row are skipped.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow newrow = this.sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (newrow != null)
                {
                    // With a single measure there is no group: the caption of the column itself
                    // becomes the dimension value's display text.
                    if (onlyone)
                    {
                        newrow["visible"] = row["visible"];
                        newrow["field_width"] = row["field_width"];
                        newrow["decimal_digit"] = row["decimal_digit"];
                        newrow["is_sum"] = row["is_sum"];
                        newrow["field_group_id"] = "";
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, newrow["field_id"],
                            GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // The order counts from the measure's order in steps of 6. A measure with
                        // order 10 puts its first value at 22 and its second at 28. Up to six
                        // measures with consecutive orders fill distinct slots inside each step.
                        newrow["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                    else
                    {
                        newrow["visible"] = row["visible"];
                        newrow["field_width"] = row["field_width"];
                        newrow["decimal_digit"] = row["decimal_digit"];
                        newrow["is_sum"] = row["is_sum"];
                        // Group IDs start at "2" for the first value and follow the order of the
                        // crosstabledata rows. Every measure for the same value shares one group.
                        newrow["field_group_id"] = Convert.ToString(i + 2);
                        // The group header shows the value's display text, looked up in crosstable
                        // by its ID.
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, newrow["FIELD_GROUP_ID"],
                            GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // With several measures, each column inside a value's group keeps the
                        // caption of its own measure.
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, newrow["field_id"],
                            GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        newrow["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }
            // Saves the changed field rows. This runs once for each measure that UpdateField
            // handles.
            this.sys_reportfield.UpdateData();
        }
    }
}
