/*
 * Builds a per-item sales summary by running grouped SQL queries against sale_view, budget_view
 * and purchase_all_view, each shaped to the same 26 measure columns so every result set can load
 * into the one working table Template_Table_Tmp. Each query fills only the measures for its own
 * date window or source and pads the rest with SUM(0*...). Return rows are negated so they net
 * against sales when rows are combined per organization and item. The rows are then tagged with a
 * group label and item name from DM_ITEM. Cross-organization item rows, per-organization totals
 * and per-group subtotals are appended, then percentage comparison columns and their text forms
 * are added.
 */
using System;
using System.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness;
using GARRERIA.AccBusiness.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Tools;
namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Report class whose only logic is the CalculateReport override; the DataSet,
    /// Template_Table_Tmp, FilterString, ReportPeriod, GARRERIAMain and GetOrganizationFilter it
    /// uses are inherited from GARRERIAReport.
    /// </summary>
    [Serializable]
    public class Rpt_SaleSummaryByItem : GARRERIAReport
    {
        /// <summary>
        /// Hands the report code and the main application object straight to the base class; no
        /// state of its own is set up here.
        /// </summary>
        public Rpt_SaleSummaryByItem(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Fills DataSet.Tables[Template_Table_Tmp] in a fixed order: configuration, item patterns,
        /// sale and budget queries, return queries, a first grouping, name and group tagging,
        /// appended total rows, a final grouping, then computed percentage columns. The order
        /// matters: totals are built from already-tagged rows, FONT_BOLD must exist before total
        /// rows set it, and the expression columns come after the last grouping. Nothing is
        /// returned; results stay in the working table and in the TOTAL and TOTAL2 tables.
        /// </summary>
        public override void CalculateReport()
        {
            // Reused for every lookup in DM_ITEM and DM_ORGANIZATION; null after Find means the
            // key was not present.
            DataRow r1 = null;
            // Comma list of ITEM_OP_ID values for the return queries; when empty the whole return
            // block is skipped.
            string sreturn = string.Empty;
            // Comma list of ITEM_OP_ID values for the sale and budget queries; when empty those
            // queries are still run, just without the ITEM_OP_ID condition.
            string s1 = string.Empty;
            // Comma lists of ITEM_ID prefixes for the two item groups; each becomes its own LIKE
            // filter for the DM_ITEM lookups, and joined they form the filter used by every query.
            string sgb = string.Empty;
            string sgr = string.Empty;
            string sgas = string.Empty;
            // Text written into TRAN_GROUP for items found under the sgb and sgr patterns; also
            // compared against later to give the group subtotal rows ITEM_ID 01 or 02.
            string sgroupgr = string.Empty;
            string sgroupgb = string.Empty;
            // Comma list of budget_type_id values; when empty the budget query is skipped in both
            // branches.
            string sbudgettype = string.Empty;
            // The joined sgb,sgr prefix list from which sitemid is built.
            string s = string.Empty;
            string sitemid = string.Empty;
            string sitemidgr = string.Empty;
            string sitemidgb = string.Empty;
            // Rebuilt from each finished SQL text and loaded at once, so only one command is alive
            // at a time.
            DbCommand cmd = null;
            
            // Any exception from reading or converting a configuration value is swallowed, so
            // values read before the failure keep their text and the rest stay empty. Because s is
            // assigned last, any failure leaves it empty, which makes sitemid below come out as
            // (ITEM_ID LIKE '%'), a pattern that places no restriction on the item prefix.
            try
            {
                // ToString is called on every value, so a null from GetConfigValue throws a
                // NullReferenceException here and lands in the catch.
                sreturn = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                s1 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE").ToString();
                sgb = Sys_Report_Config.GetConfigValue("ITEM_ID_GB").ToString();
                sgr = Sys_Report_Config.GetConfigValue("ITEM_ID_GR").ToString();
                sgas = Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_GAS").ToString();
                sgroupgr = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GR").ToString();
                sgroupgb = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GB").ToString();
                // Read after the item and group settings, so a failure on any earlier key also
                // leaves the budget types empty and the budget query unrun.
                sbudgettype = Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();
                s = sgb + "," + sgr;
            }
            catch
            {

            }
            // Turns the prefix list into an OR of LIKE patterns: for a list X1,X2 the comma
            // replacement gives X1%' OR ITEM_ID LIKE 'X2, and the wrapping two steps later yields
            // (ITEM_ID LIKE 'X1%' OR ITEM_ID LIKE 'X2%'). An empty list gives (ITEM_ID LIKE '%').
            sitemid = s.Replace(",", "%' OR ITEM_ID LIKE '");
            // Each run of four question marks becomes two bracket classes, each standing for one
            // character, so a prefix X1???? becomes X1[0-9,A-Z,a-z][0-9,A-Z,a-z] and then gets the
            // trailing % from the wrapping.
            sitemid = sitemid.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            // The surrounding parentheses keep the OR chain together once it is joined to other
            // conditions with AND in the queries.
            sitemid = "(ITEM_ID LIKE '" + sitemid + "%')";
            // Same construction from sgb alone; used only to fetch the DM_ITEM rows that mark an
            // item as belonging to the sgroupgb group.
            sitemidgb = sgb.Replace(",", "%' OR ITEM_ID LIKE '");
            sitemidgb = sitemidgb.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            sitemidgb = "(ITEM_ID LIKE '" + sitemidgb + "%')";
            // Same construction from sgr alone, for the DM_ITEM rows that tag items with sgroupgr.
            sitemidgr = sgr.Replace(",", "%' OR ITEM_ID LIKE '");
            sitemidgr = sitemidgr.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            sitemidgr = "(ITEM_ID LIKE '" + sitemidgr + "%')";
            // Holds each SQL text in turn; every statement is concatenated from the inherited
            // FilterString, date literals from Functions.ParseDate and the sitemid pattern, and
            // Functions.PopulateString supplies the list after each IN.
            string s3;

            // Sale block. Both branches run the same four sale_view queries plus the optional
            // budget query; this branch adds ITEM_OP_ID in the sale list to each, the else branch
            // leaves that condition out.
            if (s1 != string.Empty)
            {
                #region Calculate Sale
                //1.1 Sale Item Current View (Sale)
                s3 = @"select 
                      '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME
                      ,SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT
                      ,  SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from sale_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                          + @" and "
                          + sitemid + @" and ITEM_OP_ID in " + Functions.PopulateString(s1) + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Query 1.1 takes tran_date from DayStart to DayEnd, both ends inclusive, and
                // fills only the _CURRENT measures; every other measure is SUM(0*...), which keeps
                // the column list identical across queries and contributes zero from this query
                // once rows exist.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                // Loads into the shared working table; every query in this method targets the same
                // table, and their rows are combined by the grouping that follows the return
                // block.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //1.2 Sale Item Current View (Comparation)
                s3 = @"select 
                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME
                     , SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                       SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from sale_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                          + @" and "
                          + sitemid + @" and ITEM_OP_ID in " + Functions.PopulateString(s1) + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Query 1.2 widens the window to start at DayStartOfCurrentYear, still ending at
                // DayEnd, and fills only the _LK_CURRENT measures, so these hold year-to-date
                // figures next to the period figures of 1.1.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //2.1 Sale Item Prev View (Sale)
                s3 = @"select 
                      '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                       SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from sale_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1))
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))
                          + @" and "
                          + sitemid + @" and ITEM_OP_ID in " + Functions.PopulateString(s1) + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Query 2.1 is the DayStart to DayEnd window moved back one year with
                // AddYears(-1), filling only the _PREV measures; AddYears keeps month and day
                // where it can and turns a leap-day boundary into the last day of February.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //2.2 Sale Item Prev View (Comparation)
                s3 = @"select 
                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                       SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from sale_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1))
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))
                          + @" and "
                          + sitemid + @" and ITEM_OP_ID in " + Functions.PopulateString(s1) + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Query 2.2 is the year-to-date window of 1.2 moved back one year, filling only
                // the _LK_PREV measures.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                //3.Budget

                if (sbudgettype != string.Empty)
                {
                    // Budget query: budget_view rows with an empty PR_DETAIL_ID whose day_start
                    // and day_end both fall between DayStartOfCurrentYear and DayEndOfCurrentYear,
                    // with SUM(QUANTITY) and SUM(AMOUNT) placed in BUDGET_QUANTITY and
                    // BUDGET_AMOUNT. It selects no ITEM_NAME column, so its rows carry no name
                    // from the query.
                    s3 = @"select 
                              '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT
                              , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT
                              , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV
                              , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV
                                from budget_view  where PR_DETAIL_ID = '' AND budget_type_id in " + Functions.PopulateString(sbudgettype) + " AND " + FilterString + @" and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                                  + @" and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear)
                                  + @" and "
                                  + sitemid + @" and ITEM_OP_ID in " + Functions.PopulateString(s1) + @" GROUP BY 
                              ORGANIZATION_ID,ITEM_ID";
                    // These budget rows are combined with the sale rows of the same
                    // ORGANIZATION_ID and ITEM_ID by the later grouping, which is how the budget
                    // ends up beside actual figures.
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                }

                #endregion
            }
            else
            {
                //1.1 Sale Item Current View (Sale)
                s3 = @"select 
                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                       SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from sale_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                          + @" and "
                          + sitemid + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Without a sale operation list every sale_view row for the matched items counts;
                // this is the DayStart to DayEnd period window, filling only the _CURRENT
                // measures.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //1.2 Sale Item Current View (Comparation)
                s3 = @"select 
                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                       SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from sale_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                          + @" and "
                          + sitemid + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Year-to-date window into _LK_CURRENT, as in the filtered branch but without the
                // ITEM_OP_ID condition.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //2.1 Sale Item Prev View (Sale)
                s3 = @"select 
                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY,  SUM(0*AMOUNT) AS BUDGET_AMOUNT,
                       SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from sale_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1))
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))
                          + @" and "
                          + sitemid + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Prior-year period window into _PREV, not limited by operation.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //2.2 Sale Item Prev View (Comparation)
                s3 = @"select 
                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                       SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from sale_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1))
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))
                          + @" and "
                          + sitemid + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Prior-year year-to-date window into _LK_PREV, not limited by operation.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                //3.Budget
                if (sbudgettype != string.Empty)
                {
                    // Budget query as in the filtered branch, minus the ITEM_OP_ID condition;
                    // still skipped when no budget types are configured.
                    s3 = @"select 
                              '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT
                              , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT
                              , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV
                              , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV
                                from budget_view  where PR_DETAIL_ID = ''  AND budget_type_id in " + Functions.PopulateString(sbudgettype) + " AND " + FilterString + @" and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                                  + @" and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear)
                                  + @" and "
                                  + sitemid + @" GROUP BY 
                              ORGANIZATION_ID,ITEM_ID";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                }
            }


            // Return block, run only when return operation ids are configured. It reads
            // purchase_all_view in the same four windows and multiplies each filled sum by -1, so
            // once rows are combined per organization and item the returns reduce the sale
            // figures. Example: 100 sold and 8 returned in the period give QUANTITY_CURRENT rows
            // of 100 and -8, netting to 92. No budget query runs here.
            if (sreturn != string.Empty)
            {
                #region Calculate Return
                //1.1 Return Item Current View (Return)
                s3 = @"select 
                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, 
                       (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from purchase_all_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                          + @" and "
                          + sitemid + @" and ITEM_OP_ID in " + Functions.PopulateString(sreturn) + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Return query for the period window, negated into the _CURRENT measures.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //1.2 Return Item Current View (Comparation)
                s3 = @"select 
                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from purchase_all_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                          + @" and "
                          + sitemid + @" and ITEM_OP_ID in " + Functions.PopulateString(sreturn) + @" GROUP BY 
                      ORGANIZATION_ID, ITEM_ID";
                // Return query for the year-to-date window, negated into the _LK_CURRENT measures.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //2.1 Return Item Prev View (Return)
                s3 = @"select 
                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , (-1)*SUM(QUANTITY) AS QUANTITY_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, (-1)*SUM(AMOUNT) AS AMOUNT_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from purchase_all_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1))
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))
                          + @" and "
                          + sitemid + @" and ITEM_OP_ID in " + Functions.PopulateString(sreturn) + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Return query for the prior-year period, negated into the _PREV measures.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //2.2 Return Item Prev View (Comparation)
                s3 = @"select 
                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT
                      , SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV
                      , (-1)*SUM(QUANTITY) AS QUANTITY_LK_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, (-1)*SUM(AMOUNT) AS AMOUNT_LK_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV
                        from purchase_all_view  where " + FilterString + @" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1))
                          + @" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))
                          + @" and "
                          + sitemid + @" and ITEM_OP_ID in " + Functions.PopulateString(sreturn) + @" GROUP BY 
                      ORGANIZATION_ID,ITEM_ID";
                // Return query for the prior-year year-to-date window, negated into the _LK_PREV
                // measures.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s3);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                #endregion
            }

            // First grouping, with the working table as both source and target, keyed on
            // ORGANIZATION_ID and ITEM_ID over all 26 measures. It is called with these keys so
            // that the up to nine rows a pair can receive (four sale, one budget, four return)
            // become one, each measure fed only by the queries that filled it; AMOUNT_CURRENT, for
            // instance, is period sales plus the negated period returns.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID, ITEM_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT," +
                "QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,"
                + "QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,"
                + "QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,"
                + "QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // DM_ITEM rows whose ITEM_ID matches the sgb patterns, with ITEM_ID and ITEM_NAME.
            // Rows.Find below searches by primary key, so this table has to come back keyed on
            // ITEM_ID, otherwise Find throws.
            DataTable tbdmitem1 = GARRERIAMain.TableManager.
                LoadLocalizedTableDefinition("DM_ITEM",
                "ITEM_ID,ITEM_NAME",
                sitemidgb);

            // Same load for the sgr patterns; rows found here tag items with sgroupgr.
            DataTable tbdmitem2 = GARRERIAMain.TableManager.
                LoadLocalizedTableDefinition("DM_ITEM",
                "ITEM_ID,ITEM_NAME",
                sitemidgr);


            // Organization names for the organization total rows, limited by the inherited
            // GetOrganizationFilter; also searched with Find, so it has to be keyed on
            // ORGANIZATION_ID.
            DataTable tbdmorganization = GARRERIAMain.TableManager.
                LoadLocalizedTableDefinition("DM_ORGANIZATION",
                "ORGANIZATION_ID,ORGANIZATION_NAME",
                GetOrganizationFilter());

            // FONT_BOLD marks rows built as totals: rows appended later without setting it take
            // the default 0, and the organization and group total rows set it to 1. It has to be
            // added before those rows are created.
            DataColumn col = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            // Tags each grouped detail row with its group label and the DM_ITEM name.
            foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // GB lookup runs first.
                r1 = tbdmitem1.Rows.Find(r["ITEM_ID"]);
                if (r1 != null)
                {
                    r["ITEM_NAME"] = r1["ITEM_NAME"];
                    r["TRAN_GROUP"] = sgroupgb;
                }
                // The GR lookup runs after the GB one, so an item matched by both patterns ends
                // with sgroupgr and the GR name; an item matched by neither keeps whatever
                // TRAN_GROUP and ITEM_NAME the row already had.
                r1 = tbdmitem2.Rows.Find(r["ITEM_ID"]);
                if (r1 != null)
                {
                    r["ITEM_NAME"] = r1["ITEM_NAME"];
                    r["TRAN_GROUP"] = sgroupgr;
                }
            }
            // TOTAL is emptied if it exists, then filled by grouping the tagged rows with
            // TRAN_GROUP and ITEM_ID as the key and ORGANIZATION_ID left out, so each item is
            // summed across organizations.
            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }
            //Total
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL", "TRAN_GROUP,ITEM_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT," +
                "QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,"
                + "QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,"
                + "QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,"
                + "QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");
            // Holds each appended row in the three loops that follow.
            DataRow rdest = null;
            // Copies every item total back into the working table under ORGANIZATION_ID 0000000,
            // giving the report a block of item lines spanning all organizations. Only the budget
            // pair and the QUANTITY, QUANTITY_WH and AMOUNT measures are copied; the _EXTRA and
            // _ORIG measures of these rows are not set here.
            foreach (DataRow r in DataSet.Tables["TOTAL"].Rows)
            {
                rdest = DataSet.Tables[Template_Table_Tmp].NewRow();
                rdest["TRAN_GROUP"] = r["TRAN_GROUP"];
                rdest["ITEM_ID"] = r["ITEM_ID"];
                // Fixed organization id shared by all cross-organization item rows and by their
                // later totals.
                rdest["ORGANIZATION_ID"] = "0000000";
                rdest["ITEM_NAME"] = r["ITEM_NAME"];
                rdest["BUDGET_QUANTITY"] = r["BUDGET_QUANTITY"];
                rdest["BUDGET_AMOUNT"] = r["BUDGET_AMOUNT"];
                rdest["QUANTITY_CURRENT"] = r["QUANTITY_CURRENT"];
                rdest["QUANTITY_WH_CURRENT"] = r["QUANTITY_WH_CURRENT"];
                rdest["QUANTITY_LK_CURRENT"] = r["QUANTITY_LK_CURRENT"];
                rdest["QUANTITY_WH_LK_CURRENT"] = r["QUANTITY_WH_LK_CURRENT"];
                rdest["AMOUNT_CURRENT"] = r["AMOUNT_CURRENT"];
                rdest["AMOUNT_LK_CURRENT"] = r["AMOUNT_LK_CURRENT"];
                rdest["QUANTITY_PREV"] = r["QUANTITY_PREV"];
                rdest["QUANTITY_WH_PREV"] = r["QUANTITY_WH_PREV"];
                rdest["QUANTITY_LK_PREV"] = r["QUANTITY_LK_PREV"];
                rdest["QUANTITY_WH_LK_PREV"] = r["QUANTITY_WH_LK_PREV"];
                rdest["AMOUNT_PREV"] = r["AMOUNT_PREV"];
                rdest["AMOUNT_LK_PREV"] = r["AMOUNT_LK_PREV"];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(rdest);
            }
            // TOTAL is cleared again so it can be reused for the organization totals.
            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }
            // Groups on ORGANIZATION_ID alone, giving one total per organization. The 0000000 rows
            // added above are part of the input, so the 0000000 total equals the sum of the copied
            // measures over every organization.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL", "ORGANIZATION_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT," +
                "QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,"
                + "QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,"
                + "QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,"
                + "QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");


            // TOTAL2 is emptied and filled per ORGANIZATION_ID and TRAN_GROUP, giving one subtotal
            // for each group within each organization, 0000000 included.
            if (DataSet.Tables["TOTAL2"] != null)
            {
                DataSet.Tables["TOTAL2"].Clear();
            }
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL2", "ORGANIZATION_ID, TRAN_GROUP",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT," +
                "QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,"
                + "QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,"
                + "QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,"
                + "QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // Appends each organization total as a bold row; TRAN_GROUP is not set on these rows.
            foreach (DataRow r in DataSet.Tables["TOTAL"].Rows)
            {
                rdest = DataSet.Tables[Template_Table_Tmp].NewRow();
                rdest["FONT_BOLD"] = 1;
                rdest["ORGANIZATION_ID"] = r["ORGANIZATION_ID"];
                // The organization id doubles as ITEM_ID, giving the total row an ITEM_ID of its
                // own within that organization.
                rdest["ITEM_ID"] = r["ORGANIZATION_ID"];
                // Named from DM_ORGANIZATION when the id is found; otherwise, as for 0000000
                // unless the filtered table holds that id, the fixed label below is used.
                r1 = tbdmorganization.Rows.Find(r["ORGANIZATION_ID"]);
                if (r1 != null)
                {
                    rdest["ITEM_NAME"] = r1["ORGANIZATION_NAME"];
                }
                else
                {
                    rdest["ITEM_NAME"] = "Tổng cộng các đơn vị";
                }
                rdest["BUDGET_QUANTITY"] = r["BUDGET_QUANTITY"];
                rdest["BUDGET_AMOUNT"] = r["BUDGET_AMOUNT"];
                rdest["QUANTITY_CURRENT"] = r["QUANTITY_CURRENT"];
                rdest["QUANTITY_WH_CURRENT"] = r["QUANTITY_WH_CURRENT"];
                rdest["QUANTITY_LK_CURRENT"] = r["QUANTITY_LK_CURRENT"];
                rdest["QUANTITY_WH_LK_CURRENT"] = r["QUANTITY_WH_LK_CURRENT"];
                rdest["AMOUNT_CURRENT"] = r["AMOUNT_CURRENT"];
                rdest["AMOUNT_LK_CURRENT"] = r["AMOUNT_LK_CURRENT"];
                rdest["QUANTITY_PREV"] = r["QUANTITY_PREV"];
                rdest["QUANTITY_WH_PREV"] = r["QUANTITY_WH_PREV"];
                rdest["QUANTITY_LK_PREV"] = r["QUANTITY_LK_PREV"];
                rdest["QUANTITY_WH_LK_PREV"] = r["QUANTITY_WH_LK_PREV"];
                rdest["AMOUNT_PREV"] = r["AMOUNT_PREV"];
                rdest["AMOUNT_LK_PREV"] = r["AMOUNT_LK_PREV"];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(rdest);
            }
            // Appends each group subtotal as a bold row, with ITEM_NAME showing the group label
            // itself.
            foreach (DataRow r in DataSet.Tables["TOTAL2"].Rows)
            {
                rdest = DataSet.Tables[Template_Table_Tmp].NewRow();
                rdest["FONT_BOLD"] = 1;
                rdest["TRAN_GROUP"] = r["TRAN_GROUP"];
                // ITEM_ID is first copied from TOTAL2, then replaced by 01 for the sgroupgb label
                // or 02 for the sgroupgr label; other labels keep the copied value.
                rdest["ITEM_ID"] = r["ITEM_ID"];
                rdest["ORGANIZATION_ID"] = r["ORGANIZATION_ID"];
                // If sgroupgb and sgroupgr hold the same text, the first test wins and every such
                // subtotal gets 01; when sgroupgb is empty it also matches subtotals of rows that
                // were never tagged, since their TRAN_GROUP converts to an empty string.
                if (r["TRAN_GROUP"].ToString() == sgroupgb)
                {
                    rdest["ITEM_ID"] = "01";
                }
                else if (r["TRAN_GROUP"].ToString() == sgroupgr)
                {
                    rdest["ITEM_ID"] = "02";
                }
                rdest["ITEM_NAME"] = r["TRAN_GROUP"];
                rdest["BUDGET_QUANTITY"] = r["BUDGET_QUANTITY"];
                rdest["BUDGET_AMOUNT"] = r["BUDGET_AMOUNT"];
                rdest["QUANTITY_CURRENT"] = r["QUANTITY_CURRENT"];
                rdest["QUANTITY_WH_CURRENT"] = r["QUANTITY_WH_CURRENT"];
                rdest["QUANTITY_LK_CURRENT"] = r["QUANTITY_LK_CURRENT"];
                rdest["QUANTITY_WH_LK_CURRENT"] = r["QUANTITY_WH_LK_CURRENT"];
                rdest["AMOUNT_CURRENT"] = r["AMOUNT_CURRENT"];
                rdest["AMOUNT_LK_CURRENT"] = r["AMOUNT_LK_CURRENT"];
                rdest["QUANTITY_PREV"] = r["QUANTITY_PREV"];
                rdest["QUANTITY_WH_PREV"] = r["QUANTITY_WH_PREV"];
                rdest["QUANTITY_LK_PREV"] = r["QUANTITY_LK_PREV"];
                rdest["QUANTITY_WH_LK_PREV"] = r["QUANTITY_WH_LK_PREV"];
                rdest["AMOUNT_PREV"] = r["AMOUNT_PREV"];
                rdest["AMOUNT_LK_PREV"] = r["AMOUNT_LK_PREV"];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(rdest);
            }

            
            // Final regrouping on ORGANIZATION_ID, TRAN_GROUP and ITEM_ID, so appended rows that
            // share all three keys with another row collapse into one before the percentages are
            // computed.
            GARRERIA.Base.Utilities.Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,TRAN_GROUP,ITEM_ID", "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");
            
            
            DataColumn c;
            // Expression columns are evaluated by the DataTable from each row's current values, so
            // they have to follow the last grouping. This one is period quantity against
            // prior-year period quantity in percent, 0 when the prior value is 0: 150 against 120
            // gives 150/120*100 = 125.
            c = new DataColumn("COMPARE_QUANTITY_CURRENT", Type.GetType("System.Decimal"), "IIF(QUANTITY_WH_PREV = 0,0,QUANTITY_WH_CURRENT/QUANTITY_WH_PREV*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(c);

            // Period QUANTITY_WH_CURRENT against BUDGET_QUANTITY, which covers the whole year
            // window of the budget query; 30 against 400 gives 7.5, and a zero budget gives 0.
            c = new DataColumn("COMPARE_QUANTITY_BUDGET_CURRENT", Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_CURRENT/BUDGET_QUANTITY*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(c);

            // Year-to-date QUANTITY_WH_LK_CURRENT against the same yearly budget, 0 when the
            // budget is 0; 120 against 400 gives 30.
            c = new DataColumn("COMPARE_QUANTITY_BUDGET_PREV", Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(c);

            
            
            // Year-to-date against prior-year year-to-date, 0 when the prior figure is 0; 90
            // against 60 gives 150.
            c = new DataColumn("COMPARE_QUANTITY_PREV", Type.GetType("System.Decimal"), "IIF(QUANTITY_WH_LK_PREV = 0,0,QUANTITY_WH_LK_CURRENT/QUANTITY_WH_LK_PREV*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(c);

            
            
            // Text forms of the four percentages, left null unless the loop below fills them.
            c = new DataColumn("STR_COMPARE_QUANTITY_CURRENT", Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(c);

            c = new DataColumn("STR_COMPARE_QUANTITY_BUDGET_CURRENT", Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(c);

            c = new DataColumn("STR_COMPARE_QUANTITY_BUDGET_PREV", Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(c);

            c = new DataColumn("STR_COMPARE_QUANTITY_PREV", Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(c);

            // Fills the text columns with each percentage rounded to two places plus %, e.g.
            // 125.456 becomes 125.46%; Math.Round on decimal rounds halves to even, so 12.345
            // gives 12.34%, and ToString uses the current culture's decimal separator.
            foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // A zero percentage, which also stands for a zero denominator, leaves the text
                // null so the cell shows blank instead of 0%.
                if ((decimal)r["COMPARE_QUANTITY_CURRENT"] != 0)
                {
                    r["STR_COMPARE_QUANTITY_CURRENT"] = Math.Round((decimal)r["COMPARE_QUANTITY_CURRENT"], 2).ToString() + "%";
                }
                if ((decimal)r["COMPARE_QUANTITY_BUDGET_CURRENT"] != 0)
                {
                    r["STR_COMPARE_QUANTITY_BUDGET_CURRENT"] = Math.Round((decimal)r["COMPARE_QUANTITY_BUDGET_CURRENT"], 2).ToString() + "%";
                }
                if ((decimal)r["COMPARE_QUANTITY_BUDGET_PREV"] != 0)
                {
                    r["STR_COMPARE_QUANTITY_BUDGET_PREV"] = Math.Round((decimal)r["COMPARE_QUANTITY_BUDGET_PREV"], 2).ToString() + "%";
                }
                if ((decimal)r["COMPARE_QUANTITY_PREV"] != 0)
                {
                    r["STR_COMPARE_QUANTITY_PREV"] = Math.Round((decimal)r["COMPARE_QUANTITY_PREV"], 2).ToString() + "%";
                }
            }
            // Marks every added and modified row as unchanged, so the table leaves this method
            // with no pending row states.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }


    }
}
