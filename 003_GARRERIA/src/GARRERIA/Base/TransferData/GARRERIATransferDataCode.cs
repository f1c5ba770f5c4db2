/*
 * Runs one transfer pass between this outlet's database and a remote side through a Communicate
 * object, and refreshes local configuration tables when a version number on the remote side
 * changes. Run starts an optional batch script, pulls remote data until the remote side reports no
 * more, then repeatedly pushes unsent rows from sysUploadData and marks them as sent, and finally
 * starts a second optional script. The four private Check methods each compare a remote version
 * counter with one stored in sysConfiguration and, on a mismatch, copy remote rows into local
 * tables inside one transaction. Those methods share the communicate field created by Run and the
 * cacheVersionLocal field.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Global.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.TransferData
{
    /// <summary>
    /// Holds the main application object and the Communicate instance for the duration of a
    /// transfer; all database work goes through garreRiaMain.DbMain and all errors go to
    /// garreRiaMain.ExceptionManager or Communicate.LogExceptions rather than out to the caller.
    /// </summary>
    public class GARRERIATransferDataCode
    {
        /// <summary>
        /// Source of the database (DbMain), the configuration (BaseConfiguartion), the error log
        /// (ExceptionManager) and the IsChildSite flag that picks the SQL form used to mark uploads
        /// as sent.
        /// </summary>
        private GARRERIAMain garreRiaMain;
        /// <summary>
        /// Created only in Run; every Check method calls it before anything else, so they rely on
        /// Run having set it first.
        /// </summary>
        private Communicate communicate;
        /// <summary>
        /// Shared by all four Check methods: each overwrites it with the stored version it reads
        /// and again with the remote version after a successful commit, so a method whose stored
        /// value is missing or not numeric compares against whatever the previous method left here
        /// (0 initially).
        /// </summary>
        private Int32 cacheVersionLocal = 0;

        /// <summary>
        /// Only stores the main object; no connection to the remote side is made until Run.
        /// </summary>
        public GARRERIATransferDataCode(GARRERIAMain ftsmain)
        {
            this.garreRiaMain = ftsmain;
        }
        /// <summary>
        /// Every exception is absorbed: download and upload failures are logged separately so one
        /// does not stop the other, and anything else, including a failure to build Communicate, is
        /// swallowed by the outer catch without a log entry.
        /// </summary>
        public void Run()
        {

            // Reused for both loops: DownLoadData's return value drives the first, and whether the
            // last query found unsent rows drives the second.
            bool hasMoreData;
            // The script is optional; without the file the transfer just goes ahead. The path is
            // the application directory from GetPathName plus the fixed script name.
            if (System.IO.File.Exists(Base.Utilities.Functions.GetPathName()+ "\\GARRERIATransferData.bat"))
            {
                ProcessStartInfo p = new ProcessStartInfo(Base.Utilities.Functions.GetPathName() + "\\GARRERIATransferData.bat");
                p.WorkingDirectory = System.IO.Path.GetDirectoryName(Base.Utilities.Functions.GetPathName() + "\\GARRERIATransferData.bat");
                // Process.Start returns as soon as the script is launched, so the script keeps
                // running alongside the download and upload below instead of finishing before
                // them.
                Process cmd = Process.Start(p);
            }

            hasMoreData = false;
            try
            {
                // If the OutletCode key is absent from appSettings, the indexer returns null and
                // reading Value throws; that lands in the outer catch, so neither transfer step
                // nor the closing script runs.
                communicate = new Communicate(this.garreRiaMain, this.garreRiaMain.BaseConfiguartion.AppSettings.Settings["OutletCode"].Value);
                try
                {
                    // Calls DownLoadData repeatedly until it returns false; each call is expected
                    // to fetch one batch, so a remote side that always answers true keeps this
                    // loop going.
                    do
                    {
                        hasMoreData = this.communicate.DownLoadData();
                    }
                    while (hasMoreData);
                }
                catch (Exception downloadException)
                {
                    // A download failure ends only the download loop; the upload loop below still
                    // runs.
                    this.garreRiaMain.ExceptionManager.LogError(downloadException.Message);
                }
                hasMoreData = true;
                try
                {
                    do
                    {
                        // Reset each pass so a pass holds only the Info of the rows it read
                        // itself.
                        String strXML = string.Empty;
                        // Selects every row not yet sent; because each successful pass flips
                        // IsSend to 1 for exactly the rows it read, the next pass sees only rows
                        // added since, and the loop stops once a pass reads none.
                        string sqlData = "Select Id_Table,Name_Table,Info,Id_TableInfo From sysUploadData where IsSend=0";
                        DataInfo strSQL = new DataInfo();
                        using (IDataReader dr = garreRiaMain.DbMain.ExecuteReader(garreRiaMain.DbMain.GetSqlStringCommand(sqlData)))
                        {
                            while (dr.Read())
                            {
                                // Overwritten on every row, so after the loop strXML holds the
                                // Info of the last row read, and that single value is what
                                // UpLoadData receives next to the whole list of rows.
                                strXML = dr.GetString(2);
                                // Columns 0 to 2 are read with GetString, so Id_Table, Name_Table
                                // and Info must come back as strings here.
                                DataLog dataLogs = new DataLog(dr.GetString(0), dr.GetString(1), dr.GetString(2));
                                strSQL.Rows.Add(dataLogs);
                                // This builds a comma-separated list from column 3. For example,
                                // values 5 and 7 give "5, 7, ".
                                strSQL.Condition = strSQL.Condition + Convert.ToDecimal(dr.GetValue(3)).ToString("0") + ", ";
                            }
                        }

                        // Drops the trailing ", " and closes the parenthesis opened by the UPDATE
                        // text below; for example "5, 7, " becomes "5, 7)", which completes "...
                        // in (5, 7)".
                        strSQL.Condition = strSQL.Condition.Substring(0, strSQL.Condition.Length - 2) + ")";
                        // Rows.Count decides both whether anything is sent and whether the loop
                        // runs another pass.
                        if (strSQL.Rows.Count > 0)
                        {
                            hasMoreData = true;
                            // Rows are marked as sent only after UpLoadData returns; if it throws,
                            // the catch below ends the loop and these rows keep IsSend=0 for the
                            // next run.
                            communicate.UpLoadData(strSQL, strXML);
                            string spRun;
                            // Both statements set IsSend=1 on the same Id_TableInfo values; a
                            // child site uses the plain UPDATE form and the other site uses the
                            // UPDATE ... FROM alias form.
                            if (garreRiaMain.IsChildSite)//client
                                spRun = "update sysUploadData set IsSend=1 where Id_TableInfo in (" + strSQL.Condition;
                            else //server
                                spRun = "update upd set IsSend=1 from sysUploadData as upd where upd.Id_TableInfo in (" + strSQL.Condition;

                            // Runs outside any transaction, directly after the upload call, so the
                            // upload and the marking are two separate steps.
                            int z = garreRiaMain.DbMain.ExecuteNonQuery(garreRiaMain.DbMain.GetSqlStringCommand(spRun));
                        }
                        else
                        {
                            // No unsent rows were read in this pass, which is the only normal way
                            // out of the upload loop.
                            hasMoreData = false;
                        }
                    } while (hasMoreData);
                }
                catch (Exception uploadException)
                {
                    // Upload failures are logged and end the upload loop; the closing script is
                    // still started afterwards.
                    this.garreRiaMain.ExceptionManager.LogError(uploadException.Message);
                }
                // Started the same way as the first script and likewise not waited for; it runs
                // only when the steps above did not throw past their own catch blocks.
                if (System.IO.File.Exists(Base.Utilities.Functions.GetPathName() + "\\GARRERIATransferDataLast.bat"))
                {
                    ProcessStartInfo p = new ProcessStartInfo(Base.Utilities.Functions.GetPathName() + "\\GARRERIATransferDataLast.bat");
                    p.WorkingDirectory = System.IO.Path.GetDirectoryName(Base.Utilities.Functions.GetPathName() + "\\GARRERIATransferDataLast.bat");
                    Process cmd = Process.Start(p);
                }
            }
            catch { }
        }
        /// <summary>
        /// Refreshes the shared column, group, system and report-query rows when the remote
        /// CacheVersion differs from the local one: remote rows are marked as new, the matching
        /// local rows are deleted, the new rows inserted, seed defaults and the version written,
        /// all under one transaction.
        /// </summary>
        private void CheckCacheDataCommon()
        {
            try
            {
                // Asks the remote side for its version first; if this call throws, the outer catch
                // logs it and nothing local changes.
                int nameCacheVersion = this.communicate.GetCacheVersion();
                string str = "SELECT VALUE FROM sysConfiguration WHERE Parameter='CacheVersion'";

                object storedVersion = this.garreRiaMain.DbMain.ExecuteScalar(this.garreRiaMain.DbMain.GetSqlStringCommand(str));
                // The local version is taken only when the stored value is present and converts to
                // an Int32; otherwise cacheVersionLocal keeps its earlier value, for example 0 on
                // a fresh instance, and the comparison uses that.
                if (storedVersion != null && storedVersion != DBNull.Value)
                {
                    try
                    {
                        this.cacheVersionLocal = Convert.ToInt32(storedVersion);
                    }
                    catch
                    {
                    }
                }
                // Equal versions mean the local copy is current and the method ends without
                // touching the database.
                if (nameCacheVersion != this.cacheVersionLocal)
                {
                    // Loads the whole local sysConfiguration table; setting Parameter as the
                    // primary key lets Rows.Find locate a setting by its name below, and lets the
                    // update command later match rows by Parameter.
                    DataTable configTable = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("Select * From sysConfiguration"), "sysConfiguration");
                    configTable.PrimaryKey = new DataColumn[] { configTable.Columns["Parameter"] };
                    // Data comes from the remote side through DoLoadDataTable; the second argument
                    // names the table, and the same name is later passed to CreateInsertCommand.
                    DataTable columnSysTable = this.communicate.DoLoadDataTable("Select Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key] From sysColumn where Id_Sys=1", "sysColumnSys");
                    foreach (DataRow row in columnSysTable.Rows)
                    {
                        // SetAdded gives each fetched row the Added state so the later UpdateTable
                        // call runs the insert command for it against the local database.
                        row.SetAdded();
                    }
                    DataTable columnColTable = this.communicate.DoLoadDataTable("Select Id_Col,Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key],Data_Seed From sysColumn where Id_Sys=1", "sysColumnCol");
                    // After the loop item holds the Data_Seed of the last row in table order, not
                    // the largest; for seeds 3, 8, 5 it ends as 5, and with no rows it stays 0. A
                    // DBNull Data_Seed makes Convert.ToDecimal throw, which the outer catch logs.
                    decimal item = new decimal();
                    foreach (DataRow columnColRow in columnColTable.Rows)
                    {
                        item = Convert.ToDecimal(columnColRow["Data_Seed"]);
                        columnColRow.SetAdded();
                    }
                    DataRow configRow = configTable.Rows.Find("sysColumnCol");
                    if (configRow != null)
                    {
                        // Stores the next seed as the setting's DefaultValue: last seed 5 gives 6,
                        // an empty remote table gives 1. A missing setting row is simply skipped.
                        configRow["DefaultValue"] = item + 1;
                    }
                    DataTable groupCaptionTable = this.communicate.DoLoadDataTable("Select Id_Group,Caption,Data_Seed From sysGroup where Id_Group=1", "sysGroupCaption");
                    item = new decimal();
                    foreach (DataRow row1 in groupCaptionTable.Rows)
                    {
                        item = Convert.ToDecimal(row1["Data_Seed"]);
                        row1.SetAdded();
                    }
                    configRow = configTable.Rows.Find("sysGroupCaption");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = item + 1;
                    }
                    // sys_Sys gets the same treatment: rows with IsSys=1 become inserts and the
                    // sys_Sys setting receives the last seed plus one.
                    DataTable sysSysTable = this.communicate.DoLoadDataTable("Select Data_Seed,IsSys From sys_Sys WHERE IsSys=1", "sys_Sys");
                    item = new decimal();
                    foreach (DataRow row2 in sysSysTable.Rows)
                    {
                        item = Convert.ToDecimal(row2["Data_Seed"]);
                        row2.SetAdded();
                    }
                    configRow = configTable.Rows.Find("sys_Sys");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = item + 1;
                    }
                    // Report queries are the rows whose Name_Query starts with SQ_Report; only
                    // these are replaced later, other queries in sysQueryCommon stay as they are.
                    DataTable reportQueryTable = this.communicate.DoLoadDataTable("Select  QueryStatement ,Name_Query ,TableName  from sysQueryCommon where Name_Query like \'SQ_Report%\'", "sysQueryCommon");
                    foreach (DataRow reportQueryRow in reportQueryTable.Rows)
                    {
                        reportQueryRow.SetAdded();
                    }


                    // Names the stage in progress, so a failure message shows which table group
                    // was being written when the exception was raised.
                    string str1 = string.Empty;
                    // Declared outside the try so the catch block can roll it back; it stays null
                    // if opening the connection or beginning the transaction fails.
                    DbTransaction transaction = null;
                    try
                    {
                        using (DbConnection connection = this.garreRiaMain.DbMain.CreateConnection())
                        {
                            connection.Open();
                            // Every delete, insert and configuration write below passes this
                            // transaction, so either all of them are committed together or none
                            // are.
                            transaction = connection.BeginTransaction();
                            // For each group the local rows matching the remote filter are deleted
                            // before the remote rows are inserted.
                            str1 = "sysColumnSys";
                            int deletedColumnSysRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("DELETE from sysColumn where Id_Sys=1"), transaction);
                            int insertedColumnSysRows = this.garreRiaMain.DbMain.UpdateTable(columnSysTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnSys", columnSysTable), null, null, transaction);
                            str1 = "sysColumnCol";
                            int deletedColumnColRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("DELETE from sysColumn where Id_Sys=1"), transaction);
                            int insertedColumnColRows = this.garreRiaMain.DbMain.UpdateTable(columnColTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnCol", columnColTable), null, null, transaction);
                            str1 = "sysGroupCaption";
                            int deletedGroupCaptionRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("DELETE from sysGroup where Id_Group=1"), transaction);
                            int insertedGroupCaptionRows = this.garreRiaMain.DbMain.UpdateTable(groupCaptionTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysGroupCaption", groupCaptionTable), null, null, transaction);
                            str1 = "sys_Sys";
                            int deletedSysSysRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("DELETE from sys_Sys WHERE IsSys=1"), transaction);
                            int insertedSysSysRows = this.garreRiaMain.DbMain.UpdateTable(sysSysTable, this.garreRiaMain.DbMain.CreateInsertCommand("sys_Sys", sysSysTable), null, null, transaction);
                            str1 = "sysQueryCommon";
                            int deletedReportQueryRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("DELETE from sysQueryCommon where Name_Query like 'SQ_Report%'"), transaction);
                            int insertedReportQueryRows = this.garreRiaMain.DbMain.UpdateTable(reportQueryTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysQueryCommon", reportQueryTable), null, null, transaction);
                            // Saves the configuration table with both an insert and an update
                            // command; rows whose DefaultValue was changed above go through the
                            // update command keyed on Parameter.
                            int savedConfigRows = this.garreRiaMain.DbMain.UpdateTable(configTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysConfiguration", configTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysConfiguration", configTable, "Parameter"), null, transaction);
                            // The new version is written last inside the same transaction, so a
                            // failure anywhere earlier leaves the old version stored and the
                            // refresh is attempted again on the next call.
                            int updatedVersionRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand(String.Concat("UPDATE sysConfiguration SET VALUE=", nameCacheVersion.ToString(), " WHERE Parameter='CacheVersion'")), transaction);
                            // Nothing above is visible to other connections until this commit
                            // succeeds.
                            transaction.Commit();
                            // Keeps the shared field in step with what was just stored.
                            this.cacheVersionLocal = nameCacheVersion;
                            // Clearing drops the fetched rows once they are saved; it happens only
                            // after a successful commit.
                            columnSysTable.Clear();
                            columnColTable.Clear();
                            groupCaptionTable.Clear();
                            sysSysTable.Clear();
                            reportQueryTable.Clear();
                            configTable.Clear();
                        }
                    }
                    catch (Exception saveException)
                    {
                        // The stage name from str1 is appended to the message, so a failure while
                        // inserting sys_Sys rows ends with "sys_Sys".
                        this.communicate.LogExceptions(String.Concat("CheckCacheDataCommon", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", saveException.Message, str1));
                        this.garreRiaMain.ExceptionManager.LogError(saveException.Message + str1);
                        // Wrapped in its own try because the transaction may be null or already
                        // unusable, and a failed rollback must not hide the original error that
                        // was just logged.
                        try
                        {
                            transaction.Rollback();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception checkException)
            {
                // Catches failures before the transaction step, such as the version request, the
                // stored-version query or a remote table fetch; they are logged and the method
                // returns.
                this.communicate.LogExceptions(String.Concat("CheckCacheDataCommon", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", checkException.Message));
                this.garreRiaMain.ExceptionManager.LogError(checkException.Message);
            }
        }

        /// <summary>
        /// Same refresh pattern as CheckCacheDataCommon, but keyed on the remote "Local" name-cache
        /// version and the NameCacheVersionNew setting, and it also replaces column captions and
        /// sets a seed default for report queries.
        /// </summary>
        private void CheckCacheDataNameLocal()
        {
            try
            {
                // The remote version is read for the "Local" name; it is compared against the
                // NameCacheVersionNew setting read just below.
                int nameCacheVersion = this.communicate.GetNameCacheVersion("Local");
                string str = "SELECT VALUE FROM sysConfiguration WHERE Parameter='NameCacheVersionNew'";
                object storedVersion = this.garreRiaMain.DbMain.ExecuteScalar(this.garreRiaMain.DbMain.GetSqlStringCommand(str));
                if (storedVersion != null && storedVersion != DBNull.Value)
                {
                    try
                    {
                        this.cacheVersionLocal = Convert.ToInt32(storedVersion);
                    }
                    catch
                    {
                    }
                }
                // A mismatch, including one caused by cacheVersionLocal keeping a value from an
                // earlier method, starts the full copy below.
                if (nameCacheVersion != this.cacheVersionLocal)
                {
                    DataTable configTable = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("Select * From sysConfiguration"), "sysConfiguration");
                    configTable.PrimaryKey = new DataColumn[] { configTable.Columns["Parameter"] };
                    DataTable columnSysTable = this.communicate.DoLoadDataTable("select Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key] From sysColumn where Id_Sys=1", "sysColumnSys");
                    foreach (DataRow row in columnSysTable.Rows)
                    {
                        row.SetAdded();
                    }
                    // This column query has no Data_Seed, so unlike the other groups no seed
                    // default is computed for sysColumnCol here.
                    DataTable columnColTable = this.communicate.DoLoadDataTable("select Id_Col,Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key] From sysColumn where Id_Sys=1", "sysColumnCol");
                    foreach (DataRow columnColRow in columnColTable.Rows)
                    {
                        columnColRow.SetAdded();
                    }
                    DataTable groupCaptionTable = this.communicate.DoLoadDataTable("select Id_Group,Caption,Data_Seed From sysGroup where Id_Group=1", "sysGroupCaption");
                    decimal seed = new decimal();
                    foreach (DataRow row1 in groupCaptionTable.Rows)
                    {
                        seed = Convert.ToDecimal(row1["Data_Seed"]);
                        row1.SetAdded();
                    }
                    DataRow configRow = configTable.Rows.Find("sysGroupCaption");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    DataTable sysSysTable = this.communicate.DoLoadDataTable("select Data_Seed,IsSys From sys_Sys WHERE IsSys=1", "sys_Sys");
                    seed = new decimal();
                    foreach (DataRow row2 in sysSysTable.Rows)
                    {
                        seed = Convert.ToDecimal(row2["Data_Seed"]);
                        row2.SetAdded();
                    }
                    configRow = configTable.Rows.Find("sys_Sys");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    // Report queries carry Data_Seed here, so the sysQueryCommon setting gets the
                    // last row's seed plus one: seeds 4 and 9 in that order give 10.
                    DataTable reportQueryTable = this.communicate.DoLoadDataTable("Select  QueryStatement ,Name_Query ,TableName ,Data_Seed  From sysQueryCommon where Name_Query like \'SQ_Report%\'", "sysQueryCommon");
                    seed = new decimal();
                    foreach (DataRow reportQueryRow in reportQueryTable.Rows)
                    {
                        seed = Convert.ToDecimal(reportQueryRow["Data_Seed"]);
                        reportQueryRow.SetAdded();
                    }
                    configRow = configTable.Rows.Find("sysQueryCommon");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    // Captions for Id_Sys=1 are fetched and marked as inserts like the other
                    // groups; the sysColumnCaption setting gets the last seed plus one.
                    DataTable columnCaptionTable = this.communicate.DoLoadDataTable("select Id_Col,Caption,Data_Seed From sysColumnCaption where Id_Sys=1", "sysColumnCaption");
                    seed = new decimal();
                    foreach (DataRow columnCaptionRow in columnCaptionTable.Rows)
                    {
                        seed = Convert.ToDecimal(columnCaptionRow["Data_Seed"]);
                        columnCaptionRow.SetAdded();
                    }
                    configRow = configTable.Rows.Find("sysColumnCaption");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    // Stage name for the log, as in CheckCacheDataCommon.
                    string item = string.Empty;
                    DbTransaction dbTransaction = null;
                    try
                    {
                        using (DbConnection dbConnection = this.garreRiaMain.DbMain.CreateConnection())
                        {
                            dbConnection.Open();
                            dbTransaction = dbConnection.BeginTransaction();
                            item = "sysColumnSys";
                            int deletedColumnSysRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysColumn where  Id_Sys=1"), dbTransaction);
                            int insertedColumnSysRows = this.garreRiaMain.DbMain.UpdateTable(columnSysTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnSys", columnSysTable), null, null, dbTransaction);
                            item = "sysColumnCol";
                            int deletedColumnColRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysColumn where Id_Sys=1"), dbTransaction);
                            int insertedColumnColRows = this.garreRiaMain.DbMain.UpdateTable(columnColTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnCol", columnColTable), null, null, dbTransaction);
                            item = "sysGroupCaption";
                            int deletedGroupCaptionRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysGroup where Id_Group=1"), dbTransaction);
                            int insertedGroupCaptionRows = this.garreRiaMain.DbMain.UpdateTable(groupCaptionTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysGroupCaption", groupCaptionTable), null, null, dbTransaction);
                            item = "sys_Sys";
                            int deletedSysSysRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sys_Sys WHERE IsSys=1"), dbTransaction);
                            int insertedSysSysRows = this.garreRiaMain.DbMain.UpdateTable(sysSysTable, this.garreRiaMain.DbMain.CreateInsertCommand("sys_Sys", sysSysTable), null, null, dbTransaction);
                            item = "sysQueryCommon";
                            int deletedReportQueryRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysQueryCommon where Name_Query like 'SQ_Report%'"), dbTransaction);
                            int insertedReportQueryRows = this.garreRiaMain.DbMain.UpdateTable(reportQueryTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysQueryCommon", reportQueryTable), null, null, dbTransaction);
                            item = "sysColumnCaption";
                            int deletedColumnCaptionRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysColumnCaption where Id_Sys=1"), dbTransaction);
                            int insertedColumnCaptionRows = this.garreRiaMain.DbMain.UpdateTable(columnCaptionTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnCaption", columnCaptionTable), null, null, dbTransaction);
                            // Writes the DefaultValue changes made above; this runs after all the
                            // table groups, in the same transaction.
                            int savedConfigRows = this.garreRiaMain.DbMain.UpdateTable(configTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysConfiguration", configTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysConfiguration", configTable, "Parameter"), null, dbTransaction);
                            // Records the remote version under NameCacheVersionNew just before
                            // committing, so it is stored only together with the copied rows.
                            int updatedVersionRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand(String.Concat("UPDATE sysConfiguration SET VALUE=", nameCacheVersion.ToString(), " WHERE Parameter='NameCacheVersionNew'")), dbTransaction);
                            dbTransaction.Commit();
                            // Stored only after a successful commit; on failure the field keeps
                            // the value read from sysConfiguration.
                            this.cacheVersionLocal = nameCacheVersion;
                            columnSysTable.Clear();
                            groupCaptionTable.Clear();
                            sysSysTable.Clear();
                            reportQueryTable.Clear();
                            columnCaptionTable.Clear();
                            configTable.Clear();
                        }
                    }
                    catch (Exception saveException)
                    {
                        // Logged under the name CheckCacheDataName with the failing stage name
                        // appended, followed by a rollback attempt.
                        this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", saveException.Message, item));
                        this.garreRiaMain.ExceptionManager.LogError(saveException.Message + item);
                        try
                        {
                            dbTransaction.Rollback();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception checkException)
            {
                this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", checkException.Message));
                this.garreRiaMain.ExceptionManager.LogError(checkException.Message);
            }
        }

        /// <summary>
        /// Keyed on the remote "Worksation" version and the WorksationNameCacheVersionNew setting;
        /// report queries are merged into the local ones by Name_Query instead of being deleted and
        /// reinserted, while sys_Sys and column rows are replaced as in the other methods.
        /// </summary>
        private void CheckCacheDataNameWorksation()
        {
            try
            {
                // The remote version for "Worksation" decides whether the merge below runs at all.
                int nameCacheVersion = this.communicate.GetNameCacheVersion("Worksation");
                string str = "SELECT VALUE FROM sysConfiguration WHERE Parameter='WorksationNameCacheVersionNew'";
                object storedVersion = this.garreRiaMain.DbMain.ExecuteScalar(this.garreRiaMain.DbMain.GetSqlStringCommand(str));
                if (storedVersion != null && storedVersion != DBNull.Value)
                {
                    try
                    {
                        this.cacheVersionLocal = Convert.ToInt32(storedVersion);
                    }
                    catch
                    {
                    }
                }
                if (nameCacheVersion != this.cacheVersionLocal)
                {
                    // Local configuration is keyed on Parameter so Rows.Find can locate the
                    // sys_Sys, sysColumnSys and sysColumnCol settings.
                    DataTable configTable = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("Select * From sysConfiguration"), "sysConfiguration");
                    configTable.PrimaryKey = new DataColumn[] { configTable.Columns["Parameter"] };
                    // Local report queries are loaded here and keyed on Name_Query, so each remote
                    // query can be matched to its local row by name.
                    DataTable reportQueryTable = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("Select  QueryStatement ,Name_Query ,TableName  From sysQueryCommon where Name_Query like \'SQ_Report%\'"), "sysQueryCommon");
                    reportQueryTable.PrimaryKey = new DataColumn[] { reportQueryTable.Columns["Name_Query"] };
                    DataTable serverReportQueryTable = this.communicate.DoLoadDataTable("Select  QueryStatement ,Name_Query ,TableName  From sysQueryCommon where Name_Query like \'SQ_Report%\'", "sysQueryCommon");
                    foreach (DataRow serverQueryRow in serverReportQueryTable.Rows)
                    {
                        // A local row with the same Name_Query is looked up for each remote query
                        // row.
                        DataRow localQueryRow = reportQueryTable.Rows.Find(serverQueryRow["Name_Query"]);
                        if (localQueryRow != null)
                        {
                            // Assigning ItemArray copies every column of the remote row into the
                            // local one, giving that row the Modified state so the update command
                            // writes it.
                            localQueryRow.ItemArray = serverQueryRow.ItemArray;
                        }
                        else
                        {
                            // A remote query with no local match is added as a new row and will be
                            // inserted; local queries the remote side lacks are neither changed
                            // nor deleted.
                            reportQueryTable.Rows.Add(serverQueryRow.ItemArray);
                        }
                    }
                    // sys_Sys rows are marked as inserts and the sys_Sys setting gets the last
                    // seed plus one, as in the other methods.
                    DataTable sysSysTable = this.communicate.DoLoadDataTable("select Data_Seed,IsSys From sys_Sys WHERE IsSys=1", "sys_Sys");
                    decimal seed = new decimal();
                    foreach (DataRow row2 in sysSysTable.Rows)
                    {
                        seed = Convert.ToDecimal(row2["Data_Seed"]);
                        row2.SetAdded();
                    }
                    DataRow configRow = configTable.Rows.Find("sys_Sys");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    // The column query here includes Data_Seed, so the sysColumnSys setting also
                    // receives a last-seed-plus-one default.
                    DataTable columnSysTable = this.communicate.DoLoadDataTable("select Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key],Data_Seed From sysColumn where Id_Sys=1", "sysColumnSys");
                    seed = new decimal();
                    foreach (DataRow row in columnSysTable.Rows)
                    {
                        seed = Convert.ToDecimal(row["Data_Seed"]);
                        row.SetAdded();
                    }
                    configRow = configTable.Rows.Find("sysColumnSys");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    DataTable columnColTable = this.communicate.DoLoadDataTable("select Id_Col,Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key],Data_Seed From sysColumn where Id_Sys=1", "sysColumnCol");
                    seed = new decimal();
                    foreach (DataRow columnColRow in columnColTable.Rows)
                    {
                        seed = Convert.ToDecimal(columnColRow["Data_Seed"]);
                        columnColRow.SetAdded();
                    }
                    configRow = configTable.Rows.Find("sysColumnCol");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    string item = string.Empty;
                    DbTransaction dbTransaction = null;
                    try
                    {
                        using (DbConnection dbConnection = this.garreRiaMain.DbMain.CreateConnection())
                        {
                            dbConnection.Open();
                            dbTransaction = dbConnection.BeginTransaction();
                            item = "sysQueryCommon";
                            // Runs the merged report queries through insert and update commands
                            // keyed on Name_Query; no delete runs for this table.
                            int savedReportQueryRows = this.garreRiaMain.DbMain.UpdateTable(reportQueryTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysQueryCommon", reportQueryTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysQueryCommon", reportQueryTable, "Name_Query"), null, dbTransaction);
                            item = "sys_Sys";
                            // From here the order matches the other methods: delete the matching
                            // local rows, then insert the remote ones.
                            int deletedSysSysRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sys_Sys WHERE IsSys=1"), dbTransaction);
                            int insertedSysSysRows = this.garreRiaMain.DbMain.UpdateTable(sysSysTable, this.garreRiaMain.DbMain.CreateInsertCommand("sys_Sys", sysSysTable), null, null, dbTransaction);
                            item = "sysColumnSys";
                            int deletedColumnSysRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysColumn where Id_Sys=1"), dbTransaction);
                            int insertedColumnSysRows = this.garreRiaMain.DbMain.UpdateTable(columnSysTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnSys", columnSysTable), null, null, dbTransaction);
                            item = "sysColumnCol";
                            int deletedColumnColRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysColumn where Id_Sys=1"), dbTransaction);
                            int insertedColumnColRows = this.garreRiaMain.DbMain.UpdateTable(columnColTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnCol", columnColTable), null, null, dbTransaction);
                            int savedConfigRows = this.garreRiaMain.DbMain.UpdateTable(configTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysConfiguration", configTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysConfiguration", configTable, "Parameter"), null, dbTransaction);
                            // The version is written last so it is stored only when everything
                            // before it in the transaction succeeded.
                            int updatedVersionRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand(String.Concat("UPDATE sysConfiguration SET VALUE=", nameCacheVersion.ToString(), " WHERE Parameter='WorksationNameCacheVersionNew'")), dbTransaction);
                            dbTransaction.Commit();
                            // Updated only after the commit, like the other methods.
                            this.cacheVersionLocal = nameCacheVersion;
                            reportQueryTable.Clear();
                            serverReportQueryTable.Clear();
                            sysSysTable.Clear();
                            columnSysTable.Clear();
                            columnColTable.Clear();
                            configTable.Clear();
                        }
                    }
                    catch (Exception saveException)
                    {
                        // Same logging as the other methods: the stage name tells which table was
                        // being written, then the rollback is attempted.
                        this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", saveException.Message, item));
                        this.garreRiaMain.ExceptionManager.LogError(saveException.Message + item);
                        try
                        {
                            dbTransaction.Rollback();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception checkException)
            {
                this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", checkException.Message));
                this.garreRiaMain.ExceptionManager.LogError(checkException.Message);
            }
        }

        /// <summary>
        /// Keyed on the remote "Trigger" version and the TriggerService setting; it updates group
        /// captions for Id_Group=1 from the remote side and gives any new group a seed taken from
        /// the sysGroupCaption setting.
        /// </summary>
        private void CheckCacheRedeemNum()
        {
            try
            {
                // The remote version for "Trigger" is compared against the TriggerService setting
                // below.
                int nameCacheVersion = this.communicate.GetNameCacheVersion("Trigger");
                string str = "SELECT VALUE FROM sysConfiguration WHERE Parameter='TriggerService'";
                object storedVersion = this.garreRiaMain.DbMain.ExecuteScalar(this.garreRiaMain.DbMain.GetSqlStringCommand(str));
                if (storedVersion != null && storedVersion != DBNull.Value)
                {
                    try
                    {
                        this.cacheVersionLocal = Convert.ToInt32(storedVersion);
                    }
                    catch
                    {
                    }
                }
                if (nameCacheVersion != this.cacheVersionLocal)
                {
                    DataTable configTable = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("Select * From sysConfiguration"), "sysConfiguration");
                    configTable.PrimaryKey = new DataColumn[] { configTable.Columns["Parameter"] };
                    // The remote query has no Data_Seed column; seeds for new local rows are
                    // generated here instead.
                    DataTable serverGroupTable = this.communicate.DoLoadDataTable("select Id_Group,Caption From sysGroup where Id_Group=1", "sysGroupCaption");
                    // The local groups are keyed on Id_Group so each remote group can be matched
                    // to its local row.
                    DataTable groupCaptionTable = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("select Id_Group,Caption,Data_Seed From sysGroup where Id_Group=1"), "sysGroupCaption");
                    groupCaptionTable.PrimaryKey = new DataColumn[] { groupCaptionTable.Columns["Id_Group"] };
                    // Starts at 1 when the sysGroupCaption setting is missing; otherwise it is
                    // replaced by that setting's DefaultValue.
                    decimal seed = 1;
                    DataRow configRow = configTable.Rows.Find("sysGroupCaption");
                    if (configRow != null)
                    {
                        // A DBNull or non-numeric DefaultValue makes Convert.ToDecimal throw,
                        // which the outer catch logs, and the method ends.
                        seed = Convert.ToDecimal(configRow["DefaultValue"]);
                    }
                    foreach (DataRow row in serverGroupTable.Rows)
                    {
                        DataRow localRow = groupCaptionTable.Rows.Find(row["Id_Group"]);
                        if (localRow != null)
                        {
                            // The caption is assigned only when its text differs, so unchanged
                            // groups are not marked as modified.
                            if (localRow["Caption"].ToString() != row["Caption"].ToString())
                            {
                                localRow["Caption"] = row["Caption"];
                            }
                        }
                        else
                        {
                            // A new local row gets the remote caption and Id_Group plus a seed one
                            // above the current counter.
                            localRow = groupCaptionTable.NewRow();
                            localRow["Caption"] = row["Caption"];
                            localRow["Id_Group"] = row["Id_Group"];
                            // With DefaultValue 10 and two new groups, the rows get 11 and 12 and
                            // seed ends at 12; unlike the other methods, the setting later stores
                            // that last seed itself rather than the last seed plus one.
                            localRow["Data_Seed"] = seed + 1;
                            seed = seed + 1;
                            groupCaptionTable.Rows.Add(localRow);
                        }
                        try
                        {
                            // Runs once per remote row without a transaction and saves every
                            // pending change in the table each time; any exception is discarded,
                            // so the transactional save further down still runs.
                            int savedGroupRows = this.garreRiaMain.DbMain.UpdateTable(groupCaptionTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysGroupCaption", groupCaptionTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysGroupCaption", groupCaptionTable, "Id_Group"), null, UpdateBehavior.Standard);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (configRow != null)
                    {
                        // Stores the last seed handed out, or the unchanged starting value when no
                        // new group was added.
                        configRow["DefaultValue"] = seed;
                    }
                    string item = string.Empty;
                    DbTransaction dbTransaction = null;
                    try
                    {
                        using (DbConnection dbConnection = this.garreRiaMain.DbMain.CreateConnection())
                        {
                            dbConnection.Open();
                            dbTransaction = dbConnection.BeginTransaction();
                            item = "sysGroupCaption";
                            // Saves the groups again inside the transaction, this time with the
                            // update command keyed on Data_Seed, then the configuration and the
                            // version.
                            int savedGroupCaptionRows = this.garreRiaMain.DbMain.UpdateTable(groupCaptionTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysGroupCaption", groupCaptionTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysGroupCaption", groupCaptionTable, "Data_Seed"), null, dbTransaction);
                            int savedConfigRows = this.garreRiaMain.DbMain.UpdateTable(configTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysConfiguration", configTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysConfiguration", configTable, "Parameter"), null, dbTransaction);
                            // TriggerService takes the remote version only when this transaction
                            // commits.
                            int updatedVersionRows = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand(String.Concat("UPDATE sysConfiguration SET VALUE=", nameCacheVersion.ToString(), " WHERE Parameter='TriggerService'")), dbTransaction);
                            dbTransaction.Commit();
                            // Kept in step with the stored TriggerService value after the commit.
                            this.cacheVersionLocal = nameCacheVersion;
                            groupCaptionTable.Clear();
                            configTable.Clear();
                        }
                    }
                    catch (Exception saveException)
                    {
                        // Logged under the CheckCacheDataName label with the stage name, then the
                        // rollback is attempted in its own try.
                        this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", saveException.Message, item));
                        this.garreRiaMain.ExceptionManager.LogError(saveException.Message + item);
                        try
                        {
                            dbTransaction.Rollback();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception checkException)
            {
                // Failures before the transaction, such as the version request or the table loads,
                // are logged here and the method returns without changes.
                this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", checkException.Message));
                this.garreRiaMain.ExceptionManager.LogError(checkException.Message);
            }
        }

    }
}
