/*
 * Builds one sales summary table per report run. CalculateReport loads sales, budget and return
 * figures for the configured item patterns into Template_Table_Tmp and tags each row with a
 * channel and a gas group. It then spreads the warehouse quantity into one column per crosstab key
 * and appends header and subtotal rows, and a final regroup merges everything into one row per
 * item, channel and detail code. Prepare reads the crosstab keys that CalculateReport stored in
 * the four fields to show, hide, order and caption the per-key report fields. If CalculateReport
 * has not run, crosstable is null and UpdateField returns at once. Intermediate results live in
 * the DataSet tables Template_Table_Tmp, TOTALA, TOTALAB and TOTAL.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{    
    /// <summary>
    /// Report class whose only state between the calculation and the field setup is the four
    /// crosstab fields below. Everything else it produces is written into the inherited DataSet
    /// under Template_Table_Tmp and the helper tables TOTALA, TOTALAB and TOTAL.
    /// </summary>
    [Serializable()]
    public class Rpt_SaleSummaryByItemChannelCrossTab : GARRERIAReport
    {
        //Xác định table crosstab 
        private string crosstablename;
        //Xác định table ánh xạ
        private DataTable crosstabledata;
        /// <summary>
        /// Table that supplies captions for the per-key columns. In MONTH mode it is a copy of the
        /// generated month list; for other crosstab names it is the full table definition. It stays
        /// null when no crosstab is built, and UpdateField then returns without changing any field.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Name of the key column in crosstabledata, for example MONTH_ID. Each dynamic column is
        /// named QUANTITY_WH_CURRENT_ followed by one value of this column, such as
        /// QUANTITY_WH_CURRENT_03. It is only assigned inside the crosstab branches of
        /// CalculateReport.
        /// </summary>
        private string crossidfield;

        /// <summary>
        /// Passes the report code and the main application object straight to the base report. No
        /// field of this class is set here, so the crosstab state stays unset until CalculateReport
        /// runs.
        /// </summary>
        public Rpt_SaleSummaryByItemChannelCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        #region public override void CalculateReport()
        /// <summary>
        /// Hàm xử lý tạo báo cáo
        /// </summary>
        public override void CalculateReport()
        {
            // Scratch row reused for every primary-key lookup in the method (items, channel
            // names). Each Find result is checked for null before any column is read from it.
            DataRow row = null;
            // The item_op_* strings hold either one channel code from configuration or a
            // comma-joined list of codes. The lists are passed to Functions.PopulateString to form
            // SQL IN clauses, and the single codes are compared directly against ITEM_OP_ID
            // values.
            string item_op_id_tra = string.Empty;
            string item_op_no_tg1 = string.Empty;
            string item_op_no_tg2tl = string.Empty;
            string item_op_hk = string.Empty;
            string item_op_bl = string.Empty;
            string item_op_bl2 = string.Empty;
            string item_op_bb = string.Empty;
            string item_op_tg1 = string.Empty;
            string item_op_tg2 = string.Empty;

            // Detail class lists read from configuration. The return query uses each list in a
            // CASE expression to map a purchase detail class back to one sale channel code.
            string class_bl = string.Empty;
            string class_bb = string.Empty;
            string class_tg1 = string.Empty;
            string class_tg2 = string.Empty;
            string class_hk = string.Empty;
            string budget_type_id = String.Empty;
            string item_op_no_trahk1 = string.Empty;
            string class_all_other = string.Empty;

            // These three group values and the two item group values below are not used as
            // filters. They become the ITEM_NAME captions of the bold subtotal rows.
            string item_op_group_tt = string.Empty;
            string item_op_group_tg = string.Empty;
            string item_op_group_hk = string.Empty;
            // Item code prefixes for the two gas groups. They may contain the ???? placeholder
            // that is expanded into character classes further down.
            string item_gr = string.Empty;
            string item_gb = string.Empty;
            string item_group_gr = string.Empty;
            string item_group_gb = string.Empty;
            string item_all_gas = string.Empty;
            // The *_no_filter strings are SQL boolean fragments built from the prefixes. They go
            // into the WHERE clauses of the database queries and also serve as row filters when
            // the item name tables are loaded.
            string item_all_gas_no_filter = string.Empty;
            string item_all_gas_no_filter_gb = string.Empty;
            string item_all_gas_no_filter_gr = string.Empty;
            string strSql = string.Empty;
            // A single command variable is reused for every query in turn; each assignment
            // replaces the command used before it.
            System.Data.Common.DbCommand dbCommand = null;
            // Reads all configuration values in one block. If any lookup throws, the empty catch
            // skips the rest of the block, and every later variable keeps string.Empty. For
            // example, a failure on ITEM_OP_ID_SALE_TG1 leaves item_op_no_trahk1 empty, which
            // sends the method into the branch that runs without a channel condition.
            try
            {
                item_op_id_tra = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                item_op_bl = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL1").ToString();
                item_op_bl2 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL2").ToString();
                item_op_bb = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BB").ToString();
                // Comma-joined list of the three codes bl, bl2 and bb. The commas are added even
                // when a code is empty, so three empty codes still give ",,".
                item_op_no_tg1 = item_op_bl + "," + item_op_bl2 + "," + item_op_bb;

                item_op_tg1 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG1").ToString();
                item_op_tg2 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG2").ToString();
                item_op_no_tg2tl = item_op_tg1 + "," + item_op_tg2;

                item_op_hk = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_HK").ToString();
                // Full list of the six sale channels: hk, tg1, tg2, bl, bl2, bb. Once this line
                // has run the string is never empty, because the commas remain (six empty codes
                // give ",,,,,"). So only an exception earlier in the block leads to the else
                // branch of the channel check below.
                item_op_no_trahk1 = item_op_hk + "," + item_op_no_tg2tl + "," + item_op_no_tg1;

                class_bl = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BL").ToString();
                class_bb = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BB").ToString();
                class_tg1 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG1").ToString();
                class_tg2 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG2").ToString();
                class_hk = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_HK").ToString();
                class_all_other = class_bl + "," + class_bb + "," + class_hk + "," + class_tg1 + "," + class_tg2;

                item_gb = Sys_Report_Config.GetConfigValue("ITEM_ID_GB").ToString();
                item_gr = Sys_Report_Config.GetConfigValue("ITEM_ID_GR").ToString();
                // Both gas prefix lists joined with a comma. The lines below turn this list into
                // one LIKE condition over ITEM_ID.
                item_all_gas = item_gb + "," + item_gr;

                // Budget type list. When it is empty both budget queries are skipped, so
                // BUDGET_QUANTITY and BUDGET_AMOUNT stay zero in every row and the budget
                // comparison columns at the end come out as 0.
                budget_type_id = Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();

                item_op_group_hk = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_HK").ToString();
                item_op_group_tg = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TG").ToString();
                item_op_group_tt = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TT").ToString();
                item_group_gr = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GR").ToString();
                item_group_gb = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GB").ToString();
            }
            catch
            {

            }

            // Turns the comma list into OR-joined LIKE tests. Worked example: item_all_gas "AB,CD"
            // becomes "AB%' OR ITEM_ID LIKE 'CD" here. After the wrapping two lines down it reads
            // "(ITEM_ID LIKE 'AB%' OR ITEM_ID LIKE 'CD%')", which matches every item whose code
            // starts with either prefix.
            item_all_gas_no_filter = item_all_gas.Replace(",", "%' OR ITEM_ID LIKE '");
            // Each four-character ???? placeholder becomes two bracketed character classes in SQL
            // Server LIKE syntax, and each bracket matches one character from the listed ranges. A
            // prefix "AB????" therefore requires exactly two such characters after AB before the
            // trailing %.
            item_all_gas_no_filter = item_all_gas_no_filter.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            // The outer parentheses keep the OR chain together when the fragment is ANDed into the
            // larger WHERE clauses and DataTable filter strings.
            item_all_gas_no_filter = "(ITEM_ID LIKE '" + item_all_gas_no_filter + "%')";


            // Same construction for the gb prefixes alone. It filters the item table whose matches
            // receive the detail codes ending in 21 and the gas type GASB.
            item_all_gas_no_filter_gb = item_gb.Replace(",", "%' OR ITEM_ID LIKE '");
            item_all_gas_no_filter_gb = item_all_gas_no_filter_gb.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_all_gas_no_filter_gb = "(ITEM_ID LIKE '" + item_all_gas_no_filter_gb + "%')";

            // Same construction for the gr prefixes. Its item table drives the codes ending in 11
            // and GASR. Because the gr table is always checked after the gb table in the tagging
            // loops, an item matching both patterns ends up with the gr values.
            item_all_gas_no_filter_gr = item_gr.Replace(",", "%' OR ITEM_ID LIKE '");
            item_all_gas_no_filter_gr = item_all_gas_no_filter_gr.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_all_gas_no_filter_gr = "(ITEM_ID LIKE '" + item_all_gas_no_filter_gr + "%')";
            //----------------------------------TRUY VẤN DỮ LIỆU Ở ĐÂY------------------
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // Starts as an empty table. When no crosstab is built, every later loop over its rows
            // runs zero times, so no A or B subtotal rows are appended and only the grouped detail
            // rows remain.
            crosstabledata = new DataTable();
            // Number of month steps from the start month to the end month. Example: start in month
            // 11 of year Y and end in month 2 of year Y+1: (2 + 12*(Y+1)) - 11 - 12*Y = 3. The
            // month loop then runs for i = 0..3 and yields keys 11, 12, 01 and 02. A period inside
            // one month gives 0 and a single key.
            int dayintertval = (((ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - ReportPeriod.DayStart.Month) -
                                ReportPeriod.DayStart.Year * 12);
            // Chooses between two sets of the same three queries. This branch restricts every
            // query to the six configured sale channels; the else branch runs identical queries
            // with no ITEM_OP_ID condition.
            if (item_op_no_trahk1 != String.Empty)
            {
                //1.Lay du lieu thang default SOAccDetailByItem
                strSql = " select " +
                      " 'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, " +
                      " ITEM_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  " +
                      " SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, " +
                      " SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                      " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, " +
                      " SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                      " from sale_view  " +
                      " where " + FilterString +
                      " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                      " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                      " and " + item_all_gas_no_filter +
                      " and ITEM_OP_ID in " + Functions.PopulateString(item_op_no_trahk1) +
                      " GROUP BY " +
                      " ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID, ITEM_OP_ID";
                // Loads the rows into Template_Table_Tmp. The following queries target the same
                // table, and the GroupTable call after all queries sums rows that share a key. A
                // current-period row and a year-to-date row for the same item, channel and month
                // therefore combine into one row.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Year-to-date query with the same grouping, running from DayStartOfCurrentYear to
                // DayEnd, where only the *_LK_* columns are filled. It still groups by
                // MONTH(TRAN_DATE), so it also returns rows for months before DayStart. Those rows
                // have zero current values, and their month matches no crosstab key.
                strSql = " select " +
                     " 'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, " +
                     " ITEM_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  " +
                     " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, " +
                     " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                     " SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, " +
                     " SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                     " from sale_view  " +
                     " where " + FilterString +
                     " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                     " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                     " and " + item_all_gas_no_filter +
                     " and ITEM_OP_ID in " + Functions.PopulateString(item_op_no_trahk1) +
                     " GROUP BY " +
                     " ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID, ITEM_OP_ID";
                // Appends the year-to-date rows to the same table. For a month inside the report
                // period, the later grouping adds them to the current-period row of the same item,
                // channel and month.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
                // Budget rows are read only when a budget type is configured; otherwise the budget
                // columns keep the zeros written by the sale queries.
                if (budget_type_id != String.Empty)
                {
                    //2.Lay du lieu budget đến kỳ hiện tại
                    strSql = "select " +
                          " 'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, " + ReportPeriod.DayStart.Month +
                          " AS MONTH, ITEM_ID, ITEM_OP_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, " +
                          " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, " +
                          " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, " +
                          " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, " +
                          " SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT " +
                          " from budget_view  " +
                          " where PR_DETAIL_ID = '' AND budget_type_id IN " + Functions.PopulateString(budget_type_id) +
                          " AND " + FilterString +
                          " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                          " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
                          " and " + item_all_gas_no_filter +
                          " and ITEM_OP_ID in " + Functions.PopulateString(item_op_no_trahk1) +
                          " GROUP BY " +
                          " ORGANIZATION_ID, ITEM_ID, ITEM_OP_ID";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
                }
            }
            else
            {
                //1.Lay du lieu thang default SOAccDetailByItem
                strSql = " select " +
                      " 'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, " +
                      " ITEM_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                      " SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, " +
                      " SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                      " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, " +
                      " SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                      " from sale_view  " +
                      " where " + FilterString +
                      " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                      " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                      " and " + item_all_gas_no_filter +
                      " GROUP BY " +
                      " ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID, ITEM_OP_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Year-to-date counterpart without the channel condition; as above, only the
                // *_LK_* columns carry values.
                strSql = " select " +
                     " 'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, MONTH(TRAN_DATE) AS MONTH, " +
                     " ITEM_ID, ITEM_OP_ID, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                     " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, " +
                     " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                     " SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, " +
                     " SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                     " from sale_view  " +
                     " where " + FilterString +
                     " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                     " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                     " and " + item_all_gas_no_filter +
                     " GROUP BY " +
                     " ORGANIZATION_ID, MONTH(TRAN_DATE), ITEM_ID, ITEM_OP_ID";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
                if (budget_type_id != String.Empty)
                {
                    // Budget query without the channel condition. Like the filtered one, it puts
                    // the whole year's budget under DayStart.Month.
                    strSql = "select " +
                          " 'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, " + ReportPeriod.DayStart.Month +
                          " AS MONTH, ITEM_ID, ITEM_OP_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, " +
                          " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, " +
                          " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, " +
                          " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, " +
                          " SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT " +
                          " from budget_view  " +
                          " where PR_DETAIL_ID = '' AND budget_type_id IN " + Functions.PopulateString(budget_type_id) +
                          " AND " + FilterString +
                          " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                          " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
                          " and " + item_all_gas_no_filter +
                          " GROUP BY " +
                          " ORGANIZATION_ID, ITEM_ID, ITEM_OP_ID";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
                }
            }
            //5.Lấy dữ liệu hóa đơn trả lại hàng
            if (item_op_id_tra != string.Empty)
            {
                // Return query on purchase_all_view. The CASE turns each detail class into a sale
                // channel code (bl, bb, tg1, tg2 or hk), so returns are booked against that
                // channel; a class in none of the lists yields a NULL channel. All current values
                // are multiplied by -1. For example, returns of 30 units against sales of 100 for
                // the same item, channel and month leave 70 after grouping.
                strSql = " select " +
                    " 'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, ITEM_ID, MONTH(TRAN_DATE) AS MONTH, " +
                    " CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(class_bl) + " THEN '" + item_op_bl.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(class_bb) + " THEN '" + item_op_bb.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(class_tg1) + " THEN '" + item_op_tg1.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(class_tg2) + " THEN '" + item_op_tg2.Trim() +
                    "' " +
                    "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(class_hk) + " THEN '" + item_op_hk.Trim() +
                    "' END AS ITEM_OP_ID, " +
                    " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                    " (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, " +
                    " (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                    " SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, " +
                    " SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                    " from purchase_all_view  " +
                    " where " + FilterString +
                    " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    " and " + item_all_gas_no_filter +
                    " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_tra) +
                    " GROUP BY " +
                    " ORGANIZATION_ID, ITEM_ID, PR_DETAIL_CLASS_ID,MONTH(TRAN_DATE)";
                // Loads the negated current-period returns into the same table. The grouping step
                // then subtracts them from the sales rows that share item, channel and month.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);


                // Year-to-date returns. They use the same class-to-channel mapping and the same
                // negation, but apply them only to the *_LK_* columns, from DayStartOfCurrentYear
                // to DayEnd.
                strSql = " select " +
                   " 'B' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, ITEM_ID, MONTH(TRAN_DATE) AS MONTH, " +
                   " CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(class_bl) + " THEN '" + item_op_bl.Trim() +
                   "' " +
                   "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(class_bb) + " THEN '" + item_op_bb.Trim() +
                   "' " +
                   "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(class_tg1) + " THEN '" + item_op_tg1.Trim() +
                   "' " +
                   "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(class_tg2) + " THEN '" + item_op_tg2.Trim() +
                   "' " +
                   "     WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(class_hk) + " THEN '" + item_op_hk.Trim() +
                   "' END AS ITEM_OP_ID, " +
                   " SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, " +
                   " SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, " +
                   " SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " +
                   " (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, " +
                   " (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " +
                   " from purchase_all_view  " +
                   " where " + FilterString +
                   " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                   " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                   " and " + item_all_gas_no_filter +
                   " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_tra) +
                   " GROUP BY " +
                   " ORGANIZATION_ID, ITEM_ID, PR_DETAIL_CLASS_ID, MONTH(TRAN_DATE)";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            }

            //--------------------------NHÓM DỮ LIỆU-----------------------------
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ITEM_OP_ID, ITEM_ID, TRAN_GROUP, TRAN_GROUP_DETAIL, MONTH",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT");
            //--------------------------TẠO CÁC COLUMN KHÁC-----------------------

            DataColumn col = new DataColumn("ITEM_OP_NAME", System.Type.GetType("System.String"));
            // Adds the display and grouping columns that the tagging loop fills: the channel name,
            // the item name, the bold flag, the channel gas group (TT-GASB, TG-GASR and so on) and
            // the gas type (GASB or GASR).
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("ITEM_NAME", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            // Detail rows keep 0; only the header and subtotal rows built later set FONT_BOLD to
            // 1.
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            // GROUP_GAS is read only by the per-item TOTAL step near the end. Rows keep null here
            // unless the tagging loop assigns one of the four TT-/TG- values.
            col = new DataColumn("GROUP_GAS", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("GROUP_GAS_TYPE", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            //-------------------------ĐIỀN CÁC THÔNG TIN KHÁC-------------------------
            DataTable dtPR = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM_OP",
                                                            "ITEM_OP_ID,ITEM_OP_NAME",
                                                            "ITEM_OP_ID IN " + Functions.PopulateString(item_op_no_trahk1) + " ");
            // Name lookup tables. dtPR holds the names of the configured channels, dtTemp the
            // items matching the gb prefixes and dtTempTL those matching the gr prefixes; the LIKE
            // fragments built earlier serve as their row filters. The table in which an item is
            // found decides its gas group in the loop below.
            DataTable dtTemp = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_all_gas_no_filter_gb);
            DataTable dtTempTL = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_all_gas_no_filter_gr);
            // The six detail codes the loop below gives to rows whose item is in dtTemp. Compute
            // filters use this condition to limit a subtotal to gb items.
            string filter_bl_gas_gb = "(TRAN_GROUP_DETAIL = '01221' OR TRAN_GROUP_DETAIL = '01321' OR TRAN_GROUP_DETAIL = '01421' OR TRAN_GROUP_DETAIL = '02221' OR TRAN_GROUP_DETAIL = '02321' OR TRAN_GROUP_DETAIL = '03121')";
            // The six detail codes given to rows whose item is in dtTempTL. Compute filters use
            // this condition to limit a subtotal to gr items.
            string filter_bl_gas_gr = "(TRAN_GROUP_DETAIL = '01211' OR TRAN_GROUP_DETAIL = '01311' OR TRAN_GROUP_DETAIL = '01411' OR TRAN_GROUP_DETAIL = '02211' OR TRAN_GROUP_DETAIL = '02311' OR TRAN_GROUP_DETAIL = '03111')";
            // Tags each grouped row. An item found in dtTemp gets a code ending in 21 and GASB; an
            // item found in dtTempTL gets a code ending in 11 and GASR. Rows whose item matches
            // neither table keep TRAN_GROUP_DETAIL '' and null gas columns, so every gas-based
            // subtotal later skips them.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                row = dtTemp.Rows.Find(dr["ITEM_ID"]);
                if (row != null)
                {
                    dr["ITEM_NAME"] = row["ITEM_NAME"];
                    // The channel checks are separate ifs, not else-ifs. If configuration gave two
                    // channels the same code, the values of the later block would stay.
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bl)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01221";
                        dr["GROUP_GAS"] = "TT-GASB";
                        dr["GROUP_GAS_TYPE"] = "GASB";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bl2)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01321";
                        dr["GROUP_GAS"] = "TT-GASB";
                        dr["GROUP_GAS_TYPE"] = "GASB";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bb)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01421";
                        dr["GROUP_GAS"] = "TT-GASB";
                        dr["GROUP_GAS_TYPE"] = "GASB";
                    }
                    // tg1 and tg2 rows get TG-GASB, while bl, bl2 and bb rows get TT-GASB. The
                    // per-item TOTAL step near the end matches on these exact strings.
                    if (dr["ITEM_OP_ID"].ToString() == item_op_tg1)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02221";
                        dr["GROUP_GAS"] = "TG-GASB";
                        dr["GROUP_GAS_TYPE"] = "GASB";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_tg2)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02321";
                        dr["GROUP_GAS"] = "TG-GASB";
                        dr["GROUP_GAS_TYPE"] = "GASB";
                    }
                    // The hk channel sets only GROUP_GAS_TYPE. Its rows count toward the per-type
                    // totals but toward none of the four GROUP_GAS groups built later.
                    if (dr["ITEM_OP_ID"].ToString() == item_op_hk)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "03121";
                        dr["GROUP_GAS_TYPE"] = "GASB";
                    }
                }
                // The gr lookup runs whatever the gb lookup found. For an item present in both
                // tables, this block overwrites the name, the detail code and both gas columns.
                row = dtTempTL.Rows.Find(dr["ITEM_ID"]);
                if (row != null)
                {
                    dr["ITEM_NAME"] = row["ITEM_NAME"];
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bl)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01211";
                        dr["GROUP_GAS"] = "TT-GASR";
                        dr["GROUP_GAS_TYPE"] = "GASR";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bl2)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01311";
                        dr["GROUP_GAS"] = "TT-GASR";
                        dr["GROUP_GAS_TYPE"] = "GASR";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bb)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01411";
                        dr["GROUP_GAS"] = "TT-GASR";
                        dr["GROUP_GAS_TYPE"] = "GASR";
                    }
                    // TG-GASR for tg1 and tg2 gr rows, mirroring the TG-GASB values set for gb
                    // rows above.
                    if (dr["ITEM_OP_ID"].ToString() == item_op_tg1)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02211";
                        dr["GROUP_GAS"] = "TG-GASR";
                        dr["GROUP_GAS_TYPE"] = "GASR";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_tg2)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02311";
                        dr["GROUP_GAS"] = "TG-GASR";
                        dr["GROUP_GAS_TYPE"] = "GASR";
                    }
                    // As for gb, hk rows here receive only the gas type GASR and no GROUP_GAS.
                    if (dr["ITEM_OP_ID"].ToString() == item_op_hk)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "03111";
                        dr["GROUP_GAS_TYPE"] = "GASR";
                    }
                }
                // Channel name lookup. Rows with a blank or null channel are skipped
                // (DBNull.ToString() gives ""), so their ITEM_OP_NAME stays null.
                if (dr["ITEM_OP_ID"].ToString().Trim() != String.Empty)
                {
                    row = dtPR.Rows.Find(dr["ITEM_OP_ID"]);
                    if (row != null) dr["ITEM_OP_NAME"] = row["ITEM_OP_NAME"];
                    else dr["ITEM_OP_NAME"] = "";
                }
            }
            int decimal_digit_1 = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            //------------------------1.XÁC ĐỊNH TABLE CROSSTAB-----------------------
            if ((crosstablename != string.Empty && crosstablename != "DAY"))
            {
                // MONTH mode builds the key list itself from the report period instead of reading
                // it from a table.
                if (crosstablename == "MONTH")
                {
                    // A fresh two-column key table replaces the empty one. MONTH_NAME holds the
                    // caption shown for each key.
                    crosstabledata = new DataTable();
                    col = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(col);
                    col = new DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(col);
                    // The primary key lets Rows.Find detect a month already added to the list.
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };
                    //Xử lý làm bằng tay
                    col = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    col.DefaultValue = string.Empty;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                    foreach (DataRow row_temp in DataSet.Tables[Template_Table_Tmp].Rows)
                        row_temp["MONTH_ID"] = row_temp["MONTH"].ToString().PadLeft(2, '0');
                    // One key per month step from DayStart, dayintertval + 1 iterations in all.
                    for (int i = 0; i <= dayintertval; i++)
                    {
                        DataRow new_row = crosstabledata.NewRow();
                        // Keys are month numbers only, without the year. A period longer than
                        // twelve months would produce the same key twice; the second is skipped.
                        new_row["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // The caption is the month name from ReportPeriod.GetMonth plus the year
                        // of that step. The key itself stays a bare two-digit month.
                        new_row["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " +
                                                ReportPeriod.DayStart.AddMonths(i).Year;
                        if (crosstabledata.Rows.Find(new_row["MONTH_ID"]) == null)
                            crosstabledata.Rows.Add(new_row);
                        crosstabledata.AcceptChanges();
                    }
                    // A separate copy used only for caption lookups in UpdateField. crosstabledata
                    // itself drives the columns and every per-key loop.
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";
                    foreach (DataRow drow in crosstabledata.Rows)
                    {
                        // Adds one decimal column per key. A row whose month equals the key gets
                        // its warehouse quantity there; every other row gets 0. Example with keys
                        // 03 and 04: a month-03 row with QUANTITY_WH_CURRENT 120 gets
                        // QUANTITY_WH_CURRENT_03 = 120 and QUANTITY_WH_CURRENT_04 = 0. Summing a
                        // column therefore gives that month's figure.
                        col = new DataColumn("QUANTITY_WH_CURRENT_" + drow[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        foreach (DataRow drow_1 in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            if (drow_1["MONTH_ID"].ToString() == drow[crossidfield].ToString())
                                drow_1["QUANTITY_WH_CURRENT_" + drow[crossidfield]] = drow_1["QUANTITY_WH_CURRENT"];
                            else
                                drow_1["QUANTITY_WH_CURRENT_" + drow[crossidfield]] = 0;
                        }
                    }
                }
                else if (crosstablename != "QUARTER")
                {
                    // For any other table name, the key column comes from the table manager. The
                    // keys are the distinct values of that column found in sale_view for the
                    // period.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    // The keys come back sorted by the key column, and that order fixes the column
                    // order and the k numbering in the later loops.
                    strSql = "select distinct " + crossidfield +
                       " from sale_view  " +
                       " where " + FilterString +
                       " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                       " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                       " order by " + crossidfield;
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);
                    // Adds one column per key and fills it with the same compare-and-copy rule as
                    // the month branch: the row's quantity when MONTH_ID equals the key, 0
                    // otherwise.
                    foreach (DataRow drow in crosstabledata.Rows)
                    {
                        col = new DataColumn("QUANTITY_WH_CURRENT_" + drow[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                        foreach (DataRow drow_1 in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            if (drow_1["MONTH_ID"].ToString() == drow[crossidfield].ToString())
                                drow_1["QUANTITY_WH_CURRENT_" + drow[crossidfield]] = drow_1["QUANTITY_WH_CURRENT"];
                            else
                                drow_1["QUANTITY_WH_CURRENT_" + drow[crossidfield]] = 0;
                        }
                    }
                    // The full table definition supplies the captions. It can contain keys that
                    // had no sales in the period; UpdateField hides the fields of those keys.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }
            //Tạo dòng tổng
            DataRow grouprow = null;
            // Sum list for the grouping calls: the fixed measures followed by one column per key.
            // With keys 03 and 04 it ends with ",QUANTITY_WH_CURRENT_03,QUANTITY_WH_CURRENT_04".
            string sumdynamic = "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT";
            foreach (DataRow dr in crosstabledata.Rows)
            {
                sumdynamic = sumdynamic + ",QUANTITY_WH_CURRENT_" + dr[crossidfield];
            }
            // Empties a TOTALA table already present in the DataSet before the grouping call below
            // writes to that name.
            if (DataSet.Tables["TOTALA"] != null) DataSet.Tables["TOTALA"].Clear();
            // One total row per distinct GROUP_GAS_TYPE over all detail rows, including the
            // per-key columns. Rows without a gas type form their own group, which the loop below
            // ignores.
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TOTALA", "GROUP_GAS_TYPE", sumdynamic);
            // k counts crosstab keys from 1. The k == 1 checks put the non-key totals on the first
            // key's rows only.
            int k = 0;
            // Builds the overall A1 (gr) and A2 (gb) rows one key at a time. Each row carries its
            // own key's column and, for the first key only, the period totals. The final regroup
            // merges these rows. With three keys there are three A1 rows: the merged row shows
            // each month column once and the totals once, not three times.
            foreach (DataRow dr in crosstabledata.Rows)
            {
                k++;
                foreach (DataRow dr1 in DataSet.Tables["TOTALA"].Rows)
                {
                    // Only the GASR and GASB groups produce an A row; the untyped group is
                    // skipped.
                    if (dr1["GROUP_GAS_TYPE"].ToString() == "GASR")
                    {
                        // ITEM_OP_ID is left null on this row, as on every summary row built
                        // later. Every channel condition in the Compute filters below therefore
                        // excludes these rows.
                        grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                        grouprow["TRAN_GROUP"] = "A";
                        grouprow["TRAN_GROUP_DETAIL"] = "0011";
                        grouprow["ITEM_ID"] = "A1";
                        grouprow["ITEM_NAME"] = item_group_gr;
                        grouprow["FONT_BOLD"] = 1;
                        grouprow["GROUP_GAS"] = "";
                        // Only this key's column is copied; the row's other key columns stay null
                        // until the merge adds them from the sibling rows.
                        grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = dr1["QUANTITY_WH_CURRENT_" + dr[crossidfield]];
                        if (k == 1)
                        {
                            grouprow["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                            grouprow["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                            grouprow["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                            grouprow["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                            grouprow["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                            grouprow["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                            grouprow["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                            grouprow["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];
                        }
                        grouprow["MONTH_ID"] = dr1["MONTH_ID"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                    }
                    // Same construction for gb items: ITEM_ID A2, detail code 0021, captioned with
                    // item_group_gb.
                    if (dr1["GROUP_GAS_TYPE"].ToString() == "GASB")
                    {
                        grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                        grouprow["TRAN_GROUP"] = "A";
                        grouprow["TRAN_GROUP_DETAIL"] = "0021";
                        grouprow["ITEM_ID"] = "A2";
                        grouprow["ITEM_NAME"] = item_group_gb;
                        grouprow["FONT_BOLD"] = 1;
                        grouprow["GROUP_GAS"] = "";
                        grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = dr1["QUANTITY_WH_CURRENT_" + dr[crossidfield]];
                        if (k == 1)
                        {
                            grouprow["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                            grouprow["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                            grouprow["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                            grouprow["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                            grouprow["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                            grouprow["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                            grouprow["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                            grouprow["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];
                        }
                        grouprow["MONTH_ID"] = dr1["MONTH_ID"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                    }
                }

            }

            //Tạo dòng tổng theo phương thức
            if (DataSet.Tables["TOTALAB"] != null) DataSet.Tables["TOTALAB"].Clear();
            // Totals per TRAN_GROUP. They are taken after the A rows were appended and before any
            // B subtotal exists, so the A total sums the A1/A2 rows and the B total sums only the
            // detail rows. These totals become the A and B header rows near the end of the method.
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TOTALAB", "TRAN_GROUP", sumdynamic);
            k = 0;
            // For each crosstab key, appends 24 bold TRAN_GROUP B subtotal rows. They cover the
            // bl/bl2/bb group, each of bl, bl2 and bb, the tg1/tg2 group, tg1, tg2 and hk, and
            // each one is followed by a gr split and a gb split. Every figure comes from
            // DataTable.Compute over the current contents of Template_Table_Tmp.
            foreach (DataRow dr in crosstabledata.Rows)
            {
                k++;
                // Accumulators reused for every subtotal row. Each Compute below overwrites one of
                // them. Its catch stores 0 when the filter matches no row, because Compute then
                // returns DBNull and the cast to decimal throws, or when Compute fails.
                decimal tran_quantity_budget = 0;
                decimal tran_amount_budget = 0;
                decimal tran_quantity_no = 0;
                decimal tran_quantity_wh_no = 0;
                decimal tran_quantity_no_lk = 0;
                decimal tran_quantity_wh_no_lk = 0;
                decimal tran_amount_no = 0;
                decimal tran_amount_no_lk = 0;
                // Index of the first row this key appends. The code after the last subtotal uses
                // it to clear AMOUNT_CURRENT on all of this key's rows from the second key on.
                int first_new_row = DataSet.Tables[Template_Table_Tmp].Rows.Count;
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // Top subtotal of the bl, bl2 and bb channels, captioned with item_op_group_tt.
                // MONTH_ID ties it to the current key, so the final merge combines it with the
                // same row of the other keys.
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "011";
                grouprow["ITEM_ID"] = "B1";
                grouprow["ITEM_NAME"] = item_op_group_tt;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                try
                {
                    // Budget sum for the three channels within this key's month. Budget rows carry
                    // DayStart.Month, so only the first key finds any budget. Summary rows never
                    // set ITEM_OP_ID, so they cannot enter the sum.
                    tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "') AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'");
                }
                catch { tran_quantity_budget = 0; }
                try
                {
                    tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "') AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "' ");
                }
                catch { tran_amount_budget = 0; }
                try
                {
                    tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "') AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "' ");
                }
                catch { tran_quantity_no = 0; }
                try
                {
                    // The month condition keeps each key's warehouse quantity separate. Summed
                    // over all keys in the final merge, these values give the period total with
                    // each month counted once.
                    tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "') AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "' ");
                }
                catch { tran_quantity_wh_no = 0; }
                try
                {
                    // The LK sums have no month condition, so each one totals the year-to-date of
                    // the three channels over all rows. That is why they are written only on the
                    // first key's row.
                    tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "' ");
                }
                catch { tran_quantity_no_lk = 0; }
                try
                {
                    tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "' ");
                }
                catch { tran_quantity_wh_no_lk = 0; }
                try
                {
                    // AMOUNT_CURRENT is also summed without a month condition, so every key
                    // computes the full-period amount. The reset after the last subtotal keeps
                    // only the first key's copy.
                    tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "'");
                }
                catch { tran_amount_no = 0; }
                try
                {
                    tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "'");
                }
                catch { tran_amount_no_lk = 0; }
                // The month-filtered budget and quantity values go on every key's row. The final
                // merge adds them up across keys.
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                // The per-key column receives the same month value, so the merged B1 row shows one
                // quantity per month side by side.
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                //------------------------------------------------------------------------------------------------------------------------------
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // gr split of the bl/bl2/bb group, ITEM_ID B101. The filter_bl_gas_gr condition
                // keeps only rows whose detail code was assigned to gr items.
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0111";
                grouprow["ITEM_ID"] = "B101";
                grouprow["ITEM_NAME"] = item_group_gr;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // Same sums as the group row, narrowed by the gr detail codes. Summary rows have
                // other detail codes or none, so they cannot match.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "') AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "')  AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "') AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "')  AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                // The LK split again spans all months and is stored only for the first key.
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "')  AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "')  AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                // The split amount spans all months as well, and the reset at the end of the
                // iteration keeps it for the first key only.
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "') AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "')  AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_amount_no_lk = 0; }

                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gb split of the same group, ITEM_ID B102, using filter_bl_gas_gb.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0112";
                grouprow["ITEM_ID"] = "B102";
                grouprow["ITEM_NAME"] = item_group_gb;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // Budget for the three channels, limited to gb detail codes and to this key's
                // month.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "') AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "')  AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "') AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "')  AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                // Year-to-date gb quantity of the three channels, without a month condition,
                // stored only when k is 1.
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "')  AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "')  AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "') AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_bl + "' OR ITEM_OP_ID = '" + item_op_bl2 + "' OR ITEM_OP_ID = '" + item_op_bb + "')  AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);


                //-------------------------------------------------------------------------------------------------------------------
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // Channel row for bl alone, detail code 012. Its ITEM_ID is the channel code
                // itself rather than a fixed B code.
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "012";
                grouprow["ITEM_ID"] = item_op_bl;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // The caption comes from dtPR. If the code is not in the channel table, the row
                // gets "" instead of a name.
                row = dtPR.Rows.Find(item_op_bl);
                if (row != null) grouprow["ITEM_NAME"] = row["ITEM_OP_NAME"];
                else grouprow["ITEM_NAME"] = "";
                // From here on the filters compare ITEM_OP_ID with a single code instead of an OR
                // of three.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", " ITEM_OP_ID = '" + item_op_bl + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", " ITEM_OP_ID = '" + item_op_bl + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "'"); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "'"); }
                catch { tran_quantity_wh_no_lk = 0; }
                // Full-period amount for bl, cleared on later keys by the reset step.
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "'"); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "'"); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gr split of bl, ITEM_ID B111 and detail code 0121.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0121";
                grouprow["ITEM_ID"] = "B111";
                grouprow["ITEM_NAME"] = item_group_gr;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // Limited to bl rows carrying one of the gr detail codes; for bl that is 01211,
                // the code the tagging loop gives gr items of this channel.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gb split of bl, ITEM_ID B112 and detail code 0122, using the gb detail codes.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0122";
                grouprow["ITEM_ID"] = "B112";
                grouprow["ITEM_NAME"] = item_group_gb;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // For bl the only gb code that can match is 01221, the one the tagging loop gives
                // gb items of this channel.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl + "' AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                //-------------------------------------------------------------------------------------------------
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // Channel row for bl2, detail code 013, with ITEM_ID set to the channel code and
                // the caption taken from dtPR.
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "013";
                grouprow["ITEM_ID"] = item_op_bl2;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // A missing bl2 entry in dtPR leaves the caption "".
                row = dtPR.Rows.Find(item_op_bl2);
                if (row != null) grouprow["ITEM_NAME"] = row["ITEM_OP_NAME"];
                else grouprow["ITEM_NAME"] = "";
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "'"); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "'"); }
                catch { tran_quantity_wh_no_lk = 0; }
                // Full-period amount for bl2, kept only on the first key's row after the reset.
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "'"); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "'"); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gr split of bl2, ITEM_ID B121 and detail code 0131.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0131";
                grouprow["ITEM_ID"] = "B121";
                grouprow["ITEM_NAME"] = item_group_gr;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // For bl2 the matching gr code is 01311.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gb split of bl2, ITEM_ID B122 and detail code 0132; the matching gb code is
                // 01321.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0132";
                grouprow["ITEM_ID"] = "B122";
                grouprow["ITEM_NAME"] = item_group_gb;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "' "); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bl2 + "' AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                //-------------------------------------------------------------------------------------------------
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // Channel row for bb, detail code 014, with ITEM_ID set to the channel code.
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "014";
                grouprow["ITEM_ID"] = item_op_bb;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                row = dtPR.Rows.Find(item_op_bb);
                if (row != null) grouprow["ITEM_NAME"] = row["ITEM_OP_NAME"];
                else grouprow["ITEM_NAME"] = "";
                // Month-limited budget for bb. As with the other channels, it is non-zero only on
                // the key equal to DayStart.Month.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", " ITEM_OP_ID = '" + item_op_bb + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", " ITEM_OP_ID = '" + item_op_bb + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "'"); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "'"); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "'"); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "'"); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gr split of bb, ITEM_ID B131 and detail code 0141; the matching gr code is
                // 01411.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0141";
                grouprow["ITEM_ID"] = "B131";
                grouprow["ITEM_NAME"] = item_group_gr;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // The month condition applies to the budget and current quantities, but not to the
                // LK and amount sums further down.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gb split of bb, ITEM_ID B132 and detail code 0142; the matching gb code is
                // 01421.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0142";
                grouprow["ITEM_ID"] = "B132";
                grouprow["ITEM_NAME"] = item_group_gb;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", " ITEM_OP_ID = '" + item_op_bb + "' AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                //--------------------------------------------------------------------------------------------------------------
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // Second group subtotal, covering channels tg1 and tg2, ITEM_ID B2 and detail code
                // 021, captioned with item_op_group_tg.
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "021";
                grouprow["ITEM_ID"] = "B2";
                grouprow["ITEM_NAME"] = item_op_group_tg;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // The two channel codes are ORed inside parentheses so the month condition applies
                // to both.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                // Without a month condition the filter needs no parentheses. The sum covers both
                // channels over the whole year-to-date.
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "'"); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "'"); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "'"); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "'"); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gr split of the tg1/tg2 group, ITEM_ID B201; the matching gr codes are 02211 and
                // 02311.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0211";
                grouprow["ITEM_ID"] = "B201";
                grouprow["ITEM_NAME"] = item_group_gr;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // The filter combines the channel pair, the gr detail codes and the key's month.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gr + " "); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gr + " "); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gb split of the tg1/tg2 group, ITEM_ID B202; the matching gb codes are 02221 and
                // 02321.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0212";
                grouprow["ITEM_ID"] = "B202";
                grouprow["ITEM_NAME"] = item_group_gb;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gb + " "); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "(ITEM_OP_ID = '" + item_op_tg1 + "' OR ITEM_OP_ID = '" + item_op_tg2 + "') AND " + filter_bl_gas_gb + " "); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                //------------------------------------------------------------------------------------------------------
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // Channel row for tg1, detail code 022. Unlike the bl, bl2 and bb rows, its
                // ITEM_ID is the fixed value B21, not the channel code.
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "022";
                grouprow["ITEM_ID"] = "B21";
                // Caption lookup for tg1 in dtPR; a missing entry gives "".
                row = dtPR.Rows.Find(item_op_tg1);
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                if (row != null) grouprow["ITEM_NAME"] = row["ITEM_OP_NAME"];
                else grouprow["ITEM_NAME"] = "";
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "'"); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "'"); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "'"); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "'"); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gr split of tg1, ITEM_ID B211 and detail code 0221; the matching gr code is
                // 02211.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0221";
                grouprow["ITEM_ID"] = "B211";
                grouprow["ITEM_NAME"] = item_group_gr;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // Same month-limited sums as the tg1 row, restricted to gr detail codes.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "'  AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gb split of tg1, ITEM_ID B212 and detail code 0222; the matching gb code is
                // 02221.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0222";
                grouprow["ITEM_ID"] = "B212";
                grouprow["ITEM_NAME"] = item_group_gb;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg1 + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                //------------------------------------------------------------------------------------------------------
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // Channel row for tg2, detail code 023, with fixed ITEM_ID B22 and the caption
                // from dtPR.
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "023";
                grouprow["ITEM_ID"] = "B22";
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                row = dtPR.Rows.Find(item_op_tg2);
                if (row != null) grouprow["ITEM_NAME"] = row["ITEM_OP_NAME"];
                else grouprow["ITEM_NAME"] = "";
                // Month-limited sums for tg2 alone; the LK and amount sums below cover all months.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "'"); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "'"); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "'"); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "'"); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gr split of tg2, ITEM_ID B221 and detail code 0231; the matching gr code is
                // 02311.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0231";
                grouprow["ITEM_ID"] = "B221";
                grouprow["ITEM_NAME"] = item_group_gr;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "'  AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gr + " "); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gb split of tg2, ITEM_ID B222 and detail code 0232; the matching gb code is
                // 02321.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0232";
                grouprow["ITEM_ID"] = "B222";
                grouprow["ITEM_NAME"] = item_group_gb;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_tg2 + "' AND " + filter_bl_gas_gb + " "); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                //------------------------------------------------------------------------------------------------
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // Third group subtotal for the single hk channel, ITEM_ID B3 and detail code 031,
                // captioned with item_op_group_hk.
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "031";
                grouprow["ITEM_ID"] = "B3";
                grouprow["ITEM_NAME"] = item_op_group_hk;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // hk rows carry only a gas type and no GROUP_GAS, but this filter reads the
                // channel code, so they are counted here.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + item_op_hk + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + item_op_hk + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                // Year-to-date hk quantity over all months, stored only on the first key's row.
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "'"); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "'"); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "'"); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "'"); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gr split of hk, ITEM_ID B301. The gr filter includes 03111, the code the tagging
                // loop gives gr items of the hk channel.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0311";
                grouprow["ITEM_ID"] = "B301";
                grouprow["ITEM_NAME"] = item_group_gr;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // Month-limited hk figures restricted to the gr detail code.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gr + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                // LK and amount sums of the hk splits span all months, like those of every other
                // subtotal.
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gr + "" ?? ""); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);

                // gb split of hk, ITEM_ID B302. The gb filter includes 03121, the code for gb
                // items of the hk channel.
                grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                grouprow["TRAN_GROUP"] = "B";
                grouprow["TRAN_GROUP_DETAIL"] = "0312";
                grouprow["ITEM_ID"] = "B302";
                grouprow["ITEM_NAME"] = item_group_gb;
                grouprow["MONTH_ID"] = dr["MONTH_ID"];
                grouprow["FONT_BOLD"] = 1;
                // Month-limited hk figures restricted to the gb detail code.
                try { tran_quantity_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_budget = 0; }
                try { tran_amount_budget = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_amount_budget = 0; }
                try { tran_quantity_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_no = 0; }
                try { tran_quantity_wh_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gb + " AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"); }
                catch { tran_quantity_wh_no = 0; }
                try { tran_quantity_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_quantity_no_lk = 0; }
                try { tran_quantity_wh_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_quantity_wh_no_lk = 0; }
                try { tran_amount_no = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_amount_no = 0; }
                try { tran_amount_no_lk = (decimal)DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)", "ITEM_OP_ID = '" + item_op_hk + "' AND " + filter_bl_gas_gb + "" ?? ""); }
                catch { tran_amount_no_lk = 0; }
                grouprow["BUDGET_QUANTITY"] = tran_quantity_budget;
                grouprow["BUDGET_AMOUNT"] = tran_amount_budget;
                grouprow["QUANTITY_CURRENT"] = tran_quantity_no;
                grouprow["QUANTITY_WH_CURRENT"] = tran_quantity_wh_no;
                grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = tran_quantity_wh_no;
                grouprow["AMOUNT_CURRENT"] = tran_amount_no;
                if (k == 1)
                {
                    grouprow["QUANTITY_LK_CURRENT"] = tran_quantity_no_lk;
                    grouprow["QUANTITY_WH_LK_CURRENT"] = tran_quantity_wh_no_lk;
                    grouprow["AMOUNT_LK_CURRENT"] = tran_amount_no_lk;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                // From the second key on, resets AMOUNT_CURRENT on this key's 24 rows. Each key
                // summed the amount over all months, so without the reset the merged row would
                // show the amount once per key. Example with three keys and a group amount of 900:
                // the rows hold 900, 0 and 0, and the merge gives 900 instead of 2700.
                if (k > 1)
                {
                    // The range starts at first_new_row and ends at the current row count, which
                    // covers exactly the rows appended in this iteration.
                    for (int r = first_new_row; r < DataSet.Tables[Template_Table_Tmp].Rows.Count; r++)
                        DataSet.Tables[Template_Table_Tmp].Rows[r]["AMOUNT_CURRENT"] = 0;
                }
            }

            // Second tagging pass over every row, now including the A and B summary rows. It
            // resets detail codes and item names for rows whose item is found in dtTemp or
            // dtTempTL, with the gr table checked last again, and refreshes channel names. It does
            // not change GROUP_GAS or GROUP_GAS_TYPE.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Summary rows have ITEM_IDs such as A1, B101 or a channel code. They are renamed
                // here only if an item in the gb table has that exact ID.
                row = dtTemp.Rows.Find(dr["ITEM_ID"]);
                if (row != null)
                {
                    dr["ITEM_NAME"] = row["ITEM_NAME"];
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bl)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01221";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bl2)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01321";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bb)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01421";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_tg1)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02221";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_tg2)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02321";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_hk)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "03121";
                    }
                }

                // The gr lookup again runs second, so for an item in both tables the codes ending
                // in 11 win, as in the first pass.
                row = dtTempTL.Rows.Find(dr["ITEM_ID"]);
                if (row != null)
                {
                    dr["ITEM_NAME"] = row["ITEM_NAME"];
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bl)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01211";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bl2)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01311";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_bb)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "01411";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_tg1)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02211";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_tg2)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "02311";
                    }
                    if (dr["ITEM_OP_ID"].ToString() == item_op_hk)
                    {
                        dr["TRAN_GROUP_DETAIL"] = "03111";
                    }
                }
                // Summary rows have a null channel, so only detail rows get their channel name
                // refreshed.
                if (dr["ITEM_OP_ID"].ToString().Trim() != String.Empty)
                {
                    row = dtPR.Rows.Find(dr["ITEM_OP_ID"]);
                    if (row != null) dr["ITEM_OP_NAME"] = row["ITEM_OP_NAME"];
                    else dr["ITEM_OP_NAME"] = "";
                }

            }

            // Rebuilds the sum list; its contents are the same as the list built before the A
            // rows.
            sumdynamic = "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT";
            foreach (DataRow dr in crosstabledata.Rows)
            {
                sumdynamic = sumdynamic + ",QUANTITY_WH_CURRENT_" + dr[crossidfield];
            }
            // Empties any TOTAL table left in the DataSet before it is filled again.
            if (DataSet.Tables["TOTAL"] != null) DataSet.Tables["TOTAL"].Clear();
            // Per-item totals within each TRAN_GROUP and channel gas group. Only detail rows carry
            // TT-GASR, TT-GASB, TG-GASR or TG-GASB. A rows have "" and B rows null, and hk rows
            // never received a GROUP_GAS, so the loop below picks none of them.
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, "TOTAL", "TRAN_GROUP,ITEM_ID,GROUP_GAS", sumdynamic);
            k = 0;
            // For each key, adds one non-bold row per item and gas group with detail code 01111,
            // 01121, 02111 or 02121. As before, only the first key's rows carry the non-key
            // totals, so the final merge counts them once.
            foreach (DataRow dr in crosstabledata.Rows)
            {
                k++;
                foreach (DataRow dr1 in DataSet.Tables["TOTAL"].Rows)
                {
                    // TT-GASR rows are the gr items of the bl, bl2 and bb channels and become
                    // detail code 01111.
                    if (dr1["GROUP_GAS"].ToString() == "TT-GASR")
                    {
                        grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                        grouprow["TRAN_GROUP"] = dr1["TRAN_GROUP"];
                        grouprow["TRAN_GROUP_DETAIL"] = "01111";
                        grouprow["ITEM_ID"] = dr1["ITEM_ID"];
                        grouprow["ITEM_NAME"] = dr1["ITEM_NAME"];
                        grouprow["GROUP_GAS"] = "";
                        grouprow["FONT_BOLD"] = 0;
                        // Only the current key's column is copied; the merge later gathers the
                        // other keys' columns from the sibling rows.
                        grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = dr1["QUANTITY_WH_CURRENT_" + dr[crossidfield]];
                        // Non-key totals only on the first key, the same rule as for the A and B
                        // rows.
                        if (k == 1)
                        {
                            grouprow["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                            grouprow["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                            grouprow["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                            grouprow["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                            grouprow["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                            grouprow["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                            grouprow["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                            grouprow["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];
                        }
                        grouprow["MONTH_ID"] = dr1["MONTH_ID"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                    }
                    // TT-GASB rows are the gb items of bl, bl2 and bb and become detail code
                    // 01121.
                    if (dr1["GROUP_GAS"].ToString() == "TT-GASB")
                    {
                        grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                        grouprow["TRAN_GROUP"] = dr1["TRAN_GROUP"];
                        grouprow["TRAN_GROUP_DETAIL"] = "01121";
                        grouprow["ITEM_ID"] = dr1["ITEM_ID"];
                        grouprow["ITEM_NAME"] = dr1["ITEM_NAME"];
                        grouprow["GROUP_GAS"] = "";
                        grouprow["FONT_BOLD"] = 0;
                        grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = dr1["QUANTITY_WH_CURRENT_" + dr[crossidfield]];
                        if (k == 1)
                        {
                            grouprow["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                            grouprow["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                            grouprow["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                            grouprow["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                            grouprow["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                            grouprow["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                            grouprow["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                            grouprow["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];
                        }
                        grouprow["MONTH_ID"] = dr1["MONTH_ID"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                    }
                    // TG-GASR rows are the gr items of tg1 and tg2 and become detail code 02111.
                    if (dr1["GROUP_GAS"].ToString() == "TG-GASR")
                    {
                        grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                        grouprow["TRAN_GROUP"] = dr1["TRAN_GROUP"];
                        grouprow["TRAN_GROUP_DETAIL"] = "02111";
                        grouprow["ITEM_ID"] = dr1["ITEM_ID"];
                        grouprow["ITEM_NAME"] = dr1["ITEM_NAME"];
                        grouprow["GROUP_GAS"] = "";
                        grouprow["FONT_BOLD"] = 0;
                        grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = dr1["QUANTITY_WH_CURRENT_" + dr[crossidfield]];
                        if (k == 1)
                        {
                            grouprow["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                            grouprow["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                            grouprow["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                            grouprow["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                            grouprow["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                            grouprow["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                            grouprow["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                            grouprow["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];
                        }
                        grouprow["MONTH_ID"] = dr1["MONTH_ID"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                    }
                    // TG-GASB rows are the gb items of tg1 and tg2 and become detail code 02121.
                    if (dr1["GROUP_GAS"].ToString() == "TG-GASB")
                    {
                        grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                        grouprow["TRAN_GROUP"] = dr1["TRAN_GROUP"];
                        grouprow["TRAN_GROUP_DETAIL"] = "02121";
                        grouprow["ITEM_ID"] = dr1["ITEM_ID"];
                        grouprow["ITEM_NAME"] = dr1["ITEM_NAME"];
                        grouprow["GROUP_GAS"] = "";
                        grouprow["FONT_BOLD"] = 0;
                        grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = dr1["QUANTITY_WH_CURRENT_" + dr[crossidfield]];
                        if (k == 1)
                        {
                            grouprow["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                            grouprow["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                            grouprow["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                            grouprow["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                            grouprow["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                            grouprow["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                            grouprow["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                            grouprow["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];
                        }
                        grouprow["MONTH_ID"] = dr1["MONTH_ID"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                    }
                }
            }

            // Clears the previous TOTAL result before grouping again into the same name.
            if (DataSet.Tables["TOTAL"] != null) DataSet.Tables["TOTAL"].Clear();
            // Per-item totals by gas type. The rows added just above and all A and B subtotal rows
            // have a null GROUP_GAS_TYPE. Only detail rows, hk included, therefore contribute to
            // the GASR and GASB groups.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL", "ITEM_ID, GROUP_GAS_TYPE", sumdynamic);
            k = 0;
            // For each key, adds per-item rows under TRAN_GROUP A (detail 00111 for gr, 00211 for
            // gb) and then one header row for each TOTALAB group.
            foreach (DataRow dr in crosstabledata.Rows)
            {
                k++;
                foreach (DataRow dr1 in DataSet.Tables["TOTAL"].Rows)
                {
                    // Per-item overall row for gr items. GROUP_GAS_TYPE is set to "", so it stays
                    // apart from the GASR and GASB detail rows.
                    if (dr1["GROUP_GAS_TYPE"].ToString() == "GASR")
                    {
                        grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                        grouprow["TRAN_GROUP"] = "A";
                        grouprow["TRAN_GROUP_DETAIL"] = "00111";
                        grouprow["ITEM_ID"] = dr1["ITEM_ID"];
                        grouprow["ITEM_NAME"] = dr1["ITEM_NAME"];
                        grouprow["GROUP_GAS"] = "";
                        grouprow["GROUP_GAS_TYPE"] = "";
                        grouprow["FONT_BOLD"] = 0;
                        // Only this key's column is copied here, and the non-key totals are added
                        // only when k is 1.
                        grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = dr1["QUANTITY_WH_CURRENT_" + dr[crossidfield]];
                        if (k == 1)
                        {
                            grouprow["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                            grouprow["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                            grouprow["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                            grouprow["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                            grouprow["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                            grouprow["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                            grouprow["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                            grouprow["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];
                        }
                        grouprow["MONTH_ID"] = dr1["MONTH_ID"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                    }
                    // Per-item overall row for gb items, detail code 00211.
                    if (dr1["GROUP_GAS_TYPE"].ToString() == "GASB")
                    {
                        grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                        grouprow["TRAN_GROUP"] = "A";
                        grouprow["TRAN_GROUP_DETAIL"] = "00211";
                        grouprow["ITEM_ID"] = dr1["ITEM_ID"];
                        grouprow["ITEM_NAME"] = dr1["ITEM_NAME"];
                        grouprow["GROUP_GAS"] = "";
                        grouprow["GROUP_GAS_TYPE"] = "";
                        grouprow["FONT_BOLD"] = 0;
                        grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = dr1["QUANTITY_WH_CURRENT_" + dr[crossidfield]];
                        if (k == 1)
                        {
                            grouprow["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                            grouprow["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                            grouprow["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                            grouprow["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                            grouprow["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                            grouprow["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                            grouprow["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                            grouprow["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];
                        }
                        grouprow["MONTH_ID"] = dr1["MONTH_ID"];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                    }
                }
                // One header row per TOTALAB group, so one for A and one for B.
                foreach (DataRow dr1 in DataSet.Tables["TOTALAB"].Rows)
                {
                    grouprow = DataSet.Tables[Template_Table_Tmp].NewRow();
                    grouprow["TRAN_GROUP"] = dr1["TRAN_GROUP"];
                    grouprow["TRAN_GROUP_DETAIL"] = "0010";
                    // ITEM_ID and ITEM_NAME are the group letter itself. The final loop recognises
                    // these rows by ITEM_ID "A" or "B" and gives them section titles.
                    grouprow["ITEM_ID"] = dr1["TRAN_GROUP"];
                    grouprow["ITEM_NAME"] = dr1["TRAN_GROUP"];
                    grouprow["GROUP_GAS"] = "";
                    grouprow["GROUP_GAS_TYPE"] = "";
                    grouprow["FONT_BOLD"] = 1;
                    grouprow["QUANTITY_WH_CURRENT_" + dr[crossidfield]] = dr1["QUANTITY_WH_CURRENT_" + dr[crossidfield]];
                    // TOTALAB already holds the complete totals per group, and copying them only
                    // for k == 1 keeps the merged header from multiplying them.
                    if (k == 1)
                    {
                        grouprow["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                        grouprow["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                        grouprow["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                        grouprow["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                        grouprow["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                        grouprow["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                        grouprow["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                        grouprow["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];
                    }
                    grouprow["MONTH_ID"] = dr1["MONTH_ID"];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(grouprow);
                }
            }
            // Final merge: rows sharing ITEM_ID, ITEM_OP_ID, TRAN_GROUP and TRAN_GROUP_DETAIL are
            // summed. This folds the one-row-per-key copies into single rows and drops the month
            // from the key. Because the sum list includes every per-key column, each merged row
            // shows all months side by side.
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ITEM_ID, ITEM_OP_ID, TRAN_GROUP, TRAN_GROUP_DETAIL", sumdynamic);
            // Expression column giving year-to-date warehouse quantity as a percentage of budget,
            // 0 when the budget is 0. Example: 150 against a budget of 200 gives 75.
            col = new DataColumn("COMPARE_QUANTITY_TL", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            // Difference between year-to-date quantity and budget, also forced to 0 when the
            // budget is 0. Example: 150 against 200 gives -50.
            col = new DataColumn("COMPARE_QUANTITY", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT-BUDGET_QUANTITY)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            // Text form of the percentage, filled in the loop below.
            col = new DataColumn("STR_COMPARE_QUANTITY_TL", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            // Runs over the merged rows once the expression columns exist, so each row's
            // percentage can be read directly.
            foreach (DataRow dr1 in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Two decimals plus a % sign, so 66.6667 becomes "66.67%". A zero percentage
                // leaves the text null and the cell blank.
                if ((decimal)dr1["COMPARE_QUANTITY_TL"] != 0) dr1["STR_COMPARE_QUANTITY_TL"] = Math.Round((decimal)dr1["COMPARE_QUANTITY_TL"], 2).ToString() + "%";
                // The A and B header rows get fixed Vietnamese section titles in place of the
                // group letter.
                if (dr1["ITEM_ID"].ToString() == "A") { dr1["ITEM_NAME"] = "A.Tổng theo mặt hàng"; }
                else if (dr1["ITEM_ID"].ToString() == "B") { dr1["ITEM_NAME"] = "B.Mặt hàng theo phương thức"; }
            }
            // Sets every row to Unchanged, so the finished table carries no pending row states.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
        #endregion

        #region public override void Prepare()
        /// <summary>
        /// Hàm chuẩn bị tạo báo cáo
        /// </summary>
        public override void Prepare()
        {
            // Runs the base preparation before sys_reportfield is adjusted.
            base.Prepare();
            // A temporary primary key on field_id lets Rows.Find look fields up by id; it is
            // removed at the end of Prepare.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            int visibleColumnCount = 0;
            int found = 0;
            // Only QUANTITY_WH_CURRENT is checked. visibleColumnCount becomes 1 exactly when that
            // field exists and its visible value is 1, and found then holds the field's order. The
            // (short) cast requires visible to hold an Int16.
            DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
            if (row != null && (short)row["visible"] == 1)
            {
                visibleColumnCount++;
                if (found > 0)
                {
                    found++;
                    row["field_order"] = found;
                }
                else
                    found = (int)(row["field_order"]);
            }
            // onlyone selects the layout in UpdateField. When true, the per-key columns are
            // ungrouped and each gets its key's caption. When false, each key gets its own field
            // group.
            bool onlyone = false;
            if (visibleColumnCount == 1)
                onlyone = true;
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
            if (row != null)
            {
                // Sets up the QUANTITY_WH_CURRENT_<key> fields from the base field, using the
                // crosstab state that CalculateReport left in the fields.
                UpdateField("QUANTITY_WH_CURRENT", row, onlyone);
            }

            // Removes the temporary key, so sys_reportfield leaves Prepare without a primary key.
            sys_reportfield.DataTable.PrimaryKey = null;
        }
        #endregion

        #region private void UpdateField(string fieldname, DataRow row, bool onlyone)
        /// <summary>
        /// Cập nhật trường báo cáo
        /// </summary>
        /// <param name="fieldname">Tên trường</param>
        /// <param name="row">Dòng</param>
        /// <param name="onlyone">True or False</param>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // No crosstab was built, or CalculateReport has not run, so there are no per-key
            // fields to set up.
            if (crosstable == null)
                return;
            // First hides every per-key field named by crosstable. This includes keys from a table
            // definition that had no data in the period.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow row1 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (row1 != null)
                    row1["visible"] = 0;
            }
            // Then shows and configures only the keys actually used, in crosstabledata order. Keys
            // without a matching field row are skipped.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow row2 = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (row2 != null)
                {
                    // Single base column: visibility, width, decimals and the sum flag come from
                    // the base field, the group is cleared, and the caption is the key's name from
                    // crosstable.
                    if (onlyone)
                    {
                        row2["visible"] = row["visible"];
                        row2["field_width"] = row["field_width"];
                        row2["decimal_digit"] = row["decimal_digit"];
                        row2["is_sum"] = row["is_sum"];
                        row2["field_group_id"] = "";
                        // The caption is looked up in crosstable by the key value, so in MONTH
                        // mode it comes from the generated month list copy.
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row2["field_id"],
                                                                    GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename,
                                                                     crosstabledata.Rows[i][crossidfield].ToString()));
                        // Orders the per-key fields after the base field in steps of 6. With a
                        // base order of 10, keys 0, 1 and 2 get 22, 28 and 34. The (int) cast
                        // requires field_order to hold an Int32.
                        row2["field_order"] = (int)row["field_order"] + ((i + 1) * (6)) + 6;
                    }
                    else
                    {
                        row2["visible"] = row["visible"];
                        row2["field_width"] = row["field_width"];
                        row2["decimal_digit"] = row["decimal_digit"];
                        row2["is_sum"] = row["is_sum"];
                        // Each key gets its own field group numbered from "2": i = 0 gives "2" and
                        // i = 1 gives "3". The group is captioned with the key's name.
                        row2["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, row2["FIELD_GROUP_ID"],
                                                                    GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename,
                                                                     crosstabledata.Rows[i][crossidfield].ToString()));
                        // The field inside each group repeats the base field's caption, so the key
                        // name shows only on the group header.
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row2["field_id"],
                                                                    GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID,
                                                                    row["FIELD_ID"]));
                        row2["field_order"] = (int)row["field_order"] + ((i + 1) * (6)) + 6;
                    }
                }
            }
            // Passes all field changes to sys_reportfield.UpdateData in one call after both loops.
            sys_reportfield.UpdateData();
        }
        #endregion
    }
}
