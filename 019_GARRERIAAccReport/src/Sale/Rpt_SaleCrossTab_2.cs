/*
 * Builds a sales cross-tab report by reading sale_view lines for the report period, and for the
 * same period one year earlier, into one working table. It then widens that table with one column
 * per measure and per cross-tab key, where the kind of key comes from the CROSS_TAB_TABLE_NAME
 * config value. For MONTH the keys are every month of both periods plus a TOTAL_<year> entry per
 * year, and each row also gets per-year sums. For any other table name except DAY and QUARTER, the
 * keys are the distinct values of that table's key column in the current period. CalculateReport
 * leaves the key list and a lookup table in instance fields, and Prepare reads them through
 * UpdateField to show, order, group and caption the matching per-key fields in sys_reportfield.
 * Until CalculateReport has set crosstable, UpdateField changes nothing.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// The four instance fields carry the cross-tab layout from CalculateReport to Prepare and
    /// UpdateField, and they keep whatever the last CalculateReport call left in them.
    /// </summary>
    public class Rpt_SaleCrossTab_2 : GARRERIAReport
    {
        #region Constructors

        /// <summary>
        /// Passes the report code and main application object straight to the base report; the
        /// cross-tab fields stay unset until CalculateReport runs.
        /// </summary>
        public Rpt_SaleCrossTab_2(String ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        #endregion

        /// <summary>
        /// Config value CROSS_TAB_TABLE_NAME. It selects the layout: MONTH, a table name, or DAY,
        /// QUARTER or empty for no cross-tab. It is also passed to GetRowValue when captions are
        /// set.
        /// </summary>
        string crosstablename;
        /// <summary>
        /// The cross-tab keys, one row per generated column set: month rows plus TOTAL rows for
        /// MONTH, or the distinct key values found in sale_view for a table name. UpdateField walks
        /// it in this row order to number and caption fields.
        /// </summary>
        DataTable crosstabledata;
        /// <summary>
        /// Lookup table used for hiding and captions: a copy of crosstabledata for MONTH, or the
        /// table definition from TableManager otherwise. Null means no cross-tab was built, and
        /// UpdateField then returns at once.
        /// </summary>
        DataTable crosstable;
        /// <summary>
        /// Name of the key column in crosstabledata and crosstable: MONTH_ID for MONTH, otherwise
        /// the key column that TableManager reports for the table.
        /// </summary>
        string crossidfield;

        #region Override Function

        /// <summary>
        /// Fills the working table and appends the cross-tab columns. Prepare only rearranges
        /// per-key report fields after this has run, because UpdateField depends on crosstable and
        /// crosstabledata set here.
        /// </summary>
        public override void CalculateReport()
        {
            /*------------------------------------------------------
            *LOAD PARTICULAR SALE INVOICE                       
            *------------------------------------------------------*/
            string sqlstring = "select PR_KEY_CTU, TRAN_ID, TRAN_NO, TRAN_DATE, VAT_TRAN_DATE, \r\n                      VAT_TRAN_SERIE, MARKET_ID, EXCHANGE_RATE, CURRENCY_ID, PR_DETAIL_ID, PR_DETAIL_NAME, \r\n                      PAYMENT_METHOD_ID,\r\n                      PAYMENT_TERM_ID, PAYMENT_DATE, WAREHOUSE_ID_RECEIVE, ITEM_CLASS_ID, ORGANIZATION_ID, \r\n                      PR_DETAIL_CLASS_ID, \r\n                      VAT_TRAN_NO, VAT_PURCHASE_ID, REC_PR_DETAIL_ID, \r\n                      ITEM_SOURCE_ID, SHIPPING_METHOD_ID, VEHICLE_ID, TAX_OFFICE_ID, PR_KEY, \r\n                      LOT_NO, MANU_DATE, RECEIVE_DATE, \r\n                      EXPIRED_TERM, EXPIRED_DATE, ITEM_ID, DESCRIPTION, UNIT_ID, \r\n                      QUANTITY, QUANTITY_EXTRA, QUANTITY_WH, UNIT_PRICE_ORIG, \r\n                      UNIT_PRICE, UNIT_PRICE_WH, AMOUNT_ORIG, AMOUNT, VAT_TAX_ID, \r\n                      VAT_TAX_RATE, VAT_TAX_AMOUNT, VAT_TAX_AMOUNT_ORIG, EXPORT_TAX_RATE, \r\n                      EXPORT_TAX_AMOUNT, EXPORT_TAX_AMOUNT_ORIG, SALE_COST, SALE_COST_ORIG, \r\n                      DISCOUNT_RATE, DISCOUNT_AMOUNT, DISCOUNT_AMOUNT_ORIG, COG_UNIT_PRICE, \r\n                      COG_UNIT_PRICE_ORIG, COG_AMOUNT, COG_AMOUNT_ORIG, TOTAL_AMOUNT, \r\n                      TOTAL_AMOUNT_ORIG, LUX_TAX_RATE, LUX_TAX_AMOUNT, LUX_TAX_AMOUNT_ORIG, \r\n                      QUANTITY_EXPECTED, ITEM_OP_ID, WAREHOUSE_ID, PRICE_LEVEL_ID, \r\n                      FIXED_UNIT_PRICE, FIXED_AMOUNT, PROVINCE_ID, UNIT_ID_WH, \r\n                      DRIVER_NAME, EMPLOYEE_ID,\r\n\t\t              ITEM_COMBO_ID, ROOM_ID,ITEM_NAME  from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            // The query above takes the listed sale_view columns for rows that pass FilterString
            // and whose tran_date lies in the report period, with both bounds included.
            // FilterString is joined in as the first condition of the where clause.
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // Rows go into the DataSet table named by Template_Table_Tmp, which every later step
            // reads and extends.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.Template_Table_Tmp);


            // Same query for the period shifted back one year, e.g. 01/03/2024–31/03/2024 also
            // loads 01/03/2023–31/03/2023; AddYears(-1) turns 29 February into 28 February. This
            // query also selects EXCHANGE_RATE_EXTRA, the divisor of every *_EXTRA expression
            // column added below.
            sqlstring = "select PR_KEY_CTU, TRAN_ID, TRAN_NO, TRAN_DATE, VAT_TRAN_DATE, \r\n                      VAT_TRAN_SERIE, MARKET_ID, EXCHANGE_RATE, CURRENCY_ID, PR_DETAIL_ID, PR_DETAIL_NAME, \r\n                      PAYMENT_METHOD_ID,\r\n                      PAYMENT_TERM_ID, PAYMENT_DATE, WAREHOUSE_ID_RECEIVE, ITEM_CLASS_ID, ORGANIZATION_ID, \r\n                      PR_DETAIL_CLASS_ID, EXCHANGE_RATE_EXTRA,\r\n                      VAT_TRAN_NO, VAT_PURCHASE_ID, REC_PR_DETAIL_ID, \r\n                      ITEM_SOURCE_ID, SHIPPING_METHOD_ID, VEHICLE_ID, TAX_OFFICE_ID, PR_KEY, \r\n                      LOT_NO, MANU_DATE, RECEIVE_DATE, \r\n                      EXPIRED_TERM, EXPIRED_DATE, ITEM_ID, DESCRIPTION, UNIT_ID, \r\n                      QUANTITY, QUANTITY_EXTRA, QUANTITY_WH, UNIT_PRICE_ORIG, \r\n                      UNIT_PRICE, UNIT_PRICE_WH, AMOUNT_ORIG, AMOUNT, VAT_TAX_ID, \r\n                      VAT_TAX_RATE, VAT_TAX_AMOUNT, VAT_TAX_AMOUNT_ORIG, EXPORT_TAX_RATE, \r\n                      EXPORT_TAX_AMOUNT, EXPORT_TAX_AMOUNT_ORIG, SALE_COST, SALE_COST_ORIG, \r\n                      DISCOUNT_RATE, DISCOUNT_AMOUNT, DISCOUNT_AMOUNT_ORIG, COG_UNIT_PRICE, \r\n                      COG_UNIT_PRICE_ORIG, COG_AMOUNT, COG_AMOUNT_ORIG, TOTAL_AMOUNT, \r\n                      TOTAL_AMOUNT_ORIG, LUX_TAX_RATE, LUX_TAX_AMOUNT, LUX_TAX_AMOUNT_ORIG, \r\n                      QUANTITY_EXPECTED, ITEM_OP_ID, WAREHOUSE_ID, PRICE_LEVEL_ID, \r\n                      FIXED_UNIT_PRICE, FIXED_AMOUNT, PROVINCE_ID, UNIT_ID_WH, \r\n                      DRIVER_NAME, EMPLOYEE_ID,\r\n\t\t              ITEM_COMBO_ID, ROOM_ID,ITEM_NAME  from sale_view  where " 
                + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1));
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // Filling the same table name puts prior-year rows beside current-year rows, so later
            // steps treat both periods together and tell them apart only through TRAN_DATE, via
            // MONTH_ID.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.Template_Table_Tmp);


            // thêm cột tháng
            DataColumn data_column = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
            // The empty default stands in MONTH_ID until the loop below sets it, and on any row
            // added to the table later.
            data_column.DefaultValue = string.Empty;
            DataSet.Tables[this.Template_Table_Tmp].Columns.Add(data_column);

            foreach (DataRow data_row in DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                // Builds a six-character key MMYYYY from TRAN_DATE, e.g. 5 March 2024 gives "03" +
                // "2024" = "032024". The cast needs a date in TRAN_DATE on every row. This format
                // must match the MONTH_ID keys generated below, since the expression columns
                // compare them as strings.
                data_row["MONTH_ID"] = ((DateTime)data_row["TRAN_DATE"]).Month.ToString().PadLeft(2, '0') + ((DateTime)data_row["TRAN_DATE"]).Year.ToString();
            }

            // Number of decimals kept by the *_EXTRA columns. The unboxing cast needs the system
            // variable to be stored as an int.
            int decimalDigitOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // Lay du lieu bang crosstable.
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // DAY or an empty name builds no cross-tab and leaves crosstable null. QUARTER is
            // excluded by the else-if below with the same result.
            if (crosstablename != string.Empty && crosstablename != "DAY")
            {
                // MONTH lays out the prior year's months against the current period's months, with
                // a total column set after each year.
                if (crosstablename == "MONTH")
                {
                    // Keys come from the report period, not from the data, so months without sales
                    // still get columns, and their expressions yield 0 for every row.
                    crosstabledata = new DataTable();
                    data_column = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(data_column);

                    data_column = new DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(data_column);
                    // MONTH_ID is the primary key, so adding a month already present throws. That
                    // happens once range reaches 12, when the prior-year list runs into the first
                    // current-year month: with DayStart in January 2024, prior-year step 12 is
                    // 012024, the same key as current-year step 0.
                    crosstabledata.PrimaryKey = new DataColumn[1] { crosstabledata.Columns["MONTH_ID"] };

                    // Count of month steps between the two dates, ignoring days. DayStart
                    // 15/01/2024 and DayEnd 10/03/2024 give (3 + 2024*12) − (1 + 2024*12) = 2, so
                    // each loop below runs for i = 0, 1, 2 and covers three months.
                    int range = (ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) -
                                    (ReportPeriod.DayStart.Month + ReportPeriod.DayStart.Year * 12);

                    // Prior-year months come first. For that example the loop adds 012023, 022023
                    // and 032023, and AcceptChanges commits each row as it is added.
                    for (int i = 0; i <= range; i++)
                    {
                        DataRow row = crosstabledata.NewRow();
                        row["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddYears(-1).AddMonths(i).Month).PadLeft(2, '0')
                                               + Convert.ToString(ReportPeriod.DayStart.AddYears(-1).AddMonths(i).Year);
                        // The caption is the month name from GetMonth, a dash and the year, e.g.
                        // the name of March followed by " - 2023".
                        row["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddYears(-1).AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddYears(-1).AddMonths(i).Year;

                        crosstabledata.Rows.Add(row);
                        crosstabledata.AcceptChanges();
                    }

                    // A TOTAL_<year> key follows each year's months, e.g. TOTAL_2023. It gets
                    // plain storage columns rather than expressions, which the per-row loop
                    // further down fills.
                    DataRow toldata = crosstabledata.NewRow();
                    toldata["MONTH_ID"] = "TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year;
                    // Both TOTAL rows share the localized MSG_SUM_TEXT caption; the year in the
                    // key tells them apart.
                    toldata["MONTH_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SUM_TEXT");
                    crosstabledata.Rows.Add(toldata);

                    // Then the current period's months, e.g. 012024, 022024, 032024, followed by
                    // TOTAL_2024. This row order fixes the field order UpdateField assigns later.
                    for (int i = 0; i <= range; i++)
                    {
                        DataRow row = crosstabledata.NewRow();
                        row["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0') + Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Year);
                        row["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;

                        crosstabledata.Rows.Add(row);
                        crosstabledata.AcceptChanges();
                    }

                    toldata = crosstabledata.NewRow();
                    toldata["MONTH_ID"] = "TOTAL_" + ReportPeriod.DayStart.Year;
                    toldata["MONTH_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SUM_TEXT");
                    crosstabledata.Rows.Add(toldata);


                    // crosstable is a separate copy holding the same keys and captions, used by
                    // UpdateField to hide fields and look up captions.
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";

                    // Every key adds 12 columns named <measure>_<key>, e.g. AMOUNT_032024 or
                    // AMOUNT_TOTAL_2024. The measures are the six base ones, namely amount,
                    // discount, quantity, warehouse quantity, VAT, COG and total amount, plus
                    // EXTRA forms of the five amounts.
                    foreach (DataRow data_row in crosstabledata.Rows)
                    {
                        // Each key is either six digits or TOTAL_ plus a year. Both kinds are at
                        // least five characters long, so this Substring never runs past the end.
                        if (data_row[crossidfield].ToString().Substring(0, 5) != "TOTAL")
                        {
                            // Them cac truong phu tro uoc so
                            data_column = new DataColumn("AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',AMOUNT,0)");
                            // The expression column above is evaluated per row. A row whose
                            // MONTH_ID equals this key shows its AMOUNT and any other row shows 0,
                            // so summing AMOUNT_032024 over the table gives the March 2024 amount.
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            // The EXTRA form divides by EXCHANGE_RATE_EXTRA and keeps
                            // decimalDigitOrig decimals by scaling up, converting to Int64 and
                            // scaling back. With 2 decimals, AMOUNT 1000 and rate 3 give
                            // 1000/3*100 = 33333.33, then 33333, then 333.33.
                            data_column = new DataColumn("AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"),
                                          "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',CONVERT(AMOUNT/EXCHANGE_RATE_EXTRA * " + Math.Pow(10, decimalDigitOrig) + ",'System.Int64')/" + Math.Pow(10, decimalDigitOrig) + ",0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("DISCOUNT_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("DISCOUNT_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"),
                                          "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',CONVERT(DISCOUNT_AMOUNT/EXCHANGE_RATE_EXTRA * " + Math.Pow(10, decimalDigitOrig) + ",'System.Int64')/" + Math.Pow(10, decimalDigitOrig) + ",0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("QUANTITY_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',QUANTITY,0)");
                            // Quantities get no EXTRA form; only the five amount measures are
                            // divided by EXCHANGE_RATE_EXTRA.
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("QUANTITY_WH_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',QUANTITY_WH,0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("VAT_TAX_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("VAT_TAX_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"),
                                          "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',CONVERT(VAT_TAX_AMOUNT/EXCHANGE_RATE_EXTRA * " + Math.Pow(10, decimalDigitOrig) + ",'System.Int64')/" + Math.Pow(10, decimalDigitOrig) + ",0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("COG_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',COG_AMOUNT,0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("COG_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"),
                                          "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',CONVERT(COG_AMOUNT/EXCHANGE_RATE_EXTRA * " + Math.Pow(10, decimalDigitOrig) + ",'System.Int64')/" + Math.Pow(10, decimalDigitOrig) + ",0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("TOTAL_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("TOTAL_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"),
                                          "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',CONVERT(TOTAL_AMOUNT/EXCHANGE_RATE_EXTRA * " + Math.Pow(10, decimalDigitOrig) + ",'System.Int64')/" + Math.Pow(10, decimalDigitOrig) + ",0)");
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);
                        }
                        else
                        {
                            // TOTAL keys get plain decimal columns with no expression, so they can
                            // be written. The loop below stores each row's yearly sums in them.
                            data_column = new DataColumn("AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            // Them cac truong phu tro uoc so
                            data_column = new DataColumn("AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("DISCOUNT_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("DISCOUNT_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("QUANTITY_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("QUANTITY_WH_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("VAT_TAX_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("VAT_TAX_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("COG_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("COG_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("TOTAL_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                            data_column = new DataColumn("TOTAL_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);
                        }
                    }

                    // Fills the TOTAL columns row by row by summing that row's month columns for
                    // each measure and year. Each row has one MONTH_ID, so at most one month
                    // column per measure is non-zero. A year total therefore equals the row's own
                    // value when its month falls in that year, and 0 otherwise.
                    foreach (DataRow data_row in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // Accumulators ending in _14 collect columns whose name ends with the year
                        // before DayEnd's year; those ending in _15 collect columns ending with
                        // DayEnd's year itself.
                        decimal quantitytotal_14 = 0;
                        decimal quantitytotal_15 = 0;
                        decimal amounttotal_14 = 0;
                        decimal amounttotal_15 = 0;
                        decimal amountextratotal_15 = 0;
                        decimal amountextratotal_14 = 0;
                        decimal discounttotal_14 = 0;
                        decimal discounttotal_15 = 0;
                        decimal discountextratotal_15 = 0;
                        decimal discountextratotal_14 = 0;
                        decimal quantitywhtotal_14 = 0;
                        decimal quantitywhtotal_15 = 0;
                        decimal vattotal_14 = 0;
                        decimal vattotal_15 = 0;
                        decimal vatextratotal_15 = 0;
                        decimal vatextratotal_14 = 0;
                        decimal cogtotal_14 = 0;
                        decimal cogtotal_15 = 0;
                        decimal cogextratotal_15 = 0;
                        decimal cogextratotal_14 = 0;
                        decimal totaltotal_14 = 0;
                        decimal totaltotal_15 = 0;
                        decimal totalextratotal_15 = 0;
                        decimal totalextratotal_14 = 0;
                        // Columns are told apart by name alone: exact length, last four characters
                        // compared to a year, and a leading prefix. The length test runs first, so
                        // the Substring calls only see names long enough for them. None of the
                        // TOTAL_<year> storage columns passes any test, because each differs in
                        // prefix from the month columns of equal length.
                        foreach (DataColumn data_column2 in DataSet.Tables[Template_Table_Tmp].Columns)
                        {
                            // A month key adds six characters, so QUANTITY_032024 has 15. The
                            // length test keeps QUANTITY_WH_032024 (18) and QUANTITY_TOTAL_2024
                            // (19) out of this sum even though they share the QUANTITY prefix.
                            if (data_column2.ColumnName.Length == 15 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 8) == "QUANTITY")
                            {
                                // A DBNull appears when the source measure is null on this row;
                                // such values are skipped rather than converted.
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    quantitytotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 15 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 8) == "QUANTITY")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    quantitytotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }
                            // AMOUNT_032024 has 13 characters. AMOUNT_EXTRA_ and AMOUNT_TOTAL_
                            // columns are longer, so only plain month amounts are counted here.
                            if (data_column2.ColumnName.Length == 13 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 6) == "AMOUNT")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    amounttotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 13 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 6) == "AMOUNT")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    amounttotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }
                            // Length 19 is shared by AMOUNT_EXTRA_<month> and
                            // TOTAL_AMOUNT_<month>, and the 12-character prefix is what separates
                            // them. QUANTITY_TOTAL_<year> is also 19 characters but matches
                            // neither prefix.
                            if (data_column2.ColumnName.Length == 19 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 12) == "AMOUNT_EXTRA")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    amountextratotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 19 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 12) == "AMOUNT_EXTRA")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    amountextratotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            // DISCOUNT_AMOUNT_<month> has 22 characters. Its EXTRA form has 28 and
                            // is summed separately below.
                            if (data_column2.ColumnName.Length == 22 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 15) == "DISCOUNT_AMOUNT")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    discounttotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 22 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 15) == "DISCOUNT_AMOUNT")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    discounttotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }
                            if (data_column2.ColumnName.Length == 28 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 21) == "DISCOUNT_AMOUNT_EXTRA")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    discountextratotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 28 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 21) == "DISCOUNT_AMOUNT_EXTRA")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    discountextratotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            // QUANTITY_WH_<month> has 18 characters, which the 15-character
                            // QUANTITY test above never accepts.
                            if (data_column2.ColumnName.Length == 18 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 11) == "QUANTITY_WH")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    quantitywhtotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 18 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 11) == "QUANTITY_WH")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    quantitywhtotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }
                            // VAT_TAX_AMOUNT_<month> has 21 characters and its EXTRA form 27, so
                            // the two never meet in one sum.
                            if (data_column2.ColumnName.Length == 21 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 14) == "VAT_TAX_AMOUNT")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    vattotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 21 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 14) == "VAT_TAX_AMOUNT")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    vattotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }
                            if (data_column2.ColumnName.Length == 27 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 20) == "VAT_TAX_AMOUNT_EXTRA")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    vatextratotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 27 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 20) == "VAT_TAX_AMOUNT_EXTRA")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    vatextratotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            // COG_AMOUNT_<month> has 17 characters, the same length as
                            // AMOUNT_TOTAL_<year>. The COG_AMOUNT prefix keeps that storage column
                            // out.
                            if (data_column2.ColumnName.Length == 17 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 10) == "COG_AMOUNT")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    cogtotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 17 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 10) == "COG_AMOUNT")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    cogtotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }
                            if (data_column2.ColumnName.Length == 23 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 16) == "COG_AMOUNT_EXTRA")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    cogextratotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 23 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 16) == "COG_AMOUNT_EXTRA")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    cogextratotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            // TOTAL_AMOUNT_<month> has 19 characters. TOTAL_AMOUNT_TOTAL_<year>
                            // has 23, so it is never added back into itself.
                            if (data_column2.ColumnName.Length == 19 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 12) == "TOTAL_AMOUNT")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    totaltotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 19 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 12) == "TOTAL_AMOUNT")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    totaltotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }
                            if (data_column2.ColumnName.Length == 25 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.AddYears(-1).Year.ToString() && data_column2.ColumnName.Substring(0, 18) == "TOTAL_AMOUNT_EXTRA")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    totalextratotal_14 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }

                            if (data_column2.ColumnName.Length == 25 && data_column2.ColumnName.Substring(data_column2.ColumnName.Length - 4, 4) == ReportPeriod.DayEnd.Year.ToString() && data_column2.ColumnName.Substring(0, 18) == "TOTAL_AMOUNT_EXTRA")
                            {
                                if (data_row[data_column2.ColumnName] != null && data_row[data_column2.ColumnName] != DBNull.Value)
                                {
                                    totalextratotal_15 += Convert.ToDecimal(data_row[data_column2.ColumnName]);
                                }
                            }
                        }

                        // Names take their year from DayStart, e.g. QUANTITY_TOTAL_2023 and
                        // QUANTITY_TOTAL_2024 for a 2024 period. These are the storage columns
                        // created for the TOTAL keys above.
                        data_row["QUANTITY_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = quantitytotal_14;
                        data_row["QUANTITY_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = quantitytotal_15;
                        data_row["QUANTITY_WH_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = quantitywhtotal_14;
                        data_row["QUANTITY_WH_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = quantitywhtotal_15;
                        data_row["AMOUNT_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = amounttotal_14;
                        data_row["AMOUNT_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = amounttotal_15;
                        data_row["AMOUNT_EXTRA_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = amountextratotal_14;
                        data_row["AMOUNT_EXTRA_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = amountextratotal_15;
                        data_row["DISCOUNT_AMOUNT_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = discounttotal_14;
                        data_row["DISCOUNT_AMOUNT_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = discounttotal_15;
                        data_row["DISCOUNT_AMOUNT_EXTRA_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = discountextratotal_14;
                        data_row["DISCOUNT_AMOUNT_EXTRA_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = discountextratotal_15;
                        data_row["VAT_TAX_AMOUNT_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = vattotal_14;
                        data_row["VAT_TAX_AMOUNT_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = vattotal_15;
                        data_row["VAT_TAX_AMOUNT_EXTRA_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = vatextratotal_14;
                        data_row["VAT_TAX_AMOUNT_EXTRA_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = vatextratotal_15;
                        data_row["COG_AMOUNT_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = cogtotal_14;
                        data_row["COG_AMOUNT_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = cogtotal_15;
                        data_row["COG_AMOUNT_EXTRA_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = cogextratotal_14;
                        data_row["COG_AMOUNT_EXTRA_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = cogextratotal_15;
                        data_row["TOTAL_AMOUNT_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = totaltotal_14;
                        data_row["TOTAL_AMOUNT_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = totaltotal_15;
                        data_row["TOTAL_AMOUNT_EXTRA_TOTAL_" + ReportPeriod.DayStart.AddYears(-1).Year.ToString()] = totalextratotal_14;
                        data_row["TOTAL_AMOUNT_EXTRA_TOTAL_" + ReportPeriod.DayStart.Year.ToString()] = totalextratotal_15;
                    }

                }
                else if (crosstablename != "QUARTER")
                {
                    // Any other table name: the cross-tab keys become values of that table's key
                    // column. That column must also be one of the sale_view columns loaded above,
                    // or the expressions below cannot be built.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);

                    // Only distinct key values used by current-period rows are fetched, sorted.
                    // Prior-year rows with a listed value still land in that value's columns,
                    // because the expressions test only the key; prior-year values not in the list
                    // get no column.
                    sqlstring = "select distinct " + crossidfield + " from sale_view " + " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " order by " + crossidfield;
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                    // An empty result adds no columns. crosstable is still set below, so
                    // UpdateField hides every per-key field and shows none.
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);

                    // Adds the same 12 expression columns per key as the MONTH branch, named
                    // <measure>_<key value>. No TOTAL columns or per-row sums are made here.
                    foreach (DataRow data_row in crosstabledata.Rows)
                    {
                        // Them cac truong phu tro uoc so
                        data_column = new DataColumn("AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',AMOUNT,0)");
                        // Each key value is written into the expression as a quoted literal, e.g.
                        // for value X the column AMOUNT_X is iif(<key column>='X',AMOUNT,0).
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        // Them cac truong phu tro uoc so
                        data_column = new DataColumn("AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"),
                                      "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',CONVERT(AMOUNT/EXCHANGE_RATE_EXTRA * " + Math.Pow(10, decimalDigitOrig) + ",'System.Int64')/" + Math.Pow(10, decimalDigitOrig) + ",0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        data_column = new DataColumn("DISCOUNT_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        data_column = new DataColumn("DISCOUNT_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"),
                                      "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',CONVERT(DISCOUNT_AMOUNT/EXCHANGE_RATE_EXTRA * " + Math.Pow(10, decimalDigitOrig) + ",'System.Int64')/" + Math.Pow(10, decimalDigitOrig) + ",0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        data_column = new DataColumn("QUANTITY_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',QUANTITY,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        data_column = new DataColumn("QUANTITY_WH_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',QUANTITY_WH,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        data_column = new DataColumn("VAT_TAX_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        data_column = new DataColumn("VAT_TAX_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"),
                                      "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',CONVERT(VAT_TAX_AMOUNT/EXCHANGE_RATE_EXTRA * " + Math.Pow(10, decimalDigitOrig) + ",'System.Int64')/" + Math.Pow(10, decimalDigitOrig) + ",0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        data_column = new DataColumn("COG_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',COG_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        data_column = new DataColumn("COG_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"),
                                      "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',CONVERT(COG_AMOUNT/EXCHANGE_RATE_EXTRA * " + Math.Pow(10, decimalDigitOrig) + ",'System.Int64')/" + Math.Pow(10, decimalDigitOrig) + ",0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        data_column = new DataColumn("TOTAL_AMOUNT_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                        data_column = new DataColumn("TOTAL_AMOUNT_EXTRA_" + data_row[this.crossidfield], System.Type.GetType("System.Decimal"),
                                      "iif(" + crossidfield + "='" + data_row[this.crossidfield].ToString() + "',CONVERT(TOTAL_AMOUNT/EXCHANGE_RATE_EXTRA * " + Math.Pow(10, decimalDigitOrig) + ",'System.Int64')/" + Math.Pow(10, decimalDigitOrig) + ",0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(data_column);

                    }

                    // The table definition becomes crosstable. UpdateField hides fields by its
                    // rows and looks up captions in it by key value.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }
        }
        /// <summary>
        /// Runs the base preparation, then numbers the visible base measure fields of
        /// sys_reportfield one after another. It then hands each measure to UpdateField, which
        /// shows or hides, groups, captions and orders that measure's per-key fields.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Rows.Find needs this key, so field_id values must be unique or setting it throws.
            // The key is dropped again at the end of Prepare.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[1] { sys_reportfield.DataTable.Columns["field_id"] };
            //Check Nu chi co 1 field duoc visible
            int countvisiblefield = 0;
            // lastvisibleorder stays 0 until a visible base field supplies its own field_order.
            // From then on each visible field takes the next number. A first visible field whose
            // order is 0 leaves the chain unstarted.
            int lastvisibleorder = 0;

            // QUANTITY opens the chain: if it is visible, its field_order becomes the base for the
            // visible fields after it.
            DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            // Both casts unbox, so visible must be stored as Int16 and field_order as Int32. Each
            // base field with visible = 1 adds one to countvisiblefield.
            if (row != null && (Int16)row["visible"] == 1)
            {
                lastvisibleorder = (int)row["field_order"];
                countvisiblefield = countvisiblefield + 1;
            }

            // Example: QUANTITY visible with order 10, QUANTITY_WH hidden, and AMOUNT and
            // AMOUNT_EXTRA visible. AMOUNT becomes 11 and AMOUNT_EXTRA 12. If QUANTITY is hidden,
            // the first visible non-EXTRA field keeps its own order and starts the chain.
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
                else lastvisibleorder = (int)row["field_order"];
            }

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
                else lastvisibleorder = (int)row["field_order"];
            }

            // EXTRA fields have no else branch. A visible EXTRA field met before the chain starts
            // keeps its own order and does not start it, so the next visible field also keeps its
            // own order.
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
                else lastvisibleorder = (int)row["field_order"];
            }

            row = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT_EXTRA");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
                else lastvisibleorder = (int)row["field_order"];
            }

            row = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT_EXTRA");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
                else lastvisibleorder = (int)row["field_order"];
            }

            row = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT_EXTRA");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
                else lastvisibleorder = (int)row["field_order"];
            }

            row = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT_EXTRA");
            if (row != null && (Int16)row["visible"] == 1)
            {
                countvisiblefield = countvisiblefield + 1;
                if (lastvisibleorder > 0)
                {
                    lastvisibleorder++;
                    row["field_order"] = lastvisibleorder;
                }
            }


            // isonlyone switches UpdateField between two layouts. With exactly one visible
            // measure, per-key fields are grouped by year. Otherwise each key gets its own group
            // with one field per measure.
            bool isonlyone = false;
            //Neu chi co duy nhat 1 truong duoc visible
            if (countvisiblefield == 1)
            {
                isonlyone = true;
            }

            // Every base field found in sys_reportfield is passed on, visible or not, and its
            // visible flag is copied to its per-key fields, so hidden measures keep those fields
            // hidden.
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null)
                UpdateField("QUANTITY", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (row != null)
                UpdateField("QUANTITY_WH", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null)
                UpdateField("AMOUNT", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null)
                UpdateField("AMOUNT_EXTRA", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
            if (row != null)
                UpdateField("DISCOUNT_AMOUNT", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT_EXTRA");
            if (row != null)
                UpdateField("DISCOUNT_AMOUNT_EXTRA", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
            if (row != null)
                UpdateField("VAT_TAX_AMOUNT", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT_EXTRA");
            if (row != null)
                UpdateField("VAT_TAX_AMOUNT_EXTRA", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT");
            if (row != null)
                UpdateField("COG_AMOUNT", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT_EXTRA");
            if (row != null)
                UpdateField("COG_AMOUNT_EXTRA", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
            if (row != null)
                UpdateField("TOTAL_AMOUNT", row, isonlyone);
            row = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT_EXTRA");
            if (row != null)
                UpdateField("TOTAL_AMOUNT_EXTRA", row, isonlyone);

            // Drops the key set at the start of Prepare once all lookups are done.
            sys_reportfield.DataTable.PrimaryKey = null;
        }

        #endregion

        /// <summary>
        /// Handles one base measure. It first hides that measure's per-key fields for every key in
        /// crosstable. Then, for each key in crosstabledata, it copies visibility, width, decimals
        /// and the sum flag from the base field and sets group, caption and order. Keys in
        /// crosstable but not in crosstabledata stay hidden.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // No cross-tab was built (DAY, QUARTER or an empty name) or CalculateReport has not
            // run, so the report fields are left as they are.
            if (crosstable == null)
                return;
            // Per-key field ids are <measure>_<key>, e.g. AMOUNT_032024; ids not defined in
            // sys_reportfield are passed over by the null check.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow row1 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][this.crossidfield].ToString());
                if (row1 != null)
                {
                    row1["visible"] = 0;
                }
            }

            // A key's position i in crosstabledata drives both its group and its order, so the key
            // order built in CalculateReport becomes the field order.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow row1 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][this.crossidfield].ToString());
                if (row1 != null)
                {
                    if (onlyone)
                    {
                        row1["visible"] = row["visible"];
                        row1["field_width"] = row["field_width"];
                        row1["decimal_digit"] = row["decimal_digit"];
                        row1["is_sum"] = row["is_sum"];
                        // With one visible measure, the group is the last four characters of the
                        // key. For example, 032024 and TOTAL_2024 both give 2024, so every column
                        // of a year shares one group.
                        row1["field_group_id"] = crosstabledata.Rows[i]["MONTH_ID"].ToString().Substring(crosstabledata.Rows[i]["MONTH_ID"].ToString().Length - 4, 4);
                        // The field caption is taken from crosstable by the key value through
                        // GetRowValue.
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row1["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][this.crossidfield].ToString()));
                        // Order advances by 6 per key past the base field. With base order 10, key
                        // 0 gets 10 + 1*6 + 6 = 22 and key 1 gets 28.
                        row1["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }

                    else
                    {
                        row1["visible"] = row["visible"];
                        row1["field_width"] = row["field_width"];
                        row1["decimal_digit"] = row["decimal_digit"];
                        row1["is_sum"] = row["is_sum"];
                        // With several measures, each key gets its own group numbered from 2: key
                        // 0 gives "2" and key 1 gives "3". The group caption comes from
                        // crosstable, and the field keeps the base field's caption, so each group
                        // shows one column per visible measure.
                        row1["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, row1["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][this.crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row1["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        // Because Prepare numbered the visible base fields one after another, e.g.
                        // 10, 11 and 12, key 0 gets 22, 23 and 24 across those measures, placing
                        // them side by side in group 2.
                        row1["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }

            // Calls UpdateData on sys_reportfield after each measure. Prepare calls UpdateField
            // once per base field it finds, up to 12 times.
            sys_reportfield.UpdateData();
        }
    }
}
