/*
 * Builds an account balance report per PR_DETAIL_ID that splits opening, period and closing
 * balances between two configured account lists, VO and BINH. It also adds the debits that fall
 * inside a payment-term window, a credit limit and names from DM_PR_DETAIL. CalculateReport loads
 * seven SQL result sets with the same columns into Template_Table_Tmp, each filling one bucket
 * while the others are zero. It then groups the table by PR_DETAIL_ID and ACCOUNT_ID, by ITEM_TYPE
 * and finally by PR_DETAIL_ID, netting balances onto a debit or credit side between groupings.
 * Prepare sets decimal places and a print condition from the visible fields. DrillDown opens a
 * journal detail report that reuses this report's period and the FilterString that CalculateReport
 * rewrites in place.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
	/// <summary>
	/// Report whose results live in Template_Table_Tmp of the inherited DataSet; the rows DrillDown
	/// receives carry the PR_DETAIL_ID column that CalculateReport produces.
	/// </summary>
	[Serializable]	
	public class Rpt_PRAccountByItem : GARRERIAReport
	{
		protected bool manualgroup = false;
		/// <summary>
		/// Holds the comma-separated totals columns that CalculateReport assigns and passes to the
		/// second and third GroupTable calls, the third adding the VO and BINH columns to it.
		/// </summary>
		protected string fieldlist = string.Empty;
		/// <summary>
		/// Passes the report code and main application object straight to GARRERIAReport; no state
		/// of its own is set up here.
		/// </summary>
		public Rpt_PRAccountByItem(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
		{		
		}

		/// <summary>
		/// Fills Template_Table_Tmp in stages: seven queries, a grouping per account, netting onto
		/// debit or credit sides, a grouping per account type, a spread into VO and BINH columns, a
		/// grouping per PR_DETAIL_ID, then credit limit, names and display columns. Each stage
		/// reads columns added by earlier ones, so the steps cannot be reordered freely.
		/// </summary>
		public override void CalculateReport()
		{
			string ACCOUNT_ID_VO=string.Empty;
			string ACCOUNT_ID_BINH=string.Empty;
			string ACCOUNT_ID_IN=string.Empty;

			// If either configuration lookup throws, the exception is swallowed and the queries
			// still run; variables not yet assigned keep their initial values, and ACCOUNT_ID_IN
			// is only built once both lookups have succeeded.
			try{
				// The two configured lists decide which accounts the queries read at all and,
				// later, which ITEM_TYPE each account gets.
				ACCOUNT_ID_VO=Sys_Report_Config.GetConfigValue("ACCOUNT_ID_VO").ToString();
				ACCOUNT_ID_BINH=Sys_Report_Config.GetConfigValue("ACCOUNT_ID_BINH").ToString();
				// Joining both lists lets one IN clause cover both account groups; the text goes
				// through PopulateString before it is placed in every query below.
				ACCOUNT_ID_IN=ACCOUNT_ID_BINH+","+ACCOUNT_ID_VO;
			}catch{}

			//Tinh so du dau ky
			string sqlzz = "select PR_DETAIL_ID, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_DEBIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_DM_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_DM,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_CREDIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_DM_ORIG, SUM(QUANTITY * 0) AS QUANTITY_CREDIT_DM FROM BALANCE_VIEW  WHERE DEBIT_CREDIT='DEB' AND " + FilterString + " AND ACCOUNT_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(ACCOUNT_ID_IN) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " GROUP BY PR_DETAIL_ID, ACCOUNT_ID";
			// Every query in this method selects the same columns in the same order, using SUM(x *
			// 0) to emit zero for the buckets it does not fill. That shared shape lets all result
			// sets go into Template_Table_Tmp and be added up by GroupTable later. This first
			// query totals BALANCE_VIEW debits dated up to DayStartOfCurrentYear into the
			// debit-beginning columns.
			DbCommand cmdzz = GARRERIAMain.DbMain.GetSqlStringCommand(sqlzz);
			// Every LoadDataSet call in this method targets the same table name, and the
			// GroupTable call below combines the rows they contribute.
			GARRERIAMain.DbMain.LoadDataSet(cmdzz, DataSet, Template_Table_Tmp);

			sqlzz = "select PR_DETAIL_ID, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_DEBIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_DM_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_DM,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_CREDIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_DM_ORIG, SUM(QUANTITY * 0) AS QUANTITY_CREDIT_DM FROM BALANCE_VIEW  WHERE DEBIT_CREDIT='CRD' AND " + FilterString + " AND ACCOUNT_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(ACCOUNT_ID_IN) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) + " GROUP BY PR_DETAIL_ID, ACCOUNT_ID";
			// Same date bound on BALANCE_VIEW for credit entries, which land in the
			// credit-beginning columns.
			cmdzz = GARRERIAMain.DbMain.GetSqlStringCommand(sqlzz);
			GARRERIAMain.DbMain.LoadDataSet(cmdzz, DataSet, Template_Table_Tmp);

			// Tính số dư luỹ kế
			sqlzz = "select PR_DETAIL_ID, ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_DEBIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_DM_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_DM,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG, SUM(QUANTITY * 0) AS QUANTITY_CREDIT,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_DM_ORIG, SUM(QUANTITY * 0) AS QUANTITY_CREDIT_DM FROM LEDGER_VIEW  WHERE DEBIT_CREDIT='DEB' AND " + FilterString + " AND ACCOUNT_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(ACCOUNT_ID_IN) + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) + " GROUP BY PR_DETAIL_ID, ACCOUNT_ID";
			// Ledger debits from DayStartOfFirstYear up to but not including DayStart are also
			// counted as opening debit. The opening figure is therefore the BALANCE_VIEW total
			// plus ledger movement before the report period.
			cmdzz = GARRERIAMain.DbMain.GetSqlStringCommand(sqlzz);
			GARRERIAMain.DbMain.LoadDataSet(cmdzz, this.DataSet, Template_Table_Tmp);

			sqlzz = "select PR_DETAIL_ID, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_DEBIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_DM_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_DM,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_CREDIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_DM_ORIG, SUM(QUANTITY * 0) AS QUANTITY_CREDIT_DM FROM LEDGER_VIEW  WHERE DEBIT_CREDIT='CRD' AND " + FilterString + " AND ACCOUNT_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(ACCOUNT_ID_IN) + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) + " GROUP BY PR_DETAIL_ID, ACCOUNT_ID";
			// Credit counterpart of the previous query over the same half-open window.
			cmdzz = GARRERIAMain.DbMain.GetSqlStringCommand(sqlzz);
			GARRERIAMain.DbMain.LoadDataSet(cmdzz, this.DataSet, Template_Table_Tmp);
				
			sqlzz = "select  PR_DETAIL_ID, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_DEBIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_DM_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_DM,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG, SUM(QUANTITY * 0) AS QUANTITY_CREDIT,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_DM_ORIG, SUM(QUANTITY * 0) AS QUANTITY_CREDIT_DM FROM LEDGER_VIEW  WHERE DEBIT_CREDIT='DEB' AND " + FilterString + " AND ACCOUNT_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(ACCOUNT_ID_IN) + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY PR_DETAIL_ID, ACCOUNT_ID";
			// Debits dated from DayStart through DayEnd inclusive fill AMOUNT_DEBIT and its EXTRA,
			// ORIG and QUANTITY columns, the movement within the period.
			cmdzz = GARRERIAMain.DbMain.GetSqlStringCommand(sqlzz);
			GARRERIAMain.DbMain.LoadDataSet(cmdzz, this.DataSet, Template_Table_Tmp);

			sqlzz = "select  PR_DETAIL_ID, ACCOUNT_ID,SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT,SUM(AMOUNT * 0) AS AMOUNT_DEBIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_DM_ORIG,SUM(QUANTITY * 0) AS QUANTITY_DEBIT_DM,SUM(AMOUNT) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_ORIG,SUM(QUANTITY) AS QUANTITY_CREDIT, SUM(AMOUNT * 0) AS AMOUNT_CREDIT_DM, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_DM_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_DM_ORIG, SUM(QUANTITY * 0) AS QUANTITY_CREDIT_DM FROM LEDGER_VIEW  WHERE DEBIT_CREDIT='CRD' AND " + FilterString + " AND ACCOUNT_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(ACCOUNT_ID_IN) + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY PR_DETAIL_ID, ACCOUNT_ID";
			// Credits over the same inclusive window fill the AMOUNT_CREDIT group.
			cmdzz = GARRERIAMain.DbMain.GetSqlStringCommand(sqlzz);
			GARRERIAMain.DbMain.LoadDataSet(cmdzz, DataSet, Template_Table_Tmp);

			//Tinh de nghi
			FilterString = FilterString.Replace("PR_DETAIL_ID", "LEDGER_VIEW.PR_DETAIL_ID");
			// FilterString was just rewritten to qualify PR_DETAIL_ID with LEDGER_VIEW, because
			// subquery B also has a PR_DETAIL_ID column; the rewrite stays on the report and
			// DrillDown reads it later. B keeps SBO_VIEW rows at their PR_DETAIL_ID's latest
			// APPROVE_DATE, approved by DayEnd and released on or after it. Per PR_DETAIL_ID and
			// ITEM_ID it sets DATE_END to DayEnd minus summed DUE_DAYS, using 0 when no term
			// matches. Debits from DATE_END through DayEnd fill AMOUNT_DEBIT_DM: DayEnd on day 40
			// with 30 due days counts days 10 to 40.
			sqlzz = "select  LEDGER_VIEW.PR_DETAIL_ID,LEDGER_VIEW.ITEM_ID, LEDGER_VIEW.ACCOUNT_ID,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(LEDGER_VIEW.QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_DEBIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_DEBIT,SUM(LEDGER_VIEW.AMOUNT) AS AMOUNT_DEBIT_DM, SUM(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_DEBIT_DM_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_DEBIT_DM_ORIG,SUM(LEDGER_VIEW.QUANTITY) AS QUANTITY_DEBIT_DM,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG, SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT,SUM(LEDGER_VIEW.AMOUNT * 0) AS AMOUNT_CREDIT_DM, SUM(LEDGER_VIEW.AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_DM_EXTRA,SUM(LEDGER_VIEW.AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_DM_ORIG, SUM(LEDGER_VIEW.QUANTITY * 0) AS QUANTITY_CREDIT_DM FROM LEDGER_VIEW LEDGER_VIEW LEFT JOIN (select A.PR_DETAIL_ID,A.ITEM_ID, SUM(A.CREDIT_LIMIT) AS CREDIT_LIMIT, CASE WHEN SUM(B.DUE_DAYS) is null THEN 0 ELSE SUM(B.DUE_DAYS) END  AS DUE_DAYS, DATEADD(DAY,CASE WHEN SUM(B.DUE_DAYS*(-1)) is null THEN 0 ELSE SUM(B.DUE_DAYS*(-1)) END," + Functions.ParseDate(ReportPeriod.DayEnd) + ") AS DATE_END from SBO_VIEW A LEFT JOIN DM_PAYMENT_TERM B ON A.PAYMENT_TERM_ID = B.PAYMENT_TERM_ID LEFT JOIN  (select PR_DETAIL_ID,max(APPROVE_DATE) As APPROVE_DATE from sbo_view GROUP BY PR_DETAIL_ID) C ON A.PR_DETAIL_ID = C.PR_DETAIL_ID AND a.APPROVE_DATE = C.APPROVE_DATE WHERE A.APPROVE_DATE <= "+Functions.ParseDate(ReportPeriod.DayEnd)+" AND RELEASE_DATE >= "+Functions.ParseDate(ReportPeriod.DayEnd)+" AND A.APPROVE_DATE = C.APPROVE_DATE GROUP BY A.PR_DETAIL_ID, A.ITEM_ID) B ON LEDGER_VIEW.PR_DETAIL_ID = B.PR_DETAIL_ID AND LEDGER_VIEW.ITEM_ID = B.ITEM_ID WHERE LEDGER_VIEW.DEBIT_CREDIT='DEB' AND  LEDGER_VIEW.ITEM_ID = B.ITEM_ID AND " + FilterString + " AND LEDGER_VIEW.ACCOUNT_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(ACCOUNT_ID_IN) + " and LEDGER_VIEW.tran_date >=  B.DATE_END and LEDGER_VIEW.tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY LEDGER_VIEW.PR_DETAIL_ID, LEDGER_VIEW.ACCOUNT_ID, LEDGER_VIEW.ITEM_ID";
			// The WHERE clause also requires LEDGER_VIEW.ITEM_ID = B.ITEM_ID and compares
			// tran_date with B.DATE_END. Ledger rows with no matching B row are therefore dropped,
			// so the LEFT JOIN acts like an inner join. This result also carries ITEM_ID.
			cmdzz = GARRERIAMain.DbMain.GetSqlStringCommand(sqlzz);
			GARRERIAMain.DbMain.LoadDataSet(cmdzz, DataSet, Template_Table_Tmp);
			
			// Groups the loaded rows by PR_DETAIL_ID and ACCOUNT_ID, totalling the listed columns,
			// so each row holds every bucket for one account; ITEM_ID is not a key here.
			Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_DETAIL_ID, ACCOUNT_ID", "AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG,QUANTITY_DEBIT_BEGINNING,AMOUNT_CREDIT_BEGINNING,AMOUNT_CREDIT_BEGINNING_EXTRA,AMOUNT_CREDIT_BEGINNING_ORIG,QUANTITY_CREDIT_BEGINNING,AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA,AMOUNT_DEBIT_ORIG,AMOUNT_DEBIT_DM,AMOUNT_DEBIT_DM_EXTRA,AMOUNT_DEBIT_DM_ORIG,AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG,AMOUNT_CREDIT_DM,AMOUNT_CREDIT_DM_EXTRA,AMOUNT_CREDIT_DM_ORIG,QUANTITY_DEBIT,QUANTITY_CREDIT");

			// Closing-balance columns; the loop below fills them and rewrites the beginning
			// columns in place.
			System.Data.DataColumn newcolumn=new DataColumn("AMOUNT_DEBIT_ENDING", Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_DEBIT_ENDING_EXTRA", Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_DEBIT_ENDING_ORIG", Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_CREDIT_ENDING", Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_CREDIT_ENDING_EXTRA", Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_CREDIT_ENDING_ORIG", Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);

			newcolumn=new DataColumn("QUANTITY_DEBIT_ENDING",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("QUANTITY_CREDIT_ENDING",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);

			// AMOUNT_DM_ENDING and its EXTRA and ORIG forms receive the due-window debit totals in
			// the loop.
			newcolumn=new DataColumn("AMOUNT_DM_ENDING", Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_DM_ENDING_EXTRA", Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_DM_ENDING_ORIG", Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
            
			// REF_PR_DETAIL_ID defaults to an empty string, and PR_DETAIL_NAME stays DBNull until
			// the lookup near the end finds the id in DM_PR_DETAIL.
			newcolumn=new DataColumn("REF_PR_DETAIL_ID",Type.GetType("System.String"));
			newcolumn.DefaultValue=string.Empty;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("PR_DETAIL_NAME",Type.GetType("System.String"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			// ITEM_TYPE has no default, so a row whose account is in neither configured list keeps
			// DBNull, which ToString turns into an empty string in the later comparisons.
			newcolumn=new DataColumn("ITEM_TYPE",Type.GetType("System.String"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);

			//Tinh lai quan tri cong no
			foreach(DataRow Rowzz in DataSet.Tables[Template_Table_Tmp].Rows)
			{
				//so du dau ky
				decimal AMOUNT_DEBIT_BEGINNING=(decimal)Rowzz["AMOUNT_DEBIT_BEGINNING"]-(decimal)Rowzz["AMOUNT_CREDIT_BEGINNING"];
				// Opening balances are netted per row as debit minus credit, for amount, extra,
				// orig and quantity alike. Each unboxing cast needs a non-null decimal in the
				// column; DBNull would throw.
				decimal AMOUNT_DEBIT_BEGINNING_EXTRA=(decimal)Rowzz["AMOUNT_DEBIT_BEGINNING_EXTRA"]-(decimal)Rowzz["AMOUNT_CREDIT_BEGINNING_EXTRA"];
				decimal AMOUNT_DEBIT_BEGINNING_ORIG=(decimal)Rowzz["AMOUNT_DEBIT_BEGINNING_ORIG"]-(decimal)Rowzz["AMOUNT_CREDIT_BEGINNING_ORIG"];
				decimal QUANTITY_DEBIT_BEGINNING=(decimal)Rowzz["QUANTITY_DEBIT_BEGINNING"]-(decimal)Rowzz["QUANTITY_CREDIT_BEGINNING"];
				// The side is chosen by AMOUNT or EXTRA alone, and ORIG and QUANTITY follow that
				// choice whatever their own sign. A positive net goes to debit and credit becomes
				// 0; otherwise the negated net goes to credit. Debit 100 and credit 150 give net
				// -50, so debit 0 and credit 50. A zero net lands on the credit side as 0.
				if (AMOUNT_DEBIT_BEGINNING>0 || AMOUNT_DEBIT_BEGINNING_EXTRA>0)
				{
					Rowzz["QUANTITY_DEBIT_BEGINNING"]=QUANTITY_DEBIT_BEGINNING;
					Rowzz["QUANTITY_CREDIT_BEGINNING"]=0;

					Rowzz["AMOUNT_DEBIT_BEGINNING"]=AMOUNT_DEBIT_BEGINNING;
					Rowzz["AMOUNT_CREDIT_BEGINNING"]=0;
					Rowzz["AMOUNT_DEBIT_BEGINNING_EXTRA"]=AMOUNT_DEBIT_BEGINNING_EXTRA;
					Rowzz["AMOUNT_CREDIT_BEGINNING_EXTRA"]=0;
					Rowzz["AMOUNT_DEBIT_BEGINNING_ORIG"]=AMOUNT_DEBIT_BEGINNING_ORIG;
					Rowzz["AMOUNT_CREDIT_BEGINNING_ORIG"]=0;
				}
				else
				{
					Rowzz["QUANTITY_DEBIT_BEGINNING"]=0;
					Rowzz["QUANTITY_CREDIT_BEGINNING"]=QUANTITY_DEBIT_BEGINNING*-1;

					Rowzz["AMOUNT_DEBIT_BEGINNING"]=0;
					Rowzz["AMOUNT_CREDIT_BEGINNING"]=AMOUNT_DEBIT_BEGINNING*-1;
					Rowzz["AMOUNT_DEBIT_BEGINNING_EXTRA"]=0;
					Rowzz["AMOUNT_CREDIT_BEGINNING_EXTRA"]=AMOUNT_DEBIT_BEGINNING_EXTRA*-1;
					Rowzz["AMOUNT_DEBIT_BEGINNING_ORIG"]=0;
					Rowzz["AMOUNT_CREDIT_BEGINNING_ORIG"]=AMOUNT_DEBIT_BEGINNING_ORIG*-1;
				}
				//so du cuoi ky

				decimal AMOUNT_DEBIT=(decimal)Rowzz["AMOUNT_DEBIT_BEGINNING"]-(decimal)Rowzz["AMOUNT_CREDIT_BEGINNING"]+(decimal)Rowzz["AMOUNT_DEBIT"]-(decimal)Rowzz["AMOUNT_CREDIT"];
				// Closing net is the netted opening (debit minus credit, one of them now 0) plus
				// period debit minus period credit. Continuing the example, opening credit 50,
				// period debit 80 and credit 10 give -50 + 80 - 10 = 20.
				decimal AMOUNT_DEBIT_EXTRA=(decimal)Rowzz["AMOUNT_DEBIT_BEGINNING_EXTRA"]-(decimal)Rowzz["AMOUNT_CREDIT_BEGINNING_EXTRA"]+(decimal)Rowzz["AMOUNT_DEBIT_EXTRA"]-(decimal)Rowzz["AMOUNT_CREDIT_EXTRA"];
				decimal AMOUNT_DEBIT_ORIG=(decimal)Rowzz["AMOUNT_DEBIT_BEGINNING_ORIG"]-(decimal)Rowzz["AMOUNT_CREDIT_BEGINNING_ORIG"]+(decimal)Rowzz["AMOUNT_DEBIT_ORIG"]-(decimal)Rowzz["AMOUNT_CREDIT_ORIG"];
				decimal QUANTITY_DEBIT=(decimal)Rowzz["QUANTITY_DEBIT_BEGINNING"]-(decimal)Rowzz["QUANTITY_CREDIT_BEGINNING"]+(decimal)Rowzz["QUANTITY_DEBIT"]-(decimal)Rowzz["QUANTITY_CREDIT"];
				// Uses the same side rule as the opening balance: 20 goes to the debit-ending
				// columns, while -20 would become credit 20. The lowercase "ending" names reach
				// the ENDING columns added above because DataRow's string indexer falls back to a
				// case-insensitive column match.
				if (AMOUNT_DEBIT>0 || AMOUNT_DEBIT_EXTRA>0)
				{
					Rowzz["QUANTITY_DEBIT_ending"]=QUANTITY_DEBIT;
					Rowzz["QUANTITY_CREDIT_ending"]=0;

					Rowzz["AMOUNT_DEBIT_ending"]=AMOUNT_DEBIT;
					Rowzz["AMOUNT_CREDIT_ending"]=0;
					Rowzz["AMOUNT_DEBIT_ending_EXTRA"]=AMOUNT_DEBIT_EXTRA;
					Rowzz["AMOUNT_CREDIT_ending_EXTRA"]=0;
					Rowzz["AMOUNT_DEBIT_ending_ORIG"]=AMOUNT_DEBIT_ORIG;
					Rowzz["AMOUNT_CREDIT_ending_ORIG"]=0;
				}
				else
				{
					Rowzz["QUANTITY_DEBIT_ending"]=0;
					Rowzz["QUANTITY_CREDIT_ending"]=QUANTITY_DEBIT*-1;

					Rowzz["AMOUNT_DEBIT_ending"]=0;
					Rowzz["AMOUNT_CREDIT_ending"]=AMOUNT_DEBIT*-1;
					Rowzz["AMOUNT_DEBIT_ending_EXTRA"]=0;
					Rowzz["AMOUNT_CREDIT_ending_EXTRA"]=AMOUNT_DEBIT_EXTRA*-1;
					Rowzz["AMOUNT_DEBIT_ending_ORIG"]=0;
					Rowzz["AMOUNT_CREDIT_ending_ORIG"]=AMOUNT_DEBIT_ORIG*-1;
				}
				//Tinh luy ke
				decimal AMOUNT_DM=(decimal)Rowzz["AMOUNT_DEBIT_DM"];
				// The DM ending figures take only the debit DM totals; every query sums the credit
				// DM columns from zero.
				decimal AMOUNT_DM_EXTRA=(decimal)Rowzz["AMOUNT_DEBIT_DM_EXTRA"];
				decimal AMOUNT_DM_ORIG=(decimal)Rowzz["AMOUNT_DEBIT_DM_ORIG"];
					
				Rowzz["AMOUNT_DM_ending"]=AMOUNT_DM;
				Rowzz["AMOUNT_DM_ending_EXTRA"]=AMOUNT_DM_EXTRA;
				Rowzz["AMOUNT_DM_ending_ORIG"]=AMOUNT_DM_ORIG;

				// Classifies the account by the VO list and then the BINH list; the BINH check
				// runs second, so an account in both lists ends up BINH.
				if (Functions.InListAbsolute(Rowzz["ACCOUNT_ID"].ToString(), ACCOUNT_ID_VO))
				{
					Rowzz["ITEM_TYPE"]="VO";
				}
				if (Functions.InListAbsolute(Rowzz["ACCOUNT_ID"].ToString(), ACCOUNT_ID_BINH))
				{
					Rowzz["ITEM_TYPE"]="BINH";
				}

			}//end for
			// Totals list for both remaining groupings; besides the loaded buckets it now includes
			// the ENDING and DM_ENDING columns filled in the loop.
			fieldlist="AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG"+
				",QUANTITY_DEBIT_BEGINNING"+
				",AMOUNT_CREDIT_BEGINNING,AMOUNT_CREDIT_BEGINNING_EXTRA,AMOUNT_CREDIT_BEGINNING_ORIG"+
				",QUANTITY_CREDIT_BEGINNING"+
				",AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA,AMOUNT_DEBIT_ORIG"+
				",AMOUNT_DEBIT_DM,AMOUNT_DEBIT_DM_EXTRA,AMOUNT_DEBIT_DM_ORIG"+
				",AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG"+
				",AMOUNT_CREDIT_DM,AMOUNT_CREDIT_DM_EXTRA,AMOUNT_CREDIT_DM_ORIG"+
				",QUANTITY_DEBIT,QUANTITY_CREDIT"+
				",AMOUNT_DEBIT_ENDING,AMOUNT_DEBIT_ENDING_EXTRA,AMOUNT_DEBIT_ENDING_ORIG"+
				",AMOUNT_CREDIT_ENDING,AMOUNT_CREDIT_ENDING_EXTRA,AMOUNT_CREDIT_ENDING_ORIG"+
				",QUANTITY_DEBIT_ENDING,QUANTITY_CREDIT_ENDING"+
				",AMOUNT_DM_ENDING, AMOUNT_DM_ENDING_EXTRA, AMOUNT_DM_ENDING_ORIG";

			// Merges all accounts of one type under a PR_DETAIL_ID. Debit and credit sides are
			// added separately and not re-netted: one account with debit ending 30 and another
			// with credit ending 20 give a row showing both 30 and 20.
			Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_DETAIL_ID,ITEM_TYPE", fieldlist);

			// Type-specific copies of the balance columns, so that after the final grouping the VO
			// and BINH figures sit side by side in one row per PR_DETAIL_ID.
			newcolumn=new DataColumn("AMOUNT_DEBIT_BEGINNING_BINH",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_DEBIT_BEGINNING_VO",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_CREDIT_BEGINNING_BINH",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_CREDIT_BEGINNING_VO",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);

			newcolumn=new DataColumn("AMOUNT_DEBIT_BINH",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_DEBIT_VO",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_CREDIT_BINH",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_CREDIT_VO",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);

			newcolumn=new DataColumn("AMOUNT_DEBIT_ENDING_BINH",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_DEBIT_ENDING_VO",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_CREDIT_ENDING_BINH",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_CREDIT_ENDING_VO",Type.GetType("System.Decimal"));
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);

			
			// Copies each row's figures into the columns of its own type and leaves the other
			// type's columns unset; rows whose ITEM_TYPE is neither VO nor BINH fill none of them.
			foreach(DataRow Rowzz in DataSet.Tables[Template_Table_Tmp].Rows)
			{
				if (Rowzz["ITEM_TYPE"].ToString()=="VO")
				{
					Rowzz["AMOUNT_DEBIT_BEGINNING_VO"]=Rowzz["AMOUNT_DEBIT_BEGINNING"];
					Rowzz["AMOUNT_CREDIT_BEGINNING_VO"]=Rowzz["AMOUNT_CREDIT_BEGINNING"];
					Rowzz["AMOUNT_DEBIT_VO"]=Rowzz["AMOUNT_DEBIT"];
					Rowzz["AMOUNT_CREDIT_VO"]=Rowzz["AMOUNT_CREDIT"];
					Rowzz["AMOUNT_DEBIT_ENDING_VO"]=Rowzz["AMOUNT_DEBIT_ENDING"];
					Rowzz["AMOUNT_CREDIT_ENDING_VO"]=Rowzz["AMOUNT_CREDIT_ENDING"];
				}
				if (Rowzz["ITEM_TYPE"].ToString()=="BINH")
				{
					Rowzz["AMOUNT_DEBIT_BEGINNING_BINH"]=Rowzz["AMOUNT_DEBIT_BEGINNING"];
					Rowzz["AMOUNT_CREDIT_BEGINNING_BINH"]=Rowzz["AMOUNT_CREDIT_BEGINNING"];
					Rowzz["AMOUNT_DEBIT_BINH"]=Rowzz["AMOUNT_DEBIT"];
					Rowzz["AMOUNT_CREDIT_BINH"]=Rowzz["AMOUNT_CREDIT"];
					Rowzz["AMOUNT_DEBIT_ENDING_BINH"]=Rowzz["AMOUNT_DEBIT_ENDING"];
					Rowzz["AMOUNT_CREDIT_ENDING_BINH"]=Rowzz["AMOUNT_CREDIT_ENDING"];
				}
			}

			// Final grouping to one row per PR_DETAIL_ID, totalling the shared columns across both
			// types and carrying each type's own columns alongside.
			Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_DETAIL_ID", 
				fieldlist+",AMOUNT_DEBIT_BEGINNING_VO,AMOUNT_CREDIT_BEGINNING_VO,AMOUNT_DEBIT_VO,AMOUNT_CREDIT_VO,AMOUNT_DEBIT_ENDING_VO, AMOUNT_CREDIT_ENDING_VO"+
				",AMOUNT_DEBIT_BEGINNING_BINH,AMOUNT_CREDIT_BEGINNING_BINH,AMOUNT_DEBIT_BINH,AMOUNT_CREDIT_BINH,AMOUNT_DEBIT_ENDING_BINH, AMOUNT_CREDIT_ENDING_BINH");



			// PR_DETAIL stays null when the column check below fails, and the loop then skips the
			// name lookup.
			DataTable PR_DETAIL=null;
			// DM_PR_DETAIL is loaded only while the grouped table still has a PR_DETAIL_ID column;
			// the primary key lets Rows.Find look rows up by that id.
			if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("PR_DETAIL_ID")>=0)
			{
				PR_DETAIL=GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT PR_DETAIL_ID,REF_PR_DETAIL_ID,PR_DETAIL_NAME FROM DM_PR_DETAIL"),"DM_PR_DETAIL");
				PR_DETAIL.PrimaryKey=new DataColumn[1]{PR_DETAIL.Columns["PR_DETAIL_ID"]};
			}

			// CREDIT_LIMIT defaults to 0 and keeps it for any PR_DETAIL_ID with no qualifying
			// SBO_VIEW row.
			newcolumn=new DataColumn("CREDIT_LIMIT",Type.GetType("System.Decimal"));
			newcolumn.DefaultValue=0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			DataTable SBO=null;
			// Uses the same latest-approval rule as the due-window subquery: only rows at their
			// PR_DETAIL_ID's latest APPROVE_DATE, approved by DayEnd and released on or after it.
			// The largest TOTAL_CREDIT_LIMIT is taken per PR_DETAIL_ID.
			string cmd="select A.PR_DETAIL_ID,MAX(A.TOTAL_CREDIT_LIMIT) AS CREDIT_LIMIT from SBO_VIEW A LEFT JOIN (select PR_DETAIL_ID,max(APPROVE_DATE) As APPROVE_DATE from sbo_view GROUP BY PR_DETAIL_ID) C ON A.PR_DETAIL_ID = C.PR_DETAIL_ID AND a.APPROVE_DATE = C.APPROVE_DATE WHERE A.APPROVE_DATE <= "+Functions.ParseDate(ReportPeriod.DayEnd)+" AND A.RELEASE_DATE >= "+Functions.ParseDate(ReportPeriod.DayEnd)+"  AND a.APPROVE_DATE = C.APPROVE_DATE GROUP BY A.PR_DETAIL_ID";
			SBO=GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(cmd),"CREDIT_LIMIT");
			// Keyed by PR_DETAIL_ID for the Find calls in the loop below.
			SBO.PrimaryKey=new DataColumn[1]{SBO.Columns["PR_DETAIL_ID"]};
			foreach(DataRow Rowzz in DataSet.Tables[Template_Table_Tmp].Rows)
			{
				DataRow drzz=null;
				// A row with no match in SBO keeps the default credit limit of 0.
				if (SBO != null) drzz=SBO.Rows.Find(Rowzz["PR_DETAIL_ID"]);
				if (drzz!=null)
				{
					Rowzz["CREDIT_LIMIT"]=drzz["CREDIT_LIMIT"];
				}
				// REF_PR_DETAIL_ID and PR_DETAIL_NAME are copied only when the id exists in
				// DM_PR_DETAIL; otherwise they keep an empty string and DBNull.
				if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("PR_DETAIL_ID")>=0 && PR_DETAIL!=null)
				{
					drzz=PR_DETAIL.Rows.Find(Rowzz["PR_DETAIL_ID"]);
					if (drzz!=null)
					{
						Rowzz["REF_PR_DETAIL_ID"]=drzz["REF_PR_DETAIL_ID"];
						Rowzz["PR_DETAIL_NAME"]=drzz["PR_DETAIL_NAME"];
					}
				}
			}
			// Expression columns give one figure per type whichever side it sits on: the debit
			// value when above 0, else the credit value, so debit 0 with credit 40 shows 40. The
			// DataTable computes them from the stored columns, and they cannot be assigned
			// directly.
			newcolumn=new DataColumn("AMOUNT_BEGINNING_VO",Type.GetType("System.Decimal"),"IIF(AMOUNT_DEBIT_BEGINNING_VO>0,AMOUNT_DEBIT_BEGINNING_VO,AMOUNT_CREDIT_BEGINNING_VO)");
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_BEGINNING_BINH",Type.GetType("System.Decimal"),"IIF(AMOUNT_DEBIT_BEGINNING_BINH>0,AMOUNT_DEBIT_BEGINNING_BINH,AMOUNT_CREDIT_BEGINNING_BINH)");
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_ENDING_VO",Type.GetType("System.Decimal"),"IIF(AMOUNT_DEBIT_ENDING_VO>0,AMOUNT_DEBIT_ENDING_VO,AMOUNT_CREDIT_ENDING_VO)");
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);
			newcolumn=new DataColumn("AMOUNT_ENDING_BINH",Type.GetType("System.Decimal"),"IIF(AMOUNT_DEBIT_ENDING_BINH>0,AMOUNT_DEBIT_ENDING_BINH,AMOUNT_CREDIT_ENDING_BINH)");
			DataSet.Tables[Template_Table_Tmp].Columns.Add(newcolumn);

			// Marks every row unchanged so the edits above leave no row in the Added or Modified
			// state.
			DataSet.Tables[Template_Table_Tmp].AcceptChanges();
		}
		
		/// <summary>
		/// Calls base.Prepare first, then sets decimal places on the numeric report fields and
		/// builds Print_Condition_Extra from those that are visible. It ends by saving the field
		/// settings and calling UpdateReport.
		/// </summary>
		public override void Prepare()
		{			
			base.Prepare();
			
			// These casts need the system variables to hold boxed int values; any other boxed type
			// throws InvalidCastException.
			int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int decimalQty= (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
			int decimalOrigAmount= (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
			
			// Print_Condition_Extra
			string ExtraVisibleCondition=string.Empty;

			// Each block below repeats one pattern: if the field is defined, set its
			// DECIMAL_DIGIT, and if VISIBLE equals 1, append "FIELD <> 0 or ". VISIBLE is unboxed
			// as short, so that column must hold Int16 values.
			System.Data.DataRow Row=sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_DEBIT_BEGINNING <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_CREDIT_BEGINNING <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_DEBIT");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_DEBIT <> 0 or ";
				}
			}
			Row=sys_reportfield.GetRow("AMOUNT_CREDIT");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_CREDIT <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING");
			if (Row!=null)
			{
				Row["DECIMAL_DIGIT"]=decimalAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_DEBIT_ENDING <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING");
			if (Row!=null)
			{
				Row["DECIMAL_DIGIT"]=decimalAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_CREDIT_ENDING <> 0 or ";
				}
			}

			// ORIG fields use DECIMAL_AMOUNT_ORIG, whereas the base amount fields above use
			// DECIMAL_AMOUNT.
			Row=sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING_ORIG");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_DEBIT_BEGINNING_ORIG <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING_ORIG");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_CREDIT_BEGINNING_ORIG <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_DEBIT_ORIG <> 0 or ";
				}
			}
			Row=sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_CREDIT_ORIG <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING_ORIG");
			if (Row!=null)
			{
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_DEBIT_ENDING_ORIG <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING_ORIG");
			if (Row!=null)
			{
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_CREDIT_ENDING_ORIG <> 0 or ";
				}
			}

			// EXTRA fields also take the DECIMAL_AMOUNT_ORIG digits rather than DECIMAL_AMOUNT.
			Row=sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING_EXTRA");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_DEBIT_BEGINNING_EXTRA <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING_EXTRA");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_CREDIT_BEGINNING_EXTRA <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_DEBIT_EXTRA <> 0 or ";
				}
			}
			Row=sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_CREDIT_EXTRA <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING_EXTRA");
			if (Row!=null)
			{
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_DEBIT_ENDING_EXTRA <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING_EXTRA");
			if (Row!=null)
			{
				Row["DECIMAL_DIGIT"]=decimalOrigAmount;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"AMOUNT_CREDIT_ENDING_EXTRA <> 0 or ";
				}
			}

			// Quantity fields take DECIMAL_QTY.
			Row=sys_reportfield.GetRow("QUANTITY_DEBIT_BEGINNING");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalQty;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"QUANTITY_DEBIT_BEGINNING <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("QUANTITY_CREDIT_BEGINNING");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalQty;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"QUANTITY_CREDIT_BEGINNING <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("QUANTITY_DEBIT");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalQty;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"QUANTITY_DEBIT <> 0 or ";
				}
			}
			Row=sys_reportfield.GetRow("QUANTITY_CREDIT");
			if (Row!=null) {
				Row["DECIMAL_DIGIT"]=decimalQty;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"QUANTITY_CREDIT <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("QUANTITY_DEBIT_ENDING");
			if (Row!=null)
			{
				Row["DECIMAL_DIGIT"]=decimalQty;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"QUANTITY_DEBIT_ENDING <> 0 or ";
				}
			}

			Row=sys_reportfield.GetRow("QUANTITY_CREDIT_ENDING");
			if (Row!=null)
			{
				Row["DECIMAL_DIGIT"]=decimalQty;
				if ((short)Row["VISIBLE"]==1)
				{
					ExtraVisibleCondition=ExtraVisibleCondition+@"QUANTITY_CREDIT_ENDING <> 0 or ";
				}
			}

			if (ExtraVisibleCondition!=string.Empty)
			{
				// Strips the three characters "or " left by the last appended clause. With only
				// AMOUNT_DEBIT and AMOUNT_CREDIT visible, the result is "AMOUNT_DEBIT <> 0 or
				// AMOUNT_CREDIT <> 0 ".
				ExtraVisibleCondition=ExtraVisibleCondition.Substring(0,ExtraVisibleCondition.Length-3);
			}
			else{
				// With no visible listed field, the extra test is the always-true 1=1, so the
				// combined condition reduces to Print_Condition.
				ExtraVisibleCondition="1=1";
			}
			// Read as an expression, this is true only for rows that meet Print_Condition and have
			// at least one visible listed column that is not 0.
			Print_Condition_Extra="("+Print_Condition+") and ("+ExtraVisibleCondition+")";

			// Field settings are saved before UpdateReport runs.
			sys_reportfield.UpdateData();
			UpdateReport();
		}

		/// <summary>
		/// Opens the RPT_PRJOURNALDETAIL report for the account selected in this report and the
		/// PR_DETAIL_ID of the clicked row. It returns without action when the row is null, no
		/// account is selected or the row's id is empty.
		/// </summary>
		public override void DrillDown(DataRow row)
		{
			if (row==null) return;
			string account_id=this.GetSelectedValue("ACCOUNT_ID");
			if (account_id==string.Empty) return;
			string pr_detail_id=row["PR_DETAIL_ID"].ToString();
			if (pr_detail_id==string.Empty) return;
			string mabaocao = "RPT_PRJOURNALDETAIL";

			// Both lookups load every row through the 1=1 condition and serve only to supply names
			// for the two subtitles.
			DataTable DM_ACCOUNT=GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT","ACCOUNT_ID,ACCOUNT_NAME,PARENT_ACCOUNT_ID","1=1");
			DataTable DM_PR_DETAIL=GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_PR_DETAIL","PR_DETAIL_ID,PR_DETAIL_NAME","1=1");

			GARRERIAReport report = new Voucher.Rpt_PRJournalDetail(mabaocao,GARRERIAMain);
			// The detail report receives this report's ReportPeriod, so it covers the same dates.
			report.ReportPeriod = ReportPeriod;
			
			report.SetSelectedValue("DM_ACCOUNT", "ACCOUNT_ID", account_id, account_id);
			// The filter covers the account and the sub-accounts GetSubAccount returns, and reuses
			// this report's FilterString, already qualified with LEDGER_VIEW if CalculateReport
			// has run. It matches PR_DETAIL_ID as an N'' literal with single quotes doubled, so an
			// id A'B becomes N'A''B'.
			report.FilterString = "ACCOUNT_ID in "+Functions.GetSubAccount(GARRERIAMain,account_id)+" AND "+FilterString+
				" AND PR_DETAIL_ID=N'"+pr_detail_id.Replace("'","''")+"'";
			// Subtitles read "label: id - name", with the label from GetMessage and the name
			// looked up in the table loaded above.
			report.SubtitleString[0]=GARRERIAMain.TableManager.GetMessage("DM_ACCOUNT")+": "+account_id+" - "+
				GARRERIAMain.TableManager.GetRowValue(DM_ACCOUNT,"DM_ACCOUNT",account_id);
			report.SubtitleString[1]=GARRERIAMain.TableManager.GetMessage("DM_PR_DETAIL")+": "+pr_detail_id+" - "+
				GARRERIAMain.TableManager.GetRowValue(DM_PR_DETAIL,"DM_PR_DETAIL",pr_detail_id);
			
			ReportManager rptmng = new ReportManager(report, GARRERIAMain);
			// Hands the configured detail report to ReportManager and starts it through
			// RunWithoutPrompt.
			rptmng.RunWithoutPrompt();
		}

	}
}
