/*
 * Builds a sales summary by organization and item that compares the current period, year to date,
 * the same two windows one year earlier, and the yearly budget. CalculateReport reads filter
 * settings from Sys_Report_Config and runs one query per time window against sale_view,
 * budget_view and purchase_all_view, where returns are negated. Every result is loaded into the
 * shared Template_Table_Tmp table. It then labels each row with its item group and top-level
 * organization, using GetChildOrganizationRecursive to expand organization trees. Finally it
 * appends per-item, per-organization and per-group total rows, regroups, and adds percentage
 * comparison columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;


namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Report whose whole output is built in the base class's DataSet, in the table named by
    /// Template_Table_Tmp, plus the helper tables TOTAL and TOTAL2.
    /// </summary>
    [Serializable]
    public class Rpt_SaleSumOrgByItem : GARRERIA.ReportBase.GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and the main application object to the base report; all data work
        /// happens later in CalculateReport.
        /// </summary>
        public Rpt_SaleSumOrgByItem(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Fills Template_Table_Tmp from scratch on each call. The work goes in this order: load
        /// the raw rows, group them by organization and item, label the rows, append total rows,
        /// regroup, then add the ratio columns. Each step depends on the columns that the earlier
        /// steps create.
        /// </summary>
        public override void CalculateReport()
        {

            // Reused for every primary-key lookup below (item names, organization names); it is
            // null when no row has the key.
            DataRow findRow;
            string item_op_id_return = string.Empty;
            string item_op_id_sale = string.Empty;
            string item_group_gb = string.Empty;
            string item_group_gr = string.Empty;
            string item_ma_mh_gb = string.Empty;
            string item_ma_mh_gr = string.Empty;
            string item_class_id_gas = string.Empty;
            // Combined LIKE filter over both item-id lists; every query uses it to limit rows to
            // the two configured item groups.
            string item_group_gr_filter = string.Empty;
            // Separate LIKE filters for each group, used only when loading DM_ITEM rows. A row's
            // group can then be told by which of the two lookups finds its ITEM_ID.
            string item_group_gb_id = string.Empty;
            string item_group_gr_id = string.Empty;
            string cmdText = string.Empty;
            string budget_type_id = string.Empty;
            string parent_organization = string.Empty;
            // A single command variable is reused; each query replaces it before its own load.
            System.Data.Common.DbCommand cm = null;
            try
            {
                // Each setting is read in turn. If a read throws, the empty catch below leaves
                // that setting and every later one at string.Empty. So one missing key can
                // silently switch later branches, such as the budget query or the sale-operation
                // filter.
                item_op_id_return = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                item_op_id_sale = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE").ToString();
                item_ma_mh_gb = Sys_Report_Config.GetConfigValue("ITEM_ID_GB").ToString();
                item_ma_mh_gr = Sys_Report_Config.GetConfigValue("ITEM_ID_GR").ToString();
                item_class_id_gas = Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_GAS").ToString();
                item_group_gr = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GR").ToString();
                item_group_gb = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GB").ToString();
                budget_type_id = Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();
                // Joins the two item-id lists with a comma, skipping whichever is empty. For
                // example, gb "A1" and gr "B2" give "A1,B2"; gb "" and gr "B2" give "B2"; both
                // empty give "".
                item_group_gr_filter = item_ma_mh_gb == string.Empty ? item_ma_mh_gr : (item_ma_mh_gr == string.Empty ? item_ma_mh_gb : item_ma_mh_gb + "," + item_ma_mh_gr);
                parent_organization = Sys_Report_Config.GetConfigValue("PARENT_ORGANIZATION").ToString();
            }
            catch
            { }
            // Quotes are doubled so the values stay inside SQL string literals. Each comma then
            // becomes a pattern break. Tracing "A1,B2": it becomes "A1%' OR ITEM_ID LIKE 'B2", and
            // after wrapping, "(ITEM_ID LIKE 'A1%' OR ITEM_ID LIKE 'B2%')". An empty list ends up
            // as "(ITEM_ID LIKE '%')", which puts no restriction on the item code.
            item_group_gr_filter = item_group_gr_filter.Replace("'", "''").Replace(",", "%' OR ITEM_ID LIKE '");
            // Each run of four question marks in a configured id is replaced by two
            // single-character bracket classes, so that part of the pattern matches exactly two
            // characters.
            item_group_gr_filter = item_group_gr_filter.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_group_gr_filter = "(ITEM_ID LIKE '" + item_group_gr_filter + "%')";

            // Same transformation as the combined filter, applied only to the gb list. Its result
            // filters the DM_ITEM rows that mark an item as belonging to the gb group.
            item_group_gb_id = item_ma_mh_gb.Replace("'", "''").Replace(",", "%' OR ITEM_ID LIKE '");
            item_group_gb_id = item_group_gb_id.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_group_gb_id = "(ITEM_ID LIKE '" + item_group_gb_id + "%')";

            // Same transformation for the gr list, giving the DM_ITEM filter for the gr group.
            item_group_gr_id = item_ma_mh_gr.Replace("'", "''").Replace(",", "%' OR ITEM_ID LIKE '");
            item_group_gr_id = item_group_gr_id.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_group_gr_id = "(ITEM_ID LIKE '" + item_group_gr_id + "%')";

            // When sale operation codes are configured, every sales and budget query also requires
            // ITEM_OP_ID to be in that list. The else branch runs the same queries without that
            // condition.
            if (item_op_id_sale != string.Empty)
            {
                // Current-period query, covering DayStart through DayEnd, both ends inclusive.
                // Only the *_CURRENT measures carry real sums; every other measure is SUM(0*x),
                // which is zero. Every query returns this same column list, so all their rows can
                // share one table and be summed later. BUDGET_QUANTITY is taken as zero here, and
                // ITEM_NAME is the MAX within each organization and item group.
                cmdText = "select \r\n                      '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME,SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                          " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_group_gr_filter + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) + " GROUP BY \r\n                      ORGANIZATION_ID,ITEM_ID";
                // Each load adds rows to the same Template_Table_Tmp, so after the four windows
                // one organization/item pair can have up to four rows. The GroupTable call after
                // the queries folds them together.
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);

                // Year-to-date query, from DayStartOfCurrentYear to DayEnd. It fills only the
                // *_LK_CURRENT measures.
                cmdText = "select \r\n                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                          " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_group_gr_filter + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) + " GROUP BY \r\n                      ORGANIZATION_ID,ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);
                // Same period one year back, with both bounds shifted by AddYears(-1). It fills
                // only the *_PREV measures. AddYears moves the 29th of February to the 28th in a
                // non-leap year.
                cmdText = "select \r\n                      '' AS TRAN_GROUP, ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                    " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) + " and " + item_group_gr_filter + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) + " GROUP BY \r\n                      ORGANIZATION_ID,ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);
                // Year-to-date one year back, from the previous year's start to DayEnd shifted one
                // year. It fills only the *_LK_PREV measures.
                cmdText = "select \r\n                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                                        " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) + " and " + item_group_gr_filter + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) + " GROUP BY \r\n                      ORGANIZATION_ID,ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);
                // The budget rows are added only when budget types are configured; otherwise
                // BUDGET_QUANTITY and BUDGET_AMOUNT stay zero, and the budget ratios below come
                // out 0.
                if (budget_type_id != string.Empty)
                {
                    // Budget query over budget_view, limited to PR_DETAIL_ID = '' and the
                    // configured budget types. It keeps only budget lines whose day_start and
                    // day_end both fall inside the current calendar year. It fills only
                    // BUDGET_QUANTITY and BUDGET_AMOUNT and, unlike the sales queries, returns no
                    // ITEM_NAME column.
                    cmdText = "select \r\n                              '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV from budget_view " +
                              " where PR_DETAIL_ID = '' AND budget_type_id in " + Functions.PopulateString(budget_type_id) + " AND " + FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) + " and " + item_group_gr_filter + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) + " GROUP BY \r\n                              ORGANIZATION_ID,ITEM_ID";
                    cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                    GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);
                }

            }
            else
            {
                // Current-period sales with no operation-code condition; otherwise it matches the
                // corresponding query in the filtered branch.
                cmdText = "select \r\n                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                      " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_group_gr_filter + " GROUP BY \r\n                      ORGANIZATION_ID,ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);

                // Year-to-date sales, unfiltered by operation code, into the *_LK_CURRENT
                // measures.
                cmdText = "select \r\n                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                      " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_group_gr_filter + " GROUP BY \r\n                      ORGANIZATION_ID,ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);

                // Same period last year, unfiltered by operation code, into the *_PREV measures.
                cmdText = "select \r\n                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY,  SUM(0*AMOUNT) AS BUDGET_AMOUNT,SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(QUANTITY) AS QUANTITY_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(AMOUNT) AS AMOUNT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                          " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) + " and " + item_group_gr_filter + " GROUP BY \r\n                      ORGANIZATION_ID,ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);


                // Last year's year-to-date, unfiltered by operation code, into the *_LK_PREV
                // measures.
                cmdText = "select \r\n                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(QUANTITY) AS QUANTITY_LK_PREV , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(AMOUNT) AS AMOUNT_LK_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from sale_view " +
                                        " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) + " and " + item_group_gr_filter + " GROUP BY \r\n                      ORGANIZATION_ID,ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);

                if (budget_type_id != string.Empty)
                {
                    // Budget query matching the one in the filtered branch, minus the ITEM_OP_ID
                    // condition.
                    cmdText = "select \r\n                              '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_PREV from budget_view " +
                              " where PR_DETAIL_ID = ''  AND budget_type_id in " + Functions.PopulateString(budget_type_id) + " AND " + FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) + " and " + item_group_gr_filter + " GROUP BY \r\n                              ORGANIZATION_ID,ITEM_ID";
                    cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                    GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);
                }


            }







            // Return rows come from purchase_all_view under the configured return operation codes.
            // Each measure is multiplied by -1 so that, once grouped, returns subtract from sales.
            // For example, 100 sold and 8 returned in the period give QUANTITY_CURRENT 92.
            if (item_op_id_return != string.Empty)
            {
                // Current-period returns, negated into the *_CURRENT measures.
                cmdText = "select \r\n                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view " +
                      " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_group_gr_filter + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_return) + " GROUP BY \r\n                      ORGANIZATION_ID,ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);

                // Year-to-date returns, negated into the *_LK_CURRENT measures.
                cmdText = "select \r\n                     '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view " +
                      " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " and " + item_group_gr_filter + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_return) + " GROUP BY \r\n                      ORGANIZATION_ID, ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);


                // Same-period returns from last year, negated into the *_PREV measures.
                cmdText = "select \r\n                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY) AS QUANTITY_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, (-1)*SUM(AMOUNT) AS AMOUNT_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, SUM(0*QUANTITY) AS QUANTITY_LK_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, SUM(0*AMOUNT) AS AMOUNT_LK_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view " +
                    " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) + " and " + item_group_gr_filter + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_return) + " GROUP BY \r\n                      ORGANIZATION_ID, ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);


                // Last year's year-to-date returns, negated into the *_LK_PREV measures.
                cmdText = "select \r\n                      '' AS TRAN_GROUP,ORGANIZATION_ID, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME,SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_PREV , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_PREV, SUM(0*QUANTITY_WH) AS QUANTITY_WH_PREV, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_PREV, SUM(0*AMOUNT) AS AMOUNT_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_PREV, (-1)*SUM(QUANTITY) AS QUANTITY_LK_PREV , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_PREV, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_PREV, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_PREV, (-1)*SUM(AMOUNT) AS AMOUNT_LK_PREV, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_PREV from purchase_all_view " +
                    " where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) + " and " + item_group_gr_filter + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_return) + " GROUP BY \r\n                      ORGANIZATION_ID, ITEM_ID";
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, this.Template_Table_Tmp);

            }

            //ItemGroup
            Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, this.Template_Table_Tmp, "ORGANIZATION_ID, ITEM_ID", "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");
            // Rows.Find in the labelling loop needs these tables to have ITEM_ID as their primary
            // key. Each table holds only the items matching one group's pattern.
            DataTable item = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_group_gb_id);
            DataTable item1 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", item_group_gr_id);

            // Only the organizations directly under the configured parent organization are loaded.
            // Each of them becomes one report block, and its whole subtree is folded into it.
            DataTable dmorganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID", "PARENT_ORGANIZATION_ID = '" + parent_organization.Replace("'", "''") + "' ");
            // The full organization table serves the recursive subtree walk and the lookup of
            // organization names by key.
            DataTable dmorg = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");

            // Added after loading, so every row starts with DBNull here. Rows whose organization
            // falls under no top-level block keep that null and later group together under an
            // empty parent.
            DataColumn newCol = new DataColumn("PARENT_ORGANIZATION", System.Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);

            // The default 0 marks detail rows; the total rows appended later set it to 1.
            newCol = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            newCol.DefaultValue = 0;
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);

            string child_or = string.Empty;
            foreach (DataRow dr in dmorganization.Rows)
            {
                // Builds the block's member list as its descendants followed by its own id. For
                // example, A with children A1 (which has A11) and A2 gives "A1,A11,A2,A" when the
                // rows come in that order.
                child_or = GetChildOrganizationRecursive(dmorg, dr["ORGANIZATION_ID"].ToString()) + dr["ORGANIZATION_ID"].ToString();

                // Item name and group are assigned inside this outer loop, so they are set only
                // when at least one top-level organization exists. With none, TRAN_GROUP keeps the
                // '' loaded by the queries.
                foreach (DataRow dr1 in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
                {
                    findRow = item.Rows.Find(dr1["ITEM_ID"]);
                    if (findRow != null)
                    {
                        dr1["ITEM_NAME"] = findRow["ITEM_NAME"];
                        dr1["TRAN_GROUP"] = item_group_gb;
                    }
                    // The gr lookup runs after the gb lookup, so an item matching both patterns
                    // ends up in the gr group with the gr name.
                    findRow = item1.Rows.Find(dr1["ITEM_ID"]);
                    if (findRow != null)
                    {
                        dr1["ITEM_NAME"] = findRow["ITEM_NAME"];
                        dr1["TRAN_GROUP"] = item_group_gr;
                    }
                    // The match tests for a whole entry in the comma-joined list. When several
                    // top-level organizations match, the last one in the loop sets the value.
                    if (("," + child_or + ",").Contains("," + dr1["ORGANIZATION_ID"].ToString() + ","))
                    {
                        dr1["PARENT_ORGANIZATION"] = dr["ORGANIZATION_ID"];
                    }


                }
            }

            // TOTAL is cleared before it is rebuilt, so rows from an earlier run or step do not
            // mix into this grouping.
            if (this.DataSet.Tables["TOTAL"] != null)
                this.DataSet.Tables["TOTAL"].Clear();
            // Groups all organizations together by TRAN_GROUP and ITEM_ID, giving one overall row
            // per item.
            Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, "TOTAL", "TRAN_GROUP,ITEM_ID", "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");
            DataRow newRow = null;
            // Each overall item row is appended under the configured parent organization, forming
            // an extra block for the parent. Only the quantity, warehouse-quantity, amount and
            // budget measures are copied; the _EXTRA and _ORIG measures stay empty on these rows.
            foreach (DataRow dr in this.DataSet.Tables["TOTAL"].Rows)
            {
                newRow = this.DataSet.Tables[this.Template_Table_Tmp].NewRow();
                newRow["TRAN_GROUP"] = dr["TRAN_GROUP"];
                newRow["ITEM_ID"] = dr["ITEM_ID"];
                newRow["PARENT_ORGANIZATION"] = parent_organization;
                newRow["ITEM_NAME"] = dr["ITEM_NAME"];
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
                DataSet.Tables[this.Template_Table_Tmp].Rows.Add(newRow);
            }


            // TOTAL is cleared and reused, now grouped by PARENT_ORGANIZATION. That includes the
            // parent block just appended, so each block, the parent's among them, gets one
            // grand-total row.
            if (this.DataSet.Tables["TOTAL"] != null)
                this.DataSet.Tables["TOTAL"].Clear();
            Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, "TOTAL", "PARENT_ORGANIZATION", "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");


            // TOTAL2 gives one subtotal per item group within each organization block.
            if (this.DataSet.Tables["TOTAL2"] != null)
                this.DataSet.Tables["TOTAL2"].Clear();
            Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, "TOTAL2", "TRAN_GROUP, PARENT_ORGANIZATION", "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");




            // Adds a bold header row for each block. ITEM_ID holds the organization id and
            // ITEM_NAME holds its name from DM_ORGANIZATION, which must have ORGANIZATION_ID as
            // its primary key for Find. TRAN_GROUP is left empty on these rows.
            foreach (DataRow dr in this.DataSet.Tables["TOTAL"].Rows)
            {
                newRow = this.DataSet.Tables[this.Template_Table_Tmp].NewRow();
                newRow["FONT_BOLD"] = 1;
                newRow["PARENT_ORGANIZATION"] = dr["PARENT_ORGANIZATION"];
                findRow = dmorg.Rows.Find(dr["PARENT_ORGANIZATION"]);
                if (findRow != null)
                    newRow["ITEM_NAME"] = findRow["ORGANIZATION_NAME"];
                newRow["ITEM_ID"] = dr["PARENT_ORGANIZATION"];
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
                DataSet.Tables[this.Template_Table_Tmp].Rows.Add(newRow);
            }


            // Adds a bold subtotal row for each item group in each block, named after the group.
            foreach (DataRow dr in this.DataSet.Tables["TOTAL2"].Rows)
            {
                newRow = this.DataSet.Tables[this.Template_Table_Tmp].NewRow();
                newRow["FONT_BOLD"] = 1;
                newRow["TRAN_GROUP"] = dr["TRAN_GROUP"];
                newRow["PARENT_ORGANIZATION"] = dr["PARENT_ORGANIZATION"];

                // The gb group subtotal gets ITEM_ID "01" and the gr group gets "02". Any other
                // TRAN_GROUP value, such as '', leaves ITEM_ID null.
                if (dr["TRAN_GROUP"].ToString() == item_group_gb)
                    newRow["ITEM_ID"] = "01";
                else if (dr["TRAN_GROUP"].ToString() == item_group_gr)
                    newRow["ITEM_ID"] = "02";
                // The group label serves as the row's display name.
                newRow["ITEM_NAME"] = dr["TRAN_GROUP"];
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

                DataSet.Tables[this.Template_Table_Tmp].Rows.Add(newRow);
            }

            // The final regroup by PARENT_ORGANIZATION, TRAN_GROUP and ITEM_ID gives one row per
            // key. Detail, header and subtotal rows all sit in the same table and are kept apart
            // by these keys.
            Functions.GroupTable(this.DataSet, this.Template_Table_Tmp, this.Template_Table_Tmp, "PARENT_ORGANIZATION,TRAN_GROUP,ITEM_ID", "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,QUANTITY_EXTRA_PREV,AMOUNT_ORIG_PREV,AMOUNT_EXTRA_PREV,AMOUNT_PREV,QUANTITY_LK_PREV,QUANTITY_WH_LK_PREV,QUANTITY_EXTRA_LK_PREV,AMOUNT_ORIG_LK_PREV,AMOUNT_EXTRA_LK_PREV,AMOUNT_LK_PREV");

            // The ratio is returned as a percentage and is 0 when the divisor is 0. For example,
            // warehouse quantity 150 this period against 120 a year ago gives 125.
            newCol = new DataColumn("COMPARE_QUANTITY_CURRENT", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH_PREV = 0,0,QUANTITY_WH_CURRENT/QUANTITY_WH_PREV*100)");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);
            // Current-period warehouse quantity as a percentage of the yearly budget quantity. For
            // example, 300 against a budget of 1200 gives 25.
            newCol = new DataColumn("COMPARE_QUANTITY_BUDGET_CURRENT", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_CURRENT/BUDGET_QUANTITY*100)");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);
            // Year-to-date warehouse quantity against the same yearly budget. For example, 900
            // against 1200 gives 75.
            newCol = new DataColumn("COMPARE_QUANTITY_BUDGET_PREV", System.Type.GetType("System.Decimal"), "IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);
            // This year's year-to-date warehouse quantity against last year's year-to-date. For
            // example, 900 against 600 gives 150.
            newCol = new DataColumn("COMPARE_QUANTITY_PREV", System.Type.GetType("System.Decimal"), "IIF(QUANTITY_WH_LK_PREV = 0,0,QUANTITY_WH_LK_CURRENT/QUANTITY_WH_LK_PREV*100)");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);
            // The text versions receive a formatted value only when the matching ratio is nonzero;
            // otherwise they stay null.
            newCol = new DataColumn("STR_COMPARE_QUANTITY_CURRENT", System.Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);
            newCol = new DataColumn("STR_COMPARE_QUANTITY_BUDGET_CURRENT", System.Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);
            newCol = new DataColumn("STR_COMPARE_QUANTITY_BUDGET_PREV", System.Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);
            newCol = new DataColumn("STR_COMPARE_QUANTITY_PREV", System.Type.GetType("System.String"));
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(newCol);

            // Each ratio is rounded to two decimals with Math.Round's default to-even rule and
            // suffixed with "%". For example, 66.6666 becomes "66.67%" and 12.345 becomes
            // "12.34%". ToString uses the current culture's decimal separator.
            foreach (DataRow dr in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                if ((decimal)dr["COMPARE_QUANTITY_CURRENT"] != 0)
                    dr["STR_COMPARE_QUANTITY_CURRENT"] = Math.Round((decimal)dr["COMPARE_QUANTITY_CURRENT"], 2).ToString() + "%";
                if ((decimal)dr["COMPARE_QUANTITY_BUDGET_CURRENT"] != 0)
                    dr["STR_COMPARE_QUANTITY_BUDGET_CURRENT"] = Math.Round((decimal)dr["COMPARE_QUANTITY_BUDGET_CURRENT"], 2).ToString() + "%";
                if ((decimal)dr["COMPARE_QUANTITY_BUDGET_PREV"] != 0)
                    dr["STR_COMPARE_QUANTITY_BUDGET_PREV"] = Math.Round((decimal)dr["COMPARE_QUANTITY_BUDGET_PREV"], 2).ToString() + "%";
                if ((decimal)dr["COMPARE_QUANTITY_PREV"] != 0)
                    dr["STR_COMPARE_QUANTITY_PREV"] = Math.Round((decimal)dr["COMPARE_QUANTITY_PREV"], 2).ToString() + "%";
            }
            // Marks every added and edited row as unchanged, leaving the finished table with no
            // pending row states.
            this.DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
        }
        //ORGANIZATION LEVEL/CHILD
        private static string GetChildOrganizationRecursive(DataTable dmorganization, string organizationid)
        {
            // Returns the ids of every descendant of organizationid, depth first, each followed by
            // a comma, or "" when there are none. Each call scans the whole table, and the
            // recursion stops only at organizations without children, so the parent links must
            // form a tree.
            string child = string.Empty;
            foreach (DataRow dr in dmorganization.Rows)
            {
                if (dr["PARENT_ORGANIZATION_ID"].ToString() == organizationid)
                {
                    child = child + dr["ORGANIZATION_ID"].ToString() + ",";
                    // The child's own subtree is placed right after the child, keeping each branch
                    // together in the list.
                    child = child + GetChildOrganizationRecursive(dmorganization, dr["ORGANIZATION_ID"].ToString());
                }
            }
            return child;
        }
    }

}
