/*
 * Builds report-row values for a financial report from three sources: fixed-asset totals, KT09xx
 * balances and ledger balances. TinhTSCD runs the asset journal report once, groups it into the
 * cached FATable, then sums one of its columns through GetFAValue or GetFADepValue. It stores the
 * signed result as a one-row "tmp" table in the report DataSet. TinhCno cuts a ledger-summary
 * SELECT down to its bare condition and passes it to TinhSoDuCongNo with a debit or credit side
 * and a cut-off date. TinhSoDu and TinhSoDuCongNo's siblings TinhSoDu and TinhSoDuSL rewrite a SQL
 * template into an opening-balance query and two in-year movement queries, for amounts and for
 * quantities, and load every result into the shared "tmp" table and, with two currencies, into
 * "tmp_extra".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.ReportBase;
using GARRERIA.AccBusiness;

namespace GARRERIA.AccReport.Ledger
{

	public partial class Rpt_FinancialReport : GARRERIAReport
	{
        /// <summary>
        /// Computes one fixed-asset figure for the report row and adds it to DataSet as a
        /// single-row table whose TONG_RENBEVAN column holds the value. FATable is built on the
        /// first call and reused by later calls, so the asset journal runs once per report
        /// instance. Codes not in the switch, such as "TSCD06", leave the value at 0.
        /// </summary>
        private void TinhTSCD(DataRow row, string sqlCommand, string nguon_slieu, string op)
        {
            // The table is always named "tmp" with one decimal column, the same table name
            // TinhSoDu and TinhSoDuSL load their query results into.
            DataTable talbe = new DataTable("tmp");
            DataColumn column = new DataColumn("TONG_RENBEVAN", System.Type.GetType("System.Decimal"));
            talbe.Columns.Add(column);
            decimal val;
            DataRow newrow;
            // On first use the asset journal runs over this report's ReportPeriod with
            // FilterString "1=1". Its template table is then grouped by account, class, source and
            // operation, so each FATable row is one such combination with the listed value and
            // depreciation columns summed.
            if (this.FATable == null)
            {
                    GARRERIA.AccReport.Asset.Rpt_AssetJournal rpt = new GARRERIA.AccReport.Asset.Rpt_AssetJournal("RPT_ASSETJOURNAL", GARRERIAMain, "TS");
                    rpt.ReportPeriod = this.ReportPeriod;
                    rpt.FilterString = "1=1";
                    
                    GARRERIA.ReportBase.ReportManager rptb = new ReportManager(rpt, GARRERIAMain);
                    rptb.RunReportData();
                    rpt = (GARRERIA.AccReport.Asset.Rpt_AssetJournal)rptb.Report;

                    Functions.GroupTable(rpt.DataSet, rpt.Template_Table_Tmp, "FATable", "ACCOUNT_ID,FA_CLASS_ID,FA_SOURCE_ID,FA_OPERATION_ID", "VALUE_BEGINNING,VALUE_BEGINNING_EXTRA,VALUE_INCREASE,VALUE_INCREASE_EXTRA,VALUE_DECREASE,VALUE_DECREASE_EXTRA,DEP_BEGINNING,DEP_BEGINNING_EXTRA,DEP_INCREASE,DEP_INCREASE_EXTRA,DEP_DECREASE,DEP_DECREASE_EXTRA,VALUE_ENDING,VALUE_ENDING_EXTRA,DEP_ENDING,DEP_ENDING_EXTRA,REMAIN_BEGINNING,REMAIN_BEGINNING_EXTRA,REMAIN_ENDING,REMAIN_ENDING_EXTRA");
                    // FATable points at the grouped table inside the journal report's DataSet and
                    // stays set for later calls.
                    this.FATable = rpt.DataSet.Tables["FATable"];
            }
            val = 0;
            // TSCD01 to TSCD04 read VALUE_BEGINNING, VALUE_INCREASE, VALUE_DECREASE and
            // VALUE_ENDING. TSCD05, 08, 09 and 10 read the matching DEP_ columns. TSCD14 sums
            // DEP_INCREASE only over FATable rows whose operation is "DEP".
            switch (nguon_slieu)
            {
                case "TSCD01": val = this.GetFAValue(row, "VALUE_BEGINNING"); break;
                case "TSCD02": val = this.GetFAValue(row, "VALUE_INCREASE"); break;
                case "TSCD03": val = this.GetFAValue(row, "VALUE_DECREASE"); break;
                case "TSCD04": val = this.GetFAValue(row, "VALUE_ENDING"); break;
                case "TSCD05": val = this.GetFAValue(row, "DEP_BEGINNING"); break;
                case "TSCD08": val = this.GetFAValue(row, "DEP_INCREASE"); break;
                case "TSCD09": val = this.GetFAValue(row, "DEP_DECREASE"); break;
                case "TSCD10": val = this.GetFAValue(row, "DEP_ENDING"); break;
                case "TSCD14": val = this.GetFADepValue(row, "DEP_INCREASE"); break;
            }
            newrow = talbe.NewRow();
            // Any op other than "+" stores the negated value, including null or "-". For example
            // val 1500 with op "-" gives -1500. The lowercase column name still resolves to
            // TONG_RENBEVAN because DataRow name lookup falls back to a case-insensitive match.
            if (op == "+")
            {
                newrow["tong_renbevan"] = val;
            }
            else
            {
                newrow["tong_renbevan"] = val * (-1);
            }
            talbe.Rows.Add(newrow);
            talbe.AcceptChanges();
            this.DataSet.Tables.Add(talbe);
        }

        /// <summary>
        /// Sums fieldname over the FATable rows that match the report row's four keys. An empty key
        /// on the report row matches every FATable row for that key, so a row with all four empty
        /// sums the whole column. Account is tested with Functions.InListRelative1 and the other
        /// three keys with InList, in each case with the FATable value first and the report row's
        /// value as the list. FATable must already be built, which TinhTSCD does before calling.
        /// </summary>
        private decimal GetFAValue(DataRow row, string fieldname)
        {
            string acctid = row["ACCOUNT_ID"].ToString();
            string faclss = row["FA_CLASS_ID"].ToString();
            string fasrc = row["FA_SOURCE_ID"].ToString();
            string faopt = row["FA_OPERATION_ID"].ToString();
            decimal val = 0;
            foreach (DataRow row0 in FATable.Rows)
            {
                if ((Functions.InListRelative1(row0["ACCOUNT_ID"].ToString(), acctid) || acctid == string.Empty))
                {
                    if ((Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(row0["fa_class_id"].ToString(), faclss) || faclss == string.Empty))
                    {
                        if ((Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(row0["fa_source_id"].ToString(), fasrc) || fasrc == string.Empty))
                        {
                            if ((Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(row0["fa_operation_id"].ToString(), faopt) || faopt == string.Empty))
                            {
                                // The unboxing cast needs a boxed decimal; DBNull or another type
                                // throws InvalidCastException. Two matching rows holding 200 and
                                // 300 give 500.
                                val += (decimal)row0[fieldname];
                            }
                        }
                    }
                }

            }
            return val;
        }

        /// <summary>
        /// Works like GetFAValue, except that the report row's FA_OPERATION_ID is ignored. Only
        /// FATable rows whose operation is exactly "DEP" are summed; TinhTSCD uses this for TSCD14
        /// with DEP_INCREASE.
        /// </summary>
        private decimal GetFADepValue(DataRow row, string fieldname)
        {
            string acctid = row["ACCOUNT_ID"].ToString();
            string faclss = row["FA_CLASS_ID"].ToString();
            string fasrc = row["FA_SOURCE_ID"].ToString();
            decimal val = 0;
            foreach (DataRow row0 in FATable.Rows)
            {
                if ((Functions.InListRelative1(row0["ACCOUNT_ID"].ToString(), acctid) || acctid == string.Empty))
                {
                    if ((Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(row0["fa_class_id"].ToString(), faclss) || faclss == string.Empty))
                    {
                        if ((Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(row0["fa_source_id"].ToString(), fasrc) || fasrc == string.Empty))
                        {
                            // This is an exact, case-sensitive comparison, unlike the InList tests
                            // on the other keys.
                            if (row0["fa_operation_id"].ToString() == "DEP")
                            {
                                val += (decimal)row0[fieldname];
                            }
                        }
                    }
                }

            }
            return val;
        }

        /// <summary>
        /// Handles the KT09xx codes. Odd-numbered codes pass the debit side and even-numbered codes
        /// the credit side to TinhSoDuCongNo, with each pair sharing one cut-off date. Codes
        /// outside the switch do nothing, and op is passed through unchanged.
        /// </summary>
        private void TinhCno(string sqlCommand,string nguon_slieu, string op)
        {
            string sql;
            switch (nguon_slieu) {
                case "KT0901":
                    // The whole command is upper-cased so the prefix matches in any case, which
                    // also upper-cases the remaining condition. Removing the SUM(AMOUNT) or
                    // SUM(0-AMOUNT) prefix leaves only the text after WHERE, and a command
                    // matching neither prefix is passed on whole. For example "select sum(amount)
                    // as tong_renbevan from ledger_summary_view where account_id like '131%'"
                    // becomes " ACCOUNT_ID LIKE '131%'".
                    sql = sqlCommand.ToUpper().Replace("SELECT SUM(AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    sql = sql.Replace("SELECT SUM(0-AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    // KT0901 and KT0902 use the day after ReportPeriod.DayEnd. A period ending on
                    // the last day of a month therefore passes the first day of the next month.
                    TinhSoDuCongNo(sql, ShareBusiness.Acc.DebitCredit.DEB,ReportPeriod.DayEnd.AddDays(1), op);
                    break;
                case "KT0902":
                    sql = sqlCommand.ToUpper().Replace("SELECT SUM(AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    sql = sql.Replace("SELECT SUM(0-AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    TinhSoDuCongNo(sql, ShareBusiness.Acc.DebitCredit.CRD, ReportPeriod.DayEnd.AddDays(1), op);
                    break;
                case "KT0903":
                    sql = sqlCommand.ToUpper().Replace("SELECT SUM(AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    sql = sql.Replace("SELECT SUM(0-AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    // KT0903 and KT0904 use ReportPeriod.DayStartOfCurrentYear.
                    TinhSoDuCongNo(sql, ShareBusiness.Acc.DebitCredit.DEB, ReportPeriod.DayStartOfCurrentYear, op);
                    break;
                case "KT0904":
                    sql = sqlCommand.ToUpper().Replace("SELECT SUM(AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    sql = sql.Replace("SELECT SUM(0-AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    TinhSoDuCongNo(sql, ShareBusiness.Acc.DebitCredit.CRD, ReportPeriod.DayStartOfCurrentYear, op);
                    break;
                case "KT0905":
                    sql = sqlCommand.ToUpper().Replace("SELECT SUM(AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    sql = sql.Replace("SELECT SUM(0-AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    // KT0905 and KT0906 use ReportPeriod.DayStart.
                    TinhSoDuCongNo(sql, ShareBusiness.Acc.DebitCredit.DEB, ReportPeriod.DayStart, op);
                    break;
                case "KT0906":
                    sql = sqlCommand.ToUpper().Replace("SELECT SUM(AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    sql = sql.Replace("SELECT SUM(0-AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    TinhSoDuCongNo(sql, ShareBusiness.Acc.DebitCredit.CRD, ReportPeriod.DayStart, op);
                    break;
                case "KT0911":
                    sql = sqlCommand.ToUpper().Replace("SELECT SUM(AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    sql = sql.Replace("SELECT SUM(0-AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    // KT0911 and KT0912 use the period start moved back one year.
                    TinhSoDuCongNo(sql, ShareBusiness.Acc.DebitCredit.DEB, ReportPeriod.DayStart.AddYears(-1), op);
                    break;
                case "KT0912":
                    sql = sqlCommand.ToUpper().Replace("SELECT SUM(AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    sql = sql.Replace("SELECT SUM(0-AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    TinhSoDuCongNo(sql, ShareBusiness.Acc.DebitCredit.CRD, ReportPeriod.DayStart.AddYears(-1), op);
                    break;
                case "KT0913":
                    sql = sqlCommand.ToUpper().Replace("SELECT SUM(AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    sql = sql.Replace("SELECT SUM(0-AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    // KT0913 and KT0914 add the day before subtracting the year. If DayEnd plus
                    // one is 29 February, AddYears(-1) gives 28 February of the prior year.
                    TinhSoDuCongNo(sql, ShareBusiness.Acc.DebitCredit.DEB, ReportPeriod.DayEnd.AddDays(1).AddYears(-1), op);
                    break;
                case "KT0914":
                    
                    sql = sqlCommand.ToUpper().Replace("SELECT SUM(AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    sql = sql.Replace("SELECT SUM(0-AMOUNT) AS TONG_RENBEVAN FROM LEDGER_SUMMARY_VIEW WHERE", "");
                    TinhSoDuCongNo(sql, ShareBusiness.Acc.DebitCredit.CRD, ReportPeriod.DayEnd.AddDays(1).AddYears(-1), op);
                    break;
            } 
        }



        /// <summary>
        /// Loads an amount balance for a report row as three query results. These are the opening
        /// balance recorded on the year-start date, the in-year movements on the row's own side,
        /// and the opposite side's movements negated. KT0001 and KT2001 take debit as their own
        /// side; every other code takes credit. Each load fills table "tmp", and also "tmp_extra"
        /// when there are two currencies. For example, opening debit 100, debits 40 and credits 15
        /// give result rows 100, 40 and -15.
        /// </summary>
        private void TinhSoDu(Database dbmain, DataRow ctrow, string ma_nguon_slieu, string sqlCommand, DateTime todate)
        {
            DateTime ngay_bdn = DateTime.Today;
            string sqlstr1 = "select VAR_VALUE FROM SYS_SYSTEMVAR WHERE VAR_NAME='DAY_START_YEAR'";
            // dbmain serves only this lookup; the data queries below go through GARRERIAMain's
            // DbMain.
            object slieu1 = dbmain.ExecuteScalar(dbmain.GetSqlStringCommand(sqlstr1));
            // The year start falls back to today when DAY_START_YEAR is missing or null. It is
            // parsed with the application's culture, so the stored text must follow that culture's
            // date format or Convert.ToDateTime throws FormatException.
            if (slieu1 != null && slieu1 != DBNull.Value)
            {
                ngay_bdn = Convert.ToDateTime(slieu1.ToString(),GARRERIAMain.GARRERIACultureInfo);
            }
            GARRERIAMainBase mainBase = GARRERIAMain;
            string sql;
            if (ma_nguon_slieu == "KT0001" || ma_nguon_slieu == "KT2001")
            {

                // Replace is case-sensitive and affects every lowercase "where". The side filter,
                // FilterString and the exact year-start date are inserted after each one, and a
                // template with no lowercase "where" gets no filter. This opening query keeps the
                // view named in the template, while the movement queries switch BALANCE_VIEW to
                // LEDGER_SUMMARY_VIEW.
                sql = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString +" and TRAN_DATE=" + ngay_bdn.ParseDate() + " and ");
                // When grouplist is set and the row's APPLY_ALL_ROWS is 0, the grouping columns go
                // in front of every select list and a GROUP BY is appended. For example, grouplist
                // "ACCOUNT_ID" turns "select sum(AMOUNT) ..." into "select ACCOUNT_ID, sum(AMOUNT)
                // ... group by ACCOUNT_ID". APPLY_ALL_ROWS must hold an Int16 for the cast to
                // succeed.
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                // With two different currencies the same query runs again for the second currency
                // into "tmp_extra". The first Replace turns every "AMOUNT)" into "AMOUNT_EXTRA)"
                // and the second restores "FIXED_AMOUNT)". So SUM(AMOUNT) becomes
                // SUM(AMOUNT_EXTRA), while SUM(FIXED_AMOUNT) ends unchanged.
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String  sqlCommandExtra= sql.Replace("AMOUNT)", "AMOUNT_EXTRA)").Replace("FIXED_AMOUNT_EXTRA)", "FIXED_AMOUNT)");
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }
                
                //------Phat sinh trong nam
                sql = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString+ " and TRAN_DATE >= "  + ngay_bdn.ParseDate() + " and " + "TRAN_DATE < " + todate.ParseDate() + " and ").Replace("BALANCE_VIEW", "LEDGER_SUMMARY_VIEW");
                // The movement query above keeps the debit side but uses a half-open range from
                // the year-start date up to todate, with todate itself excluded. It also reads
                // LEDGER_SUMMARY_VIEW in place of BALANCE_VIEW.
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String sqlCommandExtra = sql.Replace("AMOUNT)", "AMOUNT_EXTRA)").Replace("FIXED_AMOUNT_EXTRA)", "FIXED_AMOUNT)");
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }

                //-------Giam trong nam
                sql = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE >= "  + ngay_bdn.ParseDate() + " and " + "TRAN_DATE < " + todate.ParseDate() + " and ").Replace("AMOUNT)", "AMOUNT*-1)").Replace("BALANCE_VIEW", "LEDGER_SUMMARY_VIEW");
                // The query above takes credit movements over the same range and negates them by
                // turning "AMOUNT)" into "AMOUNT*-1)", so SUM(AMOUNT) becomes SUM(AMOUNT*-1).
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    // The second-currency version rewrites the already negated text, so it matches
                    // "AMOUNT*-1)" before restoring the FIXED_AMOUNT form.
                    String sqlCommandExtra = sql.Replace("AMOUNT*-1)", "AMOUNT_EXTRA*-1)").Replace("FIXED_AMOUNT_EXTRA*-1", "FIXED_AMOUNT*-1");
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }
            }
            else
            {
                // Mirrors the debit branch with the sides swapped: the credit opening balance on
                // the year-start date, credit movements kept positive and debit movements negated.
                sql = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE=" + ngay_bdn.ParseDate() + " and ");
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String sqlCommandExtra = sql.Replace("AMOUNT)", "AMOUNT_EXTRA)").Replace("FIXED_AMOUNT_EXTRA)", "FIXED_AMOUNT)");
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }
                //-----Phat sinh trong nam
                sql = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE >= "  + ngay_bdn.ParseDate() + " and " + "TRAN_DATE < " + todate.ParseDate() + " and ").Replace("BALANCE_VIEW", "LEDGER_SUMMARY_VIEW");
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String sqlCommandExtra = sql.Replace("AMOUNT)", "AMOUNT_EXTRA)").Replace("FIXED_AMOUNT_EXTRA)", "FIXED_AMOUNT)");
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }

                //-----Giam trong nam
                sql = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE >= "  + ngay_bdn.ParseDate() + " and " + "TRAN_DATE < " + todate.ParseDate() + " and ").Replace("AMOUNT)", "AMOUNT*-1)").Replace("BALANCE_VIEW", "LEDGER_SUMMARY_VIEW");
                // Debit movements in the range, negated above, enter the rows with the opposite
                // sign to the credit movements.
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String sqlCommandExtra = sql.Replace("AMOUNT*-1)", "AMOUNT_EXTRA*-1)").Replace("FIXED_AMOUNT_EXTRA*-1)", "FIXED_AMOUNT*-1)");
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }
            }
        }

        /// <summary>
        /// Quantity counterpart of TinhSoDu with the same three queries and the same choice of
        /// side; SL0001 and SL2001 take debit as their own side. Only "QUANTITY)" is negated for
        /// the opposite side.
        /// </summary>
        private void TinhSoDuSL(Database dbmain, DataRow ctrow, string ma_nguon_slieu, string sqlCommand, DateTime todate)
        {
            DateTime ngay_bdn = DateTime.Today;
            string sqlstr1 = "select VAR_VALUE FROM SYS_SYSTEMVAR WHERE VAR_NAME='DAY_START_YEAR'";
            object slieu1 = dbmain.ExecuteScalar(dbmain.GetSqlStringCommand(sqlstr1));
            if (slieu1 != null && slieu1 != DBNull.Value)
            {
                ngay_bdn = Convert.ToDateTime(slieu1.ToString(), GARRERIAMain.GARRERIACultureInfo);
            }
            GARRERIAMainBase mainBase = GARRERIAMain;
            string sql;
            if (ma_nguon_slieu == "SL0001" || ma_nguon_slieu=="SL2001")
            {
                sql = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE=" + ngay_bdn.ParseDate() + " and ");
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                // The second-currency pass reruns the identical query into "tmp_extra", so for
                // quantities that table receives the same results as "tmp".
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String sqlCommandExtra = sql;
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }

                //------Phat sinh trong nam
                sql = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE >= "  + ngay_bdn.ParseDate() + " and " + "TRAN_DATE < " + todate.ParseDate() + " and ").Replace("BALANCE_VIEW", "LEDGER_SUMMARY_VIEW");
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String sqlCommandExtra = sql;
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }

                //-------Giam trong nam
                sql = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE >= "  + ngay_bdn.ParseDate() + " and " + "TRAN_DATE < " + todate.ParseDate() + " and ").Replace("QUANTITY)", "QUANTITY*-1)").Replace("BALANCE_VIEW", "LEDGER_SUMMARY_VIEW");
                // Credit quantities in the range were negated above by turning "QUANTITY)" into
                // "QUANTITY*-1)", so SUM(QUANTITY) becomes SUM(QUANTITY*-1).
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String sqlCommandExtra = sql;
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }
            }
            else
            {
                // Codes other than SL0001 and SL2001 load the credit opening quantity, credit
                // movements as they are and debit movements negated.
                sql = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE=" + ngay_bdn.ParseDate() + " and ");
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String sqlCommandExtra = sql;
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }
                //-----Phat sinh trong nam
                sql = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE >= "  + ngay_bdn.ParseDate() + " and " + "TRAN_DATE < " + todate.ParseDate() + " and ").Replace("BALANCE_VIEW", "LEDGER_SUMMARY_VIEW");
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String sqlCommandExtra = sql;
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }

                //-----Giam trong nam
                sql = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE >= "  + ngay_bdn.ParseDate() + " and " + "TRAN_DATE < " + todate.ParseDate() + " and ").Replace("QUANTITY)", "QUANTITY*-1)").Replace("BALANCE_VIEW", "LEDGER_SUMMARY_VIEW");
                if (this.grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                {
                    sql = sql.Replace("select", "select " + grouplist + ",");
                    sql = sql + " group by " + grouplist;
                }
                mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sql), DataSet, "tmp");
                if (mainBase.MainCurrency != mainBase.SecondCurrency)
                {
                    String sqlCommandExtra = sql;
                    mainBase.DbMain.LoadDataSet(mainBase.DbMain.GetSqlStringCommand(sqlCommandExtra), DataSet, "tmp_extra");
                }
            }
        }
	}
}
