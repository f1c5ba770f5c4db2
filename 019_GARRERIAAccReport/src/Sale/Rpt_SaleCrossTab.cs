/*
 * Builds a sales cross-tab report in which one set of measure columns is repeated for each cross
 * value, which is either a calendar month or a key of a lookup table named by
 * CROSS_TAB_TABLE_NAME. CalculateReport loads sums from sale_view into Template_Table_Tmp for the
 * filter and period. It then adds, for each cross value, computed columns that hold a measure only
 * on rows carrying that value. Prepare numbers the visible base measures in a chain and calls
 * UpdateField for each measure, which shows, sizes and names the matching per-value report fields.
 * UpdateField reads crosstabledata, crosstable and crossidfield, which only CalculateReport sets;
 * while either table is null it changes nothing.
 */
namespace GARRERIA.AccReport.Sale
{
    using System;
    using System.Data;
    using GARRERIA.ReportBase;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Utilities;

    /// <summary>
    /// CrossTab report class
    /// </summary>
    public class Rpt_SaleCrossTab : GARRERIAReport
    {

       
        /// <summary>
        /// Config value of CROSS_TAB_TABLE_NAME. "MONTH" and a lookup table name build cross
        /// columns, "QUARTER" only changes the query, and "DAY" or empty build none.
        /// </summary>
        string crosstablename;
        /// <summary>
        /// One row per cross value that appears in the report's data. Its values decide which
        /// computed columns exist and which per-value report fields UpdateField shows.
        /// </summary>
        DataTable crosstabledata;
        /// <summary>
        /// Rows used to hide per-value fields and to look up display text. For MONTH it is a copy
        /// of crosstabledata; for a lookup table it is the table definition, which may hold values
        /// with no sales.
        /// </summary>
        DataTable crosstable;
        /// <summary>
        /// Name of the column holding the cross value, either "MONTH_ID" or the lookup table's key
        /// column. It serves both as the column tested in the iif expressions and as the source of
        /// the field-name suffixes.
        /// </summary>
        string crossidfield;
        /// <summary>
        /// Count of per-value fields whose base measure is visible; reset in Prepare, raised in
        /// UpdateField, and used at the end of Prepare to pick Num_File_Report.
        /// </summary>
        int numfield = 0;

        /// <summary>
        /// Adds nothing to the base report; all cross-tab work happens in CalculateReport and
        /// Prepare.
        /// </summary>
        public Rpt_SaleCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            
        }

        /// <summary>
        /// Loads the aggregated sales rows, then adds computed per-value columns to the same table.
        /// Column building reads Template_Table_Tmp, so the load must come first.
        /// </summary>
        public override void CalculateReport()
        {
            // The comparisons below are exact, case-sensitive string matches on this value.
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // For MONTH and QUARTER the rows are also split by MONTH(TRAN_DATE), so each row
            // carries a month number from 1 to 12 that the month columns test against.
            if (crosstablename=="QUARTER" || crosstablename=="MONTH")
            {
                // Both branches filter with FilterString and the inclusive DayStart..DayEnd range.
                // Grouping uses only the month number, so the same month in two years of the
                // period adds into one row.
                string strCommamd1 = @"select MONTH(TRAN_DATE) AS MONTH,
                      MARKET_ID, CURRENCY_ID, PR_DETAIL_ID, 
                      ITEM_CLASS_ID, ORGANIZATION_ID, 
                      PR_DETAIL_CLASS_ID, 
                      REC_PR_DETAIL_ID, 
                      ITEM_SOURCE_ID, 
                      ITEM_ID, UNIT_ID, 
                      JOB_ID,
                      ITEM_OP_ID, WAREHOUSE_ID, 
                      FIXED_UNIT_PRICE,  PROVINCE_ID, UNIT_ID_WH, EMPLOYEE_ID,
                      SUM(QUANTITY) AS QUANTITY , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(QUANTITY_WH) AS QUANTITY_WH, 
                      SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,
                      SUM(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, SUM(VAT_TAX_AMOUNT_ORIG) AS VAT_TAX_AMOUNT_ORIG,SUM(VAT_TAX_AMOUNT_EXTRA) AS VAT_TAX_AMOUNT_EXTRA,
                      SUM(EXPORT_TAX_AMOUNT) AS EXPORT_TAX_AMOUNT, SUM(EXPORT_TAX_AMOUNT_EXTRA) AS EXPORT_TAX_AMOUNT_EXTRA, SUM(EXPORT_TAX_AMOUNT_ORIG) AS EXPORT_TAX_AMOUNT_ORIG, SUM(SALE_COST) AS SALE_COST, SUM(SALE_COST_ORIG) AS SALE_COST_ORIG, SUM(SALE_COST_EXTRA) AS SALE_COST_EXTRA, 
                      SUM(DISCOUNT_AMOUNT) AS DISCOUNT_AMOUNT, SUM(DISCOUNT_AMOUNT_EXTRA) AS DISCOUNT_AMOUNT_EXTRA, SUM(DISCOUNT_AMOUNT_ORIG) AS DISCOUNT_AMOUNT_ORIG, 
                      SUM(COG_AMOUNT) AS COG_AMOUNT,SUM(COG_AMOUNT_EXTRA) AS COG_AMOUNT_EXTRA, SUM(COG_AMOUNT_ORIG) AS COG_AMOUNT_ORIG, SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT, SUM(TOTAL_AMOUNT_EXTRA) AS TOTAL_AMOUNT_EXTRA, 
                      SUM(TOTAL_AMOUNT_ORIG) AS TOTAL_AMOUNT_ORIG,SUM(LUX_TAX_AMOUNT) AS LUX_TAX_AMOUNT, SUM(LUX_TAX_AMOUNT_ORIG) AS LUX_TAX_AMOUNT_ORIG, SUM(LUX_TAX_AMOUNT_EXTRA) AS LUX_TAX_AMOUNT_EXTRA, 
                      SUM(FIXED_AMOUNT) AS FIXED_AMOUNT from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @" GROUP BY MONTH(TRAN_DATE),
                      MARKET_ID, CURRENCY_ID, PR_DETAIL_ID, 
                      ITEM_CLASS_ID, ORGANIZATION_ID, 
                      PR_DETAIL_CLASS_ID, 
                      REC_PR_DETAIL_ID, 
                      ITEM_SOURCE_ID, 
                      ITEM_ID, UNIT_ID,
                    JOB_ID,
                      ITEM_OP_ID, WAREHOUSE_ID, 
                      FIXED_UNIT_PRICE,  PROVINCE_ID, UNIT_ID_WH, EMPLOYEE_ID";

                // The result goes into the Template_Table_Tmp table of the report DataSet, which
                // every later column step reads.
                System.Data.Common.DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strCommamd1);
                
                GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, Template_Table_Tmp);
            }
            else
            {
                // Same measures and filter as the month query but without the month split, giving
                // one row per combination of the grouped attributes.
                string strCommamd1 = @"select 
                      MARKET_ID, CURRENCY_ID, PR_DETAIL_ID, 
                      ITEM_CLASS_ID, ORGANIZATION_ID, 
                      PR_DETAIL_CLASS_ID, 
                      REC_PR_DETAIL_ID, 
                      ITEM_SOURCE_ID,  
                      ITEM_ID, UNIT_ID, JOB_ID,
                      ITEM_OP_ID, WAREHOUSE_ID, 
                      FIXED_UNIT_PRICE,  PROVINCE_ID, UNIT_ID_WH, EMPLOYEE_ID,
                      SUM(QUANTITY) AS QUANTITY , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(QUANTITY_WH) AS QUANTITY_WH, 
                      SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,
                      SUM(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, SUM(VAT_TAX_AMOUNT_ORIG) AS VAT_TAX_AMOUNT_ORIG,SUM(VAT_TAX_AMOUNT_EXTRA) AS VAT_TAX_AMOUNT_EXTRA,
                      SUM(EXPORT_TAX_AMOUNT) AS EXPORT_TAX_AMOUNT, SUM(EXPORT_TAX_AMOUNT_EXTRA) AS EXPORT_TAX_AMOUNT_EXTRA, SUM(EXPORT_TAX_AMOUNT_ORIG) AS EXPORT_TAX_AMOUNT_ORIG, SUM(SALE_COST) AS SALE_COST, SUM(SALE_COST_ORIG) AS SALE_COST_ORIG, SUM(SALE_COST_EXTRA) AS SALE_COST_EXTRA, 
                      SUM(DISCOUNT_AMOUNT) AS DISCOUNT_AMOUNT, SUM(DISCOUNT_AMOUNT_EXTRA) AS DISCOUNT_AMOUNT_EXTRA, SUM(DISCOUNT_AMOUNT_ORIG) AS DISCOUNT_AMOUNT_ORIG, 
                      SUM(COG_AMOUNT) AS COG_AMOUNT,SUM(COG_AMOUNT_EXTRA) AS COG_AMOUNT_EXTRA, SUM(COG_AMOUNT_ORIG) AS COG_AMOUNT_ORIG, SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT, SUM(TOTAL_AMOUNT_EXTRA) AS TOTAL_AMOUNT_EXTRA, 
                      SUM(TOTAL_AMOUNT_ORIG) AS TOTAL_AMOUNT_ORIG,SUM(LUX_TAX_AMOUNT) AS LUX_TAX_AMOUNT, SUM(LUX_TAX_AMOUNT_ORIG) AS LUX_TAX_AMOUNT_ORIG, SUM(LUX_TAX_AMOUNT_EXTRA) AS LUX_TAX_AMOUNT_EXTRA, 
                      SUM(FIXED_AMOUNT) AS FIXED_AMOUNT from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + @" GROUP BY 
                      MARKET_ID, CURRENCY_ID, PR_DETAIL_ID, 
                      ITEM_CLASS_ID, ORGANIZATION_ID, 
                      PR_DETAIL_CLASS_ID, 
                      REC_PR_DETAIL_ID, 
                      ITEM_SOURCE_ID, 
                      ITEM_ID, UNIT_ID,JOB_ID,
                      ITEM_OP_ID, WAREHOUSE_ID, 
                      FIXED_UNIT_PRICE,  PROVINCE_ID, UNIT_ID_WH, EMPLOYEE_ID";

                System.Data.Common.DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strCommamd1);
                
                GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, Template_Table_Tmp);
            }

            

            int deciamsl_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // Cross columns are built only for a non-empty name other than DAY. QUARTER enters
            // this block but adds nothing.
            if (crosstablename!=string.Empty && crosstablename!="DAY")
            {
                if (crosstablename == "MONTH")
                {
                    DataColumn dataCol ;

                    // MONTH_ID is the text form of MONTH, defaulting to empty, and is the value
                    // the month column expressions compare against.
                    dataCol= new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    dataCol.DefaultValue = string.Empty;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                    foreach (DataRow rw in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // Zero-padding makes the id match the ids built below, e.g. MONTH 3
                        // becomes "03".
                        rw["MONTH_ID"] = rw["MONTH"].ToString().PadLeft(2, '0');
                    }
                    // For months the cross values are generated from the report period rather than
                    // queried, so a month with no sales still gets columns.
                    crosstabledata= new DataTable();
                    dataCol= new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dataCol);
                    dataCol= new DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dataCol);
                    // MONTH_ID is the primary key and holds only the month number, so at most
                    // twelve months are added.
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };

                    // m is the number of month steps from start to end, counting across years. For
                    // a start in November and an end in February of the next year, (2 + 12(y+1)) -
                    // (11 + 12y) = 3, so the loop adds November, December, January and February.
                    int m = (ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - (ReportPeriod.DayStart.Month + ReportPeriod.DayStart.Year * 12);
                    // The cap of 11 keeps the rows at twelve or fewer, so no month number repeats
                    // under the primary key; a longer period lists the twelve months from the
                    // start month on.
                    for (int i = 0; i <= Math.Min(m, 11); i++)
                    {
                        DataRow r = crosstabledata.NewRow();
                        r["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // The month text comes from ReportPeriod.GetMonth, and the year is
                        // appended after " - ".
                        r["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;
                        crosstabledata.Rows.Add(r);
                        crosstabledata.AcceptChanges();

                    }
                    // The copy gives crosstable the same rows as crosstabledata, so UpdateField
                    // hides and shows the same set of month fields.
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";

                    foreach (DataRow r in crosstabledata.Rows)
                    {
                        // Each column is named measure + "_" + cross value, e.g. AMOUNT_03, with
                        // the expression iif(MONTH_ID='03',AMOUNT,0). A row's amount lands only in
                        // its own month column and is 0 in the others, so summing a column gives
                        // that month's total. Each value gets twelve such columns, whose names are
                        // the ones UpdateField looks up.
                        dataCol = new DataColumn("AMOUNT_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                        dataCol = new DataColumn("AMOUNT_EXTRA_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',AMOUNT_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("DISCOUNT_AMOUNT_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                        dataCol = new DataColumn("DISCOUNT_AMOUNT_EXTRA_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',DISCOUNT_AMOUNT_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                        dataCol = new DataColumn("QUANTITY_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',QUANTITY,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                        dataCol = new DataColumn("QUANTITY_WH_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',QUANTITY_WH,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                        dataCol = new DataColumn("VAT_TAX_AMOUNT_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                        dataCol = new DataColumn("VAT_TAX_AMOUNT_EXTRA_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',VAT_TAX_AMOUNT_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                        dataCol = new DataColumn("COG_AMOUNT_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',COG_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                        dataCol = new DataColumn("COG_AMOUNT_EXTRA_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',COG_AMOUNT_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                        dataCol = new DataColumn("TOTAL_AMOUNT_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                        dataCol = new DataColumn("TOTAL_AMOUNT_EXTRA_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',TOTAL_AMOUNT_EXTRA,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                    }
                }

                else if (crosstablename == "QUARTER")
                {

                }

                else
                {
                    // The cross value is the key column that TableManager reports for the named
                    // table. The queries and expressions use it as a column of sale_view and of
                    // the loaded rows, so both must have it.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    // Only key values with sales under the same filter and period are listed, in
                    // key order; that order sets the field order and group numbers in UpdateField.
                    string strCommamd2 = "select distinct " + crossidfield + " from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)+" order by "+crossidfield;
                    System.Data.Common.DbCommand dbCommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(strCommamd2);
                    crosstabledata= GARRERIAMain.DbMain.LoadDataTable(dbCommand2, crosstablename);

                    foreach (DataRow r in crosstabledata.Rows)
                    {
                        // The key is compared as a quoted string, e.g. iif(KEY='A1',AMOUNT,0) in a
                        // column named AMOUNT_A1, following the same naming as the month columns.
                        DataColumn dataCol = new DataColumn("AMOUNT_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',AMOUNT,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("AMOUNT_EXTRA_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',AMOUNT_EXTRA,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("DISCOUNT_AMOUNT_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("DISCOUNT_AMOUNT_EXTRA_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',DISCOUNT_AMOUNT_EXTRA,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("QUANTITY_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',QUANTITY,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("QUANTITY_WH_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',QUANTITY_WH,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("VAT_TAX_AMOUNT_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("VAT_TAX_AMOUNT_EXTRA_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',VAT_TAX_AMOUNT_EXTRA,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("COG_AMOUNT_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',COG_AMOUNT,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("COG_AMOUNT_EXTRA_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',COG_AMOUNT_EXTRA,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("TOTAL_AMOUNT_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',TOTAL_AMOUNT,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);

                        dataCol = new DataColumn("TOTAL_AMOUNT_EXTRA_" + r[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + r[crossidfield].ToString() + "',TOTAL_AMOUNT_EXTRA,0)");

                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataCol);
                    }

                    // The full table definition lets UpdateField hide fields of keys absent from
                    // this period and look up each key's display text.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }
        }

        /// <summary>
        /// Runs the base preparation, then adjusts the rows of sys_reportfield for the measures and
        /// their per-value fields.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Keys the field table on field_id so that Rows.Find can look fields up by id; the key
            // is removed again near the end of this method.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            // countvisible counts the visible base measures among the twelve checked; lastorder
            // carries the field_order reached so far in the chain.
            int countvisible = 0, lastorder = 0;
            // The first visible measure keeps its own field_order and starts the chain; each later
            // visible measure gets the next number. For example, QUANTITY at 20 followed by
            // visible AMOUNT and VAT_TAX_AMOUNT moves those two to 21 and 22.
            DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            
            
            // A missing field row is skipped, so only measures present in sys_reportfield take
            // part.
            if (row != null )
            {

                if ((short)row["visible"] == 1)
                {
                    lastorder = (int)row["field_order"];
                    countvisible++;
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (row != null )
            {

                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                    else
                        lastorder = (int)row["field_order"];
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null)
            {

                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                    else
                        lastorder = (int)row["field_order"];
                }
            }
            // Unlike the non-EXTRA measures, an EXTRA measure found visible before any other keeps
            // its order and does not start the chain, so lastorder stays 0 until a later measure
            // sets it.
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null )
            {

                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                }    
            }
            row = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
            if (row != null)
            {

                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                    else
                        lastorder = (int)row["field_order"];
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT_EXTRA");
            if (row != null)
            {

                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
            if (row != null )
            {

                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                    else
                        lastorder = (int)row["field_order"];
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT_EXTRA");
            if (row != null)
            {

                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT");
            if (row != null )
            {

                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                    else
                        lastorder = (int)row["field_order"];
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT_EXTRA");
            if (row != null)
            {

                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
            if (row != null )
            {
                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                    else
                        lastorder = (int)row["field_order"];
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT_EXTRA");
            if (row != null)
            {
                if ((short)row["visible"] == 1)
                {
                    countvisible++;
                    if (lastorder > 0)
                    {
                        lastorder++;
                        row["field_order"] = lastorder;
                    }
                }
            }
            // When exactly one measure is visible, UpdateField lays out the per-value fields as
            // plain columns named by cross value. Otherwise it puts each cross value into its own
            // field group that holds all its measures.
            bool onlyone = false;
            if (countvisible == 1)
            {
                onlyone = true;
            }
            
            // Reset here so that numfield counts only the fields of this call.
            numfield = 0;
            // UpdateField runs for every measure row found, visible or not, so a hidden measure
            // also hides its per-value fields.
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            
            if (row != null )
            {
                UpdateField("QUANTITY", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (row != null)
            {
                UpdateField("QUANTITY_WH", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null )
            {
                UpdateField("AMOUNT", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null)
            {
                UpdateField("AMOUNT_EXTRA", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
            if (row != null )
            {
                UpdateField("DISCOUNT_AMOUNT", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT_EXTRA");
            if (row != null)
            {
                UpdateField("DISCOUNT_AMOUNT_EXTRA", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
            if (row != null )
            {
                UpdateField("VAT_TAX_AMOUNT", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT_EXTRA");
            if (row != null)
            {
                UpdateField("VAT_TAX_AMOUNT_EXTRA", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT");
            if (row != null )
            {
                UpdateField("COG_AMOUNT", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("COG_AMOUNT_EXTRA");
            if (row != null)
            {
                UpdateField("COG_AMOUNT_EXTRA", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
            if (row != null )
            {
                UpdateField("TOTAL_AMOUNT", row, onlyone);

            }
            row = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT_EXTRA");
            if (row != null)
            {
                UpdateField("TOTAL_AMOUNT_EXTRA", row, onlyone);

            }
            
            // The temporary key is removed once all lookups by field_id are done.
            sys_reportfield.DataTable.PrimaryKey = null;
            // More than 39 fields sets 4 outright, 26 to 39 raises the value to at least 3, and 11
            // to 25 raises it to at least 2; 10 or fewer leave it as it was. For example, three
            // visible measures over twelve months give 36, so the value becomes at least 3.
            if (numfield > 39)
            {
                this.Num_File_Report = 4;
            }
            else if (numfield > 25)
            {
                if (this.Num_File_Report < 3)
                    this.Num_File_Report = 3;
            }
            else if (numfield > 10)
            {
                if (this.Num_File_Report < 2)
                    this.Num_File_Report = 2;
            }          
        }
      
        /// <summary>
        /// Configures the per-value report fields named fieldname + "_" + cross value after the
        /// settings of the base field row. It also adds to numfield and writes display names
        /// through ResourceManager.
        /// </summary>
        private void UpdateField(string fieldname,  DataRow row, bool onlyone)
        {
            // DAY, QUARTER and an empty name build no cross columns, so there is nothing to update.
            if (crosstable == null || crosstabledata == null)
                return;
            // First pass: every per-value field for each value in crosstable is hidden, so values
            // with no data in this run stay hidden.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow rowTmp = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (rowTmp != null)
                {
                    rowTmp["visible"] = 0;
                }
            }

            // Second pass: fields for values in crosstabledata take visibility, width, decimal
            // digits and the sum flag from the base field. Their position i in crosstabledata sets
            // their order and group.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow rowTmp = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (rowTmp != null)
                {
                    // Only fields whose base measure is visible are counted toward numfield.
                    if ((short)row["visible"] == 1)
                    { numfield += 1; }
                    if (onlyone)
                    {
                        rowTmp["visible"] = row["visible"];
                        rowTmp["field_width"] = row["field_width"];
                        rowTmp["decimal_digit"] = row["decimal_digit"];
                        rowTmp["is_sum"] = row["is_sum"];
                        rowTmp["field_group_id"] = "";
                        // With a single measure the field itself is titled by the cross value's
                        // display text from crosstable, and it has no group.
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID,
                            rowTmp["field_id"],
                            GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // Consecutive values are placed 6 apart, starting 12 after the base order.
                        // For example, bases at 20 and 21 put their first-value fields at 32 and
                        // 33 and their second-value fields at 38 and 39.
                        rowTmp["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                    else
                    {
                        rowTmp["visible"] = row["visible"];
                        rowTmp["field_width"] = row["field_width"];
                        rowTmp["decimal_digit"] = row["decimal_digit"];
                        rowTmp["is_sum"] = row["is_sum"];
                        // Group ids start at "2" for the first value, so all measures of one cross
                        // value share a group. The group is titled by the value's display text and
                        // each field by its base measure's name.
                        rowTmp["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID, 
                            rowTmp["FIELD_GROUP_ID"],
                            GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID,
                            rowTmp["field_id"],
                            GARRERIAMain.ResourceManager.GetFieldDisplayName(this.Report_ID, row["FIELD_ID"]));

                        // Uses the same ordering formula as the single-measure case, so the field
                        // positions do not depend on the layout.
                        rowTmp["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }
            // Called once per measure, so the row changes made by that call are passed to
            // sys_reportfield.UpdateData each time.
            sys_reportfield.UpdateData();          
        }       
    }



    
}
