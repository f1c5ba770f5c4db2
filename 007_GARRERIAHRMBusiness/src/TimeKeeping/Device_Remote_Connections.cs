using System;
using System.Linq;
using System.Text;

using System.Windows.Forms;

using DevExpress.XtraPrinting;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Net;
using GARRERIA.Base.Utilities;
using SystemVars = GARRERIA.Base.Security.SystemVars;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections : ObjectBase
    {

        #region Properties
        /// <summary>
        /// Created anew by each Start run and stopped by EndStart while it is still listening.
        /// </summary>
        public HttpListener Listener;
        private int MPort;
        /// <summary>
        /// The thread that runs Start. OpenPort replaces it on every call after the first.
        /// </summary>
        public System.Threading.Thread NewThread_Open;
        private const String TYPE_ERR = "TYPE_ERR";
        private const String TYPE_INF = "TYPE_INF";
        private GARRERIAMain mGARRERIAMain;
        private HttpListenerRequest mRequest;
        /// <summary>
        /// mIP is the host part of the listener prefix and is trimmed when the constructor reads
        /// it. mStrMachine is the serial that GetOptions queries, and a null value is treated as an
        /// empty string.
        /// </summary>
        string mIP; string mStrMachine;
        short MMachine;
        private string mIp;
        public string MainStream;
        /// <summary>
        /// Shared log sink. Each Logging call here is followed by UpdateData, so entries are
        /// written as they occur.
        /// </summary>
        public Hr_Calculate_Timer_Log mHr_Calculate_Timer_Log;
        #endregion Properties

        #region Constructor
        /// <summary>
        /// Reads the listen address and port from the system variables and opens the port at once.
        /// Only GARRERIAException is caught here, so any other error thrown while reading the
        /// settings leaves the constructor.
        /// </summary>
        public Device_Remote_Connections(GARRERIAMain ftsmain)
            : base(ftsmain, constFunctionTimeKeeping_Manual_TestConnectMachine)
        {
            try
            {
                mGARRERIAMain = ftsmain;
                // The same flag from FunctionEntry also decides whether the listener thread is a
                // background thread.
                mHr_Calculate_Timer_Log = new Hr_Calculate_Timer_Log(mGARRERIAMain, Convert.ToInt32(FunctionEntry.Execution_Device_Backup_Use_Monitor) == 1);
                mIP = Convert.ToString(mGARRERIAMain.SystemVars[SystemVars.DVServerIP]).Trim();
                // Both values must be set before OpenPort runs, because Start builds the listener
                // prefix from them on the new thread.
                MPort = Convert.ToInt32(mGARRERIAMain.SystemVars[SystemVars.DVServerPort]);
                // The listener thread is already running when the constructor returns.
                OpenPort();
            }
            catch (GARRERIAException err)
            {

                mGARRERIAMain.ExceptionManager.LogError(string.Concat("Device_Remote_Connections :", Convert.ToString(err)));
            }
        }
        #endregion Constructor
        #region Method

        /// <summary>
        /// Write-only property. The new port is used only by the next Start run, for example after
        /// OpenPort, because a running listener keeps the prefix it was started with.
        /// </summary>
        public int Set_Port
        {
            set
            {
                MPort = value;
            }
        }
        /// <summary>
        /// Starts the listener thread. When a thread already exists, it first stops the current
        /// listener and replaces the thread. Errors are logged to both sinks and are not rethrown.
        /// </summary>
        public void OpenPort()
        {
            try
            {
                if (NewThread_Open == null)
                {
                    NewThread_Open = new System.Threading.Thread(Start);
                    // When the flag equals 1, the thread is a background thread and does not keep
                    // the process alive. Otherwise it is a foreground thread.
                    NewThread_Open.IsBackground = Convert.ToInt32(FunctionEntry.Execution_Device_Backup_Use_Monitor) == 1;
                    NewThread_Open.Start();
                }
                else
                {
                    // Stops the current listener before a new Start run adds the same prefix to a
                    // fresh listener.
                    EndStart();
                    if (NewThread_Open.IsAlive)
                        NewThread_Open.Abort();
                    NewThread_Open = new System.Threading.Thread(Start);
                    NewThread_Open.IsBackground = Convert.ToInt32(FunctionEntry.Execution_Device_Backup_Use_Monitor) == 1;
                    NewThread_Open.Start();
                }
            }
            catch (Exception err)
            {
                // Recorded in the timer log with "Server" as its message text, in addition to the
                // full exception text in the exception manager.
                mGARRERIAMain.ExceptionManager.LogError(string.Concat("Device_Remote_Connections_93: ", Convert.ToString(err)));
                DateTime dtServerDate = Functions.GetDateTimeServer(mGARRERIAMain);
                mHr_Calculate_Timer_Log.Logging(dtServerDate, dtServerDate,
                  mGARRERIAMain.UserInfo.ClientMachineName, mGARRERIAMain.UserInfo.ClientIP,
                  CLS_Manual_Logmessage.BYMachine,"Server",string.Empty,
                  Service_Type.Get_Data_Log);
                mHr_Calculate_Timer_Log.UpdateData();

            }
        }

        /// <summary>
        /// This object carries the no-permission function value.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// Thread body. It returns early when HttpListener is not supported on the platform or when
        /// the listener fails to start. Only a successful start reaches ReceiveRequests.
        /// </summary>
        public void Start()
        {

            try
            {
                if (!HttpListener.IsSupported)
                {
                    mGARRERIAMain.ExceptionManager.LogError("Error");
                    DateTime dtServerDate = Functions.GetDateTimeServer(mGARRERIAMain);
                    mHr_Calculate_Timer_Log.Logging(dtServerDate, dtServerDate,
                      mGARRERIAMain.UserInfo.ClientMachineName, mGARRERIAMain.UserInfo.ClientIP,
                      CLS_Manual_Logmessage.BYMachine,
                      "Đường truyền tin nhắn không cấu hình được", string.Empty, Service_Type.Get_Data_Log);
                    mHr_Calculate_Timer_Log.UpdateData();
                    return;
                }
                try
                {
                    Listener = new HttpListener();
                    Listener.Prefixes.Add(String.Concat(new String[] { "http://", mIP, ":", MPort.ToString().Trim(), @"/" }));
                    // Start throws HttpListenerException when the prefix cannot be registered, and
                    // that error is handled by the catch below.
                    Listener.Start();
                    DateTime dtServerDate = Functions.GetDateTimeServer(mGARRERIAMain);
                    mHr_Calculate_Timer_Log.Logging(dtServerDate, dtServerDate,
                        mGARRERIAMain.UserInfo.ClientMachineName, mGARRERIAMain.UserInfo.ClientIP,
                        "Server", string.Format("Đang nghe ở cổng {0}   Your IP:{1}", MPort, mIP), string.Empty,
                        Service_Type.Get_Data_Log);
                    mHr_Calculate_Timer_Log.UpdateData();
                }
                catch (HttpListenerException err)
                {
                    string strmess = string.Empty;
                    // The branches differ only in the message text they build. Each one writes to
                    // the exception manager and the timer log, then falls through to the return.
                    if (err.ErrorCode == 5)
                    {
                        strmess = string.Format("Đã có người nghe trên địa chỉ IP {0} {1}", mIP, err);
                        mGARRERIAMain.ExceptionManager.LogError(string.Concat("Error_PORT_Device_Remote_Connections_157_", strmess));
                        DateTime dtServerDate = Functions.GetDateTimeServer(mGARRERIAMain);
                        mHr_Calculate_Timer_Log.Logging(dtServerDate, dtServerDate,
                            mGARRERIAMain.UserInfo.ClientMachineName, mGARRERIAMain.UserInfo.ClientIP,
                            CLS_Manual_Logmessage.BYMachine, string.Concat("Error_PORT_Device_Remote_Connections_157_", strmess), string.Empty,
                            Service_Type.Get_Data_Log);
                        mHr_Calculate_Timer_Log.UpdateData();
                    }
                    else if (err.ErrorCode == 87)
                    {
                        strmess = string.Format("Đang nghe ở cổng {0} là cổng cha di chuyển tới cổng con", MPort);
                        mGARRERIAMain.ExceptionManager.LogError(string.Concat("Error_PORT_Device_Remote_Connections_157_", strmess));
                        DateTime dtServerDate = Functions.GetDateTimeServer(mGARRERIAMain);
                        mHr_Calculate_Timer_Log.Logging(dtServerDate, dtServerDate,
                            mGARRERIAMain.UserInfo.ClientMachineName, mGARRERIAMain.UserInfo.ClientIP,
                            CLS_Manual_Logmessage.BYMachine, string.Concat("Error_PORT_Device_Remote_Connections_157_", strmess), string.Empty,
                            Service_Type.Get_Data_Log);
                        mHr_Calculate_Timer_Log.UpdateData();

                    }
                    else if (err.ErrorCode == 183)
                    {
                        strmess = string.Format("Cổng {0} là cổng con di chuyển tới cổng cha", mIP);
                        mGARRERIAMain.ExceptionManager.LogError(string.Concat("Error_PORT_Device_Remote_Connections_157_", strmess));
                        DateTime dtServerDate = Functions.GetDateTimeServer(mGARRERIAMain);
                        mHr_Calculate_Timer_Log.Logging(dtServerDate, dtServerDate,
                            mGARRERIAMain.UserInfo.ClientMachineName, mGARRERIAMain.UserInfo.ClientIP,
                            CLS_Manual_Logmessage.BYMachine, string.Concat("Error_PORT_Device_Remote_Connections_157_", strmess), string.Empty,
                            Service_Type.Get_Data_Log);
                        mHr_Calculate_Timer_Log.UpdateData();
                    }
                    else if (err.ErrorCode == 183)
                    {
                        strmess = string.Format("Cổng con trỏ sai  mIp:{0}  mPort:{1} {2}", mIP, MPort, err);
                        mGARRERIAMain.ExceptionManager.LogError(string.Concat("Error_PORT_Device_Remote_Connections_157_", strmess));
                        DateTime dtServerDate = Functions.GetDateTimeServer(mGARRERIAMain);
                        mHr_Calculate_Timer_Log.Logging(dtServerDate, dtServerDate,
                            mGARRERIAMain.UserInfo.ClientMachineName, mGARRERIAMain.UserInfo.ClientIP,
                            CLS_Manual_Logmessage.BYMachine, string.Concat("Error_PORT_Device_Remote_Connections_157_", strmess), string.Empty,
                            Service_Type.Get_Data_Log);
                        mHr_Calculate_Timer_Log.UpdateData();

                    }
                    else
                    {
                        // For any other error code, the message is built from err.Message rather
                        // than the full exception text.
                        strmess = string.Concat("Error_PORT_Device_Remote_Connections_", err.Message);
                        mGARRERIAMain.ExceptionManager.LogError(strmess);
                        DateTime dtServerDate = Functions.GetDateTimeServer(mGARRERIAMain);
                        mHr_Calculate_Timer_Log.Logging(dtServerDate, dtServerDate,
                            mGARRERIAMain.UserInfo.ClientMachineName, mGARRERIAMain.UserInfo.ClientIP,
                            CLS_Manual_Logmessage.BYMachine, string.Concat("Error_PORT_Device_Remote_Connections_157_", strmess), string.Empty,
                            Service_Type.Get_Data_Log);
                        mHr_Calculate_Timer_Log.UpdateData();
                    }
                    // Leaves without calling ReceiveRequests, because the listener is not
                    // listening.
                    return;
                }

                ReceiveRequests();
            }
            catch (Exception err)
            {
                // Catches errors from ReceiveRequests and from the logging calls themselves, so
                // the thread ends without throwing.
                mGARRERIAMain.ExceptionManager.LogError(string.Concat("Error_PORT_Device_Remote_Connections_", Convert.ToString(err)));
                DateTime dtServerDate = Functions.GetDateTimeServer(mGARRERIAMain);
                mHr_Calculate_Timer_Log.Logging(dtServerDate, dtServerDate,
                    mGARRERIAMain.UserInfo.ClientMachineName, mGARRERIAMain.UserInfo.ClientIP,
                    CLS_Manual_Logmessage.BYMachine, string.Concat("Error_PORT_Device_Remote_Connections_", err.ToString()), string.Empty,
                    Service_Type.Get_Data_Log);
                mHr_Calculate_Timer_Log.UpdateData();
            }
        }

        /// <summary>
        /// Does nothing when no listener has been created yet or it has already stopped.
        /// </summary>
        public void EndStart()
        {
            if (Listener != null)
                if (Listener.IsListening)
                    Listener.Stop();
        }

        public string GetOptions()
        {
            string result = string.Empty;
            try
            {
                StringBuilder options = new StringBuilder();
                // The serial is passed as a parameter rather than joined into the SQL text. Only
                // the first matching row is read.
                string query = "SELECT * FROM DEVICE_OPTIONS WHERE MACHINE_SERIAL = @MachineSerial";
                DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(query);
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = "@MachineSerial";
                // A null serial becomes an empty string, so the query runs and normally matches no
                // rows.
                param.Value = mStrMachine ?? string.Empty;
                cmd.Parameters.Add(param);
                DataTable dtOptions = mGARRERIAMain.DbMain.LoadDataTable(cmd, "DEVICE_OPTIONS");
                // When no rows match, the builder stays empty and the method returns an empty
                // string.
                if (dtOptions.Rows.Count > 0)
                {
                    string[] labels = new string[] { "Option1=", "Option2=", "Option3=", "Option4=", "Option5=" };
                    string[] columns = new string[] { "OPTION_1", "OPTION_2", "OPTION_3", "OPTION_4", "OPTION_5" };
                    string[] fixedOptions = new string[] { "Setting1\n", "Setting2\n", "Setting3\n", "Setting4\n",
                        "Setting5\n", "Setting6\n", "Setting7\n", "Setting8\n" };

                    // Example: serial "M1" with OPTION_1 = "A" gives "Machine: M1\nOption1=A\n",
                    // followed by Option2 to Option5 and then the eight fixed Setting lines. A
                    // DBNull column value becomes an empty string through Convert.ToString.
                    options.Append("Machine: ").Append(mStrMachine).Append("\n");
                    for (int i = 0; i < columns.Length; i++)
                        options.Append(labels[i]).Append(Convert.ToString(dtOptions.Rows[0][columns[i]])).Append("\n");
                    foreach (string option in fixedOptions)
                        options.Append(option);
                }
                result = options.ToString();
            }
            catch (Exception err)
            {
                // Only the error message is logged, and the method returns the empty initial
                // result.
                mGARRERIAMain.ExceptionManager.LogError(string.Concat("Device_Remote_Connections_GetOptions: ", err.Message));
                return result;
            }
            return result;
        }
        #endregion Method

    }
}
