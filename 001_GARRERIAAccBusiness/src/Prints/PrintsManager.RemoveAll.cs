/*
 * Removes rows of the PRINTS table that match a transaction id together with a document key, a
 * date and warehouse, a warehouse, a batch number or a payment-detail link, and on multi-site
 * installs records each removed key in DATA_LOG. Every removal method follows the same three
 * steps. When CommunicateManager.IsBoundField accepts PRINTS, it first selects the PR_KEY_PRINTS
 * values the delete will hit and turns each into a row of the shared mDataLog table. It then runs
 * the delete, inserts the collected log rows and clears mDataLog. The select, delete and log
 * insert all take the same optional transaction, and DeleteInData turns a data row into a
 * key-based delete.
 */
using GARRERIA.Base;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.InteropServices;
using System.Resources;

namespace GARRERIA.AccBusiness.Prints
{
    public partial class PrintsManager
    {
        /// <summary>
        /// Deletes the PRINTS rows of one transaction id and one document key, with pr_key bound as
        /// a Guid. The log rows are built before the delete and inserted after it, so the log
        /// insert only runs once the delete has returned without an exception.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, DbTransaction tran)
        {
            // Logging is skipped unless the install is multi-site and
            // CommunicateManager.IsBoundField accepts PRINTS; the delete further down runs in
            // every case.
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
            {
                // The key is read before the delete, because after the delete there is nothing
                // left to read. Every matching key is collected for the log.
                string lc_sql = @"select PR_KEY_PRINTS from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
                // The placeholders come from BuildParameterName and the values are bound by name
                // just below, so tran_id and pr_key are passed as parameters rather than pasted
                // into the SQL text.
                DbCommand lc_cm = GARRERIAMain.DbMain.GetSqlStringCommand(lc_sql);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "tran_id", DbType.String, tran_id);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "pr_key", DbType.Guid, pr_key);
                DataTable lc_datatable;
                // With a transaction the select runs inside it, so it sees rows that transaction
                // has written but not yet committed; without one the overload that takes no
                // transaction is used.
                if (tran != null)
                {
                    lc_datatable = GARRERIAMain.DbMain.LoadDataTable(lc_cm, "PRINTS", tran);
                }
                else
                {
                    lc_datatable = GARRERIAMain.DbMain.LoadDataTable(lc_cm, "PRINTS");
                }
                // mDataLog is a field shared by every method here; clearing it first drops rows
                // left by an earlier call, so only the keys found by this select get written.
                mDataLog.Clear();
                foreach (DataRow dr in lc_datatable.Rows)
                {
                    // A new instance of the class registered under PRINTS in Registrator.Hash
                    // represents the removed row; that type must implement IHead, because
                    // otherwise the as casts below yield null and setting their properties throws.
                    object lc_objvalue = Activator.CreateInstance(((GARRERIA.Global.Classes.ClassInfo)GARRERIA.Global.Classes.Registrator.Hash["PRINTS"]).Type);
                    Boolean lc_haslog = false;
                    // A log row is made only when CommunicateManager.IsRequiredField accepts
                    // PRINTS; the instance then carries just DataState Destroyed and the removed
                    // PR_KEY_PRINTS value, none of the row's other columns.
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS"))
                    {
                        lc_haslog = true;
                        (lc_objvalue as GARRERIA.Global.Interface.IHead).DataState = GARRERIA.Global.Classes.DataState.Destroyed;
                        (lc_objvalue as GARRERIA.Global.Interface.IHead).IdValue = dr["PR_KEY_PRINTS"];
                    }
                    if (lc_haslog)
                    {
                        DataRow lc_row = mDataLog.NewRow();
                        lc_row["TABLE_NAME"] = "PRINTS";
                        lc_row["LOG_TIME"] = DateTime.Now;
                        // OBJECT_VALUE holds the marked instance serialized to XML and then passed
                        // through Zip.
                        lc_row["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(lc_objvalue));
                        // IS_UPLOAD starts at 0, and USER_ID stores the current user's id in upper
                        // case, so a user id of abc is logged as ABC.
                        lc_row["IS_UPLOAD"] = 0;
                        lc_row["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        // On a child site IS_DOWNLOAD is an empty string; on any other site it
                        // holds one character per workstation.
                        if (GARRERIAMain.IsChildSite)
                        {
                            lc_row["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string localDownLoadInfo = string.Empty;
                            // The count comes from the NUMBER_WORKSTATION system variable; a value
                            // that converts to 0 or less leaves the string empty, and one
                            // Convert.ToInt32 cannot convert throws before the row is added.
                            int numberWorkStation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            // Worked example with NUMBER_WORKSTATION = 3: if IsNameField or
                            // IsPrimaryKeyField accepts PRINTS the column gets 000, otherwise 111.
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS"))
                            {
                                for (int i = 0; i < numberWorkStation; i++)
                                {
                                    localDownLoadInfo += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < numberWorkStation; i++)
                                {
                                    localDownLoadInfo += "1";
                                }
                            }
                            lc_row["IS_DOWNLOAD"] = localDownLoadInfo;
                        }
                        // EndEdit closes any pending edit on the new row before Rows.Add attaches
                        // it to mDataLog.
                        lc_row.EndEdit();
                        mDataLog.Rows.Add(lc_row);
                    }
                }
            }
            // The delete repeats the select's tran_id and pr_key filter, so the rows it removes
            // are the ones whose keys were just logged.
            string lc_delcm = @"delete from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
            DbCommand lc_cmdelete = GARRERIAMain.DbMain.GetSqlStringCommand(lc_delcm);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "tran_id", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "pr_key", DbType.Guid, pr_key);
            // ExecuteNonQuery is handed tran as it is, even when null, whereas the select above
            // chooses its LoadDataTable overload by testing tran for null.
            GARRERIAMain.DbMain.ExecuteNonQuery(lc_cmdelete, tran);
            // DATA_LOG gets rows only on a multi-site install and only if at least one key was
            // collected; a delete that matched nothing adds nothing.
            if (GARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                // The log rows are inserted into DATA_LOG under the same transaction as the
                // delete, and mDataLog is cleared afterwards so a later call cannot insert them a
                // second time.
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Deletes the current organization's PRINTS rows for one transaction id and date, limited
        /// to one warehouse unless warehouseid is empty. Unlike the other overloads it filters by
        /// date and organization instead of by document key, so one call can remove rows of many
        /// documents.
        /// </summary>
        public void RemoveAll(string tran_id, System.DateTime trandate, string warehouseid, DbTransaction tran)
        {
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
            {
                // The warehouse parameter is used twice: with warehouseid equal to an empty string
                // the test ''='' holds for every row, so all warehouses match; with W01 only rows
                // whose warehouse_id is W01 match.
                string lc_sql = @"select PR_KEY_PRINTS from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and (" + GARRERIAMain.BuildParameterName("warehouse_id") + "='' or warehouse_id=" + GARRERIAMain.BuildParameterName("warehouse_id") + ") and tran_date=" + GARRERIAMain.BuildParameterName("tran_date") + " and organization_id=" + GARRERIAMain.BuildParameterName("organization_id");
                DbCommand lc_cm = GARRERIAMain.DbMain.GetSqlStringCommand(lc_sql);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "tran_id", DbType.String, tran_id);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "warehouse_id", DbType.String, warehouseid);
                // tran_date is bound as DbType.Date, so rows are matched on the calendar date of
                // trandate.
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "tran_date", DbType.Date, trandate);
                // organization_id is taken from the logged-in user rather than from an argument,
                // so this overload can only remove rows of that user's organization.
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "organization_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);


                DataTable lc_datatable;
                if (tran != null)
                {
                    lc_datatable = GARRERIAMain.DbMain.LoadDataTable(lc_cm, "PRINTS", tran);
                }
                else
                {
                    lc_datatable = GARRERIAMain.DbMain.LoadDataTable(lc_cm, "PRINTS");
                }
                // The shared log table is emptied before the keys of this date and warehouse are
                // collected.
                mDataLog.Clear();
                foreach (DataRow dr in lc_datatable.Rows)
                {
                    object lc_objvalue = Activator.CreateInstance(((GARRERIA.Global.Classes.ClassInfo)GARRERIA.Global.Classes.Registrator.Hash["PRINTS"]).Type);
                    Boolean lc_haslog = false;
                    // As in the key-based overload, a row is logged only when IsRequiredField
                    // accepts PRINTS; otherwise the created instance is not used.
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS"))
                    {
                        lc_haslog = true;
                        (lc_objvalue as GARRERIA.Global.Interface.IHead).DataState = GARRERIA.Global.Classes.DataState.Destroyed;
                        (lc_objvalue as GARRERIA.Global.Interface.IHead).IdValue = dr["PR_KEY_PRINTS"];
                    }
                    if (lc_haslog)
                    {
                        DataRow lc_row = mDataLog.NewRow();
                        lc_row["TABLE_NAME"] = "PRINTS";
                        lc_row["LOG_TIME"] = DateTime.Now;
                        lc_row["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(lc_objvalue));
                        lc_row["IS_UPLOAD"] = 0;
                        lc_row["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (GARRERIAMain.IsChildSite)
                        {
                            lc_row["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string localDownLoadInfo = string.Empty;
                            // The flag rule matches the key-based overload: one character per
                            // workstation, either all 0 or all 1.
                            int numberWorkStation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS"))
                            {
                                for (int i = 0; i < numberWorkStation; i++)
                                {
                                    localDownLoadInfo += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < numberWorkStation; i++)
                                {
                                    localDownLoadInfo += "1";
                                }
                            }
                            lc_row["IS_DOWNLOAD"] = localDownLoadInfo;
                        }
                        lc_row.EndEdit();
                        mDataLog.Rows.Add(lc_row);
                    }
                }
            }
            // This uses the same filter as the select above, including the empty-warehouse rule,
            // so the logged keys come from the rows being removed.
            string lc_delcm = @"DELETE from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and (" + GARRERIAMain.BuildParameterName("warehouse_id") + "='' or warehouse_id=" + GARRERIAMain.BuildParameterName("warehouse_id") + ") and tran_date=" + GARRERIAMain.BuildParameterName("tran_date") + " and organization_id=" + GARRERIAMain.BuildParameterName("organization_id");
            DbCommand lc_cmdelete = GARRERIAMain.DbMain.GetSqlStringCommand(lc_delcm);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "tran_id", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "warehouse_id", DbType.String, warehouseid);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "tran_date", DbType.Date, trandate);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "organization_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);

            // A single statement here may remove rows from several documents and warehouses, each
            // of which already has its own log row when logging ran.
            GARRERIAMain.DbMain.ExecuteNonQuery(lc_cmdelete, tran);
            if (GARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                // One insert writes every collected log row under the caller's transaction before
                // the log table is cleared.
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Deletes the PRINTS rows of one transaction id and document key that also belong to one
        /// warehouse; warehouse_id is typed object and is bound as a string parameter in both
        /// statements.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, object warehouse_id, DbTransaction tran)
        {
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
            {
                // Here warehouse_id is compared directly, without the empty-string rule of the
                // date-based overload, so an empty value matches only rows whose warehouse_id is
                // itself an empty string.
                string lc_sql = @"select PR_KEY_PRINTS from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key") + " and warehouse_id = " + GARRERIAMain.BuildParameterName("warehouse_id");
                DbCommand lc_cm = GARRERIAMain.DbMain.GetSqlStringCommand(lc_sql);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "tran_id", DbType.String, tran_id);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "pr_key", DbType.Guid, pr_key);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "warehouse_id", DbType.String, warehouse_id);

                DataTable lc_datatable;
                if (tran != null)
                {
                    lc_datatable = GARRERIAMain.DbMain.LoadDataTable(lc_cm, "PRINTS", tran);
                }
                else
                {
                    lc_datatable = GARRERIAMain.DbMain.LoadDataTable(lc_cm, "PRINTS");
                }

                // Emptying mDataLog before the loop keeps rows from an earlier call out of this
                // insert.
                mDataLog.Clear();
                foreach (DataRow dr in lc_datatable.Rows)
                {
                    object lc_objvalue = Activator.CreateInstance(((GARRERIA.Global.Classes.ClassInfo)GARRERIA.Global.Classes.Registrator.Hash["PRINTS"]).Type);
                    Boolean lc_haslog = false;
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS"))
                    {
                        lc_haslog = true;
                        (lc_objvalue as GARRERIA.Global.Interface.IHead).DataState = GARRERIA.Global.Classes.DataState.Destroyed;
                        (lc_objvalue as GARRERIA.Global.Interface.IHead).IdValue = dr["PR_KEY_PRINTS"];
                    }
                    if (lc_haslog)
                    {
                        DataRow lc_row = mDataLog.NewRow();
                        lc_row["TABLE_NAME"] = "PRINTS";
                        lc_row["LOG_TIME"] = DateTime.Now;
                        lc_row["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(lc_objvalue));
                        lc_row["IS_UPLOAD"] = 0;
                        lc_row["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (GARRERIAMain.IsChildSite)
                        {
                            lc_row["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string localDownLoadInfo = string.Empty;
                            int numberWorkStation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            // With NUMBER_WORKSTATION = 2 this gives 00 when IsNameField or
                            // IsPrimaryKeyField accepts PRINTS, and 11 otherwise.
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS"))
                            {
                                for (int i = 0; i < numberWorkStation; i++)
                                {
                                    localDownLoadInfo += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < numberWorkStation; i++)
                                {
                                    localDownLoadInfo += "1";
                                }
                            }
                            lc_row["IS_DOWNLOAD"] = localDownLoadInfo;
                        }
                        lc_row.EndEdit();
                        mDataLog.Rows.Add(lc_row);
                    }
                }
            }
            string lc_delcm = @"delete from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key") + " and warehouse_id = " + GARRERIAMain.BuildParameterName("warehouse_id");
            DbCommand lc_cmdelete = GARRERIAMain.DbMain.GetSqlStringCommand(lc_delcm);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "tran_id", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "warehouse_id", DbType.String, warehouse_id);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "pr_key", DbType.Guid, pr_key);

            // The delete and the later log insert both use tran, so with a transaction both are
            // committed or rolled back together by the caller.
            GARRERIAMain.DbMain.ExecuteNonQuery(lc_cmdelete, tran);
            if (GARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Deletes the PRINTS rows of one transaction id and document key whose batch_no column
        /// equals the vat_tran_no argument; the parameter named vat_tran_no is compared to batch_no
        /// in both the select and the delete.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, string vat_tran_no, DbTransaction tran)
        {
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
            {
                // All three conditions must hold, so a row of the same document with a different
                // batch_no stays in place and gets no log row.
                string lc_sql = @"select PR_KEY_PRINTS from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + "  and batch_no = " + GARRERIAMain.BuildParameterName("vat_tran_no") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
                DbCommand lc_cm = GARRERIAMain.DbMain.GetSqlStringCommand(lc_sql);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "tran_id", DbType.String, tran_id);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "pr_key", DbType.Guid, pr_key);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "vat_tran_no", DbType.String, vat_tran_no);

                DataTable lc_datatable;
                if (tran != null)
                {
                    lc_datatable = GARRERIAMain.DbMain.LoadDataTable(lc_cm, "PRINTS", tran);
                }
                else
                {
                    lc_datatable = GARRERIAMain.DbMain.LoadDataTable(lc_cm, "PRINTS");
                }

                mDataLog.Clear();
                foreach (DataRow dr in lc_datatable.Rows)
                {
                    object lc_objvalue = Activator.CreateInstance(((GARRERIA.Global.Classes.ClassInfo)GARRERIA.Global.Classes.Registrator.Hash["PRINTS"]).Type);
                    Boolean lc_haslog = false;
                    // Without IsRequiredField accepting PRINTS no log row is built, and the insert
                    // after the delete is skipped because mDataLog stays empty.
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS"))
                    {
                        lc_haslog = true;
                        (lc_objvalue as GARRERIA.Global.Interface.IHead).DataState = GARRERIA.Global.Classes.DataState.Destroyed;
                        (lc_objvalue as GARRERIA.Global.Interface.IHead).IdValue = dr["PR_KEY_PRINTS"];
                    }
                    if (lc_haslog)
                    {
                        DataRow lc_row = mDataLog.NewRow();
                        lc_row["TABLE_NAME"] = "PRINTS";
                        lc_row["LOG_TIME"] = DateTime.Now;
                        lc_row["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(lc_objvalue));
                        lc_row["IS_UPLOAD"] = 0;
                        lc_row["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (GARRERIAMain.IsChildSite)
                        {
                            lc_row["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string localDownLoadInfo = string.Empty;
                            int numberWorkStation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS"))
                            {
                                for (int i = 0; i < numberWorkStation; i++)
                                {
                                    localDownLoadInfo += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < numberWorkStation; i++)
                                {
                                    localDownLoadInfo += "1";
                                }
                            }
                            lc_row["IS_DOWNLOAD"] = localDownLoadInfo;
                        }
                        lc_row.EndEdit();
                        mDataLog.Rows.Add(lc_row);
                    }
                }
            }
            string lc_delcm = @"delete from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and batch_no = " + GARRERIAMain.BuildParameterName("vat_tran_no") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
            DbCommand lc_cmdelete = GARRERIAMain.DbMain.GetSqlStringCommand(lc_delcm);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "tran_id", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "pr_key", DbType.Guid, pr_key);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "vat_tran_no", DbType.String, vat_tran_no);

            // The delete runs whether or not any keys were logged above.
            GARRERIAMain.DbMain.ExecuteNonQuery(lc_cmdelete, tran);
            if (GARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                // The log insert and clear happen only after the delete, matching the order of the
                // other overloads.
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Deletes only those PRINTS rows of a transaction id and document key that a
        /// VAT_TRANSACTION row marks as a payment detail; other PRINTS rows of the same document
        /// remain.
        /// </summary>
        public void RemoveAllWithPaymentDetail(string tran_id, object pr_key, DbTransaction tran)
        {
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
            {
                // The EXISTS test needs a VAT_TRANSACTION row with TRAN_ID VAT_BR and
                // IS_PAYMENT_DETAIL 1 whose PR_KEY_ORIG and TRAN_ID_ORIG point back at this PRINTS
                // row, and whose VAT_TRAN_NO read as an int equals both SERI_START and SERI_END. A
                // VAT_TRAN_NO of 105 therefore matches a row running from 105 to 105 but not one
                // running from 105 to 110.
                string lc_sql = @"select PR_KEY_PRINTS from PRINTS where  EXISTS(SELECT 'TREU' FROM VAT_TRANSACTION WHERE TRAN_ID='VAT_BR' AND IS_PAYMENT_DETAIL=1 AND VAT_TRANSACTION.PR_KEY_ORIG=PRINTS.PR_KEY AND VAT_TRANSACTION.TRAN_ID_ORIG=PRINTS.TRAN_ID AND TRY_CONVERT(INT,VAT_TRANSACTION.VAT_TRAN_NO)=PRINTS.SERI_START AND TRY_CAST(VAT_TRANSACTION.VAT_TRAN_NO AS INT)=PRINTS.SERI_END)  AND tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
                DbCommand lc_cm = GARRERIAMain.DbMain.GetSqlStringCommand(lc_sql);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "tran_id", DbType.String, tran_id);
                GARRERIAMain.DbMain.AddInParameter(lc_cm, "pr_key", DbType.Guid, pr_key);

                DataTable lc_datatable;
                if (tran != null)
                {
                    lc_datatable = GARRERIAMain.DbMain.LoadDataTable(lc_cm, "PRINTS", tran);
                }
                else
                {
                    lc_datatable = GARRERIAMain.DbMain.LoadDataTable(lc_cm, "PRINTS");
                }

                // The log table is emptied so that only keys passing the payment-detail test are
                // written.
                mDataLog.Clear();
                foreach (DataRow dr in lc_datatable.Rows)
                {
                    object lc_objvalue = Activator.CreateInstance(((GARRERIA.Global.Classes.ClassInfo)GARRERIA.Global.Classes.Registrator.Hash["PRINTS"]).Type);
                    Boolean lc_haslog = false;
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS"))
                    {
                        lc_haslog = true;
                        (lc_objvalue as GARRERIA.Global.Interface.IHead).DataState = GARRERIA.Global.Classes.DataState.Destroyed;
                        (lc_objvalue as GARRERIA.Global.Interface.IHead).IdValue = dr["PR_KEY_PRINTS"];
                    }
                    if (lc_haslog)
                    {
                        DataRow lc_row = mDataLog.NewRow();
                        lc_row["TABLE_NAME"] = "PRINTS";
                        lc_row["LOG_TIME"] = DateTime.Now;
                        lc_row["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(lc_objvalue));
                        lc_row["IS_UPLOAD"] = 0;
                        lc_row["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (GARRERIAMain.IsChildSite)
                        {
                            lc_row["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string localDownLoadInfo = string.Empty;
                            int numberWorkStation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS"))
                            {
                                for (int i = 0; i < numberWorkStation; i++)
                                {
                                    localDownLoadInfo += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < numberWorkStation; i++)
                                {
                                    localDownLoadInfo += "1";
                                }
                            }
                            lc_row["IS_DOWNLOAD"] = localDownLoadInfo;
                        }
                        lc_row.EndEdit();
                        mDataLog.Rows.Add(lc_row);
                    }
                }
            }
            // The delete repeats the select's EXISTS test. TRY_CONVERT and TRY_CAST, as in SQL
            // Server, return NULL for text that is not an integer, so a VAT_TRAN_NO such as A12
            // matches no PRINTS row and nothing is removed for it.
            string lc_delcm = @"delete from PRINTS where  EXISTS(SELECT 'TREU' FROM VAT_TRANSACTION WHERE TRAN_ID='VAT_BR' AND IS_PAYMENT_DETAIL=1 AND VAT_TRANSACTION.PR_KEY_ORIG=PRINTS.PR_KEY AND VAT_TRANSACTION.TRAN_ID_ORIG=PRINTS.TRAN_ID AND TRY_CONVERT(INT,VAT_TRANSACTION.VAT_TRAN_NO)=PRINTS.SERI_START AND TRY_CAST(VAT_TRANSACTION.VAT_TRAN_NO AS INT)=PRINTS.SERI_END)  AND tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
            DbCommand lc_cmdelete = GARRERIAMain.DbMain.GetSqlStringCommand(lc_delcm);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "tran_id", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(lc_cmdelete, "pr_key", DbType.Guid, pr_key);

            // With tran null the delete runs outside any transaction, as does the log insert
            // below.
            GARRERIAMain.DbMain.ExecuteNonQuery(lc_cmdelete, tran);
            if (GARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                // Only the keys that passed the payment-detail test reach DATA_LOG.
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Passes the row's TRAN_ID as text and its PR_KEY_PRINTS value to the two-argument
        /// DeleteInData; a DBNull TRAN_ID becomes an empty string through ToString.
        /// </summary>
        public void DeleteInData(DataRow row)
        {
            DeleteInData(row["TRAN_ID"].ToString(), row["PR_KEY_PRINTS"]);
        }
    }
}
