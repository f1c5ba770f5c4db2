/*
 * Builds a cost balance per expense class, job class and job for the report period. It runs four
 * grouped queries into the same report table, then derives the cost column. Every query returns
 * the same column list, but only one pair of columns holds real sums: the opening balance at the
 * period start, expenses on the product cost accounts, decreases, or the balance on the day after
 * the period end, which serves as the ending balance. All queries use the inherited FilterString
 * and ReportPeriod, and the cost loop runs only after all four loads have gone into
 * Template_Table_Tmp.
 */
using System;
using System.Data.Common;
using System.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccReport.Cost
{
    [Serializable]
    public class Rpt_CostAccountBalance : GARRERIAReport
    {
        public Rpt_CostAccountBalance(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            string sqlString;
            
            // SUM(AMOUNT * 0) yields a zero of AMOUNT's numeric type, so every amount column gets
            // a value in every query; here only the opening pair carries data, from balances whose
            // DAY_START equals the period start. FilterString is spliced in ahead of the date
            // condition, so it must be a complete boolean expression.
            sqlString = "select EXPENSE_CLASS_ID,JOB_CLASS_ID,JOB_ID, " +
                "SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA," +
                 "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
                   "SUM(AMOUNT * 0) AS AMOUNT_DECREASE, SUM(AMOUNT_EXTRA * 0) " +
                   "AS AMOUNT_DECREASE_EXTRA,SUM(AMOUNT * 0) AS AMOUNT_COST, " +
                   "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
                 "SUM(AMOUNT * 0) AS AMOUNT_ENDING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA " +
                      "FROM CA_BEGINNING_AMOUNT_VIEW " +
                      " where " + FilterString  + 
                      " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) +
                " GROUP BY EXPENSE_CLASS_ID, JOB_CLASS_ID,JOB_ID";

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // Expenses count only for records wholly inside the period, with DAY_START on or after
            // the start and DAY_END on or before the end. ACCOUNT_ID must also be in the list that
            // GetSubAccountFromList builds from the PRODUCT_COST_ACCOUNT_LIST system variable; if
            // GetSystemVar returns null, the ToString call throws.
            sqlString = "select EXPENSE_CLASS_ID,JOB_CLASS_ID,JOB_ID, " +
                "SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
                "SUM(AMOUNT) AS AMOUNT_EXPENSE, SUM(AMOUNT_EXTRA) AS AMOUNT_EXPENSE_EXTRA," +
                "SUM(AMOUNT * 0) AS AMOUNT_DECREASE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
                "SUM(AMOUNT * 0) AS AMOUNT_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
                "SUM(AMOUNT * 0) AS AMOUNT_ENDING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA " +
                      "FROM CA_EXPENSE_RESULT_VIEW " +
                      " where " + FilterString +
                      " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " +
                      Functions.ParseDate(ReportPeriod.DayEnd) +
                " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString()) +
                " GROUP BY EXPENSE_CLASS_ID, JOB_CLASS_ID,JOB_ID";

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // Decreases use the same whole-period date window as expenses but no account
            // restriction.
            sqlString = "select EXPENSE_CLASS_ID,JOB_CLASS_ID,JOB_ID, " +
                "SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
                "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
                "SUM(AMOUNT) AS AMOUNT_DECREASE, SUM(AMOUNT_EXTRA) AS AMOUNT_DECREASE_EXTRA,SUM(AMOUNT * 0) " +
                "AS AMOUNT_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
                "SUM(AMOUNT * 0) AS AMOUNT_ENDING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA " +
                      "FROM CA_EXPENSE_DECREASE_VIEW " +
                      " where " + FilterString +
                      " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " +
                      Functions.ParseDate(ReportPeriod.DayEnd) +
                " GROUP BY EXPENSE_CLASS_ID, JOB_CLASS_ID,JOB_ID";

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // The ending balance is the opening balance stored for the day after DayEnd; a period
            // ending on the 31st reads balances starting on the 1st.
            sqlString = "select EXPENSE_CLASS_ID,JOB_CLASS_ID,JOB_ID, " +
                   "SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
                   "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
                   "SUM(AMOUNT * 0) AS AMOUNT_DECREASE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA,SUM(AMOUNT * 0) " +
                   "AS AMOUNT_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
                 "SUM(AMOUNT) AS AMOUNT_ENDING, SUM(AMOUNT_EXTRA) AS AMOUNT_ENDING_EXTRA " +
                 "FROM CA_BEGINNING_AMOUNT_VIEW " +
                 " where " + FilterString +
                " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1)) +
                 " GROUP BY EXPENSE_CLASS_ID, JOB_CLASS_ID,JOB_ID";

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);
            // Cost is beginning + expense - decrease - ending, e.g. 100 + 50 - 10 - 30 = 110, and
            // the EXTRA pair uses the same formula. The decimal casts need non-null decimal
            // values; a DBNull in any of the four columns makes the cast throw.
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                
                row["AMOUNT_COST"] = (decimal)row["AMOUNT_BEGINNING"] + (decimal)row["AMOUNT_EXPENSE"] - (decimal)row["AMOUNT_DECREASE"] - (decimal)row["AMOUNT_ENDING"];

                row["AMOUNT_COST_EXTRA"] = (decimal)row["AMOUNT_BEGINNING_EXTRA"] + (decimal)row["AMOUNT_EXPENSE_EXTRA"] - (decimal)row["AMOUNT_DECREASE_EXTRA"] - (decimal)row["AMOUNT_ENDING_EXTRA"];

            }
           
            // Marks the written cost values as unchanged, so the table holds no pending edits.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }
}
