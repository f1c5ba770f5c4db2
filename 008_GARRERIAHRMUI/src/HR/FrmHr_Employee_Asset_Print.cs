/*
 * Prints, previews and mails an employee asset report built by Rpt_Hr_Em_Assets, on top of the
 * FrmTranPrint base form. The constructor used decides where the report reads from: the manager's
 * whole DataTable, one key with an optional employee filter, or a key list string.
 * PreviewTransaction and PrintTransaction choose a report mode from that state, take the entry
 * selected in listReport, save pending manager edits, and get a template file through GetFile that
 * they delete afterwards. The two mail handlers export a report to HTML and send it either once
 * per employee row or once to a chosen mail group, by SMTP or through Sys_SendMail depending on a
 * system variable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Asset_Print : Base.Forms.FrmTranPrint
    {
        /// <summary>
        /// Supplies the asset DataTable and its table name. It is null when the key-list
        /// constructor is used, which sends PreviewTransaction down the key-list branch.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Hr_Employee_Assets_Manager _hr_employee_assets_manager;
        /// <summary>
        /// A null key selects mode 1 (the whole DataTable) in preview and print; a non-null key
        /// selects mode 2 with this key.
        /// </summary>
        private object _pr_key = null;
        /// <summary>
        /// Holds employee_id as text, set by the keyed constructor; only preview's mode 2 report
        /// receives it. It stays empty when employee_id is null.
        /// </summary>
        private string recipientFilter = string.Empty;
        /// <summary>
        /// Key list text from the last constructor. Preview builds a mode 3 report only when this
        /// text is longer than one character.
        /// </summary>
        private string list_pr_key_temp = string.Empty;

        //-----------------------------------------------------------------
        public FrmHr_Employee_Asset_Print()
        {
            // With no manager and an empty key list, PreviewTransaction on a form built this way
            // keeps the shared ReportTemplate.
            InitializeComponent();
        }
        //-----------------------------------------------------------------
        public FrmHr_Employee_Asset_Print(GARRERIAMain ftsmain, GARRERIA.HRMBusiness.HR.Hr_Employee_Assets_Manager pHr_employee_assets_manager)
            : base(ftsmain, null, "Hr_Employee_Assets", true)
        {
            // Of the constructors that call LoadLayout, only this one leaves groupBox visible, so
            // only here can the mail buttons be clicked.
            InitializeComponent();

            LoadLayout();

            // The mail handlers and preview's mode 1 and mode 2 branches all read this manager.
            _hr_employee_assets_manager = pHr_employee_assets_manager;
        }
        //-----------------------------------------------------------------
        public FrmHr_Employee_Asset_Print(GARRERIAMain ftsmain, GARRERIA.HRMBusiness.HR.Hr_Employee_Assets_Manager pHr_employee_assets_manager
            , object pr_key, object employee_id)
            : base(ftsmain, null, "Hr_Employee_Assets", false)
        {
            _pr_key = pr_key;
            // A null employee_id leaves recipientFilter empty, and that empty text is what
            // preview's mode 2 report then receives.
            if (employee_id != null)
            {
                recipientFilter = employee_id.ToString();
            }

            InitializeComponent();

            LoadLayout();

            // Hides the mail buttons, so cmdSendMail and cmdSelectMail cannot be used from a form
            // opened for one key.
            groupBox.Visible = false;

            _hr_employee_assets_manager = pHr_employee_assets_manager;
        }
        //-----------------------------------------------------------------
        public FrmHr_Employee_Asset_Print(GARRERIAMain ftsmain, object pr_key, object list_pr_key)
            : base(ftsmain, null, "Hr_Employee_Assets", true)
        {
            InitializeComponent();
            _pr_key = pr_key;
            // A null list leaves list_pr_key_temp empty, so preview falls back to the shared
            // ReportTemplate.
            if (list_pr_key != null)
            {
                list_pr_key_temp = list_pr_key.ToString();
            }
            LoadLayout();

            // No manager is passed to this constructor, so the mail buttons are hidden and preview
            // takes the key-list branch.
            groupBox.Visible = false;
        }
        //-----------------------------------------------------------------
        public override void PreviewTransaction()
        {
            // The cast yields null when nothing is selected or the item is of another type, and
            // then preview does nothing.
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject outputObject
                = this.listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;

            if (outputObject != null)
            {
                if (_hr_employee_assets_manager != null)
                {
                    // Saves only when HasChanged reports edits, so an unchanged manager triggers
                    // no update before the report is built.
                    if (this._hr_employee_assets_manager.HasChanged())
                    {
                        this._hr_employee_assets_manager.UpdateData();
                    }
                }

                // GetFile gives a file path for the selected output's key. Its UTC write time is
                // taken now so that a change made while the preview dialog is open can be detected
                // afterwards.
                String xFile = GetFile(outputObject.Pr_Key);
                DateTime begin_change = System.IO.File.GetLastWriteTimeUtc(xFile);

                // Starts as the shared ReportTemplate; every branch below replaces it, except the
                // key-list branch when the list is too short.
                DevExpress.XtraReports.UI.XtraReport tbl_r = GARRERIAMain.ReportTemplate;
                if (_hr_employee_assets_manager != null)
                {
                    if (_pr_key == null)
                    {
                        // Mode 1 hands the report the manager's DataTable itself, together with
                        // its table name.
                        tbl_r = new Rpt_Hr_Em_Assets(this.GARRERIAMain
                            , _hr_employee_assets_manager.hr_employee_assets.TableName
                            , xFile
                            , 1
                            , _hr_employee_assets_manager.hr_employee_assets.DataTable
                            );
                    }
                    else
                    {
                        // Mode 2 passes the single key plus recipientFilter, which is empty unless
                        // an employee_id was given.
                        tbl_r = new Rpt_Hr_Em_Assets(this.GARRERIAMain
                            , _hr_employee_assets_manager.hr_employee_assets.TableName
                            , xFile
                            , 2
                            , _pr_key
                            , recipientFilter
                            );
                    }
                }
                else
                {
                    // A report is built only when the key list is longer than one character.
                    // Otherwise tbl_r remains the shared ReportTemplate from GARRERIAMain.
                    if ((list_pr_key_temp != null))
                    {
                        if (list_pr_key_temp.Length > 1)
                        {
                            if (!string.IsNullOrEmpty(list_pr_key_temp))
                            {
                                // The key list travels in mode 3 as one string boxed to object,
                                // under the fixed table name HR. For a list "12" (length 2) this
                                // branch runs; for "7" (length 1) it does not.
                                tbl_r = new Rpt_Hr_Em_Assets(GARRERIAMain
                                        , "HR", xFile, 3, (object)list_pr_key_temp
                                        );
                            }
                        }
                    }
                }

                // ReportTemplate itself may be null. In that case no dialog opens and the template
                // file is not deleted.
                if (tbl_r != null)
                {
                    // The copy count comes from the txtNoCopy spin editor; a null EditValue
                    // converts to 0.
                    GARRERIA.Base.Forms.FrmTranPrintOutput f
                        = new GARRERIA.Base.Forms.FrmTranPrintOutput(this.GARRERIAMain
                                , tbl_r
                                , false
                                , Convert.ToInt32(txtNoCopy.UpDown.EditValue)
                                );
                    // The dialog is modal, so the write-time check below runs only after the
                    // output dialog closes. The dialog result is not used.
                    System.Windows.Forms.DialogResult resutl = f.ShowDialog();

                    // A different write time means the file was modified while the dialog was
                    // open, so it is stored under the output's key before the local copy is
                    // deleted. Equal times skip the store.
                    int result = DateTime.Compare(begin_change, System.IO.File.GetLastWriteTimeUtc(xFile));
                    if (result != 0)
                    {
                        StoreReportFile(outputObject.Pr_Key, xFile);
                    }
                    GARRERIA.Base.Utilities.Functions.FileDelete(xFile);
                }
            }
        }
        //-----------------------------------------------------------------
        public override void PrintTransaction()
        {
            // Uses the same selection, save and GetFile steps as preview, but makes no write-time
            // check and passes the table name HR.
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject outputObject
                = this.listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;

            if (outputObject != null)
            {
                if (_hr_employee_assets_manager != null)
                {
                    if (this._hr_employee_assets_manager.HasChanged())
                    {
                        this._hr_employee_assets_manager.UpdateData();
                    }
                }

                String xFile = GetFile(outputObject.Pr_Key);

                DevExpress.XtraReports.UI.XtraReport tbl_r = GARRERIAMain.ReportTemplate;
                // Unlike preview, the mode here depends only on _pr_key, and mode 2 receives no
                // recipientFilter.
                if (_pr_key == null)
                {
                    tbl_r = new Rpt_Hr_Em_Assets(this.GARRERIAMain
                        , "HR"
                        , xFile
                        , 1
                        , _hr_employee_assets_manager.hr_employee_assets.DataTable
                        );
                }
                else
                {
                    tbl_r = new Rpt_Hr_Em_Assets(this.GARRERIAMain
                        , "HR"
                        , xFile
                        , 2
                        , _pr_key
                        );
                }

                // The output form is created with the report and copy count, then closed without
                // being shown.
                GARRERIA.Base.Forms.FrmTranPrintOutput f
                    = new GARRERIA.Base.Forms.FrmTranPrintOutput(this.GARRERIAMain
                            , tbl_r
                            , false
                            , Convert.ToInt32(txtNoCopy.UpDown.EditValue)
                            );
                f.Close();
                // The template file is deleted unconditionally; nothing is stored back here.
                GARRERIA.Base.Utilities.Functions.FileDelete(xFile);
            }
        }
        //-----------------------------------------------------------------
        private void cmdSendMail_Click(object sender, EventArgs e)
        {
            // Sends one HTML mail per employee row and writes each row's outcome into its
            // notify_detail column. Inside the try, the wait dialog is closed on both the success
            // path and the exception path.
            DevExpress.Utils.WaitDialogForm waitDialog = null;

            // Any answer but Yes leaves the method without touching data.
            if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("T910001", "T910004")) == DialogResult.Yes)
            {
                waitDialog = new DevExpress.Utils.WaitDialogForm("Đồng bộ thông tin, vui lòng đợi..."
                        , this.GARRERIAMain.ResourceManager.GetLocalizedText("T900008", string.Empty)
                        , new Size(300, 50)
                        );

                GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject outputObject
                    = this.listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;
                if (outputObject != null)
                {
                    // A missing or non-boolean SendModeEmailkit value is swallowed by the empty
                    // catch and leaves SMTP mode selected.
                    bool isSendModeEmailkit_Google = false;
                    try
                    {
                        isSendModeEmailkit_Google = Convert.ToBoolean(this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.SendModeEmailkit].ToString());
                    }
                    catch { }

                    // xFile is the template passed to every per-row report in the loop.
                    String xFile = GetFile(outputObject.Pr_Key);
                    DateTime begin_change = System.IO.File.GetLastWriteTimeUtc(xFile);

                    // The SMTP settings are read before the try block, so a port value that is not
                    // a number, or is above 32767 (ToInt16), throws here instead of reaching the
                    // error message below.
                    string smtpserver = this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.MailServer].ToString();
                    string mailuser = this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.MailID].ToString();
                    string mailpass = Functions.Decrypt(this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.MailPWD].ToString());
                    int port = System.Convert.ToInt16(this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.MailServerPort].ToString());
                    string sndname = this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.CompanyName].ToString();

                    DevExpress.XtraReports.UI.XtraReport tbl_r = this.GARRERIAMain.ReportTemplate;
                    try
                    {
                        string lv_ToMail = string.Empty;
                        string lv_CCMail = string.Empty;
                        string lv_MailName = string.Empty;
                        string lv_Subject = string.Empty;
                        // These locals are declared outside the loop, but every one is read again
                        // for each row, so no value carries over between rows.
                        bool lv_IsSend_Mail = true;

                        foreach (System.Data.DataRow r in _hr_employee_assets_manager.hr_employee_assets.DataTable.Rows)
                        {
                            // Deleted rows are skipped, because reading fields of a deleted
                            // DataRow throws.
                            if (r.RowState != System.Data.DataRowState.Deleted)
                            {
                                // employee_id is wrapped in single quotes, so 105 becomes '105',
                                // and that quoted text is what the mode 4 report receives.
                                lv_ToMail = r["employee_id"].ToString();
                                lv_ToMail = "'" + lv_ToMail + "'";

                                lv_Subject = r["notify_title"].ToString();
                                lv_MailName = r["full_name"].ToString();
                                // Convert.ToBoolean throws on a DBNull value, and the outer catch
                                // then reports an error for the whole run.
                                lv_IsSend_Mail = Convert.ToBoolean(r["is_send_mail"]);
                                lv_CCMail = r["employee_mail"].ToString();

                                if (lv_IsSend_Mail == true)
                                {
                                    if (lv_ToMail != string.Empty)
                                    {
                                        // The recipient address is employee_mail. It must be
                                        // longer than 7 characters and contain '@'; a 7-character
                                        // address fails the length test and falls through to the
                                        // not-sent note written below.
                                        if (lv_CCMail.Length > 7)
                                        {
                                            if (lv_CCMail.Contains("@"))
                                            {
                                                // Each qualifying row gets its own mode 4 report,
                                                // built from the same xFile.
                                                Rpt_Hr_Em_Assets rptviewer = new Rpt_Hr_Em_Assets(this.GARRERIAMain
                                                                                                , _hr_employee_assets_manager.hr_employee_assets.TableName
                                                                                                , xFile
                                                                                                , 4
                                                                                                , (object)lv_ToMail
                                                                                            );

                                                // Instantiate a new MailMessage
                                                System.Net.Mail.MailMessage mMailMessage = new System.Net.Mail.MailMessage();

                                                // Set the sender address of the mail message
                                                mMailMessage.From = new System.Net.Mail.MailAddress(mailuser, sndname);

                                                // Despite the CC name, employee_mail is the only To
                                                // recipient, addressed with the row's full_name.
                                                mMailMessage.To.Add(new System.Net.Mail.MailAddress(lv_CCMail, lv_MailName));

                                                // Set the subject of the mail message
                                                mMailMessage.Subject = outputObject.ToString() + " - " + lv_MailName;

                                                mMailMessage.IsBodyHtml = true;

                                                // Prepare stream
                                                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                                                // Export report to stream

                                                rptviewer.ExportToHtml(stream, null);

                                                // Move the position of the stream pointer to the beginning
                                                long v = stream.Seek(0, System.IO.SeekOrigin.Begin);
                                                // Instantiate new instance of a stream reader, that reads from the memory stream
                                                System.IO.StreamReader reportStreamReader = new System.IO.StreamReader(stream);
                                                // The report is exported as HTML into memory,
                                                // rewound by the Seek above, and read back as the
                                                // mail body; without the rewind the reader would
                                                // start at the end and return an empty string.
                                                string reportBody = reportStreamReader.ReadToEnd();

                                                // Set the body of the mail message as the content of the stream reader
                                                mMailMessage.Body = reportBody;

                                                // In MailKit mode Sys_SendMail receives the address,
                                                // subject and body separately, and its result does
                                                // not change the row's notify_detail.
                                                if (isSendModeEmailkit_Google)
                                                {
                                                    string to_mail = lv_CCMail;
                                                    bool result = new ShareBusiness.HR.Sys_SendMail(this.GARRERIAMain, to_mail, outputObject.ToString() + " - " + lv_MailName, reportBody).Send_MailKit(true);
                                                }
                                                else
                                                {
                                                    // Instantiate a SMTPClient for send mail
                                                    System.Net.Mail.SmtpClient mSmtpClient = new System.Net.Mail.SmtpClient(smtpserver);
                                                    // SSL is enabled for this client, and the
                                                    // credentials come from the MailID and MailPWD
                                                    // variables.
                                                    mSmtpClient.Port = port;
                                                    mSmtpClient.Credentials = new System.Net.NetworkCredential(mailuser, mailpass);
                                                    mSmtpClient.EnableSsl = true;

                                                    // Trigger the mail sending process
                                                    try
                                                    {
                                                        // Success and failure each write a localized text
                                                        // into notify_detail and call EndEdit. A send
                                                        // failure is caught here, so it does not stop the
                                                        // later rows.
                                                        mSmtpClient.Send(mMailMessage);
                                                        r["notify_detail"] = this.GARRERIAMain.ResourceManager.GetLocalizedText("T900009", string.Empty);
                                                        r.EndEdit();
                                                        stream.Close();
                                                        stream.Flush();
                                                    }
                                                    catch
                                                    {
                                                        r["notify_detail"] = this.GARRERIAMain.ResourceManager.GetLocalizedText("T900010", string.Empty);
                                                        r.EndEdit();
                                                        stream.Close();
                                                        stream.Flush();
                                                    }
                                                }
                                                // continue skips the not-sent note below; rows whose
                                                // is_send_mail is true but whose employee_mail fails
                                                // the checks reach that note.
                                                continue;
                                            }
                                        }
                                        r["notify_detail"] = this.GARRERIAMain.ResourceManager.GetLocalizedText("T900011", string.Empty);
                                        r.EndEdit();
                                    }
                                }
                            }
                        }

                        // The manager's EndEdit runs only when HasChanged reports the row edits
                        // made above.
                        if (_hr_employee_assets_manager.HasChanged())
                        {
                            _hr_employee_assets_manager.EndEdit();
                        }

                        if (waitDialog != null)
                        {
                            waitDialog.Hide();
                            waitDialog.Dispose();
                        }

                        // The completion message appears even when some sends failed; the result
                        // for each row is shown only in notify_detail.
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("T900004", "T900015"));
                    }
                    catch (Exception ex)
                    {
                        // Any exception, such as a bad is_send_mail value, ends the loop. Rows
                        // already processed keep the notify_detail text written for them.
                        if (waitDialog != null)
                        {
                            waitDialog.Hide();
                            waitDialog.Dispose();
                        }

                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("T900012", "T900013"));
                        this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one mode 2 report for _pr_key as a single message to every address picked in the
        /// group mail list.
        /// </summary>
        private void cmdSelectMail_Click(object sender, EventArgs e)
        {
            bool isSendModeEmailkit_Google = false;
            try
            {
                isSendModeEmailkit_Google = Convert.ToBoolean(this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.SendModeEmailkit].ToString());
            }
            catch { }

            String list_mail = string.Empty;
            FrmDm_Hr_Group_Mail_List frm_Mail = new FrmDm_Hr_Group_Mail_List(this.GARRERIAMain, true);
            // Cancelling the picker leaves list_mail empty. The method then shows a message and
            // returns before asking for confirmation.
            if (frm_Mail.ShowDialog() == DialogResult.OK)
            {
                list_mail = frm_Mail.list_mail;
            }

            if (list_mail == string.Empty)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("T900027", "T900031"));
                return;
            }

            DevExpress.Utils.WaitDialogForm waitDialog = null;

            if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("T910001", "T910004")) == DialogResult.Yes)
            {
                waitDialog = new DevExpress.Utils.WaitDialogForm("Đồng bộ thông tin, vui lòng đợi..."
                        , this.GARRERIAMain.ResourceManager.GetLocalizedText("T900008", string.Empty)
                        , new Size(300, 50)
                        );

                GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject outputObject
                    = this.listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;
                if (outputObject != null)
                {
                    String xFile = GetFile(outputObject.Pr_Key);
                    DateTime begin_change = System.IO.File.GetLastWriteTimeUtc(xFile);

                    string smtpserver = this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.MailServer].ToString();
                    string mailuser = this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.MailID].ToString();
                    string mailpass = Functions.Decrypt(this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.MailPWD].ToString());
                    int port = System.Convert.ToInt16(this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.MailServerPort].ToString());
                    string sndname = this.GARRERIAMain.SystemVars[GARRERIA.Base.Utilities.SystemVariableKeys.CompanyName].ToString();
                    string to_mail = list_mail;
                    // The picker returns one semicolon-separated string, and each entry is parsed
                    // below.
                    string[] cc_mail_array = to_mail.Split(new char[] { ';' });

                    DevExpress.XtraReports.UI.XtraReport tbl_r = this.GARRERIAMain.ReportTemplate;
                    try
                    {
                        // Mode 2 here uses _pr_key without recipientFilter.
                        tbl_r = new Rpt_Hr_Em_Assets(this.GARRERIAMain
                                    , _hr_employee_assets_manager.hr_employee_assets.TableName
                                    , xFile
                                    , 2
                                    , _pr_key
                                );

                        // Instantiate a new MailMessage
                        System.Net.Mail.MailMessage mMailMessage = new System.Net.Mail.MailMessage();

                        // Set the sender address of the mail message
                        mMailMessage.From = new System.Net.Mail.MailAddress(mailuser, sndname);

                        string lv_CCMail = string.Empty;

                        foreach (string item in cc_mail_array)
                        {
                            // An entry is used only if '@' appears after index 5, so at least six
                            // characters must come before it. An entry without '@' gives -1 and is
                            // skipped.
                            if (item.IndexOf("@") > 5)
                            {
                                // Entries are pipe-separated. With three or more parts, the second
                                // is the address and the third the name; with two, the first is
                                // the address and the second the name. An entry with no '|' has
                                // one part, so array[1] throws and the outer catch reports it.
                                string[] array = item.Split('|');
                                if (array.Length > 2)
                                {
                                    mMailMessage.To.Add(new System.Net.Mail.MailAddress(array[1], array[2]));
                                }
                                else
                                {
                                    mMailMessage.To.Add(new System.Net.Mail.MailAddress(array[0], array[1]));
                                }
                            }
                        }

                        // Set the subject of the mail message
                        mMailMessage.Subject = outputObject.ToString() + " - " + DateTime.Today.ToShortDateString();
                        mMailMessage.IsBodyHtml = true;

                        // Prepare stream
                        System.IO.MemoryStream stream = new System.IO.MemoryStream();
                        // Export report to stream

                        tbl_r.ExportToHtml(stream, null);

                        // Move the position of the stream pointer to the beginning
                        long v = stream.Seek(0, System.IO.SeekOrigin.Begin);
                        // Instantiate new instance of a stream reader, that reads from the memory stream
                        System.IO.StreamReader reportStreamReader = new System.IO.StreamReader(stream);
                        string reportBody = reportStreamReader.ReadToEnd();

                        // Set the body of the mail message as the content of the stream reader
                        mMailMessage.Body = reportBody;

                        if (isSendModeEmailkit_Google)
                        {
                            // MailKit mode passes the raw list string to Sys_SendMail, not the
                            // parsed addresses.
                            bool result = new ShareBusiness.HR.Sys_SendMail(this.GARRERIAMain, to_mail, outputObject.ToString() + " - " + DateTime.Today.ToShortDateString(), reportBody).Send_MailKit(true);
                        }
                        else
                        {
                            System.Net.Mail.SmtpClient mSmtpClient = new System.Net.Mail.SmtpClient(smtpserver);
                            mSmtpClient.Port = port;
                            mSmtpClient.Credentials = new System.Net.NetworkCredential(mailuser, mailpass);
                            mSmtpClient.EnableSsl = true;

                            try
                            {
                                // A failed SMTP send is caught here. The localized text is only
                                // stored in a local, so the success message below still appears.
                                mSmtpClient.Send(mMailMessage);
                                stream.Close();
                                stream.Flush();
                            }
                            catch
                            {
                                string Error = this.GARRERIAMain.ResourceManager.GetLocalizedText("T900010", string.Empty);
                                stream.Close();
                                stream.Flush();
                            }
                        }

                        if (waitDialog != null)
                        {
                            waitDialog.Hide();
                            waitDialog.Dispose();
                        }

                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("T900004", "T900015"));
                    }
                    catch (Exception ex)
                    {
                        if (waitDialog != null)
                        {
                            waitDialog.Hide();
                            waitDialog.Dispose();
                        }

                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("T900012", "T900013"));
                        this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// When disposing, designer components are released before the base form disposes its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
