/*
 * Computes balances up to a date from opening-balance rows and booked ledger movements. Four
 * aggregate queries are loaded into one "BALANCE" table: debit sums stay positive and credit sums
 * are negated. The loop then adds the rows in memory and returns amount, original amount, extra
 * amount and quantity in that order.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Ledger	
{
	public partial class LedgerManager
	{
		/// <summary>
		/// filterstring is pasted verbatim after "and" in every WHERE clause, so it must be a
		/// complete SQL condition valid on both BALANCE_VIEW and LEDGER_SUMMARY_VIEW.
		/// </summary>
		public decimal[] GetBalance(string filterstring, DateTime todate)
		{
			DataSet objDts = new DataSet();
			// This organization condition, built from the current user's OrganizationID, is
			// appended to all four queries.
			string strFilter = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization, this.mGARRERIAMain.UserInfo.OrganizationID);
			// Opening balances are taken only from rows dated exactly at DayStartOfFirstYear.
			string strSQLSummary = "select SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA,SUM(QUANTITY) AS QUANTITY "
				+ " from BALANCE_VIEW WHERE DEBIT_CREDIT='DEB' and TRAN_DATE = " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) +  " and "+ filterstring + " and " + strFilter;
			DbCommand cmd;
			
			cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strSQLSummary);
			// Every query loads into the same "BALANCE" table name, so the loop below sees each
			// query's summary row.
			this.mGARRERIAMain.DbMain.LoadDataSet(cmd, objDts, "BALANCE");
			
			// Credits are multiplied by -1 so that a plain sum of all rows yields debit minus
			// credit.
			strSQLSummary = "select SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA,SUM(QUANTITY *-1) AS QUANTITY  "
				+ "from BALANCE_VIEW WHERE DEBIT_CREDIT='CRD' AND TRAN_DATE = " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " and "+ filterstring + " and " + strFilter;
			
			cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strSQLSummary);
			this.mGARRERIAMain.DbMain.LoadDataSet(cmd, objDts, "BALANCE");
			
			
			// Only booked movements count. The range starts at DayStartOfFirstYear inclusive and
			// stops before todate, so entries dated on todate are excluded.
			strSQLSummary = "select SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA,SUM(QUANTITY) AS QUANTITY  "
				+ "from LEDGER_SUMMARY_VIEW WHERE IS_BOOKED=1 AND DEBIT_CREDIT='DEB' AND TRAN_DATE >= " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " and "+ filterstring + " and " + strFilter;
			
			cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strSQLSummary);
			this.mGARRERIAMain.DbMain.LoadDataSet(cmd, objDts, "BALANCE");
			
			strSQLSummary = "select SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA,SUM(QUANTITY*-1) AS QUANTITY  "
				+ "from LEDGER_SUMMARY_VIEW WHERE IS_BOOKED=1 AND DEBIT_CREDIT='CRD' AND TRAN_DATE >= " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " and "+ filterstring + " and " + strFilter;
			
			cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strSQLSummary);
			this.mGARRERIAMain.DbMain.LoadDataSet(cmd, objDts, "BALANCE");
			
			decimal balanceamount, balanceamountorig, balanceamountextra, balancequantity;
			balanceamount = 0;
			balanceamountorig = 0;
			balanceamountextra=0;
			balancequantity = 0;
			
			// SUM over no matching rows returns NULL, which is skipped. Example: opening debit
			// 500, opening credit -200, ledger debit 100 and no ledger credits give an amount of
			// 400.
			foreach (DataRow row in objDts.Tables["BALANCE"].Rows)
			{
				if(row["AMOUNT"] != null && row["AMOUNT"] != System.DBNull.Value)
				{
					balanceamount = balanceamount + (decimal)row["AMOUNT"];
				}
				if(row["AMOUNT_ORIG"] != null && row["AMOUNT_ORIG"] != System.DBNull.Value)
				{
					balanceamountorig = balanceamountorig + (decimal)row["AMOUNT_ORIG"];
				}
				if(row["AMOUNT_EXTRA"] != null && row["AMOUNT_EXTRA"] != System.DBNull.Value)
				{
					balanceamountextra = balanceamountextra + (decimal)row["AMOUNT_EXTRA"];
				}
				if(row["QUANTITY"] != null && row["QUANTITY"] != System.DBNull.Value)
				{
					balancequantity = balancequantity + (decimal)row["QUANTITY"];
				}
			}
			Functions.ClearDataSet(objDts);

			return new decimal[]{balanceamount, balanceamountorig, balanceamountextra, balancequantity};
		}
	}
}
