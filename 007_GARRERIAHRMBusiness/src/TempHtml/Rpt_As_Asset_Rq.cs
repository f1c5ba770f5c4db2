/*
 * Builds the data and placeholder values for an HTML asset-request report. Each constructor stores
 * either a request key or a raw SQL condition, then calls LoadData and LoadParameter in that
 * order, so the fields must be set before those calls. LoadData fills one shared DataSet with the
 * request rows, a request-type table, the request history and a work description, and sets
 * check-mark and note columns along the way. GetParameter turns placeholder names, as listed by
 * GetVarList, into system-variable values, a script block, an inline logo image or a localized
 * date string.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_As_Asset_Rq : TemplateHtm
    {
        /// <summary>
        /// Starts as an empty string, so the condition constructor leaves it blank and LoadData
        /// falls back to Condittion. Its ToString value is the key filter for requests, history and
        /// work samples.
        /// </summary>
        public object Pr_Key = string.Empty;
        public string request_type = string.Empty;
        /// <summary>
        /// Prepended directly to the logo file path in GetParameter, so it needs a trailing path
        /// separator.
        /// </summary>
        public string server_map = string.Empty;
        /// <summary>
        /// Condition-based entry point: Pr_Key keeps its empty default, so the request rows are
        /// selected by the raw Condittion text.
        /// </summary>
        public Rpt_As_Asset_Rq(GARRERIAMain ftsmain, string Condittion,string server_map) : base(ftsmain, "Rpt_As_Asset_Rq")
        {
            Report_File_Name = "Rpt_As_Asset_Rq.htm";
            this.server_map = server_map;
            this.Condittion = Condittion;
            LoadData();
            LoadParameter();
        }
        /// <summary>
        /// Key-based entry point: the fields are assigned before LoadData because it reads Pr_Key
        /// and request_type.
        /// </summary>
        public Rpt_As_Asset_Rq(GARRERIAMain ftsmain, object pr_key, string request_type,string server_map) : base(ftsmain, "Rpt_As_Asset_Rq")
        {
            Pr_Key = pr_key;
            Report_File_Name = "Rpt_As_Asset_Rq.htm";
            this.request_type = request_type;
            this.Condittion = Condittion;
            this.server_map = server_map;
            LoadData();
            LoadParameter();
        }
        public void LoadData()
        {
            string strSql = string.Empty;
            System.Data.Common.DbCommand cmd = null;
            strSql = @"SELECT v_As_Requests.* FROM v_As_Requests ";
            // A non-blank key takes precedence, and Condittion is consulted only when the key is
            // blank.
            if (string.IsNullOrWhiteSpace(Pr_Key.ToString().Trim()) == false)
            {
                strSql = StringUtils.CancatStringByCondittionSql(strSql, "Pr_Key = @Pr_Key", Pr_Key.ToString(), "String");
            }
            else if (string.IsNullOrWhiteSpace(Condittion) == false)
            {
                if (Condittion != null)
                {
                    // Appended as-is after the query's trailing space, so the text must carry its
                    // own clause keyword, such as WHERE.
                    strSql += Condittion;
                }
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            // The rows are read back under the name v_As_Requests. The result must have Phancap
            // and Thuhoi columns, because assigning a missing column throws.
            DataTable = mDataSet.Tables["v_As_Requests"];
            // Turns each request's status key into check marks: RL_DEChiasite ticks Phancap,
            // RL_DEThuchoi ticks Thuhoi, and every other key leaves both empty.
            for (int i = 0; i < DataTable.Rows.Count; i++)
            {
                string st = DataTable.Rows[i]["ar_sm_key"].ToString();
                string x = "";
                string y = "";
                switch (st)
                {
                    case "RL_DEChiasite":
                        x = "✓";
                        y = "";
                        break;
                    case "RL_DEThuchoi":
                        x = "";
                        y = "✓";
                        break;
                    case "RL_DEChuyentiep":
                        x = "";
                        y = "";
                        break;
                    case "RL_DECNHan":
                        x = "";
                        y = "";
                        break;
                    default:
                        x = "";
                        y = "";
                        break;
                }
                DataTable.Rows[i]["Phancap"] = x;
                DataTable.Rows[i]["Thuhoi"] = y;
            }

            DataSet = mDataSet;
            // Request types are added only while no history table is present. A non-blank
            // request_type narrows them to that one type; otherwise all types are loaded.
            if (DataSet.Tables.IndexOf("v_As_Request_History") == -1)
            {
                if (string.IsNullOrWhiteSpace(request_type) == false)
                {
                    DataSet.Tables.Add(HRMBusiness.ASM.As_Request_Type.GetRequestTypeById(GARRERIAMain, request_type));
                }
                else
                {
                    DataSet.Tables.Add(HRMBusiness.ASM.As_Request_Type.GetRequestType(GARRERIAMain));
                }
            }
            // Loads the history for the request key, or all history rows when the key is blank,
            // and then decorates each row.
            if (DataSet.Tables.IndexOf("v_As_Request_History") == -1)
            {
                string strRHSql = @" SELECT v_As_Request_History.* FROM v_As_Request_History";
                if (Pr_Key != null)
                {
                    if (string.IsNullOrWhiteSpace(Pr_Key.ToString()) == false)
                    {
                        strRHSql = StringUtils.CancatStringByCondittionSql(strRHSql, "ar_arq_key = @ar_arq_key", Pr_Key?.ToString(), "String");
                    }
                }
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "v_As_Request_History", "ar_employee_key", "string", strRHSql);
                DataTable dt = DataSet.Tables["v_As_Request_History"];
                // Rows get a running number starting at 1, so three history rows are numbered 1, 2
                // and 3 in load order.
                int sttRH = 0;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    sttRH = sttRH + 1;
                    dt.Rows[j]["RequestHistoryStt"] = sttRH;
                    string st2 = dt.Rows[j]["arh_sm_key"].ToString();
                    // Status keys map to Vietnamese display labels. RL_DEDADuyet and
                    // RL_DEChoThieuVien share one label, and keys not listed leave the note as
                    // loaded.
                    switch (st2)
                    {
                        case "RL_DEDADuyet":
                        case "RL_DEChoThieuVien":
                            dt.Rows[j]["RequestHistoryNote"] = "Đã duyệt";
                            break;
                        case "RL_DEChiasite":
                            dt.Rows[j]["RequestHistoryNote"] = "Phân cấp";
                            break;
                        case "RL_DEThuchoi":
                            dt.Rows[j]["RequestHistoryNote"] = "Thu hồi";
                            break;
                        case "RL_DEChuyentiep":
                            dt.Rows[j]["RequestHistoryNote"] = "Chuyển tiếp";
                            break;
                        case "RL_DECNHan":
                            dt.Rows[j]["RequestHistoryNote"] = "Tiếp nhận";
                            break;
                    }
                }

                // In the history table, only RL_DEThuchoi ticks Phancap, and every other status
                // key clears it.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string st = dt.Rows[j]["ar_sm_key"].ToString();
                    string x = "";
                    switch (st)
                    {
                        case "RL_DEChiasite":
                            x = "";
                            break;
                        case "RL_DEThuchoi":
                            x = "✓";
                            break;
                        case "RL_DEChuyentiep":
                            x = "";
                            break;
                        case "RL_DECNHan":
                            x = "";
                            break;
                        default:
                            x = "";
                            break;
                    }
                    dt.Rows[j]["Phancap"] = x;
                }
                // The work description of the first matching work sample is copied onto the first
                // history row only. If either table is empty, nothing is copied.
                var strWS = @" SELECT v_As_Work_Sample.* FROM v_As_Work_Sample";
                if (string.IsNullOrWhiteSpace(Pr_Key.ToString().Trim()) == false)
                {
                    strWS = StringUtils.CancatStringByCondittionSql(strWS, "Pr_Key = @Pr_Key", Pr_Key.ToString(), "String");
                }
                var cmdWS = GARRERIAMain.DbMain.GetSqlStringCommand(strWS);
                var dtWD = GARRERIAMain.DbMain.LoadDataTable(cmdWS, "v_As_Work_Sample");
                if (dt.Rows.Count > 0)
                {
                    if (dtWD.Rows.Count > 0)
                    {
                        dt.Rows[0]["work_description"] = dtWD.Rows[0]["work_description"];
                    }
                }
            }
        }
        /// <summary>
        /// Resolves one placeholder name to its output text. Names without a case, including
        /// RQType, return an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            // Read before the switch because the MTCreationdate case embeds this untrimmed value
            // in its script.
            string str = GARRERIAMain.SystemVars.GetSystemVar("WEBSERVICE_PATH").ToString();
            switch (paraname)
            {
                case "WEBSERVICE_PATH":
                    return GARRERIAMain.SystemVars.GetSystemVar("WEBSERVICE_PATH").ToString().Trim();
                case "UrlPath":
                    return GARRERIAMain.SystemVars.GetSystemVar("UrlPath").ToString().Trim();
                case "UrlPathFile":
                    return GARRERIAMain.SystemVars.GetSystemVar("UrlPathFile").ToString().Trim();
                case "UrlPath_HR_SearchObject":
                    return GARRERIAMain.SystemVars.GetSystemVar("UrlPath_HR_SearchObject").ToString().Trim();
                case "UrlPath_Api_UploadFileWordtoPdfConvert":
                    return GARRERIAMain.SystemVars.GetSystemVar("UrlPath_Api_UploadFileWordtoPdfConvert").ToString().Trim();
                case "MFG_LOCAL_KEY":
                    return GARRERIAMain.SystemVars.GetSystemVar("MFG_LOCAL_KEY").ToString().Trim();
                case "ServerAttLink":
                    return GARRERIAMain.SystemVars.GetSystemVar("ServerAttLink").ToString().Trim();
                case "MTCreationdate":
                    // The path value followed by staff_id= becomes the body of a window.onload
                    // function inside the returned script element.
                    str = str + "staff_id=";
                    return @"
                        <script type='text/javascript'>
                            window.onload = function () {" + str + @"
                            };
                        </script>";
                case "ToDate":
                    // This case returns the portal logo: the PNG file under server_map is read
                    // fully and inlined as a base64 data URI inside a centered table cell.
                    using (FileStream SourceStream = File.Open(server_map + @"Srcipts\logoPortal.png", FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        MemoryStream ms = new MemoryStream();
                        SourceStream.CopyTo(ms);
                        string strs = Convert.ToBase64String(ms.ToArray());
                        SourceStream.Flush();
                        SourceStream.Close();
                        return @"<td style='text-align:center'><img src='data:image/png;base64," + strs + @"' /></td>";
                    }
                case "RQTypeNoTranslate":
                    // Eleven parts alternate localized labels and today's numbers with single
                    // spaces. For day 5 of month 3, the text reads date-label 5 month-label 3
                    // year-label, followed by the year.
                    string[] vDate = new string[11];
                    vDate[0] = GARRERIAMain.MsgManager.Localize("COM_DATE");
                    vDate[1] = " ";
                    vDate[2] = DateTime.Today.Day.ToString();
                    vDate[3] = " ";
                    vDate[4] = GARRERIAMain.MsgManager.Localize("COM_MONTH");
                    vDate[5] = " ";
                    vDate[6] = DateTime.Today.Month.ToString();
                    vDate[7] = " ";
                    vDate[8] = GARRERIAMain.MsgManager.Localize("COM_YEAR");
                    vDate[9] = " ";
                    vDate[10] = DateTime.Today.Year.ToString();
                    return StringUtils.ConcatString(vDate);
            }

            return "";

        }

        /// <summary>
        /// Names the placeholders this report exposes, and GetParameter answers each of them.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] listVars = new string[11];
            listVars[0] = "WEBSERVICE_PATH";
            listVars[1] = "UrlPath";
            listVars[2] = "UrlPath_HR_SearchObject";
            listVars[3] = "UrlPath_Api_UploadFileWordtoPdfConvert";
            listVars[4] = "UrlPathFile";
            listVars[5] = "MFG_LOCAL_KEY";
            listVars[6] = "ServerAttLink";
            listVars[7] = "RQType";
            listVars[8] = "RQTypeNoTranslate";
            listVars[9] = "MTCreationdate";
            listVars[10] = "ToDate";
            return new List<string>(listVars);
        }
    }
}
