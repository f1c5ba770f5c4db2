/*
 * Sends messages through the WeCom application API to a user found by phone number, and provides
 * helpers for error logging, phone lookups and error text. Each send first calls getToken, which
 * reloads the corp ID, secret and agent ID from SystemVars into static fields and fetches an
 * access token. UserId then maps the phone number to a USER_ID. The JSON body is built by
 * concatenating fragments escaped through JsonText and is posted to the message/send endpoint. The
 * static fields are shared by every caller and overwritten on each send, and failures in either
 * sendMess are written to TB_SYS_ERROR_INFO through Logging and rethrown.
 */
using GARRERIA.Base.Systems;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web;

namespace GARRERIA.ShareBusiness.OA_WeCom
{
    public static class WeCom_Mes
    {
        /// <summary>
        /// Filled by getToken from SystemVars. If a setting is missing, the empty catch in getToken
        /// leaves the value from an earlier call, which is empty at first.
        /// </summary>
        private static string CorpID = string.Empty;
        private static string CorpSecret = string.Empty;
        /// <summary>
        /// Read directly by the rich sendMess overload as the agentid of every message body and as
        /// the agentid of the OAuth link.
        /// </summary>
        private static string Agentid = string.Empty;
        /// <summary>
        /// Reassigned from the latest token reply inside each sendMess and only used to build the
        /// message/send query string.
        /// </summary>
        private static string ACCESS_TOKEN = string.Empty;

        /// <summary>
        /// Reads the three WeCom settings, calls the gettoken endpoint synchronously by blocking on
        /// Result, and returns the parsed JSON reply as a dictionary.
        /// </summary>
        public static Dictionary<string, object> getToken(GARRERIAMain garreRiaMain)
        {
            string result = string.Empty;
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    // The three reads run in sequence inside one try, so a missing WECOM_SECRET
                    // also skips WECOM_AGENTID and both keep their previous values.
                    CorpID = garreRiaMain.SystemVars["WECOM_ID"].ToString();
                    CorpSecret = garreRiaMain.SystemVars["WECOM_SECRET"].ToString();
                    Agentid = garreRiaMain.SystemVars["WECOM_AGENTID"].ToString();
                }
                catch
                {

                }
                HttpResponseMessage response = client.GetAsync("https://qyapi.weixin.qq.com/cgi-bin/gettoken?corpid=" + CorpID + "&corpsecret=" + CorpSecret).Result;
                string returnValue = response.Content.ReadAsStringAsync().Result;
                Dictionary<string, object> dirData = JsonConvert.DeserializeObject<Dictionary<string, object>>(returnValue);
                // A reply that holds access_token is returned as is, with the API's own errcode.
                // Any other reply is replaced by errcode 60020 and its text, so callers that test
                // errcode still see a non-zero code.
                if (!dirData.ContainsKey("access_token"))
                {
                    return new Dictionary<string, object> { { "errcode", 60020 },{ "errmsg", ShowErrorMsg(60020) } };
                }
                return dirData;
            }
        }

        #region 抓取企业微信用户UserId
        /// <summary>
        ///  抓企业用户Userid
        /// </summary>
        public static string UserId(GARRERIAMain garreRiaMain, string mobilenb)
        {
            string result = string.Empty;
            // Rewrites the phone number into the format stored in PHONE_NO before the lookup. For
            // example, "+8613812345678" (14 chars) becomes "013812345678", and "13812345678" (11
            // chars) also becomes "013812345678". A 13-char "+86…" number loses its prefix without
            // gaining a zero, and every other length is used unchanged.
            if (mobilenb.Length == 13)
            {
                result = mobilenb.StartsWith("+86") ? mobilenb.Substring(3) : mobilenb;
            }
            else if (mobilenb.Length == 14)
            {
                result = mobilenb.StartsWith("+86") ? ('0' + mobilenb.Substring(3)) : mobilenb;
            }
            else if (mobilenb.Length == 11)
            {
                result = !mobilenb.StartsWith("0") ? ('0' + mobilenb) : mobilenb;
            }
            else
            {
                result = mobilenb;
            }
            // Matches only users whose IS_LOCK is '0' and whose LEAVE_DATE is null. ExecuteScalar
            // yields the first matching USER_ID, and no match returns an empty string, which
            // callers treat as "recipient not found".
            var strsql = "SELECT USER_ID FROM TB_SYS_USER_INFO WHERE PHONE_NO=" + garreRiaMain.DbMain.BuildParameterName("param_PHONE_NO") + " AND IS_LOCK='0' and LEAVE_DATE is null";
            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(strsql);
            garreRiaMain.DbMain.AddInParameter(cmd, "param_PHONE_NO", DbType.String, result);
            object ee = garreRiaMain.DbMain.ExecuteScalar(cmd);
            return ee == null ? string.Empty : ee.ToString();
        }
        #endregion

        #region 发送企业微信文本卡片消息

        /// <summary>
        /// 发送企业微信卡片消息
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="moblie">接受者手机号</param>
        /// <param name="mes">标题</param>
        /// <param name="filePath">媒体文件的 media_id（图片、语音、视频、文件消息用）</param>
        /// <param name="url">跳转网页</param>
        /// <param name="type">消息类型</param>
        public static void sendMess(GARRERIAMain garreriaMain, string moblie, string mes = "", string filePath = "", string url = "", string type = "textcard")
        {
            try
            {
                // The token is fetched before the phone number is checked, so getToken also
                // refreshes CorpID and Agentid for the link and body built below.
                Dictionary<string, object> dirData = getToken(garreriaMain);
                if (String.IsNullOrEmpty(moblie))
                {
                    throw new Exception("推送企业微信消息接受对象不存在");
                }
                // Convert.ToInt32 reads the errcode kept from the API reply, or 60020 from
                // getToken; only 0 lets the send continue.
                if (Convert.ToInt32(dirData["errcode"]) != 0)
                {
                    throw new Exception("获取token失败");
                }
                ACCESS_TOKEN = dirData["access_token"]?.ToString();
                string useid2 = UserId(garreriaMain, moblie);
                if (String.IsNullOrEmpty(useid2))
                {
                    throw new Exception(ShowErrorMsg(60020));
                }
                string agentid = string.Empty;
                try
                {
                    agentid = garreriaMain.SystemVars["WECOM_AGENTID"].ToString();
                }
                catch
                {
                }
                string medAddress = string.Empty;
                // When a target page is given, it is wrapped in an OAuth authorize link with scope
                // snsapi_base. The redirect is "agentid/WeCom/url" URL-encoded, so for agentid
                // "1000002" and url "Task/Detail" the redirect_uri is
                // "1000002%2fWeCom%2fTask%2fDetail". Without url, medAddress stays empty.
                if (!String.IsNullOrEmpty(url))
                {
                    var codeMessage = HttpUtility.UrlEncode($"{agentid}" + "/" + "WeCom/" + url);
                    string[] strs =
                    {
                        "https://open.weixin.qq.com/connect/oauth2/authorize?appid=",
                        CorpID.ToString()
                        ,"&redirect_uri="
                        ,codeMessage
                        ,"&response_type=code&scope=snsapi_base&state=123&agentid="
                        ,Agentid
                        ,"#wechat_redirect"
                    };
                    medAddress = String.Concat(strs);
                }
                using (HttpClient client = new HttpClient())
                {
                    // ServicePointManager.SecurityProtocol is process-wide, so this assignment
                    // also applies to other HTTP connections the process opens afterwards.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    ACCESS_TOKEN = dirData["access_token"]?.ToString();
                    string message = string.Empty;
                    // The type argument selects the body shape. textcard and news use mes as the
                    // title and medAddress as the link; image, voice, video and file send filePath
                    // as the media_id, and video also carries mes as its title.
                    switch (type)
                    {
                        case "textcard":
                            // Every variable piece goes through JsonText, so quotes or backslashes
                            // in user text cannot break the hand-built JSON; description is always
                            // sent empty.
                            string[] cardStrs =
                            {
                                "{\"touser\": \"",
                                JsonText(useid2)
                                ,"\", \"toparty\" : \"\" , \"msgtype\" : \"textcard\" , \"agentid\" : \"",
                                JsonText(Agentid)
                                ,"\", \"textcard\" : { \"title\" : \"",
                                JsonText(mes)
                                ,"\", \"description\" : \"\", \"url\" : \"",
                                JsonText(medAddress)
                                ,"\" }, \"safe\":0 }"
                            };
                            message = String.Concat(cardStrs);
                            break;
                        case "image":
                            string[] imageStrs =
                            {
                                "{\"touser\": \"",
                                JsonText(useid2)
                                ,"\", \"toparty\" : \"\" , \"msgtype\" : \"image\" , \"agentid\" : \"",
                                JsonText(Agentid)
                                ,"\", \"image\" : { \"media_id\" : \"",
                                JsonText(filePath)
                                ,"\" }, \"safe\":0 }"
                            };
                            message = String.Concat(imageStrs);
                            break;
                        case "voice":
                            string[] voiceStrs =
                            {
                                "{\"touser\": \"",
                                JsonText(useid2)
                                ,"\", \"toparty\" : \"\" , \"msgtype\" : \"voice\" , \"agentid\" : \"",
                                JsonText(Agentid)
                                ,"\", \"voice\" : { \"media_id\" : \"",
                                JsonText(filePath)
                                ,"\" }, \"safe\":0 }"
                            };
                            message = String.Concat(voiceStrs);
                            break;
                        case "video":
                            string[] videoStrs =
                            {
                                "{\"touser\": \"",
                                JsonText(useid2)
                                ,"\", \"toparty\" : \"\" , \"msgtype\" : \"video\" , \"agentid\" : \"",
                                JsonText(Agentid)
                                ,"\", \"video\" : { \"media_id\" : \"",
                                JsonText(filePath)
                                ,"\", \"title\" : \"",
                                JsonText(mes)
                                ,"\" }, \"safe\":0 }"
                            };
                            message = String.Concat(videoStrs);
                            break;
                        case "file":
                            string[] fileStrs =
                            {
                                "{\"touser\": \"",
                                JsonText(useid2)
                                ,"\", \"toparty\" : \"\" , \"msgtype\" : \"file\" , \"agentid\" : \"",
                                JsonText(Agentid)
                                ,"\", \"file\" : { \"media_id\" : \"",
                                JsonText(filePath)
                                ,"\" }, \"safe\":0 }"
                            };
                            message = String.Concat(fileStrs);
                            break;
                        // Sends a single-article news message; the articles array always has
                        // exactly one entry.
                        case "news":
                            string[] newsStrs =
                            {
                                "{\"touser\": \"",
                                JsonText(useid2)
                                ,"\", \"toparty\" : \"\" , \"msgtype\" : \"news\" , \"agentid\" : \"",
                                JsonText(Agentid)
                                ,"\", \"news\" : { \"articles\" : [ { \"title\" : \"",
                                JsonText(mes)
                                ,"\", \"url\" : \"",
                                JsonText(medAddress)
                                ,"\" } ] }, \"safe\":0 }"
                            };
                            message = String.Concat(newsStrs);
                            break;
                        default:
                            break;
                    }
                    // The body is posted as UTF-8 application/json with the token in the query
                    // string.
                    StringContent httpContent = new StringContent(message ?? "", Encoding.UTF8, "application/json");
                    HttpResponseMessage response = client.PostAsync("https://qyapi.weixin.qq.com/cgi-bin/message/send?access_token=" + ACCESS_TOKEN, httpContent).Result;
                    string returnValue = response.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                //记录日志
                Logging(garreriaMain, "发送企业微信文本消息", "", ex.Message);
                // The error is logged with ERROR_ID set to the operation text and an empty
                // ERROR_TRAN. Callers then receive a plain Exception carrying only the original
                // message.
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region 发送企业微信文本消息

        /// <summary>
        /// 发送企业微信文本消息
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="moblie">接受者手机号</param>
        /// <param name="mes">消息体</param>
        /// <param name="filePath">未使用</param>
        public static void sendMess(GARRERIAMain garreriaMain, string moblie, string mes, string filePath)
        {
            // With exactly four arguments, C# overload resolution picks this plain text overload
            // over the one with optional parameters. Passing fewer arguments or a type argument
            // reaches the card and media overload instead.
            try
            {
                // The agent ID is read without a guard here, so a missing WECOM_AGENTID setting
                // throws, is logged and is rethrown. This agentid, not the static Agentid, goes
                // into the body.
                string agentid = garreriaMain.SystemVars["WECOM_AGENTID"].ToString();
                Dictionary<string, object> dirData = getToken(garreriaMain);
                if (Convert.ToInt32(dirData["errcode"]) != 0)
                {
                    throw new Exception("获取token失败");
                }
                ACCESS_TOKEN = dirData["access_token"]?.ToString();
                string useid2 = UserId(garreriaMain, moblie);
                if (String.IsNullOrEmpty(useid2))
                {
                    // No case in ShowErrorMsg handles 60021, so an unknown recipient yields the
                    // default unknown-code text.
                    throw new Exception(ShowErrorMsg(60021));
                }
                using (HttpClient client = new HttpClient())
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    ACCESS_TOKEN = dirData["access_token"]?.ToString();
                    // Builds a text message whose content field is the escaped mes.
                    string[] strs =
                      {
                        "{"
                        ,"\"touser\": \"",
                        JsonText(useid2)
                        ,"\", \"toparty\" : \"\" , \"msgtype\" : \"text\" , \"agentid\" : \"",
                        JsonText(agentid)
                        ,"\"," +"\"text\" : {"+"\""+"content"+"\""+": "+"\"",
                        JsonText(mes)
                        ,"\"}, \"safe\":0 }"
                      };
                    string message = String.Concat(strs);
                    StringContent httpContent = new StringContent(message ?? "", Encoding.UTF8, "application/json");
                    HttpResponseMessage response = client.PostAsync("https://qyapi.weixin.qq.com/cgi-bin/message/send?access_token=" + ACCESS_TOKEN, httpContent).Result;
                    string returnValue = response.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                //记录日志
                Logging(garreriaMain, "发送企业微信文本消息", "", ex.Message);
                throw new Exception(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// JavaScriptStringEncode escapes quotes, backslashes and control characters without adding
        /// surrounding quotes, and returns an empty string for null. For example, He said "hi"
        /// becomes He said \"hi\", ready to sit between the literal quotes of the fragments.
        /// </summary>
        private static string JsonText(string value)
        {
            return HttpUtility.JavaScriptStringEncode(value);
        }

        #region 日志
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="ERROR_ID"></param>
        /// <param name="ERROR_TRAN"></param>
        /// <param name="ERROR_MESSAGE"></param>
        public static void Logging(GARRERIAMain GARRERIAMain, string ERROR_ID, string ERROR_TRAN, string ERROR_MESSAGE)
        {
            try
            {
                // Builds a parameterised INSERT into TB_SYS_ERROR_INFO, using BuildParameterName
                // so the placeholder syntax matches the configured database.
                string strSql = "";
                strSql += "INSERT INTO TB_SYS_ERROR_INFO (ERROR_INFO_ID, ERROR_ID, ERROR_DATE, ERROR_TRAN, ERROR_MESSAGE, MODIFY_USER) ";
                strSql += "VALUES (";
                strSql += GARRERIAMain.DbMain.BuildParameterName("param_ERROR_INFO_ID") + ",";
                strSql += GARRERIAMain.DbMain.BuildParameterName("param_ERROR_ID") + ",";
                strSql += GARRERIAMain.DbMain.BuildParameterName("param_ERROR_DATE") + ",";
                strSql += GARRERIAMain.DbMain.BuildParameterName("param_ERROR_TRAN") + ",";
                strSql += GARRERIAMain.DbMain.BuildParameterName("param_ERROR_MESSAGE") + ",";
                strSql += GARRERIAMain.DbMain.BuildParameterName("param_MODIFY_USER");
                strSql += ")";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // Each row gets a fresh Guid key, passed as a string, and a local timestamp.
                // MODIFY_USER is taken from the current session's UserInfo.UserID.
                GARRERIAMain.DbMain.AddInParameter(cmd, "param_ERROR_INFO_ID", DbType.String, Guid.NewGuid());
                GARRERIAMain.DbMain.AddInParameter(cmd, "param_ERROR_ID", DbType.String, ERROR_ID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "param_ERROR_DATE", DbType.DateTime, DateTime.Now);
                GARRERIAMain.DbMain.AddInParameter(cmd, "param_ERROR_TRAN", DbType.String, ERROR_TRAN);
                GARRERIAMain.DbMain.AddInParameter(cmd, "param_ERROR_MESSAGE", DbType.String, ERROR_MESSAGE);
                GARRERIAMain.DbMain.AddInParameter(cmd, "param_MODIFY_USER", DbType.String, GARRERIAMain.UserInfo.UserID);
                int i = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                // Logging failures are not swallowed, so a database error raised while sendMess is
                // handling an exception replaces that exception.
                throw ex;
            }

        }
        #endregion

        #region 通过id 获取电话号码

        /// <summary>
        /// Returns the distinct, non-empty PHONE_NO values for one employee, in first-seen order.
        /// It returns an empty list, never null, when no rows match.
        /// </summary>
        public static List<string> GetPhoneNumberById(GARRERIAMain garreRiaMain, string employees_id)
        {
            var strSql = @"SELECT PHONE_NO FROM tb_mrp_employees WHERE EMPLOYEES_ID=@CODE ";

            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(strSql);
            garreRiaMain.DbMain.AddInParameter(cmd, "@CODE", DbType.String, employees_id);
            DataTable dt = garreRiaMain.DbMain.LoadDataTable(cmd, "GetPhoneNumberById");
            // Rows whose PHONE_NO is null or empty are dropped before Distinct, which compares
            // values exactly, so "0138…" and "+86138…" remain two entries.
            if(dt.Rows.Count>0)
            {
                //去除重复行,去除空的行
                List<string> distinctDataTable = dt.AsEnumerable()
                                          .Where(row => !string.IsNullOrEmpty(row.Field<string>("PHONE_NO"))) // 过滤掉 PHONE_NO 为空的行
                                          .Select(row => row.Field<string>("PHONE_NO")) // 选择 PHONE_NO 列
                                          .Distinct() // 去除重复值
                                          .ToList();
                return distinctDataTable;
            }
            else return new List<string>();
        }
        #endregion


        #region 错误代码
        /// <summary>
        /// 错误代码
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static string ShowErrorMsg(int errorCode)
        {
            // Maps a numeric code to a display message. 81013 and 81014 share the same text, and
            // any code without a case, such as 60021, gets the unknown-code text.
            string result = string.Empty;
            switch (errorCode)
            {
                case 60020:
                    // 处理错误代码 60020 的逻辑
                    result = "IP未加入白名单";
                    break;
                case 81011:
                    // 处理错误代码 81011 的逻辑
                    result = "ACCESS_TOKEN 获取失败";
                    break;
                case 81012:
                    // 处理错误代码 81012 的逻辑
                    result = "微信消息已发送";
                    break;
                case 81013:
                    // 处理错误代码 81013 的逻辑
                    result = "发送的 微信消息失败";
                    break;
                case 81014:
                    // 处理错误代码 81014 的逻辑
                    result = "发送的 微信消息失败";
                    break;
                case 81015:
                    // 处理错误代码 81015 的逻辑
                    result = "部分微信消息发送成功";
                    break;
                default:
                    // 处理其他未知错误代码的逻辑
                    result = "未知错误代码";
                    break;
            }
            return result;
        }
        #endregion
    }
}
