/*
 * Reads and rebuilds the PAYMENT_BALANCE rows for one fixed date. Each row is stamped with the day
 * after that date. Building an object loads the saved rows for one account, or for every payment
 * account on the debit or credit side, narrowed by an organization filter, and then describes the
 * columns. Process and ProcessSummary delete those rows and write new ones. Process works from
 * grouped remaining amounts per document; ProcessSummary works from amount rows as given. Both
 * create rows through AddNew, which fills in the account, organization, date and side held in the
 * fields. DataChanged keeps the three amount columns consistent after an edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    [Serializable]
    public partial class Payment_Balance : ObjectBase
    {
        /// <summary>
        /// mFixed_Tran_Date is the cut-off date; every query and every new row uses the day after
        /// it as BALANCE_DATE. When mAccount_Id is set, loading covers only that account, and the
        /// id is written into each new row's ACCOUNT_ID.
        /// </summary>
        private DateTime mFixed_Tran_Date; private string mAccount_Id = string.Empty;
        /// <summary>
        /// When no account is given, DEB or CRD chooses which account types LoadData reads; any
        /// other value loads an empty table.
        /// </summary>
        private string mDebitCredit = string.Empty;
        /// <summary>
        /// Written into new rows and used by GetOrganizationFilter; an empty value leaves the
        /// filter to the base class.
        /// </summary>
        private string mOrganizationId = string.Empty;
        /// <summary>
        /// When true, the default, GetOrganizationFilter checks the PAYMENT_FOR_SUB_ORGANIZATION
        /// setting; when false it matches exactly mOrganizationId.
        /// </summary>
        private bool mIsSubOrg = true;

        /// <summary>
        /// Behaves like the six-argument constructor with issuborg true. The fields are assigned
        /// before LoadData because its query reads them.
        /// </summary>
        public Payment_Balance(GARRERIAMain ftsmain, string debitcredit, string accountid, string organizationid, DateTime fixed_tran_date)
            : base(ftsmain, "PAYMENT_BALANCE")
        {
            mDebitCredit = debitcredit;
            mFixed_Tran_Date = fixed_tran_date;
            mOrganizationId = organizationid;
            mAccount_Id = accountid;

            LoadData();
            LoadFields();
        }

        public Payment_Balance(GARRERIAMain ftsmain, string debitcredit, string accountid, string organizationid, DateTime fixed_tran_date, bool issuborg)
            : base(ftsmain, "PAYMENT_BALANCE")
        {
            // This must be set before LoadData, which calls GetOrganizationFilter, and that method
            // branches on this flag.
            mIsSubOrg = issuborg;
            mDebitCredit = debitcredit;
            mFixed_Tran_Date = fixed_tran_date;
            mOrganizationId = organizationid;
            mAccount_Id = accountid;

            LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // The column list is rebuilt from scratch on each call. PR_KEY_LEDGER is the only
            // column passed true as the last argument.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_LEDGER", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_DETAIL", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BALANCE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBO_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBO_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBIT_CREDIT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_TERM_ID", DbType.String, false));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency, false));
        }

        public override DataRow AddNew()
        {
            // PR_KEY_LEDGER and PR_KEY_DETAIL start equal to the new PR_KEY, so a row left
            // untouched has three identical keys.
            DataRow row = base.AddNew();
            row["PR_KEY_LEDGER"] = row["PR_KEY"];
            row["PR_KEY_DETAIL"] = row["PR_KEY"];
            // With foreign currency enabled, a currency already in the new row is kept and only a
            // blank one falls back to the main currency. With it disabled, every row gets the main
            // currency.
            if (GARRERIAMain.UseForeignCurrency)
            {
                if(row["CURRENCY_ID"].ToString().Trim().Length == 0) 
                    row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }
            else
            {
                row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }
            row["ORGANIZATION_ID"] = mOrganizationId;
            row["ACCOUNT_ID"] = mAccount_Id;
            // This is the same next-day date that LoadData queries, so rows saved here are found
            // again by a later load with the same fixed date.
            row["BALANCE_DATE"] = mFixed_Tran_Date.AddDays(1);

            row["DEBIT_CREDIT"] = mDebitCredit;
            row["EXCHANGE_RATE"] = 1;
            // The extra rate is looked up for the same next day, while EXCHANGE_RATE starts at 1;
            // Process and ProcessSummary overwrite both.
            row["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, mFixed_Tran_Date.AddDays(1));
            // The defaults are committed here; later assignments by callers edit the row again.
            row.EndEdit();

            return row;
        }

        public override void LoadData()
        {
            // A given account id restricts the query to that one account and ignores mDebitCredit.
            // Single quotes in the id are doubled before it goes into the SQL text.
            if (mAccount_Id != string.Empty)
            {
                string sql = "SELECT * FROM PAYMENT_BALANCE WHERE ACCOUNT_ID='" + mAccount_Id.Replace("'", "''") + "' AND BALANCE_DATE=" + Functions.ParseDate(mFixed_Tran_Date.AddDays(1))
                    + " AND " + GetOrganizationFilter();
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.LoadDataByCommand(cmd);
            }
            else
            {
                // With no account, DEB reads every account flagged IS_PAYMENT=1 whose type is
                // receivable or other current asset.
                if (mDebitCredit == DebitCredit.DEB)
                {
                    string sql = "SELECT * FROM PAYMENT_BALANCE WHERE  BALANCE_DATE=" + Functions.ParseDate(mFixed_Tran_Date.AddDays(1))
                        + " AND ACCOUNT_ID IN (SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND "
                        + "ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_RECEIVABLE + "','" + AccountType.OTHER_CURRENT_ASSET + "'))"
                        + " AND " + GetOrganizationFilter();
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.LoadDataByCommand(cmd);
                }
                else if (mDebitCredit == DebitCredit.CRD)
                {
                    // CRD does the same for payable and other current liability account types.
                    string sql = "SELECT * FROM PAYMENT_BALANCE WHERE  BALANCE_DATE=" + Functions.ParseDate(mFixed_Tran_Date.AddDays(1))
                        + " AND ACCOUNT_ID IN (SELECT ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND "
                        + "ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_PAYABLE + "','" + AccountType.OTHER_CURRENT_LIABILITY + "'))"
                        + " AND " + GetOrganizationFilter();
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.LoadDataByCommand(cmd);
                }
                else
                    LoadEmptyData();
            }
        }

        /// <summary>
        /// All rows held are replaced with one row for each grouped document that still has a
        /// remaining original-currency amount. The first UpdateData saves the deletion before any
        /// rows are built, so if the final save fails, the old rows are already gone.
        /// </summary>
        public void Process(DataTable dt, string debitcredit)
        {
            DeleteAll();
            UpdateData();

            DataSet set = new DataSet();
            // The grouping works on a copy in a separate DataSet, so the caller's table is left
            // unchanged.
            set.Tables.Add(dt.Copy());

            // DEB takes the sale columns; every other value, including CRD, takes the purchase
            // columns in the else branch.
            if (debitcredit == DebitCredit.DEB)
            {
                // Builds table TMP in the set from the copy, passing the transaction columns first
                // and the three REMAIN_ amounts second; only TMP is read afterwards.
                Functions.GroupTable(set, dt.TableName, "TMP",
                    "TRAN_KEY,ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SALE_PR_KEY, SALE_TRAN_ID,SALE_TRAN_DATE,SALE_TRAN_NO,SALE_VAT_TRAN_NO,"
                    + "SALE_PAYMENT_DATE,SALE_PAYMENT_TERM_ID,SALE_CURRENCY_ID,SALE_EXCHANGE_RATE,COMMENTS,SALE_ITEM_ID,SALE_SBO_TRAN_ID,SALE_SBO_TRAN_NO",
                    "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");
                foreach (DataRow row in set.Tables["TMP"].Rows)
                {
                    // A row whose REMAIN_AMOUNT_ORIG is exactly zero gets no balance row. The cast
                    // throws if the value is DBNull or not a decimal.
                    if ((decimal)row["REMAIN_AMOUNT_ORIG"] != 0)
                    {
                        // AddNew supplies the date, organization, account and rate defaults; the
                        // assignments below replace most of them with the document's own values.
                        DataRow r = AddNew();
                        if ((decimal)row["REMAIN_AMOUNT_ORIG"] > 0)
                        {
                            // Each row gets a fresh ledger key, while PR_KEY and PR_KEY_DETAIL
                            // both take the sale's key, replacing the one AddNew generated.
                            r["PR_KEY_LEDGER"] = Guid.NewGuid();
                            r["PR_KEY_DETAIL"] = row["SALE_PR_KEY"];
                            r["PR_KEY"] = row["SALE_PR_KEY"];
                            r["TRAN_ID"] = row["SALE_TRAN_ID"];
                            r["ORGANIZATION_ID"] = row["ORGANIZATION_ID"];
                            r["TRAN_DATE"] = row["SALE_TRAN_DATE"];
                            r["PAYMENT_DATE"] = row["SALE_PAYMENT_DATE"];
                            r["TRAN_NO"] = row["SALE_TRAN_NO"];
                            r["VAT_TRAN_NO"] = row["SALE_VAT_TRAN_NO"];
                            r["DESCRIPTION"] = row["COMMENTS"];
                            r["COMMENTS"] = row["COMMENTS"];
                            // ACCOUNT_ID comes from the account given to the constructor, not from
                            // the grouped row.
                            r["ACCOUNT_ID"] = mAccount_Id;
                            r["ACCOUNT_ID_CONTRA"] = string.Empty;
                            r["CURRENCY_ID"] = row["SALE_CURRENCY_ID"];
                            r["EXCHANGE_RATE"] = row["SALE_EXCHANGE_RATE"];
                            // The extra rate is set to the sale's exchange rate, replacing the
                            // value AddNew looked up.
                            r["EXCHANGE_RATE_EXTRA"] = row["SALE_EXCHANGE_RATE"];
                            r["PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                            r["JOB_ID"] = string.Empty;
                            r["ITEM_ID"] = row["SALE_ITEM_ID"];
                            r["PAYMENT_TERM_ID"] = row["SALE_PAYMENT_TERM_ID"];
                            r["SBO_TRAN_ID"] = row["SALE_SBO_TRAN_ID"];
                            r["SBO_TRAN_NO"] = row["SALE_SBO_TRAN_NO"];
                            r["DEBIT_CREDIT"] = debitcredit;
                            r["AMOUNT"] = row["REMAIN_AMOUNT"];
                            r["AMOUNT_ORIG"] = row["REMAIN_AMOUNT_ORIG"];
                            r["AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                        }
                        else
                        {
                            // A negative remainder is stored as a positive amount on the credit
                            // side with TRAN_ID "BALANCE". For example, REMAIN_AMOUNT_ORIG of -150
                            // becomes AMOUNT_ORIG 150 with DEBIT_CREDIT CRD, and all three amounts
                            // are negated together.
                            r["PR_KEY_LEDGER"] = Guid.NewGuid();
                            r["PR_KEY_DETAIL"] = row["SALE_PR_KEY"];
                            r["PR_KEY"] = row["SALE_PR_KEY"];
                            r["TRAN_ID"] = "BALANCE";
                            r["ORGANIZATION_ID"] = row["ORGANIZATION_ID"];
                            r["TRAN_DATE"] = row["SALE_TRAN_DATE"];
                            r["PAYMENT_DATE"] = row["SALE_PAYMENT_DATE"];
                            r["TRAN_NO"] = row["SALE_TRAN_NO"];
                            r["VAT_TRAN_NO"] = row["SALE_VAT_TRAN_NO"];
                            r["DESCRIPTION"] = row["COMMENTS"];
                            r["COMMENTS"] = row["COMMENTS"];
                            r["ACCOUNT_ID"] = mAccount_Id;
                            r["ACCOUNT_ID_CONTRA"] = string.Empty;
                            r["CURRENCY_ID"] = row["SALE_CURRENCY_ID"];
                            r["EXCHANGE_RATE"] = row["SALE_EXCHANGE_RATE"];
                            r["EXCHANGE_RATE_EXTRA"] = row["SALE_EXCHANGE_RATE"];
                            r["PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                            r["JOB_ID"] = string.Empty;
                            r["ITEM_ID"] = row["SALE_ITEM_ID"];
                            r["PAYMENT_TERM_ID"] = row["SALE_PAYMENT_TERM_ID"];
                            r["DEBIT_CREDIT"] = DebitCredit.CRD;
                            r["AMOUNT"] = ((decimal)row["REMAIN_AMOUNT"] * -1);
                            r["AMOUNT_ORIG"] = (decimal)row["REMAIN_AMOUNT_ORIG"] * -1;
                            r["AMOUNT_EXTRA"] = (decimal)row["REMAIN_AMOUNT_EXTRA"] * -1;
                        }
                    }
                }
            }
            else
            {
                // The purchase path follows the same pattern using PURCHASE_ columns; SBO columns
                // are not part of this grouping.
                Functions.GroupTable(set, dt.TableName, "TMP",
                    "TRAN_KEY,ACCOUNT_ID,ORGANIZATION_ID,PR_DETAIL_ID,PURCHASE_PR_KEY, PURCHASE_TRAN_ID,PURCHASE_TRAN_DATE,PURCHASE_TRAN_NO,"
                    + "PURCHASE_VAT_TRAN_NO,PURCHASE_PAYMENT_DATE,PURCHASE_PAYMENT_TERM_ID,PURCHASE_CURRENCY_ID,COMMENTS,PURCHASE_ITEM_ID",
                    "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");
                foreach (DataRow row in set.Tables["TMP"].Rows)
                {
                    if ((decimal)row["REMAIN_AMOUNT_ORIG"] != 0)
                    {
                        DataRow r = AddNew();
                        if ((decimal)row["REMAIN_AMOUNT_ORIG"] > 0)
                        {
                            r["PR_KEY_LEDGER"] = Guid.NewGuid();
                            r["PR_KEY_DETAIL"] = row["PURCHASE_PR_KEY"];
                            r["PR_KEY"] = row["PURCHASE_PR_KEY"];
                            r["TRAN_ID"] = row["PURCHASE_TRAN_ID"];
                            r["ORGANIZATION_ID"] = row["ORGANIZATION_ID"];
                            r["TRAN_DATE"] = row["PURCHASE_TRAN_DATE"];
                            r["PAYMENT_DATE"] = row["PURCHASE_PAYMENT_DATE"];
                            r["TRAN_NO"] = row["PURCHASE_TRAN_NO"];
                            r["VAT_TRAN_NO"] = row["PURCHASE_VAT_TRAN_NO"];
                            r["DESCRIPTION"] = row["COMMENTS"];
                            r["COMMENTS"] = row["COMMENTS"];
                            r["ACCOUNT_ID"] = mAccount_Id;
                            r["ACCOUNT_ID_CONTRA"] = string.Empty;
                            r["CURRENCY_ID"] = row["PURCHASE_CURRENCY_ID"];
                            r["EXCHANGE_RATE"] = row["PURCHASE_EXCHANGE_RATE"];
                            r["EXCHANGE_RATE_EXTRA"] = row["PURCHASE_EXCHANGE_RATE"];
                            r["PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                            r["JOB_ID"] = string.Empty;
                            r["ITEM_ID"] = row["PURCHASE_ITEM_ID"];
                            r["PAYMENT_TERM_ID"] = row["PURCHASE_PAYMENT_TERM_ID"];
                            // Purchase rows carry no SBO transaction here, so these columns are
                            // blanked instead of copied.
                            r["SBO_TRAN_ID"] = string.Empty;
                            r["SBO_TRAN_NO"] = string.Empty;
                            r["DEBIT_CREDIT"] = debitcredit;
                            r["AMOUNT"] = row["REMAIN_AMOUNT"];
                            r["AMOUNT_ORIG"] = row["REMAIN_AMOUNT_ORIG"];
                            r["AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                        }
                        else
                        {
                            // Mirrors the sale case: a negative purchase remainder becomes a
                            // positive DEB row, so -80 is stored as 80 on the debit side.
                            r["PR_KEY_LEDGER"] = Guid.NewGuid();
                            r["PR_KEY_DETAIL"] = row["PURCHASE_PR_KEY"];
                            r["PR_KEY"] = row["PURCHASE_PR_KEY"];
                            r["TRAN_ID"] = "BALANCE";
                            r["ORGANIZATION_ID"] = row["ORGANIZATION_ID"];
                            r["TRAN_DATE"] = row["PURCHASE_TRAN_DATE"];
                            r["PAYMENT_DATE"] = row["PURCHASE_PAYMENT_DATE"];
                            r["TRAN_NO"] = row["PURCHASE_TRAN_NO"];
                            r["VAT_TRAN_NO"] = row["PURCHASE_VAT_TRAN_NO"];
                            r["DESCRIPTION"] = row["COMMENTS"];
                            r["COMMENTS"] = row["COMMENTS"];
                            r["ACCOUNT_ID"] = mAccount_Id;
                            r["ACCOUNT_ID_CONTRA"] = string.Empty;
                            r["CURRENCY_ID"] = row["PURCHASE_CURRENCY_ID"];
                            r["EXCHANGE_RATE"] = row["PURCHASE_EXCHANGE_RATE"];
                            r["EXCHANGE_RATE_EXTRA"] = row["PURCHASE_EXCHANGE_RATE"];
                            r["PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                            r["JOB_ID"] = string.Empty;
                            r["ITEM_ID"] = row["PURCHASE_ITEM_ID"];
                            r["PAYMENT_TERM_ID"] = row["PURCHASE_PAYMENT_TERM_ID"];
                            r["DEBIT_CREDIT"] = DebitCredit.DEB;

                            r["AMOUNT"] = ((decimal)row["REMAIN_AMOUNT"] * -1);

                            r["AMOUNT_ORIG"] = (decimal)row["REMAIN_AMOUNT_ORIG"] * -1;
                            r["AMOUNT_EXTRA"] = (decimal)row["REMAIN_AMOUNT_EXTRA"] * -1;
                        }
                    }
                }
            }
            // Saves the rows added in the loop. If every remainder was zero, the table stays empty
            // after the earlier delete.
            UpdateData();
        }

        /// <summary>
        /// All rows are replaced with one row per input row. AMOUNT, AMOUNT_ORIG, AMOUNT_EXTRA,
        /// CURRENCY_ID and PR_DETAIL_ID are read directly, with no grouping and no skipping of zero
        /// amounts. Unlike Process, the deletion and the new rows are saved together by the single
        /// UpdateData at the end.
        /// </summary>
        public void ProcessSummary(DataTable dt, string debitcredit)
        {
            DeleteAll();

            if (debitcredit == DebitCredit.DEB)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Only the sign of AMOUNT chooses the side; AMOUNT_ORIG and AMOUNT_EXTRA
                    // follow that choice whatever their own signs are.
                    decimal amount = (decimal)row["AMOUNT"];
                    // For DEB, a positive amount stays on the debit side; zero or negative goes to
                    // the credit side negated, so a zero produces a zero credit row.
                    if (amount > 0)
                    {
                        DataRow r = AddNew();
                        // PR_KEY and PR_KEY_DETAIL keep the key AddNew generated, which are
                        // already equal; only the ledger key is new.
                        r["PR_KEY_LEDGER"] = Guid.NewGuid();
                        r["PR_KEY_DETAIL"] = r["PR_KEY"];
                        r["PR_KEY"] = r["PR_KEY_DETAIL"];
                        r["TRAN_ID"] = "BALANCE";
                        r["ORGANIZATION_ID"] = mOrganizationId;
                        // TRAN_DATE and PAYMENT_DATE are the fixed date itself, whereas
                        // BALANCE_DATE from AddNew is the day after.
                        r["TRAN_DATE"] = mFixed_Tran_Date;
                        r["PAYMENT_DATE"] = mFixed_Tran_Date;
                        r["TRAN_NO"] = "000000";
                        r["ACCOUNT_ID"] = mAccount_Id;
                        r["CURRENCY_ID"] = row["CURRENCY_ID"];
                        r["EXCHANGE_RATE"] = 1;
                        r["EXCHANGE_RATE_EXTRA"] = 1;
                        r["PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                        r["DEBIT_CREDIT"] = debitcredit;
                        r["AMOUNT"] = amount;
                        r["AMOUNT_ORIG"] = (decimal)row["AMOUNT_ORIG"];
                        r["AMOUNT_EXTRA"] = (decimal)row["AMOUNT_EXTRA"];
                    }
                    else
                    {
                        DataRow r = AddNew();
                        r["PR_KEY_LEDGER"] = Guid.NewGuid();
                        r["PR_KEY_DETAIL"] = r["PR_KEY"];
                        r["PR_KEY"] = r["PR_KEY_DETAIL"];
                        r["TRAN_ID"] = "BALANCE";
                        r["ORGANIZATION_ID"] = mOrganizationId;
                        r["TRAN_DATE"] = mFixed_Tran_Date;
                        r["PAYMENT_DATE"] = mFixed_Tran_Date;
                        r["TRAN_NO"] = "000000";
                        r["ACCOUNT_ID"] = mAccount_Id;
                        r["CURRENCY_ID"] = row["CURRENCY_ID"];
                        r["EXCHANGE_RATE"] = 1;
                        r["EXCHANGE_RATE_EXTRA"] = 1;
                        r["PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                        // Inside the DEB branch this expression always gives CRD.
                        r["DEBIT_CREDIT"] = debitcredit == DebitCredit.DEB ? DebitCredit.CRD : DebitCredit.DEB;
                        r["AMOUNT"] = amount * -1;
                        r["AMOUNT_ORIG"] = (decimal)row["AMOUNT_ORIG"] * -1;
                        r["AMOUNT_EXTRA"] = (decimal)row["AMOUNT_EXTRA"] * -1;
                    }
                }
            }
            else
            {
                // For any side other than DEB, a negative amount goes to the given side negated,
                // and zero or positive goes to the opposite side unchanged. With CRD, -200 is
                // stored as CRD 200 and 300 as DEB 300.
                foreach (DataRow row in dt.Rows)
                {
                    decimal amount = (decimal)row["AMOUNT"];
                    if (amount < 0)
                    {
                        DataRow r = AddNew();
                        r["PR_KEY_LEDGER"] = Guid.NewGuid();
                        r["PR_KEY_DETAIL"] = r["PR_KEY"];
                        r["PR_KEY"] = r["PR_KEY_DETAIL"];
                        r["TRAN_ID"] = "BALANCE";
                        r["ORGANIZATION_ID"] = mOrganizationId;
                        r["TRAN_DATE"] = mFixed_Tran_Date;
                        r["PAYMENT_DATE"] = mFixed_Tran_Date;
                        r["TRAN_NO"] = "000000";
                        r["ACCOUNT_ID"] = mAccount_Id;
                        r["CURRENCY_ID"] = row["CURRENCY_ID"];
                        r["EXCHANGE_RATE"] = 1;
                        r["EXCHANGE_RATE_EXTRA"] = 1;
                        r["PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                        r["DEBIT_CREDIT"] = debitcredit;
                        r["AMOUNT"] = amount * -1;
                        r["AMOUNT_ORIG"] = (decimal)row["AMOUNT_ORIG"] * -1;
                        r["AMOUNT_EXTRA"] = (decimal)row["AMOUNT_EXTRA"] * -1;
                    }
                    else
                    {
                        DataRow r = AddNew();
                        r["PR_KEY_LEDGER"] = Guid.NewGuid();
                        r["PR_KEY_DETAIL"] = r["PR_KEY"];
                        r["PR_KEY"] = r["PR_KEY_DETAIL"];
                        r["TRAN_ID"] = "BALANCE";
                        r["ORGANIZATION_ID"] = mOrganizationId;
                        r["TRAN_DATE"] = mFixed_Tran_Date;
                        r["PAYMENT_DATE"] = mFixed_Tran_Date;
                        r["TRAN_NO"] = "000000";
                        r["ACCOUNT_ID"] = mAccount_Id;
                        r["CURRENCY_ID"] = row["CURRENCY_ID"];
                        r["EXCHANGE_RATE"] = 1;
                        r["EXCHANGE_RATE_EXTRA"] = 1;
                        r["PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                        // Gives DEB when debitcredit is CRD or any other value that is not DEB.
                        r["DEBIT_CREDIT"] = debitcredit == DebitCredit.DEB ? DebitCredit.CRD : DebitCredit.DEB;
                        r["AMOUNT"] = amount;
                        r["AMOUNT_ORIG"] = (decimal)row["AMOUNT_ORIG"];
                        r["AMOUNT_EXTRA"] = (decimal)row["AMOUNT_EXTRA"];
                    }
                }
            }

            // One call saves both the deletion made at the start and the new rows.
            UpdateData();
        }

        /// <summary>
        /// Recomputes dependent amounts after the named field is edited. A null row, or any field
        /// other than the two handled, does nothing.
        /// </summary>
        public void DataChanged(DataRow row, string fieldname)
        {
            if (row == null)
                return;
            if (fieldname == "AMOUNT_ORIG")
            {
                // AMOUNT is recomputed first because the AMOUNT_EXTRA calculation on the next line
                // reads the new AMOUNT.
                row["AMOUNT"] = Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], row["EXCHANGE_RATE"]);
                row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, row["CURRENCY_ID"].ToString(), row["AMOUNT_ORIG"], row["AMOUNT"], row["EXCHANGE_RATE_EXTRA"]);
            }
            else if (fieldname == "AMOUNT")
            {
                // Editing AMOUNT leaves AMOUNT_ORIG as it is and refreshes only AMOUNT_EXTRA.
                row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, row["CURRENCY_ID"].ToString(), row["AMOUNT_ORIG"], row["AMOUNT"], row["EXCHANGE_RATE_EXTRA"]);
            }
        }

        public override void SetRole()
        {
            // Sale and purchase balances alike are tied to the FIXED_SALE function.
            GARRERIAFunction = GARRERIAFunctionCollection.FIXED_SALE;
        }

        /// <summary>
        /// Returns the SQL condition on organizations that LoadData appends after AND, so it
        /// already runs during construction.
        /// </summary>
        protected override string GetOrganizationFilter()
        {
            if (mIsSubOrg == true)
            {
                // The cast needs the setting to hold a bool. When it is true, the base class
                // filter is used unchanged.
                bool SubPR = (bool)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_FOR_SUB_ORGANIZATION");
                if (SubPR == true)
                {
                    return base.GetOrganizationFilter();
                }
                else
                {
                    // The organization table is loaded into this object's DataSet only when it is
                    // missing, with active rows and the four listed columns, and is reused on
                    // later calls.
                    if (DataSet.Tables["DM_ORGANIZATION"] == null)
                         GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,IS_SUB_PR", "ACTIVE=1");
                    // With an organization given, the filter is an IN list built from the
                    // organizations that GetSubPRChildOrganizationList returns for it; an empty id
                    // falls back to the base filter.
                    if (mOrganizationId != string.Empty)
                        return "ORGANIZATION_ID in " + Functions.PopulateString(Dm_Organization.GetSubPRChildOrganizationList(DataSet.Tables["DM_ORGANIZATION"], mOrganizationId));
                    else
                        return base.GetOrganizationFilter();
                }

            }
            else
            {
                // Without sub-organizations, only rows for exactly this organization match. A null
                // id is treated as empty, and single quotes are doubled.
                return "ORGANIZATION_ID = '" + (mOrganizationId ?? string.Empty).Replace("'", "''") + "'";
            }
        }
    }
}
