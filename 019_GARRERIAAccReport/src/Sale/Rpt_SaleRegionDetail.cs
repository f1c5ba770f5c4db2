/*
 * Computes a regional sales detail report. CalculateReport loads grouped sums from sale_view,
 * budget_view and, when a return list is configured, negated rows from purchase_all_view into
 * Template_Table_Tmp. Each query fills one measure set (current period, year to date, the same two
 * ranges a year earlier, or budget) and zeroes the rest. The rows are grouped, tagged with a
 * region found through GetChildOrganizationRecursive and IsInList and with a TRAN_GROUP code, then
 * regrouped and summarised into TOTAL by region and TOTAL2 by item. Per-region subtotal rows,
 * per-item grand total rows and three group totals are then appended to the same table.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Serializable lets instances go through .NET serialization. The class declares no fields of
    /// its own, so whatever state is serialized belongs to the GARRERIAReport base.
    /// </summary>
    [Serializable]
    public class Rpt_SaleRegionDetail : GARRERIAReport
    {

        /// <summary>
        /// Passes the report code and the main application object straight to the base class.
        /// CalculateReport later reaches the database, the table manager, configuration, the report
        /// period and the filter through members it does not declare here: GARRERIAMain,
        /// Sys_Report_Config, DataSet, ReportPeriod, FilterString and Template_Table_Tmp.
        /// </summary>
        public Rpt_SaleRegionDetail(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
           
        }

        /// <summary>
        /// Tính toán lấy dữ liệu cho báo cáo
        /// </summary>
        public override void CalculateReport()
        {
            // Holds the result of each primary-key lookup made with Rows.Find on the detail and
            // item tables. Find returns null when the key is absent, and every use below checks
            // for null before reading a column, falling back to an empty name.
            DataRow drResult;
            // Comma-separated item operation ids whose purchase_all_view rows are loaded with
            // negated sums. If this stays empty, the whole returns block is skipped and no
            // negative rows enter the table.
            string strItem_Op_ID_Return = string.Empty;
            // The TG1 and TG2 ids joined by a comma. It serves only as the middle piece of
            // strItem_Op_ID.
            string _strItem_Op_ID = string.Empty;
            // Combined id list covering HK, TG1, TG2, BL1, BL2 and BB. It filters the sale and
            // budget queries and the DM_ITEM_OP lookup, and whether it is empty decides which of
            // the two query branches runs.
            string strItem_Op_ID = string.Empty;

            // BL1, BL2 and BB joined into one list. Each single value is also kept in its own
            // variable, because the CASE mapping, the TRAN_GROUP tagging and the Compute filters
            // address them one at a time.
            string strItem_Op_ID_Sale = string.Empty;
            string strItem_op_id_sale_bl1 = string.Empty;
            string strItem_op_id_sale_bl2 = string.Empty;
            string strItem_op_id_sale_bb = string.Empty;
            // TG1 and TG2 are tagged, named and summed separately. They share the 021 heading row
            // in each region and the 002 grand total row.
            string strItem_op_id_sale_tg1 = string.Empty;
            string strItem_op_id_sale_tg2 = string.Empty;
            // The HK id gets a per-region heading row (031) and a grand total row (003), but no
            // separate per-region item row like BL1 or TG1.
            string strItem_op_id_sale_hk = string.Empty;

            // Class id lists read from config. In the returns queries, a row's PR_DETAIL_CLASS_ID
            // is tested against each list in turn to decide which sale item id the returned
            // quantity is booked under.
            string strPR_Detail_Class_ID_BL = string.Empty;
            string strPR_Detail_Class_ID_BB = string.Empty;
            string strPR_Detail_Class_ID_HK = string.Empty;
            string strPR_Detail_Class_ID_TG1 = string.Empty;
            string strPR_Detail_Class_ID_TG2 = string.Empty;
            string strPR_Detail_ClassList = string.Empty;

            // Budget type ids that limit which budget_view rows count toward BUDGET_QUANTITY and
            // BUDGET_AMOUNT.
            string strBudget_Type_ID = string.Empty;

            // Display text placed in PR_DETAIL_NAME of the heading rows for the combined BL/BB
            // group (TT), the TG group and the HK group. These values are written as names and
            // never used as ids.
            string strItem_op_id_group_hk = string.Empty;
            string strItem_op_id_group_tg = string.Empty;
            string strItem_op_id_group_tt = string.Empty;

            // Organization id whose direct children become the regions of the report.
            string parent_org = string.Empty;

            // strSQL is reused for every query. Each block assigns it afresh with "select ..."
            // before appending its WHERE clause, so no text from one query carries into the next.
            string strSQL = string.Empty;
            // Rebuilt from strSQL right before each LoadDataSet call. Every command object
            // replaces the previous one.
            DbCommand cmd = null;


            // All configuration values are read in one try block. The first read that throws stops
            // the rest; for instance, ToString throws if GetConfigValue returns null. Every value
            // not yet read keeps its empty default, and those empty values later steer the branch
            // choices.
            try
            {
                // Read first. If this read fails, no other value is set, strItem_Op_ID stays empty
                // and the unfiltered branch runs.
                strItem_Op_ID_Return = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();

                strItem_op_id_sale_bl1 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL1").ToString();
                strItem_op_id_sale_bl2 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL2").ToString();
                strItem_op_id_sale_bb = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BB").ToString();
                // Example: BL1 'A', BL2 'B' and BB 'C' give 'A,B,C'.
                strItem_Op_ID_Sale = strItem_op_id_sale_bl1 + "," + strItem_op_id_sale_bl2 + "," + strItem_op_id_sale_bb;

                strItem_op_id_sale_tg1 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG1").ToString();
                strItem_op_id_sale_tg2 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG2").ToString();
                // Example: TG1 'T1' and TG2 'T2' give 'T1,T2'.
                _strItem_Op_ID = strItem_op_id_sale_tg1 + "," + strItem_op_id_sale_tg2;

                // The HK value is read last among the item ids, after both sale and TG values.
                strItem_op_id_sale_hk = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_HK").ToString();

                // Order is HK, then TG1 and TG2, then the sale ids; continuing the example with HK
                // 'H', the result is 'H,T1,T2,A,B,C'. This line always inserts commas, so the
                // string is never empty once it runs. The else branch below is therefore reached
                // only when a config read before this line threw.
                strItem_Op_ID = strItem_op_id_sale_hk + "," + _strItem_Op_ID + "," + strItem_Op_ID_Sale;

                // Each class value feeds its own IN test in the CASE expression of the returns
                // queries. An empty value there produces an IN operand from an empty string, which
                // is Functions.PopulateString's concern.
                strPR_Detail_Class_ID_BL = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BL").ToString();
                strPR_Detail_Class_ID_BB = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BB").ToString();
                strPR_Detail_Class_ID_TG1 = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG1").ToString();
                strPR_Detail_Class_ID_TG2 = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG2").ToString();
                strPR_Detail_Class_ID_HK = this.Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_HK").ToString();
                strPR_Detail_ClassList = strPR_Detail_Class_ID_BL + "," + strPR_Detail_Class_ID_BB + "," + strPR_Detail_Class_ID_HK + "," + strPR_Detail_Class_ID_TG1 + "," + strPR_Detail_Class_ID_TG2;


                // Budget types are applied only to budget_view queries, never to sales or returns.
                strBudget_Type_ID = this.Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();

                // Group display names for the heading rows. Reading them cannot affect any query
                // or filter, only PR_DETAIL_NAME text.
                strItem_op_id_group_hk = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_HK").ToString();
                strItem_op_id_group_tg = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TG").ToString();
                strItem_op_id_group_tt = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TT").ToString();

                // Used once, in the DM_ORGANIZATION filter, where any apostrophe is doubled so the
                // value stays inside its quoted literal.
                parent_org = this.Sys_Report_Config.GetConfigValue("PARENT_ORGANIZATION").ToString();
            }
            catch
            {
            }

            #region Buildtable

            //Template_Table_Tmp   ' //Ban hang ROI
            if (strItem_Op_ID != string.Empty)
            {
                // Query 1 of the filtered branch. Only the six *_CURRENT measures carry real sums,
                // over transactions between DayStart and DayEnd. Every other measure is written as
                // SUM(0*...), so the result has the same 26 measure columns as the other queries
                // and adds zero to them. All queries project TRAN_TYPE 'B' and an empty
                // TRAN_GROUP, which the tagging loop later overwrites.
                strSQL = "select "
                        + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                        + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, "

                        // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                        + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                        // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                        + " SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                        + " SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                        + " SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                        // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                        + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                        + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                        + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                        // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                        + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                        + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                        + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                        // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                        + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                        + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                        + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                        + " FROM sale_view";

                // FilterString is spliced in first, so it must be a complete boolean SQL condition
                // on its own. Both date bounds are inclusive. The ITEM_OP_ID IN operand comes from
                // the combined id list, and grouping by detail, organization and item yields one
                // row per combination for this query.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                    + " and ITEM_OP_ID in " + Functions.PopulateString(strItem_Op_ID)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                    ;

                // Loads into Template_Table_Tmp. Every later query in both branches and in the
                // returns block targets the same table name. The GroupTable call after the
                // queries, keyed on TRAN_TYPE, PR_DETAIL_ID, ORGANIZATION_ID and ITEM_OP_ID, is
                // what brings the separate measure sets of one combination together.
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                strSQL = "select "
                    + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM sale_view";

                // Query 2 fills only the *_LK_CURRENT measures. It sums from
                // ReportPeriod.DayStartOfCurrentYear to DayEnd, so for the same item and
                // organization the accumulated figure sits next to the period figure from query 1.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                    + " and ITEM_OP_ID in " + Functions.PopulateString(strItem_Op_ID)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                    ;

                // Same command and load pattern as query 1. Results are added to the same target
                // table rather than replacing it.
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);


                // Số phát sinh kỳ trước (ngày hiện tại)
                strSQL = "select "
                    + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                    + " SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                    + " SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM sale_view";

                // Query 3 fills only the *_PREV measures, using the report period moved back one
                // year. DateTime.AddYears turns a leap day into the last day of February when the
                // earlier year has no leap day, so the bound is still a valid date.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1))
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))
                    + " and ITEM_OP_ID in " + Functions.PopulateString(strItem_Op_ID)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                    ;

                // The prior-year rows carry the same PR_DETAIL_ID, ORGANIZATION_ID and ITEM_OP_ID
                // keys as the current rows. This lets the later grouping place this year and last
                // year on one row.
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Số phát sinh kỳ trước () 
                strSQL = "select "
                    + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                    + " SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                    + " SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM sale_view";

                // Query 4 fills the *_LK_PREV measures. Its range is the accumulated range of
                // query 2 moved back one year, from DayStartOfCurrentYear minus a year to DayEnd
                // minus a year.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1))
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))
                    + " and ITEM_OP_ID in " + Functions.PopulateString(strItem_Op_ID)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                    ;

                // After this load, the four sales measure sets each come from their own query. A
                // combination with sales in only one range gets zeros in the other three from the
                // SUM(0*...) columns of the queries that found it.
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Số phát sinh kỳ trước () 
                strSQL = "select "
                    + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV,"
                    + " SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV,"
                    + " SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM budget_view";

                // Query 5 reads budget_view instead of sales. BUDGET_QUANTITY and BUDGET_AMOUNT
                // take SUM(QUANTITY) and SUM(AMOUNT), and the zeroed columns are written as
                // 0*QUANTITY or 0*AMOUNT, so this query names no other view column. A row needs a
                // non-empty PR_DETAIL_ID and a listed budget type, and its whole day_start to
                // day_end span must lie inside the current-year bounds; a budget line that only
                // overlaps them is left out.
                strSQL += " where PR_DETAIL_ID <> '' AND budget_type_id in " + Functions.PopulateString(strBudget_Type_ID) + " AND " + this.FilterString
                    + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                    + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear)
                    + " and ITEM_OP_ID in " + Functions.PopulateString(strItem_Op_ID)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                    ;

                // The budget range ignores DayStart and DayEnd. The budget columns therefore hold
                // the whole current-year budget whatever report period is chosen.
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // The filtered branch has now issued five queries. The returns block below may add
                // four more to the same table.
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

            }
            else
            {
                //Template_Table_Tmp   ' //Ban hang NEW
                 strSQL = "select "
                + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, "

                        // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                        + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                        // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                        + " SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                        + " SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                        + " SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                        // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                        + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                        + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                        + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                        // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                        + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                        + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                        + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                        // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                        + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                        + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                        + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                        + " FROM sale_view";

                // Unfiltered branch: the same five queries as above, without the ITEM_OP_ID IN
                // condition, so every item in the views passes. Rows for items outside the
                // configured ids still get grouped and tagged, but their TRAN_GROUP stays empty
                // because IsInList finds them in no list.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                    ;

                // Loads the current-period sums of the unfiltered branch into Template_Table_Tmp,
                // like its counterpart in the filtered branch.
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                strSQL = "select "
                    + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM sale_view";

                // Same accumulated range as query 2 above, from DayStartOfCurrentYear to DayEnd,
                // here summed over every item in sale_view.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                    ;

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                
                // Số phát sinh kỳ trước (ngày hiện tại)
                strSQL = "select "
                    + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                    + " SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                    + " SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM sale_view";

                // Same prior-year period as query 3 of the filtered branch, moved back one year
                // with AddYears(-1) on both bounds.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1))
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                    ;

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Số phát sinh kỳ trước () 
                strSQL = "select "
                    + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                    + " SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                    + " SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM sale_view";

                // Prior-year accumulated range without an item filter, the counterpart of query 4.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1))
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                    ;

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Số phát sinh kỳ trước () 
                strSQL = "select "
                    + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV,"
                    + " SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV,"
                    + " SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM budget_view";

                // Budget rows of every item are included here. The remaining limits are the
                // non-empty PR_DETAIL_ID, the budget type list, FilterString and the current-year
                // bounds.
                strSQL += " where PR_DETAIL_ID <> '' AND budget_type_id in " + Functions.PopulateString(strBudget_Type_ID) + " AND " + this.FilterString
                    + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                    + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                    ;

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // End of the unfiltered branch. Both branches leave the table with the same 26
                // measure columns and the same key columns.
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);


            }


            // đưa về số âm 
            if (strItem_Op_ID_Return != string.Empty)
            {

             // Returns query 1 reads purchase_all_view rows whose ITEM_OP_ID is in the return list
             // and replaces ITEM_OP_ID with a sale item id chosen from PR_DETAIL_CLASS_ID, so the
             // returns line up with the sales rows they offset. WHEN tests run in the order BL,
             // BB, TG1, TG2, HK and the first match wins; a class in no list yields NULL. BL
             // classes map to BL1, never BL2. The config ids are trimmed and apostrophes doubled
             // to keep each inside a valid SQL literal. The current-period sums are multiplied by
             // -1.
             strSQL = "select "
                + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                + " PR_DETAIL_ID, ORGANIZATION_ID, " +
                " CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_BL) + " THEN '" + strItem_op_id_sale_bl1.Trim().Replace("'", "''") + "'" +
                "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_BB) + " THEN '" + strItem_op_id_sale_bb.Trim().Replace("'", "''") + "'" +
                "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_TG1) + " THEN '" + strItem_op_id_sale_tg1.Trim().Replace("'", "''") + "'" +
                "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_TG2) + " THEN '" + strItem_op_id_sale_tg2.Trim().Replace("'", "''") + "'" +
                "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_HK) + " THEN '" + strItem_op_id_sale_hk.Trim().Replace("'", "''") + "' END" +
                " AS ITEM_OP_ID, "

                        // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                        + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                        // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                        + " (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                        + " (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                        + " (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                        // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                        + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                        + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                        + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                        // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                        + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                        + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                        + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                        // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                        + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                        + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                        + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                        + " FROM purchase_all_view";

                // PR_DETAIL_CLASS_ID joins the GROUP BY because the CASE expression reads it, and
                // a selected expression over a non-aggregated column must be grouped. Two classes
                // mapping to the same item can therefore produce two rows with the same key; the
                // later GroupTable call receives both.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                    + " and ITEM_OP_ID in " + Functions.PopulateString(strItem_Op_ID_Return)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID,PR_DETAIL_CLASS_ID"
                    ;

                // Example of the negation: a BL1 combination with QUANTITY_CURRENT 100 from sales
                // and a return row of -20 from this query meet on the same key during grouping,
                // giving 80.
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                strSQL = "select "
                    + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, " +
                    " CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_BL) + " THEN '" + strItem_op_id_sale_bl1.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_BB) + " THEN '" + strItem_op_id_sale_bb.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_TG1) + " THEN '" + strItem_op_id_sale_tg1.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_TG2) + " THEN '" + strItem_op_id_sale_tg2.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_HK) + " THEN '" + strItem_op_id_sale_hk.Trim().Replace("'", "''") + "' END" +
                    " AS ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM purchase_all_view";

                // Returns query 2 negates the accumulated sums into the *_LK_CURRENT measures,
                // over the same year-to-date range as query 2 of the sales branches.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear)
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                    + " and ITEM_OP_ID in " + Functions.PopulateString(strItem_Op_ID_Return)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID,PR_DETAIL_CLASS_ID"
                    ;

                // Loaded like the other returns rows. All measures other than *_LK_CURRENT are
                // SUM(0*...), so this row changes nothing else after grouping.
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);


                // Số phát sinh kỳ trước (ngày hiện tại)
                strSQL = "select "
                    + "'B' AS TRAN_TYPE, '' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, " +
                    " CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_BL) + " THEN '" + strItem_op_id_sale_bl1.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_BB) + " THEN '" + strItem_op_id_sale_bb.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_TG1) + " THEN '" + strItem_op_id_sale_tg1.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_TG2) + " THEN '" + strItem_op_id_sale_tg2.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_HK) + " THEN '" + strItem_op_id_sale_hk.Trim().Replace("'", "''") + "' END" +
                    " AS ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " (-1)*SUM(QUANTITY) AS QUANTITY_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                    + " (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                    + " (-1)*SUM(AMOUNT) AS AMOUNT_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM purchase_all_view";

                // Returns query 3 negates the prior-year period sums into the *_PREV measures,
                // using the same shifted bounds as the sales query for that range.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1))
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))
                    + " and ITEM_OP_ID in " + Functions.PopulateString(strItem_Op_ID_Return)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID,PR_DETAIL_CLASS_ID"
                    ;

                // The prior-year return rows use the same CASE mapping, so last year's returns
                // offset last year's sales for the same item id.
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Số phát sinh kỳ trước () 
                strSQL = "select "
                    + "'B' AS TRAN_TYPE,'' AS TRAN_GROUP, "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, " +
                    " CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_BL) + " THEN '" + strItem_op_id_sale_bl1.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_BB) + " THEN '" + strItem_op_id_sale_bb.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_TG1) + " THEN '" + strItem_op_id_sale_tg1.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_TG2) + " THEN '" + strItem_op_id_sale_tg2.Trim().Replace("'", "''") + "'" +
                    "      WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(strPR_Detail_Class_ID_HK) + " THEN '" + strItem_op_id_sale_hk.Trim().Replace("'", "''") + "' END" +
                    " AS ITEM_OP_ID, "

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, "

                    // Số phát sinh (kỳ này) trong ngày hiện tại đến đầu năm
                    + " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT,"

                    // Số phát sinh ở kỳ trước (từ đầu năm đến ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT,"
                    + " SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT,"

                    // Số phát sinh kỳ trước cùng kì năm trước (ngày hiện tại)
                    + " SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV,"
                    + " SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV,"
                    + " SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV,"

                    // Số phát sinh kỳ trước cùng kì năm trước (từ đầu năm - ngày hiện tại)
                    + " (-1)*SUM(QUANTITY) AS QUANTITY_LK_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV,"
                    + " (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV,"
                    + " (-1)*SUM(AMOUNT) AS AMOUNT_LK_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV "

                    + " FROM purchase_all_view";

                // Returns query 4 negates the prior-year accumulated sums into the *_LK_PREV
                // measures.
                strSQL += " where " + this.FilterString
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1))
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1))
                    + " and ITEM_OP_ID in " + Functions.PopulateString(strItem_Op_ID_Return)

                    // Số Thực tế theo từng mặt hàng từ đầu năm đến ngày hiện tại
                    + " GROUP BY "
                    + " PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID,PR_DETAIL_CLASS_ID"
                    ;

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // No budget query exists for returns, so BUDGET_QUANTITY and BUDGET_AMOUNT are
                // zero on every returns row and budgets come only from budget_view.
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);



            }

            // Bảng Group lại có tính tới nhóm khu vực.
            // ITEM_OP_ID,PR_DETAIL_ID, ORGANIZATION_ID

            #endregion

            // Gộp theo field, tránh trường hợp có nhiều data tương ứng với cùng khu vực. --> Group lại.
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, "TRAN_TYPE,PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID"
                , "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,"
                + "AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,"
                + "AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,"
                + "AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,"
                + "AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // The GroupTable call above passes TRAN_TYPE, PR_DETAIL_ID, ORGANIZATION_ID and
            // ITEM_OP_ID as keys and all 26 measures, and writes back into Template_Table_Tmp.
            // REGION, PR_DETAIL_NAME and FONT_BOLD are then added as new columns, because none of
            // the queries selects them. DataColumnCollection.Add throws if a column of that name
            // already exists.
            DataColumn drColTmp = new DataColumn("REGION", Type.GetType("System.String"));

            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drColTmp);

            // Filled from DM_PR_DETAIL for detail rows and from DM_ITEM_OP or config text for the
            // rows added later.
            drColTmp = new DataColumn("PR_DETAIL_NAME", Type.GetType("System.String"));
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drColTmp);
            // Int16 flag with default 0. Rows created later with NewRow start at 0; the heading
            // and per-region item rows set it to 1, while the TOTAL2 item rows keep 0.
            drColTmp = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            drColTmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drColTmp);

            // Lookup for PR_DETAIL_NAME. Rows.Find below matches on this table's primary key and
            // needs one to be defined.
            DataTable dt = GARRERIAMain.TableManager.LoadTableDefinition("DM_PR_DETAIL");
            // Item names, limited to the combined id list. They are used for the names of the
            // per-region item rows and the per-item grand total rows, again through Rows.Find on
            // ITEM_OP_ID.
            DataTable dt_ITEM = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ITEM_OP_ID IN " + Functions.PopulateString(strItem_Op_ID) + " ");

            // Direct children of the configured parent organization; each row becomes one region.
            // If none exist, the tagging loop never runs, so REGION stays null and TRAN_GROUP
            // keeps the empty value from the queries.
            DataTable dt_org_tmp = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID", "PARENT_ORGANIZATION_ID = '" + parent_org.Replace("'", "''") + "' ");


            //Update lấy data vào region tương ứng và map PR_DETAIL_ID 
            DataTable dm_organization = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");
            // Comma list of one region's descendants followed by the region id itself. It is
            // rebuilt at the start of each region iteration.
            string _strORGANIZATION_IDLIST = string.Empty;

            // Accumulators for the 14 measures written into every added row. Each block below
            // reassigns all 14, with the catch setting 0, so a value never carries over from the
            // previous block or region.
            decimal _BUDGET_QUANTITY = 0;
            decimal _BUDGET_AMOUNT = 0;
            decimal _QUANTITY_CURRENT = 0;
            decimal _QUANTITY_WH_CURRENT = 0;
            decimal _QUANTITY_LK_CURRENT = 0;
            decimal _QUANTITY_WH_LK_CURRENT = 0;
            decimal _AMOUNT_CURRENT = 0;
            decimal _AMOUNT_LK_CURRENT = 0;

            // The PREV set mirrors the current set: period and accumulated quantity, warehouse
            // quantity and amount for the prior year.
            decimal _QUANTITY_PREV = 0;
            decimal _QUANTITY_WH_PREV = 0;
            decimal _QUANTITY_LK_PREV = 0;
            decimal _QUANTITY_WH_LK_PREV = 0;
            decimal _AMOUNT_PREV = 0;
            decimal _AMOUNT_LK_PREV = 0;
            // Reused for each appended row. Every block calls NewRow before setting columns, so no
            // appended row shares an instance with another.
            DataRow newRow = null;

            // Outer loop over regions, inner loop over every data row, so the work is regions
            // times rows plus one tree walk per region. A row whose organization appears in
            // several regions' lists ends up tagged with the last of those regions; a row under no
            // region keeps REGION null.
            foreach (DataRow regionRow in dt_org_tmp.Rows)
            {
                //Lấy con cháu của Khu vực tổng hợp...
                _strORGANIZATION_IDLIST = GetChildOrganizationRecursive(dm_organization, regionRow["ORGANIZATION_ID"].ToString()) + regionRow["ORGANIZATION_ID"].ToString();

                // The name and TRAN_GROUP writes depend only on the row itself, so repeating them
                // for each region gives the same result. Only the REGION write depends on the
                // current region.
                foreach (DataRow dr in this.DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // Lấy mã mặt hàng đúng

                    // add prdetail
                    if (dr["PR_DETAIL_ID"].ToString().Trim() != string.Empty)
                    {
                        // Rows with a blank PR_DETAIL_ID are skipped and keep a null name. A key
                        // missing from DM_PR_DETAIL gives an empty name instead.
                        drResult = dt.Rows.Find(dr["PR_DETAIL_ID"]);
                        if (drResult != null)
                        {
                            dr["PR_DETAIL_NAME"] = drResult["PR_DETAIL_NAME"];
                        }
                        else
                        {
                            // An empty name, not null, marks a PR_DETAIL_ID that was present but
                            // not found.
                            dr["PR_DETAIL_NAME"] = "";
                        }
                    }

                    // Nếu đơn vị bán hàng xác định được tỉnh/thành phố thì hiển thị.

                    if (IsInList(_strORGANIZATION_IDLIST, dr["ORGANIZATION_ID"].ToString()))
                    {
                        // Stores the region's id, not its name. IsInList trims and compares whole
                        // items, so the region id appended last without a trailing comma also
                        // matches and the region's own sales count toward it.
                        dr["REGION"] = regionRow["ORGANIZATION_ID"];
                    }

                    // TRAN_GROUP codes by item: BL1 01111, BL2 01121, BB 01131, TG1 02111, TG2
                    // 02121, HK 0311. The checks are independent ifs, so if one id is configured
                    // in two lists the later check wins. An item in no list keeps the empty
                    // TRAN_GROUP from the query.
                    if (IsInList(strItem_op_id_sale_bl1, dr["ITEM_OP_ID"].ToString()))
                    {
                        dr["TRAN_GROUP"] = "01111";
                    }

                    if (IsInList(strItem_op_id_sale_bl2, dr["ITEM_OP_ID"].ToString()))
                    {
                        dr["TRAN_GROUP"] = "01121";
                    }

                    if (IsInList(strItem_op_id_sale_bb, dr["ITEM_OP_ID"].ToString()))
                    {
                        // BB detail rows sit under the 011 heading with BL1 and BL2, as 01131.
                        dr["TRAN_GROUP"] ="01131";
                    }

                    if (IsInList(strItem_op_id_sale_tg1, dr["ITEM_OP_ID"].ToString()))
                    {
                        dr["TRAN_GROUP"] ="02111";
                    }

                    if (IsInList(strItem_op_id_sale_tg2, dr["ITEM_OP_ID"].ToString()))
                    {
                        // TG2 detail rows use 02121, under the 0212 item row and the 021 heading.
                        dr["TRAN_GROUP"] ="02121";
                    }

                    if (IsInList(strItem_op_id_sale_hk, dr["ITEM_OP_ID"].ToString()))
                    {
                        // HK detail rows use a four-character code, 0311, one character shorter
                        // than the other detail codes. In string order it still follows the 031
                        // heading.
                        dr["TRAN_GROUP"] ="0311";
                    }
                    
                }
            }

            // Gộp theo zone.
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_DETAIL_ID,TRAN_GROUP,TRAN_TYPE, REGION"
                , "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,"
                + "AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,"
                + "AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,"
                + "AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,"
                + "AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            #region TOTAL

            // The GroupTable call above keys on PR_DETAIL_ID, TRAN_GROUP, TRAN_TYPE and REGION and
            // writes back into Template_Table_Tmp. TOTAL is cleared if it exists, so the grouping
            // below does not start from an earlier run's rows. The DataSet's table indexer returns
            // null for a missing name, which skips Clear.
            if (this.DataSet.Tables["TOTAL"] != null)
            {
                this.DataSet.Tables["TOTAL"].Clear();
            }

            // TOTAL is grouped by REGION, giving one row per region value, which drives the
            // per-region loop. TOTAL and TOTAL2 are both built before any subtotal rows are added,
            // so they summarise detail rows only.
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, "TOTAL", "REGION",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT," +
                "AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT," +
                "AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV," +
                "AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV," +
                "AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            #endregion

            #region TOTAL2

            // Cleared for the same reason as TOTAL.
            if (this.DataSet.Tables["TOTAL2"] != null)
            {
                this.DataSet.Tables["TOTAL2"].Clear();
            }

            // TOTAL2 groups the same detail rows by ITEM_OP_ID across all regions. It drives the
            // per-item grand total rows.
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, "TOTAL2", "ITEM_OP_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT," +
                "AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT," +
                "AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV," +
                "AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV," +
                "AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            #endregion


            //Group SUM !
            foreach (DataRow dr in this.DataSet.Tables["TOTAL"].Rows)
            {
                #region Bán hàng (new)



                // Bán hàng
                newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                // For each region, eight rows are appended: the headings 011, 021 and 031, and the
                // item rows 0111, 0112, 0113, 0211 and 0212. In string order, each heading code
                // sorts before the longer codes that extend it. This heading's PR_DETAIL_ID '01'
                // and its name come from fixed text and config, not from a lookup.
                newRow["TRAN_GROUP"] = "011";
                newRow["TRAN_TYPE"] = "B";
                // REGION is copied from the TOTAL row. Every filter in this block compares REGION
                // to that value's string form.
                newRow["REGION"] = dr["REGION"] ;
                newRow["PR_DETAIL_ID"] = "01";
                // The TT group name from config. Empty if that config read did not happen.
                newRow["PR_DETAIL_NAME"] = strItem_op_id_group_tt;
                // Heading and item rows appended in this loop are flagged 1; detail rows keep the
                // default 0.
                newRow["FONT_BOLD"] = 1;

                // Compute returns DBNull when no row matches the filter, and unboxing DBNull to
                // decimal throws. The catch turns that, or any other failure such as an apostrophe
                // inside a config id or region breaking the expression, into 0.
                try
                {
                    // The filter compares ITEM_OP_ID with each whole configured value. A value
                    // holding several comma-separated ids matches no row here, while IsInList
                    // accepts each of them. Rows appended by this loop never set ITEM_OP_ID, so
                    // these filters skip them, even when a later region repeats the same sums.
                    _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                                            + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _BUDGET_QUANTITY = 0; }
                try
                {
                    _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 
                                            + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "' ");
                }
                catch { _BUDGET_AMOUNT = 0; }

                try
                {
                    // Example: in region R, BL1 detail rows hold QUANTITY_CURRENT 70, BL2 rows 0
                    // and BB rows 20, with a -10 return already merged into BL1. The filter gives
                    // 90.
                    _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 
                                            + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "' ");
                }
                catch { _QUANTITY_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 
                                            + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_CURRENT = 0; }

                try
                {
                    // Accumulated current-year quantity for the three sale ids. Returns merged
                    // into these rows have already reduced it through their negated *_LK_CURRENT
                    // values.
                    _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
                    "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
                    "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() 
                    + "'");
                }
                catch { _QUANTITY_WH_LK_CURRENT = 0; }



                try
                {
                    // Amount for the period. Returns enter as negative AMOUNT_CURRENT, so an item
                    // with only returns in the region shows a negative figure.
                    _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 
                                        + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() +"'");
                }
                catch { _AMOUNT_CURRENT = 0; }
                try
                {
                    _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
                        "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' OR ITEM_OP_ID = '" 
                        + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_CURRENT = 0; }



                //-------------------------------------
                // PREV
                //-------------------------------------
                #region Lấy dữ liệu kỳ trước cùng kỳ

                // Lấy dữ liệu kỳ trước cùng kỳ
                try
                {
                    // Prior-year figures use the same item and region filter, so this year and
                    // last year are compared over identical row sets.
                    _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)",
                    "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_PREV = 0; }

                try
                {
                    _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)",
                    "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_PREV = 0; }


                try
                {
                    // Prior-year accumulated quantity, from the *_LK_PREV columns filled by query
                    // 4 and the fourth returns query.
                    _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_PREV = 0; }
                try
                {
                    _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_PREV = 0; }



                try
                {
                    _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_PREV = 0; }
                try
                {
                    _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_PREV = 0; }

                #endregion
                //-------------------------------------
                // END PREV
                //-------------------------------------


                newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
                newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
                // Only the 14 computed measures are written. The EXTRA and ORIG measures of
                // appended rows stay null.
                newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
                newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
                newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
                newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
                newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
                newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

                newRow["QUANTITY_PREV"] = _QUANTITY_PREV;                
                newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV;
                newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
                newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV;
                newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
                newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;
                // Rows are added to Template_Table_Tmp while the loop walks TOTAL, a different
                // table, so the enumeration is not disturbed.
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
                #endregion
                #region Hang ban tra len
                // Hàng bán trả lại
                newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                // BL1 item row. PR_DETAIL_ID holds the item id itself, so heading and item rows
                // are told apart by PR_DETAIL_ID and TRAN_GROUP.
                newRow["TRAN_GROUP"] = "0111";
                newRow["TRAN_TYPE"] = "B";
                newRow["REGION"] = dr["REGION"] ;
                newRow["PR_DETAIL_ID"] = strItem_op_id_sale_bl1;
                newRow["FONT_BOLD"] = 1;
                // The name comes from DM_ITEM_OP through its primary key, and is empty when the id
                // is absent from the loaded list.
                drResult = dt_ITEM.Rows.Find(strItem_op_id_sale_bl1);
                if (drResult != null)
                {
                    newRow["PR_DETAIL_NAME"] = drResult["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["PR_DETAIL_NAME"] = "";
                }

                try
                {
                    // Single-id filter. With the numbers from the heading example, BL1 alone
                    // yields 60 for QUANTITY_CURRENT after its -10 return, and the heading's 90
                    // equals 60 + 0 + 30 only if the BB total is 30; the heading always equals the
                    // three item rows' sum when the three ids differ.
                    _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' AND REGION = '" + dr["REGION"].ToString() + "' ");
                }
                catch { _BUDGET_QUANTITY = 0; }
                try
                {
                    _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "'  AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _BUDGET_AMOUNT = 0; }

                try
                {
                    // The trailing and doubled spaces in these filter strings do not change how
                    // DataTable expressions parse.
                    _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "'  AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "'  AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_CURRENT = 0; }

                try
                {
                    _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "'  AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "'  AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_CURRENT = 0; }


                try
                {
                    _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "'  AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_CURRENT = 0; }
                try
                {
                    _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", 
                                "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_CURRENT = 0; }



                //-------------------------------------
                // PREV
                //-------------------------------------
                // Lấy dữ liệu kỳ trước cùng kỳ
                try
                {
                    // Prior-year figures for BL1 in this region, zero when last year had no
                    // matching rows.
                    _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)", 
                    "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_PREV = 0; }

                try
                {
                    _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)", 
                        "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_PREV = 0; }


                try
                {
                    _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", 
                                "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_PREV = 0; }
                try
                {
                    _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)",
                    "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_PREV = 0; }



                try
                {
                    _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", 
                        "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_PREV = 0; }
                try
                {
                    _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)",
                    "ITEM_OP_ID = '" + strItem_op_id_sale_bl1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_PREV = 0; }


                //-------------------------------------
                // END PREV
                //-------------------------------------



                newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
                newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
                newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
                newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
                newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
                newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
                newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
                newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

                newRow["QUANTITY_PREV"] = _QUANTITY_PREV;
                newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV;
                newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
                newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV;
                newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
                newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;
                // The BL1 row is complete; the same pattern follows for BL2 and BB.
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
                #endregion
                #region Ban huy
                // Bán hủy

                newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                // BL2 item row, code 0112. It is filled with the same 14 measure sums as BL1,
                // filtered on the BL2 id.
                newRow["TRAN_GROUP"] = "0112";
                newRow["REGION"] = dr["REGION"] ;
                newRow["TRAN_TYPE"] = "B";
                newRow["PR_DETAIL_ID"] =strItem_op_id_sale_bl2;
                newRow["FONT_BOLD"] = 1;
                // Name lookup for BL2, empty if DM_ITEM_OP has no row for it.
                drResult = dt_ITEM.Rows.Find(strItem_op_id_sale_bl2);
                if (drResult != null)
                {
                    newRow["PR_DETAIL_NAME"] = drResult["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["PR_DETAIL_NAME"] = "";
                }

                try
                {
                    _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' AND REGION = '" + dr["REGION"].ToString() + "' ");
                }
                catch { _BUDGET_QUANTITY = 0; }
                try
                {
                    _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' AND REGION = '" + dr["REGION"].ToString() + "' ");
                }
                catch { _BUDGET_AMOUNT = 0; }

                try
                {
                    // Each of these sums resets its accumulator, so a missing BL2 row yields 0
                    // rather than BL1's value.
                    _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_CURRENT = 0; }

                try
                {
                    _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_CURRENT = 0; }


                try
                {
                    _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_CURRENT = 0; }
                try
                {
                    _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2
                        + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_CURRENT = 0; }



                //-------------------------------------
                // PREV
                //-------------------------------------
                // Lấy dữ liệu kỳ trước cùng kỳ
                try
                {
                    _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2
                        + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_PREV = 0; }

                try
                {
                    _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_PREV = 0; }


                try
                {
                    _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2
                        + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_PREV = 0; }
                try
                {
                    _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_PREV = 0; }



                try
                {
                    _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 
                        + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_PREV = 0; }
                try
                {
                    _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_PREV = 0; }


                //-------------------------------------
                // END PREV
                //-------------------------------------



                newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
                newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
                newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
                newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
                newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
                newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
                newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
                newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

                newRow["QUANTITY_PREV"] = _QUANTITY_PREV;
                newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV;
                newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
                newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV;
                newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
                newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;

                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
                #endregion
                #region Ban tra lai
                // Bán trả lại
                newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                // BB item row, code 0113, the last row under the 011 heading.
                newRow["TRAN_GROUP"] = "0113";
                newRow["TRAN_TYPE"] = "B";
                newRow["REGION"] = dr["REGION"];
                newRow["PR_DETAIL_ID"] = strItem_op_id_sale_bb;
                newRow["FONT_BOLD"] = 1;
                drResult = dt_ITEM.Rows.Find(strItem_op_id_sale_bb);
                if (drResult != null)
                {
                    newRow["PR_DETAIL_NAME"] = drResult["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["PR_DETAIL_NAME"] = "";
                }

                try
                {
                    _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "' ");
                }
                catch { _BUDGET_QUANTITY = 0; }
                try
                {
                    _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "' ");
                }
                catch { _BUDGET_AMOUNT = 0; }

                try
                {
                    // BB period quantity for this region. Zero when no BB detail row carries this
                    // region.
                    _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_CURRENT = 0; }

                try
                {
                    _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_CURRENT = 0; }


                try
                {
                    _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_CURRENT = 0; }
                try
                {
                    _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
                        "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_CURRENT = 0; }



                //-------------------------------------
                // PREV
                //-------------------------------------
                // Lấy dữ liệu kỳ trước cùng kỳ
                try
                {
                    _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_PREV = 0; }

                try
                {
                    _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_PREV = 0; }


                try
                {
                    _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_PREV = 0; }
                try
                {
                    _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_PREV = 0; }



                try
                {
                    _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_PREV = 0; }
                try
                {
                    _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_bb + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_PREV = 0; }


                //-------------------------------------
                // END PREV
                //-------------------------------------



                newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
                newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
                newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
                newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
                newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
                newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
                newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
                newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

                newRow["QUANTITY_PREV"] = _QUANTITY_PREV;
                newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV;
                newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
                newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV;
                newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
                newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;

                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
                #endregion

                #region TG
                newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                // TG heading row: code 021, PR_DETAIL_ID '02', name from the TG config text, with
                // sums over TG1 and TG2 only.
                newRow["TRAN_GROUP"] = "021";
                newRow["TRAN_TYPE"] = "B";
                newRow["REGION"] = dr["REGION"];
                newRow["PR_DETAIL_ID"] = "02";
                newRow["PR_DETAIL_NAME"] = strItem_op_id_group_tg;
                newRow["FONT_BOLD"] = 1;

                try
                {
                    _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                                            + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _BUDGET_QUANTITY = 0; }
                try
                {
                    _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 
                                            + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _BUDGET_AMOUNT = 0; }

                try
                {
                    // Example: TG1 rows with 12 and TG2 rows with 8 in this region give 20,
                    // matching the sum of the 0211 and 0212 rows below.
                    _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 
                                            + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 
                                            + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_CURRENT = 0; }

                try
                {
                    _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
                        "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 
                        + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", 
                        "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_CURRENT = 0; }



                try
                {
                    _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 
                                        + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_CURRENT = 0; }
                try
                {
                    _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
                        "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' OR ITEM_OP_ID = '" 
                        + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_CURRENT = 0; }



                //-------------------------------------
                // PREV
                //-------------------------------------
                // Lấy dữ liệu kỳ trước cùng kỳ
                try
                {
                    _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)", "(ITEM_OP_ID = '" 
                                        + strItem_op_id_sale_tg1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_PREV = 0; }

                try
                {
                    _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 
                                        + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_PREV = 0; }


                try
                {
                    _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", "(ITEM_OP_ID = '" 
                                        + strItem_op_id_sale_tg1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 
                                        + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_PREV = 0; }
                try
                {
                    _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_PREV = 0; }



                try
                {
                    _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_PREV = 0; }
                try
                {
                    _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_PREV = 0; }


                //-------------------------------------
                // END PREV
                //-------------------------------------



                newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
                newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
                newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
                newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
                newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
                newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
                newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
                newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

                newRow["QUANTITY_PREV"] = _QUANTITY_PREV;
                newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV;
                newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
                newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV;
                newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
                newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;

                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);


                // Hàng trưng bày        

                newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                // TG1 item row, code 0211. The lookup happens before FONT_BOLD is set, which
                // changes nothing because the two steps are independent.
                newRow["TRAN_GROUP"] = "0211";
                newRow["TRAN_TYPE"] = "B";
                newRow["REGION"] = dr["REGION"];
                newRow["PR_DETAIL_ID"] =strItem_op_id_sale_tg1;
                // Find on the TG1 id. A config value that lists several ids would not be found as
                // one key.
                drResult = dt_ITEM.Rows.Find(strItem_op_id_sale_tg1);
                newRow["FONT_BOLD"] = 1;

                if (drResult != null)
                {
                    newRow["PR_DETAIL_NAME"] = drResult["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["PR_DETAIL_NAME"] = "";
                }
                try
                {
                    _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _BUDGET_QUANTITY = 0; }
                try
                {
                    _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _BUDGET_AMOUNT = 0; }

                try
                {
                    _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_CURRENT = 0; }

                try
                {
                    _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_CURRENT = 0; }


                try
                {
                    _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_CURRENT = 0; }
                try
                {
                    _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
                        "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_CURRENT = 0; }



                //-------------------------------------
                // PREV
                //-------------------------------------
                // Lấy dữ liệu kỳ trước cùng kỳ
                try
                {
                    _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_PREV = 0; }

                try
                {
                    _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_PREV = 0; }


                try
                {
                    _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_PREV = 0; }
                try
                {
                    _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_PREV = 0; }



                try
                {
                    _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_PREV = 0; }
                try
                {
                    _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg1 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_PREV = 0; }


                //-------------------------------------
                // END PREV
                //-------------------------------------



                newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
                newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
                newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
                newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
                newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
                newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
                newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
                newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

                newRow["QUANTITY_PREV"] = _QUANTITY_PREV;
                newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV;
                newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
                newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV;
                newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
                newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);


                // Hàng trưng bày
                newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                // TG2 item row, code 0212, the last row under the 021 heading.
                newRow["TRAN_GROUP"] = "0212";
                newRow["TRAN_TYPE"] = "B";
                newRow["REGION"] = dr["REGION"] ;
                newRow["PR_DETAIL_ID"] = strItem_op_id_sale_tg2;
                newRow["FONT_BOLD"] = 1;
                drResult = dt_ITEM.Rows.Find(strItem_op_id_sale_tg2);
                if (drResult != null)
                {
                    newRow["PR_DETAIL_NAME"] = drResult["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["PR_DETAIL_NAME"] = "";
                }

                try
                {
                    _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _BUDGET_QUANTITY = 0; }
                try
                {
                    _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _BUDGET_AMOUNT = 0; }

                try
                {
                    _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_CURRENT = 0; }

                try
                {
                    _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_CURRENT = 0; }


                try
                {
                    _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_CURRENT = 0; }
                try
                {
                    _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
                        "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_CURRENT = 0; }



                //-------------------------------------
                // PREV
                //-------------------------------------
                // Lấy dữ liệu kỳ trước cùng kỳ
                try
                {
                    _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_PREV = 0; }

                try
                {
                    _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_PREV = 0; }


                try
                {
                    _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_PREV = 0; }
                try
                {
                    _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_PREV = 0; }



                try
                {
                    _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_PREV = 0; }
                try
                {
                    _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_PREV = 0; }


                //-------------------------------------
                // END PREV
                //-------------------------------------



                newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
                newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
                newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
                newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
                newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
                newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
                newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
                newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

                newRow["QUANTITY_PREV"] = _QUANTITY_PREV;
                newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV;
                newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
                newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV;
                newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
                newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
                #endregion

                #region HK
                //---------------------------------------------------
                // hang khuyen mai
                //---------------------------------------------------
                newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                // HK heading row: code 031, PR_DETAIL_ID '03', name from the HK config text. HK
                // has a single id, so this heading is the only HK row per region.
                newRow["TRAN_GROUP"] = "031";
                newRow["TRAN_TYPE"] = "B";
                newRow["REGION"] = dr["REGION"];
                newRow["PR_DETAIL_ID"] = "03";
                newRow["PR_DETAIL_NAME"] = strItem_op_id_group_hk;
                newRow["FONT_BOLD"] = 1;

                try
                {
                    // Single-id filter on HK, so the heading carries HK's own figures rather than
                    // a sum of item rows.
                    _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _BUDGET_QUANTITY = 0; }
                try
                {
                    _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _BUDGET_AMOUNT = 0; }

                try
                {
                    _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_CURRENT = 0; }

                try
                {
                    _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_CURRENT = 0; }
                try
                {
                    _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_CURRENT = 0; }


                try
                {
                    _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_CURRENT = 0; }
                try
                {
                    _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
                        "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_CURRENT = 0; }



                //-------------------------------------
                // PREV
                //-------------------------------------
                // Lấy dữ liệu kỳ trước cùng kỳ
                try
                {
                    _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_PREV = 0; }

                try
                {
                    _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_PREV = 0; }


                try
                {
                    _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_LK_PREV = 0; }
                try
                {
                    _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _QUANTITY_WH_LK_PREV = 0; }



                try
                {
                    _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_PREV = 0; }
                try
                {
                    _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND REGION = '" + dr["REGION"].ToString() + "'");
                }
                catch { _AMOUNT_LK_PREV = 0; }


                newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
                newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
                newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
                newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
                newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
                newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
                newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
                newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

                newRow["QUANTITY_PREV"] = _QUANTITY_PREV;
                newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV;
                newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
                newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV;
                newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
                newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;
                // The eighth row for this region. The loop then moves to the next TOTAL row.
                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);

                #endregion

            }
            // One grand total row is appended per item in TOTAL2. Rows are added to
            // Template_Table_Tmp, not TOTAL2, so the enumeration is safe.
            foreach (DataRow dr in this.DataSet.Tables["TOTAL2"].Rows)
            {
                // The new row keeps FONT_BOLD 0 and gets its TRAN_GROUP from the tests below.
                newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();

                // These tests use string.Contains, a substring test, instead of IsInList. An empty
                // ITEM_OP_ID matches every list and ends as 00311, and an id that is part of a
                // longer configured value also matches. The last matching if wins, and an item in
                // no list leaves TRAN_GROUP null.
                if (strItem_op_id_sale_bl1.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
                {
                    newRow["TRAN_GROUP"] = "00111";
                }

                if (strItem_op_id_sale_bl2.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
                {
                    newRow["TRAN_GROUP"] = "00121";
                }

                if (strItem_op_id_sale_bb.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
                {
                    newRow["TRAN_GROUP"] = "00131";
                }

                if (strItem_op_id_sale_tg1.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
                {
                    newRow["TRAN_GROUP"] = "00211";
                }

                if (strItem_op_id_sale_tg2.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
                {
                    newRow["TRAN_GROUP"] = "00212";
                }

                if (strItem_op_id_sale_hk.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
                {
                    newRow["TRAN_GROUP"] = "00311";
                }

                // The item id goes into PR_DETAIL_ID, as in the per-region item rows.
                newRow["PR_DETAIL_ID"] = dr["ITEM_OP_ID"];

                // Find takes the trimmed-free string form of ITEM_OP_ID. A null id becomes an
                // empty key and finds nothing, leaving an empty name.
                drResult = dt_ITEM.Rows.Find(dr["ITEM_OP_ID"].ToString());

                if (drResult != null)
                {
                    newRow["PR_DETAIL_NAME"] = drResult["ITEM_OP_NAME"];
                }
                else
                {
                    newRow["PR_DETAIL_NAME"] = "";
                }

                 // TRAN_TYPE 'A' keeps these rows out of the TRAN_TYPE = 'B' sums below.
                 newRow["TRAN_TYPE"] = "A";
                // '000.TOTAL' is a fixed label, not an organization id, so it never collides with
                // a region tag.
                newRow["REGION"] = "000.TOTAL";

                // The grouped measures are copied directly from TOTAL2. As with the subtotal rows,
                // the EXTRA and ORIG columns are not copied and stay null.
                newRow["BUDGET_QUANTITY"] = dr["BUDGET_QUANTITY"];
                newRow["BUDGET_AMOUNT"] = dr["BUDGET_AMOUNT"];
                newRow["QUANTITY_CURRENT"] = dr["QUANTITY_CURRENT"];
                newRow["QUANTITY_WH_CURRENT"] = dr["QUANTITY_WH_CURRENT"];
                newRow["QUANTITY_LK_CURRENT"] = dr["QUANTITY_LK_CURRENT"];
                newRow["QUANTITY_WH_LK_CURRENT"] = dr["QUANTITY_WH_LK_CURRENT"];
                newRow["AMOUNT_CURRENT"] = dr["AMOUNT_CURRENT"];
                newRow["AMOUNT_LK_CURRENT"] = dr["AMOUNT_LK_CURRENT"];

                newRow["QUANTITY_PREV"] = dr["QUANTITY_PREV"];
                newRow["QUANTITY_WH_PREV"] = dr["QUANTITY_WH_PREV"];
                newRow["QUANTITY_LK_PREV"] = dr["QUANTITY_LK_PREV"];
                newRow["QUANTITY_WH_LK_PREV"] = dr["QUANTITY_WH_LK_PREV"];
                newRow["AMOUNT_PREV"] = dr["AMOUNT_PREV"];
                newRow["AMOUNT_LK_PREV"] = dr["AMOUNT_LK_PREV"];


                this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
            }


            #region CỘNG NHÓM LẠI


            // Cộng dòng 01
            newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();

            // Group total 001 for BL1, BL2 and BB. Its filters are ITEM_OP_ID and TRAN_TYPE 'B'
            // with no REGION condition, so it spans detail rows of every region. The appended
            // subtotal rows have no ITEM_OP_ID and the TOTAL2 rows are 'A', so neither is counted
            // twice.
            newRow["TRAN_GROUP"] = "001";
            newRow["TRAN_TYPE"] = "A";
            newRow["REGION"] = "000.TOTAL";
            newRow["PR_DETAIL_ID"] ="001";
            newRow["PR_DETAIL_NAME"] = strItem_op_id_group_tt;
            newRow["FONT_BOLD"] = 1;

            try
            {
                // Example: regions R and S with BL1/BL2/BB budget quantities 60 and 40 give 100
                // here.
                _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _BUDGET_QUANTITY = 0; }
            try
            {
                _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _BUDGET_AMOUNT = 0; }

            try
            {
                _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_CURRENT = 0; }
            try
            {
                _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_CURRENT = 0; }

            try
            {
                _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_LK_CURRENT = 0; }
            try
            {
                _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_LK_CURRENT = 0; }



            try
            {
                _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_CURRENT = 0; }
            try
            {
                _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_LK_CURRENT = 0; }


            // Lấy dữ liệu kỳ trước cùng kỳ
            try
            {
                // Prior-year period quantity across all regions for the three sale ids.
                _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_PREV = 0; }

            try
            {
                _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                   + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_PREV = 0; }


            try
            {
                _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_LK_PREV = 0; }
            try
            {
                _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_LK_PREV = 0; }



            try
            {
                _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_PREV = 0; }
            try
            {
                _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_bl1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bl2 + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_bb + "') AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_LK_PREV = 0; }
            



            newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
            newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
            newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
            newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
            newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
            newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
            newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
            newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

            newRow["QUANTITY_PREV"] = _QUANTITY_PREV;
            newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV ;
            newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
            newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV;
            newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
            newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;

            // 001 is appended before 002 and 003 are computed. Its null ITEM_OP_ID keeps it out of
            // their filters.
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);

            // Hàng 02
            newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();

            // Group total 002 for TG1 and TG2, with the TG config text as its name.
            newRow["TRAN_GROUP"] = "002";
            newRow["TRAN_TYPE"] = "A";
            newRow["REGION"] = "000.TOTAL";
            newRow["PR_DETAIL_ID"] = "002";
            newRow["PR_DETAIL_NAME"] = strItem_op_id_group_tg ;
            newRow["FONT_BOLD"] = 1;

            try
            {
                // Same filter shape as 001, with the two TG ids.
                _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _BUDGET_QUANTITY = 0; }
            try
            {
                _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _BUDGET_AMOUNT = 0; }

            try
            {
                _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_CURRENT = 0; }
            try
            {
                _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_CURRENT = 0; }

            try
            {
                _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_LK_CURRENT = 0; }
            try
            {
                _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_LK_CURRENT = 0; }



            try
            {
                _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_CURRENT = 0; }
            try
            {
                _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_LK_CURRENT = 0; }


            // Lấy dữ liệu kỳ trước cùng kỳ
            try
            {
                _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_PREV = 0; }

            try
            {
                _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                   + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_PREV = 0; }


            try
            {
                _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_LK_PREV = 0; }
            try
            {
                _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_LK_PREV = 0; }



            try
            {
                _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_PREV = 0; }
            try
            {
                _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)", "(ITEM_OP_ID = '" + strItem_op_id_sale_tg1
                    + "' OR ITEM_OP_ID = '" + strItem_op_id_sale_tg2 + "') AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_LK_PREV = 0; }



            newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
            newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
            newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
            newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
            newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
            newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
            newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
            newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

            newRow["QUANTITY_PREV"] = _QUANTITY_PREV;
            newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV;
            newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
            newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV;
            newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
            newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;

            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);

            // Hàng 03
            newRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();

            // Group total 003 for the single HK id, with the HK config text as its name.
            newRow["TRAN_GROUP"] = "003";
            newRow["TRAN_TYPE"] = "A";
            newRow["REGION"] = "000.TOTAL";
          newRow["PR_DETAIL_ID"] = "003";
            newRow["PR_DETAIL_NAME"] = strItem_op_id_group_hk;
            newRow["FONT_BOLD"] = 1;

            try
            {
                // HK budget across all regions. Zero when no HK budget row passed the budget
                // query.
                _BUDGET_QUANTITY = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "' AND TRAN_TYPE = 'B'");
            }
            catch { _BUDGET_QUANTITY = 0; }
            try
            {
                _BUDGET_AMOUNT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _BUDGET_AMOUNT = 0; }

            try
            {
                _QUANTITY_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_CURRENT = 0; }
            try
            {
                _QUANTITY_WH_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_CURRENT = 0; }

            try
            {
                _QUANTITY_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_LK_CURRENT = 0; }
            try
            {
                _QUANTITY_WH_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_LK_CURRENT = 0; }



            try
            {
                _AMOUNT_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_CURRENT = 0; }
            try
            {
                _AMOUNT_LK_CURRENT = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_LK_CURRENT = 0; }


            // Lấy dữ liệu kỳ trước cùng kỳ
            try
            {
                _QUANTITY_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_PREV = 0; }

            try
            {
                _QUANTITY_WH_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_PREV = 0; }


            try
            {
                _QUANTITY_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_LK_PREV = 0; }
            try
            {
                _QUANTITY_WH_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _QUANTITY_WH_LK_PREV = 0; }



            try
            {
                _AMOUNT_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_PREV = 0; }
            try
            {
                _AMOUNT_LK_PREV = (decimal)this.DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_PREV)", "ITEM_OP_ID = '" + strItem_op_id_sale_hk + "'  AND TRAN_TYPE = 'B'");
            }
            catch { _AMOUNT_LK_PREV = 0; }




            newRow["BUDGET_QUANTITY"] = _BUDGET_QUANTITY;
            newRow["BUDGET_AMOUNT"] = _BUDGET_AMOUNT;
            newRow["QUANTITY_CURRENT"] = _QUANTITY_CURRENT;
            newRow["QUANTITY_WH_CURRENT"] = _QUANTITY_WH_CURRENT;
            newRow["QUANTITY_LK_CURRENT"] = _QUANTITY_LK_CURRENT;
            newRow["QUANTITY_WH_LK_CURRENT"] = _QUANTITY_WH_LK_CURRENT;
            newRow["AMOUNT_CURRENT"] = _AMOUNT_CURRENT;
            newRow["AMOUNT_LK_CURRENT"] = _AMOUNT_LK_CURRENT;

            newRow["QUANTITY_PREV"] = _QUANTITY_PREV ;
            newRow["QUANTITY_WH_PREV"] = _QUANTITY_WH_PREV;
            newRow["QUANTITY_LK_PREV"] = _QUANTITY_LK_PREV;
            newRow["QUANTITY_WH_LK_PREV"] = _QUANTITY_WH_LK_PREV; 
            newRow["AMOUNT_PREV"] = _AMOUNT_PREV;
            newRow["AMOUNT_LK_PREV"] = _AMOUNT_LK_PREV;


            // The last appended row. The table now holds the detail rows, eight rows per region,
            // one row per TOTAL2 item and the three group totals.
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);


            #endregion

            // AcceptChanges marks every row, including the appended ones, as Unchanged. Anything
            // that later inspects RowState sees no pending changes.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Bổ sung từng node 1 theo node con để tổng hợp lên...
        /// </summary>
        private static string GetChildOrganizationRecursive(DataTable dmorganization,  string organizationid)
        {
            // Depth-first walk: each direct child is appended with a trailing comma and then
            // followed by its own descendants. Example: R has children X and Y, and X has child Z;
            // the result is 'X,Z,Y,'. Every level scans the whole table, and the parent links must
            // form a tree, because a cycle would recurse until the stack overflows.
            string _strORGANIZATION_IDLIST = string.Empty;

            foreach (DataRow dr in dmorganization.Rows)
            {
                // ---FOUND ONE----
                if (dr["PARENT_ORGANIZATION_ID"].ToString() == organizationid)
                {
                    // The child id is added before its descendants, so the order is preorder.
                    // IsInList ignores order anyway.
                    _strORGANIZATION_IDLIST = _strORGANIZATION_IDLIST + dr["ORGANIZATION_ID"].ToString() + ",";

                    // bỏ qua, tìm tụt vào trong cấp cao hơn...
                    _strORGANIZATION_IDLIST += GetChildOrganizationRecursive(dmorganization, dr["ORGANIZATION_ID"].ToString());
                }
            }

            // Empty when the organization has no children, so the caller's list then holds only
            // the region id.
            return _strORGANIZATION_IDLIST;
        }

        /// <summary>
        /// Membership test on a comma-separated list, with both sides trimmed. Example:
        /// IsInList("A, B", " B ") is true, while IsInList("AB", "A") is false because whole items
        /// are compared.
        /// </summary>
        private static bool IsInList(string list, string id)
        {
            // Trimming the id lets padded values from fixed-width columns match configured ids.
            id = id.Trim();
            // A blank id returns false before the split. Rows with an empty ITEM_OP_ID or
            // ORGANIZATION_ID therefore get no tag.
            if (id.Length == 0)
            {
                return false;
            }

            // An empty list splits into a single empty item, which cannot equal a non-blank id. An
            // unset config value therefore matches nothing.
            foreach (string item in list.Split(','))
            {
                if (item.Trim() == id)
                {
                    return true;
                }
            }

            // Reached when no item equals the id.
            return false;
        }


    }
}
