/*
 * Defines closing entries, each of which moves the net booked balance of source accounts into a
 * destination account, and posts those transfers to the ledger. The constructors load the
 * Closing_Entry rows and the account, organization and detail-account lookup tables into one
 * shared DataSet. RunEntry takes each active entry in ENTRY_ORDER and sums that entry's ledger
 * debits and credits for the period. It can group the sums by up to four detail columns.
 * CreateTransaction then turns each net row into a mirrored pair of ledger postings, dated at the
 * period end and saved through LedgerManager. RemoveEntry deletes the postings made under the
 * closing-entry transaction id for a date range.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.AccBusiness.Ledger
{
    public class ClosingEntry : ObjectBase
    {
        #region  Instance Variables
        /// <summary>
        /// Wraps the DM_ACCOUNT table of the shared DataSet; it is rebuilt each time LoadOtherDm
        /// runs.
        /// </summary>
        private Dm_Account dm_account;
        #endregion

        #region Constructor
        /// <summary>
        /// Loads the stored entries and their lookup tables before the field definitions are set.
        /// </summary>
        public ClosingEntry(GARRERIAMain ftsmain) : base(ftsmain, "Closing_Entry")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true, no rows or lookup tables are loaded and only the field definitions
        /// are set up.
        /// </summary>
        public ClosingEntry(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Closing_Entry")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet that has already been filled, so nothing is read from the database
        /// here.
        /// </summary>
        public ClosingEntry(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Closing_Entry")
        {
            LoadFields();
        }
        #endregion

        #region Methods
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>{
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENTRY_NO", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENTRY_NAME", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENTRY_ORDER", DbType.Int32, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_SRC", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_DES", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_METHOD", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_PR_DETAIL", DbType.Boolean, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_EXPENSE", DbType.Boolean, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_JOB", DbType.Boolean, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_ITEM", DbType.Boolean, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false) 
            };

        }

        public override void LoadData()
        {
            // The query reads all columns unless FieldList names some, adds Condittion as a WHERE
            // clause when it is set, and always sorts by ENTRY_ORDER.
            String sql = "select * from " + TableNameOrig;
            if (FieldList.Length > 0)
            {
                sql = "select " + FieldList + " from " + TableNameOrig;
            }

            if (Condittion.Length > 0)
            {
                sql = sql + " where " + Condittion;
            }
            sql += " order by ENTRY_ORDER";

            // The table is emptied first so that the reload does not sit on top of rows from an
            // earlier load.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet lacks it, so a DataSet shared with
            // other objects is not read twice; accounts are limited to active rows with IS_OOB=0.
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB," +
                    "IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID," +
                    "PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_OOB=0");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_DETAIL_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DETAIL_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            }
            this.dm_account = new Dm_Account(GARRERIAMain, DataSet);
        }

        /// <summary>
        /// Reloads all three lookup tables whether or not they are present, and here DM_ACCOUNT is
        /// also limited to accounts with IS_PARENT=0.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DETAIL_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK," +
                "IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Deleted rows are skipped because reading a field of a deleted DataRow throws; each
            // remaining row's ACCOUNT_DES must pass Dm_Account.IsValidAccount against DM_ACCOUNT,
            // or MSG_INVALID_ACCOUNT is thrown.
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (!Dm_Account.IsValidAccount(DataSet.Tables["DM_ACCOUNT"], row["ACCOUNT_DES"].ToString()))
                        throw new GARRERIAException("MSG_INVALID_ACCOUNT");
                }
            }
        }

        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.CLOSING_ENTRY;
        }

        /// <summary>
        /// CreateTransaction compares this value with DebitCredit.DEB and DebitCredit.CRD, and any
        /// other value, DEBCRD included, is handled by choosing the side from the sign of the net
        /// amount.
        /// </summary>
        public void SetTransferMethod(string debitcredit)
        {
            this.SetValue("TRANSFER_METHOD", debitcredit);
        }

        public String GetTransferMethod()
        {
            return this.GetValue("TRANSFER_METHOD").ToString();
        }

        public List<String> GetTransferMethodList()
        {
            return new List<String> { DebitCredit.DEB, DebitCredit.CRD, DebitCredit.DEBCRD };
        }

        public void RunEntry(DateTime startdate, DateTime enddate)
        {
            // Execute rights are checked once, before any entry runs.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.ExecuteAction, string.Empty);

            // Only current, active rows run, in ENTRY_ORDER; each entry's postings are saved by
            // CreateTransaction before the next entry queries the ledger.
            DataView dv = new DataView(this.DataTable, "active=1", "entry_order", DataViewRowState.CurrentRows);

            foreach (DataRowView row in dv)
            {
                RunEntry(row.Row, startdate, enddate);
            }
        }

        public void RemoveEntry(DateTime startdate, DateTime enddate)
        {
            // Deletes every posting under the CLOSING_ENTRY_TRAN_ID system variable in the date
            // range, whatever entry made it.
            LedgerManager ledgermanager = new LedgerManager(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"], this.DataLog, this.DataSet.Tables["DM_ACCOUNT"]);
            ledgermanager.RemoveAll(GARRERIAMain.SystemVars.GetSystemVar("CLOSING_ENTRY_TRAN_ID").ToString(), startdate, enddate);
        }

        /// <summary>
        /// Narrows the removal to one entry_no and runs it inside the caller's transaction.
        /// </summary>
        private void RemoveEntry(DateTime startdate, DateTime enddate, String entry_no, DbTransaction tran)
        {
            LedgerManager ledgermanager = new LedgerManager(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"], this.DataLog, this.DataSet.Tables["DM_ACCOUNT"], tran, true);
            ledgermanager.RemoveAllWithTranNo(GARRERIAMain.SystemVars.GetSystemVar("CLOSING_ENTRY_TRAN_ID").ToString(), startdate, enddate, entry_no, tran);
        }

        private void RunEntry(DataRow row, DateTime startdate, DateTime enddate)
        {
            // The extra grouping columns go into both the SELECT list and the GROUP BY, so Des
            // holds one row per account and detail combination.
            String fields = GetFieldList(row);

            DataSet ds = new DataSet();

            String orgfilter = Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]);
            // Single quotes are doubled because the value is placed inside a quoted SQL literal;
            // the LIKE prefix match means ACCOUNT_SRC 51 also takes accounts 511 and 5111.
            String accountsrc = row["account_src"].ToString().Replace("'", "''");

            // Booked debits between startdate and enddate, both dates included, are summed as
            // positive amounts.
            String sql = "select account_id " + fields + ", sum(amount) as amount,sum(amount_orig) as amount_orig,sum(amount_extra) as amount_extra from ledger where " +
                "Debit_Credit='" + DebitCredit.DEB + "' and is_booked=1 and tran_date >= " + Functions.ParseDate(startdate) + " and tran_date <= " + Functions.ParseDate(enddate) + " and account_id like '" + accountsrc + "%' and " + orgfilter + " group by account_id" + fields;

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "Source");

            // Credits are summed with amount and amount_extra negated and are loaded into the same
            // Source table, so debits of 500 and credits of 200 on one account give a net amount
            // of 300.
            sql = "select account_id " + fields + ", sum(amount * (-1)) as amount,sum(amount_orig) as amount_orig,sum(amount_extra * (-1)) as amount_extra from ledger where " +
               "Debit_Credit='" + DebitCredit.CRD + "' and is_booked=1 and tran_date >= " + Functions.ParseDate(startdate) + " and tran_date <= " + Functions.ParseDate(enddate) + " and account_id like '" + accountsrc + "%' and " + orgfilter + " group by account_id" + fields;

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "Source");

            // Source is passed to Functions.GroupTable with the key columns and the three amount
            // columns to build Des, which CreateTransaction posts from.
            Functions.GroupTable(ds, "Source", "Des", "account_id" + fields, "amount,amount_orig,amount_extra");

            CreateTransaction(ds.Tables["Des"], row, enddate);
        }

        /// <summary>
        /// Each flag set to 1 adds a column with a leading comma; by_pr_detail and by_job set give
        /// ",pr_detail_id,job_id", and no flags set give an empty string. The flag columns must
        /// hold Int16 values, because unboxing any other type throws.
        /// </summary>
        private static string GetFieldList(DataRow row)
        {
            string fields = "";
            if ((Int16)row["by_pr_detail"] == 1)
            {
                fields += ",pr_detail_id";
            }
            if ((Int16)row["by_expense"] == 1)
            {
                fields += ",expense_id";
            }
            if ((Int16)row["by_job"] == 1)
            {
                fields += ",job_id";
            }
            if ((Int16)row["by_item"] == 1)
            {
                fields += ",item_id";
            }
            return fields;
        }

        private void CreateTransaction(DataTable sourcetable, DataRow cturow, DateTime enddate)
        {
            try
            {
                String sql = string.Empty;

                // Every posting is stamped with the same transaction id that RemoveEntry later
                // deletes by, and with the main currency at exchange rate 1.
                string tran_id = this.GARRERIAMain.SystemVars.GetSystemVar("CLOSING_ENTRY_TRAN_ID").ToString();
                string main_currency = this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();

                // One LedgerManager collects the postings for all source rows of this entry, and a
                // single Update at the end saves them.
                LedgerManager ledgermanager = new LedgerManager(this.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"], this.DataLog, this.DataSet.Tables["DM_ACCOUNT"]);

                foreach (DataRow srcrow in sourcetable.Rows)
                {
                    LedgerObject ledgerobj = new LedgerObject();

                    // Both keys point back to the closing entry row, and Tran_No carries its
                    // entry_no.
                    ledgerobj.Pr_Key = (Guid)cturow["pr_key"];

                    try
                    {
                        Convert.ToDecimal(srcrow["ACCOUNT_ID"]);
                    }
                    catch (Exception)
                    {
                    }

                    ledgerobj.Pr_Key_Detail = (Guid)cturow["pr_key"];
                    ledgerobj.Organization_ID = GARRERIAMain.UserInfo.OrganizationID;
                    ledgerobj.Tran_ID = tran_id;
                    ledgerobj.Tran_Date = enddate;
                    ledgerobj.Tran_No = (String)cturow["entry_no"];
                    ledgerobj.Description = (String)cturow["entry_name"];
                    ledgerobj.Currency_ID = main_currency;
                    ledgerobj.Exchange_Rate = 1;
                    ledgerobj.Exchange_Rate_Extra = 1;
                    // A detail id is copied only when the entry groups by that column; otherwise
                    // the column is not in Des and the field is left empty.
                    ledgerobj.Pr_Detail_ID = (Int16)cturow["by_pr_detail"] == 1 ? srcrow["pr_detail_id"].ToString() : string.Empty;
                    ledgerobj.Expense_ID = (Int16)cturow["by_expense"] == 1 ? srcrow["Expense_ID"].ToString() : string.Empty;
                    ledgerobj.Job_ID = (Int16)cturow["by_job"] == 1 ? srcrow["Job_ID"].ToString() : string.Empty;
                    ledgerobj.Item_ID = (Int16)cturow["by_item"] == 1 ? srcrow["Item_ID"].ToString() : string.Empty;
                    ledgerobj.Organization_ID = GARRERIAMain.UserInfo.OrganizationID;

                    // DEB posts the net amount as it stands: a net of 300 debits ACCOUNT_DES 300
                    // and credits the source account 300. Each Add is given ledgerobj.Copy()
                    // before the same object is reused for the mirror posting.
                    if (cturow["transfer_method"].ToString() == DebitCredit.DEB)
                    {
                        ledgerobj.Amount = (decimal)srcrow["amount"];
                        ledgerobj.Amount_Orig = (decimal)srcrow["amount"];
                        ledgerobj.Amount_Extra = (decimal)srcrow["amount_extra"];
                        ledgerobj.Debit_Credit = DebitCredit.DEB;
                        ledgerobj.Account_ID = (String)cturow["ACCOUNT_DES"];
                        ledgerobj.Account_ID_Contra = (String)srcrow["ACCOUNT_ID"];
                        ledgermanager.Add(ledgerobj.Copy());

                        ledgerobj.Debit_Credit = DebitCredit.CRD;
                        ledgerobj.Account_ID = (String)srcrow["ACCOUNT_ID"];
                        ledgerobj.Account_ID_Contra = (String)cturow["ACCOUNT_DES"];
                        ledgermanager.Add(ledgerobj.Copy());
                    }
                    else if (cturow["transfer_method"].ToString() == DebitCredit.CRD)
                    {
                        ledgerobj.Amount = (decimal)srcrow["amount"] * -1;
                        ledgerobj.Amount_Orig = (decimal)srcrow["amount"] * -1;
                        ledgerobj.Amount_Extra = (decimal)srcrow["amount_extra"] * -1;

                        ledgerobj.Debit_Credit = DebitCredit.CRD;
                        ledgerobj.Account_ID = (String)cturow["ACCOUNT_DES"];
                        ledgerobj.Account_ID_Contra = (String)srcrow["ACCOUNT_ID"];
                        ledgermanager.Add(ledgerobj.Copy());

                        ledgerobj.Debit_Credit = DebitCredit.DEB;
                        ledgerobj.Account_ID = (String)srcrow["ACCOUNT_ID"];
                        ledgerobj.Account_ID_Contra = (String)cturow["ACCOUNT_DES"];
                        ledgermanager.Add(ledgerobj.Copy());
                    }
                    else
                    {
                        // Any other method picks the side from the sign: a positive net follows
                        // the DEB layout, while zero or a negative net is negated and follows the
                        // CRD layout.
                        if ((decimal)srcrow["amount"] > 0)
                        {
                            ledgerobj.Amount = (decimal)srcrow["amount"];
                            ledgerobj.Amount_Orig = (decimal)srcrow["amount"];
                            ledgerobj.Amount_Extra = (decimal)srcrow["amount_extra"];

                            ledgerobj.Debit_Credit = DebitCredit.DEB;
                            ledgerobj.Account_ID = (String)cturow["ACCOUNT_DES"];
                            ledgerobj.Account_ID_Contra = (String)srcrow["ACCOUNT_ID"];
                            ledgermanager.Add(ledgerobj.Copy());

                            ledgerobj.Debit_Credit = DebitCredit.CRD;
                            ledgerobj.Account_ID = (String)srcrow["ACCOUNT_ID"];
                            ledgerobj.Account_ID_Contra = (String)cturow["ACCOUNT_DES"];
                            ledgermanager.Add(ledgerobj.Copy());
                        }
                        else
                        {
                            ledgerobj.Amount = (decimal)srcrow["amount"] * -1;
                            ledgerobj.Amount_Orig = (decimal)srcrow["amount"] * -1;
                            ledgerobj.Amount_Extra = (decimal)srcrow["amount_extra"] * -1;

                            ledgerobj.Debit_Credit = DebitCredit.CRD;
                            ledgerobj.Account_ID = (String)cturow["ACCOUNT_DES"];
                            ledgerobj.Account_ID_Contra = (String)srcrow["ACCOUNT_ID"];
                            ledgermanager.Add(ledgerobj.Copy());

                            ledgerobj.Debit_Credit = DebitCredit.DEB;
                            ledgerobj.Account_ID = (String)srcrow["ACCOUNT_ID"];
                            ledgerobj.Account_ID_Contra = (String)cturow["ACCOUNT_DES"];
                            ledgermanager.Add(ledgerobj.Copy());
                        }
                    }
                }
                ledgermanager.Update();
            }
            catch (GARRERIAException garreriaEx)
            {
                // Domain errors are shown together with the entry number and rethrown unchanged.
                GARRERIAMessageBox.ShowErrorMessage(garreriaEx.Message + ": " + cturow["entry_no"].ToString());

                throw;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message + ": " + cturow["entry_no"].ToString());

                // Non-domain exceptions are wrapped so callers only need to catch
                // GARRERIAException.
                throw new GARRERIAException(ex);
            }

        }
        #endregion
    }
}
