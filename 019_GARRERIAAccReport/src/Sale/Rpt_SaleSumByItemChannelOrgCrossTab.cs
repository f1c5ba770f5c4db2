/*
 * Builds a sales cross-tab report by item operation, item and organization, with one quantity
 * column per cross value (usually one per month). CalculateReport reads codes from
 * Sys_Report_Config, loads period, year-to-date, budget and negated return rows into the template
 * table, adds one QUANTITY_WH_CURRENT_ column per cross value, then appends subtotal rows and
 * collapses everything by key. It leaves behind crosstablename, crosstabledata, crosstable and
 * crossidfield. Prepare and UpdateField read those fields to show, order and label the matching
 * report fields, so CalculateReport has to run before Prepare.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ReportBase;


namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Report class: CalculateReport fills DataSet[Template_Table_Tmp], and Prepare adjusts the
    /// sys_reportfield rows for the dynamic columns that CalculateReport created.
    /// </summary>
    [Serializable]
    public class Rpt_SaleSumByItemChannelOrgCrossTab : GARRERIAReport
    {
        /// <summary>
        /// Value of the CROSS_TAB_TABLE_NAME config key. "MONTH" builds month columns. "DAY",
        /// "QUARTER" or empty build no dynamic columns. Any other value is treated as a table name
        /// whose key column supplies the cross values.
        /// </summary>
        string crosstablename;
        /// <summary>
        /// Cross values that actually get a QUANTITY_WH_CURRENT_ column. It stays an empty table
        /// when no cross-tab applies, so every loop over it then adds nothing.
        /// </summary>
        DataTable crosstabledata;
        /// <summary>
        /// Full list of cross values. UpdateField uses it to hide every possible dynamic field
        /// before showing the current ones. It stays null when no cross-tab applies, and
        /// UpdateField then returns at once.
        /// </summary>
        DataTable crosstable;
        /// <summary>
        /// Name of the column in crosstabledata and crosstable that holds each cross value, for
        /// example MONTH_ID. It forms the suffix of the dynamic column names.
        /// </summary>
        string crossidfield;

        public Rpt_SaleSumByItemChannelOrgCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Fills the template table in stages: raw rows from several queries, group tagging, cross
        /// columns, then subtotal rows. A final sum by key merges all rows that share a key. Each
        /// query appends to the same table, so the order of loads doesn't change the sums.
        /// </summary>
        public override void CalculateReport()
        {
            // Holds lookup results reused by several Find calls below.
            DataRow row = null;
            // The string variables below receive config codes or SQL fragments built from them. If
            // a config read fails, they keep their empty default.
            string BQL = string.Empty;
            string TL = string.Empty;
            string HK = string.Empty;
            string BL1 = string.Empty;
            string BL2 = string.Empty;
            string BB = string.Empty;
            string TG1 = string.Empty;
            string TG2 = string.Empty;
            string YTE = string.Empty;
            string GR = string.Empty;
            string GB = string.Empty;
            string GAS = string.Empty;
            string G = string.Empty;
            string GR_GAS = string.Empty;
            string GB_GAS = string.Empty;
            string ITEM_FILTER = string.Empty;
            string BQL_DTDM = string.Empty;
            string BQL_DACBIET = string.Empty;
            string BL1_DACBIET = string.Empty;
            string BL2_DACBIET = string.Empty;
            string GROUP2_ITEM = string.Empty;
            string GROUP1_ITEM = string.Empty;
            string BUDGET_TYPE_ID = string.Empty;
            string sSql = string.Empty;
            DbCommand dbCommand = null;
            DataColumn dtc = null;

            // The catch swallows every failure. A config read that throws leaves that variable and
            // all later ones in the block empty.
            try
            {
                TL = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                GB = Sys_Report_Config.GetConfigValue("ITEM_ID_GB").ToString();
                GR = Sys_Report_Config.GetConfigValue("ITEM_ID_GR").ToString();
                GAS = Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_GAS").ToString();
                GR_GAS = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GR").ToString();
                GB_GAS = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GB").ToString();
                BUDGET_TYPE_ID = Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();
                // G joins both item-prefix lists so a single filter covers both groups.
                G = GB + "," + GR;
                BQL_DTDM = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BL").ToString();
                BQL_DACBIET = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BB").ToString();
                BL1_DACBIET = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG1").ToString();
                BL2_DACBIET = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG2").ToString();
                YTE = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_HK").ToString();

                // These sale operation codes are also reused as the values that the CASE in the
                // return queries maps purchase classes onto.
                BL1 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL1").ToString();
                BL2 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL2").ToString();
                BB = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BB").ToString();
                TG1 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG1").ToString();
                TG2 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG2").ToString();
                HK = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_HK").ToString();
                // Once this line runs, BQL always contains at least the five commas, so it is
                // empty only when an earlier config read threw.
                BQL = BL1 + "," + BL2 + "," + BB + "," + HK + "," + TG1 + "," + TG2;

            }
            catch
            {
            }

            // Turns the comma list into OR'ed LIKE prefixes. Example: G "A,B" becomes "(ITEM_ID
            // LIKE 'A%' OR ITEM_ID LIKE 'B%')". Each "????" marker in a code becomes two
            // single-character bracket classes.
            ITEM_FILTER = G.Replace(",", "%' OR ITEM_ID LIKE '");
            ITEM_FILTER = ITEM_FILTER.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            ITEM_FILTER = "(ITEM_ID LIKE '" + ITEM_FILTER + "%')";

            // Same LIKE construction for GB alone. It is used to load the item list whose rows are
            // tagged with GB_GAS.
            GROUP1_ITEM = GB.Replace(",", "%' OR ITEM_ID LIKE '");
            GROUP1_ITEM = GROUP1_ITEM.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            GROUP1_ITEM = "(ITEM_ID LIKE '" + GROUP1_ITEM + "%')";

            // Same LIKE construction for GR alone. It is used to load the item list whose rows are
            // tagged with GR_GAS.
            GROUP2_ITEM = GR.Replace(",", "%' OR ITEM_ID LIKE '");
            GROUP2_ITEM = GROUP2_ITEM.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            GROUP2_ITEM = "(ITEM_ID LIKE '" + GROUP2_ITEM + "%')";

            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            crosstabledata = new DataTable();
            // Counts whole months from DayStart to DayEnd. Example: start month 11 of year Y, end
            // month 2 of year Y+1 gives (2 + 12(Y+1)) − 11 − 12Y = 3, so the MONTH loop below
            // builds four columns: 11, 12, 01, 02.
            int countday = ((ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - ReportPeriod.DayStart.Month) - ReportPeriod.DayStart.Year * 12;

            // With BQL set, every sale and budget query is also restricted to the listed operation
            // codes. The else branch runs the same queries without that restriction.
            if (BQL != string.Empty)
            {
                // Period query, DayStart to DayEnd. It fills the *_CURRENT sums and returns zero
                // for the budget and *_LK_CURRENT columns. The 0*column sums keep every query's
                // column list identical, so all results load into one table.
                sSql = "select " +
                    "'' AS TRAN_GROUP,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(QUANTITY) AS QUANTITY_CURRENT " +
                    ", SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT " +
                    ", SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT " +
                    ", SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT " +
                    ", SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                    "from sale_view " +
                    " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + ITEM_FILTER + " and ITEM_OP_ID in " + Functions.PopulateString(BQL) + " " +
                    "GROUP BY " +
                    "ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_OP_ID, ITEM_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                // LoadDataSet appends to Template_Table_Tmp, so this and every later load add rows
                // instead of replacing them.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Year-to-date query from DayStartOfCurrentYear to DayEnd. Values go only into the
                // *_LK_CURRENT columns, and *_CURRENT is zeroed so period figures are not counted
                // twice.
                sSql = "select " +
                    "'' AS TRAN_GROUP,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT " +
                    ", SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT " +
                    ", SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT " +
                    ", SUM(QUANTITY) AS QUANTITY_LK_CURRENT, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT " +
                    ", SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                    "from sale_view " +
                    " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + ITEM_FILTER + " and ITEM_OP_ID in " + Functions.PopulateString(BQL) + " " +
                    "GROUP BY " +
                    "ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_OP_ID, ITEM_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Budget rows are loaded only when a BUDGET_TYPE_ID code is configured.
                if (BUDGET_TYPE_ID != string.Empty)
                {
                    // Reads budget_view rows with an empty PR_DETAIL_ID whose day_start and
                    // day_end lie inside the current year. MONTH is the literal DayStart.Month, so
                    // budget rows always sit in the report's first month column. No ITEM_NAME is
                    // selected; names come from the item lookups below.
                    sSql = "select " +
                        "'' AS TRAN_GROUP,ORGANIZATION_ID, " + ReportPeriod.DayStart.Month + " AS MONTH, ITEM_OP_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, " +
                        "SUM(0*QUANTITY) AS QUANTITY_CURRENT " +
                        ", SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT " +
                        ", SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT " +
                        ", SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT " +
                        ", SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT " +
                        "from budget_view " +
                        " where PR_DETAIL_ID = '' AND budget_type_id IN " + Functions.PopulateString(BUDGET_TYPE_ID) + " AND " + FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
                        " and " + ITEM_FILTER + " and ITEM_OP_ID in " + Functions.PopulateString(BQL) + " " +
                        "GROUP BY " +
                        "ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
                }
            }
            else
            {
                // Same period query as above, without the ITEM_OP_ID restriction.
                sSql = "select " +
                    "'' AS TRAN_GROUP,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(QUANTITY) AS QUANTITY_CURRENT " +
                    ", SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT " +
                    ", SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT " +
                    ",SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT " +
                    ",SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                    "from sale_view " +
                    " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " +
                        Functions.ParseDate(ReportPeriod.DayEnd) + " and " + ITEM_FILTER + " " +
                    "GROUP BY " +
                    "ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_OP_ID, ITEM_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Same year-to-date query as above, without the ITEM_OP_ID restriction.
                sSql = "select " +
                    "'' AS TRAN_GROUP,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, ITEM_OP_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT " +
                    ", SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT " +
                    ", SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT " +
                    ", SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT " +
                    ", SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                    "from sale_view " +
                    " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + ITEM_FILTER + " " +
                    "GROUP BY " +
                    "ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_OP_ID, ITEM_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                if (BUDGET_TYPE_ID != string.Empty)
                {
                    // Same budget query as above, without the ITEM_OP_ID restriction.
                    sSql = "select " +
                        "'' AS TRAN_GROUP,ORGANIZATION_ID, " + ReportPeriod.DayStart.Month + " AS MONTH, ITEM_OP_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, " +
                        "SUM(0*QUANTITY) AS QUANTITY_CURRENT " +
                        ", SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT " +
                        ", SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT " +
                        ", SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT " +
                        ", SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT " +
                        "from budget_view " +
                        " where PR_DETAIL_ID = '' AND budget_type_id IN " + Functions.PopulateString(BUDGET_TYPE_ID) + " AND " + FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
                        " and " + ITEM_FILTER + " " +
                        "GROUP BY " +
                        "ORGANIZATION_ID, ITEM_OP_ID, ITEM_ID ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
                }
            }
            // Purchase rows whose operation is in TL are loaded only when that config code is set.
            if (TL != string.Empty)
            {
                // Reads purchase_all_view for the period. The CASE relabels ITEM_OP_ID by
                // PR_DETAIL_CLASS_ID into the BL1, BB, TG1, TG2 or HK code, so these rows fall
                // into the same operation groups as sales. A class in none of the lists gets NULL.
                // The (-1) factor makes these rows subtract from the sale totals when rows are
                // later summed. PR_DETAIL_CLASS_ID is in GROUP BY because the CASE depends on it.
                sSql = "select " +
                    "'' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MONTH(TRAN_DATE) AS MONTH, MAX(ITEM_NAME) AS ITEM_NAME, " +
                    "CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(BQL_DTDM) + " THEN '" + BL1.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(BQL_DACBIET) + " THEN '" + BB.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(BL1_DACBIET) + " THEN '" + TG1.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(BL2_DACBIET) + " THEN '" + TG2.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(YTE) + " THEN '" + HK.Trim() + "' END AS " +
                    "ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT " +
                    ",(-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT " +
                    ", (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT " +
                    ",SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT " +
                    ",SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                    "from purchase_all_view " +
                    " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " +
                    Functions.ParseDate(ReportPeriod.DayEnd) + " and " + ITEM_FILTER + " and ITEM_OP_ID in " + Functions.PopulateString(TL) + " " +
                    "GROUP BY " +
                    "ORGANIZATION_ID,  PR_DETAIL_CLASS_ID, ITEM_ID, MONTH(TRAN_DATE)";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Year-to-date version of the purchase query. It negates only the *_LK_CURRENT
                // columns, matching the split used for sales.
                sSql = "select " +
                    "'' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MONTH(TRAN_DATE) AS MONTH, MAX(ITEM_NAME) AS ITEM_NAME, " +
                    "CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(BQL_DTDM) + " THEN '" + BL1.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(BQL_DACBIET) + " THEN '" + BB.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(BL1_DACBIET) + " THEN '" + TG1.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(BL2_DACBIET) + " THEN '" + TG2.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(YTE) + " THEN '" + HK.Trim() + "' END AS " +
                    "ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT " +
                    ", SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT " +
                    ", SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT " +
                    ", (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT " +
                    ", (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                    "from purchase_all_view " +
                    " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " +
                    Functions.ParseDate(ReportPeriod.DayEnd) + " and " + ITEM_FILTER + " and ITEM_OP_ID in " + Functions.PopulateString(TL) + " " +
                    "GROUP BY " +
                    "ORGANIZATION_ID, PR_DETAIL_CLASS_ID,ITEM_ID,MONTH(TRAN_DATE)";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            }
            // Item lists filtered by the GB and GR prefixes. They are used to look up names and to
            // tag rows with their group.
            DataTable item = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", GROUP1_ITEM);
            DataTable item1 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", GROUP2_ITEM);
            // Operation names for the per-operation subtotal rows built further down.
            DataTable itemop = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ITEM_OP_ID IN " + Functions.PopulateString(BQL) + " ");
            // Marks subtotal rows. Detail rows keep the default 0, and every appended total row
            // sets it to 1.
            dtc = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            dtc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);
            // Tags each row with GB_GAS or GR_GAS and overwrites ITEM_NAME with the looked-up
            // name. Budget rows get their name only here. Rows matching neither list keep an empty
            // TRAN_GROUP.
            foreach (DataRow row1 in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                row = item.Rows.Find(row1["ITEM_ID"]);
                if (row != null)
                {
                    row1["ITEM_NAME"] = row["ITEM_NAME"];
                    row1["TRAN_GROUP"] = GB_GAS;
                }
                // Checked after the GB list, so an item present in both lists ends up tagged with
                // GR_GAS.
                row = item1.Rows.Find(row1["ITEM_ID"]);
                if (row != null)
                {
                    row1["ITEM_NAME"] = row["ITEM_NAME"];
                    row1["TRAN_GROUP"] = GR_GAS;
                }

            }

            // Organization names for the per-organization total rows.
            DataTable org = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", GetOrganizationFilter());
            int DIGIT_AMOUNT_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            //Tạo trường phân tích bất kỳ
            if ((crosstablename != string.Empty) && (crosstablename != "DAY"))
            {
                // MONTH builds one column per month of the period, capped at twelve.
                if (crosstablename == "MONTH")
                {
                    // khởi tạo bảng tạm
                    crosstabledata = new DataTable();
                    // crosstabledata holds a two-digit MONTH_ID key and a display name for each
                    // month column.
                    dtc = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dtc);
                    dtc = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dtc);
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };
                    DataColumn column = new DataColumn("MONTH_ID", Type.GetType("System.String"));
                    column.DefaultValue = string.Empty;
                    // MONTH_ID is added to the data rows so each row can be matched to its month
                    // column by the same two-digit text.
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                    foreach (DataRow row1 in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // Example: MONTH 3 becomes "03", which matches the key built for the cross
                        // rows.
                        row1["MONTH_ID"] = Convert.ToString(row1["MONTH"]).PadLeft(2, '0');
                    }


                    // đưa dữ liệu vào bảng tạm
                    for (int i = 0; i <= Math.Min(countday, 11); i++)
                    {
                        // Loop runs i = 0 to min(countday, 11). This yields at most twelve months,
                        // so the MONTH_ID primary key never repeats.
                        DataRow newRow = crosstabledata.NewRow();

                        // AddMonths handles rollover into the next year. Only the month number is
                        // kept in the key.
                        newRow["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // Display name is the localized month plus its year. UpdateField later
                        // uses it as the column caption.
                        newRow["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;
                        crosstabledata.Rows.Add(newRow);

                        crosstabledata.AcceptChanges();
                    }

                    // The copy keeps the same months, so UpdateField hides and then shows exactly
                    // this set.
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";

                    // Adds one decimal column per month, named QUANTITY_WH_CURRENT_ plus the
                    // MONTH_ID. Each row puts its QUANTITY_WH_CURRENT in its own month's column
                    // and 0 in the others, so summing these columns spreads quantity by month.
                    foreach (DataRow row1 in crosstabledata.Rows)
                    {
                        //Them field rieng vao dataset
                        dtc = new DataColumn("QUANTITY_WH_CURRENT_" + row1[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);

                        foreach (DataRow row2 in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            if (row2["MONTH_ID"].ToString() == row1[crossidfield].ToString())
                            {
                                row2["QUANTITY_WH_CURRENT_" + row1[crossidfield]] = row2["QUANTITY_WH_CURRENT"];
                            }
                            else
                            {
                                row2["QUANTITY_WH_CURRENT_" + row1[crossidfield]] = 0;
                            }
                        }
                    }
                }
                else
                {
                    // Other table names build one column per key value found in sale_view for the
                    // period. QUARTER falls through with no columns.
                    if (crosstablename != "QUARTER")
                    {//Bảng xoay dạng khác theo CLASS_ID trừ DAY, MONTH, QUARTER(ví dụ SALE_CLASS_ID, ORGANIZATION_CLASS_ID,...)
                        // The table's key column name becomes the cross field, and its values
                        // become the column suffixes.
                        crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                        // Only key values that occur in the filtered period's sales get a column.
                        sSql = "select distinct " + crossidfield + " from sale_view " +
                               " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " order by " + crossidfield;
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

                        crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);
                        foreach (DataRow row1 in crosstabledata.Rows)
                        {
                            //Them field rieng vao dataset
                            dtc = new DataColumn("QUANTITY_WH_CURRENT_" + row1[crossidfield], Type.GetType("System.Decimal"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);

                            foreach (DataRow row2 in DataSet.Tables[Template_Table_Tmp].Rows)
                            {
                                if (row2["MONTH_ID"].ToString() == row1[crossidfield].ToString())
                                {
                                    row2["QUANTITY_WH_CURRENT_" + row1[crossidfield]] = row2["QUANTITY_WH_CURRENT"];
                                }
                                else
                                {
                                    row2["QUANTITY_WH_CURRENT_" + row1[crossidfield]] = 0;
                                }
                            }
                        }
                        // crosstable holds the whole table definition rather than just the values
                        // found. UpdateField can then hide fields for values absent from this
                        // period.
                        crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                    }
                }
            }

            // Columns summed by every GroupTable call below, in addition to the grouping keys.
            string groupfield = "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT";

            //Lấy các field linh động cần group
            foreach (DataRow row1 in crosstabledata.Rows)
            {
                // Adds each dynamic column so the totals carry the cross-tab values as well.
                groupfield = groupfield + ",QUANTITY_WH_CURRENT_" + row1[crossidfield];
            }

            // TOTAL is cleared before each regrouping. This keeps a previous result from mixing
            // into the new one.
            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }

            // Sums across organizations for each group, operation and item.
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, "TOTAL", "TRAN_GROUP,ITEM_OP_ID, ITEM_ID", groupfield);


            DataRow newrow = null;
            int k = 0;


            // Each TOTAL row is appended once per cross value, and each copy carries just that
            // value's column. The fixed columns are copied only when k is 1. After the final sum
            // by key, the copies merge into one row that holds every cross column and counts the
            // fixed figures once. Example: two months give two rows per total, and only the first
            // row carries BUDGET_QUANTITY.
            foreach (DataRow crossRow in crosstabledata.Rows)
            {
                k++;
                foreach (DataRow row1 in DataSet.Tables["TOTAL"].Rows)
                {
                    //Add totaldetail to detail table 
                    newrow = DataSet.Tables[Template_Table_Tmp].NewRow();
                    newrow["TRAN_GROUP"] = row1["TRAN_GROUP"];
                    newrow["ITEM_OP_ID"] = row1["ITEM_OP_ID"];
                    newrow["ITEM_ID"] = row1["ITEM_ID"];
                    // The fixed ORGANIZATION_ID "0000000" keeps these all-organization rows apart
                    // from each real organization when summing by key. They are also picked up by
                    // the groupings that follow.
                    newrow["ORGANIZATION_ID"] = "0000000";
                    newrow["ITEM_NAME"] = row1["ITEM_NAME"];
                    newrow["QUANTITY_WH_CURRENT_" + crossRow[crossidfield]] = row1["QUANTITY_WH_CURRENT_" + crossRow[crossidfield]];
                    if (k == 1)
                    {
                        newrow["BUDGET_QUANTITY"] = row1["BUDGET_QUANTITY"];
                        newrow["BUDGET_AMOUNT"] = row1["BUDGET_AMOUNT"];
                        newrow["QUANTITY_CURRENT"] = row1["QUANTITY_CURRENT"];
                        newrow["QUANTITY_WH_CURRENT"] = row1["QUANTITY_WH_CURRENT"];
                        newrow["AMOUNT_CURRENT"] = row1["AMOUNT_CURRENT"];
                        newrow["QUANTITY_LK_CURRENT"] = row1["QUANTITY_LK_CURRENT"];
                        newrow["QUANTITY_WH_LK_CURRENT"] = row1["QUANTITY_WH_LK_CURRENT"];
                        newrow["AMOUNT_LK_CURRENT"] = row1["AMOUNT_LK_CURRENT"];
                    }
                    newrow["MONTH_ID"] = row1["MONTH_ID"];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(newrow);
                }
            }

            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }
            // Runs after the all-organization rows were appended, so "0000000" gets its own
            // organization total. TOTAL2 and TOTAL3 are also grouped before any of the bold rows
            // below are added, so none of the totals include another total's rows.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL", "ORGANIZATION_ID", groupfield);

            //tinh cho tung org
            if (DataSet.Tables["TOTAL2"] != null)
            {
                DataSet.Tables["TOTAL2"].Clear();
            }
            // TOTAL2 sums per organization and operation.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL2", "ORGANIZATION_ID, ITEM_OP_ID", groupfield);

            //tinh tonng 2 cac to chuc
            if (DataSet.Tables["TOTAL3"] != null)
            {
                DataSet.Tables["TOTAL3"].Clear();
            }
            // TOTAL3 sums per organization, operation and item group.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL3", "ORGANIZATION_ID, ITEM_OP_ID, TRAN_GROUP", groupfield);

            k = 0;
            //add total
            foreach (DataRow crossRow in crosstabledata.Rows)
            {
                // Same one-column-per-copy scheme as above, applied to the per-organization
                // totals.
                k++;
                foreach (DataRow row1 in DataSet.Tables["TOTAL"].Rows)
                {
                    //Add totaldetail to detail table 
                    newrow = DataSet.Tables[Template_Table_Tmp].NewRow();
                    newrow["FONT_BOLD"] = 1;
                    newrow["ORGANIZATION_ID"] = row1["ORGANIZATION_ID"];
                    // ITEM_ID holds the organization code so the total row has its own key in the
                    // final sum.
                    newrow["ITEM_ID"] = row1["ORGANIZATION_ID"];
                    // Organizations missing from the filtered list, such as "0000000", get the
                    // fixed all-units caption instead of a name.
                    row = org.Rows.Find(row1["ORGANIZATION_ID"]);
                    if (row != null)
                        newrow["ITEM_NAME"] = row["ORGANIZATION_NAME"];
                    else
                        newrow["ITEM_NAME"] = "Tổng cộng các đơn vị";
                    newrow["QUANTITY_WH_CURRENT_" + crossRow[crossidfield]] = row1["QUANTITY_WH_CURRENT_" + crossRow[crossidfield]];
                    if (k == 1)
                    {
                        newrow["BUDGET_QUANTITY"] = row1["BUDGET_QUANTITY"];
                        newrow["BUDGET_AMOUNT"] = row1["BUDGET_AMOUNT"];
                        newrow["QUANTITY_CURRENT"] = row1["QUANTITY_CURRENT"];
                        newrow["QUANTITY_WH_CURRENT"] = row1["QUANTITY_WH_CURRENT"];
                        newrow["AMOUNT_CURRENT"] = row1["AMOUNT_CURRENT"];
                        newrow["QUANTITY_LK_CURRENT"] = row1["QUANTITY_LK_CURRENT"];
                        newrow["QUANTITY_WH_LK_CURRENT"] = row1["QUANTITY_WH_LK_CURRENT"];
                        newrow["AMOUNT_LK_CURRENT"] = row1["AMOUNT_LK_CURRENT"];
                    }
                    newrow["MONTH_ID"] = row1["MONTH_ID"];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(newrow);
                }
            }

            // tinh cho tung org
            k = 0;
            foreach (DataRow crossRow in crosstabledata.Rows)
            {
                // Same scheme for the per-operation totals.
                k++;
                foreach (DataRow row1 in DataSet.Tables["TOTAL2"].Rows)
                {
                    //Add totaldetail to detail table 
                    newrow = DataSet.Tables[Template_Table_Tmp].NewRow();
                    newrow["FONT_BOLD"] = 1;
                    newrow["ORGANIZATION_ID"] = row1["ORGANIZATION_ID"];
                    newrow["ITEM_OP_ID"] = row1["ITEM_OP_ID"];
                    // ITEM_ID holds the operation code, which separates this total from item rows
                    // of the same operation.
                    newrow["ITEM_ID"] = row1["ITEM_OP_ID"];

                    // Operations missing from the BQL list get an empty name.
                    row = itemop.Rows.Find(row1["ITEM_OP_ID"]);
                    if (row != null)
                        newrow["ITEM_NAME"] = row["ITEM_OP_NAME"];
                    else
                        newrow["ITEM_NAME"] = "";

                    newrow["QUANTITY_WH_CURRENT_" + crossRow[crossidfield]] = row1["QUANTITY_WH_CURRENT_" + crossRow[crossidfield]];
                    if (k == 1)
                    {
                        newrow["BUDGET_QUANTITY"] = row1["BUDGET_QUANTITY"];
                        newrow["BUDGET_AMOUNT"] = row1["BUDGET_AMOUNT"];
                        newrow["QUANTITY_CURRENT"] = row1["QUANTITY_CURRENT"];
                        newrow["QUANTITY_WH_CURRENT"] = row1["QUANTITY_WH_CURRENT"];
                        newrow["AMOUNT_CURRENT"] = row1["AMOUNT_CURRENT"];
                        newrow["QUANTITY_LK_CURRENT"] = row1["QUANTITY_LK_CURRENT"];
                        newrow["QUANTITY_WH_LK_CURRENT"] = row1["QUANTITY_WH_LK_CURRENT"];
                        newrow["AMOUNT_LK_CURRENT"] = row1["AMOUNT_LK_CURRENT"];
                    }
                    newrow["MONTH_ID"] = row1["MONTH_ID"];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(newrow);
                }
            }

            k = 0;
            foreach (DataRow crossRow in crosstabledata.Rows)
            {
                // Same scheme for the per-group totals.
                k++;
                foreach (DataRow row1 in DataSet.Tables["TOTAL3"].Rows)
                {
                    //Add totaldetail to detail table 
                    newrow = DataSet.Tables[Template_Table_Tmp].NewRow();
                    newrow["FONT_BOLD"] = 1;
                    newrow["TRAN_GROUP"] = row1["TRAN_GROUP"];
                    newrow["ORGANIZATION_ID"] = row1["ORGANIZATION_ID"];
                    newrow["ITEM_OP_ID"] = row1["ITEM_OP_ID"];
                    // ITEM_ID "01" or "02" identifies the GB_GAS or GR_GAS group total. Rows with
                    // any other group, including an empty one, keep no ITEM_ID.
                    if (row1["TRAN_GROUP"].ToString() == GB_GAS)
                    {
                        newrow["ITEM_ID"] = "01";
                    }
                    else if (row1["TRAN_GROUP"].ToString() == GR_GAS)
                    {
                        newrow["ITEM_ID"] = "02";
                    }
                    // The group code itself serves as the row's caption.
                    newrow["ITEM_NAME"] = row1["TRAN_GROUP"];
                    newrow["QUANTITY_WH_CURRENT_" + crossRow[crossidfield]] = row1["QUANTITY_WH_CURRENT_" + crossRow[crossidfield]];
                    if (k == 1)
                    {
                        newrow["BUDGET_QUANTITY"] = row1["BUDGET_QUANTITY"];
                        newrow["BUDGET_AMOUNT"] = row1["BUDGET_AMOUNT"];
                        newrow["QUANTITY_CURRENT"] = row1["QUANTITY_CURRENT"];
                        newrow["QUANTITY_WH_CURRENT"] = row1["QUANTITY_WH_CURRENT"];
                        newrow["AMOUNT_CURRENT"] = row1["AMOUNT_CURRENT"];
                        newrow["QUANTITY_LK_CURRENT"] = row1["QUANTITY_LK_CURRENT"];
                        newrow["QUANTITY_WH_LK_CURRENT"] = row1["QUANTITY_WH_LK_CURRENT"];
                        newrow["AMOUNT_LK_CURRENT"] = row1["AMOUNT_LK_CURRENT"];
                    }
                    newrow["MONTH_ID"] = row1["MONTH_ID"];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(newrow);
                }
            }

            //Sum by ORGANIZATION_ID, ITEM_ID, ITEM_OP_ID, TRAN_GROUP
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID, ITEM_ID, ITEM_OP_ID, TRAN_GROUP", groupfield);
            // By this point the rows have been summed by key, so each key has one row and these
            // expressions read final totals. The expression gives year-to-date warehouse quantity
            // as a percent of budget, or 0 with no budget. Example: 150 against 200 gives 75.
            dtc = new DataColumn("COMPARE_QUANTITY_TL", Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);
            // Year-to-date warehouse quantity minus budget, or 0 with no budget. Example: 150 −
            // 200 gives −50.
            dtc = new DataColumn("COMPARE_QUANTITY", Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT-BUDGET_QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);
            // Text form of the percentage, set only for non-zero values, so rows at 0 show
            // nothing.
            dtc = new DataColumn("STR_COMPARE_QUANTITY_TL", Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);
            foreach (DataRow row1 in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Example: 75.456 is shown as "75.46%".
                if ((decimal)row1["COMPARE_QUANTITY_TL"] != 0)
                {
                    row1["STR_COMPARE_QUANTITY_TL"] = Math.Round((decimal)row1["COMPARE_QUANTITY_TL"], 2) + "%";
                }

            }
            // Commits all added rows and edits, so the table holds no pending changes.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        // Cập nhật sys_reportField
        public override void Prepare()
        {
            //Cập nhật Visible của các field sẽ hiển thị
            base.Prepare();

            // A key on field_id lets Rows.Find look up fields by name. It is removed again at the
            // end of Prepare.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };

            // i counts visible analysis fields, and j tracks field_order. Only QUANTITY_WH_CURRENT
            // is checked, so i ends at 0 or 1.
            int i = 0, j = 0;
            // The static QUANTITY_WH_CURRENT field acts as the template for all dynamic
            // QUANTITY_WH_CURRENT_ fields.
            DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
            //Update các Field động
            //Cập nhật nếu chỉ có 1 loại analysis row
            if ((row != null) && ((short)row["visible"] == 1))
            {
                // j starts at 0, so this first visible field takes the else path and j records its
                // field_order.
                i++;
                if (j > 0)
                {
                    j++;
                    row["field_order"] = j;
                }
                else
                {
                    j = (int)row["field_order"];
                }
            }
            // onlyone is true only when the template field exists and has visible equal to 1.
            bool onlyone = false;
            if (i == 1)
            {
                onlyone = true;
            }
            // UpdateField is called whenever the template row exists, even when it is hidden.
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
            if (row != null)
            {
                UpdateField("QUANTITY_WH_CURRENT", row, onlyone);
            }

            // The key is cleared so that later users of sys_reportfield see the table without it.
            sys_reportfield.DataTable.PrimaryKey = null;
        }

        //Cập nhật colunwb bảng xoay
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // Returns when no cross-tab was built (DAY, QUARTER or an empty name). The dynamic
            // fields then keep their stored settings.
            if (crosstable == null)
                return;
            int i;
            // First hides the field for every possible cross value, so values absent from this run
            // stay hidden.
            for (i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow rf = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (rf != null)
                {
                    rf["visible"] = 0;
                }
            }

            // Then shows and configures the field for each value that got a column. Visibility,
            // width, decimals and is_sum are copied from the template row.
            for (i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow rf = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (rf != null)
                {
                    // With onlyone, each column stands alone with no group, and its caption is the
                    // cross value's display text from crosstable.
                    if (onlyone)
                    {
                        rf["visible"] = row["visible"];
                        rf["field_width"] = row["field_width"];
                        rf["decimal_digit"] = row["decimal_digit"];
                        rf["is_sum"] = row["is_sum"];
                        rf["field_group_id"] = "";
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, rf["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // Columns are placed 6 apart after the template. Example: template order
                        // 10 gives 22 for i = 0 and 28 for i = 1.
                        rf["field_order"] = (int)row["field_order"] + (Convert.ToInt32(i) + 1) * 6 + 6;
                    }
                    else
                    {
                        rf["visible"] = row["visible"];
                        rf["field_width"] = row["field_width"];
                        rf["decimal_digit"] = row["decimal_digit"];
                        rf["is_sum"] = row["is_sum"];
                        // Otherwise each column gets its own group, numbered i + 2. The group
                        // caption is the cross value, and the column keeps the template's display
                        // name.
                        rf["field_group_id"] = Convert.ToString(Convert.ToInt32(i) + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, rf["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, rf["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        rf["field_order"] = (int)row["field_order"] + (Convert.ToInt32(i) + 1) * 6 + 6;
                    }
                }
            }
            // Saves the changed visibility, widths, groups and order of the report fields.
            sys_reportfield.UpdateData();
        }

    }
}
