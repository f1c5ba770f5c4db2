/*
 * Runs an endless accept loop on an HttpListener and writes JSON replies for it. Each accepted
 * request is passed to HandleRequest without awaiting, so the loop returns to accepting while
 * earlier requests are still being handled. Listener failures go both to the exception manager and
 * to the timer log, with the server time as both start and end, and the loop then carries on.
 * Replies carry open CORS headers and a Sync-Date header holding the server time in UTC.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
        private async Task ListeningContext(HttpListener listener)
        {
            // The loop has no exit; it ends only if an exception other than HttpListenerException
            // escapes both handlers.
            while (true)
            {
                try
                {
                    // Any HttpListenerException from this check lands in the outer catch, not the
                    // inner one.
                    Check_Listener();

                    HttpListenerContext context = null;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (HttpListenerException ex)
                    {
                        MainSystem.ExceptionManager.LogError(string.Format(Translate.GetStringResourceLang("Error_msg_ctx_lsn_InternalError"), ex.Message));
                        DateTime datetimeServer = Functions.GetDateTimeServer(MainSystem);
                        bool logng = Hr_Calculate_Timer_Log.Logging(MainSystem, datetimeServer, datetimeServer, MainSystem.UserInfo.ClientMachineName, MainSystem.UserInfo.ClientIP,
                            Run_Type.Hr_Get_Data, string.Format(Translate.GetStringResourceLang("Error_msg_ctx_lsn_InternalError"), ex.Message), "", Service_Type.Get_Data_Log);
                        // No context was obtained, so dispatch is skipped and accepting is retried
                        // at once.
                        continue;
                    }

                    // The task is discarded, so exceptions from HandleRequest are not observed
                    // here and cannot stop the loop.
                    _ = HandleRequest(MainSystem, context);
                }
                catch (HttpListenerException ex)
                {
                    string errorMessage = string.Format(Translate.GetStringResourceLang("Error_msg_ctx_lsn_Listener"), ex.Message);
                    MainSystem.ExceptionManager.LogError(errorMessage);
                    DateTime datetimeServer = Functions.GetDateTimeServer(MainSystem);
                    bool logng = Hr_Calculate_Timer_Log.Logging(MainSystem, datetimeServer, datetimeServer, MainSystem.UserInfo.ClientMachineName, MainSystem.UserInfo.ClientIP,
                        Run_Type.Hr_Get_Data, errorMessage, "", Service_Type.Get_Data_Log);
                }
            }
        }

        private static async Task SendResponseAsync(HttpListenerResponse response, GARRERIAMain MainSystem, string message)
        {
            try
            {
                response.AddHeader("Access-Control-Allow-Origin", "*");
                response.AddHeader("Access-Control-Allow-Headers", "Content-Type, Accept, X-Requested-With");
                response.AddHeader("Access-Control-Allow-Methods", "GET, POST, OPTIONS");
                // Clearing any earlier Sync-Date ensures the header sent holds only the time
                // computed below.
                if (response.Headers["Sync-Date"] != null)
                    response.Headers.Remove("Sync-Date");

                var dateTimeServer = Functions.GetDateTimeServer(MainSystem);
                var utc_datetimeServer = dateTimeServer.ToUniversalTime();
                // ToUniversalTime treats an Unspecified-kind value as local time; the result has
                // millisecond precision and a Z suffix.
                var strDatetime = utc_datetimeServer.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");

                response.AddHeader("Sync-Date", strDatetime);

                var encoding = response.ContentEncoding;
                // Without an encoding, UTF-8 is used and stored so the declared encoding matches
                // the bytes written.
                if (encoding == null)
                {
                    encoding = Encoding.UTF8;
                    response.ContentEncoding = encoding;
                }

                response.ContentType = "application/json";
                // A null message becomes an empty body with ContentLength64 of zero.
                if (string.IsNullOrEmpty(message)) message = string.Empty;
                var buffer = encoding.GetBytes(message);
                // This is a byte count, not a character count; "é" in UTF-8 counts as two.
                response.ContentLength64 = buffer.Length;

                await response.OutputStream.WriteAsync(buffer, 0, buffer.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                MainSystem.ExceptionManager.LogError(string.Format(Translate.GetStringResourceLang("Error_msg_ctx_lsn_SendResponse"), ex.Message));
                try
                {
                    // Abort drops the connection without completing the response; its own failure
                    // is swallowed so this handler never throws.
                    response.Abort();
                }
                catch { }
            }
        }
    }
}
