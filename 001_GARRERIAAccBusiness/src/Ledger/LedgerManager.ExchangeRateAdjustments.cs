/*
 * Posts exchange-rate adjustment entries to the ledger and deletes single ledger rows.
 * RateAdjustmentAPAR and CalculateAverageRate follow the same pattern. They build a balance in one
 * currency from an opening balance plus ledger movements, with debits taken as positive and
 * credits negated. They work out the home-currency difference against a rate, queue a balanced
 * pair of lines through CreateAdjustmentTransaction, and then call RemoveAll followed by Update
 * inside one transaction. In ADO mode that transaction comes from a fresh connection; otherwise
 * DbMain holds it. DeleteInData deletes one ledger row and, when multi-site logging applies,
 * writes a matching DATA_LOG row in the same transaction.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;

using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;

using System;
using System.Linq;
using System.Net.Http;


namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        /// <summary>
        /// Revalues the balances of every account whose id starts with accountid, for one currency,
        /// at exchangerate. The lines are dated dataperiod.DayEnd and offset against adjaccountid.
        /// The balance is the BALANCE_VIEW figure up to DayStartOfCurrentYear, plus movements from
        /// DayStartOfFirstYear to just before DayStart, plus the period's own movements. Earlier
        /// adjustment lines carry tran_id and are left out of that sum. Balances are kept apart per
        /// organization, account and partner detail.
        /// </summary>
        public void RateAdjustmentAPAR(ReportPeriod dataperiod, 
            string accountid,
            string adjaccountid,
            string currencyid,
            decimal exchangerate,
            decimal exchangerateextra)
        {
            // One adjustment id serves three roles: it is excluded from the period queries, it is
            // stamped on every new line, and it is passed to RemoveAll when saving.
            string tran_id = mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTGCN").ToString();
            // This filter is a SQL fragment pasted into every query below, so all six result sets
            // cover the same organizations.
            string filter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, mGARRERIAMain.UserInfo.OrganizationID);
            DataSet m = new DataSet();

            // The six queries differ only in view, side and date range. Debit sums keep their sign
            // and credit sums are multiplied by -1, so adding the rows gives a net debit balance.
            string sql = " select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
                 " FROM BALANCE_VIEW WHERE DEBIT_CREDIT='DEB' " +
                " AND ACCOUNT_ID LIKE " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") +
                " AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayStartOfCurrentYear) + " and " + filter + " group by ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";

            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The trailing "%" turns the LIKE into a prefix match: an accountid of "131" also
            // picks up "1311" and "1312".
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid + "%");
            mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            // Each LoadDataSet call adds its rows to the same "ps" table. One key can therefore
            // appear in up to six rows until GroupTable merges them.
            mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "ps");

            //--
            sql = " select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID, SUM(AMOUNT* (-1)) AS AMOUNT, SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA* (-1)) AS AMOUNT_EXTRA " +
                " FROM BALANCE_VIEW WHERE DEBIT_CREDIT='CRD' " +
                "AND ACCOUNT_ID LIKE " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") +
                " AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayStartOfCurrentYear) + " and " + filter + " group by ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";

            // The command is rebuilt for each query. Every command needs its own parameters, so
            // they are added again.
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid + "%");
            mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "ps");

            //--
            sql = " select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
                " FROM LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='DEB' " +
                "AND ACCOUNT_ID LIKE " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") +
                " AND TRAN_DATE >= " + Functions.ParseDate(dataperiod.DayStartOfFirstYear) +
                " AND TRAN_DATE < " + Functions.ParseDate(dataperiod.DayStart) + " AND  " + filter + " group by ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";

            // Movements from the first year's start up to the day before the period starts, so
            // they sit between the opening balance and the period's own movements.
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid + "%");
            mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "ps");
            //--
            sql = " select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA " +
                " FROM LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='CRD' " +
                "AND ACCOUNT_ID LIKE " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") +
                " AND TRAN_DATE >= " + Functions.ParseDate(dataperiod.DayStartOfFirstYear) +
                " AND TRAN_DATE < " + Functions.ParseDate(dataperiod.DayStart) + " AND  " + filter + " group by ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";

            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid + "%");
            mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "ps");

            //--
            sql = " select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
                " FROM LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='DEB' " +
                "AND ACCOUNT_ID LIKE " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") +
                " AND TRAN_DATE >= " + Functions.ParseDate(dataperiod.DayStart) +
                " AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) +
                 " AND TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " and " + filter + " group by ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";

            // The period queries add a TRAN_ID parameter. This keeps lines from an earlier run of
            // this adjustment out of the balance being revalued.
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid + "%");
            mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tran_id);
            mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "ps");

            //--
            sql = " select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA " +
                " FROM LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='CRD' " +
                "AND ACCOUNT_ID LIKE " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") +
                " AND TRAN_DATE >= " + Functions.ParseDate(dataperiod.DayStart) +
                " AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) +
                 " AND TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " and " + filter + " group by ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";

            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid + "%");
            mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tran_id);
            mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "ps");

            //--
            Functions.GroupTable(m, "ps", "ps", "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID", "AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA");
            // After grouping there is one row per organization, account and partner detail,
            // holding the net AMOUNT, AMOUNT_ORIG and AMOUNT_EXTRA.
            foreach (DataRow row in m.Tables["ps"].Rows)
            {
                // The difference is the original-currency balance revalued by Functions.GetAmount,
                // minus the home-currency balance already booked. For example, a revalued
                // 23,500,000 against a booked 23,000,000 gives 500,000.
                decimal amount = Functions.GetAmount(this.mGARRERIAMain, (decimal)row["AMOUNT_ORIG"], exchangerate) - (decimal)row["AMOUNT"];
                // The extra-currency amount is derived from the same row's original amount and the
                // difference just computed, using exchangerateextra.
                decimal amountextra = Functions.GetAmountExtra(this.mGARRERIAMain, currencyid, row["AMOUNT_ORIG"], amount, exchangerateextra);

                // A positive difference is posted as a debit to the account. A negative or zero
                // difference goes to the credit branch.
                if (amount > decimal.Zero)
                {
                    // The amounts are passed as they are. CreateAdjustmentTransaction adds the
                    // opposite side on adjaccountid itself.
                    string debitcredit = DebitCredit.DEB;
                    this.CreateAdjustmentTransaction(tran_id, row["organization_id"].ToString(), string.Empty,
                        row["account_id"].ToString(), row["pr_detail_id"].ToString(), adjaccountid, currencyid,
                        dataperiod.DayEnd, debitcredit, amount, amountextra, exchangerate, exchangerateextra);
                }
                else
                {
                    // The amounts are negated so that a credit line carries a positive value; for
                    // example, -500,000 is posted as a credit of 500,000.
                    string debitcredit = DebitCredit.CRD;
                    this.CreateAdjustmentTransaction(tran_id, row["organization_id"].ToString(), string.Empty,
                        row["account_id"].ToString(), row["pr_detail_id"].ToString(), adjaccountid, currencyid,
                        dataperiod.DayEnd, debitcredit, amount * (-1.0m), amountextra * (-1.0m), exchangerate, exchangerateextra);
                }
            }

            // Stays null in online mode. RemoveAll, Update and the rollback then rely on DbMain's
            // own transaction.
            DbTransaction transaction = null;
            try
            {
                // The connection is only opened and used for the transaction in ADO mode; in
                // online mode it is created but never opened.
                using (DbConnection connection = this.mGARRERIAMain.DbMain.CreateConnection())
                {


                    // ADO mode uses a local DbTransaction on the new connection. The other mode
                    // starts a transaction that DbMain tracks through CurrentTransaction.
                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.ADO)
                    {
                        connection.Open();
                        transaction = connection.BeginTransaction();
                    }
                    else
                    {
                        mGARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    // RemoveAll runs before Update, inside the same transaction. Clearing the old
                    // adjustment lines and writing the new ones are then committed or rolled back
                    // together.
                    this.RemoveAll(tran_id, dataperiod.DayEnd, accountid, transaction);
                    // Update writes the ledger lines queued by CreateAdjustmentTransaction in the
                    // loop above.
                    this.Update(transaction);

                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.ADO)
                    {
                        // 3: Commit the transaction
                        transaction.Commit();
                    }
                    else
                    {
                        // Commits the transaction opened by BeginTransactionOnline. In this mode
                        // there is no local transaction object to commit.
                        this.mGARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception)
            {
                // Rollback has its own try so that a failure there cannot hide the original
                // exception. In online mode transaction is null and DbMain's transaction is
                // rolled back.
                try
                {
                    // The same WorkingMode test as at the start decides which transaction to roll
                    // back.
                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.ADO)
                        transaction.Rollback();
                    else
                        this.mGARRERIAMain.DbMain.RollbackTransaction(this.mGARRERIAMain.DbMain.CurrentTransaction);
                }
                catch (Exception) { }
                // A bare throw rethrows the original exception with its stack trace unchanged.
                throw;
            }
        }

        /// <summary>
        /// Queues two ledger lines for the same amount, on opposite sides. The first line goes to
        /// account_id with adj_account_id as contra. The second swaps the accounts and flips DEB
        /// and CRD, so each adjustment is balanced. Nothing is written to the database here; lines
        /// are only queued through Add for a later Update.
        /// </summary>
        private void CreateAdjustmentTransaction(string tran_id, string organization_id, string bank_id,
            string account_id, string pr_detail_id, string adj_account_id,
            string currency_id, DateTime date, string debitcredit,
            decimal amount, decimal amountextra, decimal exchangerate, decimal exchangerateextra)
        {
            LedgerObject objectLedger = new LedgerObject();
            objectLedger.Tran_ID = tran_id;
            objectLedger.Tran_Date = date;
            objectLedger.Organization_ID = organization_id;
            objectLedger.Bank_ID = bank_id;
            objectLedger.Tran_No = objectLedger.Tran_ID;
            // This overwrites the Tran_No set on the line before. The number becomes the id plus
            // month and year; month 3 gives "-03/" followed by the four-digit year.
            objectLedger.Tran_No = objectLedger.Tran_ID + "-" + date.Month.ToString().PadLeft(2, '0') + "/" + date.Year.ToString().PadLeft(4, '0');
            // Comments and both descriptions get the same localized text.
            objectLedger.Comments = this.mGARRERIAMain.MsgManager.Localize("MSG_RATE_ADJUSTMENT_TRANSACTION");
            objectLedger.Description = objectLedger.Comments;
            objectLedger.Description_Uls = objectLedger.Comments;
            objectLedger.Currency_ID = currency_id;
            objectLedger.Exchange_Rate = exchangerate;
            objectLedger.Exchange_Rate_Extra = exchangerateextra;

            objectLedger.Amount = amount;
            objectLedger.Amount_Extra = amountextra;
            objectLedger.Debit_Credit = debitcredit;
            objectLedger.Account_ID = account_id;
            objectLedger.Account_ID_Contra = adj_account_id;
            objectLedger.Pr_Detail_ID = pr_detail_id;
            // objectLedger is changed below and added a second time, so each Add receives the
            // result of Copy() rather than the object itself.
            this.Add(objectLedger.Copy());

            // contra
            if (debitcredit == DebitCredit.DEB)
            {
                // The contra line takes the opposite side of the line just added.
                objectLedger.Debit_Credit = DebitCredit.CRD;
            }
            else
            {
                objectLedger.Debit_Credit = DebitCredit.DEB;
            }

            // The accounts are swapped, while amounts, rates and date stay as they were, so the
            // two lines offset each other.
            objectLedger.Account_ID = adj_account_id;
            objectLedger.Account_ID_Contra = account_id;
            this.Add(objectLedger.Copy());
        }

        /// <summary>
        /// Deletes the ledger row matching both tran_id and pr_key_ledger. Logging applies only
        /// when IsDataLog is set, the site is multi-site and LEDGER is bound for communication. In
        /// that case a delete record is first built in mDataLog, then inserted into DATA_LOG in the
        /// same transaction as the delete.
        /// </summary>
        public void DeleteInData(string tran_id, object pr_key_ledger)
        {
            DbTransaction transaction = null;
            // transaction log
            if (IsDataLog && mGARRERIAMain.IsMultiSite && mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
            {
                // select data
                string sql = "SELECT PR_KEY_LEDGER from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") +
                    " and pr_key_ledger=" + mGARRERIAMain.BuildParameterName("pr_key_ledger");
                // The row is read before it is deleted; the log entries are built only for rows
                // found here.
                DbCommand cmdSelect = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                mGARRERIAMain.DbMain.AddInParameter(cmdSelect, "tran_id", DbType.String, tran_id);
                // pr_key_ledger is sent as a Guid parameter, so the caller must pass a value that
                // converts to one.
                mGARRERIAMain.DbMain.AddInParameter(cmdSelect, "pr_key_ledger", DbType.Guid, pr_key_ledger);
                // No transaction is passed here, so the read happens outside the transaction
                // opened later for the delete.
                DataTable tbl = this.mGARRERIAMain.DbMain.LoadDataTable(cmdSelect, "LEDGER");
                // Clearing first means only this call's log rows are saved below.
                this.mDataLog.Clear();
                foreach (DataRow row in tbl.Rows)
                {
                    // The log object is created from the type registered under "LEDGER" in
                    // Registrator.Hash, not from a fixed class.
                    object logObject = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);
                    bool haschange = false;

                    //Communicate
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                    {
                        // A log row is produced only when LEDGER is a required field for
                        // communication. The object then carries just the delete state and the
                        // key.
                        haschange = true;
                        ((IHead)logObject).DataState = DataState.Delete;
                        ((IHead)logObject).IdValue = row["PR_KEY_LEDGER"];
                    }

                    // Save
                    if (haschange)
                    {
                        // Each log row stores the object as zipped XML, marked as not yet
                        // uploaded.
                        DataRow rw = this.mDataLog.NewRow();
                        rw["TABLE_NAME"] = "LEDGER";
                        rw["LOG_TIME"] = DateTime.Now;
                        rw["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                        rw["IS_UPLOAD"] = 0;
                        // The user id is stored in upper case.
                        rw["USER_ID"] = this.mGARRERIAMain.UserInfo.UserID.ToUpper();

                        // Other field
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            // On a child site IS_DOWNLOAD is left empty. Otherwise it holds one
                            // character per workstation.
                            rw["IS_DOWNLOAD"] = "";
                        }
                        else
                        {
                            string is_download = string.Empty;
                            // NUMBER_WORKSTATION sets the length of the IS_DOWNLOAD string: 3
                            // gives "000" or "111".
                            int NUMBER_WORKSTATION = Convert.ToInt32(this.mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            // A name field gets all "0" and any other field gets all "1", one
                            // character per workstation.
                            if (this.mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
                            {
                                for (int i = 0; i < NUMBER_WORKSTATION; i++)
                                {
                                    is_download += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < NUMBER_WORKSTATION; i++)
                                {
                                    is_download += "1";
                                }
                            }
                            rw["IS_DOWNLOAD"] = is_download;
                        }
                        // The row is added to mDataLog. It reaches the database only through the
                        // UpdateTable call inside the transaction below.
                        rw.EndEdit();
                        this.mDataLog.Rows.Add(rw);
                    }
                }
            }

            try
            {
                using (DbConnection connection = this.mGARRERIAMain.DbMain.CreateConnection())
                {
                    // The transaction follows the same pattern as in RateAdjustmentAPAR: a local
                    // DbTransaction in ADO mode, and DbMain's online transaction otherwise.
                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.ADO)
                    {
                        connection.Open();
                        transaction = connection.BeginTransaction();
                    }
                    else
                    {
                        this.mGARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    //Real
                    string sql = "delete from ledger where tran_id=" + this.mGARRERIAMain.BuildParameterName("tran_id") +
                   " and pr_key_ledger=" + this.mGARRERIAMain.BuildParameterName("pr_key_ledger");
                    DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                    this.mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key_ledger", DbType.Guid, pr_key_ledger);
                    // The delete uses the same two parameters as the earlier select, so it removes
                    // exactly the row that was logged.
                    this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd, transaction);

                    // transaction log
                    if (mDataLog.Rows.Count > 0)
                    {
                        // Log rows are inserted into DATA_LOG with an insert command generated
                        // from mDataLog's columns, inside the same transaction as the delete.
                        this.mGARRERIAMain.DbMain.UpdateTable(this.mDataLog, this.mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", this.mDataLog, "PR_KEY"),
                            null, null, transaction);
                        // Clearing after the insert stops the same log rows from being written
                        // again on a later call.
                        this.mDataLog.Clear();
                    }

                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.ADO)
                    {
                        // 3: Commit the transaction
                        transaction.Commit();
                    }
                    else
                    {
                        this.mGARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rollback is wrapped so that its own failure does not replace the exception being
                // rethrown. In online mode transaction is null and DbMain's transaction is rolled
                // back.
                try
                {
                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.ADO)
                        transaction.Rollback();
                    else
                        this.mGARRERIAMain.DbMain.RollbackTransaction(this.mGARRERIAMain.DbMain.CurrentTransaction);
                }
                catch (Exception) { }
                // The caught exception is rethrown after the rollback attempt, so callers still
                // see the failure.
                throw ex;
            }
        }

        // Delete data
        public void DeleteInData(DataRow row)
        {
            // Convenience overload that takes the key pair from a ledger row's TRAN_ID and
            // PR_KEY_LEDGER columns.
            this.DeleteInData(row["TRAN_ID"].ToString(), row["PR_KEY_LEDGER"]);
        }

        /// <summary>
        /// Computes an average rate for one account and currency from its opening balance, earlier
        /// movements and the period's debits. It then revalues the period's credits at that rate.
        /// Any difference is posted, dated DayEnd, against accountidadjustment. Unlike
        /// RateAdjustmentAPAR, this uses an exact ACCOUNT_ID match and produces at most one pair of
        /// lines, under the user's organization.
        /// </summary>
        public void CalculateAverageRate(ReportPeriod dataperiod, string accountid, string accountidadjustment, string currencyid)
        {
            // These decimal settings are read with a cast to int, so the system variables must
            // hold int values.
            int EXCHANGE_RATE_DEC = (int)this.mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");
            int AMOUNT_DEC = (int)this.mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int PRICE_ORIG_DEC = (int)this.mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            // The adjustment lines are posted under this id. The period's movements leave it out
            // and a rerun clears it, so earlier runs are neither counted nor kept.
            string tran_id = this.mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTGCASH").ToString();

            string filter = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);
            string organization_id = this.mGARRERIAMain.UserInfo.OrganizationID;

            // The WAREHOUSE table is filled for the period with the organization filter.
            DataSet m = new DataSet();
            string sql = "select * from warehouse where tran_date >= " + Functions.ParseDate(dataperiod.DayStart) +
                " and tran_date <= " + Functions.ParseDate(dataperiod.DayEnd) + " and " + filter;
            DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "WAREHOUSE");

            decimal sum_amount_orig = decimal.Zero;
            decimal sum_amount = decimal.Zero;
            decimal sum_amount_extra = decimal.Zero;

            // Each aggregate query without GROUP BY returns one row, which holds NULLs when
            // nothing matches. That is why the summing loop below checks for DBNull.
            sql = "SELECT SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, " +
                "SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM BALANCE_VIEW WHERE " +
               "TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayStartOfCurrentYear) +
                "  AND ACCOUNT_ID = " + this.mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + "  AND CURRENCY_ID = " + this.mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " and " + filter;
            cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            this.mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "TMPDATA");

            // Earlier debits are added and earlier credits, in the next query, are negated, so
            // TMPDATA holds net balance pieces.
            sql = "SELECT SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, " +
               "SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM LEDGER_SUMMARY_VIEW WHERE " +
              "Tran_date >= " + Functions.ParseDate(dataperiod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(dataperiod.DayStart) +
               " AND DEBIT_CREDIT = '" + DebitCredit.DEB + "'  AND ACCOUNT_ID = " + this.mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + "  AND CURRENCY_ID = " + this.mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " and " + filter;
            cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            this.mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "TMPDATA");

            sql = "SELECT SUM(AMOUNT_ORIG* (-1)) AS AMOUNT_ORIG, SUM(AMOUNT* (-1)) AS AMOUNT, " +
              "SUM(AMOUNT_EXTRA* (-1)) AS AMOUNT_EXTRA FROM LEDGER_SUMMARY_VIEW WHERE " +
              "Tran_date >= " + Functions.ParseDate(dataperiod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(dataperiod.DayStart) +
                     " AND DEBIT_CREDIT = '" + DebitCredit.CRD + "'  AND ACCOUNT_ID = " + this.mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + "  AND CURRENCY_ID = " + this.mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " and " + filter;
            cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            this.mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "TMPDATA");

            // The period's debits, excluding earlier adjustment lines, count toward the average.
            // The period's credits do not.
            sql = "SELECT SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, " +
                     "SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM LEDGER_SUMMARY_VIEW WHERE " +
                     "Tran_date >= " + Functions.ParseDate(dataperiod.DayStart) + " and tran_date <= " + Functions.ParseDate(dataperiod.DayEnd) +
                      " AND DEBIT_CREDIT = '" + DebitCredit.DEB + "'  AND ACCOUNT_ID = " + this.mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND TRAN_ID <> " +
                      this.mGARRERIAMain.BuildParameterName("TRAN_ID") +
                      "  AND CURRENCY_ID = " + this.mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " and " + filter;
            cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            this.mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "TMPDATA");

            sql = "SELECT SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, " +
                 "SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM LEDGER_SUMMARY_VIEW WHERE " +
                 "Tran_date >= " + Functions.ParseDate(dataperiod.DayStart) + " and tran_date <= " + Functions.ParseDate(dataperiod.DayEnd) +
                  " AND DEBIT_CREDIT = '" + DebitCredit.CRD + "'  AND ACCOUNT_ID = " + this.mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND TRAN_ID <> " +
                  this.mGARRERIAMain.BuildParameterName("TRAN_ID") +
                  "  AND CURRENCY_ID = " + this.mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " and " + filter;
            cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            // The period's credits go into TMPDATA1, kept positive, so they stay out of the
            // average and form the amount to revalue.
            this.mGARRERIAMain.DbMain.LoadDataSet(cmd, m, "TMPDATA1");


            // Adding every TMPDATA row gives the total home, original and extra amounts behind the
            // average rate.
            foreach (DataRow em in m.Tables["TMPDATA"].Rows)
            {
                sum_amount += em["AMOUNT"] != DBNull.Value ? Convert.ToDecimal(em["AMOUNT"]) : decimal.Zero;
                sum_amount_orig += em["AMOUNT_ORIG"] != DBNull.Value ? Convert.ToDecimal(em["AMOUNT_ORIG"]) : decimal.Zero;
                sum_amount_extra += em["AMOUNT_EXTRA"] != DBNull.Value ? Convert.ToDecimal(em["AMOUNT_EXTRA"]) : decimal.Zero;
            }

            // Without an original-currency total there is no average rate, so nothing is queued.
            // Update still runs below.
            if (sum_amount_orig != decimal.Zero)
            {
                // Average rate is home total over original total, rounded to EXCHANGE_RATE_DEC
                // places; 2,340,000 over 100 gives 23,400.
                decimal avgexchangerate = Functions.Round(sum_amount / sum_amount_orig, EXCHANGE_RATE_DEC);
                // The extra rate is the extra total divided by the home total, not by the original
                // total.
                decimal avgexchangerateextra = Functions.Round(sum_amount_extra / sum_amount, EXCHANGE_RATE_DEC);

                // TMPDATA1 holds the single aggregate row of the period's credits.
                if (m.Tables["TMPDATA1"].Rows.Count > 0)
                {
                    // The names are local: th is the credited home amount, org the credited
                    // original amount, and old the credited extra amount.
                    decimal sum_org_th = (m.Tables["TMPDATA1"].Rows[0]["AMOUNT"] != DBNull.Value ? (decimal)m.Tables["TMPDATA1"].Rows[0]["AMOUNT"] : decimal.Zero);
                    decimal sum_org = (m.Tables["TMPDATA1"].Rows[0]["AMOUNT_ORIG"] != DBNull.Value ? (decimal)m.Tables["TMPDATA1"].Rows[0]["AMOUNT_ORIG"] : decimal.Zero);
                    decimal sum_org_old = (m.Tables["TMPDATA1"].Rows[0]["AMOUNT_EXTRA"] != DBNull.Value ? (decimal)m.Tables["TMPDATA1"].Rows[0]["AMOUNT_EXTRA"] : decimal.Zero);

                    // The difference is the booked credit value minus the credit revalued at the
                    // average rate. Credits of 100 booked at 2,350,000 and revalued at 23,400
                    // leave 2,350,000 - 2,340,000 = 10,000.
                    decimal sum_result_new = sum_org_th - Functions.Round(sum_org * avgexchangerate, AMOUNT_DEC);
                    decimal sum_result_extra_new = 0.0m;
                    if (avgexchangerateextra != decimal.Zero)
                    {
                        // The extra difference is computed only when the extra rate is nonzero,
                        // since the revaluation divides by it. Otherwise it stays 0.
                        sum_result_extra_new = sum_org_old - Functions.Round(sum_org_th / avgexchangerateextra, AMOUNT_DEC);
                    }

                    // Side of the account line: DEB for a positive difference and CRD for a
                    // negative one.
                    string na_dc = DebitCredit.DEB;
                    if (sum_result_new < decimal.Zero)
                    {
                        na_dc = DebitCredit.CRD;
                    }

                    // A zero difference matches neither branch, so no lines are queued.
                    if (sum_result_new > decimal.Zero)
                    {
                        CreateAdjustmentTransaction(tran_id, organization_id, string.Empty, accountid, string.Empty, accountidadjustment,
                        currencyid, dataperiod.DayEnd, na_dc,
                        sum_result_new, sum_result_extra_new, avgexchangerate, avgexchangerateextra);
                    }
                    else if (sum_result_new < decimal.Zero)
                    {
                        // Negated so that the credit line carries a positive amount; -10,000 is
                        // posted as a credit of 10,000.
                        CreateAdjustmentTransaction(tran_id, organization_id, string.Empty, accountid, string.Empty, accountidadjustment,
                        currencyid, dataperiod.DayEnd, na_dc,
                        sum_result_new * (-1.0m), sum_result_extra_new * (-1.0m), avgexchangerate, avgexchangerateextra);
                    }
                }
            }

            DbTransaction transaction = null;
            try
            {
                using (DbConnection connection = this.mGARRERIAMain.DbMain.CreateConnection())
                {


                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.ADO)
                    {
                        connection.Open();
                        transaction = connection.BeginTransaction();
                    }
                    else
                    {
                        mGARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    // The old adjustment lines are cleared and the newly queued ones saved in one
                    // transaction, with the same commit and rollback handling as
                    // RateAdjustmentAPAR.
                    this.RemoveAll(tran_id,
                        dataperiod.DayEnd, accountid, transaction);
                    this.Update(transaction);

                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.ADO)
                    {
                        // 3: Commit the transaction
                        transaction.Commit();
                    }
                    else
                    {
                        this.mGARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception)
            {
                // The rollback is wrapped so that its own failure cannot replace the exception
                // rethrown below.
                try
                {
                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.ADO)
                        transaction.Rollback();
                    else
                        this.mGARRERIAMain.DbMain.RollbackTransaction(this.mGARRERIAMain.DbMain.CurrentTransaction);
                }
                catch (Exception) { }
                throw;
            }
            // ClearDataSet is reached only on success; when an exception is rethrown this step is
            // skipped.
            Functions.ClearDataSet(m);
        }
    }
}
