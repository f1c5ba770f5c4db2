/*
 * Produces a detailed journal for the selected account: ledger debit lines and credit lines load
 * into one table, each with its amounts in the debit or credit columns and zeros on the other
 * side. Opening and closing balances and the year-to-date debit and credit totals come from
 * LedgerManager and are stored on the report. Prepare sets decimal places for the six split amount
 * columns from system variables, and DrillDown opens the source transaction in detail print.
 */
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Voucher
{
    [Serializable]
    public class Rpt_PRJournalDetail : GARRERIAReport
    {
        public Rpt_PRJournalDetail(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            //Xac dinh loai can doi: No/Co
            ReportDebitCredit = Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));


            // Multiplying by 0 gives a per-row zero in the other side's amount columns, and ''
            // fills the other side's number, so both queries return the same columns into
            // Template_Table_Tmp.
            string sSQL = "select ledger_view.*, TRAN_NO AS TRAN_NO_DEBIT, '' AS TRAN_NO_CREDIT, ledger_view.AMOUNT AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, ledger_view.AMOUNT*0 AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_CREDIT_EXTRA from ledger_view" +

                  " where Debit_Credit='" + DebitCredit.DEB + "' and " + FilterString +
                  " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);



            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            sSQL = "select ledger_view.*, '' AS TRAN_NO_DEBIT, TRAN_NO AS TRAN_NO_CREDIT, ledger_view.AMOUNT*0 AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, ledger_view.AMOUNT AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA from ledger_view" +

                  " where Debit_Credit='" + DebitCredit.CRD + "' and " + FilterString +
                  " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);



            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);





            // Each LedgerManager call below returns three values; indexes 0, 1 and 2 go to the
            // plain, Nte and Extra properties in that order.
            LedgerManager ledger_manager = new LedgerManager(GARRERIAMain, null, null, null);

            decimal[] ending_balance;

            //lay ket du dau
            ending_balance = ledger_manager.GetBalance(FilterString, ReportPeriod.DayStart);
            this.BeginningBalance = ending_balance[0];
            this.BeginningBalanceNte = ending_balance[1];
            this.BeginningBalanceExtra = ending_balance[2];


            //lay ket du cuoi
            ending_balance = ledger_manager.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));
            // Closing values come from a balance read at DayEnd plus one day, against DayStart for
            // the opening values.
            this.EndingBalance = ending_balance[0];
            this.EndingBalanceNte = ending_balance[1];
            this.EndingBalanceExtra = ending_balance[2];


            // Year-to-date debit totals run from the start of the current year to DayEnd, not from
            // DayStart; the next call does the same for credits.
            ending_balance = ledger_manager.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            this.LkeNo = ending_balance[0];
            this.LkeNoNte = ending_balance[1];
            this.LkeNoExtra = ending_balance[2];



            ending_balance = ledger_manager.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            this.LkeCo = ending_balance[0];
            this.LkeCoNte = ending_balance[1];
            this.LkeCoExtra = ending_balance[2];
        }



        /// <summary>
        /// Opens the ledger row's TRAN_ID and PR_KEY, only in DETAIL print style.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }


        public override void Prepare()
        {
            base.Prepare();

            // The plain debit and credit amounts take DECIMAL_AMOUNT; both the ORIG and the EXTRA
            // columns take DECIMAL_AMOUNT_ORIG. Fields absent from the layout come back null and
            // are skipped.
            int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            DataRow row = sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_amount;
            }
            row = sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_amount;
            }
            row = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_amount_orig;
            }
            row = sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_amount_orig;
            }
            row = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_amount_orig;
            }
            row = sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = decimal_amount_orig;
            }


            // Calls UpdateData once, after all six DECIMAL_DIGIT values have been set.
            sys_reportfield.UpdateData();

        }



    }
}
