/*
 * Builds a journal variant that adds quantities and bold summary rows to the ledger lines. Debit
 * and credit lines from ledger_view are loaded without ordering and tagged RECORD_TYPE '02'. Four
 * rows are then appended: opening balance '01', period totals '04', year-to-date totals '05' and
 * closing balance '06'. The opening and closing balances are split between debit and credit
 * columns by the selected account's balance type. Prepare sorts by RECORD_TYPE first, which puts
 * the opening row above the lines and the totals below; DrillDown acts only on '02' lines.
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
    public class Rpt_AccountJournal1 : GARRERIAReport
    {
        public Rpt_AccountJournal1(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            // This balance type decides which column the opening and closing balances land in.
            ReportDebitCredit = Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));

            // Debit lines fill TRAN_NO_DEBIT, the debit amounts and QTY_DEBIT; the credit side is
            // the source value times zero, so both queries share one column layout. No ORDER BY is
            // given because ordering comes from the sort fields set in Prepare.
            string sql_select_deb = "select '02' as RECORD_TYPE, ledger_view.*, TRAN_NO AS TRAN_NO_DEBIT, '' AS TRAN_NO_CREDIT, ledger_view.AMOUNT AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, ledger_view.AMOUNT*0 AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_CREDIT_EXTRA,LEDGER_VIEW.QUANTITY AS QTY_DEBIT,LEDGER_VIEW.QUANTITY*0 AS QTY_CREDIT from ledger_view ";
            // FilterString is used unprefixed, since ledger_view is the only table in the FROM
            // clause.
            sql_select_deb += " where Debit_Credit='DEB' " + " and " + this.FilterString + " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd);
            
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql_select_deb);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            // Credit counterpart: amounts and QUANTITY go to the credit columns, and the debit
            // ones are zeroed.
            string sql_select_crd = "select '02' as RECORD_TYPE,ledger_view.*, '' AS TRAN_NO_DEBIT, TRAN_NO AS TRAN_NO_CREDIT, ledger_view.AMOUNT*0 AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, ledger_view.AMOUNT AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA,LEDGER_VIEW.QUANTITY*0 AS QTY_DEBIT,LEDGER_VIEW.QUANTITY AS QTY_CREDIT from ledger_view ";
            sql_select_crd += " where Debit_Credit='CRD'" + " and " + this.FilterString + " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd);
            
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql_select_crd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            
            // Added after both loads, so the detail rows already in the table take the default 0;
            // the summary rows below set it to 1.
            System.Data.DataColumn column = new System.Data.DataColumn("FONT_BOLD",System.Type.GetType("System.Int16"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            // tinh so du bat dau, ket thuc
            LedgerManager ledgerManager = new LedgerManager(GARRERIAMain, null, null, null);

            // Besides indexes 0 to 2, index 3 is read into a local that only feeds the QTY columns
            // of the summary rows.
            decimal[] balance = ledgerManager.GetBalance(FilterString, ReportPeriod.DayStart);
            BeginningBalance = balance[0];
            BeginningBalanceNte = balance[1];
            BeginningBalanceExtra = balance[2];
            decimal BeginningBalanceQty = balance[3];

            balance = ledgerManager.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));//Nen cong ngay DayEnd them 1 moi giong in So nhat ky
            EndingBalance = balance[0];
            EndingBalanceNte = balance[1];
            EndingBalanceExtra = balance[2];
            decimal EndingBalanceQty = balance[3];

            // Year-to-date accumulations, from the start of the current year to DayEnd, shown
            // later in the '05' row.
            balance = ledgerManager.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeNo = balance[0];
            LkeNoNte = balance[1];
            LkeNoExtra = balance[2];
            decimal LkeNoQty = balance[3];

            balance = ledgerManager.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            LkeCo = balance[0];
            LkeCoNte = balance[1];
            LkeCoExtra = balance[2];
            decimal LkeCoQty = balance[3];

            // Sac so du dau ky
            System.Data.DataRow row = DataSet.Tables[Template_Table_Tmp].NewRow();
            row["RECORD_TYPE"] = "01";
            row["FONT_BOLD"] = 1;//Font-Bold
            row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
            // Split by balance type. For DEBCRD, a non-negative balance goes to debit and a
            // negative one to credit with its sign flipped (e.g. -500 gives debit 0, credit 500).
            // For DEB the whole balance stays in debit, even if negative. For any other type it
            // goes to credit negated, so 300 under CRD shows credit -300.
            row["AMOUNT_DEBIT"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((BeginningBalance >= 0) ? BeginningBalance : 0) : ((this.ReportDebitCredit == DebitCredit.DEB) ? BeginningBalance : 0));
            row["AMOUNT_CREDIT"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((BeginningBalance >= 0) ? 0 : -1 * BeginningBalance) : ((this.ReportDebitCredit != DebitCredit.DEB) ? (-1 * BeginningBalance) : 0));
            row["AMOUNT_DEBIT_ORIG"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((BeginningBalanceNte >= 0) ? BeginningBalanceNte : 0) : ((this.ReportDebitCredit == DebitCredit.DEB) ? BeginningBalanceNte : 0));
            row["AMOUNT_CREDIT_ORIG"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((BeginningBalanceNte >= 0) ? 0 : -1 * BeginningBalanceNte) : ((this.ReportDebitCredit != DebitCredit.DEB) ? (-1 * BeginningBalanceNte) : 0));
            row["AMOUNT_DEBIT_EXTRA"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((BeginningBalanceExtra >= 0) ? BeginningBalanceExtra : 0) : ((this.ReportDebitCredit == DebitCredit.DEB) ? BeginningBalanceExtra : 0));
            row["AMOUNT_CREDIT_EXTRA"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((BeginningBalanceExtra >= 0) ? 0 : -1 * BeginningBalanceExtra) : ((this.ReportDebitCredit != DebitCredit.DEB) ? (-1 * BeginningBalanceExtra) : 0));
            
            row["AMOUNT_DEBIT_EXTRA"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((BeginningBalanceExtra >= 0) ? BeginningBalanceExtra : 0) : ((this.ReportDebitCredit == DebitCredit.DEB) ? BeginningBalanceExtra : 0));
            row["AMOUNT_CREDIT_EXTRA"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((BeginningBalanceExtra >= 0) ? 0 : -1 * BeginningBalanceExtra) : ((this.ReportDebitCredit != DebitCredit.DEB) ? (-1 * BeginningBalanceExtra) : 0));
            
            // Quantities use the same split as the amounts.
            row["QTY_DEBIT"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((BeginningBalanceQty >= 0) ? BeginningBalanceQty : 0) : ((this.ReportDebitCredit == DebitCredit.DEB) ? BeginningBalanceQty : 0));
            row["QTY_CREDIT"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((BeginningBalanceQty >= 0) ? 0 : -1 * BeginningBalanceQty) : ((this.ReportDebitCredit != DebitCredit.DEB) ? (-1 * BeginningBalanceQty) : 0));
            DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

            // sac so phat sinh
            decimal[] lptsdauky = ledgerManager.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStart, ReportPeriod.DayEnd);
            decimal[] lptscuoiky = ledgerManager.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStart, ReportPeriod.DayEnd);
            row = DataSet.Tables[Template_Table_Tmp].NewRow();
            row["RECORD_TYPE"] = "04";
            row["FONT_BOLD"] = 1;//Font-Bold
            row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH");
            row["AMOUNT_DEBIT"] = lptsdauky[0];
            row["AMOUNT_CREDIT"] = lptscuoiky[0];
            row["AMOUNT_DEBIT_ORIG"] = lptsdauky[1];
            row["AMOUNT_CREDIT_ORIG"] = lptscuoiky[1];
            row["AMOUNT_DEBIT_EXTRA"] = lptsdauky[2];
            row["AMOUNT_CREDIT_EXTRA"] = lptscuoiky[2];
            row["QTY_DEBIT"] = lptsdauky[3];
            row["QTY_CREDIT"] = lptscuoiky[3];
            DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

            // sac luy ke phat sinh
            row = DataSet.Tables[Template_Table_Tmp].NewRow();
            // Reuses the year-to-date figures computed above, including the two quantity locals.
            row["RECORD_TYPE"] = "05";
            row["FONT_BOLD"] = 1;//Font-Bold
            row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH_LKE");
            row["AMOUNT_DEBIT"] = LkeNo;
            row["AMOUNT_CREDIT"] = LkeCo;
            row["AMOUNT_DEBIT_ORIG"] = LkeNoNte;
            row["AMOUNT_CREDIT_ORIG"] = LkeCoNte;
            row["AMOUNT_DEBIT_EXTRA"] = LkeNoExtra;
            row["AMOUNT_CREDIT_EXTRA"] = LkeCoExtra;
            row["QTY_DEBIT"] = LkeNoQty;
            row["QTY_CREDIT"] = LkeCoQty;
            DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

            // Sac so du cuoi ky
            row = DataSet.Tables[Template_Table_Tmp].NewRow();
            row["RECORD_TYPE"] = "06";
            row["FONT_BOLD"] = 1;//Font-Bold
            row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
            // Same split as the opening row, applied to the balance taken at the day after DayEnd.
            row["AMOUNT_DEBIT"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((EndingBalance >= 0) ? EndingBalance : 0) : ((this.ReportDebitCredit == DebitCredit.DEB) ? EndingBalance : 0));
            row["AMOUNT_CREDIT"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((EndingBalance >= 0) ? 0 : -1 * EndingBalance) : ((this.ReportDebitCredit != DebitCredit.DEB) ? (-1 * EndingBalance) : 0));
            row["AMOUNT_DEBIT_ORIG"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((EndingBalanceNte >= 0) ? EndingBalanceNte : 0) : ((this.ReportDebitCredit == DebitCredit.DEB) ? EndingBalanceNte : 0));
            row["AMOUNT_CREDIT_ORIG"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((EndingBalanceNte >= 0) ? 0 : -1 * EndingBalanceNte) : ((this.ReportDebitCredit != DebitCredit.DEB) ? (-1 * EndingBalanceNte) : 0));

            row["AMOUNT_DEBIT_EXTRA"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((EndingBalanceExtra >= 0) ? EndingBalanceExtra : 0) : ((this.ReportDebitCredit == DebitCredit.DEB) ? EndingBalanceExtra : 0));
            row["AMOUNT_CREDIT_EXTRA"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((EndingBalanceExtra >= 0) ? 0 : -1 * EndingBalanceExtra) : ((this.ReportDebitCredit != DebitCredit.DEB) ? (-1 * EndingBalanceExtra) : 0));
            row["QTY_DEBIT"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((EndingBalanceQty >= 0) ? EndingBalanceQty : 0) : ((this.ReportDebitCredit == DebitCredit.DEB) ? EndingBalanceQty : 0));
            row["QTY_CREDIT"] = ((this.ReportDebitCredit == DebitCredit.DEBCRD) ? ((EndingBalanceQty >= 0) ? 0 : -1 * EndingBalanceQty) : ((this.ReportDebitCredit != DebitCredit.DEB) ? (-1 * EndingBalanceQty) : 0));
            DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

            // The ULS swap runs over every row, including the appended summary rows; a row whose
            // code has no match in dtAccount keeps it.
            if (PrintULSAccount)
            {
                System.Data.DataTable dtAccount = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS", "1=1");

                foreach (System.Data.DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    System.Data.DataRow acc = dtAccount.Rows.Find(dr["ACCOUNT_ID"]);
                    if (acc != null)
                    {
                        dr["ACCOUNT_ID"] = acc["ACCOUNT_ID_ULS"];
                        dr.EndEdit();
                    }

                    acc = dtAccount.Rows.Find(dr["ACCOUNT_ID_CONTRA"]);
                    if (acc != null)
                    {
                        dr["ACCOUNT_ID_CONTRA"] = acc["ACCOUNT_ID_ULS"];
                        dr.EndEdit();
                    }
                }
            }

            // Marks all loaded, appended and edited rows as unchanged.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        public override void DrillDown(System.Data.DataRow row)
        {
            // Summary rows '01', '04', '05' and '06' are built without a transaction, so only '02'
            // lines open one, and only in detail style.
            if (Print_Style == "DETAIL" && row["RECORD_TYPE"].ToString() == "02")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }

        public override void Prepare()
        {
            base.Prepare();

            // Same decimal rule as the other journal: DECIMAL_AMOUNT for base amounts,
            // DECIMAL_AMOUNT_ORIG for ORIG and EXTRA. The QTY fields are not touched here.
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
            // RECORD_TYPE ascending keeps '01' above all lines and '04', '05', '06' below them in
            // that order. Within the '02' lines, the date ascends, then DEBIT_CREDIT descends so
            // 'DEB' comes before 'CRD' on the same date, then the voucher number ascends.
            Sort_Field[0] = "RECORD_TYPE";
            Sort_Direction[0] = "ASC";
            Sort_Field[1] = "TRAN_DATE";
            Sort_Direction[1] = "ASC";
            Sort_Field[2] = "DEBIT_CREDIT";
            Sort_Direction[2] = "DESC";
            Sort_Field[3] = "TRAN_NO";
            Sort_Direction[3] = "ASC";

            // Called last, after the field settings and sort order above are in place.
            UpdateReport();
        }
    }
}
