/*
 * Defines three sets of option keys (device kind, service kind, SDK device kind), each with a
 * method that turns its keys into localized combobox items, and part of
 * Device_Remote_Connections_New that starts an HTTP listener. Start_HttpServer reads the host and
 * port from system variables, builds a listener prefix, starts the listener and hands it to
 * ListeningContext without awaiting it. Each failure path writes to the exception log and also
 * records an entry through Hr_Calculate_Timer_Log.Logging, tagged with the
 * Service_Type.Get_Data_Log key.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Threading.Tasks;
using System.Runtime;
using System.IO.Ports;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Net;
using Newtonsoft.Json;
using System.Security.Cryptography;
using MimeKit;

using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Each key is both the stored value and the localization key passed to MsgManager.Localize, so
    /// renaming a value also changes which label is found.
    /// </summary>
    public class Device_Type
    {
        public Device_Type()
        {

        }
        /// <summary>
        /// These are mutable static fields rather than constants, so reassigning one changes both
        /// the stored key and the label lookup for every later call.
        /// </summary>
        public static string Arithmetic_10 = "Arithmetic_10";
        public static string Arithmetic_9 = "Arithmetic_9";
        /// <summary>
        /// Builds a new list on each call with Arithmetic_10 first and Arithmetic_9 second; each
        /// item holds the raw key as its value and the localized text as its label.
        /// </summary>
        public static List<ItemCombobox> GetDeviceType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Arithmetic_10, ftsmain.MsgManager.Localize(Arithmetic_10)),
                new ItemCombobox(Arithmetic_9, ftsmain.MsgManager.Localize(Arithmetic_9))
            };
        }
    }
    /// <summary>
    /// Start_HttpServer uses these keys as the service-type tag on the log records it writes.
    /// </summary>
    public class Service_Type
    {
        public Service_Type()
        {

        }
        public static string Calculate_Time_Log = "Calculate_Time_Log";
        public static string Get_Data_Log = "Get_Data_Log";
        /// <summary>
        /// Returns the two service keys, with Calculate_Time_Log first, as combobox items labelled
        /// through MsgManager.Localize.
        /// </summary>
        public static List<ItemCombobox> GetDeviceType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>()
            {
                new ItemCombobox(Calculate_Time_Log, ftsmain.MsgManager.Localize(Calculate_Time_Log)),
                new ItemCombobox(Get_Data_Log, ftsmain.MsgManager.Localize(Get_Data_Log))
            };
        }
    }
    /// <summary>
    /// SDK device kinds; unlike the two classes above, their labels come from ResourceManager
    /// rather than MsgManager.
    /// </summary>
    public class Device_Sdk_Type
    {
        public Device_Sdk_Type()
        {

        }
        public static string ZK = "ZK";
        public static string ZKFace = "ZKFace";

        public static string FK = "FK";
        public static string AK = "AK";
        public static string PL = "PL";
        public static List<ItemCombobox> GetSDKDeviceType(GARRERIAMain ftsmain)
        {
            // Each label is looked up under "HrmResource." plus the key, so ZK is looked up as
            // "HrmResource.ZK", with a Vietnamese description passed as the second argument.
            return new List<ItemCombobox>()
            {
                new ItemCombobox(ZK, ftsmain.ResourceManager.GetLocalizedText("HrmResource." + ZK, "Máy vân tay từ")),
                new ItemCombobox(ZKFace, ftsmain.ResourceManager.GetLocalizedText("HrmResource." + ZKFace, "Máy vân tay OLD từ")),
                new ItemCombobox(FK, ftsmain.ResourceManager.GetLocalizedText("HrmResource." + FK, "Máy vân tay vi sinh")),
                new ItemCombobox(AK, ftsmain.ResourceManager.GetLocalizedText("HrmResource." + AK, "Máy vân tay quang học")),
                new ItemCombobox(PL, ftsmain.ResourceManager.GetLocalizedText("HrmResource." + PL, "Máy vân tay AI"))
            };
        }
    }
    public partial class Device_Remote_Connections_New
    {
        /// <summary>
        /// Nothing is awaited in this method, so it runs synchronously up to the ListeningContext
        /// call and then completes.
        /// </summary>
        private async Task Start_HttpServer()
        {
            try
            {
                string domain = string.Empty;
                // A missing API_HTTP_LOCAL value throws at ToString, and that exception is handled
                // by the outer catch.
                string HttpServer = ftsmain.SystemVars.GetSystemVar("API_HTTP_LOCAL").ToString().Trim();
                int port = Conversions.ToInteger(ftsmain.SystemVars.GetSystemVar("API_PORT"));
                // On a platform without HttpListener support, the method logs and records the
                // problem, then ends without listening.
                if (!HttpListener.IsSupported)
                {
                    ftsmain.ExceptionManager.LogError("Windows XP SP2 or Server 2003 is required to use the HttpListener class.");
                    // The same server time is passed as both the start and end time, so the logged
                    // entry covers no duration.
                    DateTime startTime = Functions.GetDateTimeServer(this.ftsmain);
                    bool blnRet = Hr_Calculate_Timer_Log.Logging(ftsmain, startTime, startTime, ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, Service_Type.Get_Data_Log, "Windows XP SP2 or Server 2003 is required to use the HttpListener class.", string.Empty, Service_Type.Get_Data_Log);
                }
                else
                {
                    HttpListener listener;
                    try
                    {
                        listener = new HttpListener();

                        if (HttpServer.StartsWith("http"))
                            domain = HttpServer;
                        else
                            domain = string.Format("http://{0}:{1}/{2}/", HttpServer, port.ToString().Trim(), "");

                        // HttpListener rejects prefixes that do not end in "/" with an
                        // ArgumentException, which reaches the outer catch rather than the
                        // HttpListenerException handler.
                        listener.Prefixes.Add(domain);

                        listener.Start();
                        DateTime startTime = Functions.GetDateTimeServer(this.ftsmain);
                        // The success record always names the configured port, even when the
                        // prefix was taken as given.
                        bool blnRet = Hr_Calculate_Timer_Log.Logging(ftsmain, startTime, startTime, ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, Service_Type.Get_Data_Log, string.Format("Listning with port {0} at {1}", port, HttpServer), string.Empty, Service_Type.Get_Data_Log);
                    }
                    catch (HttpListenerException ex)
                    {
                        String sError = String.Empty;

                        // Each matched error code logs a specific message, records it, and
                        // returns, so later checks are skipped.
                        if (ex.ErrorCode == 0x80004005)
                        {
                            sError = string.Format("[Start_HttpServer][HttpListenerException] Cound't listen {0}. {1}", HttpServer, ex.ToString());
                            ftsmain.ExceptionManager.LogError(string.Format("[{0}] {1}", "TimeKeeping", sError));
                            DateTime startTime = Functions.GetDateTimeServer(this.ftsmain);
                            bool blnRet = Hr_Calculate_Timer_Log.Logging(ftsmain, startTime, startTime, ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, Service_Type.Get_Data_Log, string.Format("[{0}] {1}", "TimeKeeping", sError), string.Empty, Service_Type.Get_Data_Log);
                            return;
                        }

                        // Error code 32 is reported as the port already being in use, and the
                        // message includes the configured port.
                        if (ex.ErrorCode == 0x00000020)
                        {
                            sError = string.Format("[Start_HttpServer][HttpListenerException] Port already in use: {0}", Conversions.ToString(port));
                            ftsmain.ExceptionManager.LogError(string.Format("[{0}] {1}", "TimeKeeping", sError));
                            DateTime startTime = Functions.GetDateTimeServer(this.ftsmain);
                            bool blnRet = Hr_Calculate_Timer_Log.Logging(ftsmain, startTime, startTime, ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, Service_Type.Get_Data_Log, string.Format("[{0}] {1}", "TimeKeeping", sError), string.Empty, Service_Type.Get_Data_Log);
                            return;

                        }

                        if (ex.ErrorCode == 0x00000020)
                        {
                            sError = string.Format("[Start_HttpServer][HttpListenerException] The process cannot access the file because it is being used by another process. Domain: {0}", Conversions.ToString(HttpServer));
                            ftsmain.ExceptionManager.LogError(string.Format("[{0}] {1}", "TimeKeeping", sError));
                            DateTime startTime = Functions.GetDateTimeServer(this.ftsmain);
                            bool blnRet = Hr_Calculate_Timer_Log.Logging(ftsmain, startTime, startTime, ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, Service_Type.Get_Data_Log, string.Format("[{0}] {1}", "TimeKeeping", sError), string.Empty, Service_Type.Get_Data_Log);
                            return;
                        }
                        if (ex.ErrorCode == 0x00000020)
                        {
                            sError = string.Format("[Start_HttpServer][HttpListenerException] The process cannot access the file because it is being used by another process. Domain: {0} - port: {1}. {2}", HttpServer, port.ToString(), ex.ToString());
                            ftsmain.ExceptionManager.LogError(string.Format("[{0}] {1}", "TimeKeeping", sError));
                            DateTime startTime = Functions.GetDateTimeServer(this.ftsmain);
                            bool blnRet = Hr_Calculate_Timer_Log.Logging(ftsmain, startTime, startTime, ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, Service_Type.Get_Data_Log, string.Format("[{0}] {1}", "TimeKeeping", sError), string.Empty, Service_Type.Get_Data_Log);
                            return;
                        }

                        // Any other listener error falls through to this generic message, which
                        // uses only ex.Message and not the full stack trace.
                        sError = string.Format("[{0}][HttpListenerException] {1}", "TimeKeeping", ex.Message);
                        ftsmain.ExceptionManager.LogError(sError);

                        DateTime startTime1 = Functions.GetDateTimeServer(this.ftsmain);
                        // sError already carries the "[TimeKeeping]" prefix, so the recorded text
                        // reads "[TimeKeeping] [TimeKeeping][HttpListenerException] …".
                        bool blnRet1 = Hr_Calculate_Timer_Log.Logging(ftsmain, startTime1, startTime1, ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, Service_Type.Get_Data_Log, string.Format("[{0}] {1}", "TimeKeeping", sError), string.Empty, Service_Type.Get_Data_Log);
                        return;

                    }

                    // Every catch path above returns, so the listener is assigned by the time it
                    // reaches this line; the returned task is not awaited, so its failures are not
                    // observed by this method.
                    Task task = this.ListeningContext(listener);
                }
            }
            catch (Exception ex)
            {
                // Unexpected errors, such as a bad system variable or a rejected prefix, end here
                // and are logged and recorded like the listener errors.
                ftsmain.ExceptionManager.LogError(string.Format("[{0}] {1}", "Start_HttpServer", ex == null ? string.Empty : ex.ToString()));
                DateTime startTime = Functions.GetDateTimeServer(this.ftsmain);
                bool blnRet = Hr_Calculate_Timer_Log.Logging(ftsmain, startTime, startTime, ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, Service_Type.Get_Data_Log, string.Format("[{0}] {1}", "Start_HttpServer", ex.ToString()), string.Empty, Service_Type.Get_Data_Log);
                return;
            }
        }

    }
}
