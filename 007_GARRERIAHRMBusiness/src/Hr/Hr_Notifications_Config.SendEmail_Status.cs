/*
 * Reads a stored binary file into a temp file, sends a status email, lets a user pick an image
 * file, and renders HR notification reports in several output forms. SendEmail_Status is static
 * and reads every mail setting from the GARRERIAMain passed to it. The report helpers use the
 * instance's GARRERIAMain and share one dispatch on pr_type, covering contract expiry, maternity
 * leave and, except in GetRptXtraReport, position edit. Any other type yields null or an empty
 * string. Sending failures come back as result text rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net.Mail;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Notifications_Config : ObjectBase
    {
        /// <summary>
        /// Runs the configured query with pr_key as a Decimal parameter. When a value comes back,
        /// it writes the bytes to a new temp path with a .jpg extension and returns that path. The
        /// file is left on disk after the call. The cast throws if the column is not binary.
        /// </summary>
        public string GetFile(decimal pr_key)
        {
            string strSQL = string.Empty;
            strSQL = NvString.Param(SQL12.HR_NOTIFICATIONS_CONFIG_FILE_BY_PR_KEY,
                GARRERIAMain.BuildParameterName(ObjectFields.Hr_Notifications_Config));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, ObjectFields.Hr_Notifications_Config, DbType.Decimal, pr_key);

            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // ExecuteScalar gives null when no row matches and DBNull when the cell is NULL; both
            // return an empty string.
            if (result != null && result != DBNull.Value)
            {
                byte[] datafile = (byte[])result;
                string TempPath = Functions.GetTempFilePathWithExtension(".jpg");
                var stream = new FileStream(TempPath, FileMode.Create, FileAccess.Write);
                stream.Write(datafile, 0, datafile.Length);
                stream.Close();
                return TempPath;
            }

            return string.Empty;
        }

        #region SendEmail_Status

        /// <summary>
        /// Gửi email
        /// </summary>
        /// <param name="GARRERIAMain"></param>
        /// <param name="Subject"></param>
        /// <param name="BodyHtml"></param>
        /// <returns></returns>
        public static string SendEmail_Status(GARRERIAMain GARRERIAMain, string Subject, string BodyHtml)
        {
            // This default survives in three cases: when the recipient setting is blank, when it
            // has no '@', or when the MailKit branch succeeds. Only the SMTP path replaces it on
            // success.
            string result = "Email sent";
            try
            {

                // A missing or unparsable EmailKit setting is swallowed by the empty catch, so
                // sending falls back to SmtpClient.
                bool send_emailkit = false;
                try
                {
                    send_emailkit = Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIAGlobalKey.EmailKit]
                            .ToString());
                }
                catch
                {

                }

                string host = GARRERIAMain.SystemVars[GARRERIAGlobalKey.Smtp].ToString();
                string fromAddress = GARRERIAMain.SystemVars[GARRERIAGlobalKey.FromAddress].ToString();
                // The stored password goes through Functions.Base64Decode before it is used as the
                // SMTP credential.
                string smtpPassword = Functions.Base64Decode(
                    GARRERIAMain.SystemVars[GARRERIAGlobalKey.SmtpPassword].ToString());
                // Convert.ToInt16 throws for ports above 32767. The outer catch then returns
                // the error text without sending anything.
                int smtpPort = Convert.ToInt16(GARRERIAMain.SystemVars[GARRERIAGlobalKey.SmtpPort].ToString());
                // SmtpClient.Timeout takes this value in milliseconds.
                int TimeOut = Convert.ToInt32(GARRERIAMain.SystemVars[GARRERIAGlobalKey.TimeOut].ToString());
                // The setting is converted directly rather than through ToString, so a
                // non-convertible value ends in the outer catch.
                bool EnableSsl = Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIAGlobalKey.EnableSsl]);
                string toAddress = GARRERIAMain.SystemVars[GARRERIAGlobalKey.ToAddress].ToString();
                string display_name = GARRERIAMain.SystemVars[GARRERIAGlobalKey.DisplayName].ToString();
                // A recipient setting of one character or less, or one without '@', skips sending
                // entirely and returns "Email sent".
                if (toAddress.Trim().Length > 1)
                {
                    if (toAddress.Contains("@"))
                    {
                        try
                        {
                            List<MailAddress> ListmailAddress = new List<MailAddress>();
                            var ListTo = toAddress.Split(',');
                            for (int i = 0; i < ListTo.Length; i++)
                            {
                                var itemTo = ListTo[i];
                                if (itemTo.Trim().Length > 1)
                                {
                                    if (itemTo.Contains("@"))
                                    {
                                        if (!itemTo.Trim().Contains("99999"))
                                        {
                                            // MailAddress throws FormatException for a malformed
                                            // entry. The catch below then yields "Email sent\n
                                            // Error: " followed by the message, and nothing is
                                            // sent.
                                            ListmailAddress.Add(new MailAddress(itemTo, itemTo));
                                        }
                                    }
                                }
                            }

                            if (ListmailAddress.Count == 0)
                            {
                                return
                                    "Danh sách email không hợp lệ. Vui lòng kiểm tra lại!"; // nếu để result thì sẽ bị cộng dồn
                            }

                            try
                            {
                                // Specify the message content.
                                MailMessage Send_mail = new MailMessage();
                                // fromAddress also serves as the SMTP user name in the credentials
                                // below.
                                Send_mail.From = new MailAddress(fromAddress, display_name);
                                foreach (var item in ListmailAddress)
                                {
                                    Send_mail.To.Add(item);
                                }

                                Send_mail.Subject = Subject;
                                Send_mail.IsBodyHtml = true;
                                // The body is built by NvString.Param from BodyHtml, the literal
                                // "99999" and the whole unsplit toAddress string, not from the
                                // filtered list.
                                Send_mail.Body = NvString.Param(BodyHtml, "99999", toAddress);

                                // Sys_SendMail receives the raw toAddress string and its own copy
                                // of the body. If it succeeds, result stays as the default text.
                                if (send_emailkit)
                                {
                                    //--- gửi  Emailkit
                                    new Sys_SendMail(GARRERIAMain, toAddress, Subject, NvString.Param(BodyHtml, "99999", toAddress))
                                        .Send_MailKit(false);
                                }
                                else
                                {
                                    //--- gửi email 
                                    SmtpClient Smtp_client = new SmtpClient(host);
                                    Smtp_client.UseDefaultCredentials = false;
                                    // A port of zero or less leaves SmtpClient on its default
                                    // port.
                                    if (smtpPort > 0)
                                    {
                                        Smtp_client.Port = smtpPort;
                                    }

                                    Smtp_client.EnableSsl = EnableSsl;
                                    Smtp_client.Timeout = TimeOut;
                                    Smtp_client.Credentials =
                                        new System.Net.NetworkCredential(fromAddress, smtpPassword);
                                    try
                                    {
                                        Smtp_client.Send(Send_mail);
                                        // On success, the result names the full configured
                                        // recipient string, including any entries that were
                                        // filtered out.
                                        result = NvString.Concat("Email sent to ", toAddress);
                                    }
                                    catch (SmtpException ex)
                                    {
                                        // SMTP failures replace the result text entirely. Other
                                        // library failures fall through to the catch below,
                                        // which also replaces the result with the error text.
                                        result = NvString.Concat(InvalidEmail, ex.Message);
                                    }
                                    catch (GARRERIAException ex)
                                    {
                                        // Unlike SmtpException, this case appends the error to the
                                        // current result text instead of replacing it.
                                        result = result + "\n Error: " + ex.Message;
                                    }
                                    finally
                                    {
                                        // Disposing here also runs when Send throws, before the
                                        // outer catch rewrites the result.
                                        Send_mail.Dispose();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // loi
                                result = NvString.Concat(InvalidEmail, ex.Message);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from building the recipient list append to the default text
                            // instead of replacing it.
                            result = result + "\n Error: " + ex.Message;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while reading settings, such as a missing key, return the error text.
                return NvString.Concat(InvalidEmail, ex.Message);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Shows a modal WinForms file dialog limited to common image extensions. It returns the
        /// chosen path, or null when the user cancels or closes the dialog.
        /// </summary>
        public static string ChonAnh()
        {
            using (var openFile = new System.Windows.Forms.OpenFileDialog())
            {
                openFile.Title = "Select image file";
                openFile.Filter =
                    "Image File (*.jpg;*.png;*.jpeg;*.jpe;*.jfif;*.gif;*.bmp;*.ico;*.tiff;*.tif)|*.jpg;*.png;*.jpeg;*.jpe;*.jfif;*.gif;*.bmp;*.ico;*.tiff;*.tif";
                if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return openFile.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Picks a report for pr_type, exports it as PDF into the caller's stream, rewinds the
        /// stream and wraps it as a base64 MIME attachment named Attachment.pdf. Other types return
        /// null before anything is written to the stream. The stream is used as the attachment
        /// content, so the caller must keep it open.
        /// </summary>
        MimeKit.MimePart GetRptMimePart(string pr_type, string sTemp_file_path, int notify_key,
            object current_work_date, MemoryStream sReport_result)
        {
            XtraReport rpt = GARRERIAMain.ReportTemplate;
            MimeKit.MimePart attachment = null;
            // string.Equals here is ordinal and case-sensitive, and a null pr_type throws
            // NullReferenceException.
            if (pr_type.Equals(Hr_Notifications_Type.CONTRACT_EXP))
            {
                rpt = new GARRERIA.HRMBusiness.HR.Rpt_Warning_Contract_Exp(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }
            else if (pr_type.Equals(Hr_Notifications_Type.MATERNITY_LEAVE))
            {
                rpt = new GARRERIA.HRMBusiness.HR.Rpt_Alarm_Maternity_Leave(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }
            else if (pr_type.Equals(Hr_Notifications_Type.EDIT_POSITION))
            {
                rpt = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Edit_Position(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }
            else
            {
                return null; //Những loại khác không phải phụ lục hợp đồng sẽ không tạo báo cáo
            }

            if (rpt != null)
            {
                try
                {
                    rpt.ExportToPdf(sReport_result, null);
                    // ExportToPdf leaves the position at the end of the data. Rewinding lets the
                    // MIME content be read from the first byte.
                    sReport_result.Seek(0, SeekOrigin.Begin);
                    var rpt_attachment = new MimeKit.MimePart("application", "rpt")
                    {
                        Content = new MimeKit.MimeContent(sReport_result, MimeKit.ContentEncoding.Default)
                        {
                        }
                    };
                    rpt_attachment.ContentDisposition =
                        new MimeKit.ContentDisposition(MimeKit.ContentDisposition.Attachment);
                    rpt_attachment.ContentTransferEncoding = MimeKit.ContentEncoding.Base64;
                    rpt_attachment.FileName = "Attachment.pdf";
                    attachment = rpt_attachment;
                }
                catch (GARRERIAException ex)
                {
                    throw ex;
                }
            }

            return attachment;
        }

        /// <summary>
        /// Returns the unexported report object for contract expiry or maternity leave only.
        /// Position edit and every other type get null, so callers must check for it.
        /// </summary>
        XtraReport GetRptXtraReport(string pr_type, string sTemp_file_path, int notify_key,
            object current_work_date)
        {
            if (pr_type.Equals(Hr_Notifications_Type.CONTRACT_EXP))
            {
                return new GARRERIA.HRMBusiness.HR.Rpt_Warning_Contract_Exp(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }

            if (pr_type.Equals(Hr_Notifications_Type.MATERNITY_LEAVE))
            {
                return new GARRERIA.HRMBusiness.HR.Rpt_Alarm_Maternity_Leave(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }

            return null; //Những loại khác không phải phụ lục hợp đồng sẽ không tạo báo cáo
        }

        /// <summary>
        /// Renders the chosen report to HTML in memory, with images not embedded, and returns the
        /// text. currbyte_result is written only in the image branch; otherwise it keeps the value
        /// the caller passed. Unknown types return an empty string without building a report.
        /// </summary>
        string GetRptString(string pr_type, string sTemp_file_path, int notify_key,
            object current_work_date, ref byte[] currbyte_result)
        {
            string sHtml = string.Empty;
            XtraReport rpt = GARRERIAMain.ReportTemplate;
            if (pr_type.Equals(Hr_Notifications_Type.CONTRACT_EXP))
            {
                rpt = new GARRERIA.HRMBusiness.HR.Rpt_Warning_Contract_Exp(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }
            else if (pr_type.Equals(Hr_Notifications_Type.MATERNITY_LEAVE))
            {
                rpt = new GARRERIA.HRMBusiness.HR.Rpt_Alarm_Maternity_Leave(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }
            else if (pr_type.Equals(Hr_Notifications_Type.EDIT_POSITION))
            {
                rpt = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Edit_Position(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }
            else
            {
                return string.Empty; //Những loại khác không phải phụ lục hợp đồng sẽ không tạo báo cáo
            }

            if (rpt != null)
            {
                MemoryStream sReport_result = new MemoryStream();
                try
                {
                    if (pr_type.Equals(Hr_Notifications_Type.BIRTHDAY))
                    {
                        //Xuất chúc mừng sinh nhật
                        ImageExportOptions imageExportOptions = new ImageExportOptions
                        {
                            ExportMode = ImageExportMode.SingleFile
                        };

                        rpt.ExportToImage(sReport_result, imageExportOptions);
                        sReport_result.Seek(0, SeekOrigin.Begin);
                        currbyte_result = sReport_result.ToArray();
                    }
                    else
                    {
                        //Xuất kiểu mail và push notify
                        HtmlExportOptions html_options = new HtmlExportOptions {EmbedImagesInHTML = false};
                        rpt.ExportToHtml(sReport_result, html_options);
                        sReport_result.Seek(0, SeekOrigin.Begin);
                        // StreamReader detects the encoding from the stream's byte order mark and
                        // otherwise reads UTF-8.
                        sHtml = new StreamReader(sReport_result).ReadToEnd();
                    }
                }
                catch (GARRERIAException ex)
                {
                    throw ex;
                }
                finally
                {
                    sReport_result.Close();
                    sReport_result.Flush();
                }
            }

            return sHtml;
        }

        /// <summary>
        /// Exports the chosen report to a new temp HTML file and returns its path, leaving the file
        /// for the caller. The finally block deletes sTemp_file_path whether the export succeeds or
        /// fails. For unknown types the method returns before that block, so that file is not
        /// deleted.
        /// </summary>
        string GetRptHtml(string pr_type, string sTemp_file_path,
            object current_work_date)
        {
            XtraReport rpt = GARRERIAMain.ReportTemplate;
            if (pr_type.Equals(Hr_Notifications_Type.CONTRACT_EXP))
            {
                rpt = new GARRERIA.HRMBusiness.HR.Rpt_Warning_Contract_Exp(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }
            else if (pr_type.Equals(Hr_Notifications_Type.MATERNITY_LEAVE))
            {
                rpt = new GARRERIA.HRMBusiness.HR.Rpt_Alarm_Maternity_Leave(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }
            else if (pr_type.Equals(Hr_Notifications_Type.EDIT_POSITION))
            {
                rpt = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Edit_Position(GARRERIAMain, pr_type, sTemp_file_path, 0,
                    current_work_date);
            }
            else
            {
                return string.Empty; //Những loại khác không phải phụ lục hợp đồng sẽ không tạo báo cáo
            }

            if (rpt != null)
            {
                try
                {
                    //Xuất kiểu File
                    HtmlExportOptions html_options = new HtmlExportOptions { EmbedImagesInHTML = false };
                    // NotifyFileType.HTML supplies the extension for the temp file name.
                    string TempPath = Functions.GetTempFilePathWithExtension(NotifyFileType.HTML);
                    rpt.ExportToHtml(TempPath, html_options);
                    return TempPath;
                }
                catch (GARRERIAException)
                {
                    // Only GARRERIAException is turned into an empty result. Other export errors
                    // propagate after the finally has deleted sTemp_file_path.
                    return string.Empty;
                }
                finally
                {
                    // Xoá Logo tạm
                    Functions.FileDelete(sTemp_file_path);
                }
            }

            return string.Empty;
        }
    }
}
