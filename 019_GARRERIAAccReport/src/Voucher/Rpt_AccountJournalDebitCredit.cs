/*
 * Builds a one-sided journal report: it loads either the debit or the credit entries of
 * ledger_view for the report period into the temporary template table. Each row's amounts and
 * transaction number go into that side's columns, and the other side's columns are zeroed or
 * blank. When ULS accounts are requested, account codes are replaced by their mapped codes.
 * Prepare hides balances and sets decimal places for the six amount columns, and DrillDown opens
 * the source transaction.
 */
#region

using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
#endregion

namespace GARRERIA.AccReport.Voucher
{
    [Serializable]
    public class Rpt_AccountJournalDebitCredit : GARRERIAReport
    {
        /// <summary>
        /// Side chosen at construction. Only an exact match with DebitCredit.DEB selects debits,
        /// and any other value runs the credit query.
        /// </summary>
        private string mDebitCredit;
		public Rpt_AccountJournalDebitCredit(string ma_baocao, GARRERIAMain garreriaMain, string debitcredit) : base(ma_baocao, garreriaMain)
		{
			mDebitCredit = debitcredit;
		}

		public override void CalculateReport()
		{
			// Set from the balance type of the account selected in the report filter, before any
			// rows are loaded.
			ReportDebitCredit = Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));

			if (mDebitCredit == DebitCredit.DEB)
			{
                // Both branches return the same column names, with the unused side filled by
                // AMOUNT*0 or '', so the template table has one layout whichever side is chosen.
                // FilterString is appended as raw SQL and must be a complete condition.
                string sql = "select ledger_view.*, TRAN_NO AS TRAN_NO_DEBIT, '' AS TRAN_NO_CREDIT, ledger_view.AMOUNT AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, ledger_view.AMOUNT*0 AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_CREDIT_EXTRA from ledger_view  where Debit_Credit='DEB' and " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
                System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            }
			else
			{
				string sql = "select ledger_view.*, '' AS TRAN_NO_DEBIT, TRAN_NO AS TRAN_NO_CREDIT, ledger_view.AMOUNT*0 AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, ledger_view.AMOUNT AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA from ledger_view  where Debit_Credit='CRD' and " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
                System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
			}

            if (PrintULSAccount)
            {
                // Rows.Find below needs this table to have a primary key that matches account ids.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS", "1=1");
                foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // Accounts with no mapping keep their original code. The contra account is
                    // looked up separately, so either or both codes may change.
                    DataRow ro = dt.Rows.Find(row["ACCOUNT_ID"]);
                    if (ro != null)
                    {
                        row["ACCOUNT_ID"] = ro["ACCOUNT_ID_ULS"];
                        row.EndEdit();
                    }
                    ro = dt.Rows.Find(row["ACCOUNT_ID_CONTRA"]);
                    if (ro != null)
                    {
                        row["ACCOUNT_ID_CONTRA"] = ro["ACCOUNT_ID_ULS"];
                        row.EndEdit();
                    }
                }
            }
            // Marks the rewritten codes as unchanged, so the table no longer holds them as pending
            // edits.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

        }

		public override void DrillDown(System.Data.DataRow row)
		{
			// Other print styles ignore drill-down.
			if (Print_Style == "DETAIL")
			{
				GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(),row["PR_KEY"]);
			}
		}
		public override void Prepare()
		{
			// Cleared before base.Prepare runs, so the base preparation sees balances switched
			// off.
			Show_Balance = false;
			Show_Balance_Extra = false;
			Show_Balance_Nte = false;
			base.Prepare();
			// Plain amount columns use DECIMAL_AMOUNT, while the ORIG and EXTRA columns both use
			// DECIMAL_AMOUNT_ORIG. The casts expect the system variables to hold ints.
			int _digit_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int _digit_amount_org = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
			DataRow field = sys_reportfield.GetRow("AMOUNT_DEBIT");
			if (field != null)
			{
				field["DECIMAL_DIGIT"] = _digit_amount;
			}
			field = sys_reportfield.GetRow("AMOUNT_CREDIT");
			if (field != null)
			{
				field["DECIMAL_DIGIT"] = _digit_amount;
			}
			field = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
			if (field != null)
			{
				field["DECIMAL_DIGIT"] = _digit_amount_org;
			}
			field = sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
			if (field != null)
			{
				field["DECIMAL_DIGIT"] = _digit_amount_org;
			}
			field = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
			if (field != null)
			{
				field["DECIMAL_DIGIT"] = _digit_amount_org;
			}
			field = sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
			if (field != null)
			{
				field["DECIMAL_DIGIT"] = _digit_amount_org;
			}
			// Fields absent from sys_reportfield are skipped. UpdateData applies whatever digit
			// changes were made.
			sys_reportfield.UpdateData();
		}

	}
}
