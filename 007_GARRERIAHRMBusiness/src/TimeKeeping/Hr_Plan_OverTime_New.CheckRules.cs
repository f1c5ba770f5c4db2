/*
 * Validates every changed row of the overtime plan table and records message keys per column in
 * each row's AttributeLastUpdate JSON. CheckRules first runs CheckMaxOTData and GetTotalTimeV4,
 * then CheckOverlapTime when is_Register is set and CheckBlockedTime when
 * cda49b1e31bf11a58bccfcce7effc15f9 is set, and only then walks the rows. For each row that is not
 * Unchanged, it loads the stored JSON into a dictionary that maps a column name to a list of
 * message keys. It then appends keys for its checks, stamps added rows and serializes the
 * dictionary back into the same column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using HtmlAgilityPack;
using System.Net.Http;
using RestSharp;
using GARRERIA.Base.Web;
using Newtonsoft.Json;
using System.Web;
using GARRERIA.Tools;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        public override void CheckRules()
        {
            // Column that holds the per-row JSON of messages; the same name goes to the helper
            // checks so they work on the same column the loop later reads and rewrites.
            string attributeName = "AttributeLastUpdate";

            // These table-wide calls run before the row loop, so any values or messages they leave
            // in the rows are already present when the loop reads each row's JSON.
            CheckMaxOTData(null, false, attributeName);

            GetTotalTimeV4();

            if (is_Register)
            {
                CheckOverlapTime(DataTable, attributeName);
            }
            if (cda49b1e31bf11a58bccfcce7effc15f9)
            {
                CheckBlockedTime(DataTable, attributeName);
            }
            // Server time is read once, so every row in this pass is compared against and stamped
            // with the same instant.
            DateTime dtNow = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);

            // One-based counter over the rows that are not Unchanged only; it is the row reference
            // for the exceptions built in the Added branches, while the type 8 check uses the
            // row's index in the whole table.
            int stt = 1;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Unchanged)
                {
                    string jsonStr = string.Empty;
                    // When the column is missing or null, jsonStr stays empty and deserialization
                    // yields null, which is replaced below by an empty dictionary; existing
                    // entries are kept and new keys are appended to them.
                    if (dr.Table.Columns.Contains(attributeName))
                    {
                        if (dr[attributeName] != DBNull.Value)
                        {
                            jsonStr = dr[attributeName].ToString();
                        }
                    }
                    var dicJson = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(jsonStr);
                    if (dicJson == null)
                    {
                        dicJson = new Dictionary<string, List<string>>();
                    }
                    // Kiểm tra thời gian đăng ký quá xa
                    if (dr.RowState == DataRowState.Added)
                    {
                        if (this.GARRERIAMain.IsWeb)
                        {
                            int deltaTime = 0;
                            try
                            {
                                // HR_OT_TIMECHECK is an hour count; a missing or non-numeric value
                                // falls to 0, which turns the age check off.
                                deltaTime = Convert.ToInt32(this.GARRERIAMain.SystemVars["HR_OT_TIMECHECK"]);
                            }
                            catch
                            {
                                deltaTime = 0;
                            }

                            DateTime checkTime = Convert.ToDateTime(dr["OT_Time"]);
                            if (deltaTime != 0)
                            {
                                // Flags the row when the OT time plus the allowed hours is not
                                // later than server now; with 48 hours, an OT_Time of 1 March
                                // 08:00 and a server time of 3 March 09:00 gives 3 March 08:00 <=
                                // now, so OT_Time gets the message.
                                if (checkTime.AddHours(deltaTime) <= dtNow)
                                {
                                    var data = new GARRERIAException(null, "Ngày quá lâu chưa chốt: ", this.TableName, "Hr_EmployeeID", stt).Data;
                                    string key = "Message";
                                    data[key] = dr["Hr_EmployeeID"].ToString() + " ngày: " + dr["Code"].ToString() + " ngày: " + Convert.ToDateTime(dr["OT_Time"]).ToString("dd/MM/yyyy HH:mm");
                                    dicJson.TryAdd("OT_Time", new List<string>()).Add("Ngày quá lâu chưa chốt: ");
                                }
                            }
                        }
                    }
                    if (dr.RowState == DataRowState.Modified)
                    {
                        int typeApproveOT = 0;
                        decimal dataLateHours = 0;
                        decimal dataOT_Hours = 0;
                        // Modified rows need ApprovedTime convertible to a date, because this text
                        // is built before any check runs.
                        string messageDetail = dr["Code"].ToString() + " - " + dr["Hr_EmployeeID"].ToString() + ": " + Convert.ToDateTime(dr["ApprovedTime"]).ToString("dd/MM/yyyy");

                        try
                        {
                            // A failed conversion leaves the type at 0, so the type 8 check below
                            // is skipped for that row.
                            typeApproveOT = Convert.ToInt32(dr["Hr_OT_Type_id"]);
                        }
                        catch (Exception ex)
                        {

                        }

                        // For type 8, Scale_1 may not exceed OT_Hours; with OT_Hours 2 and Scale_1
                        // 2.5 the row gets ERRORKPX on ApprovedTime. Either value that fails to
                        // convert counts as 0, so an unreadable Scale_1 never triggers the check.
                        if (typeApproveOT == 8)
                        {

                            try
                            {
                                dataLateHours = Convert.ToDecimal(dr["OT_Hours"]);
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                dataOT_Hours = Convert.ToDecimal(dr["Scale_1"]);
                            }
                            catch (Exception ex)
                            {

                            }

                            if (dataOT_Hours > dataLateHours)
                            {
                                int pos = this.DataTable.Rows.IndexOf(dr);
                                var data = new GARRERIAException(null, "ERRORKPX", this.TableName, "ApprovedTime", pos).Data;
                                data["Message"] = messageDetail;
                                dicJson.TryAdd("ApprovedTime", new List<string>()).Add("ERRORKPX");
                            }
                        }
                    }

                    // The required-field checks treat DBNull and whitespace-only text alike, and
                    // each one adds its own key under that column's list.
                    if (dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Added)
                    {
                        if (dr["Hr_EmployeeID"] == DBNull.Value || dr["Hr_EmployeeID"].ToString().Trim() == string.Empty)
                        {
                            dicJson.TryAdd("Hr_EmployeeID", new List<string>()).Add("NotfinYourID");
                        }
                        if (dr["Code"] == DBNull.Value || dr["Code"].ToString().Trim() == string.Empty)
                        {
                            dicJson.TryAdd("Code", new List<string>()).Add("_01002008");
                        }

                        if (dr["Hr_Location_id"] == DBNull.Value || dr["Hr_Location_id"].ToString().Trim() == string.Empty)
                        {
                            dicJson.TryAdd("Hr_Location_id", new List<string>()).Add("_01002007");
                        }
                        if (dr["OT_Reason_ID"] == DBNull.Value || dr["OT_Reason_ID"].ToString().Trim() == string.Empty)
                        {
                            dicJson.TryAdd("OT_Reason_ID", new List<string>()).Add("NOTIFOV");
                        }
                        if (dr["OT_Reason_Name"] == DBNull.Value || dr["OT_Reason_Name"].ToString().Trim() == string.Empty)
                        {
                            dicJson.TryAdd("OT_Reason_Name", new List<string>()).Add("NOTIFOVV");
                        }
                        if (dr["OT_Description"] == DBNull.Value || dr["OT_Description"].ToString().Trim() == string.Empty)
                        {
                            dicJson.TryAdd("OT_Description", new List<string>()).Add("NOTIFDES");
                        }
                        if (dr["OT_Plan"] == DBNull.Value || dr["OT_Plan"].ToString().Trim() == string.Empty)
                        {
                            dicJson.TryAdd("OT_Plan", new List<string>()).Add("NOTIFPLAN");
                        }
                        if (dr["OT_Time_Max"] == DBNull.Value || dr["OT_Time_Max"].ToString().Trim() == string.Empty)
                        {
                            // An empty OT_Time_Max is accepted only on a newly added row whose
                            // CurrstatusID is exactly "KhongCoKeHoach"; modified rows are always
                            // flagged.
                            if (dr.RowState != DataRowState.Added || !dr["CurrstatusID"].ToString().Equals("KhongCoKeHoach"))
                            {
                                dicJson.TryAdd("OT_Time_Max", new List<string>()).Add("NOTIFOTTIME");
                            }
                        }
                        // CompareTo above 0 means OT_Time is strictly after PlanTimeEnd, so equal
                        // times pass.
                        if (dr["OT_Time"] != DBNull.Value && dr["PlanTimeEnd"] != DBNull.Value && Convert.ToDateTime(dr["OT_Time"]).CompareTo(Convert.ToDateTime(dr["PlanTimeEnd"])) > 0)
                        {
                            dicJson.TryAdd("PlanTimeEnd", new List<string>()).Add("notethai");
                        }
                        // OT_Time and PlanTimeEnd must each stay within two days either side of
                        // ApprovedTime; with ApprovedTime 10 May 00:00, an OT_Time of 12 May 00:01
                        // gets exceededtime and 7 May 23:59 gets exceededtimeny. The checks run
                        // only when both dates are set.
                        if (dr["OT_Time"] != DBNull.Value && dr["ApprovedTime"] != DBNull.Value && Convert.ToDateTime(dr["OT_Time"]) > Convert.ToDateTime(dr["ApprovedTime"]).AddDays(2))
                        {
                            dicJson.TryAdd("OT_Time", new List<string>()).Add("exceededtime");
                        }
                        if (dr["OT_Time"] != DBNull.Value && dr["ApprovedTime"] != DBNull.Value && Convert.ToDateTime(dr["OT_Time"]) < Convert.ToDateTime(dr["ApprovedTime"]).AddDays(-2))
                        {
                            dicJson.TryAdd("OT_Time", new List<string>()).Add("exceededtimeny");
                        }
                        if (dr["PlanTimeEnd"] != DBNull.Value && dr["ApprovedTime"] != DBNull.Value && Convert.ToDateTime(dr["PlanTimeEnd"]) > Convert.ToDateTime(dr["ApprovedTime"]).AddDays(2))
                        {
                            dicJson.TryAdd("PlanTimeEnd", new List<string>()).Add("exceededtimesoti");
                        }
                        if (dr["PlanTimeEnd"] != DBNull.Value && dr["ApprovedTime"] != DBNull.Value && Convert.ToDateTime(dr["PlanTimeEnd"]) < Convert.ToDateTime(dr["ApprovedTime"]).AddDays(-2))
                        {
                            dicJson.TryAdd("PlanTimeEnd", new List<string>()).Add("exceededtimesotiny");
                        }

                        // Only when the Customer value, cast to int, is 5101 does the row go
                        // through CheckOTMax with the whole table; a false result puts the message
                        // that the call returns under OT_Time.
                        if ((int)GARRERIAMain.Customer == 5101)
                        {
                            string message = string.Empty;
                            if (!CheckOTMax(GARRERIAMain, DataTable, dr["Hr_EmployeeID"].ToString(), Convert.ToDateTime(dr["ApprovedTime"]), ref message))
                            {
                                dicJson.TryAdd("OT_Time", new List<string>()).Add(message);
                            }
                        }
                        // Only added rows get the server timestamp and current user ID; modified
                        // rows keep their stored values.
                        if (dr.RowState == DataRowState.Added)
                        {
                            dr["LastupdatedTimeStamp"] = dtNow;
                            dr["LastupdatedBy"] = GARRERIAMain.UserInfo.UserID;
                            // The time check applies only when cf425a2031c122630c88132e60defffca
                            // is 1, the table has is_Not_Check_Time, and that flag is false or
                            // cannot be converted.
                            if (cf425a2031c122630c88132e60defffca == 1)
                            {
                                if (dr.Table.Columns.Contains("is_Not_Check_Time"))
                                {
                                    bool is_Not_Check_Time = false;
                                    try
                                    {
                                        is_Not_Check_Time = Convert.ToBoolean(dr["is_Not_Check_Time"]);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    if (is_Not_Check_Time == false)
                                    {
                                        // A checked or approved new row whose OT_Time is not after
                                        // the local clock gets VALIDTIMEOT under PlanTimeEnd.
                                        if (dr["CurrstatusID"].ToString().Equals(Job_Tran_Status.CHECKED) || dr["CurrstatusID"].ToString().Equals(Job_Tran_Status.APPROVED))
                                        {
                                            DateTime dtNew = DateTime.Now;
                                            DateTime OT_Time = DateTime.Now;
                                            try
                                            {
                                                OT_Time = Convert.ToDateTime(dr["OT_Time"]);
                                            }
                                            catch (Exception)
                                            {

                                            }
                                            if (dtNew >= OT_Time)
                                            {
                                                var data = new GARRERIAException(null, "VALIDTIMEOT", this.TableName, "Hr_EmployeeID", stt).Data;
                                                string key = "Message";
                                                string typeLeave1 = dr["Code"]?.ToString();
                                                string Scale_11 = string.Format("Chỗ làm việc : {0}", dr["Hr_EmployeeID"]);
                                                string OT_Time1 = Convert.ToDateTime(dr["OT_Time"]).ToString("dd/MM/yyyy HH:mm");
                                                data[key] = typeLeave1 + Scale_11 + OT_Time1;
                                                dicJson.TryAdd("PlanTimeEnd", new List<string>()).Add("VALIDTIMEOT");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The counter advances only for rows that reached this branch, so skipped
                    // Unchanged rows do not shift it.
                    stt = stt + 1;
                    // Without the column the collected messages are dropped; with it the full
                    // dictionary, old entries included, replaces the stored JSON.
                    if (dr.Table.Columns.Contains(attributeName))
                    {
                        dr[attributeName] = JsonConvert.SerializeObject(dicJson);
                    }
                }
            }
        }
    }
}
