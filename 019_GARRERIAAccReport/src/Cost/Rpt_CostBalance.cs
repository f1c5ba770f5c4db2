/*
 * Builds the cost balance report data for each expense class, job class and job by running nine
 * grouped SQL queries, one per balance figure, and loading every result into the report's
 * temporary table. Each query returns the same three key columns and the same fifteen value
 * columns. Each query fills only its own figure and produces zeros for the rest through SUM(x *
 * 0), so all rows share one layout. Opening figures come from the beginning views at the period's
 * first day, and movements come from views whose rows fall inside the period. Closing figures come
 * from the beginning views at the day after the period ends, and rows for the same key are not
 * merged here.
 */
using System;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
namespace GARRERIA.AccReport.Cost
{
	[Serializable]
	public class Rpt_CostBalance : GARRERIAReport
	{
		/// <summary>
		/// Passes the report code and the main application object to GARRERIAReport; no state of
		/// its own is set.
		/// </summary>
		public Rpt_CostBalance(string ma_baocao, GARRERIAMain garreriaMain)
			: base(ma_baocao, garreriaMain)
		{
		}
		/// <summary>
		/// Each query only adds rows to Template_Table_Tmp, so what matters is that every SELECT
		/// keeps the same column names in the same order; a column added or renamed must be changed
		/// in all nine. FilterString is spliced in before an "and", so it must be a non-empty SQL
		/// condition. Dates go in as literals from Functions.ParseDate, not as parameters.
		/// </summary>
		public override void CalculateReport()
		{

			// Opening amounts: AMOUNT and AMOUNT_EXTRA from the beginning-amount view for the
			// snapshot whose DAY_START equals the report's first day. QUANTITY_BEGINNING is AMOUNT
			// * 0 here because the next query supplies quantities.
			string sql = "select " +
						"EXPENSE_CLASS_ID," +
			 "JOB_CLASS_ID," +
			 "JOB_ID," +
			"SUM(AMOUNT) AS AMOUNT_BEGINNING," +
			 "SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA," +
			  "SUM(AMOUNT * 0) AS QUANTITY_BEGINNING," +


			  "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
			  "SUM(AMOUNT * 0) AS AMOUNT_DECREASE," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
			  "SUM(AMOUNT * 0) AS AMOUNT_PREVIOUS_COST," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +


						 "SUM(AMOUNT * 0) AS QUANTITY_FINISHED, " +
						  "SUM(AMOUNT * 0) AS AMOUNT_COST," +
						  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
						  "SUM(AMOUNT * 0) AS QUANTITY_ENDING," +
						  "SUM(AMOUNT * 0) AS AMOUNT_ENDING," +
						  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA" +
				" FROM CA_BEGINNING_AMOUNT_VIEW " +
				 " where " + FilterString + " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) + " " +
				 " GROUP BY EXPENSE_CLASS_ID," +
				 "JOB_CLASS_ID," +
				 "JOB_ID";

			// The SQL text is sent as built; GetSqlStringCommand only wraps it in a command with
			// no parameters.
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// Loads this query's rows into Template_Table_Tmp of DataSet; every later LoadDataSet
			// call uses the same table name, so their rows land in the same table, each row
			// carrying one figure for its key.
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
		 
			// Opening quantity, from the beginning-quantity view at the same DAY_START; every
			// amount column is QUANTITY * 0, so this query contributes only QUANTITY_BEGINNING.
			sql = "select " +
						"EXPENSE_CLASS_ID," +
			 "JOB_CLASS_ID," +
			 "JOB_ID," +
			"SUM(QUANTITY * 0) AS AMOUNT_BEGINNING," +
			 "SUM(QUANTITY * 0) AS AMOUNT_BEGINNING_EXTRA," +
			  "SUM(QUANTITY) AS QUANTITY_BEGINNING," +
			  "SUM(QUANTITY * 0) AS AMOUNT_EXPENSE," +
			  "SUM(QUANTITY * 0) AS AMOUNT_EXPENSE_EXTRA," +
			  "SUM(QUANTITY * 0) AS AMOUNT_DECREASE," +
			  "SUM(QUANTITY * 0) AS AMOUNT_DECREASE_EXTRA," +
			  "SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST," +
			  "SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +

			"SUM(QUANTITY * 0) AS QUANTITY_FINISHED, " +
			  "SUM(QUANTITY * 0) AS AMOUNT_COST," +
			  "SUM(QUANTITY * 0) AS AMOUNT_COST_EXTRA," +
			  "SUM(QUANTITY * 0) AS QUANTITY_ENDING," +
			  "SUM(QUANTITY * 0) AS AMOUNT_ENDING," +
			  "SUM(QUANTITY * 0) AS AMOUNT_ENDING_EXTRA" +
				" FROM CA_BEGINNING_QUANTITY_VIEW " +
				 " where " + FilterString + " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) + " " +
				 " GROUP BY EXPENSE_CLASS_ID," +
				 "JOB_CLASS_ID," +
				 "JOB_ID";

 
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
		 

			// Period expenses, restricted to ACCOUNT_ID values from
			// Functions.GetSubAccountFromList for the PRODUCT_COST_ACCOUNT_LIST system variable;
			// its result is pasted straight after IN, so it must be a parenthesised SQL list.
			// DAY_START >= start and DAY_END <= end keep only rows whose whole span lies in the
			// period: for a period from the 1st to the 31st, a row from the 25th to the 5th of the
			// next month is left out.
			sql = "select " +
						"EXPENSE_CLASS_ID," +
			 "JOB_CLASS_ID," +
			 "JOB_ID," +
			  "SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
			  "SUM(AMOUNT * 0) AS QUANTITY_BEGINNING," +

			  "SUM(AMOUNT) AS AMOUNT_EXPENSE," +
			  "SUM(AMOUNT_EXTRA) AS AMOUNT_EXPENSE_EXTRA," +
			  "SUM(AMOUNT * 0) AS AMOUNT_DECREASE," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
			  "SUM(AMOUNT * 0) AS AMOUNT_PREVIOUS_COST," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +


			"SUM(AMOUNT * 0) AS QUANTITY_FINISHED, " +
			  "SUM(AMOUNT * 0) AS AMOUNT_COST," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
			  "SUM(AMOUNT * 0) AS QUANTITY_ENDING," +
			  "SUM(AMOUNT * 0) AS AMOUNT_ENDING," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA" +
				" FROM CA_EXPENSE_RESULT_VIEW " +
				 " where " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString()) + "" +
				 " GROUP BY EXPENSE_CLASS_ID," +
				 "JOB_CLASS_ID," +
				 "JOB_ID";

			 
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// Period decreases, using the same date window as the expense query but with no
			// account filter; only AMOUNT_DECREASE and AMOUNT_DECREASE_EXTRA are non-zero.
			sql = "select " +
						"EXPENSE_CLASS_ID," +
			 "JOB_CLASS_ID," +
			 "JOB_ID," +
			   "SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
			  "SUM(AMOUNT * 0) AS QUANTITY_BEGINNING," +


			  "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
			  "SUM(AMOUNT) AS AMOUNT_DECREASE," +
			  "SUM(AMOUNT_EXTRA) AS AMOUNT_DECREASE_EXTRA," +
			  "SUM(AMOUNT * 0) AS AMOUNT_PREVIOUS_COST," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +


						 "SUM(AMOUNT * 0) AS QUANTITY_FINISHED, " +
						  "SUM(AMOUNT * 0) AS AMOUNT_COST," +
						  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
						  "SUM(AMOUNT * 0) AS QUANTITY_ENDING," +
						  "SUM(AMOUNT * 0) AS AMOUNT_ENDING," +
						  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA" +
				" FROM CA_EXPENSE_DECREASE_VIEW " +
				 " where " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " " +
				 " GROUP BY EXPENSE_CLASS_ID," +
				 "JOB_CLASS_ID," +
				 "JOB_ID";


			 
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// Previous product cost in the period, filling AMOUNT_PREVIOUS_COST and
			// AMOUNT_PREVIOUS_COST_EXTRA.
			sql = "select " +
						"EXPENSE_CLASS_ID," +
			 "JOB_CLASS_ID," +
			 "JOB_ID," +
			   "SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
			  "SUM(AMOUNT * 0) AS QUANTITY_BEGINNING," +

			  "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
			  "SUM(AMOUNT * 0) AS AMOUNT_DECREASE," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
			  "SUM(AMOUNT) AS AMOUNT_PREVIOUS_COST," +
			  "SUM(AMOUNT_EXTRA) AS AMOUNT_PREVIOUS_COST_EXTRA," +


						 "SUM(AMOUNT * 0) AS QUANTITY_FINISHED, " +
						  "SUM(AMOUNT * 0) AS AMOUNT_COST," +
						  "SUM(AMOUNT_EXTRA*0) AS AMOUNT_COST_EXTRA," +
						  "SUM(AMOUNT * 0) AS QUANTITY_ENDING," +
						  "SUM(AMOUNT * 0) AS AMOUNT_ENDING," +
						  "SUM(AMOUNT_EXTRA*0) AS AMOUNT_ENDING_EXTRA" +
				" FROM CA_PREVIOUS_PRODUCT_COST_VIEW " +
				 " where " + FilterString + " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " " +
				 " GROUP BY EXPENSE_CLASS_ID," +
				 "JOB_CLASS_ID," +
				 "JOB_ID";


			 

			 
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// Product cost in the period, filling AMOUNT_COST and AMOUNT_COST_EXTRA.
			sql = "select " +
						"EXPENSE_CLASS_ID," +
			 "JOB_CLASS_ID," +
			 "JOB_ID," +
			  "SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
			  "SUM(AMOUNT * 0) AS QUANTITY_BEGINNING," +

			  "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
			  "SUM(AMOUNT * 0) AS AMOUNT_DECREASE," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
			  "SUM(AMOUNT * 0) AS AMOUNT_PREVIOUS_COST," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +

						 "SUM(AMOUNT * 0) AS QUANTITY_FINISHED, " +
						  "SUM(AMOUNT) AS AMOUNT_COST," +
						  "SUM(AMOUNT_EXTRA) AS AMOUNT_COST_EXTRA," +
						  "SUM(AMOUNT * 0) AS QUANTITY_ENDING," +
						  "SUM(AMOUNT * 0) AS AMOUNT_ENDING," +
						  "SUM(AMOUNT_EXTRA*0) AS AMOUNT_ENDING_EXTRA" +
				" FROM CA_PRODUCT_COST_VIEW " +
				 " where " + FilterString + "  and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " " +
				 " GROUP BY EXPENSE_CLASS_ID," +
				 "JOB_CLASS_ID," +
				 "JOB_ID";




 

			 
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


			// Finished quantity in the period; only QUANTITY_FINISHED is non-zero.
			sql = "select " +
						"EXPENSE_CLASS_ID," +
			 "JOB_CLASS_ID," +
			 "JOB_ID," +
			  "SUM(QUANTITY * 0) AS AMOUNT_BEGINNING," +
			  "SUM(QUANTITY * 0) AS AMOUNT_BEGINNING_EXTRA," +
			  "SUM(QUANTITY * 0) AS QUANTITY_BEGINNING," +

			  "SUM(QUANTITY * 0) AS AMOUNT_EXPENSE," +
			  "SUM(QUANTITY * 0) AS AMOUNT_EXPENSE_EXTRA," +
			  "SUM(QUANTITY * 0) AS AMOUNT_DECREASE," +
			  "SUM(QUANTITY * 0) AS AMOUNT_DECREASE_EXTRA," +
			  "SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST," +
			  "SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +
			  "SUM(QUANTITY) AS QUANTITY_FINISHED, " +
			  "SUM(QUANTITY * 0) AS AMOUNT_COST," +
			  "SUM(QUANTITY * 0) AS AMOUNT_COST_EXTRA," +
			  "SUM(QUANTITY * 0) AS QUANTITY_ENDING," +
			  "SUM(QUANTITY * 0) AS AMOUNT_ENDING," +
			  "SUM(QUANTITY * 0) AS AMOUNT_ENDING_EXTRA" +

				" FROM CA_FINISHED_QUANTITY_VIEW " +
				 " where " + FilterString + "  and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " " +
				 " GROUP BY EXPENSE_CLASS_ID," +
				 "JOB_CLASS_ID," +
				 "JOB_ID";


			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);




			// Closing amounts reuse the beginning-amount view, reading the snapshot that opens the
			// day after the period ends: for a period ending on the 31st, DAY_START must equal the
			// 1st of the next month. A key with no such snapshot gets no closing row at all,
			// rather than a zero row.
			sql = "select " +
						"EXPENSE_CLASS_ID," +
			 "JOB_CLASS_ID," +
			 "JOB_ID," +
			  "SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
			  "SUM(AMOUNT * 0) AS QUANTITY_BEGINNING," +

			  "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
			  "SUM(AMOUNT * 0) AS AMOUNT_DECREASE," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
			  "SUM(AMOUNT * 0) AS AMOUNT_PREVIOUS_COST," +
			  "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +

						 "SUM(AMOUNT * 0) AS QUANTITY_FINISHED, " +
						  "SUM(AMOUNT * 0) AS AMOUNT_COST," +
						  "SUM(AMOUNT_EXTRA*0) AS AMOUNT_COST_EXTRA," +
						  "SUM(AMOUNT * 0) AS QUANTITY_ENDING," +
						  "SUM(AMOUNT) AS AMOUNT_ENDING," +
						  "SUM(AMOUNT_EXTRA) AS AMOUNT_ENDING_EXTRA" +
				" FROM CA_BEGINNING_AMOUNT_VIEW " +
				 " where " + FilterString + " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1)) + " " +
				 " GROUP BY EXPENSE_CLASS_ID," +
				 "JOB_CLASS_ID," +
				 "JOB_ID";




			 
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// Closing quantity, read the same way from the beginning-quantity view at DayEnd plus
			// one day into QUANTITY_ENDING.
			sql = "select " +
						"EXPENSE_CLASS_ID," +
			 "JOB_CLASS_ID," +
			 "JOB_ID," +
			"SUM(QUANTITY * 0) AS AMOUNT_BEGINNING," +
			 "SUM(QUANTITY * 0) AS AMOUNT_BEGINNING_EXTRA," +
			  "SUM(QUANTITY * 0) AS QUANTITY_BEGINNING," +
			  "SUM(QUANTITY * 0) AS AMOUNT_EXPENSE," +
			  "SUM(QUANTITY * 0) AS AMOUNT_EXPENSE_EXTRA," +
			  "SUM(QUANTITY * 0) AS AMOUNT_DECREASE," +
			  "SUM(QUANTITY * 0) AS AMOUNT_DECREASE_EXTRA," +
			  "SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST," +
			  "SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +

						 "SUM(QUANTITY * 0) AS QUANTITY_FINISHED, " +
						  "SUM(QUANTITY * 0) AS AMOUNT_COST," +
						  "SUM(QUANTITY * 0) AS AMOUNT_COST_EXTRA," +
						  "SUM(QUANTITY) AS QUANTITY_ENDING," +
						  "SUM(QUANTITY * 0) AS AMOUNT_ENDING," +
						  "SUM(QUANTITY * 0) AS AMOUNT_ENDING_EXTRA" +
				" FROM CA_BEGINNING_QUANTITY_VIEW " +
				 " where " + FilterString + " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1)) + " " +
				 " GROUP BY EXPENSE_CLASS_ID," +
				 "JOB_CLASS_ID," +
				 "JOB_ID";




			 
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

		}
	}
}
