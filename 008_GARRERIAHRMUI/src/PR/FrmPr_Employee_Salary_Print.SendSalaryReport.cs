/*
 * Builds one employee's salary report, exports it to PDF in memory and emails it. The UseMailKit
 * field picks the send route: a MimeKit part handed to Sys_SendMail, or a System.Net.Mail
 * attachment sent through an SmtpClient set up from the method's parameters. Before the report is
 * built, the form's CheckBoxChecked field is refreshed from the check combo, and the report is
 * also fed the SalaryDate, FromDate, ReportName and FilterText fields. Failures never throw to the
 * caller; they append text to the Error and errmsg strings passed by ref, so one caller can gather
 * messages across many employees.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using MimeKit;
using Resources;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;

using System.Net.Mail;
using System.Net.Security;
using System.Windows.Forms;



using GARRERIA.HRMBusiness.HR;
using System.Text;
using DevExpress.XtraPdfViewer;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        /// <summary>
        /// Error and errmsg are appended to, never replaced. smtp, fromPassword, port, TimeOut and
        /// UseSSL are read only on the SmtpClient route.
        /// </summary>
        private bool SendSalaryReport(string address, string employeeName, ref string Error, ref string errmsg, string emailTo, DateTime dateb, string reportParam,
                        string smtp, string from, string fromPassword, int port, int TimeOut, bool UseSSL)
        {
            // The recipient is rejected if it is too short for a constant threshold or lacks a
            // required substring. The rejection records address and employeeName in Error and
            // returns before any report is built.
            if (emailTo.Length <= IntConstants.Get(169132) || !emailTo.Contains(StringTable.Get(416141)))
            {
                string str = Error;
                string[] strArray = new string[] { str, address, StringTable.Get(8512), employeeName, StringTable.Get(11902), Environment.NewLine };
                Error = StringConcatenator.Concatenate(strArray);
                return IntConstants.Get(169296) != 0;
            }
            // This runs before the report is constructed so the report receives the current
            // checkbox state.
            this.CheckBoxChecked = this.CheckCombo.CheckBox.Checked;
            // This template value is overwritten by the new report below before it is ever used.
            DevExpress.XtraReports.UI.XtraReport xtraReport = base.GARRERIAMain.ReportTemplate;
            // Declared outside the try so the catch block can close it.
            MemoryStream memoryStream = new MemoryStream();
            try
            {
                // str2 becomes the mail body. It includes the same SystemVars entry later used as
                // the sender's display name.
                string str2 = StringConcatenator2.Concatenate(StringTable.Get(365972), ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars[StringTable.Get(19123)].ToString(), StringTable.Get(365987));
                // The localized text and the employee name are added only when that text is longer
                // than a constant length.
                if (((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(StringTable.Get(365667), StringTable.Get(431061)).Length > IntConstants.Get(169136))
                {
                    string[] strArray1 = new string[] { str2, StringTable.Get(366006), ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(StringTable.Get(365667), StringTable.Get(431061)), employeeName, StringTable.Get(11829) };
                    str2 = StringConcatenator.Concatenate(strArray1);
                }
                str2 = StringConcatenatorFour.Concatenate(str2, StringTable.Get(366006), ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(StringTable.Get(365709), StringTable.Get(416167)), StringTable.Get(431043));
                // str3 is the attachment file name. It joins a localized prefix, the employee name
                // passed through Unicode2NoSign, and SalaryDate's month and year, each with its
                // own format string.
                string[] strArray2 = new string[] { ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(StringTable.Get(365572), StringTable.Get(365607)), StringTable.Get(6469), GARRERIA.Base.Utilities.Functions.Unicode2NoSign(employeeName), StringTable.Get(6469), this.SalaryDate.Month.ToString(StringTable.Get(431072)), StringTable.Get(6469), this.SalaryDate.Year.ToString(StringTable.Get(431052)), StringTable.Get(366030) };
                string str3 = StringConcatenator.Concatenate(strArray2);
                xtraReport = new Rpt_Pr_Employee_Salary(base.GARRERIAMain, reportParam, IntConstants.Get(169200), this.ReportName, "", address, this.FromDate, this.SalaryDate, this.CheckBoxChecked, this.FilterText);
                // These holder values are used unchanged unless the report exists and is exported.
                Attachment attachment = MailAttachmentHolder.CurrentAttachment;
                MimeKit.MimePart body = MimePartHolder.Part;
                if (xtraReport != null)
                {
                    xtraReport.ExportToPdf(memoryStream, PdfExportOptionsHolder.PdfExportOptions);
                    // Rewinds to the start after export so the attachment reads the PDF bytes from
                    // the beginning, not from the end of the stream.
                    memoryStream.Seek(0L, SeekOrigin.Begin);
                    // Only one attachment form is built per call, matching the sender used later.
                    if (this.UseMailKit)
                    {
                        var mimeContent = new MimeContent(memoryStream, ContentEncoding.Default);
                        MimeKit.MimePart mimePart = new MimePart(StringTable.Get(366039), StringTable.Get(366062))
                        {
                            Content = mimeContent
                        };
                        mimePart.ContentDisposition = new MimeKit.ContentDisposition(StringTable.Get(366069));
                        mimePart.ContentTransferEncoding = ContentEncoding.Base64;
                        mimePart.FileName = str3;
                        body = mimePart;
                    }
                    else
                    {
                        attachment = new Attachment(memoryStream, str3, StringTable.Get(132537));
                    }
                }
                // The MailMessage is assembled on both routes, but only the SmtpClient route sends
                // it.
                var mailMessage = new MailMessage();
                // The same str2 text is set as an alternate view and as Body.
                var alternateView = AlternateView.CreateAlternateViewFromString(str2, null, StringTable.Get(431077));
                mailMessage.AlternateViews.Add(alternateView);
                mailMessage.From = new MailAddress(from, ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars[StringTable.Get(19123)].ToString());
                mailMessage.To.Add(new MailAddress(emailTo, employeeName));
                MailMessage mailMessage1 = mailMessage;
                string str4 = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(StringTable.Get(365775), StringTable.Get(365798));
                int month = dateb.Month;
                // The subject uses dateb's month, a parameter, while the file name uses
                // SalaryDate.
                mailMessage1.Subject = StringJoiner.Concat(str4, month.ToString(StringTable.Get(29728)));
                mailMessage.Body = str2;
                mailMessage.IsBodyHtml = IntConstants.Get(169220) != 0;
                mailMessage.Attachments.Add(attachment);
                if (this.UseMailKit)
                {
                    GARRERIA.Base.Systems.GARRERIAMain garreriaMain = base.GARRERIAMain;
                    string address1 = emailTo;
                    // Rebuilds the same subject string as str4 plus dateb's month, for the MailKit
                    // sender.
                    string str5 = StringJoiner.Concat(((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).ResourceManager.GetLocalizedText(StringTable.Get(365775), StringTable.Get(365798)), dateb.Month.ToString(StringTable.Get(29728)));
                    string str6 = str2;
                    new Sys_SendMail(garreriaMain, address1, str5, str6).Send_MailKit(body, IntConstants.Get(169224) != 0, IntConstants.Get(169228) != 0);
                }
                else
                {
                    // A new client is configured on every call. The from address doubles as the
                    // credential user name.
                    SmtpClient smtpClient = new SmtpClient(smtp);
                    smtpClient.Port = port;
                    smtpClient.EnableSsl = UseSSL;
                    smtpClient.Timeout = TimeOut;
                    smtpClient.Credentials = new NetworkCredential(from, fromPassword);
                    smtpClient.Send(mailMessage);

                    memoryStream.Close();
                    memoryStream.Flush();
                }
            }
            catch (Exception ex)
            {
                string str7 = Error;
                // Unlike the validation failure, this records emailTo rather than employeeName.
                // The exception text goes separately into errmsg.
                string[] strArray3 = new string[] { str7, address, StringTable.Get(8512), emailTo, StringTable.Get(11902), Environment.NewLine };
                Error = StringConcatenator.Concatenate(strArray3);
                errmsg = StringConcatenator2.Concatenate(errmsg, StringTable.Get(366204), ex.Message);
                memoryStream.Close();
                memoryStream.Flush();
                return IntConstants.Get(169260) != 0;
            }
            // Reached only after the send completes without an exception.
            return IntConstants.Get(169264) != 0;
        }
    }
}
