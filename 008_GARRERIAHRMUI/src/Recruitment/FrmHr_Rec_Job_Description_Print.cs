/*
 * Lets the user preview, print or email a job description report built from a template picked in
 * listReport. Each action asks GetFile for the selected template's file and builds
 * Rpt_Hr_Rec_Job_Description from that file and _list_pr_key. Preview and print then delete the
 * file. Sending reads the contact group chosen in cboContact and builds a recipient string from it
 * and a database query. It can add files the user picks as attachments, renders the report to HTML
 * as the mail body, and sends through Sys_SendMail or SmtpClient depending on a system setting.
 * SetControl must run after InitializeComponent, since it fills cboContact and ObContact, which
 * btnSend_Click reads.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Rec_Job_Description_Print : FrmTranPrint
    {
        /// <summary>
        /// Set only by the key-list constructor and null otherwise; passed unchanged to every
        /// report this form builds.
        /// </summary>
        private String _list_pr_key;
        /// <summary>
        /// Group-mail table loaded in SetControl. The combo is bound to a copy of it, but
        /// btnSend_Click looks rows up in this original table.
        /// </summary>
        private Dm_Hr_Group_Mail ObContact;
        /// <summary>
        /// The report last built by preview or send; each call replaces it.
        /// </summary>
        private XtraReport ChildReport;

        #region Constructor and SetUp Form

        /// <summary>
        /// Empty Constructor for Design Layout
        /// </summary>
        public FrmHr_Rec_Job_Description_Print()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes false as the last base argument and leaves the contact and send panel visible.
        /// </summary>
        public FrmHr_Rec_Job_Description_Print(GARRERIAMain ftsmain)
            : base(ftsmain, null, CHrEmployee.BASE_TABLE, false)
        {
            InitializeComponent();
            base.LoadLayout();

            this.SetControl();
        }

        /// <summary>
        /// Passes true to the base and hides groupBox, so the contact combo and Send button are not
        /// shown when a key list is given.
        /// </summary>
        public FrmHr_Rec_Job_Description_Print(GARRERIAMain ftsmain, String list_pr_key)
            : base(ftsmain, null, CHrEmployee.BASE_TABLE, true)
        {
            this._list_pr_key = list_pr_key;
            InitializeComponent();
            base.LoadLayout();

            this.groupBox.Visible = false;
            this.SetControl();
        }

        public void SetControl()
        {
            // The combo gets a copy of the table with VL_MAC_DINH and VL_MAIL as its column
            // arguments; btnSend_Click finds the chosen row by matching the combo's edit value
            // against VL_MAC_DINH.
            ObContact = new Dm_Hr_Group_Mail(GARRERIAMain, false);
            cboContact.Set(GARRERIAMain, ObContact.DataTable.Copy(), Dm_Hr_Group_Mail.VL_MAC_DINH, Dm_Hr_Group_Mail.VL_MAIL, ComboComType.TEXT, true);
        }

        #endregion

        #region Event menu


        /// <summary>
        /// Does nothing when no template is selected in listReport.
        /// </summary>
        public override void PreviewTransaction()
        {
            TransactionOutputObject ObTpl = this.listReport.SelectedItem as TransactionOutputObject;
            if (ObTpl != null)
            {
                int list_Sign = 0;

                String SourceFile = GetFile(ObTpl.Pr_Key);
                // The write time is taken before the dialog opens and compared after it closes; if
                // the file was written meanwhile, StoreReportFile saves it back under the template
                // key before the file is deleted.
                DateTime modFileDate = System.IO.File.GetLastWriteTimeUtc(SourceFile);
                ChildReport = new Rpt_Hr_Rec_Job_Description(GARRERIAMain, null, CHrEmployee.BASE_TABLE, SourceFile, list_Sign, this._list_pr_key);
                FrmTranPrintOutput frmOutput = new FrmTranPrintOutput(GARRERIAMain, ChildReport, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult returnValue = frmOutput.ShowDialog();

                if (DateTime.Compare(modFileDate, System.IO.File.GetLastWriteTimeUtc(SourceFile)) != 0)
                {
                    StoreReportFile(ObTpl.Pr_Key, SourceFile);
                }
                // Runs whether or not the file was stored back.
                Functions.FileDelete(SourceFile);
            }
        }

        /// <summary>
        /// Unlike preview, the output form is never shown and the file's write time is not checked,
        /// so changes to the file are not saved back.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject ObTpl = this.listReport.SelectedItem as TransactionOutputObject;

            if (ObTpl != null)
            {
                int list_Sign = 0;

                String SourceFile = GetFile(ObTpl.Pr_Key);
                XtraReport PrintReport;
                
                PrintReport = new Rpt_Hr_Rec_Job_Description(GARRERIAMain, null, CHrEmployee.BASE_TABLE, SourceFile, list_Sign, this._list_pr_key);
                FrmTranPrintOutput frmOutput = new FrmTranPrintOutput(GARRERIAMain, PrintReport, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frmOutput.Close();

                Functions.FileDelete(SourceFile);
            }
        }

        /// <summary>
        /// Requires a contact in cboContact and a template in listReport; otherwise it shows an
        /// error or does nothing.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            string MsgResult = string.Empty;

            string SourceFile = string.Empty;

            //tạo list file bỏ vào thư mục đính kèm để gửi
            ArrayList lstFile = new ArrayList();

            String ls_From = String.Empty;
            String ls_FromPassword = String.Empty;
            String ls_List_Mail = String.Empty;

            //kiểm tra mail
            if (this.cboContact.ComboBox.EditValue == null || this.cboContact.ComboBox.EditValue.ToString() == string.Empty)
            {
                // Returns early, so no query or mail is attempted without a chosen contact.
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKey.MESSAGE_EMAIL_UNSELECT_ERROR, LanguageKey.MESSAGE_EMAIL_UNSELECT_ERROR_DETAIL));
                return;
            }

            //lấy list email đại diện
            DataTable dtContact = this.ObContact.DataTable;
            // Rows.Find needs a primary key on the table, so the key is set on VL_MAC_DINH just
            // before the lookup.
            DataColumn[] dtKey = new DataColumn[1];
            dtKey[0] = this.ObContact.DataTable.Columns[Dm_Hr_Group_Mail.VL_MAC_DINH];
            dtContact.PrimaryKey = dtKey;

            DataRow dtrowContact = this.ObContact.DataTable.Rows.Find(this.cboContact.ComboBox.EditValue.ToString());
            if (dtrowContact != null)
            {
                // The PASSWORD column is used as a "|||"-separated value. When it is longer than 5
                // characters, each separator becomes a line break before it is formatted into the
                // contact query.
                ls_FromPassword = dtrowContact["PASSWORD"].ToString();
                ls_From = dtrowContact[Dm_Hr_Group_Mail.VL_MAIL].ToString();
                if (ls_FromPassword.Length > 5)
                {
                    ls_FromPassword = ls_FromPassword.Replace("|||", "\r\n");
                }
                string query = string.Format(Queries.Get_HR_Contact_By_Group_Mail, Functions.PopulateString(ls_FromPassword));
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                DataTable myDataSet = GARRERIAMain.DbMain.LoadDataTable(cmd, "EMAIL");

                if (myDataSet.Rows.Count > 0)
                {

                    foreach (DataRow drow in myDataSet.Rows)
                    {
                        if (drow["WORK_EMAIL"] != null)
                        {
                            if (drow["WORK_EMAIL"].ToString() != string.Empty)
                            {
                                // Each non-empty WORK_EMAIL is appended followed by "|||". A
                                // DBNull value is not null but gives an empty string, so it is
                                // skipped.
                                ls_List_Mail = String.Concat(ls_List_Mail, drow["WORK_EMAIL"].ToString(), "|||");
                            }

                        }
                    }
                }
                // Any line breaks in the group's mail address become separators too. For example,
                // rows a@x and b@x with address c@x give "a@x|||b@x|||c@x".
                ls_List_Mail = String.Concat(ls_List_Mail, ls_From.Replace("\r\n", "|||"));
                // With no group address the list ends in "|||", which is trimmed, so "a@x|||"
                // becomes "a@x".
                if (ls_From == string.Empty && ls_List_Mail.Length >= 3)
                {
                    ls_List_Mail = ls_List_Mail.Remove(ls_List_Mail.Length - 3);
                }

                // An empty list means no query rows had a work email and the group has no address,
                // so the send error is shown instead.
                if (ls_List_Mail.Length > 0)
                {
                    TransactionOutputObject ObTpl = this.listReport.SelectedItem as TransactionOutputObject;
                    if (ObTpl != null)
                    {
                        SourceFile = GetFile(ObTpl.Pr_Key);
                        DateTime modFileDate = System.IO.File.GetLastWriteTimeUtc(SourceFile);

                        // On Yes a multi-select file dialog opens. Cancelling leaves FileNames
                        // empty, so the mail goes out with no extra attachments.
                        if ((int)GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKey.MESSAGE_CHOOSE_ATTACH_FILE, LanguageKey.MESSAGE_CHOOSE_ATTACH_FILE_DETAIL)) == (int)DialogResult.Yes)
                        {
                            try
                            {
                                string filesource = string.Empty;
                                OpenFileDialog browsefile = new OpenFileDialog();

                                browsefile.Multiselect = true;
                                browsefile.Filter = "All files (*.*)|*.*";
                                browsefile.FilterIndex = 0;
                                DialogResult result = browsefile.ShowDialog();
                                String[] Files = browsefile.FileNames;
                                for (int i = 0; i < Files.Length; i++)
                                {
                                    filesource = Files[i];
                                    int InxAttach = lstFile.Add(filesource);
                                }
                            }
                            catch (Exception ex)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                                // Shows the error text, then rethrows, so the mail is not sent.
                                throw;
                            }
                        }

                        // The CC list is passed as empty, and the returned localized text is shown
                        // whether the send worked or not.
                        GARRERIAMessageBox.ShowInfoMessage(Send_Mail_Out(ls_List_Mail, "", SourceFile, lstFile, ObTpl.Output_Name.ToString()));
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKey.MESSAGE_EMAIL_SEND_ERROR, LanguageKey.MESSAGE_EMAIL_SEND_ERROR_DETAIL));
                }
            }
        }

        /// <summary>
        /// Returns localized success or error text instead of throwing. Any exception, from
        /// settings, report export, addresses or sending, ends in the generic error text.
        /// </summary>
        private String Send_Mail_Out(string ls_List_Mail, string ls_List_Mail_Cc, string SourceFile, ArrayList lstFile, String Output_Name)
        {
            try
            {
                Boolean lb_Send_Exchange = false;
                try
                {
                    // A missing or unparsable Exchange setting leaves the flag false, so SMTP is
                    // used.
                    lb_Send_Exchange = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemKeys.SYSTEM_SEND_BY_EXCHANGE].ToString());
                }
                catch { }

                string _intEmailApp = GARRERIAMain.SystemVars[GARRERIA.Base.Systems.SystemKeys.SYSTEM_EMAIL_APP].ToString();
                string _stringFrom = GARRERIAMain.SystemVars[GARRERIA.Base.Systems.SystemKeys.SYSTEM_EMAIL_SEND].ToString();
                string _stringUserName = GARRERIAMain.SystemVars[GARRERIA.Base.Systems.SystemKeys.SYSTEM_SMTP_ACCOUNT].ToString();
                // Read through Convert.ToInt16, so a port setting above 32767 throws and yields
                // the generic error text.
                int _intPortNumber = Convert.ToInt16(GARRERIAMain.SystemVars[GARRERIA.Base.Systems.SystemKeys.SYSTEM_SMTP_PORT].ToString());
                int _intTimeout = Convert.ToInt32(GARRERIAMain.SystemVars[GARRERIA.Base.Systems.SystemKeys.SYSTEM_SMTP_TIMEOUT].ToString());
                Boolean _intSSLOn = Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIA.Base.Systems.SystemKeys.SYSTEM_ENABLE_SSL]);
                string _stringPassword = Functions.Decrypt(GARRERIAMain.SystemVars[GARRERIA.Base.Systems.SystemKeys.SYSTEM_SMTP_PASSWORD].ToString());

                DateTime modFileDate = System.IO.File.GetLastWriteTimeUtc(SourceFile);
                // Built with sign value 0; its HTML export becomes the mail body.
                ChildReport = new Rpt_Hr_Rec_Job_Description(GARRERIAMain, null, CHrEmployee.BASE_TABLE, SourceFile, 0, this._list_pr_key);
                string message = export_mtb(ChildReport);

                using (System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage())
                {
                    List<System.Net.Mail.Attachment> attachs = new List<System.Net.Mail.Attachment>();

                    // The display name comes from the email application setting, and the address
                    // comes from the sender setting.
                    mail.From = new MailAddress(_stringFrom, _intEmailApp);
                    // Splits on a single '|', so "a@x|||b@x" gives "a@x", "", "", "b@x". Empty
                    // pieces and pieces without '@' are skipped.
                    string[] split_To = ls_List_Mail.Split(new Char[] { '|' });
                    foreach (string s in split_To)
                    {
                        if (s.Length > 0)
                        {
                            if (s.Contains("@"))
                            {
                                mail.To.Add(new MailAddress(s));
                            }

                        }
                    }


                    // btnSend_Click passes an empty CC string, which splits into one empty piece
                    // and adds no CC.
                    string[] split_Cc = ls_List_Mail_Cc.Split(new Char[] { '|' });
                    foreach (string s in split_Cc)
                    {
                        if (s.Length > 0)
                        {
                            if (s.Contains("@"))
                            {
                                mail.CC.Add(new MailAddress(s));
                            }

                        }
                    }


                    mail.Subject = Output_Name;
                    mail.Body = message;
                    mail.IsBodyHtml = true;

                    // Each picked file is opened as an attachment. On the Exchange path they are
                    // collected in attachs; otherwise they go on the message and are disposed
                    // along with it.
                    foreach (String file in lstFile)
                    {
                        Attachment attachment;
                        attachment = new System.Net.Mail.Attachment(file);

                        if (lb_Send_Exchange)
                        {
                            attachs.Add(attachment);                                
                        }
                        else
                        {
                            mail.Attachments.Add(attachment);
                        }
                    }

                    if (lb_Send_Exchange)
                    {
                        // The Exchange path sends the raw "|||"-joined recipient and CC strings,
                        // the subject and the HTML body. Of the MailMessage, only its subject is
                        // used.
                        Sys_SendMail objSendMail = new Sys_SendMail(base.GARRERIAMain,
                             ls_List_Mail,
                             mail.Subject,
                             message)
                        {
                            list_cc = ls_List_Mail_Cc
                        };
                        // A false return value is reported as the generic error text.
                        bool retSendMail = objSendMail.Send_Mail_Multiple_Attachments(attachs, false, true);
                        if (!retSendMail)
                            return GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKey.MESSAGE_ERROR_UNKNOW, LanguageKey.MESSAGE_ERROR_UNKNOW_DETAIL);
                    }
                    else
                    {
                        //Send file
                        SmtpClient smtp = new SmtpClient(_stringUserName);

                        // The SMTP host is the SYSTEM_SMTP_ACCOUNT setting. Credentials pair the
                        // sender address with the decrypted password.
                        smtp.Port = _intPortNumber;
                        smtp.EnableSsl = _intSSLOn;
                        smtp.Timeout = _intTimeout;
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new NetworkCredential(_stringFrom, _stringPassword);
                        // Sets a process-wide callback that accepts a server certificate only when
                        // there are no SSL policy errors; it stays in force for later connections
                        // in the process.
                        ServicePointManager.ServerCertificateValidationCallback =
                            (certSender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                        smtp.Send(mail);
                    }
                }

                // Reached only when no exception occurred and, on the Exchange path, the send
                // returned true.
                return GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKey.MESSAGE_SUCCESS, LanguageKey.MESSAGE_SUCCESS_DETAIL);

            }
            catch (Exception ex)
            {
                return GARRERIAMain.ResourceManager.GetLocalizedText(LanguageKey.MESSAGE_ERROR_UNKNOW, LanguageKey.MESSAGE_ERROR_UNKNOW_DETAIL);
            }
        }

        /// <summary>
        /// Renders the report to HTML in memory and returns it as a string; a null report gives an
        /// empty string.
        /// </summary>
        private string export_mtb(XtraReport ObTpl)
        {
            string ls_mtb = string.Empty;
            if (ObTpl != null)
            {
                MemoryStream stream = new MemoryStream();

                try
                {
                    ObTpl.ExportToHtml(stream);
                    // Exporting leaves the position at the end, so the stream is rewound before
                    // reading it back.
                    stream.Seek(0, SeekOrigin.Begin);
                    ls_mtb = new StreamReader(stream).ReadToEnd();
                }
                catch (GARRERIAException garreriaErrEx)
                {
                    // Only GARRERIAException is caught and rethrown here; other export errors
                    // propagate to Send_Mail_Out's catch.
                    throw garreriaErrEx;
                }
                finally
                {
                    // Runs on success and failure, releasing the memory stream.
                    stream.Close();
                    stream.Flush();
                }
            }
            return ls_mtb;
        }
        #endregion

    }
}
