/*
 * Drives the REST API of a face-recognition camera server and turns its face events into
 * check-in/out rows. A RestSharp client is built for an http or https address, GetToken logs in,
 * and the token it stores is then sent as an access_token query parameter to manage face profiles
 * and face monitors and to query face events. Each call blocks on the async RestSharp task with
 * Wait and returns the raw response body as a string. Connection details can be read from the
 * database by device code. Enrolled profile IDs are mapped to employee codes so that recognised
 * faces become rows saved through Dm_Time_CheckInOut.UpdateData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Timers;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Net.Security;
using Newtonsoft.Json;
using RestSharp;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    /// <summary>
    /// Each instance talks to one server, whose address is fixed when the instance is built, and
    /// holds at most one login token; reaching another server means building another instance.
    /// </summary>
    public class AiViewSDK
    {
        #region Fields

        /// <summary>
        /// Base client for every request; the relative paths below are resolved against the address
        /// built in the constructor, and it stays null when the parameterless constructor is used.
        /// </summary>
        private RestClient CLIENT;

        /// <summary>
        /// Set only by GetToken after a 200 OK login; every token-using method reads its Token, so
        /// while it is null those methods throw a NullReferenceException.
        /// </summary>
        private LoginTokenRespone LoginTokenRespone;

        #endregion

        #region Contructor, Destructor

        /// <summary>
        /// Builds the client for an explicit host and port but does not log in, so GetToken must be
        /// called before any profile, monitor or event method.
        /// </summary>
        public AiViewSDK(string ip, int port, bool isHttps)
        {
            var scheme = string.Empty;
            // Both ServicePointManager settings are static and affect every connection in the
            // process, not only this client.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // isHttps only chooses the scheme prefix; the port is always appended as given.
            if (isHttps)
            {
                scheme = $"https://{ip}:{port}";
            }
            else
            {
                scheme = $"http://{ip}:{port}";
            }
            CLIENT = new RestClient(new RestClientOptions(new Uri(scheme)) { RemoteCertificateValidationCallback = (o, certificate, chain, errors) => true });
        }

        /// <param name="isHttps">Default Https</param>
        public AiViewSDK(GARRERIAMain ftsmain, string deviceID, bool isHttps = true)
        {
            var ip = string.Empty;
            var userName = string.Empty;
            var pass = string.Empty;
            // The 8000 default never reaches the client, because GetInforAPI assigns every out
            // parameter and starts port at 0.
            var port = 8000;
            // When the database returns no row, ip stays empty and port stays 0, and the client is
            // built from that address anyway.
            GetInforAPI(ftsmain, deviceID, out ip, out port, out userName, out pass);
            var scheme = string.Empty;
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            if (isHttps)
            {
                scheme = $"https://{ip}:{port}";
            }
            else
            {
                scheme = $"http://{ip}:{port}";
            }
            CLIENT = new RestClient(new RestClientOptions(new Uri(scheme)) { RemoteCertificateValidationCallback = (o, certificate, chain, errors) => true });
            // Logs in right away, but the returned body or error text is discarded; a failed login
            // shows up only when a later call reads the still-null token.
            var res = GetToken(userName, pass);
        }

        /// <summary>
        /// Leaves both CLIENT and the token null; UploadUserInfo is the only method that checks
        /// CLIENT for null.
        /// </summary>
        public AiViewSDK()
        {
        }

        #endregion
        /// <summary>
        /// Looks up connection details by device code; dots are removed and spaces trimmed first,
        /// so " 1.2.3 " is sent as "123".
        /// </summary>
        private void GetInforAPI(GARRERIAMain ftsmain, string deivceID,
            out string ip, out int port, out string username, out string pass)
        {
            ip = "";
            port = 0;
            username = "";
            pass = "";
            const string COMMAND_TEXT = @"SELECT '[ShareDb].SH_SP_GET_INFOR_DEVICE_API'";
            var cmd = ftsmain.DbMain.GetSqlStringCommand(COMMAND_TEXT);
            ftsmain.DbMain.AddInParameter(cmd, "v_MachineCode", DbType.String,
                    deivceID.Replace(".", "").Trim());
            var dt = ftsmain.DbMain.LoadDataTable(cmd, "MDB");
            // With a null table or no rows, all four out values keep the empty or zero values set
            // above.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)

                {
                    // Only the first row is read; the host comes from DNS_SERVER, the port from
                    // PORT, and the user name and password from the family_name and first_name
                    // columns.
                    ip = dt.Rows[0]["DNS_SERVER"].ToString();
                    // A PORT value that is not numeric makes Convert.ToInt32 throw a
                    // FormatException, and nothing here catches it, so it reaches the
                    // constructor's caller.
                    port = Convert.ToInt32(dt.Rows[0]["PORT"].ToString());
                    username = dt.Rows[0]["family_name"].ToString();
                    pass = dt.Rows[0]["first_name"].ToString();
                }
            }
        }
        /// <summary>
        /// Posts the credentials as JSON to Authenticate and returns the response body whether or
        /// not the login succeeded.
        /// </summary>
        public string GetToken(string userName, string pass)
        {
            try
            {
                var data = new LoginObject();
                data.UserName = userName;
                data.Password = pass;
                var request = new RestRequest("Authenticate", Method.Post).AddStringBody(JsonConvert.SerializeObject(data), "application/json");
                var res = CLIENT.PostAsync(request);
                res.Wait();
                // Only a 200 OK replaces the stored token; any other status returns the body and
                // leaves an earlier token in place.
                if (res.Result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    LoginTokenRespone = JsonConvert.DeserializeObject<LoginTokenRespone>(res.Result.Content);
                    return res.Result.Content;
                }
                return res.Result.Content;
            }
            catch (Exception ex)
            {
                // Network and JSON errors are returned as the exception message, so the caller
                // gets a plain string either way and must inspect its text.
                return ex.Message;
            }
        }
        /// <summary>
        /// An empty uuid asks for the whole face_monitors collection; any other value asks for that
        /// one monitor.
        /// </summary>
        public string CheckCurrentFaceMonitor(string uuid = "")
        {
            try
            {
                RestRequest request = null;
                if (uuid == string.Empty)
                {
                    request = new RestRequest($"face_monitors?access_token={LoginTokenRespone.Token}", Method.Get);
                }
                else
                {
                    request = new RestRequest($"face_monitors/{uuid}?access_token={LoginTokenRespone.Token}", Method.Get);
                }

                var res = CLIENT.GetAsync(request);
                res.Wait();
                return res.Result.Content;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Creates a face monitor bound to one camera and returns the server's response body.
        /// </summary>
        public string CreateNewMonitorProfile(string cameraID, string urlServer, string urlServerMedia, string tokenServer = "")
        {

            try
            {
                // cameraID must parse as an integer or Convert.ToInt32 throws; the last Server
                // flag is true exactly when urlServer is empty, and every other setting is fixed
                // here.
                var config = new MonitorProfile(true, new Extras(true, Convert.ToInt32(cameraID), new Email(true), "*:Unknown", new Ftp(true), new Server(tokenServer, true, new NotifyServer(0, true), urlServer, urlServerMedia, urlServer == string.Empty ? true : false))
                    , new Params(0, 0, new List<object>()), true, new List<object>(), 0, new Object(), "");
                var request = new RestRequest($"face_monitors?access_token={LoginTokenRespone.Token}", Method.Post).AddStringBody(JsonConvert.SerializeObject(config), "application/json");
                var res = CLIENT.PostAsync(request);
                res.Wait();
                return res.Result.Content;

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Query event log (GET)
        /// </summary>
        /// <param name="timestamp_from">timestamp from</param>
        /// <param name="timestamp_to">timestamp to </param>
        /// <param name="profileID">ID of specific person</param>
        /// <param name="count">Log counts 1-10000</param>
        public string GetAllFaceEvent(string timestamp_from = "", string timestamp_to = "", string profileID = "", int count = 0)
        {
            try
            {
                var urlRequestGetAllFaceEvent = "";
                // The branches are tried in order and the first match wins, so filters outside
                // that branch are dropped; for example, count 50 with profile "p1" and empty
                // timestamps takes the second branch, while count 50 with no profile ignores the
                // count and falls through to the timestamp-only or unfiltered query.
                if (count > 0 && profileID != string.Empty && timestamp_from != string.Empty && timestamp_to != "")
                {
                    // A timestamp filter is used only when both bounds are non-empty; a lone
                    // timestamp_from is ignored.
                    urlRequestGetAllFaceEvent = string.Format($"face_events?timestamp_from={timestamp_from}&timestamp_to={timestamp_to}&count={count}&profile_id={profileID}&access_token={LoginTokenRespone.Token}");
                }
                else if (profileID != string.Empty && count > 0)
                {
                    urlRequestGetAllFaceEvent = string.Format($"face_events?count={count}&profile_id={profileID}&access_token={LoginTokenRespone.Token}");
                }
                else if (profileID != string.Empty && timestamp_from != string.Empty && timestamp_to != string.Empty)
                {
                    urlRequestGetAllFaceEvent = $"face_events?timestamp_from={timestamp_from}&timestamp_to={timestamp_to}&profile_id={profileID}&access_token={LoginTokenRespone.Token}";
                }
                else if (profileID != string.Empty)
                {
                    urlRequestGetAllFaceEvent = string.Format($"face_events?profile_id={profileID}&access_token={LoginTokenRespone.Token}");
                }
                else if (timestamp_from != string.Empty && timestamp_to != string.Empty)
                {
                    urlRequestGetAllFaceEvent = $"face_events?timestamp_from={timestamp_from}&timestamp_to={timestamp_to}&access_token={LoginTokenRespone.Token}";
                }
                else
                {
                    urlRequestGetAllFaceEvent = $"face_events/?access_token={LoginTokenRespone.Token}";
                }
                var request = new RestRequest(urlRequestGetAllFaceEvent, Method.Get);
                var res = CLIENT.GetAsync(request);
                res.Wait();
                return res.Result.Content;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// insert attlog by list
        /// </summary>
        public string UpdateToCheckInOutTable(GARRERIAMain garreriaMain, List<FaceLog> faceLogs, string deviceID, string source = "AUTO")
        {
            // The table loaded here serves both as the lookup for duplicate checks and as the
            // batch that UpdateData saves, so the Dm_Time_CheckInOut columns set below must exist
            // in whatever this command returns.
            const string COMMAND_TEXT = @"SELECT '[MainControl].HR_SP_INIT_TIME_CHECK_INOUT_BY_LICENCE_API' FROM [MainControl].LIC_LICENCE_API WHERE GETDATE() BETWEEN DATE_FROM AND DATE_TO ";
            var cmd = garreriaMain.DbMain.GetSqlStringCommand(COMMAND_TEXT);
            var dt = garreriaMain.DbMain.LoadDataTable(cmd, "dt");
            // Profile IDs missing from this map are skipped below without any message.
            var listEnroll = GetListEnroll(garreriaMain);
            foreach (var item in faceLogs)
            {
                // Logs with no recognised objects add nothing.
                if (item.Extras.Objects.Count > 0)
                {
                    foreach (var data in item.Extras.Objects)
                    {
                        var hrCode = "";
                        if (string.IsNullOrWhiteSpace(data.ProfileId) == false)
                        {
                            if (listEnroll.TryGetValue(data.ProfileId, out hrCode))
                            {
                                // The seconds are always written as 0, so every row time is cut
                                // down to its minute and two events in the same minute share one
                                // CHECK_INOUT value.
                                var timeConverted = Convert.ToDateTime($"{item.Time.Year}-{"/"}{item.Time.Month}-{"/"}" +
                                                          $"{item.Time.Day}{" "}{item.Time.Hour}{":"}{item.Time.Minute}{":"}{00}");
                                // A row is added only when dt.Select finds no existing row with
                                // the same CHECK_INOUT and HR_EMPLOYEE_CODE; rows added earlier in
                                // this loop are part of dt and are searched too.
                                if (dt.Select(string.Format($"CHECK_INOUT = '{timeConverted}' AND HR_EMPLOYEE_CODE = '{hrCode}'")).Length == 0)
                                {
                                    DataRow dataRowAttLogs;
                                    dataRowAttLogs = dt.NewRow();
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_TIME_CHECK_INOUT_ID] = Guid.NewGuid();


                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_HR_EMPLOYEE_CODE] = 0;

                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_CHECK_INOUT] = timeConverted;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_CHECK_DATE] = timeConverted.Date;
                                    // This list overload writes check status 0; the
                                    // single-response overload writes 1, and that is the only
                                    // field where their rows differ.
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_CHECK_STATUS] = 0;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_MACHINE_CODE] = deviceID;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_EMPLOYEE_CODE] = hrCode;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_FINGER_ID] = data.ProfileId;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_DATA_SOURCE] = source;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_LAST_UPDATE_BY] = garreriaMain.UserInfo.UserID;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_LAST_UPDATE] = DateTime.Now;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_LOCATION_GPS] = 0;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_LOCATION_CHECK_INOUT] = string.Empty;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_WORK_CODE] = 1;
                                    // The row is committed to the table only by Rows.Add; nothing
                                    // is written to the database until UpdateData runs after the
                                    // loop.
                                    dataRowAttLogs.EndEdit();
                                    dt.Rows.Add(dataRowAttLogs);
                                }
                            }
                        }
                    }



                }

            }
            var result = string.Empty;
            // UpdateData receives the whole table, existing rows and new ones together; the method
            // returns the message written into result, not the status value.
            var status = Dm_Time_CheckInOut.UpdateData(garreriaMain, dt, ref result, false);

            return result;
        }
        /// <summary>
        /// insert attlog by client
        /// </summary>
        public string UpdateToCheckInOutTable(GARRERIAMain garreriaMain, ListenRespone respone, string deviceID, string source = "AUTO")
        {
            // Handles a single pushed event with the same steps as the list overload, but with one
            // ListenRespone and check status 1.
            const string COMMAND_TEXT = @"SELECT '[MainControl].HR_SP_INIT_TIME_CHECK_INOUT_BY_LICENCE_API' FROM [MainControl].LIC_LICENCE_API WHERE GETDATE() BETWEEN DATE_FROM AND DATE_TO ";
            var cmd = garreriaMain.DbMain.GetSqlStringCommand(COMMAND_TEXT);
            var dt = garreriaMain.DbMain.LoadDataTable(cmd, "dt");
            var listEnroll = GetListEnroll(garreriaMain);
            // A response with no recognised objects still reaches UpdateData, with an unchanged
            // table.
            if (respone.Extras.Objects.Count > 0)
            {
                {
                    foreach (var data in respone.Extras.Objects)
                    {
                        var hrCode = "";
                        if (string.IsNullOrWhiteSpace(data.ProfileId) == false)
                        {
                            if (listEnroll.TryGetValue(data.ProfileId, out hrCode))
                            {
                                var timeConverted = Convert.ToDateTime($"{respone.Time.Year}-{"/"}{respone.Time.Month}-{"/"}" +
                                                          $"{respone.Time.Day}{" "}{respone.Time.Hour}{":"}{respone.Time.Minute}{":"}{00}");
                                if (dt.Select(string.Format($"CHECK_INOUT = '{timeConverted}' AND HR_EMPLOYEE_CODE = '{hrCode}'")).Length == 0)
                                {
                                    DataRow dataRowAttLogs;
                                    dataRowAttLogs = dt.NewRow();
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_TIME_CHECK_INOUT_ID] = Guid.NewGuid();
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_HR_EMPLOYEE_CODE] = 0;

                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_CHECK_INOUT] = timeConverted;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_CHECK_DATE] = timeConverted.Date;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_CHECK_STATUS] = 1;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_MACHINE_CODE] = deviceID;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_EMPLOYEE_CODE] = hrCode;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_FINGER_ID] = data.ProfileId;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_DATA_SOURCE] = source;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_LAST_UPDATE_BY] = garreriaMain.UserInfo.UserID;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_LAST_UPDATE] = DateTime.Now;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_LOCATION_GPS] = 0;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_LOCATION_CHECK_INOUT] = string.Empty;
                                    dataRowAttLogs[Dm_Time_CheckInOut.COL_WORK_CODE] = 1;
                                    dataRowAttLogs.EndEdit();
                                    dt.Rows.Add(dataRowAttLogs);
                                }
                            }
                        }
                    }



                }

            }
            var result = string.Empty;
            var status = Dm_Time_CheckInOut.UpdateData(garreriaMain, dt, ref result, false);

            return result;
        }
        /// <summary>
        /// Maps device user_id to hr_code for every enrolled profile; an empty result gives an
        /// empty map, and then no events turn into rows.
        /// </summary>
        public Dictionary<string, string> GetListEnroll(GARRERIAMain garreriaMain)
        {
            Dictionary<string, string> dicListEnrolls = new Dictionary<string, string>();
            const string COMMAND_TEXT = @"SELECT '[HRM].HR_SP_GET_ALL_DEVICE_ENROLL'";
            var cmd = garreriaMain.DbMain.GetSqlStringCommand(COMMAND_TEXT);
            var dt = garreriaMain.DbMain.LoadDataTable(cmd, "dt");
            foreach (DataRow dataRow in dt.Rows)
            {
                // Dictionary.Add throws an ArgumentException if two rows share a user_id, which
                // aborts the whole update that called this method.
                dicListEnrolls.Add(dataRow["user_id"].ToString(), dataRow["hr_code"].ToString());
            }
            return dicListEnrolls;
        }
        /// <summary>
        /// Add New User
        /// </summary>
        public string UploadUserInfo(string userID, string description, List<string> listEncodedImage)
        {
            try
            {
                // Needs at least one encoded image; the empty-list and missing-client cases return
                // message text instead of throwing.
                if (listEncodedImage.Count >= 1)
                {
                    FaceProfile data = new FaceProfile();
                    data.ID = userID;
                    data.Use = true;
                    data.Description = description;
                    data.Profile_Image = listEncodedImage;

                    // Guards against the parameterless constructor; a client built without a
                    // successful login still fails on the null token, and that error comes back as
                    // its message.
                    if (CLIENT != null)
                    {
                        var request = new RestRequest($"profiles?access_token={LoginTokenRespone.Token}", Method.Post).AddStringBody(JsonConvert.SerializeObject(data), "application/json");
                        var res = CLIENT.PostAsync(request);
                        res.Wait();
                        var httpCode = res.Result.StatusCode;
                        return res.Result.Content;
                    }
                    else return "Set information configuration of api before upload image";
                }
                else return "please select least 1 image";

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Delete perticular profile
        /// </summary>
        public string DeleteUserInfo(string userID)
        {
            try
            {
                // Deletes one profile by ID; errors are rethrown, unlike in UploadUserInfo.
                var request = new RestRequest($"profiles/{userID}?access_token={LoginTokenRespone.Token}", Method.Delete);
                var res = CLIENT.DeleteAsync(request);
                res.Wait();
                return res.Result.Content;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public string DeleteAllUserInfo()
        {
            try
            {
                // The same DELETE verb sent to the collection path, with no ID, is the request
                // that removes all profiles.
                var request = new RestRequest($"profiles?access_token={LoginTokenRespone.Token}", Method.Delete);
                var res = CLIENT.DeleteAsync(request);
                res.Wait();
                return res.Result.Content;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes the monitor described by the given JSON, or, when the string is empty, the one
        /// described by the server's unfiltered face_monitors response.
        /// </summary>
        public string DeleteMonitorProfile(string jsonFaceMonitor)
        {
            try
            {
                MonitorProfile monitorProfile;
                if (jsonFaceMonitor != string.Empty)
                {
                    monitorProfile = JsonConvert.DeserializeObject<MonitorProfile>(jsonFaceMonitor);
                }
                else
                {
                    // The unfiltered response is deserialized as a single MonitorProfile, and only
                    // its Uuid is used to build the delete path.
                    monitorProfile = JsonConvert.DeserializeObject<MonitorProfile>(this.CheckCurrentFaceMonitor());
                }
                var uuid = monitorProfile.Uuid;
                var request = new RestRequest($"face_monitors/{uuid}?access_token={LoginTokenRespone.Token}", Method.Delete);
                var res = CLIENT.DeleteAsync(request);
                res.Wait();
                return res.Result.Content;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
