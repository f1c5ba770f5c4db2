using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// An e-mail of the HR screens (approvals, notices, pay slips) to the addresses in list_to,
    /// list_cc and list_bcc (';' or ',' between them). It goes through the mail server of the
    /// system variables (email_server, email_port, email_username, email_password, email_ssl,
    /// email_sender), as FrmCheck_Otp_Login sends its code, unless the caller names its own
    /// account. The body is HTML. A send that fails answers false.
    /// </summary>
    public class Sys_SendMail
    {
        private readonly GARRERIAMain mGARRERIAMain;

        public string list_to = string.Empty;
        public string list_cc = string.Empty;
        public string list_bcc = string.Empty;
        public string subject_mail = string.Empty;
        public string htmlBody = string.Empty;

        /// <summary>The caller's own mail account; left empty, the system variables name it.</summary>
        public string hostmail = string.Empty;
        public int post;
        public string add_email = string.Empty;
        public string fromMail = string.Empty;
        public string pass_mail = string.Empty;

        /// <summary>A picture sent inline with the message.</summary>
        public byte[] bytesImg;

        public Sys_SendMail(GARRERIAMain ftsmain)
        {
            mGARRERIAMain = ftsmain;
        }

        public Sys_SendMail(GARRERIAMain ftsmain, string to, string subject, string body)
            : this(ftsmain)
        {
            list_to = to;
            subject_mail = subject;
            htmlBody = body;
        }

        /// <summary>IsFile: no caller's code shows a use for it; the message goes out the same way.</summary>
        public bool Send_Mail(bool IsFile = false)
        {
            return Send(new List<Attachment>(), null);
        }

        /// <summary>The message with one attachment, shown inline when isImage.</summary>
        public bool Send_Mail(Attachment attachment, bool isImage, bool IsFile)
        {
            return Send_Mail_Multiple_Attachments(new List<Attachment> { attachment }, isImage, IsFile);
        }

        public bool Send_Mail_Multiple_Attachments(List<Attachment> attachments, bool isImage = false, bool IsFile = false)
        {
            foreach (Attachment attachment in attachments)
                attachment.ContentDisposition.Inline = isImage;
            return Send(attachments, null);
        }

        /// <summary>enableSsl, when given, replaces the email_ssl system variable.</summary>
        public bool Send_MailKit(bool? enableSsl = null)
        {
            return Send(new List<Attachment>(), enableSsl);
        }

        /// <summary>The message with one MIME part attached.</summary>
        public bool Send_MailKit(MimeKit.MimePart attachment, bool isImage, bool IsFile)
        {
            return Send_Mail(new Attachment(attachment.Content.Open(), attachment.FileName), isImage, IsFile);
        }

        private bool Send(List<Attachment> attachments, bool? enableSsl)
        {
            try
            {
                MailMessage msg = new MailMessage();
                AddAddresses(msg.To, list_to);
                AddAddresses(msg.CC, list_cc);
                AddAddresses(msg.Bcc, list_bcc);
                if (msg.To.Count + msg.CC.Count + msg.Bcc.Count == 0)
                    return false;
                string user = add_email != string.Empty ? add_email : mGARRERIAMain.SystemVars.GetSystemVar("email_username").ToString();
                msg.From = fromMail != string.Empty ? new MailAddress(fromMail) : new MailAddress(user, mGARRERIAMain.SystemVars.GetSystemVar("email_sender").ToString());
                msg.Subject = subject_mail;
                msg.Body = htmlBody;
                msg.IsBodyHtml = true;
                foreach (Attachment attachment in attachments)
                    msg.Attachments.Add(attachment);
                if (bytesImg != null)
                    msg.Attachments.Add(new Attachment(new MemoryStream(bytesImg), "image"));

                SmtpClient client = new SmtpClient(hostmail != string.Empty ? hostmail : mGARRERIAMain.SystemVars.GetSystemVar("email_server").ToString());
                client.Port = post != 0 ? post : Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("email_port").ToString());
                client.Credentials = new NetworkCredential(user, pass_mail != string.Empty ? pass_mail : Functions.Decrypt(mGARRERIAMain.SystemVars.GetSystemVar("email_password").ToString()));
                client.EnableSsl = enableSsl ?? Convert.ToBoolean(mGARRERIAMain.SystemVars.GetSystemVar("email_ssl"));
                client.Send(msg);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void AddAddresses(MailAddressCollection addresses, string list)
        {
            foreach (string address in (list ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                if (address.Trim().Contains("@"))
                    addresses.Add(new MailAddress(address.Trim()));
        }
    }
}
