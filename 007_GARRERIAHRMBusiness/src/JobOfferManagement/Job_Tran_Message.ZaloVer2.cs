/*
 * Builds and sends Zalo template notifications for job transactions. SendZaloTemplateVer2 can
 * first check the job-transaction config, then calls GetDetailZaloVer2, which fills the shared
 * ZaloSendArgs in place: the provider template id from the FCM template row, the receiver phone
 * numbers, a button URL and the ZaloParam values, trimmed to what BUTTON_PARAM asks for. The
 * sender then posts one message per phone number and logs exceptions raised while preparing or
 * sending, cut to 2000 characters. GetZaloMessages is a separate path that builds a template's
 * message text for one employee through getConfigFCM and getMsgFCM.
 */
using DevExpress.XtraRichEdit.Design;
using DevExpress.XtraPrinting.Native.Navigation;
using GARRERIA.Base.Systems;
using OfficeOpenXml;
using DevExpress.Data;

using DevExpress.XtraPivotGrid;
using HtmlAgilityPack;
using Microsoft.VisualBasic;
using MimeKit;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using DevExpress.Office.History;
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Message
    {
        /// <summary>
        /// A pair of unvalidated strings, a format and a data-type name, with no defaults, so both
        /// start as null.
        /// </summary>
        public class TypeFormat
        {
            private string _format;
            private string _dataType;
            public string FORMAT
            {
                get
                {
                    return _format;
                }

                set
                {
                    _format = value;
                }
            }
            public string DATA_TYPE
            {
                get
                {
                    return _dataType;
                }

                set
                {
                    _dataType = value;
                }
            }
        }
        public partial class ZaloSendArgs
        {
            /// <summary>
            /// One instance carries a whole send: GetDetailZaloVer2 writes Receivers, PhoneNumbers,
            /// ZbsTemplateId and ZaloParam back into it, so SendZaloTemplateVer2 reads them only
            /// after that call.
            /// </summary>
            private GARRERIAMain _garreriaMain;
            /// <summary>
            /// Job row; its JOB_TRAN_ID is read for logging, so the column must exist.
            /// </summary>
            private DataRow _rowJob;
            /// <summary>
            /// Row for the record being notified; EMPLOYEE_ID, EMPLOYEE_NAME, DATETIME_PERIOD_FROM,
            /// DATETIME_PERIOD_TO, STATUS_ID and PERSON_PLAN are each used only if the column
            /// exists, else an empty string is used.
            /// </summary>
            private DataRow _row;
            /// <summary>
            /// FCM template id; when empty, GetDetailZaloVer2 returns the arguments untouched.
            /// </summary>
            private string _templateZalo;
            /// <summary>
            /// Email form id, used here only to look up the sender address and name that go into
            /// the button URL payload.
            /// </summary>
            private string _templateEmail;
            /// <summary>
            /// Comma-free or not, this string is passed as is to the phone lookup; when empty it is
            /// filled by GetReceivers.
            /// </summary>
            private string _receivers;
            private string _notes;
            /// <summary>
            /// When true, Job_Tran_Config.IsZalo decides whether anything is sent.
            /// </summary>
            private bool _isUseJobTran;
            private Job_item _item;
            private DataSet _ds;
            /// <summary>
            /// Starts as an empty list, so the send loop sends nothing if no numbers are resolved.
            /// </summary>
            private List<string> _phoneNumbers;
            private string _zbsTemplateId;
            /// <summary>
            /// Built by GetDetailZaloVer2 only when still null; a value set by the caller is kept
            /// as it is, including its url_button.
            /// </summary>
            private RalsaTia.ZaloParam _zaloParam;

            /// <summary>
            /// Each delegate gets (RowJob, Row); when set, it replaces the default column lookup
            /// for its field, and the URL one also skips the BUTTON_ARG path.
            /// </summary>
            private Func<DataRow, DataRow, string> _onBuildUrlButton;
            private Func<DataRow, DataRow, string> _onBuildEmployeeId;
            private Func<DataRow, DataRow, string> _onBuildEmployeeName;
            private Func<DataRow, DataRow, string> _onBuildStartDate;
            private Func<DataRow, DataRow, string> _onBuildEndDate;
            private Func<DataRow, DataRow, string> _onBuildStatus;
            /// <summary>
            /// Notes defaults to an empty string rather than null and job-transaction gating is
            /// off; all other members start null.
            /// </summary>
            public ZaloSendArgs()
            {
                _notes = string.Empty;
                _isUseJobTran = false;
                _phoneNumbers = new List<string>(); ;
            }
            public GARRERIAMain GarreriaMain
            {
                get
                {
                    return _garreriaMain;
                }

                set
                {
                    _garreriaMain = value;
                }
            }
            public DataRow RowJob
            {
                get
                {
                    return _rowJob;
                }

                set
                {
                    _rowJob = value;
                }
            }
            public DataRow Row
            {
                get
                {
                    return _row;
                }

                set
                {
                    _row = value;
                }
            }
            public string TemplateZalo
            {
                get
                {
                    return _templateZalo;
                }

                set
                {
                    _templateZalo = value;
                }
            }
            public string TemplateEmail
            {
                get
                {
                    return _templateEmail;
                }

                set
                {
                    _templateEmail = value;
                }
            }
            public string Receivers
            {
                get
                {
                    return _receivers;
                }

                set
                {
                    _receivers = value;
                }
            }
            public string Notes
            {
                get
                {
                    return _notes;
                }

                set
                {
                    _notes = value;
                }
            }
            public bool IsUseJobTran
            {
                get
                {
                    return _isUseJobTran;
                }

                set
                {
                    _isUseJobTran = value;
                }
            }
            public Job_item Item
            {
                get
                {
                    return _item;
                }

                set
                {
                    _item = value;
                }
            }
            public DataSet Ds
            {
                get
                {
                    return _ds;
                }

                set
                {
                    _ds = value;
                }
            }
            public List<string> PhoneNumbers
            {
                get
                {
                    return _phoneNumbers;
                }

                set
                {
                    _phoneNumbers = value;
                }
            }
            public string ZbsTemplateId
            {
                get
                {
                    return _zbsTemplateId;
                }

                set
                {
                    _zbsTemplateId = value;
                }
            }
        }

        /// <summary>
        /// Loads the FCM template by id and returns an empty string when none is found; otherwise
        /// it wraps the job id, plan type and pr_key into a one-row RESULT table and hands that
        /// row, the template's TEXT_FORMAT and TYPE_FORMAT, and the dataset from getConfigFCM to
        /// getMsgFCM, whose result is returned.
        /// </summary>
        public static string GetZaloMessages(GARRERIAMain GarreriaMain, string job_tran_id, string TypePlan, string template_id, string pr_key, string Notes = "")
        {
            GARRERIA.ShareBusiness.FCM.Fcm_Job_Tran_Config sysFCMTemplate = new GARRERIA.ShareBusiness.FCM.Fcm_Job_Tran_Config(GarreriaMain, false, false);
            sysFCMTemplate.fcm_template_id = template_id;
            sysFCMTemplate.LoadData();
            if (sysFCMTemplate.DataTable.Rows.Count == 0)
            {
                return string.Empty;
            }
            var TEXT_FORMAT = sysFCMTemplate.DataTable.Rows[0]["TEXT_FORMAT"].ToString();
            var TYPE_FORMAT = sysFCMTemplate.DataTable.Rows[0]["TYPE_FORMAT"].ToString();
            // The row is built inside a table so that it carries the columns EMPLOYEE_ID,
            // JOB_TRAN_ID and TYPE_PLAN, which the two helper calls receive through it.
            DataTable dtResult = new DataTable("RESULT");
            DataColumn colEMPLOYEE_ID = dtResult.Columns.Add("EMPLOYEE_ID");
            DataColumn colJOB_TRAN_ID = dtResult.Columns.Add("JOB_TRAN_ID");
            DataColumn colTYPE_PLAN = dtResult.Columns.Add("TYPE_PLAN");
            DataRow r = dtResult.NewRow();
            r["EMPLOYEE_ID"] = pr_key;
            r["JOB_TRAN_ID"] = job_tran_id;
            r["TYPE_PLAN"] = TypePlan;
            dtResult.Rows.Add(r);
            DataSet dsResult = getConfigFCM(GarreriaMain, job_tran_id, TypePlan, r, template_id);
            return getMsgFCM(GarreriaMain, r, null, TEXT_FORMAT, TYPE_FORMAT, Notes, template_id, dsResult);
        }

        /// <summary>
        /// Fills the send arguments in place and returns the same instance; with no template id or
        /// no template row it stops early, leaving PhoneNumbers and ZaloParam as they were.
        /// </summary>
        public static ZaloSendArgs GetDetailZaloVer2(ZaloSendArgs ctx)
        {
            if (string.IsNullOrEmpty(ctx.TemplateZalo))
            {
                return ctx;
            }

            // Read before the template lookup so that later log entries can name the job; this
            // throws if RowJob lacks the column.
            string jobTranId = ctx.RowJob["JOB_TRAN_ID"].ToString();

            GARRERIA.ShareBusiness.FCM.Fcm_Job_Tran_Config sysFCMTemplate = new GARRERIA.ShareBusiness.FCM.Fcm_Job_Tran_Config(ctx.GarreriaMain, false, false);
            sysFCMTemplate.fcm_template_id = ctx.TemplateZalo;

            sysFCMTemplate.LoadData();
            if (sysFCMTemplate.DataTable.Rows.Count == 0)
            {
                return ctx;
            }

            var row = sysFCMTemplate.DataTable.Rows[0];
            // The provider-side template id comes from the first template row; any further rows
            // are ignored.
            ctx.ZbsTemplateId = row["ZBS_TEMPLATE_ID"].ToString();

            // Receivers supplied by the caller take priority over the ones derived from the job
            // and row.
            if (string.IsNullOrEmpty(ctx.Receivers))
            {
                ctx.Receivers = GetReceivers(ctx.Item, ctx.RowJob, ctx.Row);
            }

            if (!string.IsNullOrEmpty(ctx.Receivers))
            {
                ctx.PhoneNumbers = GARRERIA.ShareBusiness.HR.Hr_Zalo_Oa.GetPhoneNumberByIds(ctx.GarreriaMain, ctx.Receivers);
                // An empty result is only logged; the method goes on, and the send loop then has
                // nothing to send.
                if (ctx.PhoneNumbers.Count == 0)
                {
                    Error_Log.Logging(ctx.GarreriaMain, "Job_Tran_Message", jobTranId, $"Error PERSON_PHONE_ZALO:[{ctx.Receivers}]");
                }
            }
            else
            {
                // Logged with the two column names the receivers could come from, so the log shows
                // where to look.
                Error_Log.Logging(ctx.GarreriaMain, "Job_Tran_Message", jobTranId, @"Error PERSON_PHONE_ZALO:[RECEIVER_COLUMN, NOTI_EMPLOYEE_ID]");
            }

            //Url button
            var url_button = string.Empty;
            // A caller-supplied builder wins; otherwise a URL is built only when the template row
            // has a non-empty BUTTON_ARG, and url_button stays empty in every other case.
            if (ctx.OnBuildUrlButton != null)
            {
                url_button = ctx.OnBuildUrlButton(ctx.RowJob, ctx.Row);
            }
            else
            {
                var buttonArg = row["BUTTON_ARG"].ToString();
                if (!string.IsNullOrEmpty(buttonArg))
                {

                    // pr_key is empty when Row has no EMPLOYEE_ID column, and the URL payload then
                    // ends with Genkey.Text.
                    var pr_key = ctx.Row.Table.Columns.Contains("EMPLOYEE_ID") ? ctx.Row["EMPLOYEE_ID"].ToString() : string.Empty;
                    var vEmail_Sender = string.Empty;
                    var vEmail_Sender_Name = string.Empty;
                    // Without an email form id, or when the form is not found, sender address and
                    // name stay empty but the URL is still built.
                    if (!string.IsNullOrEmpty(ctx.TemplateEmail))
                    {
                        var sql = @" select FROM_EMAIL,FROM_NAME from HR_EMAIL_FORM where EMAIL_FORM_ID= @EMAIL_FORM_ID ";
                        var cmd = ctx.GarreriaMain.DbMain.GetSqlStringCommand(sql);
                        ctx.GarreriaMain.DbMain.AddInParameter(cmd, "@EMAIL_FORM_ID", DbType.String, ctx.TemplateEmail);
                        DataTable dt = ctx.GarreriaMain.DbMain.LoadDataTable(cmd, "HR_EMAIL_FORM");
                        if (dt.Rows.Count > 0)
                        {
                            vEmail_Sender = dt.Rows[0]["FROM_EMAIL"].ToString();
                            vEmail_Sender_Name = dt.Rows[0]["FROM_NAME"].ToString();
                        }

                    }

                    // Only the first seven of the fifteen slots are set; string.Concat treats the
                    // null slots as empty, so the text is sender, Genkey.Text, sender name,
                    // Genkey.Text, form id, Genkey.Text, pr_key.
                    var txtObj = new string[15];
                    txtObj[0] = vEmail_Sender;
                    txtObj[1] = Genkey.Text;
                    txtObj[2] = vEmail_Sender_Name;
                    txtObj[3] = Genkey.Text;
                    txtObj[4] = ctx.TemplateEmail;
                    txtObj[5] = Genkey.Text;
                    txtObj[6] = pr_key;
                    var txt = string.Concat(txtObj);
                    // The joined text is UTF-8 encoded and then Base64 encoded into the query
                    // value.
                    var param = Convert.ToBase64String(Encoding.UTF8.GetBytes(txt));
                    var urlPrefix = "https://hrm.example/";
                    // Leading slashes are trimmed so the fixed prefix's own slash is not doubled,
                    // for example a BUTTON_ARG of "/confirm" gives prefix + "confirm?param=" + the
                    // Base64 value.
                    url_button = string.Concat(urlPrefix, buttonArg.TrimStart('/'), "?param=", param);
                }
            }

            // Dates are parsed and rewritten as year-month-day; a value that does not parse is
            // passed through as its raw text, and DBNull or a missing column gives an empty
            // string.
            if (ctx.ZaloParam == null)
            {
                ctx.ZaloParam = new RalsaTia.ZaloParam()
                {
                    employee_id = ctx.OnBuildEmployeeId != null ? ctx.OnBuildEmployeeId(ctx.RowJob, ctx.Row) :
                        (ctx.Row.Table.Columns.Contains("EMPLOYEE_ID") ? ctx.Row["EMPLOYEE_ID"].ToString() : string.Empty),
                    employee_name = ctx.OnBuildEmployeeName != null ? ctx.OnBuildEmployeeName(ctx.RowJob, ctx.Row) :
                        (ctx.Row.Table.Columns.Contains("EMPLOYEE_NAME") ? ctx.Row["EMPLOYEE_NAME"].ToString() : string.Empty),
                    start_date = ctx.OnBuildStartDate != null ? ctx.OnBuildStartDate(ctx.RowJob, ctx.Row) :
                        (ctx.Row.Table.Columns.Contains("DATETIME_PERIOD_FROM") ? ctx.Row["DATETIME_PERIOD_FROM"] != DBNull.Value ? DateTime.TryParse(ctx.Row["DATETIME_PERIOD_FROM"].ToString(), out DateTime s) ? s.ToString("yyyy-MM-dd") : ctx.Row["DATETIME_PERIOD_FROM"].ToString() : string.Empty : string.Empty),
                    end_date = ctx.OnBuildEndDate != null ? ctx.OnBuildEndDate(ctx.RowJob, ctx.Row) :
                        (ctx.Row.Table.Columns.Contains("DATETIME_PERIOD_TO") ? ctx.Row["DATETIME_PERIOD_TO"] != DBNull.Value ? DateTime.TryParse(ctx.Row["DATETIME_PERIOD_TO"].ToString(), out DateTime dt) ? dt.ToString("yyyy-MM-dd") : ctx.Row["DATETIME_PERIOD_TO"].ToString() : string.Empty : string.Empty),
                    status = ctx.OnBuildStatus != null ? ctx.OnBuildStatus(ctx.RowJob, ctx.Row) :
                        (ctx.Row.Table.Columns.Contains("STATUS_ID") ? ctx.Row["STATUS_ID"].ToString() : string.Empty),
                    url_button = url_button
                };
            }

            //Kiểm tra xử lý trường hơp yêu cầu gửi thêm param trong BUTTON_ARG
            var buttonParam = row.Table.Columns.Contains("BUTTON_PARAM") ? row["BUTTON_PARAM"].ToString() : string.Empty;
            // BUTTON_PARAM lists the parameter names the template expects; named properties left
            // empty get "-", and unnamed ones are blanked. For BUTTON_PARAM
            // "employee_name,status", an empty employee_name becomes "-" and a filled employee_id
            // becomes empty.
            if (!string.IsNullOrEmpty(buttonParam))
            {
                if (ctx.ZaloParam != null)
                {
                    // Only public instance properties are examined; collection-typed and read-only
                    // ones are skipped.
                    System.Reflection.BindingFlags flags = BindingFlags.FlattenHierarchy | BindingFlags.Instance | BindingFlags.Public;
                    PropertyInfo[] propertyInfos = typeof(RalsaTia.ZaloParam).GetProperties(flags);
                    for (int i = 0; i < propertyInfos.Length; i++)
                    {
                        PropertyInfo propInfo = propertyInfos[i];
                        // Properties whose type implements IEnumerable, other than string, are
                        // left untouched, as are read-only ones.
                        if (propInfo.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(propInfo.PropertyType))
                        {
                            if (propInfo.CanWrite)
                            {
                                // template_id is never changed here, whether or not BUTTON_PARAM
                                // names it.
                                if (propInfo.Name != nameof(RalsaTia.ZaloParam.template_id))
                                {
                                    // This is a substring test, so a property counts as requested
                                    // wherever its name appears inside BUTTON_PARAM, with no
                                    // separator checks.
                                    var blnContains = buttonParam.Contains(propInfo.Name);
                                    var propValue = Convert.ToString(propInfo.GetValue(ctx.ZaloParam));

                                    if (blnContains)
                                    {
                                        if (string.IsNullOrEmpty(propValue))
                                        {
                                            //Set giá trị default 
                                            propInfo.SetValue(ctx.ZaloParam, "-");
                                        }
                                    }
                                    else
                                    {
                                        //Sét giá trị blank
                                        if (!string.IsNullOrEmpty(propValue))
                                        {
                                            propInfo.SetValue(ctx.ZaloParam, string.Empty);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The same object that was passed in, now filled; callers may use either reference.
            return ctx;
        }

        /// <summary>
        /// Sends one Zalo message per resolved phone number; exceptions do not escape from the try
        /// block but are logged against the job's JOB_TRAN_ID.
        /// </summary>
        public static void SendZaloTemplateVer2(ZaloSendArgs ctx)
        {
            try
            {

                // PERSON_PLAN is passed to the config check as the send type and is empty when the
                // column is missing.
                var ztype_send = ctx.Row.Table.Columns.Contains("PERSON_PLAN") ? ctx.Row["PERSON_PLAN"].ToString() : string.Empty;

                #region Kiểm tra xem có cấu hình gửi thông báo trên zalo hay không

                // When gating is on, Row must have EMPLOYEE_ID, JOB_TRAN_ID and JOB_TRAN_INST_ID;
                // a missing column throws and ends in the outer catch.
                if (ctx.IsUseJobTran)
                {
                    if (!Job_Tran_Config.IsZalo(ctx.GarreriaMain, ctx.Row["EMPLOYEE_ID"].ToString(), ctx.Row["JOB_TRAN_ID"].ToString(), ctx.Row["JOB_TRAN_INST_ID"].ToString(), ztype_send))
                    {
                        return;
                    }
                }

                #endregion

                // This call fills ctx.PhoneNumbers, ZbsTemplateId and ZaloParam, which the loop
                // below reads from ctx itself.
                var rs = GetDetailZaloVer2(ctx);

                //Send
                foreach (var phoneNumber in ctx.PhoneNumbers)
                {
                    try
                    {
                        // A fresh sender object is created for each number, and each message uses
                        // the same template id and parameters.
                        new GARRERIA.ShareBusiness.HR.Hr_Zalo_Oa(ctx.GarreriaMain).SendMsgZaloVer2(phoneNumber, ctx.ZbsTemplateId, ctx.ZaloParam);
                    }
                    catch (Exception ex)
                    {
                        // A failure for one number is logged and the loop moves on to the next;
                        // messages longer than 2000 characters are cut to their first 2000.
                        var msg = ex.Message.Length > 2000 ? ex.Message.Substring(0, 2000) : ex.Message;
                        Error_Log.Logging(ctx.GarreriaMain, "Job_Tran_Message", ctx.RowJob["JOB_TRAN_ID"].ToString(), msg);
                    }
                }

            }
            catch (Exception ex)
            {
                // Catches failures from the config check and the detail build, cut to 2000
                // characters like those in the loop.
                var msg = ex.Message.Length > 2000 ? ex.Message.Substring(0, 2000) : ex.Message;
                Error_Log.Logging(ctx.GarreriaMain, "Job_Tran_Message", ctx.RowJob["JOB_TRAN_ID"].ToString(), msg);
            }
        }
    }
}
