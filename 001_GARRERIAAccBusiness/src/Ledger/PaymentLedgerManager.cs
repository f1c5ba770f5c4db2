/*
 * Writes, validates and deletes rows of the PAYMENT_LEDGER table. When multi-site replication
 * applies, it also records each insert or delete as a zipped XML entry in DATA_LOG. Callers queue
 * LedgerObject entries with Add and then call one of the Update overloads, which runs
 * CheckBusinessRules before building any row, so a rule failure stops the batch before anything is
 * written. Each delete method (the RemoveAll family, RemoveAllWithTranNo, RemoveAllWithAccount and
 * DeleteInData) reads the keys it needs to log, deletes by its own filter, then inserts the log
 * rows. The queued list, the blank ledger schema and the mDataLog buffer are instance state shared
 * by all of these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using System.Data.Common;
using GARRERIA.Global.Interface;

namespace GARRERIA.AccBusiness.Ledger
{
    /// <summary>
    /// An instance holds one pending batch. Update never empties the queued list, so a caller that
    /// reuses an instance must call Clear between batches; otherwise the same entries are inserted
    /// again under new keys. The constructors load their lookup tables from the database when the
    /// caller does not pass them in.
    /// </summary>
    public class PaymentLedgerManager
    {
        /// <summary>
        /// Entries queued by Add, in call order. CheckBusinessRules relies on that order to skip
        /// repeated lock checks for consecutive entries that share Tran_ID and Tran_Date, and the
        /// index it reports in an exception is a position in this list.
        /// </summary>
        private List<LedgerObject> ledgerObjectList;
        /// <summary>
        /// Buffer for the DATA_LOG rows of one operation. The writing methods clear it before
        /// filling it and clear it again after a successful log insert. A table passed to a
        /// constructor is cloned, so only its columns are shared with the caller, never its rows.
        /// </summary>
        private DataTable mDataLog;
        /// <summary>
        /// A caller can set this to false to stop every method here from writing DATA_LOG entries,
        /// while the ledger inserts and deletes still run. Logging also needs IsMultiSite and the
        /// PAYMENT_LEDGER bound-field check to be true.
        /// </summary>
        public bool IsDataLog = true;
        /// <summary>
        /// Empty table that carries the PAYMENT_LEDGER column schema. Update clones it on each
        /// call, so the rows it builds never land in this instance. The second constructor copies
        /// its schema from another manager's copy of this field.
        /// </summary>
        public DataTable mBlankLedger;
        private DataSet mDataSet;
        /// <summary>
        /// Account lookup handed to every Dm_Account helper used in validation and in the currency
        /// choice. It stays null unless a constructor receives one.
        /// </summary>
        private DataTable mDmAccount;
        /// <summary>
        /// Organization lookup used to build the organization condition that the date-based delete
        /// methods append to their SQL text.
        /// </summary>
        private DataTable mDmOrganization;
        /// <summary>
        /// Entry point for the database (DbMain), the table loaders, the lock checks, system
        /// variables, user information and the main and second currency settings used throughout.
        /// </summary>
        private GARRERIAMain mGARRERIAMain;
        /// <summary>
        /// Per-transaction-type account lists that IsTrung consults; Update skips any entry that
        /// matches one.
        /// </summary>
        private DataTable mSys_Tran_Duplicate;
        private string result = string.Empty;


        /// <summary>
        /// Builds a manager and loads each lookup the caller did not supply. Organizations are read
        /// with only four columns and only active rows. The duplicate-account table is always
        /// loaded. The PAYMENT_LEDGER schema comes from a WHERE 1=0 query, which returns columns
        /// and no rows. Every load in this constructor runs outside any transaction.
        /// </summary>
        public PaymentLedgerManager(GARRERIAMain ftsmain, DataTable dmorganization, DataTable datalog, DataTable dmaccount)
        {
            this.mGARRERIAMain = ftsmain;
            if (dmorganization != null)
            {
                this.mDmOrganization = dmorganization;
            }
            else
            {
                this.mDmOrganization = this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }

            // Loaded on every construction, even when all the other tables are supplied, because
            // IsTrung needs it for each entry Update processes.
            this.mSys_Tran_Duplicate = this.mGARRERIAMain.TableManager.LoadTableDefinition("SYS_TRAN_DUPLICATE");
            this.ledgerObjectList = new List<LedgerObject>();
            if (datalog != null)
            {
                // Clone copies columns only, so log rows added here never appear in the caller's
                // table and the caller's rows are not inserted again.
                this.mDataLog = datalog.Clone();
            }
            else
            {

                // The 1=0 filter matches no rows, which gives an empty DATA_LOG table with the
                // right columns for NewRow.
                this.mDataLog = this.mGARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");

            }
            if (dmaccount != null)
            {
                this.mDmAccount = dmaccount;
            }
            // The WHERE 1=0 query returns an empty result with the full PAYMENT_LEDGER column
            // list, so rows built later have every column the insert command is generated from.
            this.mBlankLedger = this.mGARRERIAMain.DbMain.LoadDataTable(this.mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PAYMENT_LEDGER WHERE 1=0"), "PAYMENT_LEDGER");

        }
        /// <summary>
        /// Same as the first constructor, except that when a LedgerManager is passed, the blank
        /// schema is cloned from its mBlankLedger instead of being queried, which saves one
        /// database read.
        /// </summary>
        public PaymentLedgerManager(GARRERIAMain ftsmain, DataTable dmorganization, DataTable datalog, DataTable dmaccount, LedgerManager ledgerManager1)
        {
            this.mGARRERIAMain = ftsmain;
            if (dmorganization != null)
            {
                this.mDmOrganization = dmorganization;
            }
            else
            {
                this.mDmOrganization = this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            this.mSys_Tran_Duplicate = this.mGARRERIAMain.TableManager.LoadTableDefinition("SYS_TRAN_DUPLICATE");
            this.ledgerObjectList = new List<LedgerObject>();
            if (datalog != null)
            {
                this.mDataLog = datalog.Clone();
            }
            else
            {
                this.mDataLog = this.mGARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");

            }
            if (dmaccount != null)
            {
                this.mDmAccount = dmaccount;
            }
            // A null ledgerManager1 falls back to the same schema query the first constructor
            // uses.
            if (ledgerManager1 != null)
            {
                this.mBlankLedger = ledgerManager1.mBlankLedger.Clone();
            }
            else
            {
                this.mBlankLedger = this.mGARRERIAMain.DbMain.LoadDataTable(this.mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PAYMENT_LEDGER WHERE 1=0"), "PAYMENT_LEDGER");
            }
        }
        /// <summary>
        /// Variant for use inside an open transaction. When tran is not null, the PAYMENT_LEDGER
        /// schema query runs on it; the organization, duplicate-account and DATA_LOG loads still
        /// run without it.
        /// </summary>
        public PaymentLedgerManager(GARRERIAMain ftsmain, DataTable dmorganization, DataTable datalog, DataTable dmaccount,DbTransaction tran,bool dummy)
        {
            this.mGARRERIAMain = ftsmain;
            if (dmorganization != null)
            {
                this.mDmOrganization = dmorganization;
            }
            else
            {
                this.mDmOrganization = this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            this.mSys_Tran_Duplicate = this.mGARRERIAMain.TableManager.LoadTableDefinition("SYS_TRAN_DUPLICATE");
            this.ledgerObjectList = new List<LedgerObject>();
            if (datalog != null)
            {
                this.mDataLog = datalog.Clone();
            }
            else
            {
                this.mDataLog = this.mGARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");

            }
            if (dmaccount != null)
            {
                this.mDmAccount = dmaccount;
            }
            // With no transaction this behaves exactly like the first constructor's schema load.
            if (tran == null)
            {
                this.mBlankLedger = this.mGARRERIAMain.DbMain.LoadDataTable(this.mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PAYMENT_LEDGER WHERE 1=0"), "PAYMENT_LEDGER");
            }
            else
            {
                this.mBlankLedger = this.mGARRERIAMain.DbMain.LoadDataTable(this.mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PAYMENT_LEDGER WHERE 1=0"), "PAYMENT_LEDGER",tran);
            }

        }


        /// <summary>
        /// Empties the queued batch only; the log buffer and the blank schema are left unchanged.
        /// </summary>
        public void Clear()
        {
            this.ledgerObjectList.Clear();
        }

        /// <summary>
        /// Queues an entry after making Comments and Description fill each other when one is empty.
        /// Example: if Comments is empty and Description holds some text, Comments takes that text,
        /// and the second check then finds Description non-empty and does nothing. If both are
        /// empty, both stay empty. The passed object itself is modified, and nothing is validated
        /// until Update.
        /// </summary>
        public void Add(LedgerObject ledgerobject)
        {
            if (ledgerobject.Comments == string.Empty)
            {
                ledgerobject.Comments = ledgerobject.Description;
            }
            if (ledgerobject.Description == string.Empty)
            {
                ledgerobject.Description = ledgerobject.Comments;
            }
            this.ledgerObjectList.Add(ledgerobject);
        }
        /// <summary>
        /// Returns true when the entry's Tran_ID has a row in SYS_TRAN_DUPLICATE and either its
        /// Account_ID or its non-empty Account_ID_Contra matches that row's DUPLICATE_ACCOUNTS text
        /// through Functions.InListRelative1. A Tran_ID with no row always gives false.
        /// </summary>
        private bool IsTrung(LedgerObject ledgerobject)
        {
            // Rows.Find searches by the table's primary key, so the loaded SYS_TRAN_DUPLICATE
            // definition must have Tran_ID set as its key for this lookup to work.
            DataRow tran_duplicate = this.mSys_Tran_Duplicate.Rows.Find(ledgerobject.Tran_ID);
            if (tran_duplicate != null)
            {
                // The contra account is tested only when it is not empty, so an empty contra can
                // never cause a match.
                if ((Functions.InListRelative1(ledgerobject.Account_ID, tran_duplicate["DUPLICATE_ACCOUNTS"].ToString()) || 
                    ((ledgerobject.Account_ID_Contra != string.Empty) && Functions.InListRelative1(ledgerobject.Account_ID_Contra, tran_duplicate["DUPLICATE_ACCOUNTS"].ToString()))))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Validates the whole batch, builds one PAYMENT_LEDGER row for each qualifying entry, logs
        /// each row to DATA_LOG when logging applies, and inserts the rows. Every write goes on the
        /// caller's transaction tran. Because CheckBusinessRules runs first and throws on the first
        /// bad entry, a rule failure leaves the database untouched.
        /// </summary>
        public void Update(DbTransaction tran)
        {
            this.CheckBusinessRules(tran);
            // The clone is placed in its own DataSet because UpdateDataSet takes a DataSet and a
            // table name. The table is found as PAYMENT_LEDGER because the blank schema was loaded
            // under that name.
            DataSet dts = new DataSet();
            dts.Tables.Add(this.mBlankLedger.Clone());
            DataTable dtl = dts.Tables["PAYMENT_LEDGER"];
            foreach (LedgerObject ledgerObj in this.ledgerObjectList)
            {
                // Entries matched by IsTrung are dropped without notice, although
                // CheckBusinessRules has already validated them.
                if (!this.IsTrung(ledgerObj))
                {
                    // An entry is written when it is flagged as product cost (Is_Product_Cost
                    // equal to 1) or when any of Amount, Amount_Orig or Amount_Extra is non-zero.
                    // Example: all three amounts at 0 with Is_Product_Cost 0 skips the entry;
                    // Amount 0 with Amount_Extra 5 keeps it.
                    if (((ledgerObj.Is_Product_Cost == 1) || (ledgerObj.Amount != decimal.Zero)) || ((ledgerObj.Amount_Orig != decimal.Zero) || (ledgerObj.Amount_Extra != decimal.Zero)))
                    {
                        DataRow row = dtl.NewRow();
                        // Each inserted row gets a fresh Guid key, so running Update twice over
                        // the same queued list inserts two copies of each entry.
                        row["PR_KEY_LEDGER"] = Guid.NewGuid();
                        row["pr_key"] = ledgerObj.Pr_Key;
                        row["Pr_Key_Detail"] = ledgerObj.Pr_Key_Detail;
                        row["Pos_Shift_Pr_Key"] = ledgerObj.Pos_Shift_Pr_Key;
                        row["Organization_ID"] = ledgerObj.Organization_ID;
                        row["Tran_ID"] = ledgerObj.Tran_ID;
                        row["Tran_Date"] = ledgerObj.Tran_Date;
                        row["Receive_Date"] = ledgerObj.Receive_Date;
                        row["Tran_No"] = ledgerObj.Tran_No;
                        row["Tran_ID"] = ledgerObj.Tran_ID;
                        row["Register_Date"] = ledgerObj.Register_Date;
                        row["Register_No"] = ledgerObj.Register_No;
                        row["Reference_No"] = ledgerObj.Reference_No;
                        row["Reference_Amount"] = ledgerObj.Reference_Amount;
                        row["Contract_No"] = ledgerObj.Contract_No;
                        row["Contract_Date"] = ledgerObj.Contract_Date;
                        row["Vat_Tran_No"] = ledgerObj.Vat_Tran_No;
                        // A nullable VAT date with no value becomes DBNull, because the row column
                        // is set to DBNull.Value rather than to a C# null.
                        if (!ledgerObj.Vat_Tran_Date.HasValue)
                        {
                            row["Vat_Tran_Date"] = DBNull.Value;
                        }
                        else
                        {
                            row["Vat_Tran_Date"] = ledgerObj.Vat_Tran_Date;
                        }
                        row["Vat_Tran_Serie"] = ledgerObj.Vat_Tran_Serie;
                        row["Payment_Method_Id"] = ledgerObj.Payment_Method_Id;
                        row["Payment_Term_Id"] = ledgerObj.Payment_Term_Id;
                        row["Payment_Date"] = ledgerObj.Payment_Date;
                        row["Contact_Person"] = ledgerObj.Contact_Person;
                        row["Address"] = ledgerObj.Address;
                        row["Comments"] = ledgerObj.Comments;
                        row["Description"] = ledgerObj.Description;
                        row["Description_Uls"] = ledgerObj.Description_Uls;
                        row["Pr_Detail_ID"] = ledgerObj.Pr_Detail_ID;
                        row["Quantity"] = ledgerObj.Quantity;
                        row["Expense_ID"] = ledgerObj.Expense_ID;
                        row["Bank_ID"] = ledgerObj.Bank_ID;
                        row["Job_ID"] = ledgerObj.Job_ID;
                        row["Capital_Source_ID"] = ledgerObj.Capital_Source_ID;
                        row["Chapter_ID"] = ledgerObj.Chapter_ID;
                        row["Item_ID"] = ledgerObj.Item_ID;
                        row["Item_Op_ID"] = ledgerObj.Item_Op_ID;
                        row["Debit_Credit"] = ledgerObj.Debit_Credit;
                        row["Account_ID"] = ledgerObj.Account_ID;
                        row["Account_ID_Contra"] = ledgerObj.Account_ID_Contra;
                        // The account's own currency decides which amounts are stored. An empty
                        // result means the account is not tied to a currency.
                        string currency = Dm_Account.GetCurrencyID(this.mGARRERIAMain, this.mDmAccount, ledgerObj.Account_ID);
                        // When the account has no currency or its currency equals the entry's
                        // currency, prices, amounts and rates are stored exactly as given.
                        if ((currency == string.Empty) || (currency == ledgerObj.Currency_ID))
                        {
                            row["Unit_Price"] = ledgerObj.Unit_Price;
                            row["Unit_Price_Orig"] = ledgerObj.Unit_Price_Orig;
                            row["Amount"] = ledgerObj.Amount;
                            row["Amount_Orig"] = ledgerObj.Amount_Orig;
                            // When the main and second currencies are the same, Amount_Extra is
                            // set to Amount, so in that setup the extra column always equals the
                            // main amount.
                            if (this.mGARRERIAMain.MainCurrency != this.mGARRERIAMain.SecondCurrency)
                            {
                                row["Amount_Extra"] = ledgerObj.Amount_Extra;
                            }
                            else
                            {
                                row["Amount_Extra"] = ledgerObj.Amount;
                            }
                            row["Currency_ID"] = ledgerObj.Currency_ID;
                            row["Exchange_Rate"] = ledgerObj.Exchange_Rate;
                            row["Exchange_Rate_Extra"] = ledgerObj.Exchange_Rate_Extra;
                            row["Exchange_Rate_Cost"] = ledgerObj.Exchange_Rate_Cost;
                            row["Amount_Cost"] = ledgerObj.Amount_Cost;
                        }
                        else
                        {
                            // This branch runs when the account's currency differs from the
                            // entry's. CheckBusinessRules lets that through only when the entry is
                            // in the main currency, so the original-currency columns are
                            // overwritten with the main-currency values. Example: an entry in the
                            // main currency with Amount 1,000,000 and Amount_Orig 40, on an
                            // account held in another currency, is stored with Amount_Orig
                            // 1,000,000, Unit_Price_Orig equal to Unit_Price, and Exchange_Rate 1.
                            row["Unit_Price"] = ledgerObj.Unit_Price;
                            row["Unit_Price_Orig"] = ledgerObj.Unit_Price;
                            row["Amount"] = ledgerObj.Amount;
                            row["Amount_Orig"] = ledgerObj.Amount;
                            if (this.mGARRERIAMain.MainCurrency != this.mGARRERIAMain.SecondCurrency)
                            {
                                row["Amount_Extra"] = ledgerObj.Amount_Extra;
                            }
                            else
                            {
                                row["Amount_Extra"] = ledgerObj.Amount;
                            }
                            // Currency is set from the system's main currency here, not from the
                            // entry's own Currency_ID.
                            row["Currency_ID"] = this.mGARRERIAMain.MainCurrency;
                            row["Exchange_Rate"] = 1;
                            row["Exchange_Rate_Extra"] = ledgerObj.Exchange_Rate_Extra;
                            row["Exchange_Rate_Cost"] = ledgerObj.Exchange_Rate_Cost;
                            row["Amount_Cost"] = ledgerObj.Amount_Cost;
                        }
                        row["Is_Booked"] = ledgerObj.Is_Booked;
                        row["Is_Product_Cost"] = ledgerObj.Is_Product_Cost;
                        row["RECEIVE_DATE"] = ledgerObj.Receive_Date;
                        dtl.Rows.Add(row);
                    }
                }
            }
            // DATA_LOG entries are written only when logging is on, the system runs multi-site,
            // and the communicate manager reports PAYMENT_LEDGER as bound; otherwise only the
            // ledger insert below happens.
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                // Clearing first keeps rows left from an earlier call out of this insert.
                mDataLog.Clear();
                foreach (DataRow row1 in dtl.Rows)
                {
                    // The class registered for PAYMENT_LEDGER is created once per row so that it
                    // can be filled and serialized. The lookup result is cast directly, so if no
                    // class is registered, ci is null and the next line throws.
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);
                    // Insert logs are built only when PAYMENT_LEDGER is also a visible field;
                    // otherwise the loop adds no log row, but the insert command below still runs
                    // on the empty buffer.
                    if (this.mGARRERIAMain.CommunicateManager.IsVisibleField("PAYMENT_LEDGER"))
                    {
                        ((IHead)logObject).DataState = DataState.New;
                        ((IHead)logObject).IdValue = row1[ci.IdField];
                        // CopyObjectFromDataRow fills the log object from the new row, so an
                        // insert log carries the whole inserted record. Delete logs elsewhere in
                        // this class carry only the key.
                        GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(row1, logObject);
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        // The object is serialized to XML by ToXml, and the result is compressed
                        // by Functions.Zip before being stored in OBJECT_VALUE.
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        // A child site writes an empty IS_DOWNLOAD; every other site writes one
                        // flag character per workstation.
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            // Builds one character per workstation, with the count read from the
                            // NUMBER_WORKSTATION system variable. With 3 workstations the result
                            // is 000 when PAYMENT_LEDGER is a name field and 111 otherwise. A
                            // count of 0 or less leaves the string empty, and a value that
                            // Convert.ToInt32 cannot parse throws.
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }

                }
                // The log rows are inserted before the ledger rows, and both calls are given tran,
                // so both sets of rows sit in the same transaction.
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                     , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                    , null
                    , null, tran);
            }
            // Inserts every built row through a single UpdateDataSet call on tran, using an insert
            // command generated from dtl's columns.
            this.mGARRERIAMain.DbMain.UpdateDataSet(dts, "PAYMENT_LEDGER", this.mGARRERIAMain.DbMain.CreateInsertCommand("PAYMENT_LEDGER", dtl, ""), null, null, tran);
            // Empties the temporary set after the insert; if the insert throws, this line is not
            // reached.
            Functions.ClearDataSet(dts);
        }


        /// <summary>
        /// Walks the queued entries in order and throws a GARRERIAException on the first entry that
        /// breaks a rule, passing its zero-based position i so the caller can point at that line.
        /// The checks run in this order: period lock, account currency, account validity, each
        /// attribute the account requires, organization, and a user-organization date restriction.
        /// Nothing is written here.
        /// </summary>
        private void CheckBusinessRules(DbTransaction tran)
        {
            int i = 0;
            string lastTranID = string.Empty;
            // Together with the empty lastTranID, this start value makes the first entry trigger a
            // lock check unless its Tran_ID is empty and its date is exactly that day.
            DateTime lastTranDate = this.mGARRERIAMain.DayStartOfFirstYear.AddDays(-1);
            foreach (LedgerObject ledgerObj in this.ledgerObjectList)
            {
                // Lock checks run only when Tran_ID or Tran_Date changes from the previous entry.
                // Example: entries (A, day 1), (A, day 1), (A, day 2) check the lock twice. A pair
                // that reappears after a different pair is checked again. What happens for a
                // locked period is decided inside Sys_Lock.CheckLock.
                if (((lastTranID != ledgerObj.Tran_ID) || (DateTime.Compare(lastTranDate, ledgerObj.Tran_Date) != 0)))
                {
                    mGARRERIAMain.Sys_Lock.CheckLock(ledgerObj.Tran_ID, ledgerObj.Tran_Date);
                }

                string account = ledgerObj.Account_ID;
                string currency = Dm_Account.GetCurrencyID(this.mGARRERIAMain, this.mDmAccount, account);
                // An account tied to a currency accepts entries in that currency or in the main
                // currency only. Example: for an account in currency X, an entry in X passes; an
                // entry in the main currency passes and is later stored at rate 1; an entry in a
                // third currency throws. An account with no currency accepts any currency.
                if (((currency != string.Empty) && (currency != ledgerObj.Currency_ID)) && (ledgerObj.Currency_ID != this.mGARRERIAMain.MainCurrency))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_FOR_ACCOUNT_ID", "PAYMENT_LEDGER", "ACCOUNT_ID", i);
                }
                // The account must pass Dm_Account.IsValidAccount against the supplied account
                // table before any attribute rule is tried.
                if (!Dm_Account.IsValidAccount(this.mGARRERIAMain, this.mDmAccount, account))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID", "PAYMENT_LEDGER", "ACCOUNT_ID", i);
                }
                // Attribute rules: for IS_PR_DETAIL, IS_ITEM and IS_JOB, the entry's ID must exist
                // among the active rows of the matching DM_ table. For IS_BANK, IS_CHAPTER and
                // IS_CAPITAL_SOURCE, only a non-empty ID is required and no lookup is made. Each
                // check applies only when the account is related to that attribute.
                if (Dm_Account.IsRelated(this.mGARRERIAMain, this.mDmAccount, account, "IS_PR_DETAIL") && !this.mGARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "ACTIVE=1", ledgerObj.Pr_Detail_ID))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", "PAYMENT_LEDGER", "PR_DETAIL_ID", i);
                }
                if (Dm_Account.IsRelated(this.mGARRERIAMain, this.mDmAccount, account, "IS_BANK") && (ledgerObj.Bank_ID == string.Empty))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_BANK_ID", "PAYMENT_LEDGER", "BANK_ID", i);
                }
                if (Dm_Account.IsRelated(this.mGARRERIAMain, this.mDmAccount, account, "IS_ITEM") && !this.mGARRERIAMain.TableManager.IsValidID(null, "DM_ITEM", "ACTIVE=1", ledgerObj.Item_ID))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", "PAYMENT_LEDGER", "ITEM_ID", i);
                }
                // An expense-related account needs an Expense_ID. The one exception is a credit
                // entry on an account whose code starts with 154, which may leave it empty.
                // Example: account 1541 as a credit with no expense passes; the same account as a
                // debit throws; account 15 with no expense throws because the length test fails
                // first.
                if (GARRERIA.ShareBusiness.Acc.Dm_Account.IsRelated(this.mGARRERIAMain, this.mDmAccount, account, "IS_EXPENSE") && ledgerObj.Expense_ID == string.Empty)
                {
                    if (account.Length < 3 || account.Substring(0, 3) != "154" || ledgerObj.Debit_Credit != DebitCredit.CRD)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_EXPENSE_ID", "PAYMENT_LEDGER", "EXPENSE_ID", i);
                    }
                }
                if (Dm_Account.IsRelated(this.mGARRERIAMain, this.mDmAccount, account, "IS_JOB") && !this.mGARRERIAMain.TableManager.IsValidID(null, "DM_JOB", "ACTIVE=1", ledgerObj.Job_ID))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_JOB_ID", "PAYMENT_LEDGER", "JOB_ID", i);
                }
                if (Dm_Account.IsRelated(this.mGARRERIAMain, this.mDmAccount, account, "IS_CHAPTER") && (ledgerObj.Chapter_ID == string.Empty))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_CHAPTER_ID", "PAYMENT_LEDGER", "CHAPTER_ID", i);
                }
                if (Dm_Account.IsRelated(this.mGARRERIAMain, this.mDmAccount, account, "IS_CAPITAL_SOURCE") && (ledgerObj.Capital_Source_ID == string.Empty))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_CAPITAL_SOURCE_ID", "PAYMENT_LEDGER", "CAPITAL_SOURCE_ID", i);
                }
                // Organization_ID is required only when the system runs with multiple
                // organizations.
                if ((ledgerObj.Organization_ID == string.Empty) && this.mGARRERIAMain.IsMultiOrganization)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", "PAYMENT_LEDGER", "ORGANIZATION_ID", i);
                }
                // Rejects every entry whose Tran_Date is on or after a fixed cutoff when the
                // current user's organization ID begins with 102, whatever the entry's own
                // Organization_ID is. The Length test keeps Substring from throwing on IDs shorter
                // than three characters.
                if (mGARRERIAMain.UserInfo.OrganizationID.Length >= 3
                       && mGARRERIAMain.UserInfo.OrganizationID.Substring(0, 3) == "102"
                       && DateTime.Compare(ledgerObj.Tran_Date, new DateTime(2013, 04, 01)) >= 0
                    )
                {
                    throw new GARRERIAException(null, "MSG_KHONG_DUOC_CAP_NHAT_SO_LIEU_CHI_NHANH_HN_TU_1_THANG_4", "PAYMENT_LEDGER", "ORGANIZATION_ID", i);
                }
                // The index and the previous pair advance only after all checks pass, so i always
                // equals the position of the entry being checked.
                i++;
                lastTranID = ledgerObj.Tran_ID;
                lastTranDate = ledgerObj.Tran_Date;
            }
        }

        /// <summary>
        /// Deletes every ledger row of one document, identified by Tran_ID plus pr_key, on the
        /// caller's transaction and without a lock check. When logging applies, the keys of the
        /// rows about to be deleted are read first, a delete log is built for each, and the logs
        /// are inserted after the delete on the same transaction.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, DbTransaction tran)
        {
            // Cleared up front, outside the logging condition, so the row count checked after the
            // delete reflects this call only.
            mDataLog.Clear();
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                // Both values are bound as parameters named through BuildParameterName. pr_key is
                // typed as a Guid, so callers must pass a value that converts to one.
                string strcmd = "select PR_KEY_LEDGER from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                   + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
                DataTable dt;
                // When a transaction is given, the key read joins it and so sees rows already
                // written earlier in that uncommitted transaction.
                if (tran != null)
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER", tran);
                }
                else
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");       
                }
                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    // A delete log is built only when PAYMENT_LEDGER is a required field. The
                    // object carries just the Delete state and the ledger key; no other columns
                    // are copied.
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            // GetSystemVar is called again for every log row this loop builds.
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }

            }

            // The delete runs whether or not any log rows were built, and it runs before the logs
            // are inserted, so if the delete throws, no log is written.
            string strcmd2 = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") 
                + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
            DbCommand cmd2 = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd2);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "pr_key", DbType.Guid, pr_key);
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2, tran);
            // Log rows are inserted only if any were built; the buffer is then cleared so the next
            // call starts empty.
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                    , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                    , null
                    , null, tran);
                mDataLog.Clear();
            }
        }


        /// <summary>
        /// Same steps as the transactional overload, but the key read, the delete and the log
        /// insert each run without a shared transaction.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key)
        {
            mDataLog.Clear();
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                string strcmd = "select PR_KEY_LEDGER from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                   + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
                DataTable dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");
                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }

            }

            string strcmd2 = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
            DbCommand cmd2 = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd2);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "pr_key", DbType.Guid, pr_key);
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2);
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                    , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                    , null
                    , null);

                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Deletes one document's rows for a single Tran_Date. The lock for that date is checked
        /// first, so if CheckLock throws, nothing is read or deleted. The date is bound with
        /// DbType.Date in both the select and the delete, so the two statements match the same
        /// rows.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, DateTime tran_date, DbTransaction tran)
        {
            mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                string strcmd = "select PR_KEY_LEDGER FROM PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                  + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key")
                  + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date");
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_date", DbType.Date, tran_date);
                DataTable dt;
                if (tran != null)
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER", tran);
                }
                else
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");
                }
                mDataLog.Clear();
                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }

            }

            // The delete uses the same three-part condition as the key read above, so every logged
            // key belongs to a deleted row.
            string strcmd2 = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                 + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key")
                 + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date");
            DbCommand cmd2 = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd2);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "pr_key", DbType.Guid, pr_key);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_date", DbType.Date, tran_date);
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2, tran);
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                    , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                    , null
                    , null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Deletes the rows of one transaction type on one date, within the organization filter,
        /// where the given account appears on either side, as Account_ID or Account_ID_Contra. The
        /// same value is bound twice under two parameter names because each placeholder needs its
        /// own parameter.
        /// </summary>
        public void RemoveAll(string tran_id, DateTime tran_date, string accountid, DbTransaction tran)
        {
            this.mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);
            // GetOrganizationFilter returns a SQL condition that is appended as text to both the
            // select and the delete, so both statements cover the same organizations.
            string strOrganizationFilter = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                string strcmd = "select PR_KEY_LEDGER from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                  + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date") + " and " + strOrganizationFilter
                  + " and (account_id=" + mGARRERIAMain.BuildParameterName("account_id") + " or account_id_contra=" + mGARRERIAMain.BuildParameterName("account_id_contra") + ")";
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_date", DbType.Date, tran_date);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "account_id", DbType.String, accountid);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "account_id_contra", DbType.String, accountid);
                DataTable dt;
                if (tran != null)
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER", tran);
                }
                else
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");
                }
                mDataLog.Clear();
                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }

            }

            string strcmd2 = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date") + " and " + strOrganizationFilter
                 + " and (account_id=" + mGARRERIAMain.BuildParameterName("account_id") + " or account_id_contra=" + mGARRERIAMain.BuildParameterName("account_id_contra") + ")";
            DbCommand cmd2 = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd2);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_date", DbType.Date, tran_date);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "account_id", DbType.String, accountid);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "account_id_contra", DbType.String, accountid);
            // Runs on tran, which may be null, in which case the delete executes without a
            // transaction.
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2, tran);
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                    , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                    , null
                    , null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Removes every row of one transaction type on one date within the organization filter,
        /// after the lock check for that date. With no document key or account in the condition, a
        /// single call can remove many documents.
        /// </summary>
        public void RemoveAll(string tran_id, DateTime tran_date, DbTransaction tran)
        {
            this.mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);
            string strOrganizationFilter = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                string strcmd = "select PR_KEY_LEDGER from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date") + " and " + strOrganizationFilter;
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_date", DbType.Date, tran_date);
                DataTable dt;
                if (tran != null)
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER", tran);
                }
                else
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");
                }
                mDataLog.Clear();

                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }
            }

            // The organization condition is concatenated into the statement, while the transaction
            // type and the date are bound parameters.
            string strcmd2 = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date") + " and " + strOrganizationFilter;
            DbCommand cmd2 = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd2);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_date", DbType.Date, tran_date);
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2, tran);
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                                    , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                                    , null
                                    , null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Same lock check, filter and logging as the previous overload, but the key read, the
        /// delete and the log insert each run without a shared transaction.
        /// </summary>
        public void RemoveAll(string tran_id, DateTime tran_date)
        {
            this.mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);
            string strOrganizationFilter = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                string strcmd = "select PR_KEY_LEDGER from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date") + " and " + strOrganizationFilter;
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_date", DbType.Date, tran_date);
                DataTable dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");
                mDataLog.Clear();

                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }
            }

            string strcmd2 = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date") + " and " + strOrganizationFilter;
            DbCommand cmd2 = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd2);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_date", DbType.Date, tran_date);
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2);
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                    , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                    , null
                    , null);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Narrows the type-and-date delete to rows with one Reference_No, within the organization
        /// filter. The parameters are added in the same order as their placeholders in both
        /// statements.
        /// </summary>
        public void RemoveAll(string tran_id, string reference_no, DateTime tran_date, DbTransaction tran)
        {
            this.mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);
            string strOrganizationFilter = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                string strcmd = "select PR_KEY_LEDGER from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                               + " and reference_no = " + mGARRERIAMain.BuildParameterName("reference_no")
                               + " and tran_date = " + mGARRERIAMain.BuildParameterName("tran_date")
                               + " and " + strOrganizationFilter;
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "reference_no", DbType.String, reference_no);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_date", DbType.Date, tran_date);
                DataTable dt;
                if (tran != null)
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER", tran);
                }
                else
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");
                }
                mDataLog.Clear();

                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }
            }

            string strcmd2 = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                + " and reference_no = " + mGARRERIAMain.BuildParameterName("reference_no")
                + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date")
                + " and " + strOrganizationFilter;
            DbCommand cmd2 = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd2);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "reference_no", DbType.String, reference_no);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_date", DbType.Date, tran_date);
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2, tran);
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                   , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                   , null
                   , null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        ///  Deletes one ledger row by its ledger key and logs the deletion for replication.
        /// </summary>
        /// <param name="tran_id"></param>
        /// <param name="pr_key_ledger"></param>
        public void DeleteInData(string tran_id,object pr_key_ledger)
        {
            // The key read for delete logs runs before the transaction below is opened, and
            // without it.
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                string strcmd = "SELECT PR_KEY_LEDGER from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                   + " and pr_key_ledger=" + mGARRERIAMain.BuildParameterName("pr_key_ledger");
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key_ledger", DbType.Guid, pr_key_ledger);
                DataTable dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");
                mDataLog.Clear();
                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }
            }

            // Unlike the other delete methods, this one manages its own transaction. In PC mode it
            // opens a new connection and starts a transaction on it; in any other mode it uses
            // DbMain's online transaction. The delete and the log insert share that transaction
            // and are committed together.
            DbTransaction tran = null;
            try
            {
                using (DbConnection cnn = mGARRERIAMain.DbMain.CreateConnection())
                {
                    if (mGARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.PC)
                    {
                        cnn.Open();
                        tran = cnn.BeginTransaction();
                    }
                    else
                    {
                        mGARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    string strcmd = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                        + " and pr_key_ledger=" + mGARRERIAMain.BuildParameterName("pr_key_ledger");
                    DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                    this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                    this.mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key_ledger", DbType.Guid, pr_key_ledger);
                    
                    // This delete and the log insert below both pass tran, which stays null
                    // outside PC mode.
                    this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
                    // Log rows are inserted inside the same transaction as the delete, then the
                    // buffer is cleared.
                    if (mDataLog.Rows.Count > 0)
                    {
                        mGARRERIAMain.DbMain.UpdateTable(mDataLog
                            , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                            , null
                            , null, tran);
                        mDataLog.Clear();
                    }
                    // The commit path follows the same working-mode test as the begin path above.
                    if (mGARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.PC)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        mGARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
                
            }
            catch (Exception e)
            {
                // Any error raised by the rollback is swallowed, so the exception rethrown below
                // is always the one that caused the failure.
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }
                throw e;
            }        
        }

        /// <summary>
        /// Deletes the ledger row identified by the given row's TRAN_ID and PR_KEY_LEDGER.
        /// </summary>
        /// <param name="row"></param>
        public void DeleteInData(DataRow row)
        {
            // The row must contain TRAN_ID and PR_KEY_LEDGER columns. A DBNull TRAN_ID becomes an
            // empty string, because DBNull.ToString returns one.
            this.DeleteInData(row["TRAN_ID"].ToString(), row["PR_KEY_LEDGER"]);
        }

        /// <summary>
        /// Deletes one transaction type across an inclusive date range, within the organization
        /// filter and outside any transaction. The lock is checked only at the two ends of the
        /// range, not for the dates between them. Both bounds are written into the SQL text as
        /// literals produced by Functions.ParseDate, while tran_id stays a bound parameter.
        /// </summary>
        public void RemoveAll(string tran_id,  DateTime startdate,DateTime enddate)
        {
            string strOrganizationFilter = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);
            this.mGARRERIAMain.Sys_Lock.CheckLock(tran_id, startdate);
            this.mGARRERIAMain.Sys_Lock.CheckLock(tran_id, enddate);
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                // Only tran_id is a parameter here; the date bounds and the organization condition
                // are part of the statement text.
                string strcmd = "select PR_KEY_LEDGER from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                  + " and tran_date >= " + Functions.ParseDate(startdate) + " and tran_date <= " + Functions.ParseDate(enddate) + " and " + strOrganizationFilter;
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                DataTable dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");
                mDataLog.Clear();
                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }

            }

            // The delete repeats the read's condition text exactly, so the logged keys and the
            // deleted rows cover the same range.
            string strcmd2 = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                + " and tran_date >= " + Functions.ParseDate(startdate) + " and tran_date <= " + Functions.ParseDate(enddate) + " and " + strOrganizationFilter;
            DbCommand cmd2 = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd2);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2);
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                    , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                    , null
                    , null);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// The same range delete, narrowed to one TRAN_NO. In PC mode the delete joins tran when
        /// one is given and runs on its own otherwise; in other modes tran is passed as it is. The
        /// log insert always receives tran.
        /// </summary>
        public void RemoveAllWithTranNo(string tran_id, DateTime startdate, DateTime enddate,string tranno, DbTransaction tran)
        {
            string strOrganizationFilter = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);
            this.mGARRERIAMain.Sys_Lock.CheckLock(tran_id, startdate);
            this.mGARRERIAMain.Sys_Lock.CheckLock(tran_id, enddate);
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                string strcmd = "select PR_KEY_LEDGER from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                + " and tran_date >= " + Functions.ParseDate(startdate) + " and tran_date <= " + Functions.ParseDate(enddate) + " and TRAN_NO=" + mGARRERIAMain.BuildParameterName("tran_no") + " and " + strOrganizationFilter;
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, tranno);
                DataTable dt;
                // The key read joins tran when one is given, so it sees rows written earlier in
                // that transaction.
                if (tran != null)
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER", tran);
                }
                else
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");
                }

                mDataLog.Clear();
                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }

            }

            string strcmd2 = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                + " and tran_date >= " + Functions.ParseDate(startdate) + " and tran_date <= " + Functions.ParseDate(enddate) + " and TRAN_NO=" + mGARRERIAMain.BuildParameterName("tran_no") + " and " + strOrganizationFilter;
            DbCommand cmd2 = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd2);

            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_no", DbType.String, tranno);

            if (this.mGARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.PC)
            {
               if (tran != null)
                {
                    this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2,tran);
                }
                else
                {
                    this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2);
                }
            }
            else
            {
                this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2, tran);   
            }
            // Log rows are inserted after the delete and only if any were built.
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                    , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                    , null
                    , null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Range delete for rows where the account appears on either side, within the organization
        /// filter. The delete always receives tran. In PC mode with no transaction, the log insert
        /// uses the library's Transactional update behavior, so the log rows go in as one batch
        /// that either all succeed or all roll back; in every other case the log insert is passed
        /// tran.
        /// </summary>
        public void RemoveAllWithAccount(string tran_id, DateTime daystart, DateTime dayend, string accountid, DbTransaction tran)
        {
            string strOrganizationFilter = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);
            this.mGARRERIAMain.Sys_Lock.CheckLock(tran_id, daystart);
            this.mGARRERIAMain.Sys_Lock.CheckLock(tran_id, dayend);
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                // The account is matched on either side of the entry, and the date bounds are
                // literals in the statement text.
                string strcmd = "select PR_KEY_LEDGER from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date >= " + Functions.ParseDate(daystart) + " and tran_date <= " + Functions.ParseDate(dayend) + " and (account_id=" + mGARRERIAMain.BuildParameterName("account_id") + " or account_id_contra=" + mGARRERIAMain.BuildParameterName("account_id_contra") + ") and " + strOrganizationFilter;
                
                DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "account_id", DbType.String, accountid);
                this.mGARRERIAMain.DbMain.AddInParameter(cmd, "account_id_contra", DbType.String, accountid);
                DataTable dt;
                if (tran != null)
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER", tran);
                }
                else
                {
                    dt = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "PAYMENT_LEDGER");
                }
                mDataLog.Clear();

                foreach (DataRow item in dt.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);

                    bool isdelete = false;
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("PAYMENT_LEDGER"))
                    {
                        isdelete = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = item["PR_KEY_LEDGER"];
                    }                    
                    if (isdelete)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }

            }

            string strcmd2 = "delete from PAYMENT_LEDGER where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id")
                + " and tran_date >= " + Functions.ParseDate(daystart) + " and tran_date <= " + Functions.ParseDate(dayend) + " and (account_id=" + mGARRERIAMain.BuildParameterName("account_id") + " or account_id_contra=" + mGARRERIAMain.BuildParameterName("account_id_contra") + ") and " + strOrganizationFilter;
            DbCommand cmd2 = this.mGARRERIAMain.DbMain.GetSqlStringCommand(strcmd2);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "account_id", DbType.String, accountid);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd2, "account_id_contra", DbType.String, accountid);
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd2, tran);
            // Only the log insert depends on the working mode; the delete above has already run
            // with whatever tran holds.
            if (this.mGARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.PC)
            {
                if (tran != null)
                {
                    if (mDataLog.Rows.Count > 0)
                    {
                        mGARRERIAMain.DbMain.UpdateTable(mDataLog
                        , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                        , null
                        , null, tran);
                        mDataLog.Clear();
                    }
                }
                else
                {
                    if (mDataLog.Rows.Count > 0)
                    {
                        mGARRERIAMain.DbMain.UpdateTable(mDataLog
                        , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                        , null
                        , null, Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Transactional);
                        mDataLog.Clear();
                    }
                }
            }
            else
            {
                if (mDataLog.Rows.Count > 0)
                {
                    mGARRERIAMain.DbMain.UpdateTable(mDataLog
                    , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                    , null
                    , null, tran);
                    mDataLog.Clear();
                }
            }
        }
        /// <summary>
        /// Same steps as Update(DbTransaction): validation, row building, optional logging and
        /// insert. The difference is that no caller transaction is used, so the log insert and the
        /// ledger insert each run on their own, with the logs written first.
        /// </summary>
        public void Update()
        {
            // Validation runs without a transaction, exactly as the transactional overload's
            // validation does.
            this.CheckBusinessRules(null);
            DataSet dts = new DataSet();
            dts.Tables.Add(this.mBlankLedger.Clone());
            DataTable dtl = dts.Tables["PAYMENT_LEDGER"];
            foreach (LedgerObject ledgerObj in this.ledgerObjectList)
            {
                if (!this.IsTrung(ledgerObj))
                {
                    if (((ledgerObj.Is_Product_Cost == 1) || (ledgerObj.Amount != decimal.Zero)) || ((ledgerObj.Amount_Orig != decimal.Zero) || (ledgerObj.Amount_Extra != decimal.Zero)))
                    {
                        DataRow row = dtl.NewRow();
                        row["PR_KEY_LEDGER"] = Guid.NewGuid();
                        row["pr_key"] = ledgerObj.Pr_Key;
                        row["Pr_Key_Detail"] = ledgerObj.Pr_Key_Detail;
                        row["Pos_Shift_Pr_Key"] = ledgerObj.Pos_Shift_Pr_Key;
                        row["Organization_ID"] = ledgerObj.Organization_ID;
                        row["Tran_ID"] = ledgerObj.Tran_ID;
                        row["Tran_Date"] = ledgerObj.Tran_Date;
                        row["Receive_Date"] = ledgerObj.Receive_Date;
                        row["Tran_No"] = ledgerObj.Tran_No;
                        row["Tran_ID"] = ledgerObj.Tran_ID;
                        row["Register_Date"] = ledgerObj.Register_Date;
                        row["Register_No"] = ledgerObj.Register_No;
                        row["Reference_No"] = ledgerObj.Reference_No;
                        row["Reference_Amount"] = ledgerObj.Reference_Amount;
                        row["Contract_No"] = ledgerObj.Contract_No;
                        row["Contract_Date"] = ledgerObj.Contract_Date;
                        row["Vat_Tran_No"] = ledgerObj.Vat_Tran_No;
                        if (!ledgerObj.Vat_Tran_Date.HasValue)
                        {
                            row["Vat_Tran_Date"] = DBNull.Value;
                        }
                        else
                        {
                            row["Vat_Tran_Date"] = ledgerObj.Vat_Tran_Date;
                        }
                        row["Vat_Tran_Serie"] = ledgerObj.Vat_Tran_Serie;
                        row["Payment_Method_Id"] = ledgerObj.Payment_Method_Id;
                        row["Payment_Term_Id"] = ledgerObj.Payment_Term_Id;
                        row["Payment_Date"] = ledgerObj.Payment_Date;
                        row["Contact_Person"] = ledgerObj.Contact_Person;
                        row["Address"] = ledgerObj.Address;
                        row["Comments"] = ledgerObj.Comments;
                        row["Description"] = ledgerObj.Description;
                        row["Description_Uls"] = ledgerObj.Description_Uls;
                        row["Pr_Detail_ID"] = ledgerObj.Pr_Detail_ID;
                        row["Quantity"] = ledgerObj.Quantity;
                        row["Expense_ID"] = ledgerObj.Expense_ID;
                        row["Bank_ID"] = ledgerObj.Bank_ID;
                        row["Job_ID"] = ledgerObj.Job_ID;
                        row["Capital_Source_ID"] = ledgerObj.Capital_Source_ID;
                        row["Chapter_ID"] = ledgerObj.Chapter_ID;
                        row["Item_ID"] = ledgerObj.Item_ID;
                        row["Item_Op_ID"] = ledgerObj.Item_Op_ID;
                        row["Debit_Credit"] = ledgerObj.Debit_Credit;
                        row["Account_ID"] = ledgerObj.Account_ID;
                        row["Account_ID_Contra"] = ledgerObj.Account_ID_Contra;
                        // The account currency picks the same two branches as in the transactional
                        // overload, with identical amount and rate handling.
                        string currency = Dm_Account.GetCurrencyID(this.mGARRERIAMain, this.mDmAccount, ledgerObj.Account_ID);
                        if ((currency == string.Empty) || (currency == ledgerObj.Currency_ID))
                        {
                            row["Unit_Price"] = ledgerObj.Unit_Price;
                            row["Unit_Price_Orig"] = ledgerObj.Unit_Price_Orig;
                            row["Amount"] = ledgerObj.Amount;
                            row["Amount_Orig"] = ledgerObj.Amount_Orig;
                            if (this.mGARRERIAMain.MainCurrency != this.mGARRERIAMain.SecondCurrency)
                            {
                                row["Amount_Extra"] = ledgerObj.Amount_Extra;
                            }
                            else
                            {
                                row["Amount_Extra"] = ledgerObj.Amount;
                            }
                            row["Currency_ID"] = ledgerObj.Currency_ID;
                            row["Exchange_Rate"] = ledgerObj.Exchange_Rate;
                            row["Exchange_Rate_Extra"] = ledgerObj.Exchange_Rate_Extra;
                            row["Exchange_Rate_Cost"] = ledgerObj.Exchange_Rate_Cost;
                            row["Amount_Cost"] = ledgerObj.Amount_Cost;
                        }
                        else
                        {
                            row["Unit_Price"] = ledgerObj.Unit_Price;
                            row["Unit_Price_Orig"] = ledgerObj.Unit_Price;
                            row["Amount"] = ledgerObj.Amount;
                            row["Amount_Orig"] = ledgerObj.Amount;
                            if (this.mGARRERIAMain.MainCurrency != this.mGARRERIAMain.SecondCurrency)
                            {
                                row["Amount_Extra"] = ledgerObj.Amount_Extra;
                            }
                            else
                            {
                                row["Amount_Extra"] = ledgerObj.Amount;
                            }
                            row["Currency_ID"] = this.mGARRERIAMain.MainCurrency;
                            row["Exchange_Rate"] = 1;
                            row["Exchange_Rate_Extra"] = ledgerObj.Exchange_Rate_Extra;
                            row["Exchange_Rate_Cost"] = ledgerObj.Exchange_Rate_Cost;
                            row["Amount_Cost"] = ledgerObj.Amount_Cost;
                        }
                        row["Is_Booked"] = ledgerObj.Is_Booked;
                        row["Is_Product_Cost"] = ledgerObj.Is_Product_Cost;
                        row["RECEIVE_DATE"] = ledgerObj.Receive_Date;
                        dtl.Rows.Add(row);
                    }
                }
            }
            // Logging applies under the same three conditions as the transactional overload.
            if ((this.IsDataLog && this.mGARRERIAMain.IsMultiSite) && this.mGARRERIAMain.CommunicateManager.IsBoundField("PAYMENT_LEDGER"))
            {
                mDataLog.Clear();
                foreach (DataRow row1 in dtl.Rows)
                {
                    ClassInfo ci = (ClassInfo)(Registrator.Hash["PAYMENT_LEDGER"]);
                    object logObject = System.Activator.CreateInstance(ci.Type);
                    if (this.mGARRERIAMain.CommunicateManager.IsVisibleField("PAYMENT_LEDGER"))
                    {
                        ((IHead)logObject).DataState = DataState.New;
                        ((IHead)logObject).IdValue = row1[ci.IdField];
                        GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(row1, logObject);
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PAYMENT_LEDGER";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            log["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadFlags = string.Empty;
                            int nbsite = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("PAYMENT_LEDGER"))
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "0";
                                }
                            }
                            else
                            {
                                for (int j = 0; j < nbsite; j++)
                                {
                                    downloadFlags += "1";
                                }
                            }
                            log["IS_DOWNLOAD"] = downloadFlags;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }

                }
                // With no transaction, the DATA_LOG rows are written before the ledger insert
                // starts, so if the ledger insert throws, the log rows already written remain.
                mGARRERIAMain.DbMain.UpdateTable(mDataLog
                     , mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY")
                     , null
                     , null);
            }
            // Inserts the built ledger rows through UpdateDataSet without a transaction; the
            // temporary set is cleared afterwards only if this call succeeds.
            this.mGARRERIAMain.DbMain.UpdateDataSet(dts, "PAYMENT_LEDGER", this.mGARRERIAMain.DbMain.CreateInsertCommand("PAYMENT_LEDGER", dtl, ""), null, null);
            Functions.ClearDataSet(dts);
        }
    }
}
