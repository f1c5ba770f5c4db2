/*
 * Sends per-employee timekeeping alerts for the rows of an Hr_Time_Work_V3 table, by Zalo message,
 * by email or both, and reports back through two ref values and a returned error text. Sent_Email
 * first reads mail-server settings from GARRERIAMain.SystemVars into form fields shared with the
 * rest of the partial class, optionally loads a Hr_Time_Code_Handle lookup for CC addresses, and
 * loads an HTML template through GetOutputRecord. Each live row whose employee is in list_shift
 * and has a usable email is tested against the selected notification types in a fixed order: late
 * in, early out, forgotten punch, no punch. The first hit builds the message, and rows with no hit
 * are skipped. Successful sends set IS_SENT_EMAIL on the row, and the table is saved and a timing
 * log written only when at least one send succeeded.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.HR;
using System.Net.Mail;
using System.Net;
using System.Collections.Generic;
using Functions = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions;
using DateTime = System.DateTime;
namespace GARRERIA.HRMUI.TimeKeeping
{
    
    public partial class FrmOption_Send_TimeSheet_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        /// <summary>
        /// list_sent and num_em_sent are replaced, not added to: once the table has rows, both are
        /// reset, then collect one line and one count per successful Zalo or SmtpClient send, so
        /// one row can add two. date_send is used only when rendering the HTML template. The return
        /// value is the collected non-SMTP email errors under an "Error List:" header, or an empty
        /// string when there were none or the table was empty.
        /// </summary>
        public string Sent_Email(ref string list_sent, ref int num_em_sent, Hr_Time_Work_V3 hr_time_today, DateTime date_send,bool is_send_email,bool is_send_zalo, string list_shift, string list_notifi_type_timekeeping,bool istoday)
        {
            // Chooses between the MailKit sender (true) and SmtpClient (false) for every email in
            // this call.
            bool istype_SMPT = false;
            try
            {
                // Convert.ToBoolean on a string accepts only "True" or "False" in any case; any
                // other value throws, the exception is swallowed, and the SmtpClient path stays in
                // use.
                istype_SMPT = Convert.ToBoolean(GARRERIAMain.SystemVars["ISUSE_MAILKIT"].ToString());
            }
            catch
            {

            }
            // A null or empty table skips everything and falls through to the error log at the
            // end, which returns an empty string and leaves the caller's ref values as they were.
            if (hr_time_today.DataTable != null)
            {
                if (hr_time_today.DataTable.Rows.Count > 0)
                {
                    DataTable datahtml = null;
                    // These form fields belong to the partial class and are reset here so that
                    // values left from an earlier call cannot leak into this one; most are then
                    // filled with mail settings below.
                    reportBlob = null;
                    departmentName = string.Empty;
                    periodLabel = string.Empty;
                    signatureName = string.Empty;
                    layoutIndex = 0;
                    rowIndex = 1;
                    hasChanges = false;
                    footerText = string.Empty;
                    headerText = string.Empty;
                    filePrefix = string.Empty;
                    fileSuffix = string.Empty;
                    // Unlike ISUSE_MAILKIT, these three conversions are not guarded, so a
                    // malformed setting throws out of the method before any row is read.
                    bool useDefaultCredentials = Convert.ToBoolean(GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_USEDEFAULT"]);
                    bool enableSSL_TK = Convert.ToBoolean(GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_ENABLESLL"]);
                    bool useCode128 = Convert.ToBoolean(GARRERIAMain.SystemVars["HR_CODE128_FORMAT"]);
                    // Start time for the timer log written after the loop, so the logged span
                    // covers every send made in this call.
                    DateTime logDate_countstart = DateTime.Now;
                    // Biến lưu mail để gửi
                    string email = string.Empty;
                    string fullname = "";
                    string strEror = "";
                    // Reset only here, after the table was found to have rows; the empty-table
                    // path never touches them.
                    num_em_sent = 0;
                    list_sent = "";
                    string fileBodyName;
                    // Subject template; its {day}, {time} and {nov} placeholders are filled per
                    // row just before each email is sent.
                    string titleMail =
                        GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_TITLE_NOTIFI"].ToString();   
                    // departmentName receives the SMTP host, and the next lines put the sender
                    // address, password, port, timeout, SSL flag, sender display name and extra CC
                    // list into the other shared fields for use in the loop.
                    departmentName = GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_SMPTSERVER"].ToString();
                    periodLabel = GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_SENDMAIL"].ToString();
                    // The stored password is decrypted before use; it only feeds the SmtpClient
                    // credentials, and the MailKit path never reads it.
                    signatureName = GARRERIA.Base.Utilities.Functions.Decrypt(GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_PASSMAIL"].ToString());
                    // Convert.ToInt16 throws for values outside -32768 to 32767; a value of 0 or
                    // below later leaves SmtpClient on its default port.
                    layoutIndex = Convert.ToInt16(GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_SMPT_PORT"].ToString());
                    // Passed unchanged to SmtpClient.Timeout, which counts milliseconds, so a
                    // setting of 100000 gives each send 100 seconds.
                    rowIndex = Convert.ToInt32(GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_TIMEOUT"].ToString());
                    // Same setting as enableSSL_TK; this copy drives SmtpClient.EnableSsl, while
                    // enableSSL_TK is handed to the MailKit sender.
                    hasChanges = Convert.ToBoolean(GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_ENABLESLL"]);
                    footerText = GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_NAMEMAIL"].ToString();
                    // Comma-separated list of extra addresses copied on every SmtpClient email.
                    filePrefix = GARRERIAMain.SystemVars["NOTI_TIMEKEEPING_FORGOTEMAIL"].ToString();

                    string bodysForgot = filePrefix;
                    // Split keeps empty entries, so a value with two adjacent commas yields an
                    // empty string between them; the length check in the CC loop drops it.
                    string[] listbodysForgot = bodysForgot.Split(new Char[] { ',' });
                    string txtcheckID_NOTCHECK = string.Empty;
                    string txtcheckID_FORGET = string.Empty;
                    // Marker values returned by GetID_IS_FORGET and GETID_ISUNKNOW, upper-cased
                    // once; row punch text is trimmed and upper-cased before comparison, so the
                    // match ignores case and surrounding spaces.
                    txtcheckID_FORGET = hr_time_today.GetID_IS_FORGET().ToUpper();
                    txtcheckID_NOTCHECK = hr_time_today.GETID_ISUNKNOW().ToUpper();

                    // Optional lookup of Hr_Time_Code_Handle rows for the report date, later used
                    // to add a CC address per employee.
                    if (useCode128)
                    {
                        // Style 103 is dd/mm/yyyy: DateIn is cut to its date text and converted
                        // back, so any time of day is dropped and the filter matches whole days
                        // against reportDate, which this method does not set.
                        string strsql = @"SELECT     Id, Name, TimeCode, TimeCodeFormat, TimeIn, TimeOut, DateIn, DateOut
                                            FROM         Hr_Time_Code_Handle WHERE convert(datetime,CONVERT(varchar(10), DateIn, 103),103)=convert(datetime,@DateIn,103)";
                                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                                    GARRERIAMain.DbMain.AddInParameter(cmd, "DateIn", DbType.DateTime, reportDate);
                                    datahtml = GARRERIAMain.DbMain.LoadDataTable(cmd);
                                    // Rows.Find below needs a primary key; when the result has no
                                    // EMPLOYEE_ID column the table is discarded, and the null
                                    // check before the lookup then skips the CC step for every
                                    // row.
                                    if (datahtml.Columns.Contains("EMPLOYEE_ID"))
                                    {
                                        datahtml.PrimaryKey = new DataColumn[] { datahtml.Columns["EMPLOYEE_ID"] };
                                    }
                                    else
                                    {
                                        datahtml = null;
                                    }
                    }
                    // Relative path to the HTML template for the email body.
                    fileBodyName = @"Resources\Html\mailhtmlTimekeepingFormat.html";

                    // The result fixes the mode for the whole loop: a non-null template gives an
                    // HTML email body rendered per employee, while null makes the plain localized
                    // text serve as both email body and Zalo message.
                    reportBlob = GetOutputRecord(fileBodyName);
                    fullname = "";
                    email = "";
                    string txtcheckin_code128 = string.Empty;
                    string txtcheckout_code128 = string.Empty;
                    string empId = string.Empty;
                    
                    // One Zalo client is created for the call and shared by every row.
                    Hr_Zalo_Oa hr_zalo = new Hr_Zalo_Oa(GARRERIAMain);
                    string text_send = string.Empty;
                    foreach (DataRow row in hr_time_today.DataTable.Rows)
                    {
                        // Reading columns of a deleted DataRow throws
                        // DeletedRowInaccessibleException, so such rows are skipped before any
                        // field is touched.
                        if (row.RowState != DataRowState.Deleted)
                        {
                            email = row["EMAIL"].ToString();
                            // Per-row values are cleared each pass so that a CC or message built
                            // for the previous employee cannot carry over when this row finds
                            // nothing.
                            txtcheckin_code128 = string.Empty;
                            txtcheckout_code128 = string.Empty;
                            text_send = string.Empty;
                            // Upper-cased before both the list_shift check and the code128
                            // Rows.Find lookup.
                            empId = row["EMPLOYEE_ID"].ToString().ToUpper();
                            // The "editor" column supplies the name used in the greeting, the
                            // recipient display name and the subject's {nov} placeholder.
                            fullname = row["editor"].ToString();
                            // Any exception for this row, including the ApplicationException
                            // rethrown after an SMTP failure, is caught at the bottom, logged with
                            // the employee id and name, and the loop moves on to the next row.
                            try
                            {
                                // Employees not in list_shift are skipped entirely, for Zalo as
                                // well as email.
                                if (Functions.InList(empId, list_shift))
                                {
                                    // A usable email address is required even when only Zalo is
                                    // sent: a blank address, one without "@" or one containing
                                    // "<null>" skips the row before any message is built.
                                    if (email.Trim().Length > 0)
                                    {
                                        if (email.Contains("@"))
                                        {
                                            if (!email.Trim().Contains("<null>"))
                                            {
                                                // text_notifi becomes the email body and text_send
                                                // the Zalo text; matched records that one
                                                // notification type has already been chosen.
                                                string text_notifi = string.Empty;
                                                bool matched = false;
                                                // Template branch: the email body is the rendered
                                                // HTML and the Zalo text is built separately from
                                                // resources.
                                                if (reportBlob != null)
                                                {
                                                    // Each later check also requires !matched, so the
                                                    // first matching type wins; a row flagged both late
                                                    // in and early out gets only the late-in message.
                                                    if (Functions.InList(Hr_Notifications_Type_Timekeeping.IS_LATE_IN, list_notifi_type_timekeeping))
                                                    {
                                                        // The flag must convert to exactly 1;
                                                        // Convert.ToInt16 throws on DBNull, which sends the
                                                        // row to the per-row catch without sending anything.
                                                        if (Convert.ToInt16(row["IS_LATE_IN"]) == 1)
                                                        {
                                                            // The same rendered HTML is produced whichever of
                                                            // the four cases matches; only the Zalo text differs
                                                            // between them.
                                                            text_notifi = RenderReportHtml(reportBlob, row["EMPLOYEE_ID"].ToString(), date_send);
                                                            // The array becomes the arguments of the localized
                                                            // Zalo format text; string.Format ignores entries
                                                            // beyond the highest placeholder in that text, so
                                                            // the resource decides which entries appear. The N2
                                                            // format gives two decimals in the current culture,
                                                            // so 12.5 becomes "12.50".
                                                            string[] param = { GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_1st", "Bạn"), fullname,
                                                    fullname,GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_2nd"," đã đến muộn trong ngày: "),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_3"," mặc dù đến đúng thời gian quy định của công ty: "),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["TIME_CHECK"])),GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_4"," nguyên nhân: "),
                                                    Convert.ToDecimal(row["IS_LATE_IN_SEC"]).ToString("N2"),GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_5"," phút")};
                                                            // If the localized text has a placeholder index
                                                            // beyond the array length, string.Format throws
                                                            // FormatException and the row ends in the per-row
                                                            // catch.
                                                            text_send = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_zalo_5", " {0} đã đến muộn trong ngày: {1} mặc dù đến đúng giờ quy định của công ty: {2} nguyên nhân {3} phút"), param);
                                                            matched = true;
                                                        }
                                                    }
                                                    // Early-out check; runs only when late-in did not
                                                    // match, and reads IS_EARLY_OUT_SEC for the number
                                                    // shown.
                                                    if (!matched && Functions.InList(Hr_Notifications_Type_Timekeeping.IS_EARLY_OUT, list_notifi_type_timekeeping))
                                                    {
                                                        // As with late in, a DBNull flag throws here and the
                                                        // row is only logged.
                                                        if (Convert.ToInt16(row["IS_EARLY_OUT"]) == 1)
                                                        {
                                                            text_notifi = RenderReportHtml(reportBlob, row["EMPLOYEE_ID"].ToString(), date_send);
                                                            string[] param = { GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_1st", "Bạn"), fullname,
                                                    fullname,GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_6", " đã về sớm trong ngày: "),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_7"," mặc dù đến đúng thời gian quy định của công ty:"),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["TIME_CHECK"])),GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_4"," nguyên nhân: "),
                                                    Convert.ToDecimal(row["IS_EARLY_OUT_SEC"]).ToString("N2"),GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_5"," phút")};
                                                            text_send = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_zalo_1", " {0} đã về sớm trong ngày: {1} mặc dù đến về đúng giờ quy định của công ty: {2} nguyên nhân {3} phút"), param);
                                                            matched = true;
                                                        }
                                                    }
                                                    // Forgotten punch is detected from the punch text,
                                                    // not a flag column: either time_in or time_out
                                                    // equal to the forget marker triggers it. Both date
                                                    // arguments use DATE_WORK because there is no punch
                                                    // time to show.
                                                    if (!matched && Functions.InList(Hr_Notifications_Type_Timekeeping.FORGET, list_notifi_type_timekeeping))
                                                    {
                                                        // The comparison is exact after trim and upper-case,
                                                        // so a punch column holding a real time never
                                                        // matches.
                                                        if (row["time_in"].ToString().Trim().ToUpper().Equals(txtcheckID_FORGET) || row["time_out"].ToString().Trim().ToUpper().Equals(txtcheckID_FORGET))
                                                        {
                                                            text_notifi = RenderReportHtml(reportBlob, row["EMPLOYEE_ID"].ToString(), date_send);
                                                            string[] param = { GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_1st", "Bạn"), fullname,
                                                    fullname,GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_8", " quên không chấm công trong ngày: "),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_9"," mặc dù đến đúng thời gian quy định của công ty:"),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_4"," nguyên nhân: "),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_quenchamcong", "Quên chấm công")};
                                                            text_send = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_zalo_2", " {0} quên không chấm công trong ngày: {1} mặc dù đến về đúng giờ quy định của công ty: {2} nguyên nhân {3}"), param);
                                                            matched = true;
                                                        }
                                                    }
                                                    // Missing punch uses the GETID_ISUNKNOW marker;
                                                    // because the forget check runs first, a row with
                                                    // one forgotten and one missing punch gets only the
                                                    // forget message.
                                                    if (!matched && Functions.InList(Hr_Notifications_Type_Timekeeping.NO_CHECK, list_notifi_type_timekeeping))
                                                    {
                                                        if (row["time_in"].ToString().Trim().ToUpper().Equals(txtcheckID_NOTCHECK) || row["time_out"].ToString().Trim().ToUpper().Equals(txtcheckID_NOTCHECK))
                                                        {
                                                            text_notifi = RenderReportHtml(reportBlob, row["EMPLOYEE_ID"].ToString(), date_send);
                                                            string[] param = { GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_1st", "Bạn"), fullname,
                                                    fullname,GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_10"," đã không chấm công trong ngày: "),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_11"," mặc dù đến đúng thời gian quy định của công ty:"),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_4"," nguyên nhân: "),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_khongchamcong","Không chấm công")};
                                                            text_send = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_zalo_3", " {0} đã không chấm công trong ngày: {1} mặc dù đến về đúng giờ quy định của công ty: {2} nguyên nhân {3}"), param);
                                                            matched = true;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Plain-text branch: each case builds the Zalo text
                                                    // and then copies it into text_notifi, so the email
                                                    // body and the Zalo message are the same plain
                                                    // string.
                                                    if (Functions.InList(Hr_Notifications_Type_Timekeeping.IS_LATE_IN, list_notifi_type_timekeeping))
                                                    {
                                                        if (Convert.ToInt16(row["IS_LATE_IN"]) == 1)
                                                        {
                                                            // Same argument layout as the template branch; only
                                                            // the resource keys for the Zalo text differ.
                                                            string[] param = { GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_1st", "Bạn"), fullname,
                                                    fullname,GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_2","đã đến muộn trong ngày: "),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_3"," mặc dù đến đúng thời gian quy định của công ty: "),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["TIME_CHECK"])),GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_4"," nguyên nhân: "),
                                                    Convert.ToDecimal(row["IS_LATE_IN_SEC"]).ToString("N2"),GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_5"," phút")};
                                                            text_send = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_zalo_4", " {0} đã đến muộn trong ngày: {1} mặc dù đến đúng giờ quy định của công ty: {2} nguyên nhân {3} phút"), param);
                                                            // Copying here is what gives the plain-text email a
                                                            // body at all, since no template is rendered in this
                                                            // branch.
                                                            text_notifi = text_send;
                                                            matched = true;
                                                        }
                                                    }
                                                    // Same first-match rule as the template branch:
                                                    // checked only when late in did not match.
                                                    if (!matched && Functions.InList(Hr_Notifications_Type_Timekeeping.IS_EARLY_OUT, list_notifi_type_timekeeping))
                                                    {
                                                        if (Convert.ToInt16(row["IS_EARLY_OUT"]) == 1)
                                                        {
                                                            string[] param = { GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_1st", "Bạn"), fullname,
                                                    fullname,GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_6"," đã về sớm trong ngày: "),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_7"," mặc dù đến đúng thời gian quy định của công ty:"),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["TIME_CHECK"])),GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_4"," nguyên nhân: "),
                                                    Convert.ToDecimal(row["IS_EARLY_OUT_SEC"]).ToString("N2"),GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_5"," phút")};
                                                            text_send = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_zalo_5", " {0} đã về sớm trong ngày: {1} mặc dù đến về đúng giờ quy định của công ty: {2} nguyên nhân {3} phút"), param);
                                                            text_notifi = text_send;
                                                            matched = true;
                                                        }
                                                    }
                                                    // Forget check for the plain-text branch; the same
                                                    // marker comparison as above.
                                                    if (!matched && Functions.InList(Hr_Notifications_Type_Timekeeping.FORGET, list_notifi_type_timekeeping))
                                                    {
                                                        if (row["time_in"].ToString().Trim().ToUpper().Equals(txtcheckID_FORGET) || row["time_out"].ToString().Trim().ToUpper().Equals(txtcheckID_FORGET))
                                                        {
                                                            string[] param = { GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_1st", "Bạn"), fullname,
                                                    fullname,GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_8"," quên không chấm công trong ngày: "),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_9"," mặc dù đến đúng thời gian quy định của công ty:"),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_4"," nguyên nhân: "),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_quenchamcong", "Quên chấm công")};
                                                            text_send = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_zalo_6", " {0} quên không chấm công trong ngày: {1} mặc dù đến về đúng giờ quy định của công ty: {2} nguyên nhân {3}"), param);
                                                            text_notifi = text_send;
                                                            matched = true;
                                                        }
                                                    }
                                                    // Missing-punch check for the plain-text branch,
                                                    // again after the forget check.
                                                    if (!matched && Functions.InList(Hr_Notifications_Type_Timekeeping.NO_CHECK, list_notifi_type_timekeeping))
                                                    {
                                                        if (row["time_in"].ToString().Trim().ToUpper().Equals(txtcheckID_NOTCHECK) || row["time_out"].ToString().Trim().ToUpper().Equals(txtcheckID_NOTCHECK))
                                                        {
                                                            string[] param = { GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_1st", "Bạn"), fullname,
                                                    fullname,GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_10"," đã không chấm công trong ngày: "),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_11"," mặc dù đến đúng thời gian quy định của công ty:"),
                                                    string.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(row["DATE_WORK"])),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_4"," nguyên nhân: "),
                                                    GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_div_khongchamcong", "Không chấm công")};
                                                            text_send = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("bodymail_zalo_7", " {0} đã không chấm công trong ngày: {1} mặc dù đến về đúng giờ quy định của công ty: {2} nguyên nhân {3}"), param);
                                                            text_notifi = text_send;
                                                            matched = true;
                                                        }
                                                    }
                                                }
                                                // No selected type matched, so nothing is sent for
                                                // this employee and no CC lookup is done.
                                                if (!matched)
                                                {
                                                    continue;
                                                }

                                                // Both values come from the same TimeCodeFormat
                                                // field: txtcheckin_code128 becomes the CC address
                                                // and txtcheckout_code128 its display name. With no
                                                // match both stay empty and no CC is added.
                                                if (useCode128 && datahtml != null)
                                                {
                                                    // Find is keyed on the upper-cased empId, so it only
                                                    // matches keys stored in the same case.
                                                    DataRow findrow = datahtml.Rows.Find(new object[] { empId });
                                                    if (findrow != null)
                                                    {
                                                        txtcheckin_code128 = findrow["TimeCodeFormat"].ToString().Trim();
                                                        txtcheckout_code128 = findrow["TimeCodeFormat"].ToString().Trim();
                                                    }
                                                }
                                                // Zalo runs before email, so a Zalo success is
                                                // counted and the row is flagged even if the email
                                                // that follows fails.
                                                if (is_send_zalo)
                                                {
                                                    // TimeSheetExists is called separately for Zalo and
                                                    // for email, each time with the employee id and the
                                                    // row's time_date; when it returns true the row gets
                                                    // neither message.
                                                    if (!TimeSheetExists(row["EMPLOYEE_ID"].ToString(), Convert.ToDateTime(row["time_date"])))
                                                    {
                                                        if (reportBlob == null)
                                                        {
                                                            text_send = text_notifi;
                                                        }
                                                        // Only phone values longer than 12 characters are
                                                        // used; shorter ones skip Zalo without any log
                                                        // entry.
                                                        if (row["phone_mobil"].ToString().Length > 12)
                                                        {
                                                            // A return of 1 counts as success: the counter and
                                                            // list_sent grow and IS_SENT_EMAIL is set, the same
                                                            // flag the email path sets.
                                                            if (hr_zalo.SendMsgZaloWin(row["phone_mobil"].ToString(), text_send, string.Empty) == 1)
                                                            {
                                                                num_em_sent++;
                                                                // Each success adds one line: employee id, name,
                                                                // email and a timestamp in the 12-hour "hh" format.
                                                                list_sent = string.Format("{0}{1} - {2} send MsgZalo to:{3} email:{4},{5}", list_sent, Environment.NewLine, empId, row["EDITOR"].ToString(), email, System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"));
                                                                row["IS_SENT_EMAIL"] = 1;
                                                                row.EndEdit();
                                                            }
                                                            else
                                                            {
                                                                // A failed Zalo send only logs the current success
                                                                // count and the phone number; it does not go into
                                                                // the returned error text.
                                                                Logging.Log(GARRERIAMain, num_em_sent.ToString(), row["phone_mobil"].ToString());

                                                            }
                                                        }
                                                    }

                                                }
                                                // The email path is independent of the Zalo result;
                                                // both run for the same row when both switches are
                                                // on.
                                                if (is_send_email)
                                                {
                                                    if (!TimeSheetExists(row["EMPLOYEE_ID"].ToString(), Convert.ToDateTime(row["time_date"])))
                                                    {
                                                        // Chuẩn bị email
                                                        var email_send = new MailMessage();
                                                        // The sender address and display name come from
                                                        // settings; MailAddress throws on a malformed
                                                        // address, which the per-row catch logs.
                                                        email_send.From = new MailAddress(periodLabel, footerText);

                                                        // A headerText that passes the same blank, "@" and
                                                        // "<null>" checks becomes the only To address in
                                                        // place of the row's email, and the code128 CC is
                                                        // then not added.
                                                        if (headerText.Trim().Length > 0 && headerText.Contains("@") && !headerText.Trim().Contains("<null>"))
                                                        {
                                                            email_send.To.Add(new MailAddress(headerText.Trim(), fullname));
                                                        }
                                                        else
                                                        {
                                                            email_send.To.Add(new MailAddress(email, fullname));
                                                            // The code128 CC goes through the same blank, "@"
                                                            // and "<null>" checks as the main address before it
                                                            // is added.
                                                            if (txtcheckin_code128.Trim().Length > 0)
                                                            {
                                                                if (txtcheckin_code128.Contains("@"))
                                                                {
                                                                    if (!txtcheckin_code128.Trim().Contains("<null>"))
                                                                    {
                                                                        email_send.CC.Add(new MailAddress(txtcheckin_code128, txtcheckout_code128));
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // Each configured extra address is copied on the
                                                        // email, with the address itself as display name.
                                                        if (listbodysForgot != null)
                                                        {
                                                            foreach (string x in listbodysForgot)
                                                            {
                                                                if (x.Trim().Length > 0)
                                                                {
                                                                    if (x.Contains("@"))
                                                                    {
                                                                        if (!x.Trim().Contains("<null>"))
                                                                        {
                                                                            email_send.CC.Add(new MailAddress(x, x));
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // {day} becomes month-first and {time} day-first,
                                                        // both taken from hr_time_today.Day_Start rather
                                                        // than the row's own date; {nov} becomes the
                                                        // employee name.
                                                        email_send.Subject = titleMail.Replace("{day}", string.Format("{0:MM/dd/yyyy}", hr_time_today.Day_Start)).Replace("{time}", string.Format("{0:dd/MM/yyyy}", hr_time_today.Day_Start)).Replace("{time}", string.Format("{0:MM/dd/yyyy}", hr_time_today.Day_Start)).Replace("{nov}", fullname);
                                                        // HTML is flagged only when the template was loaded;
                                                        // otherwise the body is sent as plain text.
                                                        if (reportBlob != null)
                                                        {
                                                            email_send.IsBodyHtml = true;
                                                        }
                                                        // text_notifi is the rendered HTML or the plain
                                                        // localized text, depending on the branch that
                                                        // matched.
                                                        email_send.Body = text_notifi;
                                                        // The MailKit path passes only recipient, subject,
                                                        // body and the code128 CC to Sys_SendMail; the extra
                                                        // CC list and the MailMessage built above are not
                                                        // used, and success here is not counted, added to
                                                        // list_sent or flagged on the row.
                                                        if (istype_SMPT)
                                                        {
                                                            // A non-empty headerText takes the place of the
                                                            // row's address as recipient.
                                                            string send_to = string.IsNullOrEmpty(headerText) ? email : headerText;
                                                            var objsendmail = new Sys_SendMail(GARRERIAMain, send_to, email_send.Subject, text_notifi)
                                                            {
                                                                list_cc = txtcheckin_code128
                                                            };
                                                            // Exceptions from Send_MailKit reach the per-row
                                                            // catch and are logged there.
                                                            objsendmail.Send_MailKit(enableSSL_TK);
                                                        }
                                                        else
                                                        {
                                                            // Chuẩn bị gửi email
                                                            var smtp = new SmtpClient(departmentName);
                                                            // A new SmtpClient is built for each message from
                                                            // the settings read before the loop.
                                                            smtp.UseDefaultCredentials = useDefaultCredentials;
                                                            // The port is set only for positive values; 0 or
                                                            // below keeps SmtpClient's default port.
                                                            if (layoutIndex > 0)
                                                            {
                                                                smtp.Port = layoutIndex;
                                                            }
                                                            smtp.EnableSsl = hasChanges;
                                                            smtp.Timeout = rowIndex;
                                                            // Sender address and decrypted password are used as
                                                            // the login.
                                                            smtp.Credentials = new NetworkCredential(periodLabel, signatureName);

                                                            try
                                                            {
                                                                // The row is counted and flagged only after Send
                                                                // returns without an error; the message is disposed
                                                                // once it has been sent.
                                                                smtp.Send(email_send);
                                                                email_send.Dispose();
                                                                num_em_sent++;
                                                                list_sent = string.Format("{0}{1} - {2} sent to:{3} email:{4},{5}", list_sent, Environment.NewLine, empId, row["EDITOR"].ToString(), email, System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"));
                                                                // IS_SENT_EMAIL is changed only in memory here; it
                                                                // reaches storage through UpdateData after the loop.
                                                                row["IS_SENT_EMAIL"] = 1;
                                                                row.EndEdit();
                                                            }
                                                            catch (SmtpException smtpEx)
                                                            {
                                                                // An SMTP failure is logged, then rethrown as
                                                                // ApplicationException with a localized prefix; the
                                                                // per-row catch logs it again and the loop
                                                                // continues, so it never appears in the returned
                                                                // error text.
                                                                GARRERIAMain.ExceptionManager.LogError(smtpEx.Message);
                                                                throw new ApplicationException(
                                                                GARRERIAMain.ResourceManager.GetLocalizedText("msg_NOTIFY_SEND_MAIL_EXCEPTION", "بخطأ في البريد عند محاولة إرساله") +
                                                                    smtpEx.Message);
                                                            }
                                                            catch (Exception exc)
                                                            {
                                                                // Other failures are collected in strEror, one line
                                                                // per employee, and this text becomes the method's
                                                                // return value.
                                                                email_send.Dispose();
                                                                strEror = string.Format("{0}{1} - {2} is error sent to:{3} email:{4}, Exception:{5} {6}", strEror, Environment.NewLine, empId, fullname, email, exc.Message, Environment.NewLine);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Catches anything thrown while handling this row so that one bad
                                // row or one failed send does not stop the rest of the batch.
                                ExceptionManager.SaveLogError($"{empId},{fullname}", ex);
                            }
                        }
                    }
                    // The table is saved, writing the IS_SENT_EMAIL flags, and the timer log is
                    // stored only when at least one Zalo message or SmtpClient email succeeded;
                    // with none, nothing is written.
                    if (num_em_sent > 0)
                    {
                        hr_time_today.UpdateData();
                        Hr_Calculate_Timer_Log objlog = new Hr_Calculate_Timer_Log(GARRERIAMain);
                        DateTime logDate_countend = DateTime.Now;
                        // The log text joins the day-of-week name and the date without a
                        // separator, then the count and list_sent on their own lines; for three
                        // sends it carries "Number mail:3" followed by the three list lines.
                        objlog.Logging(logDate_countstart, logDate_countend, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, "Hr_Option_Send_Timeshet_Print", "", "", string.Concat(new string[] { hr_time_today.Day_Start.DayOfWeek.ToString(), hr_time_today.Day_Start.ToString("dd/MM/yyyy"), Environment.NewLine, "Number mail:", num_em_sent.ToString(), Environment.NewLine, "List mail:", list_sent }));
                        // The log entry built above is saved only after the timesheet rows
                        // themselves were updated.
                        objlog.UpdateData();

                    }
                    if (strEror.Length > 0)
                    {
                        // With one failure the result is a newline, "Error List:", then the
                        // newline and employee line collected in the catch.
                        strEror = string.Format("{0}{1}{2}", Environment.NewLine, "Error List:", strEror);
                    }
                    return strEror;
                }
            }
            // Logs a fixed failure message when the table is null or empty; the empty return is
            // the same as a run with no errors, so callers cannot tell the two apart by the return
            // value.
            GARRERIAMain.ExceptionManager.LogError("فشل تهيئة البيانات!");
            return "";
        }
    }
}
