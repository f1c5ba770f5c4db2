/*
 * Carries the current fiscal year's closing figures from the open database into a second database
 * on the configured server, whose name the user types, so the next year can start from them. The
 * constructor prepares the controls and their defaults. cmdOK_Click builds the target connection
 * in mDbNew and the bracketed prefix in mNewDatabaseFullName, then runs each checked transfer in a
 * fixed order, and every transfer method needs those fields set first. Most transfers delete the
 * matching rows in the target, read balances from the current database directly or through ledger,
 * report and manager classes, and insert rows with new Guid keys. List and payment-balance copies
 * instead run one cross-database statement on DbMain, and the sale, purchase and asset copies
 * build rows in DataSets with CopyRow and ProcessNewRow before saving them.
 */
using DevExpress.XtraEditors.Controls;
using GARRERIA.AccBusiness.Asset;
using GARRERIA.AccBusiness.Cost;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccReport.Warehouse;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace GARRERIA.AccUI.Systems
{
    /// <summary>
    /// Dialog that performs the year-end carry-forward; all of its work happens on the OK click,
    /// and nothing is written until then.
    /// </summary>
    public class FrmTransferBalance : FrmBaseForm
    {
        /// <summary>
        /// Connection to the target database, created in cmdOK_Click; it stays null until then, so
        /// the Transfer methods that write through it must not run earlier.
        /// </summary>
        private Database mDbNew;
        /// <summary>
        /// Bracket-quoted target name with a ".dbo" suffix, used as the prefix of three-part table
        /// names in SQL run against either connection; for example NEWDATA becomes "[NEWDATA].dbo"
        /// and a]b becomes "[a]]b].dbo".
        /// </summary>
        private string mNewDatabaseFullName = string.Empty;
        /// <summary>
        /// Trimmed target name as typed, placed unquoted into the target connection string.
        /// </summary>
        private string mNewDatabaseName = string.Empty;
        /// <summary>
        /// InitializeComponent must run first because the three calls after it set properties on
        /// the controls it creates; SetValues runs last, so the checkbox states it assigns are the
        /// ones the form opens with.
        /// </summary>
        public FrmTransferBalance(GARRERIAMain garreriaMain)
            : base(garreriaMain, false)
        {
            InitializeComponent();
            LoadLayout();
            SetControls();
            SetValues();
        }
        private void SetControls()
        {
            // Only active accounts with IS_PARENT=0 are loaded, so the single-account combo offers
            // only leaf accounts, matching the leaf-only rule that TransferAccount applies.
            DataSet ds = new DataSet();
            base.GARRERIAMain.TableManager.LoadLocalizedTable(ds, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0");
            this.txtAccount_ID.Set(base.GARRERIAMain, "DM_ACCOUNT", ds, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.NameOnly, false);
        }
        private void SetValues()
        {
            this.txCompanyName.Textbox.EditValue = base.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME");
            // The proposed new start date is the DAY_START_YEAR system value moved forward by one
            // year; a year that starts on the first day of a month yields the same day one year
            // later. The cast requires that system value to be a DateTime.
            this.txtNewStartDate.DateTime.EditValue = ((DateTime)base.GARRERIAMain.SystemVars.GetSystemVar("DAY_START_YEAR")).AddYears(1);
            // The company name is shown for reference only and cannot be edited here.
            this.txCompanyName.Enabled = false;
            this.txtNewStartDate.Enabled = true;
            // All transfer options start unchecked, so the user has to choose each part to carry
            // forward explicitly.
            this.chkAPRTransfer.CheckBox.Checked = false;
            this.chkAccountTransfer.CheckBox.Checked = false;
            this.chkCostTransfer.CheckBox.Checked = false;
            this.chkFATransfer.CheckBox.Checked = false;
            this.chkListTransfer.CheckBox.Checked = false;
            this.chkToolTransfer.CheckBox.Checked = false;
            this.chkWarehouseTransfer.CheckBox.Checked = false;
        }
        private void cmdClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Any exception from any step is sent to the ExceptionManager and the form stays open.
            // Steps that had already finished keep their rows in the target, because each
            // statement below is executed on its own.
            try
            {
                this.mNewDatabaseName = this.txtDatabaseName.Textbox.EditValue.ToString().Trim();
                // Doubling a closing bracket keeps a typed name inside the SQL Server bracket
                // quotes, so the name is read as a single identifier in the three-part names built
                // from this prefix.
                this.mNewDatabaseFullName = "[" + this.mNewDatabaseName.Replace("]", "]]") + "].dbo";
                // The "MainCNN" entry supplies the provider for the new Database object; its
                // connection string is replaced on the next lines.
                this.mDbNew = DatabaseFactory.CreateDatabase("MainCNN");
                string serverName = base.GARRERIAMain.Config.AppSettings.Settings["SERVERNAME"].Value;
                // An empty SERVERNAME setting falls back to the local default instance.
                if (serverName == string.Empty)
                {
                    serverName = "(local)";
                }
                string userId = base.GARRERIAMain.Config.AppSettings.Settings["USERID"].Value;
                // An empty USERID setting falls back to the sa login.
                if (userId == string.Empty)
                {
                    userId = "sa";
                }
                string encryptedPassword = base.GARRERIAMain.Config.AppSettings.Settings["PASSWORD"].Value;
                // The password is stored encrypted in the settings and decrypted only to build
                // this connection string; the server and login come from the same settings as the
                // main connection, so the target has to be reachable with them.
                this.mDbNew.SetConnectionString("Database=" + this.mNewDatabaseName + ";Server=" + serverName + ";User ID=" + userId + ";Password=" + Functions.Decrypt(encryptedPassword) + ";");
                this.mDbNew.CreateConnection();
                // The transfers always run in this order, whatever order the checkboxes appear in
                // on the form; list tables come first, so code rows are copied before any balance
                // rows that name them.
                if (this.chkListTransfer.CheckBox.Checked)
                {
                    this.TransferList();
                }
                if (this.chkAccountTransfer.CheckBox.Checked)
                {
                    this.TransferAccount();
                }
                if (this.chkAPRTransfer.CheckBox.Checked)
                {
                    this.TransferPaymentBalance();
                }
                if (this.chkCostTransfer.CheckBox.Checked)
                {
                    this.TransferCost();
                }
                if (this.chkFATransfer.CheckBox.Checked)
                {
                    this.TransferFA();
                }
                if (this.chkToolTransfer.CheckBox.Checked)
                {
                    this.TransferTool();
                }
                if (this.chkWarehouseTransfer.CheckBox.Checked)
                {
                    this.TransferWarehouse();
                }
                // Reached only when every checked step has finished without throwing; the form
                // then closes.
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("MSG_OPERATION_COMPLETED"));
                base.Close();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Forces list transfer on and locks it, and disables the account-scope group until account
        /// transfer is chosen; rdoAllAccount starts selected.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.rdoAllAccount.Checked = true;
            this.chkListTransfer.CheckBox.Checked = true;
            this.chkListTransfer.Enabled = false;
            this.groupAccount.Enabled = false;
        }
        /// <summary>
        /// Shared handler for both radio buttons, also called directly with null arguments.
        /// Choosing all accounts clears the combo so that an earlier single-account choice is not
        /// kept, and disables it.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoAllAccount.Checked)
            {
                this.txtAccount_ID.ComboBox.EditValue = string.Empty;
                this.txtAccount_ID.Enabled = false;
            }
            else
            {
                this.txtAccount_ID.Enabled = true;
            }
        }
        private void chkAccountTransfer_CheckedChanged(object sender, EventArgs e)
        {
            // The scope group is usable only while account transfer is checked.
            if (this.chkAccountTransfer.CheckBox.Checked)
            {
                this.groupAccount.Enabled = true;
            }
            else
            {
                this.groupAccount.Enabled = false;
            }
            // Re-applies the radio-button rule so the combo's enabled state matches the selected
            // scope whenever the group is switched on or off.
            this.CheckedChanged(null, null);
        }
        /// <summary>
        /// Each class table is copied before the table named after its members, for example
        /// DM_ITEM_CLASS before DM_ITEM and DM_JOB_CLASS before DM_JOB.
        /// </summary>
        private void TransferList()
        {
            this.TransferList("DM_WAREHOUSE");
            this.TransferList("DM_PR_DETAIL_CLASS");
            this.TransferList("DM_PR_DETAIL");
            this.TransferList("DM_VAT_TAX");
            this.TransferList("DM_UNIT");
            this.TransferList("DM_ITEM_CLASS");
            this.TransferList("DM_ITEM");
            this.TransferList("DM_EXPENSE_CLASS");
            this.TransferList("DM_EXPENSE");
            this.TransferList("DM_JOB_CLASS");
            this.TransferList("DM_JOB");
            this.TransferList("DM_CURRENCY");
            this.TransferList("DM_COUNTRY");
            this.TransferList("DM_ORGANIZATION");
            this.TransferList("DM_FA_CLASS");
            this.TransferList("DM_FA_OPERATION");
            this.TransferList("DM_FA_SOURCE");
            this.TransferList("DM_MARKET");
        }
        /// <summary>
        /// Adds to the target only the rows whose key value is not already there, so rows that
        /// already exist in the target are left unchanged and running it again adds nothing new.
        /// Tables whose key column is empty or is PR_KEY are skipped entirely.
        /// </summary>
        private void TransferList(string tablename)
        {
            string iDField = base.GARRERIAMain.TableManager.GetKeyColumn(tablename);
            if (iDField != string.Empty && iDField != "PR_KEY")
            {
                // For a table T with key column K the statement reads: insert into [NEW].dbo.T
                // select * from T where not exists(select 'true' from [NEW].dbo.T where
                // [NEW].dbo.T.K = CUR.dbo.T.K), where CUR is the current database name. select *
                // needs both tables to have the same columns in the same order.
                string commandText = string.Concat(new string[]
                {
                    "insert into ",
                    this.mNewDatabaseFullName,
                    ".",
                    tablename,
                    " select * from ",
                    tablename,
                    " where not exists(select 'true' from ",
                    this.mNewDatabaseFullName,
                    ".",
                    tablename,
                    " where ",
                    this.mNewDatabaseFullName,
                    ".",
                    tablename,
                    ".",
                    iDField,
                    " = ",
                    base.GARRERIAMain.DatabaseName,
                    ".dbo.",
                    tablename,
                    ".",
                    iDField,
                    ")"
                });
                // Runs on the current database's connection, so unqualified table names refer to
                // the source and the prefix reaches the target.
                base.GARRERIAMain.DbMain.ExecuteNonQuery(base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText));
            }
        }
        /// <summary>
        /// Writes opening balances into BALANCE and BALANCE_DETAIL in the target, either for every
        /// leaf account or for the one account chosen in the combo.
        /// </summary>
        private void TransferAccount()
        {
            if (this.rdoAllAccount.Checked)
            {
                // In all-accounts mode every opening balance row in the target is removed first,
                // including detail rows, so the loop below rebuilds them all.
                this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from BALANCE"));
                this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from BALANCE_DETAIL"));
                Dm_Account dm_Account = new Dm_Account(base.GARRERIAMain);
                Dm_Currency dm_Currency = new Dm_Currency(base.GARRERIAMain);
                Dm_Organization dm_Organization = new Dm_Organization(base.GARRERIAMain);
                foreach (DataRow accountRow in dm_Account.DataTable.Rows)
                {
                    // The casts require IS_PR_DETAIL and IS_PARENT to be short-typed columns,
                    // otherwise an InvalidCastException stops the transfer.
                    bool isPrDetail = (short)accountRow["IS_PR_DETAIL"] == 1;
                    // Parent accounts are skipped; balances are carried only at leaf level.
                    if ((short)accountRow["IS_PARENT"] == 0)
                    {
                        // With multiple organizations each leaf account is processed once per
                        // organization; pairs whose balance is zero produce no rows, because the
                        // per-account overload writes only non-zero amounts.
                        if (base.GARRERIAMain.IsMultiOrganization)
                        {
                            foreach (DataRow organizationRow in dm_Organization.DataTable.Rows)
                            {
                                // An account without a fixed currency is passed an empty currency,
                                // so its balance is taken across all currencies and stored under
                                // the main currency.
                                if (accountRow["CURRENCY_ID"].ToString() != string.Empty)
                                {
                                    this.TransferAccount(organizationRow["ORGANIZATION_ID"].ToString(), accountRow["ACCOUNT_ID"].ToString(), accountRow["CURRENCY_ID"].ToString(), isPrDetail);
                                }
                                else
                                {
                                    this.TransferAccount(organizationRow["ORGANIZATION_ID"].ToString(), accountRow["ACCOUNT_ID"].ToString(), string.Empty, isPrDetail);
                                }
                            }
                        }
                        else if (accountRow["CURRENCY_ID"].ToString() != string.Empty)
                        {
                            this.TransferAccount(string.Empty, accountRow["ACCOUNT_ID"].ToString(), accountRow["CURRENCY_ID"].ToString(), isPrDetail);
                        }
                        else
                        {
                            this.TransferAccount(string.Empty, accountRow["ACCOUNT_ID"].ToString(), string.Empty, isPrDetail);
                        }
                    }
                }
            }
            else
            {
                Dm_Account dm_Account2 = new Dm_Account(base.GARRERIAMain);
                // A primary key on ACCOUNT_ID is needed for Rows.Find below to locate the selected
                // account.
                dm_Account2.DataTable.PrimaryKey = new System.Data.DataColumn[]
                {
                    dm_Account2.DataTable.Columns["ACCOUNT_ID"]
                };
                Dm_Currency dm_Currency2 = new Dm_Currency(base.GARRERIAMain);
                Dm_Organization dm_Organization2 = new Dm_Organization(base.GARRERIAMain);
                // A combo value that matches no account, such as an empty selection, raises
                // MSG_INVALID_ACCOUNT_ID before anything is deleted.
                DataRow selectedAccountRow = dm_Account2.DataTable.Rows.Find(this.txtAccount_ID.ComboBox.EditValue);
                if (selectedAccountRow == null)
                {
                    throw new GARRERIAException("MSG_INVALID_ACCOUNT_ID");
                }
                // Only the chosen account's BALANCE rows are removed; other accounts' opening
                // balances in the target stay as they are.
                DbCommand deleteCommand = this.mDbNew.GetSqlStringCommand("delete from BALANCE WHERE ACCOUNT_ID=@ACCOUNT_ID");
                this.mDbNew.AddInParameter(deleteCommand, "ACCOUNT_ID", DbType.String, this.txtAccount_ID.ComboBox.EditValue.ToString());
                this.mDbNew.ExecuteNonQuery(deleteCommand);
                // Runs after the header delete, so it removes exactly the detail rows whose FR_KEY
                // no longer matches any BALANCE.PR_KEY; run before it, it would find no orphans.
                this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from BALANCE_DETAIL where not exists(SELECT 'TRUE' FROM BALANCE WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY)"));
                bool isPrDetail = (short)selectedAccountRow["IS_PR_DETAIL"] == 1;
                // A parent account here would pass the deletes above but add no new rows.
                if ((short)selectedAccountRow["IS_PARENT"] == 0)
                {
                    if (base.GARRERIAMain.IsMultiOrganization)
                    {
                        foreach (DataRow organizationRow in dm_Organization2.DataTable.Rows)
                        {
                            if (selectedAccountRow["CURRENCY_ID"].ToString() != string.Empty)
                            {
                                this.TransferAccount(organizationRow["ORGANIZATION_ID"].ToString(), selectedAccountRow["ACCOUNT_ID"].ToString(), selectedAccountRow["CURRENCY_ID"].ToString(), isPrDetail);
                            }
                            else
                            {
                                this.TransferAccount(organizationRow["ORGANIZATION_ID"].ToString(), selectedAccountRow["ACCOUNT_ID"].ToString(), string.Empty, isPrDetail);
                            }
                        }
                    }
                    else if (selectedAccountRow["CURRENCY_ID"].ToString() != string.Empty)
                    {
                        this.TransferAccount(string.Empty, selectedAccountRow["ACCOUNT_ID"].ToString(), selectedAccountRow["CURRENCY_ID"].ToString(), isPrDetail);
                    }
                    else
                    {
                        this.TransferAccount(string.Empty, selectedAccountRow["ACCOUNT_ID"].ToString(), string.Empty, isPrDetail);
                    }
                }
            }
        }
        /// <summary>
        /// Writes the opening balance of one account, organization and currency into the target's
        /// BALANCE table. Accounts whose balance type is DEBCRD and that track PR_DETAIL get
        /// separate debit and credit rows, each with per-PR_DETAIL detail rows. All other accounts
        /// get at most one row holding the net balance.
        /// </summary>
        private void TransferAccount(string organizationid, string accountid, string currencyid, bool isprdetail)
        {
            LedgerManager ledgerManager = new LedgerManager(base.GARRERIAMain, null, null, null);
            // The account's balance type decides both which branch runs and, in the net branch,
            // which amount columns receive the figures.
            string balanceType = Dm_Account.GetBalanceType(base.GARRERIAMain, accountid);
            if (balanceType == DebitCredit.DEBCRD && isprdetail)
            {
                // prBalances[0..2] hold the debit side and prBalances[3..5] the credit side. Within each
                // side the three values are base amount, original currency amount and extra
                // amount, in that order.
                decimal[] prBalances;
                if (base.GARRERIAMain.IsMultiOrganization)
                {
                    // Balances are requested as of the day after the current year's end, so they
                    // include every movement of the current year.
                    prBalances = ledgerManager.GetPRAccountBalance(organizationid, accountid, currencyid, "1=1", base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0));
                }
                else
                {
                    prBalances = ledgerManager.GetPRAccountBalance(string.Empty, accountid, currencyid, "1=1", base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0));
                }
                string insertSql = "insert into " + this.mNewDatabaseFullName + ".BALANCE(PR_KEY,TRAN_ID,TRAN_DATE,ACCOUNT_ID,CURRENCY_ID,ORGANIZATION_ID,AMOUNT_DEBIT,AMOUNT_CREDIT,AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT_ORIG,AMOUNT_DEBIT_EXTRA,AMOUNT_CREDIT_EXTRA) values(@PR_KEY,@TRAN_ID,@TRAN_DATE,@ACCOUNT_ID,@CURRENCY_ID,@ORGANIZATION_ID,@AMOUNT_DEBIT,@AMOUNT_CREDIT,@AMOUNT_DEBIT_ORIG,@AMOUNT_CREDIT_ORIG,@AMOUNT_DEBIT_EXTRA,@AMOUNT_CREDIT_EXTRA)";
                // A debit row is written only when at least one debit amount is non-zero, and the
                // credit check below works the same way, so one account can get two rows. For
                // example {500,0,0,200,0,0} gives a debit row with AMOUNT_DEBIT 500 and a credit
                // row with AMOUNT_CREDIT 200.
                if (prBalances[0] != 0m || prBalances[1] != 0m || prBalances[2] != 0m)
                {
                    DbCommand debitCommand = this.mDbNew.GetSqlStringCommand(insertSql);
                    // The key is kept so that TransferPRAccount can link its detail rows to this
                    // header through FR_KEY.
                    System.Guid debitPrKey = System.Guid.NewGuid();
                    this.mDbNew.AddInParameter(debitCommand, "PR_KEY", DbType.Guid, debitPrKey);
                    this.mDbNew.AddInParameter(debitCommand, "TRAN_ID", DbType.String, TranIDType.Balance);
                    // Every opening row is dated with the new start date chosen on the form, not
                    // with the source dates.
                    this.mDbNew.AddInParameter(debitCommand, "TRAN_DATE", DbType.Date, this.txtNewStartDate.DateTime.EditValue);
                    this.mDbNew.AddInParameter(debitCommand, "ACCOUNT_ID", DbType.String, accountid);
                    // With no specific currency the row is stored under the application's main
                    // currency.
                    if (currencyid != string.Empty)
                    {
                        this.mDbNew.AddInParameter(debitCommand, "CURRENCY_ID", DbType.String, currencyid);
                    }
                    else
                    {
                        this.mDbNew.AddInParameter(debitCommand, "CURRENCY_ID", DbType.String, base.GARRERIAMain.MainCurrency);
                    }
                    // In single-organization mode this is an empty string.
                    this.mDbNew.AddInParameter(debitCommand, "ORGANIZATION_ID", DbType.String, organizationid);
                    this.mDbNew.AddInParameter(debitCommand, "AMOUNT_DEBIT", DbType.Currency, prBalances[0]);
                    this.mDbNew.AddInParameter(debitCommand, "AMOUNT_CREDIT", DbType.Currency, 0);
                    this.mDbNew.AddInParameter(debitCommand, "AMOUNT_DEBIT_ORIG", DbType.Currency, prBalances[1]);
                    this.mDbNew.AddInParameter(debitCommand, "AMOUNT_CREDIT_ORIG", DbType.Currency, 0);
                    this.mDbNew.AddInParameter(debitCommand, "AMOUNT_DEBIT_EXTRA", DbType.Currency, prBalances[2]);
                    this.mDbNew.AddInParameter(debitCommand, "AMOUNT_CREDIT_EXTRA", DbType.Currency, 0);
                    this.mDbNew.ExecuteNonQuery(debitCommand);
                    // isprdetail is true in this branch, so every debit header is followed by its
                    // PR_DETAIL rows.
                    if (isprdetail)
                    {
                        // DEB tells TransferPRAccount to take only positive per-PR_DETAIL amounts
                        // for this header.
                        this.TransferPRAccount(organizationid, accountid, currencyid, DebitCredit.DEB, debitPrKey);
                    }
                }
                if (prBalances[3] != 0m || prBalances[4] != 0m || prBalances[5] != 0m)
                {
                    DbCommand creditCommand = this.mDbNew.GetSqlStringCommand(insertSql);
                    System.Guid creditKey = System.Guid.NewGuid();
                    this.mDbNew.AddInParameter(creditCommand, "PR_KEY", DbType.Guid, creditKey);
                    this.mDbNew.AddInParameter(creditCommand, "TRAN_ID", DbType.String, TranIDType.Balance);
                    this.mDbNew.AddInParameter(creditCommand, "TRAN_DATE", DbType.Date, this.txtNewStartDate.DateTime.EditValue);
                    this.mDbNew.AddInParameter(creditCommand, "ACCOUNT_ID", DbType.String, accountid);
                    if (currencyid != string.Empty)
                    {
                        this.mDbNew.AddInParameter(creditCommand, "CURRENCY_ID", DbType.String, currencyid);
                    }
                    else
                    {
                        this.mDbNew.AddInParameter(creditCommand, "CURRENCY_ID", DbType.String, base.GARRERIAMain.MainCurrency);
                    }
                    this.mDbNew.AddInParameter(creditCommand, "ORGANIZATION_ID", DbType.String, organizationid);
                    this.mDbNew.AddInParameter(creditCommand, "AMOUNT_DEBIT", DbType.Currency, 0);
                    this.mDbNew.AddInParameter(creditCommand, "AMOUNT_CREDIT", DbType.Currency, prBalances[3]);
                    this.mDbNew.AddInParameter(creditCommand, "AMOUNT_DEBIT_ORIG", DbType.Currency, 0);
                    this.mDbNew.AddInParameter(creditCommand, "AMOUNT_CREDIT_ORIG", DbType.Currency, prBalances[4]);
                    this.mDbNew.AddInParameter(creditCommand, "AMOUNT_DEBIT_EXTRA", DbType.Currency, 0);
                    this.mDbNew.AddInParameter(creditCommand, "AMOUNT_CREDIT_EXTRA", DbType.Currency, prBalances[5]);
                    this.mDbNew.ExecuteNonQuery(creditCommand);
                    if (isprdetail)
                    {
                        // CRD makes TransferPRAccount take only negative amounts, negated, for
                        // this credit header.
                        this.TransferPRAccount(organizationid, accountid, currencyid, DebitCredit.CRD, creditKey);
                    }
                }
            }
            else
            {
                // Net branch: the balance filter is built from the organization, account and
                // currency, leaving out any part that does not apply.
                decimal[] balance;
                if (base.GARRERIAMain.IsMultiOrganization)
                {
                    if (currencyid != string.Empty)
                    {
                        balance = ledgerManager.GetBalance("(ORGANIZATION_ID='" + organizationid + "' and ACCOUNT_ID='" + accountid + "' and CURRENCY_ID='" + currencyid + "')", base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0));
                    }
                    else
                    {
                        // Without a currency the filter covers every currency that this account
                        // has in that organization.
                        balance = ledgerManager.GetBalance("(ORGANIZATION_ID='" + organizationid + "' and ACCOUNT_ID='" + accountid + "')", base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0));
                    }
                }
                else if (currencyid != string.Empty)
                {
                    balance = ledgerManager.GetBalance("(ACCOUNT_ID='" + accountid + "' and CURRENCY_ID='" + currencyid + "')", base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0));
                }
                else
                {
                    balance = ledgerManager.GetBalance("(ACCOUNT_ID='" + accountid + "')", base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0));
                }
                // All three amounts zero means the account has nothing to carry, and no row is
                // inserted.
                if (balance[0] != 0m || balance[1] != 0m || balance[2] != 0m)
                {
                    string netInsertSql = "insert into " + this.mNewDatabaseFullName + ".BALANCE(PR_KEY,TRAN_ID,TRAN_DATE,ACCOUNT_ID,CURRENCY_ID,ORGANIZATION_ID,AMOUNT_DEBIT,AMOUNT_CREDIT,AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT_ORIG,AMOUNT_DEBIT_EXTRA,AMOUNT_CREDIT_EXTRA) values(@PR_KEY,@TRAN_ID,@TRAN_DATE,@ACCOUNT_ID,@CURRENCY_ID,@ORGANIZATION_ID,@AMOUNT_DEBIT,@AMOUNT_CREDIT,@AMOUNT_DEBIT_ORIG,@AMOUNT_CREDIT_ORIG,@AMOUNT_DEBIT_EXTRA,@AMOUNT_CREDIT_EXTRA)";
                    DbCommand balanceCommand = this.mDbNew.GetSqlStringCommand(netInsertSql);
                    System.Guid balancePrKey = System.Guid.NewGuid();
                    this.mDbNew.AddInParameter(balanceCommand, "PR_KEY", DbType.Guid, balancePrKey);
                    this.mDbNew.AddInParameter(balanceCommand, "TRAN_ID", DbType.String, TranIDType.Balance);
                    this.mDbNew.AddInParameter(balanceCommand, "TRAN_DATE", DbType.Date, this.txtNewStartDate.DateTime.EditValue);
                    this.mDbNew.AddInParameter(balanceCommand, "ACCOUNT_ID", DbType.String, accountid);
                    if (currencyid != string.Empty)
                    {
                        this.mDbNew.AddInParameter(balanceCommand, "CURRENCY_ID", DbType.String, currencyid);
                    }
                    else
                    {
                        this.mDbNew.AddInParameter(balanceCommand, "CURRENCY_ID", DbType.String, base.GARRERIAMain.MainCurrency);
                    }
                    this.mDbNew.AddInParameter(balanceCommand, "ORGANIZATION_ID", DbType.String, organizationid);
                    // Debit-type accounts keep the three amounts as returned, in the debit
                    // columns.
                    if (balanceType == DebitCredit.DEB)
                    {
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_DEBIT", DbType.Currency, balance[0]);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_CREDIT", DbType.Currency, 0);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_DEBIT_ORIG", DbType.Currency, balance[1]);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_CREDIT_ORIG", DbType.Currency, 0);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_DEBIT_EXTRA", DbType.Currency, balance[2]);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_CREDIT_EXTRA", DbType.Currency, 0);
                    }
                    else if (balanceType == DebitCredit.CRD)
                    {
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_DEBIT", DbType.Currency, 0);
                        // Credit-type accounts have each amount negated into the credit columns,
                        // so a net balance of -300 becomes AMOUNT_CREDIT 300.
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_CREDIT", DbType.Currency, balance[0] * -1m);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_DEBIT_ORIG", DbType.Currency, 0);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_CREDIT_ORIG", DbType.Currency, balance[1] * -1m);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_DEBIT_EXTRA", DbType.Currency, 0);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_CREDIT_EXTRA", DbType.Currency, balance[2] * -1m);
                    }
                    else
                    {
                        // Any other balance type, including DEBCRD without PR detail, splits each
                        // amount on its own by sign; for example {-250, 40, 0} gives AMOUNT_CREDIT
                        // 250, AMOUNT_DEBIT_ORIG 40, and zero in both extra columns.
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_DEBIT", DbType.Currency, (balance[0] >= 0m) ? balance[0] : 0m);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_CREDIT", DbType.Currency, (balance[0] >= 0m) ? 0m : (balance[0] * -1m));
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_DEBIT_ORIG", DbType.Currency, (balance[1] >= 0m) ? balance[1] : 0m);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_CREDIT_ORIG", DbType.Currency, (balance[1] >= 0m) ? 0m : (balance[1] * -1m));
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_DEBIT_EXTRA", DbType.Currency, (balance[2] >= 0m) ? balance[2] : 0m);
                        this.mDbNew.AddInParameter(balanceCommand, "AMOUNT_CREDIT_EXTRA", DbType.Currency, (balance[2] >= 0m) ? 0m : (balance[2] * -1m));
                    }
                    this.mDbNew.ExecuteNonQuery(balanceCommand);
                }
            }
        }
        /// <summary>
        /// Writes one BALANCE_DETAIL row per PR_DETAIL_ID under the header key pr_key. The list is
        /// loaded again on each call, once for the debit header and once for the credit header.
        /// Positive amounts go only under a debit header, negative ones only under a credit header,
        /// and rows with an AMOUNT of zero are never written.
        /// </summary>
        private void TransferPRAccount(string organizationid, string accountid, string currencyid, string debitcredit, System.Guid pr_key)
        {
            DataTable prBalanceTable = new LedgerManager(base.GARRERIAMain, null, null, null).GetPRAccountBalanceList(organizationid, accountid, currencyid, base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0), "1=1");
            foreach (DataRow prBalanceRow in prBalanceTable.Rows)
            {
                // The cast requires AMOUNT to be a decimal column.
                if (debitcredit == DebitCredit.DEB && (decimal)prBalanceRow["AMOUNT"] > 0m)
                {
                    string debitDetailSql = "insert into " + this.mNewDatabaseFullName + ".BALANCE_DETAIL(PR_KEY,FR_KEY,PR_DETAIL_ID,EXPENSE_ID,JOB_ID,WAREHOUSE_ID,ITEM_ID,LOT_NO,RECEIVE_DATE,MANU_DATE,EXPIRE_DATE,QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA) values(@PR_KEY,@FR_KEY,@PR_DETAIL_ID,@EXPENSE_ID,@JOB_ID,@WAREHOUSE_ID,@ITEM_ID,@LOT_NO,@RECEIVE_DATE,@MANU_DATE,@EXPIRE_DATE,@QUANTITY,@QUANTITY_EXTRA,@UNIT_PRICE,@AMOUNT,@AMOUNT_ORIG,@AMOUNT_EXTRA)";
                    DbCommand debitDetailCommand = this.mDbNew.GetSqlStringCommand(debitDetailSql);
                    this.mDbNew.AddInParameter(debitDetailCommand, "PR_KEY", DbType.Guid, System.Guid.NewGuid());
                    // FR_KEY ties the detail to the BALANCE row created just before this call.
                    this.mDbNew.AddInParameter(debitDetailCommand, "FR_KEY", DbType.Guid, pr_key);
                    this.mDbNew.AddInParameter(debitDetailCommand, "PR_DETAIL_ID", DbType.String, prBalanceRow["PR_DETAIL_ID"]);
                    // Only the PR_DETAIL_ID and the amounts carry information; the other
                    // dimensions are blank, the dates are today and the quantities and price are
                    // zero.
                    this.mDbNew.AddInParameter(debitDetailCommand, "EXPENSE_ID", DbType.String, string.Empty);
                    this.mDbNew.AddInParameter(debitDetailCommand, "JOB_ID", DbType.String, string.Empty);
                    this.mDbNew.AddInParameter(debitDetailCommand, "WAREHOUSE_ID", DbType.String, string.Empty);
                    this.mDbNew.AddInParameter(debitDetailCommand, "ITEM_ID", DbType.String, string.Empty);
                    this.mDbNew.AddInParameter(debitDetailCommand, "LOT_NO", DbType.String, string.Empty);
                    this.mDbNew.AddInParameter(debitDetailCommand, "RECEIVE_DATE", DbType.Date, System.DateTime.Today);
                    this.mDbNew.AddInParameter(debitDetailCommand, "MANU_DATE", DbType.Date, System.DateTime.Today);
                    this.mDbNew.AddInParameter(debitDetailCommand, "EXPIRE_DATE", DbType.Date, System.DateTime.Today);
                    this.mDbNew.AddInParameter(debitDetailCommand, "QUANTITY", DbType.Currency, 0);
                    this.mDbNew.AddInParameter(debitDetailCommand, "QUANTITY_EXTRA", DbType.Currency, 0);
                    this.mDbNew.AddInParameter(debitDetailCommand, "UNIT_PRICE", DbType.Currency, 0);
                    this.mDbNew.AddInParameter(debitDetailCommand, "AMOUNT", DbType.Currency, prBalanceRow["AMOUNT"]);
                    this.mDbNew.AddInParameter(debitDetailCommand, "AMOUNT_ORIG", DbType.Currency, prBalanceRow["AMOUNT_ORIG"]);
                    this.mDbNew.AddInParameter(debitDetailCommand, "AMOUNT_EXTRA", DbType.Currency, prBalanceRow["AMOUNT_EXTRA"]);
                    this.mDbNew.ExecuteNonQuery(debitDetailCommand);
                }
                if (debitcredit == DebitCredit.CRD && (decimal)prBalanceRow["AMOUNT"] < 0m)
                {
                    string creditDetailSql = "insert into " + this.mNewDatabaseFullName + ".BALANCE_DETAIL(PR_KEY,FR_KEY,PR_DETAIL_ID,EXPENSE_ID,JOB_ID,WAREHOUSE_ID,ITEM_ID,LOT_NO,RECEIVE_DATE,MANU_DATE,EXPIRE_DATE,QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA) values(@PR_KEY,@FR_KEY,@PR_DETAIL_ID,@EXPENSE_ID,@JOB_ID,@WAREHOUSE_ID,@ITEM_ID,@LOT_NO,@RECEIVE_DATE,@MANU_DATE,@EXPIRE_DATE,@QUANTITY,@QUANTITY_EXTRA,@UNIT_PRICE,@AMOUNT,@AMOUNT_ORIG,@AMOUNT_EXTRA)";
                    DbCommand creditDetailCommand = this.mDbNew.GetSqlStringCommand(creditDetailSql);
                    this.mDbNew.AddInParameter(creditDetailCommand, "PR_KEY", DbType.Guid, System.Guid.NewGuid());
                    this.mDbNew.AddInParameter(creditDetailCommand, "FR_KEY", DbType.Guid, pr_key);
                    this.mDbNew.AddInParameter(creditDetailCommand, "PR_DETAIL_ID", DbType.String, prBalanceRow["PR_DETAIL_ID"]);
                    this.mDbNew.AddInParameter(creditDetailCommand, "EXPENSE_ID", DbType.String, string.Empty);
                    this.mDbNew.AddInParameter(creditDetailCommand, "JOB_ID", DbType.String, string.Empty);
                    this.mDbNew.AddInParameter(creditDetailCommand, "WAREHOUSE_ID", DbType.String, string.Empty);
                    this.mDbNew.AddInParameter(creditDetailCommand, "ITEM_ID", DbType.String, string.Empty);
                    this.mDbNew.AddInParameter(creditDetailCommand, "LOT_NO", DbType.String, string.Empty);
                    this.mDbNew.AddInParameter(creditDetailCommand, "RECEIVE_DATE", DbType.Date, System.DateTime.Today);
                    this.mDbNew.AddInParameter(creditDetailCommand, "MANU_DATE", DbType.Date, System.DateTime.Today);
                    this.mDbNew.AddInParameter(creditDetailCommand, "EXPIRE_DATE", DbType.Date, System.DateTime.Today);
                    this.mDbNew.AddInParameter(creditDetailCommand, "QUANTITY", DbType.Currency, 0);
                    this.mDbNew.AddInParameter(creditDetailCommand, "QUANTITY_EXTRA", DbType.Currency, 0);
                    this.mDbNew.AddInParameter(creditDetailCommand, "UNIT_PRICE", DbType.Currency, 0);
                    // All three amounts are negated so they are stored as positive credit figures;
                    // AMOUNT -75 becomes 75, and AMOUNT_ORIG and AMOUNT_EXTRA are flipped the same
                    // way whatever their own sign.
                    this.mDbNew.AddInParameter(creditDetailCommand, "AMOUNT", DbType.Currency, (decimal)prBalanceRow["AMOUNT"] * -1m);
                    this.mDbNew.AddInParameter(creditDetailCommand, "AMOUNT_ORIG", DbType.Currency, (decimal)prBalanceRow["AMOUNT_ORIG"] * -1m);
                    this.mDbNew.AddInParameter(creditDetailCommand, "AMOUNT_EXTRA", DbType.Currency, (decimal)prBalanceRow["AMOUNT_EXTRA"] * -1m);
                    this.mDbNew.ExecuteNonQuery(creditDetailCommand);
                }
            }
        }
        /// <summary>
        /// Rebuilds the target's WAREHOUSE_BALANCE from scratch with ending stock taken from the
        /// warehouse balance report for the current year.
        /// </summary>
        private void TransferWarehouse()
        {
            this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from WAREHOUSE_BALANCE"));
            Rpt_WarehouseBalanceLargeData rpt_WarehouseBalanceLargeData = new Rpt_WarehouseBalanceLargeData("RPT_WAREHOUSEBALANCE", base.GARRERIAMain);
            // This is the same period TransferTool uses, built from the first-year start, the
            // current-year start and the current-year end.
            rpt_WarehouseBalanceLargeData.ReportPeriod = new Base.Systems.ReportPeriod(string.Empty, base.GARRERIAMain.DayStartOfFirstYear, base.GARRERIAMain.DayStartOfCurrentYear, base.GARRERIAMain.DayEndOfCurrentYear, base.GARRERIAMain.DayStartOfCurrentYear);
            rpt_WarehouseBalanceLargeData.FilterString = "1=1";
            bool hasWarehouseGroup = false;
            // The loop reads five Group_Field entries, so the report must expose at least five. If
            // WAREHOUSE_ID is not among them, slot 0 is overwritten so that the ending balances
            // stay split by warehouse.
            for (int i = 0; i < 5; i++)
            {
                if (rpt_WarehouseBalanceLargeData.Group_Field[i] == "WAREHOUSE_ID")
                {
                    hasWarehouseGroup = true;
                }
            }
            if (!hasWarehouseGroup)
            {
                rpt_WarehouseBalanceLargeData.Group_Field[0] = "WAREHOUSE_ID";
            }
            new GARRERIA.ReportBase.ReportManager(rpt_WarehouseBalanceLargeData, base.GARRERIAMain).RunReportDataNoUpdate();
            // The loop below reads MYTEMP, so every column it uses must appear either in the key
            // list (organization, account, warehouse, item, unit price) or in the list of ending
            // quantity and amount columns.
            Functions.GroupTable(rpt_WarehouseBalanceLargeData.DataSet, rpt_WarehouseBalanceLargeData.Template_Table_Tmp, "MYTEMP", "ORGANIZATION_ID,ACCOUNT_ID,WAREHOUSE_ID,ITEM_ID,UNIT_PRICE", "QTY_ENDING,QTY_ENDING_EXTRA,AMOUNT_ENDING,AMOUNT_ENDING_EXTRA");
            foreach (DataRow balanceRow in rpt_WarehouseBalanceLargeData.DataSet.Tables["MYTEMP"].Rows)
            {
                string commandText = "insert into " + this.mNewDatabaseFullName + ".WAREHOUSE_BALANCE(PR_KEY,TRAN_DATE,ORGANIZATION_ID,ACCOUNT_ID,WAREHOUSE_ID,ITEM_ID,QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,AMOUNT_EXTRA,USER_ID,LOT_NO,RECEIVE_DATE,MANU_DATE,EXPIRE_DATE) values(@PR_KEY,@TRAN_DATE,@ORGANIZATION_ID,@ACCOUNT_ID,@WAREHOUSE_ID,@ITEM_ID,@QUANTITY,@QUANTITY_EXTRA,@UNIT_PRICE,@AMOUNT,@AMOUNT_EXTRA,@USER_ID,@LOT_NO,@RECEIVE_DATE,@MANU_DATE,@EXPIRE_DATE)";
                DbCommand sqlStringCommand = this.mDbNew.GetSqlStringCommand(commandText);
                System.Guid prKey = System.Guid.NewGuid();
                this.mDbNew.AddInParameter(sqlStringCommand, "PR_KEY", DbType.Guid, prKey);
                // Stock rows get the new start date; the lot number is blank and the receive,
                // manufacture and expiry dates are set to the current year's last day.
                this.mDbNew.AddInParameter(sqlStringCommand, "TRAN_DATE", DbType.Date, this.txtNewStartDate.DateTime.EditValue);
                this.mDbNew.AddInParameter(sqlStringCommand, "ORGANIZATION_ID", DbType.String, balanceRow["ORGANIZATION_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "ACCOUNT_ID", DbType.String, balanceRow["ACCOUNT_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "WAREHOUSE_ID", DbType.String, balanceRow["WAREHOUSE_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "ITEM_ID", DbType.String, balanceRow["ITEM_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "QUANTITY", DbType.Currency, balanceRow["QTY_ENDING"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "QUANTITY_EXTRA", DbType.Currency, balanceRow["QTY_ENDING_EXTRA"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "UNIT_PRICE", DbType.Currency, balanceRow["UNIT_PRICE"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "AMOUNT", DbType.Currency, balanceRow["AMOUNT_ENDING"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "AMOUNT_EXTRA", DbType.Currency, balanceRow["AMOUNT_ENDING_EXTRA"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "USER_ID", DbType.String, base.GARRERIAMain.UserInfo.UserID);
                this.mDbNew.AddInParameter(sqlStringCommand, "LOT_NO", DbType.String, string.Empty);
                this.mDbNew.AddInParameter(sqlStringCommand, "RECEIVE_DATE", DbType.Date, base.GARRERIAMain.DayEndOfCurrentYear);
                this.mDbNew.AddInParameter(sqlStringCommand, "MANU_DATE", DbType.Date, base.GARRERIAMain.DayEndOfCurrentYear);
                this.mDbNew.AddInParameter(sqlStringCommand, "EXPIRE_DATE", DbType.Date, base.GARRERIAMain.DayEndOfCurrentYear);
                this.mDbNew.ExecuteNonQuery(sqlStringCommand);
            }
        }
        /// <summary>
        /// Clears both work-in-progress beginning tables in the target, then copies the source rows
        /// whose DAY_START is the day after the current year's end. If none exist with that date,
        /// the target tables stay empty.
        /// </summary>
        private void TransferCost()
        {
            this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from CA_BEGINNING_QUANTITY"));
            this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from CA_BEGINNING_AMOUNT"));
            string commandText = "select * from CA_BEGINNING_QUANTITY WHERE DAY_START=" + Functions.ParseDate(base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0));
            DataTable quantityTable = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText), "CA_BEGINNING_QUANTITY");
            foreach (DataRow quantityRow in quantityTable.Rows)
            {
                commandText = "insert into " + this.mNewDatabaseFullName + ".CA_BEGINNING_QUANTITY(PR_KEY,DAY_START,JOB_ID,ITEM_ID,QUANTITY,FINISHED_PERCENTAGE) values(@PR_KEY,@DAY_START,@JOB_ID,@ITEM_ID,@QUANTITY,@FINISHED_PERCENTAGE)";
                DbCommand quantityCommand = this.mDbNew.GetSqlStringCommand(commandText);
                System.Guid quantityPrKey = System.Guid.NewGuid();
                this.mDbNew.AddInParameter(quantityCommand, "PR_KEY", DbType.Guid, quantityPrKey);
                // DAY_START is re-stamped with the new start date and PR_KEY is a new Guid; job,
                // item, quantity and finished percentage are copied unchanged.
                this.mDbNew.AddInParameter(quantityCommand, "DAY_START", DbType.Date, this.txtNewStartDate.DateTime.EditValue);
                this.mDbNew.AddInParameter(quantityCommand, "JOB_ID", DbType.String, quantityRow["JOB_ID"]);
                this.mDbNew.AddInParameter(quantityCommand, "ITEM_ID", DbType.String, quantityRow["ITEM_ID"]);
                this.mDbNew.AddInParameter(quantityCommand, "QUANTITY", DbType.Currency, quantityRow["QUANTITY"]);
                this.mDbNew.AddInParameter(quantityCommand, "FINISHED_PERCENTAGE", DbType.Currency, quantityRow["FINISHED_PERCENTAGE"]);
                this.mDbNew.ExecuteNonQuery(quantityCommand);
            }
            // The same date filter is applied to the amount table, and its rows are re-stamped the
            // same way.
            commandText = "select * from CA_BEGINNING_AMOUNT WHERE DAY_START=" + Functions.ParseDate(base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0));
            DataTable amountTable = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText), "CA_BEGINNING_AMOUNT");
            foreach (DataRow amountRow in amountTable.Rows)
            {
                commandText = "insert into " + this.mNewDatabaseFullName + ".CA_BEGINNING_AMOUNT(PR_KEY,DAY_START,JOB_ID,EXPENSE_CLASS_ID,AMOUNT,AMOUNT_EXTRA) values(@PR_KEY,@DAY_START,@JOB_ID,@EXPENSE_CLASS_ID,@AMOUNT,@AMOUNT_EXTRA)";
                DbCommand amountCommand = this.mDbNew.GetSqlStringCommand(commandText);
                System.Guid amountPrKey = System.Guid.NewGuid();
                this.mDbNew.AddInParameter(amountCommand, "PR_KEY", DbType.Guid, amountPrKey);
                this.mDbNew.AddInParameter(amountCommand, "DAY_START", DbType.Date, this.txtNewStartDate.DateTime.EditValue);
                this.mDbNew.AddInParameter(amountCommand, "JOB_ID", DbType.String, amountRow["JOB_ID"]);
                this.mDbNew.AddInParameter(amountCommand, "EXPENSE_CLASS_ID", DbType.String, amountRow["EXPENSE_CLASS_ID"]);
                this.mDbNew.AddInParameter(amountCommand, "AMOUNT", DbType.Currency, amountRow["AMOUNT"]);
                this.mDbNew.AddInParameter(amountCommand, "AMOUNT_EXTRA", DbType.Currency, amountRow["AMOUNT_EXTRA"]);
                this.mDbNew.ExecuteNonQuery(amountCommand);
            }
        }
        /// <summary>
        /// Removes target TOOL_ALLOCATION rows dated on or before the current year's end and keeps
        /// any later ones. The copied rows keep their original TRAN_DATE, so running this again
        /// replaces them instead of adding duplicates.
        /// </summary>
        private void TransferTool()
        {
            this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from TOOL_ALLOCATION WHERE TRAN_DATE <=" + Functions.ParseDate(base.GARRERIAMain.DayEndOfCurrentYear)));
            int amountDecimals = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            Tool_Allocation tool_Allocation = new Tool_Allocation(base.GARRERIAMain)
            {
                DataPeriod = new Base.Systems.ReportPeriod(string.Empty, base.GARRERIAMain.DayStartOfFirstYear, base.GARRERIAMain.DayStartOfCurrentYear, base.GARRERIAMain.DayEndOfCurrentYear, base.GARRERIAMain.DayStartOfCurrentYear)
            };
            // LoadData fills the DataTable read below for the period set above.
            tool_Allocation.LoadData();
            foreach (DataRow allocationRow in tool_Allocation.DataTable.Rows)
            {
                string commandText = "insert into " + this.mNewDatabaseFullName + ".TOOL_ALLOCATION(PR_KEY,PR_KEY_CTU,TRAN_ID,TRAN_DATE,TRAN_NO,DESCRIPTION,ITEM_ID,QUANTITY,COST_AMOUNT,COST_AMOUNT_EXTRA,ORIG_COST_AMOUNT,ORIG_COST_AMOUNT_EXTRA,ALLOCATION_METHOD,ALLOCATION_RATE,ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ACCOUNT_ID,PR_DETAIL_ID,EXPENSE_ID,JOB_ID,ORGANIZATION_ID) values(@PR_KEY,@PR_KEY_CTU,@TRAN_ID,@TRAN_DATE,@TRAN_NO,@DESCRIPTION,@ITEM_ID,@QUANTITY,@COST_AMOUNT,@COST_AMOUNT_EXTRA,@ORIG_COST_AMOUNT,@ORIG_COST_AMOUNT_EXTRA,@ALLOCATION_METHOD,@ALLOCATION_RATE,@ACCOUNT_ID,@ACCOUNT_ID_CONTRA,@EXPENSE_ACCOUNT_ID,@PR_DETAIL_ID,@EXPENSE_ID,@JOB_ID,@ORGANIZATION_ID)";
                DbCommand sqlStringCommand = this.mDbNew.GetSqlStringCommand(commandText);
                System.Guid allocationPrKey = System.Guid.NewGuid();
                this.mDbNew.AddInParameter(sqlStringCommand, "PR_KEY", DbType.Guid, allocationPrKey);
                this.mDbNew.AddInParameter(sqlStringCommand, "PR_KEY_CTU", DbType.Guid, allocationRow["PR_KEY_CTU"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "TRAN_ID", DbType.String, allocationRow["TRAN_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "TRAN_DATE", DbType.Date, allocationRow["TRAN_DATE"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "TRAN_NO", DbType.String, allocationRow["TRAN_NO"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "DESCRIPTION", DbType.String, allocationRow["DESCRIPTION"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "ITEM_ID", DbType.String, allocationRow["ITEM_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "QUANTITY", DbType.Currency, allocationRow["QUANTITY"]);
                // In the target the remaining amount becomes the cost, while the original cost
                // moves to the ORIG_COST columns; for example cost 1200 with 400 remaining is
                // stored as COST_AMOUNT 400 and ORIG_COST_AMOUNT 1200.
                this.mDbNew.AddInParameter(sqlStringCommand, "COST_AMOUNT", DbType.Currency, allocationRow["REMAIN_AMOUNT"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "COST_AMOUNT_EXTRA", DbType.Currency, allocationRow["REMAIN_AMOUNT_EXTRA"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "ORIG_COST_AMOUNT", DbType.Currency, allocationRow["COST_AMOUNT"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "ORIG_COST_AMOUNT_EXTRA", DbType.Currency, allocationRow["COST_AMOUNT_EXTRA"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "ALLOCATION_METHOD", DbType.String, allocationRow["ALLOCATION_METHOD"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "ALLOCATION_RATE", DbType.Currency, allocationRow["ALLOCATION_RATE"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "ACCOUNT_ID", DbType.String, allocationRow["ACCOUNT_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "ACCOUNT_ID_CONTRA", DbType.String, allocationRow["ACCOUNT_ID_CONTRA"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "EXPENSE_ACCOUNT_ID", DbType.String, allocationRow["EXPENSE_ACCOUNT_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "PR_DETAIL_ID", DbType.String, allocationRow["PR_DETAIL_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "EXPENSE_ID", DbType.String, allocationRow["EXPENSE_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "JOB_ID", DbType.String, allocationRow["JOB_ID"]);
                this.mDbNew.AddInParameter(sqlStringCommand, "ORGANIZATION_ID", DbType.String, allocationRow["ORGANIZATION_ID"]);
                this.mDbNew.ExecuteNonQuery(sqlStringCommand);
            }
        }
        /// <summary>
        /// Replaces the target's PAYMENT_BALANCE rows dated the day after the current year's end
        /// with the source rows of that same date, which keep their BALANCE_DATE.
        /// </summary>
        private void TransferPaymentBalance()
        {
            this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from PAYMENT_BALANCE WHERE BALANCE_DATE =" + Functions.ParseDate(base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0))));
            string commandText = "INSERT INTO  " + this.mNewDatabaseFullName + ".PAYMENT_BALANCE SELECT * FROM PAYMENT_BALANCE WHERE BALANCE_DATE=" + Functions.ParseDate(base.GARRERIAMain.DayEndOfCurrentYear.AddDays(1.0));
            // The delete above runs on the target connection, while this cross-database insert
            // runs on the source connection; select * needs both tables to have the same column
            // layout.
            base.GARRERIAMain.DbMain.ExecuteNonQuery(base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText));
        }
        /// <summary>
        /// Creates in the target one balance sale document for a source sale: a header copied from
        /// the source, a single detail line and a debit ledger line, both carrying the remaining
        /// amounts from row. row must supply TRAN_ID, a decimal PR_KEY, REMAIN_AMOUNT and
        /// REMAIN_AMOUNT_ORIG.
        /// </summary>
        private void TransferSaleDetail(DataRow row)
        {
            SaleManager saleManager;
            if (row["TRAN_ID"].ToString() == TranIDType.Sale)
            {
                saleManager = new SaleManager(base.GARRERIAMain, TranIDType.Sale);
            }
            else
            {
                saleManager = new SaleManager(base.GARRERIAMain, TranIDType.Pthuk);
            }
            saleManager.LoadRecordWithPrkey((decimal)row["PR_KEY"]);
            DataSet targetDataSet = new DataSet();
            // "WHERE 1=0" returns no rows but loads each target table's columns, so the new rows
            // match the target's layout.
            this.mDbNew.LoadDataSet(this.mDbNew.GetSqlStringCommand("select * from LEDGER WHERE 1=0"), targetDataSet, "LEDGER");
            this.mDbNew.LoadDataSet(this.mDbNew.GetSqlStringCommand("select * from SALE WHERE 1=0"), targetDataSet, "SALE");
            this.mDbNew.LoadDataSet(this.mDbNew.GetSqlStringCommand("select * from SALE_DETAIL WHERE 1=0"), targetDataSet, "SALE_DETAIL");
            // Nothing is written unless the source sale has a header and at least one detail line.
            if (saleManager.sale.DataTable.Rows.Count > 0 && saleManager.sale_detail.DataTable.Rows.Count > 0)
            {
                DataRow saleRow = targetDataSet.Tables["SALE"].NewRow();
                saleRow["TRAN_ID"] = TranIDType.SaleBalance;
                // Rows are added to their tables before they are filled, so their state is Added
                // and UpdateDataSet inserts them.
                targetDataSet.Tables["SALE"].Rows.Add(saleRow);
                this.CopyRow(saleManager.sale.DataTable.Rows[0], saleRow);
                DataRow saleDetailRow = targetDataSet.Tables["SALE_DETAIL"].NewRow();
                targetDataSet.Tables["SALE_DETAIL"].Rows.Add(saleDetailRow);
                // ProcessNewRow puts a default into every column first, and only the fields set
                // below are then overwritten.
                this.ProcessNewRow(saleDetailRow);
                DataRow ledgerRow = targetDataSet.Tables["LEDGER"].NewRow();
                targetDataSet.Tables["LEDGER"].Rows.Add(ledgerRow);
                this.ProcessNewRow(ledgerRow);
                // Because TRAN_ID is set after CopyRow, Pthuk is the value that gets saved, not
                // the one copied from the source.
                saleRow["TRAN_ID"] = TranIDType.Pthuk;
                saleRow["PR_KEY"] = System.Guid.NewGuid();
                saleDetailRow["PR_KEY"] = System.Guid.NewGuid();
                // The new keys link the detail to the header through FR_KEY, and the ledger line
                // to both through PR_KEY and PR_KEY_DETAIL.
                saleDetailRow["FR_KEY"] = saleRow["PR_KEY"];
                saleDetailRow["ITEM_ID"] = string.Empty;
                saleDetailRow["DESCRIPTION"] = saleRow["COMMENTS"];
                saleDetailRow["DESCRIPTION_ULS"] = saleRow["COMMENTS"];
                // A single detail line carries the open remaining amount in place of the source's
                // individual lines.
                saleDetailRow["AMOUNT"] = row["REMAIN_AMOUNT"];
                saleDetailRow["AMOUNT_ORIG"] = row["REMAIN_AMOUNT_ORIG"];
                saleDetailRow["TOTAL_AMOUNT"] = row["REMAIN_AMOUNT"];
                saleDetailRow["TOTAL_AMOUNT_ORIG"] = row["REMAIN_AMOUNT_ORIG"];
                ledgerRow["TRAN_ID"] = TranIDType.Pthuk;
                ledgerRow["PR_KEY"] = saleRow["PR_KEY"];
                ledgerRow["PR_KEY_DETAIL"] = saleDetailRow["PR_KEY"];
                ledgerRow["DEBIT_CREDIT"] = DebitCredit.DEB;
                ledgerRow["TRAN_DATE"] = saleRow["TRAN_DATE"];
                ledgerRow["TRAN_NO"] = saleRow["TRAN_NO"];
                ledgerRow["DESCRIPTION"] = saleRow["COMMENTS"];
                ledgerRow["ACCOUNT_ID"] = saleRow["ACCOUNT_ID_PR"];
                ledgerRow["CURRENCY_ID"] = saleRow["CURRENCY_ID"];
                ledgerRow["EXCHANGE_RATE"] = saleRow["EXCHANGE_RATE"];
                ledgerRow["EXCHANGE_RATE_EXTRA"] = saleRow["EXCHANGE_RATE_EXTRA"];
                ledgerRow["AMOUNT"] = row["REMAIN_AMOUNT"];
                ledgerRow["AMOUNT_ORIG"] = row["REMAIN_AMOUNT_ORIG"];
                ledgerRow["AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, ledgerRow["CURRENCY_ID"].ToString(), ledgerRow["AMOUNT_ORIG"], ledgerRow["AMOUNT"], ledgerRow["EXCHANGE_RATE_EXTRA"]);
                // The header, the detail and the ledger line are saved in that order, each with an
                // insert command built for its table; with Standard behaviour a failing row stops
                // the update of that table.
                this.mDbNew.UpdateDataSet(targetDataSet, "SALE", this.mDbNew.CreateInsertCommand("SALE", targetDataSet.Tables["SALE"]), null, null, UpdateBehavior.Standard);
                this.mDbNew.UpdateDataSet(targetDataSet, "SALE_DETAIL", this.mDbNew.CreateInsertCommand("SALE_DETAIL", targetDataSet.Tables["SALE_DETAIL"]), null, null, UpdateBehavior.Standard);
                this.mDbNew.UpdateDataSet(targetDataSet, "LEDGER", this.mDbNew.CreateInsertCommand("LEDGER", targetDataSet.Tables["LEDGER"]), null, null, UpdateBehavior.Standard);
            }
        }
        /// <summary>
        /// Clears the target's purchase documents dated up to the current year's end, their
        /// orphaned details and their ledger lines for the three purchase transaction types. It
        /// then reopens, through the per-row overload, each source purchase that still has an
        /// unpaid original-currency amount.
        /// </summary>
        private void TransferPurchaseDetail()
        {
            this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from PURCHASE WHERE TRAN_DATE <=" + Functions.ParseDate(base.GARRERIAMain.DayEndOfCurrentYear)));
            this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from PURCHASE_DETAIL WHERE NOT EXISTS(SELECT 'TRUE' FROM PURCHASE WHERE PURCHASE.PR_KEY=PURCHASE_DETAIL.FR_KEY)"));
            this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from LEDGER WHERE (TRAN_ID='" + TranIDType.NKhau + "' or TRAN_ID='" + TranIDType.Purchase + "' or TRAN_ID='" + TranIDType.Ptk + "') and TRAN_DATE <=" + Functions.ParseDate(base.GARRERIAMain.DayEndOfCurrentYear)));
            // Per purchase the remaining amount is the sum of line amount minus discount plus VAT,
            // less payments, and in base currency less adjusted amounts as well. For example a
            // line of 1000 with discount 100, VAT 90 and one payment of 500 leaves 490. A purchase
            // with no payment keeps its full amount because of the left join.
            string commandText = "select PURCHASE.TRAN_ID,PURCHASE.PR_KEY,SUM(PURCHASE_DETAIL.AMOUNT_ORIG - PURCHASE_DETAIL.DISCOUNT_AMOUNT_ORIG + PURCHASE_DETAIL.VAT_TAX_AMOUNT_ORIG -ISNULL(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,0) ) AS REMAIN_AMOUNT_ORIG,SUM(PURCHASE_DETAIL.AMOUNT - PURCHASE_DETAIL.DISCOUNT_AMOUNT + PURCHASE_DETAIL.VAT_TAX_AMOUNT -ISNULL(PURCHASE_PAYMENT.PAYMENT_AMOUNT,0)-ISNULL(PURCHASE_PAYMENT.ADJUSTED_AMOUNT,0)) AS REMAIN_AMOUNT  FROM PURCHASE INNER JOIN PURCHASE_DETAIL ON PURCHASE.PR_KEY=PURCHASE_DETAIL.FR_KEY LEFT JOIN PURCHASE_PAYMENT ON PURCHASE.PR_KEY=PURCHASE_PAYMENT.FR_KEY WHERE PURCHASE.TRAN_ID='" + TranIDType.NKhau + "' or  PURCHASE.TRAN_ID='" + TranIDType.Purchase + "' or PURCHASE.TRAN_ID='" + TranIDType.Ptk + "' GROUP BY PURCHASE.PR_KEY,PURCHASE.TRAN_ID";
            DataTable remainTable = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText), "PURCHASE_REMAIN");
            foreach (DataRow remainRow in remainTable.Rows)
            {
                // Only the original-currency remainder is tested; a purchase whose base remainder
                // alone is non-zero is not reopened.
                if ((decimal)remainRow["REMAIN_AMOUNT_ORIG"] != 0m)
                {
                    this.TransferPurchaseDetail(remainRow);
                }
            }
        }
        /// <summary>
        /// Same scheme as TransferSaleDetail for purchases. Any TRAN_ID other than Purchase or
        /// NKhau is loaded as Ptk, and the saved header and ledger line always carry Ptk.
        /// </summary>
        private void TransferPurchaseDetail(DataRow row)
        {
            PurchaseManager purchaseManager;
            if (row["TRAN_ID"].ToString() == TranIDType.Purchase)
            {
                purchaseManager = new PurchaseManager(base.GARRERIAMain, TranIDType.Purchase);
            }
            else if (row["TRAN_ID"].ToString() == TranIDType.NKhau)
            {
                purchaseManager = new PurchaseManager(base.GARRERIAMain, TranIDType.NKhau);
            }
            else
            {
                purchaseManager = new PurchaseManager(base.GARRERIAMain, TranIDType.Ptk);
            }
            purchaseManager.LoadRecordWithPrkey((decimal)row["PR_KEY"]);
            DataSet targetDataSet = new DataSet();
            this.mDbNew.LoadDataSet(this.mDbNew.GetSqlStringCommand("select * from LEDGER WHERE 1=0"), targetDataSet, "LEDGER");
            this.mDbNew.LoadDataSet(this.mDbNew.GetSqlStringCommand("select * from PURCHASE WHERE 1=0"), targetDataSet, "PURCHASE");
            this.mDbNew.LoadDataSet(this.mDbNew.GetSqlStringCommand("select * from PURCHASE_DETAIL WHERE 1=0"), targetDataSet, "PURCHASE_DETAIL");
            if (purchaseManager.purchase.DataTable.Rows.Count > 0 && purchaseManager.purchase_detail.DataTable.Rows.Count > 0)
            {
                DataRow purchaseRow = targetDataSet.Tables["PURCHASE"].NewRow();
                targetDataSet.Tables["PURCHASE"].Rows.Add(purchaseRow);
                purchaseRow["TRAN_ID"] = TranIDType.PurchaseBalance;
                this.CopyRow(purchaseManager.purchase.DataTable.Rows[0], purchaseRow);
                DataRow purchaseDetailRow = targetDataSet.Tables["PURCHASE_DETAIL"].NewRow();
                targetDataSet.Tables["PURCHASE_DETAIL"].Rows.Add(purchaseDetailRow);
                this.ProcessNewRow(purchaseDetailRow);
                DataRow ledgerRow = targetDataSet.Tables["LEDGER"].NewRow();
                targetDataSet.Tables["LEDGER"].Rows.Add(ledgerRow);
                this.ProcessNewRow(ledgerRow);
                // Set after CopyRow, so Ptk replaces the TRAN_ID copied from the source document.
                purchaseRow["TRAN_ID"] = TranIDType.Ptk;
                purchaseRow["PR_KEY"] = System.Guid.NewGuid();
                purchaseDetailRow["PR_KEY"] = System.Guid.NewGuid();
                purchaseDetailRow["FR_KEY"] = purchaseRow["PR_KEY"];
                purchaseDetailRow["ITEM_ID"] = string.Empty;
                purchaseDetailRow["DESCRIPTION"] = purchaseRow["COMMENTS"];
                purchaseDetailRow["DESCRIPTION_ULS"] = purchaseRow["COMMENTS"];
                purchaseDetailRow["AMOUNT"] = row["REMAIN_AMOUNT"];
                purchaseDetailRow["AMOUNT_ORIG"] = row["REMAIN_AMOUNT_ORIG"];
                purchaseDetailRow["TOTAL_AMOUNT"] = row["REMAIN_AMOUNT"];
                purchaseDetailRow["TOTAL_AMOUNT_ORIG"] = row["REMAIN_AMOUNT_ORIG"];
                ledgerRow["TRAN_ID"] = TranIDType.Ptk;
                ledgerRow["PR_KEY"] = purchaseRow["PR_KEY"];
                ledgerRow["PR_KEY_DETAIL"] = purchaseDetailRow["PR_KEY"];
                ledgerRow["DEBIT_CREDIT"] = DebitCredit.DEB;
                ledgerRow["TRAN_DATE"] = purchaseRow["TRAN_DATE"];
                ledgerRow["TRAN_NO"] = purchaseRow["TRAN_NO"];
                ledgerRow["DESCRIPTION"] = purchaseRow["COMMENTS"];
                ledgerRow["ACCOUNT_ID"] = purchaseRow["ACCOUNT_ID_PR"];
                ledgerRow["CURRENCY_ID"] = purchaseRow["CURRENCY_ID"];
                ledgerRow["EXCHANGE_RATE"] = purchaseRow["EXCHANGE_RATE"];
                ledgerRow["EXCHANGE_RATE_EXTRA"] = purchaseRow["EXCHANGE_RATE_EXTRA"];
                ledgerRow["AMOUNT"] = row["REMAIN_AMOUNT"];
                ledgerRow["AMOUNT_ORIG"] = row["REMAIN_AMOUNT_ORIG"];
                ledgerRow["AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, ledgerRow["CURRENCY_ID"].ToString(), ledgerRow["AMOUNT"], ledgerRow["AMOUNT_ORIG"], ledgerRow["EXCHANGE_RATE_EXTRA"]);
                this.mDbNew.UpdateDataSet(targetDataSet, "PURCHASE", this.mDbNew.CreateInsertCommand("PURCHASE", targetDataSet.Tables["PURCHASE"]), null, null, UpdateBehavior.Standard);
                this.mDbNew.UpdateDataSet(targetDataSet, "PURCHASE_DETAIL", this.mDbNew.CreateInsertCommand("PURCHASE_DETAIL", targetDataSet.Tables["PURCHASE_DETAIL"]), null, null, UpdateBehavior.Standard);
                this.mDbNew.UpdateDataSet(targetDataSet, "LEDGER", this.mDbNew.CreateInsertCommand("LEDGER", targetDataSet.Tables["LEDGER"]), null, null, UpdateBehavior.Standard);
            }
        }
        /// <summary>
        /// Rebuilds the target's ASSET and ASSET_DETAIL tables from the source assets whose
        /// liquid_date is empty, carrying only the details with no END_DATE and resetting their
        /// depreciation figures so the new year starts from current values.
        /// </summary>
        private void TransferFA()
        {
            this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from ASSET"));
            this.mDbNew.ExecuteNonQuery(this.mDbNew.GetSqlStringCommand("delete from ASSET_DETAIL"));
            string commandText = "select PR_KEY FROM ASSET";
            DataTable assetKeyTable = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText), "ASSET");
            AssetManager assetManager = new AssetManager(base.GARRERIAMain, TranIDType.Asset);
            // A single DataSet is used for every asset; rows saved by an earlier UpdateDataSet are
            // normally accepted and become Unchanged, so they are not inserted again.
            DataSet targetDataSet = new DataSet();
            this.mDbNew.LoadDataSet(this.mDbNew.GetSqlStringCommand("select * from ASSET WHERE 1=0"), targetDataSet, "ASSET");
            this.mDbNew.LoadDataSet(this.mDbNew.GetSqlStringCommand("select * from ASSET_DETAIL WHERE 1=0"), targetDataSet, "ASSET_DETAIL");
            foreach (DataRow assetKeyRow in assetKeyTable.Rows)
            {
                assetManager.LoadRecordWithPrkey(assetKeyRow["PR_KEY"]);
                // The asset is skipped when it has no header, no detail rows, or a liquid_date.
                if (assetManager.asset.DataTable.Rows.Count > 0 && assetManager.asset_detail.DataTable.Rows.Count > 0 && assetManager.asset.DataTable.Rows[0]["liquid_date"] == System.DBNull.Value)
                {
                    DataRow assetRow = targetDataSet.Tables["ASSET"].NewRow();
                    targetDataSet.Tables["ASSET"].Rows.Add(assetRow);
                    this.CopyRow(assetManager.asset.DataTable.Rows[0], assetRow);
                    // A new key keeps the target's asset independent of the source key; its
                    // details are re-linked to it through FR_KEY.
                    assetRow["PR_KEY"] = System.Guid.NewGuid();
                    foreach (DataRow detailRow in assetManager.asset_detail.DataTable.Rows)
                    {
                        // Only the details that are still open, with END_DATE empty, are carried
                        // forward.
                        if (detailRow["END_DATE"] == System.DBNull.Value)
                        {
                            DataRow assetDetailRow = targetDataSet.Tables["ASSET_DETAIL"].NewRow();
                            targetDataSet.Tables["ASSET_DETAIL"].Rows.Add(assetDetailRow);
                            this.CopyRow(detailRow, assetDetailRow);
                            assetDetailRow["PR_KEY"] = System.Guid.NewGuid();
                            assetDetailRow["FR_KEY"] = assetRow["PR_KEY"];
                            // Each value here reads a column that was already set, so the order
                            // matters: DEP_VALUE_INCREASE reads DEP_VALUE_ORIG after it has taken
                            // the current depreciation. VALUE_ORIG 1200, DEP_VALUE_CURRENT 300 and
                            // REMAIN_VALUE_CURRENT 900 give VALUE_INCREASE 1200, DEP_VALUE_ORIG
                            // 300, DEP_VALUE_INCREASE 300, DEP_VALUE_ACCU 0 and REMAIN_VALUE_ORIG
                            // 900.
                            assetDetailRow["VALUE_INCREASE"] = assetDetailRow["VALUE_ORIG"];
                            assetDetailRow["DEP_VALUE_PREVIOUS"] = 0;
                            assetDetailRow["DEP_VALUE_ORIG"] = assetDetailRow["DEP_VALUE_CURRENT"];
                            assetDetailRow["DEP_VALUE_INCREASE"] = assetDetailRow["DEP_VALUE_ORIG"];
                            assetDetailRow["DEP_VALUE_ACCU"] = 0;
                            assetDetailRow["REMAIN_VALUE_ORIG"] = assetDetailRow["REMAIN_VALUE_CURRENT"];
                            // The EXTRA columns are reset by the same rules as the base columns
                            // above.
                            assetDetailRow["VALUE_INCREASE_EXTRA"] = assetDetailRow["VALUE_ORIG_EXTRA"];
                            assetDetailRow["DEP_VALUE_PREVIOUS_EXTRA"] = 0;
                            assetDetailRow["DEP_VALUE_ORIG_EXTRA"] = assetDetailRow["DEP_VALUE_CURRENT_EXTRA"];
                            assetDetailRow["DEP_VALUE_INCREASE_EXTRA"] = assetDetailRow["DEP_VALUE_ORIG_EXTRA"];
                            assetDetailRow["DEP_VALUE_ACCU_EXTRA"] = 0;
                            assetDetailRow["REMAIN_VALUE_ORIG_EXTRA"] = assetDetailRow["REMAIN_VALUE_CURRENT_EXTRA"];
                            assetDetailRow.EndEdit();
                        }
                    }
                    if (targetDataSet.Tables["ASSET_DETAIL"].Rows.Count > 0)
                    {
                        // The header is saved before its detail rows.
                        this.mDbNew.UpdateDataSet(targetDataSet, "ASSET", this.mDbNew.CreateInsertCommand("ASSET", targetDataSet.Tables["ASSET"]), null, null, UpdateBehavior.Standard);
                        this.mDbNew.UpdateDataSet(targetDataSet, "ASSET_DETAIL", this.mDbNew.CreateInsertCommand("ASSET_DETAIL", targetDataSet.Tables["ASSET_DETAIL"]), null, null, UpdateBehavior.Standard);
                    }
                }
            }
        }
        /// <summary>
        /// Copies the value of every destination column that also exists in the source, matched by
        /// name; destination-only columns keep what they had, source-only columns are ignored, and
        /// the types must be compatible.
        /// </summary>
        private void CopyRow(DataRow sourcerow, DataRow desrow)
        {
            foreach (System.Data.DataColumn column in desrow.Table.Columns)
            {
                if (sourcerow.Table.Columns.IndexOf(column.ColumnName) >= 0)
                {
                    desrow[column.ColumnName] = sourcerow[column.ColumnName];
                }
            }
        }
        /// <summary>
        /// Gives every column of a new row a starting value so that no field is left DBNull.
        /// Name-specific rules take precedence over type rules, so USER_ID gets the current user
        /// rather than an empty string. ACTIVE and LIST_ORDER get 1, strings get empty, dates get
        /// the working day, and every other type gets 0.
        /// </summary>
        private void ProcessNewRow(DataRow newrow)
        {
            foreach (System.Data.DataColumn column in newrow.Table.Columns)
            {
                if (column.ColumnName == "USER_ID")
                {
                    newrow[column.ColumnName] = base.GARRERIAMain.UserInfo.UserID;
                }
                else if (column.ColumnName == "ACTIVE")
                {
                    newrow[column.ColumnName] = 1;
                }
                else if (column.ColumnName == "LIST_ORDER")
                {
                    newrow[column.ColumnName] = 1;
                }
                else if (column.DataType == System.Type.GetType("System.String"))
                {
                    newrow[column.ColumnName] = string.Empty;
                }
                else if (column.DataType == System.Type.GetType("System.DateTime"))
                {
                    newrow[column.ColumnName] = base.GARRERIAMain.WorkingDay;
                }
                else
                {
                    newrow[column.ColumnName] = 0;
                }
            }
        }

        /// <summary>
        /// components is checked for null before it is disposed, and the base form is always given
        /// the chance to release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. cmdOK, cmdClose and chkAccountTransfer each have their own handler, and
        /// both radio buttons share CheckedChanged, which keeps the combo in step with the chosen
        /// scope.
        /// </summary>
        private void InitializeComponent()
        {
            this.txCompanyName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNewStartDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cmdOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupDetail = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.chkListTransfer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkAccountTransfer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.groupAccount = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.rdoAllAccount = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.rdoByAccount = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.txtAccount_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkWarehouseTransfer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkFATransfer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkCostTransfer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkToolTransfer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkAPRTransfer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtDatabaseName = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetail)).BeginInit();
            this.groupDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAccount)).BeginInit();
            this.groupAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.txtDatabaseName);
            this.groupBox.Controls.Add(this.txtNewStartDate);
            this.groupBox.Controls.Add(this.txCompanyName);
            this.groupBox.Location = new System.Drawing.Point(12, 12);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(361, 92);
            // 
            // txCompanyName
            // 
            this.txCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.txCompanyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txCompanyName.HelpText = "";
            this.txCompanyName.LabelLength = 120;
            this.txCompanyName.LabelText = "Tên đơn vị :";
            this.txCompanyName.Location = new System.Drawing.Point(15, 12);
            this.txCompanyName.Name = "txCompanyName";
            this.txCompanyName.Size = new System.Drawing.Size(330, 21);
            this.txCompanyName.TabIndex = 2;
            this.txCompanyName.Text = "Tên đơn vị :";
            // 
            // txtNewStartDate
            // 
            this.txtNewStartDate.BackColor = System.Drawing.Color.Transparent;
            this.txtNewStartDate.HelpText = "";
            this.txtNewStartDate.IsChanged = false;
            this.txtNewStartDate.LabelLength = 120;
            this.txtNewStartDate.LabelText = "Năm chuyển sang:";
            this.txtNewStartDate.Location = new System.Drawing.Point(15, 39);
            this.txtNewStartDate.Name = "txtNewStartDate";
            this.txtNewStartDate.Size = new System.Drawing.Size(330, 21);
            this.txtNewStartDate.TabIndex = 3;
            this.txtNewStartDate.Text = "Năm chuyển sang:";
            // 
            // cmdOK
            // 
            this.cmdOK.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdOK.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdOK.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdOK.Appearance.Options.UseBackColor = true;
            this.cmdOK.Appearance.Options.UseFont = true;
            this.cmdOK.Appearance.Options.UseForeColor = true;
            this.cmdOK.HelpText = "";
            this.cmdOK.Location = new System.Drawing.Point(101, 311);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 21;
            this.cmdOK.Text = "Đồng ý";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(231)))), ((int)(((byte)(237)))), ((int)(((byte)(227)))));
            this.cmdClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdClose.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdClose.Appearance.Options.UseBackColor = true;
            this.cmdClose.Appearance.Options.UseFont = true;
            this.cmdClose.Appearance.Options.UseForeColor = true;
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.HelpText = "";
            this.cmdClose.Location = new System.Drawing.Point(213, 311);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 22;
            this.cmdClose.Text = "Bỏ qua";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // groupDetail
            // 
            this.groupDetail.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupDetail.Appearance.Options.UseBackColor = true;
            this.groupDetail.BorderColor = System.Drawing.Color.Empty;
            this.groupDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupDetail.Controls.Add(this.chkListTransfer);
            this.groupDetail.Controls.Add(this.chkAccountTransfer);
            this.groupDetail.Controls.Add(this.groupAccount);
            this.groupDetail.Controls.Add(this.chkWarehouseTransfer);
            this.groupDetail.Controls.Add(this.chkFATransfer);
            this.groupDetail.Controls.Add(this.chkCostTransfer);
            this.groupDetail.Controls.Add(this.chkToolTransfer);
            this.groupDetail.Controls.Add(this.chkAPRTransfer);
            this.groupDetail.Location = new System.Drawing.Point(12, 109);
            this.groupDetail.Name = "groupDetail";
            this.groupDetail.Size = new System.Drawing.Size(361, 193);
            this.groupDetail.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupDetail.TabIndex = 23;
            // 
            // chkListTransfer
            // 
            this.chkListTransfer.BackColor = System.Drawing.Color.Transparent;
            this.chkListTransfer.HelpText = "";
            this.chkListTransfer.LabelLenght = 202;
            this.chkListTransfer.LabelText = "Chuyển các danh mục";
            this.chkListTransfer.Location = new System.Drawing.Point(15, 16);
            this.chkListTransfer.Name = "chkListTransfer";
            this.chkListTransfer.Size = new System.Drawing.Size(222, 20);
            this.chkListTransfer.TabIndex = 0;
            this.chkListTransfer.Text = "Chuyển các danh mục";
            // 
            // chkAccountTransfer
            // 
            this.chkAccountTransfer.BackColor = System.Drawing.Color.Transparent;
            this.chkAccountTransfer.HelpText = "";
            this.chkAccountTransfer.LabelLenght = 202;
            this.chkAccountTransfer.LabelText = "Chuyển số dư tài khoản";
            this.chkAccountTransfer.Location = new System.Drawing.Point(15, 42);
            this.chkAccountTransfer.Name = "chkAccountTransfer";
            this.chkAccountTransfer.Size = new System.Drawing.Size(222, 20);
            this.chkAccountTransfer.TabIndex = 1;
            this.chkAccountTransfer.Text = "Chuyển số dư tài khoản";
            this.chkAccountTransfer.CheckedChanged += new System.EventHandler(this.chkAccountTransfer_CheckedChanged);
            // 
            // groupAccount
            // 
            this.groupAccount.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupAccount.Appearance.Options.UseBackColor = true;
            this.groupAccount.BorderColor = System.Drawing.Color.Empty;
            this.groupAccount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupAccount.Controls.Add(this.rdoAllAccount);
            this.groupAccount.Controls.Add(this.rdoByAccount);
            this.groupAccount.Controls.Add(this.txtAccount_ID);
            this.groupAccount.Location = new System.Drawing.Point(15, 67);
            this.groupAccount.Name = "groupAccount";
            this.groupAccount.Size = new System.Drawing.Size(330, 38);
            this.groupAccount.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupAccount.TabIndex = 2;
            // 
            // rdoAllAccount
            // 
            this.rdoAllAccount.AutoSize = true;
            this.rdoAllAccount.Checked = true;
            this.rdoAllAccount.HelpText = "";
            this.rdoAllAccount.Location = new System.Drawing.Point(13, 11);
            this.rdoAllAccount.Name = "rdoAllAccount";
            this.rdoAllAccount.Size = new System.Drawing.Size(89, 17);
            this.rdoAllAccount.TabIndex = 62;
            this.rdoAllAccount.TabStop = true;
            this.rdoAllAccount.Text = "Tất cả các tk";
            this.rdoAllAccount.UseVisualStyleBackColor = true;
            this.rdoAllAccount.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rdoByAccount
            // 
            this.rdoByAccount.AutoSize = true;
            this.rdoByAccount.HelpText = "";
            this.rdoByAccount.Location = new System.Drawing.Point(112, 11);
            this.rdoByAccount.Name = "rdoByAccount";
            this.rdoByAccount.Size = new System.Drawing.Size(96, 17);
            this.rdoByAccount.TabIndex = 63;
            this.rdoByAccount.Text = "Một tài  khoản:";
            this.rdoByAccount.UseVisualStyleBackColor = true;
            this.rdoByAccount.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // txtAccount_ID
            // 
            this.txtAccount_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_ID.HelpText = "";
            this.txtAccount_ID.IsChanged = false;
            this.txtAccount_ID.LabelLength = 0;
            this.txtAccount_ID.LabelText = "";
            this.txtAccount_ID.Location = new System.Drawing.Point(211, 8);
            this.txtAccount_ID.Name = "txtAccount_ID";
            this.txtAccount_ID.Size = new System.Drawing.Size(107, 22);
            this.txtAccount_ID.TabIndex = 61;
            // 
            // chkWarehouseTransfer
            // 
            this.chkWarehouseTransfer.BackColor = System.Drawing.Color.Transparent;
            this.chkWarehouseTransfer.HelpText = "";
            this.chkWarehouseTransfer.LabelLenght = 123;
            this.chkWarehouseTransfer.LabelText = "Chuyển tồn kho";
            this.chkWarehouseTransfer.Location = new System.Drawing.Point(15, 111);
            this.chkWarehouseTransfer.Name = "chkWarehouseTransfer";
            this.chkWarehouseTransfer.Size = new System.Drawing.Size(143, 20);
            this.chkWarehouseTransfer.TabIndex = 3;
            this.chkWarehouseTransfer.Text = "Chuyển tồn kho";
            // 
            // chkFATransfer
            // 
            this.chkFATransfer.BackColor = System.Drawing.Color.Transparent;
            this.chkFATransfer.HelpText = "";
            this.chkFATransfer.LabelLenght = 123;
            this.chkFATransfer.LabelText = "Chuyển thẻ tài sản";
            this.chkFATransfer.Location = new System.Drawing.Point(206, 111);
            this.chkFATransfer.Name = "chkFATransfer";
            this.chkFATransfer.Size = new System.Drawing.Size(143, 20);
            this.chkFATransfer.TabIndex = 4;
            this.chkFATransfer.Text = "Chuyển thẻ tài sản";
            // 
            // chkCostTransfer
            // 
            this.chkCostTransfer.BackColor = System.Drawing.Color.Transparent;
            this.chkCostTransfer.HelpText = "";
            this.chkCostTransfer.LabelLenght = 123;
            this.chkCostTransfer.LabelText = "Chuyển chi phí dở dang";
            this.chkCostTransfer.Location = new System.Drawing.Point(15, 137);
            this.chkCostTransfer.Name = "chkCostTransfer";
            this.chkCostTransfer.Size = new System.Drawing.Size(143, 20);
            this.chkCostTransfer.TabIndex = 5;
            this.chkCostTransfer.Text = "Chuyển chi phí dở dang";
            // 
            // chkToolTransfer
            // 
            this.chkToolTransfer.BackColor = System.Drawing.Color.Transparent;
            this.chkToolTransfer.HelpText = "";
            this.chkToolTransfer.LabelLenght = 123;
            this.chkToolTransfer.LabelText = "Chuyển chi phí trả trước";
            this.chkToolTransfer.Location = new System.Drawing.Point(206, 137);
            this.chkToolTransfer.Name = "chkToolTransfer";
            this.chkToolTransfer.Size = new System.Drawing.Size(143, 20);
            this.chkToolTransfer.TabIndex = 7;
            this.chkToolTransfer.Text = "Chuyển chi phí trả trước";
            // 
            // chkAPRTransfer
            // 
            this.chkAPRTransfer.BackColor = System.Drawing.Color.Transparent;
            this.chkAPRTransfer.HelpText = "";
            this.chkAPRTransfer.LabelLenght = 123;
            this.chkAPRTransfer.LabelText = "Chuyển chi tiết công nợ";
            this.chkAPRTransfer.Location = new System.Drawing.Point(15, 163);
            this.chkAPRTransfer.Name = "chkAPRTransfer";
            this.chkAPRTransfer.Size = new System.Drawing.Size(143, 20);
            this.chkAPRTransfer.TabIndex = 6;
            this.chkAPRTransfer.Text = "Chuyển chi tiết công nợ";
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.BackColor = System.Drawing.Color.Transparent;
            this.txtDatabaseName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDatabaseName.HelpText = "";
            this.txtDatabaseName.LabelLength = 120;
            this.txtDatabaseName.LabelText = "Tên data mới:";
            this.txtDatabaseName.Location = new System.Drawing.Point(15, 65);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(330, 21);
            this.txtDatabaseName.TabIndex = 4;
            this.txtDatabaseName.Text = "Tên data mới:";
            // 
            // FrmTransferBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 346);
            this.ControlBox = false;
            this.Controls.Add(this.groupDetail);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmTransferBalance";
            this.Text = "Chuyển số dư sang năm sau";
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.cmdClose, 0);
            this.Controls.SetChildIndex(this.cmdOK, 0);
            this.Controls.SetChildIndex(this.groupDetail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetail)).EndInit();
            this.groupDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAccount)).EndInit();
            this.groupAccount.ResumeLayout(false);
            this.groupAccount.PerformLayout();
            this.ResumeLayout(false);

        }
        private IContainer components;
        private GARRERIADateCom txtNewStartDate;
        private GARRERIATextCom txCompanyName;
        private GARRERIAButton cmdOK;
        private GARRERIAButton cmdClose;
        private GARRERIAShadowPanel groupDetail;
        private GARRERIACheckCom chkAccountTransfer;
        private GARRERIACheckCom chkListTransfer;
        private GARRERIAShadowPanel groupAccount;
        private GARRERIACheckCom chkToolTransfer;
        private GARRERIACheckCom chkAPRTransfer;
        private GARRERIACheckCom chkCostTransfer;
        private GARRERIACheckCom chkFATransfer;
        private GARRERIACheckCom chkWarehouseTransfer;
        private GARRERIARadioButton rdoByAccount;
        private GARRERIARadioButton rdoAllAccount;
        /// <summary>
        /// Read only when rdoByAccount is selected; TransferAccount looks its value up by
        /// ACCOUNT_ID.
        /// </summary>
        private GARRERIAComboCom txtAccount_ID;
        /// <summary>
        /// Holds the target database name that cmdOK_Click uses to build both the connection string
        /// and the three-part table prefix.
        /// </summary>
        private GARRERIATextCom txtDatabaseName;
    }
}
