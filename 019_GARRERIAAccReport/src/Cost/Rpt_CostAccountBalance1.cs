/*
 * Builds a cost balance per job class and job that adds quantities to the amounts. Seven ungrouped
 * queries load raw rows into Template_Table_Tmp, then Functions.GroupTable is given that table
 * with JOB_CLASS_ID,JOB_ID as keys plus the value columns, and finally each remaining row gets its
 * cost. Each query puts its real figure in one column and a zero built from AMOUNT * 0 or QUANTITY
 * * 0 in the others, so rows from different sources line up under the same names. Amount rows
 * cover the opening balance, product cost expenses, decreases and the balance after the period;
 * quantity rows cover opening, finished and ending quantity.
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
    public class Rpt_CostAccountBalance1 : GARRERIAReport
    {
        public Rpt_CostAccountBalance1(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            string sqlString;
            
            // No GROUP BY here, so rows for the same job stay separate until the GroupTable call.
            // Only this query and the quantity queries select the QUANTITY_* columns; the expense,
            // decrease and ending amount queries stop at the amount columns.
            sqlString = "select JOB_CLASS_ID,JOB_ID, " +
                "AMOUNT AS AMOUNT_BEGINNING, AMOUNT_EXTRA AS AMOUNT_BEGINNING_EXTRA," +
                 "AMOUNT * 0 AS AMOUNT_EXPENSE, AMOUNT_EXTRA * 0 AS AMOUNT_EXPENSE_EXTRA," +
                   "AMOUNT * 0 AS AMOUNT_DECREASE, AMOUNT_EXTRA * 0 " +
                   "AS AMOUNT_DECREASE_EXTRA,AMOUNT * 0 AS AMOUNT_COST, " +
                   "AMOUNT_EXTRA * 0 AS AMOUNT_COST_EXTRA," +
                 "AMOUNT * 0 AS AMOUNT_ENDING, AMOUNT_EXTRA * 0 AS AMOUNT_ENDING_EXTRA" +
                ",AMOUNT*0  AS QUANTITY_BEGINNING," +
                " AMOUNT * 0 AS QUANTITY_COST, AMOUNT * 0 AS QUANTITY_ENDING  " +
                      "FROM CA_BEGINNING_AMOUNT_VIEW " +
                      " where " + FilterString  + 
                      " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) ;
               

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);


            // Opening quantity comes from the quantity view; every amount column is a zero derived
            // from QUANTITY, so only QUANTITY_BEGINNING carries a figure.
            sqlString = "select JOB_CLASS_ID,JOB_ID, " +
                "QUANTITY *0 AS AMOUNT_BEGINNING, QUANTITY*0 AS AMOUNT_BEGINNING_EXTRA," +
                 "QUANTITY * 0 AS AMOUNT_EXPENSE, QUANTITY * 0 AS AMOUNT_EXPENSE_EXTRA," +
                   "QUANTITY * 0 AS AMOUNT_DECREASE, QUANTITY * 0 " +
                   "AS AMOUNT_DECREASE_EXTRA,QUANTITY * 0 AS AMOUNT_COST, " +
                   "QUANTITY * 0 AS AMOUNT_COST_EXTRA," +
                 "QUANTITY * 0 AS AMOUNT_ENDING, QUANTITY * 0 AS AMOUNT_ENDING_EXTRA" +
                ",QUANTITY  AS QUANTITY_BEGINNING," +
                " QUANTITY * 0 AS QUANTITY_COST, QUANTITY * 0 AS QUANTITY_ENDING  " +
                      "FROM CA_BEGINNING_QUANTITY_VIEW " +
                      " where " + FilterString  + 
                      " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) ;
               

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // Expenses are limited to records lying wholly inside DayStart to DayEnd whose
            // ACCOUNT_ID is among the sub-accounts that GetSubAccountFromList derives from the
            // PRODUCT_COST_ACCOUNT_LIST system variable.
            sqlString = "select JOB_CLASS_ID,JOB_ID, " +
                "AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA," +
                "AMOUNT AS AMOUNT_EXPENSE, AMOUNT_EXTRA AS AMOUNT_EXPENSE_EXTRA," +
                "AMOUNT * 0 AS AMOUNT_DECREASE, AMOUNT_EXTRA * 0 AS AMOUNT_DECREASE_EXTRA," +
                "AMOUNT * 0 AS AMOUNT_COST, AMOUNT_EXTRA * 0 AS AMOUNT_COST_EXTRA," +
                "AMOUNT * 0 AS AMOUNT_ENDING, AMOUNT_EXTRA * 0 AS AMOUNT_ENDING_EXTRA " +
                      "FROM CA_EXPENSE_RESULT_VIEW " +
                      " where " + FilterString +
                      " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " +
                      Functions.ParseDate(ReportPeriod.DayEnd)  +
                " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString());

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // Decreases use the same date window as expenses, with no account restriction.
            sqlString = "select JOB_CLASS_ID,JOB_ID, " +
                "AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA," +
                "AMOUNT * 0 AS AMOUNT_EXPENSE, AMOUNT_EXTRA * 0 AS AMOUNT_EXPENSE_EXTRA," +
                "AMOUNT AS AMOUNT_DECREASE, AMOUNT_EXTRA AS AMOUNT_DECREASE_EXTRA," +
                "AMOUNT * 0 AS AMOUNT_COST, AMOUNT_EXTRA * 0 AS AMOUNT_COST_EXTRA," +
                "AMOUNT * 0 AS AMOUNT_ENDING, AMOUNT_EXTRA * 0 AS AMOUNT_ENDING_EXTRA " +
                      "FROM CA_EXPENSE_DECREASE_VIEW " +
                      " where " + FilterString +
                      " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END <= " +
                      Functions.ParseDate(ReportPeriod.DayEnd)  ;

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // The ending amount is the opening amount stored for DayEnd plus one day.
            sqlString = "select JOB_CLASS_ID,JOB_ID, " +
                "AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA," +
                "AMOUNT * 0 AS AMOUNT_EXPENSE, AMOUNT_EXTRA * 0 AS AMOUNT_EXPENSE_EXTRA," +
                "AMOUNT * 0 AS AMOUNT_DECREASE, AMOUNT_EXTRA * 0 AS AMOUNT_DECREASE_EXTRA,AMOUNT * 0 " +
                "AS AMOUNT_COST, AMOUNT_EXTRA * 0 AS AMOUNT_COST_EXTRA," +
                 "AMOUNT AS AMOUNT_ENDING, AMOUNT_EXTRA AS AMOUNT_ENDING_EXTRA " +
                 "FROM CA_BEGINNING_AMOUNT_VIEW " +
                 " where " + FilterString +
               " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1));

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);
            // Ending quantity is read the same way, from the quantity view at DayEnd plus one day.
            sqlString = "select JOB_CLASS_ID,JOB_ID, " +
                "QUANTITY *0 AS AMOUNT_BEGINNING, QUANTITY*0 AS AMOUNT_BEGINNING_EXTRA," +
                "QUANTITY * 0 AS AMOUNT_EXPENSE, QUANTITY * 0 AS AMOUNT_EXPENSE_EXTRA," +
                "QUANTITY * 0 AS AMOUNT_DECREASE, QUANTITY * 0 AS AMOUNT_DECREASE_EXTRA,QUANTITY * 0 " +
                "AS AMOUNT_COST, QUANTITY * 0 AS AMOUNT_COST_EXTRA," +
                 "QUANTITY * 0 AS AMOUNT_ENDING, QUANTITY * 0 AS AMOUNT_ENDING_EXTRA" +
                ",QUANTITY*0  AS QUANTITY_BEGINNING," +
                " QUANTITY * 0 AS QUANTITY_COST, QUANTITY  AS QUANTITY_ENDING  " +
                 "FROM CA_BEGINNING_QUANTITY_VIEW " +
                 " where " + FilterString +
               " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1));

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // Finished quantity within the period fills QUANTITY_COST directly; amount cost is
            // derived instead.
            sqlString = "select JOB_CLASS_ID,JOB_ID, " +
               "QUANTITY *0 AS AMOUNT_BEGINNING, QUANTITY*0 AS AMOUNT_BEGINNING_EXTRA," +
                "QUANTITY * 0 AS AMOUNT_EXPENSE, QUANTITY * 0 AS AMOUNT_EXPENSE_EXTRA," +
                "QUANTITY * 0 AS AMOUNT_DECREASE, QUANTITY * 0 AS AMOUNT_DECREASE_EXTRA,QUANTITY * 0 " +
                "AS AMOUNT_COST, QUANTITY * 0 AS AMOUNT_COST_EXTRA," +
                 "QUANTITY * 0 AS AMOUNT_ENDING, QUANTITY * 0 AS AMOUNT_ENDING_EXTRA" +
                ",QUANTITY*0  AS QUANTITY_BEGINNING," +
                " QUANTITY  AS QUANTITY_COST, QUANTITY * 0 AS QUANTITY_ENDING  " +
                "FROM CA_FINISHED_QUANTITY_VIEW " +
                 " where " + FilterString +
               " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) +                    " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd); 

            command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // Source and target are the same table. The value list includes AMOUNT_COST, which is
            // zero from every source and is overwritten in the loop below.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "JOB_CLASS_ID,JOB_ID",
                 "AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,AMOUNT_EXPENSE,AMOUNT_EXPENSE_EXTRA,AMOUNT_DECREASE,AMOUNT_DECREASE_EXTRA,AMOUNT_COST,AMOUNT_COST_EXTRA,"+
                 "QUANTITY_BEGINNING,QUANTITY_COST,QUANTITY_ENDING,AMOUNT_ENDING,AMOUNT_ENDING_EXTRA"
                );
            // AcceptChanges runs before the cost loop, so the cost values written below leave
            // their rows in the Modified state.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            // Per job, cost = beginning + expense - decrease - ending, e.g. 200 + 80 - 0 - 50 =
            // 230. A DBNull in any of the four columns makes the decimal cast throw.
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {

                row["AMOUNT_COST"] = (decimal)row["AMOUNT_BEGINNING"] + (decimal)row["AMOUNT_EXPENSE"] - (decimal)row["AMOUNT_DECREASE"] - (decimal)row["AMOUNT_ENDING"];

                row["AMOUNT_COST_EXTRA"] = (decimal)row["AMOUNT_BEGINNING_EXTRA"] + (decimal)row["AMOUNT_EXPENSE_EXTRA"] - (decimal)row["AMOUNT_DECREASE_EXTRA"] - (decimal)row["AMOUNT_ENDING_EXTRA"];

            }
        }
    }
}
