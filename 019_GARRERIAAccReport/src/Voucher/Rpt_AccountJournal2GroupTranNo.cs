/*
 * Builds a journal report for one account. It loads the period's debit ledger lines and then its
 * credit ledger lines into one temporary table, and passes that table to a grouping helper keyed
 * on the transaction fields. It then fetches the opening and closing balances and the year-to-date
 * debit and credit totals. Finally it walks the rows in sorted order, writing a running balance
 * for each of the three amount sets (base, ORIG, EXTRA) into per-row debit and credit balance
 * columns. Prepare sets the sort and group fields and configures the report's field rows;
 * DrillDown opens the transaction behind a detail row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Resources;
using GARRERIA.AccReport;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccReport.Voucher
{
    [Serializable]
	public class Rpt_AccountJournal2GroupTranNo :GARRERIAReport
    {
        public Rpt_AccountJournal2GroupTranNo(string ma_baocao,GARRERIAMain garreriaMain) : base(ma_baocao,garreriaMain)
        {
            // The shift condition is read back from FilterStringTables in CalculateReport and
            // appended to both queries by hand.
            ExcludedFilterStringTables = "DM_SHIFT"; 
        }

        public override void CalculateReport()
        {
            string customerWhere = string.Empty;
            // Contains is checked before indexing. A missing or blank shift condition leaves
            // customerWhere empty, so the queries are unchanged. Otherwise it is appended after "
            // and ", so it must be a bare boolean expression.
            if (FilterStringTables.Contains("DM_SHIFT") && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                customerWhere += " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }

            // The account's balance type decides below how each running balance is split between
            // the debit and credit balance columns.
            ReportDebitCredit = Dm_Account.GetBalanceType(this.GARRERIAMain , GetSelectedValue("ACCOUNT_ID"));

            // Debit side: the summed amount goes into both AMOUNT and AMOUNT_DEBIT, and TRAN_NO is
            // copied to TRAN_NO_DEBIT. The credit and balance columns come out as sum(x*0), giving
            // numeric zeros that the running-balance loop casts to decimal and overwrites.
            // Unqualified ORGANIZATION_ID in FilterString is rewritten to the ledger view's
            // column, and both period bounds are inclusive.
            string sqlComand = "select '02' as RECORD_TYPE,LEDGER_VIEW.PR_KEY,LEDGER_VIEW.ORGANIZATION_ID,LEDGER_VIEW.COMMENTS,LEDGER_VIEW.TRAN_ID,LEDGER_VIEW.TRAN_DATE,"
                                + "LEDGER_VIEW.TRAN_NO,LEDGER_VIEW.ACCOUNT_ID,LEDGER_VIEW.ACCOUNT_ID_CONTRA,sum(LEDGER_VIEW.AMOUNT) as AMOUNT, sum(LEDGER_VIEW.AMOUNT_ORIG) as AMOUNT_ORIG,sum(LEDGER_VIEW.AMOUNT_EXTRA) as AMOUNT_EXTRA, LEDGER_VIEW.TRAN_NO AS TRAN_NO_DEBIT,"
                                + " '' AS TRAN_NO_CREDIT, sum(LEDGER_VIEW.AMOUNT) AS AMOUNT_DEBIT, sum(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_DEBIT_ORIG, sum(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_DEBIT_EXTRA,"
                                + " sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_CREDIT, sum(LEDGER_VIEW.AMOUNT_ORIG*0) AS AMOUNT_CREDIT_ORIG, sum(LEDGER_VIEW.AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_EXTRA,"
                                + " sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_DEBIT_BALANCE, sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_CREDIT_BALANCE,"
                                + " sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_ORIG_DEBIT_BALANCE, sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_ORIG_CREDIT_BALANCE,"
                                + " sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_EXTRA_DEBIT_BALANCE, sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_EXTRA_CREDIT_BALANCE"
                                + " from LEDGER_VIEW "
                                + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
                                + " where Debit_Credit='DEB' and " + FilterString.Replace("ORGANIZATION_ID","LEDGER_VIEW.ORGANIZATION_ID")
                                + customerWhere
                                + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)+ " and tran_date <= " +Functions.ParseDate(ReportPeriod.DayEnd)
                                + " group by LEDGER_VIEW.PR_KEY,LEDGER_VIEW.ORGANIZATION_ID,LEDGER_VIEW.COMMENTS,LEDGER_VIEW.TRAN_ID,LEDGER_VIEW.TRAN_DATE,LEDGER_VIEW.TRAN_NO,LEDGER_VIEW.ACCOUNT_ID,LEDGER_VIEW.ACCOUNT_ID_CONTRA";
                DbCommand dbSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComand);
                // Fills Template_Table_Tmp in the report's DataSet with the debit rows.
                GARRERIAMain.DbMain.LoadDataSet(dbSelectCommand, base.DataSet, Template_Table_Tmp);

                // Mirror of the debit query with the roles swapped: amounts go to the
                // AMOUNT_CREDIT columns, TRAN_NO to TRAN_NO_CREDIT, TRAN_NO_DEBIT is empty and the
                // debit columns are zero.
                sqlComand = "select '02' as RECORD_TYPE,LEDGER_VIEW.PR_KEY,LEDGER_VIEW.ORGANIZATION_ID,LEDGER_VIEW.COMMENTS,LEDGER_VIEW.TRAN_ID,LEDGER_VIEW.TRAN_DATE,"
                            + "LEDGER_VIEW.TRAN_NO,LEDGER_VIEW.ACCOUNT_ID,LEDGER_VIEW.ACCOUNT_ID_CONTRA,sum(LEDGER_VIEW.AMOUNT) as AMOUNT, sum(LEDGER_VIEW.AMOUNT_ORIG) as AMOUNT_ORIG,sum(LEDGER_VIEW.AMOUNT_EXTRA) as AMOUNT_EXTRA, '' AS TRAN_NO_DEBIT,"
                            + " LEDGER_VIEW.TRAN_NO AS TRAN_NO_CREDIT, sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_DEBIT, sum(LEDGER_VIEW.AMOUNT_ORIG*0) AS AMOUNT_DEBIT_ORIG, sum(LEDGER_VIEW.AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_EXTRA,"
                            + " sum(LEDGER_VIEW.AMOUNT) AS AMOUNT_CREDIT, sum(LEDGER_VIEW.AMOUNT_ORIG) AS AMOUNT_CREDIT_ORIG, sum(LEDGER_VIEW.AMOUNT_EXTRA) AS AMOUNT_CREDIT_EXTRA,"
                            + " sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_DEBIT_BALANCE, sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_CREDIT_BALANCE,"
                            + " sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_ORIG_DEBIT_BALANCE, sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_ORIG_CREDIT_BALANCE,"
                            + " sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_EXTRA_DEBIT_BALANCE, sum(LEDGER_VIEW.AMOUNT*0) AS AMOUNT_EXTRA_CREDIT_BALANCE"
                            + " from LEDGER_VIEW "
                            + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
                            + " where Debit_Credit='CRD' and " + FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID")
                            + customerWhere
                            + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                            + " group by LEDGER_VIEW.PR_KEY,LEDGER_VIEW.ORGANIZATION_ID,LEDGER_VIEW.COMMENTS,LEDGER_VIEW.TRAN_ID,LEDGER_VIEW.TRAN_DATE,LEDGER_VIEW.TRAN_NO,LEDGER_VIEW.ACCOUNT_ID,LEDGER_VIEW.ACCOUNT_ID_CONTRA";
                dbSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComand);
                // Loads into the same table name, so the credit rows join the debit rows already
                // loaded.
                GARRERIAMain.DbMain.LoadDataSet(dbSelectCommand, base.DataSet, Template_Table_Tmp);

                // Passes PR_KEY, ORGANIZATION_ID, TRAN_ID, TRAN_NO, TRAN_DATE and ACCOUNT_ID as
                // the key list and the nine amount columns as the value list. ACCOUNT_ID_CONTRA,
                // COMMENTS, TRAN_NO_DEBIT, TRAN_NO_CREDIT and the balance columns are in neither
                // list.
                Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_KEY,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,ACCOUNT_ID", "AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA,AMOUNT_DEBIT,AMOUNT_DEBIT_ORIG,AMOUNT_DEBIT_EXTRA,AMOUNT_CREDIT,AMOUNT_CREDIT_ORIG,AMOUNT_CREDIT_EXTRA");
                
                var ledgerManager = new LedgerManager(GARRERIAMain, null, null, null);
                decimal[] balance;
                // Each call returns three values in the order base amount, ORIG, EXTRA. The
                // balance as of DayStart serves as the opening balance the running totals start
                // from.
                balance = ledgerManager.GetBalance(FilterString, ReportPeriod.DayStart);
                BeginningBalance = balance[0];
				BeginningBalanceNte = balance[1];
				BeginningBalanceExtra = balance[2];
                // DayEnd plus one day is used so that entries dated on the last day of the period
                // count in the closing balance.
                balance = ledgerManager.GetBalance(FilterString, ReportPeriod.DayEnd.AddDays(1));
                EndingBalance = balance[0];
				EndingBalanceNte = balance[1];
				EndingBalanceExtra = balance[2];
				// Year-to-date debit accumulation from the start of the current year through
				// DayEnd; the next call does the same for the credit side.
				balance = ledgerManager.GetAccumulation(DebitCredit.DEB,FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
                LkeNo = balance[0];
                LkeNoNte = balance[1];
                LkeNoExtra = balance[2];
				balance = ledgerManager.GetAccumulation(DebitCredit.CRD,FilterString, ReportPeriod.DayStartOfCurrentYear, ReportPeriod.DayEnd);
                LkeCo = balance[0];
                LkeCoNte = balance[1];
                LkeCoExtra = balance[2];

                DataTable table = DataSet.Tables[Template_Table_Tmp];
                // The default of "" gives every row an empty group_column, so the concatenation
                // below starts from nothing. If all group fields are blank, it stays empty and
                // sorting falls through to the date.
                DataColumn newColumn = new DataColumn("group_column", Type.GetType("System.String"));
                newColumn.DefaultValue = "";
                table.Columns.Add(newColumn);

                foreach (DataRow row in table.Rows)
                {
                    for (int tmp = 0; tmp <= Group_Field.Length - 1; tmp++)
                    {
                        if (Group_Field[tmp].Trim() != "")
                        {
                            try
                            {
                                // Each nonblank group value is trimmed and padded to 50 characters
                                // with '_', so the concatenated key sorts field by field. For
                                // example, "A1" becomes "A1" followed by 48 underscores. Longer
                                // values are not cut. A bad column name raises an exception that
                                // is swallowed, leaving the key without that field.
                                row["group_column"] = row["group_column"].ToString().Trim() + row[Group_Field[tmp].Trim()].ToString().Trim().PadRight(50, '_');
                            }
                            catch (Exception) { }
                        }
                    }
                }

                string sortString = "group_column";
                // The same three sort slots that Prepare sets are written again here before the
                // sort string is built. The resulting order is group_column, then TRAN_DATE,
                // TRAN_NO_CREDIT and TRAN_NO, all ascending. Debit rows carry an empty
                // TRAN_NO_CREDIT, so ascending order puts them ahead of credit rows with a credit
                // number.
                Sort_Field[0] = "TRAN_DATE";
                Sort_Direction[0] = "ASC";
                Sort_Field[1] = "TRAN_NO_CREDIT"; 
                Sort_Direction[1] = "ASC";
                Sort_Field[2] = "TRAN_NO";
                Sort_Direction[2] = "ASC";
                for (int tmp = 0; tmp <= 2; tmp++)
                {
                    if (Sort_Field[tmp].Trim() != "")
                    {
                        sortString += "," + Sort_Field[tmp].Trim() + " " + Sort_Direction[tmp].Trim();
                    }
                }

                decimal amount = BeginningBalance;
                decimal amount_NTe = BeginningBalanceNte;
                decimal amount_extra = BeginningBalanceExtra;
                // The "1=1" filter keeps every current row; the view only fixes the order in which
                // the running balance accumulates.
                DataView tableSorted = new DataView(table, "1=1", sortString, DataViewRowState.CurrentRows);
                sortString = null;
                foreach (DataRowView row in tableSorted)
                {
                    // Running balance = previous + debit − credit, in view order. Example: opening
                    // 100, then debit 50 gives 150, then credit 200 gives −50. For DEBCRD, −50
                    // writes debit balance 0 and credit balance 50. For DEB, the debit balance is
                    // −50 as is. Otherwise, the credit balance is 50, and a positive amount would
                    // show as a negative credit.
                    amount = amount + (decimal)row["AMOUNT_DEBIT"] -( decimal)row["AMOUNT_CREDIT"] ;
                    if (ReportDebitCredit == DebitCredit.DEBCRD )
                    {
                        // Writing through row.Row changes only balance columns, which are not in
                        // the sort string, so the view's order stays put during the loop.
                        row.Row["AMOUNT_DEBIT_BALANCE"] = amount >= 0 ? amount : 0;
                        row.Row["AMOUNT_CREDIT_BALANCE"] = amount >= 0 ? 0 : amount * (-1);  
                    }else if(ReportDebitCredit ==DebitCredit.DEB)
                    {
                        row.Row["AMOUNT_DEBIT_BALANCE"] = amount ;
                        row.Row["AMOUNT_CREDIT_BALANCE"] =0;
                    }
                    else  
                    {
                        row.Row["AMOUNT_CREDIT_BALANCE"] = amount * (-1);
                        row.Row["AMOUNT_DEBIT_BALANCE"] = 0;
                    }

                    // Same running calculation for the ORIG amounts, starting from
                    // BeginningBalanceNte.
                    amount_NTe = amount_NTe + (decimal)row["AMOUNT_DEBIT_ORIG"] -( decimal)row["AMOUNT_CREDIT_ORIG"] ;
                    if (ReportDebitCredit == DebitCredit.DEBCRD )
                    {
                        row.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = amount_NTe >= 0 ? amount_NTe : 0;
                        row.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = amount_NTe >= 0 ? 0 : amount_NTe * (-1);  
                    }else if(ReportDebitCredit ==DebitCredit.DEB)
                    {
                        row.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = amount_NTe ;
                        row.Row["AMOUNT_ORIG_CREDIT_BALANCE"] =0;
                    }
                    else  
                    {
                        row.Row["AMOUNT_ORIG_CREDIT_BALANCE"] = amount_NTe * (-1);
                        row.Row["AMOUNT_ORIG_DEBIT_BALANCE"] = 0;
                    }

                    // Same again for the EXTRA amounts, starting from BeginningBalanceExtra.
                    amount_extra = amount_extra + (decimal)row["AMOUNT_DEBIT_EXTRA"] -( decimal)row["AMOUNT_CREDIT_EXTRA"] ;
                    if (ReportDebitCredit == DebitCredit.DEBCRD )
                    {
                        row.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = amount_extra >= 0 ? amount_extra : 0;
                        row.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = amount_extra >= 0 ? 0 : amount_extra * (-1);  
                    }else if(ReportDebitCredit ==DebitCredit.DEB)
                    {
                        row.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = amount_extra ;
                        row.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] =0;
                    }
                    else  
                    {
                        row.Row["AMOUNT_EXTRA_CREDIT_BALANCE"] = amount_extra * (-1);
                        row.Row["AMOUNT_EXTRA_DEBIT_BALANCE"] = 0;
                    }
                }
                // Commits the balance values so the rows no longer show as modified.
                table.AcceptChanges();
                table = null;

                // Account substitution runs after the balances are computed, so the replaced IDs
                // play no part in the sort or the totals.
                if (PrintULSAccount)
                {
                    DataTable acctulstable;

                    // Loads ACCOUNT_ID and ACCOUNT_ID_ULS for all accounts.
                    acctulstable = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS", "1=1");
                    foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // Rows.Find searches by the loaded table's primary key. An account with no
                        // match keeps its own ID; the contra account is looked up separately.
                        DataRow acctulsrow = acctulstable.Rows.Find(row["ACCOUNT_ID"]);
                        if (acctulsrow != null)
                        {
                            row["ACCOUNT_ID"] = acctulsrow["ACCOUNT_ID_ULS"];
                            row.EndEdit();
                        }
                        acctulsrow = acctulstable.Rows.Find(row["ACCOUNT_ID_CONTRA"]);
                        if (acctulsrow != null)
                        {
                            row["ACCOUNT_ID_CONTRA"] = acctulsrow["ACCOUNT_ID_ULS"];
                            row.EndEdit();
                        }
                    }
                }

                // Commits the account substitutions.
                DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }


        public override void Prepare()
        {
            // The base preparation runs first; the sort, group and field settings below then
            // override whatever it set.
            base.Prepare();

            Sort_Field[0] = "TRAN_DATE";
            Sort_Direction[0] = "ASC";
            Sort_Field[1] = "TRAN_NO_CREDIT"; 
            Sort_Direction[1] = "ASC";
            Sort_Field[2] = "TRAN_NO";
            Sort_Direction[2] = "ASC";
            // Group slots 0 to 4 are blanked. If they stay blank, every row's group_column in
            // CalculateReport is empty.
            Group_Field[0] = string.Empty;
           
            Group_Field[1] = string.Empty;
            Group_Field[2] = string.Empty;
            Group_Field[3] = string.Empty;
            Group_Field[4] = string.Empty;
        
            // Summing is turned off for the six balance fields. Each row already holds a
            // cumulative figure, so a column total would add the same money many times.
            foreach (DataRow row in sys_reportfield.DataTable.Rows)
            {
                if (row["FIELD_ID"].ToString() == "AMOUNT_DEBIT_BALANCE"
                    || row["FIELD_ID"].ToString() == "AMOUNT_CREDIT_BALANCE"
                    || row["FIELD_ID"].ToString() == "AMOUNT_ORIG_DEBIT_BALANCE"
                    || row["FIELD_ID"].ToString() == "AMOUNT_ORIG_CREDIT_BALANCE"
                    || row["FIELD_ID"].ToString() == "AMOUNT_EXTRA_DEBIT_BALANCE"
                    || row["FIELD_ID"].ToString() == "AMOUNT_EXTRA_CREDIT_BALANCE")
                {
                    row["IS_SUM"] = 0;
                    row.EndEdit();
                }
            }

            // Decimal places: base amount fields use DECIMAL_AMOUNT, while the ORIG and EXTRA
            // fields use DECIMAL_AMOUNT_ORIG.
            int amount_digit = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int amount_orig_digit = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
             
            DataRow dr;
            // GetRow returns null for a field the report lacks, and that field is then skipped.
            dr = sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_digit;
            }

            dr = sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_digit;
            }

            dr = sys_reportfield.GetRow("AMOUNT_DEBIT_BALANCE");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_digit;
            }

            dr = sys_reportfield.GetRow("AMOUNT_CREDIT_BALANCE");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_digit;
            }

            dr = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_orig_digit;
            }

            dr = sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_orig_digit;
            }
            dr = sys_reportfield.GetRow("AMOUNT_ORIG_DEBIT_BALANCE");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_orig_digit;
            }

            dr = sys_reportfield.GetRow("AMOUNT_ORIG_CREDIT_BALANCE");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_orig_digit;
            }

            // The EXTRA columns take the ORIG digit count, not a separate setting.
            dr = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_orig_digit;
            }

            dr = sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_orig_digit;
            }
            dr = sys_reportfield.GetRow("AMOUNT_EXTRA_DEBIT_BALANCE");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_orig_digit;
            }

            dr = sys_reportfield.GetRow("AMOUNT_EXTRA_CREDIT_BALANCE");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = amount_orig_digit;
            }
            

            // Saves the IS_SUM and DECIMAL_DIGIT changes to the field definitions before
            // UpdateReport is called.
            sys_reportfield.UpdateData();

            UpdateReport();

        }
        public override void DrillDown(DataRow row)
        {
            // Only detail-style rows with RECORD_TYPE "02" drill down, which is the value both
            // queries assign to every ledger row. The transaction is opened by TRAN_ID and the
            // row's PR_KEY.
            if (Print_Style == "DETAIL" && row["RECORD_TYPE"].ToString() == "02")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }     
        }
    }
}
