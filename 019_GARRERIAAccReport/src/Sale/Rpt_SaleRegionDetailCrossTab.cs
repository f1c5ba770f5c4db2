/*
 * Builds a sales-by-region report that sets sales, returns and budget for configured operation
 * codes side by side, with one warehouse-quantity column per month or per value of another
 * configured table. CalculateReport reads operation and class codes from report config, loads
 * current-period, year-to-date and budget rows into Template_Table_Tmp, and turns returns into
 * negative amounts on the sale line they map to. It then tags each row with its top-level region
 * and adds per-region subtotals, company item totals and family totals, and a final group-by
 * collapses the months. The fields crosstabledata, crosstable and crossidfield carry the chosen
 * cross columns to Prepare, whose UpdateField shows, orders and captions the matching report
 * fields. GetChildOrganizationRecursive supplies the descendant lists used for region matching.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Systems;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
	/// <summary>
	/// Report whose state between calls lives in the cross-tab fields below: CalculateReport fills
	/// them along with Template_Table_Tmp, and Prepare later reads them through UpdateField to
	/// adjust sys_reportfield. Rows carry TRAN_TYPE 'B' for source data and per-region subtotals,
	/// and 'A' for company totals whose REGION is "000.TOTAL". FONT_BOLD 1 marks the region
	/// subtotal rows and the 001, 002, 003 total rows.
	/// </summary>
	[Serializable]
	public class Rpt_SaleRegionDetailCrossTab: GARRERIAReport
	{
		/// <summary>
		/// Name of the cross-tab dimension, read from CROSS_TAB_TABLE_NAME. "MONTH" builds month
		/// columns, "DAY" and "QUARTER" build none, and any other value is treated as a table name
		/// whose key values become columns.
		/// </summary>
		private string	crosstablename;
		/// <summary>
		/// One row per cross column. CalculateReport starts it as an empty table, so when no
		/// dimension is built every loop over it runs zero times: no cross columns, no per-region
		/// subtotal rows and no total rows are added. UpdateField reads each row's key to find the
		/// report field to show.
		/// </summary>
		private DataTable crosstabledata;
		// For cross table
		private	DataTable	crosstable;
		/// <summary>
		/// Column of crosstabledata holding the key that suffixes each QUANTITY_WH_CURRENT_ column:
		/// "MONTH_ID" for months, otherwise the key column TableManager reports for crosstablename.
		/// crosstable, declared above, supplies the keys to hide and the captions in UpdateField
		/// and stays null until a dimension is built.
		/// </summary>
		private	string		crossidfield;

		/// <summary>
		/// Passes both arguments to the base report; the cross-tab fields stay unset until
		/// CalculateReport runs.
		/// </summary>
		public Rpt_SaleRegionDetailCrossTab(string ma_baocao, GARRERIAMain garreriaMain):base(ma_baocao, garreriaMain)
		{

		}

		/// <summary>
		/// Fills Template_Table_Tmp in fixed stages: config read, SQL loads, a first merge, region
		/// and group tagging, cross columns, summary rows, and a final merge with comparison
		/// columns. Each stage relies on columns added by earlier ones; the subtotal filters need
		/// REGION and MONTH_ID, for instance, so the stages cannot be reordered.
		/// </summary>
		public override void CalculateReport()
		{
			// Return operation code list; when it is empty the two return queries are skipped.
			string item_op_id = string.Empty;
				
			// Sale operation codes in three families: 11, 12 and 13 form the first, 21 and 22 the
			// second, and 3 stands alone. They are used as SQL literals, in DataTable.Compute
			// filters, and as C# strings searched with Contains when TRAN_GROUP is assigned.
			string	item_op_id11	= string.Empty;
			string	item_op_id12	= string.Empty;
			string	item_op_id13	= string.Empty;
			string	item_op_id21= string.Empty;
			string	item_op_id22	= string.Empty;
			string	item_op_id3	= string.Empty;
			string	item_op_id_all	= string.Empty ;
			
			// Class code lists that the return queries map back onto item_op_id11, 13, 21, 22 and
			// 3 through a CASE expression.
			string	traclass_id1	= string.Empty ;
			string	traclass_id13	= string.Empty ;
			string	traclass_id21	= string.Empty ;
			string	traclass_id22	= string.Empty ;
			string	traclass_id3	= string.Empty ;
			string	traclass_id_all	= string.Empty ;
			
			// Budget type list; when it is empty no budget rows are loaded and the BUDGET_ columns
			// hold only the zero sums of the other queries.
			string	plan_type_id	= string.Empty;
			string itemparent1= string.Empty;
			string itemparent2= string.Empty ;
			// Captions for the three family header and total rows, taken from config rather than
			// from DM_ITEM_OP.
			string item_op_123_name = string.Empty;
			string item_op_456_name = string.Empty;
			string item_op_3_name = string.Empty;
			// Receives the PARENT_ORGANIZATION config value; organizations whose parent equals it
			// become the regions of this report.
			string tmp = string.Empty;
			string query = string.Empty;
			DbCommand command = null;
			

			// Scratch references reused for lookups and for every new summary row.
			DataRow	row	=	null;
			DataRow	row1	=	null;

			// All config reads share one try block. If a read throws, every variable not yet
			// assigned keeps its empty default, which later switches off the return queries, the
			// budget queries or the ITEM_OP_ID filter.
			try
			{
				item_op_id = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_RETURN").ToString();

				item_op_id11 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL1").ToString();
				item_op_id12 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BL2").ToString();
				item_op_id13 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_BB").ToString();
				// Comma-joined list for SQL IN clauses via Functions.PopulateString; codes a, b
				// and c give "a,b,c".
				itemparent1 = item_op_id11 + "," + item_op_id12 + "," + item_op_id13 ;
			
				item_op_id21 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG1").ToString();
				item_op_id22 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_TG2").ToString();
				itemparent2 = item_op_id21 + "," + item_op_id22 ;
			
				item_op_id3 = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_SALE_HK").ToString();
			
				// Order is family 3, then family 2, then family 1. Once this line runs the string
				// holds at least four commas, so it is non-empty even when every code is blank;
				// the unfiltered else branch below is reached only when the try stopped before
				// this line.
				item_op_id_all = item_op_id3 + "," + itemparent2 + "," + itemparent1;

				traclass_id1 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BL").ToString();
				traclass_id13 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_BB").ToString();
				traclass_id21 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG1").ToString();
				traclass_id22 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_TG2").ToString();
				traclass_id3 = Sys_Report_Config.GetConfigValue("PR_DETAIL_CLASS_HK").ToString();
				
				traclass_id_all = traclass_id1 + "," + traclass_id13 + "," + traclass_id3 + "," + traclass_id21 + "," + traclass_id22 ;

				plan_type_id = Sys_Report_Config.GetConfigValue("BUDGET_TYPE_ID").ToString();

				item_op_3_name = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_HK").ToString();
				item_op_456_name = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TG").ToString();
				item_op_123_name = Sys_Report_Config.GetConfigValue("ITEM_OP_ID_GROUP_TT").ToString();

				tmp	=	Sys_Report_Config.GetConfigValue("PARENT_ORGANIZATION").ToString();
			}
			catch
			{
				// Empty handler: a failed config read is not reported and the method continues
				// with whatever was read.
				;
			}

			//Crosstable config
			crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
			// Starts empty; only the cross-tab branch below replaces it. crosstablename, read just
			// above, is outside the try, so an exception from that read reaches the caller.
			crosstabledata = new DataTable();

			// Whole months between the period's start and end months, ignoring days. Start month
			// 11 of year Y and end month 2 of year Y+1 give 2 + 12(Y+1) - 11 - 12Y = 3; the MONTH
			// branch builds month_count + 1 columns from it, capped at 12.
			int month_count = ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12 - ReportPeriod.DayStart.Month - ReportPeriod.DayStart.Year * 12;

			// Both branches issue the same current-period, year-to-date and optional budget
			// queries; the first restricts them to the configured operation codes, while the else
			// branch takes every ITEM_OP_ID in sale_view.
			if (item_op_id_all != string.Empty)
			{
				// Current-period sales per PR_DETAIL_ID, organization, operation and calendar
				// month. The real sums fill the *_CURRENT columns, and the 0* sums give zero
				// BUDGET_ and *_LK_CURRENT columns, so this result has the same column list as the
				// other queries loaded into the same table. FilterString comes from the base
				// report and is spliced in as an SQL condition.
				query	=	"select " +
							"'B' AS TRAN_TYPE,'' AS TRAN_GROUP, " + 
							"PR_DETAIL_ID, " + 
							"ORGANIZATION_ID, " + 
							"ITEM_OP_ID, " +
							"MONTH(TRAN_DATE) AS MONTH, "+ 
							"SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, " + 
							"SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
							" SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,  SUM(AMOUNT) AS AMOUNT_CURRENT,  SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " + 
							" SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT ,  SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " + 
							"from sale_view " + 
							" where "+ 
							FilterString + " " + 
							" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + 
							" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
							" and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_all) + 
							" GROUP BY " + 
							"PR_DETAIL_ID, " + 
							"ORGANIZATION_ID, " + 
							"ITEM_OP_ID, " +
							"MONTH(TRAN_DATE) " +
							"";

				// Builds the command from the text; the next call loads its result into
				// Template_Table_Tmp of the report DataSet.
				command			= GARRERIAMain.DbMain.GetSqlStringCommand(query);
				GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

				// Year-to-date counterpart: same grouping, from the first day of the current year
				// through the period end, with real sums in the *_LK_CURRENT columns and zeros
				// elsewhere. Months before the period start are included, so MONTH can hold values
				// the current-period query never returns.
				query	=	"select " +
							"'B' AS TRAN_TYPE,'' AS TRAN_GROUP, " + 
							"PR_DETAIL_ID, " +
							"ORGANIZATION_ID, " +
							"ITEM_OP_ID,  " + 
							"MONTH(TRAN_DATE) AS MONTH," +
							"SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, " + 
							"SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
							" SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,  SUM(0*AMOUNT) AS AMOUNT_CURRENT,  SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " + 
							" SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " + 
							"from sale_view " + 
							" where "+ 
							FilterString + " " + 
							" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + 
							" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
							" and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_all) + 
							" GROUP BY " + 
							"PR_DETAIL_ID, " +
							"ORGANIZATION_ID, " +
							"MONTH(TRAN_DATE), " + 
							"ITEM_OP_ID " +
							"";

				command			= 	GARRERIAMain.DbMain.GetSqlStringCommand(query);
				GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

				// Budget is loaded only when a budget type is configured.
				if (plan_type_id != string.Empty)
				{
					// Budget rows are grouped without a month and stamped with the start month as
					// a literal, so the budget records lying inside the current year all land on
					// one month. With a period starting in month 3, every budget row gets MONTH 3
					// and later MONTH_ID "03". Only BUDGET_QUANTITY and BUDGET_AMOUNT carry real
					// sums, and rows with an empty PR_DETAIL_ID are left out.
					query	=	"select " +
								"'B' AS TRAN_TYPE,'' AS TRAN_GROUP, " + 
								"PR_DETAIL_ID, " +
								"ORGANIZATION_ID, " +
								"ITEM_OP_ID,  "+
								ReportPeriod.DayStart.Month +
								" AS MONTH, "+
								"SUM(QUANTITY) AS BUDGET_QUANTITY, "+
								"SUM(AMOUNT) AS BUDGET_AMOUNT, "+
								" SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT,  SUM(0*AMOUNT) AS AMOUNT_CURRENT,  SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, " + 
								" SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT " + 
								"from budget_view " + 
								" where " + 
								" PR_DETAIL_ID <> '' " + 
								" AND budget_type_id in " + Functions.PopulateString(plan_type_id)  +
								" AND " + 
								FilterString + 
								" and day_start >= " + 
								Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
								" and day_end <= " + 
								Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
								" and ITEM_OP_ID in " + Functions.PopulateString(item_op_id_all) + 
								" GROUP BY " + 
								"PR_DETAIL_ID, " +
								"ORGANIZATION_ID, " + 
								"ITEM_OP_ID " +
								"";

					command			= GARRERIAMain.DbMain.GetSqlStringCommand(query);
					GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);
				}
			}
			else
			{
				// Same current-period query as the filtered branch, without the ITEM_OP_ID
				// restriction.
				query	=	"select " +
							"'B' AS TRAN_TYPE,'' AS TRAN_GROUP, " + 
							"PR_DETAIL_ID, " +
							"ORGANIZATION_ID, " +
							"ITEM_OP_ID, " + 
							"MONTH(TRAN_DATE) AS MONTH, "+ 
							"SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, " + 
							"SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
							" SUM(QUANTITY) AS QUANTITY_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,  SUM(AMOUNT) AS AMOUNT_CURRENT,  SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " + 
							" SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT ,  SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " + 
							"from sale_view " + 
							" where "+ 
							FilterString + " " + 
							" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + 
							" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
							" GROUP BY " + 
							"PR_DETAIL_ID, " +
							"ORGANIZATION_ID, " +
							"ITEM_OP_ID, " +
							"MONTH(TRAN_DATE) " +
							"";

				command			= 	GARRERIAMain.DbMain.GetSqlStringCommand(query);
				GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

				// Same year-to-date query as the filtered branch, without the ITEM_OP_ID
				// restriction.
				query	=	"select " +
							"'B' AS TRAN_TYPE,'' AS TRAN_GROUP, " + 
							"PR_DETAIL_ID, " +
							"ORGANIZATION_ID, " +
							"ITEM_OP_ID,  " + 
							"MONTH(TRAN_DATE) AS MONTH," +
							"SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, " + 
							"SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
							" SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT,  SUM(0*AMOUNT) AS AMOUNT_CURRENT,  SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " + 
							" SUM(QUANTITY) AS QUANTITY_LK_CURRENT , SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(AMOUNT) AS AMOUNT_LK_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " + 
							"from sale_view " + 
							" where "+ 
							FilterString + " " + 
							" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + 
							" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
							" GROUP BY " + 
							"PR_DETAIL_ID, " +
							"ORGANIZATION_ID, " +
							"MONTH(TRAN_DATE), " +
							"ITEM_OP_ID " +
							"";

				command			= 	GARRERIAMain.DbMain.GetSqlStringCommand(query);
				GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);
				

				if (plan_type_id != string.Empty)
				{
					// Same budget query as the filtered branch, without the ITEM_OP_ID
					// restriction.
					query	=	"select " +
								"'B' AS TRAN_TYPE,'' AS TRAN_GROUP, " + 
								"PR_DETAIL_ID, " +
								"ORGANIZATION_ID, " +
								"ITEM_OP_ID,  "+
								ReportPeriod.DayStart.Month +
								" AS MONTH, "+
								"SUM(QUANTITY) AS BUDGET_QUANTITY, "+
								"SUM(AMOUNT) AS BUDGET_AMOUNT, "+
								" SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_CURRENT,  SUM(0*AMOUNT) AS AMOUNT_CURRENT,  SUM(0*AMOUNT) AS AMOUNT_EXTRA_CURRENT, " + 
								" SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT , SUM(0*QUANTITY) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_EXTRA_LK_CURRENT " + 
								"from budget_view " + 
								" where " + 
								" PR_DETAIL_ID <> '' " + 
								" AND budget_type_id in " + Functions.PopulateString(plan_type_id)  +
								" AND " + 
								FilterString + 
								" and day_start >= " + 
								Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
								" and day_end <= " + 
								Functions.ParseDate(ReportPeriod.DayEndOfCurrentYear) +
								" GROUP BY " + 
								"PR_DETAIL_ID, " +
								"ORGANIZATION_ID, " + 
								"ITEM_OP_ID " +
								"";

					command			= GARRERIAMain.DbMain.GetSqlStringCommand(query);
					GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);
				}
				
			}

			// Returns are read from purchase_all_view for the return codes and written as negative
			// amounts under the sale operation their class maps to, so after the merge a return
			// nets against the matching sale line. A PR_DETAIL_CLASS_ID in none of the class lists
			// gets a NULL ITEM_OP_ID. No WHEN maps to item_op_id12, so returns never reduce that
			// line.
			if (item_op_id != string.Empty)
			{
			
				//Hàng trả lại
				query	=  "SELECT " + 
							"'B' AS TRAN_TYPE,'' AS TRAN_GROUP, " + 
							"PR_DETAIL_ID, " +
							"ORGANIZATION_ID, " +
							"MONTH(TRAN_DATE) AS MONTH, " +
							" CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(traclass_id1) + 
							" THEN '" + item_op_id11.Trim()  + "' " +
							" WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(traclass_id13) + 
							" THEN '" + item_op_id13.Trim()  + "' " +
							" WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(traclass_id21) + 
							" THEN '" + item_op_id21.Trim()  + "' " +
							" WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(traclass_id22) + 
							" THEN '" + item_op_id22.Trim()  + "' " +
							" WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(traclass_id3) + 
							" THEN '" + item_op_id3.Trim()  + "' END AS ITEM_OP_ID, " +
							"SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, " + 
							"SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
							" (-1)*SUM(QUANTITY) AS QUANTITY_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_CURRENT, (-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " + 
							" SUM(0*QUANTITY) AS QUANTITY_LK_CURRENT ,SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, SUM(0*AMOUNT) AS AMOUNT_LK_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " + 
							"FROM purchase_all_view  " +
							" WHERE " +
							FilterString + 
							" AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) +
							" AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
							" AND ITEM_OP_ID IN " + Functions.PopulateString(item_op_id)  +
							" GROUP BY  " +
							"PR_DETAIL_ID, " +
							"ORGANIZATION_ID, " +
							"ITEM_OP_ID,PR_DETAIL_CLASS_ID, MONTH(TRAN_DATE)";

				// Loads current-period returns; (-1)*SUM makes each total negative, so a returned
				// quantity of 5 becomes -5 in QUANTITY_CURRENT.
				command			= 	GARRERIAMain.DbMain.GetSqlStringCommand(query);
				GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

				// Year-to-date returns: the same class mapping and sign change, applied to the
				// *_LK_CURRENT columns from the start of the current year.
				query	=  "SELECT " + 
							"'B' AS TRAN_TYPE,'' AS TRAN_GROUP, " +
							"PR_DETAIL_ID, " +
							"ORGANIZATION_ID, " +
							"MONTH(TRAN_DATE) AS MONTH, " +
							" CASE WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(traclass_id1) + 
							" THEN '" + item_op_id11.Trim()  + "' " +
							" WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(traclass_id13) + 
							" THEN '" + item_op_id13.Trim()  + "' " +
							" WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(traclass_id21) + 
							" THEN '" + item_op_id21.Trim()  + "' " +
							" WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(traclass_id22) + 
							" THEN '" + item_op_id22.Trim()  + "' " +
							" WHEN PR_DETAIL_CLASS_ID IN " + Functions.PopulateString(traclass_id3) + 
							" THEN '" + item_op_id3.Trim()  + "' END AS ITEM_OP_ID	 , " +
							"SUM(0*QUANTITY_WH) AS BUDGET_QUANTITY, " + 
							"SUM(0*AMOUNT) AS BUDGET_AMOUNT, " + 
							" SUM(0*QUANTITY) AS QUANTITY_CURRENT , SUM(0*QUANTITY_EXTRA) AS QUANTITY_EXTRA_CURRENT, SUM(0*QUANTITY_WH) AS QUANTITY_WH_CURRENT, SUM(0*AMOUNT_ORIG) AS AMOUNT_ORIG_CURRENT, SUM(0*AMOUNT) AS AMOUNT_CURRENT, SUM(0*AMOUNT_EXTRA) AS AMOUNT_EXTRA_CURRENT, " + 
							" (-1)*SUM(QUANTITY) AS QUANTITY_LK_CURRENT , (-1)*SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA_LK_CURRENT, (-1)*SUM(QUANTITY_WH) AS QUANTITY_WH_LK_CURRENT, (-1)*SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_LK_CURRENT, (-1)*SUM(AMOUNT) AS AMOUNT_LK_CURRENT,(-1)*SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_LK_CURRENT " + 
							"FROM purchase_all_view  " +
							" WHERE " +
							FilterString + 
							" AND TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
							" AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
							" AND ITEM_OP_ID IN " + Functions.PopulateString(item_op_id)  +
							" GROUP BY  " +
							"PR_DETAIL_ID, " +
							"ORGANIZATION_ID, " +
							"ITEM_OP_ID,PR_DETAIL_CLASS_ID, MONTH(TRAN_DATE)";

				command			= 	GARRERIAMain.DbMain.GetSqlStringCommand(query);
				GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);
			}
			
		
			//Group before process
			Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, 
				"TRAN_TYPE,PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID, MONTH",
				"BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT");
			
			//Add more fields 
			DataColumn			column	=	null;
			// The Functions.GroupTable call just above groups the loaded rows on TRAN_TYPE,
			// PR_DETAIL_ID, ORGANIZATION_ID, ITEM_OP_ID and MONTH and totals the fourteen
			// measures, so sales, returns and budget for one key meet in one row. REGION receives
			// the ID of the top-level organization in the loop below.
			column	=	new DataColumn("REGION", System.Type.GetType("System.String"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
			
			// Holds the PR_DETAIL name on data rows and the operation or family caption on summary
			// rows.
			column	=	new DataColumn("PR_DETAIL_NAME", System.Type.GetType("System.String"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

			// Default 0 leaves data rows and the company item totals plain; the region subtotal
			// rows and the 001, 002, 003 rows set it to 1.
			column				=	new	DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
			column.DefaultValue	=	0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

			//Update traclass and itemspec name
			DataTable	dm_pr_detail			=	GARRERIAMain.TableManager.LoadTableDefinition("DM_PR_DETAIL");
			// Only the configured operation codes are loaded; Rows.Find searches it by ITEM_OP_ID,
			// so that must be its key.
			DataTable	dm_itemop_parentname	=	GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM_OP","ITEM_OP_ID,ITEM_OP_NAME","ITEM_OP_ID IN " + Functions.PopulateString(item_op_id_all) + " ");
			// Top-level organizations, those whose parent is the PARENT_ORGANIZATION value; each
			// becomes one REGION.
			DataTable	dm_organization			=	GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION","ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID","PARENT_ORGANIZATION_ID = '" + tmp + "' ");
			// Full organization list, walked by GetChildOrganizationRecursive to gather
			// descendants.
			DataTable	dm_organization_all		=	GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");

			string organization = string.Empty;
			decimal value01,value02,value03 , value04,value05 ,value06,value07,value08;
			// The outer loop runs once per region and the inner loop visits every data row, so
			// each row is tested against each region; the name and TRAN_GROUP steps inside repeat
			// for every region with the same result.
			foreach(DataRow org in dm_organization.Rows)
			{ 
				// Comma-joined descendants followed by the region's own ID. A region A with
				// children B and C, where C has child D, yields "B,C,D," + "A" = "B,C,D,A".
				organization = GetChildOrganizationRecursive(dm_organization_all,org["ORGANIZATION_ID"].ToString())+ org["ORGANIZATION_ID"].ToString();                    
				foreach	(DataRow dr	in DataSet.Tables[Template_Table_Tmp].Rows)
				{
					// Rows with a blank PR_DETAIL_ID keep their name unset.
					if	(dr["PR_DETAIL_ID"].ToString().Trim() != string.Empty)
					{
						row	=	dm_pr_detail.Rows.Find(dr["PR_DETAIL_ID"]);
						if	(row != null)
						{
							dr["PR_DETAIL_NAME"] = row["PR_DETAIL_NAME"];
						}
						else
						{	
							// An unknown PR_DETAIL_ID gets an empty name rather than null.
							dr["PR_DETAIL_NAME"]	=	"";
						}
					}
						
					// This is a whole-ID match on the joined ID list. When a
					// row matches several top-level regions, the last one in dm_organization wins.
					// A row that matches none keeps REGION null and drops out of every per-region
					// subtotal.
					if(("," + organization + ",").Contains("," + dr["ORGANIZATION_ID"].ToString() + ","))
					{
						dr["REGION"] = org["ORGANIZATION_ID"]; 
					}


					// add tran_group tinh tong
					// hang ban
					if (item_op_id11.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
					{ 
						// Contains checks whether the configured code contains the row's trimmed
						// ITEM_OP_ID as a substring, and each later match overwrites the earlier
						// one. A row with a NULL or empty ITEM_OP_ID, such as an unmapped return,
						// passes every test because any string contains the empty string, and ends
						// with "0311". The concatenations give 01111, 01121, 01131, 02111, 02121
						// and 0311.
						dr["TRAN_GROUP"] = "011" + "11"; 
					}
					if (item_op_id12.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
					{ 
						dr["TRAN_GROUP"] = "011" + "21"; 
					}
					if (item_op_id13.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
					{ 
						dr["TRAN_GROUP"] = "011" + "31"; 
					}

					if (item_op_id21.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
					{ 
						dr["TRAN_GROUP"] = "021" + "11"; 
					}

					if (item_op_id22.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
					{ 
						dr["TRAN_GROUP"] = "021" + "21"; 
					}

					if (item_op_id3.Contains(dr["ITEM_OP_ID"].ToString().Trim()))
					{ 
						dr["TRAN_GROUP"] = "031" + "1"; 
					}
				}

			}


			decimal	valuedecimaldigit = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
			//Crosstable process
			if(crosstablename != string.Empty && crosstablename != "DAY")
			{
				// Only MONTH builds crosstabledata here. Under QUARTER or DAY, crosstabledata
				// stays empty and adds no cross columns.
				if(crosstablename == "MONTH")
				{
					//Init the crosstabledata
					crosstabledata	=	new DataTable();
					// Month dimension: one row per month column, keyed by a two-digit MONTH_ID and
					// carrying a caption.
					column	=	new	System.Data.DataColumn("MONTH_ID", System.Type.GetType("System.String"));
					crosstabledata.Columns.Add(column);
					column	=	new	System.Data.DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
					crosstabledata.Columns.Add(column);
					// Primary key on MONTH_ID; the 12-month cap below keeps month numbers in the
					// range distinct, so keys never clash.
					crosstabledata.PrimaryKey	=	new System.Data.DataColumn[] {crosstabledata.Columns["MONTH_ID"]};

					// Matching MONTH_ID column on the data table, so data rows are matched to
					// month columns by string.
					column	=	new	System.Data.DataColumn("MONTH_ID", System.Type.GetType("System.String"));
					column.DefaultValue	=	string.Empty;
					DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
					//Update CrossTable value
					foreach	(System.Data.DataRow dr	in DataSet.Tables[Template_Table_Tmp].Rows)
					{
						// MONTH 3 becomes "03", matching the keys built below.
						dr["MONTH_ID"]	=	dr["MONTH"].ToString().PadLeft(2,'0');
					}
					//Update Crosstabledata
					for (int i = 0 ; i <= Math.Min(month_count, 11) ; i++)
					{
						// i runs from 0 to month_count but never past 11, so a period spanning
						// more than a year still yields 12 columns starting at the start month.
						row	=	crosstabledata.NewRow();
						// Start month 11 with month_count 3 gives keys "11", "12", "01" and "02".
						row["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2,'0');
						// The caption joins the month name from ReportPeriod.GetMonth with that
						// month's year, " - " between them.
						row["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain,ReportPeriod.DayStart.AddMonths(i).Month) +  " - " + ReportPeriod.DayStart.AddMonths(i).Year;
						crosstabledata.Rows.Add(row);
					}
					
					crosstabledata.AcceptChanges();
					// crosstable gets a separate copy, used by UpdateField to hide month fields
					// and look up captions.
					crosstable		= crosstabledata.Copy();
					crossidfield	= "MONTH_ID";
					
					foreach(System.Data.DataRow dr	in	crosstabledata.Rows)
					{
						// One decimal column per month, named QUANTITY_WH_CURRENT_03 and so on.
						// Each data row copies its QUANTITY_WH_CURRENT into the column of its own
						// month and 0 into the others: a month-03 row with 40 units has 40 in _03
						// and 0 in every other month column.
						column	=	new System.Data.DataColumn("QUANTITY_WH_CURRENT_"+ dr[crossidfield], System.Type.GetType("System.Decimal"));
						DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
						foreach (System.Data.DataRow dtrow in DataSet.Tables[Template_Table_Tmp].Rows)
						{
							if(dtrow["MONTH_ID"].ToString() == dr[crossidfield].ToString() )
							{
								dtrow["QUANTITY_WH_CURRENT_"+ dr[crossidfield]]	=	dtrow["QUANTITY_WH_CURRENT"];
							}
							else
							{
								if(dtrow["MONTH_ID"].ToString() != dr[crossidfield].ToString())
								{
									dtrow["QUANTITY_WH_CURRENT_"+ dr[crossidfield]]	=	0;
								}
							}
						}
					}
				}
				else if (crosstablename != "QUARTER")
				{
					// Any other dimension name is a table; its key column supplies both the column
					// suffix and the crosstabledata column.
					crossidfield	=	GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
					// Distinct key values used by sales in the period, sorted, so each becomes one
					// column.
					query	=	"select distinct " + crossidfield + 
								" from sale_view " + 
								" where " + 
								FilterString + 
								" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + 
								" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
								" order by " + crossidfield;

					command			=	GARRERIAMain.DbMain.GetSqlStringCommand(query);
					crosstabledata	=	GARRERIAMain.DbMain.LoadDataTable(command, crosstablename);

					foreach(System.Data.DataRow dr	in	crosstabledata.Rows)
					{
						// Same column-per-value spread as the month branch, comparing each data
						// row's MONTH_ID with the key value.
						column	=	new System.Data.DataColumn("QUANTITY_WH_CURRENT_"+ dr[crossidfield], System.Type.GetType("System.Decimal"));
						DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
						foreach (System.Data.DataRow dtrow in DataSet.Tables[Template_Table_Tmp].Rows)
						{
							if(dtrow["MONTH_ID"].ToString() == dr[crossidfield].ToString() )
							{
								dtrow["QUANTITY_WH_CURRENT_"+ dr[crossidfield]]	=	dtrow["QUANTITY_WH_CURRENT"];
							}
							else
							{
								dtrow["QUANTITY_WH_CURRENT_"+ dr[crossidfield]]	=	0;
							}
						}
					}

					// Definition of the dimension table, used by UpdateField to hide fields and,
					// via GetRowValue, to caption them.
					crosstable	=	GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
				}
			}
			
			
			// The fourteen measure columns, extended below with one QUANTITY_WH_CURRENT_ column
			// per cross value; this list drives both totals tables and the final merge.
			string	datacolumnnames	=	"BUDGET_QUANTITY, BUDGET_AMOUNT, QUANTITY_CURRENT,QUANTITY_WH_CURRENT,QUANTITY_EXTRA_CURRENT,AMOUNT_ORIG_CURRENT,AMOUNT_EXTRA_CURRENT,AMOUNT_CURRENT,QUANTITY_LK_CURRENT,QUANTITY_WH_LK_CURRENT,QUANTITY_EXTRA_LK_CURRENT,AMOUNT_ORIG_LK_CURRENT,AMOUNT_EXTRA_LK_CURRENT,AMOUNT_LK_CURRENT";

			foreach	(System.Data.DataRow dr	in crosstabledata.Rows)
			{
				// With month keys "11" and "12" the list ends in
				// ",QUANTITY_WH_CURRENT_11,QUANTITY_WH_CURRENT_12".
				datacolumnnames	=	datacolumnnames + ",QUANTITY_WH_CURRENT_"+ dr[crossidfield];
			}

			// If TOTAL already exists in the DataSet it is emptied before regrouping, so its rows
			// come only from this run; TOTAL2 below is handled the same way.
			if (DataSet.Tables["TOTAL"] != null)
			{
				DataSet.Tables["TOTAL"].Clear();
			}

			// One row per REGION value; the subtotal loop below iterates these to know which
			// regions to total.
			Functions.GroupTable(DataSet,Template_Table_Tmp,"TOTAL","REGION",datacolumnnames);

			if (DataSet.Tables["TOTAL2"]!=null)
			{
				DataSet.Tables["TOTAL2"].Clear();
			}
			// One row per ITEM_OP_ID across all regions and months, each cross column holding that
			// month's total. It is built before any summary row is added, so it covers source rows
			// only.
			Functions.GroupTable(DataSet,Template_Table_Tmp,"TOTAL2","ITEM_OP_ID",datacolumnnames);

			// add them dong tong ban hang

			
			
			// chi tiêu 
			int	i2	=	0;
			// Per-region subtotals: for every cross value and every region in TOTAL, eight rows
			// are added, a header plus one row per code for the first two families, and one row
			// for the third. Each stores its code in PR_DETAIL_ID and leaves ITEM_OP_ID unset, so
			// the ITEM_OP_ID filters of later Compute calls never count these added rows.
			foreach	(DataRow dr	in crosstabledata.Rows) 
			{
				i2	=	i2	+	1;
				 
				foreach(System.Data.DataRow dtr in DataSet.Tables["TOTAL"].Rows)					
				{							
					// group b
					row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
					// Header of the first family: TRAN_GROUP "011", PR_DETAIL_ID "01", captioned
					// with item_op_123_name.
					row["TRAN_GROUP"] = "011";
					row["TRAN_TYPE"] = "B";
					row["REGION"] = dtr["REGION"];
					row["PR_DETAIL_ID"] = "01";
					row["PR_DETAIL_NAME"] = item_op_123_name;
					row["MONTH_ID"] = dr["MONTH_ID"];
					row["FONT_BOLD"] = 1;

					try
					{
						// Compute returns DBNull when no row matches the filter, and casting
						// DBNull to decimal throws, so the catch turns an empty match into 0;
						// every measure below follows the same pattern. A null region becomes ''
						// in the filter and matches no row.
						value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
							"(ITEM_OP_ID = '" + item_op_id11 +
							"' OR ITEM_OP_ID = '" + item_op_id12 +
							"' OR ITEM_OP_ID = '" + item_op_id13 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"'  AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value01	=	0;
					}

					try
					{
						value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
							"(ITEM_OP_ID = '" + item_op_id11 +
							"' OR ITEM_OP_ID = '" + item_op_id12 +
							"' OR ITEM_OP_ID = '" + item_op_id13 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"'  AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value02	=	0;
					}

					try
					{
						value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id11 +
							"' OR ITEM_OP_ID = '" + item_op_id12 +
							"' OR ITEM_OP_ID = '" + item_op_id13 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"'  AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value03	=	0;
					}
				
					try
					{
						value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id11 +
							"' OR ITEM_OP_ID = '" + item_op_id12 +
							"' OR ITEM_OP_ID = '" + item_op_id13 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"'  AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value04	=	0;
					}
				
					try
					{
						value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id11 +
							"' OR ITEM_OP_ID = '" + item_op_id12 +
							"' OR ITEM_OP_ID = '" + item_op_id13 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"'  AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value05	=	0;
					}
				
					try
					{
						value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id11 +
							"' OR ITEM_OP_ID = '" + item_op_id12 +
							"' OR ITEM_OP_ID = '" + item_op_id13 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"'  AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value06	=	0;
					}
				
					try
					{
						value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id11 +
							"' OR ITEM_OP_ID = '" + item_op_id12 +
							"' OR ITEM_OP_ID = '" + item_op_id13 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"'  AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value07	=	0;
					}
				
					try
					{
						value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id11 +
							"' OR ITEM_OP_ID = '" + item_op_id12 +
							"' OR ITEM_OP_ID = '" + item_op_id13 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"'  AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value08	=	0;
					}
				
					// Only eight of the fourteen measures are filled on summary rows; the EXTRA
					// and ORIG columns stay null. The month's warehouse quantity goes both to
					// QUANTITY_WH_CURRENT and to that month's cross column.
					row["BUDGET_QUANTITY"]	=	value01;
					row["BUDGET_AMOUNT"]	=  	value02	;
					row["QUANTITY_CURRENT"]	=  	value03	;
					row["QUANTITY_WH_CURRENT"]	=  	value04	;
					row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	=  	value04	;				
					row["AMOUNT_CURRENT"]	=  	value07	;
					row["QUANTITY_LK_CURRENT"]	=	value05	;
					row["QUANTITY_WH_LK_CURRENT"]	=  	value06	;
					row["AMOUNT_LK_CURRENT"]	=  	value08	;
					// Once added, the row is visible to later Compute calls, but its unset
					// ITEM_OP_ID keeps it out of their sums.
					DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
				
				
					// --- group b
					row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
					// Item row for item_op_id11: TRAN_GROUP "0111", caption from DM_ITEM_OP,
					// totals limited to that one code.
					row["TRAN_GROUP"] = "0" + "1" + "11";
					row["TRAN_TYPE"] = "B";
					row["REGION"] = dtr["REGION"]	;	
					row["PR_DETAIL_ID"] = item_op_id11;
					row["MONTH_ID"] = dr["MONTH_ID"];
					row["FONT_BOLD"] = 1;	

					// Looked up by the configured code; a code missing from DM_ITEM_OP gives an
					// empty caption.
					row1	=	dm_itemop_parentname.Rows.Find(item_op_id11);
					if	(row1 != null)
					{
						row["PR_DETAIL_NAME"] =  row1["ITEM_OP_NAME"];
					}
					else
					{
						row["PR_DETAIL_NAME"] =  "";
					}
						
					try
					{
						value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
							"ITEM_OP_ID = '" + item_op_id11 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "' " ));
					}
					catch
					{
						value01	=	0;
					}

					try
					{
						value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
							"ITEM_OP_ID = '" + item_op_id11 +
							"'  AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value02	=	0;
					}
				
					try
					{
						value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id11 +
							"'  AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value03	=	0;
					}
				
					try
					{
						value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id11 +
							"'  AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value04	=	0;
					}
				
					try
					{
						value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id11 +
							"'  AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value05	=	0;
					}
				
					try
					{
						value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id11 +
							"'  AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value06	=	0;
					}
				
					try
					{
						value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id11 +
							"'  AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value07	=	0;
					}
				
					try
					{
						value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id11 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value08	=	0;
					}
				
					row["BUDGET_QUANTITY"]	=	value01;
					row["BUDGET_AMOUNT"]	=  	value02	;
					row["QUANTITY_CURRENT"]	=  	value03	;
					row["QUANTITY_WH_CURRENT"]	=  	value04	;
					row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	=  	value04	;				
					row["AMOUNT_CURRENT"]	=  	value07	;
					row["QUANTITY_LK_CURRENT"]	=	value05	;
					row["QUANTITY_WH_LK_CURRENT"]	=  	value06	;
					row["AMOUNT_LK_CURRENT"]	=  	value08	;
					DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
					
					//---	2
					row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
					// Item row for item_op_id12, TRAN_GROUP "0112".
					row["TRAN_GROUP"] = "0" + "1" + "12";
					row["REGION"] = dtr["REGION"];
					row["TRAN_TYPE"] = "B";
					row["PR_DETAIL_ID"] = item_op_id12;
					row["MONTH_ID"] = dr["MONTH_ID"];
					row["FONT_BOLD"] = 1;	
					row1	=	dm_itemop_parentname.Rows.Find(item_op_id12);
					if	(row1 != null)
					{
						row["PR_DETAIL_NAME"] =  row1["ITEM_OP_NAME"];
					}
					else
					{
						row["PR_DETAIL_NAME"] =  "";
					}

					try
					{
						value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
							"ITEM_OP_ID = '" + item_op_id12 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "' "));
					}
					catch
					{
						value01	=	0;
					}

					try
					{
						value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
							"ITEM_OP_ID = '" + item_op_id12 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "' "));
					}
					catch
					{
						value02	=	0;
					}
				
					try
					{
						value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id12 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value03	=	0;
					}
				
					try
					{
						value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id12 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value04	=	0;
					}
				
					try
					{
						value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id12 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value05	=	0;
					}
				
					try
					{
						value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id12 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value06	=	0;
					}
				
					try
					{
						value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id12 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value07	=	0;
					}
				
					try
					{
						value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id12 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value08	=	0;
					}
				
					row["BUDGET_QUANTITY"]		=	value01;
					row["BUDGET_AMOUNT"]		=	value02	;
					row["QUANTITY_CURRENT"]		=	value03	;
					row["QUANTITY_WH_CURRENT"]		=	value04	;
					row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]		=	value04	;				
					row["AMOUNT_CURRENT"]		=	value07	;
					row["QUANTITY_LK_CURRENT"]	=	value05	;
					row["QUANTITY_WH_LK_CURRENT"]	=	value06	;
					row["AMOUNT_LK_CURRENT"]	=	value08	;
					DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

					//---	3
					row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
					// Item row for item_op_id13, TRAN_GROUP "0113".
					row["TRAN_GROUP"] = "0" + "1" + "13";
					row["TRAN_TYPE"] = "B";
					row["REGION"] = dtr["REGION"];
					row["PR_DETAIL_ID"] = item_op_id13;
					row["MONTH_ID"] = dr["MONTH_ID"];
					row["FONT_BOLD"] = 1;	
					row1	=	dm_itemop_parentname.Rows.Find(item_op_id13);
					if	(row1 != null)
					{
						row["PR_DETAIL_NAME"] =  row1["ITEM_OP_NAME"];
					}
					else
					{
						row["PR_DETAIL_NAME"] =  "";
					}

					try
					{
						value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
							"ITEM_OP_ID = '" + item_op_id13 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "' "));
					}
					catch
					{
						value01	=	0;
					}

					try
					{
						value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
							"ITEM_OP_ID = '" + item_op_id13 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "' "));
					}
					catch
					{
						value02	=	0;
					}				
				
					try
					{
						value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id13 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value03	=	0;
					}
				
					try
					{
						value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id13 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value04	=	0;
					}
				
					try
					{
						value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id13 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value05	=	0;
					}
				
					try
					{
						value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id13 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value06	=	0;
					}
				
					try
					{
						value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id13 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value07	=	0;
					}
				
					try
					{
						value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id13 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value08	=	0;
					}
				
					row["BUDGET_QUANTITY"]	=	value01;
					row["BUDGET_AMOUNT"]	=  	value02	;
					row["QUANTITY_CURRENT"]	=  	value03	;
					row["QUANTITY_WH_CURRENT"]	=  	value04	;
					row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	=  	value04	;				
					row["AMOUNT_CURRENT"]	=  	value07	;
					row["QUANTITY_LK_CURRENT"]	=	value05	;
					row["QUANTITY_WH_LK_CURRENT"]	=  	value06	;
					row["AMOUNT_LK_CURRENT"]	=  	value08	;
					DataSet.Tables[Template_Table_Tmp].Rows.Add(row);					

					// tung gian 
					// group b
					row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
					// Header of the second family: TRAN_GROUP "021", PR_DETAIL_ID "02", summing
					// item_op_id21 and item_op_id22.
					row["TRAN_GROUP"] = "02" + "1";
					row["TRAN_TYPE"] = "B";
					row["REGION"] = dtr["REGION"];
					row["PR_DETAIL_ID"] = "02";
					row["PR_DETAIL_NAME"] = item_op_456_name;
					row["MONTH_ID"] = dr["MONTH_ID"];
					row["FONT_BOLD"] = 1;


					try
					{
						value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
							"(ITEM_OP_ID = '" + item_op_id21 +
							"' OR ITEM_OP_ID = '" + item_op_id22 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value01	=	0;
					}

					try
					{
						value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
							"(ITEM_OP_ID = '" + item_op_id21 +
							"' OR ITEM_OP_ID = '" + item_op_id22 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value02	=	0;
					}
				
					try
					{
						value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id21 +
							"' OR ITEM_OP_ID = '" + item_op_id22 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value03	=	0;
					}
				
					try
					{
						value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id21 +
							"' OR ITEM_OP_ID = '" + item_op_id22 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value04	=	0;
					}
				
					try
					{
						value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id21 +
							"' OR ITEM_OP_ID = '" + item_op_id22 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value05	=	0;
					}

				
					try
					{
						value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id21 +
							"' OR ITEM_OP_ID = '" + item_op_id22 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value06	=	0;
					}
				
					try
					{
						value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id21 +
							"' OR ITEM_OP_ID = '" + item_op_id22 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value07	=	0;
					}
				
					try
					{
						value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
							"(ITEM_OP_ID = '" + item_op_id21 +
							"' OR ITEM_OP_ID = '" + item_op_id22 +
							"') AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value08	=	0;
					}
				
					row["BUDGET_QUANTITY"]	=	value01;
					row["BUDGET_AMOUNT"]	=  	value02	;
					row["QUANTITY_CURRENT"]	=  	value03	;
					row["QUANTITY_WH_CURRENT"]	=  	value04	;
					row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	=  	value04	;				
					row["AMOUNT_CURRENT"]	=  	value07	;
					row["QUANTITY_LK_CURRENT"]	=	value05	;
					row["QUANTITY_WH_LK_CURRENT"]	=  	value06	;
					row["AMOUNT_LK_CURRENT"]	=  	value08	;
					DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
				
				
					// --- group b
					row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
					// Item row for item_op_id21, TRAN_GROUP "0211".
					row["TRAN_GROUP"] = "02" + "11";
					row["TRAN_TYPE"] = "B";
					row["REGION"] = dtr["REGION"];
					row["PR_DETAIL_ID"] = item_op_id21;
					row1	=	dm_itemop_parentname.Rows.Find(item_op_id21);
					row["MONTH_ID"] = dr["MONTH_ID"];
					row["FONT_BOLD"] = 1;

					if	(row1 != null)
					{
						row["PR_DETAIL_NAME"] =  row1["ITEM_OP_NAME"];
					}
					else
					{
						row["PR_DETAIL_NAME"] =  "";
					}
				
					try
					{
						value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
							"ITEM_OP_ID = '" + item_op_id21 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value01	=	0;
					}

					try
					{
						value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
							"ITEM_OP_ID = '" + item_op_id21 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value02	=	0;
					}				
				
					try
					{
						value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id21 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value03	=	0;
					}
				
					try
					{
						value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id21 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value04	=	0;
					}
				
					try
					{
						value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id21 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value05	=	0;
					}
				
					try
					{
						value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id21 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value06	=	0;
					}
				
					try
					{
						value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id21 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value07	=	0;
					}
				
					try
					{
						value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id21 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value08	=	0;
					}
				
					row["BUDGET_QUANTITY"]	=	value01;
					row["BUDGET_AMOUNT"]	=  	value02	;
					row["QUANTITY_CURRENT"]	=  	value03	;
					row["QUANTITY_WH_CURRENT"]	=  	value04	;
					row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	=  	value04	;				
					row["AMOUNT_CURRENT"]	=  	value07	;
					row["QUANTITY_LK_CURRENT"]	=	value05	;
					row["QUANTITY_WH_LK_CURRENT"]	=  	value06	;
					row["AMOUNT_LK_CURRENT"]	=  	value08	;
					DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
					
					//---	2
					row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
					// Item row for item_op_id22, TRAN_GROUP "0212".
					row["TRAN_GROUP"] = "02" + "12";
					row["REGION"] = dtr["REGION"];
					row["TRAN_TYPE"] = "B";
					row["PR_DETAIL_ID"] = item_op_id22;
					row["MONTH_ID"] = dr["MONTH_ID"];
					row["FONT_BOLD"] = 1;
					row1	=	dm_itemop_parentname.Rows.Find(item_op_id22);

					if	(row1 != null)
					{
						row["PR_DETAIL_NAME"] =  row1["ITEM_OP_NAME"];
					}
					else
					{
						row["PR_DETAIL_NAME"] =  "";
					}

					try
					{
						value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
							"ITEM_OP_ID = '" + item_op_id22 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value01	=	0;
					}

					try
					{
						value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
							"ITEM_OP_ID = '" + item_op_id22 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value02	=	0;
					}
				
					try
					{
						value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id22 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value03	=	0;
					}
				
					try
					{
						value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id22 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value04	=	0;
					}
				
					try
					{
						value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id22 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value05	=	0;
					}
				
					try
					{
						value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id22 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value06	=	0;
					}
				
					try
					{
						value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id22 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value07	=	0;
					}
				
					try
					{
						value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id22 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value08	=	0;
					}
				
					row["BUDGET_QUANTITY"]		=	value01;
					row["BUDGET_AMOUNT"]		=	value02	;
					row["QUANTITY_CURRENT"]		=	value03	;
					row["QUANTITY_WH_CURRENT"]		=	value04	;
					row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]		=	value04	;				
					row["AMOUNT_CURRENT"]		=	value07	;
					row["QUANTITY_LK_CURRENT"]	=	value05	;
					row["QUANTITY_WH_LK_CURRENT"]	=	value06	;
					row["AMOUNT_LK_CURRENT"]	=	value08	;
					DataSet.Tables[Template_Table_Tmp].Rows.Add(row);


					// chi phi 

					// tung gian 
					// group b
					row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
					// The third family has one code, so a single row with TRAN_GROUP "031" and
					// PR_DETAIL_ID "03" serves as both header and item row.
					row["TRAN_GROUP"] = "03" + "1";
					row["TRAN_TYPE"] = "B";
					row["REGION"] = dtr["REGION"];
					row["PR_DETAIL_ID"] = "03";
					row["PR_DETAIL_NAME"] = item_op_3_name;
					row["MONTH_ID"] = dr["MONTH_ID"];
					row["FONT_BOLD"] = 1;


					try
					{
						value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
							"ITEM_OP_ID = '" + item_op_id3 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value01	=	0;
					}

					try
					{
						value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
							"ITEM_OP_ID = '" + item_op_id3 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value02	=	0;
					}
				
					try
					{
						value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id3 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value03	=	0;
					}
				
					try
					{
						value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id3 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value04	=	0;
					}
				
					try
					{
						value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id3 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value05	=	0;
					}
				
					try
					{
						value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id3 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value06	=	0;
					}
				
					try
					{
						value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id3 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value07	=	0;
					}
				
					try
					{
						value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
							"ITEM_OP_ID = '" + item_op_id3 +
							"' AND REGION = '" + dtr["REGION"].ToString() +
							"' AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
					}
					catch
					{
						value08	=	0;
					}
				
					row["BUDGET_QUANTITY"]	=	value01;
					row["BUDGET_AMOUNT"]	=  	value02	;
					row["QUANTITY_CURRENT"]	=  	value03	;
					row["QUANTITY_WH_CURRENT"]	=  	value04	;
					row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	=  	value04	;				
					row["AMOUNT_CURRENT"]	=  	value07	;
					row["QUANTITY_LK_CURRENT"]	=	value05	;
					row["QUANTITY_WH_LK_CURRENT"]	=  	value06	;
					row["AMOUNT_LK_CURRENT"]	=  	value08	;
					DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

				}
			}

			//For group total
			int	i1	=	0;		
			// Company item totals: for every cross value, one 'A' row per ITEM_OP_ID in TOTAL2.
			foreach	(DataRow dr	in	crosstabledata.Rows)
			{
				i1	=	i1	+	1;
				foreach(System.Data.DataRow dr2	in	DataSet.Tables["TOTAL2"].Rows)
				{	
					row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
					//for tung gian

					if (item_op_id11.Contains(dr2["ITEM_OP_ID"].ToString().Trim()))
					{ 
						// Same substring tagging as the data rows, giving 00111, 00121, 00131,
						// 00211, 00212 and 00311. An empty ITEM_OP_ID takes the last one, and a
						// code matching none leaves TRAN_GROUP unset.
						row["TRAN_GROUP"] = "00" + "11" + "1"; 
					}
					if (item_op_id12.Contains(dr2["ITEM_OP_ID"].ToString().Trim()))
					{ 
						row["TRAN_GROUP"] = "00" + "12" + "1"; 
					}
					if (item_op_id13.Contains(dr2["ITEM_OP_ID"].ToString().Trim()))
					{ 
						row["TRAN_GROUP"] = "00" + "13" + "1"; 
					}

					if (item_op_id21.Contains(dr2["ITEM_OP_ID"].ToString().Trim()))
					{ 
						row["TRAN_GROUP"] = "00" + "21" + "1"; 
					}

					if (item_op_id22.Contains(dr2["ITEM_OP_ID"].ToString().Trim()))
					{ 
						row["TRAN_GROUP"] = "00" + "21" + "2"; 
					}

					if (item_op_id3.Contains(dr2["ITEM_OP_ID"].ToString().Trim()))
					{ 
						row["TRAN_GROUP"] = "00" + "31" + "1"; 
					}

					// The code goes into PR_DETAIL_ID and ITEM_OP_ID stays unset, as with the
					// region subtotals.
					row["PR_DETAIL_ID"] = dr2["ITEM_OP_ID"];
					
					// Looked up by the code as a string; codes missing from DM_ITEM_OP get an
					// empty caption.
					row1	=	dm_itemop_parentname.Rows.Find(dr2["ITEM_OP_ID"].ToString());
					if	(row1 != null)
					{
						row["PR_DETAIL_NAME"] =  row1["ITEM_OP_NAME"];
					}
					else
					{
						row["PR_DETAIL_NAME"] =  "";
					}
				
					// 'A' rows are excluded by the TRAN_TYPE = 'B' filters of the family totals
					// below.
					row["TRAN_TYPE"]	=  	"A"	;
					// All company totals share REGION "000.TOTAL", which keeps them in their own
					// group in the final merge.
					row["REGION"]	=  	"000.TOTAL"	;
					// The cross column is copied on every month's row, because TOTAL2 already
					// holds each month in its own column.
					row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	=	dr2["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	;
					// TOTAL2's base measures already span all months, so they are copied onto the
					// first month's row only. With three months and AMOUNT_CURRENT 100, copying
					// onto every row would give 300 after the final merge; copying once keeps 100.
					if (i1 == 1)
					{
						row["BUDGET_QUANTITY"]	=	dr2["BUDGET_QUANTITY"]	;
						row["BUDGET_AMOUNT"]	=  	dr2["BUDGET_AMOUNT"]	;
						row["QUANTITY_CURRENT"]	=  	dr2["QUANTITY_CURRENT"]	;
						row["QUANTITY_WH_CURRENT"]	=  	dr2["QUANTITY_WH_CURRENT"]	;	  	
						row["AMOUNT_CURRENT"]	=  	dr2["AMOUNT_CURRENT"]	;
						row["QUANTITY_LK_CURRENT"]	=	dr2["QUANTITY_LK_CURRENT"]	;
						row["QUANTITY_WH_LK_CURRENT"]	=  	dr2["QUANTITY_WH_LK_CURRENT"]	;
						row["AMOUNT_LK_CURRENT"]	=  	dr2["AMOUNT_LK_CURRENT"]	;
					}
					row["MONTH_ID"]	=	dr["MONTH_ID"]	;
					DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
				}
			}
			
			
			// tong phan chi phi & doanh thu
			// ket qua
			
			//ban hang
			int	i3	=	0;
			// Family totals per cross value: rows 001, 002 and 003 across all regions.
			foreach	(DataRow dr	in crosstabledata.Rows) 
			{
				i3	=	i3	+	1;
				
				// group b
				row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
				// First family total, TRAN_GROUP "001", from item_op_id11, 12 and 13.
				row["TRAN_GROUP"] = "001";
				row["TRAN_TYPE"] = "A";
				row["REGION"] = "000.TOTAL";
				row["PR_DETAIL_ID"] = "001";
				row["PR_DETAIL_NAME"] = item_op_123_name;
				row["MONTH_ID"] = dr["MONTH_ID"];
				row["FONT_BOLD"] = 1;

				
				try
				{
					// TRAN_TYPE = 'B' excludes the 'A' item totals, and the ITEM_OP_ID filter
					// excludes the region subtotals, so only source rows are summed. REGION is not
					// filtered, so rows whose REGION stayed null still count here.
					value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
						"(ITEM_OP_ID = '" + item_op_id11 +
						"' OR ITEM_OP_ID = '" + item_op_id12 +
						"' OR ITEM_OP_ID = '" + item_op_id13 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value01	=	0;
				}

				try
				{
					value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
						"(ITEM_OP_ID = '" + item_op_id11 +
						"' OR ITEM_OP_ID = '" + item_op_id12 +
						"' OR ITEM_OP_ID = '" + item_op_id13 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value02	=	0;
				}
				
				try
				{
					value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id11 +
						"' OR ITEM_OP_ID = '" + item_op_id12 +
						"' OR ITEM_OP_ID = '" + item_op_id13 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value03	=	0;
				}

				try
				{
					value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id11 +
						"' OR ITEM_OP_ID = '" + item_op_id12 +
						"' OR ITEM_OP_ID = '" + item_op_id13 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value04	=	0;
				}
				
				try
				{
					value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id11 +
						"' OR ITEM_OP_ID = '" + item_op_id12 +
						"' OR ITEM_OP_ID = '" + item_op_id13 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value05	=	0;
				}
				
				try
				{
					value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id11 +
						"' OR ITEM_OP_ID = '" + item_op_id12 +
						"' OR ITEM_OP_ID = '" + item_op_id13 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value06	=	0;
				}
				
				try
				{
					value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id11 +
						"' OR ITEM_OP_ID = '" + item_op_id12 +
						"' OR ITEM_OP_ID = '" + item_op_id13 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value07	=	0;
				}
				
				try
				{
					value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id11 +
						"' OR ITEM_OP_ID = '" + item_op_id12 +
						"' OR ITEM_OP_ID = '" + item_op_id13 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value08	=	0;
				}
				
				row["BUDGET_QUANTITY"]	=	value01;
				row["BUDGET_AMOUNT"]	=  	value02	;
				row["QUANTITY_CURRENT"]	=  	value03	;
				row["QUANTITY_WH_CURRENT"]	=  	value04	;
				row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	=  	value04	;				
				row["AMOUNT_CURRENT"]	=  	value07	;
				row["QUANTITY_LK_CURRENT"]	=	value05	;
				row["QUANTITY_WH_LK_CURRENT"]	=  	value06	;
				row["AMOUNT_LK_CURRENT"]	=  	value08	;

				DataSet.Tables[Template_Table_Tmp].Rows.Add(row);


				// group b
				row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
				// Second family total, TRAN_GROUP "002", from item_op_id21 and item_op_id22.
				row["TRAN_GROUP"] = "002";
				row["TRAN_TYPE"] = "A";
				row["REGION"] = "000.TOTAL";
				row["PR_DETAIL_ID"] = "002";
				row["PR_DETAIL_NAME"] = item_op_456_name;
				row["MONTH_ID"] = dr["MONTH_ID"];
				row["FONT_BOLD"] = 1;

				
				try
				{
					value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
						"(ITEM_OP_ID = '" + item_op_id21 +
						"' OR ITEM_OP_ID = '" + item_op_id22 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value01	=	0;
				}

				try
				{
					value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
						"(ITEM_OP_ID = '" + item_op_id21 +
						"' OR ITEM_OP_ID = '" + item_op_id22 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value02	=	0;
				}
				
				try
				{
					value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id21 +
						"' OR ITEM_OP_ID = '" + item_op_id22 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value03	=	0;
				}

				try
				{
					value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id21 +
						"' OR ITEM_OP_ID = '" + item_op_id22 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value04	=	0;
				}
				
				try
				{
					value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id21 +
						"' OR ITEM_OP_ID = '" + item_op_id22 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value05	=	0;
				}

				try
				{
					value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id21 +
						"' OR ITEM_OP_ID = '" + item_op_id22 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value06	=	0;
				}
				
				try
				{
					value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id21 +
						"' OR ITEM_OP_ID = '" + item_op_id22 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value07	=	0;
				}
				
				try
				{
					value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
						"(ITEM_OP_ID = '" + item_op_id21 +
						"' OR ITEM_OP_ID = '" + item_op_id22 +
						"') AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value08	=	0;
				}
				
				row["BUDGET_QUANTITY"]	=	value01;
				row["BUDGET_AMOUNT"]	=  	value02	;
				row["QUANTITY_CURRENT"]	=  	value03	;
				row["QUANTITY_WH_CURRENT"]	=  	value04	;
				row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	=  	value04	;				
				row["AMOUNT_CURRENT"]	=  	value07	;
				row["QUANTITY_LK_CURRENT"]	=	value05	;
				row["QUANTITY_WH_LK_CURRENT"]	=  	value06	;
				row["AMOUNT_LK_CURRENT"]	=  	value08	;

				DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
				
				
				// group b
				row	=	DataSet.Tables[Template_Table_Tmp].NewRow();
				// Third family total, TRAN_GROUP "003", from item_op_id3 alone.
				row["TRAN_GROUP"] = "003";
				row["TRAN_TYPE"] = "A";
				row["REGION"] = "000.TOTAL";
				row["PR_DETAIL_ID"] = "003";
				row["PR_DETAIL_NAME"] = item_op_3_name;
				row["MONTH_ID"] = dr["MONTH_ID"];
				row["FONT_BOLD"] = 1;
				
				try
				{
					value01 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_QUANTITY)",
						"ITEM_OP_ID = '" + item_op_id3 +
						"' AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value01	=	0;
				}

				try
				{
					value02 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(BUDGET_AMOUNT)",
						"ITEM_OP_ID = '" + item_op_id3 +
						"'  AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value02	=	0;
				}
				
				try
				{
					value03 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CURRENT)",
						"ITEM_OP_ID = '" + item_op_id3 +
						"'  AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value03	=	0;
				}

				try
				{
					value04 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_CURRENT)",
						"ITEM_OP_ID = '" + item_op_id3 +
						"'  AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value04	=	0;
				}
				
				try
				{
					value05 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_LK_CURRENT)",
						"ITEM_OP_ID = '" + item_op_id3 +
						"'  AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value05	=	0;
				}

				try
				{
					value06 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_WH_LK_CURRENT)",
						"ITEM_OP_ID = '" + item_op_id3 +
						"'  AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value06	=	0;
				}
				
				try
				{
					value07 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CURRENT)",
						"ITEM_OP_ID = '" + item_op_id3 +
						"'  AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value07	=	0;
				}
				
				try
				{
					value08 = (decimal)(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_LK_CURRENT)",
						"ITEM_OP_ID = '" + item_op_id3 +
						"'  AND TRAN_TYPE = 'B'" +
						" AND MONTH_ID = '" + (string)dr["MONTH_ID"] + "'"));
				}
				catch
				{
					value08	=	0;
				}
				
				row["BUDGET_QUANTITY"]	=	value01;
				row["BUDGET_AMOUNT"]	=  	value02	;
				row["QUANTITY_CURRENT"]	=  	value03	;
				row["QUANTITY_WH_CURRENT"]	=  	value04	;
				row["QUANTITY_WH_CURRENT_" + dr[crossidfield]]	=  	value04	;				
				row["AMOUNT_CURRENT"]	=  	value07	;
				row["QUANTITY_LK_CURRENT"]	=	value05	;
				row["QUANTITY_WH_LK_CURRENT"]	=  	value06	;
				row["AMOUNT_LK_CURRENT"]	=  	value08	;
				
				DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
			}
		
			// Final merge on REGION, PR_DETAIL_ID, ITEM_OP_ID, TRAN_GROUP and TRAN_TYPE, totalling
			// the measures and every cross column. MONTH and ORGANIZATION_ID are not keys, so the
			// month rows of one line collapse into one and data rows of different organizations in
			// one region combine. Each cross column keeps only its own month, since rows of other
			// months hold 0 or nothing there.
			Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, Template_Table_Tmp, 
				"REGION, PR_DETAIL_ID, ITEM_OP_ID, TRAN_GROUP, TRAN_TYPE", 
				datacolumnnames);

			//Add more calcualted columns
			column	=	new	System.Data.DataColumn("COMPARE_QUANTITY_TL", typeof(decimal),
				"IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT/BUDGET_QUANTITY*100)");
			// Year-to-date warehouse quantity as a percentage of budget, 0 without a budget: 150
			// against a budget of 200 gives 75.
			DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

			column	=	new	System.Data.DataColumn("COMPARE_QUANTITY", typeof(decimal),
				"IIF(BUDGET_QUANTITY = 0,0,QUANTITY_WH_LK_CURRENT-BUDGET_QUANTITY)");
			// Year-to-date warehouse quantity minus budget, 150 - 200 = -50; with a zero budget
			// the IIF yields 0, not the quantity itself.
			DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

			// Marks every added and changed row unchanged once the table is complete.
			DataSet.Tables[Template_Table_Tmp].AcceptChanges();

		}

		/// <summary>
		/// Adjusts report field definitions after base.Prepare: it checks QUANTITY_WH_CURRENT and
		/// passes it to UpdateField, which shows and arranges the QUANTITY_WH_CURRENT_ cross
		/// fields. The primary key set here on sys_reportfield.DataTable is removed before
		/// returning.
		/// </summary>
		public override void Prepare()
		{
			base.Prepare();

			// Rows.Find below needs a primary key, so field_id must be unique among the fields.
			sys_reportfield.DataTable.PrimaryKey	=	new System.Data.DataColumn[]{sys_reportfield.DataTable.Columns["field_id"]};

			//Create categories
			int		visible_count	=	0;
			int		order_saved		=	0;
			bool	only_one		=	false;
			System.Data.DataRow	row	=	null;
						
			//Process QUANTITY_WH_CURRENT fields
			row	=	sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
			// visible is cast straight to short, so the column must hold Int16 values; a hidden or
			// missing field leaves visible_count at 0.
			if	(row != null && (short)row["visible"] == 1)
			{
				visible_count = visible_count + 1;
				// order_saved starts at 0, so for this field the else branch runs and records its
				// existing field_order without changing it.
				if	(order_saved > 0)
				{
					order_saved	=	order_saved	+	1;
					row["field_order"]	=	order_saved;
				}
				else
				{
					order_saved	=	(int)row["field_order"];
				}
			}
			// only_one is true exactly when QUANTITY_WH_CURRENT is visible; UpdateField then shows
			// the cross fields ungrouped, captioned with the dimension values.
			if(visible_count == 1)
			{
				only_one	=	true;
			}
			// Looked up again so UpdateField runs even when the field is hidden, in which case the
			// cross fields receive visible 0 as well.
			row	=	sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
			if	(row != null)
			{
				UpdateField("QUANTITY_WH_CURRENT", row, only_one);
			}

			// Leaves the table without a primary key for the code that runs after Prepare.
			sys_reportfield.DataTable.PrimaryKey	=	null;
		}

		/// <summary>
		/// Shows one report field per cross value. Each fieldname_&lt;key&gt; field present in
		/// sys_reportfield takes visibility, width, decimals and is_sum from the base field row;
		/// keys with no such field are skipped. Changes are written back with
		/// sys_reportfield.UpdateData.
		/// </summary>
		private	void	UpdateField(string	fieldname,	System.Data.DataRow	row,	bool	onlyone)
		{
			//Reset all current crosstab columns
			System.Data.DataRow	row1	=	null;
			// crosstable is set only where CalculateReport also fills crosstabledata, so null
			// means no dimension was built and no field is changed.
			if (crosstable == null)
				return;
			// Hides the field of every key in crosstable first, so fields of a previous layout do
			// not stay visible; for a table dimension this covers every row of the loaded
			// crosstable, not only values used in the period.
			for	(int i=0;	i<crosstable.Rows.Count;	i++)
			{
				row1	=	sys_reportfield.DataTable.Rows.Find(fieldname+"_" + crosstable.Rows[i][crossidfield]);
				if	(row1 != null)
				{
					row1["visible"]	=	(short)0;
				}
			}

			//Update the new crosstab columns
			for	(int i=0;	i<crosstabledata.Rows.Count;	i++)
			{
				// Then reveals the fields for the values actually present in crosstabledata.
				row1	=	sys_reportfield.DataTable.Rows.Find(fieldname+"_" + crosstabledata.Rows[i][crossidfield]);
				if	(row1 != null)
				{
					// With onlyone each cross field stands alone and is captioned with its
					// dimension value; otherwise each gets its own field group captioned with the
					// value, and the field keeps the base field's caption.
					if	(onlyone)
					{
						row1["visible"]	=	row["visible"];
						row1["field_width"]	=	row["field_width"];
						row1["decimal_digit"]	=	row["decimal_digit"];
						row1["is_sum"]	=	row["is_sum"];
						row1["field_group_id"]	=	"";
						// The caption comes from TableManager.GetRowValue for the key, looked up
						// in crosstable under the dimension name.
						GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID,row1["field_id"],
							GARRERIAMain.TableManager.GetRowValue(crosstable,crosstablename,crosstabledata.Rows[i][crossidfield].ToString()));
						// Fields are spaced six apart after the base field: base order 10 gives
						// 22, 28 and 34 for the first three values.
						row1["field_order"]		=	(int)row["field_order"] + (i+1)*6 + 6;
					}
					else
					{
						row1["visible"]	=	row["visible"];
						row1["field_width"]	=	row["field_width"];
						row1["decimal_digit"]	=	row["decimal_digit"];
						row1["is_sum"]	=	row["is_sum"];
						// Groups are numbered from 2: value i gets group i + 2, so the first value
						// is group "2".
						row1["field_group_id"]	=	Convert.ToString(i + 2);
						GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, row1["FIELD_GROUP_ID"],
							GARRERIAMain.TableManager.GetRowValue(crosstable,crosstablename,crosstabledata.Rows[i][crossidfield].ToString()));
						GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID,row1["field_id"],
							GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID,row["FIELD_ID"]));
						row1["field_order"]		=	(int)row["field_order"] + (i+1)*6 + 6;
					}
				}
			}
			// Persists the visibility, order and caption changes to the report field store.
			sys_reportfield.UpdateData();
		}


		/// <summary>
		/// Returns every descendant of organizationid in depth-first order, each followed by a
		/// comma, or "" for a leaf. The whole table is scanned at each level, so cost grows with
		/// table size times the number of descendants. Parent links must not form a cycle, or the
		/// recursion never ends.
		/// </summary>
		private static string	GetChildOrganizationRecursive(DataTable dmorganization, string	organizationid)
		{
			string	child_organizationid = string.Empty;
			foreach	(DataRow row in dmorganization.Rows)
			{
				if	(row["PARENT_ORGANIZATION_ID"].ToString() == organizationid)
				{
					child_organizationid = child_organizationid + row["ORGANIZATION_ID"].ToString() + ",";
					// Recursing right after each child puts its descendants after it: A with child
					// C, whose child is D, gives "C,D,".
					child_organizationid = child_organizationid + GetChildOrganizationRecursive(dmorganization,row["ORGANIZATION_ID"].ToString());
				}
			}

			return child_organizationid;
		}
	}
}
