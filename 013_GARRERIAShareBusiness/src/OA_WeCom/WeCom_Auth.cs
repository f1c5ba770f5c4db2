/*
 * Turns a login code from the enterprise WeChat (WeCom) app into a local user account. getAuth
 * drives a chain in which getUser_Key_Map calls getUserID, and getUserID calls getToken. Each
 * stage returns a dictionary whose "ErrCode" is 0 on success, and its caller returns any nonzero
 * result unchanged. getUserID stores the access token in the static token field, and
 * getUser_Key_Map reads it afterwards, so the calls must run in that order. PutUserId records the
 * mobile number against the WeCom user id, and getAuth matches the normalized number against the
 * employee view.
 */
using GARRERIA.Base.Systems;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace GARRERIA.ShareBusiness.OA_WeCom
{
    public static class WeCom_Auth
    {
        /// <summary>
        /// Holds the token from the latest getUserID call and is shared by every caller in the
        /// process, so it is only meaningful right after that call.
        /// </summary>
        public static string token = string.Empty;
        /// <summary>
        /// Requests an access token with the corp ID and secret from SystemVars. Returns the parsed
        /// response with ErrCode 0 added, or code 500 when the response has no access_token.
        /// </summary>
        public static Dictionary<string, object> getToken(GARRERIAMain garreRiaMain)
        {
            string jsonstr = string.Empty;


            using (HttpClient server = new HttpClient())
            {
                string corpId = garreRiaMain.SystemVars[@"HR_corpID"].ToString(); // 企业ID
                string corpSecret = garreRiaMain.SystemVars[@"HR_corpSecret"].ToString();
                string url = "https://qyapi.weixin.qq.com/cgi-bin/gettoken?corpid=" + corpId + "&corpsecret=" + corpSecret;
                // .Result blocks the calling thread until the HTTP response and body arrive.
                var responsegettoken = server.GetAsync(url).Result;
                var jsonstring2 = responsegettoken.Content.ReadAsStringAsync().Result;
                var checkdata = JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonstring2);
                // Any response lacking access_token becomes code 500, and the service's own error
                // fields are dropped.
                if (checkdata.ContainsKey("access_token") == false)
                {
                    return new Dictionary<string, object>() { { "ErrCode", 500 }, { "ErrData", ShowErrorMsg(500) } };
                }
                // Adding ErrCode lets callers test the same key at every stage.
                checkdata["ErrCode"] = 0;
                return checkdata;

            }




        }
        /// <summary> 
        /// 获取成员UserId
        /// </summary>
        /// <param name="garreRiaMain"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static Dictionary<string, object> getUserID(GARRERIAMain garreRiaMain, string code)
        {
            // Without a valid token the token stage's error dictionary is passed straight back.
            Dictionary<string, object> checkdata = getToken(garreRiaMain);
            if (Convert.ToInt32(checkdata["ErrCode"]) != 0)
            {
                return checkdata;
            }
            using (HttpClient client = new HttpClient())
            {
                // ServicePointManager is a process-wide setting, so this affects later connections
                // made elsewhere too.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // Written to the shared field so getUser_Key_Map can reuse the token without
                // fetching it again.
                token = checkdata["access_token"]?.ToString();
                string url = "https://qyapi.weixin.qq.com/cgi-bin/auth/getuserinfo?access_token=" + token + "&code=" + code;
                var responsegettoken = client.GetAsync(url).Result;
                var jsonstring2 = responsegettoken.Content.ReadAsStringAsync().Result;
                var checkdata_UserGet = JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonstring2);
                // Dictionary keys are case-sensitive, so only these exact spellings match. When
                // "curey_id" is present, a response ErrCode is translated through ShowErrorMsg
                // (600 gives "請於企業微信應用程序中打開!"), and otherwise 997 is returned.
                if (checkdata_UserGet.ContainsKey("curey_id") == true)
                {
                    if (checkdata_UserGet.ContainsKey("ErrCode"))
                    {
                        return new Dictionary<string, object>()
                        {
                            { "ErrCode", checkdata_UserGet["ErrCode"]},
                            { "ErrData", ShowErrorMsg(Convert.ToInt32(checkdata_UserGet["ErrCode"])) }
                        };
                    }
                    return new Dictionary<string, object>() { { "ErrCode", 997 }, { "ErrData", ShowErrorMsg(997) } };
                }
                // A success response must carry UserId, because later stages read it; without it
                // the result is code 998.
                if (checkdata_UserGet.ContainsKey("UserId") == false)
                {
                    return new Dictionary<string, object>() { { "ErrCode", 998 }, { "ErrData", ShowErrorMsg(998) } };
                }
                checkdata_UserGet["ErrCode"] = 0;
                return checkdata_UserGet;
            }
        }
        /// <summary>
        /// 获取手机号码
        /// </summary>
        /// <param name="garreRiaMain"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static Dictionary<string, object> getUser_Key_Map(GARRERIAMain garreRiaMain, string code)
        {
            Dictionary<string, object> checkdata_UserGet = getUserID(garreRiaMain, code);
            if (Convert.ToInt32(checkdata_UserGet["ErrCode"]) != 0)
            {

                return checkdata_UserGet;
            }
            // A successful getUserID has already ensured UserId exists.
            string userid = checkdata_UserGet.ContainsKey("UserId") ? checkdata_UserGet["UserId"]?.ToString() : string.Empty;
            using (HttpClient client = new HttpClient())
            {
                string json = "{\"userid\":\"" + userid + "\"}";
                var Values = new StringContent(json ?? "", System.Text.Encoding.UTF8, "application/json");
                // Depends on token having been set by the getUserID call just above.
                var responsegetinfo = client.PostAsync("https://qyapi.weixin.qq.com/cgi-bin/user/get?access_token=" + token, Values).Result;
                var jsonstringUser_Key_Map = responsegetinfo.Content.ReadAsStringAsync().Result;
                var checkdata_user_Key_Map = JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonstringUser_Key_Map);
                // A missing or null mobile yields an empty string, which triggers code 999 below.
                string telphone = checkdata_user_Key_Map.ContainsKey("mobile") ? checkdata_user_Key_Map["mobile"]?.ToString().Trim() : string.Empty;
                string curey_id = checkdata_UserGet.ContainsKey("UserId") ? checkdata_UserGet["UserId"]?.ToString() : string.Empty;
                // Runs before the empty check, so a record is written even with no mobile.
                // PutUserId logs its own exceptions, so a storage failure does not stop this
                // method.
                PutUserId(garreRiaMain, telphone, curey_id);
                if (string.IsNullOrEmpty(telphone))
                {
                    return new Dictionary<string, object>() { { "ErrCode", 999 }, { "ErrData", ShowErrorMsg(999) } };
                }
                // On success ErrData carries the phone number, not message text; getAuth reads it
                // from there.
                return new Dictionary<string, object>() { { "ErrCode", 0 }, { "ErrData", telphone } };
            }
        }
        /// <summary>
        /// call获得Login訊息
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static UserMapWecom getAuth(GARRERIAMain ftsmain, string code)
        {
            // Returns ErrCode 200 with user id and language on a match. Errors from the chain pass
            // through as code and message. Any exception becomes a result whose Data is the
            // exception text, with ErrCode left unset.
            try
            {
                string oldphone = string.Empty;
                string strlang = string.Empty;
                Dictionary<string, object> checkdata_User_key_Map = getUser_Key_Map(ftsmain, code);
                if (Convert.ToInt32(checkdata_User_key_Map["ErrCode"]) != 0)
                {
                    return new UserMapWecom() { ErrCode = Convert.ToInt32(checkdata_User_key_Map["ErrCode"]), Data = checkdata_User_key_Map["ErrData"].ToString() };
                }
                // Removes the leading plus. "+8612345" becomes "8612345", and the next line turns
                // "+44123" into "44123"; numbers without a plus stay unchanged.
                string umail = checkdata_User_key_Map["ErrData"].ToString().StartsWith("+86")
                     ? "86" + checkdata_User_key_Map["ErrData"].ToString().Substring(3) : checkdata_User_key_Map["ErrData"].ToString();
                umail = umail.StartsWith(@"+") ? umail.Substring(1) : umail;
                // The number is bound as a parameter, and rownum=1 limits the result to at most
                // one row.
                var usermailorsql = $@"select ""MAIL"",""USER_ID"",""IS_KEY_USER"",""LANP_CODE"",""RESIGN_DATE"" from ""Vw_Hr_Employee_Resign""  where ""PHONE_MOBILE""=:PhoneMobile  AND rownum=1  ";
                var sqlCmd = ftsmain.DbMain.GetSqlStringCommand(usermailorsql);
                ftsmain.DbMain.AddInParameter(sqlCmd, "PhoneMobile", System.Data.DbType.String, umail);
                var sqlResult = ftsmain.DbMain.LoadDataTable(sqlCmd, "X");
                var rowFind = sqlResult.AsEnumerable().FirstOrDefault();
                // With no row, or a LANP_CODE that is blank after trimming, the language falls
                // back to "ZH-CN"; otherwise the trimmed code is used.
                string strlan = rowFind == null ? "ZH-CN" : string.IsNullOrWhiteSpace(rowFind["LANP_CODE"].ToString().Trim()) ? string.IsNullOrEmpty(rowFind["LANP_CODE"].ToString().Trim()) ? "ZH-CN" : rowFind["LANP_CODE"].ToString().Trim() : rowFind["LANP_CODE"].ToString().Trim();
                strlang = strlan;
                // A match needs a row, a non-blank USER_ID and a RESIGN_DATE that is blank after
                // trimming.
                if (rowFind != null && !string.IsNullOrEmpty(rowFind["USER_ID"].ToString().Trim()) && string.IsNullOrEmpty(rowFind["RESIGN_DATE"].ToString().Trim()) == true)
                {
                    // Password is filled from RESIGN_DATE, which the condition above has checked
                    // is blank after trimming.
                    return new UserMapWecom() { ErrCode = 200, Data= "綁定成功", UserID = rowFind["USER_ID"].ToString(), Password = rowFind["RESIGN_DATE"].ToString(), Lang = strlang };

                }
                // Appends the normalized number to the message, e.g. "無此帳號,請連絡HR或IT!:8612345".
                return new UserMapWecom() { ErrCode = 888, Data = ShowErrorMsg(888) + ":" + umail };
            }
            catch (GARRERIAException ex)
            {

                // Data holds the full exception text, including the stack trace.
                return new UserMapWecom() { Data = ex.ToString() };
            }
            catch (Exception ex)
            {

                return new UserMapWecom() { Data = ex.ToString() };

            }

        }
        /// <summary>
        /// Maps the codes used in this class to user-facing text; any other value, including codes
        /// echoed from the WeCom response, gets "系統發生錯誤!".
        /// </summary>
        public static string ShowErrorMsg(int errorCode)
        {
            string errorMessage = string.Empty;
            switch (errorCode)
            {
                case 500:
                    errorMessage = "企微系統問題,請連絡IT!";
                    break;
                case 600:
                    errorMessage = "請於企業微信應用程序中打開!";
                    break;
                case 888:
                    errorMessage = "無此帳號,請連絡HR或IT!";
                    break;
                case 999:
                    errorMessage = "請連絡HR或IT!";
                    break;
                case 998:
                    errorMessage = "企徽系統問題,請連絡管理員!";
                    break;
                case 997:
                    errorMessage = "請至企業微信中使用!";
                    break;
                default:
                    errorMessage = "系統發生錯誤!";
                    break;
            }
            return errorMessage;
        }
        /// <summary>
        /// Normalizes the phone number, then inserts or updates the row that links it to the WeCom
        /// user id. Exceptions are logged rather than thrown.
        /// </summary>
        public static void PutUserId(GARRERIAMain garreRiaMain, string phone, string userid)
        {
            try
            {
                Hr_Employee_Input_UserId_Wecom putUserId = new Hr_Employee_Input_UserId_Wecom(garreRiaMain, looseCheck: false, loseLock: true);
                string resdata = string.Empty;
                if (phone.Length == 11)
                {
                    resdata = phone.StartsWith(@"+86") ? phone.Substring(2) : phone;
                }
                else if (phone.Length == 14)
                {
                    // A 14-character "+86" number such as "+8612345678901" becomes
                    // "8612345678901", the same form getAuth searches for.
                    resdata = phone.StartsWith(@"+86") ? "86" + phone.Substring(3) : phone;
                }
                else if (phone.Length == 11)
                {
                    resdata = !phone.StartsWith(@"86") ? "86" + phone : phone;
                }
                else
                {
                    // Other lengths are stored as given, e.g. a 13-digit number already starting
                    // with 86.
                    resdata = phone;
                }
                putUserId.loadDataByPhone(resdata);
                // Rows.Find searches by the DataTable's primary key, so that key must hold values
                // in the same form as resdata.
                var querydata = putUserId.DataTable.Rows.Find(resdata);
                if (querydata == null)
                {
                    // With no existing row, a new one carries both the user id and the phone;
                    // EndEdit completes the new row's edit.
                    DataRow nRow = putUserId.AddNew();
                    nRow["ZONE_USER_ID"] = userid;
                    nRow["PHONE_MOBILE"] = resdata;
                    nRow.EndEdit();
                }
                else
                {
                    querydata["ZONE_USER_ID"] = userid;
                }
                // Persists either the insert or the update made above.
                putUserId.UpdateData();
            }
            catch (Exception ex)
            {
                // The log row uses ERROR_ID "PutUserId" and appends the phone and user id to the
                // exception message.
                Logging(garreRiaMain, "PutUserId", "", ex.Message + "," + phone + "," + userid);


            }

        }
        /// <summary>
        /// Inserts one row into FLOW_ERROR_LOG. Placeholder names come from BuildParameterName so
        /// they match the names given to AddInParameter.
        /// </summary>
        public static void Logging(GARRERIAMain GARRERIAMain, string ERROR_ID, string ERROR_TRAN, string ERROR_MESSAGE)
        {
            try
            {
                var sqlValue = @"INSERT INTO FLOW_ERROR_LOG (ERROR_SID, ERROR_ID, ERROR_DATE, 
ERROR_TRAN, ERROR_MESSAGE, USER_ID)";
                sqlValue = sqlValue + " VALUES (" + GARRERIAMain.BuildParameterName("ERROR_SID")
                    + "," + GARRERIAMain.BuildParameterName("ERROR_ID")
                    + "," + GARRERIAMain.BuildParameterName("ERROR_DATE")
                    + "," + GARRERIAMain.BuildParameterName("ERROR_TRAN")
                    + "," + GARRERIAMain.BuildParameterName("ERROR_MESSAGE")
                    + "," + GARRERIAMain.BuildParameterName("USER_ID") + ")";

                var sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlValue);
                // Each log row gets a fresh GUID key and the server's local time.
                GARRERIAMain.DbMain.AddInParameter(sqlCmd, "ERROR_SID", System.Data.DbType.Guid, System.Guid.NewGuid());
                GARRERIAMain.DbMain.AddInParameter(sqlCmd, "ERROR_ID", System.Data.DbType.String, ERROR_ID);
                GARRERIAMain.DbMain.AddInParameter(sqlCmd, "ERROR_DATE", System.Data.DbType.DateTime, DateTime.Now);
                GARRERIAMain.DbMain.AddInParameter(sqlCmd, "ERROR_TRAN", System.Data.DbType.String, ERROR_TRAN);
                GARRERIAMain.DbMain.AddInParameter(sqlCmd, "ERROR_MESSAGE", System.Data.DbType.String, ERROR_MESSAGE);
                // Records the user of the current session, not the WeCom user being processed.
                GARRERIAMain.DbMain.AddInParameter(sqlCmd, "USER_ID", System.Data.DbType.String, GARRERIAMain.UserInfo.UserID);
                var sqlResult = GARRERIAMain.DbMain.ExecuteNonQuery(sqlCmd);
            }
            catch (Exception ex)
            {
                // Failures propagate. Because PutUserId calls this from inside its catch, a
                // logging failure escapes PutUserId and then getUser_Key_Map.
                throw ex;
            }
        }
    }
}
