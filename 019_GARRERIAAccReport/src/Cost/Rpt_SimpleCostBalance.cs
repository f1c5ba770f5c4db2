/*
 * Builds a per-job cost balance for the report period, keyed by JOB_CLASS_ID and JOB_ID. Six
 * queries each fill one group of measures, such as opening balance, period expense, decreases,
 * previous product cost, finished cost and closing balance, and return every other measure as
 * SUM(x*0), which is zero. All six therefore share one column list and load into the same template
 * table. Functions.GroupTable then totals those rows per job. A seventh query splits finished cost
 * by expense class into AMOUNT_COST_<class> columns added at run time. These are matched to the
 * grouped rows through a primary key on the two job columns, so grouping must run before that key
 * is set.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using System.Data.Common;

namespace GARRERIA.AccReport.Cost
{
	[Serializable]
	public class Rpt_SimpleCostBalance : GARRERIAReport
	{
		public Rpt_SimpleCostBalance(string ma_baocao,GARRERIAMain garreriaMain)
			: base(ma_baocao,garreriaMain)
		{

		}
		public override void CalculateReport()
		{
			string strSQL;
			DbCommand cmd;

			//so dau ky
			strSQL = "select JOB_CLASS_ID,JOB_ID,"
				   + "SUM(AMOUNT) AS AMOUNT_BEGINNING,"
				   + "SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_BEGINNING,"
				   + "SUM(AMOUNT*0) AS AMOUNT_EXPENSE,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXPENSE_EXTRA,"
				   + "SUM(AMOUNT*0) AS AMOUNT_DECREASE,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_DECREASE_EXTRA," 
				   + "SUM(AMOUNT*0) AS AMOUNT_PREVIOUS_COST,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_PREVIOUS_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_FINISHED,"
				   + "SUM(AMOUNT*0) AS AMOUNT_COST,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_ENDING,"
				   + "SUM(AMOUNT*0) AS AMOUNT_ENDING,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_ENDING_EXTRA,"
				   + "SUM(AMOUNT*0) AS AMOUNT_UNIT,"
				   + "SUM(AMOUNT*0) AS AMOUNT_UNIT_EXTRA "
				   + "FROM CA_BEGINNING_AMOUNT_VIEW " 
				   + " where " + FilterString 
				   + " and DAY_START = " + Functions.ParseDate(this.ReportPeriod.DayStart)
				   + " GROUP BY  JOB_CLASS_ID,JOB_ID";
			// The opening balance takes rows whose DAY_START equals the period start exactly, not
			// a range.
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			// Each later load targets this same table name, so its rows accumulate here. This only
			// lines up because every query returns the same column names.
			GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,Template_Table_Tmp);

			//Chi phi phat sinh
			strSQL = "select JOB_CLASS_ID,JOB_ID,"
				   + "SUM(AMOUNT*0) AS AMOUNT_BEGINNING," 
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_BEGINNING_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_BEGINNING,"
				   + "SUM(AMOUNT) AS AMOUNT_EXPENSE,"
				   + "SUM(AMOUNT_EXTRA) AS AMOUNT_EXPENSE_EXTRA,"
				   + "SUM(AMOUNT*0) AS AMOUNT_DECREASE,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_DECREASE_EXTRA," 
				   + "SUM(AMOUNT*0) AS AMOUNT_PREVIOUS_COST,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_PREVIOUS_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_FINISHED,"
				   + "SUM(AMOUNT*0) AS AMOUNT_COST,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_ENDING,"
				   + "SUM(AMOUNT*0) AS AMOUNT_ENDING,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_ENDING_EXTRA,"
				   + "SUM(AMOUNT*0) AS AMOUNT_UNIT,"
				   + "SUM(AMOUNT*0) AS AMOUNT_UNIT_EXTRA "
				   + "FROM CA_EXPENSE_RESULT_VIEW " 
				   + " where " + FilterString 
				   + " and DAY_START >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
				   + " and DAY_END <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
				   + " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(this.GARRERIAMain,this.GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString())
				   + " GROUP BY JOB_CLASS_ID,JOB_ID";
			// Expense counts only accounts in the list built by Functions.GetSubAccountFromList
			// from the PRODUCT_COST_ACCOUNT_LIST system variable. Its text is placed right after
			// IN.
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,Template_Table_Tmp);

			//giam chi phi
			strSQL = "select JOB_CLASS_ID,JOB_ID,"
				   + "SUM(AMOUNT*0) AS AMOUNT_BEGINNING," 
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_BEGINNING_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_BEGINNING,"
				   + "SUM(AMOUNT*0) AS AMOUNT_EXPENSE,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXPENSE_EXTRA,"
				   + "SUM(AMOUNT) AS AMOUNT_DECREASE,"
				   + "SUM(AMOUNT_EXTRA) AS AMOUNT_DECREASE_EXTRA," 
				   + "SUM(AMOUNT*0) AS AMOUNT_PREVIOUS_COST,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_PREVIOUS_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_FINISHED,"
				   + "SUM(AMOUNT*0) AS AMOUNT_COST,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_ENDING,"
				   + "SUM(AMOUNT*0) AS AMOUNT_ENDING,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_ENDING_EXTRA,"
				   + "SUM(AMOUNT*0) AS AMOUNT_UNIT,"
				   + "SUM(AMOUNT*0) AS AMOUNT_UNIT_EXTRA "
				   + "FROM CA_EXPENSE_DECREASE_VIEW " 
				   + " where " + FilterString 
				   + " and DAY_START >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
				   + " and DAY_END <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
				   + " GROUP BY JOB_CLASS_ID,JOB_ID";
			// This slice and the two after it need DAY_START >= period start and DAY_END <= period
			// end, so only records that lie wholly inside the period count.
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,Template_Table_Tmp);

			//gia thanh
			strSQL = "select JOB_CLASS_ID,JOB_ID,"
				   + "SUM(AMOUNT*0) AS AMOUNT_BEGINNING," 
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_BEGINNING_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_BEGINNING,"
				   + "SUM(AMOUNT*0) AS AMOUNT_EXPENSE,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXPENSE_EXTRA,"
				   + "SUM(AMOUNT*0) AS AMOUNT_DECREASE,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_DECREASE_EXTRA," 
				   + "SUM(AMOUNT) AS AMOUNT_PREVIOUS_COST,"
				   + "SUM(AMOUNT_EXTRA) AS AMOUNT_PREVIOUS_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_FINISHED,"
				   + "SUM(AMOUNT*0) AS AMOUNT_COST,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_ENDING,"
				   + "SUM(AMOUNT*0) AS AMOUNT_ENDING,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_ENDING_EXTRA,"
				   + "SUM(AMOUNT*0) AS AMOUNT_UNIT,"
				   + "SUM(AMOUNT*0) AS AMOUNT_UNIT_EXTRA "
				   + "FROM CA_PREVIOUS_PRODUCT_COST_VIEW " 
				   + " where " + FilterString 
				   + " and DAY_START >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
				   + " and DAY_END <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
				   + " GROUP BY JOB_CLASS_ID,JOB_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,Template_Table_Tmp);

			//hoan thanh va chenh lech
			strSQL = "select JOB_CLASS_ID,JOB_ID,"
				   + "SUM(AMOUNT*0) AS AMOUNT_BEGINNING," 
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_BEGINNING_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_BEGINNING,"
				   + "SUM(AMOUNT*0) AS AMOUNT_EXPENSE,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXPENSE_EXTRA,"
				   + "SUM(AMOUNT*0) AS AMOUNT_DECREASE,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_DECREASE_EXTRA," 
				   + "SUM(AMOUNT*0) AS AMOUNT_PREVIOUS_COST,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_PREVIOUS_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_FINISHED,"
				   + "SUM(AMOUNT) AS AMOUNT_COST,"
				   + "SUM(AMOUNT_EXTRA) AS AMOUNT_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_ENDING,"
				   + "SUM(AMOUNT*0) AS AMOUNT_ENDING,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_ENDING_EXTRA,"
				   + "SUM(AMOUNT_UNIT) AS AMOUNT_UNIT,"
				   + "SUM(AMOUNT_UNIT_EXTRA) AS AMOUNT_UNIT_EXTRA "
				   + "FROM CA_PRODUCT_COST_VIEW " 
				   + " where " + FilterString 
				   + " and DAY_START >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
				   + " and DAY_END <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
				   + " GROUP BY JOB_CLASS_ID,JOB_ID";
			// Only this slice sums real AMOUNT_UNIT and AMOUNT_UNIT_EXTRA values. The other five
			// return zero for them.
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,Template_Table_Tmp);

			//So cuoi ky
			strSQL = "select JOB_CLASS_ID,JOB_ID,"
				   + "SUM(AMOUNT*0) AS AMOUNT_BEGINNING," 
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_BEGINNING_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_BEGINNING,"
				   + "SUM(AMOUNT*0) AS AMOUNT_EXPENSE,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXPENSE_EXTRA,"
				   + "SUM(AMOUNT*0) AS AMOUNT_DECREASE,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_DECREASE_EXTRA," 
				   + "SUM(AMOUNT*0) AS AMOUNT_PREVIOUS_COST,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_PREVIOUS_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_FINISHED,"
				   + "SUM(AMOUNT*0) AS AMOUNT_COST,"
				   + "SUM(AMOUNT_EXTRA*0) AS AMOUNT_COST_EXTRA,"
				   + "SUM(AMOUNT*0) AS QUANTITY_ENDING,"
				   + "SUM(AMOUNT) AS AMOUNT_ENDING,"
				   + "SUM(AMOUNT_EXTRA) AS AMOUNT_ENDING_EXTRA,"
				   + "SUM(AMOUNT*0) AS AMOUNT_UNIT,"
				   + "SUM(AMOUNT*0) AS AMOUNT_UNIT_EXTRA "
				   + "FROM CA_BEGINNING_AMOUNT_VIEW " 
				   + " where " + FilterString 
				   + " and DAY_START = " + Functions.ParseDate(this.ReportPeriod.DayEnd.AddDays(1))
				   + " GROUP BY JOB_CLASS_ID,JOB_ID";
			// The closing balance is read from the opening-balance view one day after the period
			// end. For a period ending 31 January, it uses the row with DAY_START 1 February. The
			// closing of one period is thus the opening of the next.
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,Template_Table_Tmp);

			// The same table name is passed as source and target, with the two job columns as
			// grouping keys and the listed measures as columns to total. The primary key set next
			// needs each job pair to appear once, because DataTable rejects a key whose values
			// repeat.
			Functions.GroupTable(this.DataSet,Template_Table_Tmp,Template_Table_Tmp,
				"JOB_CLASS_ID,JOB_ID",
				"AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,"
				+ "AMOUNT_EXPENSE,"
				+ "AMOUNT_EXPENSE_EXTRA,"
				+ "AMOUNT_DECREASE,"
				+ "AMOUNT_DECREASE_EXTRA,"
				+ "AMOUNT_PREVIOUS_COST,"
				+ "AMOUNT_PREVIOUS_COST_EXTRA,"
				+ "QUANTITY_FINISHED,"
				+ "AMOUNT_COST,"
				+ "AMOUNT_COST_EXTRA,"
				+ "QUANTITY_ENDING,"
				+ "AMOUNT_ENDING,"
				+ "AMOUNT_ENDING_EXTRA,"
				+ "AMOUNT_UNIT,"
				+ "AMOUNT_UNIT_EXTRA");
			DataTable tbl=this.DataSet.Tables[Template_Table_Tmp];
			// The key lets Rows.Find locate a job's grouped row by its (JOB_CLASS_ID, JOB_ID)
			// pair.
			tbl.PrimaryKey = new DataColumn[] { tbl.Columns["JOB_CLASS_ID"] ,
				tbl.Columns["JOB_ID"]};
			//Chi phi theo khoan muc
			strSQL = "select JOB_CLASS_ID,JOB_ID,EXPENSE_CLASS_ID,"
				   + "SUM(AMOUNT) AS AMOUNT_COST, "
				   + "SUM(AMOUNT_EXTRA) AS AMOUNT_COST_EXTRA "
				   + "FROM CA_PRODUCT_COST_VIEW " 
				   + " where " + FilterString 
				   + " and DAY_START >= " + Functions.ParseDate(this.ReportPeriod.DayStart)
				   + " and DAY_END <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
				   + " GROUP BY JOB_CLASS_ID,JOB_ID,EXPENSE_CLASS_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			// The per-class rows go into a separate "TMP" table so they do not mix with the
			// grouped job rows.
			GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,"TMP");
			foreach (DataRow myReader in this.DataSet.Tables["TMP"].Rows){
				// The class id becomes a column suffix. For example, class 5 fills AMOUNT_COST_5.
				string colName=myReader["EXPENSE_CLASS_ID"].ToString();
				// A column is created only the first time a class appears. Later rows of the same
				// class reuse it.
				if (tbl.Columns.IndexOf("AMOUNT_COST_"+colName)<0){
					DataColumn colNew = new DataColumn("AMOUNT_COST_"+colName,Type.GetType("System.Decimal"));
					// Rows already in the table take this default of 0 in the new column. The
					// decimal cast during the addition below then works for jobs with no cost in
					// this class.
					colNew.DefaultValue=0;
					tbl.Columns.Add(colNew);
				}
				// Find returns null when a job has cost by class but no row came out of the
				// grouped table.
				DataRow dtR = tbl.Rows.Find(new object[]{myReader["JOB_CLASS_ID"],myReader["JOB_ID"]});
				if (dtR!=null){
					// The query groups by job and class, so each pair arrives once. The column
					// moves from 0 to that class's total for the job.
					dtR["AMOUNT_COST_"+colName] = (decimal)dtR["AMOUNT_COST_"+colName] + (decimal)myReader["AMOUNT_COST"];
				}else
				{
					// The new row holds only the per-class amount. Every listed measure, including
					// AMOUNT_COST, is set to zero.
					dtR = tbl.NewRow();
					dtR["JOB_CLASS_ID"]=myReader["JOB_CLASS_ID"];
					dtR["JOB_ID"]=myReader["JOB_ID"];
					dtR["AMOUNT_BEGINNING"]=0;
					dtR["AMOUNT_BEGINNING_EXTRA"]=0;
					dtR["AMOUNT_EXPENSE"]=0;
					dtR["AMOUNT_EXPENSE_EXTRA"]=0;
					dtR["AMOUNT_DECREASE"]=0;
					dtR["AMOUNT_DECREASE_EXTRA"]=0;
					dtR["AMOUNT_PREVIOUS_COST"]=0;
					dtR["AMOUNT_PREVIOUS_COST_EXTRA"]=0;
					dtR["QUANTITY_FINISHED"]=0;
					dtR["AMOUNT_COST_"+colName]=myReader["AMOUNT_COST"];
					dtR["AMOUNT_COST_EXTRA"]=0;
					dtR["AMOUNT_COST"]=0;
					dtR["QUANTITY_ENDING"]=0;
					dtR["AMOUNT_ENDING"]=0;
					dtR["AMOUNT_ENDING_EXTRA"]=0;
					dtR["AMOUNT_UNIT"]=0;
					dtR["AMOUNT_UNIT_EXTRA"]=0;

					// Once added, the row can be found by key, so later classes of the same job
					// add to it instead of creating another row.
					tbl.Rows.Add(dtR);
				}
			}
			// AcceptChanges marks every row unchanged, so the added rows and edits no longer show
			// as pending.
			tbl.AcceptChanges();
		}
	}
}
