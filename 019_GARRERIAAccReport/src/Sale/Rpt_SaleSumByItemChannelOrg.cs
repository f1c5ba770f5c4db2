/*
 * Builds a sales summary by organization, item and sale operation. It reads item, operation,
 * detail-class and budget settings from Sys_Report_Config, turns them into SQL filters, and loads
 * sale, budget and negated return figures for four date windows into the inherited
 * Template_Table_Tmp table of DataSet. Each query fills only its own measure columns and zeroes
 * the rest, so rows from all the queries can be combined by key with Functions.GroupTable. The
 * combined detail rows are then tagged with an item group and topped up with all-organization rows
 * and bold subtotal rows per organization, per operation and per group. Percentage comparison
 * columns are added last.
 */
using System;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using System.Data.Common;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Report class whose whole result comes from CalculateReport. It declares no fields of its own
    /// and relies on the base report for DataSet, Template_Table_Tmp, FilterString, ReportPeriod
    /// and GetOrganizationFilter. It is marked serializable, so any field added here must also be
    /// serializable or excluded from serialization.
    /// </summary>
    [Serializable]
    public class Rpt_SaleSumByItemChannelOrg : GARRERIAReport
    {
        /// <summary>
        /// Passes ma_baocao and the application object straight to the base report constructor and
        /// adds nothing of its own.
        /// </summary>
        public Rpt_SaleSumByItemChannelOrg(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Runs the whole report in one pass: configuration lookup, filter building, database loads
        /// into Template_Table_Tmp, grouping, subtotal rows and then percentage columns. The steps
        /// must stay in this order, because each grouping reads rows that earlier steps added to
        /// Template_Table_Tmp. The helper tables TOTAL, TOTAL2 and TOTAL3 in the same DataSet hold
        /// intermediate totals that are copied back as subtotal rows.
        /// </summary>
        public override void CalculateReport()
        {
            // Reused for every lookup result below; DataRowCollection.Find returns null when no
            // row has the key, and each use checks for that before reading the row.
            DataRow drItem;
            // These strings hold the settings read from Sys_Report_Config as comma-separated id
            // lists. The combined lists (OP_ID_SALE_ALL, PR_DETAIL_CLASS_ID) and the
            // ITEM_ID_FILTER strings are built from them further down.
            String OP_ID_RETURN = string.Empty;
            String OP_ID_SALE_HK = string.Empty;
            String OP_ID_SALE_BL1 = string.Empty;
            String OP_ID_SALE_BL2 = string.Empty;
            String OP_ID_SALE_BB = string.Empty;
            String OP_ID_SALE_TG1 = string.Empty;
            String OP_ID_SALE_TG2 = string.Empty;
            String OP_ID_SALE_ALL = string.Empty;
            String ITEM_ID_GB = string.Empty;
            String ITEM_ID_GR = string.Empty;
            String ITEM_ID_GAS = string.Empty;
            String ITEM_ID_FILTER = string.Empty;
            String ITEM_ID_FILTER1 = string.Empty;
            String ITEM_ID_FILTER2 = string.Empty;
            String ITEM_GROUP_GR = string.Empty;
            String ITEM_GROUP_GB = string.Empty;
            String PR_DETAIL_CLASS_HK = string.Empty;
            String PR_DETAIL_CLASS_BL = string.Empty;
            String PR_DETAIL_CLASS_BB = string.Empty;
            String PR_DETAIL_CLASS_TG1 = string.Empty;
            String PR_DETAIL_CLASS_TG2 = string.Empty;
            String PR_DETAIL_CLASS_ID = string.Empty;
            String BUDGET_TYPE_ID = string.Empty;
            String SqlCommand = string.Empty;
            
            DbCommand cmd;

            try
            {
                // If any lookup in this block throws, the error is passed on to the caller and
                // the report is not built.
                OP_ID_RETURN = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();

                // These are the item settings. ITEM_ID_GB and ITEM_ID_GR are id lists that are
                // used further down as LIKE prefixes. ITEM_GROUP_GB and ITEM_GROUP_GR are the
                // values written into TRAN_GROUP, and they are also shown as the group names.
                // BUDGET_TYPE_ID selects which budget types the budget query reads.
                ITEM_ID_GB = Sys_Report_Config.GetConfigValue("ITEM_ID_GB").ToString();
                ITEM_ID_GR = Sys_Report_Config.GetConfigValue("ITEM_ID_GR").ToString();
                ITEM_ID_GAS = Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_GAS").ToString();
                ITEM_GROUP_GR = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GR").ToString();
                ITEM_GROUP_GB = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GB").ToString();
                BUDGET_TYPE_ID = Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();
                // Joins both item lists with a comma, so the first LIKE filter covers items of
                // either group. If both settings are empty, the result is a lone comma.
                ITEM_ID_FILTER =ITEM_ID_GB+ ","+ ITEM_ID_GR;

                PR_DETAIL_CLASS_BL = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BL").ToString();
                PR_DETAIL_CLASS_BB = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BB").ToString();
                PR_DETAIL_CLASS_TG1 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG1").ToString();
                PR_DETAIL_CLASS_TG2 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG2").ToString();
                PR_DETAIL_CLASS_HK = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_HK").ToString();
                // Joins the five detail-class lists into one list for the WHERE clause of the
                // return queries. Each list is still used on its own in those queries' CASE
                // expression, which maps a class back to one sale operation.
                PR_DETAIL_CLASS_ID = PR_DETAIL_CLASS_BL + "," + PR_DETAIL_CLASS_BB+","+ PR_DETAIL_CLASS_HK + "," + PR_DETAIL_CLASS_TG1 + "," + PR_DETAIL_CLASS_TG2;
                        
                OP_ID_SALE_BL1 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL1").ToString();
                OP_ID_SALE_BL2 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL2").ToString();
                OP_ID_SALE_BB = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BB").ToString();
                OP_ID_SALE_TG1 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG1").ToString();
                OP_ID_SALE_TG2 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG2").ToString();
                OP_ID_SALE_HK = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_HK").ToString();
                // Union of all sale operation ids. It restricts the sale and budget queries and
                // limits the operation-name lookup used for the operation subtotal rows. The
                // single ids are kept as well, because the return queries embed them one by one.
                OP_ID_SALE_ALL = OP_ID_SALE_BL1 + "," + OP_ID_SALE_BL2 + "," + OP_ID_SALE_BB + "," + OP_ID_SALE_HK + "," + OP_ID_SALE_TG1 + "," + OP_ID_SALE_TG2;
            }
            catch
            {
                throw;
            }

            // Turns the comma list into OR-ed LIKE tests by splicing closing and reopening text in
            // at each comma. With the list X,Y the replace gives X%' OR ITEM_ID LIKE 'Y, and the
            // wrapping two steps later gives (ITEM_ID LIKE 'X%' OR ITEM_ID LIKE 'Y%'), a prefix
            // match on either id. Spaces around a comma are not removed and become part of the
            // pattern.
            ITEM_ID_FILTER1 = ITEM_ID_FILTER.Replace(",", "%' OR ITEM_ID LIKE '");
            // A run of four question marks in a configured id is replaced with two bracketed LIKE
            // character classes. The pattern then matches two letters or digits at that position.
            // The replace works on the text between the comma step and the wrapping step.
            ITEM_ID_FILTER1 = ITEM_ID_FILTER1.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            // Wraps the whole OR chain in parentheses, so that it combines as one condition with
            // the AND conditions around it in every query.
            ITEM_ID_FILTER1 = "(ITEM_ID LIKE '" + ITEM_ID_FILTER1 + "%')";

            // Same construction for the GB items alone; the result filters the DM_ITEM lookup that
            // tags rows with ITEM_GROUP_GB. If ITEM_ID_GB is empty, the filter becomes (ITEM_ID
            // LIKE '%'), which matches every non-null item id.
            ITEM_ID_FILTER2 = ITEM_ID_GB.Replace(",", "%' OR ITEM_ID LIKE '");
            ITEM_ID_FILTER2 = ITEM_ID_FILTER2.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            ITEM_ID_FILTER2 = "(ITEM_ID LIKE '" + ITEM_ID_FILTER2 + "%')";

            // ITEM_ID_FILTER is overwritten here with the filter for the GR items alone. This has
            // to come after ITEM_ID_FILTER1 was built, because that step read the old combined
            // value. From here on the variable is used only for the second DM_ITEM lookup.
            ITEM_ID_FILTER = ITEM_ID_GR.Replace(",", "%' OR ITEM_ID LIKE '");
            ITEM_ID_FILTER = ITEM_ID_FILTER.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            ITEM_ID_FILTER = "(ITEM_ID LIKE '" + ITEM_ID_FILTER + "%')";


            #region Lay cac so lieu ban hang
            // Loads the sale figures: four queries against sale_view plus an optional budget
            // query, all keyed by ORGANIZATION_ID, ITEM_ID and ITEM_OP_ID. This branch limits
            // ITEM_OP_ID to the configured sale operations, and the else branch runs the same
            // statements without that limit. FilterString from the base report is spliced into
            // every statement as SQL text, so it must form a valid condition on its own.
            if (OP_ID_SALE_ALL != string.Empty)
            {
                //Ban hang ky nay
                
                SqlCommand = "select \r\n" +
                "                      '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME," +
                "SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                " SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT," +
                " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,  " +
                " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                " and " + ITEM_ID_FILTER1 + " and ITEM_OP_ID in " + Functions.PopulateString(OP_ID_SALE_ALL) + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID,ITEM_ID, ITEM_OP_ID";

                // The statement above fills only the *_CURRENT columns, from transactions dated
                // from DayStart through DayEnd with both ends included. Every other measure is
                // written as SUM(0*column), so all the queries return the same column list with
                // zeros in the columns they do not own. Their rows can then be summed by key
                // without figures from one window spilling into another. TRAN_GROUP starts as an
                // empty placeholder and is set after the item lookup.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                // Every LoadDataSet call in this method targets Template_Table_Tmp, so the result
                // sets of all the queries collect in that one table before anything is grouped.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //Ban hang ky nay lũy kế
                SqlCommand = "select \r\n" +
                "                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT," +
                " SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT," +
                " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV," +
                " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                " and " + ITEM_ID_FILTER1 + " and ITEM_OP_ID in " + Functions.PopulateString(OP_ID_SALE_ALL) + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID,ITEM_ID, ITEM_OP_ID";

                // Year-to-date window from ReportPeriod.DayStartOfCurrentYear up to the same
                // DayEnd, written only into the *_LK_CURRENT columns. A sale can fall into both
                // this window and the current-period one, but each query writes to its own
                // columns, so no single column counts it twice.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


                //Ban hang cùng kỳ lần trước
                SqlCommand = "select \r\n" +
                "                      '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, " +
                " SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
                " and " + ITEM_ID_FILTER1 + " and ITEM_OP_ID in " + Functions.PopulateString(OP_ID_SALE_ALL) + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID,ITEM_ID, ITEM_OP_ID";

                // Same-period-last-year window: both bounds are moved back with
                // DateTime.AddYears(-1), and the sums go only into the *_PREV columns. AddYears
                // keeps the day and month where possible, and a leap-day bound becomes the last
                // day of February of the year before.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //Ban hang cùng kỳ lần trước lũy kế
                SqlCommand = "select \r\n" +
                "                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT," +
                " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT," +
                " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV," +
                " SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
                " and " + ITEM_ID_FILTER1 + " and ITEM_OP_ID in " + Functions.PopulateString(OP_ID_SALE_ALL) + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID,ITEM_ID, ITEM_OP_ID";

                // Prior-year year-to-date window, with DayStartOfCurrentYear and DayEnd both moved
                // back one year, written only into the *_LK_PREV columns. After these four loads,
                // each row in the table carries real figures in exactly one period column set and
                // zeros in the other three.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                // Budget figures are read only when a budget type is configured. The query reads
                // budget_view rows with an empty PR_DETAIL_ID whose day_start and day_end both lie
                // between DayStartOfCurrentYear and DayEndOfCurrentYear, and writes them only into
                // BUDGET_QUANTITY and BUDGET_AMOUNT. The bounds do not depend on DayStart or
                // DayEnd, so the budget covers the same span whatever the report period is. The
                // budget percentage columns at the end divide by this figure.
                if (BUDGET_TYPE_ID != string.Empty)
                {
                    //Luy ke ngan sach
                    SqlCommand = "select \r\n" +
                    "                              '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, " +
                    " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT," +
                    " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT," +
                    " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV," +
                    " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV " +
                    "from budget_view  where PR_DETAIL_ID = '' AND budget_type_id in " + Functions.PopulateString(BUDGET_TYPE_ID) + " AND " + FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
                    " and " + ITEM_ID_FILTER1 + " and ITEM_OP_ID in " + Functions.PopulateString(OP_ID_SALE_ALL) + " GROUP BY \r\n" +
                    "                              ORGANIZATION_ID,ITEM_ID, ITEM_OP_ID";

                    // The budget statement has no ITEM_NAME column, and it builds its zero columns
                    // from QUANTITY and AMOUNT only. Its result column names still match the sale
                    // queries, so its rows land in the same columns of Template_Table_Tmp.
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                }
            }
            else
            {
                //Ban hang ky nay
                SqlCommand = "select \r\n" +
                "                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                " SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, " +
                " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                " and " + ITEM_ID_FILTER1 + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID,ITEM_ID, ITEM_OP_ID";

                // Same four windows and the same column split as the branch above, but without the
                // ITEM_OP_ID restriction, so every operation in sale_view that passes FilterString
                // and the item filter is counted.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //Ban hang ky nay lũy kế
                SqlCommand = "select \r\n" +
                "                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT," +
                " SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT," +
                " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV," +
                " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                " and " + ITEM_ID_FILTER1 + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID,ITEM_ID, ITEM_OP_ID";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //Ban hang cùng kỳ lần trước
                SqlCommand = "select \r\n" +
                "                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY,  SUM(0*AMOUNT) AS BUDGET_AMOUNT,SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT," +
                " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, " +
                " SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
                " and " + ITEM_ID_FILTER1 + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID,ITEM_ID, ITEM_OP_ID";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //Ban hang cùng kỳ lần trước lũy kế
                SqlCommand = "select \r\n" +
                "                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, " +
                " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, " +
                " SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from sale_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
                " and " + ITEM_ID_FILTER1 + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID,ITEM_ID, ITEM_OP_ID";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                // Budget query as above, also without the operation restriction.
                if (BUDGET_TYPE_ID != string.Empty)
                {
                    //Luy ke ngan sach
                    SqlCommand = "select \r\n" +
                    "                              '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, " +
                    " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT," +
                    " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT," +
                    " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV, " +
                    " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV " +
                    "from budget_view  where PR_DETAIL_ID = ''  AND budget_type_id in " + Functions.PopulateString(BUDGET_TYPE_ID) + " AND " + FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
                    " and " + ITEM_ID_FILTER1 + " GROUP BY \r\n" +
                    "                              ORGANIZATION_ID,ITEM_ID, ITEM_OP_ID";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
                }
            }
            #endregion

            #region Cac tham so ve chi phi TM, BB
            // The return adjustments from purchase_all_view need three settings: the return
            // operation ids, the detail classes and the sale operations the returns are mapped
            // back to. Each of the four queries below matches one sale window and writes into that
            // window's columns, but negated. After rows are summed by key, a return therefore
            // lowers the sale figure it belongs to. For example, 100 units sold and 5 returned in
            // the current period give a QUANTITY_CURRENT of 95 once grouped.
            if (OP_ID_RETURN != string.Empty && PR_DETAIL_CLASS_ID != string.Empty && OP_ID_SALE_ALL != string.Empty)
            {
                //Ban hang ky nay
                SqlCommand = "select \r\n" +
                "                      'B' AS TRAN_GROUP, '' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID, ITEM_ID, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_BL) + " THEN '" + OP_ID_SALE_BL1.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_BB) + " THEN '" + OP_ID_SALE_BB.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG1) + " THEN '" + OP_ID_SALE_TG1.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG2) + " THEN '" + OP_ID_SALE_TG2.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_HK) + " THEN '" + OP_ID_SALE_HK.Trim() + "' END AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                " (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT," +
                " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, " +
                " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from purchase_all_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                " and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(PR_DETAIL_CLASS_ID) + " and " + ITEM_ID_FILTER1 +
                " and ITEM_OP_ID in " + Functions.PopulateString(OP_ID_RETURN) + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID, PR_DETAIL_CLASS_ID, ITEM_ID";
                
                // The CASE in the statement above turns a row's PR_DETAIL_CLASS_ID into a sale
                // operation id. It checks the BL, BB, TG1, TG2 and HK lists in that order and
                // takes the first list that contains the class; BL classes map to OP_ID_SALE_BL1.
                // The ids are trimmed before being quoted, so padding in a setting does not become
                // part of the id. Rows are grouped by class as well, so one item can give several
                // rows here. TRAN_GROUP is 'B' rather than empty, and no ITEM_NAME is selected.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //Ban hang ky nay lũy kế
                SqlCommand = "select \r\n" +
                "                     'B' AS TRAN_GROUP, '' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID, ITEM_ID, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_BL) + " THEN '" + OP_ID_SALE_BL1.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_BB) + " THEN '" + OP_ID_SALE_BB.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG1) + " THEN '" + OP_ID_SALE_TG1.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG2) + " THEN '" + OP_ID_SALE_TG2.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_HK) + " THEN '" + OP_ID_SALE_HK.Trim() + "' END AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT," +
                " (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, " +
                " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from purchase_all_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                " and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(PR_DETAIL_CLASS_ID) + " and " + ITEM_ID_FILTER1 +
                " and ITEM_OP_ID in " + Functions.PopulateString(OP_ID_RETURN) + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID, PR_DETAIL_CLASS_ID, ITEM_ID ";

                // Year-to-date returns over the same dates as the year-to-date sale query, negated
                // into the *_LK_CURRENT columns.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //Ban hang cùng kỳ lần trước
                SqlCommand = "select \r\n" +
                "                      'B' AS TRAN_GROUP, '' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID, ITEM_ID, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_BL) + " THEN '" + OP_ID_SALE_BL1.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_BB) + " THEN '" + OP_ID_SALE_BB.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG1) + " THEN '" + OP_ID_SALE_TG1.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG2) + " THEN '" + OP_ID_SALE_TG2.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_HK) + " THEN '" + OP_ID_SALE_HK.Trim() + "' END AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT," +
                " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, " +
                " (-1)*SUM(QUANTITY) AS QUANTITY_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, (-1)*SUM(AMOUNT) AS AMOUNT_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from purchase_all_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
                " and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(PR_DETAIL_CLASS_ID) + " and " + ITEM_ID_FILTER1 +
                " and ITEM_OP_ID in " + Functions.PopulateString(OP_ID_RETURN) + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID, PR_DETAIL_CLASS_ID, ITEM_ID";

                // Returns in the same period one year earlier, negated into the *_PREV columns.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                //Ban hang cùng kỳ lần trước lũy kế
                SqlCommand = "select \r\n" +
                "                      'B' AS TRAN_GROUP, '' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID, ITEM_ID, CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_BL) + " THEN '" + OP_ID_SALE_BL1.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_BB) + " THEN '" + OP_ID_SALE_BB.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG1) + " THEN '" + OP_ID_SALE_TG1.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_TG2) + " THEN '" + OP_ID_SALE_TG2.Trim() +
                "'      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(PR_DETAIL_CLASS_HK) + " THEN '" + OP_ID_SALE_HK.Trim() + "' END AS ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, " +
                " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, " +
                " (-1)*SUM(QUANTITY) AS QUANTITY_LK_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, (-1)*SUM(AMOUNT) AS AMOUNT_LK_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV " +
                "from purchase_all_view  where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) +
                " and PR_DETAIL_CLASS_ID in " + Functions.PopulateString(PR_DETAIL_CLASS_ID) + " and " + ITEM_ID_FILTER1 +
                " and ITEM_OP_ID in " + Functions.PopulateString(OP_ID_RETURN) + " GROUP BY \r\n" +
                "                      ORGANIZATION_ID, PR_DETAIL_CLASS_ID, ITEM_ID";

                // Prior-year year-to-date returns, negated into the *_LK_PREV columns; this is the
                // last database read of the report.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            }
            // First grouping: Template_Table_Tmp is passed as both source and target, with
            // ORGANIZATION_ID, ITEM_OP_ID and ITEM_ID as keys and all twenty-six measure columns
            // as values. This combines the separate window, budget and return rows for one key. A
            // new measure column is carried through only if it is added to this list and to every
            // later GroupTable call.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp,
                "ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");
            #endregion

            // DM_ITEM is loaded twice, once filtered to the GB items and once to the GR items,
            // with only ITEM_ID and ITEM_NAME. Rows.Find looks rows up by primary key and throws
            // when a table has none, so these tables must come back keyed on ITEM_ID.
            DataTable dtItems = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", ITEM_ID_FILTER2);
            DataTable dtItems2 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", ITEM_ID_FILTER);
            // Organization names for the organization subtotal rows, limited by the base report's
            // GetOrganizationFilter. An organization id that is not found here gets the fixed
            // all-units label.
            DataTable dtOrg = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", GetOrganizationFilter());

            // Operation names for the operation subtotal rows, limited to the configured sale
            // operations. An operation id outside that list gets an empty name.
            DataTable dtOperation = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ITEM_OP_ID IN " + Functions.PopulateString(OP_ID_SALE_ALL) + " ");

            // FONT_BOLD marks the subtotal rows: every organization, operation and group subtotal
            // row created below sets it to 1, and all other rows keep the default 0. That includes
            // the detail rows and the organization 0000000 rows. The column is added before any
            // new rows are made, so NewRow already includes it.
            DataColumn drColumn = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            drColumn.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(drColumn);

            // Tags each grouped detail row by item. A row whose ITEM_ID is in the GB lookup takes
            // that item's name and ITEM_GROUP_GB as its TRAN_GROUP. Rows whose item is in neither
            // lookup keep the TRAN_GROUP and ITEM_NAME they had after grouping.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                drItem = dtItems.Rows.Find(dr["ITEM_ID"]);
                if (drItem != null)
                {
                    dr["ITEM_NAME"] = drItem["ITEM_NAME"];
                    dr["TRAN_GROUP"] = ITEM_GROUP_GB;
                }
                // The GR lookup runs second, so an item matched by both filters ends up with the
                // GR name and ITEM_GROUP_GR.
                drItem = dtItems2.Rows.Find(dr["ITEM_ID"]);
                if (drItem != null)
                {
                    dr["ITEM_NAME"] = drItem["ITEM_NAME"];
                    dr["TRAN_GROUP"] = ITEM_GROUP_GR;
                }
            }

            // TOTAL may already exist in DataSet; it is emptied so that the grouping below writes
            // into an empty table.
            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }
            // Groups the detail rows by TRAN_GROUP, ITEM_ID and ITEM_OP_ID and leaves
            // ORGANIZATION_ID out of the key, so each resulting row holds one item's figures
            // summed over all organizations. For example, 40 units in one organization and 60 in
            // another give a single TOTAL row of 100.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL",
                "TRAN_GROUP,ITEM_ID, ITEM_OP_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");
            
            DataRow drNewRow = null;
            // Appends each all-organization sum back into Template_Table_Tmp as a row of
            // organization 0000000, next to the per-organization rows. This must happen before the
            // organization, operation and group totals are built: those groupings read
            // Template_Table_Tmp, so they also produce totals for organization 0000000. Only the
            // budget pair and the quantity, warehouse-quantity and amount measures are copied. The
            // extra and original-amount columns are left unset on these rows.
            foreach (DataRow drTotal in DataSet.Tables["TOTAL"].Rows)
            {
                drNewRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                drNewRow["TRAN_GROUP"] = drTotal["TRAN_GROUP"];
                drNewRow["ITEM_ID"] = drTotal["ITEM_ID"];
                drNewRow["ORGANIZATION_ID"] = "0000000";
                drNewRow["ITEM_NAME"] = drTotal["ITEM_NAME"];
                drNewRow["ITEM_OP_ID"] = drTotal["ITEM_OP_ID"];
                drNewRow["BUDGET_QUANTITY"] = drTotal["BUDGET_QUANTITY"];
                drNewRow["BUDGET_AMOUNT"] = drTotal["BUDGET_AMOUNT"];
                drNewRow["QUANTITY_CURRENT"] = drTotal["QUANTITY_CURRENT"];
                drNewRow["QUANTITY_WH_CURRENT"] = drTotal["QUANTITY_WH_CURRENT"];
                drNewRow["QUANTITY_LK_CURRENT"] = drTotal["QUANTITY_LK_CURRENT"];
                drNewRow["QUANTITY_WH_LK_CURRENT"] = drTotal["QUANTITY_WH_LK_CURRENT"];
                drNewRow["AMOUNT_CURRENT"] = drTotal["AMOUNT_CURRENT"];
                drNewRow["AMOUNT_LK_CURRENT"] = drTotal["AMOUNT_LK_CURRENT"];
                drNewRow["QUANTITY_PREV"] = drTotal["QUANTITY_PREV"];
                drNewRow["QUANTITY_WH_PREV"] = drTotal["QUANTITY_WH_PREV"];
                drNewRow["QUANTITY_LK_PREV"] = drTotal["QUANTITY_LK_PREV"];
                drNewRow["QUANTITY_WH_LK_PREV"] = drTotal["QUANTITY_WH_LK_PREV"];
                drNewRow["AMOUNT_PREV"] = drTotal["AMOUNT_PREV"];
                drNewRow["AMOUNT_LK_PREV"] = drTotal["AMOUNT_LK_PREV"];


                DataSet.Tables[Template_Table_Tmp].Rows.Add(drNewRow);
            }
            
            // TOTAL is reused for the organization grouping and emptied first, so it holds only
            // organization totals when the loop below turns its rows into subtotal lines.
            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }
            // Per-organization totals over every row of that organization. Organization 0000000 is
            // included as its own group, and its total is the sum across all organizations.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL",
                "ORGANIZATION_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");
            
            if (DataSet.Tables["TOTAL2"] != null)
            {
                DataSet.Tables["TOTAL2"].Clear();
            }
            // Per-organization, per-operation totals, held in TOTAL2 for the operation subtotal
            // rows.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL2",
                "ORGANIZATION_ID, ITEM_OP_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            if(DataSet.Tables["TOTAL3"] !=null)
            {
                DataSet.Tables["TOTAL3"].Clear();
            }

            // Per-organization, per-operation, per-group totals in TOTAL3, used for the group
            // subtotal rows.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL3",
                "ORGANIZATION_ID, ITEM_OP_ID, TRAN_GROUP",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // Adds one bold row per organization total. ITEM_ID is set to the organization id, and
            // ITEM_OP_ID and TRAN_GROUP are left unset, so the key of these rows differs from
            // every detail row. The measures copied are the same subset as for the 0000000 rows.
            foreach (DataRow drTotal in DataSet.Tables["TOTAL"].Rows)
            {
                drNewRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                drNewRow["FONT_BOLD"] = 1;
                drNewRow["ORGANIZATION_ID"] = drTotal["ORGANIZATION_ID"];
                drNewRow["ITEM_ID"] = drTotal["ORGANIZATION_ID"];
                // Takes the name from the organization lookup. When Find returns null, the fixed
                // all-units label is used, as for organization 0000000 unless that id is present
                // in dtOrg.
                drItem = dtOrg.Rows.Find(drTotal["ORGANIZATION_ID"]);
                if (drItem != null)
                {
                    drNewRow["ITEM_NAME"] = drItem["ORGANIZATION_NAME"];
                }
                else
                {
                    drNewRow["ITEM_NAME"] = "Tổng cộng các đơn vị";
                }
                drNewRow["BUDGET_QUANTITY"] = drTotal["BUDGET_QUANTITY"];
                drNewRow["BUDGET_AMOUNT"] = drTotal["BUDGET_AMOUNT"];
                drNewRow["QUANTITY_CURRENT"] = drTotal["QUANTITY_CURRENT"];
                drNewRow["QUANTITY_WH_CURRENT"] = drTotal["QUANTITY_WH_CURRENT"];
                drNewRow["QUANTITY_LK_CURRENT"] = drTotal["QUANTITY_LK_CURRENT"];
                drNewRow["QUANTITY_WH_LK_CURRENT"] = drTotal["QUANTITY_WH_LK_CURRENT"];
                drNewRow["AMOUNT_CURRENT"] = drTotal["AMOUNT_CURRENT"];
                drNewRow["AMOUNT_LK_CURRENT"] = drTotal["AMOUNT_LK_CURRENT"];
                drNewRow["QUANTITY_PREV"] = drTotal["QUANTITY_PREV"];
                drNewRow["QUANTITY_WH_PREV"] = drTotal["QUANTITY_WH_PREV"];
                drNewRow["QUANTITY_LK_PREV"] = drTotal["QUANTITY_LK_PREV"];
                drNewRow["QUANTITY_WH_LK_PREV"] = drTotal["QUANTITY_WH_LK_PREV"];
                drNewRow["AMOUNT_PREV"] = drTotal["AMOUNT_PREV"];
                drNewRow["AMOUNT_LK_PREV"] = drTotal["AMOUNT_LK_PREV"];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drNewRow);
            }
            // Adds one bold row per organization and operation. ITEM_ID repeats the operation id,
            // TRAN_GROUP is left unset, and the name comes from dtOperation.
            foreach (DataRow drTotal in DataSet.Tables["TOTAL2"].Rows)
            {
                drNewRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                drNewRow["FONT_BOLD"] = 1;
                drNewRow["ITEM_OP_ID"] = drTotal["ITEM_OP_ID"];
                drNewRow["ITEM_ID"] = drTotal["ITEM_OP_ID"];
                drNewRow["ORGANIZATION_ID"] = drTotal["ORGANIZATION_ID"];
                drItem = dtOperation.Rows.Find(drTotal["ITEM_OP_ID"]);
                if (drItem != null)
                {
                    drNewRow["ITEM_NAME"] = drItem["ITEM_OP_NAME"];
                }
                else
                {
                    drNewRow["ITEM_NAME"] = "";
                }
                drNewRow["BUDGET_QUANTITY"] = drTotal["BUDGET_QUANTITY"];
                drNewRow["BUDGET_AMOUNT"] = drTotal["BUDGET_AMOUNT"];
                drNewRow["QUANTITY_CURRENT"] = drTotal["QUANTITY_CURRENT"];
                drNewRow["QUANTITY_WH_CURRENT"] = drTotal["QUANTITY_WH_CURRENT"];
                drNewRow["QUANTITY_LK_CURRENT"] = drTotal["QUANTITY_LK_CURRENT"];
                drNewRow["QUANTITY_WH_LK_CURRENT"] = drTotal["QUANTITY_WH_LK_CURRENT"];
                drNewRow["AMOUNT_CURRENT"] = drTotal["AMOUNT_CURRENT"];
                drNewRow["AMOUNT_LK_CURRENT"] = drTotal["AMOUNT_LK_CURRENT"];
                drNewRow["QUANTITY_PREV"] = drTotal["QUANTITY_PREV"];
                drNewRow["QUANTITY_WH_PREV"] = drTotal["QUANTITY_WH_PREV"];
                drNewRow["QUANTITY_LK_PREV"] = drTotal["QUANTITY_LK_PREV"];
                drNewRow["QUANTITY_WH_LK_PREV"] = drTotal["QUANTITY_WH_LK_PREV"];
                drNewRow["AMOUNT_PREV"] = drTotal["AMOUNT_PREV"];
                drNewRow["AMOUNT_LK_PREV"] = drTotal["AMOUNT_LK_PREV"];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drNewRow);
            }

            // Adds one bold row per organization, operation and group, copying TRAN_GROUP and
            // ITEM_OP_ID from TOTAL3.
            foreach (DataRow drTotal in DataSet.Tables["TOTAL3"].Rows)
            {
                drNewRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                drNewRow["FONT_BOLD"] = 1;
                drNewRow["TRAN_GROUP"] = drTotal["TRAN_GROUP"];
                drNewRow["ITEM_OP_ID"] = drTotal["ITEM_OP_ID"];
                drNewRow["ITEM_ID"] = drTotal["ITEM_ID"];
                drNewRow["ORGANIZATION_ID"] = drTotal["ORGANIZATION_ID"];
                // Gives the group row a fixed ITEM_ID: 01 for the GB group and 02 for the GR
                // group, checked in that order. Any other TRAN_GROUP value, such as an empty one
                // or 'B', keeps the ITEM_ID copied just above.
                if (drTotal["TRAN_GROUP"].ToString() == ITEM_GROUP_GB)
                {
                    drNewRow["ITEM_ID"] = "01";
                }
                else if (drTotal["TRAN_GROUP"].ToString() == ITEM_GROUP_GR)
                {
                    drNewRow["ITEM_ID"] = "02";
                }

                    // The group value itself becomes the display name of the group row, so
                    // ITEM_GROUP_GB and ITEM_GROUP_GR also serve as labels.
                    drNewRow["ITEM_NAME"] = drTotal["TRAN_GROUP"];
                   
                drNewRow["BUDGET_QUANTITY"] = drTotal["BUDGET_QUANTITY"];
                drNewRow["BUDGET_AMOUNT"] = drTotal["BUDGET_AMOUNT"];
                drNewRow["QUANTITY_CURRENT"] = drTotal["QUANTITY_CURRENT"];
                drNewRow["QUANTITY_WH_CURRENT"] = drTotal["QUANTITY_WH_CURRENT"];
                drNewRow["QUANTITY_LK_CURRENT"] = drTotal["QUANTITY_LK_CURRENT"];
                drNewRow["QUANTITY_WH_LK_CURRENT"] = drTotal["QUANTITY_WH_LK_CURRENT"];
                drNewRow["AMOUNT_CURRENT"] = drTotal["AMOUNT_CURRENT"];
                drNewRow["AMOUNT_LK_CURRENT"] = drTotal["AMOUNT_LK_CURRENT"];
                drNewRow["QUANTITY_PREV"] = drTotal["QUANTITY_PREV"];
                drNewRow["QUANTITY_WH_PREV"] = drTotal["QUANTITY_WH_PREV"];
                drNewRow["QUANTITY_LK_PREV"] = drTotal["QUANTITY_LK_PREV"];
                drNewRow["QUANTITY_WH_LK_PREV"] = drTotal["QUANTITY_WH_LK_PREV"];
                drNewRow["AMOUNT_PREV"] = drTotal["AMOUNT_PREV"];
                drNewRow["AMOUNT_LK_PREV"] = drTotal["AMOUNT_LK_PREV"];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drNewRow);
            }

            // Final grouping of Template_Table_Tmp, now with TRAN_GROUP added to the key. It runs
            // over the detail rows, the 0000000 rows and the subtotal rows together, before the
            // percentage columns are attached.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp,
                "ORGANIZATION_ID,TRAN_GROUP,ITEM_OP_ID, ITEM_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");
            #region Them cac thong tin
            //Them cac cot phan tram
            drColumn = new DataColumn("COMPARE_QUANTITY_CURRENT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH_PREV = 0,0,QUANTITY_WH_CURRENT/QUANTITY_WH_PREV*100)");
            // The expression column above is computed by the DataTable itself. It gives the
            // current-period warehouse quantity as a percentage of the same period a year earlier,
            // or 0 when the earlier figure is 0. For example, 150 now against 120 then gives 125.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(drColumn);
            drColumn = new DataColumn("COMPARE_QUANTITY_BUDGET_CURRENT", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_CURRENT/BUDGET_QUANTITY*100)");
            // Current-period warehouse quantity as a percentage of the budget quantity, or 0 when
            // the budget quantity is 0.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(drColumn);
            drColumn = new DataColumn("COMPARE_QUANTITY_BUDGET_PREV", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
            // Year-to-date warehouse quantity (*_LK_CURRENT) as a percentage of the budget
            // quantity, or 0 when the budget is 0. For example, 300 against a budget of 1200 gives
            // 25.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(drColumn);
            drColumn = new DataColumn("COMPARE_QUANTITY_PREV", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH_LK_PREV = 0,0,QUANTITY_WH_LK_CURRENT/QUANTITY_WH_LK_PREV*100)");
            // Year-to-date warehouse quantity as a percentage of the prior-year year-to-date
            // figure, or 0 when that figure is 0.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(drColumn);

            // Text versions of the four percentages for display; each stays empty on rows where
            // the matching percentage is 0.
            drColumn = new DataColumn("STR_COMPARE_QUANTITY_CURRENT", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(drColumn);
            drColumn = new DataColumn("STR_COMPARE_QUANTITY_BUDGET_CURRENT", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(drColumn);
            drColumn = new DataColumn("STR_COMPARE_QUANTITY_BUDGET_PREV", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(drColumn);
            drColumn = new DataColumn("STR_COMPARE_QUANTITY_PREV", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(drColumn);
            // Fills the text columns: a non-zero percentage is rounded to two decimals and given a
            // % sign, so 125.4567 becomes 125.46%. Math.Round on a decimal rounds midpoints to
            // even by default, so 12.345 shows as 12.34%. ToString uses the current culture's
            // decimal separator. A zero leaves the cell empty, so a 0 percentage and a comparison
            // with no base figure look the same.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if ((decimal)dr["COMPARE_QUANTITY_CURRENT"] != 0)
                {
                    dr["STR_COMPARE_QUANTITY_CURRENT"] = Math.Round((decimal)dr["COMPARE_QUANTITY_CURRENT"], 2).ToString() + "%";
                }
                if ((decimal)dr["COMPARE_QUANTITY_BUDGET_CURRENT"] != 0)
                {
                    dr["STR_COMPARE_QUANTITY_BUDGET_CURRENT"] = Math.Round((decimal)dr["COMPARE_QUANTITY_BUDGET_CURRENT"], 2).ToString() + "%";
                }
                if ((decimal)dr["COMPARE_QUANTITY_BUDGET_PREV"] != 0)
                {
                    dr["STR_COMPARE_QUANTITY_BUDGET_PREV"] = Math.Round((decimal)dr["COMPARE_QUANTITY_BUDGET_PREV"], 2).ToString() + "%";
                }
                if ((decimal)dr["COMPARE_QUANTITY_PREV"] != 0)
                {
                    dr["STR_COMPARE_QUANTITY_PREV"] = Math.Round((decimal)dr["COMPARE_QUANTITY_PREV"], 2).ToString() + "%";
                }
            }

            // Marks every added and changed row of the table as unchanged, so later code that
            // checks row state or asks for changes finds none.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            #endregion
        }
    }
}
