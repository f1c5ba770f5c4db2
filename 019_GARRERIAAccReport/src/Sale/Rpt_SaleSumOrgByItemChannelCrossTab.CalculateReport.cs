/*
 * Builds the working table behind a cross-tab sales report. SQL queries against sale, budget and
 * purchase views load period, year-to-date, budget and negated return figures into the DataSet
 * table named by Template_Table_Tmp, and GroupTable merges them per organization, operation, item
 * and month. Loaded rows whose item and operation are configured are then tagged with a detail
 * code, a GROUP_GAS and GROUP_GAS_TYPE tag, and the child of the root organization they roll up
 * to. In MONTH mode each row's QUANTITY_WH_CURRENT is also spread into one column per month of the
 * period. Summary rows are then appended in a fixed order, staged through the helper tables
 * TOTALA, TOTALAB, TOTALORG and TOTAL, and a last regroup folds each line's per-month copies into
 * one row before comparison columns are added. The steps share the DataSet, the strN config values
 * and the cross-tab fields, so each step relies on columns and rows created by the steps before
 * it.
 */
namespace GARRERIA.AccReport.Sale
{
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ReportBase;
    using System;
    using System.Data;
    using System.Data.Common;

    public partial class Rpt_SaleSumOrgByItemChannelCrossTab : GARRERIAReport
    {
        /// <summary>
        /// Works entirely on base state. ReportPeriod, FilterString, the DataSet and the
        /// Template_Table_Tmp name must be set before the call, and FilterString is pasted into
        /// every WHERE clause as SQL text. Nothing is returned. The output is the regrouped working
        /// table plus crosstablename, crosstabledata, crosstable and crossidfield, which describe
        /// the extra month columns.
        /// </summary>
        public override void CalculateReport()
        {
            // Scratch holders reused throughout. row takes both Rows.Find results and newly built
            // rows, so its value matters only between an assignment and its next use. row1 takes
            // Find results for operation and organization names.
            DataRow row = null;
            DataRow row1 = null;
            // The strN locals start as empty strings. If a config read throws, every value not yet
            // read stays empty rather than unassigned, and the checks on str31, str24 and str9
            // then treat it as not configured.
            string str9 = string.Empty;
            string str10 = string.Empty;
            string sqlGas = string.Empty;
            string str12 = string.Empty;
            string str13 = string.Empty;
            string str14 = string.Empty;
            string str15 = string.Empty;
            string str16 = string.Empty;
            string str17 = string.Empty;
            string str18 = string.Empty;
            string str19 = string.Empty;
            string str20 = string.Empty;
            string str21 = string.Empty;
            string str22 = string.Empty;
            string str23 = string.Empty;
            string str24 = string.Empty;
            string str27 = string.Empty;
            string str28 = string.Empty;
            string str29 = string.Empty;
            string str31 = string.Empty;
            string str32 = string.Empty;
            string str33 = string.Empty;
            string str34 = string.Empty;
            string str35 = string.Empty;
            string str36 = string.Empty;
            string str39 = string.Empty;
            string str40 = string.Empty;
            string str41 = string.Empty;
            string str44 = string.Empty;
            // One DbCommand variable serves every query. Each GetSqlStringCommand call replaces
            // the previous command before that command is run.
            DbCommand command = null;

            // Lay du lieu chi so trong config
            try
            {
                // The reads run in order inside one try, and the empty catch stops at the first
                // failure. If, for example, the ITEM_OP_ID_SALE_TG1 read throws, str9, str13,
                // str14, str15 and str10 keep their values, while every later string stays empty,
                // including str31, str32 and str40. str9 holds the return operation IDs and is
                // used only by the return queries further down.
                str9 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                str13 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL1").ToString();
                str14 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL2").ToString();
                str15 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BB").ToString();
                // str13, str14 and str15 are the three operations that the B1 subtotal lines
                // combine. str10 joins them into one comma list so they can be merged into str31.
                str10 = str13 + "," + str14 + "," + str15;
                str16 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG1").ToString();
                str17 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG2").ToString();
                // sqlGas joins the two operations str16 and str17, which the B2 subtotal lines
                // combine.
                sqlGas = str16 + "," + str17;
                str18 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_HK").ToString();
                // str31 ends up as six comma-joined values in the order str18, str16, str17,
                // str13, str14, str15. It limits the sale and budget queries to these operations
                // and selects the DM_ITEM_OP rows used for operation names. When the reads succeed
                // it is never empty, because the separators alone make it non-empty.
                str31 = str18 + "," + sqlGas + "," + str10;
                str19 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BL").ToString();
                str20 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BB").ToString();
                str21 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG1").ToString();
                str22 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG2").ToString();
                str23 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_HK").ToString();
                // str32 is the union of the five PR_DETAIL_CLASS lists. The return queries filter
                // on it and then map each class list to a sale operation in a CASE, so every row
                // that passes the filter matches one WHEN branch.
                str32 = ((str19 + "," + str20) + "," + str23) + "," + str21 + "," + str22;
                str36 = Sys_Report_Config.GetConfigValue("ITEM_ID_GB").ToString();
                str35 = Sys_Report_Config.GetConfigValue("ITEM_ID_GR").ToString();
                // str40 joins the two item-ID prefix lists so that str12 matches items from either
                // list. str36 and str35 are also used separately, to build str43 and str45.
                str40 = str36 + "," + str35;
                // An empty BUDGET_TYPE_ID skips both budget queries. BUDGET_QUANTITY and
                // BUDGET_AMOUNT then stay at the zeros from the sale queries, and both comparison
                // columns added at the end are 0.
                str24 = Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();
                // str29, str28 and str27 are used only as the ITEM_NAME captions of the B3, B2 and
                // B1 subtotal lines.
                str29 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_HK").ToString();
                str28 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TG").ToString();
                str27 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TT").ToString();
                // str33 captions the A1 rows and every B line filtered with sql20. str34 captions
                // the A2 rows and every B line filtered with sql19.
                str33 = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GR").ToString();
                str34 = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GB").ToString();
                // str41 is the root organization. Only its direct children, loaded into orgparent,
                // become the PARENT_ORGANIZATION values that summary rows are built for.
                str41 = Sys_Report_Config.GetConfigValue("PARENT_ORGANIZATION").ToString();
            }
            catch
            {
            }

            // Chuoi dieu kien voi ma hang
            str12 = str40.Replace(",", "%' OR ITEM_ID LIKE '");
            // Together with the comma replacement above, this turns each configured prefix into a
            // LIKE term. Each "????" becomes two bracket classes, and each class matches one
            // digit, letter or comma. For a config value "AB????,CD", the result after the next
            // line is (ITEM_ID LIKE 'AB[0-9,A-Z,a-z][0-9,A-Z,a-z]%' OR ITEM_ID LIKE 'CD%').
            str12 = str12.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            // Wrapping in parentheses keeps the OR terms together when the condition is ANDed into
            // the queries. If str40 is empty because a config read failed, the result is (ITEM_ID
            // LIKE '%'), which matches every non-null item ID.
            str12 = "(ITEM_ID LIKE '" + str12 + "%')";
            // str43 applies the same pattern to the ITEM_ID_GB list alone. It selects the DM_ITEM
            // rows in itemghas, and rows whose items match receive the GASB tags and the detail
            // codes ending in 21.
            string str43 = str36.Replace(",", "%' OR ITEM_ID LIKE '");
            str43 = str43.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            str43 = "(ITEM_ID LIKE '" + str43 + "%')";
            // str45 does the same for the ITEM_ID_GR list and feeds itemrh. Rows whose items match
            // receive the GASR tags and the detail codes ending in 11.
            string str45 = str35.Replace(",", "%' OR ITEM_ID LIKE '");
            str45 = str45.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            str45 = "(ITEM_ID LIKE '" + str45 + "%')";

            // The CROSS_TAB_TABLE_NAME value picks the cross-tab mode further down. An empty
            // value, DAY and QUARTER build no per-column data. MONTH builds one column per month.
            // Any other value is treated as a table whose key values become the columns.
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // Starting from an empty table matters for the modes that build nothing:
            // crosstabledata then has no rows, so the loops over its rows do not run.
            crosstabledata = new DataTable();

           
            // colCount counts month boundaries between the start and end dates and ignores days.
            // Starting in month 11 of year Y and ending in month 2 of year Y+1 gives (2 + 12(Y+1))
            // - 11 - 12Y = 3, and the month loop runs for i = 0..3, producing four months. A
            // period inside one month gives 0, which yields a single column.
            int colCount = ((((this.ReportPeriod.DayEnd.Month + (this.ReportPeriod.DayEnd.Year * 12)) - this.ReportPeriod.DayStart.Month) - (this.ReportPeriod.DayStart.Year * 12)));
            DataColumn column;
            // str31 is empty only when the config reads failed before it was built. The else
            // branch then runs the same queries without the ITEM_OP_ID filter.
            if (str31 != string.Empty)
            {
                // Period query: sums each quantity and amount per organization, month, item and
                // operation between DayStart and DayEnd into the *_CURRENT columns. Every other
                // column is SUM(0*...). That gives this query, the year-to-date query and the
                // budget query the same column set, so all of them load into one table and each
                // fills only its own columns.
                str44 = "select \r\n                      'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from sale_view  where " + base.FilterString + " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " and " + str12 + " and ITEM_OP_ID in " + Functions.PopulateString(str31) + " GROUP BY \r\n                      ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID, ITEM_OP_ID";

                // LoadDataSet puts the result into the table named by Template_Table_Tmp. The rows
                // from this load and the following loads are merged only later, by the GroupTable
                // call on the shared keys.
                command = base.GARRERIAMain.DbMain.GetSqlStringCommand(str44);
                base.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.Template_Table_Tmp);
                
                // Year-to-date query. It uses the same grouping but covers DayStartOfCurrentYear
                // to DayEnd, puts its sums into the *_LK_CURRENT columns and leaves the *_CURRENT
                // columns at zero. Because it still groups by MONTH(TRAN_DATE), it also yields
                // rows for months before DayStart. For that reason the B-line Compute calls for
                // these columns omit the MONTH_ID filter.
                str44 = "select \r\n                     'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from sale_view  where " + base.FilterString + " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " and " + str12 + " and ITEM_OP_ID in " + Functions.PopulateString(str31) + " GROUP BY \r\n                      ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID, ITEM_OP_ID";
                command = base.GARRERIAMain.DbMain.GetSqlStringCommand(str44);
                base.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.Template_Table_Tmp);

                // Budget rows are loaded only when a budget type is configured.
                if (str24 != string.Empty)
                {
                    // Budget query: sums budget quantity and amount for the whole current year per
                    // organization, item and operation, and writes the start month number as a
                    // literal MONTH. A period running from month 4 to month 6 therefore gets every
                    // budget figure in month 04. That is also the first cross-tab month, so budget
                    // figures land on the same month rows that carry the once-only figures.
                    str44 = "select \r\n                          'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, " + this.ReportPeriod.DayStart.Month + " AS MONTH, ITEM_ID, ITEM_OP_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT from budget_view  where PR_DETAIL_ID = '' AND budget_type_id IN " + Functions.PopulateString(str24) + " AND " + base.FilterString + " and day_start >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(base.ReportPeriod.DayEndOfCurrentYear) + " and " + str12 + " and ITEM_OP_ID in " + Functions.PopulateString(str31) + " GROUP BY \r\n                          ORGANIZATION_ID, ITEM_ID, ITEM_OP_ID";
                    command = base.GARRERIAMain.DbMain.GetSqlStringCommand(str44);
                    base.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.Template_Table_Tmp);

                }
            }
            else
            {
                // Fallback when str31 is empty: the same period query without the operation
                // filter, so every operation of the matching items is loaded.
                str44 = "select \r\n                      'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from sale_view  where " + base.FilterString + " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " and " + str12 + " GROUP BY \r\n                      ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID, ITEM_OP_ID";
                command = base.GARRERIAMain.DbMain.GetSqlStringCommand(str44);
                base.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.Template_Table_Tmp);

                // Year-to-date counterpart of the fallback, again without the operation filter.
                str44 = "select \r\n                     'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from sale_view  where " + base.FilterString + " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " and " + str12 + " GROUP BY \r\n                      ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID, ITEM_OP_ID";
                command = base.GARRERIAMain.DbMain.GetSqlStringCommand(str44);
                base.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.Template_Table_Tmp);

                if (str24 != string.Empty)
                {
                    // Budget counterpart of the fallback. Apart from the missing operation filter
                    // it matches the budget query in the main branch, including the start-month
                    // literal.
                    str44 = "select \r\n                              'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, " + this.ReportPeriod.DayStart.Month + " AS MONTH, ITEM_ID, ITEM_OP_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT from budget_view  where PR_DETAIL_ID = '' AND budget_type_id IN " + Functions.PopulateString(str24) + " AND " + base.FilterString + " and day_start >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(base.ReportPeriod.DayEndOfCurrentYear) + " and " + str12 + " GROUP BY \r\n                              ORGANIZATION_ID, ITEM_ID, ITEM_OP_ID ";
                    command = base.GARRERIAMain.DbMain.GetSqlStringCommand(str44);
                    base.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.Template_Table_Tmp);
                }
            }
            
            // Returns are processed only when return operation IDs are configured. They are loaded
            // with their figures negated, so merging them subtracts them from the sales.
            if (str9 != string.Empty)
            {
                // Return query on purchase_all_view for the period. The CASE relabels each return
                // with the sale operation of its detail class: str19 to str13, str20 to str15,
                // str21 to str16, str22 to str17 and str23 to str18. Returns therefore merge into
                // those operations' rows at the GroupTable call. (-1)*SUM negates the figures, so
                // a sale of 50 and a return of 8 with the same key end up as 42. No class list
                // maps to str14.
                str44 = "select \r\n                      'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, ITEM_ID, MONTH(TRAN_DATE) AS MONTH, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(str19) + " THEN '" + str13.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(str20) + " THEN '" + str15.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(str21) + " THEN '" + str16.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(str22) + " THEN '" + str17.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(str23) + " THEN '" + str18.Trim() + "' END AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from purchase_all_view  where " + base.FilterString + " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(str32) + " and " + str12 + " and ITEM_OP_ID in " + Functions.PopulateString(str9) + " GROUP BY \r\n                     ORGANIZATION_ID, ITEM_ID, PR_DETAIL_CLASS_ID,MONTH(TRAN_DATE)";
                command = base.GARRERIAMain.DbMain.GetSqlStringCommand(str44);
                base.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.Template_Table_Tmp);


                // Year-to-date counterpart of the return query: the same CASE and negation, but
                // written into the *_LK_CURRENT columns and counted from DayStartOfCurrentYear.
                str44 = "select \r\n                     'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, ITEM_ID, MONTH(TRAN_DATE) AS MONTH, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(str19) + " THEN '" + str13.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(str20) + " THEN '" + str15.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(str21) + " THEN '" + str16.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(str22) + " THEN '" + str17.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(str23) + " THEN '" + str18.Trim() + "' END AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from purchase_all_view  where " + base.FilterString + " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(str32) + " and " + str12 + " and ITEM_OP_ID in " + Functions.PopulateString(str9) + " GROUP BY \r\n                      ORGANIZATION_ID, ITEM_ID, PR_DETAIL_CLASS_ID, MONTH(TRAN_DATE)";
                command = base.GARRERIAMain.DbMain.GetSqlStringCommand(str44);
                base.GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.Template_Table_Tmp);
            }
           
            // Collapses all loads into one row per organization, operation, item, group, detail
            // and month, adding the listed value columns. Period, year-to-date and budget rows for
            // one key arrive with non-zero values in different columns and merge into a single row
            // that carries all three. This list has no month columns because they do not exist
            // yet; every later grouping uses str39 instead.
            Functions.GroupTable(base.DataSet, base.Template_Table_Tmp, base.Template_Table_Tmp, "ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, TRAN_GROUP, TRAN_GROUP_DETAIL, MONTH", "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT");

            // ITEM_OP_NAME and ITEM_NAME are filled from the lookup tables during the tagging pass
            // below.
            column = new DataColumn("ITEM_OP_NAME", Type.GetType("System.String"));
            base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("ITEM_NAME", Type.GetType("System.String"));
            base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);

            // FONT_BOLD defaults to 0, so a row is flagged only where code sets it to 1. The
            // summary and header rows set 1; the per-item detail lines set 0 explicitly.
            column = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            column.DefaultValue = 0;
            base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);

            // GROUP_GAS and GROUP_GAS_TYPE start null. The tagging pass sets them only for rows
            // whose item is in itemghas or itemrh and whose operation is one of str13 to str18,
            // and later totals key on these tags.
            column = new DataColumn("GROUP_GAS", Type.GetType("System.String"));
            base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("GROUP_GAS_TYPE", Type.GetType("System.String"));
            base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);

            // Rows.Find on each lookup table needs a primary key, which these loaders must set.
            // mainopitem is searched by ITEM_OP_ID, itemghas and itemrh by ITEM_ID, and orgall by
            // organization ID. mainopitem holds only the operations in str31, so any other
            // operation gets an empty ITEM_OP_NAME.
            DataTable mainopitem = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ITEM_OP_ID IN " + Functions.PopulateString(str31) + " ");
      
            // itemghas and itemrh hold only the items matching the GB and GR prefix patterns. An
            // item found in neither table keeps a null name, null tags and its loaded detail code.
            DataTable itemghas = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", str43);
            DataTable itemrh = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", str45);
            // orgparent holds the direct children of the configured root. Every summary loop below
            // iterates over it, so each child yields its own block of summary rows.
            DataTable orgparent = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID", "PARENT_ORGANIZATION_ID = '" + str41 + "' ");
            // orgall is the full organization table. It is used to walk descendants and to look up
            // the organization names shown on the TOTALORG lines.
            DataTable orgall = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");

            // PARENT_ORGANIZATION stays null for rows whose organization falls under no child of
            // the root. Such rows match none of the per-child filters below and reach the final
            // regroup under a null parent.
            column = new DataColumn("PARENT_ORGANIZATION", Type.GetType("System.String"));
            base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);

            // sql19 lists the six detail codes that the tagging pass gives to itemghas matches,
            // all ending in 21. sql20 lists the six given to itemrh matches, all ending in 11. The
            // B lines combine one of them with an operation filter to split a subtotal by item
            // list.
            string sql19 = "(TRAN_GROUP_DETAIL = '01221' OR TRAN_GROUP_DETAIL = '01321' OR TRAN_GROUP_DETAIL = '01421' OR TRAN_GROUP_DETAIL = '02221' OR TRAN_GROUP_DETAIL = '02321' OR TRAN_GROUP_DETAIL = '03121')";
            string sql20 = "(TRAN_GROUP_DETAIL = '01211' OR TRAN_GROUP_DETAIL = '01311' OR TRAN_GROUP_DETAIL = '01411' OR TRAN_GROUP_DETAIL = '02211' OR TRAN_GROUP_DETAIL = '02311' OR TRAN_GROUP_DETAIL = '03111')";

            string orgIDChild = string.Empty;
            // The whole tagging pass runs once per child organization. The tags set inside do not
            // depend on the child, so the repeat passes only rewrite the same values.
            // PARENT_ORGANIZATION, by contrast, is set by whichever child's subtree contains the
            // row's organization.
            foreach (DataRow orgrow in orgparent.Rows)
            {
                // orgIDChild is the descendant string that GetChildOrganizationRecursive returns
                // for this child, with the child's own ID appended so that the child's own rows
                // count too.
                orgIDChild = GetChildOrganizationRecursive(orgall, orgrow["ORGANIZATION_ID"].ToString()) + orgrow["ORGANIZATION_ID"].ToString();

                // Visits every loaded row, one row at a time, for this child.
                foreach (DataRow dr in base.DataSet.Tables[base.Template_Table_Tmp].Rows)
                {

                    // When the item is in the ITEM_ID_GB list, this copies its name and sets, per
                    // operation, a detail code ending in 21 with the GASB type. Operations outside
                    // the six values str13 to str18 keep their loaded TRAN_GROUP_DETAIL and null
                    // tags.
                    row = itemghas.Rows.Find(dr["ITEM_ID"]);
                    if (row != null)
                    {
                        dr["ITEM_NAME"] = row["ITEM_NAME"];

                        if (dr["ITEM_OP_ID"].ToString() == str13)
                        {
                            // The code follows the operation. str13, str14 and str15 get 01221,
                            // 01321 and 01421 with GROUP_GAS TT-GASB; str16 and str17 get 02221
                            // and 02321 with TG-GASB; str18 gets 03121. These are exactly the
                            // codes listed in sql19.
                            dr["TRAN_GROUP_DETAIL"] = "01221";
                            dr["GROUP_GAS"] = "TT-GASB";
                            dr["GROUP_GAS_TYPE"] = "GASB";
                        }

                        if (dr["ITEM_OP_ID"].ToString() == str14)
                        {
                            dr["TRAN_GROUP_DETAIL"] = "01321";
                            dr["GROUP_GAS"] = "TT-GASB";
                            dr["GROUP_GAS_TYPE"] = "GASB";

                        }

                        if (dr["ITEM_OP_ID"].ToString() == str15)
                        {
                            dr["TRAN_GROUP_DETAIL"] = "01421";
                            dr["GROUP_GAS"] = "TT-GASB";
                            dr["GROUP_GAS_TYPE"] = "GASB";

                        }

                        if (dr["ITEM_OP_ID"].ToString() == str16)
                        {
                            dr["TRAN_GROUP_DETAIL"] = "02221";
                            dr["GROUP_GAS"] = "TG-GASB";
                            dr["GROUP_GAS_TYPE"] = "GASB";

                        }

                        if (dr["ITEM_OP_ID"].ToString() == str17)
                        {
                            dr["TRAN_GROUP_DETAIL"] = "02321";
                            dr["GROUP_GAS"] = "TG-GASB";
                            dr["GROUP_GAS_TYPE"] = "GASB";

                        }

                        // For str18 only the type is set and GROUP_GAS stays null. These rows
                        // therefore join the GASB type totals but none of the four GROUP_GAS
                        // detail groups built later.
                        if (dr["ITEM_OP_ID"].ToString() == str18)
                        {
                            dr["TRAN_GROUP_DETAIL"] = "03121";
                            dr["GROUP_GAS_TYPE"] = "GASB";

                        }

                    }

                    // Same step for the ITEM_ID_GR list, with codes ending in 11 and the GASR
                    // type. It runs after the GB check, so an item in both lists ends up with the
                    // GR name, code and tags.
                    row = itemrh.Rows.Find(dr["ITEM_ID"]);
                    if (row != null)
                    {
                        dr["ITEM_NAME"] = row["ITEM_NAME"];

                        if (dr["ITEM_OP_ID"].ToString() == str13)
                        {
                            // str13, str14 and str15 get 01211, 01311 and 01411 with TT-GASR, and
                            // str16 and str17 get 02211 and 02311 with TG-GASR. These are the
                            // codes listed in sql20.
                            dr["TRAN_GROUP_DETAIL"] = "01211";
                            dr["GROUP_GAS"] = "TT-GASR";
                            dr["GROUP_GAS_TYPE"] = "GASR";


                        }

                        if (dr["ITEM_OP_ID"].ToString() == str14)
                        {
                            dr["TRAN_GROUP_DETAIL"] = "01311";
                            dr["GROUP_GAS"] = "TT-GASR";
                            dr["GROUP_GAS_TYPE"] = "GASR";

                        }

                        if (dr["ITEM_OP_ID"].ToString() == str15)
                        {
                            dr["TRAN_GROUP_DETAIL"] = "01411";
                            dr["GROUP_GAS"] = "TT-GASR";
                            dr["GROUP_GAS_TYPE"] = "GASR";

                        }

                        if (dr["ITEM_OP_ID"].ToString() == str16)
                        {
                            dr["TRAN_GROUP_DETAIL"] = "02211";
                            dr["GROUP_GAS"] = "TG-GASR";
                            dr["GROUP_GAS_TYPE"] = "GASR";

                        }

                        if (dr["ITEM_OP_ID"].ToString() == str17)
                        {
                            dr["TRAN_GROUP_DETAIL"] = "02311";
                            dr["GROUP_GAS"] = "TG-GASR";
                            dr["GROUP_GAS_TYPE"] = "GASR";

                        }
                        if (dr["ITEM_OP_ID"].ToString() == str18)
                        {
                            // As on the GB side, str18 gets only a code and a type, here 03111 and
                            // GASR, with no GROUP_GAS.
                            dr["TRAN_GROUP_DETAIL"] = "03111";
                            dr["GROUP_GAS_TYPE"] = "GASR";

                        }

                    }

                    // Rows with a blank operation keep ITEM_OP_NAME null. Any other operation gets
                    // its name, or an empty string when mainopitem has no such ID.
                    if (dr["ITEM_OP_ID"].ToString().Trim() != string.Empty)
                    {
                        row = mainopitem.Rows.Find(dr["ITEM_OP_ID"]);
                        if (row != null)
                        {
                            dr["ITEM_OP_NAME"] = row["ITEM_OP_NAME"];
                        }
                        else
                        {
                            dr["ITEM_OP_NAME"] = "";
                        }
                    }

                    // Contains is a substring test on the joined string, not a list lookup. When
                    // it matches, the current child becomes the row's parent and replaces any
                    // parent set for an earlier child.
                    if (orgIDChild.Contains(dr["ORGANIZATION_ID"].ToString()))
                    {
                        dr["PARENT_ORGANIZATION"] = orgrow["ORGANIZATION_ID"];
                    }
                }

            }

            int origAmountDecimals = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");


            // DAY and an empty name skip the cross-tab setup entirely.
            if (base.crosstablename != string.Empty && base.crosstablename != "DAY")
            {
                // MONTH mode builds the list of period months and gives every loaded row its own
                // month column.
                if (base.crosstablename == "MONTH")
                {
                    // crosstabledata is rebuilt as a two-column list. MONTH_ID names the month
                    // columns and MONTH_NAME is the caption shown for each.
                    base.crosstabledata = new DataTable();
                    column = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    base.crosstabledata.Columns.Add(column);
                    column = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
                    base.crosstabledata.Columns.Add(column);
                    // MONTH_ID is the primary key of the column list, so two months with the same
                    // number cannot both be added. A repeated month is skipped, and the same month
                    // in different years shares one column.
                    base.crosstabledata.PrimaryKey = new DataColumn[] { base.crosstabledata.Columns["MONTH_ID"] };

                    // Every row gets a text MONTH_ID, so that it can be compared as a string with
                    // the month list.
                    column = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    column.DefaultValue = string.Empty;
                    base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);

                    foreach (DataRow dr in base.DataSet.Tables[base.Template_Table_Tmp].Rows)
                    {
                        // Padding turns month 3 into "03", the same form the month list uses, so
                        // the string comparison further down can match. Without it, a row of month
                        // 3 would never equal "03" and would get 0 in every month column.
                        dr["MONTH_ID"] = dr["MONTH"].ToString().PadLeft(2, '0');
                    }
                    // Walks colCount + 1 months from DayStart. AddMonths carries the year across
                    // December, so when starting in month 11, i = 2 gives month 1 of the next
                    // year.
                    for (int i = 0; i <= colCount; i++)
                    {
                        DataRow rw;
                        rw = base.crosstabledata.NewRow();
                        rw["MONTH_ID"] = Convert.ToString(this.ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // The caption pairs the month name from ReportPeriod.GetMonth with " - "
                        // and the year. This is the only place the year survives, because MONTH_ID
                        // holds just the month number.
                        rw["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(base.GARRERIAMain, this.ReportPeriod.DayStart.AddMonths(i).Month) + " - " + this.ReportPeriod.DayStart.AddMonths(i).Year;
                        if (base.crosstabledata.Rows.Find(rw["MONTH_ID"]) == null)
                            base.crosstabledata.Rows.Add(rw);
                        base.crosstabledata.AcceptChanges();
                    }
                    // crosstable gets a copy taken at this point, so it keeps the month list as
                    // built. crossidfield names the column the later loops read to form the month
                    // column names.
                    base.crosstable = base.crosstabledata.Copy();
                    base.crossidfield = "MONTH_ID";
                    // For each month m this adds QUANTITY_WH_CURRENT_m and fills it for every row
                    // present now. In a period of months 02 to 04, a row of month 03 with
                    // QUANTITY_WH_CURRENT 40 gets 0, 40 and 0 in the _02, _03 and _04 columns.
                    // Rows added later are not touched by this loop and get month values only
                    // where code sets them.
                    foreach (DataRow dr in base.crosstabledata.Rows)
                    {
                        column = new DataColumn("QUANTITY_WH_CURRENT_" + dr[base.crossidfield], Type.GetType("System.Decimal"));
                        base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);
                        foreach (DataRow drTong in base.DataSet.Tables[base.Template_Table_Tmp].Rows)
                        {
                            // A row's own month receives its warehouse quantity; every other month
                            // column gets 0 instead of null.
                            if (drTong["MONTH_ID"].ToString() == dr[base.crossidfield].ToString())
                            {
                                drTong["QUANTITY_WH_CURRENT_" + dr[base.crossidfield]] = drTong["QUANTITY_WH_CURRENT"];
                            }
                            else
                            {
                                drTong["QUANTITY_WH_CURRENT_" + dr[base.crossidfield]] = 0;
                            }
                        }
                    }
                }
                else
                {

                    // QUARTER mode adds nothing here. Any other mode name is looked up as a table.
                    if (base.crosstablename != "QUARTER")
                    {
                        // The key column of the named table becomes crossidfield, and its values
                        // name the extra columns.
                        base.crossidfield = GARRERIAMain.TableManager.GetKeyColumn(base.crosstablename);
                        // Lists the distinct key values found in sale_view for the period and
                        // filter. Each value becomes a QUANTITY_WH_CURRENT_ column.
                        str44 = "select distinct " + base.crossidfield + " from sale_view  where " + base.FilterString + " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " order by " + base.crossidfield;
                        command = base.GARRERIAMain.DbMain.GetSqlStringCommand(str44);
                        base.crosstabledata = base.GARRERIAMain.DbMain.LoadDataTable(command, base.crosstablename);
                        foreach (DataRow dr in base.crosstabledata.Rows)
                        {
                            column = new DataColumn("QUANTITY_WH_CURRENT_" + dr[base.crossidfield], Type.GetType("System.Decimal"));
                            base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);
                            foreach (DataRow drTong in base.DataSet.Tables[base.Template_Table_Tmp].Rows)
                            {
                                if (drTong["MONTH_ID"].ToString() == dr[base.crossidfield].ToString())
                                {
                                    drTong["QUANTITY_WH_CURRENT_" + dr[base.crossidfield]] = drTong["QUANTITY_WH_CURRENT"];
                                }
                                else
                                {
                                    drTong["QUANTITY_WH_CURRENT_" + dr[base.crossidfield]] = 0;
                                }
                            }
                        }

                        // In this mode crosstable is the named table's full definition rather than
                        // a copy of crosstabledata.
                        base.crosstable = GARRERIAMain.TableManager.LoadTableDefinition(base.crosstablename);
                    }
                }
            }

          
            //Tong A11
            row = null;
            // str39 is the value list for every grouping from here on. The month columns are
            // appended so they are summed too: with months 02 and 03, it ends
            // "...,AMOUNT_LK_CURRENT,QUANTITY_WH_CURRENT_02,QUANTITY_WH_CURRENT_03".
            str39 = "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT";

            // One name is appended per cross-tab row, in list order. With no cross-tab rows, str39
            // stays the fourteen base columns.
            foreach (DataRow bgmonth in base.crosstabledata.Rows)
            {
                str39 = str39 + ",QUANTITY_WH_CURRENT_" + bgmonth[base.crossidfield];
            }

          
                // Clears any TOTALA left in the DataSet by an earlier calculation before it is
                // filled again.
                if (base.DataSet.Tables["TOTALA"] != null)
                {
                    base.DataSet.Tables["TOTALA"].Clear();
                }

                // TOTALA holds one total per child organization and GROUP_GAS_TYPE. It is built
                // from the loaded rows only, because no summary row exists yet. Rows without a
                // type form their own group, which the A-row loop below ignores.
                GARRERIA.Base.Utilities.Functions.GroupTableAllowZero(base.DataSet, base.Template_Table_Tmp, "TOTALA", "PARENT_ORGANIZATION, GROUP_GAS_TYPE", str39);

                // temp counts month iterations within each block, so temp == 1 holds only for the
                // first month of each block. Non-month figures are written once
                // there and left null elsewhere. That keeps the final regroup from adding them
                // once per month.
                int temp = 0;

                // For each child, month and TOTALA row, this adds an A1 row for GASR totals and an
                // A2 row for GASB totals. A child thus gets as many A1 rows as there are months
                // times GASR rows in TOTALA, and the final regroup folds them into one A1 line.
                foreach (DataRow dr in orgparent.Rows)
                {
                    temp = 0;
                    // Each cross-tab row is one month. The rows below copy only that month's
                    // column.
                    foreach (DataRow bgmonth in base.crosstabledata.Rows)
                    {
                        temp = temp + 1;

                        foreach (DataRow drTong in base.DataSet.Tables["TOTALA"].Rows)
                        {

                            // GASR totals become A1 rows with detail code 0011 and the str33
                            // caption.
                            if (drTong["GROUP_GAS_TYPE"].ToString() == "GASR")
                            {
                                row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                                // When the TOTALA row belongs to this child, its month column is
                                // copied every month and its period figures only in the first
                                // month.
                                if (drTong["PARENT_ORGANIZATION"].ToString() == dr["ORGANIZATION_ID"].ToString())
                                {
                                    row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                                    row["TRAN_GROUP"] = "A";
                                    row["TRAN_GROUP_DETAIL"] = "0011";
                                    row["ITEM_ID"] = "A1";
                                    row["ITEM_NAME"] = str33;
                                    row["FONT_BOLD"] = 1;
                                    row["GROUP_GAS"] = "";
                                    // A GASR total with _02 = 5 and _03 = 7 yields an A1 row
                                    // holding 5 in _02 for month 02 and another holding 7 in _03
                                    // for month 03. After the regroup, the line shows 5 and 7 once
                                    // each.
                                    row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = drTong["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]];

                                    if (temp == 1)
                                    {
                                        row["BUDGET_QUANTITY"] = drTong["BUDGET_QUANTITY"];
                                        row["BUDGET_AMOUNT"] = drTong["BUDGET_AMOUNT"];
                                        row["QUANTITY_CURRENT"] = drTong["QUANTITY_CURRENT"];
                                        row["QUANTITY_WH_CURRENT"] = drTong["QUANTITY_WH_CURRENT"];
                                        row["AMOUNT_CURRENT"] = drTong["AMOUNT_CURRENT"];
                                        row["QUANTITY_LK_CURRENT"] = drTong["QUANTITY_LK_CURRENT"];
                                        row["QUANTITY_WH_LK_CURRENT"] = drTong["QUANTITY_WH_LK_CURRENT"];
                                        row["AMOUNT_LK_CURRENT"] = drTong["AMOUNT_LK_CURRENT"];
                                    }
                                    row["MONTH_ID"] = drTong["MONTH_ID"];
                                }
                                else
                                {
                                    // A TOTALA row belonging to another child still yields an A1
                                    // row for this child, with every figure multiplied by 0, so
                                    // each child gets an A1 line even when only other children
                                    // have GASR data. The decimal casts need these TOTALA cells to
                                    // hold decimals.
                                    row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                                    row["TRAN_GROUP"] = "A";
                                    row["TRAN_GROUP_DETAIL"] = "0011";
                                    row["ITEM_ID"] = "A1";
                                    row["ITEM_NAME"] = str33;
                                    row["FONT_BOLD"] = 1;
                                    row["GROUP_GAS"] = "";
                                    row["BUDGET_QUANTITY"] = (decimal)drTong["BUDGET_QUANTITY"] * 0;
                                    row["BUDGET_AMOUNT"] = (decimal)drTong["BUDGET_AMOUNT"] * 0;
                                    row["QUANTITY_CURRENT"] = (decimal)drTong["QUANTITY_CURRENT"] * 0;
                                    row["QUANTITY_WH_CURRENT"] = (decimal)drTong["QUANTITY_WH_CURRENT"] * 0;
                                    row["AMOUNT_CURRENT"] = (decimal)drTong["AMOUNT_CURRENT"] * 0;
                                    row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = (decimal)drTong["QUANTITY_WH_CURRENT"] * 0;
                                    row["QUANTITY_LK_CURRENT"] = (decimal)drTong["QUANTITY_LK_CURRENT"] * 0;
                                    row["QUANTITY_WH_LK_CURRENT"] = (decimal)drTong["QUANTITY_WH_LK_CURRENT"] * 0;
                                    row["AMOUNT_LK_CURRENT"] = (decimal)drTong["AMOUNT_LK_CURRENT"] * 0;
                                }
                                // Added rows never set ITEM_OP_ID or GROUP_GAS_TYPE. That keeps
                                // them out of the operation-filtered Compute calls and out of the
                                // type groupings further down.
                                base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                            }


                            // GASB totals take the same path, producing A2 rows with detail code
                            // 0021 and the str34 caption.
                            if (drTong["GROUP_GAS_TYPE"].ToString() == "GASB")
                            {
                                row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                                // Matching and zeroing work as for the A1 rows: only this child's
                                // own GASB total carries figures.
                                if (drTong["PARENT_ORGANIZATION"].ToString() == dr["ORGANIZATION_ID"].ToString())
                                {
                                    row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                                    row["TRAN_GROUP"] = "A";
                                    row["TRAN_GROUP_DETAIL"] = "0021";
                                    row["ITEM_ID"] = "A2";
                                    row["ITEM_NAME"] = str34;
                                    row["FONT_BOLD"] = 1;
                                    row["GROUP_GAS"] = "";
                                    row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = drTong["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]];

                                    if (temp == 1)
                                    {
                                        row["BUDGET_QUANTITY"] = drTong["BUDGET_QUANTITY"];
                                        row["BUDGET_AMOUNT"] = drTong["BUDGET_AMOUNT"];
                                        row["QUANTITY_CURRENT"] = drTong["QUANTITY_CURRENT"];
                                        row["QUANTITY_WH_CURRENT"] = drTong["QUANTITY_WH_CURRENT"];
                                        row["AMOUNT_CURRENT"] = drTong["AMOUNT_CURRENT"];
                                        row["QUANTITY_LK_CURRENT"] = drTong["QUANTITY_LK_CURRENT"];
                                        row["QUANTITY_WH_LK_CURRENT"] = drTong["QUANTITY_WH_LK_CURRENT"];
                                        row["AMOUNT_LK_CURRENT"] = drTong["AMOUNT_LK_CURRENT"];
                                    }
                                    row["MONTH_ID"] = drTong["MONTH_ID"];
                                }
                                else
                                {
                                    row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                                    row["TRAN_GROUP"] = "A";
                                    row["TRAN_GROUP_DETAIL"] = "0021";
                                    row["ITEM_ID"] = "A2";
                                    row["ITEM_NAME"] = str34;
                                    row["FONT_BOLD"] = 1;
                                    row["GROUP_GAS"] = "";
                                    row["BUDGET_QUANTITY"] = (decimal)drTong["BUDGET_QUANTITY"] * 0;
                                    row["BUDGET_AMOUNT"] = (decimal)drTong["BUDGET_AMOUNT"] * 0;
                                    row["QUANTITY_CURRENT"] = (decimal)drTong["QUANTITY_CURRENT"] * 0;
                                    row["QUANTITY_WH_CURRENT"] = (decimal)drTong["QUANTITY_WH_CURRENT"] * 0;
                                    row["AMOUNT_CURRENT"] = (decimal)drTong["AMOUNT_CURRENT"] * 0;
                                    row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = (decimal)drTong["QUANTITY_WH_CURRENT"] * 0;
                                    row["QUANTITY_LK_CURRENT"] = (decimal)drTong["QUANTITY_LK_CURRENT"] * 0;
                                    row["QUANTITY_WH_LK_CURRENT"] = (decimal)drTong["QUANTITY_WH_LK_CURRENT"] * 0;
                                    row["AMOUNT_LK_CURRENT"] = (decimal)drTong["AMOUNT_LK_CURRENT"] * 0;

                                }
                                base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                            }
                            
                        }
                   

                        // Builds a bold B header row for this child with zero figures and 0 in
                        // this month's column.
                        row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                        row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                        row["TRAN_GROUP"] = "B";
                        row["TRAN_GROUP_DETAIL"] = "0010";
                        row["ITEM_ID"] = "B";
                        row["ITEM_NAME"] = "";
                        row["FONT_BOLD"] = 1;
                        row["GROUP_GAS"] = "";
                        row["BUDGET_QUANTITY"] = 0;
                        row["BUDGET_AMOUNT"] = 0;
                        row["QUANTITY_CURRENT"] = 0;
                        row["QUANTITY_WH_CURRENT"] = 0;
                        row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = 0;
                        row["AMOUNT_CURRENT"] = 0;
                        row["AMOUNT_LK_CURRENT"] = 0;
                        row["QUANTITY_WH_LK_CURRENT"] = 0;

                    base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                }
            }

            //Tong A
            if (base.DataSet.Tables["TOTALAB"] != null)
            {
                base.DataSet.Tables["TOTALAB"].Clear();
            }

             // TOTALAB now holds one total per child and TRAN_GROUP. Group A sums the A1 and A2
             // rows just added. Group B sums the loaded rows together with any B header rows. Rows
             // with a null parent form their own groups. These totals feed the section header
             // lines added near the end.
             GARRERIA.Base.Utilities.Functions.GroupTableAllowZero(base.DataSet, base.Template_Table_Tmp, "TOTALAB", "PARENT_ORGANIZATION, TRAN_GROUP", str39);
         


            //Tong cong
            if (base.DataSet.Tables["TOTALORG"] != null)
            {
                base.DataSet.Tables["TOTALORG"].Clear();
            }

            // TOTALORG is built from TOTALA rather than from the working table, so the A rows
            // added above are not counted a second time. It holds one total per child over all of
            // that child's TOTALA rows.
            GARRERIA.Base.Utilities.Functions.GroupTableAllowZero(base.DataSet, "TOTALA", "TOTALORG", "PARENT_ORGANIZATION", str39);
            temp = 0;
            // For each child and month, the code below appends the fixed B subtotal lines, each
            // computed from the loaded rows with DataTable.Compute. Every filter names ITEM_OP_ID
            // and summary rows never carry one, so rows added by earlier iterations never feed a
            // later sum.
            foreach (DataRow dr in orgparent.Rows)
            {
                temp = 0;
                foreach (DataRow bgmonth in base.crosstabledata.Rows)
                {
                    temp = temp + 1;

                    // The sums are reassigned for every line, and each failed Compute resets its
                    // own variable to 0, so no value carries over from one line to the next.
                    decimal budgetQty = 0;
                    decimal budgetAmount = 0;

                    decimal currentQty = 0;
                    decimal currentQtyWh = 0;
                    decimal currentAmount = 0;

                    decimal lkCurrentQty = 0;
                    decimal lkCurrentQtyWh = 0;
                    decimal lkCurrentAmout = 0;


                    // B1 line: str13, str14 and str15 together for this child and month, captioned
                    // with str27.
                    row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();
                    row["TRAN_GROUP"] = "B";
                    row["TRAN_GROUP_DETAIL"] = "011";
                    row["ITEM_ID"] = "B1";
                    row["ITEM_NAME"] = str27;
                    // MONTH_ID comes from the month list, so this line exists for a month even
                    // when no loaded row falls in that month.
                    row["MONTH_ID"] = bgmonth["MONTH_ID"];
                    row["FONT_BOLD"] = 1;
                    row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                    
                        try
                        {
                            // Compute returns DBNull when no row matches the filter. The cast to
                            // decimal then throws, and the catch turns the value into 0. A month
                            // with no rows for these operations therefore yields zeros.
                            budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                        catch { budgetQty = 0; }
                        try
                        {
                                budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                        catch { budgetAmount = 0; }
                        
                        try
                        {
                         
                                // Period quantity for this month only. With 30 in month 02 and 20
                                // in month 03, the two month lines get 30 and 20, and the regroup
                                // shows 50.
                                currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                        catch { currentQty = 0; }

                        try
                        {
                            // QUANTITY_WH_CURRENT for this month is also copied into the month's
                            // own column below, so on B lines the month column equals that month's
                            // warehouse quantity.
                            currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                        }
                        catch { currentQtyWh = 0; }
                        try
                        {
                       
                                // The year-to-date sums have no MONTH_ID filter. They add up the
                                // child's rows from every month since the start of the year,
                                // including months before the period. Written on all three month
                                // rows of a three-month period, a year-to-date 300 would regroup
                                // to 900, so only the first month gets it.
                                lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                        catch { lkCurrentQty = 0; }
                        try
                        {
                      
                                lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                        }
                        catch { lkCurrentQtyWh = 0; }
                        try
                        {
                          
                                // AMOUNT_CURRENT is summed for this month only, so the final
                                // regroup adds the months up to the period's amount.
                                currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                        catch { currentAmount = 0; }
                        try
                        {
                           
                                lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                        catch { lkCurrentAmout = 0; }

                        // Budget sums are month-filtered, and all budget rows sit in the start
                        // month. budgetQty and budgetAmount are therefore non-zero only for the
                        // first cross-tab month, which is also the iteration where temp == 1.
                        row["BUDGET_QUANTITY"] = budgetQty;
                        row["BUDGET_AMOUNT"] = budgetAmount;
                        row["QUANTITY_CURRENT"] = currentQty;
                        row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                        // Only this month's column is set. The other month columns stay null on
                        // this row and are filled by the rows for their own months.
                        row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                        row["AMOUNT_CURRENT"] = currentAmount;

                        
                        // Only each block's first month carries the cumulative figures. This
                        // matches the rule described at temp above.
                        if (temp == 1)
                        {
                            row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                            row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                            row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                        }
                        // These rows are identified in the final regroup by PARENT_ORGANIZATION,
                        // ITEM_ID, TRAN_GROUP and TRAN_GROUP_DETAIL, and ITEM_OP_ID stays null on
                        // them.
                        base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);





                        // B101 line: the B1 operations limited to the sql20 codes, that is, to
                        // items from the ITEM_ID_GR list; captioned with str33.
                        row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                        
                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0111";
                            row["ITEM_ID"] = "B101";
                            row["ITEM_NAME"] = str33;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                            // Combined with the operation filter, sql20 keeps only rows the
                            // tagging pass coded as GR items. A str14 row of an item in itemrh
                            // carries 01311 and is counted; the same operation on an itemghas item
                            // carries 01321 and is not.
                            budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                    currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentQty = 0; }
                            try
                            {
                            currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentQtyWh = 0; }

                            try
                            {
                    // The year-to-date sum keeps the sql20 filter but drops the month filter, as
                    // on the B1 line.
                    lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND " + sql20 + "   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                    lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND " + sql20 + "   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                    currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND " + sql20 + "   AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                    lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND " + sql20 + "   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B102 line: the same operations limited to sql19, the codes of
                            // ITEM_ID_GB items; captioned with str34. B101 plus B102 equals B1
                            // only when every loaded item matched one of the two lists, because an
                            // unmatched item has neither code.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0112";
                            row["ITEM_ID"] = "B102";
                            row["ITEM_NAME"] = str34;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];


                            try
                            {
                        // The sql19 filter is the only difference from the B101 sums.
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
    
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                    lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "') AND " + sql19 + "  AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + str13 + "' OR ITEM_OP_ID = '" + str14 + "' OR ITEM_OP_ID = '" + str15 + "')  AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);


                            // Line for str13 alone. Its ITEM_ID is the configured operation value
                            // itself, which keeps it apart from fixed IDs such as B1 in the final
                            // regroup.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "012";
                            row["ITEM_ID"] = str13;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            // The caption is the operation's name from mainopitem, or empty when
                            // mainopitem does not contain it.
                            row1 = mainopitem.Rows.Find(str13);
                            if (row1 != null)
                            {
                                row["ITEM_NAME"] = row1["ITEM_OP_NAME"];
                            }
                        
                            else
                            {
                                row["ITEM_NAME"] = "";
                            }
                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str13 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str13 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                        // Sums only rows of operation str13. With no rows for it in this month,
                        // the catch leaves 0.
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        // Year-to-date for str13 across all months for this child, written only on
                        // the first month's line.
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str13 + "'   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str13 + "'   AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str13 + "'   AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str13 + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B111 line: str13 limited to GR items through sql20, captioned with
                            // str33.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0121";
                            row["ITEM_ID"] = "B111";
                            row["ITEM_NAME"] = str33;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        // Only rows coded 01211 can pass both filters here, because the tagging
                        // pass gives that code to str13 rows with an itemrh item.
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str13 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql20 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql20 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B112 line: str13 limited to GB items through sql19, captioned with
                            // str34. Only rows coded 01221 pass.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0122";
                            row["ITEM_ID"] = "B112";
                            row["ITEM_NAME"] = str34;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str13 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str13 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // Line for str14 alone, built like the str13 line, with ITEM_ID set to
                            // the str14 value.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "013";
                            row["ITEM_ID"] = str14;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            // The str14 caption comes from mainopitem and is empty when str14 is
                            // missing there.
                            row1 = mainopitem.Rows.Find(str14);
                            if (row1 != null)
                            {
                                row["ITEM_NAME"] = row1["ITEM_OP_NAME"];
                            }
                          
                            else
                            {
                                row["ITEM_NAME"] = "";
                            }

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str14 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str14 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                        // With 12 units of str14 in this month and a return relabelled to str14,
                        // the return would reduce this figure; the return CASE, however, maps no
                        // class to str14.
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B121 line: str14 limited to GR items through sql20, captioned with
                            // str33; only code 01311 passes.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0131";
                            row["ITEM_ID"] = "B121";
                            row["ITEM_NAME"] = str33;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];


                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str14 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql20 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B122 line: str14 limited to GB items through sql19, captioned with
                            // str34; only code 01321 passes.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0132";
                            row["ITEM_ID"] = "B122";
                            row["ITEM_NAME"] = str34;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str14 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str14 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // Line for str15 alone, built like the str13 line. Returns of the
                            // str20 classes land here, so its figures are net of those returns.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "014";
                            row["ITEM_ID"] = str15;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            row1 = mainopitem.Rows.Find(str15);
                            if (row1 != null)
                            {
                                row["ITEM_NAME"] = row1["ITEM_OP_NAME"];
                            }
                          
                            else
                            {
                                row["ITEM_NAME"] = "";
                            }


                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str15 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str15 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                        // Returns were loaded with negated figures, so 40 sold and 5 returned in
                        // the same month show 35 here.
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B131 line: str15 limited to GR items, captioned with str33; only
                            // code 01411 passes.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0141";
                            row["ITEM_ID"] = "B131";
                            row["ITEM_NAME"] = str33;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str15 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "'  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql20 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql20 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B132 line: str15 limited to GB items, captioned with str34; only
                            // code 01421 passes.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0142";
                            row["ITEM_ID"] = "B132";
                            row["ITEM_NAME"] = str34;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str15 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str15 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B2 line: str16 and str17 together, captioned with str28.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "021";
                            row["ITEM_ID"] = "B2";
                            row["ITEM_NAME"] = str28;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        // Both operations are summed together: 8 for str16 and 6 for str17 in one
                        // month give 14.
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                    budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentQty = 0; }
                            try
                            {
                currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentAmount = 0; }
                            try
                            {
                lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B201 line: str16 and str17 limited to GR items, so codes 02211 and
                            // 02311 pass; captioned with str33.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0211";
                            row["ITEM_ID"] = "B201";
                            row["ITEM_NAME"] = str33;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B202 line: the same operations limited to GB items, codes 02221 and
                            // 02321; captioned with str34.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0212";
                            row["ITEM_ID"] = "B202";
                            row["ITEM_NAME"] = str34;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentQty = 0; }
                            try
                            {
                currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql19 + "  AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + str16 + "' OR ITEM_OP_ID = '" + str17 + "') AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B21 line: str16 alone. Its ITEM_ID is the fixed value B21, unlike
                            // the B1 operation lines, whose ITEM_ID is the operation value.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "022";
                            row["ITEM_ID"] = "B21";
                            // The caption comes from the str16 entry in mainopitem; a missing
                            // entry gives an empty name.
                            row1 = mainopitem.Rows.Find(str16);
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            if (row1 != null)
                            {
                                row["ITEM_NAME"] = row1["ITEM_OP_NAME"];
                            }
                          
                            else
                            {
                                row["ITEM_NAME"] = "";
                            }

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str16 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str16 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentQty = 0; }
                            try
                            {
                currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentAmount = 0; }
                            try
                            {
                lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                            
                            // B211 line: str16 limited to GR items (code 02211), captioned with
                            // str33.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0221";
                            row["ITEM_ID"] = "B211";
                            row["ITEM_NAME"] = str33;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str16 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str16 + "'  AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql20 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B212 line: str16 limited to GB items (code 02221), captioned with
                            // str34.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0222";
                            row["ITEM_ID"] = "B212";
                            row["ITEM_NAME"] = str34;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str16 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str16 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B22 line: str17 alone, with the fixed ITEM_ID B22 and its caption
                            // from mainopitem.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "023";
                            row["ITEM_ID"] = "B22";
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            // A missing str17 entry in mainopitem leaves the caption empty.
                            row1 = mainopitem.Rows.Find(str17);
                            if (row1 != null)
                            {
                                row["ITEM_NAME"] = row1["ITEM_OP_NAME"];
                            }
                          
                            else
                            {
                                row["ITEM_NAME"] = "";
                            }


                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str17 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str17 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B221 line: str17 limited to GR items (code 02311), captioned with
                            // str33.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0231";
                            row["ITEM_ID"] = "B221";
                            row["ITEM_NAME"] = str33;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];


                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str17 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str17 + "'  AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql20 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B222 line: str17 limited to GB items (code 02321), captioned with
                            // str34.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0232";
                            row["ITEM_ID"] = "B222";
                            row["ITEM_NAME"] = str34;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str17 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                        }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str17 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B3 line: str18 alone, captioned with str29.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "031";
                            row["ITEM_ID"] = "B3";
                            row["ITEM_NAME"] = str29;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        // str18 rows include returns of the str23 classes, relabelled by the CASE,
                        // so these sums are net of them.
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str18 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str18 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                    }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");
                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }

                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B301 line: str18 limited to GR items (code 03111), captioned with
                            // str33.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0311";
                            row["ITEM_ID"] = "B301";
                            row["ITEM_NAME"] = str33;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str18 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql20 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql20 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql20 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);

                            // B302 line: str18 limited to GB items (code 03121), captioned with
                            // str34.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();

                            row["TRAN_GROUP"] = "B";
                            row["TRAN_GROUP_DETAIL"] = "0312";
                            row["ITEM_ID"] = "B302";
                            row["ITEM_NAME"] = str34;
                            row["MONTH_ID"] = bgmonth["MONTH_ID"];
                            row["FONT_BOLD"] = 1;
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];

                            try
                            {
                        budgetQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + str18 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetQty = 0; }
                            try
                            {
                        budgetAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { budgetAmount = 0; }
                            try
                            {
                        currentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQty = 0; }
                            try
                            {
                        currentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { currentQtyWh = 0; }
                            try
                            {
                        lkCurrentQty = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql19 + "  AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "'");

                            }
                            catch { lkCurrentQty = 0; }
                            try
                            {
                        lkCurrentQtyWh = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentQtyWh = 0; }
                            try
                            {
                        currentAmount = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql19 + " AND MONTH_ID = '" + (string)bgmonth["MONTH_ID"] + "' AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { currentAmount = 0; }
                            try
                            {
                        lkCurrentAmout = (decimal)base.DataSet.Tables[base.Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + str18 + "' AND " + sql19 + " AND PARENT_ORGANIZATION = '" + dr["ORGANIZATION_ID"].ToString() + "' ");

                            }
                            catch { lkCurrentAmout = 0; }


                            row["BUDGET_QUANTITY"] = budgetQty;
                            row["BUDGET_AMOUNT"] = budgetAmount;
                            row["QUANTITY_CURRENT"] = currentQty;
                            row["QUANTITY_WH_CURRENT"] = currentQtyWh;
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = currentQtyWh;
                            row["AMOUNT_CURRENT"] = currentAmount;

                            if (temp == 1)
                            {
                                row["QUANTITY_LK_CURRENT"] = lkCurrentQty;
                                row["QUANTITY_WH_LK_CURRENT"] = lkCurrentQtyWh;
                                row["AMOUNT_LK_CURRENT"] = lkCurrentAmout;
                            }

                            // This completes the 24 lines appended per child and month. With two
                            // children and three months the block adds 144 rows, and the final
                            // regroup folds them into 48.
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                   
                    }
                }
            

             //Chen dien giai

           
           foreach (DataRow dr in base.DataSet.Tables[base.Template_Table_Tmp].Rows)
            {
                // Second tagging pass over every row now in the table. Summary rows have no
                // ITEM_OP_ID, so they never match the operation tests here, and a summary row's
                // ITEM_NAME changes only if its ITEM_ID is also a DM_ITEM key. GROUP_GAS and
                // GROUP_GAS_TYPE are left as they are.
                row = itemghas.Rows.Find(dr["ITEM_ID"]);
                if (row != null)
                {
                    dr["ITEM_NAME"] = row["ITEM_NAME"];

                    // Applies the same GB detail codes as the first pass to rows whose item is in
                    // itemghas.
                    if (dr["ITEM_OP_ID"].ToString() == str13)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01221";

                    }
                    if (dr["ITEM_OP_ID"].ToString() == str14)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01321";

                    }
                    if (dr["ITEM_OP_ID"].ToString() == str15)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01421";

                    }

                    if (dr["ITEM_OP_ID"].ToString() == str16)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02221";

                    }
                    if (dr["ITEM_OP_ID"].ToString() == str17)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02321";

                    }
                    if (dr["ITEM_OP_ID"].ToString() == str18)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "03121";

                    }

                }

                // Applies the GR codes, again overriding the GB ones for items found in both
                // lists.
                row = itemrh.Rows.Find(dr["ITEM_ID"]);
                if (row != null)
                {
                    dr["ITEM_NAME"] = row["ITEM_NAME"];

                    if (dr["ITEM_OP_ID"].ToString() == str13)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01211";

                    }
                    if (dr["ITEM_OP_ID"].ToString() == str14)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01311";

                    }
                    if (dr["ITEM_OP_ID"].ToString() == str15)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01411";

                    }
                    if (dr["ITEM_OP_ID"].ToString() == str16)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02211";

                    }
                    if (dr["ITEM_OP_ID"].ToString() == str17)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02311";

                    }
                    if (dr["ITEM_OP_ID"].ToString() == str18)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "03111";

                    }

                }

                // Names the operation of every row that has one; summary rows, with a null
                // ITEM_OP_ID, skip this.
                if (dr["ITEM_OP_ID"].ToString().Trim() != string.Empty)
                {
                    row = mainopitem.Rows.Find(dr["ITEM_OP_ID"]);
                    if (row != null)
                    {
                        dr["ITEM_OP_NAME"] = row["ITEM_OP_NAME"];
                    }
                    else
                    {
                        dr["ITEM_OP_NAME"] = "";
                    }
                }
            }

            //tong Gas nho 
            if (base.DataSet.Tables["TOTAL"] != null)
            {
                // TOTAL is cleared here and again before its second use, because it holds two
                // different groupings in turn.
                base.DataSet.Tables["TOTAL"].Clear();
            }
            // TOTAL groups by child, group, item and GROUP_GAS, giving one total per item and tag.
            // Rows added so far have GROUP_GAS set to empty or left null, so only tagged loaded
            // rows reach the four branches below. An item sold under str13 and str14 for one
            // child, both tagged TT-GASR, becomes a single TOTAL row.
            GARRERIA.Base.Utilities.Functions.GroupTableAllowZero(base.DataSet, base.Template_Table_Tmp, "TOTAL", "PARENT_ORGANIZATION,TRAN_GROUP,ITEM_ID,GROUP_GAS",str39);
            temp = 0;
            foreach (DataRow dr in orgparent.Rows)
            {
                temp = 0;
                foreach (DataRow bgmonth in base.crosstabledata.Rows)
                {
                    temp = temp + 1;

                    foreach (DataRow drTong in base.DataSet.Tables["TOTAL"].Rows)
                    {
                        // Unlike the A1/A2 loop, TOTAL rows belonging to other children are
                        // skipped here, so no zero rows are added for them.
                        if (drTong["PARENT_ORGANIZATION"].ToString() != dr["ORGANIZATION_ID"].ToString())
                        {
                            continue;
                        }
                        //Gas nho ban le
                        if (drTong["GROUP_GAS"].ToString() == "TT-GASR")
                        {
                            // Per-item detail line for the TT-GASR tag, with code 01111 and
                            // FONT_BOLD 0.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                            row["TRAN_GROUP"] = drTong["TRAN_GROUP"];
                            row["TRAN_GROUP_DETAIL"] = "01111";
                            row["ITEM_ID"] = drTong["ITEM_ID"];
                            row["ITEM_NAME"] = drTong["ITEM_NAME"];
                            row["GROUP_GAS"] = "";
                            row["FONT_BOLD"] = 0;
                            // The month column is copied on every month's row and the period
                            // figures only on the first, the same way as for the A1 rows.
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = drTong["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]];

                            if (temp == 1)
                            {
                                row["BUDGET_QUANTITY"] = drTong["BUDGET_QUANTITY"];
                                row["BUDGET_AMOUNT"] = drTong["BUDGET_AMOUNT"];
                                row["QUANTITY_CURRENT"] = drTong["QUANTITY_CURRENT"];
                                row["QUANTITY_WH_CURRENT"] = drTong["QUANTITY_WH_CURRENT"];
                                row["AMOUNT_CURRENT"] = drTong["AMOUNT_CURRENT"];
                                row["QUANTITY_LK_CURRENT"] = drTong["QUANTITY_LK_CURRENT"];
                                row["QUANTITY_WH_LK_CURRENT"] = drTong["QUANTITY_WH_LK_CURRENT"];
                                row["AMOUNT_LK_CURRENT"] = drTong["AMOUNT_LK_CURRENT"];
                            }
                            row["MONTH_ID"] = drTong["MONTH_ID"];
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                        }

                        //Gas nho binh bo
                        if (drTong["GROUP_GAS"].ToString() == "TT-GASB")
                        {
                            // Per-item detail line for the TT-GASB tag, with code 01121.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                            row["TRAN_GROUP"] = drTong["TRAN_GROUP"];
                            row["TRAN_GROUP_DETAIL"] = "01121";
                            row["ITEM_ID"] = drTong["ITEM_ID"]; ;
                            row["ITEM_NAME"] = drTong["ITEM_NAME"];
                            row["GROUP_GAS"] = "";
                            row["FONT_BOLD"] = 0;

                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = drTong["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]];

                            if (temp == 1)
                            {
                                row["BUDGET_QUANTITY"] = drTong["BUDGET_QUANTITY"];
                                row["BUDGET_AMOUNT"] = drTong["BUDGET_AMOUNT"];
                                row["QUANTITY_CURRENT"] = drTong["QUANTITY_CURRENT"];
                                row["QUANTITY_WH_CURRENT"] = drTong["QUANTITY_WH_CURRENT"];
                                row["AMOUNT_CURRENT"] = drTong["AMOUNT_CURRENT"];
                                row["QUANTITY_LK_CURRENT"] = drTong["QUANTITY_LK_CURRENT"];
                                row["QUANTITY_WH_LK_CURRENT"] = drTong["QUANTITY_WH_LK_CURRENT"];
                                row["AMOUNT_LK_CURRENT"] = drTong["AMOUNT_LK_CURRENT"];
                            }
                            row["MONTH_ID"] = drTong["MONTH_ID"];
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                        }
                        //Gas to
                        //Gas to ban le
                        if (drTong["GROUP_GAS"].ToString() == "TG-GASR")
                        {
                            // Per-item detail line for the TG-GASR tag, with code 02111.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                            row["TRAN_GROUP"] = drTong["TRAN_GROUP"];
                            row["TRAN_GROUP_DETAIL"] = "02111";
                            row["ITEM_ID"] = drTong["ITEM_ID"]; ;
                            row["ITEM_NAME"] = drTong["ITEM_NAME"];
                            row["GROUP_GAS"] = "";
                            row["FONT_BOLD"] = 0;

                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = drTong["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]];

                            if (temp == 1)
                            {
                                row["BUDGET_QUANTITY"] = drTong["BUDGET_QUANTITY"];
                                row["BUDGET_AMOUNT"] = drTong["BUDGET_AMOUNT"];
                                row["QUANTITY_CURRENT"] = drTong["QUANTITY_CURRENT"];
                                row["QUANTITY_WH_CURRENT"] = drTong["QUANTITY_WH_CURRENT"];
                                row["AMOUNT_CURRENT"] = drTong["AMOUNT_CURRENT"];
                                row["QUANTITY_LK_CURRENT"] = drTong["QUANTITY_LK_CURRENT"];
                                row["QUANTITY_WH_LK_CURRENT"] = drTong["QUANTITY_WH_LK_CURRENT"];
                                row["AMOUNT_LK_CURRENT"] = drTong["AMOUNT_LK_CURRENT"];
                            }
                            row["MONTH_ID"] = drTong["MONTH_ID"];
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                        }

                        //Gas to binh bo
                        if (drTong["GROUP_GAS"].ToString() == "TG-GASB")
                        {
                            // Per-item detail line for the TG-GASB tag, with code 02121.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                            row["TRAN_GROUP"] = drTong["TRAN_GROUP"];
                            row["TRAN_GROUP_DETAIL"] = "02121";
                            row["ITEM_ID"] = drTong["ITEM_ID"]; ;
                            row["ITEM_NAME"] = drTong["ITEM_NAME"];
                            row["GROUP_GAS"] = "";
                            row["FONT_BOLD"] = 0;

                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = drTong["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]];

                            if (temp == 1)
                            {
                                row["BUDGET_QUANTITY"] = drTong["BUDGET_QUANTITY"];
                                row["BUDGET_AMOUNT"] = drTong["BUDGET_AMOUNT"];
                                row["QUANTITY_CURRENT"] = drTong["QUANTITY_CURRENT"];
                                row["QUANTITY_WH_CURRENT"] = drTong["QUANTITY_WH_CURRENT"];
                                row["AMOUNT_CURRENT"] = drTong["AMOUNT_CURRENT"];
                                row["QUANTITY_LK_CURRENT"] = drTong["QUANTITY_LK_CURRENT"];
                                row["QUANTITY_WH_LK_CURRENT"] = drTong["QUANTITY_WH_LK_CURRENT"];
                                row["AMOUNT_LK_CURRENT"] = drTong["AMOUNT_LK_CURRENT"];
                            }
                            row["MONTH_ID"] = drTong["MONTH_ID"];
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                        }
                        
                    }
                }
            }
            //Tong 5 mat hang
            if (base.DataSet.Tables["TOTAL"] != null)
            {
                // Clears TOTAL for its second use.
                base.DataSet.Tables["TOTAL"].Clear();
            }
            // Regroups by child, item and GROUP_GAS_TYPE. The per-tag detail rows just added carry
            // no type, so only loaded rows count. An item tagged TT-GASR and TG-GASR for one child
            // merges here into a single GASR total, which becomes its A-section item line.
            GARRERIA.Base.Utilities.Functions.GroupTable(base.DataSet, base.Template_Table_Tmp, "TOTAL", "PARENT_ORGANIZATION,ITEM_ID, GROUP_GAS_TYPE", str39);
            temp = 0;
            foreach (DataRow dr in orgparent.Rows)
            {
                temp = 0;
                foreach (DataRow bgmonth in base.crosstabledata.Rows)
                {
                    temp = temp + 1;

                    foreach (DataRow drTong in base.DataSet.Tables["TOTAL"].Rows)
                    {
                        // Skips totals belonging to other children, as in the per-tag loop.
                        if (drTong["PARENT_ORGANIZATION"].ToString() != dr["ORGANIZATION_ID"].ToString())
                        {
                            continue;
                        }
                        //Gas nho ban le
                        if (drTong["GROUP_GAS_TYPE"].ToString() == "GASR")
                        {
                            // A-section item line for GASR totals, with code 00111. GROUP_GAS_TYPE
                            // is set to empty so the new row belongs to neither type group.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                            row["TRAN_GROUP"] = "A";
                            row["TRAN_GROUP_DETAIL"] = "00111";
                            row["ITEM_ID"] = drTong["ITEM_ID"]; ;
                            row["ITEM_NAME"] = drTong["ITEM_NAME"];
                            row["GROUP_GAS"] = "";
                            row["GROUP_GAS_TYPE"] = "";
                            row["FONT_BOLD"] = 0;

                            // Each month's row copies that month's column from the total, so the
                            // regroup reassembles every month column once.
                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = drTong["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]];

                            if (temp == 1)
                            {
                                row["BUDGET_QUANTITY"] = drTong["BUDGET_QUANTITY"];
                                row["BUDGET_AMOUNT"] = drTong["BUDGET_AMOUNT"];
                                row["QUANTITY_CURRENT"] = drTong["QUANTITY_CURRENT"];
                                row["QUANTITY_WH_CURRENT"] = drTong["QUANTITY_WH_CURRENT"];
                                row["AMOUNT_CURRENT"] = drTong["AMOUNT_CURRENT"];
                                row["QUANTITY_LK_CURRENT"] = drTong["QUANTITY_LK_CURRENT"];
                                row["QUANTITY_WH_LK_CURRENT"] = drTong["QUANTITY_WH_LK_CURRENT"];
                                row["AMOUNT_LK_CURRENT"] = drTong["AMOUNT_LK_CURRENT"];
                            }
                            row["MONTH_ID"] = drTong["MONTH_ID"];
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                        }

                        //Gas nho binh bo
                        if (drTong["GROUP_GAS_TYPE"].ToString() == "GASB")
                        {
                            // A-section item line for GASB totals, with code 00211.
                            row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();
                            row["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                            row["TRAN_GROUP"] = "A";
                            row["TRAN_GROUP_DETAIL"] = "00211";
                            row["ITEM_ID"] = drTong["ITEM_ID"]; ;
                            row["ITEM_NAME"] = drTong["ITEM_NAME"];
                            row["GROUP_GAS"] = "";
                            row["GROUP_GAS_TYPE"] = "";
                            row["FONT_BOLD"] = 0;

                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = drTong["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]];

                            if (temp == 1)
                            {
                                row["BUDGET_QUANTITY"] = drTong["BUDGET_QUANTITY"];
                                row["BUDGET_AMOUNT"] = drTong["BUDGET_AMOUNT"];
                                row["QUANTITY_CURRENT"] = drTong["QUANTITY_CURRENT"];
                                row["QUANTITY_WH_CURRENT"] = drTong["QUANTITY_WH_CURRENT"];
                                row["AMOUNT_CURRENT"] = drTong["AMOUNT_CURRENT"];
                                row["QUANTITY_LK_CURRENT"] = drTong["QUANTITY_LK_CURRENT"];
                                row["QUANTITY_WH_LK_CURRENT"] = drTong["QUANTITY_WH_LK_CURRENT"];
                                row["AMOUNT_LK_CURRENT"] = drTong["AMOUNT_LK_CURRENT"];
                            }
                            row["MONTH_ID"] = drTong["MONTH_ID"];
                            base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                        }

                    }

                    // Section header lines from TOTALAB, with detail code 0010 and ITEM_ID and
                    // ITEM_NAME both set to the group letter. The captions for A and B replace
                    // that name at the end.
                    foreach (DataRow dr6 in base.DataSet.Tables["TOTALAB"].Rows)
                    {
                        row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();
                        // For the child's own TOTALAB rows, the month column is copied every month
                        // and the period figures only in the first month.
                        if (dr6["PARENT_ORGANIZATION"].ToString() == dr["ORGANIZATION_ID"].ToString())
                        {
                            row["PARENT_ORGANIZATION"] = dr6["PARENT_ORGANIZATION"];
                            row["TRAN_GROUP"] = dr6["TRAN_GROUP"];
                            row["TRAN_GROUP_DETAIL"] = "0010";
                            row["ITEM_ID"] = dr6["TRAN_GROUP"];
                            row["ITEM_NAME"] = dr6["TRAN_GROUP"]; ;
                            row["GROUP_GAS"] = "";
                            row["GROUP_GAS_TYPE"] = "";
                            row["FONT_BOLD"] = 1;

                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = dr6["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]];

                            if (temp == 1)
                            {
                                row["BUDGET_QUANTITY"] = dr6["BUDGET_QUANTITY"];
                                row["BUDGET_AMOUNT"] = dr6["BUDGET_AMOUNT"];
                                row["QUANTITY_CURRENT"] = dr6["QUANTITY_CURRENT"];
                                row["QUANTITY_WH_CURRENT"] = dr6["QUANTITY_WH_CURRENT"];
                                row["AMOUNT_CURRENT"] = dr6["AMOUNT_CURRENT"];
                                row["QUANTITY_LK_CURRENT"] = dr6["QUANTITY_LK_CURRENT"];
                                row["QUANTITY_WH_LK_CURRENT"] = dr6["QUANTITY_WH_LK_CURRENT"];
                                row["AMOUNT_LK_CURRENT"] = dr6["AMOUNT_LK_CURRENT"];
                            }
                            row["MONTH_ID"] = dr6["MONTH_ID"];
                        }
                        else
                        {
                            // A TOTALAB row belonging to another child yields a zero row filed
                            // under that other child's ID, once per child and month of this loop,
                            // so that child's totals stay unchanged after the regroup. The casts
                            // need decimal cells.
                            row["PARENT_ORGANIZATION"] = dr6["PARENT_ORGANIZATION"];
                            row["TRAN_GROUP"] = dr6["TRAN_GROUP"];
                            row["TRAN_GROUP_DETAIL"] = "0010";
                            row["ITEM_ID"] = dr6["TRAN_GROUP"];
                            row["ITEM_NAME"] = dr6["TRAN_GROUP"]; ;
                            row["GROUP_GAS"] = "";
                            row["GROUP_GAS_TYPE"] = "";
                            row["FONT_BOLD"] = 1;
                            row["BUDGET_QUANTITY"] = (decimal)dr6["BUDGET_QUANTITY"] * 0;
                            row["BUDGET_AMOUNT"] = (decimal)dr6["BUDGET_AMOUNT"] * 0;
                            row["QUANTITY_CURRENT"] = (decimal)dr6["QUANTITY_CURRENT"] * 0;
                            row["QUANTITY_WH_CURRENT"] = (decimal)dr6["QUANTITY_WH_CURRENT"] * 0;
                            row["QUANTITY_LK_CURRENT"] = (decimal)dr6["QUANTITY_LK_CURRENT"] * 0;
                            row["QUANTITY_WH_LK_CURRENT"] = (decimal)dr6["QUANTITY_WH_LK_CURRENT"] * 0;
                            row["AMOUNT_CURRENT"] = (decimal)dr6["AMOUNT_CURRENT"] * 0;
                            row["AMOUNT_LK_CURRENT"] = (decimal)dr6["AMOUNT_LK_CURRENT"] * 0;

                            row["MONTH_ID"] = dr6["MONTH_ID"];
                        }
                        base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                    }

                    // Organization total lines from TOTALORG. ITEM_ID is the child's ID and
                    // ITEM_NAME is its name, with empty group and detail code.
                    foreach (DataRow dr7 in base.DataSet.Tables["TOTALORG"].Rows)
                    {
                        // Looks the child up in orgall by organization ID; a child missing from
                        // orgall gets an empty name.
                        row1 = orgall.Rows.Find(dr7["PARENT_ORGANIZATION"]);
                        row = base.DataSet.Tables[base.Template_Table_Tmp].NewRow();
                        if (dr7["PARENT_ORGANIZATION"].ToString() == dr["ORGANIZATION_ID"].ToString())
                        {
                            row["PARENT_ORGANIZATION"] = dr7["PARENT_ORGANIZATION"];
                            row["TRAN_GROUP"] = "";
                            row["TRAN_GROUP_DETAIL"] = "";
                            row["ITEM_ID"] = dr7["PARENT_ORGANIZATION"];
                            if (row1 != null)
                            {
                                row["ITEM_NAME"] = row1["ORGANIZATION_NAME"];
                            }
                           
                            else
                            {
                                row["ITEM_NAME"] = "";
                            }

                            row["GROUP_GAS"] = "";
                            row["GROUP_GAS_TYPE"] = "";
                            row["FONT_BOLD"] = 1;

                            row["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]] = dr7["QUANTITY_WH_CURRENT_" + bgmonth[crossidfield]];

                            if (temp == 1)
                            {
                                row["BUDGET_QUANTITY"] = dr7["BUDGET_QUANTITY"];
                                row["BUDGET_AMOUNT"] = dr7["BUDGET_AMOUNT"];
                                row["QUANTITY_CURRENT"] = dr7["QUANTITY_CURRENT"];
                                row["QUANTITY_WH_CURRENT"] = dr7["QUANTITY_WH_CURRENT"];
                                row["AMOUNT_CURRENT"] = dr7["AMOUNT_CURRENT"];
                                row["QUANTITY_LK_CURRENT"] = dr7["QUANTITY_LK_CURRENT"];
                                row["QUANTITY_WH_LK_CURRENT"] = dr7["QUANTITY_WH_LK_CURRENT"];
                                row["AMOUNT_LK_CURRENT"] = dr7["AMOUNT_LK_CURRENT"];
                            }
                            row["MONTH_ID"] = dr7["MONTH_ID"];
                        }
                        else
                        {
                            // Zero row under the other child's ID, the same pattern as for the
                            // section headers.
                            row["PARENT_ORGANIZATION"] = dr7["PARENT_ORGANIZATION"];
                            row["TRAN_GROUP"] = "";
                            row["TRAN_GROUP_DETAIL"] = "";
                            row["ITEM_ID"] = dr7["PARENT_ORGANIZATION"];
                            if (row1 != null)
                            {
                                row["ITEM_NAME"] = row1["ORGANIZATION_NAME"];
                            }
                         
                            else
                            {
                                row["ITEM_NAME"] = "";
                            }
                            row["GROUP_GAS"] = "";
                            row["GROUP_GAS_TYPE"] = "";
                            row["FONT_BOLD"] = 1;
                            row["BUDGET_QUANTITY"] = (decimal)dr7["BUDGET_QUANTITY"] * 0;
                            row["BUDGET_AMOUNT"] = (decimal)dr7["BUDGET_AMOUNT"] * 0;
                            row["QUANTITY_CURRENT"] = (decimal)dr7["QUANTITY_CURRENT"] * 0;
                            row["QUANTITY_WH_CURRENT"] = (decimal)dr7["QUANTITY_WH_CURRENT"] * 0;
                            row["QUANTITY_LK_CURRENT"] = (decimal)dr7["QUANTITY_LK_CURRENT"] * 0;
                            row["QUANTITY_WH_LK_CURRENT"] = (decimal)dr7["QUANTITY_WH_LK_CURRENT"] * 0;
                            row["AMOUNT_CURRENT"] = (decimal)dr7["AMOUNT_CURRENT"] * 0;
                            row["AMOUNT_LK_CURRENT"] = (decimal)dr7["AMOUNT_LK_CURRENT"] * 0;

                            row["MONTH_ID"] = dr7["MONTH_ID"];
                        }
                        base.DataSet.Tables[base.Template_Table_Tmp].Rows.Add(row);
                    }
                }
            }
            // Final regroup. The keys exclude MONTH_ID and MONTH, so a line's month rows merge. A1
            // for one child over months 02 to 04 is three rows holding 5, 7 and 9 in _02, _03 and
            // _04; merged, it is one row with all three values and with period figures from the
            // first-month row only. ITEM_OP_ID stays a key, so loaded rows for different
            // operations remain separate lines.
            Functions.GroupTableAllowZero(base.DataSet, base.Template_Table_Tmp, base.Template_Table_Tmp, "PARENT_ORGANIZATION,ITEM_ID, ITEM_OP_ID, TRAN_GROUP, TRAN_GROUP_DETAIL", str39);

            // Year-to-date warehouse quantity as a percentage of budget, or 0 when there is no
            // budget. Year-to-date 150 against a budget of 120 gives 125. As an expression column
            // it follows any later change to either value.
            column = new DataColumn("COMPARE_QUANTITY_TL", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
            base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);

            // Difference of the same two values: 150 against 120 gives 30. The result is 0
            // whenever the budget is 0, even if quantities were sold.
            column = new DataColumn("COMPARE_QUANTITY", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT-BUDGET_QUANTITY)");
            base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);

            // Text form of the percentage. Rows with a ratio of 0 leave it null.
            column = new DataColumn("STR_COMPARE_QUANTITY_TL", System.Type.GetType("System.String"));
            base.DataSet.Tables[base.Template_Table_Tmp].Columns.Add(column);

            foreach (DataRow dr in base.DataSet.Tables[base.Template_Table_Tmp].Rows)
            {
                if ((decimal)dr["COMPARE_QUANTITY_TL"] != 0)
                {
                    // Math.Round with two places uses banker's rounding by default, so 125.456
                    // gives "125.46%" but 12.345 gives "12.34%".
                    dr["STR_COMPARE_QUANTITY_TL"] = System.Math.Round((decimal)dr["COMPARE_QUANTITY_TL"], 2).ToString() + "%";
                }
                // Header lines built from TOTALAB have ITEM_ID A or B and get fixed captions here.
                // Any row whose ITEM_ID is exactly A or B gets the same caption.
                if (dr["ITEM_ID"].ToString() == "A")
                {
                    dr["ITEM_NAME"] = "A.Tổng theo mặt hàng";
                }
                else if (dr["ITEM_ID"].ToString() == "B")
                {
                    dr["ITEM_NAME"] = "B.Mặt hàng theo phương thức";
                }
            }

            
            // Marks every row unchanged, so row states no longer reflect the adds and edits made
            // during the calculation.
            base.DataSet.Tables[base.Template_Table_Tmp].AcceptChanges();
        }
    }
}
