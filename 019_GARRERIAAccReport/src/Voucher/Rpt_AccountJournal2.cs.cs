/*
 * Builds a journal for one account over the report period: debit-side and credit-side ledger rows
 * are loaded into one temporary table, and opening, closing and year-to-date figures are read from
 * LedgerManager. A running balance is then written into each row, in sort order, in three currency
 * columns. Prepare sets the sort and group slots and the field formatting that CalculateReport and
 * the printout rely on, and DrillDown opens the source transaction of a ledger row. Sorting by
 * date, then TRAN_NO_CREDIT, then TRAN_NO is written in both Prepare and CalculateReport, so the
 * running-balance order holds whichever runs last.
 */
using System;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccReport.Voucher
{
    /// <summary>
    /// FilterString, FilterStringTables, ReportPeriod, DataSet, Template_Table_Tmp, Sort_Field,
    /// Group_Field and the balance fields are used here but not declared here, so they come from
    /// GARRERIAReport.
    /// </summary>
    [Serializable]
    public class Rpt_AccountJournal2 : GARRERIAReport
    {
        public Rpt_AccountJournal2(String ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // DM_SHIFT is listed as excluded. CalculateReport reads the shift condition from
            // FilterStringTables itself and appends it to both queries through sTmp.
            this.ExcludedFilterStringTables = "DM_SHIFT";
        }

        public override void CalculateReport()
        {
            // Reused for every three-element result below: index 0 is the base amount, 1 the
            // original-currency (Nte) amount, 2 the extra amount.
            decimal[] Result = null;

            // Thêm các tham số lọc tạm vào FilterString
            string sTmp = string.Empty;

            // Ca
            if (FilterStringTables.Contains("DM_SHIFT") &&
                FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                // The condition gets a leading " and " because it is appended straight after
                // FilterString inside the WHERE clause. When no shift is chosen, sTmp stays empty
                // and both queries are unchanged.
                sTmp += " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }

            // The selected account's balance type picks which switch branch below splits each
            // running balance into debit and credit columns.
            this.ReportDebitCredit = Dm_Account.GetBalanceType(GARRERIAMain, GetSelectedValue("ACCOUNT_ID"));

            //--------------------------------------
            // PHÁT SINH NỢ
            //--------------------------------------

            // Dữ liệu để in
            string sqry = " select '02' as RECORD_TYPE, ledger_view.*, ledger_view.TRAN_NO AS TRAN_NO_DEBIT, '' AS TRAN_NO_CREDIT, "
                    + " ledger_view.AMOUNT AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA,"
                    + " ledger_view.AMOUNT*0 AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_CREDIT_EXTRA,"
                    + " LEDGER_VIEW.AMOUNT*0 AS AMOUNT_DEBIT_BALANCE, LEDGER_VIEW.AMOUNT*0 AS AMOUNT_CREDIT_BALANCE,"
                    + " LEDGER_VIEW.AMOUNT*0 AS AMOUNT_ORIG_DEBIT_BALANCE, LEDGER_VIEW.AMOUNT*0 AS AMOUNT_ORIG_CREDIT_BALANCE,"
                    + " LEDGER_VIEW.AMOUNT*0 AS AMOUNT_EXTRA_DEBIT_BALANCE, LEDGER_VIEW.AMOUNT*0 AS AMOUNT_EXTRA_CREDIT_BALANCE"
                    + " from ledger_view "
                    + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
                    + " left outer join voucher_detail on ledger_view.pr_key_detail = voucher_detail.pr_key "
                    + " where Debit_Credit='DEB' and " + FilterString.Replace("ORGANIZATION_ID", "ledger_view.ORGANIZATION_ID")
                    + sTmp
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                    + " order by ledger_view.tran_date,ledger_view.tran_no, ISNULL( voucher_detail.list_order,0)";
            // Debit rows put AMOUNT, AMOUNT_ORIG and AMOUNT_EXTRA into the *_DEBIT columns. The
            // credit columns hold AMOUNT*0 values, and so do all six balance columns, which the
            // loop further down fills. TRAN_NO_CREDIT is an empty string.
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqry);
            // The credit query below loads into the same Template_Table_Tmp, so the balance loop
            // sees debit and credit rows together.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);


            //--------------------------------------
            // PHÁT SINH CÓ
            //--------------------------------------

            // Dữ liệu để in
            sqry = " select '02' as RECORD_TYPE,ledger_view.*, '' AS TRAN_NO_DEBIT, ledger_view.TRAN_NO AS TRAN_NO_CREDIT,"
                    + " ledger_view.AMOUNT*0 AS AMOUNT_DEBIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA,"
                    + " ledger_view.AMOUNT AS AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA,"
                    + " LEDGER_VIEW.AMOUNT*0 AS AMOUNT_DEBIT_BALANCE, LEDGER_VIEW.AMOUNT*0 AS AMOUNT_CREDIT_BALANCE,"
                    + " LEDGER_VIEW.AMOUNT*0 AS AMOUNT_ORIG_DEBIT_BALANCE, LEDGER_VIEW.AMOUNT*0 AS AMOUNT_ORIG_CREDIT_BALANCE,"
                    + " LEDGER_VIEW.AMOUNT*0 AS AMOUNT_EXTRA_DEBIT_BALANCE, LEDGER_VIEW.AMOUNT*0 AS AMOUNT_EXTRA_CREDIT_BALANCE"
                    + " from ledger_view "
                    + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
                    + " left outer join voucher_detail on ledger_view.pr_key_detail = voucher_detail.pr_key "
                    + " where Debit_Credit='CRD' and " + FilterString.Replace("ORGANIZATION_ID", "ledger_view.ORGANIZATION_ID")
                    + sTmp
                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                    + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                    + " order by ledger_view.tran_date,ledger_view.tran_no, ISNULL( voucher_detail.list_order,0)";
            // Mirrors the debit query with the amounts moved to the *_CREDIT columns and TRAN_NO
            // copied into TRAN_NO_CREDIT. Filters, shift condition and date range are identical,
            // so each ledger row of the account appears on exactly one side.
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqry);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);

            // Only the main database object is passed; the same instance serves the balance and
            // accumulation calls that follow.
            LedgerManager lm = new LedgerManager(GARRERIAMain, null, null, null);
            // Lấy số dư đầu kỳ
            Result = lm.GetBalance(FilterString, ReportPeriod.DayStart);
            // The opening balance at DayStart seeds the running balance computed further down.
            BeginningBalance = Result[0];
            BeginningBalanceNte = Result[1];
            BeginningBalanceExtra = Result[2];

            // Lấy số dư cuối kỳ
            LedgerManager ldgMgrDebitCredit = lm;
            // Passes the day after DayEnd, paired with the DayStart call above, for the closing
            // balance.
            Result = ldgMgrDebitCredit.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));
            EndingBalance = Result[0];
            EndingBalanceNte = Result[1];
            EndingBalanceExtra = Result[2];

            // Lấy số luỹ kế nợ
            Result = lm.GetAccumulation(DebitCredit.DEB, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            // Year-to-date debit totals, from the first day of the current year up to DayEnd,
            // split into base, original and extra amounts.
            LkeNo = Result[0];
            LkeNoNte = Result[1];
            LkeNoExtra = Result[2];

            // Lấy số luỹ kế có
            Result = lm.GetAccumulation(DebitCredit.CRD, FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
            // Same accumulation for the credit side.
            LkeCo = Result[0];
            LkeCoNte = Result[1];
            LkeCoExtra = Result[2];

            //-------------------------------------------------

            // Lấy bảng dữ liệu
            DataTable templateTable = DataSet.Tables[Template_Table_Tmp];

            // Sort key holding the concatenated values of the configured group fields; the default
            // "" leaves it empty when no group field is set.
            DataColumn dcNew = new DataColumn("group_column", System.Type.GetType("System.String"));
            dcNew.DefaultValue = "";
            templateTable.Columns.Add(dcNew);

            // Tạo mã nhóm để sắp xếp
            foreach (DataRow dr in templateTable.Rows)
            {
                for (int i = 0; i < Group_Field.Length; i++)
                {
                    if (Group_Field[i].Trim() != "")
                    {
                        try
                        {
                            // Each value is padded to 50 characters with '_' so earlier fields
                            // dominate the sort. Example with fields A and B holding "X" and "YZ":
                            // "X" plus 49 underscores, then "YZ" plus 48 underscores. Longer
                            // values are not cut. A field name missing from the table makes the
                            // indexer throw, and the catch skips that field for the row.
                            dr["group_column"] = dr["group_column"].ToString().Trim() + dr[Group_Field[i].Trim()].ToString().Trim().PadRight(50, '_');
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            string strSort = "group_column";

            // Within one date an empty TRAN_NO_CREDIT sorts before any non-empty one, so a date's
            // debit rows come before its credit rows, and TRAN_NO then orders within each side.
            Sort_Field[0] = "TRAN_DATE";
            Sort_Direction[0] = "ASC";

            Sort_Field[1] = "TRAN_NO_CREDIT";
            Sort_Direction[1] = "ASC";

            Sort_Field[2] = "TRAN_NO";
            Sort_Direction[2] = "ASC";

            // Xác định biểu thức Order By. 
            for (int i = 0; i < 3; i++)
            {
                // Only the first three sort slots are read; with the values above strSort becomes
                // "group_column,TRAN_DATE ASC,TRAN_NO_CREDIT ASC,TRAN_NO ASC".
                if (Sort_Field[i].Trim() != "")
                {
                    strSort += "," + Sort_Field[i].Trim() + " " + Sort_Direction[i].Trim();
                }
            }

            // Running balances for the three currencies, starting from the opening balance and
            // carried across rows in view order.
            decimal BeginningBalance1 = BeginningBalance;
            decimal BeginningBalance1NTE = BeginningBalanceNte;
            decimal BeginningBalance1Extra = BeginningBalanceExtra;

            // The "1=1" filter keeps every current row; the view's sort order is the order in
            // which the balances accumulate.
            DataView dv = new DataView(templateTable, "1=1", strSort, DataViewRowState.CurrentRows);
            strSort = null;


            // Each row's balance is the previous one plus its debit minus its credit. Example:
            // opening 100, a debit of 50 gives 150, then a credit of 200 gives -50.
            foreach (DataRowView drv in dv)
            {
                //Số dư nợ, có
                BeginningBalance1 = BeginningBalance1 + (decimal)drv["AMOUNT_DEBIT"] - (decimal)drv["AMOUNT_CREDIT"];

                // Đánh dấu số dư nợ cuối kỳ
                switch (ReportDebitCredit)
                {
                    // Two-sided account: the sign picks the column. A balance of -50 is written as
                    // 0 debit and 50 credit.
                    case DebitCredit.DEBCRD:
                        if (BeginningBalance1 >= 0)
                        {
                            drv.Row["AMOUNT_DEBIT_BALANCE"] = BeginningBalance1;
                            drv.Row["AMOUNT_CREDIT_BALANCE"] = 0;
                        }
                        else
                        {
                            drv.Row["AMOUNT_DEBIT_BALANCE"] = 0;
                            drv.Row["AMOUNT_CREDIT_BALANCE"] = -BeginningBalance1;
                        }
                        break;

                    // Debit-type account: the signed value always goes to the debit column, so an
                    // overdrawn balance shows as a negative debit.
                    case DebitCredit.DEB:
                        drv.Row["AMOUNT_DEBIT_BALANCE"] = BeginningBalance1;
                        drv.Row["AMOUNT_CREDIT_BALANCE"] = 0;
                        break;

                    // Every other balance type is treated as credit-side: the negated value goes
                    // to the credit column, so a balance of -80 prints as 80 credit and a positive
                    // one as a negative credit.
                    default:
                        drv.Row["AMOUNT_CREDIT_BALANCE"] = -BeginningBalance1;
                        drv.Row["AMOUNT_DEBIT_BALANCE"] = 0;
                        break;
                }

                //Số dư nợ, có NTE
                BeginningBalance1NTE = BeginningBalance1NTE + (decimal)drv["AMOUNT_DEBIT_ORIG"] - (decimal)drv["AMOUNT_CREDIT_ORIG"];

                // Đánh dấu số dư nợ cuối kỳ
                switch (ReportDebitCredit)
                {
                    // Same three rules applied to the original-currency running balance.
                    case DebitCredit.DEBCRD:
                        if (BeginningBalance1NTE >= 0)
                        {
                            drv.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = BeginningBalance1NTE;
                            drv.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = 0;
                        }
                        else
                        {
                            drv.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;
                            drv.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = -BeginningBalance1NTE;
                        }
                        break;

                    case DebitCredit.DEB:
                        drv.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = BeginningBalance1NTE;
                        drv.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = 0;
                        break;

                    default:
                        drv.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = -BeginningBalance1NTE;
                        drv.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;
                        break;
                }

                //Số dư nợ, có EXTRA
                BeginningBalance1Extra = BeginningBalance1Extra + (decimal)drv["AMOUNT_DEBIT_EXTRA"] - (decimal)drv["AMOUNT_CREDIT_EXTRA"];

                // Đánh dấu số dư nợ cuối kỳ
                switch (ReportDebitCredit)
                {
                    // Same three rules applied to the extra-amount running balance.
                    case DebitCredit.DEBCRD:
                        if (BeginningBalance1Extra >= 0)
                        {
                            drv.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = BeginningBalance1Extra;
                            drv.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = 0;
                        }
                        else
                        {
                            drv.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;
                            drv.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = -BeginningBalance1Extra;
                        }
                        break;

                    case DebitCredit.DEB:
                        drv.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = BeginningBalance1Extra;
                        drv.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = 0;
                        break;

                    default:
                        drv.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = -BeginningBalance1Extra;
                        drv.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;
                        break;
                }
            }

            // Commits the balance values written through the view so the table has no pending
            // changes.
            templateTable.AcceptChanges();
            templateTable = null;

            // When set, account codes are swapped for their ACCOUNT_ID_ULS values. Rows.Find
            // searches the primary key of tblAccount, and a code that is not found keeps its
            // value.
            if (PrintULSAccount)
            {
                // Lấy bảng của tài khoản
                DataTable tblAccount = GARRERIAMain.TableManager.LoadLocalizedTableDefinition(Dm_Account.TABLE_NAME, Dm_Account.ACCOUNT_ID + "," + Dm_Account.ACCOUNT_ID_ULS, "1=1");

                // Lặp trong bảng in để lấy tài khoản tổng hợp
                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // Tìm tài khoản tổng hợp
                    DataRow drFind = tblAccount.Rows.Find(dr[Dm_Account.ACCOUNT_ID]);
                    if (drFind != null)
                    {
                        // EndEdit ends the row edit started by the assignment above.
                        dr[Dm_Account.ACCOUNT_ID] = drFind[Dm_Account.ACCOUNT_ID_ULS];
                        dr.EndEdit();
                    }

                    // Tìm tài khoản tổng hợp tương ứng nếu có
                    drFind = tblAccount.Rows.Find(dr["ACCOUNT_ID_CONTRA"]);
                    if (drFind != null)
                    {
                        // The contra account is mapped the same way, independently of whether the
                        // main account was found.
                        dr["ACCOUNT_ID_CONTRA"] = drFind[Dm_Account.ACCOUNT_ID_ULS];
                        dr.EndEdit();
                    }
                }
            }

            // Commits the account-code replacements.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

        }

        public override void Prepare()
        {
            // Base preparation runs first so the settings below override whatever it loaded.
            base.Prepare();

            // The same fixed sort that CalculateReport writes again before building its view.
            Sort_Field[0] = "TRAN_DATE";
            Sort_Direction[0] = "ASC";

            Sort_Field[1] = "TRAN_NO_CREDIT";
            Sort_Direction[1] = "ASC";

            Sort_Field[2] = "TRAN_NO";
            Sort_Direction[2] = "ASC";

            // All five group slots are cleared, so unless something sets them again the group key
            // built in CalculateReport is empty and rows sort by date and number only.
            Group_Field[0] = string.Empty;
            Group_Field[1] = string.Empty;
            Group_Field[2] = string.Empty;
            Group_Field[3] = string.Empty;
            Group_Field[4] = string.Empty;

            foreach (DataRow r in this.sys_reportfield.DataTable.Rows)
            {
                // Running balances are cumulative, so a column total over them would have no
                // meaning; summing is switched off for all six balance fields.
                if (r["FIELD_ID"].ToString() == "AMOUNT_DEBIT_BALANCE"
                    || r["FIELD_ID"].ToString() == "AMOUNT_CREDIT_BALANCE"
                    || r["FIELD_ID"].ToString() == "AMOUNT_ORIG_DEBIT_BALANCE"
                    || r["FIELD_ID"].ToString() == "AMOUNT_ORIG_CREDIT_BALANCE"
                    || r["FIELD_ID"].ToString() == "AMOUNT_EXTRA_DEBIT_BALANCE"
                    || r["FIELD_ID"].ToString() == "AMOUNT_EXTRA_CREDIT_BALANCE")
                {
                    r["IS_SUM"] = 0;
                    r.EndEdit();
                }
            }

            // Both casts assume the system variables are stored as int; any other boxed type makes
            // the cast throw.
            int iDigit = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int iDigitNTE = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            DataRow miRow;

            miRow = sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (miRow != null)
            {
                // Base-amount columns use DECIMAL_AMOUNT; each step is skipped when the report has
                // no such field.
                miRow["DECIMAL_DIGIT"] = iDigit;
            }
            miRow = sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigit;
            }
            miRow = sys_reportfield.GetRow("AMOUNT_DEBIT_BALANCE");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigit;
            }
            miRow = sys_reportfield.GetRow("AMOUNT_CREDIT_BALANCE");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigit;
            }

            // Original-currency columns use DECIMAL_AMOUNT_ORIG.
            miRow = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigitNTE;
            }
            miRow = sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigitNTE;
            }
            miRow = sys_reportfield.GetRow("AMOUNT_ORIG_DEBIT_BALANCE");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigitNTE;
            }
            miRow = sys_reportfield.GetRow("AMOUNT_ORIG_CREDIT_BALANCE");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigitNTE;
            }

            // The extra-amount columns also take the original-currency digit count.
            miRow = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigitNTE;
            }
            miRow = sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigitNTE;
            }
            miRow = sys_reportfield.GetRow("AMOUNT_EXTRA_DEBIT_BALANCE");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigitNTE;
            }
            miRow = sys_reportfield.GetRow("AMOUNT_EXTRA_CREDIT_BALANCE");
            if (miRow != null)
            {
                miRow["DECIMAL_DIGIT"] = iDigitNTE;
            }
            // Writes the IS_SUM and DECIMAL_DIGIT changes back.
            sys_reportfield.UpdateData();

            // Called after the field definitions are saved.
            base.UpdateReport();
        }

        // Drill down
        public override void DrillDown(DataRow row)
        {
            // Only detail prints drill down, and only on rows with RECORD_TYPE "02", the value
            // both ledger queries give their rows.
            if (Print_Style == "DETAIL" && row["RECORD_TYPE"].ToString() == "02")
            {
                // Opens the transaction identified by TRAN_ID and the row's PR_KEY, both taken
                // from the ledger_view columns.
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }

    }
}
