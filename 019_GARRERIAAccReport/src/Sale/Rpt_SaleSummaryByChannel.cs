/*
 * Builds a sales summary per organization and per ITEM_OP_ID by loading several aggregate queries
 * into one working table and then reshaping it in memory. Sales from sale_view, optional budget
 * figures from budget_view and negated returns from purchase_all_view each fill one block of
 * columns and write zeros in the rest, so rows from different date windows line up under identical
 * aliases. The table is then grouped, tagged with a TRAN_GROUP and a name, padded with zero rows
 * for six configured ITEM_OP_IDs per organization, extended with company-wide total rows, grouped
 * again, and given percentage comparison columns. Every step reads and writes the same table, so
 * the order of the calls matters.
 */
using System;
using System.Data.Common;
using System.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// The runtime serialization formatters include a type marked Serializable, so any instance
    /// field added to this class needs a serializable type as well.
    /// </summary>
    [Serializable]
    public class Rpt_SaleSummaryByChannel : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and the main application object straight to the base class and
        /// sets no state of its own; DataSet, Template_Table_Tmp, FilterString, ReportPeriod and
        /// GetOrganizationFilter are used below without being declared in this class.
        /// </summary>
        public Rpt_SaleSummaryByChannel(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }
        /// <summary>
        /// Fills the working table named by Template_Table_Tmp and a table named TOTAL inside
        /// DataSet. The steps run in a fixed order: read config ids, run the sales, budget and
        /// returns queries, fold by organization and id, tag group and name, add zero placeholder
        /// rows, build totals, fold again, then add percentage columns. The TOTAL grouping keys on
        /// TRAN_GROUP, so tagging must come first, and the placeholders must exist before the final
        /// fold merges them with real rows.
        /// </summary>
        public override void CalculateReport()
        {
            //2010-08-09 Sửa lại truy xuất dữ liệu sang báo cáo có bảng mẫu đính kèm  
            DataRow PR_DETAIL_CLASS = null;
            // Each of these config values stays empty unless its lookup succeeds, and an empty
            // value switches off the block of code that tests it.
            String ITEM_OPs_RETURN = string.Empty;
            // The three joined lists feed both the SQL IN filters and the substring tests that
            // decide each row's TRAN_GROUP.
            String ITEMs_OP_ID_SALE = string.Empty;
            String ITEMs_OP_ID_SALE_TG = string.Empty;
            String ITEM_OP_ID_SALE_HK = string.Empty;
            String ITEM_OP_ID_SALE_BL = string.Empty;
            String ITEM_OP_ID_SALE = string.Empty;
            String ITEM_OP_ID_SALE_BB = string.Empty;
            String ITEM_OP_ID_SALE_TG1 = string.Empty;
            String ITEM_OP_ID_SALE_TG2 = string.Empty;
            String PR_DETAIL_CLASS_ID_SALE_BL = string.Empty;
            String PR_DETAIL_CLASS_ID_SALE_BB = string.Empty;
            String PR_DETAIL_CLASS_ID_SALE_TG1 = string.Empty;
            String PR_DETAIL_CLASS_ID_SALE_TG2 = string.Empty;
            String PR_DETAIL_CLASS_ID_SALE_HK = string.Empty;
            // When this stays empty both budget queries are skipped, and BUDGET_QUANTITY and
            // BUDGET_AMOUNT hold only the zeros the other queries write.
            String BUDGET_TYPE_ID = string.Empty;
            String ITEM_OP_IDs = string.Empty;
            String PR_DETAIL_CLASSs = string.Empty;
            // These three labels are copied into TRAN_GROUP: GROUP_TT for the three ids in
            // ITEMs_OP_ID_SALE, GROUP_TG for the TG1 and TG2 pair, and GROUP_HK for
            // ITEM_OP_ID_SALE_HK.
            String ITEM_OP_ID_GROUP_TT = string.Empty;
            String ITEM_OP_ID_GROUP_TG = string.Empty;
            String ITEM_OP_ID_GROUP_HK = string.Empty;
            // All lookups share one try with an empty catch, so a throw at any key stops the reads
            // at that point; every later variable, including the two joined lists built last,
            // keeps its empty value and no error reaches the caller.
            try
            {
                // ToString is called on whatever GetConfigValue returns, so a lookup that yields
                // null throws here and ends in the catch.
                ITEM_OPs_RETURN = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                ITEM_OP_ID_SALE_BL = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL1").ToString();
                ITEM_OP_ID_SALE = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL2").ToString();
                ITEM_OP_ID_SALE_BB = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BB").ToString();
                // Comma-joined list of the three ids tagged with GROUP_TT; the middle value comes
                // from config key ITEM_OP_ID_SALE_BL2 but is held in ITEM_OP_ID_SALE.
                ITEMs_OP_ID_SALE = ITEM_OP_ID_SALE_BL + "," + ITEM_OP_ID_SALE + "," + ITEM_OP_ID_SALE_BB;
                ITEM_OP_ID_SALE_TG1 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG1").ToString();
                ITEM_OP_ID_SALE_TG2 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG2").ToString();
                // Comma-joined pair of ids tagged with GROUP_TG.
                ITEMs_OP_ID_SALE_TG = ITEM_OP_ID_SALE_TG1 + "," + ITEM_OP_ID_SALE_TG2;
                ITEM_OP_ID_SALE_HK = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_HK").ToString();
                PR_DETAIL_CLASS_ID_SALE_BL = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BL").ToString();
                PR_DETAIL_CLASS_ID_SALE_BB = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BB").ToString();
                PR_DETAIL_CLASS_ID_SALE_TG1 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG1").ToString();
                PR_DETAIL_CLASS_ID_SALE_TG2 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG2").ToString();
                PR_DETAIL_CLASS_ID_SALE_HK = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_HK").ToString();
                BUDGET_TYPE_ID = Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();
                ITEM_OP_ID_GROUP_HK = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_HK").ToString();
                ITEM_OP_ID_GROUP_TG = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TG").ToString();
                ITEM_OP_ID_GROUP_TT = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TT").ToString();
                // Every sales query filter and the name lookup use this list of six ids. Because
                // the text always contains commas it is non-empty whenever this line runs, even if
                // each config value was empty; it stays empty only when an earlier lookup threw,
                // and that sends the code into the unfiltered branch below.
                ITEM_OP_IDs = ITEM_OP_ID_SALE_HK + "," + ITEMs_OP_ID_SALE_TG + "," + ITEMs_OP_ID_SALE;
                // Joins the five class lists for the returns filter; each list is also tested on
                // its own inside the returns CASE expression.
                PR_DETAIL_CLASSs = PR_DETAIL_CLASS_ID_SALE_BL + "," + PR_DETAIL_CLASS_ID_SALE_BB + "," + PR_DETAIL_CLASS_ID_SALE_HK + ","
                                            + PR_DETAIL_CLASS_ID_SALE_TG1 + "," + PR_DETAIL_CLASS_ID_SALE_TG2;
            }
            catch
            {
            }

            // One command string and one command variable are reused for every query; each query
            // is loaded before the next one overwrites them.
            string sqlCommand = string.Empty;
            DbCommand cmdTmp;
            // With the id list present every query filters on ITEM_OP_ID; otherwise the else
            // branch runs the same date windows over every ITEM_OP_ID that FilterString admits.
            if (ITEM_OP_IDs != string.Empty)
            {
                //Doanh thu Kỳ hiện tại
                sqlCommand = @"select 
                      '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OP_IDs) +
@" GROUP BY 
                       ORGANIZATION_ID, ITEM_OP_ID ";
                // Current period: sums over tran_date from ReportPeriod.DayStart to DayEnd, both
                // ends inclusive. Every query in this method returns the same 29 aliases in the
                // same order, filling only its own block and writing SUM(0*x) everywhere else, so
                // rows from all windows can share Template_Table_Tmp and later be folded per key.
                // TRAN_GROUP starts blank and is set in the tagging loop.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // Loads the result into the shared working table; every later load in this method
                // targets the same table.
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);

                //Doanh thu Luỹ kế đến Kỳ hiện tại
                sqlCommand = @"select 
                     '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OP_IDs) +
@" GROUP BY 
                      ORGANIZATION_ID, ITEM_OP_ID";
                // Year to date: the window starts at DayStartOfCurrentYear and ends at the same
                // DayEnd, filling the _LK_CURRENT block; for a period covering month M of a year
                // it spans months 1 through M of that year.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);

                //Doanh thu Kỳ hiện tại năm trước
                sqlCommand = @"select 
                      '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) + " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OP_IDs) +
@" GROUP BY 
                      ORGANIZATION_ID, ITEM_OP_ID ";
                // The same period one year earlier through AddYears(-1), filling the _PREV block.
                // AddYears turns a 29 February into 28 February in a non-leap year, so a period
                // ending on that day still gets a valid prior-year window.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);
                //Doanh thu Luỹ kế đến Kỳ hiện tại năm trước
                sqlCommand = @"select 
                      '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) + " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OP_IDs) +
@" GROUP BY 
                      ORGANIZATION_ID, ITEM_OP_ID";
                // Prior year to date: both the year start and DayEnd are shifted back one year,
                // filling the _LK_PREV block.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);

                //Doanh thu theo kế hoạch Kỳ hiện tại
                if (BUDGET_TYPE_ID != string.Empty)
                {
                    // Budget rows fill only BUDGET_QUANTITY and BUDGET_AMOUNT, and only for
                    // budget_type_id values in the configured list. The window is the whole
                    // current year, day_start at or after its start and day_end at or before its
                    // end, so a budget line reaching past either end is left out and the budget
                    // compared later is the full-year figure, not the share for the report period.
                    sqlCommand = @"select 
                      '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_OP_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV from budget_view  where PR_DETAIL_ID = '' AND budget_type_id in " + Functions.PopulateString(BUDGET_TYPE_ID) + " AND " + FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) + " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OP_IDs) +
@" GROUP BY 
                      ORGANIZATION_ID, ITEM_OP_ID";
                    // Adds the budget rows to the same working table; this runs only when
                    // BUDGET_TYPE_ID was read.
                    cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);
                }
            }
            else
            {
                //Doanh thu Kỳ hiện tại
                sqlCommand = @"select 
                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
@" GROUP BY 
                      ORGANIZATION_ID, ITEM_OP_ID";
                // Unfiltered branch, reached only when the id list stayed empty: the same
                // current-period window with no ITEM_OP_ID condition, so every ITEM_OP_ID in
                // sale_view that FilterString admits gets a row.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);
                //Doanh thu Luỹ kế đến Kỳ hiện tại
                sqlCommand = @"select 
                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
@" GROUP BY 
                      ORGANIZATION_ID, ITEM_OP_ID";
                // Year to date without the ITEM_OP_ID condition, filling the _LK_CURRENT block.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);

                //Doanh thu Kỳ hiện tại năm trước
                sqlCommand = @"select 
                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY,  SUM(0*AMOUNT) AS BUDGET_AMOUNT,SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
@" GROUP BY 
                      ORGANIZATION_ID, ITEM_OP_ID";
                // Same period one year earlier without the ITEM_OP_ID condition, filling the _PREV
                // block.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);
                //Doanh thu Luỹ kế đến Kỳ hiện tại năm trước
                sqlCommand = @"select 
                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
@" GROUP BY 
                      ORGANIZATION_ID, ITEM_OP_ID";
                // Prior year to date without the ITEM_OP_ID condition, filling the _LK_PREV block.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);

                //Doanh thu theo kế hoạch Kỳ hiện tại
                if (BUDGET_TYPE_ID != string.Empty)
                {
                    // Full-year budget for the configured budget types with no ITEM_OP_ID
                    // condition; BUDGET_TYPE_ID can still be set here, since it is read before the
                    // lookups whose failure leaves the id list empty.
                    sqlCommand = @"select 
                              '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV from budget_view  where PR_DETAIL_ID = '' AND budget_type_id in " + Functions.PopulateString(BUDGET_TYPE_ID) + " AND " + FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
@" GROUP BY 
                              ORGANIZATION_ID, ITEM_OP_ID";
                    cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);
                }
            }
            //Giam tru doanh thu
            if (ITEM_OPs_RETURN != string.Empty && PR_DETAIL_CLASSs != string.Empty && ITEM_OP_IDs != string.Empty)
            {
                //Doanh thu Kỳ hiện tại
                sqlCommand = @"select 
                      '' AS TRAN_GROUP, ORGANIZATION_ID, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_BL) + @" THEN '" + ITEM_OP_ID_SALE_BL.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_BB) + @" THEN '" + ITEM_OP_ID_SALE_BB.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_TG1) + @" THEN '" + ITEM_OP_ID_SALE_TG1.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_TG2) + @" THEN '" + ITEM_OP_ID_SALE_TG2.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_HK) + @" THEN '" + ITEM_OP_ID_SALE_HK.Trim() + @"' END AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
@" and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(PR_DETAIL_CLASSs) + " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OPs_RETURN) + @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_CLASS_ID";
                // Runs only when the return ids, the class list and the id list are all non-empty.
                // Returns come from purchase_all_view rows whose ITEM_OP_ID is in ITEM_OPs_RETURN
                // and whose PR_DETAIL_CLASS_ID is in the joined class lists. The CASE maps each
                // class to one configured sales ITEM_OP_ID, taking the first matching WHEN in the
                // order BL, BB, TG1, TG2, HK; no branch maps to ITEM_OP_ID_SALE. Grouping is by
                // class, so two classes mapping to one id give two rows, combined later by
                // GroupTable.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // The (-1)*SUM terms fill the _CURRENT block with negative values; if the grouping
                // adds the listed columns, sales of 1000 and returns of 150 for one organization
                // and id net to 850.
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);
                //Doanh thu Luỹ kế đến Kỳ hiện tại
                sqlCommand = @"select 
                     '' AS TRAN_GROUP, ORGANIZATION_ID, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_BL) + @" THEN '" + ITEM_OP_ID_SALE_BL.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_BB) + @" THEN '" + ITEM_OP_ID_SALE_BB.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_TG1) + @" THEN '" + ITEM_OP_ID_SALE_TG1.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_TG2) + @" THEN '" + ITEM_OP_ID_SALE_TG2.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_HK) + @" THEN '" + ITEM_OP_ID_SALE_HK.Trim() + @"' END AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
@" and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(PR_DETAIL_CLASSs) + " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OPs_RETURN) + @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_CLASS_ID ";
                // Year-to-date returns, negated into the _LK_CURRENT block with the same CASE
                // mapping.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);
                //Doanh thu Kỳ hiện tại năm trước
                sqlCommand = @"select 
                      '' AS TRAN_GROUP, ORGANIZATION_ID, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_BL) + @" THEN '" + ITEM_OP_ID_SALE_BL.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_BB) + @" THEN '" + ITEM_OP_ID_SALE_BB.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_TG1) + @" THEN '" + ITEM_OP_ID_SALE_TG1.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_TG2) + @" THEN '" + ITEM_OP_ID_SALE_TG2.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_HK) + @" THEN '" + ITEM_OP_ID_SALE_HK.Trim() + @"' END AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY) AS QUANTITY_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, (-1)*SUM(AMOUNT) AS AMOUNT_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
@" and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(PR_DETAIL_CLASSs) + " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OPs_RETURN) + @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_CLASS_ID";
                // Returns for the same period one year earlier, negated into the _PREV block.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);
                // Doan thu Luy ke den Ky hien tai nam truoc
                sqlCommand = @"select 
                      '' AS TRAN_GROUP, ORGANIZATION_ID, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_BL) + @" THEN '" + ITEM_OP_ID_SALE_BL.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_BB) + @" THEN '" + ITEM_OP_ID_SALE_BB.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_TG1) + @" THEN '" + ITEM_OP_ID_SALE_TG1.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_TG2) + @" THEN '" + ITEM_OP_ID_SALE_TG2.Trim() + "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_ID_SALE_HK) + @" THEN '" + ITEM_OP_ID_SALE_HK.Trim() + @"' END AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, (-1)*SUM(QUANTITY) AS QUANTITY_LK_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, (-1)*SUM(AMOUNT) AS AMOUNT_LK_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
@" and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(PR_DETAIL_CLASSs) + " and ITEM_OP_ID in " + Functions.PopulateString(ITEM_OPs_RETURN) + @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_CLASS_ID";
                // Prior-year-to-date returns, negated into the _LK_PREV block.
                cmdTmp = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmdTmp, DataSet, Template_Table_Tmp);
            }

            // First fold: rows from all the queries are grouped on ORGANIZATION_ID and ITEM_OP_ID
            // with the listed value columns aggregated and written back into the same table, so
            // each organization and id should end with one row carrying every window side by side.
            // TRAN_GROUP is not in this key; it is blank on every loaded row and is filled just
            // below.
            Functions.GroupTable(DataSet, Template_Table_Tmp,
                    Template_Table_Tmp,
                    "ORGANIZATION_ID, ITEM_OP_ID",
                    @"BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // ITEM_OP_NAME is added only after the first fold, so that grouping never handles it;
            // every row holds DBNull in it until the loop below fills it.
            DataColumn cTmp = new DataColumn("ITEM_OP_NAME", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cTmp);
            // Name table for the same id list the filtered sales queries use, keyed lookups into
            // it follow in the loops below.
            DataTable dtITEM_OP = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ITEM_OP_ID IN " + Functions.PopulateString(ITEM_OP_IDs) + " ");

            // Tags each folded row with a TRAN_GROUP and a display name.
            foreach (DataRow rowTmp in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Contains tests the trimmed id as a substring of the comma-joined text rather
                // than comparing whole list entries.
                if (ITEMs_OP_ID_SALE.Contains(rowTmp["ITEM_OP_ID"].ToString().Trim()))
                {
                    rowTmp["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TT.Trim();
                }
                // The three tests are independent ifs, so an id that passes more than one keeps
                // the last label set, HK over TG over TT.
                if (ITEMs_OP_ID_SALE_TG.Contains(rowTmp["ITEM_OP_ID"].ToString().Trim()))
                {
                    rowTmp["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TG.Trim();
                }
                // A null or empty ITEM_OP_ID becomes an empty string, every string contains the
                // empty string, so such a row passes all three tests and ends with
                // ITEM_OP_ID_GROUP_HK.
                if (ITEM_OP_ID_SALE_HK.Contains(rowTmp["ITEM_OP_ID"].ToString().Trim()))
                {
                    rowTmp["TRAN_GROUP"] = ITEM_OP_ID_GROUP_HK.Trim();
                }
                // DataRowCollection.Find searches by primary key and throws when the table has
                // none, so dtITEM_OP must come back keyed on ITEM_OP_ID.
                PR_DETAIL_CLASS = dtITEM_OP.Rows.Find(rowTmp["ITEM_OP_ID"]);
                if (PR_DETAIL_CLASS != null)
                {
                    rowTmp["ITEM_OP_NAME"] = PR_DETAIL_CLASS["ITEM_OP_NAME"];
                }
                else
                {
                    // An id missing from the name table gets an empty name instead of DBNull.
                    rowTmp["ITEM_OP_NAME"] = string.Empty;
                }
            }

            // Reused for every row added from here to the end of the method.
            DataRow newRow = null;
            // For each organization returned by the organization filter, six zero rows are added,
            // one per configured id, each carrying the TRAN_GROUP of that id. After the final fold
            // they merge with any real row of the same organization, group and id, so every
            // organization lists all six ids even without sales. The six blocks differ only in
            // TRAN_GROUP and ITEM_OP_ID.
            foreach (DataRow rowOrganization in GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", GetOrganizationFilter()).Rows)
            {
                // First TT row, for ITEM_OP_ID_SALE_BL.
                newRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                newRow["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TT;
                newRow["ITEM_OP_ID"] = ITEM_OP_ID_SALE_BL;
                newRow["ORGANIZATION_ID"] = rowOrganization["ORGANIZATION_ID"];
                PR_DETAIL_CLASS = dtITEM_OP.Rows.Find(ITEM_OP_ID_SALE_BL);
                if (PR_DETAIL_CLASS != null)
                {
                    newRow["ITEM_OP_NAME"] = PR_DETAIL_CLASS["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["ITEM_OP_NAME"] = string.Empty;
                }
                // Only these fourteen value columns are set to zero and the _EXTRA and _ORIG
                // columns stay DBNull; the four QUANTITY_WH columns and BUDGET_QUANTITY used by
                // the comparison expressions are among them, so on a placeholder that never merges
                // each ratio evaluates to 0.
                newRow["BUDGET_QUANTITY"] = 0;
                newRow["BUDGET_AMOUNT"] = 0;
                newRow["QUANTITY_CURRENT"] = 0;
                newRow["QUANTITY_WH_CURRENT"] = 0;
                newRow["QUANTITY_LK_CURRENT"] = 0;
                newRow["QUANTITY_WH_LK_CURRENT"] = 0;
                newRow["AMOUNT_CURRENT"] = 0;
                newRow["AMOUNT_LK_CURRENT"] = 0;
                newRow["QUANTITY_PREV"] = 0;
                newRow["QUANTITY_WH_PREV"] = 0;
                newRow["QUANTITY_LK_PREV"] = 0;
                newRow["QUANTITY_WH_LK_PREV"] = 0;
                newRow["AMOUNT_PREV"] = 0;
                newRow["AMOUNT_LK_PREV"] = 0;
                // Added to the same table as the folded rows, so the TOTAL grouping below includes
                // these zero rows too.
                DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);


                // Second TT row, for the id read from config key ITEM_OP_ID_SALE_BL2.
                newRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                newRow["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TT;
                newRow["ITEM_OP_ID"] = ITEM_OP_ID_SALE;
                newRow["ORGANIZATION_ID"] = rowOrganization["ORGANIZATION_ID"];
                PR_DETAIL_CLASS = dtITEM_OP.Rows.Find(ITEM_OP_ID_SALE);
                if (PR_DETAIL_CLASS != null)
                {
                    newRow["ITEM_OP_NAME"] = PR_DETAIL_CLASS["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["ITEM_OP_NAME"] = string.Empty;
                }
                newRow["BUDGET_QUANTITY"] = 0;
                newRow["BUDGET_AMOUNT"] = 0;
                newRow["QUANTITY_CURRENT"] = 0;
                newRow["QUANTITY_WH_CURRENT"] = 0;
                newRow["QUANTITY_LK_CURRENT"] = 0;
                newRow["QUANTITY_WH_LK_CURRENT"] = 0;
                newRow["AMOUNT_CURRENT"] = 0;
                newRow["AMOUNT_LK_CURRENT"] = 0;
                newRow["QUANTITY_PREV"] = 0;
                newRow["QUANTITY_WH_PREV"] = 0;
                newRow["QUANTITY_LK_PREV"] = 0;
                newRow["QUANTITY_WH_LK_PREV"] = 0;
                newRow["AMOUNT_PREV"] = 0;
                newRow["AMOUNT_LK_PREV"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);

                // Third TT row, for ITEM_OP_ID_SALE_BB.
                newRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                newRow["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TT;
                newRow["ITEM_OP_ID"] = ITEM_OP_ID_SALE_BB;
                newRow["ORGANIZATION_ID"] = rowOrganization["ORGANIZATION_ID"];
                PR_DETAIL_CLASS = dtITEM_OP.Rows.Find(ITEM_OP_ID_SALE_BB);
                if (PR_DETAIL_CLASS != null)
                {
                    newRow["ITEM_OP_NAME"] = PR_DETAIL_CLASS["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["ITEM_OP_NAME"] = string.Empty;
                }
                newRow["BUDGET_QUANTITY"] = 0;
                newRow["BUDGET_AMOUNT"] = 0;
                newRow["QUANTITY_CURRENT"] = 0;
                newRow["QUANTITY_WH_CURRENT"] = 0;
                newRow["QUANTITY_LK_CURRENT"] = 0;
                newRow["QUANTITY_WH_LK_CURRENT"] = 0;
                newRow["AMOUNT_CURRENT"] = 0;
                newRow["AMOUNT_LK_CURRENT"] = 0;
                newRow["QUANTITY_PREV"] = 0;
                newRow["QUANTITY_WH_PREV"] = 0;
                newRow["QUANTITY_LK_PREV"] = 0;
                newRow["QUANTITY_WH_LK_PREV"] = 0;
                newRow["AMOUNT_PREV"] = 0;
                newRow["AMOUNT_LK_PREV"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);

                // First of two rows in group TG, for ITEM_OP_ID_SALE_TG1.
                newRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                newRow["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TG;
                newRow["ITEM_OP_ID"] = ITEM_OP_ID_SALE_TG1;
                newRow["ORGANIZATION_ID"] = rowOrganization["ORGANIZATION_ID"];
                PR_DETAIL_CLASS = dtITEM_OP.Rows.Find(ITEM_OP_ID_SALE_TG1);
                if (PR_DETAIL_CLASS != null)
                {
                    newRow["ITEM_OP_NAME"] = PR_DETAIL_CLASS["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["ITEM_OP_NAME"] = string.Empty;
                }
                newRow["BUDGET_QUANTITY"] = 0;
                newRow["BUDGET_AMOUNT"] = 0;
                newRow["QUANTITY_CURRENT"] = 0;
                newRow["QUANTITY_WH_CURRENT"] = 0;
                newRow["QUANTITY_LK_CURRENT"] = 0;
                newRow["QUANTITY_WH_LK_CURRENT"] = 0;
                newRow["AMOUNT_CURRENT"] = 0;
                newRow["AMOUNT_LK_CURRENT"] = 0;
                newRow["QUANTITY_PREV"] = 0;
                newRow["QUANTITY_WH_PREV"] = 0;
                newRow["QUANTITY_LK_PREV"] = 0;
                newRow["QUANTITY_WH_LK_PREV"] = 0;
                newRow["AMOUNT_PREV"] = 0;
                newRow["AMOUNT_LK_PREV"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);

                // Second TG row, for ITEM_OP_ID_SALE_TG2.
                newRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                newRow["TRAN_GROUP"] = ITEM_OP_ID_GROUP_TG;
                newRow["ITEM_OP_ID"] = ITEM_OP_ID_SALE_TG2;
                newRow["ORGANIZATION_ID"] = rowOrganization["ORGANIZATION_ID"];
                PR_DETAIL_CLASS = dtITEM_OP.Rows.Find(ITEM_OP_ID_SALE_TG2);
                if (PR_DETAIL_CLASS != null)
                {
                    newRow["ITEM_OP_NAME"] = PR_DETAIL_CLASS["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["ITEM_OP_NAME"] = string.Empty;
                }
                newRow["BUDGET_QUANTITY"] = 0;
                newRow["BUDGET_AMOUNT"] = 0;
                newRow["QUANTITY_CURRENT"] = 0;
                newRow["QUANTITY_WH_CURRENT"] = 0;
                newRow["QUANTITY_LK_CURRENT"] = 0;
                newRow["QUANTITY_WH_LK_CURRENT"] = 0;
                newRow["AMOUNT_CURRENT"] = 0;
                newRow["AMOUNT_LK_CURRENT"] = 0;
                newRow["QUANTITY_PREV"] = 0;
                newRow["QUANTITY_WH_PREV"] = 0;
                newRow["QUANTITY_LK_PREV"] = 0;
                newRow["QUANTITY_WH_LK_PREV"] = 0;
                newRow["AMOUNT_PREV"] = 0;
                newRow["AMOUNT_LK_PREV"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);

                // The single HK row, for ITEM_OP_ID_SALE_HK.
                newRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                newRow["TRAN_GROUP"] = ITEM_OP_ID_GROUP_HK;
                newRow["ITEM_OP_ID"] = ITEM_OP_ID_SALE_HK;
                newRow["ORGANIZATION_ID"] = rowOrganization["ORGANIZATION_ID"];
                PR_DETAIL_CLASS = dtITEM_OP.Rows.Find(ITEM_OP_ID_SALE_HK);
                if (PR_DETAIL_CLASS != null)
                {
                    newRow["ITEM_OP_NAME"] = PR_DETAIL_CLASS["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["ITEM_OP_NAME"] = string.Empty;
                }
                newRow["BUDGET_QUANTITY"] = 0;
                newRow["BUDGET_AMOUNT"] = 0;
                newRow["QUANTITY_CURRENT"] = 0;
                newRow["QUANTITY_WH_CURRENT"] = 0;
                newRow["QUANTITY_LK_CURRENT"] = 0;
                newRow["QUANTITY_WH_LK_CURRENT"] = 0;
                newRow["AMOUNT_CURRENT"] = 0;
                newRow["AMOUNT_LK_CURRENT"] = 0;
                newRow["QUANTITY_PREV"] = 0;
                newRow["QUANTITY_WH_PREV"] = 0;
                newRow["QUANTITY_LK_PREV"] = 0;
                newRow["QUANTITY_WH_LK_PREV"] = 0;
                newRow["AMOUNT_PREV"] = 0;
                newRow["AMOUNT_LK_PREV"] = 0;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
            }

            //Thêm tổng toàn công ty
            if (DataSet.Tables["TOTAL"] != null)
            {
                // Clears TOTAL when it already exists, so rows from an earlier run of this method
                // do not stay beside the new totals.
                DataSet.Tables["TOTAL"].Clear();
            }
            // Groups the whole working table, placeholders included, on TRAN_GROUP and ITEM_OP_ID
            // only, giving one company-wide row per group and id in TOTAL; with TRAN_GROUP in the
            // key, the tagging loop has to run before this call.
            Functions.GroupTable(DataSet, Template_Table_Tmp,
                   "TOTAL",
                   "TRAN_GROUP,ITEM_OP_ID",
                   "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");
            // Copies each total back into the working table as if it were one more organization.
            foreach (DataRow rowTmp in DataSet.Tables["TOTAL"].Rows)
            {
                newRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                newRow["TRAN_GROUP"] = rowTmp["TRAN_GROUP"];
                newRow["ITEM_OP_ID"] = rowTmp["ITEM_OP_ID"];
                // This literal organization id marks the company-wide rows, so in the final fold
                // they form their own keys and merge with no real organization's rows as long as
                // no organization uses the same id.
                newRow["ORGANIZATION_ID"] = "000000-TOTAL";
                // The name is read from the TOTAL row, so the grouping into TOTAL must carry
                // ITEM_OP_NAME; reading a column a DataRow lacks throws.
                newRow["ITEM_OP_NAME"] = rowTmp["ITEM_OP_NAME"];
                newRow["BUDGET_QUANTITY"] = rowTmp["BUDGET_QUANTITY"];
                newRow["BUDGET_AMOUNT"] = rowTmp["BUDGET_AMOUNT"];
                newRow["QUANTITY_CURRENT"] = rowTmp["QUANTITY_CURRENT"];
                newRow["QUANTITY_WH_CURRENT"] = rowTmp["QUANTITY_WH_CURRENT"];
                newRow["QUANTITY_LK_CURRENT"] = rowTmp["QUANTITY_LK_CURRENT"];
                newRow["QUANTITY_WH_LK_CURRENT"] = rowTmp["QUANTITY_WH_LK_CURRENT"];
                newRow["AMOUNT_CURRENT"] = rowTmp["AMOUNT_CURRENT"];
                newRow["AMOUNT_LK_CURRENT"] = rowTmp["AMOUNT_LK_CURRENT"];
                newRow["QUANTITY_PREV"] = rowTmp["QUANTITY_PREV"];
                newRow["QUANTITY_WH_PREV"] = rowTmp["QUANTITY_WH_PREV"];
                newRow["QUANTITY_LK_PREV"] = rowTmp["QUANTITY_LK_PREV"];
                newRow["QUANTITY_WH_LK_PREV"] = rowTmp["QUANTITY_WH_LK_PREV"];
                newRow["AMOUNT_PREV"] = rowTmp["AMOUNT_PREV"];
                newRow["AMOUNT_LK_PREV"] = rowTmp["AMOUNT_LK_PREV"];
                // Only the fourteen columns zeroed on placeholders are copied; the _EXTRA and
                // _ORIG values stay DBNull on total rows.
                DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
            }

            // Final fold on organization, TRAN_GROUP and ITEM_OP_ID merges each placeholder with
            // the real row of the same key; total rows already have unique keys and pass through.
            Functions.GroupTable(DataSet, Template_Table_Tmp,
                                   Template_Table_Tmp,
                                   "ORGANIZATION_ID,TRAN_GROUP,ITEM_OP_ID",
                                   @"BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // Expression columns are recomputed from each row's current values, so no loop fills
            // them. This one sets current QUANTITY_WH against the same period a year earlier, in
            // percent: 150 over 120 gives 125. A zero prior value gives 0 instead of a division.
            cTmp = new DataColumn("COMPARE_QUANTITY_CURRENT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH_PREV = 0,0,QUANTITY_WH_CURRENT/QUANTITY_WH_PREV*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cTmp);
            // Current-period QUANTITY_WH against the full-year BUDGET_QUANTITY: 300 against a
            // budget of 1200 gives 25, and a zero budget gives 0.
            cTmp = new DataColumn("COMPARE_QUANTITY_BUDGET_CURRENT", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_CURRENT/BUDGET_QUANTITY*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cTmp);
            // Despite its name this compares year-to-date QUANTITY_WH_LK_CURRENT with the
            // full-year budget: 900 against 1200 gives 75.
            cTmp = new DataColumn("COMPARE_QUANTITY_BUDGET_PREV", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cTmp);
            // Year to date against prior year to date: 900 over 1000 gives 90, and a zero
            // prior-year-to-date value gives 0.
            cTmp = new DataColumn("COMPARE_QUANTITY_PREV", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH_LK_PREV = 0,0,QUANTITY_WH_LK_CURRENT/QUANTITY_WH_LK_PREV*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cTmp);

            // Display strings for the four ratios; each stays DBNull unless the loop below sets
            // it.
            cTmp = new DataColumn("STR_COMPARE_QUANTITY_CURRENT", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cTmp);
            cTmp = new DataColumn("STR_COMPARE_QUANTITY_BUDGET_CURRENT", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cTmp);
            cTmp = new DataColumn("STR_COMPARE_QUANTITY_BUDGET_PREV", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cTmp);
            cTmp = new DataColumn("STR_COMPARE_QUANTITY_PREV", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(cTmp);


            // Formats the ratios on every row, the company-wide total rows included.
            foreach (DataRow rowTmp in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // A zero ratio, whether from a zero denominator or a zero numerator, leaves the
                // matching string DBNull rather than showing 0%.
                if ((decimal)rowTmp["COMPARE_QUANTITY_CURRENT"] != 0)
                {
                    // Math.Round with two digits rounds half to even, so 12.345 becomes 12.34, and
                    // 100 over 300 gives 33.333..., shown as 33.33 followed by %; the decimal
                    // separator follows the current culture.
                    rowTmp["STR_COMPARE_QUANTITY_CURRENT"] = Math.Round((decimal)rowTmp["COMPARE_QUANTITY_CURRENT"], 2).ToString() + "%";
                }
                if ((decimal)rowTmp["COMPARE_QUANTITY_BUDGET_CURRENT"] != 0)
                {
                    rowTmp["STR_COMPARE_QUANTITY_BUDGET_CURRENT"] = Math.Round((decimal)rowTmp["COMPARE_QUANTITY_BUDGET_CURRENT"], 2).ToString() + "%";
                }
                if ((decimal)rowTmp["COMPARE_QUANTITY_BUDGET_PREV"] != 0)
                {
                    rowTmp["STR_COMPARE_QUANTITY_BUDGET_PREV"] = Math.Round((decimal)rowTmp["COMPARE_QUANTITY_BUDGET_PREV"], 2).ToString() + "%";
                }
                if ((decimal)rowTmp["COMPARE_QUANTITY_PREV"] != 0)
                {
                    rowTmp["STR_COMPARE_QUANTITY_PREV"] = Math.Round((decimal)rowTmp["COMPARE_QUANTITY_PREV"], 2).ToString() + "%";
                }
            }


            // Marks every added or modified row Unchanged and drops its original values, so the
            // finished table carries no pending row changes.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }


    }
}
