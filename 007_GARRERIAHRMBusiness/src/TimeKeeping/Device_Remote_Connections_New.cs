/*
 * Runs an HTTP listener on port 8800 that takes calls from timekeeping devices and routes each one
 * by its query string. The constructor starts listening in the background. Start registers the
 * prefix, and Request_Handle then loops forever, handing every accepted context to ReceiveCall.
 * ReceiveCall resolves the device id from the "sn" parameter and passes control to
 * Handle_Device_Request, which picks a branch from the "method" parameter, reads the body as
 * needed and calls the storage, command and forwarding helpers. GARRERIAMain supplies the database
 * access and error log for every method: it is kept in a field for the instance methods and passed
 * as an argument to the static ones.
 */
using System;
using System.Threading.Tasks;
using System.Net;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
        /// <summary>
        /// Shared context for database calls and error logging, set once in the constructor and
        /// read by Check_Is_Face and Check_Is_Finger.
        /// </summary>
        private GARRERIAMain m_garreriaMain;

        private const string m_TYPE_ERR = "TYPE_ERR";
        private const string m_TYPE_INF = "TYPE_INF";
        public Device_Remote_Connections_New(GARRERIAMain garreriaMain)
        {
            try
            {
                // Must be assigned before Start runs, because the listener loop passes this field
                // to every ReceiveCall.
                m_garreriaMain = garreriaMain;
                // Start is not awaited, so the constructor returns while the listener keeps
                // running. Because Start is async, its exceptions land in the task and reach only
                // this OnlyOnFaulted continuation, which logs them; the catch below does not see
                // them.
                var t = Start().ContinueWith(task => m_garreriaMain.ExceptionManager.LogError("Err_Device_Remote_Connections" + task.Exception.ToString()), TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (GARRERIAException fex)
            {
                m_garreriaMain.ExceptionManager.LogError("Err_Device_Remote_Connections" + fex.ToString());
            }
        }

        public async Task Start()
        {
            HttpListener listener = new HttpListener();

            // The "*" host makes the prefix match requests for any host name on port 8800.
            listener.Prefixes.Add("http://" + "*" + ":8800/");
            await Request_Handle(listener);
        }
        private async Task Request_Handle(HttpListener listener)
        {
            listener.Start();

            // The loop has no exit and ends only when GetContextAsync throws, which faults the
            // task watched by the constructor's continuation.
            while (true)
            {
                HttpListenerContext context = await listener.GetContextAsync();
                // The task from ReceiveCall is not awaited, so the loop goes straight back to
                // accept the next request while this one is handled.
                ReceiveCall(m_garreriaMain, context);
            }
        }

        private static async Task ReceiveCall(GARRERIAMain m_garreriaMain, HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;

            // Khai báo biến request
            string str_Device_Serial_No = req.QueryString["sn"];
            // A request without "sn" passes null here; the id that is found goes on to the
            // dispatcher together with the serial.
            int int_Device_Id = Get_Device_Id(m_garreriaMain, str_Device_Serial_No);
            Handle_Device_Request(m_garreriaMain, str_Device_Serial_No, int_Device_Id, req);
        }
        private static String getRegistryRequest(GARRERIAMain m_garreriaMain, string serial)
        {
            // Returns an empty string when no device row matches the serial or when anything
            // throws; otherwise returns one JSON-shaped reply built from the first matching row.
            String s = string.Empty;
            try
            {
                string strSql = "Select serial_no, sent_cmd_reg from WorkPermission..HRM_Timekeeping_Devices Where serial_no = @ser";
                DbCommand cmd = m_garreriaMain.DbMain.GetSqlStringCommand(strSql);
                m_garreriaMain.DbMain.AddInParameter(cmd, "@ser", DbType.String, serial);
                DataTable dt = m_garreriaMain.DbMain.LoadDataTable(cmd, "tableName");
                if (dt.Rows.Count > 0)
                {
                    // The reply is assembled from 19 pieces, with literal text alternating with
                    // row values. The %20 and %09 pieces are the URL-encoded space and tab, so a
                    // start_date D and start_time T give StartTime=D%20T followed by %09EndTime=.
                    string[] str_l = new string[19];
                    str_l[0] = "{\"ret\":\"reg\",\"result\":\"true\",\"sn\":\"";
                    str_l[1] = serial;
                    str_l[2] = "\",\"cloudtime\":\"";
                    str_l[3] = dt.Rows[0]["cloudtime"].ToString();
                    str_l[4] = "\",\"nextcommand\":{\"Cmd\":\"DATA QUERY ATTLOG StartTime=";
                    str_l[5] = dt.Rows[0]["start_date"].ToString();
                    str_l[6] = "%20";
                    str_l[7] = dt.Rows[0]["start_time"].ToString();
                    str_l[8] = "%09EndTime=";
                    str_l[9] = dt.Rows[0]["end_date"].ToString();
                    str_l[10] = "%20";
                    str_l[11] = dt.Rows[0]["end_time"].ToString();
                    str_l[12] = "\",\"CmdID\":\"";
                    str_l[13] = dt.Rows[0]["CmdID"].ToString();
                    str_l[14] = "\"},\"timeout\":\"";
                    str_l[15] = dt.Rows[0]["timeout"].ToString();
                    str_l[16] = "\",\"sent_cmd_reg\":\"";
                    str_l[17] = dt.Rows[0]["sent_cmd_reg"].ToString();
                    str_l[18] = "\"}";
                    s = String.Concat(str_l);
                }
                return s;
            }
            catch (Exception ex)
            {
                m_garreriaMain.ExceptionManager.LogError("sent_Cmd_Sync_Time_Attendance_Device_Time_Attendance" + ex.Message);
                return s;
            }

        }
        private static void Handle_Device_Request(GARRERIAMain m_garreriaMain, string str_Device_Serial_No, int device_Id, HttpListenerRequest req)
        {
            try
            {
                // Both values come from the query string, not the body, and a null "url" skips
                // forwarding in every branch that forwards.
                string str_Url = req.QueryString["url"];
                string str_Device_Mode = req.QueryString["method"];
                string rs = string.Empty;
                // Matching is case-insensitive and by prefix, so method=post and POSTDATA both
                // take this branch. A missing "method" makes ToUpper throw, and the catch below
                // logs it.
                if (str_Device_Mode.ToUpper().StartsWith("POST"))
                {
                    System.IO.StreamReader inputStream = new System.IO.StreamReader(req.InputStream);
                    // The whole body is stored before forwarding, so Sent_Data_To_Url runs only
                    // after Add_Data_From_Device returns without throwing.
                    rs = inputStream.ReadToEnd(); inputStream.Close();

                    Add_Data_From_Device(m_garreriaMain, str_Device_Serial_No, device_Id, rs);
                    if (str_Url != null) Sent_Data_To_Url(m_garreriaMain, str_Url, str_Device_Serial_No);
                }
                else if (str_Device_Mode.ToUpper().StartsWith("GET"))
                {
                    System.IO.StreamReader inputStream = new System.IO.StreamReader(req.InputStream);
                    // Only the first line of the body is read here, and ReadLine gives null for an
                    // empty body.
                    rs = inputStream.ReadLine(); inputStream.Close();

                    Get_Command_From_Server(m_garreriaMain, str_Device_Serial_No, device_Id, rs);
                    if (str_Url != null) Sent_Data_To_Url(m_garreriaMain, str_Url, str_Device_Serial_No);
                }
                else if (str_Device_Mode.ToUpper().StartsWith("PUT"))
                {
                    // The body is not read for PUT, METHOD_A or METHOD_B. rs is still empty here,
                    // and the request itself is passed so the helper can read what it needs.
                    Get_Send_Command_Result(m_garreriaMain, str_Device_Serial_No, device_Id, rs, req);
                    if (str_Url != null) Sent_Data_To_Url(m_garreriaMain, str_Url, str_Device_Serial_No);
                }
                else if (str_Device_Mode.ToUpper().StartsWith("METHOD_A"))
                {
                    Get_Device_Request(m_garreriaMain, str_Device_Serial_No, device_Id, rs, req);
                    if (str_Url != null) Sent_Data_To_Url(m_garreriaMain, str_Url, str_Device_Serial_No);
                }
                else if (str_Device_Mode.ToUpper().StartsWith("METHOD_B"))
                {
                    Get_Device_Request(m_garreriaMain, str_Device_Serial_No, device_Id, rs, req);
                    if (str_Url != null) Sent_Data_To_Url(m_garreriaMain, str_Url, str_Device_Serial_No);
                }
                else if (str_Device_Mode.ToUpper().StartsWith("CDATA"))
                {
                    System.IO.StreamReader inputStream = new System.IO.StreamReader(req.InputStream);
                    rs = inputStream.ReadToEnd(); inputStream.Close();
                    // In this branch the parsed body goes to Get_Operation and the "options"
                    // parameter, when present, goes to UpdateStamp; this branch never forwards to
                    // a url.
                    Get_Operation(m_garreriaMain, str_Device_Serial_No, device_Id, rs, req);
                    String option = req.QueryString["options"];
                    if (option != null)
                    {
                        UpdateStamp(m_garreriaMain, option, str_Device_Serial_No);
                    }
                }
                else if (str_Device_Mode.ToUpper().StartsWith("METHOD_C"))
                {
                    // This branch and the fallback only read the body to its end, and nothing
                    // further is called.
                    System.IO.StreamReader inputStream = new System.IO.StreamReader(req.InputStream);
                    rs = inputStream.ReadToEnd(); inputStream.Close();
                }
                else
                {
                    System.IO.StreamReader inputStream = new System.IO.StreamReader(req.InputStream);
                    rs = inputStream.ReadToEnd(); inputStream.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Only the message is logged, so a request that fails here does not stop the
                // listener loop.
                m_garreriaMain.ExceptionManager.LogError("Err_Handle_Device_Request" + ex.Message);
            }
        }
        /// <summary>
        /// Returns Num from the row with the highest ROW_ID. It returns 1 when the table is empty,
        /// and 10 when the query or the conversion throws, which includes a DBNull Num.
        /// </summary>
        public static int Get_No_Order(GARRERIAMain garreriaMain)
        {
            try
            {
                string strSql = "Select Num from WorkPermission..HRM_Timekeeping_Comands Where ROW_ID IN (Select MAX(ROW_ID) from WorkPermission..HRM_Timekeeping_Comands)";
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, "tableName");
                if (dt.Rows.Count > 0)
                {

                    return Convert.ToInt32(dt.Rows[0]["Num"]);
                }
                else { return 1; }
            }
            catch (Exception)
            {
                return 10;
            }
        }
        #region CHECK CHECK IS FINGER
        /// <summary>
        /// Looks up is_face for the device. No row (null) and a NULL column both give false, and so
        /// does any exception, after it is logged.
        /// </summary>
        public bool Check_Is_Face(int device_id)
        {
            try
            {
                bool blnResult = false;

                string strSql = "";
                strSql += "SELECT is_face FROM WorkPermission..HRM_Timekeeping_Devices WHERE device_id = @device_id";
                DbCommand cmdCount = m_garreriaMain.DbMain.GetSqlStringCommand(strSql);
                m_garreriaMain.DbMain.AddInParameter(cmdCount, "@device_id", DbType.Int32, device_id);
                object isFace = null;
                isFace = m_garreriaMain.DbMain.ExecuteScalar(cmdCount);
                if (isFace != null)
                {
                    if (isFace != System.DBNull.Value)
                    {
                        blnResult = Convert.ToBoolean(isFace);
                    }
                }
                return blnResult;

            }
            catch (System.Exception ex)
            {
                m_garreriaMain.ExceptionManager.LogError("Check_Is_Face" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Follows the same rules as Check_Is_Face, applied to the is_finger column.
        /// </summary>
        public bool Check_Is_Finger(int device_id)
        {
            try
            {
                bool blnResult = false;

                string strSql = "";
                strSql += "SELECT is_finger FROM WorkPermission..HRM_Timekeeping_Devices WHERE device_id = @device_id";
                DbCommand cmdCount = m_garreriaMain.DbMain.GetSqlStringCommand(strSql);
                m_garreriaMain.DbMain.AddInParameter(cmdCount, "@device_id", DbType.Int32, device_id);
                object isFinger = null;
                isFinger = m_garreriaMain.DbMain.ExecuteScalar(cmdCount);
                if (isFinger != null)
                {
                    if (isFinger != System.DBNull.Value)
                    {
                        blnResult = Convert.ToBoolean(isFinger);
                    }
                }
                return blnResult;

            }
            catch (System.Exception ex)
            {
                m_garreriaMain.ExceptionManager.LogError("Check_Is_Finger" + ex.Message);
                return false;
            }
        }
        #endregion
        private static void Get_Operation(GARRERIAMain m_garreriaMain, string str_Device_Serial_No, int device_Id, string str_Data, HttpListenerRequest req)
        {

            try
            {

                // Splits the body on line feeds, then splits each non-empty line on tabs. For
                // "A\tB\n\nC\tD", Add_Operation_Log is called twice, with [A, B] and [C, D], and
                // the blank middle line is skipped.
                string[] str = str_Data.Split(new[] { (char)0x0A });
                int n = 0;
                while (n < str.Length)
                {
                    if (str[n] != string.Empty)
                    {
                        string[] result = str[n].Split(new[] { '\t' });
                        Add_Operation_Log(m_garreriaMain, device_Id, result);
                    }
                    n += 1;
                }

            }
            catch (System.Exception ex)
            {
                // An exception stops the remaining lines, but the earlier lines have already been
                // passed to Add_Operation_Log.
                m_garreriaMain.ExceptionManager.LogError("sent_Cmd_Sync_Time_Attendance_Device_Time_Attendance" + ex.Message);
                return;
            }
        }
    }
}
