/*
 * Builds a budget-versus-actual table by adding three grouped result sets, each keyed by
 * ACCOUNT_ID, JOB_ID and EXPENSE_ID, into Template_Table_Tmp. The first holds posted ledger
 * amounts and quantities for the period, the second holds budget rows whose range equals the
 * report period, and the third holds single-day budget rows inside it. Each query fills only its
 * own measure columns and writes zero into the rest, so every row has the same shape.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Ledger
{
    [Serializable]
    public class Rpt_Budget : GARRERIAReport
    {
        public Rpt_Budget(string ma_baocao, GARRERIAMain elbezaMain) : base(ma_baocao, elbezaMain)
        {
        }

        public override void CalculateReport()
        {
            // The account's balance type becomes the Debit_Credit filter, so only ledger lines on
            // that side count as actuals.
            ReportDebitCredit = Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));


            string sql = "select ACCOUNT_ID,JOB_ID, EXPENSE_ID, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT * 0) AS BUDGET, SUM(AMOUNT * 0) AS DIFFERENCE, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY * 0) AS QTY_BUDGET, SUM(QUANTITY * 0) AS QTY_DIFFERENCE from ledger_view "
               + " where Debit_Credit='" + ReportDebitCredit + "' and " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
               + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY ACCOUNT_ID,JOB_ID,EXPENSE_ID";

            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Budget rows match only when DAY_START and DAY_END both equal the report period
            // exactly, so a budget with a wider or overlapping range is not picked up by this
            // query.
            sql = "select ACCOUNT_ID,JOB_ID, EXPENSE_ID, SUM(AMOUNT*0) AS AMOUNT, SUM(AMOUNT) AS BUDGET, SUM(AMOUNT * 0) AS DIFFERENCE, SUM(QUANTITY*0) AS QUANTITY, SUM(QUANTITY) AS QTY_BUDGET, SUM(QUANTITY * 0) AS QTY_DIFFERENCE from CA_BUDGET_VIEW "
               + " where " + FilterString + " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart)
               + " and DAY_END = " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY ACCOUNT_ID,JOB_ID,EXPENSE_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // The NOT clause drops a one-day budget whose day equals a one-day report period,
            // because the previous query already loaded it; with start and end both on 5 March,
            // that row would otherwise be counted twice.
            sql = "select ACCOUNT_ID,JOB_ID, EXPENSE_ID, SUM(AMOUNT*0) AS AMOUNT, SUM(AMOUNT) AS BUDGET, SUM(AMOUNT * 0) AS DIFFERENCE, SUM(QUANTITY*0) AS QUANTITY, SUM(QUANTITY) AS QTY_BUDGET, SUM(QUANTITY * 0) AS QTY_DIFFERENCE from CA_BUDGET_VIEW "
              + " where " + FilterString + " and DAY_START = DAY_END and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart)
              + " and DAY_START <= " + Functions.ParseDate(ReportPeriod.DayEnd)
              + " and NOT (DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END = " + Functions.ParseDate(ReportPeriod.DayEnd) + ")"
              + " GROUP BY ACCOUNT_ID,JOB_ID,EXPENSE_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
        }
    }
}
