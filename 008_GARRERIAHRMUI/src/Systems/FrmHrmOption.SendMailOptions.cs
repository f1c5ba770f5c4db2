/*
 * Handles the mail-related buttons of the HR options form: saving settings, sending a test mail,
 * closing, applying the layout, looking up an employee name, opening the print-template dialog and
 * probing a mail server URL. SendTestMail reads the SMTP fields from the form's editors and
 * requires host, user email, recipient and CC list to be non-empty. It then takes one of three
 * routes: a server-side send when a service URL is filled in, a queued row in Sys_Log_Email when
 * checkBox39 is ticked, or a direct send through Sys_SendMail. SaveOptions checks permissions, may
 * ask for confirmation, then calls SaveSettings and reloads the system variables. SendMail sends
 * one message over SMTP and returns any failure as text instead of throwing.
 */
#region Using

using DevExpress.Data;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Net.Security;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml.Serialization;

#endregion Using

namespace GARRERIA.HRMUI.Systems
{
    /// <summary>
    /// Create Options Forms
    /// </summary>
    public partial class FrmHrmOption : FrmBaseForm
    {
        #region Initial

        /// <summary>
        /// Gửi mail
        /// </summary>
        private string SendMail(string toEmail, string subject, string message, bool isHTML, string smtpServer, string fromEmail, string passEmail, int portSmtp, int Timeout, bool enableSsl, string displayName)
        {
            // Each failure message is appended with a "<br>" prefix, so the result reads as HTML
            // lines, for example "<br>" followed by the SMTP exception text.
            string strError = "";
            try
            {
                MailMessage mail = new MailMessage();
                mail.From = new MailAddress(fromEmail, displayName);
                // The recipient's display name is the address itself.
                mail.To.Add(new MailAddress(toEmail, toEmail));
                mail.Subject = subject;
                mail.IsBodyHtml = isHTML;
                mail.Body = message;
                SmtpClient smtp = new SmtpClient(smtpServer);
                // The Credentials assignment below replaces these default credentials, so the
                // server authenticates with fromEmail and passEmail.
                smtp.UseDefaultCredentials = true;
                // A port of zero or less leaves SmtpClient on its default port.
                if (portSmtp > 0) smtp.Port = portSmtp;
                smtp.EnableSsl = enableSsl;
                // SmtpClient reads Timeout in milliseconds.
                smtp.Timeout = Timeout;
                smtp.Credentials = new NetworkCredential(fromEmail, passEmail);
                // ServicePointManager's callback is process-wide, so it applies to every later SSL
                // connection in the application, not only this send; it accepts a certificate only
                // when there are no policy errors.
                ServicePointManager.ServerCertificateValidationCallback =
                    new RemoteCertificateValidationCallback(
                        (certSender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None
                    );
                // SMTP and GARRERIA errors are turned into text rather than thrown, so the caller
                // gets every failure through the returned string. An empty string means the send
                // succeeded.
                try
                {
                    smtp.Send(mail);
                }
                catch (SmtpException ex)
                {
                    strError += "<br>" + ex.Message;
                }
                catch (GARRERIA.Base.Systems.GARRERIAException ex)
                {
                    strError += "<br>" + ex.Message;
                }
                finally
                {
                    // The message is disposed whether or not the send succeeded.
                    mail.Dispose();
                }
            }
            catch (Exception ex)
            {
                // This outer catch covers failures while building the message, such as a malformed
                // address passed to MailAddress. Unlike the errors caught around Send, these are
                // also written to the error log.
                strError += "<br>" + ex.Message;
                Base.Systems.ExceptionManager.SaveLogError("MailMan.aspx: MakeMessage", ex);
            }
            return strError;
        }

        #endregion Initial

        #region Method

        private void SaveOptions(object sender, EventArgs e)
        {
            try
            {
                // An exception from this permission check or any later step skips the remaining
                // steps and reaches ProcessException below.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HRM_OPTION, MIRORIAFunctionCollection.EXECU_HRM_OPTION, DataAction.EditAction, DataAction.ExecuteAction);
                // Kiểm tra chế độ hoạt động của phần mềm
                if (!GARRERIAMain.DEMO)
                {
                    // Kiểm tra có thay đổi tên đăng nhập hay mật khẩu không.
                    if (primaryTextGroup.Textbox.EditValue.ToString().Trim() != GARRERIAMain.SystemVars["HR_USER_EMAIL"].ToString()
                        || adminNameText.Textbox.EditValue.ToString().Trim() != GARRERIAMain.SystemVars["HR_PASS_EMAIL"].ToString())
                    {
                        // If the user answers No, SaveSettings is skipped, but the success message
                        // and the reload that follow still run.
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMessageList.ChangePassUserMessage)) == DialogResult.Yes)
                        {
                            // Đã chọn sửa lại tên đăng nhập hay mật khẩu, tiếp tục lưu
                            SaveSettings();
                        }
                    }
                    else
                    {
                        // Lưu System Variables, tiếp tục phần sau
                        SaveSettings();
                    }
                }
                else
                {
                    // Lưu System Variables, tiếp tục phần sau
                    SaveSettings();
                }
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMessageList.SaveSuccess));
                // Reloading makes SystemVars hold the stored values, which the next save compares
                // against.
                GARRERIAMain.SystemVars.LoadSystemVariables();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region SendTestMail function

        /// <summary>
        /// Send test mail
        /// </summary>
        private void SendTestMail(object sender, EventArgs e)
        {
            // Lấy giá trị các biến
            string Hostmail = ((DevExpress.XtraEditors.ButtonEdit)hostText.Textbox).EditValue.ToString();
            // The port goes through Convert.ToInt16, so it must fit in a 16-bit signed value.
            int post = Convert.ToInt16(((DevExpress.XtraEditors.SpinEdit)numericEdit30.NumericTextBox).EditValue.ToString());
            string email = ((DevExpress.XtraEditors.ButtonEdit)emailText.Textbox).EditValue.ToString();
            string pass_mail = ((DevExpress.XtraEditors.ButtonEdit)loginPasswordBox.Textbox).EditValue.ToString();
            int Timeout = Convert.ToInt32(((DevExpress.XtraEditors.SpinEdit)numericEdit29.NumericTextBox).EditValue.ToString());
            // Checked is already a bool, so Convert.ToBoolean returns it unchanged.
            bool enableSsl = Convert.ToBoolean(checkBox20.CheckBox.Checked);
            string UserName_Email = ((DevExpress.XtraEditors.ButtonEdit)recipientMailText.Textbox).EditValue.ToString();
            string fromMail = ((DevExpress.XtraEditors.ButtonEdit)primaryTextGroup.Textbox).EditValue.ToString();
            string serviceUrl = ((DevExpress.XtraEditors.ButtonEdit)ServiceUrlText.Textbox).EditValue.ToString();
            string list_cc = ((DevExpress.XtraEditors.ButtonEdit)ccText.Textbox).EditValue.ToString();
            bool chkUp = checkBox39.CheckBox.Checked;
            // Kiểm tra điều kiện ban đầu
            if (Hostmail == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMessageList.Hr_Not_Input_Smtp_HostMail));
                hostText.Focus();
                return;
            }
            if (email == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMessageList.Hr_Not_Input_User_Email));
                emailText.Focus();
                return;
            }
            if (UserName_Email == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMessageList.Hr_Not_Input_User_FromMail));
                recipientMailText.Focus();
                return;
            }
            // The CC list is required on every route, because these checks run before the route is
            // chosen.
            if (list_cc == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMessageList.Hr_Not_Input_User_list_cc));
                ccText.Focus();
                return;
            }
            // Gửi mail trên server
            if (serviceUrl.Trim().Length > 0)
            {
                // The body is a plain concatenation with no separators after the values:
                // "User_Name:" + fromMail + "PC:" + machine name + "(IPv4): " + IP +
                // "_Change_For_User_List_CC ".
                if (Base.Utilities.Functions.SendMailByServer(GARRERIAMain
                    , UserName_Email
                    , null, string.Concat(new string[] {
                        "User_Name:", fromMail
                        , "PC:", GARRERIAMain.UserInfo.ClientMachineName
                        , "(IPv4): ", GARRERIAMain.UserInfo.ClientIP
                        , "_Change_For_User_List_CC "
                    })
                    , string.Empty
                    , "Thông báo Tài khoản Email_List_CC"))
                {
                    GARRERIAMessageBox.ShowInfoMessage("Gửi mail thành công");
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("Lỗi gửi mail!");
                }
                // Returning here keeps the queued and direct routes from also running.
                return;
            }

            // When checkBox39 is ticked, nothing is sent now. A row is written to Sys_Log_Email,
            // and the user is told to wait for the update.
            if (chkUp)
            {
                try
                {
                    Sys_Log_Email _slemail = new Sys_Log_Email(GARRERIAMain, false);
                    DataRow _newRow = _slemail.AddNew();
                    _newRow["JOB_NAME"] = "HR_USER_CC_EMAIL";
                    _newRow["LOG_DATE"] = DateTime.Today;
                    _newRow["LOG_DT_TIME"] = DateTime.Now;
                    _newRow["INS_EMP"] = GARRERIAMain.UserInfo.EmployeeId;
                    _newRow["INS_DT"] = DateTime.Now;
                    _newRow["UPD_DT"] = DateTime.Now;
                    _newRow["DESCRIPTION"] = "";
                    _newRow["TITLE1"] = string.Empty;
                    _newRow["CONTENT1"] = email;
                    _newRow["CONTENT2"] = list_cc;
                    _newRow["TITLE2"] = "";
                    _newRow["TABLE_EXECUTE"] = "HR_USER_CC_EMAIL";
                    // KEY_EXECUTE stores the encrypted concatenation of fromMail, machine name, IP
                    // and a fixed tag.
                    _newRow["KEY_EXECUTE"] = GARRERIA.Base.Utilities.Functions.Encrypt(string.Concat(new string[] { "PC:", fromMail
                        , "PC:", GARRERIAMain.UserInfo.ClientMachineName
                        , "(IPv4): ", GARRERIAMain.UserInfo.ClientIP
                        , "_UserRole Edit_User_Email_CC"
                    }));
                    _newRow["DATA_EXECUTE"] = "";
                    _newRow["STATUS_EXECUTE"] = string.Empty;
                    _newRow["USERID_EXECUTE"] = Guid.Empty;
                    _newRow["ORGANIZATION_ID"] = Guid.Empty;
                    _newRow["SEND_MAIL_SUBJECT"] = "HR_USER_CC_EMAIL";
                    _newRow["UPD_EMP"] = GARRERIAMain.UserInfo.UserID;
                    _newRow["SEND_MESSAGE_FROM_MAIL_TEXT"] = email;
                    // Each timestamp comes from its own DateTime.Now call in "dd/MM/yyyy HH:mm:ss"
                    // format, so the two can differ if the clock ticks between them.
                    _newRow["SEND_MESSAGE_TO_MAIL_TEXT"] = string.Concat(new string[] { fromMail
                        , " "
                        , DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")
                        , " - "
                        , DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")
                    });
                    // EndEdit commits the pending field edits on the row before UpdateData writes
                    // it.
                    _newRow.EndEdit();
                    if (_slemail != null)
                    {
                        _slemail.UpdateData();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SAVE_OK", "The data has been saved please wait a while, the update will end within 5 minutes"));
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is only logged, so the user sees no message.
                    GARRERIAMain.ExceptionManager.LogError(ex.Message);
                }
            }
            else
            {
                GARRERIA.ShareBusiness.HR.Sys_SendMail GARRERIA_Mail = new Sys_SendMail(GARRERIAMain
                    , UserName_Email, "HR_USER_CC_EMAIL"
                    , "PC:" + fromMail + "_UserRole Edit_User_Email");
                GARRERIA_Mail.add_email = email;
                // Unlike the other fields, a null EditValue here becomes an empty string instead
                // of throwing.
                GARRERIA_Mail.fromMail = fromMailText.Textbox.EditValue == null ? string.Empty : fromMailText.Textbox.EditValue.ToString();
                GARRERIA_Mail.pass_mail = pass_mail;
                GARRERIA_Mail.hostmail = Hostmail;
                GARRERIA_Mail.post = post;
                GARRERIA_Mail.list_cc = list_cc;
                bool sendMailResult = false;
                string errorMessage = string.Empty;
                try
                {
                    // If Send_Mail throws, sendMailResult stays false and the exception text is
                    // appended to the failure message below.
                    sendMailResult = GARRERIA_Mail.Send_Mail(true);
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                }
                if (sendMailResult)
                {
                    GARRERIAMessageBox.ShowInfoMessage("Gửi mail thành công");
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage("Lỗi gửi mail! " + errorMessage);
                }
            }

        }
        #endregion SendTestMail function

        private void CloseDialog(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        private void ApplyFormLayout(object sender, EventArgs e)
        {
            // Passes the fixed point (25, 60) and the main object to the base form's
            // FormCustomization.
            this.FormCustomization(new Point(25, 60), this.GARRERIAMain);
        }

        private void ShowEmployeeName(object sender, EventArgs e)
        {
            // The name is looked up again from the current code each time the handler fires.
            employeeNameLabel.Text = GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, employeeCodeText.Textbox.EditValue.ToString());
        }

        private void OpenTemplatePrint(object sender, EventArgs e)
        {
            try
            {
                FrmHr_VeMauPhieu_Print FormPrints = new FrmHr_VeMauPhieu_Print(GARRERIAMain);
                // ShowDialog blocks until the print-template form is closed.
                DialogResult dr = FormPrints.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void TestConnection(object sender, EventArgs e)
        {
            try
            {
                string HR_ServerMail = ((DevExpress.XtraEditors.ButtonEdit)serverUrlText.Textbox).EditValue.ToString();
                string servertoken = ((DevExpress.XtraEditors.ButtonEdit)apiPathText.Textbox).EditValue.ToString();
                string messageMail = ((DevExpress.XtraEditors.ButtonEdit)adminPasswordBox.Textbox).EditValue.ToString();
                // The request URL is the server URL followed by "HR_Infomation_Group", the token,
                // "_WTDuplicate_" and the third field's text, joined with no separators.
                string Group_Mail = string.Concat("HR_Infomation_Group", servertoken, "_WTDuplicate_", messageMail);
                HttpClient client = new HttpClient();
                try
                {
                    // Reading .Result blocks the UI thread until the response arrives.
                    // StatusCode.ToString() gives "OK" for HTTP 200. Any exception in this block,
                    // such as a network error, is swallowed by the empty catch, so no message
                    // appears.
                    if (client.GetAsync(HR_ServerMail + Group_Mail).Result.StatusCode.ToString() == "OK")
                    {
                        GARRERIAMessageBox.ShowInfoMessage("Mail Sent");
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage("Mail Sent");
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                // This outer catch handles failures reading the fields, such as a null EditValue.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion Method
    }
}
