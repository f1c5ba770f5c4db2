/*
 * Builds a profit-and-loss table that places each income, cost-of-goods, expense, other-income and
 * other-expense account's ledger net for the report period beside the same net for the prior
 * period and a budget figure. It then adds section headers, section totals, derived profit lines,
 * parent-account roll-ups and variance columns. CalculateReport fills the inherited DataSet table
 * named by Template_Table_Tmp from twenty ledger queries, merges them, and keeps widening and
 * extending that one table in place. The order of its steps matters because each step reads
 * columns or rows that an earlier one added. DrillDown opens an account journal report for the
 * account on a chosen line, reusing this report's period.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.AccReport.Voucher;

namespace GARRERIA.AccReport.Ledger
{
    /// <summary>
    /// Keeps no state of its own: it reads FilterString, ReportPeriod, DataSet and
    /// Template_Table_Tmp from GARRERIAReport and writes its whole result into that DataSet table.
    /// </summary>
    [Serializable]
    public class Rpt_ProfitLoss : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and main application object straight to the base; no figures
        /// exist until CalculateReport runs.
        /// </summary>
        public Rpt_ProfitLoss(string ma_baocao, Base.Systems.GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Works in a fixed order: load signed ledger sums, merge them, attach budgets, build
        /// section totals and derived lines, name account lines and record their parents, append
        /// section headers, add parent roll-up rows, then compute variances. Every line carries
        /// AMOUNT for the current period, LAST_AMOUNT for the prior period and BUDGET, and each
        /// total and difference is computed the same way for all three.
        /// </summary>
        public override void CalculateReport()
        {
            // Each section has one TRAN_TYPE code per account type ('010' income, '020' COGS,
            // '030' expense, '040' other income, '050' other expense) and is queried twice, once
            // for debit lines and once for credit lines, with one side negated so the summed
            // AMOUNT is positive in that section's normal direction. Income is credit-positive: an
            // income account with 1,000 of credits and 200 of debits yields rows of -200 and
            // 1,000, which merge to 800. Only accounts whose DM_ACCOUNT type matches pass the
            // EXISTS test, and both date bounds are inclusive.
            string strSelect;
            //doanh thu .. giam no
            #region "01a"
            strSelect = "select '010' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * -1) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
                      + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
                      + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='"+ShareBusiness.Acc.AccountType.INCOME + "') GROUP BY ACCOUNT_ID";
			
            // LAST_AMOUNT is written as SUM(AMOUNT*0), so current-period rows have the same
            // columns as prior-period rows but add nothing to the prior-period figure.
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            // Every LoadDataSet call here names the same table, so the rows of all twenty queries
            // pile up in it, usually with a debit row and a credit row for the same account and
            // code, until GroupTable runs.
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            // Credits of income accounts are summed unchanged, completing the credit-positive net
            // begun by the negated debits above.
            strSelect = "select '010' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
                      + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
                      + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.INCOME + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            #endregion
            //chi ..tang no
            #region "01b"
            strSelect =  "select '020' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
                      + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
                      + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.COGS + "') GROUP BY ACCOUNT_ID";
            // COGS takes the opposite sign from income: debits stay positive and credits are
            // negated in the next query, so an account debited 500 and credited 100 nets to 400.
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            // Negating the credits here offsets the COGS debits loaded just before.
            strSelect = "select '020' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *-1) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
                      + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
                      + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.COGS + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            #endregion
            //chi..tang no
            #region "02"
			strSelect = "select '030' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
					  + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					  + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.EXPENSE + "') GROUP BY ACCOUNT_ID";
            // Expense accounts use the same debit-positive rule as COGS, under code '030', with
            // credits negated in the next query.
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            strSelect =  "select '030' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *-1) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.EXPENSE + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            //thu nhap khac
            #region "03"
			strSelect =  "select '040' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_INCOME + "') GROUP BY ACCOUNT_ID";
            // Other income is credit-positive like income; the credit query runs first here, which
            // does not change the merged sum.
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            // Debits of other-income accounts are negated so they reduce that account's credit
            // total.
            strSelect =  "select '040' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *-1) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
					  + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					  + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_INCOME + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            #endregion
            //chi phi khac
            #region "04"
			strSelect =  "select '050' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_EXPENSE + "') GROUP BY ACCOUNT_ID";
            // Other expense is debit-positive under '050', with credits negated in the following
            // query.
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            strSelect = "select '050' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *-1) AS AMOUNT, SUM(AMOUNT*0) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
					  + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					  + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_EXPENSE + "') GROUP BY ACCOUNT_ID";
            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
            #endregion
            
            //--------------------------Lay gia tri Nam Truoc tuong ung-------------------------------
            //doanh thu... giam no
            #region "01a"
			strSelect = "select '010' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT * -1) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
					  + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					  + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.INCOME + "') GROUP BY ACCOUNT_ID";
			// The prior-period queries mirror the ten above with the same codes and signs, but
			// they use DayStartLastPeriod and DayEndLastPeriod and put the sum into LAST_AMOUNT
			// while AMOUNT is zeroed. After merging, an account active in both periods has one row
			// holding both figures, and an account active only in the prior period still gets a
			// line, with AMOUNT 0.
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			// Income credits in the prior period stay positive, matching the current-period rule,
			// so the two columns can be compared directly.
			strSelect = "select '010' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT) AS LAST_AMOUNT "
                      + " FROM LEDGER_VIEW"
					  + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					  + "AND " + FilterString
                      + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                      + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                      + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                      + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.INCOME + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            //chi.. tang no 
            #region "02"
			strSelect =  "select '020' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.COGS + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			// Prior-period COGS credits are negated, as for the current period.
			strSelect =  "select '020' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *0) AS AMOUNT, SUM(AMOUNT *-1) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.COGS + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            //chi.. tang no
            #region "03"
			strSelect =  "select '030' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.EXPENSE + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			strSelect =  "select '030' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *0) AS AMOUNT, SUM(AMOUNT *-1) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.EXPENSE + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            //thu khac
            #region "04"
			strSelect =  "select '040' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_INCOME + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			// Prior-period other-income debits are negated, keeping the credit-positive rule.
			strSelect =  "select '040' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *0) AS AMOUNT, SUM(AMOUNT *-1) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_INCOME + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            //chi phi khac... tang no
            #region "05"
			strSelect =  "select '050' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT, SUM(AMOUNT) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.DEB + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_EXPENSE + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			strSelect =  "select '050' as TRAN_TYPE, ACCOUNT_ID,SUM(AMOUNT *0) AS AMOUNT, SUM(AMOUNT *-1) AS LAST_AMOUNT "
                       + " FROM LEDGER_VIEW"
					   + " WHERE DEBIT_CREDIT='" + ShareBusiness.Acc.DebitCredit.CRD + "' "
					   + "AND " + FilterString
                       + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartLastPeriod)
                       + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEndLastPeriod)
                       + " AND EXISTS(SELECT 'TRUE' FROM DM_ACCOUNT WHERE DM_ACCOUNT.ACCOUNT_ID=LEDGER_VIEW.ACCOUNT_ID "
                       + " AND DM_ACCOUNT.ACCOUNT_TYPE_ID='" + ShareBusiness.Acc.AccountType.OTHER_EXPENSE + "') GROUP BY ACCOUNT_ID";
			objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, Template_Table_Tmp);
			#endregion
            // Called with the table as both source and target, grouping keys TRAN_TYPE,ACCOUNT_ID
            // and summed columns AMOUNT,LAST_AMOUNT. The code below treats each row as one account
            // line: if two rows for the same account and code remained, each would receive the
            // account's budget and the section total would count that budget twice.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "TRAN_TYPE,ACCOUNT_ID", "AMOUNT,LAST_AMOUNT");
            // BUDGET defaults to 0, so accounts with no budget entry, and every row added later
            // that does not set it, still hold a decimal for the casts in the totals.
            DataColumn colBudget = new DataColumn("BUDGET", Type.GetType("System.Decimal"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            // Loads only budget rows whose DAY_START and DAY_END equal the report period's bounds
            // exactly; a budget stored for any other range, even an overlapping one, is not used.
            DataTable tblBudget = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select * from BUDGET WHERE  DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) + " and DAY_END = " + Functions.ParseDate(ReportPeriod.DayEnd)), "BUDGET");
            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Looks up the line's budget by ACCOUNT_ID. When several budget rows match, the
                // first row in the view supplies AMOUNT; when none match, BUDGET keeps its default
                // 0.
                DataView viewData = new DataView(tblBudget, "ACCOUNT_ID='" + row["ACCOUNT_ID"] + "'",
                                                       "", DataViewRowState.CurrentRows);
                if (viewData.Count > 0)
                {
                    row["BUDGET"] = viewData[0]["AMOUNT"];
                }
            }
            // FONT_BOLD, FONT_UNDERLINE and DESCRIPTION are display columns. Ledger lines keep the
            // defaults 0, 0 and empty until their descriptions are filled from the account table
            // further down.
            colBudget = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            colBudget = new DataColumn("FONT_UNDERLINE", Type.GetType("System.Int16"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            colBudget = new DataColumn("DESCRIPTION", Type.GetType("System.String"));
            colBudget.DefaultValue = string.Empty;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            // The total rows come from NewRow, which gives rows with the table's schema and
            // defaults, but they are not added yet. The loop below enumerates this table's Rows,
            // and adding to that collection during the enumeration would throw.
            DataRow totalIncomeRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            totalIncomeRow["DESCRIPTION"] = "    Total Income";
            // The total and derived codes ('01a', '02a', '02b', '03a', '03b', '04a', '05a', '05b',
            // '05c') match no detail code, so the loop never sums them. In ordinal string order
            // '01' sorts before '010', which sorts before '01a', so within each section the
            // header, the detail lines and the totals sort in that sequence.
            totalIncomeRow["TRAN_TYPE"] = "01a";
            totalIncomeRow["ACCOUNT_ID"] = string.Empty;
            totalIncomeRow["AMOUNT"] = 0;
            totalIncomeRow["LAST_AMOUNT"] = 0;
            totalIncomeRow["BUDGET"] = 0;
            totalIncomeRow["FONT_BOLD"] = 1;
            totalIncomeRow["FONT_UNDERLINE"] = 1;
            DataRow totalCogsRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            totalCogsRow["DESCRIPTION"] = "    Total COGS";
            totalCogsRow["TRAN_TYPE"] = "02a";
            totalCogsRow["ACCOUNT_ID"] = string.Empty;
            totalCogsRow["AMOUNT"] = 0;
            totalCogsRow["LAST_AMOUNT"] = 0;
            totalCogsRow["BUDGET"] = 0;
            totalCogsRow["FONT_BOLD"] = 1;
            totalCogsRow["FONT_UNDERLINE"] = 1;
            // Gross Profit, Net Ordinary Income, Other Net Income and Net Income start at zero and
            // are computed from the totals after the loop. Their codes 02b, 03b, 05b and 05c sort
            // just after the totals they depend on.
            DataRow grossProfitRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            grossProfitRow["DESCRIPTION"] = "    Gross Profit";
            grossProfitRow["TRAN_TYPE"] = "02b";
            grossProfitRow["ACCOUNT_ID"] = string.Empty;
            grossProfitRow["AMOUNT"] = 0;
            grossProfitRow["LAST_AMOUNT"] = 0;
            grossProfitRow["BUDGET"] = 0;
            grossProfitRow["FONT_BOLD"] = 1;
            grossProfitRow["FONT_UNDERLINE"] = 1;
            DataRow totalExpenseRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            totalExpenseRow["DESCRIPTION"] = "    Total Expense";
            totalExpenseRow["TRAN_TYPE"] = "03a";
            totalExpenseRow["ACCOUNT_ID"] = string.Empty;
            totalExpenseRow["LAST_AMOUNT"] = 0;
            totalExpenseRow["BUDGET"] = 0;
            totalExpenseRow["AMOUNT"] = 0;
            totalExpenseRow["FONT_BOLD"] = 1;
            totalExpenseRow["FONT_UNDERLINE"] = 1;
            DataRow netOrdinaryIncomeRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            netOrdinaryIncomeRow["DESCRIPTION"] = "    Net Ordinary Income";
            netOrdinaryIncomeRow["TRAN_TYPE"] = "03b";
            netOrdinaryIncomeRow["ACCOUNT_ID"] = string.Empty;
            netOrdinaryIncomeRow["LAST_AMOUNT"] = 0;
            netOrdinaryIncomeRow["BUDGET"] = 0;
            netOrdinaryIncomeRow["AMOUNT"] = 0;
            netOrdinaryIncomeRow["FONT_BOLD"] = 1;
            netOrdinaryIncomeRow["FONT_UNDERLINE"] = 1;
            DataRow totalOtherIncomeRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            totalOtherIncomeRow["DESCRIPTION"] = "    Total Other Income";
            totalOtherIncomeRow["TRAN_TYPE"] = "04a";
            totalOtherIncomeRow["ACCOUNT_ID"] = string.Empty;
            totalOtherIncomeRow["LAST_AMOUNT"] = 0;
            totalOtherIncomeRow["BUDGET"] = 0;
            totalOtherIncomeRow["AMOUNT"] = 0;
            totalOtherIncomeRow["FONT_BOLD"] = 1;
            totalOtherIncomeRow["FONT_UNDERLINE"] = 1;
            DataRow totalOtherExpenseRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            totalOtherExpenseRow["DESCRIPTION"] = "    Total Other Expense";
            totalOtherExpenseRow["TRAN_TYPE"] = "05a";
            totalOtherExpenseRow["ACCOUNT_ID"] = string.Empty;
            totalOtherExpenseRow["LAST_AMOUNT"] = 0;
            totalOtherExpenseRow["BUDGET"] = 0;
            totalOtherExpenseRow["AMOUNT"] = 0;
            totalOtherExpenseRow["FONT_BOLD"] = 1;
            totalOtherExpenseRow["FONT_UNDERLINE"] = 1;
            DataRow otherNetIncomeRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            otherNetIncomeRow["DESCRIPTION"] = "    Other Net Income";
            otherNetIncomeRow["TRAN_TYPE"] = "05b";
            otherNetIncomeRow["ACCOUNT_ID"] = string.Empty;
            otherNetIncomeRow["LAST_AMOUNT"] = 0;
            otherNetIncomeRow["BUDGET"] = 0;
            otherNetIncomeRow["AMOUNT"] = 0;
            otherNetIncomeRow["FONT_BOLD"] = 1;
            otherNetIncomeRow["FONT_UNDERLINE"] = 1;
            DataRow netIncomeRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            netIncomeRow["DESCRIPTION"] = "    Net Income";
            netIncomeRow["TRAN_TYPE"] = "05c";
            netIncomeRow["ACCOUNT_ID"] = string.Empty;
            netIncomeRow["LAST_AMOUNT"] = 0;
            netIncomeRow["BUDGET"] = 0;
            netIncomeRow["AMOUNT"] = 0;
            netIncomeRow["FONT_BOLD"] = 1;
            netIncomeRow["FONT_UNDERLINE"] = 1;
            // Adds each detail line's three figures to its section total, chosen by TRAN_TYPE; a
            // row with any other code adds nothing.
            foreach (DataRow sourceRow in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                string left = sourceRow["TRAN_TYPE"].ToString();

                if (@left != null)
                {
                    if (@left == "010")
                    {
                        totalIncomeRow["AMOUNT"] = (decimal)totalIncomeRow["AMOUNT"] + (decimal)sourceRow["AMOUNT"];
                        totalIncomeRow["LAST_AMOUNT"] = (decimal)totalIncomeRow["LAST_AMOUNT"] + (decimal)sourceRow["LAST_AMOUNT"];
                        totalIncomeRow["BUDGET"] = (decimal)totalIncomeRow["BUDGET"] + (decimal)sourceRow["BUDGET"];
                    }
                    else if (@left == "020")
                    {
                        totalCogsRow["AMOUNT"] = (decimal)totalCogsRow["AMOUNT"] + (decimal)sourceRow["AMOUNT"];
                        totalCogsRow["LAST_AMOUNT"] = (decimal)totalCogsRow["LAST_AMOUNT"] + (decimal)sourceRow["LAST_AMOUNT"];
                        totalCogsRow["BUDGET"] = (decimal)totalCogsRow["BUDGET"] + (decimal)sourceRow["BUDGET"];
                    }
                    else if (@left == "030")
                    {
                        totalExpenseRow["AMOUNT"] = (decimal)totalExpenseRow["AMOUNT"] + (decimal)sourceRow["AMOUNT"];
                        totalExpenseRow["LAST_AMOUNT"] = (decimal)totalExpenseRow["LAST_AMOUNT"] + (decimal)sourceRow["LAST_AMOUNT"];
                        totalExpenseRow["BUDGET"] = (decimal)totalExpenseRow["BUDGET"] + (decimal)sourceRow["BUDGET"];
                    }
                    else if (@left == "040")
                    {
                        totalOtherIncomeRow["AMOUNT"] = (decimal)totalOtherIncomeRow["AMOUNT"] + (decimal)sourceRow["AMOUNT"];
                        totalOtherIncomeRow["LAST_AMOUNT"] = (decimal)totalOtherIncomeRow["LAST_AMOUNT"] + (decimal)sourceRow["LAST_AMOUNT"];
                        totalOtherIncomeRow["BUDGET"] = (decimal)totalOtherIncomeRow["BUDGET"] + (decimal)sourceRow["BUDGET"];
                    }
                    else if (@left == "050")
                    {
                        totalOtherExpenseRow["AMOUNT"] = (decimal)totalOtherExpenseRow["AMOUNT"] + (decimal)sourceRow["AMOUNT"];
                        totalOtherExpenseRow["LAST_AMOUNT"] = (decimal)totalOtherExpenseRow["LAST_AMOUNT"] + (decimal)sourceRow["LAST_AMOUNT"];
                        totalOtherExpenseRow["BUDGET"] = (decimal)totalOtherExpenseRow["BUDGET"] + (decimal)sourceRow["BUDGET"];
                    }
                }
            }
            // The totals are added only after the loop has finished enumerating Rows. The
            // assignments below change these same row objects, so the values appear in the table.
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(totalIncomeRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(totalCogsRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(grossProfitRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(totalExpenseRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(netOrdinaryIncomeRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(totalOtherIncomeRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(totalOtherExpenseRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(otherNetIncomeRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(netIncomeRow);
            // The derived lines chain in this order, each using a value set just above it.
            // Example: income 800, COGS 300, expense 200, other income 50 and other expense 20
            // give gross profit 500, net ordinary income 300, other net income 30 and net income
            // 330.
            grossProfitRow["AMOUNT"] = (decimal)totalIncomeRow["AMOUNT"] - (decimal)totalCogsRow["AMOUNT"];
            netOrdinaryIncomeRow["AMOUNT"] = (decimal)grossProfitRow["AMOUNT"] - (decimal)totalExpenseRow["AMOUNT"];
            otherNetIncomeRow["AMOUNT"] = (decimal)totalOtherIncomeRow["AMOUNT"] - (decimal)totalOtherExpenseRow["AMOUNT"];
            netIncomeRow["AMOUNT"] = (decimal)otherNetIncomeRow["AMOUNT"] + (decimal)netOrdinaryIncomeRow["AMOUNT"];
            // The same chain is repeated for the prior period, using the LAST_AMOUNT totals.
            grossProfitRow["LAST_AMOUNT"] = (decimal)totalIncomeRow["LAST_AMOUNT"] - (decimal)totalCogsRow["LAST_AMOUNT"];
            netOrdinaryIncomeRow["LAST_AMOUNT"] = (decimal)grossProfitRow["LAST_AMOUNT"] - (decimal)totalExpenseRow["LAST_AMOUNT"];
            otherNetIncomeRow["LAST_AMOUNT"] = (decimal)totalOtherIncomeRow["LAST_AMOUNT"] - (decimal)totalOtherExpenseRow["LAST_AMOUNT"];
            netIncomeRow["LAST_AMOUNT"] = (decimal)otherNetIncomeRow["LAST_AMOUNT"] + (decimal)netOrdinaryIncomeRow["LAST_AMOUNT"];
            // Section BUDGET totals are sums of account budgets, so the derived budget lines use
            // the same formulas as AMOUNT.
            grossProfitRow["BUDGET"] = (decimal)totalIncomeRow["BUDGET"] - (decimal)totalCogsRow["BUDGET"];
            netOrdinaryIncomeRow["BUDGET"] = (decimal)grossProfitRow["BUDGET"] - (decimal)totalExpenseRow["BUDGET"];
            otherNetIncomeRow["BUDGET"] = (decimal)totalOtherIncomeRow["BUDGET"] - (decimal)totalOtherExpenseRow["BUDGET"];
            netIncomeRow["BUDGET"] = (decimal)otherNetIncomeRow["BUDGET"] + (decimal)netOrdinaryIncomeRow["BUDGET"];
            // Account list with names and parents. The Rows.Find call below requires this table to
            // have a primary key, and it looks rows up by ACCOUNT_ID.
            DataTable dtAccount = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,PARENT_ACCOUNT_ID", "1=1");
            // PARENT_ACCOUNT_ID defaults to an empty string. Totals, headers and the parent rows
            // added later do not set it, so they are never children in the roll-up.
            colBudget = new DataColumn("PARENT_ACCOUNT_ID", Type.GetType("System.String"));
            colBudget.DefaultValue = "";
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            foreach (DataRow lineRow in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // The second test excludes total rows, whose ACCOUNT_ID is empty, so only account
                // lines are renamed. The eight-space indent places them below the four-space
                // section labels. A line whose account is missing from dtAccount keeps an empty
                // description and no parent.
                DataRow lineAccountRow = dtAccount.Rows.Find(lineRow["ACCOUNT_ID"]);
                if (lineAccountRow != null && lineRow["ACCOUNT_ID"].ToString() != string.Empty)
                {
                    lineRow["DESCRIPTION"] = "        " + lineRow["ACCOUNT_ID"] + " - " + lineAccountRow["ACCOUNT_NAME"];
                    lineRow["PARENT_ACCOUNT_ID"] = lineAccountRow["PARENT_ACCOUNT_ID"];
                }
            }
            // Commits the pending edits so every row is in the Unchanged state before the headers
            // and parent rows are appended.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            // Section headers carry zero figures and bold font but, unlike the totals, leave
            // FONT_UNDERLINE at 0. Their two-character codes sort before their section's detail
            // codes.
            DataRow incomeHeaderRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            incomeHeaderRow["DESCRIPTION"] = "    Income";
            incomeHeaderRow["TRAN_TYPE"] = "01";
            incomeHeaderRow["ACCOUNT_ID"] = string.Empty;
            incomeHeaderRow["AMOUNT"] = 0;
            incomeHeaderRow["LAST_AMOUNT"] = 0;
            incomeHeaderRow["BUDGET"] = 0;
            incomeHeaderRow["FONT_BOLD"] = 1;
            DataRow cogsHeaderRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            cogsHeaderRow["DESCRIPTION"] = "    COGS";
            cogsHeaderRow["TRAN_TYPE"] = "02";
            cogsHeaderRow["ACCOUNT_ID"] = string.Empty;
            cogsHeaderRow["AMOUNT"] = 0;
            cogsHeaderRow["LAST_AMOUNT"] = 0;
            cogsHeaderRow["BUDGET"] = 0;
            cogsHeaderRow["FONT_BOLD"] = 1;
            DataRow expenseHeaderRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            expenseHeaderRow["DESCRIPTION"] = "    Expense";
            expenseHeaderRow["TRAN_TYPE"] = "03";
            expenseHeaderRow["ACCOUNT_ID"] = string.Empty;
            expenseHeaderRow["LAST_AMOUNT"] = 0;
            expenseHeaderRow["BUDGET"] = 0;
            expenseHeaderRow["AMOUNT"] = 0;
            expenseHeaderRow["FONT_BOLD"] = 1;
            DataRow otherIncomeHeaderRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            otherIncomeHeaderRow["DESCRIPTION"] = "    Other Income";
            otherIncomeHeaderRow["TRAN_TYPE"] = "04";
            otherIncomeHeaderRow["ACCOUNT_ID"] = string.Empty;
            otherIncomeHeaderRow["LAST_AMOUNT"] = 0;
            otherIncomeHeaderRow["BUDGET"] = 0;
            otherIncomeHeaderRow["AMOUNT"] = 0;
            otherIncomeHeaderRow["FONT_BOLD"] = 1;
            DataRow otherExpenseHeaderRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
            otherExpenseHeaderRow["DESCRIPTION"] = "    Other Expense";
            otherExpenseHeaderRow["TRAN_TYPE"] = "05";
            otherExpenseHeaderRow["ACCOUNT_ID"] = string.Empty;
            otherExpenseHeaderRow["LAST_AMOUNT"] = 0;
            otherExpenseHeaderRow["BUDGET"] = 0;
            otherExpenseHeaderRow["AMOUNT"] = 0;
            otherExpenseHeaderRow["FONT_BOLD"] = 1;
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(incomeHeaderRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(cogsHeaderRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(expenseHeaderRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(otherIncomeHeaderRow);
            this.DataSet.Tables[Template_Table_Tmp].Rows.Add(otherExpenseHeaderRow);
            // The roll-up reads from this snapshot, so rows added to the live table during the
            // loop and descriptions indented in it do not change which rows the filter finds or
            // which values are summed. Headers and totals are in the snapshot but have an empty
            // parent, so they are not picked up.
            DataTable templateCopy = this.DataSet.Tables[Template_Table_Tmp].Copy();
            foreach (DataRow accountRow in dtAccount.Rows)
            {
                // For each account, finds the lines whose parent is that account. Only direct
                // children that already have a line are summed, and parent rows get no parent of
                // their own, so the roll-up goes one level deep. Example: children with AMOUNT 300
                // and 200 give one parent row with AMOUNT 500; an account with no such children
                // gets no row.
                DataView viewData = new DataView(templateCopy, "PARENT_ACCOUNT_ID = '" + accountRow["ACCOUNT_ID"] + "'", "ACCOUNT_ID",
                                                        DataViewRowState.CurrentRows);
                if (viewData.Count > 0)
                {
                    // The parent row leaves FONT_UNDERLINE and PARENT_ACCOUNT_ID at their defaults
                    // and uses the same eight-space indent the child lines had before the extra
                    // indent below.
                    DataRow parentAccountRow = this.DataSet.Tables[Template_Table_Tmp].NewRow();
                    parentAccountRow["account_id"] = accountRow["account_id"];
                    parentAccountRow["FONT_BOLD"] = 0;
                    parentAccountRow["DESCRIPTION"] = "        " + accountRow["ACCOUNT_ID"] + " - " + accountRow["ACCOUNT_NAME"];
                    parentAccountRow["AMOUNT"] = 0;
                    parentAccountRow["LAST_AMOUNT"] = 0;
                    parentAccountRow["BUDGET"] = 0;
                    foreach (DataRowView childLineView in viewData)
                    {
                        // TRAN_TYPE is overwritten on each pass, so the parent row ends with the
                        // code of the last child in ACCOUNT_ID order and sorts into that child's
                        // section.
                        parentAccountRow["TRAN_TYPE"] = childLineView["TRAN_TYPE"];
                        parentAccountRow["AMOUNT"] = (decimal)parentAccountRow["AMOUNT"] + (decimal)childLineView["AMOUNT"];
                        parentAccountRow["LAST_AMOUNT"] = (decimal)parentAccountRow["LAST_AMOUNT"] + (decimal)childLineView["LAST_AMOUNT"];
                        parentAccountRow["BUDGET"] = (decimal)parentAccountRow["BUDGET"] + (decimal)childLineView["BUDGET"];
                        // Every live row with the child's ACCOUNT_ID gets four more spaces of
                        // indent, so the children appear nested under the parent line. This view
                        // runs on the live table because that is where the change must land.
                        DataView childAccountView = new DataView(this.DataSet.Tables[Template_Table_Tmp], "ACCOUNT_ID='" + childLineView["ACCOUNT_ID"] + "'", "", DataViewRowState.CurrentRows);
                        foreach (DataRowView childAccountLineView in childAccountView)
                        {
                            childAccountLineView.Row["DESCRIPTION"] = "    " + childAccountLineView.Row["DESCRIPTION"];
                        }
                    }
                    // The parent's figures never feed another parent in this loop, because the
                    // views that find children read the snapshot, not the live table.
                    this.DataSet.Tables[Template_Table_Tmp].Rows.Add(parentAccountRow);
                }
            }
            // The variance columns are added last so they are computed for every row, including
            // headers, totals, derived lines and parent rows.
            colBudget = new DataColumn("AMOUNT_DIFF", Type.GetType("System.Decimal"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            colBudget = new DataColumn("PERCENT_DIFF", Type.GetType("System.Decimal"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            colBudget = new DataColumn("BUDGET_DIFF", Type.GetType("System.Decimal"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            colBudget = new DataColumn("BUDGET_PERCENT_DIFF", Type.GetType("System.Decimal"));
            colBudget.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(colBudget);
            // AMOUNT_DIFF is current minus prior, and PERCENT_DIFF divides it by LAST_AMOUNT and
            // rounds to two places. Example: AMOUNT 1,200 and LAST_AMOUNT 1,000 give 200 and
            // 20.00. With LAST_AMOUNT 0 the division is skipped and PERCENT_DIFF stays 0 whatever
            // AMOUNT is. A negative LAST_AMOUNT flips the sign: -50 against -100 gives 50 and
            // -50.00.
            foreach (DataRow reportRow in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                reportRow["AMOUNT_DIFF"] = (decimal)reportRow["AMOUNT"] - (decimal)reportRow["LAST_AMOUNT"];
                if ((decimal)reportRow["LAST_AMOUNT"] != 0)
                {
                    reportRow["PERCENT_DIFF"] = Functions.Round((decimal)reportRow["AMOUNT_DIFF"] / (decimal)reportRow["LAST_AMOUNT"] * 100, 2);
                }
                // The budget variance uses the same rule against BUDGET: AMOUNT 900 against BUDGET
                // 1,000 gives -100 and -10.00, and a zero budget leaves BUDGET_PERCENT_DIFF at 0.
                reportRow["BUDGET_DIFF"] = (decimal)reportRow["AMOUNT"] - (decimal)reportRow["BUDGET"];
                if ((decimal)reportRow["BUDGET"] != 0)
                {
                    reportRow["BUDGET_PERCENT_DIFF"] = Functions.Round((decimal)reportRow["BUDGET_DIFF"] / (decimal)reportRow["BUDGET"] * 100, 2);
                }
            }
            // Commits all rows added and changed since the previous commit, leaving the whole
            // table in the Unchanged state.
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Opens the account journal for the chosen line's account. A null row, and headers, totals
        /// and derived lines with their empty ACCOUNT_ID, return without action. Parent roll-up
        /// rows carry their account ID, so they drill down as well.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if(row == null)
                return;
            string accountID = row["ACCOUNT_ID"].ToString();
            if(accountID == string.Empty)
                return;
            string maBaoCao = "RPT_ACCOUNTJOURNAL";
            DataTable dtAccount = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,PARENT_ACCOUNT_ID", "1=1");
            GARRERIAReport garreriaReport = new Rpt_AccountJournal(maBaoCao, this.GARRERIAMain);
            // The journal is given this report's ReportPeriod, so it covers the current-period
            // dates; the prior period plays no part.
            garreriaReport.ReportPeriod = this.ReportPeriod;
            // The selected value's text is the line's DESCRIPTION, including its leading indent
            // spaces.
            garreriaReport.SetSelectedValue("DM_ACCOUNT", "ACCOUNT_ID", accountID, row["DESCRIPTION"].ToString());
            // Builds an 'ACCOUNT_ID in' clause whose list comes from Functions.GetSubAccount for
            // this account. SQL's IN needs that list to be parenthesized for the filter to parse.
            garreriaReport.FilterString = "ACCOUNT_ID in " + Functions.GetSubAccount(GARRERIAMain, accountID);
            // The first subtitle joins the localized DM_ACCOUNT caption, the account ID and the
            // value GetRowValue returns for that ID from dtAccount.
            garreriaReport.SubtitleString[0] = GARRERIAMain.TableManager.GetMessage("DM_ACCOUNT") + ": " + accountID + " - " + GARRERIAMain.TableManager.GetRowValue(dtAccount, "DM_ACCOUNT", accountID);
            // The journal runs at once through a new ReportManager, using the period, selection,
            // filter and subtitle set above.
            ReportManager reportManager = new ReportManager(garreriaReport, this.GARRERIAMain);
            reportManager.RunWithoutPrompt();
        }
    }
}
