/*
 * Writes inventory movement rows into the WAREHOUSE table and deletes them again, inside a
 * caller-supplied database transaction. Callers queue WarehouseObject instances with Add and then
 * call Update. Update validates the whole queue, builds a row for each object that has a non-zero
 * quantity or amount, and inserts them all in one batch. The RemoveAll overloads delete rows by
 * transaction ID plus a key, a key and comment, or a date under the organization filter with an
 * optional warehouse. On a multi-site installation with IsDataLog on, both paths also append
 * serialized change records to DATA_LOG through the shared mDataLog buffer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Journal;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;
using GARRERIA.Global.Utilities;

namespace GARRERIA.AccBusiness.Warehouse
{
    public partial class WarehouseManager
    {
        /// <summary>
        /// Public switch read by Update and every RemoveAll overload. Setting it to false skips the
        /// DATA_LOG records even on a multi-site installation, while the WAREHOUSE insert or delete
        /// still runs.
        /// </summary>
        public bool IsDataLog = true;
        /// <summary>
        /// Empty table that holds only the WAREHOUSE column layout, loaded once in the constructor.
        /// Update clones it to get a fresh table for each batch.
        /// </summary>
        private DataTable mBlankWarehouse;
        /// <summary>
        /// Buffer of DATA_LOG rows shared by Update and the RemoveAll overloads. It is created only
        /// on multi-site installations and stays null otherwise, so every use of it sits behind an
        /// IsMultiSite check.
        /// </summary>
        private DataTable mDataLog;
        private DataSet mDataSet;
        /// <summary>
        /// Organization table passed to Dm_Organization.GetOrganizationFilter by the date-based
        /// RemoveAll overloads. It may arrive null from the constructor.
        /// </summary>
        private DataTable mDmOrganization;
        private GARRERIAMain mGARRERIAMain;
        private int mBatchSize = 25;
        /// <summary>
        /// Backing list for the queue. Add and Clear change it, and Update and CheckBusinessRules
        /// walk it in order.
        /// </summary>
        private List<WarehouseObject> warehouseObjectList;

        /// <summary>
        /// Stores the main context and the organization table, starts an empty queue and prepares
        /// the schema-only tables that Update and RemoveAll fill. Loading the WAREHOUSE layout runs
        /// a query, so construction needs a working database connection.
        /// </summary>
        public WarehouseManager(GARRERIAMain ftsmain, DataTable dmorganization, DataTable datalog)
        {
            mGARRERIAMain = ftsmain;
            mDmOrganization = dmorganization;
            // The queue starts empty; callers fill it through Add or replace it through the
            // property setter.
            WarehouseObjectList = new List<WarehouseObject>();
            if (mGARRERIAMain.IsMultiSite)
            {
                // DataTable.Clone copies columns and constraints but no rows, so a supplied log
                // table only lends its layout. Without one, the layout is read from DATA_LOG using
                // a filter that matches nothing.
                if (datalog != null)
                    mDataLog = datalog.Clone();
                else
                    mDataLog = mGARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");
            }
            // The WHERE 1=0 query returns no rows, so the result carries only the column layout
            // used to build insert rows.
            mBlankWarehouse = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM WAREHOUSE WHERE 1=0"), "WAREHOUSE");
        }

        public List<WarehouseObject> WarehouseObjectList
        {
            get { return warehouseObjectList; }
            set { warehouseObjectList = value; }
        }

        /// <summary>
        /// Empties the queue so the same manager can serve another document without reloading its
        /// schema tables.
        /// </summary>
        public void Clear()
        {
            warehouseObjectList.Clear();
        }

        /// <summary>
        /// Queues one object for the next Update; nothing is validated or written until then.
        /// </summary>
        public void Add(WarehouseObject warehouseobject)
        {
            WarehouseObjectList.Add(warehouseobject);
        }

        /// <summary>
        /// Inserts every queued object that carries a non-zero value into WAREHOUSE within tran.
        /// Validation runs over the whole queue first, so one bad object stops the call before any
        /// row is built. The queue is not cleared afterwards: calling Update twice without Clear
        /// inserts the same objects again, each time with new Pr_Key_Warehouse values.
        /// </summary>
        public void Update(DbTransaction tran)
        {
            CheckBusinessRules(tran);

            var ds = new DataSet();
            // Cloning the blank layout gives each call a new empty table, so rows from an earlier
            // Update never reach this batch. The lookup below uses a lower-case name; DataSet
            // table lookup falls back to a case-insensitive match when only one table fits.
            ds.Tables.Add(mBlankWarehouse.Clone());
            DataTable dt = ds.Tables["warehouse"];

            foreach (WarehouseObject warehouseobject in WarehouseObjectList)
            {
                // An object is skipped only when Quantity, Quantity_Extra, Amount and Amount_Extra
                // are all zero. For example, Quantity 0 with Amount 15000 is still written.
                if (warehouseobject.Amount != 0 || warehouseobject.Amount_Extra != 0 || warehouseobject.Quantity_Extra != 0 || warehouseobject.Quantity != 0)
                {
                    // The lock is checked with each written object's transaction ID and date
                    // before its row is built. All database writes happen after this loop, so an
                    // exception from the check leaves nothing written by this call.
                    mGARRERIAMain.Sys_Lock.CheckLock(warehouseobject.Tran_ID, warehouseobject.Tran_Date);
                    var row = dt.NewRow();
                    row["pr_key"] = warehouseobject.Pr_Key;
                    // Each row gets a fresh GUID as its own key, while pr_key and Pr_Key_Detail
                    // are copied from the object.
                    row["Pr_Key_Warehouse"] = Guid.NewGuid();
                    row["Pr_Key_Detail"] = warehouseobject.Pr_Key_Detail;
                    row["Pos_Shift_Pr_Key"] = warehouseobject.Pos_Shift_Pr_Key;
                    row["Organization_ID"] = warehouseobject.Organization_ID;
                    row["Tran_ID"] = warehouseobject.Tran_ID;
                    row["Tran_Date"] = warehouseobject.Tran_Date;
                    row["Tran_No"] = warehouseobject.Tran_No;
                    row["Vat_Tran_No"] = warehouseobject.Vat_Tran_No;
                    row["Tran_ID"] = warehouseobject.Tran_ID;
                    row["Lot_No"] = warehouseobject.Lot_No;
                    row["Receive_Date"] = warehouseobject.Receive_Date;
                    row["Manu_Date"] = warehouseobject.Manu_Date;
                    row["Expired_Term"] = warehouseobject.Expired_Term;
                    row["Expired_Date"] = warehouseobject.Expired_Date;
                    row["Comments"] = warehouseobject.Comments;
                    row["Description"] = warehouseobject.Description;
                    row["Description_Uls"] = warehouseobject.Description_Uls;
                    row["Quantity"] = warehouseobject.Quantity;
                    row["Quantity_Extra"] = warehouseobject.Quantity_Extra;
                    row["Unit_Price"] = warehouseobject.Unit_Price;
                    row["Amount"] = warehouseobject.Amount;
                    row["Amount_Extra"] = warehouseobject.Amount_Extra;
                    row["Expense_ID"] = warehouseobject.Expense_ID;
                    row["Job_ID"] = warehouseobject.Job_ID;
                    row["Item_Op_ID"] = warehouseobject.Item_Op_ID;
                    row["Item_Status_ID"] = warehouseobject.Item_Status_ID;
                    row["Item_Source_ID"] = warehouseobject.Item_Source_ID;
                    row["Item_ID"] = warehouseobject.Item_ID;
                    row["Unit_ID_Actual"] = warehouseobject.Unit_ID_Actual;
                    row["Warehouse_ID"] = warehouseobject.Warehouse_ID;
                    row["Warehouse_ID_Issue"] = warehouseobject.Warehouse_ID_Issue;
                    row["Pr_Detail_ID"] = warehouseobject.Pr_Detail_ID;
                    row["Issue_Receive"] = warehouseobject.Issue_Receive;
                    row["Account_ID"] = warehouseobject.Account_ID;
                    row["Account_ID_Contra"] = warehouseobject.Account_ID_Contra;
                    row["JOB_QTY"] = warehouseobject.Job_Qty;
                    row["Item_Height"] = warehouseobject.Item_Height;
                    row["Item_Width"] = warehouseobject.Item_Width;
                    row["Item_Depth"] = warehouseobject.Item_Depth;
                    row["Item_Size"] = warehouseobject.Item_Size;
                    row["Item_Location"] = warehouseobject.Item_Location;
                    row["Item_Seri_No"] = warehouseobject.Item_Seri_No;
                    row["Item_Seri_No1"] = warehouseobject.Item_Seri_No1;
                    row["Item_Seri_No2"] = warehouseobject.Item_Seri_No2;
                    row["Item_Grade_Id"] = warehouseobject.Item_Grade_Id;
                    row["Item_Grade1_Id"] = warehouseobject.Item_Grade1_Id;

                    // Rows are only added to the in-memory table here; the database receives them
                    // as one batch at the end of the method.
                    dt.Rows.Add(row);
                }
            }
            // Change records are written only when logging is enabled, the installation is
            // multi-site and the WAREHOUSE table passes the IsBoundField check.
            if (IsDataLog && mGARRERIAMain.IsMultiSite)
            {
                if (mGARRERIAMain.CommunicateManager.IsBoundField("WAREHOUSE"))
                {
                    // The shared buffer may still hold rows from an earlier call, so it is emptied
                    // before this batch is built.
                    mDataLog.Clear();
                    foreach (DataRow row in dt.Rows)
                    {
                        // The registry entry for WAREHOUSE supplies the concrete record type,
                        // which is created by reflection, and the name of its ID column.
                        var classinfo = (ClassInfo) Registrator.Hash["WAREHOUSE"];
                        var headbase = (IHead) Activator.CreateInstance(classinfo.Type);
                        // Rows are logged only when IsVisibleField passes. Otherwise the loop adds
                        // nothing, and the DATA_LOG insert below runs with an empty buffer.
                        if (mGARRERIAMain.CommunicateManager.IsVisibleField("WAREHOUSE"))
                        {
                            // The record is marked as new and takes its ID from the registered ID
                            // column of the row just built. CopyObjectFromDataRow then receives
                            // that row and the record before serialization.
                            headbase.DataState = DataState.New;
                            headbase.IdValue = row[classinfo.IdField];
                            row.CopyObjectFromDataRow(headbase);

                            // Each log row records the table name, the current local time, the
                            // compressed XML of the record, IS_UPLOAD as 0 and the user ID in
                            // upper case.
                            DataRow rowx = mDataLog.NewRow();
                            rowx["TABLE_NAME"] = "WAREHOUSE";
                            rowx["LOG_TIME"] = DateTime.Now;
                            rowx["OBJECT_VALUE"] = headbase.ToXml().Zip();
                            rowx["IS_UPLOAD"] = 0;
                            rowx["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                            // On a child site IS_DOWNLOAD is left empty. Elsewhere it becomes one
                            // character per workstation: all 0 when IsNameField passes and all 1
                            // otherwise. For example, NUMBER_WORKSTATION = 3 gives "000" or "111",
                            // and 0 gives an empty string.
                            if (mGARRERIAMain.IsChildSite)
                                rowx["IS_DOWNLOAD"] = string.Empty;
                            else
                            {
                                string download = string.Empty;
                                // Convert.ToInt32 throws if the system variable is not numeric,
                                // and turns a null value into 0.
                                var num = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                if (mGARRERIAMain.CommunicateManager.IsNameField("WAREHOUSE"))
                                {
                                    for (int i = 0; i < num; i++)
                                        download += "0";
                                }
                                else
                                {
                                    for (int i = 0; i < num; i++)
                                        download += "1";
                                }
                                rowx["IS_DOWNLOAD"] = download;
                            }
                            // EndEdit closes any pending edit before the row joins the buffer.
                            rowx.EndEdit();
                            mDataLog.Rows.Add(rowx);
                        }
                    }
                    // The DATA_LOG insert runs before the WAREHOUSE insert and shares the caller's
                    // transaction with it.
                    mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                }
            }
            // Writes every built row with an insert command generated from the table's columns.
            // When every object was skipped, the table holds no rows.
            mGARRERIAMain.DbMain.UpdateDataSet(ds, "warehouse", mGARRERIAMain.DbMain.CreateInsertCommand("warehouse", dt, ""), null, null, tran);
            // Marks the inserted rows as unchanged once the database has taken them.
            ds.AcceptChanges();
        }

        /// <summary>
        /// Walks the queue in order and throws GARRERIAException at the first object that fails a
        /// rule. The exception carries a message key, table, field and the object's zero-based
        /// position in the queue.
        /// </summary>
        private void CheckBusinessRules(DbTransaction tran)
        {
            int ctr = 0;

            foreach (WarehouseObject warehouseobject in WarehouseObjectList)
            {
                // Only an exact empty string fails here. A null Warehouse_ID does not equal
                // string.Empty and passes this check.
                if (warehouseobject.Warehouse_ID == string.Empty)
                {
                    const string field = "WAREHOUSE_ID";
                    const string table = "WAREHOUSE";
                    throw (new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", table, field, ctr));
                }
                // The item must exist in DM_ITEM; the 1=1 filter adds no further condition on
                // which items count.
                if (mGARRERIAMain.TableManager.IsValidID(null, "DM_ITEM", "1=1", warehouseobject.Item_ID) == false)
                {
                    const string field = "ITEM_ID";
                    const string table = "WAREHOUSE";
                    throw (new GARRERIAException(null, "MSG_INVALID_ITEM_ID", table, field, ctr));
                }
                // An empty organization is rejected only on a multi-organization installation;
                // otherwise it is accepted.
                if (warehouseobject.Organization_ID == string.Empty && mGARRERIAMain.IsMultiOrganization)
                {
                    const string field = "ORGANIZATION_ID";
                    const string table = "LEDGER";
                    throw (new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", table, field, ctr));
                }
                // Counts the objects already checked, so a failure on the third object reports
                // position 2.
                ctr++;
            }
        }

        /// <summary>
        /// Deletes all WAREHOUSE rows for one transaction ID and key. On a logged multi-site
        /// installation it first reads the keys of the rows about to be deleted, so it can build a
        /// delete record for each one. Those keys can no longer be read after the delete.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, DbTransaction tran)
        {
            string sql = "";
            DbCommand cmd;
            if (IsDataLog && mGARRERIAMain.IsMultiSite)
            {
                if (mGARRERIAMain.CommunicateManager.IsBoundField("WAREHOUSE"))
                {
                    // The key select and the delete below use the same two conditions and
                    // parameters, so they target the same rows.
                    sql = "select PR_KEY_WAREHOUSE from warehouse where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
                    var cmdselect = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    mGARRERIAMain.DbMain.AddInParameter(cmdselect, "tran_id", DbType.String, tran_id);
                    mGARRERIAMain.DbMain.AddInParameter(cmdselect, "pr_key", DbType.Guid, pr_key);
                    DataTable dtdelete;
                    // With a transaction, the select runs inside it and sees rows written earlier
                    // in that transaction that are not yet committed.
                    if (tran != null)
                        dtdelete = mGARRERIAMain.DbMain.LoadDataTable(cmdselect, "WAREHOUSE", tran);
                    else
                        dtdelete = mGARRERIAMain.DbMain.LoadDataTable(cmdselect, "WAREHOUSE");
                    // Empties the shared buffer before filling it with delete records.
                    mDataLog.Clear();
                    foreach (DataRow row in dtdelete.Rows)
                    {
                        // The registry lookup and instance creation run for each row, giving every
                        // log entry its own record object.
                        var classinfo = (ClassInfo) Registrator.Hash["WAREHOUSE"];
                        var headbase = (IHead) Activator.CreateInstance(classinfo.Type);
                        bool blnadd = false;
                        // A delete record is made only when IsRequiredField passes. It carries
                        // just the Delete state and the row key, with no other column values.
                        if (mGARRERIAMain.CommunicateManager.IsRequiredField("WAREHOUSE"))
                        {
                            blnadd = true;
                            headbase.DataState = DataState.Delete;
                            headbase.IdValue = row["PR_KEY_WAREHOUSE"];
                        }
                        if (blnadd)
                        {
                            DataRow rowx = mDataLog.NewRow();
                            rowx["TABLE_NAME"] = "WAREHOUSE";
                            rowx["LOG_TIME"] = DateTime.Now;
                            rowx["OBJECT_VALUE"] = headbase.ToXml().Zip();
                            rowx["IS_UPLOAD"] = 0;
                            rowx["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                            // IS_DOWNLOAD follows the same per-workstation rule as in Update:
                            // empty on a child site, otherwise one 0 or 1 per workstation.
                            if (mGARRERIAMain.IsChildSite)
                                rowx["IS_DOWNLOAD"] = string.Empty;
                            else
                            {
                                string download = string.Empty;
                                var num = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                if (mGARRERIAMain.CommunicateManager.IsNameField("WAREHOUSE"))
                                {
                                    for (int i = 0; i < num; i++)
                                        download += "0";
                                }
                                else
                                {
                                    for (int i = 0; i < num; i++)
                                        download += "1";
                                }
                                rowx["IS_DOWNLOAD"] = download;
                            }
                            rowx.EndEdit();
                            mDataLog.Rows.Add(rowx);
                        }
                    }
                }
            }
            // The delete runs whether or not logging is on, and tran is passed through to it.
            sql = "delete from warehouse where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
            mGARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
            // Log rows are written after the delete, and only when some were built. The buffer is
            // then cleared so the next call starts empty.
            if (mGARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Deletes every WAREHOUSE row for a transaction ID on one date, limited by the
        /// organization filter. It follows the same order as the key-based overload: select keys,
        /// build log rows, delete, then write the log.
        /// </summary>
        public void RemoveAll(string tran_id, DateTime tran_date, DbTransaction tran)
        {
            // Loads the active organizations when none were supplied and keeps the table for later
            // calls.
            if (mDmOrganization == null)
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION",
                                                                  "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            // The filter is a SQL fragment appended after " and " in both the select and the
            // delete, so both statements cover the same organization scope.
            string sql = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            if (IsDataLog && mGARRERIAMain.IsMultiSite)
            {
                if (mGARRERIAMain.CommunicateManager.IsBoundField("WAREHOUSE"))
                {
                    var sqlselect = "select PR_KEY_WAREHOUSE from warehouse where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" +
                        mGARRERIAMain.BuildParameterName("tran_date") + " and " + sql;
                    var cmdselect = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlselect);
                    mGARRERIAMain.DbMain.AddInParameter(cmdselect, "tran_id", DbType.String, tran_id);
                    mGARRERIAMain.DbMain.AddInParameter(cmdselect, "tran_date", DbType.Date, tran_date);
                    DataTable dtdelete;
                    if (tran != null)
                        dtdelete = mGARRERIAMain.DbMain.LoadDataTable(cmdselect, "WAREHOUSE", tran);
                    else
                        dtdelete = mGARRERIAMain.DbMain.LoadDataTable(cmdselect, "WAREHOUSE");
                    mDataLog.Clear();
                    foreach (DataRow row in dtdelete.Rows)
                    {
                        var classinfo = (ClassInfo)Registrator.Hash["WAREHOUSE"];
                        var headbase = (IHead)Activator.CreateInstance(classinfo.Type);
                        bool blnadd = false;
                        // As in the key-based overload, IsRequiredField alone decides whether a
                        // delete record is made.
                        if (mGARRERIAMain.CommunicateManager.IsRequiredField("WAREHOUSE"))
                        {
                            blnadd = true;
                            headbase.DataState = DataState.Delete;
                            headbase.IdValue = row["PR_KEY_WAREHOUSE"];
                        }
                        if (blnadd)
                        {
                            DataRow rowx = mDataLog.NewRow();
                            rowx["TABLE_NAME"] = "WAREHOUSE";
                            rowx["LOG_TIME"] = DateTime.Now;
                            rowx["OBJECT_VALUE"] = headbase.ToXml().Zip();
                            rowx["IS_UPLOAD"] = 0;
                            rowx["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                            if (mGARRERIAMain.IsChildSite)
                                rowx["IS_DOWNLOAD"] = string.Empty;
                            else
                            {
                                string download = string.Empty;
                                var num = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                if (mGARRERIAMain.CommunicateManager.IsNameField("WAREHOUSE"))
                                {
                                    for (int i = 0; i < num; i++)
                                        download += "0";
                                }
                                else
                                {
                                    for (int i = 0; i < num; i++)
                                        download += "1";
                                }
                                rowx["IS_DOWNLOAD"] = download;
                            }
                            rowx.EndEdit();
                            mDataLog.Rows.Add(rowx);
                        }
                    }
                }
            }

            // Uses the same parameters and filter as the select, so within this transaction the
            // logged keys match the deleted rows.
            var sqlx = "delete from warehouse where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" +
                mGARRERIAMain.BuildParameterName("tran_date") + " and " + sql;
            var cmdx = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlx);
            mGARRERIAMain.DbMain.AddInParameter(cmdx, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(cmdx, "tran_date", DbType.Date, tran_date);
            mGARRERIAMain.DbMain.ExecuteNonQuery(cmdx, tran);
            // Writes the collected delete records only when there are some, then empties the
            // buffer.
            if (mGARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }
        
        /// <summary>
        /// Narrows the date-based delete to one warehouse. It uses mDmOrganization as it stands,
        /// without the load-when-null step of the date-only overload, so the filter depends on what
        /// the constructor or an earlier call left there.
        /// </summary>
        public void RemoveAll(string tran_id, DateTime tran_date, string warehouse_id, DbTransaction tran)
        {
            string sql = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            if (IsDataLog && mGARRERIAMain.IsMultiSite)
            {
                if (mGARRERIAMain.CommunicateManager.IsBoundField("WAREHOUSE"))
                {
                    // Both this select and the delete below list the same tran_id, warehouse_id
                    // and tran_date conditions plus the organization filter, so they select and
                    // delete the same rows.
                    var sqlselect = "select PR_KEY_WAREHOUSE from warehouse where tran_id = " + mGARRERIAMain.BuildParameterName("tran_id") +
                        " and warehouse_id = " + mGARRERIAMain.BuildParameterName("warehouse_id") +
                        " and tran_date=" + mGARRERIAMain.BuildParameterName("tran_date") + " and " + sql;
                    var cmdselect = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlselect);
                    mGARRERIAMain.DbMain.AddInParameter(cmdselect, "tran_id", DbType.String, tran_id);
                    mGARRERIAMain.DbMain.AddInParameter(cmdselect, "warehouse_id", DbType.String, warehouse_id);
                    mGARRERIAMain.DbMain.AddInParameter(cmdselect, "tran_date", DbType.Date, tran_date);
                    DataTable dtdelete;
                    if (tran != null)
                        dtdelete = mGARRERIAMain.DbMain.LoadDataTable(cmdselect, "WAREHOUSE", tran);
                    else
                        dtdelete = mGARRERIAMain.DbMain.LoadDataTable(cmdselect, "WAREHOUSE");
                    // Empties the shared buffer before filling it with delete records.
                    mDataLog.Clear();
                    foreach (DataRow row in dtdelete.Rows)
                    {
                        var classinfo = (ClassInfo)Registrator.Hash["WAREHOUSE"];
                        var headbase = (IHead)Activator.CreateInstance(classinfo.Type);
                        bool blnadd = false;
                        if (mGARRERIAMain.CommunicateManager.IsRequiredField("WAREHOUSE"))
                        {
                            blnadd = true;
                            headbase.DataState = DataState.Delete;
                            headbase.IdValue = row["PR_KEY_WAREHOUSE"];
                        }
                        if (blnadd)
                        {
                            DataRow rowx = mDataLog.NewRow();
                            rowx["TABLE_NAME"] = "WAREHOUSE";
                            rowx["LOG_TIME"] = DateTime.Now;
                            rowx["OBJECT_VALUE"] = headbase.ToXml().Zip();
                            rowx["IS_UPLOAD"] = 0;
                            rowx["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                            if (mGARRERIAMain.IsChildSite)
                                rowx["IS_DOWNLOAD"] = string.Empty;
                            else
                            {
                                string download = string.Empty;
                                var num = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                if (mGARRERIAMain.CommunicateManager.IsNameField("WAREHOUSE"))
                                {
                                    for (int i = 0; i < num; i++)
                                        download += "0";
                                }
                                else
                                {
                                    for (int i = 0; i < num; i++)
                                        download += "1";
                                }
                                rowx["IS_DOWNLOAD"] = download;
                            }
                            rowx.EndEdit();
                            mDataLog.Rows.Add(rowx);
                        }
                    }
                }
            }

            var sqlx = "delete from warehouse where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + 
                " and warehouse_id = " + mGARRERIAMain.BuildParameterName("warehouse_id") + 
                " and tran_date = " + mGARRERIAMain.BuildParameterName("tran_date") + " and " + sql;
            var cmdx = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlx);
            mGARRERIAMain.DbMain.AddInParameter(cmdx, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(cmdx, "warehouse_id", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(cmdx, "tran_date", DbType.Date, tran_date);
            // The delete always runs, whether or not any log rows were built.
            mGARRERIAMain.DbMain.ExecuteNonQuery(cmdx, tran);
            // Writes the collected delete records only when there are some, then empties the
            // buffer.
            if (mGARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }
        
        /// <summary>
        /// Deletes rows for a transaction ID and key whose comments column equals comment. Rows
        /// under the same key with other comments are kept.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key,string comment, DbTransaction tran)
        {
            string sql = "";
            DbCommand cmd;
            if (IsDataLog && mGARRERIAMain.IsMultiSite)
            {
                if (mGARRERIAMain.CommunicateManager.IsBoundField("WAREHOUSE"))
                {
                    sql = "select PR_KEY_WAREHOUSE from warehouse where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key")
                        + " and comments = " + mGARRERIAMain.BuildParameterName("comments") + " ";
                    var cmdselect = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    mGARRERIAMain.DbMain.AddInParameter(cmdselect, "tran_id", DbType.String, tran_id);
                    mGARRERIAMain.DbMain.AddInParameter(cmdselect, "pr_key", DbType.Guid, pr_key);
                    // A null comment is sent as an empty string, so it matches rows with empty
                    // comments. Rows whose comments are SQL NULL do not compare equal, so they are
                    // neither logged nor deleted.
                    mGARRERIAMain.DbMain.AddInParameter(cmdselect, "comments", DbType.String, comment ?? string.Empty);
                    DataTable dtdelete;
                    if (tran != null)
                        dtdelete = mGARRERIAMain.DbMain.LoadDataTable(cmdselect, "WAREHOUSE", tran);
                    else
                        dtdelete = mGARRERIAMain.DbMain.LoadDataTable(cmdselect, "WAREHOUSE");
                    mDataLog.Clear();
                    foreach (DataRow row in dtdelete.Rows)
                    {
                        var classinfo = (ClassInfo)Registrator.Hash["WAREHOUSE"];
                        var headbase = (IHead)Activator.CreateInstance(classinfo.Type);
                        bool blnadd = false;
                        if (mGARRERIAMain.CommunicateManager.IsRequiredField("WAREHOUSE"))
                        {
                            blnadd = true;
                            headbase.DataState = DataState.Delete;
                            headbase.IdValue = row["PR_KEY_WAREHOUSE"];
                        }
                        if (blnadd)
                        {
                            DataRow rowx = mDataLog.NewRow();
                            rowx["TABLE_NAME"] = "WAREHOUSE";
                            rowx["LOG_TIME"] = DateTime.Now;
                            rowx["OBJECT_VALUE"] = headbase.ToXml().Zip();
                            rowx["IS_UPLOAD"] = 0;
                            rowx["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
                            if (mGARRERIAMain.IsChildSite)
                                rowx["IS_DOWNLOAD"] = string.Empty;
                            else
                            {
                                string download = string.Empty;
                                var num = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                if (mGARRERIAMain.CommunicateManager.IsNameField("WAREHOUSE"))
                                {
                                    for (int i = 0; i < num; i++)
                                        download += "0";
                                }
                                else
                                {
                                    for (int i = 0; i < num; i++)
                                        download += "1";
                                }
                                rowx["IS_DOWNLOAD"] = download;
                            }
                            rowx.EndEdit();
                            mDataLog.Rows.Add(rowx);
                        }
                    }
                }
            }
            // Uses the same three conditions and parameters as the select above, including the
            // null-to-empty comment rule.
            sql = "delete from warehouse where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key")
                + " and comments = " + mGARRERIAMain.BuildParameterName("comments") + " ";
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "comments", DbType.String, comment ?? string.Empty);
            mGARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
            // Writes the collected delete records after the delete, then clears the buffer so the
            // next call starts empty.
            if (mGARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }

    }
}
