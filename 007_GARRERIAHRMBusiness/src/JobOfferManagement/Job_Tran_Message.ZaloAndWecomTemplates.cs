/*
 * Builds and delivers template-based job notifications over Zalo and WeCom, and builds the payload
 * for an FCM push. Each GetDetail method loads the template row through Fcm_Job_Tran_Config and
 * takes receivers from the argument or, if it is empty, from GetReceivers. It maps them to phone
 * numbers or device tokens and renders the text with getMsgFCM. SendZaloTemplate and
 * SendWecomTemplate take that detail and send it to each phone number, logging failures to
 * Error_Log under the job transaction code instead of throwing. Zalo sending is first gated by
 * Job_Tran_Config.IsZalo when IsUseJobTran is true.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareBusiness.OA_WeCom;
using GARRERIA.ShareBusiness.Zalo;
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Message
    {
        /// <summary>
        /// hàm dùng để gửi thông báo zalo dựa vào mẫu
        /// </summary>
        /// <param name="GarreriaMain"></param>
        /// <param name="rowJob">đây là dòng của bảng hr_job_tran hoặc các bảng khác như job_tran_skype_template, job_tran_mail_template</param>
        /// <param name="Row">noi dung muon gui</param>
        /// <param name="TemplateZalo">id duoi bang fcm_template</param>
        /// <param name="Receivers">danh sach nhan</param>
        /// <param name="Notes"></param>
        public static void SendZaloTemplate(GARRERIAMain GarreriaMain,
                                              DataRow rowJob,
                                              DataRow Row,
                                              string TemplateZalo,
                                              string Receivers,
                                              string Notes,
                                              bool IsUseJobTran = true,
                                              Job_item item = null)
        {
            // The outer try turns any failure in the gate check or in building the detail into a
            // log entry, so callers never see an exception from this method.
            try
            {
                var userName = string.Empty;
                // user_name is optional in Row; when the column is absent the gate check receives
                // an empty user name rather than failing on a missing column.
                if (Row.Table.Columns.Contains("user_name"))
                {
                    userName = Row["user_name"].ToString();
                }
                // When IsUseJobTran is true, Row must carry item_code, job_tran_code and
                // module_code, because DataRow throws ArgumentException for a missing column. A
                // false result from IsZalo ends the call before any lookup or send.
                if (IsUseJobTran)
                {
                    if (!Job_Tran_Config.IsZalo(GarreriaMain,
                    Row["item_code"].ToString(),
                    Row["job_tran_code"].ToString(),
                    Row["module_code"].ToString(),
                    userName))
                    {
                        return;
                    }
                }
                // Zalo_Detail carries the recipients' phone numbers, the rendered message and
                // FilePath. GetDetailZalo sets FilePath to an empty string once the template is
                // found.
                Zalo_Detail zl = GetDetailZalo(GarreriaMain,
                                            rowJob,
                                            Row,
                                            TemplateZalo,
                                            Receivers,
                                            Notes,
                                            item: item);
                // Sends one message per phone number, so a recipient listed twice by the lookup is
                // messaged twice.
                foreach (var items in zl.PhoneNumber)
                {
                    // The inner try keeps one failed recipient from stopping the rest. Its error
                    // is logged and the loop moves on to the next number.
                    try
                    {
                        // A new Hr_Zalo_Oa is created for every recipient, so no sender state is
                        // shared between sends.
                        Hr_Zalo_Oa zaloOa = new Hr_Zalo_Oa(GarreriaMain);
                        zaloOa.SendMsgZalo(items, zl.Messages, zl.FilePath);
                    }
                    catch (Exception ex)
                    {
                        string message = ex.Message;

                        Error_Log.Logging(GarreriaMain, "job.sendzalotemplate", rowJob["job_tran_code"].ToString(), message);
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;

                Error_Log.Logging(GarreriaMain, "job.sendzalotemplate", rowJob["job_tran_code"].ToString(), message);
            }

        }
        /// <summary>
        /// Lay thong tin zalo
        /// </summary>
        /// <param name="GarreriaMain"></param>
        /// <param name="rowJob">đây là dòng của bảng hr_job_tran hoặc các bảng khác như job_tran_skype_template, job_tran_mail_template</param>
        /// <param name="Row">noi dung muon gui</param>
        /// <param name="TemplateZalo">id duoi bang fcm_template</param>
        /// <param name="Receivers">danh sach nhan</param>
        /// <param name="Notes"></param>
        /// <returns></returns>
        public static Zalo_Detail GetDetailZalo(GARRERIAMain GarreriaMain,
                                              DataRow rowJob,
                                              DataRow Row,
                                              string TemplateZalo,
                                              string Receivers,
                                              string Notes,
                                              DataSet ds = null,
                                              Job_item item = null)
        {
            // An empty Zalo_Detail is returned unchanged when TemplateZalo is empty or matches no
            // template row.
            Zalo_Detail zl = new Zalo_Detail();
            if (!string.IsNullOrEmpty(TemplateZalo))
            {
                string messageCode = rowJob["job_tran_code"].ToString();
                // rowJob must contain job_tran_code and isMessage. Convert.ToBoolean throws
                // InvalidCastException if isMessage holds DBNull.
                bool isMessage = Convert.ToBoolean(rowJob["isMessage"]);
                // Setting fcm_template_id before LoadData is what narrows the load to this one
                // template. Only its first row is read below.
                Fcm_Job_Tran_Config fcm = new Fcm_Job_Tran_Config(GarreriaMain, isLanguage: true);
                fcm.fcm_template_id = TemplateZalo;
                fcm.LoadData();
                if (fcm.DataTable.Rows.Count > 0)
                {
                    zl.FilePath = string.Empty;
                    string apiurl = GarreriaMain.SystemVars["api_url"].ToString();


                    // An explicit Receivers string takes priority. GetReceivers is consulted only
                    // when the caller passed null or an empty string.
                    if (string.IsNullOrEmpty(Receivers))
                    {
                        Receivers = GetReceivers(item, rowJob, Row);
                    }
                    if (!string.IsNullOrEmpty(Receivers))
                    {
                        // If neither source yields receivers, PhoneNumber is not assigned here and
                        // only the "Receivers is empty!" entry is logged.
                        zl.PhoneNumber = Hr_Zalo_Oa.GetPhoneNumberByIds(GarreriaMain, Receivers);
                        // A non-empty receiver list that matches no phone number is logged with
                        // the receiver list, so the unmatched ids can be traced.
                        if (zl.PhoneNumber.Count == 0)
                        {
                            Error_Log.Logging(
                                GarreriaMain,
                                "job.send_zalo.template",
                                rowJob["job_tran_code"].ToString(),
                                string.Format("Empty Zalo Users {0}", Receivers));
                        }
                    }
                    else
                    {
                        Error_Log.Logging(
                                GarreriaMain,
                                "job.send_zalo.template",
                                rowJob["job_tran_code"].ToString(),
                                "Receivers is empty!");
                    }
                    // The message is still rendered when no recipient was found, so the returned
                    // detail always carries text once a template row exists.
                    string message_head = fcm.DataTable.Rows[0]["message_head"].ToString();
                    string message_body = fcm.DataTable.Rows[0]["message_body"].ToString();
                    // getMsgFCM fills the template head and body from rowJob, Row, Notes and the
                    // optional DataSet ds; the same renderer serves Zalo, WeCom and FCM.
                    zl.Messages = getMsgFCM(GarreriaMain,
                        rowJob,
                        Row,
                        message_head,
                        message_body,
                        Notes,
                        TemplateZalo,
                        ds);

                }
            }
            return zl;
        }

        /// <summary>
        /// Reads job_tran_code defensively before the try, so the catch blocks can log with it even
        /// when the column is missing or null. In that case the code is an empty string.
        /// </summary>
        public static void SendWecomTemplate(GARRERIAMain GarreriaMain,
                                              DataRow rowJob,
                                              DataRow Row,
                                              string TemplateZalo,
                                              string Receivers,
                                              string Notes,
                                              bool IsUseJobTran = true,
                                              Job_item item = null)
        {
            string jobTranCode = string.Empty;
            if (rowJob.Table.Columns.Contains("job_tran_code"))
            {
                if (rowJob["job_tran_code"] != System.DBNull.Value)
                {
                    jobTranCode = rowJob["job_tran_code"].ToString();
                }

            }
            try
            {
                // No Job_Tran_Config gate is checked on this path; the detail is built straight
                // away, and TemplateZalo is passed on as the template id.
                Wecom_Detail wcd = GetDetailWecom(GarreriaMain,
                                            rowJob,
                                            Row,
                                            TemplateZalo,
                                            Receivers,
                                            Notes,
                                            item: item);
                // Each WeCom send gets the same message, file path and link, plus the fixed
                // category string "job"; one failing recipient is logged and skipped.
                foreach (var items in wcd.PhoneNumber)
                {
                    try
                    {
                        WeCom_Mes.sendMess(GarreriaMain, items, wcd.Messages, wcd.FilePath, wcd.Link, "job");
                    }
                    catch (Exception ex)
                    {
                        string message = ex.Message;

                        Error_Log.Logging(GarreriaMain, "job.sendwecomtemplate", jobTranCode, message);
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;

                Error_Log.Logging(GarreriaMain, "job.sendwecomtemplate", jobTranCode, message);
            }
        }

        public static Wecom_Detail GetDetailWecom(GARRERIAMain GarreriaMain,
                                              DataRow rowJob,
                                              DataRow Row,
                                              string TemplateFCM,
                                              string Receivers,
                                              string Notes,
                                              DataSet ds = null,
                                              Job_item item = null)
        {
            // Wecom_Detail adds Title, IconUrl and Link to the recipient list and message; all
            // stay unset when the template id is empty or unknown.
            Wecom_Detail wcd = new Wecom_Detail();
            if (!string.IsNullOrEmpty(TemplateFCM))
            {
                string messageCode = rowJob["job_tran_code"].ToString();
                bool isMessage = Convert.ToBoolean(rowJob["isMessage"]);
                Fcm_Job_Tran_Config fcm = new Fcm_Job_Tran_Config(GarreriaMain, true, true);
                fcm.fcm_template_id = TemplateFCM;
                fcm.LoadData();
                if (fcm.DataTable.Rows.Count > 0)
                {
                    DataRow r = fcm.DataTable.Rows[0];
                    wcd.Title = r["message_head"].ToString();
                    wcd.IconUrl = r["image_url"].ToString();
                    // isMessage picks the message_link column of the template; otherwise web_link
                    // is used.
                    wcd.Link = isMessage ? r["message_link"].ToString() : r["web_link"].ToString();
                    string apiurl = GarreriaMain.SystemVars["api_url"].ToString();
                    // Joins api_url and the link under FileAttach with exactly one slash on each
                    // side, by trimming a trailing slash from the base and a leading slash from
                    // the link. For example, base "X/" and link "/A" give "X/FileAttach/A".
                    wcd.Link = string.Concat(apiurl.TrimEnd('/'), "/FileAttach/", wcd.Link.TrimStart('/'));
                    // Since the FileAttach prefix is always added, this test passes for every
                    // template row, so the next step runs whenever the template names a column.
                    if (!string.IsNullOrEmpty(wcd.Link))
                    {
                        // ValueColumn names a column of Row whose value is appended as the last
                        // path segment. It is skipped when Row is null or lacks that column.
                        string tableColumn = r["ValueColumn"].ToString();
                        if (!string.IsNullOrEmpty(tableColumn) && Row != null)
                        {
                            if (Row.Table.Columns.Contains(tableColumn))
                            {
                                // For example, ValueColumn "id" with Row id 42 turns
                                // "X/FileAttach/A" into "X/FileAttach/A/42".
                                wcd.Link = string.Concat(wcd.Link, "/", Row[tableColumn].ToString());
                            }
                        }
                    }


                    if (string.IsNullOrEmpty(Receivers))
                    {
                        Receivers = GetReceivers(item, rowJob, Row);
                    }
                    if (!string.IsNullOrEmpty(Receivers))
                    {
                        // Receivers are resolved to WeCom phone numbers through WeCom_Mes; an
                        // empty result is logged but does not stop message rendering.
                        wcd.PhoneNumber = WeCom_Mes.GetPhoneNumberById(GarreriaMain, Receivers);
                        if (wcd.PhoneNumber.Count == 0)
                        {
                            Error_Log.Logging(
                                GarreriaMain,
                                "job.send_wecom.template",
                                rowJob["job_tran_code"].ToString(),
                                string.Format("Empty Zalo Users {0}", Receivers));
                        }
                    }
                    else
                    {
                        Error_Log.Logging(
                                GarreriaMain,
                                "job.send_wecom.template",
                                rowJob["job_tran_code"].ToString(),
                                "Receivers is empty!");
                    }
                    string message_head = fcm.DataTable.Rows[0]["message_head"].ToString();
                    string message_body = fcm.DataTable.Rows[0]["message_body"].ToString();
                    // The head and body are read again from the first template row, the same row
                    // held in r.
                    wcd.Messages = getMsgFCM(GarreriaMain,
                        rowJob,
                        Row,
                        message_head,
                        message_body,
                        Notes,
                        TemplateFCM,
                        ds);

                }
            }
            // The detail is returned even when it has no recipients; the caller decides whether
            // anything is sent.
            return wcd;
        }
        /// <summary>
        /// Lay thong tin fcm
        /// </summary>
        /// <param name="GarreriaMain"></param>
        /// <param name="rowJob"></param>
        /// <param name="Row"></param>
        /// <param name="TemplateFCM"></param>
        /// <param name="Receivers"></param>
        /// <param name="Notes"></param>
        /// <param name="ds"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static Fcm_Detail GetDetailFCM(GARRERIAMain GarreriaMain,
                                              DataRow rowJob,
                                              DataRow Row,
                                              string TemplateFCM,
                                              string Receivers,
                                              string Notes,
                                              DataSet ds = null,
                                              Job_item item = null)
        {
            // Builds the FCM payload only; nothing is sent here. Title, icon, link and message
            // follow the same rules as GetDetailWecom.
            Fcm_Detail md = new Fcm_Detail();
            if (!string.IsNullOrEmpty(TemplateFCM))
            {
                string messageCode = rowJob["job_tran_code"].ToString();
                bool isMessage = Convert.ToBoolean(rowJob["isMessage"]);
                // The template is loaded with the same constructor arguments as the WeCom path, so
                // both read the same columns, including image_url, message_link, web_link and
                // ValueColumn.
                Fcm_Job_Tran_Config fcm = new Fcm_Job_Tran_Config(GarreriaMain, true, true);
                fcm.fcm_template_id = TemplateFCM;
                fcm.LoadData();
                if (fcm.DataTable.Rows.Count > 0)
                {
                    DataRow r = fcm.DataTable.Rows[0];
                    md.Title = r["message_head"].ToString();
                    md.IconUrl = r["image_url"].ToString();
                    md.Link = isMessage ? r["message_link"].ToString() : r["web_link"].ToString();
                    string apiurl = GarreriaMain.SystemVars["api_url"].ToString();
                    // Uses the same FileAttach link join as WeCom, so a template link "/A" under
                    // base "X/" becomes "X/FileAttach/A".
                    md.Link = string.Concat(apiurl.TrimEnd('/'), "/FileAttach/", md.Link.TrimStart('/'));
                    if (!string.IsNullOrEmpty(md.Link))
                    {
                        string tableColumn = r["ValueColumn"].ToString();
                        if (!string.IsNullOrEmpty(tableColumn) && Row != null)
                        {
                            if (Row.Table.Columns.Contains(tableColumn))
                            {
                                md.Link = string.Concat(md.Link, "/", Row[tableColumn].ToString());
                            }
                        }
                    }


                    if (string.IsNullOrEmpty(Receivers))
                    {
                        Receivers = GetReceivers(item, rowJob, Row);
                    }
                    if (!string.IsNullOrEmpty(Receivers))
                    {
                        // FCM receivers resolve to a single token string rather than a list, so
                        // emptiness is tested with IsNullOrEmpty instead of a count.
                        md.Tokens = Fcm_User_Device.getTokenByIds(GarreriaMain, Receivers);
                        if (string.IsNullOrEmpty(md.Tokens))
                        {
                            Error_Log.Logging(
                                GarreriaMain,
                                "job.send_fcm.template",
                                rowJob["job_tran_code"].ToString(),
                                string.Format("Empty fcm Users {0}", Receivers));
                        }
                    }
                    else
                    {
                        Error_Log.Logging(
                                GarreriaMain,
                                "job.send_fcm.template",
                                rowJob["job_tran_code"].ToString(),
                                "Receivers is empty!");
                    }
                    string message_head = fcm.DataTable.Rows[0]["message_head"].ToString();
                    string message_body = fcm.DataTable.Rows[0]["message_body"].ToString();
                    // The rendered text goes to Message; Title already holds the raw message_head,
                    // while Message holds the text rendered by getMsgFCM.
                    md.Message = getMsgFCM(GarreriaMain,
                        rowJob,
                        Row,
                        message_head,
                        message_body,
                        Notes,
                        TemplateFCM,
                        ds);

                }
            }
            // Tokens remain unset when no receivers were found, while Title, Link and Message are
            // still filled from the template.
            return md;
        }
    }
}
