/*
 * Builds a sales report broken down by organization and PR detail, with one QUANTITY_WH_CURRENT
 * column for each cross-tab value, such as each month of the report period. CalculateReport loads
 * sales, budget and negated return rows into the shared template table. It then tags each row with
 * a sale group and sort code from DM_ITEM lookups and spreads the period quantity into the
 * per-value columns. Next it appends organization, PR detail, group and group-detail subtotal
 * rows, regroups everything, and adds a budget percentage. CalculateReport sets crosstablename,
 * crosstabledata, crosstable and crossidfield, and Prepare and UpdateField read them afterwards to
 * show, order and name the generated columns. CalculateReport must therefore run before Prepare
 * for those columns to be configured.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;


namespace GARRERIA.AccReport.Sale
{
	/// <summary>
	/// Keeps the cross-tab state between CalculateReport and Prepare. DataSet, Template_Table_Tmp,
	/// FilterString, ReportPeriod, Report_ID and sys_reportfield are used here but not declared in
	/// this class.
	/// </summary>
	[Serializable()]
	public class Rpt_SalePrDetailCrossTab : GARRERIAReport
	{
		/// <summary>
		/// Config value naming the cross-tab dimension. It is compared with CrosstabConstants.DAY,
		/// MONTH and QUARTER; any other non-empty value is treated as a table name whose key column
		/// becomes crossidfield.
		/// </summary>
		private string crosstablename;
        /// <summary>
        /// The cross-tab values present in this run, one row per generated
        /// QUANTITY_WH_CURRENT_&lt;value&gt; column. Its row order sets the order in which subtotal
        /// rows are built and the field_order values given in UpdateField.
        /// </summary>
        private DataTable crosstabledata;
		/// <summary>
		/// Every possible cross-tab value. UpdateField uses it to hide all matching fields before
		/// showing the ones in crosstabledata, and to look up display names. If no branch sets it,
		/// it stays null and UpdateField returns without changes.
		/// </summary>
		private DataTable crosstable;
		/// <summary>
		/// Name of the column that holds each cross-tab value in crosstabledata and crosstable. The
		/// same value is the suffix of every generated QUANTITY_WH_CURRENT_&lt;value&gt; column.
		/// </summary>
		private string crossidfield;

		/// <summary>
		/// Passes the report code and main object to the base report. All the work happens in
		/// CalculateReport and Prepare.
		/// </summary>
		public Rpt_SalePrDetailCrossTab(string ma_baocao, GARRERIAMain garreriaMain):base(ma_baocao,garreriaMain)
		{
		}

		/// <summary>
		/// Fills Template_Table_Tmp in stages: raw query rows, group tagging, per-value quantity
		/// columns, subtotal rows built from GroupTable results, a final regroup, and a budget
		/// percentage. The subtotal tables TOTAL, TOTAL2, TOTAL3 and TOTAL4 are rebuilt on each
		/// call.
		/// </summary>
		public override void CalculateReport()
		{
            // Reused as the result of every Rows.Find lookup below; it is null whenever a lookup
            // misses.
            DataRow dr = null;
			// Read outside the try block, unlike the other config values that follow.
			crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            crosstabledata = new DataTable();
            string item_op_id_return = string.Empty;
			string item_op_id_sale = string.Empty;
			string item_op_id_gr = string.Empty;
			string item_op_id_gb12VD = string.Empty;
			string item_op_id_gb12VN = string.Empty;
			string item_op_id_gb48KG = string.Empty;
            string item_op_id_sale_gb = string.Empty;
            string item_op_id_sale_total = string.Empty;
            string item_op_id_message = string.Empty;
            string filter_gb = string.Empty;
            string filter_gb12VD = string.Empty;
            string filter_gb12VN = string.Empty;
            string filter_gb48KG = string.Empty;
            string filter_gr = string.Empty;
            string item_sale_group_gb = string.Empty;
            string item_sale_group_gr = string.Empty;
            string item_sale_group_12VD = string.Empty;
            string item_sale_group_12VN = string.Empty;
            string item_sale_group_48KG = string.Empty;

			// All config lookups share one try with an empty catch. If one throws, the values
			// after it stay empty strings. An empty item_op_id_sale or item_op_id_sale_total then
			// routes the code to the unfiltered queries in the else branch.
			try
			{
                item_op_id_return = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();
                item_op_id_sale = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE").ToString();
				item_op_id_gb12VD = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GB12VD").ToString();
				item_op_id_gb12VN = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GB12VN").ToString();
				item_op_id_gb48KG = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GB48KG").ToString();
				item_op_id_gr = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GR").ToString();
                // item_op_id_sale_gb joins the three GB code lists. item_op_id_sale_total also
                // appends the GR list, and item_op_id_message below is built from it.
                item_op_id_sale_gb = item_op_id_gb12VD + ',' + item_op_id_gb12VN + ',' + item_op_id_gb48KG;
                item_op_id_sale_total = item_op_id_gb12VD + ',' + item_op_id_gb12VN + ',' + item_op_id_gb48KG + ',' + item_op_id_gr;
                item_sale_group_gb = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GB").ToString();
                item_sale_group_gr = Sys_Report_Config.GetConfigValue("ITEM_GROUP_GR").ToString();
                item_sale_group_12VN = Sys_Report_Config.GetConfigValue("ITEM_GROUP_12VN").ToString();
                item_sale_group_12VD = Sys_Report_Config.GetConfigValue("ITEM_GROUP_12VD").ToString();
                item_sale_group_48KG = Sys_Report_Config.GetConfigValue("ITEM_GROUP_48KG").ToString();
			}
			catch
			{
			}
            // Turns a comma list into an OR of LIKE prefixes. For example "AB??,CD" becomes
            // "(ITEM_ID LIKE 'AB[0-9,A-Z,a-z][0-9,A-Z,a-z]%' OR ITEM_ID LIKE 'CD%')". Each ??
            // stands for two characters from the bracket class.
            item_op_id_message = item_op_id_sale_total.Replace(",", "%' OR ITEM_ID LIKE '");
            // The "????" replacement runs before the "??" one, so a run of four question marks is
            // rewritten as one unit instead of two separate pairs.
            item_op_id_message = item_op_id_message.Replace("????", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_op_id_message = item_op_id_message.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            item_op_id_message = "(ITEM_ID LIKE '" + item_op_id_message + "%')";

            // The same comma-to-LIKE construction is repeated for each subset. These filters go to
            // the DM_ITEM lookups used for tagging, not into the sale queries.
            filter_gb = item_op_id_sale_gb.Replace(",", "%' OR ITEM_ID LIKE '");
            filter_gb = filter_gb.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            filter_gb = "(ITEM_ID LIKE '" + filter_gb + "%')";

            filter_gr = item_op_id_gr.Replace(",", "%' OR ITEM_ID LIKE '");
            filter_gr = filter_gr.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            filter_gr = "(ITEM_ID LIKE '" + filter_gr + "%')";

            filter_gb12VD = item_op_id_gb12VD.Replace(",", "%' OR ITEM_ID LIKE '");
            filter_gb12VD = filter_gb12VD.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            filter_gb12VD = "(ITEM_ID LIKE '" + filter_gb12VD + "%')";

            filter_gb12VN = item_op_id_gb12VN.Replace(",", "%' OR ITEM_ID LIKE '");
            filter_gb12VN = filter_gb12VN.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            filter_gb12VN = "(ITEM_ID LIKE '" + filter_gb12VN + "%')";

            filter_gb48KG = item_op_id_gb48KG.Replace(",", "%' OR ITEM_ID LIKE '");
            filter_gb48KG = filter_gb48KG.Replace("??", "[0-9,A-Z,a-z][0-9,A-Z,a-z]");
            filter_gb48KG = "(ITEM_ID LIKE '" + filter_gb48KG + "%')";

            string SqlString = string.Empty;
            DbCommand dbCommand = null;
            // Whole months between DayStart and DayEnd, counting month and year together. For
            // example, a start in month 11 and an end in month 2 of the next year gives 2 +
            // 12(Y+1) - 11 - 12Y = 3, so the month loop later creates four columns: 11, 12, 01 and
            // 02.
            int numberofmonth = ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12 - ReportPeriod.DayStart.Month - ReportPeriod.DayStart.Year * 12;

            //KY BAO CAO
            if (item_op_id_sale != string.Empty && item_op_id_sale_total != string.Empty)
            {
                // Period sales, grouped per organization, PR detail, item and month. The
                // year-to-date (_LK_) and budget columns are emitted as 0*column so every query in
                // this method returns the same aliased column list.
                SqlString = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,MONTH(TRAN_DATE) AS MONTH, ORGANIZATION_ID, PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME,SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from sale_view " +
                       " where " + this.FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + item_op_id_message + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) +
                      @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_ID,ITEM_ID,MONTH(TRAN_DATE)";

                // Each query in this method loads into Template_Table_Tmp, so rows from sales,
                // budget and returns end up side by side in one table.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);


                // Year-to-date sales from DayStartOfCurrentYear to DayEnd. The values go only into
                // the _LK_ columns and the period columns are zero, so adding this to the previous
                // result does not double the period figures.
                SqlString = @"select 
                                     '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,MONTH(TRAN_DATE) AS MONTH,ORGANIZATION_ID, PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME,ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT,  SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from sale_view " +
                                     " where " + this.FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + item_op_id_message + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) +
                                    @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_ID,ITEM_ID,MONTH(TRAN_DATE)";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);

                // Budget rows of type KHSL that fall within the whole current year. MONTH is fixed
                // to the start month because budgets have no transaction date. The query has no
                // PR_DETAIL_NAME or ITEM_NAME, so those fields stay empty on budget rows, and rows
                // with an empty pr_detail_id are excluded.
                SqlString = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL," + ReportPeriod.DayStart.Month + @" AS MONTH,ORGANIZATION_ID, PR_DETAIL_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT from budget_view " +
                      " where pr_detail_id <> '' AND budget_type_id = 'KHSL' AND " + this.FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) + " AND " + item_op_id_message + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_sale) +
                     @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_ID,ITEM_ID";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);
            }
            else
            {
                // Fallback used when the sale codes are missing. It runs the same period and
                // year-to-date queries without the ITEM_ID pattern and ITEM_OP_ID filters.
                SqlString = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, MONTH(TRAN_DATE) AS MONTH,ORGANIZATION_ID, PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(AMOUNT) AS AMOUNT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from sale_view " +
                      " where " + this.FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + 
                      @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_ID,ITEM_ID,MONTH(TRAN_DATE)";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);


                SqlString = @"select 
                                     '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL,MONTH(TRAN_DATE) AS MONTH,ORGANIZATION_ID, PR_DETAIL_ID, MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from sale_view " +
                                     " where " + this.FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + 
                                    @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_ID,ITEM_ID,MONTH(TRAN_DATE)";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);

                
                // The loop bound is 1, so the body runs once with i = 0 and MONTH becomes
                // DayStart's month, the same as in the branch above.
                for(int i = 0; i < 1 ; i++)
                {
                    // Unlike the budget query in the first branch, this one does not exclude rows
                    // with an empty pr_detail_id.
                    SqlString = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, " + ReportPeriod.DayStart.AddMonths(i).Month + @" AS MONTH,ORGANIZATION_ID, PR_DETAIL_ID, ITEM_ID, SUM(QUANTITY) AS BUDGET_QUANTITY, SUM(AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT from budget_view " +
                      " where budget_type_id = 'KHSL' AND " + this.FilterString + " and day_start >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and day_end <= " + Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
                     @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_ID,ITEM_ID ";

                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);
                }
            }

            //BAN TRA LAI
            if (item_op_id_return != string.Empty)
            {
                // Returns come from purchase_all_view and are multiplied by -1, so adding them to
                // the sales rows gives net figures per organization, PR detail and item. This only
                // runs when ITEM_OP_ID_RETURN is configured.
                SqlString = @"select 
                      '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, MONTH(TRAN_DATE) AS MONTH,ORGANIZATION_ID,  PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME, ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from purchase_all_view " +
                      " where " + this.FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + item_op_id_message + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_return) +
                      @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_ID,ITEM_ID,MONTH(TRAN_DATE)";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);


                // Year-to-date returns, also negated, filling only the _LK_ columns.
                SqlString = @"select 
                                     '' AS TRAN_GROUP,'' AS TRAN_GROUP_DETAIL, MONTH(TRAN_DATE) AS MONTH,ORGANIZATION_ID, PR_DETAIL_ID,MAX(PR_DETAIL_NAME) As PR_DETAIL_NAME,  ITEM_ID,MAX(ITEM_NAME) AS ITEM_NAME, SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, SUM(0*AMOUNT) AS BUDGET_AMOUNT, SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT from purchase_all_view " +
                                     " where " + this.FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + item_op_id_message + " and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_return) +
                                    @" GROUP BY 
                      ORGANIZATION_ID, PR_DETAIL_ID,ITEM_ID,MONTH(TRAN_DATE)";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);

            }
            // pr_detail ends up holding the DM_PR_DETAIL definition and supplies PR_DETAIL_NAME
            // for the PR detail header rows. organization supplies ORGANIZATION_NAME for the
            // organization header rows.
            DataTable pr_detail = GARRERIAMain.TableManager.LoadTableDefinition("DM_ITEM");
            pr_detail = GARRERIAMain.TableManager.LoadTableDefinition("DM_PR_DETAIL");
            DataTable organization = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");
            // FONT_BOLD defaults to 0, so loaded detail rows are plain and only the subtotal rows
            // added later set it to 1. TRAN_ORDER stays null until a row is tagged.
            DataColumn dc = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            dc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("TRAN_ORDER", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            // One item lookup per subset, each limited to ITEM_ID and ITEM_NAME by the LIKE
            // filters built above. Rows.Find below needs each of these tables to have a primary
            // key, which it searches by ITEM_ID value.
            DataTable dt1 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", filter_gb);
            DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", filter_gr);
            DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", filter_gb12VD);           
            DataTable dt4 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", filter_gb12VN);
            DataTable dt5 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_NAME", filter_gb48KG);
            
            // Tags every loaded row. The checks run in a fixed order and later matches overwrite
            // earlier ones. An item matching both the GB and GR patterns ends as GR with order
            // "011". A 12VN, 12VD or 48KG match then resets the group to GB and sets a detail
            // group and a four-digit order. Rows matching nothing keep an empty TRAN_GROUP and a
            // null TRAN_ORDER.
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                dr = dt1.Rows.Find(row["ITEM_ID"]);
                if (dr != null) 
                {
                    row["ITEM_NAME"] = dr["ITEM_NAME"];
                    row["TRAN_GROUP"] = item_sale_group_gb;
                    row["TRAN_ORDER"] = "031";
                }
                dr = dt2.Rows.Find(row["ITEM_ID"]);
                if (dr != null) 
                {
                    row["ITEM_NAME"] = dr["ITEM_NAME"];
                    row["TRAN_GROUP"] = item_sale_group_gr;
                    row["TRAN_ORDER"] = "011";
                }
                // Only the GB and GR lookups replace ITEM_NAME with the localized name; the detail
                // lookups change just the group fields and the order.
                dr = dt4.Rows.Find(row["ITEM_ID"]);
                if (dr != null)
                {
                    row["TRAN_GROUP"] = item_sale_group_gb;
                    row["TRAN_GROUP_DETAIL"] = item_sale_group_12VN;
                    row["TRAN_ORDER"] = "0211";
                }
                dr = dt3.Rows.Find(row["ITEM_ID"]);
                if (dr != null)
                {
                    row["TRAN_GROUP"] = item_sale_group_gb;
                    row["TRAN_GROUP_DETAIL"] = item_sale_group_12VD;
                    row["TRAN_ORDER"] = "0221";
                }
                dr = dt5.Rows.Find(row["ITEM_ID"]);
                if (dr != null)
                {
                    row["TRAN_GROUP"] = item_sale_group_gb;
                    row["TRAN_GROUP_DETAIL"] = item_sale_group_48KG;
                    row["TRAN_ORDER"] = "0231";
                }
            }

            int DecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
			// When crosstablename is empty, crosstabledata stays the empty table created at the
			// start. The per-value loops below then add no columns and no subtotal rows.
			if(crosstablename != string.Empty)
			{
                if (crosstablename == CrosstabConstants.DAY)
                {

                }
                else if (crosstablename == CrosstabConstants.MONTH)
                {
                    // Month dimension: builds one crosstabledata row per month in the period,
                    // keyed by a two-digit month string.
                    crosstabledata = new DataTable();
                    dc = new DataColumn(CrosstabConstants.MONTH_ID, System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dc);

                    dc = new DataColumn(CrosstabConstants.MONTH_NAME, System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dc);

                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns[CrosstabConstants.MONTH_ID] };

                    // Adds MONTH_ID to the template table so each row can be matched to its month
                    // column.
                    dc = new DataColumn(CrosstabConstants.MONTH_ID, System.Type.GetType("System.String"));
                    dc.DefaultValue = "";
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                    foreach (DataRow row1 in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // For example, MONTH 4 becomes "04", which matches the MONTH_ID values
                        // created in the loop below.
                        row1[CrosstabConstants.MONTH_ID] = row1[ReportField.MONTH].ToString().PadLeft(2, '0');
                    }

                    // The cap at 11 allows at most twelve consecutive months. Twelve consecutive
                    // months all have different month numbers, so the primary key on MONTH_ID
                    // never receives a duplicate. Months past the twelfth get no column.
                    for (int j = 0; j <= Math.Min(numberofmonth, 11); j++)
                    {
                        DataRow drnew = crosstabledata.NewRow();
                        drnew[CrosstabConstants.MONTH_ID] = Convert.ToString(ReportPeriod.DayStart.AddMonths(j).Month).PadLeft(2, '0');
                        drnew[CrosstabConstants.MONTH_NAME] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(j).Month) + " - " + ReportPeriod.DayStart.AddMonths(j).Year; ;

                        crosstabledata.Rows.Add(drnew);
                        crosstabledata.AcceptChanges();
                    };
                    // In this branch crosstable is a copy of the same months, so UpdateField hides
                    // and then shows exactly the same set of fields.
                    crosstable = crosstabledata.Copy();
                    crossidfield = CrosstabConstants.MONTH_ID;

                    // Spreads the period quantity into one column per month. For example, a row
                    // with MONTH_ID "04" gets its QUANTITY_WH_CURRENT in QUANTITY_WH_CURRENT_04
                    // and 0 in every other month column. Rows of other months are given an
                    // explicit 0 so the per-month columns have no nulls.
                    foreach (DataRow crossrow in crosstabledata.Rows)
                    {
                        dc = new DataColumn(ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                        foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            if (row[CrosstabConstants.MONTH_ID].ToString() == crossrow[crossidfield].ToString())
                            {
                                row[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]] = row[ReportField.QUANTITY_WH_CURRENT];
                            }
                            else
                            {
                                row[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]] = 0;
                            }
                        }
                    }
                }
                else if (crosstablename == CrosstabConstants.QUARTER)
                {

                }
                else
                {
                    // Any other dimension: the key column of the named table is both the column
                    // matched in the template rows and the column suffix.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    // Only values that appear in sales within the period get a column, in key
                    // order. Values that appear only in budget or year-to-date rows get none.
                    SqlString = @"select distinct " + crossidfield + " from sale_view " +
                               " where " + this.FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " order by " + crossidfield;

                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbCommand, crosstablename);
                    foreach (DataRow crossrow in crosstabledata.Rows)
                    {
                        dc = new DataColumn(ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield], System.Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                        foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            // Template rows are compared on the same key column, so that column
                            // must exist among the loaded columns for this branch to work.
                            if (row[crossidfield].ToString() == crossrow[crossidfield].ToString())
                            {
                                row[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]] = row[ReportField.QUANTITY_WH_CURRENT];
                            }
                            else
                            {
                                row[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]] = 0;
                            }
                        }
                    }
                    // Full definition of the dimension table, which UpdateField uses to hide every
                    // possible value's field and to read display names.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
			}

            // Value columns summed by every GroupTable call below: the fixed totals plus one
            // generated column per cross-tab value.
            string groupfield = "BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT";
            foreach (DataRow crossrow in crosstabledata.Rows)
            {
                groupfield += "," + ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield];
            }
            // Each subtotal table is cleared before it is rebuilt, so nothing from an earlier
            // calculation on the same DataSet remains in it.
            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }
            // Item-level totals across all organizations and PR details, used for the all-units
            // block added next.
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL", "TRAN_GROUP, TRAN_GROUP_DETAIL,ITEM_ID", groupfield);
            DataRow r = null;
            int count = 0;
                                                             
            // Adds the all-units block. For each cross-tab value, one row is added per TOTAL row,
            // carrying just that value's column. With three months and ten items, this adds thirty
            // rows that the final regroup merges back to ten.
            foreach (DataRow crossrow in crosstabledata.Rows)
            {
                count++;
                foreach (DataRow row in DataSet.Tables["TOTAL"].Rows)
                {
                    r = DataSet.Tables[Template_Table_Tmp].NewRow();
                    // PR_DETAIL_ID "000000" and an empty ORGANIZATION_ID mark these rows as the
                    // all-units block. Later grouping by organization collects them under the
                    // empty organization, which the organization header loop skips.
                    r[ReportField.PR_DETAIL_ID] = "000000";
                    r[ReportField.ORGANIZATION_ID] = "";
                    r["TRAN_GROUP"] = row["TRAN_GROUP"];
                    r["TRAN_GROUP_DETAIL"] = row["TRAN_GROUP_DETAIL"];
                    // TRAN_ORDER is derived again from the group values, using the same codes as
                    // the tagging loop, so the block sorts like the detail rows.
                    if (row["TRAN_GROUP"].ToString() == item_sale_group_gr)
                    {
                        r["TRAN_ORDER"] = "011";
                    }
                    else if (row["TRAN_GROUP"].ToString() == item_sale_group_gb)
                    {
                        if (row["TRAN_GROUP_DETAIL"].ToString() == item_sale_group_12VN)
                        {
                            r["TRAN_ORDER"] = "0211";
                        }
                        if (row["TRAN_GROUP_DETAIL"].ToString() == item_sale_group_12VD)
                        {
                            r["TRAN_ORDER"] = "0221";
                        }
                        if (row["TRAN_GROUP_DETAIL"].ToString() == item_sale_group_48KG)
                        {
                            r["TRAN_ORDER"] = "0231";
                        }
                    }
                    r[ReportField.ITEM_ID] = row[ReportField.ITEM_ID];
                    r[ReportField.ITEM_NAME] = row[ReportField.ITEM_NAME];
                    r[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]] = row[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]];

                    // The scalar totals are copied only with the first cross-tab value. Of the
                    // rows added per group, only one carries them, and the others carry only their
                    // own cross-tab column.
                    if (count == 1)
                    {
                        r[ReportField.BUDGET_QUANTITY] = row[ReportField.BUDGET_QUANTITY];
                        r[ReportField.BUDGET_AMOUNT] = row[ReportField.BUDGET_AMOUNT];
                        r[ReportField.QUANTITY_CURRENT] = row[ReportField.QUANTITY_CURRENT];
                        r[ReportField.QUANTITY_WH_CURRENT] = row[ReportField.QUANTITY_WH_CURRENT];
                        r[ReportField.AMOUNT_CURRENT] = row[ReportField.AMOUNT_CURRENT];
                        r[ReportField.QUANTITY_LK_CURRENT] = row[ReportField.QUANTITY_LK_CURRENT];
                        r[ReportField.QUANTITY_WH_LK_CURRENT] = row[ReportField.QUANTITY_WH_LK_CURRENT];
                        r[ReportField.AMOUNT_LK_CURRENT] = row[ReportField.AMOUNT_LK_CURRENT];
            
                    }
                    r[ReportField.MONTH_ID] = row[ReportField.MONTH_ID]; ;
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(r);
                }
            }

            // All four subtotal tables are built before any header rows are appended, so header
            // rows never feed into another subtotal. They do include the all-units rows added
            // above.
            if (DataSet.Tables["TOTAL4"] != null)
            {
                DataSet.Tables["TOTAL4"].Clear();
            }
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL4", ReportField.ORGANIZATION_ID, groupfield);
            if (DataSet.Tables["TOTAL"] != null)
            {
                DataSet.Tables["TOTAL"].Clear();
            }
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL", ReportField.ORGANIZATION_ID + ", " + ReportField.PR_DETAIL_ID, groupfield);
            if (DataSet.Tables["TOTAL2"] != null)
            {
                DataSet.Tables["TOTAL2"].Clear();
            }
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL2", ReportField.ORGANIZATION_ID + ", " + ReportField.PR_DETAIL_ID + ",TRAN_GROUP", groupfield);
            if (DataSet.Tables["TOTAL3"] != null)
            {
                DataSet.Tables["TOTAL3"].Clear();
            }
            Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL3", ReportField.ORGANIZATION_ID + ", " + ReportField.PR_DETAIL_ID + ",TRAN_GROUP,TRAN_GROUP_DETAIL", groupfield);

            
            //FOR EACH CROSSTAB
            count = 0;
            // Organization header rows: bold, TRAN_ORDER "00", with the organization id used as
            // ITEM_ID and ORGANIZATION_NAME as the label when the lookup finds it.
            foreach (DataRow crossrow in crosstabledata.Rows)
            {
                count++;

                foreach (DataRow row in DataSet.Tables["TOTAL4"].Rows)
                {
                    // Skips the empty organization that holds the all-units block.
                    if (row[ReportField.ORGANIZATION_ID].ToString() != string.Empty)
                    {
                        r = DataSet.Tables[Template_Table_Tmp].NewRow();
                        r[ReportField.FONT_BOLD] = 1;
                        r[ReportField.ORGANIZATION_ID] = row[ReportField.ORGANIZATION_ID];
                        r[ReportField.TRAN_ORDER] = "00";
                        r[ReportField.ITEM_ID] = row[ReportField.ORGANIZATION_ID];
                        dr = organization.Rows.Find(row[ReportField.ORGANIZATION_ID]);
                        if (dr != null)
                        {
                            r[ReportField.ITEM_NAME] = dr["ORGANIZATION_NAME"];
                        }

                        r[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]] = row[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]];

                        if (count == 1)
                        {
                            r[ReportField.BUDGET_QUANTITY] = row[ReportField.BUDGET_QUANTITY];
                            r[ReportField.BUDGET_AMOUNT] = row[ReportField.BUDGET_AMOUNT];
                            r[ReportField.QUANTITY_CURRENT] = row[ReportField.QUANTITY_CURRENT];
                            r[ReportField.QUANTITY_WH_CURRENT] = row[ReportField.QUANTITY_WH_CURRENT];
                            r[ReportField.AMOUNT_CURRENT] = row[ReportField.AMOUNT_CURRENT];
                            r[ReportField.QUANTITY_LK_CURRENT] = row[ReportField.QUANTITY_LK_CURRENT];
                            r[ReportField.QUANTITY_WH_LK_CURRENT] = row[ReportField.QUANTITY_WH_LK_CURRENT];
                            r[ReportField.AMOUNT_LK_CURRENT] = row[ReportField.AMOUNT_LK_CURRENT];
                        }
                        r[ReportField.MONTH_ID] = row[ReportField.MONTH_ID];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(r);
                    }
                }
            }
            // PR detail header rows per organization and PR detail, with TRAN_ORDER "01" and the
            // PR detail id used as ITEM_ID.
            count = 0;
            foreach (DataRow crossrow in crosstabledata.Rows)
            {
                count++;
                
                foreach (DataRow row in DataSet.Tables["TOTAL"].Rows)
                {
                    r = DataSet.Tables[Template_Table_Tmp].NewRow();
                    r[ReportField.FONT_BOLD] = 1;
                    r[ReportField.PR_DETAIL_ID] = row[ReportField.PR_DETAIL_ID];
                    r[ReportField.ORGANIZATION_ID] = row[ReportField.ORGANIZATION_ID];
                    r[ReportField.TRAN_ORDER] = "01";

                    r[ReportField.ITEM_ID] = row[ReportField.PR_DETAIL_ID];
                    // When the lookup misses, the fixed label below is used. The "000000"
                    // all-units rows fall here unless DM_PR_DETAIL holds that key.
                    dr = pr_detail.Rows.Find(row[ReportField.PR_DETAIL_ID]);
                    if (dr != null)
                    {
                        r[ReportField.ITEM_NAME] = dr["PR_DETAIL_NAME"];
                    }
                    else
                    {
                        r[ReportField.ITEM_NAME] = "Tổng cộng các đơn vị";
                    }
                    r[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]] = row[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]];

                    if (count == 1)
                    {
                        r[ReportField.BUDGET_QUANTITY] = row[ReportField.BUDGET_QUANTITY];
                        r[ReportField.BUDGET_AMOUNT] = row[ReportField.BUDGET_AMOUNT];
                        r[ReportField.QUANTITY_CURRENT] = row[ReportField.QUANTITY_CURRENT];
                        r[ReportField.QUANTITY_WH_CURRENT] = row[ReportField.QUANTITY_WH_CURRENT];
                        r[ReportField.AMOUNT_CURRENT] = row[ReportField.AMOUNT_CURRENT];
                        r[ReportField.QUANTITY_LK_CURRENT] = row[ReportField.QUANTITY_LK_CURRENT];
                        r[ReportField.QUANTITY_WH_LK_CURRENT] = row[ReportField.QUANTITY_WH_LK_CURRENT];
                        r[ReportField.AMOUNT_LK_CURRENT] = row[ReportField.AMOUNT_LK_CURRENT];
                    }
                    r[ReportField.MONTH_ID] = row[ReportField.MONTH_ID];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(r);
                }
            }
            // Sale group header rows per organization, PR detail and group. GR gets ITEM_ID and
            // order "01", GB gets "02", and any other group, including an empty one, gets neither
            // and keeps its group text as the label.
            count = 0;
            foreach (DataRow crossrow in crosstabledata.Rows)
            {
                count++;
                foreach (DataRow row in DataSet.Tables["TOTAL2"].Rows)
                {
                    r = DataSet.Tables[Template_Table_Tmp].NewRow();
                    r[ReportField.FONT_BOLD] = 1;
                    r[ReportField.PR_DETAIL_ID] = row[ReportField.PR_DETAIL_ID];
                    r[ReportField.ORGANIZATION_ID] = row[ReportField.ORGANIZATION_ID];
                    r["TRAN_GROUP"] = row["TRAN_GROUP"];
                    if (row["TRAN_GROUP"].ToString() == item_sale_group_gr)
                    {
                        r[ReportField.ITEM_ID] = "01";
                        r[ReportField.TRAN_ORDER] = "01";
                    }
                    else if (row["TRAN_GROUP"].ToString() == item_sale_group_gb)
                    {
                        r[ReportField.ITEM_ID] = "02";
                        r[ReportField.TRAN_ORDER] = "02";
                    }
                    r[ReportField.ITEM_NAME] = row["TRAN_GROUP"];

                    r[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]] = row[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]];

                    if (count == 1)
                    {
                        r[ReportField.BUDGET_QUANTITY] = row[ReportField.BUDGET_QUANTITY];
                        r[ReportField.BUDGET_AMOUNT] = row[ReportField.BUDGET_AMOUNT];
                        r[ReportField.QUANTITY_CURRENT] = row[ReportField.QUANTITY_CURRENT];
                        r[ReportField.QUANTITY_WH_CURRENT] = row[ReportField.QUANTITY_WH_CURRENT];
                        r[ReportField.AMOUNT_CURRENT] = row[ReportField.AMOUNT_CURRENT];
                        r[ReportField.QUANTITY_LK_CURRENT] = row[ReportField.QUANTITY_LK_CURRENT];
                        r[ReportField.QUANTITY_WH_LK_CURRENT] = row[ReportField.QUANTITY_WH_LK_CURRENT];
                        r[ReportField.AMOUNT_LK_CURRENT] = row[ReportField.AMOUNT_LK_CURRENT];
                    }
                    r[ReportField.MONTH_ID] = row[ReportField.MONTH_ID];
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(r);
                }
            }
            // Detail group header rows. Rows with an empty TRAN_GROUP_DETAIL, including every GR
            // row, are skipped. The codes "021", "022" and "023" sort these headers before the
            // tagged item rows "0211", "0221" and "0231" under them.
            count = 0;
            foreach (DataRow crossrow in crosstabledata.Rows)
            {
                count++;
                foreach (DataRow row in DataSet.Tables["TOTAL3"].Rows)
                {
                    if (row["TRAN_GROUP_DETAIL"].ToString() != string.Empty)
                    {
                        r = DataSet.Tables[Template_Table_Tmp].NewRow();
                        r[ReportField.FONT_BOLD] = 1;
                        r[ReportField.PR_DETAIL_ID] = row[ReportField.PR_DETAIL_ID];
                        r[ReportField.ORGANIZATION_ID] = row[ReportField.ORGANIZATION_ID];
                        r["TRAN_GROUP"] = row["TRAN_GROUP"];
                        r["TRAN_GROUP_DETAIL"] = row["TRAN_GROUP_DETAIL"];
                        if (row["TRAN_GROUP_DETAIL"].ToString() == item_sale_group_12VN)
                        {
                            r[ReportField.ITEM_ID] = "021";
                            r[ReportField.TRAN_ORDER] = "021";
                        }
                        else if (row["TRAN_GROUP_DETAIL"].ToString() == item_sale_group_12VD)
                        {
                            r[ReportField.ITEM_ID] = "022";
                            r[ReportField.TRAN_ORDER] = "022";
                        }
                        else if (row["TRAN_GROUP_DETAIL"].ToString() == item_sale_group_48KG)
                        {
                            r[ReportField.ITEM_ID] = "023";
                            r[ReportField.TRAN_ORDER] = "023";
                        }
                        r[ReportField.ITEM_NAME] = row["TRAN_GROUP_DETAIL"];

                        r[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]] = row[ReportField.QUANTITY_WH_CURRENT + "_" + crossrow[crossidfield]];

                        if (count == 1)
                        {
                            r[ReportField.BUDGET_QUANTITY] = row[ReportField.BUDGET_QUANTITY];
                            r[ReportField.BUDGET_AMOUNT] = row[ReportField.BUDGET_AMOUNT];
                            r[ReportField.QUANTITY_CURRENT] = row[ReportField.QUANTITY_CURRENT];
                            r[ReportField.QUANTITY_WH_CURRENT] = row[ReportField.QUANTITY_WH_CURRENT];
                            r[ReportField.AMOUNT_CURRENT] = row[ReportField.AMOUNT_CURRENT];
                            r[ReportField.QUANTITY_LK_CURRENT] = row[ReportField.QUANTITY_LK_CURRENT];
                            r[ReportField.QUANTITY_WH_LK_CURRENT] = row[ReportField.QUANTITY_WH_LK_CURRENT];
                            r[ReportField.AMOUNT_LK_CURRENT] = row[ReportField.AMOUNT_LK_CURRENT];
                        }
                        r[ReportField.MONTH_ID] = row[ReportField.MONTH_ID];
                        DataSet.Tables[Template_Table_Tmp].Rows.Add(r);
                    }
                }
            }

            // Regroups the template table into itself on the full key, merging the per-value rows
            // added above into one row per organization, PR detail, group, detail group and
            // ITEM_ID.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, ReportField.ORGANIZATION_ID + ", " + ReportField.PR_DETAIL_ID + ",TRAN_GROUP,TRAN_GROUP_DETAIL,ITEM_ID", groupfield);

            // Expression column giving year-to-date warehouse quantity as a percentage of budget,
            // with 0 when there is no budget. For example, 150 against a budget of 200 gives 75.
            dc = new DataColumn("COMPARE_QUANTITY", System.Type.GetType("System.Decimal"), "IIF(" + ReportField.BUDGET_QUANTITY + " = 0,0," + ReportField.QUANTITY_WH_LK_CURRENT + "/" + ReportField.BUDGET_QUANTITY + "*100)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            dc = new DataColumn("STR_COMPARE_QUANTITY", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Rows whose ratio is 0, including every row without a budget, keep
                // STR_COMPARE_QUANTITY empty. The others show the ratio rounded to two decimal
                // places followed by "%".
                if ((decimal)row["COMPARE_QUANTITY"] != 0)
                {
                    row["STR_COMPARE_QUANTITY"] = Math.Round((decimal)row["COMPARE_QUANTITY"], 2).ToString() + "%";
                }
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
		}

        /// <summary>
        /// Adjusts the generated QUANTITY_WH_CURRENT_&lt;value&gt; fields in sys_reportfield after
        /// the base preparation. It relies on the cross-tab fields that CalculateReport set.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // A primary key on field_id is needed for the Rows.Find calls here and in UpdateField;
            // it is removed again at the end of the method.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            int count = 0;
            int count1 = 0;

            DataRow row;

            //QUANTITY_WH_CURRENT
            row = sys_reportfield.DataTable.Rows.Find(ReportField.QUANTITY_WH_CURRENT);
            // With count1 starting at 0, a visible QUANTITY_WH_CURRENT row only stores its
            // field_order in count1 and raises count to 1. The count1 > 0 branch is not reached
            // with this single check.
            if (row != null && (short)row["visible"] == 1)
            {
                count++;
                if (count1 > 0)
                {
                    count1++;
                    row["field_order"] = count1;
                }
                else
                {
                    count1 = (int)row["field_order"];
                }
            }

            // ok is true only when the QUANTITY_WH_CURRENT field exists and is visible. It selects
            // the single-field layout in UpdateField.
            bool ok = false;
            if (count == 1)
            {
                ok = true;
            }

            //QUANTITY_WH_CURRENT
            row = sys_reportfield.DataTable.Rows.Find(ReportField.QUANTITY_WH_CURRENT);
            if (row != null)
            {
                UpdateField(ReportField.QUANTITY_WH_CURRENT, row, ok);
            }


            sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Copies the base field's settings to each generated field fieldname_&lt;value&gt; and
        /// gives each a display name and a position. It first hides every possible value's field so
        /// that values absent from this run stay hidden.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // crosstable is null before CalculateReport has set it, or when its branch leaves it
            // unset, so nothing is changed then.
            if (crosstable == null)
                return;
            // Hides the field for every value in crosstable. Fields that are not defined in
            // sys_reportfield are skipped by the null check.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow crow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (crow != null)
                {
                    crow["visible"] = 0;
                }
            }

            // Shows only the values found in this run, copying visibility, width, decimals and
            // is_sum from the base field.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow crow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (crow != null)
                {
                    if (onlyone)
                    {
                        crow["visible"] = row["visible"];
                        crow["field_width"] = row["field_width"];
                        crow["decimal_digit"] = row["decimal_digit"];
                        crow["is_sum"] = row["is_sum"];
                        crow["field_group_id"] = "";
                        // In the single-field layout, each column has no field group and is
                        // labelled with its cross-tab value's name.
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, crow["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // Columns are spaced six apart after the base field. For example, a base
                        // order of 10 gives 22 for the first value and 28 for the second.
                        crow["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                    else
                    {
                        crow["visible"] = row["visible"];
                        crow["field_width"] = row["field_width"];
                        crow["decimal_digit"] = row["decimal_digit"];
                        crow["is_sum"] = row["is_sum"];
                        // In the grouped layout, each value gets its own field group id starting
                        // at "2". The group is labelled with the value's name and the column keeps
                        // the base field's display name.
                        crow["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID, crow["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, crow["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(this.Report_ID, row["FIELD_ID"]));
                        crow["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }
            // Saves the changed visibility, widths, groups and orders through sys_reportfield.
            sys_reportfield.UpdateData();
        }
	}
}
