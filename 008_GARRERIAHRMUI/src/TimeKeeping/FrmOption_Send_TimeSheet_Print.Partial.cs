/*
 * Builds and sends a scheduled notification email for one notification row. It checks that the
 * matching notification config is active, runs each report code listed on the row, exports each
 * one to an Excel stream and attaches it, then sends the message. The reporting window starts at a
 * cut-off date and ends at the server date. The cut-off is the server date minus a configured
 * number of days, which a report can override, and it also appears in the subject. A TLS system
 * setting chooses between a MailKit-based sender and a System.Net.Mail SmtpClient, and almost
 * every failure is swallowed.
 */
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR;
using GARRERIA.HRMReport.TK;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using MimeKit;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmOption_Send_TimeSheet_Print : FrmTranPrint
    {
        /// <summary>
        /// Returns string.Empty on success, and also when anything throws or a precondition fails:
        /// an unchanged row, an active config, and an address in the To list. The only non-empty
        /// result is the cannot-export message followed by the row's report list. The return value
        /// therefore cannot tell a sent mail from a skipped or failed one.
        /// </summary>
        public string Send_Email_TimeKeeping(DataRow row_timer)
        {
            // Chooses the delivery path for the whole call. True builds MimeKit parts and sends
            // through Sys_SendMail; false builds System.Net.Mail attachments and uses SmtpClient.
            var smpTLS = false;
            try
            {
                // A missing key, or text other than "True"/"False" (case-insensitive), throws
                // inside Convert.ToBoolean. The empty catch then leaves the flag false, so the
                // SmtpClient path is the default.
                smpTLS = Convert.ToBoolean(((object)GARRERIAMain.SystemVars[Obrelio_Client.HRM_IS_TLS_EMAIL]).ToString());
            }
            catch { }

            // Everything from here on, including reading the SMTP settings and the send itself,
            // sits inside one catch-all that returns string.Empty.
            try
            {
                // The server's date, not the local clock, anchors the reporting window and the
                // subject date.
                DateTime dayCurrent = Functions.GetShortDateTimeServer(GARRERIAMain);

                // Default number of days, taken from the enum value. It is used when the
                // configuration key below is missing or unreadable.
                int numDayNotSend = (int)Obrelio_Client.Enum_Send_TimeSheet.TimeKeeping;

                // Lấy số ngày không gửi (Từ key cấu hình)
                try
                {
                    // Convert.ToInt16 throws for non-numeric text or for values outside the Int16
                    // range. The empty catch then keeps the enum default.
                    numDayNotSend = Convert.ToInt16(GARRERIAMain.SystemVars[Obrelio_Client.Key_Send_TimeSheet_NoSent_Num_Day]);
                }
                catch { }

                // Cut-off date: with numDayNotSend 7 it is seven days before the server date. It
                // becomes the start of each report's period and supplies the day and month in the
                // subject.
                DateTime day_cancel = dayCurrent.AddDays(-numDayNotSend);
                // Only rows with no pending changes are processed. An Added, Modified, Deleted or
                // Detached row skips all the work and falls through to return string.Empty.
                if (row_timer.RowState == DataRowState.Unchanged)
                {
                    if (row_timer != null)
                    {

                        // Loads the notification configuration table. Rows.Find below needs that
                        // table to have a primary key, matched against the timer row's OptionID.
                        Hr_Notifications_Config hrNotifyConfig = new Hr_Notifications_Config(GARRERIAMain);

                        // The config row is looked up by the timer row's OptionID; a missing match
                        // means nothing is sent.
                        DataRow smpDataRow = hrNotifyConfig.DataTable.Rows.Find(row_timer[Notifications_Config_Col.OptionID]);
                        // The config must exist and have StatusID true, otherwise the method
                        // returns string.Empty. A DBNull StatusID throws in Convert.ToBoolean and
                        // lands in the outer catch.
                        if (smpDataRow != null && Convert.ToBoolean(smpDataRow[Notifications_Config_Col.StatusID]))
                        {
                            // Plain substring test on the whole To list. It passes if any part of
                            // the list contains the constant, before the entries are split and
                            // filtered below.
                            if (smpDataRow[Notifications_Config_Col.EmailToList].ToString().Contains(Obrelio_Client.CST_EMAIL_ADDRESS))
                            {

                                // All SMTP settings are read before any report runs. A missing key
                                // or unparsable value throws, and the outer catch returns
                                // string.Empty without sending.
                                string mailSmtpHost = ((object)GARRERIAMain.SystemVars[StringKeyConst.SystemVars.MAIL_SMTP_HOST]).ToString();
                                string mailSendAddress = ((object)GARRERIAMain.SystemVars[StringKeyConst.SystemVars.MAIL_SEND_ADDRESS]).ToString();
                                // The stored mail password is decrypted with Functions.Decrypt. In
                                // the code shown it is used only as the SmtpClient credential on
                                // the non-TLS path.
                                string mailSendAddressPassword = Functions.Decrypt(((object)GARRERIAMain.SystemVars[Obrelio_Client.HRM_PWD_EMAIL_GMAIL]).ToString());
                                // The port is parsed as Int16, so a configured value above 32767
                                // overflows, throws and ends the call with string.Empty.
                                Int16 mailSmtpPort = Convert.ToInt16(((object)GARRERIAMain.SystemVars[Obrelio_Client.HR_SMTP_PORT]).ToString());
                                // Used as SmtpClient.Timeout, which is measured in milliseconds.
                                Int32 mailTimeoutSmtp = Convert.ToInt32(((object)GARRERIAMain.SystemVars[Obrelio_Client.HR_TIME_OUT]).ToString());
                                Boolean mailSmtpPort_ssl = Convert.ToBoolean((object)GARRERIAMain.SystemVars[StringKeyConst.SystemVars.MAIL_SSL]);

                                // Localized subject prefix; the cut-off day and month are appended
                                // later.
                                string strSubject = GARRERIAMain.ResourceManager.GetLocalizedText(Obrelio_Client.TK_NOTIFY_SEND_TIMEKEEPING, "SendMail_Subject");

                                ReportPeriod smpReportPeriod;
                                GARRERIAReportViewer smpGarreriaReport;
                                // To, CC and BCC are comma-separated address lists taken from the
                                // config row. They are split and filtered only after the reports
                                // have been built.
                                string strEmailTo = smpDataRow[Notifications_Config_Col.EmailToList].ToString();
                                string strEmailCC = smpDataRow[Notifications_Config_Col.EmailCCList].ToString();
                                string strEmailBC = smpDataRow[Notifications_Config_Col.EmailBCCList].ToString();
                                string strMessaage = string.Empty;
                                // The body template is held as HTML-encoded text. It is decoded
                                // and wrapped in the HTML frame constants just before sending.
                                strMessaage = smpDataRow[Notifications_Config_Col.Format_EmailBody].ToString();
                                // Each non-blank report code gets its own stream assigned to this
                                // variable, so after the loop it refers only to the last one
                                // created.
                                MemoryStream smpMemoryStream = null;

                                MailMessage emailMessage = new MailMessage();

                                // fileAttach is reset for every non-blank code while mailKitAttach
                                // is not. Both are read after the loop to decide whether anything
                                // was exported.
                                Attachment fileAttach = null;
                                MimePart mailKitAttach = null;
                                string strFileName = string.Empty;

                                // Report codes come from the timer row, not the config row, and
                                // are split on the first character of the comma constant. Blank
                                // entries, such as those from "A,,B" or a trailing comma, are
                                // skipped below.
                                string[] smpArrayReport = row_timer[Notifications_Config_Col.Path_Reports].ToString().Split(Obrelio_Client.CST_STRING_COMMA[0]);
                                for (int i = 0; i < smpArrayReport.Length; i++)
                                {
                                    string strReportCode = smpArrayReport[i];
                                    if (strReportCode.Trim().Length > 0)
                                    {
                                        // A fresh stream is used for each report, because the
                                        // attachment keeps a reference to its stream and reads it
                                        // when the message is sent.
                                        smpMemoryStream = new MemoryStream();
                                        fileAttach = null;
                                        strFileName = string.Empty;
                                        // Each report runs in its own try with an empty catch. A
                                        // report that fails to build or export does not stop the
                                        // others; it simply adds nothing.
                                        try
                                        {
                                            // Codes are matched trimmed and upper-cased, so only
                                            // case constants whose text is upper-case can ever
                                            // match. Any other code falls to default and is
                                            // ignored.
                                            string smpCodeReport = strReportCode.Trim().ToUpper();
                                            switch (smpCodeReport)
                                            {
                                                // Timesheet report, built by Rpt_Time_Sheet from the
                                                // constant code. The other three cases follow the
                                                // same steps with a different report class and
                                                // file-name key.
                                                case Obrelio_Client.Report_TimeSheet_Fo_Sale:

                                                    GARRERIAReport smpTK_Fo_SalerReport = new Rpt_Time_Sheet(Obrelio_Client.Report_TimeSheet_Fo_Sale, base.GARRERIAMain);

                                                    // The localization key is the file prefix constant
                                                    // joined to the code as written in the list, not
                                                    // trimmed or upper-cased. So " code" and "code" look
                                                    // up different keys.
                                                    strFileName = GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(Obrelio_Client.TK_NOTIFY_SEND_TIMEKEEPING_FILE, strReportCode), Obrelio_Client.HR_FILE_NAME);

                                                    ReportManager smpManagerReport1 = new ReportManager(smpTK_Fo_SalerReport, GARRERIAMain);
                                                    // A report's own non-zero NumDay_SendEmailTime
                                                    // replaces the cut-off, and the new value is never
                                                    // reset. It therefore also applies to later reports
                                                    // in the list and to the subject. With values 3 then
                                                    // 0, both reports use 3 days back.
                                                    if (smpTK_Fo_SalerReport.NumDay_SendEmailTime != 0)
                                                        day_cancel = dayCurrent.AddDays(-smpTK_Fo_SalerReport.NumDay_SendEmailTime);

                                                    // The period runs from day_cancel to dayCurrent,
                                                    // together with the start of the first year and of
                                                    // the current year from the main context.
                                                    smpReportPeriod = new ReportPeriod(string.Empty, GARRERIAMain.DayStartOfFirstYear, day_cancel, dayCurrent, GARRERIAMain.DayStartOfCurrentYear);
                                                    smpManagerReport1.Report.ReportPeriod = smpReportPeriod;
                                                    smpManagerReport1.Report = smpTK_Fo_SalerReport;
                                                    smpManagerReport1.Report.FilterStringWithoutOrganization = string.Empty;
                                                    // Fills the report's data without showing a viewer
                                                    // window. This must run before the export below
                                                    // reads the report.
                                                    smpManagerReport1.RunReportDataNotShow();

                                                    // Wraps the filled report so it can be exported to a
                                                    // stream.
                                                    smpGarreriaReport = new GARRERIAReportViewer(GARRERIAMain, smpTK_Fo_SalerReport, true);

                                                    if (smpGarreriaReport != null)
                                                    {
                                                        // The export writes into the stream and leaves its
                                                        // position at the end.
                                                        smpGarreriaReport.ExportToXls(smpMemoryStream);

                                                        // Rewinds to the start. MimeContent and Attachment
                                                        // both read from the stream's current position, so
                                                        // without this the attachment would be empty.
                                                        long positionseek = smpMemoryStream.Seek(0, SeekOrigin.Begin);

                                                        if (smpTLS)
                                                        {
                                                            // MimeKit path: the part is marked as an attachment
                                                            // and Base64-encoded. Its FileName is the localized
                                                            // name as given, with no extension appended.
                                                            mailKitAttach = new MimePart("application", "vnd.openxmlformats-officedocument.spreadsheetml.sheet")
                                                            {
                                                                Content = new MimeContent(smpMemoryStream, ContentEncoding.Default),
                                                            };
                                                            mailKitAttach.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment);
                                                            mailKitAttach.ContentTransferEncoding = ContentEncoding.Base64;
                                                            mailKitAttach.FileName = strFileName;
                                                        }
                                                        else
                                                            fileAttach = new Attachment(smpMemoryStream, string.Format("{0}{1}", strFileName, ".xlsx"), "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
                                                    }

                                                    emailMessage.Attachments.Add(fileAttach);
                                                    break;
                                                case Obrelio_Client.Report_TimeSheet_Fo_Fo_Sale:
                                                    // Built by Rpt_ExecuteProcedure_ColumnConfig from
                                                    // the code string in the list rather than a
                                                    // constant. The remaining steps match the timesheet
                                                    // case, with HR_FILE_NAME_TWO passed to the
                                                    // file-name lookup.
                                                    GARRERIAReport smpTK_Fo_Fo_SalerReport = new Rpt_ExecuteProcedure_ColumnConfig(strReportCode, base.GARRERIAMain);

                                                    strFileName = GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(Obrelio_Client.TK_NOTIFY_SEND_TIMEKEEPING_FILE, strReportCode), Obrelio_Client.HR_FILE_NAME_TWO);

                                                    ReportManager smpManagerReport2 = new ReportManager(smpTK_Fo_Fo_SalerReport, GARRERIAMain);
                                                    if (smpTK_Fo_Fo_SalerReport.NumDay_SendEmailTime != 0)
                                                        day_cancel = dayCurrent.AddDays(-smpTK_Fo_Fo_SalerReport.NumDay_SendEmailTime);

                                                    // Uses the cut-off as it stands, including any
                                                    // override left by an earlier report in the list.
                                                    smpReportPeriod = new ReportPeriod(string.Empty, GARRERIAMain.DayStartOfFirstYear, day_cancel, dayCurrent, GARRERIAMain.DayStartOfCurrentYear);
                                                    smpManagerReport2.Report.ReportPeriod = smpReportPeriod;
                                                    smpManagerReport2.Report = smpTK_Fo_Fo_SalerReport;
                                                    smpManagerReport2.Report.FilterStringWithoutOrganization = string.Empty;
                                                    smpManagerReport2.RunReportDataNotShow();

                                                    smpGarreriaReport = new GARRERIAReportViewer(GARRERIAMain, smpTK_Fo_Fo_SalerReport, true);

                                                    if (smpGarreriaReport != null)
                                                    {
                                                        smpGarreriaReport.ExportToXls(smpMemoryStream);

                                                        long positionseek = smpMemoryStream.Seek(0, SeekOrigin.Begin);

                                                        if (smpTLS)
                                                        {
                                                            mailKitAttach = new MimePart("application", "vnd.openxmlformats-officedocument.spreadsheetml.sheet")
                                                            {
                                                                Content = new MimeContent(smpMemoryStream, ContentEncoding.Default),
                                                            };
                                                            mailKitAttach.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment);
                                                            mailKitAttach.ContentTransferEncoding = ContentEncoding.Base64;
                                                            mailKitAttach.FileName = strFileName;
                                                        }
                                                        else
                                                            fileAttach = new Attachment(smpMemoryStream, string.Format("{0}{1}", strFileName, ".xlsx"), "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
                                                    }

                                                    emailMessage.Attachments.Add(fileAttach);
                                                    break;
                                                // Contract end-date list, built by
                                                // Rpt_ListEmployee_With_EndDate_Contract, with
                                                // HR_FILE_NAME_3 passed to the file-name lookup.
                                                case Obrelio_Client.Report_ListEmployee_With_EndDate_Contract:
                                                    GARRERIAReport smpTK_ListEmployee_With_EndDate_Contract = new Rpt_ListEmployee_With_EndDate_Contract(Obrelio_Client.Report_ListEmployee_With_EndDate_Contract, base.GARRERIAMain);
                                                    ReportManager smpManagerReport3 = new ReportManager(smpTK_ListEmployee_With_EndDate_Contract, GARRERIAMain);

                                                    strFileName = GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(Obrelio_Client.TK_NOTIFY_SEND_TIMEKEEPING_FILE, strReportCode), Obrelio_Client.HR_FILE_NAME_3);

                                                    // Same per-report override of the shared cut-off as
                                                    // in the cases above.
                                                    if (smpTK_ListEmployee_With_EndDate_Contract.NumDay_SendEmailTime != 0)
                                                        day_cancel = dayCurrent.AddDays(-smpTK_ListEmployee_With_EndDate_Contract.NumDay_SendEmailTime);

                                                    smpReportPeriod = new ReportPeriod(string.Empty, GARRERIAMain.DayStartOfFirstYear, day_cancel, dayCurrent, GARRERIAMain.DayStartOfCurrentYear);
                                                    smpManagerReport3.Report.ReportPeriod = smpReportPeriod;
                                                    smpManagerReport3.Report = smpTK_ListEmployee_With_EndDate_Contract;
                                                    smpManagerReport3.Report.FilterStringWithoutOrganization = string.Empty;
                                                    smpManagerReport3.RunReportDataNotShow();

                                                    smpGarreriaReport = new GARRERIAReportViewer(GARRERIAMain, smpTK_ListEmployee_With_EndDate_Contract, true);

                                                    if (smpGarreriaReport != null)
                                                    {
                                                        smpGarreriaReport.ExportToXls(smpMemoryStream);

                                                        long positionseek = smpMemoryStream.Seek(0, SeekOrigin.Begin);

                                                        if (smpTLS)
                                                        {
                                                            mailKitAttach = new MimePart("application", "vnd.openxmlformats-officedocument.spreadsheetml.sheet")
                                                            {
                                                                Content = new MimeContent(smpMemoryStream, ContentEncoding.Default),
                                                            };
                                                            mailKitAttach.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment);
                                                            mailKitAttach.ContentTransferEncoding = ContentEncoding.Base64;
                                                            mailKitAttach.FileName = strFileName;
                                                        }
                                                        else
                                                            fileAttach = new Attachment(smpMemoryStream, string.Format("{0}{1}", strFileName, ".xlsx"), "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
                                                    }

                                                    emailMessage.Attachments.Add(fileAttach);
                                                    break;
                                                // Uses the same report class as the second case,
                                                // keyed by the listed code, with HR_FILE_NAME_4
                                                // passed to the file-name lookup.
                                                case Obrelio_Client.Report_Execute_Store:
                                                    //Thực thi report từ Store
                                                    GARRERIAReport smpSPPeocedure = new Rpt_ExecuteProcedure_ColumnConfig(strReportCode, base.GARRERIAMain);

                                                    strFileName = GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(Obrelio_Client.TK_NOTIFY_SEND_TIMEKEEPING_FILE, strReportCode), Obrelio_Client.HR_FILE_NAME_4);

                                                    ReportManager smpManagerReport4 = new ReportManager(smpSPPeocedure, GARRERIAMain);
                                                    if (smpSPPeocedure.NumDay_SendEmailTime != 0)
                                                        day_cancel = dayCurrent.AddDays(-smpSPPeocedure.NumDay_SendEmailTime);

                                                    smpReportPeriod = new ReportPeriod(string.Empty, GARRERIAMain.DayStartOfFirstYear, day_cancel, dayCurrent, GARRERIAMain.DayStartOfCurrentYear);
                                                    smpManagerReport4.Report.ReportPeriod = smpReportPeriod;
                                                    smpManagerReport4.Report = smpSPPeocedure;
                                                    smpManagerReport4.Report.FilterStringWithoutOrganization = string.Empty;
                                                    smpManagerReport4.RunReportDataNotShow();

                                                    smpGarreriaReport = new GARRERIAReportViewer(GARRERIAMain, smpSPPeocedure, true);

                                                    if (smpGarreriaReport != null)
                                                    {
                                                        smpGarreriaReport.ExportToXls(smpMemoryStream);

                                                        // Rewinds for the same reason as in the first case.
                                                        long positionseek = smpMemoryStream.Seek(0, SeekOrigin.Begin);

                                                        if (smpTLS)
                                                        {
                                                            mailKitAttach = new MimePart("application", "vnd.openxmlformats-officedocument.spreadsheetml.sheet")
                                                            {
                                                                Content = new MimeContent(smpMemoryStream, ContentEncoding.Default),
                                                            };
                                                            mailKitAttach.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment);
                                                            mailKitAttach.ContentTransferEncoding = ContentEncoding.Base64;
                                                            mailKitAttach.FileName = strFileName;
                                                        }
                                                        else
                                                            fileAttach = new Attachment(smpMemoryStream, string.Format("{0}{1}", strFileName, ".xlsx"), "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
                                                    }

                                                    emailMessage.Attachments.Add(fileAttach);
                                                    break;
                                                // Unknown codes produce no report and no attachment.
                                                default:
                                                    break;
                                            }

                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }

                                // Example: with TLS off and a single code that failed to export,
                                // fileAttach stays null and the method returns the cannot-export
                                // constant followed by the raw report list. Because fileAttach is
                                // reset per code, on the non-TLS path this check sees only the
                                // last code. On the TLS path any MIME part built earlier passes
                                // the check.
                                if (fileAttach == null && mailKitAttach == null)
                                    return string.Concat(Obrelio_Client.TK_MESSAGE_CANT_EXPORT_EXCEL_STORE, row_timer[Notifications_Config_Col.Path_Reports].ToString());

                                // CẤU HÌNH MAIL PERSON
                                string strBody = string.Empty;
                                strBody = strMessaage;

                                // The sender address comes from system settings, and footerText
                                // supplies the display name.
                                emailMessage.From = new MailAddress(mailSendAddress, footerText);

                                // An entry is kept only if it is non-blank, contains
                                // CST_EMAIL_ADDRESS, and its trimmed text does not contain
                                // CST_EMAIL_PERSONNEL. The address doubles as its display name.
                                // The same filter is repeated for CC and BCC below.
                                string[] smpArrayEmail_To = strEmailTo.Split(Obrelio_Client.CST_STRING_COMMA[0]);
                                for (int i = 0; i < smpArrayEmail_To.Length; i++)
                                {
                                    string strMailTo = smpArrayEmail_To[i];

                                    if (strMailTo.Trim().Length > 0)
                                    {
                                        if (strMailTo.Contains(Obrelio_Client.CST_EMAIL_ADDRESS))
                                        {
                                            if (!strMailTo.Trim().Contains(Obrelio_Client.CST_EMAIL_PERSONNEL))
                                            {
                                                // MailAddress throws FormatException on a malformed
                                                // address, which abandons the whole send through the
                                                // outer catch.
                                                emailMessage.To.Add(new MailAddress(strMailTo, strMailTo));
                                            }
                                        }
                                    }
                                }

                                string[] smpArrayEmail_Cc = strEmailCC.Split(Obrelio_Client.CST_STRING_COMMA[0]);
                                for (int i = 0; i < smpArrayEmail_Cc.Length; i++)
                                {
                                    string strEmailCc = smpArrayEmail_Cc[i];

                                    if (strEmailCc.Trim().Length > 0)
                                    {
                                        if (strEmailCc.Contains(Obrelio_Client.CST_EMAIL_ADDRESS))
                                        {
                                            if (!strEmailCc.Trim().Contains(Obrelio_Client.CST_EMAIL_PERSONNEL))
                                            {
                                                emailMessage.CC.Add(new MailAddress(strEmailCc, strEmailCc));
                                            }
                                        }
                                    }
                                }

                                string[] smpArrayEmail_Bc = strEmailBC.Split(Obrelio_Client.CST_STRING_COMMA[0]);
                                for (int i = 0; i < smpArrayEmail_Bc.Length; i++)
                                {
                                    string strEmailBc = smpArrayEmail_Bc[i];

                                    if (strEmailBc.Trim().Length > 0)
                                    {
                                        if (strEmailBc.Contains(Obrelio_Client.CST_EMAIL_ADDRESS))
                                        {
                                            if (!strEmailBc.Trim().Contains(Obrelio_Client.CST_EMAIL_PERSONNEL))
                                            {
                                                emailMessage.Bcc.Add(new MailAddress(strEmailBc, strEmailBc));
                                            }
                                        }
                                    }
                                }

                                LinkedResource smpImgMail = null;

                                // Decodes the stored HTML-encoded body and wraps it between the
                                // document-start and document-end constants. For example,
                                // "&lt;b&gt;" becomes "<b>" inside the frame.
                                strBody = Obrelio_Client.CST_FORMAT_HTML_DOC + System.Net.WebUtility.HtmlDecode(strBody);
                                strBody = strBody + Obrelio_Client.CST_FORMAT_HTML_DOC_END;

                                // The body is attached as an HTML alternate view, using the HTML
                                // content-type constant.
                                var smpAltView = System.Net.Mail.AlternateView.CreateAlternateViewFromString(strBody, null, Obrelio_Client.CST_HTML_CONTENT_TYPE);
                                if (smpImgMail != null)
                                {
                                    smpAltView.LinkedResources.Add(smpImgMail);
                                }

                                // The subject is the localized prefix, a separator, then the
                                // cut-off's day and month, each formatted with the date format
                                // constant. It uses the final day_cancel, so a report override
                                // changes the date shown.
                                emailMessage.Subject = string.Concat(new string[] { strSubject, Obrelio_Client.CST_SUBJECT_SEPARATOR, day_cancel.Day.ToString(Obrelio_Client.CST_STRING_FORMAT_DATE), Obrelio_Client.CST_DATE_SEPARATOR, day_cancel.Month.ToString(Obrelio_Client.CST_STRING_FORMAT_DATE) });

                                emailMessage.IsBodyHtml = true;

                                emailMessage.AlternateViews.Add(smpAltView);

                                // TLS path: the MailKit sender gets the unfiltered To string, the
                                // CC/BCC strings and the wrapped body. It receives mailKitAttach,
                                // which holds only the last MIME part built. The emailMessage
                                // object is not sent on this path, and the bool result is not
                                // checked.
                                if (smpTLS)
                                {
                                    ShareBusiness.HR.Sys_SendMail smpSendMail = new ShareBusiness.HR.Sys_SendMail(GARRERIAMain, strEmailTo, emailMessage.Subject, strBody);

                                    smpSendMail.list_cc = strEmailCC;
                                    smpSendMail.list_cc = strEmailBC;

                                    bool isSentMail = smpSendMail.Send_MailKit(mailKitAttach, true, true);
                                }
                                else
                                {
                                    // Non-TLS path: emailMessage itself is sent, with the filtered
                                    // To, CC and BCC collections and each Attachment added during
                                    // the loop.
                                    SmtpClient mailClient = new SmtpClient(mailSmtpHost);
                                    mailClient.Port = mailSmtpPort;
                                    mailClient.EnableSsl = mailSmtpPort_ssl;
                                    mailClient.Timeout = mailTimeoutSmtp;

                                    // Authenticates with the sender address and the decrypted
                                    // password.
                                    mailClient.Credentials = new NetworkCredential(mailSendAddress, mailSendAddressPassword);

                                    // Sets a process-wide ServicePointManager callback that
                                    // accepts a server certificate only when there are no SSL
                                    // policy errors. It stays in place after this call and applies
                                    // to other connections that use ServicePointManager.
                                    System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                                    // Send is synchronous and blocks up to the configured timeout.
                                    // SMTP errors go to the outer catch, and the method still
                                    // returns string.Empty.
                                    mailClient.Send(emailMessage);

                                    // Closes only the stream assigned last, after Send has read
                                    // it.
                                    smpMemoryStream.Close();
                                    smpMemoryStream.Flush();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure, from a bad setting to an SMTP error, is reported as string.Empty,
                // the same as success.
                return string.Empty;
            }
            return string.Empty;
        }
    }
}
