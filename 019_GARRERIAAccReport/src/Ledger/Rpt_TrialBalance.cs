/*
 * Produces the rows of a trial balance report in the table Template_Table_Tmp. Eight aggregate
 * queries each fill one bucket of amounts per account: opening, period or year-to-date, on the
 * debit or the credit side. The rows are merged per account, and ending balances are derived from
 * each account's balance type. The amounts are then rolled up into parent-account rows, the
 * balances are derived again, and a total row is appended. Prepare sets decimal places, hides
 * all-zero rows and sorts the total last. DrillDown opens the account journal for one row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccReport.Voucher;

namespace GARRERIA.AccReport.Ledger
{
	/// <summary>
	/// Trial balance report whose accounts are limited to one value of DM_ACCOUNT.IS_OOB, chosen by
	/// the constructor flag; CalculateReport fills the data and Prepare formats it.
	/// </summary>
	[Serializable]
	public class Rpt_TrialBalance : GARRERIAReport
	{
        /// <summary>
        /// Chooses which accounts take part: every query keeps only accounts whose
        /// DM_ACCOUNT.IS_OOB is 1 when true and 0 when false, and the clean-up pass near the end of
        /// CalculateReport removes rows carrying the other flag.
        /// </summary>
        private bool mOOB = false;
        /// <summary>
        /// Grouping key spliced into each query's SELECT and GROUP BY and passed to GroupTable; the
        /// rest of the class reads ACCOUNT_ID by name, so the key must stay that column.
        /// </summary>
        private string fieldlist = "ACCOUNT_ID";
		/// <summary>
		/// Create a new instance of class
		/// </summary>
		/// <param name="ma_baocao"></param>
		/// <param name="garreriaMain"></param>
        /// <param name="OOB"></param>
        public Rpt_TrialBalance(string ma_baocao, GARRERIAMain garreriaMain, bool OOB)
			:base(ma_baocao, garreriaMain)
		{
            // Stored before any report method runs, because CalculateReport reads it in every
            // query and in the final row filter.
            mOOB = OOB;
		}

		#region Override methods
		/// <summary>
		/// Calculate ending balance of report.
		/// </summary>
		public override void CalculateReport()
		{
            // Every query selects the same eighteen amount columns in the same order, computing
            // the buckets it does not fill as SUM(x*0) so they come out as zero. Every query also
            // joins FilterString with a bare AND, so FilterString must hold a valid non-empty
            // condition. The table schema therefore stays identical and the rows from all eight
            // loads stack into one table.
            try
            {
                //Cac tai khoan du no
                string sql = "select " + fieldlist + @",
                                  SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING,
                                  SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,
                                  SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_EXTRA,  SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_ORIG 
							  FROM BALANCE_VIEW 
							  WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString +
                              " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) +
                              " and exists(select 'true' from DM_ACCOUNT WHERE BALANCE_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB=" + (mOOB?"1":"0")+") " +
								" GROUP BY " + fieldlist;

                // Opening debit from BALANCE_VIEW: rows with DEBIT_CREDIT DEB and tran_date up to
                // and including DayStartOfCurrentYear go into the three AMOUNT_DEBIT_BEGINNING
                // columns (AMOUNT, AMOUNT_EXTRA, AMOUNT_ORIG).
                DbCommand sqlCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // LoadDataSet appends into Template_Table_Tmp, which the base report owns, so the
                // rows of all eight queries end up together in that table.
                base.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

                // Credit side of the same BALANCE_VIEW opening: rows with DEBIT_CREDIT CRD and the
                // same date cut-off fill only the AMOUNT_CREDIT_BEGINNING columns.
                sql = "select " + fieldlist + @",
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_ORIG,
                                  SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA, SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_EXTRA,  SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_ORIG 
							  FROM BALANCE_VIEW 
							  WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + FilterString +
                              " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) +
                              " and exists(select 'true' from DM_ACCOUNT WHERE BALANCE_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB=" + (mOOB?"1":"0")+") " +
								" GROUP BY " + fieldlist;
                // Reuses the local command variable; each statement is built and loaded before the
                // next replaces it, so the loads run strictly one after another.
                sqlCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);


                // Cac tai khoan duoc key, neu du DEB
                sql = "select " + fieldlist + @",
                                  SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA, SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_EXTRA,  SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_ORIG 
								  FROM LEDGER_SUMMARY_VIEW 
								  WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString +
                              " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfFirstYear) +
                              " and tran_date < " + Functions.ParseDate(base.ReportPeriod.DayStart) +
                              " and exists(select 'true' from DM_ACCOUNT WHERE LEDGER_SUMMARY_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB=" + (mOOB?"1":"0")+") " +
								" GROUP BY " + fieldlist;
                // Ledger debit movements dated from DayStartOfFirstYear up to, but not including,
                // DayStart are added to the opening debit columns. Together with the BALANCE_VIEW
                // rows they make the opening figure as of DayStart.
                sqlCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

                // Cac tai khoan duoc key, neu du CRD
                sql = "select " + fieldlist + @",
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_ORIG,
                                  SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA, SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_EXTRA,  SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_ORIG 
								  FROM LEDGER_SUMMARY_VIEW 
								  WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + FilterString +
                              " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfFirstYear) +
                              " and tran_date < " + Functions.ParseDate(base.ReportPeriod.DayStart) +
                              " and exists(select 'true' from DM_ACCOUNT WHERE LEDGER_SUMMARY_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB=" + (mOOB?"1":"0")+") " +
								" GROUP BY " + fieldlist;
                // Credit counterpart of the previous load: ledger credits in the same half-open
                // range, from DayStartOfFirstYear up to but excluding DayStart, feed
                // AMOUNT_CREDIT_BEGINNING.
                sqlCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);


				// Cac tai khoan thay doi neu du DEB
				sql = "select " + fieldlist + @",
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_ORIG,
								  SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_EXTRA,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_ORIG 
								  FROM LEDGER_SUMMARY_VIEW 
								  WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString +
                            " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) +
                            " and exists(select 'true' from DM_ACCOUNT WHERE LEDGER_SUMMARY_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB=" + (mOOB?"1":"0")+") " +
								" GROUP BY " + fieldlist;
				// Period debit: ledger debits dated DayStart through DayEnd, both ends inclusive,
				// fill AMOUNT_DEBIT and its EXTRA and ORIG variants.
				sqlCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				base.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

				// Cac tai khoan thay doi neu du CRD
				sql = "select " + fieldlist + @",
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ORIG,
								  SUM(AMOUNT) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_ORIG 
								  FROM LEDGER_SUMMARY_VIEW 
								  WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + FilterString +
                            " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) +
                            " and exists(select 'true' from DM_ACCOUNT WHERE LEDGER_SUMMARY_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB=" + (mOOB?"1":"0")+") " +
								" GROUP BY " + fieldlist;
				// Period credit for the same inclusive DayStart to DayEnd range fills
				// AMOUNT_CREDIT and its variants.
				sqlCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				base.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

				// Cac tai khoan thay doi neu du DEB
				sql = "select " + fieldlist + @",
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ORIG,
                                  SUM(AMOUNT) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_ACCU_EXTRA, SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_ACCU_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ACCU_ORIG  
								  FROM LEDGER_SUMMARY_VIEW 
								  WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + FilterString +
                              " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) +
                              " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) +
                              " and exists(select 'true' from DM_ACCOUNT WHERE LEDGER_SUMMARY_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB=" + (mOOB?"1":"0")+") " +
								" GROUP BY " + fieldlist;
                // Year-to-date debit: ledger debits from DayStartOfCurrentYear through DayEnd fill
                // AMOUNT_DEBIT_ACCU. These columns are only summed and displayed; no balance below
                // is derived from them.
                sqlCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

				// Cac tai khoan thay doi neu du CRD
				sql = "select " + fieldlist + @",
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_BEGINNING_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_BEGINNING_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ORIG,
								  SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_ORIG,
                                  SUM(AMOUNT*0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_EXTRA, SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_ACCU_ORIG,
                                  SUM(AMOUNT) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_ACCU_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_ACCU_ORIG 
								FROM LEDGER_SUMMARY_VIEW 
								  WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + FilterString +
                              " and tran_date >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) +
                              " and tran_date <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) +
                              " and exists(select 'true' from DM_ACCOUNT WHERE LEDGER_SUMMARY_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB=" + (mOOB?"1":"0")+") " +
								" GROUP BY " + fieldlist;
				// Year-to-date credit for the same range fills AMOUNT_CREDIT_ACCU; this is the
				// last of the eight loads before GroupTable is called with the key and all
				// eighteen amount columns.
				sqlCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				base.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

                //Combine number value
                Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, fieldlist,
					"AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG,AMOUNT_CREDIT_BEGINNING,AMOUNT_CREDIT_BEGINNING_EXTRA,AMOUNT_CREDIT_BEGINNING_ORIG,AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA,AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG,AMOUNT_DEBIT_ACCU,AMOUNT_DEBIT_ACCU_EXTRA,AMOUNT_DEBIT_ACCU_ORIG,AMOUNT_CREDIT_ACCU,AMOUNT_CREDIT_ACCU_EXTRA,AMOUNT_CREDIT_ACCU_ORIG");

				// From here on the method treats the table as holding one row per ACCOUNT_ID, the
				// result GroupTable writes back into the same table.
				DataColumn dc;
				// The six ending columns are created empty (DBNull). Each balance-type branch
				// below fills them, and the rollup and total code later cast them to decimal.
				dc = new DataColumn("AMOUNT_DEBIT_ENDING", System.Type.GetType("System.Decimal"));
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
				dc = new DataColumn("AMOUNT_DEBIT_ENDING_EXTRA", System.Type.GetType("System.Decimal"));
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
				dc = new DataColumn("AMOUNT_DEBIT_ENDING_ORIG", System.Type.GetType("System.Decimal"));
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
				dc = new DataColumn("AMOUNT_CREDIT_ENDING", System.Type.GetType("System.Decimal"));
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
				dc = new DataColumn("AMOUNT_CREDIT_ENDING_EXTRA", System.Type.GetType("System.Decimal"));
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
				dc = new DataColumn("AMOUNT_CREDIT_ENDING_ORIG", System.Type.GetType("System.Decimal"));
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

				// FONT_BOLD defaults to 0 for the rows loaded from the queries. The parent rows
				// created by AddToParentRow and the total row set it to 1, and the grand total
				// sums only rows where it is 0.
				dc = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
				dc.DefaultValue = 0;
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
				// Name columns default to an empty string, so rows whose account is not found in
				// the account tables still print an empty name rather than DBNull.
				dc = new DataColumn("ACCOUNT_NAME", System.Type.GetType("System.String"));
				dc.DefaultValue = "";
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

				dc = new DataColumn("ACCOUNT_NAME_EN", System.Type.GetType("System.String"));
				dc.DefaultValue = "";
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
				dc = new DataColumn("ACCOUNT_NAME_JP", System.Type.GetType("System.String"));
				dc.DefaultValue = "";
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
				dc = new DataColumn("ACCOUNT_NAME_KR", System.Type.GetType("System.String"));
				dc.DefaultValue = "";
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
				dc = new DataColumn("ACCOUNT_NAME_LAOS", System.Type.GetType("System.String"));
				dc.DefaultValue = "";
				DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
				// PARENT_ACCOUNT_ID is copied from the account table in both name passes below,
				// including the pass over rows that the rollup creates.
				dc = new DataColumn("PARENT_ACCOUNT_ID", System.Type.GetType("System.String"));
				dc.DefaultValue = "";
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                // dm_account is a localized definition with the listed columns, used for balance
                // type, name, parent, IS_OOB and the ULS id. dm_account_sub is the full DM_ACCOUNT
                // table, used for the per-language names and by LedgerManager.
                DataTable dm_account;
                DataTable dm_account_sub;
                // When ULS accounts are printed, the application language is switched to EN only
                // while the localized account table loads, so ACCOUNT_NAME comes out in that
                // language. The previous language is restored right after.
                if (PrintULSAccount)
                {
                    string la = base.GARRERIAMain.Language;
                    base.GARRERIAMain.Language = Language.EN;
                    dm_account = base.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS,ACCOUNT_NAME,ACCOUNT_TYPE_ID,BALANCE_TYPE,PARENT_ACCOUNT_ID,IS_OOB,IS_PR_DETAIL", "1=1");
                    base.GARRERIAMain.Language = la;
                    dm_account_sub = base.GARRERIAMain.TableManager.LoadTableWithFilter("DM_ACCOUNT","1=1");
                }
                else
                {
                    // Loads the same account tables in the current application language.
                    dm_account = base.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS,ACCOUNT_NAME,ACCOUNT_TYPE_ID,BALANCE_TYPE,PARENT_ACCOUNT_ID,IS_OOB,IS_PR_DETAIL", "1=1");
                    dm_account_sub = base.GARRERIAMain.TableManager.LoadTableWithFilter("DM_ACCOUNT","1=1");
                }
                // First pass: derives ending balances and nets the opening debit and credit into a
                // single side for each account row loaded from the queries.
                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // The balance type decides the branch below. If it matches none of DEB, CRD or
                    // DEBCRD, the row's ending columns keep their DBNull value.
                    string blaType = Dm_Account.GetBalanceType(base.GARRERIAMain, dm_account, dr["ACCOUNT_ID"].ToString());
                    
                    // Debit-nature account: ending debit = opening debit + period debit − opening
                    // credit − period credit, and the credit ending is 0. For example, 100 + 50 −
                    // 30 − 20 gives 100. A negative result is kept as a negative debit rather than
                    // moved to the credit side.
                    if (blaType == DebitCredit.DEB)
                    {
                        dr["AMOUNT_DEBIT_ENDING"] = (decimal)dr["AMOUNT_DEBIT_BEGINNING"] + (decimal)dr["AMOUNT_DEBIT"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT"];
                        dr["AMOUNT_DEBIT_ENDING_EXTRA"] = (decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] + (decimal)dr["AMOUNT_DEBIT_EXTRA"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_EXTRA"];
                        dr["AMOUNT_DEBIT_ENDING_ORIG"] = (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] + (decimal)dr["AMOUNT_DEBIT_ORIG"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_ORIG"];
                        dr["AMOUNT_CREDIT_ENDING"] = 0;
                        dr["AMOUNT_CREDIT_ENDING_EXTRA"] = 0;
                        dr["AMOUNT_CREDIT_ENDING_ORIG"] = 0;

                        //Cac tai khoan boi du du co
                        decimal bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING"];
                        // Nets the opening figures onto the debit side. The ending above was
                        // computed from the raw opening columns first; netting keeps debit minus
                        // credit the same, so the result would not change either way. With 100 and
                        // 30, the opening becomes debit 70 and credit 0.
                        dr["AMOUNT_DEBIT_BEGINNING"] = bal;
                        dr["AMOUNT_CREDIT_BEGINNING"] = 0;

                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"];
                        dr["AMOUNT_DEBIT_BEGINNING_ORIG"] = bal;
                        dr["AMOUNT_CREDIT_BEGINNING_ORIG"] = 0;

                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                        dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] = bal;
                        dr["AMOUNT_CREDIT_BEGINNING_EXTRA"] = 0;
                    }

                    // Credit-nature account: ending credit = −(opening debit + period debit −
                    // opening credit − period credit), and the debit ending is 0. For example, −(0
                    // + 30 − 200 − 80) gives 250.
                    if (blaType == DebitCredit.CRD)
                    {
                        dr["AMOUNT_DEBIT_ENDING"] = 0;
                        dr["AMOUNT_DEBIT_ENDING_EXTRA"] = 0;
                        dr["AMOUNT_DEBIT_ENDING_ORIG"] = 0;
                        dr["AMOUNT_CREDIT_ENDING"] = (((decimal)dr["AMOUNT_DEBIT_BEGINNING"] + (decimal)dr["AMOUNT_DEBIT"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT"]) * (-1));
                        dr["AMOUNT_CREDIT_ENDING_EXTRA"] = (((decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] + (decimal)dr["AMOUNT_DEBIT_EXTRA"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_EXTRA"]) * (-1));
                        dr["AMOUNT_CREDIT_ENDING_ORIG"] = (((decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] + (decimal)dr["AMOUNT_DEBIT_ORIG"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_ORIG"]) * (-1));

                        //Cac tai khoan boi du du co
                        decimal bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING"];
                        // Moves the net opening balance to the credit side with the sign flipped.
                        // Debit 10 and credit 200 become debit 0 and credit 190.
                        dr["AMOUNT_DEBIT_BEGINNING"] = 0;
                        dr["AMOUNT_CREDIT_BEGINNING"] = bal * (-1);

                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"];
                        dr["AMOUNT_DEBIT_BEGINNING_ORIG"] = 0;
                        dr["AMOUNT_CREDIT_BEGINNING_ORIG"] = bal * (-1);

                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                        dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] = 0;
                        dr["AMOUNT_CREDIT_BEGINNING_EXTRA"] = bal * (-1);
                    }
                    // Account that can hold either side: the sign of the net balance picks the
                    // column. A net of −40 gives debit ending 0 and credit ending 40, and a net of
                    // 0 lands on the debit side as 0.
                    if (blaType == DebitCredit.DEBCRD)
                    {
                        // Số dư đầu kỳ
                        decimal bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING"] + (decimal)dr["AMOUNT_DEBIT"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT"];
                        // The ternaries on both columns use the same test, bal >= 0, so exactly
                        // one side of the pair is non-zero, unless the net is 0 and both are 0.
                        dr["AMOUNT_DEBIT_ENDING"] =  bal >= 0 ? bal : 0;
                        dr["AMOUNT_CREDIT_ENDING"] = bal >= 0 ? 0 : bal * (-1);
                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] + (decimal)dr["AMOUNT_DEBIT_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_EXTRA"];
                        dr["AMOUNT_DEBIT_ENDING_EXTRA"] =bal >= 0 ? bal : 0;
                        dr["AMOUNT_CREDIT_ENDING_EXTRA"] = bal >= 0 ? 0 : bal * (-1);
                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] + (decimal)dr["AMOUNT_DEBIT_ORIG"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_ORIG"];
                        dr["AMOUNT_DEBIT_ENDING_ORIG"] = bal >= 0 ? bal : 0;
                        dr["AMOUNT_CREDIT_ENDING_ORIG"] = bal >= 0 ? 0 : bal * (-1);
                       
                        //Cac tai khoan boi du du co
                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING"];
                        // The opening figures are split the same way. For example, debit 20 and
                        // credit 50 net to −30, giving debit 0 and credit 30.
                        dr["AMOUNT_DEBIT_BEGINNING"] = bal >= 0 ? bal : 0;
                        dr["AMOUNT_CREDIT_BEGINNING"] = bal >= 0 ? 0 : bal * (-1);

                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"];
                        dr["AMOUNT_DEBIT_BEGINNING_ORIG"] = bal >= 0 ? bal : 0;
                        dr["AMOUNT_CREDIT_BEGINNING_ORIG"] = bal >= 0 ? 0 : bal * (-1);

                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                        dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] = bal >= 0 ? bal : 0;
                        dr["AMOUNT_CREDIT_BEGINNING_EXTRA"] = bal >= 0 ? 0 : bal * (-1);
                    }

                    // Rows.Find looks up by the primary key of the loaded account table, which
                    // this code uses as the account id. Rows without a match keep the default
                    // empty name and parent.
                    DataRow r = dm_account.Rows.Find(dr["ACCOUNT_ID"]);
                    if (r != null)
                    {
                        dr["ACCOUNT_NAME"] = r["ACCOUNT_NAME"];
                        dr["PARENT_ACCOUNT_ID"] = r["PARENT_ACCOUNT_ID"];
                    }
                    // The per-language columns come from the full DM_ACCOUNT table. Both
                    // ACCOUNT_NAME_EN and ACCOUNT_NAME_LAOS take the ACCOUNT_NAME_ULS value.
                    r = dm_account_sub.Rows.Find(dr["ACCOUNT_ID"]);
                    if (r != null)
                    {
                        dr["ACCOUNT_NAME_EN"] = r["ACCOUNT_NAME_ULS"];
                        dr["ACCOUNT_NAME_JP"] = r["ACCOUNT_NAME_JP"];
                        dr["ACCOUNT_NAME_KR"] = r["ACCOUNT_NAME_KR"];
                        dr["ACCOUNT_NAME_LAOS"] = r["ACCOUNT_NAME_ULS"];
                    }
                }
                // Commits the edits, so the rows already in the table are Unchanged. The parent
                // rows added later stay in the Added state until the AcceptChanges before the
                // total row.
                DataSet.Tables[Template_Table_Tmp].AcceptChanges();
                
                // Tao cot du lieu riêng de dua vao ngoai te sau
                dc = new DataColumn("Data_Type", System.Type.GetType("System.String"));
                dc.DefaultValue = "00";
                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

                //Du lieu cho tai khoan SIC

                LedgerManager lmgr = new LedgerManager(GARRERIAMain, null, null, dm_account_sub);
                foreach (DataRow myDataRow in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // For DEBCRD accounts the opening and ending figures from the first pass are
                    // replaced with those returned by LedgerManager; the period and year-to-date
                    // columns keep the query values.
                    DataRow rAcc = dm_account.Rows.Find(myDataRow["ACCOUNT_ID"]);
                    if (rAcc != null)
                    {
                        if (rAcc["BALANCE_TYPE"].ToString() == DebitCredit.DEBCRD)
                        {
                            // The organization id is passed only in multi-organization mode, and
                            // an empty string otherwise. The opening is requested at DayStart.
                            decimal[] amount = lmgr.GetPRAccountBalance(GARRERIAMain.IsMultiOrganization ? GARRERIAMain.UserInfo.OrganizationID : string.Empty,
                                rAcc["ACCOUNT_ID"].ToString(), string.Empty, FilterString, ReportPeriod.DayStart);
                            // The returned array is read as debit, debit ORIG, debit EXTRA,
                            // credit, credit ORIG, credit EXTRA. That is a different order from
                            // the column lists, where EXTRA comes before ORIG, so the indexes must
                            // stay matched to these names.
                            myDataRow["AMOUNT_DEBIT_BEGINNING"] = amount[0]; myDataRow["AMOUNT_DEBIT_BEGINNING_ORIG"] = amount[1]; myDataRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] = amount[2];
                            myDataRow["AMOUNT_CREDIT_BEGINNING"] = amount[3]; myDataRow["AMOUNT_CREDIT_BEGINNING_ORIG"] = amount[4]; myDataRow["AMOUNT_CREDIT_BEGINNING_EXTRA"] = amount[5];
                            // The ending is requested at DayEnd plus one day, so postings dated on
                            // DayEnd itself are counted in the ending balance.
                            amount = lmgr.GetPRAccountBalance(GARRERIAMain.IsMultiOrganization ? GARRERIAMain.UserInfo.OrganizationID : string.Empty,
                                rAcc["ACCOUNT_ID"].ToString(), string.Empty, FilterString, ReportPeriod.DayEnd.AddDays(1));
                            myDataRow["AMOUNT_DEBIT_ENDING"] = amount[0]; myDataRow["AMOUNT_DEBIT_ENDING_ORIG"] = amount[1]; myDataRow["AMOUNT_DEBIT_ENDING_EXTRA"] = amount[2];
                            myDataRow["AMOUNT_CREDIT_ENDING"] = amount[3]; myDataRow["AMOUNT_CREDIT_ENDING_ORIG"] = amount[4]; myDataRow["AMOUNT_CREDIT_ENDING_EXTRA"] = amount[5];
                            
                        }
                    }
                }
				//cac tai khoan means cha cung phai doi cho con
				DataTable dtemp = DataSet.Tables[Template_Table_Tmp].Copy();
				foreach (DataRow dr in dtemp.Rows)
				{
                    // Pushes the row's amounts into every ancestor up the PARENT_ACCOUNT_ID chain,
                    // creating bold parent rows where none exist yet.
                    AddToParentRow(dm_account, dr, dr["ACCOUNT_ID"].ToString());
				}
                // Second pass over all rows, including the new parents: it recomputes the ending
                // balances and nets the opening again, now that rolled-up sums may combine
                // debit-side and credit-side children.
                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    DataRow drAccount = dm_account.Rows.Find(dr["ACCOUNT_ID"]);
                    // Unlike the first pass, a row whose account id is missing from the account
                    // table stops the whole report with MSG_INVALID_ACCOUNT_ID.
                    if (drAccount == null) throw new GARRERIAException("MSG_INVALID_ACCOUNT_ID", ":" + dr["ACCOUNT_ID"]);
                    // The balance type is read straight from BALANCE_TYPE here. Only DEB and CRD
                    // are recomputed, so DEBCRD rows, including DEBCRD parents, keep the values
                    // summed during the rollup.
                    string blaType = drAccount["BALANCE_TYPE"].ToString();
                    // Same formula as the first pass. For a parent whose children summed to
                    // opening debit 70 and opening credit 40, the ending is 70 + period debit − 40
                    // − period credit.
                    if (blaType == DebitCredit.DEB)
                    {
                        dr["AMOUNT_DEBIT_ENDING"] = (decimal)dr["AMOUNT_DEBIT_BEGINNING"] + (decimal)dr["AMOUNT_DEBIT"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT"];
                        dr["AMOUNT_DEBIT_ENDING_EXTRA"] = (decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] + (decimal)dr["AMOUNT_DEBIT_EXTRA"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_EXTRA"];
                        dr["AMOUNT_DEBIT_ENDING_ORIG"] = (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] + (decimal)dr["AMOUNT_DEBIT_ORIG"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_ORIG"];
                        dr["AMOUNT_CREDIT_ENDING"] = 0;
                        dr["AMOUNT_CREDIT_ENDING_EXTRA"] = 0;
                        dr["AMOUNT_CREDIT_ENDING_ORIG"] = 0;

                        //Cac tai khoan boi du du co
                        decimal bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING"];
                        // Re-netting is needed for parents: opening debit 70 and credit 40 summed
                        // from children become debit 30 and credit 0. For leaf rows already netted
                        // it changes nothing.
                        dr["AMOUNT_DEBIT_BEGINNING"] = bal;
                        dr["AMOUNT_CREDIT_BEGINNING"] = 0;

                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"];
                        dr["AMOUNT_DEBIT_BEGINNING_ORIG"] = bal;
                        dr["AMOUNT_CREDIT_BEGINNING_ORIG"] = 0;

                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                        dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] = bal;
                        dr["AMOUNT_CREDIT_BEGINNING_EXTRA"] = 0;
                    }

                    // Credit-nature branch, identical to the first pass; it matters mainly for
                    // parent rows whose summed opening still has both sides filled.
                    if (blaType == DebitCredit.CRD)
                    {
                        dr["AMOUNT_DEBIT_ENDING"] = 0;
                        dr["AMOUNT_DEBIT_ENDING_EXTRA"] = 0;
                        dr["AMOUNT_DEBIT_ENDING_ORIG"] = 0;
                        dr["AMOUNT_CREDIT_ENDING"] = (((decimal)dr["AMOUNT_DEBIT_BEGINNING"] + (decimal)dr["AMOUNT_DEBIT"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT"]) * (-1));
                        dr["AMOUNT_CREDIT_ENDING_EXTRA"] = (((decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] + (decimal)dr["AMOUNT_DEBIT_EXTRA"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_EXTRA"]) * (-1));
                        dr["AMOUNT_CREDIT_ENDING_ORIG"] = (((decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] + (decimal)dr["AMOUNT_DEBIT_ORIG"] -
                                    (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_ORIG"]) * (-1));

                        //Cac tai khoan boi du du co
                        decimal bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING"];
                        // Summed opening debit 40 and credit 100 become debit 0 and credit 60.
                        dr["AMOUNT_DEBIT_BEGINNING"] = 0;
                        dr["AMOUNT_CREDIT_BEGINNING"] = bal * (-1);

                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"];
                        dr["AMOUNT_DEBIT_BEGINNING_ORIG"] = 0;
                        dr["AMOUNT_CREDIT_BEGINNING_ORIG"] = bal * (-1);

                        bal = (decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                        dr["AMOUNT_DEBIT_BEGINNING_EXTRA"] = 0;
                        dr["AMOUNT_CREDIT_BEGINNING_EXTRA"] = bal * (-1);
                    }

                    // Fills the names and the parent id again, this time also for the rows
                    // AddToParentRow created, which so far only have ACCOUNT_NAME.
                    DataRow r = dm_account.Rows.Find(dr["ACCOUNT_ID"]);
                    if (r != null)
                    {
                        dr["ACCOUNT_NAME"] = r["ACCOUNT_NAME"];
                        dr["PARENT_ACCOUNT_ID"] = r["PARENT_ACCOUNT_ID"];
                    }
                    // Per-language names for every row, looked up in the full account table; rows
                    // not found keep an empty string.
                    r = dm_account_sub.Rows.Find(dr["ACCOUNT_ID"]);
                    if (r != null)
                    {
                        dr["ACCOUNT_NAME_EN"] = r["ACCOUNT_NAME_ULS"];
                        dr["ACCOUNT_NAME_JP"] = r["ACCOUNT_NAME_JP"];
                        dr["ACCOUNT_NAME_KR"] = r["ACCOUNT_NAME_KR"];
                        dr["ACCOUNT_NAME_LAOS"] = r["ACCOUNT_NAME_ULS"];
                    }
                }
                // Rows to delete are collected first. The parent rows are still in the Added
                // state, and deleting an Added row removes it from the collection outright, which
                // would break a foreach over that collection.
                List<DataRow> RowToDelete = new List<DataRow>();
                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // Parent accounts brought in by the rollup may carry the other IS_OOB flag.
                    // Such rows are dropped here so the report holds only the requested kind of
                    // account.
                    DataRow acc = dm_account.Rows.Find(dr["ACCOUNT_ID"]);
                    if (acc != null)
                    {
                        if (mOOB)
                        {
                            // IS_OOB is unboxed as Int16, so the column must arrive as a 16-bit
                            // integer or the cast throws.
                            if ((Int16)acc["IS_OOB"] == 0)
                            {
                                RowToDelete.Add(dr);
                            }
                        }
                        else
                        {
                            if ((Int16)acc["IS_OOB"] == 1)
                            {
                                RowToDelete.Add(dr);
                            }
                        }
                    }
                }
                foreach (DataRow dr in RowToDelete)
                {
                    // Delete on an Unchanged row only marks it; the AcceptChanges call that
                    // follows removes the marked rows for good.
                    dr.Delete();
                }
                // After this call no row is in the Added state, so the DataView below sees a
                // single current version of each row.
                DataSet.Tables[Template_Table_Tmp].AcceptChanges();

				// Builds the grand total row. Its empty account id makes DrillDown return without
				// opening anything, and the Rows.Find lookups at the end match no account row, so
				// its id is left unchanged.
				DataRow myNewRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                // The column is named "account_id" here but "ACCOUNT_ID" elsewhere; DataRow
                // lookups fall back to a case-insensitive match, so both reach the same column.
                myNewRow["account_id"] = string.Empty;
                myNewRow["FONT_BOLD"] = 1;
				myNewRow["DATA_TYPE"] = "01";
                myNewRow["ACCOUNT_NAME"] = base.GARRERIAMain.MsgManager.Localize("MSG_TOTAL");
                // Tieng anh
                string lang = GARRERIAMain.Language;
                base.GARRERIAMain.Language = Language.EN;
                myNewRow["ACCOUNT_NAME_EN"] = base.GARRERIAMain.MsgManager.Localize("MSG_TOTAL");
                base.GARRERIAMain.Language = Language.JP;
                myNewRow["ACCOUNT_NAME_JP"] = base.GARRERIAMain.MsgManager.Localize("MSG_TOTAL");
                base.GARRERIAMain.Language = Language.KR;
                myNewRow["ACCOUNT_NAME_KR"] = base.GARRERIAMain.MsgManager.Localize("MSG_TOTAL");
                base.GARRERIAMain.Language = Language.LAOS;
                myNewRow["ACCOUNT_NAME_LAOS"] = base.GARRERIAMain.MsgManager.Localize("MSG_TOTAL");
                base.GARRERIAMain.Language = lang;

                // The amounts start at 0, not DBNull, because each sum below casts the running
                // value to decimal.
                myNewRow["AMOUNT_DEBIT_BEGINNING"] = 0; myNewRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] = 0; myNewRow["AMOUNT_DEBIT_BEGINNING_ORIG"] = 0;
                myNewRow["AMOUNT_CREDIT_BEGINNING"] = 0; myNewRow["AMOUNT_CREDIT_BEGINNING_EXTRA"] = 0; myNewRow["AMOUNT_CREDIT_BEGINNING_ORIG"] = 0;
                myNewRow["AMOUNT_DEBIT"] = 0; myNewRow["AMOUNT_DEBIT_EXTRA"] = 0; myNewRow["AMOUNT_DEBIT_ORIG"] = 0;
                myNewRow["AMOUNT_CREDIT"] = 0; myNewRow["AMOUNT_CREDIT_EXTRA"] = 0; myNewRow["AMOUNT_CREDIT_ORIG"] = 0;
                myNewRow["AMOUNT_DEBIT_ACCU"] = 0; myNewRow["AMOUNT_DEBIT_ACCU_EXTRA"] = 0; myNewRow["AMOUNT_DEBIT_ACCU_ORIG"] = 0;
                myNewRow["AMOUNT_CREDIT_ACCU"] = 0; myNewRow["AMOUNT_CREDIT_ACCU_EXTRA"] = 0; myNewRow["AMOUNT_CREDIT_ACCU_ORIG"] = 0;
                myNewRow["AMOUNT_DEBIT_ENDING"] = 0; myNewRow["AMOUNT_DEBIT_ENDING_EXTRA"] = 0; myNewRow["AMOUNT_DEBIT_ENDING_ORIG"] = 0;
                myNewRow["AMOUNT_CREDIT_ENDING"] = 0; myNewRow["AMOUNT_CREDIT_ENDING_EXTRA"] = 0; myNewRow["AMOUNT_CREDIT_ENDING_ORIG"] = 0;
				// Only rows with FONT_BOLD = 0 are summed, which leaves out the parent rows
				// created by the rollup. The total row itself is not counted because it is only
				// added to the table after the loop.
				DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp], "FONT_BOLD=0", "", DataViewRowState.CurrentRows);
				foreach (DataRowView dr in dv)
				{
					myNewRow["AMOUNT_DEBIT_BEGINNING"] = (decimal)myNewRow["AMOUNT_DEBIT_BEGINNING"] + (decimal)dr["AMOUNT_DEBIT_BEGINNING"];
					myNewRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] = (decimal)myNewRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] + (decimal)dr["AMOUNT_DEBIT_BEGINNING_EXTRA"];
					myNewRow["AMOUNT_DEBIT_BEGINNING_ORIG"] = (decimal)myNewRow["AMOUNT_DEBIT_BEGINNING_ORIG"] + (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"];

					myNewRow["AMOUNT_CREDIT_BEGINNING"] = (decimal)myNewRow["AMOUNT_CREDIT_BEGINNING"] + (decimal)dr["AMOUNT_CREDIT_BEGINNING"];
					myNewRow["AMOUNT_CREDIT_BEGINNING_EXTRA"] = (decimal)myNewRow["AMOUNT_CREDIT_BEGINNING_EXTRA"] + (decimal)dr["AMOUNT_CREDIT_BEGINNING_EXTRA"];
					myNewRow["AMOUNT_CREDIT_BEGINNING_ORIG"] = (decimal)myNewRow["AMOUNT_CREDIT_BEGINNING_ORIG"] + (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"];

                    myNewRow["AMOUNT_DEBIT"] = (decimal)myNewRow["AMOUNT_DEBIT"] + (decimal)dr["AMOUNT_DEBIT"];
                    myNewRow["AMOUNT_DEBIT_EXTRA"] = (decimal)myNewRow["AMOUNT_DEBIT_EXTRA"] + (decimal)dr["AMOUNT_DEBIT_EXTRA"];
                    myNewRow["AMOUNT_DEBIT_ORIG"] = (decimal)myNewRow["AMOUNT_DEBIT_ORIG"] + (decimal)dr["AMOUNT_DEBIT_ORIG"];
                    myNewRow["AMOUNT_CREDIT"] = (decimal)myNewRow["AMOUNT_CREDIT"] + (decimal)dr["AMOUNT_CREDIT"];
                    myNewRow["AMOUNT_CREDIT_EXTRA"] = (decimal)myNewRow["AMOUNT_CREDIT_EXTRA"] + (decimal)dr["AMOUNT_CREDIT_EXTRA"];
                    myNewRow["AMOUNT_CREDIT_ORIG"] = (decimal)myNewRow["AMOUNT_CREDIT_ORIG"] + (decimal)dr["AMOUNT_CREDIT_ORIG"];

                    myNewRow["AMOUNT_DEBIT_ACCU"] = (decimal)myNewRow["AMOUNT_DEBIT_ACCU"] + (decimal)dr["AMOUNT_DEBIT_ACCU"];
                    myNewRow["AMOUNT_DEBIT_ACCU_EXTRA"] = (decimal)myNewRow["AMOUNT_DEBIT_ACCU_EXTRA"] + (decimal)dr["AMOUNT_DEBIT_ACCU_EXTRA"];
                    myNewRow["AMOUNT_DEBIT_ACCU_ORIG"] = (decimal)myNewRow["AMOUNT_DEBIT_ACCU_ORIG"] + (decimal)dr["AMOUNT_DEBIT_ACCU_ORIG"];
                    myNewRow["AMOUNT_CREDIT_ACCU"] = (decimal)myNewRow["AMOUNT_CREDIT_ACCU"] + (decimal)dr["AMOUNT_CREDIT_ACCU"];
                    myNewRow["AMOUNT_CREDIT_ACCU_EXTRA"] = (decimal)myNewRow["AMOUNT_CREDIT_ACCU_EXTRA"] + (decimal)dr["AMOUNT_CREDIT_ACCU_EXTRA"];
                    myNewRow["AMOUNT_CREDIT_ACCU_ORIG"] = (decimal)myNewRow["AMOUNT_CREDIT_ACCU_ORIG"] + (decimal)dr["AMOUNT_CREDIT_ACCU_ORIG"];

					myNewRow["AMOUNT_DEBIT_ENDING"] = (decimal)myNewRow["AMOUNT_DEBIT_ENDING"] + (decimal)dr["AMOUNT_DEBIT_ENDING"];
					myNewRow["AMOUNT_DEBIT_ENDING_EXTRA"] = (decimal)myNewRow["AMOUNT_DEBIT_ENDING_EXTRA"] + (decimal)dr["AMOUNT_DEBIT_ENDING_EXTRA"];
					myNewRow["AMOUNT_DEBIT_ENDING_ORIG"] = (decimal)myNewRow["AMOUNT_DEBIT_ENDING_ORIG"] + (decimal)dr["AMOUNT_DEBIT_ENDING_ORIG"];

					myNewRow["AMOUNT_CREDIT_ENDING"] = (decimal)myNewRow["AMOUNT_CREDIT_ENDING"] + (decimal)dr["AMOUNT_CREDIT_ENDING"];
					myNewRow["AMOUNT_CREDIT_ENDING_EXTRA"] = (decimal)myNewRow["AMOUNT_CREDIT_ENDING_EXTRA"] + (decimal)dr["AMOUNT_CREDIT_ENDING_EXTRA"];
					myNewRow["AMOUNT_CREDIT_ENDING_ORIG"] = (decimal)myNewRow["AMOUNT_CREDIT_ENDING_ORIG"] + (decimal)dr["AMOUNT_CREDIT_ENDING_ORIG"];
				}
                // The total row is appended last and keeps DATA_TYPE "01".
                DataSet.Tables[Template_Table_Tmp].Rows.Add(myNewRow);

                // The ACCOUNT_ID values are swapped for their ULS ids only after every lookup by
                // ACCOUNT_ID above has run. Done earlier, Find would no longer match the account
                // table.
                if (PrintULSAccount)
                {
                    foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        DataRow acc = dm_account.Rows.Find(dr["ACCOUNT_ID"]);
                        if (acc != null)
                        {
                            dr["ACCOUNT_ID"] = acc["ACCOUNT_ID_ULS"];
                            // Ends any edit on the row; the AcceptChanges that follows then
                            // commits the new ids.
                            dr.EndEdit();
                        }
                    }
                }
                DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            }
            catch (Exception e)
            {
                // Logs the message and stack trace, then rethrows with the original stack, so
                // callers still see the exception.
                GARRERIAMain.ExceptionManager.LogError(e.Message + e.StackTrace);
                throw;
            }
		}

		/// <summary>
		/// Runs the base preparation, then overrides the field formatting, the print filter and the
		/// sort order for this report.
		/// </summary>
		public override void Prepare()
		{
			// Called first so that sys_reportfield is loaded before its rows are modified below.
			base.Prepare();
			// Khong tinh tong doi so so du dau ky - to bao cao de tinh doi
	        foreach (DataRow myRow in sys_reportfield.DataTable.Rows)
            {
                // Turns off automatic column sums for every field; CalculateReport already appends
                // its own total row, so an engine-side sum would add a second total.
                myRow["IS_SUM"] = 0;
                myRow.EndEdit();
            }
            // Decimal places for the base amount columns. dgtAmountOrig is used below for both the
            // ORIG and the EXTRA columns.
            int dgtAmount = (int)(base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
            int dgtAmountOrig = (int)(base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
            // CMD collects "COLUMN <> 0 or " for each visible amount field, so the print filter
            // keeps a row if any shown amount is non-zero.
            String CMD = string.Empty;
            DataRow row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING");
            // Each block skips a field that is not in sys_reportfield. VISIBLE is unboxed as Int16
            // and compared with 1 to decide whether the column joins the filter.
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmount; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_BEGINNING <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmount; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_BEGINNING <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmount; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmount; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_ACCU");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmount; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_ACCU <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_ACCU");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmount; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_ACCU <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmount; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_ENDING <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmount; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_ENDING <> 0 or "; } }

            // The ORIG columns take the DECIMAL_AMOUNT_ORIG precision.
            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING_ORIG");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_BEGINNING_ORIG <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING_ORIG");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_BEGINNING_ORIG <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_ORIG <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_ORIG <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_ACCU_ORIG");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_ACCU_ORIG <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_ACCU_ORIG");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_ACCU_ORIG <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING_ORIG");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_ENDING_ORIG <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING_ORIG");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_ENDING_ORIG <> 0 or "; } }

            // The EXTRA columns also take the DECIMAL_AMOUNT_ORIG precision.
            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING_EXTRA");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_BEGINNING_EXTRA <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING_EXTRA");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_BEGINNING_EXTRA <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_EXTRA <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_EXTRA <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_ACCU_EXTRA");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_ACCU_EXTRA <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_ACCU_EXTRA");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_ACCU_EXTRA <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING_EXTRA");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_DEBIT_ENDING_EXTRA <> 0 or "; } }

            row = this.sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING_EXTRA");
            if (row != null) { row["DECIMAL_DIGIT"] = dgtAmountOrig; if ((Int16)row["VISIBLE"] == 1) { CMD += "AMOUNT_CREDIT_ENDING_EXTRA <> 0 or "; } }

            // Removes the last three characters, "or ", from the trailing connector. "AMOUNT_DEBIT
            // <> 0 or " becomes "AMOUNT_DEBIT <> 0 ", which is valid inside the parentheses.
            if (CMD != string.Empty)
            {
                CMD = CMD.Substring(0, CMD.Length - 3);
            }

            // The extra print condition ANDs the base Print_Condition with the OR-chain, so a row
            // is printed only if it passes both.
            this.Print_Condition_Extra = "(" + this.Print_Condition + ") and (" + CMD + ")";

            // Writes the changed DECIMAL_DIGIT and IS_SUM values back through sys_reportfield.
            this.sys_reportfield.UpdateData();

            //Sap xep
            Sort_Field[0] = "DATA_TYPE"; Sort_Direction[0] = "ASC";
            // Sorts by DATA_TYPE first, so the total ("01") follows the accounts ("00"), then by
            // ACCOUNT_ID; after a ULS swap that column holds the ULS ids.
            Sort_Field[1] = "ACCOUNT_ID"; Sort_Direction[1] = "ASC";
			// Applies the field settings, the filter and the sort just set.
			this.UpdateReport();
		}

		/// <summary>
		/// Drill down to account journal report
		/// </summary>
		/// <param name="row"></param>
		public override void DrillDown(DataRow row)
		{
			// Opens the account journal for the clicked row, with the same period and filter; the
			// total row and empty-id rows do nothing.
			if (row == null) return; //no data
			string _AccountID = row["ACCOUNT_ID"].ToString();
			// The total row has an empty ACCOUNT_ID, so clicking it returns here.
			if (_AccountID == string.Empty) return;
            string reportID = "RPT_ACCOUNTJOURNAL";
            // Loaded only to resolve the account name for the subtitle through GetRowValue.
            DataTable dm_account = base.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,PARENT_ACCOUNT_ID", "1=1");
            // A new journal report object is created on every drill-down and runs with the trial
            // balance's period.
            GARRERIAReport report = new Rpt_AccountJournal(reportID, base.GARRERIAMain);
            report.ReportPeriod = this.ReportPeriod;
            report.SetSelectedValue("DM_ACCOUNT", "ACCOUNT_ID", _AccountID, row["ACCOUNT_NAME"].ToString());
            // The journal's filter is the sub-account list from GetSubAccount, ANDed with this
            // report's own filter, so a parent account's journal also covers its sub-accounts.
            report.FilterString = "ACCOUNT_ID in " + GARRERIA.Base.Utilities.Functions.GetSubAccount(base.GARRERIAMain, _AccountID) + " AND " + this.FilterString;
            report.SubtitleString[0] = base.GARRERIAMain.TableManager.GetMessage("DM_ACCOUNT") + ": " + _AccountID + " - " + base.GARRERIAMain.TableManager.GetRowValue(dm_account, "DM_ACCOUNT", _AccountID);
            // Runs the journal directly, without showing its parameter prompt.
            new ReportManager(report, base.GARRERIAMain).RunWithoutPrompt();
		}

        /// <summary>
        /// Recursive rollup: adds one child row's amounts to its parent's row, then continues up
        /// the PARENT_ACCOUNT_ID chain, so each call pushes one child into every ancestor. It stops
        /// when the account or its parent is not found in dm_account.
        /// </summary>
        private void AddToParentRow(DataTable dm_account, DataRow row, string account_id)
        {
            // An account missing from the account table cannot be placed in the tree, so nothing
            // is rolled up for it.
            DataRow rowAccount = dm_account.Rows.Find(account_id);
            if (rowAccount == null) return;
            DataRow rowParent = dm_account.Rows.Find(rowAccount["PARENT_ACCOUNT_ID"]);
            if (rowParent != null)
            {
                // Looks for a row for the parent among the current rows, whether it was loaded by
                // a query or created by an earlier call.
                DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp], "ACCOUNT_ID = '" + rowParent["ACCOUNT_ID"].ToString() + "'", "ACCOUNT_ID", DataViewRowState.CurrentRows);
                DataRow newRow;
                // Parent row already present: all twenty-four amount columns of the child are
                // added to it.
                if (dv.Count > 0)
                {
                    newRow = dv[0].Row;
                    newRow["AMOUNT_DEBIT_BEGINNING"] = (decimal)newRow["AMOUNT_DEBIT_BEGINNING"] + (decimal)row["AMOUNT_DEBIT_BEGINNING"];
                    newRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] = (decimal)newRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] + (decimal)row["AMOUNT_DEBIT_BEGINNING_EXTRA"];
                    newRow["AMOUNT_DEBIT_BEGINNING_ORIG"] = (decimal)newRow["AMOUNT_DEBIT_BEGINNING_ORIG"] + (decimal)row["AMOUNT_DEBIT_BEGINNING_ORIG"];
                    newRow["AMOUNT_CREDIT_BEGINNING"] = (decimal)newRow["AMOUNT_CREDIT_BEGINNING"] + (decimal)row["AMOUNT_CREDIT_BEGINNING"];
                    newRow["AMOUNT_CREDIT_BEGINNING_EXTRA"] = (decimal)newRow["AMOUNT_CREDIT_BEGINNING_EXTRA"] + (decimal)row["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                    newRow["AMOUNT_CREDIT_BEGINNING_ORIG"] = (decimal)newRow["AMOUNT_CREDIT_BEGINNING_ORIG"] + (decimal)row["AMOUNT_CREDIT_BEGINNING_ORIG"];
                    newRow["AMOUNT_DEBIT"] = (decimal)newRow["AMOUNT_DEBIT"] + (decimal)row["AMOUNT_DEBIT"];
                    newRow["AMOUNT_DEBIT_EXTRA"] = (decimal)newRow["AMOUNT_DEBIT_EXTRA"] + (decimal)row["AMOUNT_DEBIT_EXTRA"];
                    newRow["AMOUNT_DEBIT_ORIG"] = (decimal)newRow["AMOUNT_DEBIT_ORIG"] + (decimal)row["AMOUNT_DEBIT_ORIG"];
                    newRow["AMOUNT_CREDIT"] = (decimal)newRow["AMOUNT_CREDIT"] + (decimal)row["AMOUNT_CREDIT"];
                    newRow["AMOUNT_CREDIT_EXTRA"] = (decimal)newRow["AMOUNT_CREDIT_EXTRA"] + (decimal)row["AMOUNT_CREDIT_EXTRA"];
                    newRow["AMOUNT_CREDIT_ORIG"] = (decimal)newRow["AMOUNT_CREDIT_ORIG"] + (decimal)row["AMOUNT_CREDIT_ORIG"];
                    newRow["AMOUNT_DEBIT_ACCU"] = (decimal)newRow["AMOUNT_DEBIT_ACCU"] + (decimal)row["AMOUNT_DEBIT_ACCU"];
                    newRow["AMOUNT_DEBIT_ACCU_EXTRA"] = (decimal)newRow["AMOUNT_DEBIT_ACCU_EXTRA"] + (decimal)row["AMOUNT_DEBIT_ACCU_EXTRA"];
                    newRow["AMOUNT_DEBIT_ACCU_ORIG"] = (decimal)newRow["AMOUNT_DEBIT_ACCU_ORIG"] + (decimal)row["AMOUNT_DEBIT_ACCU_ORIG"];
                    newRow["AMOUNT_CREDIT_ACCU"] = (decimal)newRow["AMOUNT_CREDIT_ACCU"] + (decimal)row["AMOUNT_CREDIT_ACCU"];
                    newRow["AMOUNT_CREDIT_ACCU_EXTRA"] = (decimal)newRow["AMOUNT_CREDIT_ACCU_EXTRA"] + (decimal)row["AMOUNT_CREDIT_ACCU_EXTRA"];
                    newRow["AMOUNT_CREDIT_ACCU_ORIG"] = (decimal)newRow["AMOUNT_CREDIT_ACCU_ORIG"] + (decimal)row["AMOUNT_CREDIT_ACCU_ORIG"];
                    newRow["AMOUNT_DEBIT_ENDING"] = (decimal)newRow["AMOUNT_DEBIT_ENDING"] + (decimal)row["AMOUNT_DEBIT_ENDING"];
                    newRow["AMOUNT_DEBIT_ENDING_EXTRA"] = (decimal)newRow["AMOUNT_DEBIT_ENDING_EXTRA"] + (decimal)row["AMOUNT_DEBIT_ENDING_EXTRA"];
                    newRow["AMOUNT_DEBIT_ENDING_ORIG"] = (decimal)newRow["AMOUNT_DEBIT_ENDING_ORIG"] + (decimal)row["AMOUNT_DEBIT_ENDING_ORIG"];
                    newRow["AMOUNT_CREDIT_ENDING"] = (decimal)newRow["AMOUNT_CREDIT_ENDING"] + (decimal)row["AMOUNT_CREDIT_ENDING"];
                    newRow["AMOUNT_CREDIT_ENDING_EXTRA"] = (decimal)newRow["AMOUNT_CREDIT_ENDING_EXTRA"] + (decimal)row["AMOUNT_CREDIT_ENDING_EXTRA"];
                    newRow["AMOUNT_CREDIT_ENDING_ORIG"] = (decimal)newRow["AMOUNT_CREDIT_ENDING_ORIG"] + (decimal)row["AMOUNT_CREDIT_ENDING_ORIG"];
                    // Recurses with the original child row but the parent's id. The grandparent
                    // therefore receives the child's amounts, not the parent's running total,
                    // which would count earlier children again. For example, with A = 10 and B = 5
                    // under P under G: P = 15 and G = 15.
                    AddToParentRow(dm_account, row, newRow["ACCOUNT_ID"].ToString());
                }
                else
                {
                    // No row for the parent yet: a bold row is created with the parent's id and
                    // name, starting with exactly the child's amounts.
                    newRow = DataSet.Tables[Template_Table_Tmp].NewRow();
                    newRow["account_id"] = rowParent["account_id"];
                    newRow["FONT_BOLD"] = 1;
                    newRow["ACCOUNT_NAME"] = rowParent["ACCOUNT_NAME"];
                    newRow["AMOUNT_DEBIT_BEGINNING"] = row["AMOUNT_DEBIT_BEGINNING"];
                    newRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] = row["AMOUNT_DEBIT_BEGINNING_EXTRA"];
                    newRow["AMOUNT_DEBIT_BEGINNING_ORIG"] = row["AMOUNT_DEBIT_BEGINNING_ORIG"];
                    newRow["AMOUNT_CREDIT_BEGINNING"] = row["AMOUNT_CREDIT_BEGINNING"];
                    newRow["AMOUNT_CREDIT_BEGINNING_EXTRA"] = row["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                    newRow["AMOUNT_CREDIT_BEGINNING_ORIG"] = row["AMOUNT_CREDIT_BEGINNING_ORIG"];
                    newRow["AMOUNT_DEBIT"] = row["AMOUNT_DEBIT"];
                    newRow["AMOUNT_DEBIT_EXTRA"] = row["AMOUNT_DEBIT_EXTRA"];
                    newRow["AMOUNT_DEBIT_ORIG"] = row["AMOUNT_DEBIT_ORIG"];
                    newRow["AMOUNT_CREDIT"] = row["AMOUNT_CREDIT"];
                    newRow["AMOUNT_CREDIT_EXTRA"] = row["AMOUNT_CREDIT_EXTRA"];
                    newRow["AMOUNT_CREDIT_ORIG"] = row["AMOUNT_CREDIT_ORIG"];
                    newRow["AMOUNT_DEBIT_ACCU"] = row["AMOUNT_DEBIT_ACCU"];
                    newRow["AMOUNT_DEBIT_ACCU_EXTRA"] = row["AMOUNT_DEBIT_ACCU_EXTRA"];
                    newRow["AMOUNT_DEBIT_ACCU_ORIG"] = row["AMOUNT_DEBIT_ACCU_ORIG"];
                    newRow["AMOUNT_CREDIT_ACCU"] = row["AMOUNT_CREDIT_ACCU"];
                    newRow["AMOUNT_CREDIT_ACCU_EXTRA"] = row["AMOUNT_CREDIT_ACCU_EXTRA"];
                    newRow["AMOUNT_CREDIT_ACCU_ORIG"] = row["AMOUNT_CREDIT_ACCU_ORIG"];
                    newRow["AMOUNT_DEBIT_ENDING"] = row["AMOUNT_DEBIT_ENDING"];
                    newRow["AMOUNT_DEBIT_ENDING_EXTRA"] = row["AMOUNT_DEBIT_ENDING_EXTRA"];
                    newRow["AMOUNT_DEBIT_ENDING_ORIG"] = row["AMOUNT_DEBIT_ENDING_ORIG"];
                    newRow["AMOUNT_CREDIT_ENDING"] = row["AMOUNT_CREDIT_ENDING"];
                    newRow["AMOUNT_CREDIT_ENDING_EXTRA"] = row["AMOUNT_CREDIT_ENDING_EXTRA"];
                    newRow["AMOUNT_CREDIT_ENDING_ORIG"] = row["AMOUNT_CREDIT_ENDING_ORIG"];
                    // Added before the recursion, so a later sibling finds this row through the
                    // DataView instead of creating a duplicate.
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(newRow);
                    //cần add luôn vào cha của nó
                    AddToParentRow(dm_account, newRow, newRow["ACCOUNT_ID"].ToString());
                }
                // Ends any pending edit on the parent row, whichever branch produced it.
                newRow.EndEdit(); //Save record
            }
        }
		#endregion
	}
}
