/*
 * Pulls clock-in/out events from two external attendance sources and stores them as time check
 * records. The JALMETO path posts paged JSON requests to an events API and merges every page's
 * "tableDataJArr" into one DataTable. It then matches each event's PIN against position and
 * employee tables loaded from the database, adds rows through Dm_Time_CheckInOut, and saves them
 * with UpdateData. The GalmeRen path walks the date range one day at a time, fetching each day's
 * events through GetDatatableInOutGalmeRen with a bearer token. It builds rows in an empty table
 * shaped like HR_TIME_CHECKINOUT and passes the whole table to a stored procedure in a single
 * call.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using GARRERIA.Base.Web;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        #region JALMETO

        public static void GetDataTimeCheckInOutJALMETO(GARRERIAMain mGARRERIAMain, string daystart, string dayend)
        {
            try
            {
                daystart = MapDateFromString(daystart, "-");
                dayend = MapDateFromString(dayend, "-");

                string apikey = "YOUR_API_KEY";
                string apiSalt = "YOUR_API_SALT";
                int userId = 0;
                int groupId = 0;
                string userCode = "";
                string appSharedKey = "YOUR_APP_SHARED_KEY";

                // Page 1 is requested before the loop, so the loop starts by asking for page 2.
                int page = 1;
                DateTime start = DateTime.Today;
                DataTable dt = new DataTable("TableText");
                HttpsConnect_JALMETO.SetPlatformInfo(apikey, apiSalt, appSharedKey, userId, false);
                string targetUrl = "";
                targetUrl = "http://203.0.113.11:8001/api/v1/Events";
                // The pageItemCount field is filled from groupId and enrollSearch from userCode.
                // The same mapped dates go into both the TransDate pair and the strDate pair.
                string reqBody = string.Format("{{\"currentPage\":{0}," +
                    "\"pageItemCount\":{1}," +
                    "\"acsCtrlId\":0," +
                    "\"startTransDate\":\"{2}\"," +
                    "\"endTransDate\":\"{3}\"," +
                    "\"strStartDate\":\"{4}\"," +
                    "\"strEndDate\":\"{5}\"," +
                    "\"mask\":0," +
                    "\"tableKeys\":[\"Time\",\"PIN\",\"EventDescription\",\"Type\",\"DevicesName\"],\"enrollSearch\":\"{6}\"}}",
                    page, groupId, daystart, dayend, daystart, dayend, userCode);

                byte[] result = HttpsConnect_JALMETO.HttpPost(targetUrl, reqBody, userId);

                if (result == null)
                {
                    throw new Exception("Không có dữ liệu trả về");
                }
                // The response must hold data.tableDataJArr; if the "data" node is missing, the
                // indexer on null throws here and the outer catch rethrows.
                JArray jArray = (JArray)((JObject)JsonConvert.DeserializeObject(Encoding.UTF8.GetString(result)))["data"]["tableDataJArr"];
                dt = StaticMain.ConvertDataTable(jArray.ToString());
                // Requests continue until a page comes back with an empty array, so one extra
                // request is always made. For example, if pages 1 to 3 hold events, the loop asks
                // for pages 2, 3 and 4, and the empty page 4 ends it after merging no rows.
                do
                {
                    page += 1;
                    reqBody = string.Format("{{\"currentPage\":{0}," +
                    "\"pageItemCount\":{1}," +
                    "\"acsCtrlId\":0," +
                    "\"startTransDate\":\"{2}\"," +
                    "\"endTransDate\":\"{3}\"," +
                    "\"strStartDate\":\"{4}\"," +
                    "\"strEndDate\":\"{5}\"," +
                    "\"mask\":0," +
                    "\"tableKeys\":[\"Time\",\"PIN\",\"EventDescription\",\"Type\",\"DevicesName\"],\"enrollSearch\":\"{6}\"}}",
                    page, groupId, daystart, dayend, daystart, dayend, userCode);
                    result = HttpsConnect_JALMETO.HttpPost(targetUrl, reqBody, userId);
                    if (result == null)
                    {
                        throw new Exception("Không có dữ liệu trả về");
                    }
                    jArray = (JArray)((JObject)JsonConvert.DeserializeObject(Encoding.UTF8.GetString(result)))["data"]["tableDataJArr"];
                    dt.Merge(StaticMain.ConvertDataTable(jArray.ToString()));
                } while (jArray.HasValues);
                // The check-in/out set is opened for the start day only, and all new rows are
                // added to it.
                Dm_Time_CheckInOut TimeCheckInOut = new Dm_Time_CheckInOut(mGARRERIAMain, DateTimeOffset.ParseExact(daystart, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture).DateTime);
                if (dt.Rows.Count > 0)
                {
                    int positionId = 0;
                    DateTime workingTime = DateTime.Now;
                    DataRow drEmployee;
                    DataRow drTime;
                    DataRow drPosition;
                    int employeeId = 1;
                    DataTable dtPosition = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM HR_DM_POSITION"), "POSITION"); ;
                    DataTable dtPositionKey = dtPosition; dtPositionKey.PrimaryKey = new DataColumn[] { dtPosition.Columns["POSITION_ID"] };
                    DataTable dtEmployee = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM HR_EMPLOYEE"), "EMPLOYEE");
                    DataTable dtEmployeeKey = dtEmployee; dtEmployeeKey.PrimaryKey = new DataColumn[] { dtEmployee.Columns["EMPLOYEE_CODE"] };
                    foreach (DataRow drEvent in dt.Rows)
                    {
                        // Events whose PIN has three characters or fewer are skipped without any
                        // lookup.
                        if (drEvent["PIN"].ToString().Length > 3)
                        {
                            // Any failure on one event, such as an unparsable time or a
                            // non-numeric id, is swallowed here, and the loop moves on to the next
                            // event.
                            try
                            {
                                workingTime = Convert.ToDateTime(drEvent["Time"].ToString());
                                // Seconds are dropped so that punches within the same minute share
                                // one key. For example, 08:01:45 becomes 08:01:00 and is then
                                // treated as a duplicate of an 08:01:10 punch.
                                workingTime = new DateTime(workingTime.Year, workingTime.Month, workingTime.Day, workingTime.Hour, workingTime.Minute, 0);
                                drPosition = dtPosition.Rows.Find(drEvent["PIN"].ToString());
                                if (drPosition != null)
                                {
                                    positionId = Convert.ToInt32(drPosition["POSITION_ID"].ToString());
                                    drEmployee = dtEmployee.Rows.Find(drEvent["PIN"].ToString());
                                    if (drEmployee != null)
                                    {
                                        employeeId = Convert.ToInt32(drEmployee["EMPLOYEE_ID"].ToString());
                                        // The lookup uses the set's key (positionId, workingTime).
                                        // When a row already exists, it is only closed with
                                        // EndEdit, so no duplicate is added.
                                        drTime = TimeCheckInOut.DataTable.Rows.Find(new object[] { positionId, workingTime });
                                        if (drTime == null)
                                        {
                                            // Columns are filled as written: EMPLOYEE_CODE
                                            // receives positionId, POSITION_ID receives
                                            // employeeId, EMPLOYEE_ID stays 0, and TERMINAL_CODE
                                            // keeps the raw PIN.
                                            DataRow drTimeNew = TimeCheckInOut.AddNew();
                                            drTimeNew["ID"] = Guid.NewGuid();
                                            drTimeNew["EMPLOYEE_ID"] = 0;
                                            drTimeNew["EMPLOYEE_CODE"] = positionId;
                                            drTimeNew["WORKING_DAY"] = workingTime.ToShortDateString();
                                            drTimeNew["WORKING_TIME"] = workingTime;
                                            drTimeNew["TimeText"] = "";
                                            drTimeNew["IS_ACTIVE"] = 1;
                                            drTimeNew["POSITION_ID"] = employeeId;
                                            drTimeNew["TERMINAL_ID"] = "";
                                            drTimeNew["Attendance_State"] = 0;
                                            drTimeNew["Verification_Type"] = "";
                                            drTimeNew["Number_Terminal"] = "";
                                            drTimeNew["Terminal_Alias"] = "";
                                            drTimeNew["TERMINAL_CODE"] = drEvent["PIN"].ToString();
                                            drTimeNew["WORK_LOCATION_ID"] = 0;
                                            drTimeNew["UPDATED_DATE"] = DateTime.Now;
                                            drTimeNew["UPDATED_USER_ID"] = "Event";
                                            drTimeNew["UpdatedUserID"] = mGARRERIAMain.UserInfo.UserID;
                                        }
                                        else
                                        {
                                            drTime.EndEdit();
                                        }
                                    }
                                }

                            }
                            catch
                            {
                            }
                        }
                    }
                    // All new rows are written in one save, and only when at least one event was
                    // returned.
                    TimeCheckInOut.UpdateData();
                }


            }
            catch (GARRERIAException garreria)
            {
                throw garreria;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GalmeRen                       

        /// <summary>
        /// Both bounds are inclusive and time-of-day parts are kept as given. A range from the 1st
        /// 00:00 to the 3rd 00:00 fetches the 1st, 2nd and 3rd.
        /// </summary>
        public static void GetDataTimeCheckInOutGalmeRen(GARRERIAMain mGARRERIAMain, DateTime daystart, DateTime dayend)
        {
            try
            {
                // This sets TLS 1.2 on ServicePointManager, which affects the whole process and
                // not just this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                using (HttpClient client = new HttpClient())
                {
                    string getTokenSecurity = string.Empty;
                    // A missing TokenSecurity setting makes ToString throw on null, so the
                    // fallback token is used instead.
                    try
                    {
                        getTokenSecurity = ConfigurationManager.AppSettings["TokenSecurity"].ToString();
                    }
                    catch
                    {
                        getTokenSecurity = "YOUR_TOKEN_SECURITY";
                    }
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", getTokenSecurity);
                    // The condition 1<>1 returns no rows, only the schema, so dt starts as an
                    // empty table with the HR_TIME_CHECKINOUT columns.
                    string cmd = "SELECT * FROM HR_TIME_CHECKINOUT WHERE 1<>1";
                    DbCommand tmpCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                    DataTable dt = mGARRERIAMain.DbMain.LoadDataTable(tmpCmd, "dt");
                    dt = mGARRERIAMain.DbMain.LoadDataTable(tmpCmd, "dt");
                    #region XONG XOM
                    DateTime datestart = daystart;
                    while (datestart <= dayend)
                    {
                        // The first call has no row offset; later calls pass offsets in steps of
                        // 50000.
                        DataTable dtResult = GetDatatableInOutGalmeRen(mGARRERIAMain, client, datestart);
                        int starRow = 0;
                        DataTable dtTemp = null;
                        // The loop stops at once unless dtResult already holds at least 200000
                        // rows, and it also stops on a null page or on a page with fewer than
                        // 50000 rows. For example, if the first fetch returns 120000 rows, the
                        // call at offset 50000 is still made but is not merged.
                        while (true)
                        {
                            starRow += 50000;
                            dtTemp = GetDatatableInOutGalmeRen(mGARRERIAMain, client, datestart, starRow.ToString());
                            if (dtResult.Rows.Count < 200000 || dtTemp == null)
                            {
                                break;
                            }
                            dtResult.Merge(dtTemp);
                            if (dtTemp.Rows.Count != 50000)
                            {
                                break;
                            }
                        }
                        // The position table is reloaded for each day inside the date loop.
                        cmd = "SELECT ID AS POSITION_ID, CODE FROM HR_DM_POSITION";
                        tmpCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                        mGARRERIAMain.DbMain.AddInParameter(tmpCmd, "Py_Date", DbType.DateTime, datestart.Date);
                        DataTable dtPositionID = mGARRERIAMain.DbMain.LoadDataTable(tmpCmd, "Terminal");
                        DataTable dtPositionKey = dtPositionID; dtPositionKey.PrimaryKey = new DataColumn[] { dtPositionID.Columns["WORKING_DAY"], dtPositionID.Columns["EMPLOYEE_CODE"], dtPositionID.Columns["TERMINAL_CODE"] };

                        foreach (DataRow drs in dtResult.Rows)
                        {
                            // evt_time is read as an Int64 timestamp and turned into a DateTime by
                            // ConvertTimeStampToDateTime.
                            DateTime connvertDateTime = ConvertTimeStampToDateTime(Convert.ToInt64(drs["evt_time"]));

                            // An event is added only when no row keyed by (event time, user_id,
                            // time of day) is found and user_id is not empty.
                            if (dtPositionID.Rows.Find(new object[] { connvertDateTime, drs["user_id"], connvertDateTime.TimeOfDay }) == null)
                            {
                                if (!string.IsNullOrEmpty(drs["user_id"].ToString()))
                                {
                                    var drsave = dt.NewRow();

                                    drsave["TIME_CHECK_INOUT"] = connvertDateTime; //TIME_CHECK_INOUT
                                    // WORKING_DAY comes from the Py_Date column of the fetched
                                    // result, so GetDatatableInOutGalmeRen must return that
                                    // column.
                                    drsave["WORKING_DAY"] = drs["Py_Date"]; //WORKING_DAY
                                    drsave["TERMINAL_CODE"] = drs["user_id"];//TERMINAL_CODE
                                    drsave["TIME"] = connvertDateTime.TimeOfDay;//TIME
                                    drsave["TIME_STR"] = "";//TIME_STR
                                    drsave["TERMINAL_ID"] = drs["device_name"]; //TERMINAL_ID
                                    drsave["VERIFY_TYPE"] = drs["event_name"];//VERIFY_TYPE
                                    drsave["WORK_TYPE"] = drs["event_code"];//WORK_TYPE
                                    drsave["CARD_CODE"] = "";//CARD_CODE

                                    // Rows from all days build up in the same dt, and nothing is
                                    // written until the loop ends.
                                    dt.Rows.Add(drsave);
                                }

                            }
                        }

                        // The loop moves on by whole days, keeping the original time of day.
                        datestart = datestart.AddDays(1);
                    }

                    mGARRERIAMain.SetConnectionEncryption(false);

                    string insertcmd = "HR_PRO_INSERT_TIME_CHECKINOUT_HAD_RTN";
                    DbCommand insertcmdsql = mGARRERIAMain.DbMain.GetSqlStringCommand(insertcmd);
                    insertcmdsql.CommandType = CommandType.StoredProcedure;
                    // The whole table goes in as one structured table-valued parameter, so its
                    // columns must match the procedure's table type.
                    insertcmdsql.Parameters.Add(new SqlParameter("PARAM_PRO_INSERT_CHECK_INOUT_TABLE", dt) { SqlDbType = SqlDbType.Structured });
                    int resultcheckio = mGARRERIAMain.DbMain.ExecuteNonQuery(insertcmdsql);
                    #endregion
                }

            }
            catch (GARRERIAException garreria)
            {
                throw garreria;
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        #endregion
    }
}
