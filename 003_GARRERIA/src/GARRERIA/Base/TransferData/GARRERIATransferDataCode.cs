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
    /// Keeps the outlet database in step with the central server. Run does the transfer, and the
    /// CheckCache methods rebuild shared tables from the server when a cache version differs.
    /// </summary>
    public class GARRERIATransferDataCode
    {
        private GARRERIAMain garreRiaMain;
        private Communicate communicate;
        /// <summary>
        /// This field is shared by all four CheckCache methods. Each one loads its own parameter
        /// into it before comparing. If that parameter is missing or does not convert, the value
        /// from the previous check stays, so the comparison uses a stale number.
        /// </summary>
        private Int32 cacheVersionLocal = 0;

        public GARRERIATransferDataCode(GARRERIAMain ftsmain)
        {
            this.garreRiaMain = ftsmain;
        }
        /// <summary>
        /// The order is: optional start script, the download loop, the upload loop, then the
        /// optional final script. Any error outside the two inner try blocks is swallowed by the
        /// outer catch.
        /// </summary>
        public void Run()
        {

            bool flag;
            // Process.Start returns without waiting, so the script runs at the same time as the
            // download that follows.
            if (System.IO.File.Exists(Base.Utilities.Functions.GetPathName()+ "\\GARRERIATransferData.bat"))
            {
                ProcessStartInfo p = new ProcessStartInfo(Base.Utilities.Functions.GetPathName() + "\\GARRERIATransferData.bat");
                p.WorkingDirectory = System.IO.Path.GetDirectoryName(Base.Utilities.Functions.GetPathName() + "\\GARRERIATransferData.bat");
                Process cmd = Process.Start(p);
            }

            flag = false;
            try
            {
                // If OutletCode is missing from AppSettings, this throws. The empty outer catch
                // then skips the whole transfer without logging.
                communicate = new Communicate(this.garreRiaMain, this.garreRiaMain.BaseConfiguartion.AppSettings.Settings["OutletCode"].Value);
                try
                {
                    // Downloading repeats for as long as DownLoadData returns true. An exception
                    // ends the loop and is logged, and the upload still runs.
                    do
                    {
                        flag = this.communicate.DownLoadData();
                    }
                    while (flag);
                }
                catch (Exception exception1)
                {
                    this.garreRiaMain.ExceptionManager.LogError(exception1.Message);
                }
                // The flag is set back to true so the upload loop is entered even when the
                // download ended on false.
                flag = true;
                try
                {
                    do
                    {
                        String strXML = string.Empty;
                        // Each pass re-reads every row with IsSend=0. The loop only stops when a
                        // pass finds none, so uploaded rows must be marked sent or the same batch
                        // repeats.
                        string sqlData = "Select Id_Table,Name_Table,Info,Id_TableInfo From sysUploadData where IsSend=0";
                        DataInfo strSQL = new DataInfo();
                        using (IDataReader dr = garreRiaMain.DbMain.ExecuteReader(garreRiaMain.DbMain.GetSqlStringCommand(sqlData)))
                        {
                            while (dr.Read())
                            {
                                // Only the Info value of the last row read is kept and passed to
                                // UpLoadData.
                                strXML = dr.GetString(2);
                                DataLog dataLogs = new DataLog(dr.GetString(0), dr.GetString(1), dr.GetString(2));
                                strSQL.Rows.Add(dataLogs);
                                // This builds a comma-separated list from column 3. For example,
                                // values 5 and 7 give "5, 7, ".
                                strSQL.Condition = strSQL.Condition + Convert.ToDecimal(dr.GetValue(3)).ToString("0") + ", ";
                            }
                        }

                        // This cuts the trailing ", " and closes the bracket, so "5, 7, " becomes
                        // "5, 7)". That closes the "in (" opened in the statements below.
                        strSQL.Condition = strSQL.Condition.Substring(0, strSQL.Condition.Length - 2) + ")";
                        if (strSQL.Rows.Count > 0)
                        {
                            flag = true;
                            communicate.UpLoadData(strSQL, strXML);
                            string spRun;
                            // The child-site statement and the server statement differ. Both rely
                            // on Condition ending with ")".
                            if (((GARRERIAMain)garreRiaMain).IsChildSite)//client
                                spRun = "update sysUploadData set IsSend=1 where Id_TableInfo in (" + strSQL.Condition;
                            else //server
                                spRun = "update upd set IsSend=1 from sysUploadData as upd where upd.Id_TableInfo in (" + strSQL.Condition;

                            // Rows are marked sent only after UpLoadData returns. If the upload
                            // throws, the loop leaves through the catch and the rows stay at
                            // IsSend=0 for the next run.
                            int z = garreRiaMain.DbMain.ExecuteNonQuery(garreRiaMain.DbMain.GetSqlStringCommand(spRun));
                        }
                        else
                        {
                            flag = false;
                        }
                    } while (flag);
                }
                catch (Exception exception3)
                {
                    this.garreRiaMain.ExceptionManager.LogError(exception3.Message);
                }
                // This runs after the upload loop whether or not it failed, because the inner
                // catch has already handled upload errors.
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
        /// Compares the server's cache version with the local CacheVersion parameter. If they
        /// differ, it replaces the system rows of sysColumn, sysGroup, sys_Sys and the SQ_Report
        /// queries in one transaction. The new version is written in the same transaction, so a
        /// failed refresh is retried on the next check.
        /// </summary>
        private void CheckCacheDataCommon()
        {
            try
            {
                int nameCacheVersion = this.communicate.GetCacheVersion();
                string str = "SELECT VALUE FROM sysConfiguration WHERE Parameter='CacheVersion'";

                object obj = this.garreRiaMain.DbMain.ExecuteScalar(this.garreRiaMain.DbMain.GetSqlStringCommand(str));
                // A null or DBNull value leaves cacheVersionLocal as it was, and a value that does
                // not convert is ignored silently.
                if (obj != null && obj != DBNull.Value)
                {
                    try
                    {
                        this.cacheVersionLocal = Convert.ToInt32(obj);
                    }
                    catch
                    {
                    }
                }
                if (nameCacheVersion != this.cacheVersionLocal)
                {
                    DataTable dataTable = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("Select * From sysConfiguration"), "sysConfiguration");
                    // The key on Parameter is what lets Rows.Find look up rows by parameter name
                    // further down. Without it, Find throws.
                    dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["Parameter"] };
                    DataTable dataTable1 = this.communicate.DoLoadDataTable("Select Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key] From sysColumn where Id_Sys=1", "sysColumnSys");
                    foreach (DataRow row in dataTable1.Rows)
                    {
                        // Rows loaded from the server are Unchanged, and an adapter update skips
                        // Unchanged rows. Marking them Added makes UpdateTable insert them.
                        row.SetAdded();
                    }
                    DataTable dataTable2 = this.communicate.DoLoadDataTable("Select Id_Col,Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key],Data_Seed From sysColumn where Id_Sys=1", "sysColumnCol");
                    // After the loop, item holds the Data_Seed of the last row, and the next free
                    // seed is stored as item + 1. A last seed of 41 stores 42. An empty table
                    // leaves item at 0 and stores 1.
                    decimal item = new decimal();
                    foreach (DataRow dataRow in dataTable2.Rows)
                    {
                        item = Convert.ToDecimal(dataRow["Data_Seed"]);
                        dataRow.SetAdded();
                    }
                    DataRow dataRow1 = dataTable.Rows.Find("sysColumnCol");
                    // If there is no configuration row for this table, the seed counter is simply
                    // not updated.
                    if (dataRow1 != null)
                    {
                        dataRow1["DefaultValue"] = item + 1;
                    }
                    DataTable dataTable3 = this.communicate.DoLoadDataTable("Select Id_Group,Caption,Data_Seed From sysGroup where Id_Group=1", "sysGroupCaption");
                    item = new decimal();
                    foreach (DataRow row1 in dataTable3.Rows)
                    {
                        item = Convert.ToDecimal(row1["Data_Seed"]);
                        row1.SetAdded();
                    }
                    dataRow1 = dataTable.Rows.Find("sysGroupCaption");
                    if (dataRow1 != null)
                    {
                        dataRow1["DefaultValue"] = item + 1;
                    }
                    DataTable dataTable4 = this.communicate.DoLoadDataTable("Select Data_Seed,IsSys From sys_Sys WHERE IsSys=1", "sys_Sys");
                    item = new decimal();
                    foreach (DataRow row2 in dataTable4.Rows)
                    {
                        item = Convert.ToDecimal(row2["Data_Seed"]);
                        row2.SetAdded();
                    }
                    dataRow1 = dataTable.Rows.Find("sys_Sys");
                    if (dataRow1 != null)
                    {
                        dataRow1["DefaultValue"] = item + 1;
                    }
                    DataTable dataTable5 = this.communicate.DoLoadDataTable("Select  QueryStatement ,Name_Query ,TableName  from sysQueryCommon where Name_Query like \'SQ_Report%\'", "sysQueryCommon");
                    foreach (DataRow dataRow2 in dataTable5.Rows)
                    {
                        dataRow2.SetAdded();
                    }


                    // str1 names the step in progress, so the error log shows which table failed.
                    string str1 = string.Empty;
                    DbTransaction transaction = null;
                    try
                    {
                        using (DbConnection connection = this.garreRiaMain.DbMain.CreateConnection())
                        {
                            connection.Open();
                            transaction = connection.BeginTransaction();
                            str1 = "sysColumnSys";
                            // Each delete and its insert share one transaction, so a failure rolls
                            // back every table together rather than leaving one emptied.
                            int num = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("DELETE from sysColumn where Id_Sys=1"), transaction);
                            int num1 = this.garreRiaMain.DbMain.UpdateTable(dataTable1, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnSys", dataTable1), null, null, transaction);
                            str1 = "sysColumnCol";
                            int num2 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("DELETE from sysColumn where Id_Sys=1"), transaction);
                            int num3 = this.garreRiaMain.DbMain.UpdateTable(dataTable2, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnCol", dataTable2), null, null, transaction);
                            str1 = "sysGroupCaption";
                            int num4 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("DELETE from sysGroup where Id_Group=1"), transaction);
                            int num5 = this.garreRiaMain.DbMain.UpdateTable(dataTable3, this.garreRiaMain.DbMain.CreateInsertCommand("sysGroupCaption", dataTable3), null, null, transaction);
                            str1 = "sys_Sys";
                            int num6 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("DELETE from sys_Sys WHERE IsSys=1"), transaction);
                            int num7 = this.garreRiaMain.DbMain.UpdateTable(dataTable4, this.garreRiaMain.DbMain.CreateInsertCommand("sys_Sys", dataTable4), null, null, transaction);
                            str1 = "sysQueryCommon";
                            int num8 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("DELETE from sysQueryCommon where Name_Query like 'SQ_Report%'"), transaction);
                            int num9 = this.garreRiaMain.DbMain.UpdateTable(dataTable5, this.garreRiaMain.DbMain.CreateInsertCommand("sysQueryCommon", dataTable5), null, null, transaction);
                            // Configuration rows are inserted or updated by Parameter, which saves
                            // the DefaultValue seeds set above.
                            int num10 = this.garreRiaMain.DbMain.UpdateTable(dataTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysConfiguration", dataTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysConfiguration", dataTable, "Parameter"), null, transaction);
                            // The version is written last, just before Commit, so it only changes
                            // when every table was replaced.
                            int num11 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand(String.Concat("UPDATE sysConfiguration SET VALUE=", nameCacheVersion.ToString(), " WHERE Parameter='CacheVersion'")), transaction);
                            transaction.Commit();
                            // The in-memory version is updated only after a successful commit.
                            this.cacheVersionLocal = nameCacheVersion;
                            dataTable1.Clear();
                            dataTable2.Clear();
                            dataTable3.Clear();
                            dataTable4.Clear();
                            dataTable5.Clear();
                            dataTable.Clear();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.communicate.LogExceptions(String.Concat("CheckCacheDataCommon", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", exception.Message, str1));
                        this.garreRiaMain.ExceptionManager.LogError(exception.Message + str1);
                        try
                        {
                            // If the connection fails before BeginTransaction, transaction is
                            // still null. The empty catch absorbs the resulting error from
                            // Rollback.
                            transaction.Rollback();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception exception2)
            {
                this.communicate.LogExceptions(String.Concat("CheckCacheDataCommon", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", exception2.Message));
                this.garreRiaMain.ExceptionManager.LogError(exception2.Message);
            }
        }

        /// <summary>
        /// This is the same refresh, driven by the "Local" name cache version and the
        /// NameCacheVersionNew parameter. It also replaces the system rows of sysColumnCaption.
        /// </summary>
        private void CheckCacheDataNameLocal()
        {
            try
            {
                int nameCacheVersion = this.communicate.GetNameCacheVersion("Local");
                string str = "SELECT VALUE FROM sysConfiguration WHERE Parameter='NameCacheVersionNew'";
                object obj = this.garreRiaMain.DbMain.ExecuteScalar(this.garreRiaMain.DbMain.GetSqlStringCommand(str));
                if (obj != null && obj != DBNull.Value)
                {
                    try
                    {
                        this.cacheVersionLocal = Convert.ToInt32(obj);
                    }
                    catch
                    {
                    }
                }
                if (nameCacheVersion != this.cacheVersionLocal)
                {
                    DataTable dataTable = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("Select * From sysConfiguration"), "sysConfiguration");
                    dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["Parameter"] };
                    DataTable dataTable1 = this.communicate.DoLoadDataTable("select Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key] From sysColumn where Id_Sys=1", "sysColumnSys");
                    foreach (DataRow row in dataTable1.Rows)
                    {
                        row.SetAdded();
                    }
                    DataTable dataTable2 = this.communicate.DoLoadDataTable("select Id_Col,Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key] From sysColumn where Id_Sys=1", "sysColumnCol");
                    foreach (DataRow dataRow in dataTable2.Rows)
                    {
                        dataRow.SetAdded();
                    }
                    DataTable dataTable3 = this.communicate.DoLoadDataTable("select Id_Group,Caption,Data_Seed From sysGroup where Id_Group=1", "sysGroupCaption");
                    // Each table resets the seed to 0, so an empty server table stores 1 as the
                    // next seed.
                    decimal seed = new decimal();
                    foreach (DataRow row1 in dataTable3.Rows)
                    {
                        seed = Convert.ToDecimal(row1["Data_Seed"]);
                        row1.SetAdded();
                    }
                    DataRow configRow = dataTable.Rows.Find("sysGroupCaption");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    DataTable dataTable4 = this.communicate.DoLoadDataTable("select Data_Seed,IsSys From sys_Sys WHERE IsSys=1", "sys_Sys");
                    seed = new decimal();
                    foreach (DataRow row2 in dataTable4.Rows)
                    {
                        seed = Convert.ToDecimal(row2["Data_Seed"]);
                        row2.SetAdded();
                    }
                    configRow = dataTable.Rows.Find("sys_Sys");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    DataTable dataTable5 = this.communicate.DoLoadDataTable("Select  QueryStatement ,Name_Query ,TableName ,Data_Seed  From sysQueryCommon where Name_Query like \'SQ_Report%\'", "sysQueryCommon");
                    seed = new decimal();
                    foreach (DataRow dataRow2 in dataTable5.Rows)
                    {
                        seed = Convert.ToDecimal(dataRow2["Data_Seed"]);
                        dataRow2.SetAdded();
                    }
                    configRow = dataTable.Rows.Find("sysQueryCommon");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    DataTable dataTable6 = this.communicate.DoLoadDataTable("select Id_Col,Caption,Data_Seed From sysColumnCaption where Id_Sys=1", "sysColumnCaption");
                    seed = new decimal();
                    foreach (DataRow dataRow3 in dataTable6.Rows)
                    {
                        seed = Convert.ToDecimal(dataRow3["Data_Seed"]);
                        dataRow3.SetAdded();
                    }
                    configRow = dataTable.Rows.Find("sysColumnCaption");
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
                            item = "sysColumnSys";
                            int num = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysColumn where  Id_Sys=1"), dbTransaction);
                            int num1 = this.garreRiaMain.DbMain.UpdateTable(dataTable1, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnSys", dataTable1), null, null, dbTransaction);
                            item = "sysColumnCol";
                            int num2 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysColumn where Id_Sys=1"), dbTransaction);
                            int num3 = this.garreRiaMain.DbMain.UpdateTable(dataTable2, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnCol", dataTable2), null, null, dbTransaction);
                            item = "sysGroupCaption";
                            int num4 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysGroup where Id_Group=1"), dbTransaction);
                            int num5 = this.garreRiaMain.DbMain.UpdateTable(dataTable3, this.garreRiaMain.DbMain.CreateInsertCommand("sysGroupCaption", dataTable3), null, null, dbTransaction);
                            item = "sys_Sys";
                            int num6 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sys_Sys WHERE IsSys=1"), dbTransaction);
                            int num7 = this.garreRiaMain.DbMain.UpdateTable(dataTable4, this.garreRiaMain.DbMain.CreateInsertCommand("sys_Sys", dataTable4), null, null, dbTransaction);
                            item = "sysQueryCommon";
                            int num8 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysQueryCommon where Name_Query like 'SQ_Report%'"), dbTransaction);
                            int num9 = this.garreRiaMain.DbMain.UpdateTable(dataTable5, this.garreRiaMain.DbMain.CreateInsertCommand("sysQueryCommon", dataTable5), null, null, dbTransaction);
                            item = "sysColumnCaption";
                            int num10 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysColumnCaption where Id_Sys=1"), dbTransaction);
                            int num11 = this.garreRiaMain.DbMain.UpdateTable(dataTable6, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnCaption", dataTable6), null, null, dbTransaction);
                            int num12 = this.garreRiaMain.DbMain.UpdateTable(dataTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysConfiguration", dataTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysConfiguration", dataTable, "Parameter"), null, dbTransaction);
                            int num13 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand(String.Concat("UPDATE sysConfiguration SET VALUE=", nameCacheVersion.ToString(), " WHERE Parameter='NameCacheVersionNew'")), dbTransaction);
                            dbTransaction.Commit();
                            // The in-memory version is updated only after Commit, as in
                            // CheckCacheDataCommon.
                            this.cacheVersionLocal = nameCacheVersion;
                            dataTable1.Clear();
                            dataTable3.Clear();
                            dataTable4.Clear();
                            dataTable5.Clear();
                            dataTable6.Clear();
                            dataTable.Clear();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", exception.Message, item));
                        this.garreRiaMain.ExceptionManager.LogError(exception.Message + item);
                        try
                        {
                            dbTransaction.Rollback();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception exception1)
            {
                this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", exception1.Message));
                this.garreRiaMain.ExceptionManager.LogError(exception1.Message);
            }
        }

        /// <summary>
        /// This is driven by the "Worksation" version and the WorksationNameCacheVersionNew
        /// parameter. Unlike the other refreshes, SQ_Report queries are merged rather than deleted
        /// and reinserted.
        /// </summary>
        private void CheckCacheDataNameWorksation()
        {
            try
            {
                int nameCacheVersion = this.communicate.GetNameCacheVersion("Worksation");
                string str = "SELECT VALUE FROM sysConfiguration WHERE Parameter='WorksationNameCacheVersionNew'";
                object obj = this.garreRiaMain.DbMain.ExecuteScalar(this.garreRiaMain.DbMain.GetSqlStringCommand(str));
                if (obj != null && obj != DBNull.Value)
                {
                    try
                    {
                        this.cacheVersionLocal = Convert.ToInt32(obj);
                    }
                    catch
                    {
                    }
                }
                if (nameCacheVersion != this.cacheVersionLocal)
                {
                    DataTable dataTable = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("Select * From sysConfiguration"), "sysConfiguration");
                    dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["Parameter"] };
                    DataTable dataTable5 = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("Select  QueryStatement ,Name_Query ,TableName  From sysQueryCommon where Name_Query like \'SQ_Report%\'"), "sysQueryCommon");
                    // The key on Name_Query lets server rows be matched to local ones by query
                    // name.
                    dataTable5.PrimaryKey = new DataColumn[] { dataTable5.Columns["Name_Query"] };
                    DataTable dataTable6 = this.communicate.DoLoadDataTable("Select  QueryStatement ,Name_Query ,TableName  From sysQueryCommon where Name_Query like \'SQ_Report%\'", "sysQueryCommon");
                    foreach (DataRow dataRow2 in dataTable6.Rows)
                    {
                        // Matching local rows are overwritten and missing ones are added. Local
                        // queries that the server lacks are kept.
                        DataRow dataRow3 = dataTable5.Rows.Find(dataRow2["Name_Query"]);
                        if (dataRow3 != null)
                        {
                            dataRow3.ItemArray = dataRow2.ItemArray;
                        }
                        else
                        {
                            dataTable5.Rows.Add(dataRow2.ItemArray);
                        }
                    }
                    DataTable dataTable4 = this.communicate.DoLoadDataTable("select Data_Seed,IsSys From sys_Sys WHERE IsSys=1", "sys_Sys");
                    decimal seed = new decimal();
                    foreach (DataRow row2 in dataTable4.Rows)
                    {
                        seed = Convert.ToDecimal(row2["Data_Seed"]);
                        row2.SetAdded();
                    }
                    DataRow configRow = dataTable.Rows.Find("sys_Sys");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    DataTable dataTable1 = this.communicate.DoLoadDataTable("select Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key],Data_Seed From sysColumn where Id_Sys=1", "sysColumnSys");
                    seed = new decimal();
                    foreach (DataRow row in dataTable1.Rows)
                    {
                        seed = Convert.ToDecimal(row["Data_Seed"]);
                        row.SetAdded();
                    }
                    configRow = dataTable.Rows.Find("sysColumnSys");
                    if (configRow != null)
                    {
                        configRow["DefaultValue"] = seed + 1;
                    }
                    DataTable dataTable2 = this.communicate.DoLoadDataTable("select Id_Col,Id_Sys,Id_Group,DB_Column,Data_Type,DefaultValue,Caption,[Key],Data_Seed From sysColumn where Id_Sys=1", "sysColumnCol");
                    seed = new decimal();
                    foreach (DataRow dataRow in dataTable2.Rows)
                    {
                        seed = Convert.ToDecimal(dataRow["Data_Seed"]);
                        dataRow.SetAdded();
                    }
                    configRow = dataTable.Rows.Find("sysColumnCol");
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
                            // Updates are keyed on Name_Query, and there is no delete for this
                            // table, so the merge above decides the result.
                            int num = this.garreRiaMain.DbMain.UpdateTable(dataTable5, this.garreRiaMain.DbMain.CreateInsertCommand("sysQueryCommon", dataTable5), this.garreRiaMain.DbMain.CreateUpdateCommand("sysQueryCommon", dataTable5, "Name_Query"), null, dbTransaction);
                            item = "sys_Sys";
                            int num2 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sys_Sys WHERE IsSys=1"), dbTransaction);
                            int num3 = this.garreRiaMain.DbMain.UpdateTable(dataTable4, this.garreRiaMain.DbMain.CreateInsertCommand("sys_Sys", dataTable4), null, null, dbTransaction);
                            item = "sysColumnSys";
                            int num4 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysColumn where Id_Sys=1"), dbTransaction);
                            int num5 = this.garreRiaMain.DbMain.UpdateTable(dataTable1, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnSys", dataTable1), null, null, dbTransaction);
                            item = "sysColumnCol";
                            int num6 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand("Delete from sysColumn where Id_Sys=1"), dbTransaction);
                            int num7 = this.garreRiaMain.DbMain.UpdateTable(dataTable2, this.garreRiaMain.DbMain.CreateInsertCommand("sysColumnCol", dataTable2), null, null, dbTransaction);
                            int num10 = this.garreRiaMain.DbMain.UpdateTable(dataTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysConfiguration", dataTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysConfiguration", dataTable, "Parameter"), null, dbTransaction);
                            int num11 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand(String.Concat("UPDATE sysConfiguration SET VALUE=", nameCacheVersion.ToString(), " WHERE Parameter='WorksationNameCacheVersionNew'")), dbTransaction);
                            dbTransaction.Commit();
                            this.cacheVersionLocal = nameCacheVersion;
                            dataTable5.Clear();
                            dataTable6.Clear();
                            dataTable4.Clear();
                            dataTable1.Clear();
                            dataTable2.Clear();
                            dataTable.Clear();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", exception.Message, item));
                        this.garreRiaMain.ExceptionManager.LogError(exception.Message + item);
                        try
                        {
                            dbTransaction.Rollback();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception exception1)
            {
                this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", exception1.Message));
                this.garreRiaMain.ExceptionManager.LogError(exception1.Message);
            }
        }

        /// <summary>
        /// Driven by the "Trigger" version and the TriggerService parameter. Group captions from
        /// the server are merged into the local rows. New groups get seeds that continue from the
        /// sysGroupCaption DefaultValue.
        /// </summary>
        private void CheckCacheRedeemNum()
        {
            try
            {
                int nameCacheVersion = this.communicate.GetNameCacheVersion("Trigger");
                string str = "SELECT VALUE FROM sysConfiguration WHERE Parameter='TriggerService'";
                object obj = this.garreRiaMain.DbMain.ExecuteScalar(this.garreRiaMain.DbMain.GetSqlStringCommand(str));
                if (obj != null && obj != DBNull.Value)
                {
                    try
                    {
                        this.cacheVersionLocal = Convert.ToInt32(obj);
                    }
                    catch
                    {
                    }
                }
                if (nameCacheVersion != this.cacheVersionLocal)
                {
                    DataTable dataTable = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("Select * From sysConfiguration"), "sysConfiguration");
                    dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["Parameter"] };
                    DataTable dataTable1 = this.communicate.DoLoadDataTable("select Id_Group,Caption From sysGroup where Id_Group=1", "sysGroupCaption");
                    DataTable dataTable2 = this.garreRiaMain.DbMain.LoadDataTable(this.garreRiaMain.DbMain.GetSqlStringCommand("select Id_Group,Caption,Data_Seed From sysGroup where Id_Group=1"), "sysGroupCaption");
                    dataTable2.PrimaryKey = new DataColumn[] { dataTable2.Columns["Id_Group"] };
                    // The seed starts at 1 when no configuration row exists.
                    decimal seed = 1;
                    DataRow configRow = dataTable.Rows.Find("sysGroupCaption");
                    if (configRow != null)
                    {
                        seed = Convert.ToDecimal(configRow["DefaultValue"]);
                    }
                    foreach (DataRow row in dataTable1.Rows)
                    {
                        DataRow localRow = dataTable2.Rows.Find(row["Id_Group"]);
                        if (localRow != null)
                        {
                            // A caption is only assigned when it differs, so unchanged rows stay
                            // Unchanged and are not written.
                            if (localRow["Caption"].ToString() != row["Caption"].ToString())
                            {
                                localRow["Caption"] = row["Caption"];
                            }
                        }
                        else
                        {
                            localRow = dataTable2.NewRow();
                            localRow["Caption"] = row["Caption"];
                            localRow["Id_Group"] = row["Id_Group"];
                            // Each new group takes the next seed. With a DefaultValue of 10, two
                            // new groups get 11 and 12, and 12 is then stored back at the next
                            // step.
                            localRow["Data_Seed"] = seed + 1;
                            seed = seed + 1;
                            dataTable2.Rows.Add(localRow);
                        }
                        try
                        {
                            // This saves after every server row without a transaction, and errors
                            // are ignored. The transactional save below writes the table again.
                            int num = this.garreRiaMain.DbMain.UpdateTable(dataTable2, this.garreRiaMain.DbMain.CreateInsertCommand("sysGroupCaption", dataTable2), this.garreRiaMain.DbMain.CreateUpdateCommand("sysGroupCaption", dataTable2, "Id_Group"), null, UpdateBehavior.Standard);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (configRow != null)
                    {
                        // This stores the last seed handed out, not the next free one, unlike the
                        // "+ 1" used in the other methods.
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
                            // Updates to the group table are keyed on Data_Seed here, while the
                            // per-row save above keys on Id_Group.
                            int num1 = this.garreRiaMain.DbMain.UpdateTable(dataTable2, this.garreRiaMain.DbMain.CreateInsertCommand("sysGroupCaption", dataTable2), this.garreRiaMain.DbMain.CreateUpdateCommand("sysGroupCaption", dataTable2, "Data_Seed"), null, dbTransaction);
                            int num2 = this.garreRiaMain.DbMain.UpdateTable(dataTable, this.garreRiaMain.DbMain.CreateInsertCommand("sysConfiguration", dataTable), this.garreRiaMain.DbMain.CreateUpdateCommand("sysConfiguration", dataTable, "Parameter"), null, dbTransaction);
                            int num3 = this.garreRiaMain.DbMain.ExecuteNonQuery(this.garreRiaMain.DbMain.GetSqlStringCommand(String.Concat("UPDATE sysConfiguration SET VALUE=", nameCacheVersion.ToString(), " WHERE Parameter='TriggerService'")), dbTransaction);
                            dbTransaction.Commit();
                            // The version changes in memory only after Commit, so a failed save is
                            // retried on the next check.
                            this.cacheVersionLocal = nameCacheVersion;
                            dataTable2.Clear();
                            dataTable.Clear();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", exception.Message, item));
                        this.garreRiaMain.ExceptionManager.LogError(exception.Message + item);
                        try
                        {
                            dbTransaction.Rollback();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception exception1)
            {
                this.communicate.LogExceptions(String.Concat("CheckCacheDataName", this.communicate.Worksation_Id.ToString(), "GARRERIATransferDataClient.ClientProcess", exception1.Message));
                this.garreRiaMain.ExceptionManager.LogError(exception1.Message);
            }
        }

    }
}
