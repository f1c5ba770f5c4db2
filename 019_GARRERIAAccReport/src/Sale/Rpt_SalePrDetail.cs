/*
 * Builds a sales report table that compares, per organization, product detail and item, the
 * selected period, the span from the start of the current year, the same two spans one year
 * earlier and a yearly budget, then adds subtotal rows on top. Configuration values supply
 * operation codes, item code patterns and group labels. The patterns become SQL LIKE clauses that
 * filter both the source views and the item catalogue. Several queries with one shared column
 * layout are loaded into a single working table, each filling only its own period columns, and
 * grouping merges them into one row per key. Items are then tagged with a group, a subgroup and a
 * text sort code, header rows for each level are appended, and percentage columns are computed
 * last, with the TOTAL, TOTAL2, TOTAL3 and TOTAL4 tables of the shared DataSet reused as scratch
 * space.
 */
using System;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale 
{
    /// <summary>
    /// Marked serializable for standard .NET serialization; all the work happens in
    /// CalculateReport, which reads state inherited from the base report: configuration,
    /// FilterString, ReportPeriod, DataSet and the working table name in Template_Table_Tmp.
    /// </summary>
    [Serializable()]
    public class Rpt_SalePrDetail : GARRERIAReport 
    {
        /// <summary>
        /// Passes the report code and the main application object straight to the base class; this
        /// class keeps no fields of its own.
        /// </summary>
        public Rpt_SalePrDetail(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Fills and reshapes the table named by Template_Table_Tmp in this.DataSet. It adds
        /// FONT_BOLD, TRAN_ORDER and eight compare columns with Columns.Add, which throws
        /// DuplicateNameException if a column of that name already exists, so the working table
        /// must not already hold them when this runs. FilterString is pasted directly after "where"
        /// in every query, so it must be a complete SQL predicate on its own.
        /// </summary>
        public override void CalculateReport()
        {
            // Plays two roles: the result of each catalogue lookup in the tagging loop, and later
            // every new total or header row before it is added.
            DataRow dr = null;
            // Comma-separated operation codes read from configuration; string.Empty is the "not
            // configured" state that the branch tests further down check for.
            string item_op_id_return = string.Empty;
            string item_op_id_sale = string.Empty;
            // Raw comma lists of item code patterns for each group, exactly as configured; they
            // may contain "??" wildcards that are expanded below.
            string item_op_id_gr = string.Empty;
            string item_op_id_gb12vd = string.Empty;
            string item_op_id_gb12vn = string.Empty;
            string item_op_id_gb48 = string.Empty;
            // Group labels from configuration. They are written into TRAN_GROUP and
            // TRAN_GROUP_DETAIL and later compared by exact string equality to choose sort codes.
            // If two labels were equal, the first matching branch in those comparisons would win.
            string item_group_gb = string.Empty;
            string item_group_gr = string.Empty;
            string item_group_12vn = string.Empty;
            string item_group_12vd = string.Empty;
            string item_op_id_gb12 = string.Empty;
            string item_group_48kg = string.Empty;
            // item_id and item_id_gb hold joined raw lists; the item_id_* variables and
            // item_op_id_gb12 end up holding finished, parenthesized LIKE clauses.
            string item_id = string.Empty;
            string item_id_gb = string.Empty;
            string item_id_gb12 = string.Empty;
            string item_id_gr = string.Empty;
            string item_id_gb12vd = string.Empty;
            string item_id_gb12vn = string.Empty;
            string item_id_gb48kg = string.Empty;
            // Reused for every statement; each query is built in full, turned into a fresh command
            // and loaded before the next one is built.
            string query = string.Empty;
            DbCommand cmd = null;
            // The catch below swallows any exception raised here. If one read throws, that
            // variable and all those after it keep their empty initial values, and the method
            // carries on with them.
            try
            {
                // Operation codes for return transactions and for sales; each is later passed
                // through Functions.PopulateString to form the list after "ITEM_OP_ID in".
                item_op_id_return = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                item_op_id_sale = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE").ToString();
                // Pattern lists for the three subgroups and for the gr group, one comma-separated
                // list per configuration key.
                item_op_id_gb12vd = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GB12VD").ToString();
                item_op_id_gb12vn = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GB12VN").ToString();
                item_op_id_gb48 = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GB48KG").ToString();
                item_op_id_gr = this.Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GR").ToString();
                // item_id_gb joins the three subgroup lists and item_id adds the gr list as well.
                // For example, lists "X??", "Y", "Z" and "W" give item_id_gb "X??,Y,Z" and item_id
                // "X??,Y,Z,W".
                item_id_gb = item_op_id_gb12vd + "," + item_op_id_gb12vn + "," + item_op_id_gb48;
                item_id = item_op_id_gb12vd + "," + item_op_id_gb12vn + "," + item_op_id_gb48 + "," + item_op_id_gr;
                // Display labels that become TRAN_GROUP and TRAN_GROUP_DETAIL values and also the
                // ITEM_NAME of the matching header rows.
                item_group_gb = this.Sys_Report_Config.GetConfigValue("ITEM_GROUP_GB").ToString();
                item_group_gr = this.Sys_Report_Config.GetConfigValue("ITEM_GROUP_GR").ToString();
                item_group_12vn = this.Sys_Report_Config.GetConfigValue("ITEM_GROUP_12VN").ToString();
                item_group_12vd = this.Sys_Report_Config.GetConfigValue("ITEM_GROUP_12VD").ToString();
                item_group_48kg = this.Sys_Report_Config.GetConfigValue("ITEM_GROUP_48KG").ToString();
                }
            catch{}

            // Turns the comma list into a chain of LIKE tests by putting the OR connector between
            // entries. For example, "X??,W" first becomes "X??%' OR ITEM_ID LIKE 'W", and the next
            // lines finish the clause.
            item_op_id_gb12 = item_id.Replace(",", "%' OR ITEM_ID LIKE '");
            // This step runs before the two-character rule, so a run of four question marks is
            // replaced as one unit with two bracketed positions rather than being matched later as
            // two separate pairs.
            item_op_id_gb12 = item_op_id_gb12.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            // Each "??" becomes two SQL Server LIKE bracket classes, one per character position.
            // "X??" becomes "X[0-9,A-Z,a-z][0-9,A-Z,a-z]".
            item_op_id_gb12 = item_op_id_gb12.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            // Adds the opening LIKE and a trailing %, so every entry is a prefix match. The
            // parentheses keep the OR chain together when it is ANDed into a WHERE clause. The
            // finished example reads (ITEM_ID LIKE 'X[0-9,A-Z,a-z][0-9,A-Z,a-z]%' OR ITEM_ID LIKE
            // 'W%').
            item_op_id_gb12 = "(ITEM_ID LIKE '" + item_op_id_gb12 + "%')";

            // Builds the same kind of clause over the three subgroup lists only. It is used to
            // filter the item catalogue for the gb lookup, not in the SQL against the views.
            item_id_gb12 = item_id_gb.Replace(",", "%' OR ITEM_ID LIKE '");
            item_id_gb12 = item_id_gb12.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_id_gb12 = "(ITEM_ID LIKE '" + item_id_gb12 + "%')";

            // The per-group clauses below follow the same recipe. An empty list yields "(ITEM_ID
            // LIKE '%')", which matches every catalogue item, so an unset group key would make its
            // lookup table hold the whole catalogue.
            item_id_gb12vd = item_op_id_gb12vd.Replace(",", "%' OR ITEM_ID LIKE '");
            item_id_gb12vd = item_id_gb12vd.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_id_gb12vd = "(ITEM_ID LIKE '" + item_id_gb12vd + "%')";

            // Clause for the gr list, used only to load the catalogue rows that mark items as the
            // gr group.
            item_id_gr = item_op_id_gr.Replace(",", "%' OR ITEM_ID LIKE '");
            item_id_gr = item_id_gr.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_id_gr = "(ITEM_ID LIKE '" + item_id_gr + "%')";

            // Clause for the 12vn subgroup list.
            item_id_gb12vn = item_op_id_gb12vn.Replace(",", "%' OR ITEM_ID LIKE '");
            item_id_gb12vn = item_id_gb12vn.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_id_gb12vn = "(ITEM_ID LIKE '" + item_id_gb12vn + "%')";

            // Clause for the 48kg subgroup list.
            item_id_gb48kg = item_op_id_gb48.Replace(",", "%' OR ITEM_ID LIKE '");
            item_id_gb48kg = item_id_gb48kg.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_id_gb48kg = "(ITEM_ID LIKE '" + item_id_gb48kg + "%')";


            // The first branch restricts every query to item codes matching the combined pattern
            // and to the configured sale operation codes. The else branch runs the same five
            // queries with no item or operation filter, so every row that FilterString admits is
            // counted.
            if ((item_op_id_sale != string.Empty) && (item_id != string.Empty))
            {
                // Selected period, from DayStart to DayEnd, filling the *_CURRENT columns. Every
                // query in this method returns the same columns in the same order. The columns a
                // query does not own are written as SUM(0*col), so they come back as zero of the
                // same numeric type rather than null. This lets all result sets be stacked in one
                // table and summed per key.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME,SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                      " where " + this.FilterString + 
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +      
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + 
                      " AND " + item_op_id_gb12 + 
                      " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) +
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                // Each load targets the same table name, so the result sets of all queries end up
                // together in Template_Table_Tmp for the merge that follows the loading.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Span from DayStartOfCurrentYear to DayEnd, written into the *_LK_CURRENT
                // columns. It overlaps the first query, which is why each query keeps its own
                // separate set of columns.
                query = @"select 
                     '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID,PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME,ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                      " AND " + item_op_id_gb12 +
                      " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) +
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);


                // The selected period shifted back one year with AddYears(-1), written into the
                // *_PREV columns. A leap-day bound moves to the last day of that month in the
                // earlier year, as DateTime.AddYears does.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1)) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) +
                      " AND " + item_op_id_gb12 +
                      " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) +
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // The span from the start of the year to DayEnd, both shifted back one year,
                // written into the *_LK_PREV columns.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID,PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) +
                      " AND " + item_op_id_gb12 +
                      " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) +
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Budget rows of type 'KHSL' whose day_start and day_end both fall inside the
                // current year bounds, summed into BUDGET_QUANTITY and BUDGET_AMOUNT. They are not
                // prorated to the selected period. Rows with an empty pr_detail_id are excluded
                // here. No name columns are selected, so budget-only rows get their names from the
                // merge or from later lookups.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID,PR_DETAIL_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV  from budget_view " +
                      " where pr_detail_id <> '' AND budget_type_id = 'KHSL' AND " + this.FilterString +
                      " and day_start >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) +
                      " and day_end <= " + Functions.ParseDate(this.ReportPeriod.DayEndOfCurrentYear) +
                      " AND " + item_op_id_gb12 +
                      " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) +
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

            }
            else
            {
                // Same current-period query as the first branch, but without the item pattern and
                // operation filters.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID,PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + 
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Year-to-date span with no item or operation filter, filling *_LK_CURRENT.
                query = @"select 
                     '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID,PR_DETAIL_ID, MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + 
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);


                // Prior-year period with no item or operation filter, filling *_PREV.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID,PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME,  ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY,  SUM(0*AMOUNT) AS BUDGET_AMOUNT,SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1)) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) + 
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Prior-year span up to the shifted DayEnd with no item or operation filter,
                // filling *_LK_PREV.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) +
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Budget of type 'KHSL' for the current year. Unlike the filtered branch, this one
                // keeps rows whose pr_detail_id is empty.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID,PR_DETAIL_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV  from budget_view " +
                      " where budget_type_id = 'KHSL' AND " + this.FilterString +
                      " and day_start >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) +
                      " and day_end <= " + Functions.ParseDate(this.ReportPeriod.DayEndOfCurrentYear) + 
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

            }
            // Returns are read from purchase_all_view only when return operation codes are
            // configured. Each sum is multiplied by -1 so that grouping subtracts returns from
            // sales. For example, 100 sold and 5 returned in the period merge into
            // QUANTITY_CURRENT 95.
            if (item_op_id_return != string.Empty)
            {
                // Returns in the selected period, negated into the *_CURRENT columns. The item
                // pattern filter applies here even when the sales queries took the unfiltered
                // branch.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID,PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                      " AND " + item_op_id_gb12 +
                      " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_return) +
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Returns in the year-to-date span, negated into *_LK_CURRENT.
                query = @"select 
                     '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID,PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME,  ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV  from purchase_all_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + 
                      " AND " + item_op_id_gb12 +
                      " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_return) +
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);                

                // Returns in the prior-year period, negated into *_PREV.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, ORGANIZATION_ID,PR_DETAIL_ID, MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME,SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY) AS QUANTITY_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, (-1)*SUM(AMOUNT) AS AMOUNT_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1)) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) +
                      " AND " + item_op_id_gb12 +
                      " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_return) +
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

                // Returns in the prior-year span up to the shifted DayEnd, negated into *_LK_PREV.
                query = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,ORGANIZATION_ID, PR_DETAIL_ID, MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME,SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, (-1)*SUM(QUANTITY) AS QUANTITY_LK_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, (-1)*SUM(AMOUNT) AS AMOUNT_LK_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view " +
                      " where " + this.FilterString +
                      " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) +
                      " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) +
                      " AND " + item_op_id_gb12 +
                      " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_return) +
                      @" GROUP BY 
                      ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);
            }

            // Merges the stacked result sets on organization, product detail and item, summing
            // every period and budget column back into the same table. From here on, each key
            // combination is treated as one row carrying all five figures.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, this.Template_Table_Tmp,
                "ORGANIZATION_ID,PR_DETAIL_ID, ITEM_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // Added after the merge. Rows already in the table take the default 0, and header rows
            // appended later set it to 1.
            DataColumn dc = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            dc.DefaultValue = 0;
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc);

            // Stored as a string so codes compare as text: "00" < "01" < "02" < "021" < "03" <
            // "031" < "0311" < "032" < "0321" < "033" < "0331" < "041". Ordering by this column
            // puts each header just before the rows it sums.
            dc = new DataColumn("TRAN_ORDER", System.Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc);

            // Loads the catalogue rows that match each group's clause. Rows.Find below needs these
            // tables to carry a primary key whose value is looked up by ITEM_ID.
            DataTable dtb_dmitem_gb = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_id_gb12);
            DataTable dtb_dmitem_gr = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_id_gr);
            DataTable dtb_dmitem_gb12vd = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_id_gb12vd);
            DataTable dtb_dmitem_gb12vn = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_id_gb12vn);
            DataTable dtb_dmitem_gb48kg = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_id_gb48kg);

            // Tags each merged row by checking the five lookups in a fixed order, and a later
            // match overwrites an earlier one. For example, an item in the 12vn list first matches
            // gb and gets its catalogue name, TRAN_GROUP gb and order "041"; the 12vn check then
            // sets TRAN_GROUP_DETAIL and overwrites the order with "0311". An item matching no
            // lookup keeps TRAN_GROUP '' and a null TRAN_ORDER.
            foreach (DataRow dr1 in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                // The gb lookup covers all three subgroups, so it supplies ITEM_NAME for every
                // subgroup item. The subgroup checks below do not set a name.
                dr = dtb_dmitem_gb.Rows.Find(dr1["ITEM_ID"]);
                if (dr != null)
                {
                    dr1["ITEM_NAME"] = dr["ITEM_NAME"];
                    dr1["TRAN_GROUP"] = item_group_gb;
                    dr1["TRAN_ORDER"] = "041";
                }


                // Runs after gb, so an item that matches both the gb and gr clauses ends up in the
                // gr group, unless a subgroup check below sets it back to gb.
                dr = dtb_dmitem_gr.Rows.Find(dr1["ITEM_ID"]);
                if (dr != null)
                {
                    dr1["ITEM_NAME"] = dr["ITEM_NAME"];
                    dr1["TRAN_GROUP"] = item_group_gr;
                    dr1["TRAN_ORDER"] = "021";
                }


                // Subgroup checks keep TRAN_GROUP at gb and add the detail label; their order
                // codes sort between the gb header "03" and the plain gb code "041".
                dr = dtb_dmitem_gb12vn.Rows.Find(dr1["ITEM_ID"]);
                if (dr != null)
                {
                    dr1["TRAN_GROUP"] = item_group_gb;
                    dr1["TRAN_GROUP_DETAIL"] = item_group_12vn;
                    dr1["TRAN_ORDER"] = "0311";
                }

                dr = dtb_dmitem_gb12vd.Rows.Find(dr1["ITEM_ID"]);
                if (dr != null)
                {
                    dr1["TRAN_GROUP"] = item_group_gb;
                    dr1["TRAN_GROUP_DETAIL"] = item_group_12vd;
                    dr1["TRAN_ORDER"] = "0321";
                }

                dr = dtb_dmitem_gb48kg.Rows.Find(dr1["ITEM_ID"]);
                if (dr != null)
                {
                    dr1["TRAN_GROUP"] = item_group_gb;
                    dr1["TRAN_GROUP_DETAIL"] = item_group_48kg;
                    dr1["TRAN_ORDER"] = "0331";
                }

            }

            // TOTAL is cleared first so rows left from an earlier use of the table are not mixed
            // into this grouping.
            if (this.DataSet.Tables["TOTAL"] != null)
                this.DataSet.Tables["TOTAL"].Clear();
            // Totals per item across all organizations and product details, keyed by group,
            // subgroup and item, used to build a cross-organization block.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, "TOTAL",
               "TRAN_GROUP, TRAN_GROUP_DETAIL, ITEM_ID",
               "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");
            dr = null;
            // Each item total becomes a row with PR_DETAIL_ID "000000" and an empty
            // ORGANIZATION_ID. These rows are added before the subtotal groupings, so the block
            // gets its own product detail header. The empty organization keeps it out of the
            // organization headers.
            foreach (DataRow dr2 in this.DataSet.Tables["TOTAL"].Rows)
            {
                dr = this.DataSet.Tables[this.Template_Table_Tmp].NewRow();
                dr["PR_DETAIL_ID"] = "000000";
                dr["ORGANIZATION_ID"] = "";
                dr["TRAN_GROUP"] = dr2["TRAN_GROUP"];
                dr["TRAN_GROUP_DETAIL"] = dr2["TRAN_GROUP_DETAIL"];


                // Recomputes the sort code from the labels in the same way as the tagging loop. A
                // gb row whose detail matches none of the three subgroup labels gets no TRAN_ORDER
                // here, while the tagging loop would have given it "041".
                if (dr2["TRAN_GROUP"].ToString() == item_group_gr)
                {
                    dr["TRAN_ORDER"] = "021";
                }
                else if (dr2["TRAN_GROUP"].ToString() == item_group_gb)
                {
                    if (dr2["TRAN_GROUP_DETAIL"].ToString() == item_group_12vn)
                        dr["TRAN_ORDER"] = "0311";

                    if (dr2["TRAN_GROUP_DETAIL"].ToString() == item_group_12vd)
                        dr["TRAN_ORDER"] = "0321";

                    if (dr2["TRAN_GROUP_DETAIL"].ToString() == item_group_48kg)
                        dr["TRAN_ORDER"] = "0331";
                }                

                // Only quantity, warehouse quantity and amount columns are copied for each period
                // and the budget. The EXTRA and ORIG columns stay unset on these added rows, and
                // the same holds for every header row below.
                dr["ITEM_ID"] = dr2["ITEM_ID"];
                dr["ITEM_NAME"] = dr2["ITEM_NAME"];

                dr["BUDGET_QUANTITY"] = dr2["BUDGET_QUANTITY"];
                dr["BUDGET_AMOUNT"] = dr2["BUDGET_AMOUNT"];
                dr["QUANTITY_CURRENT"] = dr2["QUANTITY_CURRENT"];
                dr["QUANTITY_WH_CURRENT"] = dr2["QUANTITY_WH_CURRENT"];
                dr["QUANTITY_LK_CURRENT"] = dr2["QUANTITY_LK_CURRENT"];
                dr["QUANTITY_WH_LK_CURRENT"] = dr2["QUANTITY_WH_LK_CURRENT"];
                dr["AMOUNT_CURRENT"] = dr2["AMOUNT_CURRENT"];
                dr["AMOUNT_LK_CURRENT"] = dr2["AMOUNT_LK_CURRENT"];

                dr["QUANTITY_PREV"] = dr2["QUANTITY_PREV"];
                dr["QUANTITY_WH_PREV"] = dr2["QUANTITY_WH_PREV"];
                dr["QUANTITY_LK_PREV"] = dr2["QUANTITY_LK_PREV"];
                dr["QUANTITY_WH_LK_PREV"] = dr2["QUANTITY_WH_LK_PREV"];
                dr["AMOUNT_PREV"] = dr2["AMOUNT_PREV"];
                dr["AMOUNT_LK_PREV"] = dr2["AMOUNT_LK_PREV"];
                this.DataSet.Tables[this.Template_Table_Tmp].Rows.Add(dr);
            }

            // The "1=1" filter loads every product detail and organization, so the header loops
            // can find names with Rows.Find by ID.
            DataTable dtb_dm_pr_detail = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1");
            DataTable dtb_dm_organization = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", "1=1");

            if (this.DataSet.Tables["TOTAL"] != null)
                this.DataSet.Tables["TOTAL"].Clear();
            // Subtotals per organization and product detail, which now include the "000000"
            // cross-organization block.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, "TOTAL",
                "ORGANIZATION_ID, PR_DETAIL_ID",
               "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // Subtotals per organization. All four groupings run before any header row is added.
            // Otherwise a header row already in the table would be summed into the next grouping
            // and its figures counted twice.
            if (this.DataSet.Tables["TOTAL4"] != null)
                this.DataSet.Tables["TOTAL4"].Clear();
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, "TOTAL4",
                "ORGANIZATION_ID",
               "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // Subtotals per organization, product detail and group.
            if (this.DataSet.Tables["TOTAL2"] != null) 
                this.DataSet.Tables["TOTAL2"].Clear();
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, "TOTAL2",
                "ORGANIZATION_ID, PR_DETAIL_ID,TRAN_GROUP",
               "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // Subtotals per organization, product detail, group and subgroup.
            if (this.DataSet.Tables["TOTAL3"] != null)
                this.DataSet.Tables["TOTAL3"].Clear();
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, "TOTAL3",
                "ORGANIZATION_ID, PR_DETAIL_ID,TRAN_GROUP,TRAN_GROUP_DETAIL",
               "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // One bold header per organization, skipping the empty organization of the
            // cross-organization block.
            foreach (DataRow dr1 in this.DataSet.Tables["TOTAL4"].Rows)
            {
                if (dr1["ORGANIZATION_ID"].ToString() != string.Empty)
                {
                    dr = this.DataSet.Tables[this.Template_Table_Tmp].NewRow();
                    dr["FONT_BOLD"] = 1;
                    dr["ORGANIZATION_ID"] = dr1["ORGANIZATION_ID"];
                    // Sorts before the product detail header "01".
                    dr["TRAN_ORDER"] = "00";
                    // Using the organization ID as ITEM_ID keeps the header's key distinct from
                    // item rows in the final merge.
                    dr["ITEM_ID"] = dr1["ORGANIZATION_ID"];
                    DataRow dr2 = dtb_dm_organization.Rows.Find(dr1["ORGANIZATION_ID"]);
                    if (dr2 != null)
                    {
                        dr["ITEM_NAME"] = dr2["ORGANIZATION_NAME"];
                    }
                    else
                    {
                        // Fixed fallback label used when the organization ID is not found in the
                        // organization table.
                        dr["ITEM_NAME"] = "Tổng cộng các đơn vị";
                    }

                    dr["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                    dr["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                    dr["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                    dr["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                    dr["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                    dr["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                    dr["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                    dr["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];

                    dr["QUANTITY_PREV"] = dr1["QUANTITY_PREV"];
                    dr["QUANTITY_WH_PREV"] = dr1["QUANTITY_WH_PREV"];
                    dr["QUANTITY_LK_PREV"] = dr1["QUANTITY_LK_PREV"];
                    dr["QUANTITY_WH_LK_PREV"] = dr1["QUANTITY_WH_LK_PREV"];
                    dr["AMOUNT_PREV"] = dr1["AMOUNT_PREV"];
                    dr["AMOUNT_LK_PREV"] = dr1["AMOUNT_LK_PREV"];
                    this.DataSet.Tables[this.Template_Table_Tmp].Rows.Add(dr);
                }
            }

            // One bold header per organization and product detail, including the "000000" block.
            // That block takes the fallback label unless DM_PR_DETAIL has a row with that ID.
            foreach (DataRow dr1 in this.DataSet.Tables["TOTAL"].Rows)
            {
                dr = this.DataSet.Tables[this.Template_Table_Tmp].NewRow();
                dr["FONT_BOLD"] = 1;
                dr["PR_DETAIL_ID"] = dr1["PR_DETAIL_ID"];
                dr["ORGANIZATION_ID"] = dr1["ORGANIZATION_ID"];
                dr["TRAN_ORDER"] = "01";
                // The product detail ID doubles as ITEM_ID so the final merge keeps this header
                // separate from the item rows.
                dr["ITEM_ID"] = dr1["PR_DETAIL_ID"];
                DataRow dr2 = dtb_dm_pr_detail.Rows.Find(dr1["PR_DETAIL_ID"]);
                if (dr2 != null)
                {
                    dr["ITEM_NAME"] = dr2["PR_DETAIL_NAME"];
                }
                else
                {
                    dr["ITEM_NAME"] = "Tổng cộng các đơn vị";
                }

                dr["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                dr["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                dr["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                dr["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                dr["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                dr["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                dr["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                dr["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];

                dr["QUANTITY_PREV"] = dr1["QUANTITY_PREV"];
                dr["QUANTITY_WH_PREV"] = dr1["QUANTITY_WH_PREV"];
                dr["QUANTITY_LK_PREV"] = dr1["QUANTITY_LK_PREV"];
                dr["QUANTITY_WH_LK_PREV"] = dr1["QUANTITY_WH_LK_PREV"];
                dr["AMOUNT_PREV"] = dr1["AMOUNT_PREV"];
                dr["AMOUNT_LK_PREV"] = dr1["AMOUNT_LK_PREV"];
                this.DataSet.Tables[this.Template_Table_Tmp].Rows.Add(dr);
            }

            // One bold header per organization, product detail and group. Only the gr and gb
            // labels get an ITEM_ID and TRAN_ORDER. Any other group value, such as the empty one
            // left on untagged items, leaves both null.
            foreach (DataRow dr1 in this.DataSet.Tables["TOTAL2"].Rows)
            {
                dr = this.DataSet.Tables[this.Template_Table_Tmp].NewRow();
                dr["FONT_BOLD"] = 1;
                dr["PR_DETAIL_ID"] = dr1["PR_DETAIL_ID"];
                dr["ORGANIZATION_ID"] = dr1["ORGANIZATION_ID"];
                dr["TRAN_GROUP"] = dr1["TRAN_GROUP"];
                if (dr1["TRAN_GROUP"].ToString() == item_group_gr)
                {
                    dr["ITEM_ID"] = "02";
                    dr["TRAN_ORDER"] = "02";
                }
                else if (dr1["TRAN_GROUP"].ToString() == item_group_gb)
                {
                    dr["ITEM_ID"] = "03";
                    dr["TRAN_ORDER"] = "03";
                }

                // The group label itself is shown as the row text.
                dr["ITEM_NAME"] = dr1["TRAN_GROUP"];

                dr["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                dr["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                dr["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                dr["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                dr["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                dr["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                dr["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                dr["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];

                dr["QUANTITY_PREV"] = dr1["QUANTITY_PREV"];
                dr["QUANTITY_WH_PREV"] = dr1["QUANTITY_WH_PREV"];
                dr["QUANTITY_LK_PREV"] = dr1["QUANTITY_LK_PREV"];
                dr["QUANTITY_WH_LK_PREV"] = dr1["QUANTITY_WH_LK_PREV"];
                dr["AMOUNT_PREV"] = dr1["AMOUNT_PREV"];
                dr["AMOUNT_LK_PREV"] = dr1["AMOUNT_LK_PREV"];
                this.DataSet.Tables[this.Template_Table_Tmp].Rows.Add(dr);
            }

            // Subgroup headers are made only for rows with a detail label, so gr items and
            // untagged items get none.
            foreach (DataRow dr1 in this.DataSet.Tables["TOTAL3"].Rows)
            {
                if (dr1["TRAN_GROUP_DETAIL"].ToString() != string.Empty)
                {
                    dr = this.DataSet.Tables[this.Template_Table_Tmp].NewRow();
                    dr["FONT_BOLD"] = 1;
                    dr["PR_DETAIL_ID"] = dr1["PR_DETAIL_ID"];
                    dr["ORGANIZATION_ID"] = dr1["ORGANIZATION_ID"];
                    dr["TRAN_GROUP"] = dr1["TRAN_GROUP"];
                    dr["TRAN_GROUP_DETAIL"] = dr1["TRAN_GROUP_DETAIL"];

                    // Fixed codes "031", "032" and "033" serve as both key and sort code, placing
                    // each subgroup header just before its "0311", "0321" or "0331" items.
                    if (dr1["TRAN_GROUP_DETAIL"].ToString() == item_group_12vn)
                    {
                        dr["ITEM_ID"] = "031";
                        dr["TRAN_ORDER"] = "031";
                    }
                    else if (dr1["TRAN_GROUP_DETAIL"].ToString() == item_group_12vd)
                    {
                        dr["ITEM_ID"] = "032";
                        dr["TRAN_ORDER"] = "032";
                    }
                    else if (dr1["TRAN_GROUP_DETAIL"].ToString() == item_group_48kg)
                    {
                        dr["ITEM_ID"] = "033";
                        dr["TRAN_ORDER"] = "033";
                    }
                    dr["ITEM_NAME"] = dr1["TRAN_GROUP_DETAIL"];

                    dr["BUDGET_QUANTITY"] = dr1["BUDGET_QUANTITY"];
                    dr["BUDGET_AMOUNT"] = dr1["BUDGET_AMOUNT"];
                    dr["QUANTITY_CURRENT"] = dr1["QUANTITY_CURRENT"];
                    dr["QUANTITY_WH_CURRENT"] = dr1["QUANTITY_WH_CURRENT"];
                    dr["QUANTITY_LK_CURRENT"] = dr1["QUANTITY_LK_CURRENT"];
                    dr["QUANTITY_WH_LK_CURRENT"] = dr1["QUANTITY_WH_LK_CURRENT"];
                    dr["AMOUNT_CURRENT"] = dr1["AMOUNT_CURRENT"];
                    dr["AMOUNT_LK_CURRENT"] = dr1["AMOUNT_LK_CURRENT"];

                    dr["QUANTITY_PREV"] = dr1["QUANTITY_PREV"];
                    dr["QUANTITY_WH_PREV"] = dr1["QUANTITY_WH_PREV"];
                    dr["QUANTITY_LK_PREV"] = dr1["QUANTITY_LK_PREV"];
                    dr["QUANTITY_WH_LK_PREV"] = dr1["QUANTITY_WH_LK_PREV"];
                    dr["AMOUNT_PREV"] = dr1["AMOUNT_PREV"];
                    dr["AMOUNT_LK_PREV"] = dr1["AMOUNT_LK_PREV"];
                    this.DataSet.Tables[this.Template_Table_Tmp].Rows.Add(dr);
                }
            }                   
           
            // A last merge on all five key columns collapses any rows that share the same
            // organization, product detail, group, subgroup and ITEM_ID, summing their figures.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, this.Template_Table_Tmp,
                "ORGANIZATION_ID, PR_DETAIL_ID,TRAN_GROUP,TRAN_GROUP_DETAIL,ITEM_ID",
                "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // Expression column: current-period warehouse quantity as a percentage of the
            // prior-year period. IIF returns 0 when the divisor is 0. For example, 150 against 120
            // gives 125.
            dc = new DataColumn("COMPARE_QUANTITY_CURRENT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH_PREV = 0,0,QUANTITY_WH_CURRENT/QUANTITY_WH_PREV*100)");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc);

            // Current-period warehouse quantity as a percentage of the yearly budget quantity, or
            // 0 when there is no budget.
            dc = new DataColumn("COMPARE_QUANTITY_BUDGET_CURRENT", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_CURRENT/BUDGET_QUANTITY*100)");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc);

            // Year-to-date warehouse quantity as a percentage of the yearly budget quantity. For
            // example, 300 against a budget of 1200 gives 25.
            dc = new DataColumn("COMPARE_QUANTITY_BUDGET_PREV", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc);

            // Year-to-date warehouse quantity against the prior-year span up to the shifted
            // DayEnd, or 0 when that prior figure is 0.
            dc = new DataColumn("COMPARE_QUANTITY_PREV", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH_LK_PREV = 0,0,QUANTITY_WH_LK_CURRENT/QUANTITY_WH_LK_PREV*100)");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc);

            // Plain text columns for display. They are filled once below and do not follow later
            // changes to the figures, unlike the expression columns.
            dc = new DataColumn("STR_COMPARE_QUANTITY_CURRENT", System.Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("STR_COMPARE_QUANTITY_BUDGET_CURRENT", System.Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("STR_COMPARE_QUANTITY_BUDGET_PREV", System.Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("STR_COMPARE_QUANTITY_PREV", System.Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(dc);

            // The casts require each compare column to hold a decimal, not DBNull, on every row.
            foreach (DataRow dr1 in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                // Zero ratios leave the text column null, so the cell shows blank rather than
                // "0%". Otherwise the value is rounded to two places and suffixed: 125.456 becomes
                // "125.46%", and the decimal separator follows the current culture.
                if ((decimal)dr1["COMPARE_QUANTITY_CURRENT"] != 0)
                    dr1["STR_COMPARE_QUANTITY_CURRENT"] = System.Math.Round((decimal)dr1["COMPARE_QUANTITY_CURRENT"],2)  + "%";

                if ((decimal)dr1["COMPARE_QUANTITY_BUDGET_CURRENT"] != 0)
                    dr1["STR_COMPARE_QUANTITY_BUDGET_CURRENT"] = System.Math.Round((decimal)dr1["COMPARE_QUANTITY_BUDGET_CURRENT"], 2) + "%";

                if ((decimal)dr1["COMPARE_QUANTITY_BUDGET_PREV"] != 0)
                    dr1["STR_COMPARE_QUANTITY_BUDGET_PREV"] = System.Math.Round((decimal)dr1["COMPARE_QUANTITY_BUDGET_PREV"],2) + "%";

                if ((decimal)dr1["COMPARE_QUANTITY_PREV"] != 0)
                    dr1["STR_COMPARE_QUANTITY_PREV"] = System.Math.Round((decimal)dr1["COMPARE_QUANTITY_PREV"], 2) + "%";
            }
            // Marks all rows and edits as unchanged, so the finished table reports no pending
            // changes to whatever reads it next.
            this.DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();            
        }
    }
}
