/*
 * Builds an account journal for the report period from two queries on ledger_view, one for debit
 * lines and one for credit lines, both loaded into the report's temporary table. Each line's
 * amount appears on either the debit or the credit side. DM_SHIFT is marked as excluded, and its
 * condition is read from FilterStringTables and added by hand to those two queries only. The
 * opening, closing and year-to-date figures come from LedgerManager using FilterString alone.
 * Account codes may then be swapped for their ULS codes, Prepare sets decimal places, and
 * DrillDown opens a line's transaction in detail style.
 */
using System;
using System.Linq;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Ledger;


namespace GARRERIA.AccReport.Voucher
{
    [Serializable]
    public class Rpt_AccountJournal : GARRERIAReport
    {
        public Rpt_AccountJournal(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // With DM_SHIFT excluded, CalculateReport takes the shift condition from
            // FilterStringTables rather than from FilterString.
            ExcludedFilterStringTables = "DM_SHIFT";
        }

        public override void CalculateReport()
        {
            // Stays empty when no shift condition was entered, so the queries gain no clause;
            // otherwise it carries its own leading " and ".
            string filter_shift = string.Empty;
            if (FilterStringTables.Contains("DM_SHIFT") && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                filter_shift = " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }

            ReportDebitCredit = Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));

            // Debit lines put TRAN_NO and each amount in the debit columns. The credit columns are
            // the same values times zero, which gives zero (or NULL where the source is NULL) and
            // a numeric column, so both queries yield one column layout.
            string sql_select_deb = "select ledger_view.*, ledger_view.TRAN_NO AS TRAN_NO_DEBIT, '' AS TRAN_NO_CREDIT, ledger_view.AMOUNT AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, ledger_view.AMOUNT*0 AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_CREDIT_EXTRA, SHIFT_ID from ledger_view left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY left outer join voucher_detail on ledger_view.pr_key_detail = voucher_detail.pr_key ";
            // ORGANIZATION_ID and CURRENCY_ID in the filter are prefixed with ledger_view so they
            // point at the view and not at a joined table. Lines are ordered by date, voucher
            // number, then voucher_detail list order, with 0 for lines that have no detail row.
            sql_select_deb += " where Debit_Credit='DEB' " + " and " + this.FilterString.Replace("ORGANIZATION_ID","ledger_view.ORGANIZATION_ID").Replace("CURRENCY_ID","ledger_view.CURRENCY_ID") + filter_shift + " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) + " order by ledger_view.tran_date,ledger_view.tran_no, ISNULL( voucher_detail.list_order,0)";
            
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql_select_deb);
            // The credit query below loads into the same Template_Table_Tmp, so the table holds
            // both sides.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            // Mirror of the debit query: TRAN_NO and the amounts go to the credit columns, and the
            // debit columns are zeroed.
            string sql_select_crd = "select ledger_view.*, '' AS TRAN_NO_DEBIT, ledger_view.TRAN_NO AS TRAN_NO_CREDIT, ledger_view.AMOUNT*0 AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, ledger_view.AMOUNT AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA, SHIFT_ID from ledger_view  left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY left outer join voucher_detail on ledger_view.pr_key_detail = voucher_detail.pr_key  ";
            sql_select_crd += " where Debit_Credit='CRD'" + " and " + this.FilterString.Replace("ORGANIZATION_ID", "ledger_view.ORGANIZATION_ID").Replace("CURRENCY_ID", "ledger_view.CURRENCY_ID") + filter_shift + " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) + " order by ledger_view.tran_date,ledger_view.tran_no,ISNULL(voucher_detail.list_order,0)";
            
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql_select_crd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            // tinh so du bat dau, ket thuc
            LedgerManager ledgerManager = new LedgerManager(GARRERIAMain, null, null, null);
            
            // Indexes 0, 1 and 2 feed the base, Nte and Extra fields. These balance calls get
            // FilterString without the shift clause.
            decimal[] balance = ledgerManager.GetBalance(FilterString, ReportPeriod.DayStart);
            BeginningBalance = balance[0];
            BeginningBalanceNte = balance[1];
            BeginningBalanceExtra = balance[2];

            balance = ledgerManager.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));//Nen cong ngay DayEnd them 1 moi giong in So nhat ky
            EndingBalance = balance[0];
            EndingBalanceNte = balance[1];
            EndingBalanceExtra = balance[2];

            // Accumulations run from the start of the current year to DayEnd, not from DayStart.
            balance = ledgerManager.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeNo = balance[0];
            LkeNoNte = balance[1];
            LkeNoExtra = balance[2];

            balance = ledgerManager.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeCo = balance[0];
            LkeCoNte = balance[1];
            LkeCoExtra = balance[2];

            if (PrintULSAccount)
            {
                // Loads the ACCOUNT_ID to ACCOUNT_ID_ULS pairs for every account (filter 1=1) so
                // each line's account and contra account can be looked up by key.
                System.Data.DataTable dtAccount = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS", "1=1");

                foreach (System.Data.DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // A code with no matching row in dtAccount is left unchanged.
                    System.Data.DataRow acc = dtAccount.Rows.Find(row["ACCOUNT_ID"]);
                    if (acc != null)
                    {
                        row["ACCOUNT_ID"] = acc["ACCOUNT_ID_ULS"];
                        row.EndEdit();
                    }

                    acc = dtAccount.Rows.Find(row["ACCOUNT_ID_CONTRA"]);
                    if (acc != null)
                    {
                        row["ACCOUNT_ID_CONTRA"] = acc["ACCOUNT_ID_ULS"];
                        row.EndEdit();
                    }
                }
            }

            // Marks every loaded and edited row as unchanged, so the ULS replacements are not left
            // pending as modifications.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        public override void DrillDown(System.Data.DataRow row)
        {
            // Only the detail print style opens the underlying transaction, found by the row's
            // TRAN_ID and PR_KEY.
            if (Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(),row["PR_KEY"]);
            }
        }
        public override void Prepare()
        {
            base.Prepare();

            // Base amounts take DECIMAL_AMOUNT places, while the ORIG and EXTRA amounts both take
            // DECIMAL_AMOUNT_ORIG. A field absent from sys_reportfield is skipped.
            int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            System.Data.DataRow row = sys_reportfield.GetRow("AMOUNT_DEBIT");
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
            sys_reportfield.UpdateData();
        }
    }
}
