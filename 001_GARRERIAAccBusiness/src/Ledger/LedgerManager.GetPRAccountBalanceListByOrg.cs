/*
 * Builds a balance table for an account and its sub-accounts, keyed by ACCOUNT_ID, PR_DETAIL_ID
 * and CURRENCY_ID. Four summing queries load into one DataSet table: debits and credits from
 * BALANCE_VIEW up to the current year's start, then from LEDGER_SUMMARY_VIEW from the first year's
 * start to todate. The combined rows are passed to GroupTable on the three key columns.
 */
#region using
using System;
using System.Data;
using System.Data.Common;

//** GARRERIA
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;

//** Data Management
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace GARRERIA.AccBusiness.Ledger {
	public partial class LedgerManager {
		#region General
		public DataTable GetPRAccountBalanceListByOrg(string account_id,string currencyid,DateTime todate,string filter) {
			DataSet tmp=new DataSet();
			// Every query places filter after AND, so the caller must pass a non-empty SQL
			// condition. When currencyid is empty, the CURRENCY_ID parameter is still added to
			// each command but is not referenced.
			if(!string.IsNullOrEmpty(currencyid)) filter+=" AND CURRENCY_ID="+mGARRERIAMain.BuildParameterName("CURRENCY_ID");
			DbCommand cmd;
			//DATA
			string q="select ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='"+DebitCredit.DEB+"' AND ACCOUNT_ID IN "+GetSubAccount(account_id)+" AND "+filter+" AND TRAN_DATE <= "+Base.Utilities.Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear)+" GROUP BY ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
			cmd=mGARRERIAMain.DbMain.GetSqlStringCommand(q);
			mGARRERIAMain.DbMain.AddInParameter(cmd,"CURRENCY_ID",DbType.String,currencyid);
			// Each query loads into the same "tmp" table, so rows from all four queries accumulate
			// there before grouping.
			mGARRERIAMain.DbMain.LoadDataSet(cmd,tmp,"tmp");

			// Credit sums are negated so that combining rows yields debit minus credit. For
			// example, a debit total of 100 and a credit total of 30 give rows of 100 and -30.
			q="select ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='"+DebitCredit.CRD+"' AND ACCOUNT_ID IN "+GetSubAccount(account_id)+" AND "+filter+" AND TRAN_DATE <= "+Base.Utilities.Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear)+" GROUP BY ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
			cmd=mGARRERIAMain.DbMain.GetSqlStringCommand(q);
			mGARRERIAMain.DbMain.AddInParameter(cmd,"CURRENCY_ID",DbType.String,currencyid);
			mGARRERIAMain.DbMain.LoadDataSet(cmd,tmp,"tmp");

			// The upper bound is strict, so transactions dated exactly on todate are excluded.
			q="select ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='"+DebitCredit.DEB+"' AND ACCOUNT_ID IN "+GetSubAccount(account_id)+" AND "+filter+" AND TRAN_DATE >= "+Base.Utilities.Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear)+" AND TRAN_DATE <"+Base.Utilities.Functions.ParseDate(todate)+" GROUP BY ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
			cmd=mGARRERIAMain.DbMain.GetSqlStringCommand(q);
			mGARRERIAMain.DbMain.AddInParameter(cmd,"CURRENCY_ID",DbType.String,currencyid);
			mGARRERIAMain.DbMain.LoadDataSet(cmd,tmp,"tmp");

			q="select ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='"+DebitCredit.CRD+"' AND ACCOUNT_ID IN "+GetSubAccount(account_id)+" AND "+filter+" AND TRAN_DATE >= "+Base.Utilities.Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear)+" AND TRAN_DATE < "+Base.Utilities.Functions.ParseDate(todate)+" GROUP BY ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
			cmd=mGARRERIAMain.DbMain.GetSqlStringCommand(q);
			mGARRERIAMain.DbMain.AddInParameter(cmd,"CURRENCY_ID",DbType.String,currencyid);
			mGARRERIAMain.DbMain.LoadDataSet(cmd,tmp,"tmp");

			Base.Utilities.Functions.GroupTable(tmp,"TMP","TMP","ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID","AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG");

			// Copy gives the caller a new table with the same schema and rows, separate from the
			// temporary DataSet.
			return tmp.Tables["TMP"].Copy();
		}
		#endregion
	}
}
