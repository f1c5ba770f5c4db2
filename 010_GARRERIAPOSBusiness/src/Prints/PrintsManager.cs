/*
 * Manages print-serial records in the PRINTS table: it validates and inserts batches of
 * PrintsObject items, deletes PRINTS rows by transaction, and supplies serial numbers and quantity
 * totals. Callers fill PrintsObjectList through Add, then call Update, which runs
 * CheckBusinessRules first and writes nothing if any item fails. IsExistSerieNo nets warehouse
 * balance ranges, earlier receipts and earlier issues into one count that decides whether a serial
 * is in stock. When multi-site sync is bound for PRINTS, every insert and delete also queues a
 * zipped XML entry in the shared mDataLog table and writes it to DATA_LOG in the same transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Utilities;

namespace GARRERIA.POSBusiness.Prints
{
    /// <summary>
    /// Holds a list of pending print records plus two cached tables, so one instance is meant to be
    /// filled, saved, and then reused or discarded; mDataLog is cleared and refilled by each write
    /// method.
    /// </summary>
    public class PrintsManager
    {
        #region Variables
        /// <summary>
        /// Application context that supplies the database, table loader, system variables, user
        /// info and multi-site settings used by every method.
        /// </summary>
        GARRERIAMain GARRERIAMain;
        /// <summary>
        /// Pending records that Update validates and inserts; nothing removes them after a save, so
        /// a second Update call would validate and insert the same objects again.
        /// </summary>
        List<PrintsObject> printsObjectList;
        /// <summary>
        /// Empty DATA_LOG table used only as a schema and staging buffer for sync log rows before
        /// they are inserted.
        /// </summary>
        DataTable mDataLog;
        /// <summary>
        /// Active organizations, passed to Dm_Organization.GetOrganizationFilter so the RemoveAll
        /// deletes only reach rows that filter allows.
        /// </summary>
        DataTable mDmOrganization;
        #endregion
        #region Constructors
        /// <summary>
        /// The filter "1=0" matches no rows, so DATA_LOG is loaded only for its column structure.
        /// </summary>
        public PrintsManager(GARRERIAMain ftsmain)
        {
            this.GARRERIAMain = ftsmain;
            this.PrintsObjectList = new List<PrintsObject>();
            this.mDataLog = GARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");
            this.mDmOrganization = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
        }

        /// <summary>
        /// Lets a caller reuse an already loaded organization table; passing null falls back to the
        /// same query the other constructor runs.
        /// </summary>
        public PrintsManager(GARRERIAMain ftsmain, DataTable dmorganization)
        {
            this.GARRERIAMain = ftsmain;
            this.PrintsObjectList = new List<PrintsObject>();
            this.mDataLog = GARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");
            if (dmorganization == null)
                this.mDmOrganization = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            else
                this.mDmOrganization = dmorganization;
        }
        #endregion
        #region Struct Properties
        public List<PrintsObject> PrintsObjectList
        {
            get { return printsObjectList; }
            set
            {
                printsObjectList = value;
            }
        }
        #endregion
        #region Add and Remove List Items
        /// <summary>
        /// Queues one record for the next Update; duplicates are not checked here, and each one
        /// becomes its own row with its own PR_KEY_PRINTS.
        /// </summary>
        public void Add(PrintsObject printsobject)
        {
            PrintsObjectList.Add(printsobject);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Builds a command for the serial queries in IsExistSerieNo; a null argument becomes an
        /// empty string, so it matches rows whose value is empty instead of failing the binding.
        /// </summary>
        private DbCommand CreateSerieCommand(string sql, string organization_id, string Print_Id, string serie_no)
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "serie_no", DbType.String, serie_no ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "prints_id", DbType.String, Print_Id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, organization_id ?? string.Empty);
            return cmd;
        }

        /// <summary>
        /// Returns true when serial `serie` is in stock for the given organization, print type and
        /// serie_no as of `date`: count of balance ranges containing it, plus matching receipts,
        /// minus matching issues. Example: one balance range covering 57, one earlier receipt of 57
        /// and one issue of 57 gives 1 + 1 - 1 = 1, so true; with no receipt it gives 0, so false.
        /// The tran argument keeps the reads inside the caller's transaction when one is open.
        /// </summary>
        public bool IsExistSerieNo(string organization_id, string Print_Id, string serie_no, int serie,DateTime date, Guid pr_key, Guid pr_key_detail, DbTransaction tran)
        {
            int serie_count = 0;
            #region //Check theo bang PRINTS_WAREHOUSE_BALANCE
            // A balance row counts when its SERI_START..SERI_END range includes the serial, so a
            // range 1..100 matches serial 57.
            string sql = @"SELECT COUNT(*) FROM PRINTS_WAREHOUSE_BALANCE WHERE SERI_START <= " + serie + @" 
                                                    AND SERI_END >= " + serie + @"
                                                    AND SERIE_NO = " + GARRERIAMain.BuildParameterName("serie_no") + @"
                                                    AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("prints_id") + @"
                                                    AND ORGANIZATION_ID = " + GARRERIAMain.BuildParameterName("organization_id");
            // With no transaction the query runs on its own connection; otherwise it runs in tran
            // so it can see rows written earlier in that transaction.
            if (tran == null)
                serie_count += Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(CreateSerieCommand(sql, organization_id, Print_Id, serie_no)));
            else
                serie_count += Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(CreateSerieCommand(sql, organization_id, Print_Id, serie_no), tran));

            //Check theo chứng từ nhập kho vao ngay ket tinh va tinh cac chung tu phat sinh trong qua khu
            sql = @"SELECT COUNT(*) FROM PRINTS WHERE SERI_START = " + serie + @" 
                                                    AND SERI_END = " + serie + @"
                                                    AND SERIE_NO = " + GARRERIAMain.BuildParameterName("serie_no") + @"
                                                    AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("prints_id") + @"
                                                    AND ORGANIZATION_ID = " + GARRERIAMain.BuildParameterName("organization_id") +
                " and issue_receive = '" + IssueReceive.RECEIVE + "' and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(date) + " AND PR_KEY <> '" + pr_key + "' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";
            // Receipt rows must cover exactly this one serial, be dated on or before `date`, and
            // not belong to the document being checked (PR_KEY and PR_KEY_DETAIL both differ), so
            // re-saving a document does not count itself.
            if (tran == null)
                serie_count += Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(CreateSerieCommand(sql, organization_id, Print_Id, serie_no)));
            else
                serie_count += Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(CreateSerieCommand(sql, organization_id, Print_Id, serie_no), tran));

            //Check theo chứng từ xuất kho vao ngay ket tinh va tinh cac chung tu phat sinh trong qua khu
            sql = @"SELECT COUNT(*) FROM PRINTS WHERE SERI_START = " + serie + @" 
                                                    AND SERI_END = " + serie + @"
                                                    AND SERIE_NO = " + GARRERIAMain.BuildParameterName("serie_no") + @"
                                                    AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("prints_id") + @"
                                                    AND ORGANIZATION_ID = " + GARRERIAMain.BuildParameterName("organization_id") +
                " and issue_receive = '" + IssueReceive.ISSUE + "' and TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(date) + " AND PR_KEY <> '" + pr_key + "' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";
            // Issue rows with the same conditions are subtracted, so a serial received and then
            // issued nets to zero.
            if (tran == null)
                serie_count -= Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(CreateSerieCommand(sql, organization_id, Print_Id, serie_no)));
            else
                serie_count -= Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(CreateSerieCommand(sql, organization_id, Print_Id, serie_no), tran));
            #endregion

            // Any positive total means available; zero or a negative total means not available.
            if (serie_count > 0)
                return true;
            return false;
 
        }

        /// <summary>
        /// Lay ra so seri cuoi cung cho tung sereno va printsId
        /// </summary>
        /// <param name="Print_Id"></param>
        /// <param name="serie_no"></param>
        /// <returns></returns>
        public int GetLastSerie(string Print_Id, string serie_no)
        {
            // The maximum is taken over all organizations and warehouses, since only serie_no and
            // prints_id are filtered.
            string sql = @"SELECT MAX(SERI_START)  SERI
                                FROM dbo.PRINTS 
                                WHERE SERIE_NO = " + GARRERIAMain.BuildParameterName("serie_no") + @"
                                  AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("prints_id");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "serie_no", DbType.String, serie_no ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "prints_id", DbType.String, Print_Id ?? string.Empty);

            DataTable tb = GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS");
            // MAX over no rows yields one row holding DBNull, which ToString turns into an empty
            // string, so that case falls through to -1.
            if (tb != null && tb.Rows.Count > 0 && String.IsNullOrEmpty(tb.Rows[0]["SERI"].ToString()) == false)
                return Convert.ToInt32(tb.Rows[0]["SERI"]);
            return -1;
        }

        /// <summary>
        /// Lay ra so seri moi cho tung sereno va printsId
        /// </summary>
        /// <param name="Print_Id"></param>
        /// <param name="serie_no"></param>
        /// <returns></returns>
        public int GetNewSerie(string Print_Id, string serie_no)
        {
            // Example: if the highest SERI_START is 41 the next serial is 42; if there are no
            // rows, GetLastSerie returns -1 and numbering starts at 1.
            int serie = GetLastSerie(Print_Id, serie_no);
            if (serie == -1)
                return 1;
            return serie + 1;
        }
        #endregion
        #region Data Access Method
        /// <summary>
        /// Inserts one PRINTS row for every queued object whose Seri_Quantity is not zero, using
        /// tran when given, and writes matching DATA_LOG entries when multi-site sync is bound for
        /// PRINTS.
        /// </summary>
        public void Update(DbTransaction tran)
        {
            DataSet ds = new DataSet();
            // Loads no rows, only the column layout of prints, so NewRow can build rows with the
            // right columns.
            string sql = "select * from prints where 1=0";
            // Validation runs before anything is written, so a single bad object throws and
            // nothing from the list is inserted by this call.
            CheckBusinessRules(tran);
            //Load data structure
            if (tran != null)
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, "prints", tran);
            else
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, "prints");
            DataTable data = ds.Tables["prints"];
            // The insert and log steps run inside this loop, once per object, each pushing
            // whatever rows are still in the Added state.
            foreach (PrintsObject printsObject in PrintsObjectList)
            {
                // An object with zero quantity gets no row, but the log and insert steps below
                // still run for that pass.
                if (printsObject.Seri_Quantity != 0)
                {
                    // Called before the row is built, so a lock raised for this transaction id and
                    // date stops the save before the row is added.
                    GARRERIAMain.Sys_Lock.CheckLock(printsObject.Tran_Id, printsObject.Tran_Date);

                    #region PR KEY
                    DataRow row = data.NewRow();
                    row["Pr_Key"] = printsObject.Pr_Key;
		            // Each inserted row gets a fresh PR_KEY_PRINTS; DeleteInData and the delete
		            // logs identify single rows by this value.
		            row["PR_KEY_PRINTS"] = Guid.NewGuid();
                    row["Pr_Key_Detail"] = printsObject.Pr_Key_Detail;
                    row["Tran_ID"] = printsObject.Tran_Id;
                    row["Tran_Date"] = printsObject.Tran_Date;
                    row["Tran_No"] = printsObject.Tran_No;
                    row["Warehouse_ID"] = printsObject.Warehouse_Id;
                    row["EXPORT_TYPE_ID"] = printsObject.Export_Type_Id;
                    row["Organization_ID"] = printsObject.Organization_Id;
                    row["Employee_ID"] = printsObject.Employee_Id;
                    row["Comments"] = printsObject.Comments;
                    row["Prints_Id"] = printsObject.Prints_Id;
                    row["Batch_no"] = printsObject.Batch_No;
                    row["Seri_Start"] = printsObject.Seri_Start;
                    row["Serie_no"] = printsObject.Serie_No;
                    row["Seri_End"] = printsObject.Seri_End;
                    row["Seri_quantity"] = printsObject.Seri_Quantity;
                    row["Issue_Receive"] = printsObject.Issue_Receive;
                    data.Rows.Add(row);
                    #endregion
                }
                #region Log Begin
                // The sync log is written only when the system is multi-site and sync is bound for
                // PRINTS.
                if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
                {
                    // Clearing first keeps log rows staged by an earlier pass or method from being
                    // inserted twice.
                    mDataLog.Clear();
                    // Only rows added and not yet accepted are logged; after AcceptChanges below
                    // they no longer match this filter.
                    foreach (DataRow r in data.Select(null, null, DataViewRowState.Added))
                    {
                        ClassInfo info = (ClassInfo)Registrator.Hash["PRINTS"];
                        object y = Activator.CreateInstance(info.Type);
                        bool islog = false;
                        // Insert entries are logged only when IsVisibleField is true for PRINTS,
                        // while the delete methods test IsRequiredField instead.
                        if (GARRERIAMain.CommunicateManager.IsVisibleField("PRINTS"))
                        {
                            islog = true;
                            ((GARRERIA.Global.Interface.IHead)y).DataState = GARRERIA.Global.Classes.DataState.Insert;
                            ((GARRERIA.Global.Interface.IHead)y).IdValue = r[info.IdField];
                        }
                        if (islog)
                        {
                            // An insert entry copies the whole row into the registered PRINTS
                            // object, unlike delete entries, which carry only the state and id.
                            Functions.CopyObjectFromDataRow(r, y);
                            DataRow log = mDataLog.NewRow();
                            log["TABLE_NAME"] = "PRINTS";
                            log["LOG_TIME"] = DateTime.Now;
                            // The object is serialized to XML and zipped before storage in
                            // OBJECT_VALUE.
                            log["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(y));
                            log["IS_UPLOAD"] = 0;
                            log["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                            // A child site stores an empty IS_DOWNLOAD; otherwise the value holds
                            // one character per workstation.
                            if (GARRERIAMain.IsChildSite)
                                log["IS_DOWNLOAD"] = string.Empty;
                            else
                            {
                                string data_download = string.Empty;
                                // Example: NUMBER_WORKSTATION = 3 gives "000" when IsNameField is
                                // true for PRINTS and "111" otherwise; a value of 0 gives an empty
                                // string.
                                int numofsite = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS"))
                                {
                                    //Set giá trị cho IS_DOWNLOAD
                                    for (int i = 0; i < numofsite; i++) data_download += "0";
                                }
                                else
                                {
                                    //Set giá trị cho IS_DOWNLOAD
                                    for (int i = 0; i < numofsite; i++) data_download += "1";
                                }
                                log["IS_DOWNLOAD"] = data_download;
                            }
                            log.EndEdit();
                            mDataLog.Rows.Add(log);
                        }
                    }
                    // Log rows are inserted in the same transaction as the data, so a rollback by
                    // the caller removes both.
                    GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                }
                #endregion

                #region Server Update information
                // Inserts the pending rows of the prints table with an INSERT command generated
                // from its columns.
                GARRERIAMain.DbMain.UpdateDataSet(ds, "prints", GARRERIAMain.DbMain.CreateInsertCommand("prints", data, ""), null, null, tran);
                // Marks the inserted rows as unchanged so the next pass neither inserts nor logs
                // them again.
                ds.AcceptChanges();
                #endregion
            }
        }

        #region CheckBusinessRules
        /// <summary>
        /// Checks every queued object in order and throws a GARRERIAException on the first problem,
        /// carrying the zero-based index of that object so the caller can point at the offending
        /// grid row.
        /// </summary>
        public void CheckBusinessRules(DbTransaction tran)
        {
            int i = 0;//Gia tri de ghi log cho so dong loi trong luoi 
            foreach (PrintsObject printsObject in PrintsObjectList)
            {
                #region Check insufficient inputs
                // A missing warehouse or print type is rejected before any serial query runs.
                if (String.IsNullOrEmpty(printsObject.Warehouse_Id))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", "WAREHOUSE", "WAREHOUSE_ID", i);
                }
                if (String.IsNullOrEmpty(printsObject.Prints_Id))
                {
                    throw new GARRERIAException(null, "MSG_INVALID_PRINTS_ID", "DM_PRINTS", "PRINTS_ID", i);
                }
                // Issuing a serial requires it to be in stock according to IsExistSerieNo.
                if (printsObject.Issue_Receive == IssueReceive.ISSUE)
                {
                    // Only Seri_Start is checked, so for a range only its first serial is
                    // validated.
                    if (IsExistSerieNo(printsObject.Organization_Id, printsObject.Prints_Id, printsObject.Serie_No, printsObject.Seri_Start, printsObject.Tran_Date, printsObject.Pr_Key, printsObject.Pr_Key_Detail, tran) == false)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_NOT_EXIST_SERIE", "PRINTS", "SERIE", i);
                    }
                }
                else
                {
                    // Any other Issue_Receive value is treated as a receipt, which requires the
                    // serial not to be in stock already; both cases throw the same message key.
                    if (IsExistSerieNo(printsObject.Organization_Id, printsObject.Prints_Id, printsObject.Serie_No, printsObject.Seri_Start, printsObject.Tran_Date, printsObject.Pr_Key, printsObject.Pr_Key_Detail, tran) == true)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_NOT_EXIST_SERIE", "PRINTS", "SERIE", i);
                    }
                }
                #endregion
                i++;
            }
        }
        #endregion

        #region RemoveAll
        /// <summary>
        /// Deletes every PRINTS row with the given tran_id and pr_key that passes the organization
        /// filter, within tran, and logs each deleted PR_KEY_PRINTS when sync is bound for PRINTS.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key , DbTransaction tran)
        {
            // The filter is appended as raw SQL to both the select and the delete, so the logged
            // rows and the deleted rows are the same set.
            string filter = Dm_Organization.GetOrganizationFilter(GARRERIAMain, mDmOrganization);
            // Ids are read before the delete because they can no longer be selected once the rows
            // are gone.
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
            {
                string sql = @"select PR_KEY_PRINTS from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key") + " and " + filter;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
                DataTable mDetail;
                if (tran != null)
                    mDetail = GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS",tran);
                else
                    mDetail = GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS");
                // Clearing prevents entries left from an earlier call being inserted with this
                // batch.
                mDataLog.Clear();
                foreach (DataRow row in mDetail.Rows)
                {
                    ClassInfo info = (ClassInfo)Registrator.Hash["PRINTS"];
                    object y = Activator.CreateInstance(info.Type);
                    bool islog = false;
                    // Delete entries are written only when IsRequiredField is true for PRINTS;
                    // otherwise rows are deleted with no log.
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS"))
                    {
                        islog = true;
                        ((GARRERIA.Global.Interface.IHead)y).DataState = GARRERIA.Global.Classes.DataState.Delete;
                        ((GARRERIA.Global.Interface.IHead)y).IdValue = row["PR_KEY_PRINTS"];
                    }
                    // Unlike inserts, only DataState and IdValue are set on the object before
                    // serializing, so the entry identifies the row without its other values.
                    if (islog)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PRINTS";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(y));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        // IS_DOWNLOAD follows the same rule as in Update: empty on a child site,
                        // otherwise one "0" or "1" per workstation.
                        if (GARRERIAMain.IsChildSite)
                            log["IS_DOWNLOAD"] = String.Empty;
                        else
                        {
                            string data_download = string.Empty;
                            int numofsite = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS"))
                            {
                                //Set giá trị cho IS_DOWNLOAD
                                for (int i = 0; i < numofsite; i++) data_download += "0";
                            }
                            else
                            {
                                //Set giá trị cho IS_DOWNLOAD
                                for (int i = 0; i < numofsite; i++) data_download += "1";
                            }
                            log["IS_DOWNLOAD"] = data_download;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
	            }
            }
            // The delete runs whether or not logging happened; when no row matches, nothing is
            // deleted and no log is written.
            string sqlQuery = "delete from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key") + " and " + filter;
            DbCommand cmnd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
            GARRERIAMain.DbMain.AddInParameter(cmnd, "tran_id", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmnd, "pr_key", DbType.Guid, pr_key);
            // Log rows are inserted after the delete and in the same transaction, so both are
            // committed or rolled back together.
            GARRERIAMain.DbMain.ExecuteNonQuery(cmnd, tran);
            if (mDataLog.Rows.Count > 0)
            {
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
		}		

		/// <summary>
		/// Same as the other RemoveAll, but selects rows by tran_id and tran_date instead of
		/// pr_key.
		/// </summary>
		public void RemoveAll(string tran_id, DateTime tran_date , DbTransaction tran)
		{
            string filter = Dm_Organization.GetOrganizationFilter(GARRERIAMain, mDmOrganization);
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
            {
                string sql = @"select PR_KEY_PRINTS from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + GARRERIAMain.BuildParameterName("tran_date") + " and " + filter;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                // Bound as DbType.Date, so only the date part of tran_date is used for matching.
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_date", DbType.Date, tran_date);
                DataTable mDetail;
                if (tran != null)
                    mDetail = GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS",tran);
                else
                    mDetail = GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS");
                mDataLog.Clear();
                foreach (DataRow row in mDetail.Rows)
                {
                    ClassInfo info = (ClassInfo)Registrator.Hash["PRINTS"];
                    object y = Activator.CreateInstance(info.Type);
                    bool islog = false;
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS"))
                    {
                        islog = true;
                        ((GARRERIA.Global.Interface.IHead)y).DataState = GARRERIA.Global.Classes.DataState.Delete;
                        ((GARRERIA.Global.Interface.IHead)y).IdValue = row["PR_KEY_PRINTS"];
                    }
                    if (islog)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PRINTS";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(y));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (GARRERIAMain.IsChildSite)
                            log["IS_DOWNLOAD"] = String.Empty;
                        else
                        {
                            string data_download = string.Empty;
                            int numofsite = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS"))
                            {
                                //Set giá trị cho IS_DOWNLOAD
                                for (int i = 0; i < numofsite; i++) data_download += "0";
                            }
                            else
                            {
                                //Set giá trị cho IS_DOWNLOAD
                                for (int i = 0; i < numofsite; i++) data_download += "1";
                            }
                            log["IS_DOWNLOAD"] = data_download;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }
            }
			// Deletes the same tran_id/date/organization set whose ids were logged above.
			string sqlQuery = "delete from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and tran_date=" + GARRERIAMain.BuildParameterName("tran_date") + " and " + filter;
			DbCommand cmnd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
			GARRERIAMain.DbMain.AddInParameter(cmnd, "tran_id", DbType.String, tran_id);
			GARRERIAMain.DbMain.AddInParameter(cmnd, "tran_date", DbType.Date, tran_date);
			GARRERIAMain.DbMain.ExecuteNonQuery(cmnd, tran);
            if (mDataLog.Rows.Count > 0)
            {
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }
        #endregion

        #region Delete from data
        /// <summary>
        /// Deletes the single PRINTS row described by a data row, using its TRAN_ID and
        /// PR_KEY_PRINTS.
        /// </summary>
        public void DeleteInData(DataRow row)
        {
            DeleteInData(row["TRAN_ID"].ToString(), row["PR_KEY_PRINTS"]);
        }
        /// <summary>
        /// Deletes one PRINTS row by tran_id and pr_key_prints inside a transaction this method
        /// opens and commits itself, logging the delete first when sync is bound for PRINTS.
        /// </summary>
        public void DeleteInData(string tran_id, object pr_key_prints)
        {
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
            {
                // This lookup runs outside the transaction opened below, before it begins.
                string sql = @"SELECT PR_KEY_PRINTS from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key_prints=" + GARRERIAMain.BuildParameterName("pr_key_prints");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key_prints", DbType.Guid, pr_key_prints);
                DataTable mDetail = GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS");
                mDataLog.Clear();
                foreach (DataRow row in mDetail.Rows)
                {
                    ClassInfo info = (ClassInfo)Registrator.Hash["PRINTS"];
                    object y = Activator.CreateInstance(info.Type);
                    bool islog = false;
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS"))
                    {
                        islog = true;
                        ((GARRERIA.Global.Interface.IHead)y).DataState = GARRERIA.Global.Classes.DataState.Delete;
                        ((GARRERIA.Global.Interface.IHead)y).IdValue = row["PR_KEY_PRINTS"];
                    }
                    if (islog)
                    {
                        DataRow log = mDataLog.NewRow();
                        log["TABLE_NAME"] = "PRINTS";
                        log["LOG_TIME"] = DateTime.Now;
                        log["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(y));
                        log["IS_UPLOAD"] = 0;
                        log["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (GARRERIAMain.IsChildSite)
                            log["IS_DOWNLOAD"] = String.Empty;
                        else
                        {
                            string data_download = string.Empty;
                            int numofsite = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS"))
                            {
                                //Set giá trị cho IS_DOWNLOAD
                                for (int i = 0; i < numofsite; i++) data_download += "0";
                            }
                            else
                            {
                                //Set giá trị cho IS_DOWNLOAD
                                for (int i = 0; i < numofsite; i++) data_download += "1";
                            }
                            log["IS_DOWNLOAD"] = data_download;
                        }
                        log.EndEdit();
                        mDataLog.Rows.Add(log);
                    }
                }
            }
            // Stays null in online mode, where the transaction is managed through DbMain instead
            // of a local connection.
            DbTransaction tran = null;
           
            try
            {
                using (DbConnection connection = GARRERIAMain.DbMain.CreateConnection())
                {
                    // Offline mode opens the local connection and starts a normal ADO.NET
                    // transaction on it.
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.OffLine)
                    {
                        connection.Open();
                        tran = connection.BeginTransaction();
                    }
                    else
                    {
                        // Online mode uses the DbMain online transaction, so the delete and log
                        // insert below are called with a null tran.
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    string query = "delete from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key_prints=" + GARRERIAMain.BuildParameterName("pr_key_prints");
                    DbCommand cmnd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.AddInParameter(cmnd, "tran_id", DbType.String, tran_id);
                    GARRERIAMain.DbMain.AddInParameter(cmnd, "pr_key_prints", DbType.Guid, pr_key_prints);
                    // Uses the offline transaction when one was started, otherwise the plain
                    // overload inside the online transaction.
                    if (tran != null)
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmnd, tran);
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmnd);
                    }
                    // The log is inserted only after the delete succeeded, and it is committed
                    // together with it.
                    if (mDataLog.Rows.Count > 0)
                    {
                        GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                        mDataLog.Clear();
                    }
                    // The commit path matches the begin path chosen above, by the same working
                    // mode test.
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.OffLine)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in the rollback itself is ignored, so the exception raised by the
                // delete or log step is the one rethrown.
                try
                {
                    tran.Rollback();
                }
                catch (Exception) { }
                throw ex;
            }
		}		
        #endregion
        #endregion

        /// <summary>
        /// Returns the total SERI_QUANTITY of PRINTS rows with the given serie number, batch number
        /// and export type, across all organizations and dates.
        /// </summary>
        public static decimal GetPrintsQuantity(GARRERIAMain ftsmain, Guid posshiftprkey, string exporttype, string serieno, string batchno)
        {
            string sql = @"select sum(SERI_QUANTITY) as SERI_QUANTITY from PRINTS where SERIE_NO = " + ftsmain.BuildParameterName("SERIE_NO") + " and BATCH_NO = " + ftsmain.BuildParameterName("BATCH_NO") + " and EXPORT_TYPE_ID = " + ftsmain.BuildParameterName("EXPORT_TYPE_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "SERIE_NO", DbType.String, serieno);
            ftsmain.DbMain.AddInParameter(cmd, "BATCH_NO", DbType.String, batchno);
            ftsmain.DbMain.AddInParameter(cmd, "EXPORT_TYPE_ID", DbType.String, exporttype);
            object result = ftsmain.DbMain.ExecuteScalar(cmd);
            // SUM over no matching rows returns DBNull, which is reported as 0.
            if(result != null && result != System.DBNull.Value)
                return Convert.ToDecimal(result);
            return 0;
        }
    }
}
