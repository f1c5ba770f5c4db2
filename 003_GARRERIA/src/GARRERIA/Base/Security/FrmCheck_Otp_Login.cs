/*
 * Asks a user to confirm a login with a one-time code sent by email. The full constructor reads a
 * countdown length from system settings, generates a code and mails it through Send_Mail. Only
 * after the mail goes out does it build the controls, fill the read-only user and address boxes
 * and start a one-second timer that counts lblTime down. pic_Ok_Click accepts the typed text only
 * while the countdown is above zero and the text equals Otp, then closes with DialogResult.OK.
 * pic_Resend_Click replaces Otp, restarts the countdown and mails the new code to the stored
 * address.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using System.Net.Mail;
using System.Net;
using System.Net.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Security
{
    public class FrmCheck_Otp_Login : Form
    {
        public bool IsOtp;
        GARRERIAMain __GARRERIAMain;
        /// <summary>
        /// Owns Timer1 and tp, so Dispose releases them through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_OTP;
        private System.Windows.Forms.PictureBox pic_OTP;
        private Controls.GARRERIATextCom Com_OTP;
        private System.Windows.Forms.PictureBox pic_Mail_Address;
        private Controls.GARRERIATextCom Com_Mail_Address;
        private System.Windows.Forms.PictureBox pic_UserId;
        private Controls.GARRERIATextCom Com_UserId;
        private System.Windows.Forms.Panel pnl_Logo;
        private System.Windows.Forms.PictureBox pic_Logo;
        private System.Windows.Forms.PictureBox pic_Ok;
        private System.Windows.Forms.PictureBox pic_Resend;
        private System.Windows.Forms.Timer Timer1;
        private System.Windows.Forms.PictureBox pic_Cancel;
        private Controls.GARRERIALabel GARRERIALabel1;
        private Controls.GARRERIALabel lblTime;
        private Controls.GARRERIALabel GARRERIALabel2;
        private System.Windows.Forms.ToolTip tp;

        /// <summary>
        /// Holds the current code, which each resend replaces so that an earlier code stops
        /// matching.
        /// </summary>
        public string Otp = string.Empty;
        string Second = string.Empty;
        /// <summary>
        /// Kept so that pic_Resend_Click can mail the new code to the same address.
        /// </summary>
        string To = string.Empty;

        /// <summary>
        /// This builds the layout only. No code is generated or sent, and __GARRERIAMain stays null,
        /// so the handlers that read the language or settings need the other constructor.
        /// </summary>
        public FrmCheck_Otp_Login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Otp is set before Send_Mail because the message body is Otp. If sending fails, the
        /// exception is thrown before InitializeComponent, so no controls or timer ever exist.
        /// </summary>
        public FrmCheck_Otp_Login(GARRERIAMain GARRERIAMain, string UserID, string EmailAddress)
        {
            To = EmailAddress;
            __GARRERIAMain = GARRERIAMain;
            // The countdown start is kept as text and later parsed back with int.Parse from
            // lblTime, so the relogin_second setting must hold an integer string.
            Second = __GARRERIAMain.SystemVars.GetSystemVar("relogin_second").ToString();

            Otp = Functions.GenerateOTP();

            if (Send_Mail(EmailAddress))
            {
                InitializeComponent();
                set_EditValue(UserID, EmailAddress);
                LanguageSetting();
                lblTime.Text = Second;
                Timer1.Start();
            }
            else
            {
                throw new GARRERIAException(string.Empty);
            }
        }

        private void set_EditValue(string UserID, string EmailAddress)
        {
            Com_UserId.Textbox.EditValue = UserID;
            Com_Mail_Address.Textbox.EditValue = EmailAddress;
        }

        private void LanguageSetting()
        {
            string Cancel, Resend, Ok;

            if (__GARRERIAMain.Language == "vi")
            {
                Cancel = "Hủy";
                Resend = "Gửi lại";
                Ok = "Đồng ý";
            }
            else
            {
                Cancel = "Cancel";
                Resend = "Resend";
                Ok = "Ok";
            }

            Com_UserId.Textbox.Properties.ReadOnly = true;
            Com_Mail_Address.Textbox.Properties.ReadOnly = true;
            // Longer entries are cut at six characters, so a match in CheckOtp needs Otp to be at
            // most six characters long.
            Com_OTP.Textbox.Properties.MaxLength = 6;

            tp.SetToolTip(pic_Ok, Cancel);
            tp.SetToolTip(pic_Resend, Resend);
            tp.SetToolTip(pic_Cancel, Ok);
        }

        private void pic_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private bool CheckOtp(string Otps)
        {
            // Compares the typed text and the code as exact, case-sensitive strings with no
            // trimming.
            if (Com_OTP.Textbox.EditValue.ToString() == Otps)
                return true;
            return false;
        }

        private void pic_Ok_Click(object sender, EventArgs e)
        {
            // lblTime holds the live countdown, so a correct code is still refused once it reads
            // 0. For example, with relogin_second at 60, the code expires after 60 ticks.
            if (int.Parse(lblTime.Text) > 0)
            {
                if (CheckOtp(Otp))
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    GARRERIALabel1.ForeColor = System.Drawing.Color.Red;
                    if (__GARRERIAMain.Language == "vi")
                    {
                        GARRERIALabel1.Text = "Thông tin mã hoá không đúng";
                    }
                    else
                    {
                        GARRERIALabel1.Text = "Incorrectly information encode";
                    }
                }
            }
            else
            {
                GARRERIALabel1.ForeColor = System.Drawing.Color.Red;
                if (__GARRERIAMain.Language == "vi")
                {
                    GARRERIALabel1.Text = "Quá thời gian nhập thông tin mã hoá !";
                }
                else
                {
                    GARRERIALabel1.Text = "Out of time allowed to enter encode information !";
                }
            }
        }

        private void pic_Resend_Click(object sender, EventArgs e)
        {
            if (__GARRERIAMain.Language == "vi")
            {
                GARRERIALabel1.Text = "Thông tin mã hoá đã được gửi lại";
            }
            else
            {
                GARRERIALabel1.Text = "Encode information has been sent again";
            }

            // The timer is stopped, Otp is replaced, the label is reset to Second and the timer is
            // restarted. Together these give the new code a full window and make the previous code
            // fail.
            Timer1.Stop();
            Otp = Functions.GenerateOTP();

            GARRERIALabel1.ForeColor = System.Drawing.Color.Red;
            lblTime.Text = Second;
            Timer1.Start();

            if (!Send_Mail(To))
            {
                GARRERIALabel1.Text = string.Empty;
                // The countdown has already restarted when a failed send clears the status text
                // and throws out of the click handler.
                throw new GARRERIAException(string.Empty);
            }
        }

        /// <summary>
        /// Đăng ký gửi 1 tin nhắn đến 1 hoặc nhiều tài khoản email
        /// </summary>
        /// <param name="to">Danh sách người nhận </br>
        /// Mỗi người nhận sẽ được ngăn cách nhau qua ký tự $__$ </p>
        /// Mỗi người nhận bao gồm tên người nhận @ email
        /// Ví dụ</br>
        /// Người nhận thứ 1@receiver1@mail.example$_$Người nhận thứ 2@receiver2@mail.example
        /// </param>
        public bool Send_Mail(string to)
        {
            bool IsResult = false;

            string Subject = string.Empty;
            string mesTemplate = string.Empty;

            //Request configuration information
            string SMTP_Server = __GARRERIAMain.SystemVars.GetSystemVar("email_server").ToString();
            // The settings are read outside the try block, so a missing or malformed value throws
            // to the caller instead of returning false. A port above 32767 throws
            // OverflowException in Convert.ToInt16.
            int SMTP_Port = Convert.ToInt16(__GARRERIAMain.SystemVars.GetSystemVar("email_port").ToString());
            string SMTP_Username = __GARRERIAMain.SystemVars.GetSystemVar("email_username").ToString();
            string SMTP_Password = Functions.Decrypt(__GARRERIAMain.SystemVars.GetSystemVar("email_password").ToString());
            bool SMTP_SSL = Convert.ToBoolean(__GARRERIAMain.SystemVars.GetSystemVar("email_ssl"));
            int SMTP_EmailTemplate = Convert.ToInt32(__GARRERIAMain.SystemVars.GetSystemVar("email_templateid").ToString());
            string SMTP_Sender = __GARRERIAMain.SystemVars.GetSystemVar("email_sender").ToString();

            if (__GARRERIAMain.Language == "vi")
            {
                Subject = "Thông tin mã hoá";
            }
            else
            {
                Subject = "Encode information";
            }

            mesTemplate = Otp;

            try
            {
                // Rejects inputs that cannot hold an address before any message is built.
                if (to.Length < 5 || !to.Contains("@"))
                    return false;

                MailMessage msg = new MailMessage();

                // Example: "N@x@y$_$x2@y2" splits on '$' into "N@x@y", "_" and "x2@y2". "_" has no
                // '@' and is skipped. "N@x@y" gives three '@' parts and becomes address "x@y" with
                // display name "N", while "x2@y2" is added as is. A piece that starts with '@' is
                // also skipped.
                string[] address_array = to.Split('$');
                foreach (string address in address_array)
                {
                    string[] email_array = address.Split('@');
                    if (address.IndexOf('@') > 0)
                    {
                        if (email_array.Length > 2)
                        {
                            msg.To.Add(new MailAddress(email_array[1] + "@" + email_array[2], email_array[0]));
                        }
                        else
                        {
                            msg.To.Add(new MailAddress(address));
                        }
                    }
                }
                // The login name doubles as the sender address, and email_sender supplies only the
                // display name.
                msg.From = new MailAddress(SMTP_Username, SMTP_Sender);
                msg.Subject = Subject;
                msg.IsBodyHtml = true;
                // The body is the code alone, marked as HTML.
                msg.Body = mesTemplate;

                SmtpClient client = new SmtpClient(SMTP_Server);

                // thực hiện cấu hình cho các thiết lập của SMTP
                client.Port = SMTP_Port;
                //gửi email sử dụng giao thức ssl
                client.Credentials = new NetworkCredential(SMTP_Username, SMTP_Password);
                // Replaces the process-wide certificate callback with one that accepts a server
                // certificate only when it has no SSL policy errors.
                ServicePointManager.ServerCertificateValidationCallback = delegate (object s, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                client.EnableSsl = SMTP_SSL;

                try
                {
                    //Send Server
                    client.Send(msg);  // Vậy là chúng ta đang thực hiện việc gửi mail bằng C#
                    IsResult = true;
                    return IsResult;
                }
                catch (SmtpException)
                {
                    IsResult = false;
                    return IsResult;
                }
            }
            catch (Exception)
            {
                IsResult = false;
                return IsResult;
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Each tick fires every 1000 ms and subtracts one, stopping at 0 so the label never
            // goes negative. For example, "3" becomes "2", then "1", then "0", and the timer
            // stops.
            lblTime.Text = (int.Parse(lblTime.Text) - 1).ToString();
            if (int.Parse(lblTime.Text) == 0)
            {
                Timer1.Stop();
            }
        }

        /// <summary>
        /// Disposes the container, which holds Timer1 and tp, before the base form.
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
        /// Builds the fixed layout. The 1000 ms Timer1 interval is what makes each tick equal one
        /// second of the countdown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCheck_Otp_Login));
            this.pnl_OTP = new System.Windows.Forms.Panel();
            this.lblTime = new Controls.GARRERIALabel();
            this.GARRERIALabel2 = new Controls.GARRERIALabel();
            this.GARRERIALabel1 = new Controls.GARRERIALabel();
            this.pic_Cancel = new System.Windows.Forms.PictureBox();
            this.pic_Ok = new System.Windows.Forms.PictureBox();
            this.pic_Resend = new System.Windows.Forms.PictureBox();
            this.pic_OTP = new System.Windows.Forms.PictureBox();
            this.Com_OTP = new Controls.GARRERIATextCom();
            this.pic_Mail_Address = new System.Windows.Forms.PictureBox();
            this.Com_Mail_Address = new Controls.GARRERIATextCom();
            this.pic_UserId = new System.Windows.Forms.PictureBox();
            this.Com_UserId = new Controls.GARRERIATextCom();
            this.pnl_Logo = new System.Windows.Forms.Panel();
            this.pic_Logo = new System.Windows.Forms.PictureBox();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.tp = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_OTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Ok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Resend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_OTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Mail_Address)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_UserId)).BeginInit();
            this.pnl_Logo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_OTP
            // 
            this.pnl_OTP.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.pnl_OTP.Controls.Add(this.lblTime);
            this.pnl_OTP.Controls.Add(this.GARRERIALabel2);
            this.pnl_OTP.Controls.Add(this.GARRERIALabel1);
            this.pnl_OTP.Controls.Add(this.pic_Cancel);
            this.pnl_OTP.Controls.Add(this.pic_Ok);
            this.pnl_OTP.Controls.Add(this.pic_Resend);
            this.pnl_OTP.Controls.Add(this.pic_OTP);
            this.pnl_OTP.Controls.Add(this.Com_OTP);
            this.pnl_OTP.Controls.Add(this.pic_Mail_Address);
            this.pnl_OTP.Controls.Add(this.Com_Mail_Address);
            this.pnl_OTP.Controls.Add(this.pic_UserId);
            this.pnl_OTP.Controls.Add(this.Com_UserId);
            this.pnl_OTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_OTP.Location = new System.Drawing.Point(0, 60);
            this.pnl_OTP.Name = "pnl_OTP";
            this.pnl_OTP.Size = new System.Drawing.Size(420, 200);
            this.pnl_OTP.TabIndex = 0;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.HelpText = "";
            this.lblTime.Location = new System.Drawing.Point(130, 155);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(0, 16);
            this.lblTime.TabIndex = 10;
            // 
            // GARRERIALabel2
            // 
            this.GARRERIALabel2.AutoSize = true;
            this.GARRERIALabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GARRERIALabel2.HelpText = "";
            this.GARRERIALabel2.Location = new System.Drawing.Point(20, 155);
            this.GARRERIALabel2.Name = "GARRERIALabel2";
            this.GARRERIALabel2.Size = new System.Drawing.Size(100, 16);
            this.GARRERIALabel2.TabIndex = 9;
            this.GARRERIALabel2.Text = "Time (s):";
            // 
            // GARRERIALabel1
            // 
            this.GARRERIALabel1.AutoSize = true;
            this.GARRERIALabel1.HelpText = "";
            this.GARRERIALabel1.Location = new System.Drawing.Point(20, 125);
            this.GARRERIALabel1.Name = "GARRERIALabel1";
            this.GARRERIALabel1.Size = new System.Drawing.Size(0, 13);
            this.GARRERIALabel1.TabIndex = 8;
            // 
            // pic_Cancel
            // 
            this.pic_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("pic_Cancel.Image")));
            this.pic_Cancel.Location = new System.Drawing.Point(360, 145);
            this.pic_Cancel.Name = "pic_Cancel";
            this.pic_Cancel.Size = new System.Drawing.Size(40, 40);
            this.pic_Cancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Cancel.TabIndex = 7;
            this.pic_Cancel.TabStop = false;
            this.pic_Cancel.Click += new System.EventHandler(this.pic_Cancel_Click);
            // 
            // pic_Ok
            // 
            this.pic_Ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Ok.Image = ((System.Drawing.Image)(resources.GetObject("pic_Ok.Image")));
            this.pic_Ok.Location = new System.Drawing.Point(260, 145);
            this.pic_Ok.Name = "pic_Ok";
            this.pic_Ok.Size = new System.Drawing.Size(40, 40);
            this.pic_Ok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Ok.TabIndex = 6;
            this.pic_Ok.TabStop = false;
            this.pic_Ok.Click += new System.EventHandler(this.pic_Ok_Click);
            // 
            // pic_Resend
            // 
            this.pic_Resend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Resend.Image = ((System.Drawing.Image)(resources.GetObject("pic_Resend.Image")));
            this.pic_Resend.Location = new System.Drawing.Point(310, 145);
            this.pic_Resend.Name = "pic_Resend";
            this.pic_Resend.Size = new System.Drawing.Size(40, 40);
            this.pic_Resend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Resend.TabIndex = 5;
            this.pic_Resend.TabStop = false;
            this.pic_Resend.Click += new System.EventHandler(this.pic_Resend_Click);
            // 
            // pic_OTP
            // 
            this.pic_OTP.Image = ((System.Drawing.Image)(resources.GetObject("pic_OTP.Image")));
            this.pic_OTP.Location = new System.Drawing.Point(20, 85);
            this.pic_OTP.Name = "pic_OTP";
            this.pic_OTP.Size = new System.Drawing.Size(24, 24);
            this.pic_OTP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_OTP.TabIndex = 4;
            this.pic_OTP.TabStop = false;
            // 
            // Com_OTP
            // 
            this.Com_OTP.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Com_OTP.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Com_OTP.HelpText = "";
            this.Com_OTP.LabelLength = 0;
            this.Com_OTP.LabelText = "";
            this.Com_OTP.Location = new System.Drawing.Point(60, 85);
            this.Com_OTP.Name = "Com_OTP";
            this.Com_OTP.Size = new System.Drawing.Size(340, 24);
            this.Com_OTP.TabIndex = 2;
            // 
            // pic_Mail_Address
            // 
            this.pic_Mail_Address.Image = ((System.Drawing.Image)(resources.GetObject("pic_Mail_Address.Image")));
            this.pic_Mail_Address.Location = new System.Drawing.Point(20, 50);
            this.pic_Mail_Address.Name = "pic_Mail_Address";
            this.pic_Mail_Address.Size = new System.Drawing.Size(24, 24);
            this.pic_Mail_Address.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Mail_Address.TabIndex = 3;
            this.pic_Mail_Address.TabStop = false;
            // 
            // Com_Mail_Address
            // 
            this.Com_Mail_Address.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Com_Mail_Address.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Com_Mail_Address.HelpText = "";
            this.Com_Mail_Address.LabelLength = 0;
            this.Com_Mail_Address.LabelText = "";
            this.Com_Mail_Address.Location = new System.Drawing.Point(60, 50);
            this.Com_Mail_Address.Name = "Com_Mail_Address";
            this.Com_Mail_Address.Size = new System.Drawing.Size(340, 24);
            this.Com_Mail_Address.TabIndex = 1;
            // 
            // pic_UserId
            // 
            this.pic_UserId.Image = ((System.Drawing.Image)(resources.GetObject("pic_UserId.Image")));
            this.pic_UserId.Location = new System.Drawing.Point(20, 15);
            this.pic_UserId.Name = "pic_UserId";
            this.pic_UserId.Size = new System.Drawing.Size(24, 24);
            this.pic_UserId.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_UserId.TabIndex = 1;
            this.pic_UserId.TabStop = false;
            // 
            // Com_UserId
            // 
            this.Com_UserId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Com_UserId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Com_UserId.HelpText = "";
            this.Com_UserId.LabelLength = 0;
            this.Com_UserId.LabelText = "";
            this.Com_UserId.Location = new System.Drawing.Point(60, 15);
            this.Com_UserId.Name = "Com_UserId";
            this.Com_UserId.Size = new System.Drawing.Size(340, 24);
            this.Com_UserId.TabIndex = 0;
            // 
            // pnl_Logo
            // 
            this.pnl_Logo.BackColor = System.Drawing.Color.White;
            this.pnl_Logo.Controls.Add(this.pic_Logo);
            this.pnl_Logo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Logo.Location = new System.Drawing.Point(0, 0);
            this.pnl_Logo.Name = "pnl_Logo";
            this.pnl_Logo.Size = new System.Drawing.Size(420, 60);
            this.pnl_Logo.TabIndex = 1;
            // 
            // pic_Logo
            // 
            this.pic_Logo.Image = ((System.Drawing.Image)(resources.GetObject("pic_Logo.Image")));
            this.pic_Logo.Location = new System.Drawing.Point(10, 5);
            this.pic_Logo.Name = "pic_Logo";
            this.pic_Logo.Size = new System.Drawing.Size(150, 50);
            this.pic_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Logo.TabIndex = 0;
            this.pic_Logo.TabStop = false;
            // 
            // Timer1
            // 
            this.Timer1.Interval = 1000;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // FrmCheck_Otp_Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.pnl_OTP);
            this.Controls.Add(this.pnl_Logo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCheck_Otp_Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnl_OTP.ResumeLayout(false);
            this.pnl_OTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Ok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Resend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_OTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Mail_Address)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_UserId)).EndInit();
            this.pnl_Logo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Logo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
