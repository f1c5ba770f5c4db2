/*
 * Acts as the client side of a data-transfer web service. The constructor sets up the SOAP proxy
 * with credentials from app settings and the workstation id, and computes a site key from WMI
 * network adapter properties. Uploads and downloads pass that workstation id and site key to the
 * service. DownLoadData applies each received change to the local database, through a DataTable
 * merge (Sync) or a raw SQL command, sometimes inside a transaction with a BackLog_Archive row,
 * and then sends a commit statement back. The other public methods are thin service calls whose
 * SOAP faults are parsed, logged through the service and mostly rethrown.
 */
using System;
using System.Collections.Generic;

using System.Data;

using System.DirectoryServices;
using System.IO;
using System.Management;
using System.Xml;

using System.Data.Common;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.OOService;

using GARRERIA.Base.Systems;

using GARRERIA.Global.Utilities;

using GARRERIA.Global.Classes;

using GARRERIA.Global.Interface;

namespace GARRERIA.Base.TransferData
{
    /// <summary>
    /// Holds one proxy, one workstation id and one site key for its whole lifetime; every remote
    /// call in the class goes through the same proxy and credential header.
    /// </summary>
    public class Communicate
    {


        /// <summary>
        /// Web service proxy. Its Url and CredentialSoapHeaderValue are set once in the
        /// constructor, and every remote call below uses them.
        /// </summary>
        private Service mService;

        /// <summary>
        /// Supplies system variables, the local database (DbMain), the exception manager and the
        /// CommunicateManager table checks used while applying downloaded changes.
        /// </summary>
        private GARRERIAMain mFtsmain;
        /// <summary>
        /// Read once from the WORKSTATION_ID system variable. It is sent in the credential header,
        /// with uploads, downloads and commits, and is written at the start of every log message.
        /// </summary>
        private int mWorkStation_Id;
        /// <summary>
        /// The constructor replaces this initial value with the result of GetSiteGUID. Uploads,
        /// downloads and the commit call send it to the service.
        /// </summary>
        string siteGUID = "NOT SUPPORTED";

        /// <summary>
        /// mFtsmain must be assigned before the system variable lookup below, and the header must
        /// be attached before any call on mService.
        /// </summary>
        public Communicate(GARRERIAMain ftsmain, string url)
        {
            mFtsmain = ftsmain;
            mService = new Service();
            mService.Url = url;

            // The unboxing cast requires the system variable to hold a boxed int; any other type
            // throws InvalidCastException here and the object is never built.
            mWorkStation_Id = (int)mFtsmain.SystemVars.GetSystemVar("WORKSTATION_ID");

            // User name and password come from the SERVICE_USER and SERVICE_PASSWORD app settings.
            // The workstation id travels in the same header, so every call made through this proxy
            // identifies the workstation.
            CredentialSoapHeader credentialSoapHeaderValue = new CredentialSoapHeader();
            credentialSoapHeaderValue.UserName = System.Configuration.ConfigurationManager.AppSettings["SERVICE_USER"];
            credentialSoapHeaderValue.PassWord = System.Configuration.ConfigurationManager.AppSettings["SERVICE_PASSWORD"];
            credentialSoapHeaderValue.Id = mWorkStation_Id;

            mService.CredentialSoapHeaderValue = credentialSoapHeaderValue;

            // Runs a WMI query during construction, so building a Communicate object also costs
            // one adapter enumeration, and a second one when the first yields nothing.
            siteGUID = GetSiteGUID();
        }

        #region GetSiteGUID
        //מחשבת את מפתח האתר
        private string GetSiteGUID()
        {
            // Enumerates the network adapter configuration objects and builds a key string from
            // their property values. The scan stops at the first property named IPEnabled. It
            // falls back to GetSiteGUID1 only when the result still equals its starting text.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_networkAdapterConfiguration ");
            string result = "NOT SUPPORTED";
            // The loop returns as soon as it reaches an IPEnabled property, so in practice only
            // the properties before IPEnabled on the first adapter that has one shape the result.
            foreach (ManagementObject queryObj in searcher.Get())
            {
                ManagementObject obj = queryObj as ManagementObject;
                foreach (PropertyData Property in obj.Properties)
                {

                    if (Property.Value != null)
                    {
                        if (Property.Value.ToString() != "")
                        {
                            // Each string or ushort array element is appended followed by " \r\n".
                            // Any other value replaces the whole result. For example, a scalar "X"
                            // followed by the array ["a","b"] gives "Xa \r\nb \r\n", while a later
                            // scalar "Y" resets the result to "Y".
                            switch (Property.Value.GetType().ToString())
                            {
                                // If an array comes before any scalar, its elements are appended
                                // to the initial "NOT SUPPORTED" text rather than replacing it.
                                case "System.String[]":
                                    string[] str = (string[])Property.Value;

                                    foreach (string st in str)
                                    {
                                        result += st + " \r\n";
                                    }
                                    break;

                                case "System.UInt16[]":
                                    ushort[] shortData = (ushort[])Property.Value;

                                    foreach (ushort st in shortData)
                                    {
                                        result += st.ToString() + " \r\n";
                                    }
                                    break;

                                // A scalar overwrites everything gathered so far, including
                                // appended array elements.
                                default:
                                    result = Property.Value.ToString();
                                    break;
                            }
                        }
                    }
                    // The name check runs after the value has been folded in, so the IPEnabled
                    // value itself is part of the returned result.
                    if (Property.Name == "IPEnabled")
                        return result;
                }

            }
            // This comparison is true only when no property value ever changed the result, for
            // example when no adapter is returned or every value is null or empty before the loop
            // ends.
            if (result == "NOT SUPPORTED")
            {
                return GetSiteGUID1();
            }
            else
            {
                return result;
            }

        }

        //מחשבת את מפתח האתר של מחשבים שהתצורה הקודמת לא דרכמה עליהם
        private string GetSiteGUID1()
        {
            // Uses the same accumulation rules as GetSiteGUID: arrays are appended element by
            // element with " \r\n", and scalars replace the result. What differs is the stop
            // condition, tested below.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_networkAdapterConfiguration ");
            string result = "NOT SUPPORTED";
            foreach (ManagementObject queryObj in searcher.Get())
            {
                ManagementObject obj = queryObj as ManagementObject;
                foreach (PropertyData Property in obj.Properties)
                {

                    if (Property.Value != null)
                    {
                        if (Property.Value.ToString() != "")
                        {
                            switch (Property.Value.GetType().ToString())
                            {
                                case "System.String[]":
                                    string[] str = (string[])Property.Value;

                                    foreach (string st in str)
                                    {
                                        result += st + " \r\n";
                                    }
                                    break;

                                case "System.UInt16[]":
                                    ushort[] shortData = (ushort[])Property.Value;

                                    foreach (ushort st in shortData)
                                    {
                                        result += st.ToString() + " \r\n";
                                    }
                                    break;

                                default:
                                    result = Property.Value.ToString();
                                    break;
                            }
                        }
                    }
                    // The early return fires only for a property whose name equals this text.
                    // Otherwise the loops run through every property of every adapter, and the
                    // accumulated value at the end is returned.
                    if (Property.Name == "NOT SUPPORTED")
                        return result;
                }

            }
            // When the adapters give nothing usable, the result is still the initial text and is
            // stored as the site key.
            return result;
        }
        #endregion

        /// <summary>
        /// Reports reachability: the service's Ping answer, or false when the call throws for any
        /// reason, so callers never see an exception from here.
        /// </summary>
        public bool Ready()
        {
            try
            {
                return mService.Ping();
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Sends the message to the service's logging method. Every catch block below calls this,
        /// so a failure here would replace the exception being handled.
        /// </summary>
        public void LogExceptions(string message)
        {
            mService.LogExceptions(message);
        }

        /// <summary>
        /// Serializes the DataInfo with BinaryFormatter into memory and sends the bytes along with
        /// the workstation id and site key. Failures are logged remotely and then rethrown
        /// unchanged.
        /// </summary>
        public void UpLoadData(DataInfo data, string tablename)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // DataInfo and everything it references must be serializable, or Serialize throws
                // and the general catch logs and rethrows.
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(ms, data);
                ms.Flush();
                // Rewinding is needed because Serialize leaves the position at the end; reading
                // from there would copy no bytes into the buffer.
                ms.Position = 0;

                long size = ms.Length;
                Byte[] buffer = new System.Byte[size];
                // The buffer is sized to the whole stream and read in one call; the returned byte
                // count is not checked.
                int retval = ms.Read(buffer, 0, (int)ms.Length);

                // The server receives the raw serialized bytes, the workstation id and the site
                // key computed in the constructor.
                mService.UpLoadData(buffer, mWorkStation_Id, siteGUID);
            }
            catch (SoapException e)
            {
                // The SOAP fault detail is expected to contain an OpenError element in the service
                // namespace, with Message, StackTrace and Source children. This same parsing block
                // is repeated in every method below that catches SoapException.
                System.Xml.XmlDocument message = new XmlDocument();
                message.LoadXml(e.Detail.OuterXml);

                XmlNamespaceManager ns = new XmlNamespaceManager(message.NameTable);
                ns.AddNamespace("openerror", "http://garreria/webservice/");
                // If the detail has no OpenError element, node is null, and the next line throws
                // NullReferenceException in place of the SOAP fault.
                XmlNode node = message.DocumentElement.SelectSingleNode("//openerror:OpenError", ns);

                // The child names carry no prefix, so XPath matches them only as elements in no
                // namespace.
                string mMessage = node.SelectSingleNode("Message", ns).InnerText;
                string StackTrace = node.SelectSingleNode("StackTrace", ns).InnerText;
                string mSource = node.SelectSingleNode("Source", ns).InnerText;

                LogExceptions(string.Concat("Worksation_Id:", mWorkStation_Id.ToString(), tablename, "\r\n1)Function : UpLoadData (Communicate) \r\n", mMessage, " \r\n", StackTrace, " \r\n", mSource));
                // A bare throw rethrows the original SoapException with its stack trace intact
                // once the details are logged.
                throw;
            }
            catch (Exception e)
            {
                // SoapException derives from Exception, but the more specific catch above takes
                // SOAP faults first, so this block sees only other failures.
                LogExceptions(string.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\nTablename:", tablename, " - ", e.Message));
                throw;
            }

        }

        #region DownLoadData
        /// <summary>
        /// Pulls pending changes for this workstation, applies each one to the local database in
        /// order, then asks the service to commit. It returns true only when at least one row was
        /// received and all of them were applied. An exception on any row stops the loop, skips the
        /// commit call and is logged and rethrown.
        /// </summary>
        public bool DownLoadData()
        {
            string Classname = string.Empty;
            string IdValue = string.Empty;
            string DataStateText = string.Empty;
            string Condition = string.Empty;

            string IdType = string.Empty;

            try
            {
                Global.Classes.DataInfo data = null;

                // Both integer arguments come from the same WORKSTATION_ID value: one read in the
                // constructor, the other read again here.
                Byte[] buffer = mService.DownLoadData(mWorkStation_Id, (int)mFtsmain.SystemVars.GetSystemVar("WORKSTATION_ID"), siteGUID);

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The custom binder controls which types BinaryFormatter resolves while
                    // turning the downloaded bytes back into a DataInfo.
                    bf.Binder = new DataInfoBinder();
                    data = (GARRERIA.Global.Classes.DataInfo)bf.Deserialize(ms);
                }

                // A null payload or an empty row list returns false without calling the service's
                // Commit.
                if (data != null)
                {
                    if (data.Rows.Count > 0)
                    {
                        // A single DataSet is shared by every row in the batch. Each table is
                        // loaded into it by name and cleared after use, so the next row for the
                        // same table starts from an empty table with the same columns.
                        DataSet dt = new DataSet();

                        foreach (DataLog row in data.Rows)
                        {
                            // The lookup key is the row's table name in upper case. A name with no
                            // registered entry makes ci null, and the next line throws
                            // NullReferenceException, which the general catch logs and rethrows.
                            ClassInfo ci = Global.Classes.Registrator.Hash[row.TableName.ToUpper()] as ClassInfo;

                            // Default rows carry a zipped XML object that is merged into the table
                            // through Sync. Any other transfer type carries a zipped XML
                            // Global.Command that is executed as SQL.
                            if (ci.TransferType == TransferType.Default)
                            {
                                //בקשה לשינוי בודד
                                object Value = Functions.FromXml(Functions.UnZip(row.ObjectValue), ci.Type);

                                // The object must implement IHead; its IdValue and DataState
                                // decide which rows Sync inserts, updates or deletes.
                                IHead ih = (IHead)Value;

                                // These locals exist for error reporting; only Classname ends up
                                // in the log messages in the catch blocks.
                                Classname = ci.TableName;
                                IdValue = ih.IdValue.ToString();
                                DataStateText = ih.DataState.ToString();
                                IdType = ci.IdType.ToString();



                                // With no extra id fields, rows are matched on the single id
                                // column. Otherwise the composite key in IdFieldEx is used, with
                                // the single id column as a second match.
                                if (ci.IdFieldEx.Count == 0)//מפתח ראשי רגיל
                                {


                                    // Loads both the row with the incoming id and the row with the
                                    // id GetNewIdValue maps it to. For table T and IdField ID this
                                    // gives " SELECT * FROM T WHERE ID = @ID OR ID = @ID_1".
                                    Condition = string.Concat(" SELECT * FROM ", ci.TableName, " WHERE ", ci.IdField, " = @", ci.IdField, " OR ", ci.IdField, " = @", ci.IdField, "_1");

                                    DbCommand cm = mFtsmain.DbMain.GetSqlStringCommand(Condition);
                                    // Int32 and Int64 keys keep their type; every other id type,
                                    // including strings and Guids, is passed as DbType.Double.
                                    if (ci.IdType == DbType.Int32)
                                    {
                                        mFtsmain.DbMain.AddInParameter(cm, ci.IdField, DbType.Int32, ih.IdValue);
                                    }
                                    else if (ci.IdType == DbType.Int64)
                                    {
                                        mFtsmain.DbMain.AddInParameter(cm, ci.IdField, DbType.Int64, ih.IdValue);
                                    }
                                    else
                                    {
                                        mFtsmain.DbMain.AddInParameter(cm, ci.IdField, DbType.Double, ih.IdValue);
                                    }

                                    // Sync later compares rows against this value to decide
                                    // whether an update changes a row's id.
                                    object newID = Functions.GetNewIdValue(Value, ci.IdField, ih.IdValue);
                                    if (ci.IdType == DbType.Int32)
                                    {
                                        mFtsmain.DbMain.AddInParameter(cm, ci.IdField + "_1", DbType.Int32, newID);
                                    }
                                    else if (ci.IdType == DbType.Int64)
                                    {
                                        mFtsmain.DbMain.AddInParameter(cm, ci.IdField + "_1", DbType.Int64, newID);
                                    }
                                    else
                                    {
                                        mFtsmain.DbMain.AddInParameter(cm, ci.IdField + "_1", DbType.Double, newID);
                                    }

                                    // Fills the DataSet table named after ci.TableName, creating
                                    // it on first use for that table.
                                    mFtsmain.DbMain.LoadDataSet(cm, dt, ci.TableName);

                                    try
                                    {
                                        // Rows.Find in Sync needs this primary key. A failure,
                                        // such as a column missing from the result or duplicate
                                        // ids among the loaded rows, is logged with the table and
                                        // field names and rethrown.
                                        dt.Tables[ci.TableName].PrimaryKey = new DataColumn[] { dt.Tables[ci.TableName].Columns[ci.IdField] };
                                    }
                                    catch (Exception)
                                    {
                                        mFtsmain.ExceptionManager.LogError(string.Concat(ci.TableName, " - ", ci.IdField));
                                        throw;
                                    }

                                    // Sync only edits the in-memory table; the database is written
                                    // later, in the transactional archive path or the UpdateTable
                                    // call after it.
                                    Sync(dt.Tables[ci.TableName], ci, Value, newID);

                                }
                                else // יש לנו מפתח נתון שהוא יותר ממשתנה אחד
                                {
                                    // Starting with "1 = 1" lets every key field be appended with
                                    // the same " AND " prefix.
                                    Condition = string.Concat("SELECT * FROM ", ci.TableName, " WHERE (1 = 1");
                                    foreach (IdField field in ci.IdFieldEx)
                                    {
                                        Condition = String.Concat(Condition, " AND ", field.Field, " = @", field.Field);
                                    }

                                    // With key fields A and B and IdField ID the text becomes
                                    // "SELECT * FROM T WHERE (1 = 1 AND A = @A AND B = @B) OR (ID
                                    // = @ID)".
                                    Condition = String.Concat(Condition, ") OR (", ci.IdField, " = @", ci.IdField, ")");
                                    DbCommand cm = mFtsmain.DbMain.GetSqlStringCommand(Condition);

                                    // Values are added in IdFieldEx order. Both Compare(DataRow,
                                    // ClassInfo, List) and Rows.Find in the composite Sync depend
                                    // on that order matching the key columns.
                                    List<object> newID = new List<object>();

                                    foreach (IdField field in ci.IdFieldEx)
                                    {
                                        newID.Add(Functions.GetNewIdValue(Value, field.Field, ih.IdValue));

                                        if (field.Type == DbType.Int32)
                                        {
                                            mFtsmain.DbMain.AddInParameter(cm, field.Field, DbType.Int32, newID[newID.Count - 1]);
                                        }
                                        else if (field.Type == DbType.Int64)
                                        {
                                            mFtsmain.DbMain.AddInParameter(cm, field.Field, DbType.Int64, newID[newID.Count - 1]);
                                        }
                                        else
                                        {
                                            mFtsmain.DbMain.AddInParameter(cm, field.Field, DbType.Double, newID[newID.Count - 1]);
                                        }

                                    }

                                    if (ci.IdType == DbType.Int32)
                                    {
                                        mFtsmain.DbMain.AddInParameter(cm, ci.IdField, DbType.Int32, ih.IdValue);
                                    }
                                    else if (ci.IdType == DbType.Int64)
                                    {
                                        mFtsmain.DbMain.AddInParameter(cm, ci.IdField, DbType.Int64, ih.IdValue);
                                    }
                                    else
                                    {
                                        mFtsmain.DbMain.AddInParameter(cm, ci.IdField, DbType.Double, ih.IdValue);
                                    }



                                    mFtsmain.DbMain.LoadDataSet(cm, dt, ci.TableName);


                                    // The primary key columns are added in the same IdFieldEx
                                    // order as newID, so Rows.Find on newID.ToArray() lines up
                                    // column by column.
                                    List<DataColumn> PK = new List<DataColumn>();

                                    foreach (IdField field in ci.IdFieldEx)
                                    {
                                        PK.Add(dt.Tables[ci.TableName].Columns[field.Field]);
                                    }

                                    try
                                    {
                                        // A failure, such as a key column missing from the result
                                        // or duplicate key values among the loaded rows, is logged
                                        // with the table and single id field names and rethrown.
                                        dt.Tables[ci.TableName].PrimaryKey = PK.ToArray();
                                    }
                                    catch (Exception)
                                    {
                                        mFtsmain.ExceptionManager.LogError(string.Concat(ci.TableName, " - ", ci.IdField));
                                        throw;
                                    }
                                    // The List overload of Sync matches rows on the composite key
                                    // instead of the single id.
                                    Sync(dt.Tables[ci.TableName], ci, Value, newID);

                                }


                                // Archiving applies only on a site that is not a child site, for
                                // tables that IsNameField accepts. It also needs one of three
                                // pairings of table check and data state: IsUpTEMP with Insert,
                                // IsUpSYSOPR with Update, or IsUpFiles with Insert.
                                if (!mFtsmain.IsChildSite)
                                {
                                    if (mFtsmain.CommunicateManager.IsNameField(row.TableName))
                                    {
                                        // When none of the three pairings holds, control falls
                                        // through to the non-transactional UpdateTable below.
                                        if ((mFtsmain.CommunicateManager.IsUpTEMP(row.TableName) && ih.DataState == DataState.Insert) ||
                                            (mFtsmain.CommunicateManager.IsUpSYSOPR(row.TableName) && ih.DataState == DataState.Update) ||
                                        (mFtsmain.CommunicateManager.IsUpFiles(row.TableName) && ih.DataState == DataState.Insert))
                                        {
                                            // Loads the whole archive table so that UpdateTable
                                            // has a table with the archive's schema to hold the
                                            // new row.
                                            mFtsmain.DbMain.LoadDataSet(mFtsmain.DbMain.GetSqlStringCommand("SELECT * FROM " + Global.Collections.SystemTables.BackLog_Archive), dt, Global.Collections.SystemTables.BackLog_Archive);

                                            // The BACKLOG system variable overrides the default
                                            // limit when it is set and not DBNull. Its value is
                                            // converted with Convert.ToInt32.
                                            int ret = GARRERIA.Global.Consts.DefValues.BackLog_Limit;
                                            object oBacklog = mFtsmain.SystemVars.GetSystemVar("BACKLOG");
                                            if (oBacklog != null && oBacklog != System.DBNull.Value)
                                            {
                                                ret = System.Convert.ToInt32(oBacklog);
                                            }
                                            DataRow dr = dt.Tables[Global.Collections.SystemTables.BackLog_Archive].NewRow();
                                            dr[Global.Consts.TableColumnNames.BackLog_Archive.TableName] = row.TableName;
                                            // DateTime.Today stores the date at midnight, not the
                                            // exact moment the change was applied.
                                            dr[Global.Consts.TableColumnNames.BackLog_Archive.ExecuteTime] = DateTime.Today;
                                            dr[Global.Consts.TableColumnNames.BackLog_Archive.Value] = row.ObjectValue;
                                            // The source workstation comes from
                                            // WebConfigReader.Proxy, not from mWorkStation_Id.
                                            dr[Global.Consts.TableColumnNames.BackLog_Archive.WorkStationSource] = WebConfigReader.Proxy.WorkStation_Id;
                                            dr[Global.Consts.TableColumnNames.BackLog_Archive.User_Id] = row.User_Id;
                                            // The marker is " ex " repeated ret times; for ret = 3
                                            // that is " ex  ex  ex ", and ret of zero or less
                                            // leaves it empty.
                                            string ex = string.Empty;
                                            // Built by repeated concatenation, so the cost grows
                                            // with the square of the limit.
                                            for (int i = 0; i < ret; i++)
                                            {
                                                ex = String.Concat(ex, @" ex ");
                                            }
                                            dr[Global.Consts.TableColumnNames.BackLog_Archive.Excuted] = ex;

                                            dr.EndEdit();
                                            dt.Tables[Global.Collections.SystemTables.BackLog_Archive].Rows.Add(dr);

                                            // Declared outside the try so that both catch blocks
                                            // can roll back a transaction that had already been
                                            // started.
                                            DbTransaction tran = null;
                                            try
                                            {
                                                using (DbConnection Con = mFtsmain.DbMain.CreateConnection())
                                                {
                                                    Con.Open();
                                                    // The table change and the archive insert are given
                                                    // the same transaction so that they commit or roll
                                                    // back together.
                                                    tran = Con.BeginTransaction();

                                                    if (ci.IdFieldEx.Count == 0)//מפתח ראשי רגיל
                                                    {


                                                        // The single-key and composite-key forms differ only
                                                        // in the key used to build the update and delete
                                                        // commands: IdField in one case, IdFields in the
                                                        // other.
                                                        int retval1 = mFtsmain.DbMain.UpdateTable(dt.Tables[ci.TableName], mFtsmain.DbMain.CreateInsertCommand(ci.TableName, dt.Tables[ci.TableName]),
                                                                    mFtsmain.DbMain.CreateUpdateCommand(ci.TableName, dt.Tables[ci.TableName], ci.IdField),
                                                                    mFtsmain.DbMain.CreateDeleteCommand(ci.TableName, dt.Tables[ci.TableName], ci.IdField), tran);
                                                    }
                                                    else
                                                    {
                                                        int retval1 = mFtsmain.DbMain.UpdateTable(dt.Tables[ci.TableName], mFtsmain.DbMain.CreateInsertCommand(ci.TableName, dt.Tables[ci.TableName]),
                                                                        mFtsmain.DbMain.CreateUpdateCommand(ci.TableName, dt.Tables[ci.TableName], ci.IdFields),
                                                                        mFtsmain.DbMain.CreateDeleteCommand(ci.TableName, dt.Tables[ci.TableName], ci.IdFields), tran);
                                                    }

                                                    // The archive's insert command is built with its Id
                                                    // column passed as an extra argument, and its update
                                                    // and delete commands are keyed on that same Id
                                                    // column.
                                                    int retval2 = mFtsmain.DbMain.UpdateTable(dt.Tables[Global.Collections.SystemTables.BackLog_Archive],
                                                        mFtsmain.DbMain.CreateInsertCommand(Global.Collections.SystemTables.BackLog_Archive, dt.Tables[Global.Collections.SystemTables.BackLog_Archive], Global.Consts.TableColumnNames.BackLog_Archive.Id),
                                                        mFtsmain.DbMain.CreateUpdateCommand(Global.Collections.SystemTables.BackLog_Archive, dt.Tables[Global.Collections.SystemTables.BackLog_Archive], Global.Consts.TableColumnNames.BackLog_Archive.Id, Global.Consts.TableColumnNames.BackLog_Archive.Id),
                                                        mFtsmain.DbMain.CreateDeleteCommand(Global.Collections.SystemTables.BackLog_Archive, dt.Tables[Global.Collections.SystemTables.BackLog_Archive], Global.Consts.TableColumnNames.BackLog_Archive.Id), tran);

                                                    // AcceptChanges runs only after a successful commit,
                                                    // so on failure the pending row states are still in
                                                    // the DataSet when the exception leaves.
                                                    tran.Commit();
                                                    dt.AcceptChanges();

                                                    // Both tables are cleared so the next downloaded row
                                                    // reloads fresh data into an empty table.
                                                    dt.Tables[ci.TableName].Clear();
                                                    dt.Tables[Global.Collections.SystemTables.BackLog_Archive].Clear();

                                                }
                                                // Skips the plain UpdateTable below, because this
                                                // row has already been written inside the
                                                // transaction.
                                                continue;
                                            }
                                            catch (SoapException)
                                            {
                                                try
                                                {
                                                    // A failing rollback is swallowed, so the original
                                                    // exception is the one rethrown. The SoapException
                                                    // and general catch blocks behave the same way.
                                                    if (tran != null) tran.Rollback();
                                                }
                                                catch (Exception)
                                                {

                                                }
                                                // Rethrows to the outer handlers, which log the
                                                // failure with the class name and rethrow again,
                                                // ending the whole download.
                                                throw;
                                            }
                                            catch (Exception)
                                            {
                                                try
                                                {
                                                    if (tran != null) tran.Rollback();
                                                }
                                                catch (Exception)
                                                {

                                                }
                                                throw;
                                            }

                                        }
                                    }

                                }

                                // This is the usual write path for default rows that were not
                                // archived above.
                                if (ci.IdFieldEx.Count == 0)//מפתח ראשי רגיל
                                {
                                    // UpdateBehavior.Continue lets the adapter keep updating the
                                    // remaining rows when one row fails, and no transaction is
                                    // used.
                                    int retval = mFtsmain.DbMain.UpdateTable(dt.Tables[ci.TableName], mFtsmain.DbMain.CreateInsertCommand(ci.TableName, dt.Tables[ci.TableName]),
                                                mFtsmain.DbMain.CreateUpdateCommand(ci.TableName, dt.Tables[ci.TableName], ci.IdField),
                                                mFtsmain.DbMain.CreateDeleteCommand(ci.TableName, dt.Tables[ci.TableName], ci.IdField), UpdateBehavior.Continue);
                                }
                                else
                                {
                                    int retval = mFtsmain.DbMain.UpdateTable(dt.Tables[ci.TableName], mFtsmain.DbMain.CreateInsertCommand(ci.TableName, dt.Tables[ci.TableName]),
                                                mFtsmain.DbMain.CreateUpdateCommand(ci.TableName, dt.Tables[ci.TableName], ci.IdFields),
                                                mFtsmain.DbMain.CreateDeleteCommand(ci.TableName, dt.Tables[ci.TableName], ci.IdFields), UpdateBehavior.Continue);
                                }

                                // Marks the saved rows as unchanged, then empties the table so the
                                // next row for this table is loaded and matched from scratch.
                                dt.AcceptChanges();
                                dt.Tables[ci.TableName].Clear();

                            }
                            else //הוראה מבוקרת
                            {
                                // The payload is a zipped XML command whose text and parameters
                                // are run as given. Sync is not used in this branch.
                                Global.Command sqlCommand = (Global.Command)Functions.FromXml(Functions.UnZip(row.ObjectValue), ci.Type);
                                DbCommand command = mFtsmain.DbMain.GetSqlStringCommand(sqlCommand.CommandText);
                                // Each parameter keeps the name, DbType and value carried in the
                                // command.
                                foreach (Global.Parameter p in sqlCommand.Parameters)
                                {
                                    mFtsmain.DbMain.AddInParameter(command, p.ParameterName, p.DbType, p.Value);
                                }

                                // Unlike the default branch, only IsNameField decides here;
                                // neither IsChildSite nor the data state is checked.
                                if (mFtsmain.CommunicateManager.IsNameField(row.TableName))
                                {
                                    // Builds the archive row with the same fields and the same "
                                    // ex " marker as the default branch.
                                    mFtsmain.DbMain.LoadDataSet(mFtsmain.DbMain.GetSqlStringCommand("SELECT * FROM " + Global.Collections.SystemTables.BackLog_Archive), dt, Global.Collections.SystemTables.BackLog_Archive);

                                    int ret = GARRERIA.Global.Consts.DefValues.BackLog_Limit;
                                    object oBacklog = mFtsmain.SystemVars.GetSystemVar("BACKLOG");
                                    if (oBacklog != null && oBacklog != System.DBNull.Value)
                                    {
                                        ret = System.Convert.ToInt32(oBacklog);
                                    }
                                    DataRow dr = dt.Tables[Global.Collections.SystemTables.BackLog_Archive].NewRow();
                                    dr[Global.Consts.TableColumnNames.BackLog_Archive.TableName] = row.TableName;
                                    dr[Global.Consts.TableColumnNames.BackLog_Archive.ExecuteTime] = DateTime.Today;
                                    dr[Global.Consts.TableColumnNames.BackLog_Archive.Value] = row.ObjectValue;
                                    dr[Global.Consts.TableColumnNames.BackLog_Archive.WorkStationSource] = WebConfigReader.Proxy.WorkStation_Id;
                                    dr[Global.Consts.TableColumnNames.BackLog_Archive.User_Id] = row.User_Id;
                                    string ex = string.Empty;
                                    for (int i = 0; i < ret; i++)
                                    {
                                        ex = String.Concat(ex, @" ex ");
                                    }
                                    dr[Global.Consts.TableColumnNames.BackLog_Archive.Excuted] = ex;

                                    dr.EndEdit();
                                    dt.Tables[Global.Collections.SystemTables.BackLog_Archive].Rows.Add(dr);

                                    // The command and the archive insert share one transaction, so
                                    // either both are stored or neither is.
                                    DbTransaction tran = null;
                                    try
                                    {
                                        using (DbConnection Con = mFtsmain.DbMain.CreateConnection())
                                        {
                                            Con.Open();
                                            tran = Con.BeginTransaction();

                                            // The affected row count is not checked; a command
                                            // that changes nothing still commits along with its
                                            // archive row.
                                            int retval = mFtsmain.DbMain.ExecuteNonQuery(command, tran);
                                            int retval1 = mFtsmain.DbMain.UpdateTable(dt.Tables[Global.Collections.SystemTables.BackLog_Archive],
                                                            mFtsmain.DbMain.CreateInsertCommand(Global.Collections.SystemTables.BackLog_Archive, dt.Tables[Global.Collections.SystemTables.BackLog_Archive], Global.Consts.TableColumnNames.BackLog_Archive.Id),
                                                            mFtsmain.DbMain.CreateUpdateCommand(Global.Collections.SystemTables.BackLog_Archive, dt.Tables[Global.Collections.SystemTables.BackLog_Archive], Global.Consts.TableColumnNames.BackLog_Archive.Id, Global.Consts.TableColumnNames.BackLog_Archive.Id),
                                                            mFtsmain.DbMain.CreateDeleteCommand(Global.Collections.SystemTables.BackLog_Archive, dt.Tables[Global.Collections.SystemTables.BackLog_Archive], Global.Consts.TableColumnNames.BackLog_Archive.Id), tran);

                                            tran.Commit();
                                            dt.AcceptChanges();

                                            dt.Tables[Global.Collections.SystemTables.BackLog_Archive].Clear();

                                        }
                                        // Moves on to the next row, skipping the plain
                                        // ExecuteNonQuery in the else branch.
                                        continue;
                                    }
                                    catch (SoapException)
                                    {
                                        try
                                        {
                                          if (tran != null)  tran.Rollback();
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
                                            if (tran !=null) tran.Rollback();
                                        }
                                        catch (Exception)
                                        {

                                        }

                                        throw;
                                    }

                                }
                                else
                                {
                                    // Runs outside any transaction, with nothing archived.
                                    int retval = mFtsmain.DbMain.ExecuteNonQuery(command);

                                }
                            }



                        }

                        // For workstation id 7 this builds "UPDATE <table> SET <LAST_NO> = 6 WHERE
                        // <LAST_NO> < 8 AND <WSTW_ID> = '7' " followed by the Condition text
                        // carried in the DataInfo.
                        string s5sele = String.Concat("UPDATE " + Global.Collections.SystemTables.Worksation_Data + " SET " + Global.Consts.SqlNames.WSTW_LAST_NO + " = ",
                            System.Convert.ToString(mWorkStation_Id - 1),
                            " WHERE " + Global.Consts.SqlNames.WSTW_LAST_NO + " < ",
                            System.Convert.ToString(mWorkStation_Id + 1),
                            " AND " + Global.Consts.SqlNames.WSTW_ID + " = '",
                            mWorkStation_Id.ToString(),
                            "' ",
                            data.Condition);

                        // The service runs this statement only after every row has been applied;
                        // an exception on any row skips the call entirely.
                        mService.Commit(s5sele, mWorkStation_Id, siteGUID);

                        return true;
                    }
                }

                // Reached when the payload is null or has no rows.
                return false;
            }
            catch (SoapException e)
            {
                System.Xml.XmlDocument message = new XmlDocument();
                message.LoadXml(e.Detail.OuterXml);

                XmlNamespaceManager ns = new XmlNamespaceManager(message.NameTable);
                ns.AddNamespace("openerror", "http://garreria/webservice/");
                XmlNode node = message.DocumentElement.SelectSingleNode("//openerror:OpenError", ns);

                string mMessage = node.SelectSingleNode("Message", ns).InnerText;
                string StackTrace = node.SelectSingleNode("StackTrace", ns).InnerText;
                string mSource = node.SelectSingleNode("Source", ns).InnerText;

                // Classname holds the table of the last default row that got far enough to set it,
                // which helps locate the row that failed. It stays empty if the failure came
                // before any row set it or in a command row.
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\nClassname:", Classname, mMessage, " \r\n", StackTrace, " \r\n", mSource));

                throw;
            }
            catch (Exception e)
            {
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\nClassname:", Classname, e.Message, e.StackTrace));
                throw;
            }

        }
        #endregion

        /// <summary>
        /// Runs the SQL through the service and decompresses the returned payload into a DataTable
        /// with Functions.DeCompressDataTableGlobal.
        /// </summary>
        public DataTable DoLoadDataTable(string sql, string tablename)
        {
            try
            {
                return Functions.DeCompressDataTableGlobal(mService.DoLoadDataTable(sql, tablename));
            }
            catch (SoapException e)
            {
                System.Xml.XmlDocument message = new XmlDocument();
                message.LoadXml(e.Detail.OuterXml);

                XmlNamespaceManager ns = new XmlNamespaceManager(message.NameTable);
                ns.AddNamespace("openerror", "http://garreria/webservice/");
                XmlNode node = message.DocumentElement.SelectSingleNode("//openerror:OpenError", ns);

                string mMessage = node.SelectSingleNode("Message", ns).InnerText;
                string StackTrace = node.SelectSingleNode("StackTrace", ns).InnerText;
                string mSource = node.SelectSingleNode("Source", ns).InnerText;

                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n1)Function : DoLoadDataTable (Communicate) \r\n", mMessage, " \r\n", StackTrace, " \r\n", mSource));
                throw;
            }
            catch (Exception e)
            {
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n2)Function : DoLoadDataTable (Communicate) \r\n", e.Message));
                throw;
            }
        }

        /// <summary>
        /// Returns the service's cache version number. Errors are logged through the service and
        /// rethrown.
        /// </summary>
        public int GetCacheVersion()
        {
            try
            {
                return mService.GetCacheVersion();
            }
            catch (SoapException e)
            {

                System.Xml.XmlDocument message = new XmlDocument();
                message.LoadXml(e.Detail.OuterXml);

                XmlNamespaceManager ns = new XmlNamespaceManager(message.NameTable);
                ns.AddNamespace("openerror", "http://garreria/webservice/");
                XmlNode node = message.DocumentElement.SelectSingleNode("//openerror:OpenError", ns);

                string mMessage = node.SelectSingleNode("Message", ns).InnerText;
                string StackTrace = node.SelectSingleNode("StackTrace", ns).InnerText;
                string mSource = node.SelectSingleNode("Source", ns).InnerText;

                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n1)Function : GetCacheVersion (Communicate) \r\n", mMessage, " \r\n", StackTrace, " \r\n", mSource));
                throw;
            }
            catch (Exception e)
            {
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n2)Function : GetCacheVersion (Communicate) \r\n", e.Message));
                throw;
            }
        }

        /// <summary>
        /// Same as GetCacheVersion, but for the cache named by the caller.
        /// </summary>
        public int GetNameCacheVersion(string cachename)
        {
            try
            {
                return mService.GetNameCacheVersion(cachename);
            }
            catch (SoapException e)
            {

                System.Xml.XmlDocument message = new XmlDocument();
                message.LoadXml(e.Detail.OuterXml);

                XmlNamespaceManager ns = new XmlNamespaceManager(message.NameTable);
                ns.AddNamespace("openerror", "http://garreria/webservice/");
                XmlNode node = message.DocumentElement.SelectSingleNode("//openerror:OpenError", ns);

                string mMessage = node.SelectSingleNode("Message", ns).InnerText;
                string StackTrace = node.SelectSingleNode("StackTrace", ns).InnerText;
                string mSource = node.SelectSingleNode("Source", ns).InnerText;

                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n1)Function : GetNameCacheVersion (Communicate) \r\n", mMessage, " \r\n", StackTrace, " \r\n", mSource));
                throw;
            }
            catch (Exception e)
            {
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n2)Function : GetNameCacheVersion (Communicate) \r\n", e.Message));
                throw;
            }
        }








        #region on
        /// <summary>
        /// Compares two key values: strings ignoring case through ToUpper, Guids through their
        /// Functions.ToString forms, and everything else through Equals. Equals on boxed values is
        /// type-sensitive, so a boxed int 5 does not equal a boxed long 5.
        /// </summary>
        private bool Compare(object l, object r, DbType Etype)
        {
            // A null l throws NullReferenceException on ToString, in both the String and default
            // branches.
            if (Etype == DbType.String)
            {
                return l.ToString().ToUpper() == r.ToString().ToUpper();
            }
            else if (Etype == DbType.Guid)
            {
                return Functions.ToString(l) == Functions.ToString(r);
            }

            // Equals here is the virtual override of the boxed value.
            return l.Equals(r);
        }

        /// <summary>
        /// Walks IdFieldEx in order and compares each column of the row with the value at the same
        /// index in r; the first mismatch returns false. The index pairing assumes r was filled in
        /// IdFieldEx order, as DownLoadData does.
        /// </summary>
        private bool Compare(DataRow l, ClassInfo Ci, List<object> r)
        {
            int i = 0;
            // If r has fewer values than there are key fields, r[i] throws
            // ArgumentOutOfRangeException.
            foreach (IdField field in Ci.IdFieldEx)
            {
                if (!Compare(l[field.Field], r[i], field.Type))
                {
                    return false;
                }
                i++;
            }
            return true;
        }

        /// <summary>
        /// Merges one object into the loaded rows of a single-key table by DataState: Insert adds
        /// or overwrites, Update edits in place or moves the data to the row with the new id, and
        /// Delete marks the matching rows deleted. Any other state leaves the table untouched.
        /// </summary>
        private void Sync(DataTable table, ClassInfo Ci, object Value, object oNewID)
        {
            IHead ih = (IHead)Value;
            // Insert is handled as an upsert, so a change delivered twice overwrites the row
            // rather than adding a duplicate.
            if (ih.DataState == DataState.Insert)
            {
                // Rows.Find needs the primary key that DownLoadData set on the id column; without
                // it Find throws MissingPrimaryKeyException.
                DataRow dr = table.Rows.Find(ih.IdValue);

                if (dr == null)
                {
                    dr = table.NewRow();
                    Functions.CopyObjectToDataRow(dr, Value);
                    dr.EndEdit();
                    table.Rows.Add(dr);
                }
                else
                {
                    Functions.CopyObjectToDataRow(dr, Value);
                    dr.EndEdit();
                }
            }
            else if (ih.DataState == DataState.Update)
            {
                // blnEdit becomes true only when the id changes and a row carrying the new id was
                // loaded.
                bool blnEdit = false;

                // Plain Equals is used here, so an id that is equal in value but has a different
                // boxed type counts as changed.
                if (!ih.IdValue.Equals(oNewID))
                {
                    foreach (DataRow System1 in table.Rows)
                    {
                        if (Compare(System1[Ci.IdField], oNewID, Ci.IdType))
                        {
                            blnEdit = true;
                        }
                    }
                }

                // Example: old id 10, new id 15, with loaded rows 10 and 15. Row 10 is deleted and
                // the object's data is copied onto row 15.
                if (blnEdit == true)
                {
                    List<DataRow> drs = new List<DataRow>();
                    foreach (DataRow System1 in table.Rows)
                    {
                        if (Compare(System1[Ci.IdField], ih.IdValue, Ci.IdType))
                        {
                            drs.Add(System1);
                        }
                    }
                    // Rows are collected first and deleted afterwards so the Rows collection is
                    // not changed while the foreach is enumerating it.
                    foreach (DataRow System1 in drs)
                    {
                        System1.Delete();
                    }

                    // The primary key constraint is dropped before the object's data is copied
                    // onto the row with the new id.
                    table.PrimaryKey = null;
                    foreach (DataRow System1 in table.Rows)
                    {
                        if ((System1.RowState != DataRowState.Deleted))
                        {
                            // Rows already deleted are skipped, because reading a field of a
                            // deleted row throws DeletedRowInaccessibleException.
                            if (System1[Ci.IdField].Equals(oNewID))
                            {
                                Functions.CopyObjectToDataRow(System1, Value);
                                System1.EndEdit();
                            }
                        }
                    }
                }
                else
                {
                    // Without an id change, every row with the old id is overwritten. If no such
                    // row was loaded, the update is applied as a new row.
                    bool blnNewRow = false;
                    foreach (DataRow System1 in table.Rows)
                    {
                        if (Compare(System1[Ci.IdField], ih.IdValue, Ci.IdType))
                        {
                            Functions.CopyObjectToDataRow(System1, Value);
                            System1.EndEdit();
                            blnNewRow = true;
                        }
                    }

                    // A missing row is inserted rather than the update being dropped.
                    if (blnNewRow == false)
                    {
                        DataRow dr = table.NewRow();
                        Functions.CopyObjectToDataRow(dr, Value);

                        dr.EndEdit();
                        table.Rows.Add(dr);

                    }
                }


            }
            else if (ih.DataState == DataState.Delete)
            {
                // Only rows with the old id are removed; rows loaded through the new id are kept.
                List<DataRow> drs = new List<DataRow>();
                foreach (DataRow System1 in table.Rows)
                {
                    if (Compare(System1[Ci.IdField], ih.IdValue, Ci.IdType))
                    {
                        drs.Add(System1);
                    }
                }
                // Delete marks loaded rows for deletion; the database DELETE happens when
                // UpdateTable runs.
                foreach (DataRow System1 in drs)
                {
                    System1.Delete();
                }
            }

        }

        /// <summary>
        /// Same merge as the single-key Sync, but rows are matched on the composite key values in
        /// oNewID, taken in IdFieldEx order. The single id column is used only to detect an id
        /// clash during Update.
        /// </summary>
        private void Sync(DataTable table, ClassInfo Ci, object Value, List<object> oNewID)
        {
            IHead ih = (IHead)Value;
            if (ih.DataState == DataState.Insert)
            {
                // Find takes one value per primary key column, so oNewID must have as many values
                // as the key set in DownLoadData, in the same order.
                DataRow dr = table.Rows.Find(oNewID.ToArray());

                if (dr == null)
                {
                    dr = table.NewRow();
                    Functions.CopyObjectToDataRow(dr, Value);
                    dr.EndEdit();
                    table.Rows.Add(dr);
                }
                else
                {
                    Functions.CopyObjectToDataRow(dr, Value);
                    dr.EndEdit();
                }
            }
            else if (ih.DataState == DataState.Update)
            {
                // blnEdit records whether a row matched the composite key. isExists records
                // whether a row carries the object's single id, whether or not that row matched
                // the key.
                bool blnEdit = false;
                bool isExists = false;

                DataRow newRow = null;

                // Every row that matches the composite key is overwritten; newRow keeps the last
                // such row.
                foreach (DataRow dr in table.Rows)
                {
                    if (Compare(dr, Ci, oNewID))
                    {
                        Functions.CopyObjectToDataRow(dr, Value);
                        dr.EndEdit();
                        blnEdit = true;

                        newRow = dr;
                    }

                    // The single id is compared separately from the composite match.
                    if (Compare(dr[Ci.IdField], ih.IdValue, Ci.IdType))
                    {
                        isExists = true;
                    }


                }

                // With no composite match the object is added as a new row. If its single id is
                // already in use and the id type is Guid, the new row gets a fresh Guid.
                if (blnEdit == false)
                {
                    DataRow dr = table.NewRow();
                    Functions.CopyObjectToDataRow(dr, Value);

                    // Only the Guid type gets a new value; the String check above has no effect
                    // beyond that.
                    if (isExists)
                    {
                        if (Ci.IdType != DbType.String )
                        {
                            if (Ci.IdType == DbType.Guid )
                            {
                                dr[Ci.IdField] = Guid.NewGuid();
                            }
                        }
                    }

                    dr.EndEdit();
                    table.Rows.Add(dr);
                }
                else
                {
                    // After an in-place edit, the edited row also gets a new Guid when the single
                    // id is found in the table and the type is Guid, including when the matching
                    // row is the edited row itself.
                    if (isExists && newRow != null)
                    {
                        if (Ci.IdType != DbType.String )
                        {
                            if (Ci.IdType == DbType.Guid )
                            {
                                newRow[Ci.IdField] = Guid.NewGuid();
                            }
                        }
                    }
                }




            }
            else if (ih.DataState == DataState.Delete)
            {
                // Deletion is keyed on the composite values only, not on the single id.
                List<DataRow> drs = new List<DataRow>();
                foreach (DataRow dr in table.Rows)
                {
                    if (Compare(dr, Ci, oNewID))
                    {
                        drs.Add(dr);
                    }
                }
                foreach (DataRow System1 in drs)
                {
                    System1.Delete();
                }
            }

        }
        #endregion

        #region ExecuteNonQuery
        /// <summary>
        /// Exposes the workstation id read in the constructor.
        /// </summary>
        public int Worksation_Id
        {
            get
            {
                return mWorkStation_Id;
            }
        }
        /// <summary>
        /// Runs the SQL on the service side; the affected-row count returned by the service is
        /// discarded.
        /// </summary>
        public void ExecuteNonQuery(string sql)
        {
            try
            {
                // The caller gets no row count back, only an exception on failure.
                int i = mService.ExecuteNonQuery(sql);
            }
            catch (SoapException e)
            {
                System.Xml.XmlDocument message = new XmlDocument();
                message.LoadXml(e.Detail.OuterXml);

                XmlNamespaceManager ns = new XmlNamespaceManager(message.NameTable);
                ns.AddNamespace("openerror", "http://garreria/webservice/");
                XmlNode node = message.DocumentElement.SelectSingleNode("//openerror:OpenError", ns);

                string mMessage = node.SelectSingleNode("Message", ns).InnerText;
                string StackTrace = node.SelectSingleNode("StackTrace", ns).InnerText;
                string mSource = node.SelectSingleNode("Source", ns).InnerText;

                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n1)Function : ExecuteNonQuery (Communicate) \r\n", mMessage, " \r\n", StackTrace, " \r\n", mSource));
                throw;
            }
            catch (Exception e)
            {
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n2)Function : ExecuteNonQuery (Communicate) \r\n", e.Message));
                throw;
            }
        }
        #endregion

        #region ReRegister
        /// <summary>
        /// A SOAP fault is logged and rethrown. Any other exception is only logged and not
        /// rethrown, so the caller goes on as if the call had succeeded.
        /// </summary>
        internal void ReRegister(int PCID, string Mack, string Plugin, string Name)
        {
            try
            {
                mService.ReRegister(PCID, Mack, Plugin, Name);
            }
            catch (SoapException e)
            {
                System.Xml.XmlDocument message = new XmlDocument();
                message.LoadXml(e.Detail.OuterXml);

                XmlNamespaceManager ns = new XmlNamespaceManager(message.NameTable);
                ns.AddNamespace("openerror", "http://garreria/webservice/");
                XmlNode node = message.DocumentElement.SelectSingleNode("//openerror:OpenError", ns);

                string mMessage = node.SelectSingleNode("Message", ns).InnerText;
                string StackTrace = node.SelectSingleNode("StackTrace", ns).InnerText;
                string mSource = node.SelectSingleNode("Source", ns).InnerText;

                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n1)Function : ReRegister (Communicate) \r\n", mMessage, " \r\n", StackTrace, " \r\n", mSource));
                throw;
            }
            catch (Exception e)
            {
                // No throw follows, so the exception ends here.
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n2)Function : ReRegister (Communicate) \r\n", e.Message));
            }
        }
        #endregion

        #region Register

        /// <summary>
        /// Neither catch block rethrows, so callers get no failure signal apart from the remote log
        /// entry.
        /// </summary>
        internal void Register(int PCID, string Mack, string Name)
        {
            try
            {
                mService.Register(PCID, Mack, Name);
            }
            catch (SoapException e)
            {
                System.Xml.XmlDocument message = new XmlDocument();
                message.LoadXml(e.Detail.OuterXml);

                XmlNamespaceManager ns = new XmlNamespaceManager(message.NameTable);
                ns.AddNamespace("openerror", "http://garreria/webservice/");
                XmlNode node = message.DocumentElement.SelectSingleNode("//openerror:OpenError", ns);

                string mMessage = node.SelectSingleNode("Message", ns).InnerText;
                string StackTrace = node.SelectSingleNode("StackTrace", ns).InnerText;
                string mSource = node.SelectSingleNode("Source", ns).InnerText;

                // This SOAP branch has no throw, unlike most methods in the class, so the fault
                // ends here after logging.
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n1)Function : Register (Communicate) \r\n", mMessage, " \r\n", StackTrace, " \r\n", mSource));
            }
            catch (Exception e)
            {
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n2)Function : Register (Communicate) \r\n", e.Message));
            }
        }

        #endregion

        #region Exists
        /// <summary>
        /// Returns the service's answer to whether the PC id and the Mack value are already
        /// registered. Both kinds of failure are logged and rethrown.
        /// </summary>
        internal bool Exists(int PCID, string Mack)
        {
            try
            {
                return mService.IsExists(PCID, Mack);
            }
            catch (SoapException e)
            {
                System.Xml.XmlDocument message = new XmlDocument();
                message.LoadXml(e.Detail.OuterXml);

                XmlNamespaceManager ns = new XmlNamespaceManager(message.NameTable);
                ns.AddNamespace("openerror", "http://garreria/webservice/");
                XmlNode node = message.DocumentElement.SelectSingleNode("//openerror:OpenError", ns);

                string mMessage = node.SelectSingleNode("Message", ns).InnerText;
                string StackTrace = node.SelectSingleNode("StackTrace", ns).InnerText;
                string mSource = node.SelectSingleNode("Source", ns).InnerText;

                // The log text names the function IsRegister rather than Exists.
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n1)Function : IsRegister (Communicate) \r\n", mMessage, " \r\n", StackTrace, " \r\n", mSource));
                throw;
            }
            catch (Exception e)
            {
                LogExceptions(String.Concat("Worksation_Id:", mWorkStation_Id.ToString(), "\r\n2)Function : IsRegister (Communicate) \r\n", e.Message));
                throw;
            }

        }
        #endregion
    }


}
