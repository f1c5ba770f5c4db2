/*
 * Builds and sends HTML email over SMTP, or stores it as database rows instead. GetEmailList
 * splits an address string, and CheckValidEmail filters each address. Both Send overloads use them
 * to fill To and CC, attach files that exist, and send through an SSL SmtpClient with the given
 * credentials. SendToTable instead writes one PENDING row through Email_Sending and one
 * Email_Attachments row per file, linked by a new mail key.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.IO;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.Common.Email
{
    public class EmailManager
    {
        //Put List email into a List<string>
        public static List<string> GetEmailList(string strEmail)
        {
            List<string> lststrEmail = new List<string>();

            strEmail = strEmail.Replace(" ", "");
            strEmail = strEmail.Replace("/", ";");
            strEmail = strEmail.Replace(",", ";");

            String[] strArrayEmail = strEmail.Split(';');

            // Empty pieces from doubled or trailing separators are dropped, so the example gives
            // three addresses; order and duplicates are kept.
            for (int i = 0; i < strArrayEmail.Length; i++)
                if (strArrayEmail[i].Trim().Length > 0)
                {
                    lststrEmail.Add(strArrayEmail[i].ToString());
                }

            return lststrEmail;
        }

        //Validating Email
        public static bool CheckValidEmail(string Email)
        {
            const string strRegex = @"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$";

            if ((System.Text.RegularExpressions.Regex.IsMatch(Email, strRegex)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static void SendToTable(GARRERIAMain garreriaMain, Guid prKey_Ctu, String MailFrom, String ToEmail, string CCEmail, String Subject, string Body, List<string> PathAttachment)
        {
            // save to sending
            try
            {
                // The key is made here so each attachment row can carry it in FR_KEY.
                Guid prKey_Mail = Guid.NewGuid();

                // Passing true skips LoadData, so the table holds only the new row;
                // Email_Sending.AddNew presets STATUS to "PENDING".
                Email_Sending content_fader = new Email_Sending(garreriaMain, true);
                DataRow dr_Mail = content_fader.AddNew();

                //Save hear Key main table
                dr_Mail["PR_KEY"] = prKey_Mail;
                // FR_KEY stores the caller's prKey_Ctu.
                dr_Mail["FR_KEY"] = prKey_Ctu;
                dr_Mail["EMAIL_FROM"] = MailFrom;
                dr_Mail["EMAIL_TO"] = ToEmail;
                dr_Mail["EMAIL_CC"] = CCEmail;
                dr_Mail["SUBJECT"] = Subject;
                dr_Mail["BODY"] = Body;

                // The mail row is saved before any attachment, and each attachment is saved on its
                // own, so a failure part way leaves the mail row and earlier attachments stored.
                content_fader.UpdateData();

                // save attachment
                foreach (string filename in PathAttachment)
                {
                    FileInfo fi = new FileInfo(filename);

                    FileStream fs;
                    // The whole file is read into memory. A missing or unreadable file throws and
                    // stops the loop, unlike Send, which skips missing files.
                    fs = File.OpenRead(filename);

                    byte[] imgb = new byte[fs.Length];
                    fs.Read(imgb, 0, Convert.ToInt32(fs.Length));
                    fs.Close();

                    Email_Attachments emailattachments = new Email_Attachments(garreriaMain, true);
                    DataRow dr = emailattachments.AddNew();

                    dr["FR_KEY"] = prKey_Mail;
                    // Only the name is kept, without its directory: C:\docs\a.pdf is stored as
                    // "a.pdf".
                    dr["FILE_NAME"] = fi.Name;
                    dr["FILE_DATA"] = imgb;

                    emailattachments.UpdateData();
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace.
                throw;
            }
        }

        //Send Mail Function with string attachment
        public static void Send(string DisplayName, String MailFrom, String MailPassWord, string host, int port, String ToEmail, string CCEmail, String Subject, string Body, string Attachments)
        {
            try
            {
                // The sender address doubles as the SMTP user name.
                NetworkCredential NetCre = new NetworkCredential(MailFrom, MailPassWord);
                using (MailMessage Msg = new MailMessage())
                {

                Msg.From = new MailAddress(MailFrom, DisplayName);

                // Addresses that fail CheckValidEmail are dropped silently. If no To or CC address
                // is left, SmtpClient.Send throws InvalidOperationException.
                foreach (string Email in GetEmailList(ToEmail))
                {
                    if (CheckValidEmail(Email))
                    {
                        Msg.To.Add(new MailAddress(Email));
                    }
                }

                foreach (string EmailCC in GetEmailList(CCEmail))
                {
                    if (CheckValidEmail(EmailCC))
                    {
                        Msg.CC.Add(new MailAddress(EmailCC));
                    }
                }

                Msg.Subject = Subject;
                Msg.Body = Body;
                Msg.IsBodyHtml = true;

                // The attachment string is split on '/'. Each piece is attached only if a file
                // exists at that path; others are skipped without error.
                String[] arrayAttachments = Attachments.Split('/');

                foreach (String file in arrayAttachments)
                {
                    if (File.Exists(file))
                    {
                        Attachment CurrentAttachment = new Attachment(file);
                        Msg.Attachments.Add(CurrentAttachment);
                    }
                }

                using (SmtpClient smtp = new SmtpClient(
                      host,
                      port))
                {

                // The timeout is in milliseconds, so 200 seconds. SSL is always on, and default
                // credentials are off so NetCre is the one used.
                smtp.Timeout = 200000;
                smtp.EnableSsl = true;
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = NetCre;

                smtp.Send(Msg);
                }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        //Send Mail Function with list attachment
        public static void Send(string DisplayName, String MailFrom, String MailPassWord, string host, int port, String ToEmail, string CCEmail, String Subject, string Body, List<string> Attachments)
        {
            try
            {
                NetworkCredential NetCre = new NetworkCredential(MailFrom, MailPassWord);
                using (MailMessage Msg = new MailMessage())
                {

                Msg.From = new MailAddress(MailFrom, DisplayName);

                foreach (string Email in GetEmailList(ToEmail))
                {
                    if (CheckValidEmail(Email))
                    {
                        Msg.To.Add(new MailAddress(Email));
                    }
                }

                foreach (string EmailCC in GetEmailList(CCEmail))
                {
                    if (CheckValidEmail(EmailCC))
                    {
                        Msg.CC.Add(new MailAddress(EmailCC));
                    }
                }

                Msg.Subject = Subject;
                Msg.Body = Body;
                Msg.IsBodyHtml = true;

                // This matches the string overload except that each list entry is one path,
                // attached only if that file exists.
                foreach (string file in Attachments)
                {
                    if (File.Exists(file))
                    {
                        Attachment CurrentAttachment = new Attachment(file);
                        Msg.Attachments.Add(CurrentAttachment);
                    }
                }

                using (SmtpClient smtp = new SmtpClient(
                      host,
                      port))
                {

                smtp.Timeout = 200000;
                smtp.EnableSsl = true;
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = NetCre;

                smtp.Send(Msg);
                }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
