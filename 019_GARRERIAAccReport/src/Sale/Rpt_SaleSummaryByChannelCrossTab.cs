/*
 * Builds a per-organization sales summary by item for the report period and pivots warehouse
 * quantity into one column per month, or per value of a configured table. CalculateReport merges
 * current-period sales, year-to-date sales, yearly budget and negated returns into the work table
 * named by Template_Table_Tmp. It then adds zero rows so each organization lists six configured
 * items, sums the rows by organization and item, adds one all-organization row per item, and adds
 * budget comparison columns. Prepare, through UpdateField, then hides, shows, orders and names the
 * per-value report fields. The crosstable, crosstabledata and crossidfield fields carry the pivot
 * values from CalculateReport into UpdateField.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Classes;

#endregion

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_SaleSummaryByChannelCrossTab : GARRERIAReport
    {
        /// <summary>
        ///     Тcrosstablename
        /// </summary>
        private string crosstablename;

        /// <summary>
        ///     crosstabledata
        /// </summary>
        private DataTable crosstabledata;

        /// <summary>
        /// Row source for the per-value headings: a copy of crosstabledata in the month pivot,
        /// otherwise the full definition table of crosstablename. UpdateField hides the field for
        /// every row here before showing only the values in crosstabledata, and it returns at once
        /// while this is null.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Column holding the pivot value in crosstabledata and crosstable: MONTH_ID in the month
        /// pivot, otherwise the key column of the crosstablename table. Its values also form the
        /// suffix of each QUANTITY_WH_CURRENT_&lt;value&gt; column and field id.
        /// </summary>
        private string crossidfield;

        /// <summary>
        /// Hands the report id and main object to the base report and sets no pivot state, so
        /// crosstable stays null until CalculateReport assigns it.
        /// </summary>
        public Rpt_SaleSummaryByChannelCrossTab(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Xu ly Calculate report
        /// </summary>
        public override void CalculateReport()
        {
            // Reused for every lookup into the item-name table, both while tagging loaded rows and
            // while filling the placeholder rows.
            var dr = (DataRow) null;
            // Every id and class list starts empty, so a config read that fails leaves the
            // emptiness tests below false for that list.
            var ITEM_OP_ID_RETURN = string.Empty;
            var ITEM_OP_ID_SALE = string.Empty;
            var ITEM_OP_ID_TG = string.Empty;
            var ITEM_OP_ID_HK = string.Empty;
            var ITEM_OP_ID_SALE_BL1 = string.Empty;
            var ITEM_OP_ID_SALE_BL2 = string.Empty;
            var ITEM_OP_ID_SALE_BB = string.Empty;
            var ITEM_OP_ID_TG_1 = string.Empty;
            var ITEM_OP_ID_TG_2 = string.Empty;
            var PR_DETAIL_CLASS_BL = string.Empty;
            var PR_DETAIL_CLASS_BB = string.Empty;
            var PR_DETAIL_CLASS_TG_1 = string.Empty;
            var PR_DETAIL_CLASS_TG_2 = string.Empty;
            var PR_DETAIL_CLASS_HK = string.Empty;
            var budgettypeid = string.Empty;
            var ITEM_OP_ID = string.Empty;
            var PR_DETAIL_CLASS = string.Empty;
            var ITEM_OP_ID_GROUP_HK = string.Empty;
            var ITEM_OP_ID_GROUP_TG = string.Empty;
            var ITEM_OP_ID_GROUP_TT = string.Empty;
            // filterString holds each query's select list, not a WHERE clause; the WHERE part
            // comes from the base report's FilterString.
            string filterString;
            string sSql;
            DbCommand cmd;

            // The configured pivot kind picks the branch further down: MONTH builds month columns;
            // DAY, QUARTER or an empty value build none; any other value is treated as a table
            // whose key values become columns. This read sits outside the try, so an exception
            // here ends CalculateReport.
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // Starts empty, so the later loops over crosstabledata add no columns and no
            // all-organization rows when no pivot branch replaces it.
            crosstabledata = new DataTable();

            // All configured lists are read inside one try with an empty catch. After a failed
            // read, the remaining values keep their empty defaults. ITEM_OP_ID stays empty when
            // the failure comes before its assignment, and that sends the code to the else branch,
            // which queries sales without an item filter.
            try
            {
                ITEM_OP_ID_RETURN = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                ITEM_OP_ID_SALE_BL1 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL1").ToString();
                ITEM_OP_ID_SALE_BL2 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL2").ToString();
                ITEM_OP_ID_SALE_BB = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BB").ToString();
                // Joins the two BL ids and the BB id with commas: ids A, B and C give "A,B,C".
                // Lists like this go to PopulateString for the SQL IN clauses and to
                // String.Contains when rows are tagged.
                ITEM_OP_ID_SALE = ITEM_OP_ID_SALE_BL1 + "," + ITEM_OP_ID_SALE_BL2 + "," + ITEM_OP_ID_SALE_BB;
                ITEM_OP_ID_TG_1 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG1").ToString();
                ITEM_OP_ID_TG_2 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG2").ToString();
                ITEM_OP_ID_TG = ITEM_OP_ID_TG_1 + "," + ITEM_OP_ID_TG_2;
                ITEM_OP_ID_HK = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_HK").ToString();
                PR_DETAIL_CLASS_BL = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BL").ToString();
                PR_DETAIL_CLASS_BB = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BB").ToString();
                PR_DETAIL_CLASS_TG_1 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG1").ToString();
                PR_DETAIL_CLASS_TG_2 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG2").ToString();
                PR_DETAIL_CLASS_HK = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_HK").ToString();
                budgettypeid = Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();
                ITEM_OP_ID_GROUP_HK = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_HK").ToString();
                ITEM_OP_ID_GROUP_TG = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TG").ToString();
                ITEM_OP_ID_GROUP_TT = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TT").ToString();
                // Holds every reported item: the HK id, both TG ids and the three sale ids. It
                // contains commas, so it is non-empty once this line runs, even when all six
                // values are empty.
                ITEM_OP_ID = ITEM_OP_ID_HK + "," + ITEM_OP_ID_TG + "," + ITEM_OP_ID_SALE;
                // Union of the five class lists that the CASE in the return queries tests one by
                // one; the return WHERE clause uses this union.
                PR_DETAIL_CLASS = PR_DETAIL_CLASS_BL + "," + PR_DETAIL_CLASS_BB + ","
                                  + PR_DETAIL_CLASS_HK + "," + PR_DETAIL_CLASS_TG_1 + "," + PR_DETAIL_CLASS_TG_2;
            }
            catch
            {
            }

            // Counts calendar months from DayStart to DayEnd and ignores days. A period from
            // November to February of the next year gives (2 + 12(y+1)) - (11 + 12y) = 3, so the
            // month loop runs for i = 0 to 3 and makes four columns.
            var COMPARE_MONTH = (ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year*12)
                                - (ReportPeriod.DayStart.Month + ReportPeriod.DayStart.Year*12);


            // Both branches run the same three loads. This branch limits sale and budget rows to
            // the configured item ids; the else branch drops that filter.
            if (ITEM_OP_ID != string.Empty)
            {
                #region Query

                // Current-period select. Real sums go only into the *_CURRENT columns, and every
                // other measure is SUM(0*x), which is zero. This gives the result the same columns
                // as the year-to-date and budget loads, so all of them fit one table and can be
                // summed later. TRAN_GROUP starts as '' and is set in code after loading.
                filterString =
                    @"
                      '' AS TRAN_GROUP,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_OP_ID,SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                    SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,
                      SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,
                      SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,
                      SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,
                      SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,
                      SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT";

                // Adds the base filter, the period bounds rendered by ParseDate and the item list
                // rendered by PopulateString to the SQL text. Grouping by month keeps one row per
                // organization, month and item.
                sSql =
                    "select " + filterString + " from sale_view " +
                    " where " + FilterString +
                    " and tran_date >= " + ReportPeriod.DayStart.ParseDate() +
                    " and tran_date <= " + ReportPeriod.DayEnd.ParseDate() +
                    " and ITEM_OP_ID in " + ITEM_OP_ID.PopulateString() + " GROUP BY " +
                    @"
                      ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_OP_ID";

                // The command is built from finished SQL text; every value is already inlined, so
                // no parameters are added.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                // Every later load targets this same work table, and the grouping near the end
                // adds up rows that share organization, item and group.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                #endregion

                #region Luy ke

                // Year-to-date select: the mirror of the current-period one, with real sums only
                // in the *_LK_CURRENT columns.
                filterString =
                    @"
                     '' AS TRAN_GROUP,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                    SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,
                      SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,
                      SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,
                      SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,
                      SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,
                      SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT";

                // Starts at the first day of the report year instead of DayStart, so these rows
                // cover the year through DayEnd. Their QUANTITY_WH_CURRENT is zero, so they add
                // nothing to the month columns.
                sSql =
                    "select " + filterString + " from sale_view " +
                    " where " + FilterString +
                    " and tran_date >= " + ReportPeriod.DayStartOfCurrentYear.ParseDate() +
                    " and tran_date <= " + ReportPeriod.DayEnd.ParseDate() +
                    " and ITEM_OP_ID in " + ITEM_OP_ID.PopulateString() + " GROUP BY " +
                    @"
                      ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_OP_ID";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                #endregion

                #region Get Budget Data

                // Budget rows load only when budget types are configured. Without them
                // BUDGET_QUANTITY stays zero, and both comparison columns come out as 0.
                if (budgettypeid != string.Empty)
                {
                    #region Query
                    //Don't group by Day_start, day_end
                    filterString =
                                        @"
                          '' AS TRAN_GROUP,ORGANIZATION_ID, " + ReportPeriod.DayStart.Month + @" AS MONTH, ITEM_OP_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT
                            , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT,
                      SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT,
                      SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT,
                      SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT,
                      SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT";

                    // MONTH is the literal month of DayStart, so every budget row falls under that
                    // one month id. Their warehouse quantity is zero, so they only feed
                    // BUDGET_QUANTITY and BUDGET_AMOUNT. PR_DETAIL_ID = '' keeps rows without a
                    // detail id, and only budget periods lying inside the report year are summed.
                    sSql =
                        "select " + filterString + " from budget_view " +
                        " where PR_DETAIL_ID = '' AND budget_type_id IN " + budgettypeid.PopulateString() + " AND " + FilterString +
                        " and day_start >= " + ReportPeriod.DayStartOfCurrentYear.ParseDate() +
                        " and day_end <= " + ReportPeriod.DayEndOfCurrentYear.ParseDate() +
                        " and ITEM_OP_ID in " + ITEM_OP_ID.PopulateString() + " GROUP BY " +
                        @"
                          ORGANIZATION_ID, ITEM_OP_ID";
                    #endregion

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    // Appended like the sale loads, one row per organization and item.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                }
                #endregion
            }
            else
            {
                #region Query

                filterString =
                    @"
                      '' AS TRAN_GROUP,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                      SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,
                      SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,
                      SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,
                      SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,
                      SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,
                      SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT";

                // Without the item filter, every item sold in the period is loaded. Ids found in
                // none of the configured lists keep the empty TRAN_GROUP during tagging.
                sSql = "select " + filterString + " from sale_view " +
                       " where " + FilterString +
                       " and tran_date >= " + ReportPeriod.DayStart.ParseDate() +
                       " and tran_date <= " + ReportPeriod.DayEnd.ParseDate() +
                       " GROUP BY " +
                       @"
                      ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_OP_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                #endregion

                #region Luy ke 

                filterString =
                    @"
                     '' AS TRAN_GROUP,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                    SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,
                      SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,
                      SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,
                      SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,
                      SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,
                      SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT";

                // Year-to-date counterpart without the item filter, again from the first day of
                // the report year to DayEnd.
                sSql = "select " + filterString + " from sale_view " +
                       " where " + FilterString +
                       " and tran_date >= " + ReportPeriod.DayStartOfCurrentYear.ParseDate() +
                       " and tran_date <= " + ReportPeriod.DayEnd.ParseDate() +
                       " GROUP BY " +
                       @"
                      ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_OP_ID";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                #endregion

                #region Get Budget Data

                if (budgettypeid != string.Empty)
                {
                    #region Query

                    //Don't group by day_start, day_end
                    filterString =
                                        @"
                              '' AS TRAN_GROUP,ORGANIZATION_ID, " + ReportPeriod.DayStart.Month + @" AS MONTH, ITEM_OP_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT 
                            , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT,
                      SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT,
                      SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT,
                      SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT,
                      SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT";

                    // Budget select without the item filter; every other term matches the filtered
                    // version above.
                    sSql =
                        "select " + filterString + " from budget_view " +
                        " where PR_DETAIL_ID = '' AND budget_type_id IN " + budgettypeid.PopulateString() + " AND " + FilterString +
                        " and day_start >= " + ReportPeriod.DayStartOfCurrentYear.ParseDate() +
                        " and day_end <= " + ReportPeriod.DayEndOfCurrentYear.ParseDate() +
                        " GROUP BY " +
                        @"
                              ORGANIZATION_ID, ITEM_OP_ID ";
                    #endregion

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                }

                #endregion
            }
            #region Doanh So Tra Renbevan,Ban Hang,Tra the,Hang Khac

            //Lay luong tra renbevan,thu hoi cong no,Tra the,Hang khac 
            if (ITEM_OP_ID_RETURN != string.Empty
                && PR_DETAIL_CLASS != string.Empty
                && ITEM_OP_ID != string.Empty)
            {
                #region Query
                // The CASE turns each return's detail class into the sale item it offsets: BL maps
                // to the BL1 id, BB to BB, TG1 and TG2 to their TG ids, and HK to HK; no class
                // maps to BL2. Ids are trimmed and single quotes are doubled so each id stays a
                // valid SQL literal. The sums are multiplied by -1, so a return of 5 under a BB
                // class becomes QUANTITY_CURRENT = -5 on the BB item, and after grouping a BB sale
                // of 20 nets to 15.
                filterString =
                                    @"
                      '' AS TRAN_GROUP,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, CASE WHEN PR_DETAIL_CLASS_ID IN " +
                    PR_DETAIL_CLASS_BL.PopulateString()
                    + "      THEN '" + ITEM_OP_ID_SALE_BL1.Trim().Replace("'", "''")
                    + @"'      WHEN PR_DETAIL_CLASS_ID IN " + PR_DETAIL_CLASS_BB.PopulateString()
                    + "      THEN '" + ITEM_OP_ID_SALE_BB.Trim().Replace("'", "''")
                    + @"'      WHEN PR_DETAIL_CLASS_ID IN "
                    + PR_DETAIL_CLASS_TG_1.PopulateString() + "      THEN '" + ITEM_OP_ID_TG_1.Trim().Replace("'", "''")
                    + @"'      WHEN PR_DETAIL_CLASS_ID IN " + PR_DETAIL_CLASS_TG_2.PopulateString() +
                    "      THEN '" + ITEM_OP_ID_TG_2.Trim().Replace("'", "''") + @"'      WHEN PR_DETAIL_CLASS_ID IN "
                    + PR_DETAIL_CLASS_HK.PopulateString() + "      THEN '" + ITEM_OP_ID_HK.Trim().Replace("'", "''")
                    + @"' END 
                                        AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                    (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,
                      (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,
                      (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,
                      SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,
                      SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,
                      SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT";

                // Reads purchase_all_view, limited to the return item ids and the five classes.
                // Grouping by class and month yields one row per organization, class and month,
                // and each row carries its mapped item id.
                sSql = "select " + filterString + " from purchase_all_view " +
                       " where " + FilterString +
                       " and tran_date >= " + ReportPeriod.DayStart.ParseDate() +
                       " and tran_date <= " + ReportPeriod.DayEnd.ParseDate() +
                       " and PR_DETAIL_CLASS_ID in " + PR_DETAIL_CLASS.PopulateString()
                       + " and ITEM_OP_ID in " + ITEM_OP_ID_RETURN.PopulateString() +
                       " GROUP BY " +
                       @"
                     ORGANIZATION_ID, PR_DETAIL_CLASS_ID,MONTH(TRAN_DATE)";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                // Goes into the same work table, so these negative values offset the matching sale
                // rows when the rows are summed.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                #endregion

                #region Luy ke 

                // Year-to-date returns use the same CASE mapping and negate only the *_LK_CURRENT
                // sums.
                filterString =
                    @"
                     '' AS TRAN_GROUP,ORGANIZATION_ID,  MONTH(TRAN_DATE) AS MONTH,CASE WHEN PR_DETAIL_CLASS_ID IN " +
                    PR_DETAIL_CLASS_BL.PopulateString()
                    + "      THEN '" + ITEM_OP_ID_SALE_BL1.Trim().Replace("'", "''")
                    + @"'      WHEN PR_DETAIL_CLASS_ID IN " + PR_DETAIL_CLASS_BB.PopulateString()
                    + "      THEN '" + ITEM_OP_ID_SALE_BB.Trim().Replace("'", "''")
                    + @"'      WHEN PR_DETAIL_CLASS_ID IN "
                    + PR_DETAIL_CLASS_TG_1.PopulateString() + "      THEN '" + ITEM_OP_ID_TG_1.Trim().Replace("'", "''")
                    + @"'      WHEN PR_DETAIL_CLASS_ID IN " + PR_DETAIL_CLASS_TG_2.PopulateString() +
                    "      THEN '" + ITEM_OP_ID_TG_2.Trim().Replace("'", "''") + @"'      WHEN PR_DETAIL_CLASS_ID IN "
                    + PR_DETAIL_CLASS_HK.PopulateString() + "      THEN '" + ITEM_OP_ID_HK.Trim().Replace("'", "''")
                    + @"' END 
                                        AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                    SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,
                      SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,
                      SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,
                      (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,
                      (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,
                      (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT";

                // Same return filter, applied to the year so far: from the first day of the report
                // year to DayEnd.
                sSql = "select " + filterString + " from purchase_all_view " +
                       " where " + FilterString +
                       " and tran_date >= " + ReportPeriod.DayStartOfCurrentYear.ParseDate() +
                       " and tran_date <= " + ReportPeriod.DayEnd.ParseDate() +
                       " and PR_DETAIL_CLASS_ID in " + PR_DETAIL_CLASS.PopulateString()
                       + " and ITEM_OP_ID in " + ITEM_OP_ID_RETURN.PopulateString() +
                       " GROUP BY " +
                       @"
                      ORGANIZATION_ID, PR_DETAIL_CLASS_ID,MONTH(TRAN_DATE)";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                #endregion
            }
            #endregion
            #region Chen Them Ten Mat Hang
            //Them cot du lieu
            var dcITEM_OP_NAME = new DataColumn("ITEM_OP_NAME", Type.GetType("System.String"));
            // Added after all loads, so the query results need not carry it; the loop below gives
            // every row a name or an empty string.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dcITEM_OP_NAME);

            //Lay ten cac mat hang
            var itemSaleOpTable = GARRERIAMain.TableManager
                .LoadLocalizedTableDefinition("DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ITEM_OP_ID IN " + ITEM_OP_ID.PopulateString() + " ");

            //Cap nhat tran_group
            foreach (DataRow drow in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Tags rows by testing whether the trimmed id occurs in the comma-joined lists.
                // The tests run sale, then TG, then HK, with no else, so an id found in several
                // lists ends with the last matching group. Rows that match no list keep the empty
                // TRAN_GROUP from the SQL.
                if (ITEM_OP_ID_SALE.Contains(drow["ITEM_OP_ID"].ToString().Trim()))
                {
                    drow["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TT.Trim();
                }
                if (ITEM_OP_ID_TG.Contains(drow["ITEM_OP_ID"].ToString().Trim()))
                {
                    drow["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TG.Trim();
                }
                if (ITEM_OP_ID_HK.Contains(drow["ITEM_OP_ID"].ToString().Trim()))
                {
                    drow["TRAN_GROUP"] = ITEM_OP_ID_GROUP_HK.Trim();
                }
                // Rows.Find searches by primary key, so the item-name table must be keyed on
                // ITEM_OP_ID. An id without a match gets an empty name instead of DBNull.
                dr = itemSaleOpTable.Rows.Find(drow["ITEM_OP_ID"]);
                if (dr != null)
                {
                    drow["ITEM_OP_NAME"] = dr["ITEM_OP_NAME"];
                }
                else
                {
                    drow["ITEM_OP_NAME"] = string.Empty;
                }
            }
            //add vao 6 dong ten mat hang=0 theo tung chi nhanh
            DataRow drItem;
            // Organizations allowed by the report's organization filter; each one gets placeholder
            // rows below.
            var tablenameOrg = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME",
                GetOrganizationFilter());

            // Adds six zero rows per organization, one each for BL1, BL2, BB, TG1, TG2 and HK,
            // with their group and name. This makes every organization list all six items even
            // without sales, and grouping merges these rows into the real ones by adding zero.
            // MONTH is left null, and measures not set here, such as QUANTITY_EXTRA_CURRENT, stay
            // DBNull.
            foreach (DataRow drNameOrg in tablenameOrg.Rows)
            {
                // Each block follows NewRow, fill, Rows.Add; NewRow alone does not put the row
                // into the table.
                drItem = DataSet.Tables[Template_Table_Tmp].NewRow();
                drItem["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TT;
                drItem["ITEM_OP_ID"] = ITEM_OP_ID_SALE_BL1;
                drItem["ORGANIZATION_ID"] = drNameOrg["ORGANIZATION_ID"];
                dr = itemSaleOpTable.Rows.Find(ITEM_OP_ID_SALE_BL1);
                drItem["ITEM_OP_NAME"] = dr != null ? dr["ITEM_OP_NAME"] : string.Empty;
                drItem["BUDGET_QUANTITY"] = 0;
                drItem["BUDGET_AMOUNT"] = 0;
                drItem["QUANTITY_CURRENT"] = 0;
                drItem["QUANTITY_WH_CURRENT"] = 0;
                drItem["QUANTITY_LK_CURRENT"] = 0;
                drItem["QUANTITY_WH_LK_CURRENT"] = 0;
                drItem["AMOUNT_CURRENT"] = 0;
                drItem["AMOUNT_LK_CURRENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drItem);
                drItem = DataSet.Tables[Template_Table_Tmp].NewRow();
                drItem["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TT;
                drItem["ITEM_OP_ID"] = ITEM_OP_ID_SALE_BL2;
                drItem["ORGANIZATION_ID"] = drNameOrg["ORGANIZATION_ID"];
                dr = itemSaleOpTable.Rows.Find(ITEM_OP_ID_SALE_BL2);
                drItem["ITEM_OP_NAME"] = dr != null ? dr["ITEM_OP_NAME"] : string.Empty;
                drItem["BUDGET_QUANTITY"] = 0;
                drItem["BUDGET_AMOUNT"] = 0;
                drItem["QUANTITY_CURRENT"] = 0;
                drItem["QUANTITY_WH_CURRENT"] = 0;
                drItem["QUANTITY_LK_CURRENT"] = 0;
                drItem["QUANTITY_WH_LK_CURRENT"] = 0;
                drItem["AMOUNT_CURRENT"] = 0;
                drItem["AMOUNT_LK_CURRENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drItem);
                drItem = DataSet.Tables[Template_Table_Tmp].NewRow();
                drItem["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TT;
                drItem["ITEM_OP_ID"] = ITEM_OP_ID_SALE_BB;
                drItem["ORGANIZATION_ID"] = drNameOrg["ORGANIZATION_ID"];
                dr = itemSaleOpTable.Rows.Find(ITEM_OP_ID_SALE_BB);
                drItem["ITEM_OP_NAME"] = dr != null ? dr["ITEM_OP_NAME"] : string.Empty;
                drItem["BUDGET_QUANTITY"] = 0;
                drItem["BUDGET_AMOUNT"] = 0;
                drItem["QUANTITY_CURRENT"] = 0;
                drItem["QUANTITY_WH_CURRENT"] = 0;
                drItem["QUANTITY_LK_CURRENT"] = 0;
                drItem["QUANTITY_WH_LK_CURRENT"] = 0;
                drItem["AMOUNT_CURRENT"] = 0;
                drItem["AMOUNT_LK_CURRENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drItem);
                drItem = DataSet.Tables[Template_Table_Tmp].NewRow();
                // The TG rows take the TG group and the HK row takes the HK group, matching the
                // tagging loop above.
                drItem["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TG;
                drItem["ITEM_OP_ID"] = ITEM_OP_ID_TG_1;
                drItem["ORGANIZATION_ID"] = drNameOrg["ORGANIZATION_ID"];
                dr = itemSaleOpTable.Rows.Find(ITEM_OP_ID_TG_1);
                drItem["ITEM_OP_NAME"] = dr != null ? dr["ITEM_OP_NAME"] : string.Empty;
                drItem["BUDGET_QUANTITY"] = 0;
                drItem["BUDGET_AMOUNT"] = 0;
                drItem["QUANTITY_CURRENT"] = 0;
                drItem["QUANTITY_WH_CURRENT"] = 0;
                drItem["QUANTITY_LK_CURRENT"] = 0;
                drItem["QUANTITY_WH_LK_CURRENT"] = 0;
                drItem["AMOUNT_CURRENT"] = 0;
                drItem["AMOUNT_LK_CURRENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drItem);
                drItem = DataSet.Tables[Template_Table_Tmp].NewRow();
                drItem["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TG;
                drItem["ITEM_OP_ID"] = ITEM_OP_ID_TG_2;
                drItem["ORGANIZATION_ID"] = drNameOrg["ORGANIZATION_ID"];
                dr = itemSaleOpTable.Rows.Find(ITEM_OP_ID_TG_2);
                drItem["ITEM_OP_NAME"] = dr != null ? dr["ITEM_OP_NAME"] : string.Empty;
                drItem["BUDGET_QUANTITY"] = 0;
                drItem["BUDGET_AMOUNT"] = 0;
                drItem["QUANTITY_CURRENT"] = 0;
                drItem["QUANTITY_WH_CURRENT"] = 0;
                drItem["QUANTITY_LK_CURRENT"] = 0;
                drItem["QUANTITY_WH_LK_CURRENT"] = 0;
                drItem["AMOUNT_CURRENT"] = 0;
                drItem["AMOUNT_LK_CURRENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drItem);
                drItem = DataSet.Tables[Template_Table_Tmp].NewRow();
                drItem["TRAN_GROUP"] = ITEM_OP_ID_GROUP_HK;
                drItem["ITEM_OP_ID"] = ITEM_OP_ID_HK;
                drItem["ORGANIZATION_ID"] = drNameOrg["ORGANIZATION_ID"];
                dr = itemSaleOpTable.Rows.Find(ITEM_OP_ID_HK);
                drItem["ITEM_OP_NAME"] = dr != null ? dr["ITEM_OP_NAME"] : string.Empty;
                drItem["BUDGET_QUANTITY"] = 0;
                drItem["BUDGET_AMOUNT"] = 0;
                drItem["QUANTITY_CURRENT"] = 0;
                drItem["QUANTITY_WH_CURRENT"] = 0;
                drItem["QUANTITY_LK_CURRENT"] = 0;
                drItem["QUANTITY_WH_LK_CURRENT"] = 0;
                drItem["AMOUNT_CURRENT"] = 0;
                drItem["AMOUNT_LK_CURRENT"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drItem);
            }
            #endregion

            //Update and Group data
            #region Group dong du lieu

            #region Nhom cac mat hang theo cot
            //Nhom cac mat hang theo cot
            var decimaldigit =
                (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // DAY and an empty value skip pivoting. crosstabledata then stays empty, and no
            // per-value columns or all-organization rows are made.
            if (crosstablename != string.Empty
                && crosstablename != "DAY")
            {
                #region Nhom theo thang

                // Month pivot: one column QUANTITY_WH_CURRENT_MM per calendar month in the period,
                // where MM is the two-digit month.
                if (crosstablename == "MONTH")
                {
                    //Them mot cot month
                    crosstabledata = new DataTable();
                    var dcMonthID = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dcMonthID);
                    var dcMonthName = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dcMonthName);
                    // The key on MONTH_ID keeps one column per calendar month. In a period of more
                    // than twelve months a repeated month id is added only once.
                    crosstabledata.PrimaryKey = new[] {crosstabledata.Columns["MONTH_ID"]};

                    // Also added to the work table so each row can be matched to a month column;
                    // the empty default fills the rows already present.
                    var dcMonthVal = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    dcMonthVal.DefaultValue = string.Empty;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dcMonthVal);
                    foreach (DataRow drow in
                        DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // Pads the SQL month to two digits, so 3 becomes "03". Placeholder rows
                        // have a null MONTH whose text is empty, so they get "00" and match no
                        // month column.
                        drow["MONTH_ID"] = drow["MONTH"].ToString().PadLeft(2, '0');
                    }
                    //Tao dong du lieu
                    for (var i = 0; i <= COMPARE_MONTH; i++)
                    {
                        // Walks month by month from DayStart. AddMonths(i) gives the i-th month
                        // after DayStart, and that month's number padded to two digits becomes the
                        // column id.
                        if (crosstabledata.Rows.Find(System.Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0')) != null)
                            continue;
                        var drNew = crosstabledata.NewRow();
                        drNew["MONTH_ID"] = System.Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // The heading joins the month name returned by ReportPeriod.GetMonth, the
                        // text " - ", and the year of that month.
                        drNew["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - "
                                              + ReportPeriod.DayStart.AddMonths(i).Year;
                        crosstabledata.Rows.Add(drNew);
                        crosstabledata.AcceptChanges();
                    }
                    //Tao cot trang bao cao
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";
                    // For each month, copies a row's QUANTITY_WH_CURRENT into the new column only
                    // when the row's MONTH_ID matches, otherwise 0. A row with month 03 and
                    // quantity 40 gets QUANTITY_WH_CURRENT_03 = 40 and 0 in every other month
                    // column. Year-to-date and budget rows carry 0 here in any case.
                    foreach (DataRow dr1 in crosstabledata.Rows)
                    {

                        //--Create new field
                        var dcQUANTITY_WH_CURRENT = new DataColumn("QUANTITY_WH_CURRENT_" + dr1[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dcQUANTITY_WH_CURRENT);

                        foreach (DataRow datarow in
                            DataSet.Tables[Template_Table_Tmp].Rows)
                        {

                            if (datarow["MONTH_ID"].ToString()
                                == dr1[crossidfield].ToString())
                            {
                                datarow["QUANTITY_WH_CURRENT_" + dr1[crossidfield]] =
                                    datarow["QUANTITY_WH_CURRENT"];
                            }
                            else
                            {
                                datarow["QUANTITY_WH_CURRENT_" + dr1[crossidfield]] =
                                  0;
                            }
                        }
                    }
                }

                #endregion
                #region Nhom theo quan hoac cac loai khac

                else if (crosstablename != "QUARTER")
                {
                    //Lay ra cac cot
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    // Other pivot kinds: crossidfield is the key column of the configured table,
                    // and the columns are the distinct values of that key found in sale_view for
                    // the period, in sorted order.
                    sSql =
                        "select distinct " + crossidfield + " from sale_view "
                        + " where " + FilterString +
                        " and tran_date >= " + ReportPeriod.DayStart.ParseDate()
                        + " and tran_date <= " + ReportPeriod.DayEnd.ParseDate()
                        + " order by " + crossidfield;
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    // Replaces the empty crosstabledata and drives both the new columns and the
                    // later all-organization rows.
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(cmd,
                        crosstablename);

                    //Tạo cot trang bao cao
                    foreach (DataRow datarow in crosstabledata.Rows)
                    {
                        // Names follow the same QUANTITY_WH_CURRENT_<value> pattern as the month
                        // pivot, so the sum list and UpdateField work with either branch.
                        var dcQUANTITY_WH_CURRENT = new DataColumn("QUANTITY_WH_CURRENT_" + datarow[crossidfield],
                                Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dcQUANTITY_WH_CURRENT);

                        foreach (DataRow datarow1 in
                            DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            if (datarow1["MONTH_ID"].ToString()
                                == datarow[crossidfield].ToString())
                            {
                                datarow1["QUANTITY_WH_CURRENT_" + datarow[crossidfield]] =
                                    datarow1["QUANTITY_WH_CURRENT"];
                            }
                            else
                            {

                                datarow1["QUANTITY_WH_CURRENT_" + datarow[crossidfield]] =
                                    0;
                            }
                        }
                    }
                    // Here crosstable is the whole definition table, which may list more values
                    // than crosstabledata. UpdateField hides the fields for all of them and shows
                    // only the values found in the period.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
                #endregion
            }
            #endregion

            #region Nhom tat ca cac dong lai theo mat hang    
            // Base measures summed in both grouping passes; the loop below appends one
            // QUANTITY_WH_CURRENT_<value> name per pivot column.
            var group_sum =
                                    "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,"
                                    + "QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT";
            //Nhom cac loai du lieu, chu y chi lay cac truong group nhe.
            //Trong file templated report cac field dùng để tao cot ngay thang.
            foreach (DataRow drow in crosstabledata.Rows)
            {
                // With months 11, 12 and 01, the list ends with
                // ",QUANTITY_WH_CURRENT_11,QUANTITY_WH_CURRENT_12,QUANTITY_WH_CURRENT_01".
                group_sum = group_sum + ",QUANTITY_WH_CURRENT_" + drow[crossidfield];
            }
            // TOTAL is emptied first, so rows already in it are gone before GroupTable fills it
            // for this run.
            if (DataSet.Tables["TOTAL"] != null)
                DataSet.Tables["TOTAL"].Clear();
            // Groups the work table by TRAN_GROUP and ITEM_OP_ID across all organizations into
            // TOTAL and sums the listed measures; these sums feed the all-organization rows built
            // next.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL", "TRAN_GROUP,ITEM_OP_ID", group_sum);
            #region update lai mot so thong tin
            #region (1st) add data to Dataset
            // Numbers the pivot columns from 1; the scalar measures are copied only on the first
            // column.
            var iCount = 0;
            // For each pivot column and each TOTAL row, adds a row under ORGANIZATION_ID
            // "000000-TOTAL" that carries just that column's value. With three months and six
            // items this adds 18 rows, and the second grouping collapses them into six, one per
            // item, each holding all three month values.
            foreach (DataRow drow in crosstabledata.Rows)
            {
                iCount = iCount + 1;
                foreach (DataRow drow1 in DataSet.Tables["TOTAL"].Rows)
                {
                    drItem = DataSet.Tables[Template_Table_Tmp].NewRow();
                    drItem["TRAN_GROUP"] = drow1["TRAN_GROUP"];
                    drItem["ITEM_OP_ID"] = drow1["ITEM_OP_ID"];
                    drItem["ORGANIZATION_ID"] = "000000-TOTAL";
                    drItem["ITEM_OP_NAME"] = drow1["ITEM_OP_NAME"];
                    drItem["QUANTITY_WH_CURRENT_" + drow[crossidfield]] = drow1["QUANTITY_WH_CURRENT_" + drow[crossidfield]];
                    // Budget, current and year-to-date values go only on the first column's rows.
                    // Copying them on every pass would multiply them by the number of columns once
                    // the rows are summed.
                    if (iCount == 1)
                    {
                        //Update Budget information
                        drItem["BUDGET_QUANTITY"] = drow1["BUDGET_QUANTITY"];
                        drItem["BUDGET_AMOUNT"] = drow1["BUDGET_AMOUNT"];
                        drItem["QUANTITY_CURRENT"] = drow1["QUANTITY_CURRENT"];
                        drItem["QUANTITY_WH_CURRENT"] = drow1["QUANTITY_WH_CURRENT"];
                        drItem["AMOUNT_CURRENT"] = drow1["AMOUNT_CURRENT"];
                        drItem["QUANTITY_LK_CURRENT"] = drow1["QUANTITY_LK_CURRENT"];
                        drItem["QUANTITY_WH_LK_CURRENT"] = drow1["QUANTITY_WH_LK_CURRENT"];
                        drItem["AMOUNT_LK_CURRENT"] = drow1["AMOUNT_LK_CURRENT"];

                    }

                    drItem["MONTH_ID"] = drow1["MONTH_ID"];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(drItem);
                }

            }
            #endregion
            #region (2nd) Functions.GroupTable(DataSet,Template_Table_Tmp,Template_Table_Tmp, "ORGANIZATION_ID, ITEM_OP_ID, TRAN_GROUP", group_sum_1);
            // Regroups the work table into itself by organization, item and group, summing the
            // same measures. Sale, year-to-date, budget, negated return and zero placeholder rows
            // for one organization and item become one row, and the "000000-TOTAL" rows merge into
            // one row per item.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID, ITEM_OP_ID, TRAN_GROUP", group_sum);
            #endregion
            #endregion
            #endregion

            #region Thêm cac cot so sánh tương quan
            // Year-to-date warehouse quantity as a percent of budget; the IIF turns a zero budget
            // into 0 instead of a division. A year-to-date quantity of 150 against a budget of 200
            // gives 75.
            var dcCOMPARE_QUANTITY_TL = new DataColumn("COMPARE_QUANTITY_TL", Type.GetType("System.Decimal"),
                                                        "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dcCOMPARE_QUANTITY_TL);
            // Year-to-date warehouse quantity minus budget: 150 - 200 = -50 in the same example,
            // or 0 when the budget is zero.
            var dcCOMPARE_QUANTITY = new DataColumn("COMPARE_QUANTITY", Type.GetType("System.Decimal"),
                                                       "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT-BUDGET_QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dcCOMPARE_QUANTITY);
            // Text form of the percent; rows whose percent is 0 keep it null.
            var dcSTR_COMPARE_QUANTITY_TL = new DataColumn("STR_COMPARE_QUANTITY_TL", Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dcSTR_COMPARE_QUANTITY_TL);
            foreach (DataRow drow in
                DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Rounds to two places and appends a percent sign, so a ratio of 66.666... shows
                // as 66.67%.
                if (((decimal)drow["COMPARE_QUANTITY_TL"]) != 0)
                {
                    drow["STR_COMPARE_QUANTITY_TL"] = Math.Round((decimal)drow["COMPARE_QUANTITY_TL"],2) + "%";
                }
            }
            
            #endregion
            
            // Marks every added and edited row as unchanged before the report reads the table.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            #endregion
        }


        /// <summary>
        /// Xử lý cac field
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Rows.Find needs a primary key, so field_id becomes the key for the lookups here and
            // in UpdateField; the key is cleared at the end of Prepare.
            sys_reportfield.DataTable.PrimaryKey = new[] { sys_reportfield.DataTable.Columns["field_id"] };

            // Only QUANTITY_WH_CURRENT is checked, so iCount ends at 1 when it is visible and 0
            // otherwise. iFieldOrder starts at 0, so its branch only records the field's order.
            var iCount = 0;
            var iFieldOrder = 0;
            var dr = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
            if (dr != null)
            {
                // These unboxing casts need visible stored as Int16 and field_order as Int32.
                if ((short)dr["visible"] == 1)
                {
                    iCount = iCount + 1;
                    if (iFieldOrder > 0)
                    {
                        iFieldOrder = iFieldOrder + 1;
                        dr["field_order"] = iFieldOrder;
                    }
                    else
                    {
                        iFieldOrder = (int)dr["field_order"];
                    }
                }
            }
            var first = false;
            // first is true exactly when the template field is visible. It makes UpdateField head
            // each pivot column with its own name instead of grouping the columns under headings.
            if (iCount == 1)
            {
                first = true;
            }
            dr = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
            if (dr != null)
            {
                // UpdateField copies this template row's settings to every
                // QUANTITY_WH_CURRENT_<value> field.
                UpdateField("QUANTITY_WH_CURRENT", dr, first);
            }

            // Clears the key set at the start of Prepare.
            sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Configures the report fields named fieldname_&lt;value&gt; from the template row, using
        /// the pivot state left by CalculateReport. onlyone chooses between individual column
        /// headings and grouped headings.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // crosstable is null while no pivot branch has assigned it, and then no field is
            // changed.
            if (crosstable == null)
                return;
            // First hides the field for every value in crosstable, so values with no data in the
            // period stay hidden.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow dr = sys_reportfield.DataTable.Rows.Find(fieldname + "_" +
                                                                  crosstable.Rows[i][crossidfield]);
                if (dr != null)
                {
                    dr["visible"] = 0;
                }
            }



            // Then shows and sets only the fields for values in crosstabledata; a value with no
            // matching field row is skipped.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow dr = sys_reportfield.DataTable.Rows.Find(fieldname + "_" +
                                                                  crosstabledata.Rows[i][crossidfield]);
                if (dr != null)
                {

                    // In this case each column is headed by the text GetRowValue returns for its
                    // value from crosstable, and the column belongs to no field group.
                    if (onlyone)
                    {
                        dr["visible"] = row["visible"];
                        dr["field_width"] = row["field_width"];
                        dr["decimal_digit"] = row["decimal_digit"];
                        dr["is_sum"] = row["is_sum"];
                        dr["field_group_id"] = string.Empty;
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dr["field_id"],
                                                                    GARRERIAMain.TableManager.GetRowValue(crosstable,
                                                                                                            crosstablename,
                                                                                                            crosstabledata.
                                                                                                                Rows[i][
                                                                                                                crossidfield]
                                                                                                                .
                                                                                                                ToString()));
                        // Orders the columns in steps of 6 after the template: a template
                        // field_order of 10 gives 22, 28 and 34 for i = 0, 1 and 2.
                        dr["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6;
                    }
                    else
                    {
                        dr["visible"] = row["visible"];
                        dr["field_width"] = row["field_width"];
                        dr["decimal_digit"] = row["decimal_digit"];
                        dr["is_sum"] = row["is_sum"];
                        // Otherwise each column gets its own field group, numbered i + 2 (2, 3, 4,
                        // ...). The group heading is the value's text, and the field keeps the
                        // template field's display name.
                        dr["field_group_id"] = System.Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, dr["FIELD_GROUP_ID"],
                                                                          GARRERIAMain.TableManager.GetRowValue(
                                                                              crosstable, crosstablename,
                                                                              crosstabledata.Rows[i][crossidfield].
                                                                                  ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dr["field_id"],
                                                                    GARRERIAMain.ResourceManager.GetFieldDisplayName(
                                                                        Report_ID, row["FIELD_ID"]));
                        dr["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6;
                    }
                }
            }

            // Writes the edited field rows back through sys_reportfield.
            sys_reportfield.UpdateData();
        }




    }
}
