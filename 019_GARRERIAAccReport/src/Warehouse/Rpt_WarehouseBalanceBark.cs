/*
 * Builds a stock balance table with two parts: warehouse stock, and balances derived from ledger
 * accounts. Each item status then gets extra total rows. CalculateReport first fills
 * Template_Table_Tmp from WAREHOUSE_BALANCE_VIEW and WAREHOUSE_VIEW. In those rows, opening stock
 * is a first-year snapshot plus earlier 'N' rows minus earlier 'X' rows. It then fills
 * AMOUNT_BALANCE from BALANCE_VIEW and LEDGER_VIEW, nets debits against credits, turns the amounts
 * into quantities by dividing by a PRICEHT price, and copies the rows into the same template.
 * Seven total rows per item status come from DataTable.Compute, and TRAN_TYPE codes become labels.
 * Prepare sets decimal digits in sys_reportfield and requires at least one visible measure to be
 * nonzero.
 */
using System;
using System.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using System.Data.Common;
namespace GARRERIA.AccReport.Warehouse
{
    /// <summary>
    /// Serializable so the report object can be persisted or passed the same way as the other
    /// GARRERIAReport subclasses.
    /// </summary>
    [Serializable]
    public class Rpt_WarehouseBalanceBark : GARRERIAReport
    {
        /// <summary>
        /// Hands ma_baocao and garreriaMain to the GARRERIAReport base. The only report-specific
        /// setup is the DM_SHIFT entry set below, which CalculateReport relies on when it builds
        /// its own shift condition.
        /// </summary>
        public Rpt_WarehouseBalanceBark(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // DM_SHIFT is named as excluded. CalculateReport then reads the DM_SHIFT condition
            // from FilterStringTables itself and appends it only to the WAREHOUSE_VIEW queries,
            // which are the ones joined to POS_SHIFT.
            ExcludedFilterStringTables = "DM_SHIFT";
        }

        /// <summary>
        /// Fills Template_Table_Tmp in a fixed order: warehouse rows (TRAN_TYPE '01'), then rows
        /// built from account balances ('02'), then per-status totals ('00'), and finally swaps the
        /// codes for labels. The steps share the DataSet tables AMOUNT_REFE, AMOUNT_BALANCE,
        /// PRICEHT, AMOUNT_REFE_CUS and STATUS. They also share the FilterString member, which this
        /// method rewrites part way through, so the blocks cannot be reordered freely.
        /// </summary>
        public override void CalculateReport()
        {
            // Stays empty unless a DM_SHIFT condition exists. When set, it starts with " and ", so
            // it can be concatenated straight after FilterString in the WAREHOUSE_VIEW queries.
            // str_tran_id below holds the TRAN_ID list read from the system variables; it is
            // trimmed, so a value of only spaces counts as empty.
            string strfilterShift = string.Empty;
            //Filter on WAREHOUSE
            string str_tran_id = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_EXCLUDE_RPT_WAREHOUSE_BALANCE").ToString().Trim();

            //Filter on WAREHOUSE_VIEW
            string strFilterWAREHOUSE_VIEW_TRAN_ID = " and 1 = 1 ";

            // Becomes true when WAREHOUSE_ID is one of the first five group fields. The loop reads
            // Group_Field[0] through Group_Field[4], so Group_Field must hold at least five
            // entries. The same bound is used by the group-column loop further down.
            bool isFilterOn = false;
            // Stops at the first match, because only the yes/no answer is needed.
            for (int i = 0; i <= 4; i++)
            {
                if (Group_Field[i] == "WAREHOUSE_ID")
                {
                    isFilterOn = true;
                    break;
                }
            }


            // The TRAN_ID exclusion applies only when all three hold: the
            // TRAN_ID_EXCLUDE_RPT_WAREHOUSE_BALANCE value is non-empty, no WAREHOUSE_ID value is
            // selected, and the report is not grouped by warehouse. Otherwise
            // strFilterWAREHOUSE_VIEW_TRAN_ID keeps " and 1 = 1 ", an always-true term that leaves
            // the WHERE clause unchanged. The clause is added only to the in-period 'N' and 'X'
            // queries, never to the opening-balance ones.
            if (str_tran_id != string.Empty && GetNumberOfSelectedItems("WAREHOUSE_ID") == 0 && !isFilterOn)
            {
                // The configured list goes through Functions.PopulateString to form the NOT IN
                // operand. TRAN_ID is qualified with WAREHOUSE_VIEW because the same statements
                // also join POS_SHIFT.
                strFilterWAREHOUSE_VIEW_TRAN_ID = " and WAREHOUSE_VIEW.TRAN_ID not in " + Functions.PopulateString(str_tran_id);
            }


            // Contains is checked first so the indexer is never read for a missing key. A blank
            // condition is skipped, so no dangling " and " reaches the SQL.
            if (FilterStringTables.Contains("DM_SHIFT") && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                // Example: a DM_SHIFT condition "SHIFT_ID = 'S1'" becomes " and SHIFT_ID = 'S1'".
                // That text sits directly after FilterString in the WAREHOUSE_VIEW queries and
                // before their date terms.
                strfilterShift = strfilterShift + " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }
            // Every configuration variable starts as string.Empty. If Sys_Report_Config cannot
            // supply a key, its variable stays empty, and the later != string.Empty tests then
            // pick the fallback query or skip the optional restriction.
            string str_account_id_vb_cus = string.Empty, str_account_id_vb_wh = string.Empty, str_account_id_vb04 = string.Empty, str_account_id_vb09 = string.Empty, str_account_id_vb12dk = string.Empty, str_account_id_vb12vn = string.Empty, str_account_id_vb12vd = string.Empty, str_account_id_vb48kg = string.Empty, str_account_id_vb48rl = string.Empty, str_item_class_id_vb = string.Empty, str_item_id_vb = string.Empty, strPriceLevelIDHT = string.Empty, strItemStatusIDVB = string.Empty, str_item_id_vb_cus = string.Empty;
            // dbCommand is rebuilt for every query. Several queries load under the same DataSet
            // table name, and the GroupTable calls later combine their rows per key.
            DbCommand dbCommand = null;
            // A fresh DataView is built for each row in the three lookup loops over AMOUNT_REFE,
            // AMOUNT_BALANCE and the price pass.
            DataView dv = null;
            // dr is reused for several things: a sys_reportfield row, a DM_ACCOUNT match, and
            // newly built template rows.
            DataRow dr = null;

            // All configuration reads share one try block with an empty catch. If one
            // GetConfigValue call throws, the reads after it are skipped and those variables stay
            // empty, which switches their queries to the fallback forms.
            try
            {
                // ACCOUNT_ID_VB_CUS chooses the account list for the '02' queries and for
                // AMOUNT_REFE_CUS. ACCOUNT_ID_VB_WH feeds the AMOUNT_REFE lookup. Either being
                // empty sends its query to the other branch.
                str_account_id_vb_cus = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB_CUS").ToString();
                str_account_id_vb_wh = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB_WH").ToString();
                // ITEM_ID_VB is a comma-separated list of item-code prefixes. It is turned into a
                // LIKE filter below; when it is empty, the warehouse queries run without any item
                // restriction.
                str_item_id_vb = Sys_Report_Config.GetConfigValue("ITEM_ID_VB").ToString();
                // PRICE_LEVEL_ID_HT and ITEM_CLASS_ID_VB decide which SALE_BASE_PRICE_VIEW rows
                // land in PRICEHT. ITEM_CLASS_ID_VB also restricts both DM_POSTING_VIEW lookups.
                strPriceLevelIDHT = Sys_Report_Config.GetConfigValue("PRICE_LEVEL_ID_HT").ToString();
                // ITEM_STATUS_ID_VB is written as the status of every BALANCE_VIEW row and
                // replaces an empty WAREHOUSE.ITEM_STATUS_ID in the ledger rows. It is also
                // matched as text against FilterString to decide whether the BALANCE_VIEW snapshot
                // queries run.
                strItemStatusIDVB = Sys_Report_Config.GetConfigValue("ITEM_STATUS_ID_VB").ToString();
                str_item_class_id_vb = Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_VB").ToString();

                // These seven values each feed exactly one of the seven total rows built per item
                // status at the end. Each holds comma-separated account prefixes.
                str_account_id_vb04 = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB04").ToString();
                str_account_id_vb09 = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB09").ToString();
                // VB12VN, VB12VD and VB12DK are read here in a different order from the total
                // blocks that use them. Each variable is tied to its block by name, not by
                // position.
                str_account_id_vb12vn = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB12VN").ToString();
                str_account_id_vb12vd = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB12VD").ToString();
                str_account_id_vb12dk = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB12DK").ToString();
                str_account_id_vb48kg = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB48KG").ToString();
                str_account_id_vb48rl = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VB48RL").ToString();


            }
            catch
            {
            }

            // Turns the comma list into an OR of prefix LIKE tests. Example: ITEM_ID_VB = "AB,CD"
            // becomes "AB%' OR ITEM_ID LIKE 'CD" here, and "(ITEM_ID LIKE 'AB%' OR ITEM_ID LIKE
            // 'CD%')" after the wrap two lines down.
            str_item_id_vb_cus = str_item_id_vb.Replace(",", "%' OR ITEM_ID LIKE '");
            // Each run of five question marks becomes two SQL Server bracket classes, so it stands
            // for exactly two characters from the listed ranges rather than literal question
            // marks. Example: "AB?????" yields ITEM_ID LIKE 'AB[0-9,A-Z,a-z][0-9,A-Z,a-z]%'.
            str_item_id_vb_cus = str_item_id_vb_cus.Replace("?????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            // The outer parentheses keep the OR chain from binding with the surrounding AND terms
            // of each WHERE clause. Without them, one OR branch could bypass FilterString and the
            // date range.
            str_item_id_vb_cus = "(ITEM_ID LIKE '" + str_item_id_vb_cus + "%')";


            // The per-cylinder account lists become the same kind of OR-of-LIKE prefix filter.
            // They are used later as DataTable.Compute filters, not as SQL. An empty config value
            // gives (ACCOUNT_ID LIKE '%'), which matches every account. Total rows ('00') are
            // always left out.
            str_account_id_vb04 = str_account_id_vb04.Replace(",", "%' OR ACCOUNT_ID LIKE '");
            // Example: ACCOUNT_ID_VB04 = "P1,P2" ends as "(TRAN_TYPE <> '00' AND (ACCOUNT_ID LIKE
            // 'P1%' OR ACCOUNT_ID LIKE 'P2%'))". The same two-step pattern follows for the other
            // six lists, and each pair of lines must stay in this order: the wrap assumes the
            // commas have already been replaced.
            str_account_id_vb04 = "(TRAN_TYPE <> '00' AND (ACCOUNT_ID LIKE '" + str_account_id_vb04 + "%'))";


            str_account_id_vb09 = str_account_id_vb09.Replace(",", "%' OR ACCOUNT_ID LIKE '");
            str_account_id_vb09 = "(TRAN_TYPE <> '00' AND (ACCOUNT_ID LIKE '" + str_account_id_vb09 + "%'))";


            str_account_id_vb12vd = str_account_id_vb12vd.Replace(",", "%' OR ACCOUNT_ID LIKE '");
            str_account_id_vb12vd = "(TRAN_TYPE <> '00' AND (ACCOUNT_ID LIKE '" + str_account_id_vb12vd + "%'))";


            str_account_id_vb12vn = str_account_id_vb12vn.Replace(",", "%' OR ACCOUNT_ID LIKE '");
            str_account_id_vb12vn = "(TRAN_TYPE <> '00' AND (ACCOUNT_ID LIKE '" + str_account_id_vb12vn + "%'))";

            str_account_id_vb12dk = str_account_id_vb12dk.Replace(",", "%' OR ACCOUNT_ID LIKE '");
            str_account_id_vb12dk = "(TRAN_TYPE <> '00' AND (ACCOUNT_ID LIKE '" + str_account_id_vb12dk + "%'))";


            str_account_id_vb48kg = str_account_id_vb48kg.Replace(",", "%' OR ACCOUNT_ID LIKE '");
            str_account_id_vb48kg = "(TRAN_TYPE <> '00' AND (ACCOUNT_ID LIKE '" + str_account_id_vb48kg + "%'))";

            str_account_id_vb48rl = str_account_id_vb48rl.Replace(",", "%' OR ACCOUNT_ID LIKE '");
            str_account_id_vb48rl = "(TRAN_TYPE <> '00' AND (ACCOUNT_ID LIKE '" + str_account_id_vb48rl + "%'))";

            // strSelect is reassigned before each LoadDataSet call, and its previous text is never
            // reused.
            string strSelect = string.Empty;

            // Both branches issue the same five queries; only the first adds the ITEM_ID prefix
            // filter. Every query returns the same column list, and measures that do not belong to
            // a query are written as SUM(x * 0). That way all rows fit one Template_Table_Tmp
            // layout and can be added together by the later grouping.
            if (str_item_id_vb != string.Empty)
            {
                // Query 1 puts the snapshot stored for DayStartOfFirstYear into the beginning
                // columns. It returns SHIFT_ID and ITEM_OP_ID as empty strings, so when either is
                // a group field, snapshot rows group apart from rows that carry a shift.
                strSelect = "select '01' AS TRAN_TYPE, ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,'' as SHIFT_ID,'' as ITEM_OP_ID,SUM(QUANTITY) AS QTY_BEGINNING,SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA  FROM WAREHOUSE_BALANCE_VIEW  WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + str_item_id_vb_cus + " AND " + FilterString + " and tran_date = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                // Template_Table_Tmp receives the rows of all five queries in turn. Nothing is
                // merged until the GroupTable call after both branches.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Query 2 adds rows with ISSUE_RECEIVE = 'N', dated from DayStartOfFirstYear up to
                // but not including DayStart, to the beginning columns. The in-period queries
                // treat these same rows as IN, so the opening figure rolls forward from the
                // snapshot to the start of the report period.
                strSelect = "select '01' AS TRAN_TYPE, ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME,ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID,ITEM_OP_ID,SUM(QUANTITY) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA  FROM WAREHOUSE_VIEW left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY  WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + str_item_id_vb_cus + " AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + strfilterShift + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) + " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Query 3 multiplies 'X' rows in the same window by -1, so they lower the
                // beginning balance. Example: a snapshot of 10, earlier 'N' rows of 5 and earlier
                // 'X' rows of 3 give QTY_BEGINNING 10 + 5 - 3 = 12 after grouping.
                strSelect = "select '01' AS TRAN_TYPE, WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID,ITEM_OP_ID,SUM(QUANTITY * (-1)) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA* (-1)) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA  FROM WAREHOUSE_VIEW  left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY  WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + str_item_id_vb_cus + " AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + strfilterShift + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) + " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Query 4 fills the IN columns with 'N' rows from DayStart through DayEnd
                // inclusive. A row dated exactly DayStart counts here and never in the opening
                // queries, because those stop at tran_date < DayStart.
                // strFilterWAREHOUSE_VIEW_TRAN_ID is applied only to this query and the next.
                strSelect = "select '01' AS TRAN_TYPE, WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID,ITEM_OP_ID,SUM(QUANTITY * 0) AS QTY_BEGINNING, SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY) AS QTY_IN, SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA, SUM(AMOUNT) AS AMOUNT_IN, SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA  FROM WAREHOUSE_VIEW  left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY  WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + str_item_id_vb_cus + " AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + strfilterShift + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + strFilterWAREHOUSE_VIEW_TRAN_ID + " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Query 5 fills the OUT columns with 'X' rows in the period. Continuing the
                // example, 4 in and 6 out give QTY_ENDING 12 + 4 - 6 = 10 through the expression
                // column added after grouping.
                strSelect = "select '01' AS TRAN_TYPE, WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID,ITEM_OP_ID,SUM(QUANTITY * 0) AS QTY_BEGINNING,SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY) AS QTY_OUT, SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA, SUM(AMOUNT) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA  FROM WAREHOUSE_VIEW  left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + str_item_id_vb_cus + " AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + strfilterShift + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + strFilterWAREHOUSE_VIEW_TRAN_ID + " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            }
            else
            {
                // These are the same five queries without the ITEM_ID prefix term. Windows, signs
                // and column lists match the branch above one for one.
                strSelect = "select '01' AS TRAN_TYPE, ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,'' as SHIFT_ID,'' as ITEM_OP_ID,SUM(QUANTITY) AS QTY_BEGINNING,SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA  FROM WAREHOUSE_BALANCE_VIEW  WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> ''  AND " + FilterString + " and tran_date = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // FilterString.Replace is a plain substring replace, so every ORGANIZATION_ID in
                // the filter text, including inside longer names, becomes
                // WAREHOUSE_VIEW.ORGANIZATION_ID for these joined queries.
                strSelect = "select '01' AS TRAN_TYPE, WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID,ITEM_OP_ID,SUM(QUANTITY) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA  FROM WAREHOUSE_VIEW left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY  WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> ''  AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + strfilterShift + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) + " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                strSelect = "select '01' AS TRAN_TYPE, WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID,ITEM_OP_ID,SUM(QUANTITY * (-1)) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA* (-1)) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA  FROM WAREHOUSE_VIEW  left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY  WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> ''  AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + strfilterShift + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) + " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                strSelect = "select '01' AS TRAN_TYPE, WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID,ITEM_OP_ID,SUM(QUANTITY * 0) AS QTY_BEGINNING, SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY) AS QTY_IN, SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA, SUM(AMOUNT) AS AMOUNT_IN, SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA  FROM WAREHOUSE_VIEW  left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY  WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> ''  AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + strfilterShift + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + strFilterWAREHOUSE_VIEW_TRAN_ID + " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                strSelect = "select '01' AS TRAN_TYPE, WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID,ITEM_OP_ID,SUM(QUANTITY * 0) AS QTY_BEGINNING,SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY) AS QTY_OUT, SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA, SUM(AMOUNT) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA  FROM WAREHOUSE_VIEW  left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> ''  AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + strfilterShift + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + strFilterWAREHOUSE_VIEW_TRAN_ID + " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            }

            // Rows whose COST_METHOD equals CostMethod.BQ or CostMethod.BQTT get UNIT_PRICE 0.
            // When UNIT_PRICE is among the group columns, their rows then fall into one group
            // instead of one group per price.
            foreach (DataRow drTmp in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (drTmp["cost_method"].ToString() == CostMethod.BQ || drTmp["cost_method"].ToString() == CostMethod.BQTT)
                {
                    drTmp["UNIT_PRICE"] = 0;
                    drTmp.EndEdit();
                }
            }


            // With FORCE_UNIT_EXTRA_AS_UNIT set, UNIT_ID_EXTRA is overwritten by UNIT_ID_ACTUAL on
            // every warehouse row before grouping. The (bool) cast requires the system variable to
            // be stored as a bool.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
            {
                foreach (DataRow drTmp in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    drTmp["UNIT_ID_EXTRA"] = drTmp["UNIT_ID_ACTUAL"];
                }
            }

            // _str_valid_columns lists the template columns that may become grouping keys.
            // _str_group_on_columns always starts with the four item columns, and the loop below
            // appends each chosen field once.
            string _str_valid_columns = "TRAN_TYPE,ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_OP_ID,ITEM_STATUS_ID,UNIT_ID,UNIT_ID_EXTRA,COST_METHOD,UNIT_PRICE,SHIFT_ID";
            string _str_group_on_columns = "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID,COST_METHOD";
            for (int i = 0; i < 5; i++)
            {
                // A group field is added only when it is a valid column and is not already in the
                // list. Example: Group_Field[0] = WAREHOUSE_ID and Group_Field[1] = ITEM_ID give
                // ITEM_ID,ITEM_NAME,ITEM_CLASS_ID,COST_METHOD,WAREHOUSE_ID, because ITEM_ID is
                // already present.
                if (Functions.InListAbsolute(Group_Field[i], _str_valid_columns) && !Functions.InListAbsolute(Group_Field[i], _str_group_on_columns))
                {
                    _str_group_on_columns = _str_group_on_columns + "," + Group_Field[i];
                }

                //Check configuration in sys_report_fields
                dr = sys_reportfield.GetRow(Group_Field[i]);
                // A group field with a FORMULA in sys_reportfield also contributes each
                // '+'-separated part. Example: FORMULA "WAREHOUSE_ID+LOT_NO" appends WAREHOUSE_ID
                // and LOT_NO when they are valid and missing. A null row or an empty FORMULA adds
                // nothing.
                if (dr != null && dr["FORMULA"].ToString() != string.Empty)
                {
                    // A FORMULA with no '+' splits into a single part, the whole text.
                    string[] _formula_columns = dr["FORMULA"].ToString().Split(new char[] { '+' });

                    for (int j = 0; j < _formula_columns.Length; j++)
                    {
                        if (Functions.InListAbsolute(_formula_columns[j], _str_valid_columns) && !Functions.InListAbsolute(_formula_columns[j], _str_group_on_columns))
                        {
                            _str_group_on_columns = _str_group_on_columns + "," + _formula_columns[j];
                        }
                    }
                }
            }


            // First regroup: GroupTable is called with the built key list and the twelve measure
            // columns, so rows from the five queries that share every key value collapse into one
            // row holding beginning, in and out together. ACCOUNT_ID is part of the key only if a
            // group field selected it.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, _str_group_on_columns, "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,QTY_IN,QTY_IN_EXTRA,AMOUNT_IN,AMOUNT_IN_EXTRA,QTY_OUT,QTY_OUT_EXTRA,AMOUNT_OUT,AMOUNT_OUT_EXTRA");

            DataColumn dc;
            // The ending columns are DataColumn expressions, so their values follow each row's
            // beginning, in and out values, including on rows added later in this method. Example:
            // QTY_BEGINNING 12, QTY_IN 4 and QTY_OUT 6 give QTY_ENDING 10. They are added after
            // the first GroupTable, so they are not inputs to it.
            dc = new DataColumn("QTY_ENDING", System.Type.GetType("System.Decimal"), "QTY_BEGINNING + QTY_IN - QTY_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("QTY_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "QTY_BEGINNING_EXTRA + QTY_IN_EXTRA - QTY_OUT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_ENDING", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING + AMOUNT_IN - AMOUNT_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING_EXTRA + AMOUNT_IN_EXTRA - AMOUNT_OUT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            int decimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");


          

            // AMOUNT_REFE lists (ACCOUNT_ID, ITEM_ID) pairs from DM_POSTING_VIEW, taking each
            // posting's credit account and debit account as the two halves of a UNION ALL. The
            // configured item classes and warehouse accounts are used only when both are set;
            // otherwise the literal class and account pattern of the else branch apply.
            if (str_item_class_id_vb != string.Empty && str_account_id_vb_wh != string.Empty)
            {
                strSelect = "SELECT DM_POSTING_VIEW.ACCOUNT_ID_CREDIT AS ACCOUNT_ID,DM_POSTING_VIEW.ITEM_ID " +
                                     "  FROM DM_POSTING_VIEW LEFT JOIN DM_ITEM ON DM_POSTING_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                                     " WHERE DM_ITEM.ITEM_CLASS_ID IN " + Functions.PopulateString(str_item_class_id_vb) +
                                     "  AND DM_POSTING_VIEW.ACCOUNT_ID_CREDIT IN   " + Functions.PopulateString(str_account_id_vb_wh) +
                                     " GROUP BY DM_POSTING_VIEW.ACCOUNT_ID_CREDIT,DM_POSTING_VIEW.ITEM_ID " +
                                     " UNION ALL " +
                                     "SELECT DM_POSTING_VIEW.ACCOUNT_ID_DEBIT AS ACCOUNT_ID,DM_POSTING_VIEW.ITEM_ID " +
                                     "  FROM DM_POSTING_VIEW LEFT JOIN DM_ITEM ON DM_POSTING_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                                     " WHERE DM_ITEM.ITEM_CLASS_ID IN " + Functions.PopulateString(str_item_class_id_vb) +
                                     " AND DM_POSTING_VIEW.ACCOUNT_ID_DEBIT IN   " + Functions.PopulateString(str_account_id_vb_wh) +
                                     " GROUP BY DM_POSTING_VIEW.ACCOUNT_ID_DEBIT,DM_POSTING_VIEW.ITEM_ID ";
            }
            else
            {
                // Fallback text with a literal item class and account pattern. It is used when
                // ITEM_CLASS_ID_VB or ACCOUNT_ID_VB_WH is empty.
                strSelect = "SELECT DM_POSTING_VIEW.ACCOUNT_ID_CREDIT AS ACCOUNT_ID,DM_POSTING_VIEW.ITEM_ID " +
                            "  FROM DM_POSTING_VIEW LEFT JOIN DM_ITEM ON DM_POSTING_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                            " WHERE DM_ITEM.ITEM_CLASS_ID = '02'" +
                            "  AND DM_POSTING_VIEW.ACCOUNT_ID_CREDIT LIKE '242%'   " +
                            " GROUP BY DM_POSTING_VIEW.ACCOUNT_ID_CREDIT,DM_POSTING_VIEW.ITEM_ID " +
                            " UNION ALL " +
                            "SELECT DM_POSTING_VIEW.ACCOUNT_ID_DEBIT AS ACCOUNT_ID,DM_POSTING_VIEW.ITEM_ID " +
                            "  FROM DM_POSTING_VIEW LEFT JOIN DM_ITEM ON DM_POSTING_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                            " WHERE DM_ITEM.ITEM_CLASS_ID = '02'" +
                            " AND DM_POSTING_VIEW.ACCOUNT_ID_DEBIT LIKE '242%'   " +
                            " GROUP BY DM_POSTING_VIEW.ACCOUNT_ID_DEBIT,DM_POSTING_VIEW.ITEM_ID ";

            }
            // Whichever DM_POSTING_VIEW text was chosen runs once, into AMOUNT_REFE.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            // AMOUNT_REFE is read only by the ACCOUNT_ID loop below.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_REFE");


            // DM_ACCOUNT is loaded with no row restriction ("1=1"). Rows.Find below needs
            // ACCOUNT_ID to be this table's primary key, because DataRowCollection.Find throws on
            // a table without one.
            DataTable tblDmAccount = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,ACCOUNT_TYPE_ID,BALANCE_TYPE", "1=1");

            // ACCOUNT_NAME is added after the regroup. It is filled per grouped row by the loop
            // below, and the name follows the row into the totals and the output.
            dc = new DataColumn("ACCOUNT_NAME", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            // For each grouped warehouse row, an empty ACCOUNT_ID whose item appears in
            // AMOUNT_REFE takes that pair's account. Every other row, including one that already
            // has an ACCOUNT_ID, gets ITEM_ID written into ACCOUNT_ID. Example: ACCOUNT_ID empty,
            // ITEM_ID I1, pair (A1, I1) gives A1; ACCOUNT_ID A2 with ITEM_ID I1 gives I1.
            foreach (DataRow taDr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // The row filter uses the trimmed ITEM_ID. When one item has several pairs, dv[0]
                // takes the first in the view's order.
                dv = new DataView(DataSet.Tables["AMOUNT_REFE"], "ITEM_ID = '" + taDr["ITEM_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);
                if (dv.Count != 0 && taDr["ACCOUNT_ID"].ToString() == string.Empty)
                {
                    // Only this path writes an account from AMOUNT_REFE. The result decides which
                    // of the seven account filters later count this row.
                    taDr["ACCOUNT_ID"] = dv[0]["ACCOUNT_ID"];
                }
                else
                {
                    // Since ACCOUNT_ID then holds an item code, the seven total filters match this
                    // row only when the item code itself starts with a configured account prefix.
                    taDr["ACCOUNT_ID"] = taDr["ITEM_ID"];
                }

                //Get account name
                if (taDr["ACCOUNT_ID"].ToString().Trim() != string.Empty)
                {
                    // The name comes from DM_ACCOUNT when ACCOUNT_ID is found there. A blank
                    // ACCOUNT_ID skips the lookup and leaves ACCOUNT_NAME null.
                    dr = tblDmAccount.Rows.Find(taDr["ACCOUNT_ID"]);
                    if (dr != null)
                    {
                        taDr["ACCOUNT_NAME"] = dr["ACCOUNT_NAME"];
                    }
                    else
                    {
                        // Reached when ACCOUNT_ID, often an item code after the step above, is not
                        // in DM_ACCOUNT; the item's name is shown instead.
                        taDr["ACCOUNT_NAME"] = taDr["ITEM_NAME"];
                    }
                }
            }
            // Rows for the second part (TRAN_TYPE '02') go into AMOUNT_BALANCE. With
            // ACCOUNT_ID_VB_CUS set, every query is limited to those accounts, and the
            // BALANCE_VIEW queries filter by GetOrganizationFilter() alone. Without it, the else
            // branch applies the full FilterString instead of an account list.
            if (str_account_id_vb_cus != string.Empty)
            {
                // Every BALANCE_VIEW row gets the configured status as a literal. The snapshot is
                // therefore loaded only when FilterString names no ITEM_STATUS_ID at all, or
                // contains exactly "ITEM_STATUS_ID = '<configured status>'". A filter on any other
                // status skips both snapshot queries, leaving only the ledger rows.
                if (FilterString.Contains("ITEM_STATUS_ID"))
                {
                    // The match is a substring test on FilterString's text, so it depends on the
                    // exact spacing and quoting that text uses.
                    if (FilterString.Contains("ITEM_STATUS_ID = '" + strItemStatusIDVB + "'"))
                    {
                        // Snapshot debit side: BALANCE_VIEW DEB rows up to and including
                        // DayStartOfCurrentYear fill the four *_DEBIT_BEGINNING columns. Every
                        // other measure is SUM(x * 0), so this row shape matches the ledger
                        // queries below.
                        strSelect = "select '02' AS TRAN_TYPE, ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID,'" + strItemStatusIDVB + "' AS ITEM_STATUS_ID, SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU  FROM BALANCE_VIEW  WHERE DEBIT_CREDIT='DEB' AND ACCOUNT_ID IN " + Functions.PopulateString(str_account_id_vb_cus) + " AND " + GetOrganizationFilter() + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID";
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                        // Everything loaded under AMOUNT_BALANCE adds up across these queries.
                        // Debit and credit are netted only after the GroupTable calls further
                        // down.
                        GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

                        // Snapshot credit side: the same rows with DEBIT_CREDIT = 'CRD' fill the
                        // *_CREDIT_BEGINNING columns. A single view row has only one DEBIT_CREDIT
                        // value, so it lands on exactly one side.
                        strSelect = "select '02' AS TRAN_TYPE, ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID,'" + strItemStatusIDVB + "' AS ITEM_STATUS_ID,  SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU FROM BALANCE_VIEW  WHERE DEBIT_CREDIT='CRD'  AND ACCOUNT_ID IN " + Functions.PopulateString(str_account_id_vb_cus) + " AND " + GetOrganizationFilter() + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID ";
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                        GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");
                    }
                }
                else
                {
                    // The same snapshot pair, for the case where FilterString does not mention
                    // ITEM_STATUS_ID at all.
                    strSelect = "select '02' AS TRAN_TYPE, ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID,'" + strItemStatusIDVB + "' AS ITEM_STATUS_ID, SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU  FROM BALANCE_VIEW  WHERE DEBIT_CREDIT='DEB' AND ACCOUNT_ID IN " + Functions.PopulateString(str_account_id_vb_cus) + " AND " + GetOrganizationFilter() + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

                    strSelect = "select '02' AS TRAN_TYPE, ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID,'" + strItemStatusIDVB + "' AS ITEM_STATUS_ID,  SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU FROM BALANCE_VIEW  WHERE DEBIT_CREDIT='CRD'  AND ACCOUNT_ID IN " + Functions.PopulateString(str_account_id_vb_cus) + " AND " + GetOrganizationFilter() + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");
                }

                // FilterString is rewritten in place on the report object for the LEDGER_VIEW join
                // and stays rewritten for the rest of this method. The BALANCE_VIEW queries above
                // must run first, because they rely on the unqualified names.
                FilterString = FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID");
                // In this branch WAREHOUSE_ID and ITEM_STATUS_ID are read from the joined
                // WAREHOUSE table, while ORGANIZATION_ID and ITEM_ID come from LEDGER_VIEW.
                FilterString = FilterString.Replace("WAREHOUSE_ID", "WAREHOUSE.WAREHOUSE_ID");
                FilterString = FilterString.Replace("ITEM_STATUS_ID", "WAREHOUSE.ITEM_STATUS_ID");
                FilterString = FilterString.Replace("ITEM_ID", "LEDGER_VIEW.ITEM_ID");

                // Ledger opening, debit side: LEDGER_VIEW DEB lines from DayStartOfFirstYear up to
                // DayStart (exclusive) fill the debit-beginning columns. The LEFT JOIN on
                // PR_KEY_DETAIL, ITEM_ID and TRAN_ID supplies the status. An empty status becomes
                // the configured one; a line with no WAREHOUSE match keeps NULL, since NULL = ''
                // is not true in SQL.
                strSelect = "select '02' AS TRAN_TYPE, LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, CASE WHEN WAREHOUSE.ITEM_STATUS_ID = '' THEN '" + strItemStatusIDVB + "' ELSE WAREHOUSE.ITEM_STATUS_ID END AS ITEM_STATUS_ID,  SUM(LEDGER_VIEW.AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY) AS QUANTITY_DEBIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG, SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT_ACCU FROM LEDGER_VIEW LEFT JOIN WAREHOUSE ON LEDGER_VIEW.PR_KEY_DETAIL = WAREHOUSE.PR_KEY_DETAIL AND LEDGER_VIEW.ITEM_ID = WAREHOUSE.ITEM_ID AND LEDGER_VIEW.TRAN_ID = WAREHOUSE.TRAN_ID  WHERE LEDGER_VIEW.DEBIT_CREDIT='DEB'  AND LEDGER_VIEW.ACCOUNT_ID IN " + Functions.PopulateString(str_account_id_vb_cus) + " AND " + FilterString + " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and LEDGER_VIEW.tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) + " GROUP BY LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, WAREHOUSE.ITEM_STATUS_ID ";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                // GROUP BY includes WAREHOUSE.ITEM_STATUS_ID, so one account and item can give
                // several rows here, one per status.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

                // Ledger opening, credit side: CRD lines in the same window fill the
                // credit-beginning columns. The join and the status rule are the same as in the
                // debit query.
                strSelect = "select '02' AS TRAN_TYPE, LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID,  CASE WHEN WAREHOUSE.ITEM_STATUS_ID = '' THEN '" + strItemStatusIDVB + "' ELSE WAREHOUSE.ITEM_STATUS_ID END AS ITEM_STATUS_ID, SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY) AS QUANTITY_CREDIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT, SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT_ACCU FROM LEDGER_VIEW  LEFT JOIN WAREHOUSE ON LEDGER_VIEW.PR_KEY_DETAIL = WAREHOUSE.PR_KEY_DETAIL AND LEDGER_VIEW.ITEM_ID = WAREHOUSE.ITEM_ID AND LEDGER_VIEW.TRAN_ID = WAREHOUSE.TRAN_ID  WHERE LEDGER_VIEW.DEBIT_CREDIT='CRD' AND LEDGER_VIEW.ACCOUNT_ID IN " + Functions.PopulateString(str_account_id_vb_cus) + " AND " + FilterString + " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and LEDGER_VIEW.tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) + " GROUP BY LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, WAREHOUSE.ITEM_STATUS_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

                //Phat sinh trong ky
                strSelect = "select '02' AS TRAN_TYPE, LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID,  CASE WHEN WAREHOUSE.ITEM_STATUS_ID = '' THEN '" + strItemStatusIDVB + "' ELSE WAREHOUSE.ITEM_STATUS_ID END AS ITEM_STATUS_ID,  SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT) AS AMOUNT_DEBIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_DEBIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_DEBIT_ORIG,SUM(LEDGER_VIEW.QUANTITY) AS QUANTITY_DEBIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG, SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT_ACCU  FROM LEDGER_VIEW   LEFT JOIN WAREHOUSE ON LEDGER_VIEW.PR_KEY_DETAIL = WAREHOUSE.PR_KEY_DETAIL AND LEDGER_VIEW.ITEM_ID = WAREHOUSE.ITEM_ID AND LEDGER_VIEW.TRAN_ID = WAREHOUSE.TRAN_ID  WHERE LEDGER_VIEW.DEBIT_CREDIT='DEB'  AND LEDGER_VIEW.ACCOUNT_ID IN " + Functions.PopulateString(str_account_id_vb_cus) + " AND " + FilterString + " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, WAREHOUSE.ITEM_STATUS_ID ";
                // In-period debit lines, DayStart through DayEnd inclusive, fill AMOUNT_DEBIT and
                // its EXTRA, ORIG and QUANTITY partners. These later become the IN figures.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

                strSelect = "select '02' AS TRAN_TYPE, LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID,  CASE WHEN WAREHOUSE.ITEM_STATUS_ID = '' THEN '" + strItemStatusIDVB + "' ELSE WAREHOUSE.ITEM_STATUS_ID END AS ITEM_STATUS_ID, SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT,SUM(LEDGER_VIEW.AMOUNT) AS AMOUNT_CREDIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_CREDIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_CREDIT_ORIG,SUM(LEDGER_VIEW.QUANTITY) AS QUANTITY_CREDIT, SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA , SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT_ACCU FROM LEDGER_VIEW  LEFT JOIN WAREHOUSE ON LEDGER_VIEW.PR_KEY_DETAIL = WAREHOUSE.PR_KEY_DETAIL AND LEDGER_VIEW.ITEM_ID = WAREHOUSE.ITEM_ID AND LEDGER_VIEW.TRAN_ID = WAREHOUSE.TRAN_ID  WHERE LEDGER_VIEW.DEBIT_CREDIT='CRD'  AND LEDGER_VIEW.ACCOUNT_ID IN " + Functions.PopulateString(str_account_id_vb_cus) + " AND " + FilterString + " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, WAREHOUSE.ITEM_STATUS_ID ";
                // In-period credit lines fill AMOUNT_CREDIT and its partners, which later become
                // the OUT figures.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

            }
            else
            {

                // Without ACCOUNT_ID_VB_CUS, the same structure runs with the full FilterString in
                // place of an account list, so any account that passes the report filter
                // contributes rows.
                if (FilterString.Contains("ITEM_STATUS_ID"))
                {
                    if (FilterString.Contains("ITEM_STATUS_ID = '" + strItemStatusIDVB + "'"))
                    {
                        // These snapshot queries apply FilterString unqualified and before the
                        // rewrite below, so its ITEM_STATUS_ID term refers to a BALANCE_VIEW
                        // column.
                        strSelect = "select '02' AS TRAN_TYPE, ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID,'" + strItemStatusIDVB + "' AS ITEM_STATUS_ID, SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU  FROM BALANCE_VIEW  WHERE DEBIT_CREDIT='DEB'  AND " + FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID";
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                        GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

                        strSelect = "select '02' AS TRAN_TYPE, ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID,'" + strItemStatusIDVB + "' AS ITEM_STATUS_ID,  SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU FROM BALANCE_VIEW  WHERE DEBIT_CREDIT='CRD'  AND " + FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID ";
                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                        GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");
                    }
                }
                else
                {
                    // The snapshot pair for the case where FilterString names no ITEM_STATUS_ID.
                    strSelect = "select '02' AS TRAN_TYPE, ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID,'" + strItemStatusIDVB + "' AS ITEM_STATUS_ID, SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU  FROM BALANCE_VIEW  WHERE DEBIT_CREDIT='DEB'  AND " + FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

                    strSelect = "select '02' AS TRAN_TYPE, ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID,'" + strItemStatusIDVB + "' AS ITEM_STATUS_ID,  SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU FROM BALANCE_VIEW  WHERE DEBIT_CREDIT='CRD'  AND " + FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID, ACCOUNT_ID, ITEM_ID ";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");
                }

                // In this branch ITEM_ID is qualified with LEDGER_VIEW, and WAREHOUSE_ID and
                // ITEM_STATUS_ID are taken from LEDGER_VIEW rather than from WAREHOUSE.
                FilterString = FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID");
                FilterString = FilterString.Replace("WAREHOUSE_ID", "LEDGER_VIEW.WAREHOUSE_ID");
                FilterString = FilterString.Replace("ITEM_STATUS_ID", "LEDGER_VIEW.ITEM_STATUS_ID");
                FilterString = FilterString.Replace("ITEM_ID", "LEDGER_VIEW.ITEM_ID");

                // From here the four ledger queries match those of the other branch, except that
                // the account list is dropped and the LEDGER_VIEW-qualified FilterString limits
                // the rows.
                strSelect = "select '02' AS TRAN_TYPE, LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID,  CASE WHEN WAREHOUSE.ITEM_STATUS_ID = '' THEN '" + strItemStatusIDVB + "' ELSE WAREHOUSE.ITEM_STATUS_ID END AS ITEM_STATUS_ID,  SUM(LEDGER_VIEW.AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY) AS QUANTITY_DEBIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG, SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT_ACCU FROM LEDGER_VIEW LEFT JOIN WAREHOUSE ON LEDGER_VIEW.PR_KEY_DETAIL = WAREHOUSE.PR_KEY_DETAIL AND LEDGER_VIEW.ITEM_ID = WAREHOUSE.ITEM_ID AND LEDGER_VIEW.TRAN_ID = WAREHOUSE.TRAN_ID  WHERE LEDGER_VIEW.DEBIT_CREDIT='DEB'   AND " + FilterString + " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and LEDGER_VIEW.tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) + " GROUP BY LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, WAREHOUSE.ITEM_STATUS_ID ";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

                strSelect = "select '02' AS TRAN_TYPE, LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID,  CASE WHEN WAREHOUSE.ITEM_STATUS_ID = '' THEN '" + strItemStatusIDVB + "' ELSE WAREHOUSE.ITEM_STATUS_ID END AS ITEM_STATUS_ID, SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY) AS QUANTITY_CREDIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT, SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT_ACCU FROM LEDGER_VIEW  LEFT JOIN WAREHOUSE ON LEDGER_VIEW.PR_KEY_DETAIL = WAREHOUSE.PR_KEY_DETAIL AND LEDGER_VIEW.ITEM_ID = WAREHOUSE.ITEM_ID AND LEDGER_VIEW.TRAN_ID = WAREHOUSE.TRAN_ID  WHERE LEDGER_VIEW.DEBIT_CREDIT='CRD'  AND " + FilterString + " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and LEDGER_VIEW.tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) + " GROUP BY LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, WAREHOUSE.ITEM_STATUS_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

                //Phat sinh trong ky
                strSelect = "select '02' AS TRAN_TYPE, LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, CASE WHEN WAREHOUSE.ITEM_STATUS_ID = '' THEN '" + strItemStatusIDVB + "' ELSE WAREHOUSE.ITEM_STATUS_ID END AS ITEM_STATUS_ID,  SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT) AS AMOUNT_DEBIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_DEBIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_DEBIT_ORIG,SUM(LEDGER_VIEW.QUANTITY) AS QUANTITY_DEBIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG, SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT_ACCU  FROM LEDGER_VIEW   LEFT JOIN WAREHOUSE ON LEDGER_VIEW.PR_KEY_DETAIL = WAREHOUSE.PR_KEY_DETAIL AND LEDGER_VIEW.ITEM_ID = WAREHOUSE.ITEM_ID AND LEDGER_VIEW.TRAN_ID = WAREHOUSE.TRAN_ID  WHERE LEDGER_VIEW.DEBIT_CREDIT='DEB'  AND " + FilterString + " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, WAREHOUSE.ITEM_STATUS_ID ";
                // In-period DEB and CRD lines feed AMOUNT_DEBIT and AMOUNT_CREDIT, as in the other
                // branch.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

                strSelect = "select '02' AS TRAN_TYPE, LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, CASE WHEN WAREHOUSE.ITEM_STATUS_ID = '' THEN '" + strItemStatusIDVB + "' ELSE WAREHOUSE.ITEM_STATUS_ID END AS ITEM_STATUS_ID, SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT,SUM(LEDGER_VIEW.AMOUNT) AS AMOUNT_CREDIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_CREDIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_CREDIT_ORIG,SUM(LEDGER_VIEW.QUANTITY) AS QUANTITY_CREDIT, SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA , SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT_ACCU FROM LEDGER_VIEW  LEFT JOIN WAREHOUSE ON LEDGER_VIEW.PR_KEY_DETAIL = WAREHOUSE.PR_KEY_DETAIL AND LEDGER_VIEW.ITEM_ID = WAREHOUSE.ITEM_ID AND LEDGER_VIEW.TRAN_ID = WAREHOUSE.TRAN_ID  WHERE LEDGER_VIEW.DEBIT_CREDIT='CRD'  AND " + FilterString + " and LEDGER_VIEW.tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY LEDGER_VIEW.ORGANIZATION_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID, WAREHOUSE.ITEM_STATUS_ID ";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_BALANCE");

            }

            // PRICEHT holds the SALE_BASE_PRICE_VIEW rows whose validity covers the whole report
            // period: DAY_START on or before DayStart and DAY_END on or after DayEnd. A price that
            // starts or ends inside the period is not loaded. Configured levels and classes apply
            // when PRICE_LEVEL_ID_HT is set; otherwise the literals of the else branch apply.
            if (strPriceLevelIDHT != string.Empty)
            {
                // The LEFT JOIN to DM_ITEM supplies ITEM_CLASS_ID for the class filter. Only
                // SALE_BASE_PRICE_VIEW columns are returned, including UNIT_PRICE_ORIG, which is
                // read later.
                strSelect = "select SALE_BASE_PRICE_VIEW.* from SALE_BASE_PRICE_VIEW LEFT JOIN DM_ITEM ON SALE_BASE_PRICE_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                            " WHERE PRICE_LEVEL_ID IN " + Functions.PopulateString(strPriceLevelIDHT) + " AND DM_ITEM.ITEM_CLASS_ID IN " + Functions.PopulateString(str_item_class_id_vb) +
                            " AND DAY_START <= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND DAY_END >= " + Functions.ParseDate(ReportPeriod.DayEnd) + " ";
            }
            else
            {
                strSelect = "select SALE_BASE_PRICE_VIEW.* from SALE_BASE_PRICE_VIEW LEFT JOIN DM_ITEM ON SALE_BASE_PRICE_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                            " WHERE PRICE_LEVEL_ID = '99' AND DM_ITEM.ITEM_CLASS_ID = '02' AND DAY_START <= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND DAY_END >= " + Functions.ParseDate(ReportPeriod.DayEnd) + " ";
            }


            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            // PRICEHT is read in the balance loop, where the first row for each ITEM_ID supplies
            // COG_UNIT_PRICE.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "PRICEHT");

            // AMOUNT_REFE_CUS is built like AMOUNT_REFE but from the ACCOUNT_ID_VB_CUS accounts,
            // and it maps each balance account back to an item. ITEM_CLASS_ID_VB and
            // ACCOUNT_ID_VB_CUS must both be set; otherwise the literal fallback runs.
            if (str_item_class_id_vb != string.Empty && str_account_id_vb_cus != string.Empty)
            {
                strSelect = "SELECT DM_POSTING_VIEW.ACCOUNT_ID_CREDIT AS ACCOUNT_ID,DM_POSTING_VIEW.ITEM_ID " +
                                     "  FROM DM_POSTING_VIEW LEFT JOIN DM_ITEM ON DM_POSTING_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                                     " WHERE DM_ITEM.ITEM_CLASS_ID IN " + Functions.PopulateString(str_item_class_id_vb) +
                                     "  AND DM_POSTING_VIEW.ACCOUNT_ID_CREDIT IN   " + Functions.PopulateString(str_account_id_vb_cus) +
                                     " GROUP BY DM_POSTING_VIEW.ACCOUNT_ID_CREDIT,DM_POSTING_VIEW.ITEM_ID " +
                                     " UNION ALL " +
                                     "SELECT DM_POSTING_VIEW.ACCOUNT_ID_DEBIT AS ACCOUNT_ID,DM_POSTING_VIEW.ITEM_ID " +
                                     "  FROM DM_POSTING_VIEW LEFT JOIN DM_ITEM ON DM_POSTING_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                                     " WHERE DM_ITEM.ITEM_CLASS_ID IN " + Functions.PopulateString(str_item_class_id_vb) +
                                     " AND DM_POSTING_VIEW.ACCOUNT_ID_DEBIT IN   " + Functions.PopulateString(str_account_id_vb_cus) +
                                     " GROUP BY DM_POSTING_VIEW.ACCOUNT_ID_DEBIT,DM_POSTING_VIEW.ITEM_ID ";
            }
            else
            {
                // This fallback text is identical to the AMOUNT_REFE fallback, so without
                // configuration both lookup tables hold the same pairs.
                strSelect = "SELECT DM_POSTING_VIEW.ACCOUNT_ID_CREDIT AS ACCOUNT_ID,DM_POSTING_VIEW.ITEM_ID " +
                            "  FROM DM_POSTING_VIEW LEFT JOIN DM_ITEM ON DM_POSTING_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                            " WHERE DM_ITEM.ITEM_CLASS_ID = '02'" +
                            "  AND DM_POSTING_VIEW.ACCOUNT_ID_CREDIT LIKE '242%'   " +
                            " GROUP BY DM_POSTING_VIEW.ACCOUNT_ID_CREDIT,DM_POSTING_VIEW.ITEM_ID " +
                            " UNION ALL " +
                            "SELECT DM_POSTING_VIEW.ACCOUNT_ID_DEBIT AS ACCOUNT_ID,DM_POSTING_VIEW.ITEM_ID " +
                            "  FROM DM_POSTING_VIEW LEFT JOIN DM_ITEM ON DM_POSTING_VIEW.ITEM_ID = DM_ITEM.ITEM_ID " +
                            " WHERE DM_ITEM.ITEM_CLASS_ID = '02'" +
                            " AND DM_POSTING_VIEW.ACCOUNT_ID_DEBIT LIKE '242%'   " +
                            " GROUP BY DM_POSTING_VIEW.ACCOUNT_ID_DEBIT,DM_POSTING_VIEW.ITEM_ID ";

            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            // AMOUNT_REFE_CUS is used only by the loop that rewrites ITEM_ID by account.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "AMOUNT_REFE_CUS");


            // First regroup of AMOUNT_BALANCE by ACCOUNT_ID and ITEM_ID. Snapshot, opening and
            // in-period rows, each with only its own measures nonzero, collapse into one row per
            // pair with all 24 listed totals. ITEM_STATUS_ID, ORGANIZATION_ID and TRAN_TYPE are
            // not in the key.
            Functions.GroupTable(DataSet, "AMOUNT_BALANCE", "AMOUNT_BALANCE", "ACCOUNT_ID, ITEM_ID", "AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG,QUANTITY_DEBIT_BEGINNING,AMOUNT_CREDIT_BEGINNING,AMOUNT_CREDIT_BEGINNING_EXTRA,AMOUNT_CREDIT_BEGINNING_ORIG,QUANTITY_CREDIT_BEGINNING,AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA,AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG,QUANTITY_DEBIT,QUANTITY_CREDIT,AMOUNT_DEBIT_ACCU,AMOUNT_DEBIT_ACCU_EXTRA,AMOUNT_DEBIT_ACCU_ORIG,AMOUNT_CREDIT_ACCU,AMOUNT_CREDIT_ACCU_EXTRA,AMOUNT_CREDIT_ACCU_ORIG,QUANTITY_DEBIT_ACCU,QUANTITY_CREDIT_ACCU");
            // The eight *_ENDING debit and credit columns have no expression. They are filled by
            // hand in the loop below from the netted balance.
            dc = new DataColumn("AMOUNT_DEBIT_ENDING", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_DEBIT_ENDING_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_DEBIT_ENDING_ORIG", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_CREDIT_ENDING", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_CREDIT_ENDING_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_CREDIT_ENDING_ORIG", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("QUANTITY_DEBIT_ENDING", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("QUANTITY_CREDIT_ENDING", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);

            //Calculate ton cui nam
            dc = new DataColumn("QTY_BEGINNING", System.Type.GetType("System.Decimal"));
            // These plain columns share names with the template measures, so the copy loop can
            // move values column by column. They are filled from amounts divided by
            // COG_UNIT_PRICE.
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("QTY_BEGINNING_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_BEGINNING", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_BEGINNING_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);

            //Calculate ton cuoi ky
            dc = new DataColumn("QTY_ENDING", System.Type.GetType("System.Decimal"));
            // These ending columns are filled in the loop but not copied into the template, whose
            // own QTY_ENDING and AMOUNT_ENDING are expression columns.
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("QTY_ENDING_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_ENDING", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_ENDING_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);

            //Calculate phat sinh trong ky
            dc = new DataColumn("QTY_IN", System.Type.GetType("System.Decimal"));
            // QTY_IN and QTY_OUT are set in the loop as amount divided by COG_UNIT_PRICE, not
            // taken from QUANTITY_DEBIT or QUANTITY_CREDIT.
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("QTY_IN_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            // AMOUNT_IN and AMOUNT_OUT are expression columns that read the debit and credit
            // totals. They stay correct through the regrouping below without being set by hand.
            dc = new DataColumn("AMOUNT_IN", System.Type.GetType("System.Decimal"), "AMOUNT_DEBIT");
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_IN_EXTRA", System.Type.GetType("System.Decimal"), "AMOUNT_DEBIT_EXTRA");
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);

            dc = new DataColumn("QTY_OUT", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("QTY_OUT_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_OUT", System.Type.GetType("System.Decimal"), "AMOUNT_CREDIT");
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);
            dc = new DataColumn("AMOUNT_OUT_EXTRA", System.Type.GetType("System.Decimal"), "AMOUNT_CREDIT_EXTRA");
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);



            // Filled from DM_ACCOUNT in the next loop, or set empty when the account is missing.
            dc = new DataColumn("ACCOUNT_NAME", System.Type.GetType("System.String"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);

            // Holds each row's price from PRICEHT and is the divisor for every derived quantity. A
            // value of 0 means no price row was found.
            dc = new DataColumn("COG_UNIT_PRICE", System.Type.GetType("System.Decimal"));
            DataSet.Tables["AMOUNT_BALANCE"].Columns.Add(dc);


            //Gan account_id ti item_id            
            foreach (DataRow taDr in DataSet.Tables["AMOUNT_BALANCE"].Rows)
            {
                // Looks up the row's ACCOUNT_ID in AMOUNT_REFE_CUS. When found, ITEM_ID is
                // overwritten with the first paired item, so everything posted to that account is
                // reported under one item. Without a match, ITEM_ID stays as loaded.
                dv = new DataView(DataSet.Tables["AMOUNT_REFE_CUS"], "ACCOUNT_ID = '" + taDr["ACCOUNT_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);
                if (dv.Count != 0)
                {
                    // This rewrite runs before the price lookup, so PRICEHT is searched by the
                    // mapped item, not by the ledger's own ITEM_ID.
                    taDr["ITEM_ID"] = dv[0]["ITEM_ID"];
                }

                //Get account name
                if (taDr["ACCOUNT_ID"].ToString().Trim() != string.Empty)
                {
                    // Unlike the warehouse loop, no item name is used as a fallback. A blank
                    // ACCOUNT_ID skips the lookup and leaves the name null.
                    dr = tblDmAccount.Rows.Find(taDr["ACCOUNT_ID"]);
                    if (dr != null)
                    {
                        taDr["ACCOUNT_NAME"] = dr["ACCOUNT_NAME"];
                    }
                    else
                    {
                        // An unknown account gets an empty string, not null.
                        taDr["ACCOUNT_NAME"] = string.Empty;
                    }
                }
            }

            // Second regroup, needed because the ITEM_ID rewrite can give several rows the same
            // ACCOUNT_ID and ITEM_ID. Example: rows A1/I1 and A1/I2 both mapped to I3 become two
            // A1/I3 rows, which this call merges into one.
            Functions.GroupTable(DataSet, "AMOUNT_BALANCE", "AMOUNT_BALANCE", "ACCOUNT_ID, ITEM_ID", "AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG,QUANTITY_DEBIT_BEGINNING,AMOUNT_CREDIT_BEGINNING,AMOUNT_CREDIT_BEGINNING_EXTRA,AMOUNT_CREDIT_BEGINNING_ORIG,QUANTITY_CREDIT_BEGINNING,AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA,AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG,QUANTITY_DEBIT,QUANTITY_CREDIT,AMOUNT_DEBIT_ACCU,AMOUNT_DEBIT_ACCU_EXTRA,AMOUNT_DEBIT_ACCU_ORIG,AMOUNT_CREDIT_ACCU,AMOUNT_CREDIT_ACCU_EXTRA,AMOUNT_CREDIT_ACCU_ORIG,QUANTITY_DEBIT_ACCU,QUANTITY_CREDIT_ACCU");

            foreach (DataRow taDr in DataSet.Tables["AMOUNT_BALANCE"].Rows)
            {
                // The first PRICEHT row for the item gives the price. If there is none, the price
                // is 0, and every derived quantity becomes 0 instead of dividing by zero.
                dv = new DataView(DataSet.Tables["PRICEHT"], "ITEM_ID = '" + taDr["ITEM_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);
                if (dv.Count != 0)
                {
                    taDr["COG_UNIT_PRICE"] = dv[0]["UNIT_PRICE_ORIG"];
                }
                else
                {
                    taDr["COG_UNIT_PRICE"] = 0;
                }
                // The opening net for each measure is debit minus credit. The (decimal) casts
                // unbox the column values, so each must hold a decimal after the regroup.
                decimal _ton_cuoi_nam = (decimal)taDr["AMOUNT_DEBIT_BEGINNING"] - (decimal)taDr["AMOUNT_CREDIT_BEGINNING"];
                decimal _ton_cuoi_nam_extra = (decimal)taDr["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)taDr["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                decimal _ton_cuoi_nam_orig = (decimal)taDr["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)taDr["AMOUNT_CREDIT_BEGINNING_ORIG"];
                decimal _ton_cuoi_nam_qty = (decimal)taDr["QUANTITY_DEBIT_BEGINNING"] - (decimal)taDr["QUANTITY_CREDIT_BEGINNING"];
                // A positive net amount, or a positive net EXTRA amount, puts the whole opening
                // balance on the debit side; otherwise it goes on the credit side with its sign
                // flipped. Example: debit 700 and credit 100 at price 200 give
                // AMOUNT_DEBIT_BEGINNING 600, AMOUNT_BEGINNING 600 and QTY_BEGINNING 3.
                if (_ton_cuoi_nam > 0 || _ton_cuoi_nam_extra > 0)
                {
                    taDr["QUANTITY_DEBIT_BEGINNING"] = _ton_cuoi_nam_qty;
                    taDr["QUANTITY_CREDIT_BEGINNING"] = 0;
                    // Because the test uses OR, a net amount of -50 with a net EXTRA of 10 still
                    // takes this branch and stores AMOUNT_DEBIT_BEGINNING and AMOUNT_BEGINNING as
                    // -50.
                    taDr["AMOUNT_DEBIT_BEGINNING"] = _ton_cuoi_nam;
                    taDr["AMOUNT_CREDIT_BEGINNING"] = 0;
                    taDr["AMOUNT_DEBIT_BEGINNING_EXTRA"] = _ton_cuoi_nam_extra;
                    taDr["AMOUNT_CREDIT_BEGINNING_EXTRA"] = 0;
                    taDr["AMOUNT_DEBIT_BEGINNING_ORIG"] = _ton_cuoi_nam_orig;
                    taDr["AMOUNT_CREDIT_BEGINNING_ORIG"] = 0;
                    // QTY_BEGINNING comes from the amount divided by the price, so the ledger
                    // QUANTITY figures never reach the template. QTY_BEGINNING_EXTRA divides the
                    // EXTRA amount by the same price.
                    if ((decimal)taDr["COG_UNIT_PRICE"] != 0)
                    {
                        taDr["QTY_BEGINNING"] = _ton_cuoi_nam / (decimal)taDr["COG_UNIT_PRICE"];
                        taDr["QTY_BEGINNING_EXTRA"] = _ton_cuoi_nam_extra / (decimal)taDr["COG_UNIT_PRICE"];
                    }
                    else
                    {
                        taDr["QTY_BEGINNING"] = 0;
                        taDr["QTY_BEGINNING_EXTRA"] = 0;
                    }
                    taDr["AMOUNT_BEGINNING"] = _ton_cuoi_nam;
                    taDr["AMOUNT_BEGINNING_EXTRA"] = _ton_cuoi_nam_extra;
                }
                else
                {
                    // Credit-side case, also reached when both nets are zero or negative. Example:
                    // debit 100 and credit 700 give a net of -600, stored as
                    // AMOUNT_CREDIT_BEGINNING 600 and AMOUNT_BEGINNING 600, with QTY_BEGINNING 3
                    // at price 200. A zero net gives zeros throughout.
                    taDr["QUANTITY_DEBIT_BEGINNING"] = 0;
                    taDr["QUANTITY_CREDIT_BEGINNING"] = _ton_cuoi_nam_qty * -1;
                    taDr["AMOUNT_DEBIT_BEGINNING"] = 0;
                    taDr["AMOUNT_CREDIT_BEGINNING"] = _ton_cuoi_nam * -1;
                    taDr["AMOUNT_DEBIT_BEGINNING_EXTRA"] = 0;
                    taDr["AMOUNT_CREDIT_BEGINNING_EXTRA"] = _ton_cuoi_nam_extra * -1;
                    taDr["AMOUNT_DEBIT_BEGINNING_ORIG"] = 0;
                    taDr["AMOUNT_CREDIT_BEGINNING_ORIG"] = _ton_cuoi_nam_orig * -1;
                    if ((decimal)taDr["COG_UNIT_PRICE"] != 0)
                    {
                        taDr["QTY_BEGINNING"] = _ton_cuoi_nam * -1 / (decimal)taDr["COG_UNIT_PRICE"];
                        taDr["QTY_BEGINNING_EXTRA"] = _ton_cuoi_nam_extra * -1 / (decimal)taDr["COG_UNIT_PRICE"];
                    }
                    else
                    {
                        taDr["QTY_BEGINNING"] = 0;
                        taDr["QTY_BEGINNING_EXTRA"] = 0;
                    }
                    // In this branch AMOUNT_BEGINNING equals the positive credit figure, so the
                    // template row no longer shows which side the balance sat on.
                    taDr["AMOUNT_BEGINNING"] = _ton_cuoi_nam * -1;
                    taDr["AMOUNT_BEGINNING_EXTRA"] = _ton_cuoi_nam_extra * -1;
                }

                //Ton cuoi ky
                decimal _ton_cuoi_ky = (decimal)taDr["AMOUNT_DEBIT_BEGINNING"] - (decimal)taDr["AMOUNT_CREDIT_BEGINNING"] + (decimal)taDr["AMOUNT_DEBIT"] - (decimal)taDr["AMOUNT_CREDIT"];
                // The closing balance is the rewritten opening net plus period debit minus period
                // credit. Only one opening side is nonzero after the step above, so the opening
                // net is unchanged. Example: opening 600, debit 400 and credit 200 give 800.
                decimal _ton_cuoi_ky_extra = (decimal)taDr["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)taDr["AMOUNT_CREDIT_BEGINNING_EXTRA"] + (decimal)taDr["AMOUNT_DEBIT_EXTRA"] - (decimal)taDr["AMOUNT_CREDIT_EXTRA"];
                decimal _ton_cuoi_ky_orig = (decimal)taDr["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)taDr["AMOUNT_CREDIT_BEGINNING_ORIG"] + (decimal)taDr["AMOUNT_DEBIT_ORIG"] - (decimal)taDr["AMOUNT_CREDIT_ORIG"];
                decimal _ton_cuoi_ky_qty = (decimal)taDr["QUANTITY_DEBIT_BEGINNING"] - (decimal)taDr["QUANTITY_CREDIT_BEGINNING"] + (decimal)taDr["QUANTITY_DEBIT"] - (decimal)taDr["QUANTITY_CREDIT"];

                // The same side rule as for the opening balance. Continuing the example, 800 at
                // price 200 gives AMOUNT_DEBIT_ENDING 800 and QTY_ENDING 4. The lower-case
                // "ending" spellings resolve to the *_ENDING columns, because DataTable column
                // lookup by name falls back to a case-insensitive match.
                if (_ton_cuoi_ky > 0 || _ton_cuoi_ky_extra > 0)
                {
                    // QUANTITY_DEBIT_ENDING keeps the ledger quantity net. It stays in
                    // AMOUNT_BALANCE only; the copy loop below does not read it.
                    taDr["QUANTITY_DEBIT_ENDING"] = _ton_cuoi_ky_qty;
                    taDr["QUANTITY_CREDIT_ending"] = 0;
                    taDr["AMOUNT_DEBIT_ending"] = _ton_cuoi_ky;
                    taDr["AMOUNT_CREDIT_ending"] = 0;
                    taDr["AMOUNT_DEBIT_ending_EXTRA"] = _ton_cuoi_ky_extra;
                    taDr["AMOUNT_CREDIT_ending_EXTRA"] = 0;
                    taDr["AMOUNT_DEBIT_ending_ORIG"] = _ton_cuoi_ky_orig;
                    taDr["AMOUNT_CREDIT_ending_ORIG"] = 0;
                    if ((decimal)taDr["COG_UNIT_PRICE"] != 0)
                    {
                        taDr["QTY_ENDING"] = _ton_cuoi_ky / (decimal)taDr["COG_UNIT_PRICE"];
                        taDr["QTY_ENDING_EXTRA"] = _ton_cuoi_ky_extra / (decimal)taDr["COG_UNIT_PRICE"];
                    }
                    else
                    {
                        taDr["QTY_ENDING"] = 0;
                        taDr["QTY_ENDING_EXTRA"] = 0;
                    }
                    taDr["AMOUNT_ENDING"] = _ton_cuoi_ky;
                    taDr["AMOUNT_ENDING_EXTRA"] = _ton_cuoi_ky_extra;
                }
                else
                {
                    // Credit-side closing: the credit columns store positive magnitudes, and
                    // AMOUNT_ENDING holds the flipped net.
                    taDr["QUANTITY_DEBIT_ending"] = 0;
                    taDr["QUANTITY_CREDIT_ending"] = _ton_cuoi_ky_qty * -1;
                    taDr["AMOUNT_DEBIT_ending"] = 0;
                    taDr["AMOUNT_CREDIT_ending"] = _ton_cuoi_ky * -1;
                    taDr["AMOUNT_DEBIT_ending_EXTRA"] = 0;
                    taDr["AMOUNT_CREDIT_ending_EXTRA"] = _ton_cuoi_ky_extra * -1;
                    taDr["AMOUNT_DEBIT_ending_ORIG"] = 0;
                    taDr["AMOUNT_CREDIT_ending_ORIG"] = _ton_cuoi_ky_orig * -1;
                    if ((decimal)taDr["COG_UNIT_PRICE"] != 0)
                    {
                        taDr["QTY_ENDING"] = _ton_cuoi_ky * -1 / (decimal)taDr["COG_UNIT_PRICE"];
                        taDr["QTY_ENDING_EXTRA"] = _ton_cuoi_ky_extra * -1 / (decimal)taDr["COG_UNIT_PRICE"];
                    }
                    else
                    {
                        taDr["QTY_ENDING"] = 0;
                        taDr["QTY_ENDING_EXTRA"] = 0;
                    }
                    taDr["AMOUNT_ENDING"] = _ton_cuoi_ky * -1;
                    taDr["AMOUNT_ENDING_EXTRA"] = _ton_cuoi_ky_extra * -1;
                }

                //Phat sinh
                if ((decimal)taDr["COG_UNIT_PRICE"] != 0)
                {
                    // Period quantities are derived from amounts. Debit 400 at price 200 gives
                    // QTY_IN 2, and credit 200 gives QTY_OUT 1.
                    taDr["QTY_IN"] = (decimal)taDr["AMOUNT_DEBIT"] / (decimal)taDr["COG_UNIT_PRICE"];
                    taDr["QTY_IN_EXTRA"] = (decimal)taDr["AMOUNT_DEBIT_EXTRA"] / (decimal)taDr["COG_UNIT_PRICE"];
                    taDr["QTY_OUT"] = (decimal)taDr["AMOUNT_CREDIT"] / (decimal)taDr["COG_UNIT_PRICE"];
                    taDr["QTY_OUT_EXTRA"] = (decimal)taDr["AMOUNT_CREDIT_EXTRA"] / (decimal)taDr["COG_UNIT_PRICE"];
                }
                else
                {
                    // Without a price every quantity is 0 while the amounts remain, so such a row
                    // shows amounts with zero quantities.
                    taDr["QTY_IN"] = 0;
                    taDr["QTY_IN_EXTRA"] = 0;
                    taDr["QTY_OUT"] = 0;
                    taDr["QTY_OUT_EXTRA"] = 0;
                }

            }

            //Gan data vao template

            dr = null;
            // Each AMOUNT_BALANCE row becomes a new template row. Only the identity fields and the
            // twelve beginning, in and out measures are copied; the template's ending columns
            // recompute from them. Example: 3 + 2 - 1 gives QTY_ENDING 4, matching 800 / 200
            // above. WAREHOUSE_ID, LOT_NO, units and the other fields not set here stay null.
            foreach (DataRow taDr in DataSet.Tables["AMOUNT_BALANCE"].Rows)
            {
                {
                    // NewRow builds a detached row with the template's schema. It joins the table
                    // only at Rows.Add below.
                    dr = DataSet.Tables[Template_Table_Tmp].NewRow();

                    // TRAN_TYPE carries the '02' from the AMOUNT_BALANCE queries. These rows
                    // therefore pass the TRAN_TYPE <> '00' term and count in the totals alongside
                    // the warehouse rows.
                    dr["TRAN_TYPE"] = taDr["TRAN_TYPE"];
                    dr["ORGANIZATION_ID"] = taDr["ORGANIZATION_ID"];
                    dr["ITEM_ID"] = taDr["ITEM_ID"];
                    // The seven total filters match against this value, so a copied row counts
                    // toward a total only when its account starts with one of that list's
                    // prefixes.
                    dr["ACCOUNT_ID"] = taDr["ACCOUNT_ID"];
                    dr["ACCOUNT_NAME"] = taDr["ACCOUNT_NAME"];
                    // Either the configured status or the WAREHOUSE status from the join. It
                    // places the row under one STATUS group.
                    dr["ITEM_STATUS_ID"] = taDr["ITEM_STATUS_ID"];

                    dr["QTY_BEGINNING"] = taDr["QTY_BEGINNING"];
                    dr["QTY_BEGINNING_EXTRA"] = taDr["QTY_BEGINNING_EXTRA"];
                    dr["AMOUNT_BEGINNING"] = taDr["AMOUNT_BEGINNING"];
                    dr["AMOUNT_BEGINNING_EXTRA"] = taDr["AMOUNT_BEGINNING_EXTRA"];

                    dr["QTY_IN"] = taDr["QTY_IN"];
                    dr["QTY_IN_EXTRA"] = taDr["QTY_IN_EXTRA"];
                    dr["AMOUNT_IN"] = taDr["AMOUNT_IN"];
                    dr["AMOUNT_IN_EXTRA"] = taDr["AMOUNT_IN_EXTRA"];

                    dr["QTY_OUT"] = taDr["QTY_OUT"];
                    dr["QTY_OUT_EXTRA"] = taDr["QTY_OUT_EXTRA"];
                    dr["AMOUNT_OUT"] = taDr["AMOUNT_OUT"];
                    dr["AMOUNT_OUT_EXTRA"] = taDr["AMOUNT_OUT_EXTRA"];

                    DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
                }


            }

            // Third regroup, using the same key list and measures as the first, so the added rows
            // merge with any existing rows that share every key value.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, _str_group_on_columns, "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,QTY_IN,QTY_IN_EXTRA,AMOUNT_IN,AMOUNT_IN_EXTRA,QTY_OUT,QTY_OUT_EXTRA,AMOUNT_OUT,AMOUNT_OUT_EXTRA");

            // Any existing STATUS table is emptied, then rebuilt from the template grouped by
            // ITEM_STATUS_ID. Its rows drive one pass of the loop below per distinct status.
            if (DataSet.Tables["STATUS"] != null)
            {
                DataSet.Tables["STATUS"].Clear();
            }
            // STATUS is grouped after the '02' rows are in, so statuses that appear only in
            // AMOUNT_BALANCE still get total rows.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "STATUS", "ITEM_STATUS_ID", "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,QTY_IN,QTY_IN_EXTRA,AMOUNT_IN,AMOUNT_IN_EXTRA,QTY_OUT,QTY_OUT_EXTRA,AMOUNT_OUT,AMOUNT_OUT_EXTRA");


            DataTable dtbTmp = new DataTable();
            // dtbTmp refers to the template table itself, so the Compute sums below read from the
            // same table the total rows are added to.
            dtbTmp = DataSet.Tables[Template_Table_Tmp];
            // The sixteen accumulators are overwritten by every Compute call or reset to 0 in its
            // catch, so no value carries over from one total row to the next.
            decimal _qty_beginning = 0, _qty_beginning_extra = 0, _amount_beginning = 0, _amount_beginning_extra = 0, _qty_ending = 0, _qty_ending_extra = 0, _amount_ending = 0, _amount_ending_extra = 0, _qty_in = 0, _qty_in_extra = 0, _amount_in = 0, _amount_in_extra = 0, _qty_out = 0, _qty_out_extra = 0, _amount_out = 0, _amount_out_extra = 0;

            // For each status, seven total rows with TRAN_TYPE '00' are appended, each pairing a
            // literal ACCOUNT_ID and label with one of the seven account filters. Because every
            // total row is added to the table it sums, the TRAN_TYPE <> '00' term in each filter
            // keeps later sums from counting totals added earlier in this loop.
            foreach (DataRow taDr in DataSet.Tables["STATUS"].Rows)
            {
                dr = dtbTmp.NewRow();

                // '00' marks a total row. It keeps the row out of every later sum and is
                // relabelled at the end.
                dr["TRAN_TYPE"] = "00";

                // This status is also the text matched in each Compute filter below. A null status
                // becomes the filter "ITEM_STATUS_ID = ''", because DBNull.ToString() returns an
                // empty string.
                dr["ITEM_STATUS_ID"] = taDr["ITEM_STATUS_ID"];

                // ACCOUNT_ID and ACCOUNT_NAME are literals. They are not read from DM_ACCOUNT or
                // from the ACCOUNT_ID_VB04 value that chooses the summed rows.
                dr["ACCOUNT_ID"] = "24211100";

                dr["ACCOUNT_NAME"] = "VB gas xuất dùng (GHT) - VB 04kg";
                // The filter combines the status with the account filter, for example
                // "ITEM_STATUS_ID = 'S1' AND (TRAN_TYPE <> '00' AND (ACCOUNT_ID LIKE 'P1%'))".
                // When no row matches, Compute returns DBNull and the decimal cast throws, so the
                // catch stores 0. Any other failure, such as a filter Compute cannot parse, also
                // ends as 0.
                try { _qty_beginning = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _qty_beginning = 0; }
                try { _qty_beginning_extra = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _qty_beginning_extra = 0; }

                try { _amount_beginning = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _amount_beginning = 0; }
                try { _amount_beginning_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _amount_beginning_extra = 0; }

                // The ending sums read the template's expression columns, so each matching row
                // contributes its beginning plus in minus out.
                try { _qty_ending = (decimal)dtbTmp.Compute("SUM(QTY_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _qty_ending = 0; }
                try { _qty_ending_extra = (decimal)dtbTmp.Compute("SUM(QTY_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _qty_ending_extra = 0; }

                try { _amount_ending = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _amount_ending = 0; }
                try { _amount_ending_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _amount_ending_extra = 0; }

                try { _qty_in = (decimal)dtbTmp.Compute("SUM(QTY_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _qty_in = 0; }
                try { _qty_in_extra = (decimal)dtbTmp.Compute("SUM(QTY_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _qty_in_extra = 0; }

                // Warehouse rows bring AMOUNT_IN from WAREHOUSE_VIEW, and '02' rows bring it from
                // AMOUNT_DEBIT through the copy step, so both kinds add into the same sum.
                try { _amount_in = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _amount_in = 0; }
                try { _amount_in_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _amount_in_extra = 0; }

                try { _qty_out = (decimal)dtbTmp.Compute("SUM(QTY_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _qty_out = 0; }
                try { _qty_out_extra = (decimal)dtbTmp.Compute("SUM(QTY_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _qty_out_extra = 0; }

                try { _amount_out = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _amount_out = 0; }
                try { _amount_out_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb04); } catch { _amount_out_extra = 0; }

                dr["QTY_BEGINNING"] = _qty_beginning;
                dr["QTY_BEGINNING_EXTRA"] = _qty_beginning_extra;
                dr["AMOUNT_BEGINNING"] = _amount_beginning;
                dr["AMOUNT_BEGINNING_EXTRA"] = _amount_beginning_extra;

                dr["QTY_ENDING"] = _qty_ending;
                dr["QTY_ENDING_EXTRA"] = _qty_ending_extra;
                dr["AMOUNT_ENDING"] = _amount_ending;
                dr["AMOUNT_ENDING_EXTRA"] = _amount_ending_extra;

                dr["QTY_IN"] = _qty_in;
                dr["QTY_IN_EXTRA"] = _qty_in_extra;
                dr["AMOUNT_IN"] = _amount_in;
                dr["AMOUNT_IN_EXTRA"] = _amount_in_extra;

                dr["QTY_OUT"] = _qty_out;
                dr["QTY_OUT_EXTRA"] = _qty_out_extra;
                dr["AMOUNT_OUT"] = _amount_out;
                dr["AMOUNT_OUT_EXTRA"] = _amount_out_extra;

                // The row is added before the next block computes, but its '00' type keeps it out
                // of that block's filter.
                dtbTmp.Rows.Add(dr);

                dr = dtbTmp.NewRow();

                dr["TRAN_TYPE"] = "00";

                dr["ITEM_STATUS_ID"] = taDr["ITEM_STATUS_ID"];

                // Second total row, summed with the ACCOUNT_ID_VB09 filter. Like every block, it
                // recomputes all sixteen accumulators before assigning them.
                dr["ACCOUNT_ID"] = "24211101";
                dr["ACCOUNT_NAME"] = "VB gas xuất dùng (GHT) - VB 09kg";
                try { _qty_beginning = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _qty_beginning = 0; }
                try { _qty_beginning_extra = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _qty_beginning_extra = 0; }

                try { _amount_beginning = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _amount_beginning = 0; }
                try { _amount_beginning_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _amount_beginning_extra = 0; }

                try { _qty_ending = (decimal)dtbTmp.Compute("SUM(QTY_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _qty_ending = 0; }
                try { _qty_ending_extra = (decimal)dtbTmp.Compute("SUM(QTY_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _qty_ending_extra = 0; }

                try { _amount_ending = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _amount_ending = 0; }
                try { _amount_ending_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _amount_ending_extra = 0; }

                try { _qty_in = (decimal)dtbTmp.Compute("SUM(QTY_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _qty_in = 0; }
                try { _qty_in_extra = (decimal)dtbTmp.Compute("SUM(QTY_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _qty_in_extra = 0; }

                try { _amount_in = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _amount_in = 0; }
                try { _amount_in_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _amount_in_extra = 0; }

                try { _qty_out = (decimal)dtbTmp.Compute("SUM(QTY_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _qty_out = 0; }
                try { _qty_out_extra = (decimal)dtbTmp.Compute("SUM(QTY_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _qty_out_extra = 0; }

                try { _amount_out = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _amount_out = 0; }
                try { _amount_out_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb09); } catch { _amount_out_extra = 0; }

                dr["QTY_BEGINNING"] = _qty_beginning;
                dr["QTY_BEGINNING_EXTRA"] = _qty_beginning_extra;
                dr["AMOUNT_BEGINNING"] = _amount_beginning;
                dr["AMOUNT_BEGINNING_EXTRA"] = _amount_beginning_extra;

                dr["QTY_ENDING"] = _qty_ending;
                dr["QTY_ENDING_EXTRA"] = _qty_ending_extra;
                dr["AMOUNT_ENDING"] = _amount_ending;
                dr["AMOUNT_ENDING_EXTRA"] = _amount_ending_extra;

                dr["QTY_IN"] = _qty_in;
                dr["QTY_IN_EXTRA"] = _qty_in_extra;
                dr["AMOUNT_IN"] = _amount_in;
                dr["AMOUNT_IN_EXTRA"] = _amount_in_extra;

                dr["QTY_OUT"] = _qty_out;
                dr["QTY_OUT_EXTRA"] = _qty_out_extra;
                dr["AMOUNT_OUT"] = _amount_out;
                dr["AMOUNT_OUT_EXTRA"] = _amount_out_extra;

                dtbTmp.Rows.Add(dr);

                dr = dtbTmp.NewRow();

                dr["TRAN_TYPE"] = "00";

                dr["ITEM_STATUS_ID"] = taDr["ITEM_STATUS_ID"];

                // This block uses the ACCOUNT_ID_VB12VD filter. The literal ACCOUNT_ID values are
                // not appended in ascending order, so total rows keep the coded order unless
                // something sorts them later.
                dr["ACCOUNT_ID"] = "24211103";
                dr["ACCOUNT_NAME"] = "VB gas xuất dùng (GHT)-VB 12kg van đứng";
                try { _qty_beginning = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _qty_beginning = 0; }
                try { _qty_beginning_extra = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _qty_beginning_extra = 0; }

                try { _amount_beginning = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _amount_beginning = 0; }
                try { _amount_beginning_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _amount_beginning_extra = 0; }

                try { _qty_ending = (decimal)dtbTmp.Compute("SUM(QTY_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _qty_ending = 0; }
                try { _qty_ending_extra = (decimal)dtbTmp.Compute("SUM(QTY_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _qty_ending_extra = 0; }

                try { _amount_ending = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _amount_ending = 0; }
                try { _amount_ending_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _amount_ending_extra = 0; }

                try { _qty_in = (decimal)dtbTmp.Compute("SUM(QTY_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _qty_in = 0; }
                try { _qty_in_extra = (decimal)dtbTmp.Compute("SUM(QTY_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _qty_in_extra = 0; }

                try { _amount_in = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _amount_in = 0; }
                try { _amount_in_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _amount_in_extra = 0; }

                try { _qty_out = (decimal)dtbTmp.Compute("SUM(QTY_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _qty_out = 0; }
                try { _qty_out_extra = (decimal)dtbTmp.Compute("SUM(QTY_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _qty_out_extra = 0; }

                try { _amount_out = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _amount_out = 0; }
                try { _amount_out_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vd); } catch { _amount_out_extra = 0; }

                dr["QTY_BEGINNING"] = _qty_beginning;
                dr["QTY_BEGINNING_EXTRA"] = _qty_beginning_extra;
                dr["AMOUNT_BEGINNING"] = _amount_beginning;
                dr["AMOUNT_BEGINNING_EXTRA"] = _amount_beginning_extra;

                dr["QTY_ENDING"] = _qty_ending;
                dr["QTY_ENDING_EXTRA"] = _qty_ending_extra;
                dr["AMOUNT_ENDING"] = _amount_ending;
                dr["AMOUNT_ENDING_EXTRA"] = _amount_ending_extra;

                dr["QTY_IN"] = _qty_in;
                dr["QTY_IN_EXTRA"] = _qty_in_extra;
                dr["AMOUNT_IN"] = _amount_in;
                dr["AMOUNT_IN_EXTRA"] = _amount_in_extra;

                dr["QTY_OUT"] = _qty_out;
                dr["QTY_OUT_EXTRA"] = _qty_out_extra;
                dr["AMOUNT_OUT"] = _amount_out;
                dr["AMOUNT_OUT_EXTRA"] = _amount_out_extra;

                dtbTmp.Rows.Add(dr);

                dr = dtbTmp.NewRow();

                dr["TRAN_TYPE"] = "00";

                dr["ITEM_STATUS_ID"] = taDr["ITEM_STATUS_ID"];

                // Uses the ACCOUNT_ID_VB12VN filter. An account that matches prefixes in two
                // configured lists is counted in both totals, since each block filters on its own.
                dr["ACCOUNT_ID"] = "24211102";
                dr["ACCOUNT_NAME"] = "VB gas xuất dùng (GHT)-VB 12kg van ngang";
                try { _qty_beginning = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _qty_beginning = 0; }
                try { _qty_beginning_extra = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _qty_beginning_extra = 0; }

                try { _amount_beginning = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _amount_beginning = 0; }
                try { _amount_beginning_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _amount_beginning_extra = 0; }

                try { _qty_ending = (decimal)dtbTmp.Compute("SUM(QTY_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _qty_ending = 0; }
                try { _qty_ending_extra = (decimal)dtbTmp.Compute("SUM(QTY_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _qty_ending_extra = 0; }

                try { _amount_ending = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _amount_ending = 0; }
                try { _amount_ending_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _amount_ending_extra = 0; }

                try { _qty_in = (decimal)dtbTmp.Compute("SUM(QTY_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _qty_in = 0; }
                try { _qty_in_extra = (decimal)dtbTmp.Compute("SUM(QTY_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _qty_in_extra = 0; }

                try { _amount_in = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _amount_in = 0; }
                try { _amount_in_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _amount_in_extra = 0; }

                try { _qty_out = (decimal)dtbTmp.Compute("SUM(QTY_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _qty_out = 0; }
                try { _qty_out_extra = (decimal)dtbTmp.Compute("SUM(QTY_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _qty_out_extra = 0; }

                try { _amount_out = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _amount_out = 0; }
                try { _amount_out_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12vn); } catch { _amount_out_extra = 0; }

                dr["QTY_BEGINNING"] = _qty_beginning;
                dr["QTY_BEGINNING_EXTRA"] = _qty_beginning_extra;
                dr["AMOUNT_BEGINNING"] = _amount_beginning;
                dr["AMOUNT_BEGINNING_EXTRA"] = _amount_beginning_extra;

                dr["QTY_ENDING"] = _qty_ending;
                dr["QTY_ENDING_EXTRA"] = _qty_ending_extra;
                dr["AMOUNT_ENDING"] = _amount_ending;
                dr["AMOUNT_ENDING_EXTRA"] = _amount_ending_extra;

                dr["QTY_IN"] = _qty_in;
                dr["QTY_IN_EXTRA"] = _qty_in_extra;
                dr["AMOUNT_IN"] = _amount_in;
                dr["AMOUNT_IN_EXTRA"] = _amount_in_extra;

                dr["QTY_OUT"] = _qty_out;
                dr["QTY_OUT_EXTRA"] = _qty_out_extra;
                dr["AMOUNT_OUT"] = _amount_out;
                dr["AMOUNT_OUT_EXTRA"] = _amount_out_extra;

                dtbTmp.Rows.Add(dr);

                dr = dtbTmp.NewRow();

                dr["TRAN_TYPE"] = "00";

                dr["ITEM_STATUS_ID"] = taDr["ITEM_STATUS_ID"];

                // Uses the ACCOUNT_ID_VB12DK filter. A status whose rows match none of this list's
                // prefixes still gets this row, with every figure 0 from the catch blocks.
                dr["ACCOUNT_ID"] = "24211104";
                dr["ACCOUNT_NAME"] = "VB gas xuất dùng (GHT)-VB 12kg rút lỏng";
                try { _qty_beginning = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _qty_beginning = 0; }
                try { _qty_beginning_extra = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _qty_beginning_extra = 0; }

                try { _amount_beginning = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _amount_beginning = 0; }
                try { _amount_beginning_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _amount_beginning_extra = 0; }

                try { _qty_ending = (decimal)dtbTmp.Compute("SUM(QTY_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _qty_ending = 0; }
                try { _qty_ending_extra = (decimal)dtbTmp.Compute("SUM(QTY_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _qty_ending_extra = 0; }

                try { _amount_ending = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _amount_ending = 0; }
                try { _amount_ending_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _amount_ending_extra = 0; }

                try { _qty_in = (decimal)dtbTmp.Compute("SUM(QTY_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _qty_in = 0; }
                try { _qty_in_extra = (decimal)dtbTmp.Compute("SUM(QTY_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _qty_in_extra = 0; }

                try { _amount_in = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _amount_in = 0; }
                try { _amount_in_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _amount_in_extra = 0; }

                try { _qty_out = (decimal)dtbTmp.Compute("SUM(QTY_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _qty_out = 0; }
                try { _qty_out_extra = (decimal)dtbTmp.Compute("SUM(QTY_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _qty_out_extra = 0; }

                try { _amount_out = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _amount_out = 0; }
                try { _amount_out_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb12dk); } catch { _amount_out_extra = 0; }

                dr["QTY_BEGINNING"] = _qty_beginning;
                dr["QTY_BEGINNING_EXTRA"] = _qty_beginning_extra;
                dr["AMOUNT_BEGINNING"] = _amount_beginning;
                dr["AMOUNT_BEGINNING_EXTRA"] = _amount_beginning_extra;

                dr["QTY_ENDING"] = _qty_ending;
                dr["QTY_ENDING_EXTRA"] = _qty_ending_extra;
                dr["AMOUNT_ENDING"] = _amount_ending;
                dr["AMOUNT_ENDING_EXTRA"] = _amount_ending_extra;

                dr["QTY_IN"] = _qty_in;
                dr["QTY_IN_EXTRA"] = _qty_in_extra;
                dr["AMOUNT_IN"] = _amount_in;
                dr["AMOUNT_IN_EXTRA"] = _amount_in_extra;

                dr["QTY_OUT"] = _qty_out;
                dr["QTY_OUT_EXTRA"] = _qty_out_extra;
                dr["AMOUNT_OUT"] = _amount_out;
                dr["AMOUNT_OUT_EXTRA"] = _amount_out_extra;

                dtbTmp.Rows.Add(dr);

                dr = dtbTmp.NewRow();

                dr["TRAN_TYPE"] = "00";

                dr["ITEM_STATUS_ID"] = taDr["ITEM_STATUS_ID"];

                // Uses the ACCOUNT_ID_VB48KG filter. An empty configured list turns into LIKE '%',
                // so this row would then sum every non-total row of the status.
                dr["ACCOUNT_ID"] = "24211105";
                dr["ACCOUNT_NAME"] = "VB gas xuất dùng (GHT)-VB 48kg";
                try { _qty_beginning = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _qty_beginning = 0; }
                try { _qty_beginning_extra = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _qty_beginning_extra = 0; }

                try { _amount_beginning = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _amount_beginning = 0; }
                try { _amount_beginning_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _amount_beginning_extra = 0; }

                try { _qty_ending = (decimal)dtbTmp.Compute("SUM(QTY_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _qty_ending = 0; }
                try { _qty_ending_extra = (decimal)dtbTmp.Compute("SUM(QTY_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _qty_ending_extra = 0; }

                try { _amount_ending = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _amount_ending = 0; }
                try { _amount_ending_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _amount_ending_extra = 0; }

                try { _qty_in = (decimal)dtbTmp.Compute("SUM(QTY_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _qty_in = 0; }
                try { _qty_in_extra = (decimal)dtbTmp.Compute("SUM(QTY_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _qty_in_extra = 0; }

                try { _amount_in = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _amount_in = 0; }
                try { _amount_in_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _amount_in_extra = 0; }

                try { _qty_out = (decimal)dtbTmp.Compute("SUM(QTY_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _qty_out = 0; }
                try { _qty_out_extra = (decimal)dtbTmp.Compute("SUM(QTY_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _qty_out_extra = 0; }

                try { _amount_out = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _amount_out = 0; }
                try { _amount_out_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48kg); } catch { _amount_out_extra = 0; }

                dr["QTY_BEGINNING"] = _qty_beginning;
                dr["QTY_BEGINNING_EXTRA"] = _qty_beginning_extra;
                dr["AMOUNT_BEGINNING"] = _amount_beginning;
                dr["AMOUNT_BEGINNING_EXTRA"] = _amount_beginning_extra;

                dr["QTY_ENDING"] = _qty_ending;
                dr["QTY_ENDING_EXTRA"] = _qty_ending_extra;
                dr["AMOUNT_ENDING"] = _amount_ending;
                dr["AMOUNT_ENDING_EXTRA"] = _amount_ending_extra;

                dr["QTY_IN"] = _qty_in;
                dr["QTY_IN_EXTRA"] = _qty_in_extra;
                dr["AMOUNT_IN"] = _amount_in;
                dr["AMOUNT_IN_EXTRA"] = _amount_in_extra;

                dr["QTY_OUT"] = _qty_out;
                dr["QTY_OUT_EXTRA"] = _qty_out_extra;
                dr["AMOUNT_OUT"] = _amount_out;
                dr["AMOUNT_OUT_EXTRA"] = _amount_out_extra;

                dtbTmp.Rows.Add(dr);

                dr = dtbTmp.NewRow();

                dr["TRAN_TYPE"] = "00";

                dr["ITEM_STATUS_ID"] = taDr["ITEM_STATUS_ID"];

                // Last block, using the ACCOUNT_ID_VB48RL filter. After its Rows.Add the loop
                // moves to the next STATUS row, so each pass adds seven rows.
                dr["ACCOUNT_ID"] = "24211106";
                dr["ACCOUNT_NAME"] = "VB gas xuất dùng (GHT)-VB 48kg rút lỏng";
                try { _qty_beginning = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _qty_beginning = 0; }
                try { _qty_beginning_extra = (decimal)dtbTmp.Compute("SUM(QTY_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _qty_beginning_extra = 0; }

                try { _amount_beginning = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _amount_beginning = 0; }
                try { _amount_beginning_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_BEGINNING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _amount_beginning_extra = 0; }

                try { _qty_ending = (decimal)dtbTmp.Compute("SUM(QTY_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _qty_ending = 0; }
                try { _qty_ending_extra = (decimal)dtbTmp.Compute("SUM(QTY_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _qty_ending_extra = 0; }

                try { _amount_ending = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _amount_ending = 0; }
                try { _amount_ending_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_ENDING_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _amount_ending_extra = 0; }

                try { _qty_in = (decimal)dtbTmp.Compute("SUM(QTY_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _qty_in = 0; }
                try { _qty_in_extra = (decimal)dtbTmp.Compute("SUM(QTY_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _qty_in_extra = 0; }

                try { _amount_in = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _amount_in = 0; }
                try { _amount_in_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_IN_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _amount_in_extra = 0; }

                try { _qty_out = (decimal)dtbTmp.Compute("SUM(QTY_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _qty_out = 0; }
                try { _qty_out_extra = (decimal)dtbTmp.Compute("SUM(QTY_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _qty_out_extra = 0; }

                try { _amount_out = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _amount_out = 0; }
                try { _amount_out_extra = (decimal)dtbTmp.Compute("SUM(AMOUNT_OUT_EXTRA)", "ITEM_STATUS_ID = '" + taDr["ITEM_STATUS_ID"].ToString() + "' AND " + str_account_id_vb48rl); } catch { _amount_out_extra = 0; }

                dr["QTY_BEGINNING"] = _qty_beginning;
                dr["QTY_BEGINNING_EXTRA"] = _qty_beginning_extra;
                dr["AMOUNT_BEGINNING"] = _amount_beginning;
                dr["AMOUNT_BEGINNING_EXTRA"] = _amount_beginning_extra;

                dr["QTY_ENDING"] = _qty_ending;
                dr["QTY_ENDING_EXTRA"] = _qty_ending_extra;
                dr["AMOUNT_ENDING"] = _amount_ending;
                dr["AMOUNT_ENDING_EXTRA"] = _amount_ending_extra;

                dr["QTY_IN"] = _qty_in;
                dr["QTY_IN_EXTRA"] = _qty_in_extra;
                dr["AMOUNT_IN"] = _amount_in;
                dr["AMOUNT_IN_EXTRA"] = _amount_in_extra;

                dr["QTY_OUT"] = _qty_out;
                dr["QTY_OUT_EXTRA"] = _qty_out_extra;
                dr["AMOUNT_OUT"] = _amount_out;
                dr["AMOUNT_OUT_EXTRA"] = _amount_out_extra;

                dtbTmp.Rows.Add(dr);
            }

            // This runs after every Compute call that tests TRAN_TYPE <> '00'; relabelling earlier
            // would let each total row pass those filters. The leading digits make the labels sort
            // as text in the same order as the codes.
            foreach (DataRow taDr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (taDr["TRAN_TYPE"].ToString() == "00")
                {
                    taDr["TRAN_TYPE"] = "0.Tổng cộng";
                }
                else if (taDr["TRAN_TYPE"].ToString() == "01")
                {
                    taDr["TRAN_TYPE"] = "1.Tồn kho tại đơn vị";
                }
                else
                {
                    // Every code other than '00' and '01', including the '02' rows, gets this
                    // third label.
                    taDr["TRAN_TYPE"] = "2.Tồn kho tại khách hàng";
                }
            }

            //Acept Changes for DataSet.Tables[Template_Table_Tmp]
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();


        }

        /// <summary>
        /// Prepares output settings. It sets the SUMMARY print style before base.Prepare, writes
        /// the system decimal precisions into the sixteen measure fields of sys_reportfield, and
        /// narrows printing so that at least one visible measure must be nonzero. The field edits
        /// go to sys_reportfield.UpdateData at the end.
        /// </summary>
        public override void Prepare()
        {
            // Set before base.Prepare runs, so the base sees this style during its own
            // preparation.
            Print_Style = "SUMMARY";

            base.Prepare();
            // Three precisions are used: DECIMAL_AMOUNT for plain amount columns,
            // DECIMAL_AMOUNT_ORIG for EXTRA amount columns, and DECIMAL_QTY for all eight quantity
            // columns, EXTRA ones included. Each (int) cast requires its system variable to be
            // stored as an int.
            int decimal_round = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_round_extra = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decimal_round_quantity = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");

            // Collects "<column> <> 0 or " for each visible measure. The trailing "or " is cut off
            // once all sixteen fields are checked.
            string Print_Condition_Temp = string.Empty;


            // Each of the sixteen measure fields follows the same pattern. A field with no
            // sys_reportfield row is skipped; otherwise DECIMAL_DIGIT is set and, if VISIBLE is 1,
            // the column joins the condition. The (short) cast unboxes VISIBLE, so that column
            // must hold Int16 values.
            DataRow dr = sys_reportfield.GetRow("AMOUNT_BEGINNING");
            {
                if (dr != null)
                {
                    // DECIMAL_DIGIT is written into the in-memory sys_reportfield row, and
                    // UpdateData receives it at the end.
                    dr["DECIMAL_DIGIT"] = decimal_round;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        // Appended only for visible fields, so hidden columns never enter the
                        // condition.
                        Print_Condition_Temp = Print_Condition_Temp + "AMOUNT_BEGINNING <> 0 or ";
                    }
                }

                // dr is reused for each field, and the null check skips fields with no
                // sys_reportfield row.
                dr = sys_reportfield.GetRow("AMOUNT_IN");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "AMOUNT_IN <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("AMOUNT_OUT");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "AMOUNT_OUT <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("AMOUNT_ENDING");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "AMOUNT_ENDING <> 0 or ";
                    }
                }

                // EXTRA amount fields use the DECIMAL_AMOUNT_ORIG precision.
                dr = sys_reportfield.GetRow("AMOUNT_BEGINNING_EXTRA");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_extra;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "AMOUNT_BEGINNING_EXTRA <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("AMOUNT_IN_EXTRA");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_extra;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "AMOUNT_IN_EXTRA <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("AMOUNT_OUT_EXTRA");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_extra;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "AMOUNT_OUT_EXTRA <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("AMOUNT_ENDING_EXTRA");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_extra;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "AMOUNT_ENDING_EXTRA <> 0 or ";
                    }
                }


                // Plain quantity fields use DECIMAL_QTY.
                dr = sys_reportfield.GetRow("QTY_BEGINNING");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_quantity;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "QTY_BEGINNING <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("QTY_IN");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_quantity;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "QTY_IN <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("QTY_OUT");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_quantity;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "QTY_OUT <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("QTY_ENDING");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_quantity;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "QTY_ENDING <> 0 or ";
                    }
                }

                // QTY_*_EXTRA fields also take DECIMAL_QTY, not a separate setting.
                dr = sys_reportfield.GetRow("QTY_BEGINNING_EXTRA");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_quantity;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "QTY_BEGINNING_EXTRA <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("QTY_IN_EXTRA");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_quantity;

                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "QTY_IN_EXTRA <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("QTY_OUT_EXTRA");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_quantity;
                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "QTY_OUT_EXTRA <> 0 or ";
                    }
                }

                dr = sys_reportfield.GetRow("QTY_ENDING_EXTRA");
                if (dr != null)
                {
                    dr["DECIMAL_DIGIT"] = decimal_round_quantity;
                    if ((short)dr["VISIBLE"] == 1)
                    {
                        Print_Condition_Temp = Print_Condition_Temp + "QTY_ENDING_EXTRA <> 0 or ";
                    }
                }

                if (Print_Condition_Temp != string.Empty)
                {
                    // Drops the last three characters, "or ", which leaves a trailing space.
                    // Example: with AMOUNT_BEGINNING and QTY_IN visible, the result is
                    // "AMOUNT_BEGINNING <> 0 or QTY_IN <> 0 ".
                    Print_Condition_Temp = Print_Condition_Temp.Substring(0, Print_Condition_Temp.Length - 3);
                }
            }

            if (Print_Condition_Temp != string.Empty)
            {
                // Wraps the existing Print_Condition and the new OR list, for example
                // "(<Print_Condition>) and (AMOUNT_BEGINNING <> 0 or QTY_IN <> 0 )". When no
                // measure field is visible, Print_Condition_Extra is not assigned here and keeps
                // its earlier value.
                Print_Condition_Extra = "(" + Print_Condition + ") and (" + Print_Condition_Temp + ")";
            }


            // Runs whether or not a condition was built, after all DECIMAL_DIGIT edits.
            sys_reportfield.UpdateData();

        }
    }
}
