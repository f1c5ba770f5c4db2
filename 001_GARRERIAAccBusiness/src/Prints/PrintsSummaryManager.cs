/*
 * Inserts print-summary objects as PRINTS_SUMMARY rows and deletes such rows by tran_id and
 * pr_key, all through the DbMain database object on GARRERIAMain. Callers fill PrintsObjectList
 * with Add or the setter, then call an Update overload, which copies each object into a new row of
 * an empty table shaped like prints_summary and inserts the batch. On a multi-site install, when
 * the communicate manager reports the table as bound, each insert or delete also stages rows in
 * the shared mDataLog table and writes them to DATA_LOG. Each log row holds the zipped XML of an
 * IHead instance, the user, a time and an IS_DOWNLOAD flag string. The DbTransaction overloads run
 * their reads and writes on the caller's transaction, while DeleteInData opens and commits its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Utilities;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Prints
{
    /// <summary>
    /// Holds pending objects between Add and Update. Update does not empty the list, so callers use
    /// Clear between batches; otherwise a later Update inserts the same objects again, each time
    /// under fresh PR_KEY values.
    /// </summary>
    public class PrintsSummaryManager
    {
        #region -- FIELDS --
        /// <summary>
        /// Everything this class touches comes from here: DbMain for SQL, SystemVars, the
        /// CommunicateManager flags, UserInfo, and the multi-site and child-site switches.
        /// </summary>
        private GARRERIAMain GARRERIAMain;
        /// <summary>
        /// Staging table for DATA_LOG rows. It is loaded only when IsMultiSite is true and is
        /// otherwise left null. Every use below sits behind an IsMultiSite check, so a single-site
        /// instance never reaches it. All methods share it and clear it before building a new batch
        /// of log rows.
        /// </summary>
        private DataTable mDataLog;
        private DataTable mDmOrganization;

        #endregion

        #region -- METHODS --
        /// <summary>
        /// Single-site instances get no DATA_LOG table, because the load is skipped when
        /// IsMultiSite is false.
        /// </summary>
        public PrintsSummaryManager(GARRERIAMain ftsmain)
        {
            this.GARRERIAMain = ftsmain;
            this.PrintsObjectList = new List<PrintsSummaryObject>();
            if (this.GARRERIAMain.IsMultiSite)
            {
                // The filter 1=0 matches no record, so the table starts empty and new log rows are
                // built on its columns.
                this.mDataLog = this.GARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");
            }
        }
        /// <summary>
        /// Same setup as the other constructor, plus storing the organization table in
        /// mDmOrganization.
        /// </summary>
        public PrintsSummaryManager(GARRERIAMain ftsmain, DataTable dmorganization, DataTable dmwarehouse)
        {
            this.GARRERIAMain = ftsmain;
            this.PrintsObjectList = new List<PrintsSummaryObject>();
            if (GARRERIAMain.IsMultiSite)
            {
                this.mDataLog = GARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");
            }
            this.mDmOrganization = dmorganization;
        }

        
        #endregion

        #region Fields
        private List<PrintsSummaryObject> printsObjectList;
        /// <summary>
        /// Add, Clear and Update all work on whatever list is assigned here. Assigning null makes
        /// each of them throw when it reaches the list.
        /// </summary>
        public List<PrintsSummaryObject> PrintsObjectList
        {
            get
            {
                return this.printsObjectList;
            }
            set
            {
                this.printsObjectList = value;
            }
        }
        #endregion

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            // Only drops pending objects; rows that Update has already inserted stay in the
            // database.
            this.PrintsObjectList.Clear();
        }

        /// <summary>
        /// Adds the specified prints object.
        /// </summary>
        /// <param name="printsobject">The prints object.</param>
        public void Add(PrintsSummaryObject printsobject)
        {
            // Appends with no duplicate check, so an object added twice becomes two rows.
            this.printsObjectList.Add(printsobject);
        }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        public void Update()
        {
            try
            {
                // Inserts one prints_summary row per pending object, writing DATA_LOG entries
                // first when the multi-site flags allow it, with no transaction.
                // Update(DbTransaction) runs the same steps on a given transaction.
                DataSet dsprints = new DataSet();                
                // The condition 1=0 returns no rows, so loading it yields an empty prints_summary
                // table with the database's columns, and that table then holds only the new rows.
                string query = @"select * from prints_summary where 1=0";
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), dsprints, "prints_summary");
                DataTable tbprints = dsprints.Tables["prints_summary"];

                foreach (PrintsSummaryObject prints in this.PrintsObjectList)
                {
                    // NewRow gives a row with this table's columns. Each assignment below copies
                    // one property. A column name missing from prints_summary throws
                    // ArgumentException, which the outer catch wraps.
                    DataRow row = tbprints.NewRow();
                    
                    row["PR_KEY_SUMMARY"] = prints.Pr_Key_Summary; 
                    // PR_KEY is always a new Guid, so a repeated Update never reuses a key; the
                    // object's own Pr_Key_Summary goes to PR_KEY_SUMMARY instead.
                    row["PR_KEY"] = System.Guid.NewGuid(); 
                    row["Pr_Key_Sale"] = prints.Pr_Key_sale;
                    row["REPLACE_PR_KEY"] = prints.REPLACE_PR_KEY; 
                    row["ADJUST_PR_KEY"] = prints.ADJUST_PR_KEY; 
                    row["Tran_ID"] = prints.Tran_Id; 
                    row["Tran_Date"] = prints.Tran_Date;
                    row["Tran_No"] = prints.Tran_No;
                    row["Organization_ID"] = prints.Organization_Id;
                    row["Prints_Id"] = prints.Prints_Id;
                    row["Prints_Serie"] = prints.Prints_Serie;
                    row["Template_Prints"] = prints.Template_Prints;
                    row["Vat_Tran_No"] = prints.Vat_Tran_No;
                    row["Vat_Tran_Date"] = prints.Vat_Tran_Date;
                    
                    row["Pr_Detail_Id"] = prints.Pr_Detail_Id; 
                    row["Pr_Detail_Name"] = prints.Pr_Detail_Name; 
                    row["Tax_File_Number"] = prints.Tax_File_Number;
                    row["Item_Id"] = prints.Item_Id;
                    row["Item_Name"] = prints.Item_Name;
                    row["quantity"] = prints.Quantity;
                    row["unit_id"] = prints.Unit_Id;
                    row["unit_price"] = prints.Unit_Price;
                    row["amount"] = prints.Amount;
                    row["Vat_Tax_rate"] = prints.Vat_Tax_rate;
                    row["Vat_Tax_Amount"] = prints.Vat_Tax_Amount;
                    row["Total_Amount"] = prints.Total_Amount;
                    row["Status_Prints"] = prints.Status_Prints;
                    row["DELETE_PR_KEY"] = prints.DELETE_PR_KEY;
                    // Rows are added in list order. An empty list leaves the table empty, so the
                    // insert at the end has nothing to send.
                    tbprints.Rows.Add(row);
                }
             
                // Log rows are built only when the install is multi-site and prints_summary is
                // reported as bound. The IsMultiSite test also keeps the null mDataLog of a
                // single-site instance out of reach.
                if (this.GARRERIAMain.IsMultiSite && this.GARRERIAMain.CommunicateManager.IsBoundField("prints_summary"))
                {
                    // Clearing first drops rows left from an earlier call, so only this batch is
                    // inserted into DATA_LOG.
                    this.mDataLog.Clear();
                    foreach (DataRow row in tbprints.Rows)
                    {
                        // The registered class for prints_summary supplies the type to instantiate
                        // and the IdField whose row value becomes the instance's IdValue.
                        ClassInfo ainfo = (ClassInfo)Registrator.Hash["prints_summary"];
                        object oIns = Activator.CreateInstance(ainfo.Type);
                        // This is checked per row, but its answer does not depend on the row, so
                        // either every row gets a log entry or none does.
                        if (this.GARRERIAMain.CommunicateManager.IsVisibleField("prints_summary"))
                        {
                            ((GARRERIA.Global.Interface.IHead)oIns).DataState = DataState.New;
                            ((GARRERIA.Global.Interface.IHead)oIns).IdValue = row[ainfo.IdField];
                            // Called after DataState and IdValue are set and before ToXml, so the
                            // zipped XML in OBJECT_VALUE reflects the instance after this call.
                            row.CopyObjectFromDataRow(oIns);
                            DataRow rlog = mDataLog.NewRow();
                            rlog["TABLE_NAME"] = "prints_summary";
                            // DateTime.Now records local time.
                            rlog["LOG_TIME"] = DateTime.Now;
                            rlog["OBJECT_VALUE"] = Functions.Zip(oIns.ToXml());
                            // New entries always start with IS_UPLOAD set to 0.
                            rlog["IS_UPLOAD"] = 0;
                            rlog["USER_ID"] = this.GARRERIAMain.UserInfo.UserID.ToUpper();
                            // A child site writes an empty IS_DOWNLOAD; any other site writes one
                            // flag character per workstation.
                            if (this.GARRERIAMain.IsChildSite)
                            {
                                rlog["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string sDownload = string.Empty;
                                // Convert.ToInt32 turns a null setting into 0 and throws
                                // FormatException for non-numeric text. A count of 0 leaves the
                                // flag string empty, just like a child site.
                                int workstationnumber = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                // A table flagged as a name field or primary-key field gets all
                                // "0" flags, and any other gets all "1". With three workstations
                                // that gives "000" or "111".
                                if (GARRERIAMain.CommunicateManager.IsNameField("prints_summary") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("prints_summary"))
                                {
                                    for (int i = 0; i < workstationnumber; i++)
                                    {
                                        sDownload += "0";
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < workstationnumber; i++)
                                    {
                                        sDownload += "1";
                                    }
                                }
                                rlog["IS_DOWNLOAD"] = sDownload;
                            }
                            // EndEdit is called before the row joins mDataLog.Rows.
                            rlog.EndEdit();
                            mDataLog.Rows.Add(rlog);
                        }
                    }
                    // Log rows go to DATA_LOG before the prints_summary insert. The two are
                    // separate calls with no shared transaction in this overload.
                    GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"));
                }
      
                // Inserts every new row of tbprints. AcceptChanges then marks them unchanged, so
                // dsprints keeps no pending changes.
                GARRERIAMain.DbMain.UpdateDataSet(dsprints, "prints_summary", GARRERIAMain.DbMain.CreateInsertCommand("prints_summary", tbprints, string.Empty));
                dsprints.AcceptChanges();
            }
            catch (GARRERIAException exc)
            {
                // Exceptions that are already GARRERIAException are rethrown, and all others are
                // wrapped in one, so callers see a single exception type.
                throw exc;
            }
            catch (Exception exc)
            {
                throw new GARRERIAException(exc);
            }
        }

        /// <summary>
        /// Updates the specified transaction.
        /// </summary>
        /// <param name="tran">The transaction.</param>
        public void Update(DbTransaction tran)
        {
            try
            {
                // Same steps as Update(), but the load and both inserts receive tran. A null tran
                // sends the load through the plain overload and passes null to the two inserts.
                DataSet dsprints = new DataSet();
               
                string query = @"select * from prints_summary where 1=0";
                if (tran != null)
                {
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), dsprints, "prints_summary", tran);
                }
                else
                {
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), dsprints, "prints_summary");
                }

                DataTable tbprints = dsprints.Tables["prints_summary"];
                foreach (PrintsSummaryObject prints in this.PrintsObjectList)
                {
                    
                    DataRow row = tbprints.NewRow();
                    
                    row["PR_KEY_SUMMARY"] = prints.Pr_Key_Summary;
                    // As in Update(), each row gets a fresh Guid key, independent of the object.
                    row["PR_KEY"] = System.Guid.NewGuid();
                    row["Pr_Key_Sale"] = prints.Pr_Key_sale;
                    row["REPLACE_PR_KEY"] = prints.REPLACE_PR_KEY;
                    row["ADJUST_PR_KEY"] = prints.ADJUST_PR_KEY;
                    row["Tran_ID"] = prints.Tran_Id;
                    row["Tran_Date"] = prints.Tran_Date;
                    row["Tran_No"] = prints.Tran_No;
                    row["Organization_ID"] = prints.Organization_Id;
                    row["Prints_Id"] = prints.Prints_Id;
                    row["Prints_Serie"] = prints.Prints_Serie;
                    row["Template_Prints"] = prints.Template_Prints;
                    row["Vat_Tran_No"] = prints.Vat_Tran_No;
                    row["Vat_Tran_Date"] = prints.Vat_Tran_Date;

                    row["Pr_Detail_Id"] = prints.Pr_Detail_Id;
                    row["Pr_Detail_Name"] = prints.Pr_Detail_Name;
                    row["Tax_File_Number"] = prints.Tax_File_Number;
                    row["Item_Id"] = prints.Item_Id;
                    row["Item_Name"] = prints.Item_Name;
                    row["quantity"] = prints.Quantity;
                    row["unit_id"] = prints.Unit_Id;
                    row["unit_price"] = prints.Unit_Price;
                    row["amount"] = prints.Amount;
                    row["Vat_Tax_rate"] = prints.Vat_Tax_rate;
                    row["Vat_Tax_Amount"] = prints.Vat_Tax_Amount;
                    row["Total_Amount"] = prints.Total_Amount;
                    row["Status_Prints"] = prints.Status_Prints;
                    row["DELETE_PR_KEY"] = prints.DELETE_PR_KEY;

                    tbprints.Rows.Add(row);
                }
             
                // Same multi-site and bound gate as Update(); it also keeps a single-site instance
                // away from the null mDataLog.
                if (this.GARRERIAMain.IsMultiSite && this.GARRERIAMain.CommunicateManager.IsBoundField("prints_summary"))
                {
                    this.mDataLog.Clear();
                    foreach (DataRow row in tbprints.Rows)
                    {
                        ClassInfo ainfo = (ClassInfo)Registrator.Hash["prints_summary"];
                        object oIns = Activator.CreateInstance(ainfo.Type);
                        // One check for the whole table decides whether any row in this batch is
                        // logged.
                        if (this.GARRERIAMain.CommunicateManager.IsVisibleField("prints_summary"))
                        {
                            ((GARRERIA.Global.Interface.IHead)oIns).DataState = DataState.New;
                            ((GARRERIA.Global.Interface.IHead)oIns).IdValue = row[ainfo.IdField];
                            row.CopyObjectFromDataRow(oIns);
                            DataRow rlog = mDataLog.NewRow();
                            rlog["TABLE_NAME"] = "prints_summary";
                            rlog["LOG_TIME"] = DateTime.Now;
                            rlog["OBJECT_VALUE"] = Functions.Zip(oIns.ToXml());
                            rlog["IS_UPLOAD"] = 0;
                            rlog["USER_ID"] = this.GARRERIAMain.UserInfo.UserID.ToUpper();
                            if (this.GARRERIAMain.IsChildSite)
                            {
                                rlog["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string sDownload = string.Empty;
                                // Flag string length equals this count, e.g. "11" for two
                                // workstations when the table is neither a name nor a primary-key
                                // field.
                                int workstationnumber = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                if (this.GARRERIAMain.CommunicateManager.IsNameField("prints_summary") || this.GARRERIAMain.CommunicateManager.IsPrimaryKeyField("prints_summary"))
                                {
                                    for (int i = 0; i < workstationnumber; i++)
                                    {
                                        sDownload += "0";
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < workstationnumber; i++)
                                    {
                                        sDownload += "1";
                                    }
                                }
                                rlog["IS_DOWNLOAD"] = sDownload;
                            }
                            rlog.EndEdit();
                            mDataLog.Rows.Add(rlog);
                        }
                    }                   
                    // Both inserts receive the same tran, with DATA_LOG written before
                    // prints_summary.
                    GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                }
      
                GARRERIAMain.DbMain.UpdateDataSet(dsprints, "prints_summary", GARRERIAMain.DbMain.CreateInsertCommand("prints_summary", tbprints, string.Empty), null, null, tran);
                dsprints.AcceptChanges();
            }
            catch (GARRERIAException exc)
            {
                throw exc;
            }
            catch (Exception exc)
            {
                throw new GARRERIAException(exc);
            }
        }

        /// <summary>
        /// Removes all.
        /// </summary>
        /// <param name="tran_id">The tran_id.</param>
        /// <param name="pr_key">The pr_key.</param>
        public void RemoveAll(string tran_id, object pr_key)
        {
            // Deletes the PRINTS_SUMMARY rows that match tran_id and pr_key. When the install is
            // multi-site and the table is bound, it first reads back one matching key so the
            // delete can be logged.
            if (this.GARRERIAMain.IsMultiSite && this.GARRERIAMain.CommunicateManager.IsBoundField("PRINTS_SUMMARY"))
            {
                // TOP 1 caps the read at one row, so at most one DATA_LOG entry is staged here,
                // even though the delete below removes every match.
                string s = "select TOP 1 PR_KEY from PRINTS_SUMMARY where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
                DbCommand ss = GARRERIAMain.DbMain.GetSqlStringCommand(s);
                GARRERIAMain.DbMain.AddInParameter(ss, "tran_id", DbType.String, tran_id);
                // pr_key is sent as a Guid parameter on both this read and the delete.
                GARRERIAMain.DbMain.AddInParameter(ss, "pr_key", DbType.Guid, pr_key);
                DataTable tbchange = GARRERIAMain.DbMain.LoadDataTable(ss, "PRINTS_SUMMARY");
                mDataLog.Clear();

                foreach (DataRow row in tbchange.Rows)
                {
                    // An instance is created for each row read, but it is only filled and logged
                    // when IsRequiredField is true.
                    IHead o = (IHead)Activator.CreateInstance(((ClassInfo)Registrator.Hash["PRINTS_SUMMARY"]).Type);
                    bool bSaveData = false;
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS_SUMMARY"))
                    {
                        bSaveData = true;
                        // DataState.Delete marks this entry as a removal, as opposed to
                        // DataState.New in Update. Only IdValue is set from the row.
                        o.DataState = DataState.Delete;
                        o.IdValue = row["PR_KEY"];
                    }
                    if (bSaveData)
                    {
                        DataRow rlog = mDataLog.NewRow();
                        rlog["TABLE_NAME"] = "PRINTS_SUMMARY";
                        rlog["LOG_TIME"] = DateTime.Now;
                        rlog["OBJECT_VALUE"] = Functions.Zip(o.ToXml());
                        rlog["IS_UPLOAD"] = 0;
                        rlog["USER_ID"] = this.GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.GARRERIAMain.IsChildSite)
                        {
                            rlog["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string sDownload = string.Empty;
                            // As in Update, there is one "0" or "1" per workstation, e.g. "00" for
                            // two workstations when the table is a name or primary-key field.
                            int workstationnumber = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS_SUMMARY") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS_SUMMARY"))
                            {
                                for (int i = 0; i < workstationnumber; i++)
                                {
                                    sDownload += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < workstationnumber; i++)
                                {
                                    sDownload += "1";
                                }
                            }
                            rlog["IS_DOWNLOAD"] = sDownload;
                        }
                        rlog.EndEdit();
                        mDataLog.Rows.Add(rlog);
                    }
                }
            }
            // The delete runs whether or not anything was logged, as a parameterized statement
            // outside any transaction.
            string query = @"delete from PRINTS_SUMMARY where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

            // The log is written after the delete and only if rows were staged; clearing it
            // afterwards leaves mDataLog empty for the next call. IsMultiSite is tested first, so
            // a single-site instance never reads the null table.
            if (this.GARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {            
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"));
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Removes all.
        /// </summary>
        /// <param name="tran_id">The tran_id.</param>
        /// <param name="pr_key">The pr_key.</param>
        /// <param name="tran">The tran.</param>
        public void RemoveAll(string tran_id, object pr_key, DbTransaction tran)
        {
            // Same as the two-argument RemoveAll, but the read, the delete and the log insert all
            // take tran. With a null tran the read uses the plain overload.
            if (this.GARRERIAMain.IsMultiSite && this.GARRERIAMain.CommunicateManager.IsBoundField("PRINTS_SUMMARY"))
            {
                // TOP 1 again limits logging to one entry per call.
                string s = "select TOP 1 PR_KEY from PRINTS_SUMMARY where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
                DbCommand ss = GARRERIAMain.DbMain.GetSqlStringCommand(s);
                GARRERIAMain.DbMain.AddInParameter(ss, "tran_id", DbType.String, tran_id);
                GARRERIAMain.DbMain.AddInParameter(ss, "pr_key", DbType.Guid, pr_key);
                DataTable tbchange;
                if (tran != null)
                {
                    tbchange = GARRERIAMain.DbMain.LoadDataTable(ss, "PRINTS_SUMMARY", tran);
                }
                else
                {
                    tbchange = GARRERIAMain.DbMain.LoadDataTable(ss, "PRINTS_SUMMARY");
                }
                mDataLog.Clear();
                foreach (DataRow row in tbchange.Rows)
                {
                    IHead o = (IHead)Activator.CreateInstance(((ClassInfo)Registrator.Hash["PRINTS_SUMMARY"]).Type);
                    bool bSaveData = false;
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS_SUMMARY"))
                    {
                        bSaveData = true;
                        o.DataState = DataState.Delete;
                        o.IdValue = row["PR_KEY"];
                    }
                    if (bSaveData)
                    {
                        DataRow rlog = mDataLog.NewRow();
                        rlog["TABLE_NAME"] = "PRINTS_SUMMARY";
                        rlog["LOG_TIME"] = DateTime.Now;
                        rlog["OBJECT_VALUE"] = Functions.Zip(o.ToXml());
                        rlog["IS_UPLOAD"] = 0;
                        rlog["USER_ID"] = this.GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.GARRERIAMain.IsChildSite)
                        {
                            rlog["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string sDownload = string.Empty;
                            int workstationnumber = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS_SUMMARY") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS_SUMMARY"))
                            {
                                for (int i = 0; i < workstationnumber; i++)
                                {
                                    sDownload += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < workstationnumber; i++)
                                {
                                    sDownload += "1";
                                }
                            }
                            rlog["IS_DOWNLOAD"] = sDownload;
                        }
                        rlog.EndEdit();
                        mDataLog.Rows.Add(rlog);
                    }
                }
            }

            string query = @"delete from PRINTS_SUMMARY where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
            // The delete takes tran directly, whether it is null or not.
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);

            if (this.GARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                // The log insert runs after the delete, on the same tran.
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Deletes the in data.
        /// </summary>
        /// <param name="row">The row.</param>
        public void DeleteInData(DataRow row)
        {
            // The row must have TRAN_ID and PR_KEY columns. TRAN_ID is turned into a string with
            // ToString, and PR_KEY is passed on as the raw object.
            this.DeleteInData(row["TRAN_ID"].ToString(), row["PR_KEY"]);
        }

        /// <summary>
        /// Deletes the in data.
        /// </summary>
        /// <param name="tran_id">The tran_id.</param>
        /// <param name="pr_key">The pr_key.</param>
        public void DeleteInData(string tran_id, object pr_key)
        {
            // Unlike RemoveAll, this overload manages its own transaction. Log rows are staged
            // first, outside it; the delete and the log insert then run inside it.
            if (this.GARRERIAMain.IsMultiSite && this.GARRERIAMain.CommunicateManager.IsBoundField("PRINTS_SUMMARY"))
            {
                // There is no TOP here, so every matching row gets its own DATA_LOG entry when
                // logging is required.
                string s = "SELECT PR_KEY from PRINTS_SUMMARY where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
                DbCommand ss = GARRERIAMain.DbMain.GetSqlStringCommand(s);
                GARRERIAMain.DbMain.AddInParameter(ss, "tran_id", DbType.String, tran_id);
                GARRERIAMain.DbMain.AddInParameter(ss, "pr_key", DbType.Guid, pr_key);
                DataTable tbchange = GARRERIAMain.DbMain.LoadDataTable(ss, "PRINTS_SUMMARY");
                mDataLog.Clear();

                foreach (DataRow row in tbchange.Rows)
                {
                    IHead o = (IHead)Activator.CreateInstance(((ClassInfo)Registrator.Hash["PRINTS_SUMMARY"]).Type);
                    bool bSaveData = false;
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS_SUMMARY"))
                    {
                        bSaveData = true;
                        o.DataState = DataState.Delete;
                        o.IdValue = row["PR_KEY"];
                    }
                    if (bSaveData)
                    {
                        DataRow rlog = mDataLog.NewRow();
                        rlog["TABLE_NAME"] = "PRINTS_SUMMARY";
                        rlog["LOG_TIME"] = DateTime.Now;
                        rlog["OBJECT_VALUE"] = Functions.Zip(o.ToXml());
                        rlog["IS_UPLOAD"] = 0;
                        rlog["USER_ID"] = this.GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.GARRERIAMain.IsChildSite)
                        {
                            rlog["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string sDownload = string.Empty;
                            int workstationnumber = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS_SUMMARY") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS_SUMMARY"))
                            {
                                for (int i = 0; i < workstationnumber; i++)
                                {
                                    sDownload += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < workstationnumber; i++)
                                {
                                    sDownload += "1";
                                }
                            }
                            rlog["IS_DOWNLOAD"] = sDownload;
                        }
                        rlog.EndEdit();
                        mDataLog.Rows.Add(rlog);
                    }
                }
            }
            
            // Stays null in online mode, where DbMain's online transaction is used instead.
            DbTransaction tran = null;
            try
            {
                // The using disposes the connection when the block ends, whether after the commit
                // or on an exception.
                using (DbConnection cnn = GARRERIAMain.DbMain.CreateConnection())
                {
                    // Offline mode opens this connection and begins a transaction on it; online
                    // mode leaves cnn unopened.
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        cnn.Open();
                        // The setting must hold a boxed bool. A null or any other type makes the
                        // cast throw before a transaction starts.
                        if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("USE_SNAPSHOT_TRANSACTION"))
                        {
                            // Snapshot isolation is used only when that setting is true; otherwise
                            // the provider's default level applies.
                            tran = cnn.BeginTransaction(IsolationLevel.Snapshot);
                        }
                        else
                        {
                            tran = cnn.BeginTransaction();
                        }
                    }
                    else
                    {
                        // Here tran stays null, so the branches below take their non-transaction
                        // paths and the log insert receives null.
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    string query = @"delete from PRINTS_SUMMARY where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
                    // In offline mode this ExecuteNonQuery is given tran, as is the DATA_LOG insert below.
                    if (tran != null)
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    }

                    // Rows staged before the transaction began are written inside it, after the
                    // delete, and then cleared.
                    if (this.GARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
                    {
                        GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                        mDataLog.Clear();
                    }

                    // The commit follows the same mode test as the begin, so offline commits tran
                    // and online commits through DbMain.
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception exc)
            {
                // tran is null if the exception came in online mode or before BeginTransaction
                // returned. Rollback then throws NullReferenceException, which the empty catch
                // swallows, so the original exception is the one rethrown.
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }
                throw exc;
            }
        }

        public bool mCheckLock = true;
        public bool HasCheckBusinessRules;
    }
}
