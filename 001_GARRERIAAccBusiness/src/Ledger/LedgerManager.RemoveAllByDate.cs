/*
 * Deletes the ledger rows of one transaction, chosen in five ways: by transaction id and date, by
 * those plus a bank and an account on either side, by those plus a reference number, or by
 * transaction id, row key and comments. Most overloads follow one path: a lock check on the
 * transaction id and date, then, when data logging is on for a multi-site setup and the ledger
 * table is bound for exchange, a query for the keys of the rows about to go, one delete-marked
 * serialized object per key queued in the shared mDataLog table, the delete itself, and finally an
 * insert of the queued rows into DATA_LOG. The key query must run before the delete, because
 * afterwards the rows and their keys are gone. When a transaction is passed, the key query, the
 * delete and the log insert all use it, so the log rows commit or roll back with the deletion. Two
 * overloads first test whether any matching row exists and do nothing at all when none does.
 */
namespace GARRERIA.AccBusiness.Ledger
{
    using System;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Systems;
    using GARRERIA.Global.Utilities;
    using GARRERIA.Global.Interface;
    using GARRERIA.Global.Classes;
    using GARRERIA.Global;
    using GARRERIA.Base.Business;

    public partial class LedgerManager
    {

        /// <summary>
        /// Narrows the delete to one bank and to rows where accountid appears on either side: the
        /// same value is bound to both account_id and account_id_contra. For example, accountid
        /// "1111" removes rows with account_id = 1111 as well as rows with account_id_contra =
        /// 1111, as long as bank, transaction id, date and organization also match.
        /// </summary>
        public void RemoveAll(string tran_id,DateTime tran_date, string accountid,string bankid, DbTransaction tran)
        {
            // Runs before any ledger row is read or removed. Unlike the overloads that test for
            // existence first, it runs even when nothing matches.
            mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);
            // The organization filter is spliced into the SQL as raw text after "and", so it must
            // be a complete boolean condition. The same text feeds both the key query and the
            // delete, so both statements see the same rows.
            string organizationName = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);
            
            // Delete logging needs both switches. In a single-site setup no keys are gathered, and
            // the matching test after the delete skips the DATA_LOG write.
            if (IsDataLog && mGARRERIAMain.IsMultiSite)
            {
                // Only a ledger table marked as bound for exchange gets its deletions recorded.
                if (mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
                {
                    // Uses exactly the conditions and parameter values of the delete below, so the
                    // collected keys belong to the rows that will be removed.
                    string commandText = "select PR_KEY_LEDGER from ledger where bank_id=" + mGARRERIAMain.BuildParameterName("bank_id") + " and tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date")+" and " + organizationName
                    + " and (account_id=" + mGARRERIAMain.BuildParameterName("account_id") + " or account_id_contra=" + mGARRERIAMain.BuildParameterName("account_id_contra") + ")";
                    DbCommand oSqlCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                    // A null bank id is sent as an empty string. It therefore matches rows whose
                    // bank_id is empty, never rows where it is NULL, because SQL equality does not
                    // hold for NULL.
                    mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "bank_id", DbType.String, bankid ?? string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "tran_id", DbType.String, tran_id);
                    mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "tran_date", DbType.Date, tran_date);
                    mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "account_id", DbType.String, accountid);
                    mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "account_id_contra", DbType.String, accountid);

                    DataTable dt_ = null;
                    // Reading inside the caller's transaction lets the query see rows that
                    // transaction has written but not yet committed.
                    if (tran != null)
                    {
                        dt_ = mGARRERIAMain.DbMain.LoadDataTable(oSqlCommand, "LEDGER", tran);
                    }
                    else
                    {
                        dt_ = mGARRERIAMain.DbMain.LoadDataTable(oSqlCommand, "LEDGER");
                    }
                    // mDataLog is instance state shared by all overloads. Clearing it drops rows
                    // queued by earlier calls, so only this call's keys are written.
                    this.mDataLog.Clear();
                    foreach (DataRow oRow in dt_.Rows)
                    {
                        // A fresh instance of the type registered under "LEDGER" stands in for
                        // each deleted row. Only its state and key are set, and it must implement
                        // IHead for the casts below.
                        Object o = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);

                        bool allow = false;
                        // The check reads no row data, so for a given setup either every key gets
                        // a log row or none does. When it fails, the instance is created and
                        // simply discarded.
                        if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                        {
                            allow = true;
                            ((IHead)o).DataState = DataState.Delete;
                            ((IHead)o).IdValue = oRow["PR_KEY_LEDGER"];
                        }

                        if (allow)
                        {
                            DataRow oDataRow = mDataLog.NewRow();
                            oDataRow["TABLE_NAME"] = "LEDGER";
                            oDataRow["LOG_TIME"] = DateTime.Now;
                            // The object is serialized to XML and then compressed, so the stored
                            // value carries the Delete state and the key taken from PR_KEY_LEDGER.
                            oDataRow["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(o));
                            oDataRow["IS_UPLOAD"] = 0;
                            oDataRow["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();

                            // A child site writes an empty download marker. Other sites write one
                            // character per workstation.
                            if (mGARRERIAMain.IsChildSite)
                            {
                                oDataRow["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string isDownLoad = string.Empty;
                                // NUMBER_WORKSTATION sets the marker length. Convert.ToInt32 turns
                                // a null setting into 0, which gives an empty marker. A
                                // non-numeric setting throws FormatException, which aborts the
                                // method before the delete runs.
                                int number = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                // For example, with NUMBER_WORKSTATION = 3 the marker is "000"
                                // when IsNameField holds for LEDGER and "111" otherwise. A value
                                // of 0 or less leaves the marker empty.
                                if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
                                {
                                    for (int k = 0; k < number; k++)
                                    {
                                        isDownLoad += "0";
                                    }
                                }
                                else
                                {
                                    for (int k = 0; k < number; k++)
                                    {
                                        isDownLoad += "1";
                                    }
                                }
                                oDataRow["IS_DOWNLOAD"] = isDownLoad;
                            }
                            oDataRow.EndEdit();
                            mDataLog.Rows.Add(oDataRow);
                        }
                    }
                }
            }
            
            // The delete repeats the key query's conditions with the same values. If the two ever
            // drift apart, the logged keys will no longer match the rows removed.
            string strsql = "delete from ledger where bank_id=" + mGARRERIAMain.BuildParameterName("bank_id") + " and tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date")+" and " + organizationName
                    + " and (account_id=" + mGARRERIAMain.BuildParameterName("account_id") + " or account_id_contra=" + mGARRERIAMain.BuildParameterName("account_id_contra") + ")";
            DbCommand command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            mGARRERIAMain.DbMain.AddInParameter(command, "bank_id", DbType.String, bankid ?? string.Empty);
            mGARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(command, "tran_date", DbType.Date, tran_date);
            mGARRERIAMain.DbMain.AddInParameter(command, "account_id", DbType.String, accountid);
            mGARRERIAMain.DbMain.AddInParameter(command, "account_id_contra", DbType.String, accountid);
            // Runs on the caller's transaction. The log insert below uses the same one, so both
            // commit together.
            mGARRERIAMain.DbMain.ExecuteNonQuery(command, tran);

            // Written only after the delete has succeeded. If the delete throws, the queued rows
            // stay in mDataLog until a later call clears it.
            if (IsDataLog)
            {
                if (mGARRERIAMain.IsMultiSite)
                {
                    if (mDataLog.Rows.Count > 0)
                    {
                        // Inserts each queued row into DATA_LOG, with PR_KEY named as the key
                        // column, inside the same transaction. The table is then emptied so the
                        // rows are not written twice.
                        mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                        mDataLog.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Removes every ledger row for a transaction id and date within the organization filter,
        /// but only after an existence check. When nothing matches, the lock check, the logging and
        /// the delete are all skipped.
        /// </summary>
        public void RemoveAll(string tran_id, DateTime tran_date, DbTransaction tran)
        {
            string organizationName = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            // The existence query joins the caller's transaction when there is one, like the
            // statements that follow.
            string strsql1 = "select top 1 'true'  from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date")+" and " + organizationName;
            DbCommand command1 = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql1);
            mGARRERIAMain.DbMain.AddInParameter(command1, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(command1, "tran_date", DbType.Date, tran_date);
            object val = null;
            // Executed inside the transaction when one is given, otherwise on its own.
            if (tran != null)
            {
                val = mGARRERIAMain.DbMain.ExecuteScalar(command1, tran);
            }
            else
            {
                val = mGARRERIAMain.DbMain.ExecuteScalar(command1);
            }
            // ExecuteScalar yields null or DBNull when the select returns no row. Any returned
            // value, here the literal 'true', counts as found.
            if ((val != null) && (val != DBNull.Value))
            {
                // The lock is consulted only once rows are known to exist, so removing an already
                // empty transaction never reaches it.
                mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);
                if (IsDataLog && mGARRERIAMain.IsMultiSite)
                {
                    if (mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
                    {
                        // Same filter as the existence check and the delete, so the checked,
                        // logged and deleted rows are one set.
                        string commandText = "select PR_KEY_LEDGER from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date")+" and " + organizationName;

                        DbCommand oSqlCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                        mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "tran_id", DbType.String, tran_id);
                        mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "tran_date", DbType.Date, tran_date);
                        DataTable dt_ = null;
                        if (tran != null)
                        {
                            dt_ = mGARRERIAMain.DbMain.LoadDataTable(oSqlCommand, "LEDGER", tran);
                        }
                        else
                        {
                            dt_ = mGARRERIAMain.DbMain.LoadDataTable(oSqlCommand, "LEDGER");
                        }
                        // Emptied only on this logging path, just before new keys are queued.
                        this.mDataLog.Clear();
                        foreach (DataRow oRow in dt_.Rows)
                        {
                            Object o = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);

                            bool allow = false;
                            if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                            {
                                allow = true;
                                ((IHead)o).DataState = DataState.Delete;
                                ((IHead)o).IdValue = oRow["PR_KEY_LEDGER"];
                            }

                            if (allow)
                            {
                                DataRow oDataRow = mDataLog.NewRow();
                                oDataRow["TABLE_NAME"] = "LEDGER";
                                oDataRow["LOG_TIME"] = DateTime.Now;
                                oDataRow["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(o));
                                oDataRow["IS_UPLOAD"] = 0;
                                oDataRow["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();

                                if (mGARRERIAMain.IsChildSite)
                                {
                                    oDataRow["IS_DOWNLOAD"] = string.Empty;
                                }
                                else
                                {
                                    string isDownLoad = string.Empty;
                                    // Same per-workstation marker as in the bank overload:
                                    // NUMBER_WORKSTATION copies of "0" or "1", chosen by
                                    // IsNameField.
                                    int number = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                    if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
                                    {
                                        for (int k = 0; k < number; k++)
                                        {
                                            isDownLoad += "0";
                                        }
                                    }
                                    else
                                    {
                                        for (int k = 0; k < number; k++)
                                        {
                                            isDownLoad += "1";
                                        }
                                    }
                                    oDataRow["IS_DOWNLOAD"] = isDownLoad;
                                }
                                oDataRow.EndEdit();
                                mDataLog.Rows.Add(oDataRow);
                            }
                        }
                    }
                }
                // Runs only inside the found branch, with the same conditions used by the
                // existence and key queries.
                string strsql = "delete from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date")+" and " + organizationName;
                DbCommand command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                mGARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, tran_id);
                mGARRERIAMain.DbMain.AddInParameter(command, "tran_date", DbType.Date, tran_date);
                // Uses the caller's transaction. The log insert that follows uses it too.
                mGARRERIAMain.DbMain.ExecuteNonQuery(command, tran);

                // Runs whenever mDataLog holds rows, without re-testing IsDataLog or multi-site
                // the way the bank overload does.
                if (mDataLog.Rows.Count > 0)
                {
                    mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                    mDataLog.Clear();
                }
            }
        }

        /// <summary>
        /// Same steps as the previous overload but with no caller's transaction. The existence
        /// check, key query, delete and log insert are each executed without one.
        /// </summary>
        public void RemoveAll(string tran_id, DateTime tran_date)
        {
            string organizationName = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            string strsql1 = "SELECT top 1 'TRUE' from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date")+" and " + organizationName;
            DbCommand command1 = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql1);
            mGARRERIAMain.DbMain.AddInParameter(command1, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(command1, "tran_date", DbType.Date, tran_date);
            object val = mGARRERIAMain.DbMain.ExecuteScalar(command1);
            // Returns early when no row matches: no lock check, no log and no delete.
            if ((val == null) || (val == DBNull.Value))
            {
                return;
            }
            mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);
            if (IsDataLog)
            {
                // Folds the multi-site and bound-table tests into one condition. The outcome is
                // the same as the nested checks of the other overloads.
                if (mGARRERIAMain.IsMultiSite && mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
                {
                    string commandText = "select PR_KEY_LEDGER from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date")+" and " + organizationName;

                    DbCommand oSqlCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                    mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "tran_id", DbType.String, tran_id);
                    mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "tran_date", DbType.Date, tran_date);
                    // Loaded without a transaction, so it sees only committed rows and rows
                    // visible to a fresh connection.
                    DataTable dt_ = mGARRERIAMain.DbMain.LoadDataTable(oSqlCommand, "LEDGER");
                    this.mDataLog.Clear();
                    foreach (DataRow oRow in dt_.Rows)
                    {
                        Object o = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);

                        bool allow = false;
                        if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                        {
                            allow = true;
                            ((IHead)o).DataState = DataState.Delete;
                            ((IHead)o).IdValue = oRow["PR_KEY_LEDGER"];
                        }

                        if (allow)
                        {
                            DataRow oDataRow = mDataLog.NewRow();
                            oDataRow["TABLE_NAME"] = "LEDGER";
                            oDataRow["LOG_TIME"] = DateTime.Now;
                            oDataRow["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(o));
                            oDataRow["IS_UPLOAD"] = 0;
                            oDataRow["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();

                            if (mGARRERIAMain.IsChildSite)
                            {
                                oDataRow["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string isDownLoad = string.Empty;
                                int number = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                // Same per-workstation marker as above, sized by
                                // NUMBER_WORKSTATION.
                                if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
                                {
                                    for (int k = 0; k < number; k++)
                                    {
                                        isDownLoad += "0";
                                    }
                                }
                                else
                                {
                                    for (int k = 0; k < number; k++)
                                    {
                                        isDownLoad += "1";
                                    }
                                }
                                oDataRow["IS_DOWNLOAD"] = isDownLoad;
                            }
                            oDataRow.EndEdit();
                            mDataLog.Rows.Add(oDataRow);
                        }
                    }
                }
            }


            string strsql = "delete from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date")+" and " + organizationName;
            // command1 is reused for the delete, since the existence command is no longer needed.
            command1 = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            mGARRERIAMain.DbMain.AddInParameter(command1, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(command1, "tran_date", DbType.Date, tran_date);
            // Runs without a transaction, separately from the log insert below.
            mGARRERIAMain.DbMain.ExecuteNonQuery(command1);


            if (mDataLog.Rows.Count > 0)
            {

                // UpdateBehavior.Standard comes from the Enterprise Library data block imported
                // here. The queued rows are inserted with no transaction and then cleared.
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"),
                    null, null, UpdateBehavior.Standard);
                mDataLog.Clear();

            }
        }

        /// <summary>
        /// Narrows the delete to one reference number within the transaction id and date. Unlike
        /// bank id and comments elsewhere, reference_no is not replaced by an empty string when
        /// null.
        /// </summary>
        public void RemoveAll(string tran_id, string reference_no, DateTime tran_date, DbTransaction tran)
        {
            // As in the bank overload, the lock check runs first and whether or not any row
            // matches.
            mGARRERIAMain.Sys_Lock.CheckLock(tran_id, tran_date);
            string organizationName = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);
            if (IsDataLog && mGARRERIAMain.IsMultiSite)
            {
                if (mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
                {
                    // The key query carries the same three conditions and organization filter as
                    // the delete below.
                    string commandText = "select PR_KEY_LEDGER from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") +" and reference_no = "
                        +mGARRERIAMain.BuildParameterName("reference_no")
                        + " and tran_date = " + mGARRERIAMain.BuildParameterName("tran_date")+" and " + organizationName;

                    DbCommand oSqlCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                    mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "tran_id", DbType.String, tran_id);
                    mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "reference_no", DbType.String, reference_no);
                    mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "tran_date", DbType.Date, tran_date);
                    DataTable dt_ = null;
                    if (tran != null)
                    {
                        dt_ = mGARRERIAMain.DbMain.LoadDataTable(oSqlCommand, "LEDGER", tran);
                    }
                    else
                    {
                        dt_ = mGARRERIAMain.DbMain.LoadDataTable(oSqlCommand, "LEDGER");
                    }
                    // Emptied only on this logging path, so the count test after the delete writes
                    // just what this loop queued whenever logging ran.
                    this.mDataLog.Clear();
                    foreach (DataRow oRow in dt_.Rows)
                    {
                        Object o = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);

                        bool allow = false;
                        if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                        {
                            allow = true;
                            ((IHead)o).DataState = DataState.Delete;
                            ((IHead)o).IdValue = oRow["PR_KEY_LEDGER"];
                        }

                        if (allow)
                        {
                            DataRow oDataRow = mDataLog.NewRow();
                            oDataRow["TABLE_NAME"] = "LEDGER";
                            oDataRow["LOG_TIME"] = DateTime.Now;
                            oDataRow["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(o));
                            oDataRow["IS_UPLOAD"] = 0;
                            oDataRow["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();

                            if (mGARRERIAMain.IsChildSite)
                            {
                                oDataRow["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string isDownLoad = string.Empty;
                                // Same per-workstation marker: NUMBER_WORKSTATION copies of "0" or
                                // "1".
                                int number = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
                                {
                                    for (int k = 0; k < number; k++)
                                    {
                                        isDownLoad += "0";
                                    }
                                }
                                else
                                {
                                    for (int k = 0; k < number; k++)
                                    {
                                        isDownLoad += "1";
                                    }
                                }
                                oDataRow["IS_DOWNLOAD"] = isDownLoad;
                            }
                            oDataRow.EndEdit();
                            mDataLog.Rows.Add(oDataRow);
                        }
                    }
                }
            }
            // Mirrors the key query's conditions so that the logged keys and the deleted rows
            // match.
            string strsql = "delete from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and reference_no = " + mGARRERIAMain.BuildParameterName("reference_no")
                + " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date")+" and " + organizationName;
            DbCommand command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            mGARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(command, "reference_no", DbType.String, reference_no);
            mGARRERIAMain.DbMain.AddInParameter(command, "tran_date", DbType.Date, tran_date);
            // Joins the caller's transaction, as does the log insert that follows.
            mGARRERIAMain.DbMain.ExecuteNonQuery(command, tran);
            // As in the second overload, the write depends only on mDataLog holding rows.
            if (mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Deletes by transaction id, a row key and its comments. This is the only overload with no
        /// lock check and no organization filter, and it clears mDataLog at the start, so rows left
        /// from an earlier call are never written by it.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, string comment, DbTransaction tran)
        {
            this.mDataLog.Clear();
            if (IsDataLog)
            {
                if (mGARRERIAMain.IsMultiSite)
                {
                    if (mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
                    {
                        // The key query filters on the transaction id, key and comments, the same
                        // condition used by the delete.
                        string commandText = "select PR_KEY_LEDGER from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key") + " and comments = " + mGARRERIAMain.BuildParameterName("comments");

                        DbCommand oSqlCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                        mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "tran_id", DbType.String, tran_id);
                        // pr_key is bound as DbType.Guid, so the object passed must hold a value
                        // the provider accepts as a Guid.
                        mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "pr_key", DbType.Guid, pr_key);
                        // A null comment becomes an empty string. It then matches rows whose
                        // comments are empty, never rows where comments is NULL.
                        mGARRERIAMain.DbMain.AddInParameter(oSqlCommand, "comments", DbType.String, comment ?? string.Empty);
                        DataTable dt_ = null;
                        if (tran != null)
                        {
                            dt_ = mGARRERIAMain.DbMain.LoadDataTable(oSqlCommand, "LEDGER", tran);
                        }
                        else
                        {
                            dt_ = mGARRERIAMain.DbMain.LoadDataTable(oSqlCommand, "LEDGER");
                        }
                        // One DATA_LOG row is queued per key returned, subject to the same
                        // IsRequiredField test as the other overloads.
                        foreach (DataRow oRow in dt_.Rows)
                        {
                            Object o = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);

                            bool allow = false;
                            if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                            {
                                allow = true;
                                ((IHead)o).DataState = DataState.Delete;
                                ((IHead)o).IdValue = oRow["PR_KEY_LEDGER"];
                            }

                            if (allow)
                            {
                                DataRow oDataRow = mDataLog.NewRow();
                                oDataRow["TABLE_NAME"] = "LEDGER";
                                oDataRow["LOG_TIME"] = DateTime.Now;
                                oDataRow["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(o));
                                oDataRow["IS_UPLOAD"] = 0;
                                oDataRow["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();

                                if (mGARRERIAMain.IsChildSite)
                                {
                                    oDataRow["IS_DOWNLOAD"] = string.Empty;
                                }
                                else
                                {
                                    string isDownLoad = string.Empty;
                                    // Same per-workstation marker as above, sized by
                                    // NUMBER_WORKSTATION.
                                    int number = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                    if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
                                    {
                                        for (int k = 0; k < number; k++)
                                        {
                                            isDownLoad += "0";
                                        }
                                    }
                                    else
                                    {
                                        for (int k = 0; k < number; k++)
                                        {
                                            isDownLoad += "1";
                                        }
                                    }
                                    oDataRow["IS_DOWNLOAD"] = isDownLoad;
                                }
                                oDataRow.EndEdit();
                                mDataLog.Rows.Add(oDataRow);
                            }
                        }
                    }
                }
            }
            // Same filter and values as the key query. Every row matching all three conditions is
            // removed, however many there are.
            string strsql = "delete from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key")+" and comments = " + mGARRERIAMain.BuildParameterName("comments");
            DbCommand command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            mGARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(command, "pr_key", DbType.Guid, pr_key);
            mGARRERIAMain.DbMain.AddInParameter(command, "comments", DbType.String, comment ?? string.Empty);
            // Uses the caller's transaction, like the log insert below.
            mGARRERIAMain.DbMain.ExecuteNonQuery(command, tran);
            if (mDataLog.Rows.Count > 0)
            {
                // Inserts the queued delete records into DATA_LOG in the same transaction, then
                // empties mDataLog.
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }
    }
}
