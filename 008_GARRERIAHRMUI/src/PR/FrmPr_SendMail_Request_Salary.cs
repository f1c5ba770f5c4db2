/*
 * Adds two actions to the transaction print form for a salary-request report: importing an Excel
 * file as a mail attachment, and emailing the report. Import uploads the chosen file by FTP or to
 * a LAN share, depending on m_Ftp. It then records the server path in a Job_Tran_File_Attach row
 * under a condition string built from mType and the start and end dates. Send Mail loads
 * recipients from Job_Tran_Config and renders the report to HTML for each one. It attaches every
 * file recorded under that same condition and sends through SMTP using settings held on
 * GARRERIAMain.
 */
#region Using Directives
using System;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.ComponentModel ;
using System.Drawing;
using System.Windows.Forms ;
using System.Net;
using DevExpress.XtraReports.UI ;
using DevExpress.Utils ;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems ;
using GARRERIA.Base.Forms ;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.PR ;
using GARRERIA.HRMBusiness.OfficeManagement;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Diagnostics;
#endregion
namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// The constructor's mType and date range are shared state: import writes them into the
    /// attachment condition and send reads attachments back by the same condition, so both must see
    /// the same values.
    /// </summary>
    public class FrmPr_SendMail_Request_Salary : FrmTranPrint
	{
        #region Fields
        /// <summary>
        /// Created fresh on each Send Mail click and hidden and disposed on both the success and
        /// error paths.
        /// </summary>
        private WaitDialogForm fWait;
        /// <summary>
        /// Holds the report most recently built by preview or send; each call replaces it.
        /// </summary>
        private XtraReport rpt;
        /// <summary>
        /// Selects the upload route in cmdImport_Click: true uploads by FTP, any other value goes
        /// through the LAN share manager.
        /// </summary>
        private bool m_Ftp;
        /// <summary>
        /// Set to true at the end of every import click, including when the file dialog is
        /// cancelled.
        /// </summary>
        private bool CheckChangedData;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSendmail;
        private GARRERIA.Base.Controls.GARRERIAButton cmdImportFile;
        /// <summary>
        /// First part of the attachment condition string, so it decides which imported files a send
        /// picks up.
        /// </summary>
        public string mType = string.Empty;
        /// <summary>
        /// Both dates default to today and are formatted dd/MM/yyyy into the attachment condition.
        /// </summary>
        private DateTime m_Start_Date = DateTime.Today;
        private DateTime m_End_Date = DateTime.Today;
        #endregion
		#region Constructors
        /// <summary>
        /// Only builds the controls: mType stays empty, both dates stay today, and no layout is
        /// loaded.
        /// </summary>
        public FrmPr_SendMail_Request_Salary()
		{
			InitializeComponent() ;
		}
		
		/// <summary>
		/// The fields are assigned before InitializeComponent and LoadLayout, so they are already
		/// set when the layout loads.
		/// </summary>
		public FrmPr_SendMail_Request_Salary( GARRERIAMain ftsmain, string mType, DateTime Start_Date, DateTime End_Date)
			:base(ftsmain, null, PrSendMailResource._Request_Salary, true)
		{
            m_Start_Date = Start_Date;
            m_End_Date = End_Date;
            this.mType = mType;
            InitializeComponent();
            LoadLayout();
            groupBox.Visible = true;
        }
		#endregion
		#region Methods
		/// <summary>
		/// Builds the report from the selected item's file with the salary-slip layout and an empty
		/// user, then prints or previews it. If the file's UTC write time differs after printing,
		/// the file is stored back under the item key. The local copy is deleted either way.
		/// </summary>
		public override void PreviewTransaction() 
		{
			TransactionOutputObject transObj = listReport.SelectedItem as TransactionOutputObject ;
			if (transObj != null) 
			{
				string XMLPath = GetFile(transObj.Pr_Key) ;
				DateTime dtAccessreport = File.GetLastWriteTimeUtc(XMLPath) ; 
                rpt = new Rpt_Pr_SendMail_Request_Confirm_Salary(GARRERIAMain, PrSendMailResource._Request_Salary,
                        XMLPath, PrRptResource._Rpt_Pr_Salary_Slip, mType, "",m_Start_Date,m_End_Date);
				if ( rpt != null ) 
				{
					FrmTranPrint.PrintOutput( GARRERIAMain, rpt, chkIsPreview.Checked, Convert.ToInt32(txtNoCopy.UpDown.EditValue) ) ;
					if ( DateTime.Compare(dtAccessreport,File.GetLastWriteTimeUtc(XMLPath)) != 0) 
						StoreReportFile(transObj.Pr_Key, XMLPath) ;
					Functions.FileDelete(XMLPath) ;
				}
			}
		}
        /// <summary>
        /// Returns an empty string for a null report. Otherwise it exports HTML into memory and
        /// reads it back as one string.
        /// </summary>
        private string ConverttoHTML(XtraReport rpt)
        {
            string content = string.Empty;
            if (rpt != null)
            {
                MemoryStream stream = new MemoryStream();
                try
                {
                    rpt.ExportToHtml(stream);
                    // Rewinds the stream after the export; without this the reader would start at
                    // the end and return nothing.
                    long pos = stream.Seek(0, SeekOrigin.Begin);
                    content = new StreamReader(stream).ReadToEnd(); // read the contents of the file into a string
                }
                catch (GARRERIAException ex)
                {
                    throw ex;
                }
                finally
                {
                    stream.Close();
                    stream.Flush();
                }
            }
            return content;
        }


        /// <summary>
        /// This constant is the last folder in the import path and is also formatted into the FTP
        /// address, so uploads from both routes land under it.
        /// </summary>
        private string GetTeamapplicationUID()
        {
            return PRConstants._Pr_Salary_Mail;
        }

        private string GetIPAddress()
        {
            return GARRERIAMain.m_IP.ToString();
        }

        private string GetAccSendMail()
        {
            return GARRERIAMain.m_SentMail.ToString();
        }

        /// <summary>
        /// The mail password is held encrypted on GARRERIAMain and decrypted here, just before it
        /// is passed to an upload call.
        /// </summary>
        private string GetPassSendMail()
        {
            return GARRERIA.Base.Utilities.Functions.Decrypt(GARRERIAMain.m_PassMail.ToString());
        }

        private bool GetIsSendMail()
        {
            return Convert.ToBoolean(GARRERIAMain.m_IsMail);
        }

        /// <summary>
        /// Builds and sends one message holding at most one To and one CC address. The body is the
        /// request-confirm report rendered for the given user id and converted to HTML.
        /// </summary>
        private void SendMail(string toList, string cc, string XMLPath, string user)
        {
            string FromEmail = string.Format("{0}", GARRERIAMain.m_SentMail);
            string CompanyName = string.Format("{0}", GARRERIAMain.m_ConfigCompanyName);
            DateTime date = File.GetLastWriteTimeUtc(XMLPath);

            rpt = new Rpt_Pr_SendMail_Request_Confirm_Salary(GARRERIAMain, PrSendMailResource._Request_Salary,
                    XMLPath, PrRptResource._Rpt_Pr_Request_Confirm_Salary, mType, user, m_Start_Date, m_End_Date);

            string ContentMail = ConverttoHTML(rpt);

            string smtpAddress = GARRERIAMain.m_SMTP;
            // Convert.ToInt16 throws OverflowException for ports above 32767; cmdSendMail_Click's
            // catch then reports it.
            int portNumber = Convert.ToInt16(GARRERIAMain.m_Port);
            // SmtpClient.Timeout is measured in milliseconds, so the configured value is read in
            // those units.
            int Timeout = Convert.ToInt32(GARRERIAMain.m_TimeOutMail);
            bool enableSSl = Convert.ToBoolean(GARRERIAMain.m_IsSSL);
            string Password = GARRERIA.Base.Utilities.Functions.Decrypt(string.Format("{0}", GARRERIAMain.m_PassMail));
            MailMessage mail = new MailMessage();
            mail.From = new MailAddress(FromEmail, CompanyName);
            if (toList.Length > 10)
            {
                if (toList.Contains("@"))
                {
                    mail.To.Add(new MailAddress(toList));
                }
            }
            if (cc.Length > 10)
            {
                if (cc.Contains("@"))
                {
                    mail.CC.Add(new MailAddress(cc));
                }
            }
            // With no usable address, the method returns before the confirmation prompt and sends
            // nothing, although the report has already been rendered.
            if (mail.To.Count == 0 && mail.CC.Count == 0)
            {
                return;
            }
            mail.Body = ContentMail;
            mail.IsBodyHtml = true;
            // The user confirms each message on its own; answering No skips only this recipient.
            if ((int)GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(PrSendMailResource._BeginSending, PrSendMailResource._titleMsg)) == (int)DialogResult.Yes)
            {
                // add him/her in recipients
                #region SengMail
                GARRERIA.HRMBusiness.OfficeManagement.Job_Tran_File_Attach file_attach = new GARRERIA.HRMBusiness.OfficeManagement.Job_Tran_File_Attach(base.GARRERIAMain, false);
                // Queries with the same job_tran_id that cmdImport_Click writes, so only files
                // imported there are found.
                file_attach.job_tran_id = PrTransactionObjectType.Pr_Request_Leave;
                string condition = OfficeMenagementResouce.cdtJobTran_Attich;
                // The condition is mType, separator, start date, separator, end date, which is the
                // same string import stores. It is passed through PopulateString before being
                // appended to the base condition.
                file_attach.Condittion = string.Concat(condition
                 ,
                Functions.PopulateString(string.Concat(
                new string[]
                {
                        this.mType,
                        PRDefaultValue._DefaultSQLTimespan,
                        this.m_Start_Date.ToString("dd/MM/yyyy"),
                        PRDefaultValue._DefaultSQLTimespan,
                        this.m_End_Date.ToString("dd/MM/yyyy")
                })));
                file_attach.LoadData();
                // When nothing matches, an error message is shown but the mail is still sent
                // without attachments.
                if (file_attach.DataTable.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in file_attach.DataTable.Rows)
                    {
                        // Only rows with a non-empty ServerFullPath become attachments; the path is
                        // the server copy recorded at import.
                        if (row[OfficeMenagementResouce.ServerFullPath] != null)
                        {
                            if (row[OfficeMenagementResouce.ServerFullPath].ToString() != String.Empty)
                            {
                                Attachment attachment = new Attachment(row[OfficeMenagementResouce.ServerFullPath].ToString(), MediaTypeNames.Application.Octet);
                                mail.Attachments.Add(attachment);
                            }
                        }
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(OfficeMenagementResouce.msgTranInException,
                        OfficeMenagementResouce.caption_table_attached_file));

                }
                #endregion
                // A new client is created for every message and authenticates with the sender
                // address and the decrypted password.
                SmtpClient smtp = new SmtpClient(smtpAddress);
                smtp.Port = portNumber;
                smtp.EnableSsl = enableSSl;
                smtp.Timeout = Timeout;
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(FromEmail, Password);

                // A failure here propagates to cmdSendMail_Click, which stops all remaining
                // recipients.
                smtp.Send(mail);
            }
        }

        /// <summary>
        /// Sends one message per recipient row and reports the elapsed time as HH_mm_ss when
        /// finished.
        /// </summary>
        private void cmdSendMail_Click(object sender, EventArgs e)
        {
            fWait = new WaitDialogForm(
                           GARRERIAMain.ResourceManager.GetString(LookupResource._waitFormCaption),
                           GARRERIAMain.ResourceManager.GetString(LookupResource._waitFormDescription1), new Size(220, 60));
            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            string Team;
            try
            {
                watch.Start();
                TransactionOutputObject transObj = listReport.SelectedItem as TransactionOutputObject;
                if (transObj != null)
                {
                    string XMLPath = GetFile(transObj.Pr_Key);
                    string teamapplicationUid = string.Empty;
                    HRMBusiness.JobOfferManagement.Job_Tran_Config config = new GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config(GARRERIAMain, false)
                    {
                        Condittion = JobOfferMgnResource.e_cdtGetbyUID_Job_Tran_Config,
                    };
                    config.LoadData();
                    // Reads only the first config row. An empty table throws, and the catch below
                    // reports it. The MailTo and CC columns each hold a key that GetListMailInfo
                    // expands into employee rows.
                    teamapplicationUid = config.DataTable.Rows[0][JobOfferMgnResource.e_fldMailTo].ToString();
                    Team = config.DataTable.Rows[0][JobOfferMgnResource.e_fldCC].ToString();
                    System.Data.DataRow[] drr_Employee = HRMBusiness.PR.Pr_Employee_Salary.GetListMailInfo(GARRERIAMain, teamapplicationUid);
                    System.Data.DataRow[] drr_Team = HRMBusiness.PR.Pr_Employee_Salary.GetListMailInfo(GARRERIAMain, Team);
                    // Rows from the CC key are sent as To recipients, and rows from the MailTo key
                    // are sent as CC recipients. Each row gets its own message, confirmation
                    // prompt and attachment lookup.
                    if (drr_Team.Length != 0)
                    {
                        foreach (System.Data.DataRow row in drr_Team)
                        {
                            SendMail(row["a_Private_Email_"].ToString(), "", XMLPath, row["employee_id"].ToString());
                        }
                    }
                    if (drr_Employee.Length != 0)
                    {
                        foreach (System.Data.DataRow row in drr_Employee)
                        {
                            SendMail("", row["a_Private_Email_"].ToString(), XMLPath, row["employee_id"].ToString());
                        }
                    }
                }
                // Also reached when no list item is selected; in that case the finish message
                // appears with nothing sent.
                fWait.Hide();
                fWait.Dispose();
                watch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(PrSendMailResource._EndSending,PrSendMailResource._titleMsg, 
                               watch.Elapsed.ToString(HRMMessage.HH_mm_ss)));


            }
            catch (Exception ex)
            {
                // The error is shown before the wait dialog closes, so both stay visible together
                // until the message is dismissed.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                fWait.Hide();
                fWait.Dispose();
                watch.Stop();
            }
        }

        /// <summary>
        /// Uploads one chosen Excel file and records it as an attachment for the current type and
        /// date range.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            
            try
            {
                string ext = string.Empty;
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Excel File|*.xls;*.xlsx"; 
                dlg.FilterIndex = 1;
                DialogResult dr = dlg.ShowDialog();
                int Buffer = 0;
                int TimeOut = 0;
                string FullPath = string.Empty;

                // A missing, unparsable or zero setting falls back to 150 for the buffer and 360
                // for the timeout.
                int.TryParse(GARRERIAMain.m_Buffer.Trim(), out Buffer);
                if (Buffer == 0)
                {
                    Buffer = 150;
                }

                int.TryParse(GARRERIAMain.m_TimeOutFTP.Trim(), out TimeOut);
                if (TimeOut == 0)
                {
                    TimeOut = 360;
                }
                if (dr == DialogResult.OK)
                {
                    if (m_Ftp == true)
                    {
                        ext = Path.GetExtension(dlg.FileName);
                        FileInfo fInfo = new FileInfo(dlg.FileName);
                        string remoteDirectory = string.Format("{0}\\{1}", Functions.GetPathName(), JobOfferMgnUtils.REQUEST_SALARY);
                        string remoteDirectory2 = string.Format("{0}\\{1}\\{2:yyyy-MM}\\{3}", remoteDirectory, JobOfferMgnUtils.Tran_File_Attach, DateTime.Now, GetTeamapplicationUID());                                                                                         
                        var dirInfo = Directory.CreateDirectory(remoteDirectory2);
                        Guid Id = Guid.NewGuid();                        
                        string destFilePath = Path.Combine(remoteDirectory2, Path.GetFileName(dlg.FileName));
                        // storing in server
                        FullPath = FTP_ManagerBase.Upload(
                                      string.Format(OfficeMenagementResouce._ftpaddress, GetIPAddress(), GetTeamapplicationUID()),
                                      dlg.FileName,
                                      GetAccSendMail(),
                                      GetPassSendMail(),
                                      GetIsSendMail(),
                                      Id,
                                      ""
                                   );
                        // Takes the file name without folder or extension. For C:\data\pay.xlsx,
                        // the last backslash is at 7 and ext is ".xlsx" (length 5), so
                        // Substring(8, 16-5-7-1=3) gives "pay".
                        int pointIndex = dlg.FileName.LastIndexOf('\\');
                        string strFileComment = dlg.FileName.Substring(pointIndex + 1, dlg.FileName.Length - ext.Length - pointIndex - 1);
                      
                    }
                    else if (m_Ftp != true)
                    {
                        // The LAN manager copies the file to the server and returns the stored
                        // path.
                        ext = Path.GetExtension(dlg.FileName);
                        FileInfo fInfo = new FileInfo(dlg.FileName);
                        // storing in server
                        FullPath = new ShareBusiness.HR.Lan_Manager.Lan_ManagerBase(
                                           GetTeamapplicationUID(),
                                           dlg.FileName,
                                           GetIPAddress(),
                                           GetAccSendMail(),
                                           GetPassSendMail()
                            
                            ).FileUpload(); // Add file into server
                        int pointIndex = dlg.FileName.LastIndexOf('\\');
                        string strFileComment = dlg.FileName.Substring(pointIndex + 1, dlg.FileName.Length - ext.Length - pointIndex - 1);
                       
                    }

                    // The new row uses the same job_tran_id and condition that SendMail queries,
                    // so the file is attached to later sends for this type and range.
                    GARRERIA.HRMBusiness.OfficeManagement.Job_Tran_File_Attach file_attach = new GARRERIA.HRMBusiness.OfficeManagement.Job_Tran_File_Attach(base.GARRERIAMain, false);
                    System.Data.DataRow Row = file_attach.AddNew();
                    Row[OfficeMenagementResouce._fldId] = Guid.Empty;
                    Row[PRSQLField.job_tran_id] = PrTransactionObjectType.Pr_Request_Leave;
                    Row[HRSQLField.FN_EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
                    Row[OfficeMenagementResouce.FullPath] = dlg.FileName;
                    Row[OfficeMenagementResouce.ServerFullPath] = FullPath;
                    Row[OfficeMenagementResouce._fldIsCopyFTP] = 1;
                    // Stored without the PopulateString call that SendMail applies when querying.
                    Row[HRSQLField.Condittion] = string.Concat(
                        new string[]
                        {
                            this.mType,
                            PRDefaultValue._DefaultSQLTimespan,
                            this.m_Start_Date.ToString("dd/MM/yyyy"),
                            PRDefaultValue._DefaultSQLTimespan,
                            this.m_End_Date.ToString("dd/MM/yyyy")
                        });
                        Row[HRSQLField.Comment] = GARRERIAMain.ResourceManager.GetLocalizedText(PrRptResource._Daily_Employee_Leave_Time_Activity,
                        PrRptResource._A_Request_Salary);
                        // EndEdit commits the row's values before UpdateData writes the table
                        // back.
                        Row.EndEdit();
                        file_attach.UpdateData();

                }
                this.CheckChangedData = true ; 
            }
            catch (Exception lo)
            {
                // Shows the full exception text, then rethrows with the original stack, so the
                // error still leaves the click handler.
                GARRERIAMessageBox.ShowErrorMessage(lo.ToString());
                throw;
            }
        }

       
        #endregion
        /// <summary>
        /// Adds the Send Mail and Import buttons to the command group, wires their Click handlers
        /// and styles the inherited buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_SendMail_Request_Salary));
            this.cmdSendmail = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdImportFile = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(480, 380);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Controls.Add(this.cmdImportFile);
            this.groupCommand.Controls.Add(this.cmdSendmail);
            this.groupCommand.Location = new System.Drawing.Point(0, 360);
            this.groupCommand.Size = new System.Drawing.Size(834, 48);
            this.groupCommand.Controls.SetChildIndex(this.cmdPrint, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdPreview, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdDelete, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdImport, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdExport, 0);
            this.groupCommand.Controls.SetChildIndex(this.txtNoCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdSendmail, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdImportFile, 0);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            this.cmdPrint.Appearance.Options.UseTextOptions = true;
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            this.cmdPreview.Appearance.Options.UseTextOptions = true;
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.Appearance.Options.UseTextOptions = true;
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.Appearance.Options.UseTextOptions = true;
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            this.cmdImport.Appearance.Options.UseTextOptions = true;
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.SimpleFull;
            this.groupBox.Location = new System.Drawing.Point(0, 360);
            this.groupBox.LookAndFeel.SkinName = "Blue";
            this.groupBox.Size = new System.Drawing.Size(856, 48);
            // 
            // cmdSendMail
            // 
            this.cmdSendmail.Appearance.Options.UseTextOptions = true;
            this.cmdSendmail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.cmdSendmail.HelpText = "";
            this.cmdSendmail.Image = ((System.Drawing.Image)(resources.GetObject("cmdSendMail.Image")));
            this.cmdSendmail.Location = new System.Drawing.Point(214, 8);
            this.cmdSendmail.Name = "cmdSendMail";
            this.cmdSendmail.Size = new System.Drawing.Size(150, 28);
            this.cmdSendmail.TabIndex = 16;
            this.cmdSendmail.Text = "Send Mail";
            this.cmdSendmail.ToolTipTitle = "Run Send Mail";
            this.cmdSendmail.Click += new System.EventHandler(this.cmdSendMail_Click);
            // 
            // cmdImportFile
            // 
            this.cmdImportFile.Appearance.Options.UseTextOptions = true;
            this.cmdImportFile.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.cmdImportFile.HelpText = "";
            this.cmdImportFile.Image = ((System.Drawing.Image)(resources.GetObject("cmdImport.Image")));
            this.cmdImportFile.Location = new System.Drawing.Point(380, 8);
            this.cmdImportFile.Name = "cmdImport";
            this.cmdImportFile.Size = new System.Drawing.Size(150, 28);
            this.cmdImportFile.TabIndex = 17;
            this.cmdImportFile.Text = "Import";
            this.cmdImportFile.ToolTipTitle = "Import";
            this.cmdImportFile.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // FrmPr_SendMail_Request_Salary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 407);
            this.Name = "FrmPr_SendMail_Request_Salary";
            this.Text = "Lương tháng này chưa chuẩn";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Disposes the components container when one exists, then lets the base form release its
        /// own resources.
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
