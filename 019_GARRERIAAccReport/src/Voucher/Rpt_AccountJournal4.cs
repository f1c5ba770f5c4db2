/*
 * Lists the debit-side ledger lines of the period. It leaves out lines whose account or contra
 * account is in a configured list, and can narrow them by shift through a join to POS_SHIFT. The
 * opening balance, closing balance and year-to-date totals are stored in the base report's
 * properties, but no summary rows are added to the table. Account ids can be swapped for ULS
 * codes, and Prepare only sets decimal places on the amount fields.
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
    public class Rpt_AccountJournal4 : GARRERIAReport
    {
        /// <summary>
        /// Holds the ACCOUNT_ID config value, which is placed raw after "not in" in the SQL. It
        /// therefore has to be a bracketed SQL list, for example ('111','112').
        /// </summary>
        protected string crosstablename;
        public Rpt_AccountJournal4(string ma_baocao, GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // DM_SHIFT is listed in ExcludedFilterStringTables. CalculateReport reads its
            // condition from FilterStringTables and adds it to the query itself.
            ExcludedFilterStringTables = "DM_SHIFT";
        }

        /// <summary>
        /// Công thức tính toán dữ liệu phục vụ cho báo cáo
        /// </summary>
        public override void CalculateReport()
        {
            //Liệt kê các cặp TK đối ứng không muốn hiển thị trên report
            crosstablename = Sys_Report_Config.GetConfigValue("ACCOUNT_ID").ToString();
            // The shift condition is used only when it exists and isn't blank. It is stored with a
            // leading " and " so it can be appended after FilterString.
            string filter = string.Empty;
            if (FilterStringTables.Contains("DM_SHIFT") && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                filter = filter + " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }
            ReportDebitCredit = GARRERIA.ShareBusiness.Acc.Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));
            // The left outer join keeps ledger lines that have no POS shift, giving them a null
            // SHIFT_ID. The Replace ties the ORGANIZATION_ID condition to ledger_view rather than
            // the joined POS_SHIFT. Only DEB lines are selected, and both date bounds are
            // inclusive.
            string sqlString = "select ledger_view.*,SHIFT_ID from ledger_view left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
                               + " where Debit_Credit='DEB' and "
                               + " ACCOUNT_ID not in " + crosstablename
                               + " and "
                               + " ACCOUNT_ID_CONTRA not in " + crosstablename
                               + " and "
                               + FilterString.Replace("ORGANIZATION_ID", "ledger_view.ORGANIZATION_ID") + filter
                               + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                               + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            //Phát sinh nợ
            GARRERIA.AccBusiness.Ledger.LedgerManager ledgerBus = new GARRERIA.AccBusiness.Ledger.LedgerManager(GARRERIAMain, null, null, null);
            // Balances are read by position as amount, original and extra amount. The fourth
            // element, quantity, isn't used in this report.
            decimal[] balance = ledgerBus.GetBalance(FilterString, ReportPeriod.DayStart);
            //Calculate Beginning Balance
            BeginningBalance = balance[0];
            BeginningBalanceNte = balance[1];
            BeginningBalanceExtra = balance[2];
            // As with the opening balance at DayStart, the closing balance is taken at the day
            // after DayEnd.
            balance = ledgerBus.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));
            //Calculate Ending Balance
            EndingBalance = balance[0];
            EndingBalanceNte = balance[1];
            EndingBalanceExtra = balance[2];
            //Calculate Accumulation
            balance = ledgerBus.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeNo = balance[0];
            LkeNoNte = balance[1];
            LkeNoExtra = balance[2];
            balance = ledgerBus.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeCo = balance[0];
            LkeCoNte = balance[1];
            LkeCoExtra = balance[2];
            // Replaces account and contra account ids with their ULS codes where a matching
            // account exists, the same way the other journal reports do.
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
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        public override void DrillDown(DataRow row)
        {
            // Every row here is a single ledger line, so any row in the DETAIL style can open its
            // transaction.
            if (Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }

        public override void Prepare()
        {
            base.Prepare();
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // Only AMOUNT gets DECIMAL_AMOUNT; AMOUNT_ORIG and AMOUNT_EXTRA get
            // DECIMAL_AMOUNT_ORIG. No sort fields are set here, so the order comes from the base
            // report.
            DataRow r = sys_reportfield.GetRow("AMOUNT");
            if (r != null)
            {
                r["DECIMAL_DIGIT"] = decimalAmount;
            }
            r = sys_reportfield.GetRow("AMOUNT_ORIG");
            if (r != null)
            {
                r["DECIMAL_DIGIT"] = decimalAmountOrig;
            }
            r = sys_reportfield.GetRow("AMOUNT_EXTRA");
            if (r != null)
            {
                r["DECIMAL_DIGIT"] = decimalAmountOrig;
            }
            sys_reportfield.UpdateData();
        }

    }
}
