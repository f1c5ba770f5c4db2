/*
 * Confirms SMTP settings and sends one HTML email built from the recipients, subject and body
 * given to the constructor. The constructor reads server, port, sender, password, SSL flag and
 * timeout from the main application's SystemVars, may replace sender and password from the current
 * employee's database row, fills the inputs and sends at once. A successful send sets DialogResult
 * to OK. The update button copies the inputs back into the public fields, validates them and sends
 * again. On closing, the sender address and encrypted password can be written back for the current
 * employee.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using System.Data.Common;
using System.Net.Mail;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base;
using GARRERIA.ShareUI;
using GARRERIA.ShareBusiness;


namespace GARRERIA.HRMUI.HR
{
    public class Frm_Config_SendMail : GARRERIAForm
    {
        /// <summary>
        /// Send_Mail reads these fields, not the controls. The constructor fills them first, and
        /// btn_Update_Click overwrites them from the inputs.
        /// </summary>
        public string hostmail = string.Empty;
        /// <summary>
        /// The constructor converts the stored port with ToInt16, so a value above 32767 throws
        /// there. btn_Update_Click uses ToInt32.
        /// </summary>
        public int post = 0;
        public string add_email = string.Empty;
        public string pass_mail = string.Empty;
        public bool enable_ssl = false;
        public int timeout = 0;
        public string company_name = string.Empty;

        GARRERIAMain m_GARRERIAMain;
        /// <summary>
        /// Read from SystemVars "TDPTSENDMAIL". When true, loaddata_sendmail replaces the sender
        /// address, password and display name with values from the employee row.
        /// </summary>
        private bool tdptsendmail = false;

        private string reportfilename = string.Empty;
        private string group_mail = string.Empty;
        private string subject_mail = string.Empty;
        private string htmlBody = string.Empty;
        /// <summary>
        /// Written only by Send_Mail: the Send_MailKit result, true after smtp.Send returns, or
        /// false on SmtpException. Any other exception leaves the previous value in place.
        /// </summary>
        private bool issendMail = false;

        private System.ComponentModel.IContainer components = null;
        private GARRERIAGroupBox groupBox;
        private GARRERIAButton btn_Update;
        private GARRERIAButton btn_Advance;
        private GARRERIACheckCom checkEnableSSL;
        private GARRERIACheckCom checkOption;
        private GARRERIATextCom textPass;
        private GARRERIATextCom textEmail;
        private GARRERIATextCom txtHostMail;
        private GARRERIANumericCom numericTextBox1;
        private GARRERIAButton btn_Close;

        /// <summary>
        /// Builds the controls only, so m_GARRERIAMain stays null. Send_Mail, loaddata_sendmail and
        /// the closing handler read m_GARRERIAMain and rely on the other constructor.
        /// </summary>
        public Frm_Config_SendMail()
        {
            reportfilename = string.Empty;
            group_mail = string.Empty;
            subject_mail = string.Empty;
            htmlBody = string.Empty;

            InitializeComponent();
        }

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before they are filled, and
        /// SystemVars are read before loaddata_sendmail so the employee row can override them. Any
        /// conversion exception in these reads leaves the constructor.
        /// </summary>
        public Frm_Config_SendMail(GARRERIAMain garreriaMain, string _reportfilename, string _group_mail, string _subject_mail, string _htmlBody)
        {
            reportfilename = string.Empty;
            group_mail = string.Empty;
            subject_mail = string.Empty;
            htmlBody = string.Empty;

            InitializeComponent();

            reportfilename = _reportfilename;
            group_mail = _group_mail;
            subject_mail = _subject_mail;
            htmlBody = _htmlBody;
            m_GARRERIAMain = garreriaMain;

            #region --- Lấy config set nếu có ---
            hostmail = ((garreriaMain).SystemVars["SmtpServer"]).ToString();
            post = System.Convert.ToInt16(((garreriaMain).SystemVars["Port"]).ToString());
            add_email = ((garreriaMain).SystemVars["Email"]).ToString();
            // The password is stored encrypted. The closing handler writes it back through
            // Functions.Encrypt, so the two must stay paired.
            pass_mail = Functions.Decrypt(((garreriaMain).SystemVars["Password"]).ToString());
            enable_ssl = System.Convert.ToBoolean(garreriaMain.SystemVars["SSL"]);
            timeout = System.Convert.ToInt32(((garreriaMain).SystemVars["Timeout"]).ToString());
            company_name = ((garreriaMain).SystemVars["CompanyName"]).ToString();
            tdptsendmail = System.Convert.ToBoolean((garreriaMain).SystemVars["TDPTSENDMAIL"]);
            if (tdptsendmail)
            {
                loaddata_sendmail();
            }
            #endregion

            // The inputs start enabled, so the first btn_Advance click disables them.
            txtHostMail.Enabled = true;
            numericTextBox1.Enabled = true;
            textEmail.Enabled = true;
            textPass.Enabled = true;
            checkEnableSSL.Enabled = true;

            textPass.Textbox.Properties.PasswordChar = '●';

            txtHostMail.Textbox.EditValue = hostmail;
            numericTextBox1.NumericTextBox.EditValue = post;
            textEmail.Textbox.EditValue = add_email;
            textPass.Textbox.EditValue = pass_mail;
            checkEnableSSL.CheckBox.EditValue = enable_ssl;

            // Sends with the loaded settings right away, without the checkSendMail and checkEmail
            // validation that btn_Update_Click applies.
            Send_Mail();

            if (issendMail)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Saves only when the employee id is non-empty and the SSL box is checked. It binds three
        /// parameters: trimmed email, encrypted password and employee id. Any exception, such as a
        /// null EditValue, is caught so the form still closes.
        /// </summary>
        private void Frm_Config_SendMail_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (m_GARRERIAMain.UserInfo.EmployeeId != string.Empty)
                {
                    if (checkEnableSSL.CheckBox.Checked)
                    {
                        string SQL = string.Concat(new string[] {
                            Resources.StringTable.Get(1770648),
                            m_GARRERIAMain.BuildParameterName("Email"),
                            Resources.StringTable.Get(1770731),
                            m_GARRERIAMain.BuildParameterName("Password_Email"),
                            Resources.StringTable.Get(1770772),
                            m_GARRERIAMain.BuildParameterName(Resources.StringTable.Get(4996)) });

                        DbCommand cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                        m_GARRERIAMain.DbMain.AddInParameter(cmd, "Email", System.Data.DbType.String, textEmail.Textbox.EditValue.ToString().Trim());
                        m_GARRERIAMain.DbMain.AddInParameter(cmd, "Password_Email", System.Data.DbType.String, Functions.Encrypt(textPass.Textbox.EditValue.ToString()));
                        m_GARRERIAMain.DbMain.AddInParameter(cmd, Resources.StringTable.Get(4996), System.Data.DbType.String, m_GARRERIAMain.UserInfo.EmployeeId);
                        m_GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wired to btn_Advance.Click. Uses txtHostMail.Enabled as the current state and flips
        /// host, port, email and password together, renaming the button "Normal" or "TDPT".
        /// checkEnableSSL keeps its state.
        /// </summary>
        private void cbAdvanceSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (txtHostMail.Enabled == false)
            {
                txtHostMail.Enabled = true;
                numericTextBox1.Enabled = true;
                textEmail.Enabled = true;
                textPass.Enabled = true;
                btn_Advance.Name = "Normal";
            }
            else
            {
                txtHostMail.Enabled = false;
                numericTextBox1.Enabled = false;
                textEmail.Enabled = false;
                textPass.Enabled = false;
                btn_Advance.Name = "TDPT";
            }
        }
        public static bool checkEmail(string inputEmail)
        {
            string strRegex = @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$";
            Regex re = new Regex(strRegex);
            if (re.IsMatch(inputEmail))
                return (true);
            else
                return (false);
        }
        /// <summary>
        /// Checks host, port, email and password in that order. It shows a bilingual message for
        /// the first one that is empty (or a port of 0) and returns false. The remaining checks run
        /// only when all four are present, and with no provider pattern matching the result is
        /// true.
        /// </summary>
        public bool checkSendMail()
        {
            if (hostmail == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Chưa điền host mail" +
                    "\r\n" + "Please fill host mail");
                return false;
            }
            else if (post == 0)
            {
                GARRERIAMessageBox.ShowErrorMessage("Chưa điền cổng mail" +
                    "\r\n" + "Please fill port mail");
                return false;
            }
            else if (add_email == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Chưa điền email" +
                    "\r\n" + "Please fill email");
                return false;
            }
            else if (pass_mail == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Chưa điền pass email" +
                    "\r\n" + "Please fill email's password");
                return false;
            }
            else
            {
                string emailRegex1 = @"^[a-z][a-z|0-9|]*([_][a-z|0-9]+)*([.][a-z|0-9]+([_][a-z|0-9]+)*)?@[a-z][a-z|0-9|]*\.([a-z][a-z|0-9]*(\.[a-z][a-z|0-9]*)?)$:gmail";
                string emailRegex2 = @"^[a-z][a-z|0-9|]*([_][a-z|0-9]+)*([.][a-z|0-9]+([_][a-z|0-9]+)*)?@[a-z][a-z|0-9|]*\.([a-z][a-z|0-9]*(\.[a-z][a-z|0-9]*)?)$:yahoo";
                string emailRegex3 = @"^[a-z][a-z|0-9|]*([_][a-z|0-9]+)*([.][a-z|0-9]+([_][a-z|0-9]+)*)?@[a-z][a-z|0-9|]*\.([a-z][a-z|0-9]*(\.[a-z][a-z|0-9]*)?)$:outlook";

                Regex re1 = new Regex(emailRegex1);
                Regex re2 = new Regex(emailRegex2);
                Regex re3 = new Regex(emailRegex3);

                // In each branch the address is rejected only when both port and host differ from
                // the pair that branch names. With port 465 and host smtp.gmail.com it passes
                // because the host matches.
                if (re1.Match(add_email).Success)
                {
                    if (post != 587)
                    {
                        if (!hostmail.Equals("smtp.gmail.com"))
                        {
                            GARRERIAMessageBox.ShowErrorMessage("Bạn điền sai cổng, Gmail sử dụng cổng 587 và smtp.gmail.com");
                            return false;
                        }
                    }
                }
                else if (re2.Match(add_email).Success)
                {
                    if (post != 25)
                    {
                        if (!hostmail.Equals("smtp.mail.yahoo.com"))
                        {
                            GARRERIAMessageBox.ShowErrorMessage("Bạn điền sai cổng, Gmail sử dụng cổng 587 và smtp.gmail.com");
                            return false;
                        }
                    }
                }
                else if (re3.Match(add_email).Success)
                {
                    if (post != 587)
                    {
                        if (!hostmail.Equals("smtp-mail.outlook.com"))
                        {
                            GARRERIAMessageBox.ShowErrorMessage("Bạn điền sai cổng, Gmail sử dụng cổng 587 và smtp.gmail.com");
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Copies the inputs into the fields before validating, because checkSendMail and Send_Mail
        /// read the fields. DialogResult becomes OK only after a successful send, so a failure
        /// keeps the form open. A checkEmail failure shows no message.
        /// </summary>
        private void btn_Update_Click(object sender, EventArgs e)
        {
            hostmail = txtHostMail.Textbox.EditValue.ToString();
            post = System.Convert.ToInt32(numericTextBox1.NumericTextBox.EditValue);
            add_email = textEmail.Textbox.EditValue.ToString();
            pass_mail = textPass.Textbox.EditValue.ToString();
            enable_ssl = System.Convert.ToBoolean(checkEnableSSL.CheckBox.EditValue);

            if (checkSendMail())
            {
                if (checkEmail(add_email))
                {
                    Send_Mail();
                    if (issendMail)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
        }
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs only for a non-empty employee id and uses the first row returned. The display name
        /// joins the column named by the parameter's string-table entry, " (" and the Mobie column:
        /// values "E01" and "0900" give "E01 (0900".
        /// </summary>
        private void loaddata_sendmail()
        {
            if (((this.m_GARRERIAMain.UserInfo)).EmployeeId != string.Empty)
            {
                string SQL = Resources.StringTable.Get(1771542) + ((this.m_GARRERIAMain)).BuildParameterName(Resources.StringTable.Get(4996));

                DbCommand cmd = ((this.m_GARRERIAMain)).DbMain.GetSqlStringCommand(SQL);
                ((this.m_GARRERIAMain)).DbMain.AddInParameter(cmd, Resources.StringTable.Get(4996), System.Data.DbType.String, ((this.m_GARRERIAMain.UserInfo)).EmployeeId);
                DataTable dt = ((this.m_GARRERIAMain)).DbMain.LoadDataTable(cmd, "Employee");

                if (dt.Rows.Count > 0)
                {
                    add_email = dt.Rows[0]["Email"].ToString();
                    pass_mail = Functions.Decrypt(dt.Rows[0]["Password_Email"].ToString());
                    company_name = ((dt.Rows[0][Resources.StringTable.Get(4996)]).ToString()) + " (" + ((dt.Rows[0]["Mobie"]).ToString());
                }
            }

        }

        #region Email Server
        /// <summary>
        /// Builds the MailMessage, then sends either through Sys_SendMail.Send_MailKit or
        /// SmtpClient, depending on a SystemVars flag. Each path hides and disposes the wait
        /// dialog.
        /// </summary>
        public void Send_Mail()
        {
            DevExpress.Utils.WaitDialogForm wait = null;
            try
            {


                // Defaults to false. A missing or non-boolean "senMail_zImail.zImail" entry keeps
                // it false because the empty catch swallows the error.
                bool senMail_zImail = 0 != 0;
                try
                {
                    senMail_zImail = System.Convert.ToBoolean(((m_GARRERIAMain).SystemVars["senMail_zImail.zImail"]).ToString());
                }
                catch { }

                wait = new DevExpress.Utils.WaitDialogForm("Đang gửi email...", m_GARRERIAMain.ResourceManager.GetLocalizedText("SendingMail", Resources.StringTable.Get(1605637)), new Size(300, 50));
                MailMessage message = new MailMessage();
                string[] group = group_mail.Split(new char[] { ';' });

                // MailAddress throws FormatException for an unparsable sender. The outer catch
                // handles it and leaves issendMail unchanged.
                message.From = new MailAddress(add_email, company_name);
                foreach (string item in group)
                {
                    string[] client = item.Split(new char[] { ',' });
                    // Only pieces that contain an address with '@' add a recipient, so empty
                    // pieces from a trailing ';' are skipped. The zImail branch gets group_mail itself.
                    if (item.IndexOf('@') > 0)
                    {
                        if (client.Length > 1)
                        {
                            message.To.Add(new MailAddress(client[0], client[1]));
                        }
                        else
                        {
                            // This branch is reached only when client.Length is 1, so the address
                            // is added without a display name.
                            message.To.Add(new MailAddress(client[0]));
                        }
                    }
                }
                message.Subject = subject_mail;
                message.IsBodyHtml = true; //to make message body as html  
                message.Body = htmlBody;

                if (senMail_zImail == true)
                {
                    // issendMail takes the boolean that Send_MailKit returns.
                    issendMail = new GARRERIA.ShareBusiness.HR.Sys_SendMail(m_GARRERIAMain, group_mail, subject_mail, htmlBody).Send_MailKit(true);
                    if (wait != null) { wait.Hide(); wait.Dispose(); }

                }
                else
                {

                    // Host, port, credentials and SSL come from the fields set by the constructor
                    // or btn_Update_Click.
                    SmtpClient smtp = new SmtpClient(hostmail);
                    smtp.Port = post;
                    smtp.Credentials = new NetworkCredential(add_email, pass_mail);
                    // ServicePointManager is static, so this callback applies to every connection
                    // in the process. It accepts a certificate only when there are no SSL policy
                    // errors.
                    ServicePointManager.ServerCertificateValidationCallback =
                        delegate (object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                    smtp.EnableSsl = enable_ssl;

                    try
                    {
                        smtp.Send(message);
                        issendMail = true;
                        if (wait != null) { wait.Hide(); wait.Dispose(); }

                    }
                    catch (SmtpException t)
                    {
                        // Only SmtpException is handled here. Other exceptions from Send reach the
                        // outer catch without touching issendMail.
                        issendMail = false;
                        if (wait != null) { wait.Hide(); wait.Dispose(); }
                    }

                }

            }
            catch (Exception e)
            {
                if (wait != null) { wait.Hide(); wait.Dispose(); }
            }

        }

        #endregion

        /// <summary>
        /// Disposes the designer container when disposing from code, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls with positions, sizes and texts from Resources. It wires the
        /// Close, Update and Advance clicks plus FormClosed, and btn_Advance's Name set here is
        /// later overwritten by the toggle.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btn_Close = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Update = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Advance = new GARRERIA.Base.Controls.GARRERIAButton();
            this.checkEnableSSL = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkOption = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.textPass = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtHostMail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.numericTextBox1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.btn_Close);
            this.groupBox.Controls.Add(this.btn_Update);
            this.groupBox.Controls.Add(this.btn_Advance);
            this.groupBox.Controls.Add(this.checkEnableSSL);
            this.groupBox.Controls.Add(this.checkOption);
            this.groupBox.Controls.Add(this.textPass);
            this.groupBox.Controls.Add(this.textEmail);
            this.groupBox.Controls.Add(this.txtHostMail);
            this.groupBox.Controls.Add(this.numericTextBox1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(Resources.IntConstants.Get(703784), Resources.IntConstants.Get(703788));
            this.groupBox.Name = Resources.StringTable.Get(2543);
            this.groupBox.Size = new System.Drawing.Size(Resources.IntConstants.Get(703792), Resources.IntConstants.Get(703796));
            this.groupBox.TabIndex = Resources.IntConstants.Get(703800);
            this.groupBox.Text = Resources.StringTable.Get(1770211);
            // 
            // btn_Close
            // 
            this.btn_Close.HelpText = "";
            this.btn_Close.Location = new System.Drawing.Point(Resources.IntConstants.Get(703804), Resources.IntConstants.Get(703808));
            this.btn_Close.Name = Resources.StringTable.Get(1770252);
            this.btn_Close.Size = new System.Drawing.Size(Resources.IntConstants.Get(703812), Resources.IntConstants.Get(703816));
            this.btn_Close.TabIndex = Resources.IntConstants.Get(703820);
            this.btn_Close.Text = Resources.StringTable.Get(284063);
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Update
            // 
            this.btn_Update.HelpText = "";
            this.btn_Update.Location = new System.Drawing.Point(Resources.IntConstants.Get(703824), Resources.IntConstants.Get(703828));
            this.btn_Update.Name = Resources.StringTable.Get(1771748);
            this.btn_Update.Size = new System.Drawing.Size(Resources.IntConstants.Get(703832), Resources.IntConstants.Get(703836));
            this.btn_Update.TabIndex = Resources.IntConstants.Get(703840);
            this.btn_Update.Text = Resources.StringTable.Get(994927);
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // btn_Advance
            // 
            this.btn_Advance.HelpText = "";
            this.btn_Advance.Location = new System.Drawing.Point(Resources.IntConstants.Get(703844), Resources.IntConstants.Get(703848));
            this.btn_Advance.Name = Resources.StringTable.Get(1771777);
            this.btn_Advance.Size = new System.Drawing.Size(Resources.IntConstants.Get(703852), Resources.IntConstants.Get(703856));
            this.btn_Advance.TabIndex = Resources.IntConstants.Get(703860);
            this.btn_Advance.Text = "TDPT";
            this.btn_Advance.Click += new System.EventHandler(this.cbAdvanceSetting_CheckedChanged);
            // 
            // checkEnableSSL
            // 
            this.checkEnableSSL.BackColor = System.Drawing.Color.Transparent;
            this.checkEnableSSL.HelpText = "";
            this.checkEnableSSL.LabelLenght = Resources.IntConstants.Get(703864);
            this.checkEnableSSL.LabelText = Resources.StringTable.Get(1771794);
            this.checkEnableSSL.Location = new System.Drawing.Point(Resources.IntConstants.Get(703868), Resources.IntConstants.Get(703872));
            this.checkEnableSSL.Name = Resources.StringTable.Get(1771807);
            this.checkEnableSSL.Size = new System.Drawing.Size(Resources.IntConstants.Get(703876), Resources.IntConstants.Get(703880));
            this.checkEnableSSL.TabIndex = Resources.IntConstants.Get(703884);
            this.checkEnableSSL.Text = Resources.StringTable.Get(1771794);
            // 
            // checkOption
            // 
            this.checkOption.BackColor = System.Drawing.Color.Transparent;
            this.checkOption.HelpText = "";
            this.checkOption.LabelLenght = Resources.IntConstants.Get(703888);
            this.checkOption.LabelText = Resources.StringTable.Get(96369);
            this.checkOption.Location = new System.Drawing.Point(Resources.IntConstants.Get(703892), Resources.IntConstants.Get(703896));
            this.checkOption.Name = Resources.StringTable.Get(96390);
            this.checkOption.Size = new System.Drawing.Size(Resources.IntConstants.Get(703900), Resources.IntConstants.Get(703904));
            this.checkOption.TabIndex = Resources.IntConstants.Get(703908);
            this.checkOption.Text = Resources.StringTable.Get(96369);
            // 
            // textPass
            // 
            this.textPass.BackColor = System.Drawing.Color.Transparent;
            this.textPass.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textPass.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textPass.HelpText = "";
            this.textPass.LabelText = Resources.StringTable.Get(1771840);
            this.textPass.Location = new System.Drawing.Point(Resources.IntConstants.Get(703916), Resources.IntConstants.Get(703920));
            this.textPass.Name = Resources.StringTable.Get(97069);
            this.textPass.Size = new System.Drawing.Size(Resources.IntConstants.Get(703924), Resources.IntConstants.Get(703928));
            this.textPass.TabIndex = Resources.IntConstants.Get(703932);
            this.textPass.Text = Resources.StringTable.Get(1771840);
            // 
            // textEmail
            // 
            this.textEmail.BackColor = System.Drawing.Color.Transparent;
            this.textEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textEmail.HelpText = "";
            this.textEmail.LabelText = Resources.StringTable.Get(1771867);
            this.textEmail.Location = new System.Drawing.Point(Resources.IntConstants.Get(703940), Resources.IntConstants.Get(703944));
            this.textEmail.Name = Resources.StringTable.Get(97119);
            this.textEmail.Size = new System.Drawing.Size(Resources.IntConstants.Get(703948), Resources.IntConstants.Get(703952));
            this.textEmail.TabIndex = Resources.IntConstants.Get(703956);
            this.textEmail.Text = Resources.StringTable.Get(1771867);
            // 
            // txtHostMail
            // 
            this.txtHostMail.BackColor = System.Drawing.Color.Transparent;
            this.txtHostMail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtHostMail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtHostMail.HelpText = "";
            this.txtHostMail.LabelText = Resources.StringTable.Get(97142);
            this.txtHostMail.Location = new System.Drawing.Point(Resources.IntConstants.Get(703964), Resources.IntConstants.Get(703968));
            this.txtHostMail.Name = Resources.StringTable.Get(97163);
            this.txtHostMail.Size = new System.Drawing.Size(Resources.IntConstants.Get(703972), Resources.IntConstants.Get(703976));
            this.txtHostMail.TabIndex = Resources.IntConstants.Get(703980);
            this.txtHostMail.Text = Resources.StringTable.Get(97142);
            // 
            // numericTextBox1
            // 
            this.numericTextBox1.BackColor = System.Drawing.Color.Transparent;
            this.numericTextBox1.HelpText = "";
            this.numericTextBox1.IsChanged = Resources.IntConstants.Get(703984) != 0;
            this.numericTextBox1.LabelText = Resources.StringTable.Get(97188);
            this.numericTextBox1.Location = new System.Drawing.Point(Resources.IntConstants.Get(703988), Resources.IntConstants.Get(703992));
            this.numericTextBox1.Max = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(703996)));
            this.numericTextBox1.Min = new decimal(Resources.IntArrayFactory.Create(Resources.IntConstants.Get(704000)));
            this.numericTextBox1.Name = Resources.StringTable.Get(97209);
            this.numericTextBox1.Size = new System.Drawing.Size(Resources.IntConstants.Get(704004), Resources.IntConstants.Get(704008));
            this.numericTextBox1.TabIndex = Resources.IntConstants.Get(704012);
            this.numericTextBox1.Text = Resources.StringTable.Get(97188);
            // 
            // Frm_Config_SendMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(Resources.IntConstants.FloatResources(704016), Resources.IntConstants.FloatResources(704020));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(Resources.IntConstants.Get(704028), Resources.IntConstants.Get(704032));
            this.Controls.Add(this.groupBox);
            this.Name = Resources.StringTable.Get(1771888);
            this.Text = Resources.StringTable.Get(1771888);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Config_SendMail_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
