/*
 * Builds a journal report for the selected account over the report period, with the debit and
 * credit entries set side by side in separate column groups. CalculateReport runs four queries
 * that append rows to the template temp table: each debit line, each credit line, then bold
 * subtotals per transaction number and date for each side. It then asks LedgerManager for the
 * opening balance, the closing balance and the year-to-date totals, and adds four summary rows for
 * them (record types 01, 04, 05 and 06). Prepare sets decimal places and a sort on RECORD_TYPE
 * first, so the opening row comes before every 02 detail row and the totals come last. DrillDown
 * opens the source transaction for a detail row.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Voucher
{
    [Serializable]
    public class Rpt_AccountJournal3 : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and the main application object on to GARRERIAReport; this class
        /// keeps no state of its own.
        /// </summary>
        public Rpt_AccountJournal3(string ma_baocao, GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        /// <summary>
        /// Công thức tính toán dữ liệu phục vụ cho báo cáo
        /// </summary>
        public override void CalculateReport()
        {
            // The balance type of the selected account decides how the signed opening and closing
            // balances are split into debit and credit columns further down.
            ReportDebitCredit = GARRERIA.ShareBusiness.Acc.Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));
            // Debit detail rows: each DEB ledger line becomes a non-bold '02' row with its amounts
            // in the debit columns, its number in TRAN_NO_DEBIT, and the credit columns set by
            // multiplying by 0, so they get a number of the same type. FilterString and the two
            // dates are placed straight into the SQL text, and both ends of the date range are
            // inclusive.
            string sqlString = "select '02' as RECORD_TYPE,CAST(0 AS INT) AS FONT_BOLD, "
                    + "TRAN_DATE,"
                    + "TRAN_NO,"
                    + "VAT_TRAN_NO,"
                    + "VAT_TRAN_DATE,"
                    + "DEBIT_CREDIT,"
                    + "DESCRIPTION,"
                    + "ACCOUNT_ID_CONTRA,"
                    + "ACCOUNT_ID,"
                    + "PR_DETAIL_ID,"
                    + "PR_DETAIL_NAME, "
                    + "TRAN_ID, PR_KEY, "
                + "TRAN_NO AS TRAN_NO_DEBIT, '' AS TRAN_NO_CREDIT, "
                + "ledger_view.AMOUNT AS AMOUNT_DEBIT, "
                + "LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG, "
                + "LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, "
                + "ledger_view.AMOUNT*0 AS AMOUNT_CREDIT, "
                + "LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_CREDIT_ORIG, "
                + "LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_CREDIT_EXTRA,LEDGER_VIEW.QUANTITY AS QTY_DEBIT,"
                    + "LEDGER_VIEW.QUANTITY*0 AS QTY_CREDIT"
                    + " from ledger_view "
                    + " where Debit_Credit='DEB' and " + FilterString
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // LoadDataSet is called four times with the same table name, and each call adds its
            // rows to Template_Table_Tmp. All four column lists must therefore stay compatible
            // with that table.
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            //Phát sinh nợ

            sqlString = "select '02' as RECORD_TYPE, CAST(0 AS INT) AS FONT_BOLD, "
            + "TRAN_DATE,"
            + "TRAN_NO,"
            + "VAT_TRAN_NO,"
            + "VAT_TRAN_DATE,"
            + "DEBIT_CREDIT,"
            + "DESCRIPTION,"
            + "ACCOUNT_ID_CONTRA,"
            + "ACCOUNT_ID,"
            + "PR_DETAIL_ID,"
            + "PR_DETAIL_NAME, "
            + "TRAN_ID, PR_KEY, "
            + "'' AS TRAN_NO_DEBIT, TRAN_NO AS TRAN_NO_CREDIT, "
            + "ledger_view.AMOUNT*0 AS AMOUNT_DEBIT, "
            + "LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG, "
            + "LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, "
            + "ledger_view.AMOUNT AS AMOUNT_CREDIT, "
            + "LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG, "
            + "LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA,LEDGER_VIEW.QUANTITY*0 AS QTY_DEBIT,"
                + "LEDGER_VIEW.QUANTITY AS QTY_CREDIT"
            + " from ledger_view "
            + " where Debit_Credit='CRD' and " + FilterString
            + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
            + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            // Credit detail rows mirror the debit query: CRD lines fill the credit columns and
            // TRAN_NO_CREDIT, and the debit columns become zero.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            //Phát sinh nợ gom

            sqlString = "select '02' as RECORD_TYPE, CAST(1 AS INT) AS FONT_BOLD,  "
            + "TRAN_DATE,"
            + "TRAN_NO,"
            + "''as VAT_TRAN_NO,"
            + "'DEB' as DEBIT_CREDIT,"
            + "'' as DESCRIPTION,"
            + "'' as ACCOUNT_ID_CONTRA,"
            + "'' as ACCOUNT_ID,"
            + "'' as PR_DETAIL_ID,"
            + "'' as PR_DETAIL_NAME, "
            + "TRAN_NO AS TRAN_NO_DEBIT,"
            + " '' AS TRAN_NO_CREDIT, "
            + "sum(ledger_view.AMOUNT) AS AMOUNT_DEBIT,"
            + "sum(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_DEBIT_ORIG,"
            + "sum( LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_DEBIT_EXTRA,"
            + "sum(ledger_view.AMOUNT*0) AS AMOUNT_CREDIT, "
            + "sum(ledger_view.AMOUNT*0) AS AMOUNT_CREDIT_ORIG, "
            + "sum(ledger_view.AMOUNT*0) AS AMOUNT_CREDIT_EXTRA,"
            + "sum(LEDGER_VIEW.QUANTITY) AS QTY_DEBIT,sum(ledger_view.AMOUNT*0) AS QTY_CREDIT"
            + " from ledger_view "
            + " where Debit_Credit='DEB' and " + FilterString
            + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
            + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " Group by "
            + " TRAN_NO,TRAN_DATE ";
            // Bold debit subtotal: one row per TRAN_NO and TRAN_DATE. For example, a voucher with
            // debit lines of 100 and 50 gives a row with AMOUNT_DEBIT 150 and zero credit columns.
            // This select has no TRAN_ID, PR_KEY or VAT_TRAN_DATE, so the subtotal rows carry no
            // value for those columns.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);

            //Phát sinh có gom
            sqlString = "select '02' as RECORD_TYPE,CAST(1 AS INT) AS FONT_BOLD,  "
            + "TRAN_DATE,"
            + "TRAN_NO,"
            + "''as VAT_TRAN_NO,"
            + "'CRD' as DEBIT_CREDIT,"
            + "'' as DESCRIPTION,"
            + "'' as ACCOUNT_ID_CONTRA,"
            + "'' as ACCOUNT_ID,"
            + "'' as PR_DETAIL_ID,"
            + "'' as PR_DETAIL_NAME, "
            + "'' AS TRAN_NO_DEBIT, TRAN_NO AS TRAN_NO_CREDIT, "
            + "sum(ledger_view.AMOUNT*0) AS AMOUNT_DEBIT,"
            + "sum(LEDGER_VIEW.AMOUNT_ORIG*0) AS AMOUNT_DEBIT_ORIG,"
            + "sum( LEDGER_VIEW.AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_EXTRA,"
            + "sum(ledger_view.AMOUNT) AS AMOUNT_CREDIT, "
            + "sum(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_CREDIT_ORIG, "
            + "sum( LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_CREDIT_EXTRA,"
            + "sum(LEDGER_VIEW.QUANTITY*0) AS QTY_DEBIT,"
            + "sum(LEDGER_VIEW.QUANTITY) AS QTY_CREDIT"
            + " from ledger_view "
            + " where Debit_Credit='CRD' and " + FilterString
            + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
            + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " Group by "
            + " TRAN_NO,TRAN_DATE ";
            // Bold credit subtotal, built the same way as the debit one from CRD lines. Because it
            // still uses RECORD_TYPE '02', it sorts among the detail rows of the same date and
            // side.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            GARRERIA.AccBusiness.Ledger.LedgerManager ledgerBus = new GARRERIA.AccBusiness.Ledger.LedgerManager(GARRERIAMain, null, null, null);
            // Each balance array is read by position as amount, original-currency amount, extra
            // amount and quantity. The opening figure is taken at DayStart.
            decimal[] balance = ledgerBus.GetBalance(FilterString, ReportPeriod.DayStart);
            //Calculate Beginning Balance
            BeginningBalance = balance[0];
            BeginningBalanceNte = balance[1];
            BeginningBalanceExtra = balance[2];
            decimal beginningBalanceQty = balance[3];
            // The closing figure is asked for at the day after DayEnd, the same cut-off rule as
            // the DayStart call, so postings dated DayEnd fall into the closing balance.
            balance = ledgerBus.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));
            //Calculate Ending Balance
            EndingBalance = balance[0];
            EndingBalanceNte = balance[1];
            EndingBalanceExtra = balance[2];
            decimal endingBalanceQty = balance[3];
            //Calculate Accumulation
            balance = ledgerBus.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeNo = balance[0];
            LkeNoNte = balance[1];
            LkeNoExtra = balance[2];
            decimal LkeNoQty = balance[3];
            balance = ledgerBus.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeCo = balance[0];
            LkeCoNte = balance[1];
            LkeCoExtra = balance[2];
            decimal LkeCoQty = balance[3];
            DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
            dr["RECORD_TYPE"] = "01";
            dr["FONT_BOLD"] = 1;
            // Opening-balance row '01'. The signed balances are split by account type. For a
            // two-sided (DEBCRD) account, a balance of 300 gives debit 300 and credit 0, while
            // -250 gives debit 0 and credit 250. For a DEB account the whole signed value goes to
            // debit, even when it is negative. Any other type puts the negated value in credit, so
            // -400 shows as credit 400.
            dr["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
            //Debit
            dr["AMOUNT_DEBIT"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (BeginningBalance >= 0 ? BeginningBalance : 0)
                    : (ReportDebitCredit == DebitCredit.DEB ? BeginningBalance : 0);
            //Credit
            dr["AMOUNT_CREDIT"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (BeginningBalance >= 0 ? 0 : BeginningBalance * -1)
                    : (ReportDebitCredit == DebitCredit.DEB ? 0 : BeginningBalance * -1);
            //Debit Original
            dr["AMOUNT_DEBIT_ORIG"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (BeginningBalanceNte >= 0 ? BeginningBalanceNte : 0)
                    : (ReportDebitCredit == DebitCredit.DEB ? BeginningBalanceNte : 0);
            //Credit Original
            dr["AMOUNT_CREDIT_ORIG"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (BeginningBalanceNte >= 0 ? 0 : BeginningBalanceNte * -1)
                    : (ReportDebitCredit == DebitCredit.DEB ? 0 : BeginningBalanceNte * -1);
            //Debit Exchange Rate
            dr["AMOUNT_DEBIT_EXTRA"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (BeginningBalanceExtra >= 0 ? BeginningBalanceExtra : 0)
                    : (ReportDebitCredit == DebitCredit.DEB ? BeginningBalanceExtra : 0);
            //Credit Exchange Rate
            dr["AMOUNT_CREDIT_EXTRA"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (BeginningBalanceExtra >= 0 ? 0 : BeginningBalanceExtra * -1)
                    : (ReportDebitCredit == DebitCredit.DEB ? 0 : BeginningBalanceExtra * -1);
            //Debit Exchange Rate
            dr["AMOUNT_DEBIT_EXTRA"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (BeginningBalanceExtra >= 0 ? BeginningBalanceExtra : 0)
                    : (ReportDebitCredit == DebitCredit.DEB ? BeginningBalanceExtra : 0);
            //Credit Exchange Rate
            dr["AMOUNT_CREDIT_EXTRA"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (BeginningBalanceExtra >= 0 ? 0 : BeginningBalanceExtra * -1)
                    : (ReportDebitCredit == DebitCredit.DEB ? 0 : BeginningBalanceExtra * -1);
            // Quantities follow the same split rule as the amounts, using the quantity read from
            // the opening balance array.
            dr["QTY_DEBIT"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (beginningBalanceQty >= 0 ? beginningBalanceQty : 0)
                    : (ReportDebitCredit == DebitCredit.DEB ? beginningBalanceQty : 0);
            dr["QTY_CREDIT"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (beginningBalanceQty >= 0 ? 0 : beginningBalanceQty * -1)
                    : (ReportDebitCredit == DebitCredit.DEB ? 0 : beginningBalanceQty * -1);
            // Summary rows have no TRAN_DATE or TRAN_NO. Only their RECORD_TYPE places them within
            // the sorted output.
            DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
            //Calculate Accumulation in period
            decimal[] debitAccumulation = ledgerBus.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStart, ReportPeriod.DayEnd);
            decimal[] creditAccumulation = ledgerBus.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStart, ReportPeriod.DayEnd);
            dr = DataSet.Tables[Template_Table_Tmp].NewRow();
            dr["RECORD_TYPE"] = "04";
            dr["FONT_BOLD"] = 1;
            dr["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH");
            //Debit
            dr["AMOUNT_DEBIT"] = debitAccumulation[0];
            dr["AMOUNT_CREDIT"] = creditAccumulation[0];
            //Debit Original
            dr["AMOUNT_DEBIT_ORIG"] = debitAccumulation[1];
            dr["AMOUNT_CREDIT_ORIG"] = creditAccumulation[1];
            //Debit Exchange Rate
            dr["AMOUNT_DEBIT_EXTRA"] = debitAccumulation[2];
            dr["AMOUNT_CREDIT_EXTRA"] = creditAccumulation[2];
            dr["QTY_DEBIT"] = debitAccumulation[3];
            dr["QTY_CREDIT"] = creditAccumulation[3];
            DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
            dr = DataSet.Tables[Template_Table_Tmp].NewRow();
            dr["RECORD_TYPE"] = "05";
            dr["FONT_BOLD"] = 1;
            // Row '05' shows the year-to-date totals gathered earlier, with no debit or credit
            // split because they are already one-sided sums.
            dr["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH_LKE");
            dr["AMOUNT_DEBIT"] = LkeNo;
            dr["AMOUNT_CREDIT"] = LkeCo;
            dr["AMOUNT_DEBIT_ORIG"] = LkeNoNte;
            dr["AMOUNT_CREDIT_ORIG"] = LkeCoNte;
            dr["AMOUNT_DEBIT_EXTRA"] = LkeNoExtra;
            dr["AMOUNT_CREDIT_EXTRA"] = LkeCoExtra;
            dr["QTY_DEBIT"] = LkeNoQty;
            dr["QTY_CREDIT"] = LkeCoQty;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
            dr = DataSet.Tables[Template_Table_Tmp].NewRow();
            dr["RECORD_TYPE"] = "06";
            dr["FONT_BOLD"] = 1;
            // Closing-balance row '06' uses the same split by account type as the opening row,
            // applied to the balance taken after DayEnd.
            dr["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
            //Debit
            dr["AMOUNT_DEBIT"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (EndingBalance >= 0 ? EndingBalance : 0)
                    : (ReportDebitCredit == DebitCredit.DEB ? EndingBalance : 0);
            //Credit
            dr["AMOUNT_CREDIT"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (EndingBalance >= 0 ? 0 : EndingBalance * -1)
                    : (ReportDebitCredit == DebitCredit.DEB ? 0 : EndingBalance * -1);
            //Debit Original
            dr["AMOUNT_DEBIT_ORIG"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (EndingBalanceNte >= 0 ? EndingBalanceNte : 0)
                    : (ReportDebitCredit == DebitCredit.DEB ? EndingBalanceNte : 0);
            //Credit Original
            dr["AMOUNT_CREDIT_ORIG"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (EndingBalanceNte >= 0 ? 0 : EndingBalanceNte * -1)
                    : (ReportDebitCredit == DebitCredit.DEB ? 0 : EndingBalanceNte * -1);
            //Debit Exchange Rate
            dr["AMOUNT_DEBIT_EXTRA"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (EndingBalanceExtra >= 0 ? EndingBalanceExtra : 0)
                    : (ReportDebitCredit == DebitCredit.DEB ? EndingBalanceExtra : 0);
            //Credit Exchange Rate
            dr["AMOUNT_CREDIT_EXTRA"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (EndingBalanceExtra >= 0 ? 0 : EndingBalanceExtra * -1)
                    : (ReportDebitCredit == DebitCredit.DEB ? 0 : EndingBalanceExtra * -1);
            //Debit Exchange Rate
            dr["AMOUNT_DEBIT_EXTRA"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (EndingBalanceExtra >= 0 ? EndingBalanceExtra : 0)
                    : (ReportDebitCredit == DebitCredit.DEB ? EndingBalanceExtra : 0);
            //Credit Exchange Rate
            dr["AMOUNT_CREDIT_EXTRA"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (EndingBalanceExtra >= 0 ? 0 : EndingBalanceExtra * -1)
                    : (ReportDebitCredit == DebitCredit.DEB ? 0 : EndingBalanceExtra * -1);
            // The closing quantity is split the same way; a DEBCRD account with -5 units shows 0
            // debit and 5 credit.
            dr["QTY_DEBIT"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (endingBalanceQty >= 0 ? endingBalanceQty : 0)
                    : (ReportDebitCredit == DebitCredit.DEB ? endingBalanceQty : 0);
            dr["QTY_CREDIT"] = ReportDebitCredit == DebitCredit.DEBCRD
                    ? (endingBalanceQty >= 0 ? 0 : endingBalanceQty * -1)
                    : (ReportDebitCredit == DebitCredit.DEB ? 0 : endingBalanceQty * -1);
            DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
            // When ULS accounts are requested, every row's ACCOUNT_ID and ACCOUNT_ID_CONTRA are
            // swapped for the ACCOUNT_ID_ULS of the matching account. Rows.Find searches by the
            // primary key of the loaded table, and an id with no match keeps its own code.
            if (PrintULSAccount)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS", "1=1");
                foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                {

                    DataRow r = dt.Rows.Find(row["ACCOUNT_ID"]);
                    if (r != null)
                    {
                        row["ACCOUNT_ID"] = r["ACCOUNT_ID_ULS"];
                        row.EndEdit();
                    }
                    r = dt.Rows.Find(row["ACCOUNT_ID_CONTRA"]);
                    if (r != null)
                    {
                        row["ACCOUNT_ID_CONTRA"] = r["ACCOUNT_ID_ULS"];
                        row.EndEdit();
                    }
                }
            }
            // AcceptChanges marks every added and edited row as unchanged once the table is
            // complete.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Drill-down works only in the DETAIL print style and only for '02' rows. It passes
        /// TRAN_ID and PR_KEY to the main window to open the transaction.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (Print_Style == "DETAIL" && row["RECORD_TYPE"].ToString() == "02")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }

        public override void Prepare()
        {
            // The base preparation runs first, so the field settings below are applied on top of
            // whatever it has loaded.
            base.Prepare();
            // Base-currency amounts get DECIMAL_AMOUNT digits, while original and extra amounts
            // both get DECIMAL_AMOUNT_ORIG. Quantity fields are left as they are. A field missing
            // from sys_reportfield is skipped through the null check.
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            DataRow r = sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (r != null)
            {
                r["DECIMAL_DIGIT"] = decimalAmount;
            }
            r = sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (r != null)
            {
                r["DECIMAL_DIGIT"] = decimalAmount;
            }
            r = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (r != null)
            {
                r["DECIMAL_DIGIT"] = decimalAmountOrig;
            }
            r = sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
            if (r != null)
            {
                r["DECIMAL_DIGIT"] = decimalAmountOrig;
            }
            r = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (r != null)
            {
                r["DECIMAL_DIGIT"] = decimalAmountOrig;
            }
            r = sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
            if (r != null)
            {
                r["DECIMAL_DIGIT"] = decimalAmountOrig;
            }
            // Saves the changed DECIMAL_DIGIT values before the sort settings are applied.
            sys_reportfield.UpdateData();
            // Sorting RECORD_TYPE as text in ascending order gives 01, 02, 04, 05, 06. Within 02,
            // rows go by date, then DEBIT_CREDIT descending so 'DEB' comes before 'CRD', then by
            // TRAN_NO. A subtotal and its detail lines share all four keys, so these fields don't
            // decide their order relative to each other.
            Sort_Field[0] = "RECORD_TYPE";
            Sort_Direction[0] = "ASC";
            Sort_Field[1] = "TRAN_DATE";
            Sort_Direction[1] = "ASC";
            Sort_Field[2] = "DEBIT_CREDIT";
            Sort_Direction[2] = "DESC";
            Sort_Field[3] = "TRAN_NO";
            Sort_Direction[3] = "ASC";
            UpdateReport();
        }
    }
}
