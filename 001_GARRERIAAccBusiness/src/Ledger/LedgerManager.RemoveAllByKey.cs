/*
 * Validates ledger rows before they are saved and deletes ledger rows by transaction, with an
 * optional change log for multi-site replication. CheckBusinessRules walks ledgerObjectList in
 * order and throws a GARRERIAException, carrying the zero-based row index, at the first rule a row
 * breaks. It first runs CheckSystem, which in demo mode limits how many days of data one
 * organization may hold. Each RemoveAll overload can first read the PR_KEY_LEDGER keys of the rows
 * it will delete and queue one delete record per key in the shared mDataLog table. It then runs
 * the delete, and finally writes the queued records to DATA_LOG and empties mDataLog.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;
using GARRERIA.Global.Utilities;
using GARRERIA.ShareBusiness.Acc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        /// <summary>
        /// Checks every object in ledgerObjectList in list order and stops at the first broken
        /// rule. The exception carries the table name, the field at fault and rownum, so the caller
        /// can point at the row.
        /// </summary>
        private void CheckBusinessRules(DbTransaction tran)
        {
            // The demo-mode span check runs before any row check, so it can fail even when every
            // row is valid.
            CheckSystem(tran);
            int rownum = 0;
            string tran_id = String.Empty;
            // These starting values make the first row trigger a lock check, unless its Tran_ID is
            // empty and its Tran_Date is exactly one day before DayStartOfFirstYear.
            DateTime tran_date = mGARRERIAMain.DayStartOfFirstYear.AddDays(-1);
            foreach (LedgerObject obj in ledgerObjectList)
            {
                // The lock is checked only when the transaction id or date changes from the
                // previous row. Consecutive rows of one transaction share one check, but the same
                // pair met again later in the list is checked again.
                if (tran_id != obj.Tran_ID || DateTime.Compare(tran_date, obj.Tran_Date) != 0)
                {
                    mGARRERIAMain.Sys_Lock.CheckLock(obj.Tran_ID, obj.Tran_Date);
                }
                var account_id = obj.Account_ID;
                // An empty currency id from GetCurrencyID turns the currency rule off for this
                // account.
                var account_currency_id = Dm_Account.GetCurrencyID(mGARRERIAMain, mDmAccount, account_id);
                // Fails only when all three conditions hold. For example, an account in currency A
                // with a row in currency B throws when the main currency is C, but passes when the
                // row is in C or when the account has no currency.
                if (account_currency_id != String.Empty && account_currency_id != obj.Currency_ID &&
                    obj.Currency_ID != mGARRERIAMain.MainCurrency)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_FOR_ACCOUNT_ID", "LEDGER", "ACCOUNT_ID", rownum);
                }

                // This runs after the currency lookup, so GetCurrencyID is called even for an
                // account that turns out to be invalid.
                if (!Dm_Account.IsValidAccount (mGARRERIAMain, mDmAccount, account_id))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID", "LEDGER", "ACCOUNT_ID", rownum);
                }
                    
                // Each IsRelated flag on the account makes one dimension required. Some dimensions
                // must be a valid id under ACTIVE=1 in their master table, as here, while others,
                // such as bank, chapter and capital source, only need to be non-empty.
                if(Dm_Account.IsRelated (mGARRERIAMain, mDmAccount, account_id, "IS_PR_DETAIL") && !mGARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "ACTIVE=1", obj.Pr_Detail_ID))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", "LEDGER", "PR_DETAIL_ID", rownum);
                }

                // Bank is only checked for being non-empty. The id is not looked up in any table.
                if(Dm_Account.IsRelated (mGARRERIAMain, mDmAccount, account_id, "IS_BANK") && obj.Bank_ID == string.Empty)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_BANK_ID", "LEDGER", "BANK_ID", rownum);
                }
                                        
                if(Dm_Account.IsRelated (mGARRERIAMain, mDmAccount, account_id, "IS_ITEM") && !mGARRERIAMain.TableManager.IsValidID(null, "DM_ITEM", "ACTIVE=1", obj.Item_ID))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", "LEDGER", "ITEM_ID", rownum);
                }

                // Expense is required for expense-linked accounts, with one carve-out below.
                if (Dm_Account.IsRelated(mGARRERIAMain, mDmAccount, account_id, "IS_EXPENSE") && obj.Expense_ID == string.Empty)
                {
                    // The length test keeps Substring from throwing on ids shorter than three
                    // characters. An account such as "1541" on the credit side may omit
                    // Expense_ID, while the same account on the debit side, or "6421" on either
                    // side, throws.
                    if (account_id.Length < 3 || account_id.Substring(0, 3) != "154" || obj.Debit_Credit != DebitCredit.CRD)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_EXPENSE_ID", "LEDGER", "EXPENSE_ID", rownum);
                    }
                }
                    
                if(Dm_Account.IsRelated (mGARRERIAMain, mDmAccount, account_id, "IS_JOB") && !mGARRERIAMain.TableManager.IsValidID(null, "DM_JOB", "ACTIVE=1", obj.Job_ID))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_JOB_ID", "LEDGER", "JOB_ID", rownum);
                }
                    
                if(Dm_Account.IsRelated (mGARRERIAMain, mDmAccount, account_id, "IS_CHAPTER") && obj.Chapter_ID == string.Empty)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_CHAPTER_ID", "LEDGER", "CHAPTER_ID", rownum);
                }
                if(Dm_Account.IsRelated (mGARRERIAMain, mDmAccount, account_id, "IS_CAPITAL_SOURCE") && obj.Capital_Source_ID== string.Empty)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_CAPITAL_SOURCE_ID", "LEDGER", "CAPITAL_SOURCE_ID", rownum);
                }
                // && binds tighter than ||, so this throws when the organization is empty in
                // multi-organization mode, or when InListAbsolute matches the id against the fixed
                // comma-separated list in any mode.
                if(obj.Organization_ID == string.Empty && mGARRERIAMain.IsMultiOrganization 
                    || GARRERIA.Base.Utilities.Functions.InListAbsolute ( obj.Organization_ID, "100000,200000,300000,400000,500000,70000,800000"))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", "LEDGER", "ORGANIZATION_ID", rownum);
                }

                // The length guard protects the Substring call. The rule depends on the logged-in
                // user's organization, not on the row's Organization_ID.
                if (mGARRERIAMain.UserInfo.OrganizationID.Length >= 3)
                {
                    // When the user's organization starts with "102", any row dated on or after
                    // the fixed cutoff is refused, whatever organization the row itself names.
                    if (mGARRERIAMain.UserInfo.OrganizationID.Substring(0, 3) == "102" && DateTime.Compare(obj.Tran_Date, new DateTime(2013, 4, 1)) >= 0)
                    {
                        throw new GARRERIAException(null, "MSG_KHONG_DUOC_CAP_NHAT_SO_LIEU_CHI_NHANH_HN_TU_1_THANG_4", "LEDGER", "ORGANIZATION_ID", rownum);
                    }
                }
                    
                rownum++;
                tran_id = obj.Tran_ID;
                tran_date = obj.Tran_Date;
            }
        }

        /// <summary>
        /// Does nothing outside demo mode. In demo mode it measures the date range of the user
        /// organization's ledger rows dated on or after DayStartOfFirstYear.
        /// </summary>
        void CheckSystem(DbTransaction tran)
        {
            if (mGARRERIAMain.DEMO)
            {
                // Organization and start date are bound as parameters, and their placeholder
                // syntax comes from BuildParameterName.
                var sqlText = "select max(tran_date) as tran_date_max, min(tran_date) as tran_date_min from LEDGER where ORGANIZATION_ID = " + mGARRERIAMain.BuildParameterName("organization_id") + " AND tran_date >=" + mGARRERIAMain.BuildParameterName("tran_date");
                DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, mGARRERIAMain.UserInfo.OrganizationID);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_date", DbType.Date, mGARRERIAMain.DayStartOfFirstYear);
                DataTable dt;
                // The query joins the caller's transaction when one is given, so it also sees rows
                // written earlier in that transaction.
                if (tran != null)
                {
                    dt = mGARRERIAMain.DbMain.LoadDataTable(cmd, "tmp", tran);    
                }
                else
                {
                    dt = mGARRERIAMain.DbMain.LoadDataTable(cmd, "tmp");
                }
                
                // An aggregate query returns one row even when nothing matches, with a null
                // maximum. In that case there is no data, and the check passes.
                if (dt.Rows.Count > 0 && dt.Rows[0]["tran_date_max"] != DBNull.Value)
                {
                    // Only whole days count. Rows 190 days apart pass, while rows 191 days apart
                    // throw MSG_UNREGISTER.
                    if (((DateTime)dt.Rows[0]["tran_date_max"] - (DateTime)dt.Rows[0]["tran_date_min"]).Days > 190)
                    {
                        throw new GARRERIAException("MSG_UNREGISTER");
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every ledger row with this tran_id and pr_key inside the caller's transaction,
        /// and logs one delete record per removed row when data logging applies.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, DbTransaction tran)
        {
            string sqlText;
            DbCommand cmd;
                        
            // The log is emptied first, so records queued by an earlier call are never written by
            // this one.
            this.mDataLog.Clear();
            // Logging needs all three things: data logging turned on for this manager, a
            // multi-site setup, and LEDGER bound for communication.
            if (IsDataLog && mGARRERIAMain.IsMultiSite && mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
            {
                    
                // The keys must be read before the delete, because afterwards the rows and their
                // PR_KEY_LEDGER values are gone.
                var sqlsel = "select PR_KEY_LEDGER from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
                DbCommand cmdsel = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlsel);

                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "tran_id", DbType.String, tran_id);
                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "pr_key", DbType.Guid, pr_key);

                DataTable dtsel;
				
                if (tran != null)
                {
                    dtsel = mGARRERIAMain.DbMain.LoadDataTable(cmdsel, "LEDGER", tran);
                }
                else
                {
                    dtsel = mGARRERIAMain.DbMain.LoadDataTable(cmdsel, "LEDGER");
                }
                    
                // Queues one log record per ledger row found, so three matching rows give three
                // records. Zero rows queue nothing.
                foreach (DataRow dr in dtsel.Rows)
                {
                    // Creates a fresh instance of the type registered for LEDGER. It serves only
                    // as a carrier for the delete state and the row key.
                    object objectxml = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);
                    bool found = false;

                    /// xu ly delete
                    if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                    {
                        // Records are queued only when LEDGER is a required field for
                        // communication. Otherwise the rows are deleted with no log entry.
                        found = true;
                        ((IHead)objectxml).DataState = DataState.Delete;
                        ((IHead)objectxml).IdValue = dr["PR_KEY_LEDGER"];
                    }

                    ///insert data_log
                    if (found)
                    {
                        var drlog = mDataLog.NewRow();
                        drlog["TABLE_NAME"] = "LEDGER";
                        drlog["LOG_TIME"] = DateTime.Now;
                        // The carrier object holds only the delete state and the key, and it is
                        // serialized to XML and compressed before storage.
                        drlog["OBJECT_VALUE"] = objectxml.ToXml().Zip();

                        drlog["IS_UPLOAD"] = 0;
                        drlog["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        
                        // A child site leaves IS_DOWNLOAD empty. Other sites get one character per
                        // workstation.
                        if (mGARRERIAMain.IsChildSite)
                        {
                            drlog["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            var isdownload = string.Empty;
                            // NUMBER_WORKSTATION sets the flag length. With 3 workstations the
                            // result is "000" when IsNameField is true and "111" when it is false,
                            // and with 0 it is an empty string.
                            var num = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))/// xu ly public
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    isdownload += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    isdownload += "1";
                                }
                            }

                            drlog["IS_DOWNLOAD"] = isdownload;

                        }
                        
                        // EndEdit ends the edit before the row is added to mDataLog.
                        drlog.EndEdit();
                        mDataLog.Rows.Add(drlog);
                    }
                }
            }
            // The delete uses the same two filters as the select, so it removes exactly the rows
            // whose keys were logged.
            sqlText = "delete from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
            
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
            mGARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);

            //Insert vào date_log
            if (mDataLog.Rows.Count > 0)
            {
                // Log records are inserted after the delete in the same transaction, so a rollback
                // undoes both together. mDataLog is then emptied for the next call.
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }
        
        /// <summary>
        /// Works like the overload above, but without a caller transaction. The select, the delete
        /// and the log insert each run on their own.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key)
        {
            string sqlText;
            DbCommand cmd;
                        
            this.mDataLog.Clear();
            if (IsDataLog && mGARRERIAMain.IsMultiSite && mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
            {
                    
                var sqlsel = "select PR_KEY_LEDGER from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
                DbCommand cmdsel = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlsel);

                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "tran_id", DbType.String, tran_id);
                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "pr_key", DbType.Guid, pr_key);

                // Has no transaction, so the select sees only committed data.
                var dtsel = mGARRERIAMain.DbMain.LoadDataTable(cmdsel, "LEDGER");

                foreach (DataRow dr in dtsel.Rows)
                {
                    object objectxml = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);
                    bool found = false;

                    /// xu ly delete
                    if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                    {
                        found = true;
                        ((IHead)objectxml).DataState = DataState.Delete;
                        ((IHead)objectxml).IdValue = dr["PR_KEY_LEDGER"];
                    }

                    ///insert data_log
                    if (found)
                    {
                        var drlog = mDataLog.NewRow();
                        drlog["TABLE_NAME"] = "LEDGER";
                        drlog["LOG_TIME"] = DateTime.Now;
                        drlog["OBJECT_VALUE"] = objectxml.ToXml().Zip();

                        drlog["IS_UPLOAD"] = 0;
                        drlog["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        
                        if (mGARRERIAMain.IsChildSite)
                        {
                            drlog["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            var isdownload = string.Empty;
                            var num = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))/// xu ly public
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    isdownload += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    isdownload += "1";
                                }
                            }

                            drlog["IS_DOWNLOAD"] = isdownload;

                        }
                        
                        drlog.EndEdit();
                        mDataLog.Rows.Add(drlog);
                    }
                }
            }

            sqlText = "delete from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
            // Runs outside any transaction, so the delete takes effect before the log insert is
            // attempted.
            mGARRERIAMain.DbMain.ExecuteNonQuery(cmd);

            //Insert vào date_log
            if (mDataLog.Rows.Count > 0)
            {
                // UpdateBehavior.Standard is used because there is no transaction to pass.
                // mDataLog is emptied after the insert.
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, UpdateBehavior.Standard);
                mDataLog.Clear();
            }
        }
        /// <summary>
        /// Narrows the delete to one tran_date and checks the period lock for that transaction and
        /// date before touching any data.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, DateTime tran_date, DbTransaction tran)
        {
            // A locked period makes the method fail here, before any select or delete runs.
            mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);

            string sqlText;
            DbCommand cmd;
            
            if (IsDataLog && mGARRERIAMain.IsMultiSite && mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
            {
                
                // The select adds tran_date to the filter so that it matches the delete exactly.
                var sqlsel = "select PR_KEY_LEDGER FROM ledger" +
                             " where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key") +
                             " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date");
                
                DbCommand cmdsel = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlsel);
                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "tran_id", DbType.String, tran_id);
                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "pr_key", DbType.Guid, pr_key);
                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "tran_date", DbType.Date, tran_date);
                
                DataTable dtsel;
                if (tran != null)
                {
                    dtsel = mGARRERIAMain.DbMain.LoadDataTable(cmdsel, "LEDGER", tran);    
                }
                else
                {
                    dtsel = mGARRERIAMain.DbMain.LoadDataTable(cmdsel, "LEDGER");
                }
                

                // In this overload the log is emptied only inside the logging branch, just before
                // it is refilled.
                this.mDataLog.Clear();
                foreach (DataRow dr in dtsel.Rows)
                {
                    object objectxml = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);
                    bool found = false;

                    /// xu ly delete
                    if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                    {
                        found = true;
                        ((IHead)objectxml).DataState = DataState.Delete;
                        ((IHead)objectxml).IdValue = dr["PR_KEY_LEDGER"];
                    }

                    ///insert data_log
                    if (found)
                    {
                        var drlog = mDataLog.NewRow();
                        drlog["TABLE_NAME"] = "LEDGER";
                        drlog["LOG_TIME"] = DateTime.Now;
                        drlog["OBJECT_VALUE"] = objectxml.ToXml().Zip();

                        drlog["IS_UPLOAD"] = 0;
                        drlog["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        
                        if (mGARRERIAMain.IsChildSite)
                        {
                            drlog["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            var isdownload = string.Empty;
                            var num = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))/// xu ly public
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    isdownload += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    isdownload += "1";
                                }
                            }

                            drlog["IS_DOWNLOAD"] = isdownload;

                        }
                        
                        drlog.EndEdit();
                        mDataLog.Rows.Add(drlog);
                    }
                }
            }
            
            // The delete uses the same three filters as the select, so the logged keys and the
            // removed rows match.
            sqlText = "delete from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date");
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_date", DbType.Date, tran_date);
            mGARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);

            //Insert vào date_log
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }

        }
        
        
        /// <summary>
        /// Deletes a transaction's rows for one date whose account, or contra account, equals
        /// accountid, limited to the organizations the current filter allows.
        /// </summary>
        public void RemoveAll(string tran_id, DateTime tran_date, string accountid, DbTransaction tran)
        {
            // Checks the lock before the organization filter is built or any data is touched.
            mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);

            // The filter is a SQL fragment spliced into both statements as text, not as a bound
            // parameter. The select and the delete therefore scope to the same organizations.
            var org_filter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            string sqlText;
            DbCommand cmd;
            
            if (IsDataLog && mGARRERIAMain.IsMultiSite && mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
            {
                // A row matches when either side of the entry uses the account. For example, with
                // accountid "111", a row with account_id "331" and account_id_contra "111" is
                // removed.
                var sqlsel = "select PR_KEY_LEDGER from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") +
                             " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date") +
                             " and " + org_filter + " and (account_id=" + mGARRERIAMain.BuildParameterName("account_id") + 
                             " or account_id_contra=" + mGARRERIAMain.BuildParameterName("account_id_contra") + ")";
                DbCommand cmdsel = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlsel);
                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "tran_id", DbType.String, tran_id);
                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "tran_date", DbType.Date, tran_date);
                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "account_id", DbType.String, accountid);
                // The same value is bound twice, because each placeholder in the text needs its
                // own named parameter.
                mGARRERIAMain.DbMain.AddInParameter(cmdsel, "account_id_contra", DbType.String, accountid);

                DataTable dtsel;
                if (tran != null)
                {
                    dtsel = mGARRERIAMain.DbMain.LoadDataTable(cmdsel, "LEDGER", tran);
                }
                else
                {
                    dtsel = mGARRERIAMain.DbMain.LoadDataTable(cmdsel, "LEDGER");
                }

                
                this.mDataLog.Clear();
                foreach (DataRow dr in dtsel.Rows)
                {
                    object objectxml = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);
                    bool found = false;

                    /// xu ly delete
                    if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                    {
                        found = true;
                        ((IHead)objectxml).DataState = DataState.Delete;
                        ((IHead)objectxml).IdValue = dr["PR_KEY_LEDGER"];
                    }

                    ///insert data_log
                    if (found)
                    {
                        var drlog = mDataLog.NewRow();
                        drlog["TABLE_NAME"] = "LEDGER";
                        drlog["LOG_TIME"] = DateTime.Now;
                        drlog["OBJECT_VALUE"] = objectxml.ToXml().Zip();

                        drlog["IS_UPLOAD"] = 0;
                        drlog["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                        
                        if (mGARRERIAMain.IsChildSite)
                        {
                            drlog["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            var isdownload = string.Empty;
                            var num = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))/// xu ly public
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    isdownload += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < num; i++)
                                {
                                    isdownload += "1";
                                }
                            }

                            drlog["IS_DOWNLOAD"] = isdownload;

                        }
                        
                        drlog.EndEdit();
                        mDataLog.Rows.Add(drlog);
                    }
                }
            }
            
            // The delete repeats the select's filters and organization fragment, so the logged
            // keys and the deleted rows match.
            sqlText = "delete from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date") +
                      " and " + org_filter + " and (account_id=" + mGARRERIAMain.BuildParameterName("account_id") + 
                      " or account_id_contra=" + mGARRERIAMain.BuildParameterName("account_id_contra") + ")";
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_date", DbType.Date, tran_date);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "account_id", DbType.String, accountid);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "account_id_contra", DbType.String, accountid);
            // Runs in the caller's transaction along with the lock check's reads and the log
            // insert that follows.
            mGARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);

            
            //Insert vào date_log
            if (mDataLog.Rows.Count > 0)
            {
                // Log records are written inside the same transaction as the delete, and mDataLog
                // is emptied afterwards.
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }
    }
}
