/*
 * Produces an account ledger listing for the report period. Debit and credit entries are loaded by
 * separate queries into one temporary table, each placing its amounts on its own side. Every row
 * gets a text key built from date, transaction and key fields. Opening and closing balances and
 * year-to-date debit and credit totals are then fetched through LedgerManager, a date-then-number
 * sort is set, and account codes can be swapped for their ULS counterparts. Prepare sets decimal
 * places for the amount fields, and DrillDown opens the source transaction of a clicked row.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccReport.Voucher
{
    [Serializable]
    public class Rpt_Nck : GARRERIAReport
    {
        public Rpt_Nck(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            // Records the balance type of the account chosen in the ACCOUNT_ID filter before any
            // data is loaded.
            ReportDebitCredit = Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));

            // Selects debit entries from DayStart through DayEnd inclusive. TRAN_NO goes to
            // TRAN_NO_DEBIT and the amounts go to the debit columns, while *0 yields zeros of
            // matching type for the credit columns, so both queries produce the same columns.
            string sql = "select ledger_view.*, TRAN_NO AS TRAN_NO_DEBIT, '' AS TRAN_NO_CREDIT, " +
                         "ledger_view.AMOUNT AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG, " +
                         "LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, " +
                         "ledger_view.AMOUNT*0 AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_CREDIT_ORIG, " +
                         "LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_CREDIT_EXTRA " +
                         "from ledger_view " +
                         " where Debit_Credit='DEB' and " +
                         FilterString +
                         " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                         " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Credit entries mirror the debit query with the sides swapped, and their rows are
            // added to the same table.
            sql = "select ledger_view.*, '' AS TRAN_NO_DEBIT, TRAN_NO AS TRAN_NO_CREDIT, ledger_view.AMOUNT*0 AS AMOUNT_DEBIT, " +
                  "LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, " +
                  "ledger_view.AMOUNT AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG, " +
                  "LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA " +
                  "from ledger_view " +
                  " where Debit_Credit='CRD' and " +
                  FilterString +
                  " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                  " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            // The empty-string default gives every row a value before the loop assigns its key.
            DataColumn col = new DataColumn("TRAN_KEY", System.Type.GetType("System.String"));
            col.DefaultValue = String.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                DateTime d = (DateTime)row["TRAN_DATE"];
                // Month and day are zero-padded so keys sort as text in date order; for example,
                // month 3 and day 7 become "03/07". The year is not padded.
                row["TRAN_KEY"] = d.Year + "/" + d.Month.ToString().PadLeft(2, '0') + "/" + d.Day.ToString().PadLeft(2, '0') +
                    "_" + row["TRAN_ID"] + "_" + row["TRAN_NO"] + "_" + row["PR_KEY"];
                row.EndEdit();
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            LedgerManager objLedgerManager = new LedgerManager(GARRERIAMain);

            // Each call returns three figures in the order base amount, Nte and Extra, which map
            // onto the matching report fields.
            decimal[] arrDecTemp = objLedgerManager.GetBalance(FilterString, ReportPeriod.DayStart);

            BeginningBalance = arrDecTemp[0];
            BeginningBalanceNte = arrDecTemp[1];
            BeginningBalanceExtra = arrDecTemp[2];

            // The day after DayEnd is passed so the closing figure counts entries dated DayEnd,
            // mirroring the use of DayStart for the opening figure.
            arrDecTemp = objLedgerManager.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));
            EndingBalance = arrDecTemp[0];
            EndingBalanceNte = arrDecTemp[1];
            EndingBalanceExtra = arrDecTemp[2];

            // Year-to-date debit totals run from the start of the current year through DayEnd,
            // regardless of the period start.
            arrDecTemp = objLedgerManager.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeNo = arrDecTemp[0];
            LkeNoNte = arrDecTemp[1];
            LkeNoExtra = arrDecTemp[2];

            arrDecTemp = objLedgerManager.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeCo = arrDecTemp[0];
            LkeCoNte = arrDecTemp[1];
            LkeCoExtra = arrDecTemp[2];


            // Rows are ordered by date, then transaction number, then PR_KEY_DETAIL, all
            // ascending.
            Sort_Field[0] = "TRAN_DATE";
            Sort_Direction[0] = "ASC";

            Sort_Field[1] = "TRAN_NO";
            Sort_Direction[1] = "ASC";

            Sort_Field[2] = "PR_KEY_DETAIL";
            Sort_Direction[2] = "ASC";

            // The account table is loaded under English so ACCOUNT_NAME comes back in that
            // language, and the previous language is restored right after. Rows.Find requires tbl
            // to carry a primary key on the account code. Rows with no match keep their original
            // values, and the contra lookup uses the row's unchanged ACCOUNT_ID_CONTRA.
            if (PrintULSAccount)
            {
                string lang = GARRERIAMain.Language;
                GARRERIAMain.Language = Language.EN;
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS,ACCOUNT_NAME", "1=1");
                GARRERIAMain.Language = lang;
                foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    DataRow myRow = tbl.Rows.Find(row["ACCOUNT_ID"]);
                    if (myRow != null)
                    {
                        row["ACCOUNT_ID"] = myRow["ACCOUNT_ID_ULS"];
                        row["ACCOUNT_NAME"] = myRow["ACCOUNT_NAME"];
                        row.EndEdit();
                    }
                    myRow = tbl.Rows.Find(row["ACCOUNT_ID_CONTRA"]);
                    if (myRow != null)
                    {
                        row["ACCOUNT_ID_CONTRA"] = myRow["ACCOUNT_ID_ULS"];
                        row.EndEdit();
                    }
                }
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Khi hien thi drilldown de xem chi tiet -> Nguoi dung se double click tren luoi. 
        /// Khi do se thuc hien ham ben duoi.
        /// </summary>
        /// <param name="row"></param>
        public override void DrillDown(DataRow row)
        {
            // Only the DETAIL style opens the source transaction; other styles ignore the double
            // click.
            if (Print_Style == "DETAIL")
            {
                //"TRAN_ID, PR_KEY" la ten cac column trong DataTable ma NGUOI DUNG double click
                GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }
        /// <summary>
        /// Amount fields take DECIMAL_AMOUNT places, while the ORIG and EXTRA fields take
        /// DECIMAL_AMOUNT_ORIG. Missing field rows are skipped, and the changes are saved with
        /// UpdateData.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            int DECIMAL_AMOUNT = (int)(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
            int DECIMAL_AMOUNT_ORIG = (int)(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));

            DataRow row = sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (row != null) row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;

            row = sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (row != null) row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;

            row = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (row != null) row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT_ORIG;

            row = sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
            if (row != null) row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT_ORIG;

            row = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (row != null) row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT_ORIG;

            row = sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
            if (row != null) row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT_ORIG;

            sys_reportfield.UpdateData();
        }
    }
}
