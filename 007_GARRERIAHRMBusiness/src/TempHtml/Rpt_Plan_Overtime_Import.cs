/*
 * Loads plan-overtime rows for a group key through a stored procedure and enriches each row with
 * contact data gathered from the matching overtime detail rows. It then serves template variables
 * and sends notifications by mail, Zalo, FCM and WeCom. The second constructor drives the flow: it
 * reads the channel flags, calls LoadFields, LoadData and LoadParameter, then calls each enabled
 * sender. Everything after that step reads state that LoadData leaves behind: the filled
 * DataTable, plus mail_list_to and mail_list_cc when mail is on. The first constructor only loads
 * data and never sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Data;
using DevExpress.XtraReports.UI;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Plan_Overtime_Import : TemplateHtm
    {
        /// <summary>
        /// Set only by the second constructor; when it is non-null, LoadData rebuilds
        /// _list_employeeid from its hr_plan_overtime_id column.
        /// </summary>
        private DataTable mListData;
        private string _list_employeeid;
        /// <summary>
        /// The four channel flags are set only in the second constructor. Through the first
        /// constructor they stay false, so LoadData skips the mail lists and every Send method
        /// returns at once.
        /// </summary>
        private bool _isSendMail;
        private bool _isSendZalo;
        private bool _isSendFCM;
        private bool _isSendWeCom;
        /// <summary>
        /// "*|*"-joined recipient lists that LoadData fills only when _isSendMail is true;
        /// SendEmail logs instead of sending when mail_list_to is empty.
        /// </summary>
        string mail_list_to = string.Empty;
        string mail_list_cc = string.Empty;
        /// <summary>
        /// Loads and prepares data without sending anything. _list_employeeid must be set before
        /// LoadData, which binds it to both queries; a null pr_key throws on ToString.
        /// </summary>
        public Rpt_Plan_Overtime_Import(GARRERIAMain garreriaMain, Object pr_key)
            : base(garreriaMain, "Hr_Plan_Overtime")
        {
            Report_File_Name = "Rpt_Plan_Overtime_Import";
            _list_employeeid = pr_key.ToString();
            LoadFields();
            LoadData();
            LoadParameter();
        }

        public Rpt_Plan_Overtime_Import(GARRERIAMain garreriaMain, DataTable dt, DataTable dtTransf, String templateid, String jsonPath)
            : base(garreriaMain, "Hr_Plan_Overtime")
        {
            // Each flag is read in its own try, so a missing or non-boolean system variable leaves
            // only that flag false without stopping the others.
            try { _isSendMail = Convert.ToBoolean(GARRERIAMain.SystemVars["Is_Send_Mail"]); } catch (Exception) { }
            try { _isSendZalo = Convert.ToBoolean(GARRERIAMain.SystemVars["Is_Send_Zalo"]); } catch (Exception) { }
            try { _isSendFCM = Convert.ToBoolean(GARRERIAMain.SystemVars["Is_Send_Fcm"]); } catch (Exception) { }
            try { _isSendWeCom = Convert.ToBoolean(GARRERIAMain.SystemVars["Is_Send_WeCom"]); } catch (Exception) { }            
            // If every flag is false, nothing is loaded and nothing is sent beyond the base
            // construction.
            if (_isSendMail || _isSendZalo || _isSendFCM || _isSendWeCom)
            {
                // Must be assigned before LoadData so the id list comes from dt rather than from
                // _list_employeeid.
                mListData = dt;
                Report_File_Name = "Rpt_Plan_Overtime_Import";
                LoadFields();
                LoadData();
                LoadParameter();
                if (_isSendMail)
                {
                    SendEmail(templateid);
                }

                if (_isSendZalo)
                {
                    // Convert.ToInt32("1") == 1 is true, so each channel gets isThrow true. An
                    // error collected in SendZalo, SendFCM or SendWeCom is therefore thrown out of
                    // this constructor, and the later channels are not called. SendEmail never
                    // throws, because it logs every failure.
                    SendZalo(templateid, Convert.ToInt32("1") == 1);
                }

                if (_isSendFCM)
                {
                    SendFCM(templateid, jsonPath, Convert.ToInt32("1") == 1);
                }

                if (_isSendWeCom)
                {
                    SendWeCom(templateid, Convert.ToInt32("1") == 1);
                }
            }
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so Employee_id is the only registered field
            // afterwards.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_id", DbType.String, false));
        }
        public override void LoadEmptyData()
        {

            // The condition 1 = 0 returns no rows, so the table under TableName gets the
            // Hr_Employee columns and is empty.
            String s = @"select * from Hr_Employee where 1 = 0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(s), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadData()
        {
            if (mListData != null)
            {
                // Field<Guid> throws on a DBNull or non-Guid value. Distinct removes repeats, so
                // ids {a, a, b} give the parameter "a,b".
                string[] dticket1559697816 = mListData.AsEnumerable().Select(p => p.Field<Guid>("hr_plan_overtime_id").ToString()).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray();
                _list_employeeid = string.Join(",", dticket1559697816);
            }
            var createCommand1559697816 = string.Empty;
            DbCommand cmd1559697816 = null;
            // Detail rows with Distributing_Status 2 whose plan_ot_group_no equals the whole
            // parameter string; they are used only to aggregate values into the main rows below.
            createCommand1559697816 = "SELECT * from Hr_Plan_Overtime_Detail where Distributing_Status = 2 and plan_ot_group_no = @List_EmployeeId ";
            cmd1559697816 = GARRERIAMain.DbMain.GetSqlStringCommand(createCommand1559697816);
            GARRERIAMain.DbMain.AddInParameter(cmd1559697816, "@List_EmployeeId", DbType.String, _list_employeeid);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd1559697816, "TableGetTransferName");
            // The stored procedure's result becomes the main table that templates and senders
            // read; it receives the same parameter value as the detail query.
            string cmdText1559697816 = "EXEC SPHR_ERP_Rpt_Plan_Overtime_Import @List_EmployeeId";
            cmd1559697816 = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText1559697816);
            GARRERIAMain.DbMain.AddInParameter(cmd1559697816, "@List_EmployeeId", DbType.String, _list_employeeid);
            // Clearing first means the fill below does not add to rows left by an earlier load.
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd1559697816, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            //lay ra danh sách cần thiết để gủi mail zalo
            if (_isSendMail)
            {
                // Recipient rule: a detail row with an empty approver_mobile_no contributes
                // line_manager_mail, any other row contributes approver_mail. For example, row A
                // with no approver mobile and line manager mail m1, plus row B with an approver
                // mobile and approver mail m2, give "m1*|*m2".
                string[] dticket1559697816_mail = dt.AsEnumerable().Select(p => string.IsNullOrEmpty(p.Field<string>("approver_mobile_no")) ? p.Field<string>("line_manager_mail") : p.Field<string>("approver_mail")).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray();
                mail_list_to = string.Join("*|*", dticket1559697816_mail);
                // The CC list holds each distinct non-empty notification_email across all detail
                // rows, whichever employee they belong to.
                mail_list_cc = string.Join("*|*", dt.AsEnumerable().Select(p => p.Field<string>("notification_email")).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray());
            }
            // For each main row, the aggregates below cover only the detail rows whose Employee_id
            // matches as a string. Each target column must exist in the stored procedure's result,
            // or the assignment throws.
            foreach (DataRow row in DataTable.Rows)
            {
                DataRow dr = row;
                DataRow[] employee_rows = dt.AsEnumerable().Where(f => f.Field<string>("Employee_id") == dr["Employee_id"].ToString()).ToArray();
                // Receives the count of matched detail rows; three detail rows for the employee
                // store 3.
                dr["YEAR_LEAVE_REMAIN"] = employee_rows.Count();
                // The same approver-or-line-manager choice as the mail list. Mobiles and names are
                // comma-joined, while mails use "*|*". An employee with no matched rows gets empty
                // strings.
                string[] mobilearray = employee_rows.Select(p => string.IsNullOrEmpty(p.Field<string>("approver_mobile_no")) ? p.Field<string>("line_manager_mobile_no") : p.Field<string>("approver_mobile_no")).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray();
                // The Send methods later prepend notification_mobile_no to this value to build the
                // phone list passed to the message builders.
                dr["manager_mobile_no"] = string.Join(",", mobilearray);
                string[] managername_array = employee_rows.Select(p => string.IsNullOrEmpty(p.Field<string>("approver_mobile_no")) ? p.Field<string>("line_manager_name") : p.Field<string>("approver_name")).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray();
                dr["manager_name"] = string.Join(",", managername_array);
                string[] manager_mail = employee_rows.Select(p => string.IsNullOrEmpty(p.Field<string>("approver_mobile_no")) ? p.Field<string>("line_manager_mail") : p.Field<string>("approver_mail")).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray();
                dr["manager_mail"] = string.Join("*|*", manager_mail);
                string[] notification_mobile = employee_rows.Select(p => p.Field<string>("notification_mobile_no")).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray();
                dr["notification_mobile_no"] = string.Join(",", notification_mobile);
                string[] title = employee_rows.Select(p => p.Field<string>("title")).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray();
                dr["title"] = string.Join(",", title);
                string[] shift_code = employee_rows.Select(p => p.Field<string>("shift_code")).Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray();
                dr["shift_code"] = string.Join(",", shift_code);
            }
            // Hands the filled DataSet to the inherited mDataSet.
            mDataSet = DataSet;
        }

        /// <summary>
        /// Maps a template variable name to its text. Unknown names return an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            String url = String.Empty;
            try
            {
                // TrimEnd removes every trailing '/', so "host//" becomes "host". A missing
                // variable leaves url empty because the exception is swallowed.
                url = GARRERIAMain.SystemVars["APIHost"].ToString().TrimEnd("/".ToCharArray()[0]);
            }
            catch (Exception) { }
            String sysurl = String.Empty;
            try
            {
                sysurl = GARRERIAMain.SystemVars["GARRERIA_SysURL"].ToString().TrimEnd("/".ToCharArray()[0]);
            }
            catch (Exception) { }
            DataRow drs = null;
            // drs only tells whether the main table has at least one row. The markup built below
            // does not read any column from it.
            if (DataSet.Tables[TableName].Rows.Count > 0)
            {
                drs = DataSet.Tables[TableName].Rows[0];
            }
            switch (paraname)
            {       
                case "API_HOST":
                    // Unlike url and sysurl, these system-variable reads sit outside a try, so any
                    // exception they raise propagates to the caller.
                    return GARRERIAMain.SystemVars["API_HOST"].ToString().Trim();
                case "ASSETS_HOST":
                    return GARRERIAMain.SystemVars["AssetsHost"].ToString().Trim();
                case "ASSET_FILE":
                    return GARRERIAMain.SystemVars["EmployeeImagePath"].ToString().Trim();
                case "IMG_PREFIX":
                    return GARRERIAMain.SystemVars["ImageHeader"].ToString().Trim();
                case "REPORT_NAME":
                    return GARRERIAMain.SystemVars["ReportName"].ToString().Trim();
                case "UPLOAD_PATH":
                    return GARRERIAMain.SystemVars["UPLOAD_PATH"].ToString().Trim();
                case "UPLOAD_HOST":
                    return GARRERIAMain.SystemVars["UPLOAD_HOST"].ToString().Trim();
                case "GETDATE":
                    // Formatted with the current culture's default date-time pattern.
                    return System.DateTime.Now.ToString();  
                case "Image_Url":
                    if (drs != null)
                    {
                        string path = string.Concat(url, "/hr/plan-overtime");
                        return string.Concat("<img src=\"", path, "\" />");
                    }
                    return "";
                case "Employee_Image_View":
                    if (drs != null)
                    {
                        string path = string.Concat(url, "/hr/plan-overtime");
                        string[] images = new String[] { "<img src=\"", path, "\" alt=\"", GARRERIAMain.ResourceManager.GetLocalizedText("Plan_Overtime_Image", "Plan overtime"), "\" />" };
                        return string.Concat(images);
                    }
                    return "";
                case "Leave_Day_QrCode":
                    if (drs != null)
                    {
                        // EscapeDataString percent-encodes the link so it fits inside the content
                        // query value; for example, "s/hr/plan-overtime" becomes
                        // "s%2Fhr%2Fplan-overtime". The width and height then follow as separate
                        // query pairs.
                        string sData = Uri.EscapeDataString(string.Concat(sysurl, "/hr/plan-overtime"));
                        string image_url = string.Concat(url, "/api/allqrcode/qrcode?content=", sData);
                        return string.Concat("<img src=\"", image_url, "&width=100&height=100\" />");
                    }
                    return "";
                // Names without a case, including Employee_Name from GetVarList, reach the
                // empty-string return.
                default:
                    break;
            }
            return "";
        }
        public override List<String> GetVarList()
        {
            // Names offered to templates; GetParameter resolves each one, or returns an empty
            // string when it has no case for it.
            var lstvar = new List<String>(new String[] { "API_HOST", "ASSETS_HOST", "ASSET_FILE", "IMG_PREFIX", "REPORT_NAME", "UPLOAD_PATH",
                                                         "UPLOAD_HOST", "Employee_Name", "GETDATE", "Image_Url", "Employee_Image_View", "Leave_Day_QrCode"});

            return lstvar;
        }
        /// <summary>
        /// Returns without sending when mail is off or SenderPassword is empty, and sends only for
        /// the single template id tested below. Every failure is written to the log, never thrown.
        /// </summary>
        public void SendEmail(string TemplateId)
        {
            string sender_mail = string.Empty;
            string sender_name = string.Empty;
            string title = string.Empty;
            string message = string.Empty;
            try
            {
                if (!_isSendMail) return;
                if (string.IsNullOrEmpty(GARRERIAMain.SystemVars["SenderPassword"].ToString())) return;
                string work_mail;
                GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, out sender_name, out work_mail);
                if (TemplateId == "116372534270")
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(mail_list_to))
                        {
                            // GetHtml runs first for the given template. Title and body are then
                            // bound against the whole DataSet, so one message covering all rows
                            // goes to every address in the lists.
                            GetHtml(string.Empty, TemplateId);
                            title = bindTitle(DataSet, mtitle);
                            message = bindSource(DataSet, mContent);
                            var ret = new GARRERIA.ShareBusiness.HR.Sys_SendMail(GARRERIAMain, sender_mail, title, message) { list_to = mail_list_to, list_cc = mail_list_cc }.Send_Mail(Convert.ToInt32("1") == 1);
                        }
                        else
                        {
                            // Reached when LoadData found no recipient address; the attempt is
                            // logged and nothing is sent.
                            GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "Hr_Plan_Overtime", TemplateId, string.Concat(new string[] { "Email gửi: ", sender_mail, ", Người gửi: ", sender_name, ", Tiêu đề: ", title, ", Không thấy mail" }));
                        }
                    }
                    catch (Exception ex)
                    {
                        GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "Hr_Plan_Overtime", TemplateId, string.Concat(new string[] { "Email gửi: ", sender_mail, ", Người gửi: ", sender_name, ", Tiêu đề: ", title, ", GUI THUAN EMAIL: ", ex.Message }));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "Hr_Plan_Overtime", TemplateId, string.Concat(new string[] { "Email gửi: ", sender_mail, ", Người gửi: ", sender_name, ", Tiêu đề: ", title, ", GUI THUAN EMAIL: ", ex.Message }));
            }
        }
        /// <summary>
        /// Sends one message per phone number for each main row. A failure on one number is logged
        /// and the loop moves on to the next. A row without phone numbers adds text to err, so with
        /// isThrow set the finally block throws after all rows are processed.
        /// </summary>
        public void SendZalo(String TemplateId, bool isThrow = false)
        {
            string err = string.Empty;
            string zalooa = string.Empty;
            try
            {
                if (!_isSendZalo) return;
                GARRERIA.ShareBusiness.HR.Hr_Zalo_Oa Hrzalo_oa = new GARRERIA.ShareBusiness.HR.Hr_Zalo_Oa(GARRERIAMain);
                foreach (DataRow dr in DataTable.Rows)
                {
                    DataRow ldr = dr;
                    // Copy takes the schema and the data. Clearing the copy and importing only
                    // this row gives the message builder one employee's data while the shared
                    // DataSet stays untouched.
                    DataSet loadataset = DataSet.Copy();
                    loadataset.Tables[TableName].Clear();
                    loadataset.Tables[TableName].ImportRow(ldr);
                    // Notification numbers come first, then manager numbers. If both are empty the
                    // string is just ",".
                    string phonearray = dr["notification_mobile_no"] + "," + dr["manager_mobile_no"];
                    DataRow FakeRow = GARRERIA.HRMBusiness.JobOfferManagement.Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);
                    var requestContext = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Message.GetDetailZalo(GARRERIAMain, FakeRow, ldr, TemplateId, phonearray, string.Empty, loadataset);
                    if (requestContext.PhoneNumber == null)
                    {
                        err = string.Concat(err, zalooa, "Không có số điện thoại");
                        GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "Hr_Plan_Overtime", TemplateId, "Không thấy số điện thoại");
                        continue;
                    }
                    foreach (string mobile in requestContext.PhoneNumber)
                    {
                        try
                        {
                            Hrzalo_oa.SendMsgZalo(mobile, requestContext.Messages, requestContext.FilePath, null);
                        }
                        catch (Exception ex)
                        {
                            var message = ex.Message;
                            GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "Hr_Plan_Overtime", TemplateId, message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception outside the per-number try ends the loop for all remaining rows;
                // its message is added to err.
                String[] mess = new String[] { err, zalooa, "GUI ZALO", ex.Message, string.Empty, };
                err = String.Concat(mess);
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "Hr_Plan_Overtime", TemplateId, String.Concat("GUI ZALO", ex.Message));
            }
            finally
            {
                // Runs even after an early return. Only text collected in err can raise here, and
                // the new exception carries that text.
                if (isThrow)
                    if (!string.IsNullOrEmpty(err))
                        throw new Exception(err);
            }
        }
        /// <summary>
        /// Sends one notification request per main row, built from the same single-row DataSet copy
        /// as SendZalo. Any failure inside the loop is rethrown to the outer catch, which stops the
        /// remaining rows. The outer catch logs under its own "Hr_Plan_Overtime_FCM" key and fills
        /// err for the finally check.
        /// </summary>
        public void SendFCM(string template_id, string jsonPath, bool isThrow = false)
        {
            string err = string.Empty;
            string zalooa = string.Empty;
            try
            {
                if (!_isSendFCM) return;
                // One device client is created before the loop and shared by all rows.
                GARRERIA.ShareBusiness.FCM.Fcm_User_Device Hrfcm = new GARRERIA.ShareBusiness.FCM.Fcm_User_Device(GARRERIAMain, Convert.ToInt32("1") == 1);
                foreach (DataRow dr in DataTable.Rows)
                {
                    DataRow ldr = dr;
                    DataSet loadataset = DataSet.Copy();
                    loadataset.Tables[TableName].Clear();
                    loadataset.Tables[TableName].ImportRow(ldr);
                    string phonearray = dr["notification_mobile_no"] + "," + dr["manager_mobile_no"];
                    DataRow FakeRow = GARRERIA.HRMBusiness.JobOfferManagement.Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);
                    try
                    {
                        var requestContext = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Message.GetDetailFCM(GARRERIAMain, FakeRow, ldr, template_id, phonearray, string.Empty, loadataset);
                        Hrfcm.sendFcmNotify(requestContext, jsonPath);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                String[] mess = new String[] { err, zalooa, "GUI FCM", ex.Message, string.Empty, };
                err = String.Concat(mess);
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "Hr_Plan_Overtime_FCM", template_id, String.Concat("GUI FCM", ex.Message));
            }
            finally
            {
                if (isThrow)
                    if (!string.IsNullOrEmpty(err))
                        throw new Exception(err);
            }
        }
        /// <summary>
        /// Follows the same per-row and per-number flow as SendZalo, including the error and
        /// rethrow rules. It builds the request with GetDetailZalo and sends through the static
        /// sendMess, without a client object.
        /// </summary>
        public void SendWeCom(String TemplateId, bool isThrow = false)
        {
            string err = string.Empty;
            string zalooa = string.Empty;
            try
            {
                if (!_isSendWeCom) return;
                foreach (DataRow dr in DataTable.Rows)
                {
                    DataRow ldr = dr;
                    DataSet loadataset = DataSet.Copy();
                    loadataset.Tables[TableName].Clear();
                    loadataset.Tables[TableName].ImportRow(ldr);
                    string phonearray = dr["notification_mobile_no"] + "," + dr["manager_mobile_no"];
                    DataRow FakeRow = GARRERIA.HRMBusiness.JobOfferManagement.Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);
                    var requestContext = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Message.GetDetailZalo(GARRERIAMain, FakeRow, ldr, TemplateId, phonearray, string.Empty, loadataset);
                    // A row without phone numbers is logged and added to err, then skipped, so
                    // later rows are still sent.
                    if (requestContext.PhoneNumber == null)
                    {
                        err = string.Concat(err, zalooa, "Không có số điện thoại");
                        GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "Hr_Plan_Overtime", TemplateId, "Không thấy số điện thoại");
                        continue;
                    }

                    foreach (string mobile in requestContext.PhoneNumber)
                    {
                        try
                        {
                            GARRERIA.ShareBusiness.OA_WeCom.WeCom_Mes.sendMess(GARRERIAMain, mobile, requestContext.Messages, requestContext.FilePath);                            
                        }
                        catch (Exception ex)
                        {
                            var message = ex.Message;
                            GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "Hr_Plan_Overtime", TemplateId, message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String[] mess = new String[] { err, zalooa, "GUI WECOM", ex.Message, string.Empty, };
                err = String.Concat(mess);
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "Hr_Plan_Overtime", TemplateId, String.Concat("GUI WECOM", ex.Message));
            }
            finally
            {
                if (isThrow)
                    if (!string.IsNullOrEmpty(err))
                        throw new Exception(err);
            }
        }
    }
}
