/*
 * Synchronises a workstation's local database with a remote SOAP service. It sends serialised
 * change batches up, pulls pending change-log rows down and applies them locally, and passes
 * remote queries and cache-version lookups through. The constructor builds the service proxy with
 * a credential header and the workstation id, and builds a machine string from WMI that goes with
 * every upload, download and commit. DownLoadData either merges each downloaded object into a
 * freshly loaded DataTable through SyncData or runs a logged SQL command; public tables also get a
 * new DATA_LOG row in the same transaction. Once every row is applied, it asks the service to mark
 * the batch as downloaded for this workstation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using System.Data.Common;
using System.Xml;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Utilities;
using GARRERIA.TransferData.OOService;
using GARRERIA.Global;
using System.Management;

namespace GARRERIA.TransferData
{
    /// <summary>
    /// Each instance is bound to one workstation id. The id is used both in the SOAP credential
    /// header and as a 1-based character position in DATA_LOG.IS_DOWNLOAD, so it must be at least 1
    /// for the flag update in DownLoadData to hit the right character.
    /// </summary>
    public class Communicate
    {
        /// <summary>
        /// Ready replaces this proxy when a ping throws, and every other method uses whichever
        /// proxy was built last.
        /// </summary>
        private GARRERIA.TransferData.OOService.Service mService;
        private Microsoft.Practices.EnterpriseLibrary.Data.Database mDatabase;
        private ExceptionManager mExceptionManager;
        private int mWorkstationId;
        /// <summary>
        /// Passed to the service's DownLoadData as the number of log rows to request in one batch.
        /// </summary>
        private int mNumberRecordTransport;
        private CommunicateManager mCommunicateManager;
        private SystemVars mSystemVars;
        private string mUrl = string.Empty;
        /// <summary>
        /// This starting text is overwritten in the constructor by GetCompanyInfo. The same text is
        /// also the sentinel that GetCompanyInfo compares against to decide whether to fall back to
        /// the BIOS query.
        /// </summary>
        private string mCompanyInfo = "CONGHOAXAHOICHUNGHIAVIETNAM";

        public Communicate(Microsoft.Practices.EnterpriseLibrary.Data.Database database, string url, int workstationid, int numberrecordtransport, ExceptionManager exceptionmanager)
        {
            mDatabase = database;

            mUrl = url;
            mWorkstationId = workstationid;
            
            // Ready repeats this proxy and header setup when it rebuilds the proxy, so a change to
            // the credentials here must be made there too.
            mService = new Service();
            mService.Url = mUrl;
            
            CredentialSoapHeader objCredentialSoapHeader;
            objCredentialSoapHeader = new CredentialSoapHeader();
            // Credentials come from the appSettings keys SERVICE_USER and SERVICE_PASSWORD. A
            // missing key gives null, which is sent as is in the header.
            objCredentialSoapHeader.UserName = System.Configuration.ConfigurationManager.AppSettings["SERVICE_USER"];
            objCredentialSoapHeader.PassWord = System.Configuration.ConfigurationManager.AppSettings["SERVICE_PASSWORD"];
            objCredentialSoapHeader.Id = mWorkstationId;
            mService.CredentialSoapHeaderValue = objCredentialSoapHeader;
            mNumberRecordTransport = numberrecordtransport;
            mExceptionManager = exceptionmanager;
            // Both helpers share the same database, so system variables and table publication
            // flags are read from the local store that DownLoadData writes to.
            mCommunicateManager = new CommunicateManager(mDatabase);
            mSystemVars = new SystemVars(mDatabase);
            
            // Runs WMI queries during construction, so building a Communicate needs WMI access on
            // the machine. The resulting string is sent with each upload, download and commit
            // call.
            mCompanyInfo = GetCompanyInfo();
        }

        /// <summary>
        /// Walks the properties of each Win32_DiskDrive instance in enumeration order. Array values
        /// are appended to the running text, each element followed by a space. A non-empty scalar
        /// replaces the text entirely. The method returns right after processing the PNPDeviceID
        /// property, so the first drive usually decides the result. For example, if Capabilities
        /// [3, 4] is seen and then PNPDeviceID "X", the text becomes "…3 4 " and is then replaced
        /// by "X".
        /// </summary>
        private string GetCompanyInfo()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_DiskDrive");
            string s = "CONGHOAXAHOICHUNGHIAVIETNAM";
            foreach (ManagementObject share in searcher.Get())
            {
                foreach (PropertyData PC in share.Properties)
                {
                    // Null and empty values are skipped, but the PNPDeviceID name check below
                    // still runs for them. An empty PNPDeviceID therefore returns whatever text
                    // built up before it.
                    if (PC.Value != null && PC.Value.ToString() != "")
                    {
                        switch (PC.Value.GetType().ToString())
                        {
                            case "System.String[]":
                                string[] values = (string[])PC.Value;

                                foreach (string st in values)
                                {
                                    s += st + " ";
                                }
                                break;

                            case "System.UInt16[]":
                                ushort[] shortData = (ushort[])PC.Value;

                                foreach (ushort st in shortData)
                                {
                                    s += st.ToString() + " ";
                                }
                                break;

                            default:
                                // Replacing rather than appending means only the last non-empty
                                // scalar survives, followed by any array values that come after
                                // it.
                                s = PC.Value.ToString();
                                break;
                        }
                    }

                    if (PC.Name == "PNPDeviceID")
                        return s;
                }
            }

            // The text is still the starting value only when no drive gave a usable value, for
            // example when there are no drives. Any appended array value makes it differ, and then
            // the BIOS query is skipped.
            if (s == "CONGHOAXAHOICHUNGHIAVIETNAM")
            {
                return GetCompanyInfo1();
            }
            return s;
        }

        /// <summary>
        /// Applies the same accumulation rules as GetCompanyInfo to Win32_BIOS instances. It is
        /// reached only when the disk walk left the starting text unchanged. If nothing usable is
        /// found, it returns the starting text itself.
        /// </summary>
        private string GetCompanyInfo1()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_BIOS");
            string s = "CONGHOAXAHOICHUNGHIAVIETNAM";
            foreach (ManagementObject share in searcher.Get())
            {
                foreach (PropertyData PC in share.Properties)
                {
                    if (PC.Value != null && PC.Value.ToString() != "")
                    {
                        switch (PC.Value.GetType().ToString())
                        {
                            case "System.String[]":
                                string[] values = (string[])PC.Value;

                                foreach (string st in values)
                                {
                                    s += st + " ";
                                }
                                break;

                            case "System.UInt16[]":
                                ushort[] shortData = (ushort[])PC.Value;

                                foreach (ushort st in shortData)
                                {
                                    s += st.ToString() + " ";
                                }
                                break;

                            default:
                                s = PC.Value.ToString();
                                break;
                        }
                    }

                    if (PC.Name == "CONGHOAXAHOICHUNGHIAVIETNAM")
                        return s;
                }
            }

            return s;
        }


        /// <summary>
        /// Exposes the same SystemVars instance that DownLoadData reads IS_CHILD_SITE and
        /// NUMBER_WORKSTATION from.
        /// </summary>
        public SystemVars SystemVars
        {
            get { return mSystemVars; }
        }

        /// <summary>
        /// Pings the service. If the ping throws, the method rebuilds the proxy with fresh
        /// credentials and pings once more, returning false only if that second ping throws too. A
        /// first ping that returns false without throwing is not retried.
        /// </summary>
        public bool Ready()
        {
            try
            {
                return mService.Ping();
            }
            catch
            {
                // The rebuilt proxy stays in mService, so later uploads and downloads use it even
                // if the second ping fails.
                mService = new Service();
                mService.Url = mUrl;
                CredentialSoapHeader objCredentialSoapHeade1;
                objCredentialSoapHeade1 = new CredentialSoapHeader();
                objCredentialSoapHeade1.UserName = System.Configuration.ConfigurationManager.AppSettings["SERVICE_USER"];
                objCredentialSoapHeade1.PassWord = System.Configuration.ConfigurationManager.AppSettings["SERVICE_PASSWORD"];
                objCredentialSoapHeade1.Id = mWorkstationId;
                mService.CredentialSoapHeaderValue = objCredentialSoapHeade1;
                try
                {
                    return mService.Ping();
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends the message to the service with no local catch. When this is called inside a catch
        /// block and the service call throws, that new exception propagates in place of the one
        /// being logged.
        /// </summary>
        public void LogExceptions(string message)
        {
            mService.LogExceptions(message);
        }

        /// <summary>
        /// Binary-serialises the DataInfo and sends the bytes with the workstation id and machine
        /// string. The tablename argument is used only in log messages. Every failure is logged and
        /// then rethrown with its original stack.
        /// </summary>
        public void UpLoadData(DataInfo data, string tablename)
        {
            try
            {
                MemoryStream s = new MemoryStream();
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(s, data);
                s.Flush();
                // The stream is rewound so that Read copies the serialised bytes from the start.
                // Without the rewind, Read would start at the end and copy nothing.
                s.Position = 0;
                long l = s.Length;
                byte[] buf = new byte[l];
                s.Read(buf, 0, (int)l);

                mService.UpLoadData(buf, mWorkstationId, mCompanyInfo);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                // The fault detail is expected to hold an errorNS:Error element with ErrorNumber,
                // ErrorMessage and ErrorSource children. If one is absent, SelectSingleNode yields
                // null, and the resulting exception replaces the SOAP fault.
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(ex.Detail.OuterXml);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("errorNS", "http://tempuri.org/Service");
                XmlNode node = doc.DocumentElement.SelectSingleNode("errorNS:Error", ns);

                string error_number = node.SelectSingleNode("errorNS:ErrorNumber", ns).InnerText;
                string error_message = node.SelectSingleNode("errorNS:ErrorMessage", ns).InnerText;
                string error_source = node.SelectSingleNode("errorNS:ErrorSource", ns).InnerText;

                LogExceptions("UPLOAD: " + mWorkstationId + tablename + "- - " + error_number + " " + error_message + " " + error_source);
                throw;
            }
            catch (Exception ex)
            {
                LogExceptions("UPLOAD: " + mWorkstationId + " - " + tablename + "-" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Requests one batch of log rows and applies each row locally in order. Data rows go
        /// through SyncData and a table save; command rows run their stored SQL. The batch is
        /// confirmed to the service only after every row has succeeded.
        /// </summary>
        public void DownLoadData()
        {
            // Declared outside the try so the catch blocks can report the table and data state
            // being applied when the failure happened. They stay empty for failures before the
            // first data row, and a command row does not update them.
            string tablename = string.Empty;
            string sql = string.Empty;
            string sqldatastate = string.Empty;

            try
            {
                DataInfo datainfo = null;
                byte[] buf = mService.DownLoadData(mWorkstationId, mNumberRecordTransport, mCompanyInfo);
                using (MemoryStream s = new MemoryStream(buf))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    // DataInfoBinder is assigned before Deserialize, so it resolves the types
                    // named in the stream.
                    bf.Binder = new DataInfoBinder();
                    datainfo = (DataInfo)bf.Deserialize(s);
                }

                // A null or empty batch applies nothing and sends no commit.
                if (datainfo != null && datainfo.Rows.Count > 0)
                {
                    // One DataSet is reused for the whole batch. Each table is cleared after it is
                    // saved, so the next row's lookup starts without leftover rows.
                    DataSet ds = new DataSet();

                    foreach (DataLog row in datainfo.Rows)
                    {
                        // The registry key is the upper-cased table name. A table name that is not
                        // registered gives null here, and the batch fails at the next line.
                        ClassInfo clsInfo = (ClassInfo)GARRERIA.Global.Classes.Registrator.Hash[row.TableName.ToUpper()];
                        if (clsInfo.TransferType == TransferType.DataRow)
                        {
                            // ObjectValue is zipped XML. It is unzipped, then deserialised into
                            // the registered type, which must implement IHead for the cast below.
                            object dataObject = Functions.FromXml(Functions.UnZip(row.ObjectValue), clsInfo.Type);
                            GARRERIA.Global.Interface.IHead head = (GARRERIA.Global.Interface.IHead)dataObject;

                            tablename = clsInfo.TableName;
                            sqldatastate = head.DataState.ToString();
                            // An empty IdFieldEx means a single-column key on IdField. Otherwise
                            // the composite fields in IdFieldEx identify the row.
                            if (clsInfo.IdFieldEx.Count == 0)
                            {
                                // Loads both the row with the logged id and the row with the id
                                // computed by GetNewIdValue, so SyncData can see whether the new
                                // id already exists. For IdField PR_KEY the query is "select *
                                // from T where PR_KEY = @PR_KEY or PR_KEY = @PR_KEY1".
                                sql = "select * from " + clsInfo.TableName + " where " + clsInfo.IdField + " = @" + clsInfo.IdField + " or " + clsInfo.IdField + " = @" + clsInfo.IdField + "1";
                                DbCommand Command = mDatabase.GetSqlStringCommand(sql);
                                // String and Guid ids are bound with their own type. Any other
                                // IdType is bound as Decimal.
                                if (clsInfo.IdType == System.Data.DbType.String)
                                    mDatabase.AddInParameter(Command, clsInfo.IdField, System.Data.DbType.String, head.IdValue);
                                else if (clsInfo.IdType == System.Data.DbType.Guid)
                                    mDatabase.AddInParameter(Command, clsInfo.IdField, System.Data.DbType.Guid, head.IdValue);
                                else
                                    mDatabase.AddInParameter(Command, clsInfo.IdField, System.Data.DbType.Decimal, head.IdValue);
                                object newidvalue = Functions.GetNewIdValue(dataObject, clsInfo.IdField, head.IdValue);
                                if (clsInfo.IdType == System.Data.DbType.String)
                                    mDatabase.AddInParameter(Command, clsInfo.IdField + "1", System.Data.DbType.String, newidvalue);
                                else if (clsInfo.IdType == System.Data.DbType.Guid)
                                    mDatabase.AddInParameter(Command, clsInfo.IdField + "1", System.Data.DbType.Guid, newidvalue);
                                else
                                    mDatabase.AddInParameter(Command, clsInfo.IdField + "1", System.Data.DbType.Decimal, newidvalue);

                                mDatabase.LoadDataSet(Command, ds, clsInfo.TableName);

                                try
                                {
                                    // The primary key lets SyncData use Rows.Find. Setting it
                                    // throws if the column is missing or the loaded rows repeat a
                                    // key value; that is logged with the table and field, then
                                    // rethrown.
                                    ds.Tables[clsInfo.TableName].PrimaryKey = new DataColumn[] { ds.Tables[clsInfo.TableName].Columns[clsInfo.IdField] };
                                }
                                catch (Exception)
                                {
                                    mExceptionManager.LogError(clsInfo.TableName + "-" + clsInfo.IdField);
                                    throw;
                                }

                                // SyncData only changes rows in memory. They are saved below,
                                // either inside the DATA_LOG transaction or in the plain save.
                                SyncData(ds.Tables[clsInfo.TableName], clsInfo, dataObject, newidvalue);
                            }
                            else
                            {
                                // For composite fields A and B the query becomes "select * from T
                                // where ( 1=1 and A = @A and B = @B ) or ( ID = @ID )". It finds
                                // either the row matching the composite key or the row with the
                                // logged id.
                                sql = "select * from " + clsInfo.TableName + " where ( 1=1 ";
                                foreach (IdField idfield in clsInfo.IdFieldEx)
                                {
                                    sql += " and " + idfield.Field + " = @" + idfield.Field;
                                }
                                sql += " ) or ( " + clsInfo.IdField + " = @" + clsInfo.IdField + ")";
                                DbCommand Command = mDatabase.GetSqlStringCommand(sql);

                                // Holds the composite key values in IdFieldEx order. IsEqual,
                                // Rows.Find and the PrimaryKey built below all rely on that same
                                // order.
                                List<object> lstoj = new List<object>();

                                foreach (IdField idfield in clsInfo.IdFieldEx)
                                {
                                    lstoj.Add(Functions.GetNewIdValue(dataObject, idfield.Field, head.IdValue));
                                    if (idfield.Type == System.Data.DbType.String)
                                        mDatabase.AddInParameter(Command, idfield.Field, System.Data.DbType.String, lstoj[lstoj.Count - 1]);
                                    else if (idfield.Type == System.Data.DbType.Guid)
                                        mDatabase.AddInParameter(Command, idfield.Field, System.Data.DbType.Guid, lstoj[lstoj.Count - 1]);
                                    else
                                        mDatabase.AddInParameter(Command, idfield.Field, System.Data.DbType.Decimal, lstoj[lstoj.Count - 1]);
                                }

                                if (clsInfo.IdType == System.Data.DbType.String)
                                    mDatabase.AddInParameter(Command, clsInfo.IdField, System.Data.DbType.String, head.IdValue);
                                else if (clsInfo.IdType == System.Data.DbType.Guid)
                                    mDatabase.AddInParameter(Command, clsInfo.IdField, System.Data.DbType.Guid, head.IdValue);
                                else
                                    mDatabase.AddInParameter(Command, clsInfo.IdField, System.Data.DbType.Decimal, head.IdValue);

                                mDatabase.LoadDataSet(Command, ds, clsInfo.TableName);

                                // The primary key uses only the composite columns, not IdField, so
                                // Rows.Find in SyncData searches by the composite values.
                                List<DataColumn> lstkey = new List<DataColumn>();
                                foreach (IdField idfield in clsInfo.IdFieldEx)
                                {
                                    lstkey.Add(ds.Tables[clsInfo.TableName].Columns[idfield.Field]);
                                }

                                try
                                {
                                    ds.Tables[clsInfo.TableName].PrimaryKey = lstkey.ToArray();
                                }
                                catch (Exception)
                                {
                                    mExceptionManager.LogError(clsInfo.TableName + "-" + clsInfo.IdField);
                                    throw;
                                }

                                SyncData(ds.Tables[clsInfo.TableName], clsInfo, dataObject, lstoj);
                            }

                            // Only a parent site (IS_CHILD_SITE false) re-logs changes to public
                            // tables for other workstations. The cast needs that system variable
                            // to hold a bool.
                            if (!((bool)mSystemVars.GetSystemVar("IS_CHILD_SITE")) && mCommunicateManager.IsPulic(row.TableName))
                            {
                                // Only the data states enabled for this table are re-logged. Other
                                // states fall through to the plain save below.
                                if (
                                    (mCommunicateManager.IsDelete(row.TableName) && head.DataState == DataState.Delete)
                                    || (mCommunicateManager.IsEdit(row.TableName) && head.DataState == DataState.Edit)
                                    || (mCommunicateManager.IsNew(row.TableName) && head.DataState == DataState.New)
                                   )
                                {
                                    // The 1=0 condition loads the DATA_LOG schema with no rows, so
                                    // a new row can be built and inserted.
                                    mDatabase.LoadDataSet(mDatabase.GetSqlStringCommand("select * from DATA_LOG where 1=0"), ds, "DATA_LOG");

                                    // IS_DOWNLOAD gets one '0' per workstation: NUMBER_WORKSTATION
                                    // characters, or 100 when that variable is null. Each
                                    // workstation later sets its own position to '1'; for example,
                                    // 5 gives "00000".
                                    int number = 100;
                                    object objnumber = mSystemVars.GetSystemVar("NUMBER_WORKSTATION");
                                    if (objnumber != null && objnumber != DBNull.Value)
                                    {
                                        number = Convert.ToInt32(objnumber);
                                    }

                                    DataRow r = ds.Tables["DATA_LOG"].NewRow();
                                    r["TABLE_NAME"] = row.TableName;
                                    r["LOG_TIME"] = DateTime.Today;
                                    r["OBJECT_VALUE"] = row.ObjectValue;
                                    // 1 marks a re-logged data row. Command rows below use 2.
                                    r["IS_UPLOAD"] = 1;
                                    r["USER_ID"] = row.User_Id;

                                    string s2 = string.Empty;
                                    for (int i = 0; i < number; i++)
                                    {
                                        s2 += "0";
                                    }
                                    r["IS_DOWNLOAD"] = s2;

                                    r.EndEdit();
                                    ds.Tables["DATA_LOG"].Rows.Add(r);

                                    // Declared before the try so both catch blocks can roll back a
                                    // transaction that was started.
                                    DbTransaction t = null;
                                    try
                                    {
                                        // The table change and its new DATA_LOG row share one
                                        // transaction, so they commit or roll back together.
                                        using (DbConnection conn = mDatabase.CreateConnection())
                                        {
                                            conn.Open();
                                            t = conn.BeginTransaction();

                                            if (clsInfo.IdFieldEx.Count == 0)
                                            {
                                                mDatabase.UpdateTable(ds.Tables[clsInfo.TableName], mDatabase.CreateInsertCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName]), mDatabase.CreateUpdateCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName], clsInfo.IdField), mDatabase.CreateDeleteCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName], clsInfo.IdField), t);
                                            }
                                            else
                                            {
                                                mDatabase.UpdateTable(ds.Tables[clsInfo.TableName], mDatabase.CreateInsertCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName]), mDatabase.CreateUpdateCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName], clsInfo.IdFields), mDatabase.CreateDeleteCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName], clsInfo.IdFields), t);
                                            }

                                            mDatabase.UpdateTable(ds.Tables["DATA_LOG"], mDatabase.CreateInsertCommand("DATA_LOG", ds.Tables["DATA_LOG"], "PR_KEY"), mDatabase.CreateUpdateCommand("DATA_LOG", ds.Tables["DATA_LOG"], "PR_KEY", "PR_KEY"), mDatabase.CreateDeleteCommand("DATA_LOG", ds.Tables["DATA_LOG"], "PR_KEY"), t);
                                            t.Commit();
                                            // AcceptChanges after the commit stops these rows from
                                            // being submitted again. Clearing both tables keeps
                                            // them out of the next log row's work.
                                            ds.AcceptChanges();
                                            ds.Tables[clsInfo.TableName].Clear();
                                            ds.Tables["DATA_LOG"].Clear();
                                        }
                                    }
                                    catch (System.Web.Services.Protocols.SoapException)
                                    {
                                        // A rollback error is swallowed so the original exception
                                        // is rethrown and reaches the outer handlers, which log
                                        // it.
                                        try
                                        {
                                            if (t != null)
                                                t.Rollback();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        throw;
                                    }
                                    catch (Exception)
                                    {
                                        try
                                        {
                                            if (t != null)
                                                t.Rollback();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        throw;
                                    }

                                    // This row is already saved in the transaction above, so the
                                    // plain save is skipped.
                                    continue;
                                }
                            }

                            // Tables that are not re-logged are saved without an explicit
                            // transaction. Single and composite keys use IdField and IdFields
                            // respectively for the update and delete commands.
                            if (clsInfo.IdFieldEx.Count == 0)
                            {
                                mDatabase.UpdateTable(ds.Tables[clsInfo.TableName], mDatabase.CreateInsertCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName]), mDatabase.CreateUpdateCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName], clsInfo.IdField), mDatabase.CreateDeleteCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName], clsInfo.IdField), Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Standard);
                            }
                            else
                            {
                                mDatabase.UpdateTable(ds.Tables[clsInfo.TableName], mDatabase.CreateInsertCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName]), mDatabase.CreateUpdateCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName], clsInfo.IdFields), mDatabase.CreateDeleteCommand(clsInfo.TableName, ds.Tables[clsInfo.TableName], clsInfo.IdFields), Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Standard);
                            }
                            ds.AcceptChanges();
                            ds.Tables[clsInfo.TableName].Clear();
                        }
                        else
                        {
                            // Command rows carry a serialised Command object. Its SQL text and
                            // parameters are rebuilt as a database command, with every parameter
                            // bound as input.
                            GARRERIA.Global.Command cmd = (Global.Command)Functions.FromXml(Functions.UnZip(row.ObjectValue), clsInfo.Type);
                            DbCommand Command = mDatabase.GetSqlStringCommand(cmd.CommandText);
                            foreach (Parameter p in cmd.Parameters)
                            {
                                mDatabase.AddInParameter(Command, p.ParameterName, p.DbType, p.Value);
                            }

                            // Unlike data rows, this check ignores IS_CHILD_SITE and the
                            // data-state flags, so any public command is re-logged on every site.
                            if (mCommunicateManager.IsPulic(row.TableName))
                            {
                                mDatabase.LoadDataSet(mDatabase.GetSqlStringCommand("select * from DATA_LOG where 1=0"), ds, "DATA_LOG");

                                int number = 100;
                                object objnumber = mSystemVars.GetSystemVar("NUMBER_WORKSTATION");
                                if (objnumber != null && objnumber != DBNull.Value)
                                {
                                    number = Convert.ToInt32(objnumber);
                                }

                                DataRow r = ds.Tables["DATA_LOG"].NewRow();
                                r["TABLE_NAME"] = row.TableName;
                                r["LOG_TIME"] = DateTime.Today;
                                r["OBJECT_VALUE"] = row.ObjectValue;
                                r["IS_UPLOAD"] = 2;
                                r["USER_ID"] = row.User_Id;

                                string s2 = string.Empty;
                                for (int i = 0; i < number; i++)
                                {
                                    s2 += "0";
                                }
                                r["IS_DOWNLOAD"] = s2;

                                r.EndEdit();
                                ds.Tables["DATA_LOG"].Rows.Add(r);

                                DbTransaction t = null;
                                try
                                {
                                    using (DbConnection conn = mDatabase.CreateConnection())
                                    {
                                        conn.Open();
                                        t = conn.BeginTransaction();

                                        // The command and its DATA_LOG insert run in one
                                        // transaction, so a failure of either undoes both.
                                        mDatabase.ExecuteNonQuery(Command, t);
                                        mDatabase.UpdateTable(ds.Tables["DATA_LOG"], mDatabase.CreateInsertCommand("DATA_LOG", ds.Tables["DATA_LOG"], "PR_KEY"), mDatabase.CreateUpdateCommand("DATA_LOG", ds.Tables["DATA_LOG"], "PR_KEY", "PR_KEY"), mDatabase.CreateDeleteCommand("DATA_LOG", ds.Tables["DATA_LOG"], "PR_KEY"), t);
                                        t.Commit();
                                        ds.AcceptChanges();
                                        ds.Tables["DATA_LOG"].Clear();
                                    }
                                }
                                catch (System.Web.Services.Protocols.SoapException)
                                {
                                    try
                                    {
                                        if (t != null)
                                            t.Rollback();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    throw;
                                }
                                catch (Exception)
                                {
                                    try
                                    {
                                        if (t != null)
                                            t.Rollback();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    throw;
                                }

                                continue;
                            }
                            // Commands for tables that are not public run on their own, outside
                            // any explicit transaction.
                            mDatabase.ExecuteNonQuery(Command);
                        }
                    }

                    // Builds SQL that the service runs to set this workstation's character in
                    // IS_DOWNLOAD to '1'. For workstation 3 and "00000": substring(…,1,2) + '1' +
                    // substring(…,4,len-3) gives "00100". datainfo.Condition is appended directly
                    // after "in".
                    string DownloadCondition = "update DATA_LOG set IS_DOWNLOAD = substring(IS_DOWNLOAD,1," + Convert.ToString(mWorkstationId - 1) + ") + '1' + substring(IS_DOWNLOAD," + Convert.ToString(mWorkstationId + 1) + ",len(IS_DOWNLOAD)- " + mWorkstationId + ") where PR_KEY in " + datainfo.Condition;
                    // Runs only after every row has been applied. An exception on any row skips
                    // this call, leaving this workstation's flags unset for the whole batch,
                    // including rows already saved locally.
                    mService.Commit(DownloadCondition, mWorkstationId, mCompanyInfo);
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(ex.Detail.OuterXml);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("errorNS", "http://tempuri.org/Service");
                XmlNode node = doc.DocumentElement.SelectSingleNode("errorNS:Error", ns);

                string error_number = node.SelectSingleNode("errorNS:ErrorNumber", ns).InnerText;
                string error_message = node.SelectSingleNode("errorNS:ErrorMessage", ns).InnerText;
                string error_source = node.SelectSingleNode("errorNS:ErrorSource", ns).InnerText;
                LogExceptions("DOWNLOAD: " + mWorkstationId + " - " + tablename + "-" + sqldatastate + "-" + error_number + " " + error_message + " " + error_source);
                throw;
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this message includes the stack trace.
                LogExceptions("DOWNLOAD: " + mWorkstationId + " - " + tablename + "-" + sqldatastate + "-" + ex.Message + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Sends the SQL text and table name to the service and decompresses the returned payload
        /// into a DataTable with Functions.DeCompressDataTableGlobal.
        /// </summary>
        public DataTable DoLoadDataTable(string sql, string tablename)
        {
            try
            {
                return Functions.DeCompressDataTableGlobal(mService.DoLoadDataTable(sql, tablename));
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(ex.Detail.OuterXml);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("errorNS", "http://tempuri.org/Service");
                XmlNode node = doc.DocumentElement.SelectSingleNode("errorNS:Error", ns);

                string error_number = node.SelectSingleNode("errorNS:ErrorNumber", ns).InnerText;
                string error_message = node.SelectSingleNode("errorNS:ErrorMessage", ns).InnerText;
                string error_source = node.SelectSingleNode("errorNS:ErrorSource", ns).InnerText;
                LogExceptions("DOLOADDATATABLE: " + mWorkstationId + " - " + error_number + " " + error_message + " " + error_source);
                throw;
            }
            catch (Exception ex)
            {
                LogExceptions("DOLOADDATATABLE: " + mWorkstationId + " - " + ex.Message);
                throw;
            }
        }

        public int GetCacheVersion()
        {
            try
            {
                // Returns the service's cache version unchanged. Failures are logged with the
                // GETCACHEVERSION tag and rethrown.
                return mService.GetCacheVersion();
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(ex.Detail.OuterXml);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("errorNS", "http://tempuri.org/Service");
                XmlNode node = doc.DocumentElement.SelectSingleNode("errorNS:Error", ns);

                string error_number = node.SelectSingleNode("errorNS:ErrorNumber", ns).InnerText;
                string error_message = node.SelectSingleNode("errorNS:ErrorMessage", ns).InnerText;
                string error_source = node.SelectSingleNode("errorNS:ErrorSource", ns).InnerText;
                LogExceptions("GETCACHEVERSION: " + mWorkstationId + " - " + error_number + " " + error_message + " " + error_source);
                throw;
            }
            catch (Exception ex)
            {
                LogExceptions("GETCACHEVERSION: " + mWorkstationId + " - " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Uses the same GETCACHEVERSION log tag as GetCacheVersion, so log entries from the two
        /// methods look alike.
        /// </summary>
        public int GetNameCacheVersion(string cachename)
        {
            try
            {
                return mService.GetNameCacheVersion(cachename);
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(ex.Detail.OuterXml);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("errorNS", "http://tempuri.org/Service");
                XmlNode node = doc.DocumentElement.SelectSingleNode("errorNS:Error", ns);

                string error_number = node.SelectSingleNode("errorNS:ErrorNumber", ns).InnerText;
                string error_message = node.SelectSingleNode("errorNS:ErrorMessage", ns).InnerText;
                string error_source = node.SelectSingleNode("errorNS:ErrorSource", ns).InnerText;
                LogExceptions("GETCACHEVERSION: " + mWorkstationId + " - " + error_number + " " + error_message + " " + error_source);
                throw;
            }
            catch (Exception ex)
            {
                LogExceptions("GETCACHEVERSION: " + mWorkstationId + " - " + ex.Message);
                throw;
            }
        }

        #region SyncData
		
		/// <summary>
		/// Strings compare without regard to case by upper-casing both sides. Guids are unboxed,
		/// which throws if either value is not a Guid, for example DBNull. Other types use
		/// object.Equals, which depends on the boxed type: decimal 5 does not equal int 5.
		/// </summary>
		private bool IsEqual(object oj1, object oj2, System.Data.DbType type)
        {
			if (type == System.Data.DbType.String) {
				return oj1.ToString().ToUpper() == oj2.ToString().ToUpper();
			} else if (type == System.Data.DbType.Guid) {
				return ((System.Guid)oj1) == ((System.Guid)oj2);
			} else {
				return oj1.Equals(oj2);
			}
		}
		
		/// <summary>
		/// Pairs each IdFieldEx field with lstoj by index, so lstoj needs at least as many entries,
		/// in the same order. An empty IdFieldEx matches every row.
		/// </summary>
		private bool IsEqual(System.Data.DataRow row, ClassInfo clsInfo, List<object> lstoj)
        {
			int i = 0;
            foreach (IdField idfield in clsInfo.IdFieldEx)
            {
				if (!IsEqual(row[idfield.Field], lstoj[i], idfield.Type)) {
					return false;
				}
				i++;
			}			
			return true;
		}
		

        /// <summary>
        /// Merges one downloaded object into the loaded single-key table. New inserts the row or
        /// overwrites an existing one with that id. Edit either moves the data onto an already
        /// loaded new-id row, deleting the old-id rows, or updates or inserts the old-id row.
        /// Delete marks rows with the old id as deleted.
        /// </summary>
        private void SyncData(System.Data.DataTable table, ClassInfo clsInfo, object obj, object newidvalue)
        {
            GARRERIA.Global.Interface.IHead head = (GARRERIA.Global.Interface.IHead)obj;
            
            if (head.DataState == DataState.New)
            {
                // Find relies on the primary key that DownLoadData set on IdField before calling
                // this method.
                DataRow r = table.Rows.Find(head.IdValue);
                if (r == null)
                {
                    DataRow r1 = table.NewRow();
                    Functions.CopyObjectToDataRow(r1, obj);
                    r1.EndEdit();
                    table.Rows.Add(r1);
                }
                else
                {
                    Functions.CopyObjectToDataRow(r, obj);
                    r.EndEdit();
                }
            }
            else if (head.DataState == DataState.Edit)
            {
                bool newIdFound = false;
				// The new-id search happens only when GetNewIdValue returned a different id. Equal
				// ids always take the in-place update path.
				if (! head.IdValue.Equals(newidvalue))
                {
					foreach (DataRow r in table.Rows) {
						if (IsEqual(r[clsInfo.IdField], newidvalue, clsInfo.IdType))
                        {
							newIdFound = true;
						}
					}
				}
				
                if (newIdFound)
                {
                    // Matching rows are collected first and deleted afterwards, so the table is
                    // not changed while the foreach is enumerating it.
                    List<DataRow> lst = new List<DataRow>();
                    foreach (DataRow r in table.Rows)
                    {
                        if (IsEqual(r[clsInfo.IdField], head.IdValue, clsInfo.IdType)) {
					        lst.Add(r);
				        }
    				}
                    foreach (DataRow r in lst)
                    {
                        r.Delete();
                    }
                    table.PrimaryKey = null;
                    foreach (DataRow r in table.Rows)
                    {
                        // This uses plain Equals rather than IsEqual, so String ids must match
                        // case exactly and the boxed types must agree.
                        if (r.RowState != DataRowState.Deleted && r[clsInfo.IdField].Equals(newidvalue))
                        {
                            Functions.CopyObjectToDataRow(r, obj);
                            r.EndEdit();
                        }
                    }
                }
                else
                {
                    bool rowUpdated = false;

                    foreach (DataRow r in table.Rows)
                    {
                        if (IsEqual(r[clsInfo.IdField], head.IdValue, clsInfo.IdType)) {
                            Functions.CopyObjectToDataRow(r, obj);
                            r.EndEdit();
                            rowUpdated = true;
                        }
                    }

                    // No row with the old id was loaded, so the edited object is inserted as a new
                    // row.
                    if (!rowUpdated)
                    {
                        DataRow r1 = table.NewRow();
                        Functions.CopyObjectToDataRow(r1, obj);
                        r1.EndEdit();
                        table.Rows.Add(r1);
                    }
                }
            }
            else if (head.DataState == DataState.Delete)
            {
                // If no row with the old id was loaded, nothing is deleted and the plain save
                // writes nothing.
                List<DataRow> lst = new List<DataRow>();
                foreach (DataRow r in table.Rows)
                {
                    if (IsEqual(r[clsInfo.IdField], head.IdValue, clsInfo.IdType)) {
				        lst.Add(r);
			        }
				}
                foreach (DataRow r in lst)
                {
                    r.Delete();
                }
            }
        }
        
        /// <summary>
        /// Composite-key counterpart of the SyncData above. Row identity comes from lstnewidvalue,
        /// whose order must match the PrimaryKey columns set in DownLoadData.
        /// </summary>
        private void SyncData(System.Data.DataTable table, ClassInfo clsInfo, object obj, List<object> lstnewidvalue)
        {
            GARRERIA.Global.Interface.IHead head = (GARRERIA.Global.Interface.IHead)obj;
            if (head.DataState == DataState.New)
            {
                DataRow r = table.Rows.Find(lstnewidvalue.ToArray());
                if (r == null)
                {
                    DataRow r1 = table.NewRow();
                    Functions.CopyObjectToDataRow(r1, obj);
                    r1.EndEdit();
                    table.Rows.Add(r1);
                }
                else
                {
                    Functions.CopyObjectToDataRow(r, obj);
                    r.EndEdit();
                }
            }
            else if (head.DataState == DataState.Edit)
            {
				// A single pass copies the object into every row matching the composite values,
				// keeps the last match in dr, and notes whether any loaded row carries the old
				// IdField value.
				bool newKeyRowFound = false;
				bool oldIdFound = false;
				DataRow dr = null;
                foreach (DataRow r in table.Rows) {
                    if (IsEqual(r, clsInfo, lstnewidvalue)) {
						Functions.CopyObjectToDataRow(r, obj);
                        r.EndEdit();
                        newKeyRowFound = true;
						dr = r;
					}
					if (IsEqual(r[clsInfo.IdField], head.IdValue, clsInfo.IdType)) {
						oldIdFound = true;	
					}
				}
				
				// No row matches the composite key, so a new row is inserted. For Guid ids, when
				// the old id is already loaded, the new row gets a fresh Guid instead of the
				// copied id.
				if (!newKeyRowFound) {
					DataRow r1 = table.NewRow();
                    Functions.CopyObjectToDataRow(r1, obj);
					if (oldIdFound && clsInfo.IdType != System.Data.DbType.String && clsInfo.IdType == System.Data.DbType.Guid) {
						r1[clsInfo.IdField] = System.Guid.NewGuid();						
					}
                    r1.EndEdit();
                    table.Rows.Add(r1);
				} else {
					// A composite match exists and the old id is also loaded. String ids leave the
					// copy as it is, Guid ids give the matched row a fresh Guid, and other id
					// types keep the copied value.
					if (oldIdFound && dr != null) {
						if (clsInfo.IdType == System.Data.DbType.String) {
							return;
						} else if (clsInfo.IdType == System.Data.DbType.Guid) {
							dr[clsInfo.IdField] = System.Guid.NewGuid();
						}
					}
				}
            }
            else if (head.DataState == DataState.Delete)
            {
                // Delete matches rows on the composite values rather than on IdField, unlike the
                // single-key version.
                List<DataRow> lst = new List<DataRow>();
                foreach (DataRow r in table.Rows) {
    				if (IsEqual(r, clsInfo, lstnewidvalue)) {
                        lst.Add(r);
                    }
				}
				
                foreach (DataRow r in lst)
                {
                    r.Delete();
                }
            }
        }
        
        #endregion
    }
}
