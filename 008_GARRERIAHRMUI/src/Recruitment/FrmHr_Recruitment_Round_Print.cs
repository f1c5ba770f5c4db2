/*
 * Lets the user preview, print or email a recruitment-round report for the round keys passed in by
 * the caller, using report templates chosen from the inherited report list. The constructor loads
 * the email groups into the shared dsData set, and the send-mail handler later looks up the ticked
 * group names in that same table. Preview, print and email each build an Rpt_Recruitment_Round
 * from the file returned by GetFile and delete that file when done. The send-mail type picks one
 * of three delivery modes: one message per employee, or one combined message using CC or BCC.
 */
#region

using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Recruitment_Round_Print : FrmTranPrint
    {
        #region Constants

        /// <summary>
        /// Each constant is stored as the value of a mail-type combo item and compared against the
        /// combo's EditValue to choose the send mode.
        /// </summary>
        private const string ct = "Chinh thuc",
            thuviec = "Thu viec",
            congtacvien = "Cong tac vien";

        #endregion

        #region Variables

        private DataTable tblType;
        private IContainer components;
        private GARRERIAButton btnSendMail;
        private GARRERIANumericCom txtTotal;
        private GARRERIACheckListCom cboEmailGroup;
        private GARRERIAComboCom cboMailType;
        /// <summary>
        /// Round keys the reports filter on; the constructor replaces this with the caller's list,
        /// and an empty list makes every report filter on an empty Guid instead.
        /// </summary>
        private readonly List<string> listPrKey = new List<string>();
        /// <summary>
        /// Holds the TBLTYPE table of email groups; it is filled once in the constructor and read
        /// again by the send-mail handler.
        /// </summary>
        private readonly DataSet dsData = new DataSet();

        #endregion

        #region Contructors

        /// <summary>
        ///     Contructor
        /// </summary>
        public FrmHr_Recruitment_Round_Print()
        {
            // Builds the controls only; no email groups or round keys are loaded on this path.
            InitializeComponent();
        }

        /// <summary>
        ///     Contructor
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmHr_Recruitment_Round_Print(GARRERIAMain ftsmain, List<string> list_PR_KEY, int totalSelected = 0) : base(
            ftsmain, null, $@"{PROGRAM_GROUP}\FRMECONTRACT", isAutoLoadLayout: false)
        {
            InitializeComponent();
            listPrKey = list_PR_KEY;
            txtTotal.NumericTextBox.EditValue = totalSelected;
            // groupBox holds the send-mail controls added in InitializeComponent, so hiding it
            // hides them as well.
            groupBox.Visible = false;
            groupCommand.Visible = false;
            // Called by hand after the groups are hidden because the base constructor is told not
            // to load the layout itself.
            LoadLayout();

            #region Dataset

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SelectLstTemplateEmail"), dsData,
                "TBLTYPE");
            tblType = dsData.Tables["TBLTYPE"];
            // The primary key on TBLTYPE_NAME is what lets the send-mail handler call Rows.Find
            // with a group name; Find throws if a table has no primary key.
            tblType.PrimaryKey = new[] { dsData.Tables["TBLTYPE"].Columns["TBLTYPE_NAME"] };

            #endregion

            // The group name is both the displayed text and the stored value, so the ticked values
            // are the keys that Rows.Find later looks up.
            cboEmailGroup.Set(GARRERIAMain, dsData, "TBLTYPE", "TBLTYPE_NAME",
                "TBLTYPE_NAME");
            cboMailType.Set(CommonListActionTypes(GARRERIAMain));
            // Probationary-style CC sending is the default; the send handler falls back to ct only
            // when the value is null.
            cboMailType.ComboBox.EditValue = thuviec;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Preview transaction
        /// </summary>
        public override void PreviewTransaction()
        {
            // Does nothing when no report template is selected.
            if (listReport.SelectedItem is TransactionOutputObject objOuput)
            {
                string pathFile = GetFile(objOuput.Pr_Key);
                DateTime time = File.GetLastWriteTimeUtc(pathFile);
                // Keys become a quoted, comma-separated list, e.g. ["k1","k2"] gives 'k1','k2';
                // the 0 argument matches the one used for email, while printing passes 1.
                XtraReport report = new Rpt_Recruitment_Round(GARRERIAMain, PROGRAM_GROUP, pathFile, 0, listPrKey.Count <= 0 ? Guid.Empty.ToString() : string.Join(",", listPrKey.Select(key => $@"'{key}'")));
                DialogResult result = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue)).ShowDialog();
                // A changed write time after the dialog closes means the template file was edited
                // there, so it is stored back under the same key before the local copy is deleted.
                if (DateTime.Compare(time, File.GetLastWriteTimeUtc(pathFile)) != 0)
                    StoreReportFile(objOuput.Pr_Key, pathFile);

                Functions.FileDelete(pathFile);
            }
        }

        /// <summary>
        ///     Print transaction
        /// </summary>
        public override void PrintTransaction()
        {
            if (listReport.SelectedItem is TransactionOutputObject objOuput)
            {
                string pathFile = GetFile(objOuput.Pr_Key);
                XtraReport report = new Rpt_Recruitment_Round(GARRERIAMain, PROGRAM_GROUP, pathFile, 1, listPrKey.Count <= 0 ? Guid.Empty.ToString() : string.Join(",", listPrKey.Select(key => $@"'{key}'")));
                // Unlike preview, the output form is not shown modally; it is constructed with the
                // copy count and closed straight away.
                new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue)).Close();

                Functions.FileDelete(pathFile);
            }
        }

        /// <summary>
        ///     Send Email Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                if (listReport.SelectedItem is TransactionOutputObject objOuput)
                {
                    // A null mail type falls back to ct, sending one message per employee.
                    var typeMail = cboMailType.ComboBox.EditValue?.ToString() ?? ct;
                    string pathFile = GetFile(objOuput.Pr_Key);
                    XtraReport report = new Rpt_Recruitment_Round(GARRERIAMain, PROGRAM_GROUP, pathFile, 0, listPrKey.Count <= 0 ? Guid.Empty.ToString() : string.Join(",", listPrKey.Select(key => $@"'{key}'")));
                    var htmlBody = string.Empty;
                    if (report != null)
                    {
                        using (var m = new MemoryStream())
                        {
                            try
                            {
                                // The report is rendered once to HTML in memory, rewound and read
                                // back, so every recipient gets the same body and subject.
                                report.ExportToHtml(m, (HtmlExportOptions)null);
                                m.Seek(0, SeekOrigin.Begin);
                                htmlBody = new StreamReader(m).ReadToEnd();
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                m.Close();
                                m.Flush();
                            }
                        }
                    }
                    // A null edit value also enters this branch; it then trims to an empty string
                    // and is caught by the ENTER_EMAIL check below.
                    if (cboEmailGroup.PopupEdit.EditValue?.ToString() != string.Empty)
                    {
                        // Strips spaces and outer semicolons, e.g. "GroupA; GroupB;" becomes
                        // "GroupA; GroupB", which splits into two names that are trimmed again
                        // before lookup.
                        var str_to = cboEmailGroup.PopupEdit.EditValue?.ToString().Trim().Trim(';')??"";
                        if (str_to.Equals(string.Empty))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("ENTER_EMAIL"));
                            return;
                        }
                        var listMailCant = string.Empty;
                        var listMailsent = string.Empty;
                        var listcc = new List<string>();
                        var listbcc = new List<string>();
                        var isMailSentFaild = false;
                        var sendMail = new Sys_SendMail(GARRERIAMain);
                        string[] listTo = str_to.Split(';');
                        for (var i = 0; i < listTo.Length; i++)
                        {
                            var to = listTo[i];
                            // Names that match no loaded group are skipped silently.
                            DataRow dr = dsData.Tables["TBLTYPE"].Rows.Find(to.Trim());
                            if (dr != null)
                            {
                                string employeeCodes = dr["TBLTYPE_EMAILS"].ToString();
                                // A group's TBLTYPE_EMAILS field holds employee codes separated by
                                // ';' or ','.
                                List<string> emails = employeeCodes.Split(';', ',').ToList();
                                // Each code is trimmed and wrapped in single quotes with inner
                                // quotes doubled, e.g. "A01, B'2" gives 'A01','B''2', which forms
                                // the IN list of the employee query.
                                var mailCC = string.Join(",", emails.Select(x => $@"'{x.Trim().Replace("'", "''")}'"));
                                var cmdSelect = "SELECT CODE_NV, NAME_VN, EMAIL FROM HR_EMPLOYEE WHERE CODE_NV IN (" + mailCC + ")";
                                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(cmdSelect), TableNames.Table0);
                                foreach (DataRow row in dt.Rows)
                                {
                                    // Employees without an address are collected as "name: code,"
                                    // and listed after sending under the MAIL_SENT message.
                                    if (row["EMAIL"].ToString().Equals(string.Empty))
                                    {
                                        listMailsent += row["NAME_VN"].ToString() + ": " + row["CODE_NV"].ToString() + ",";
                                    }
                                    else
                                    {
                                        // In ct mode each employee gets a separate message right
                                        // away; a false result records the name and sets the
                                        // failure flag, while an exception is swallowed and only
                                        // the wait dialog is hidden.
                                        if (ct.Equals(typeMail))
                                        {
                                            try
                                            {
                                                GARRERIAMain.WaitDialogShow(GARRERIAMain.MsgManager.Localize("SENDMAIL_PLS_WAIT"), row["NAME_VN"].ToString() + " - " + row["CODE_NV"].ToString());
                                                var isSendMail = GARRERIA.Base.Utilities.Functions.SendEmail(GARRERIAMain, report.ExportOptions.Email.Subject, htmlBody, row["EMAIL"].ToString());
                                                if (!isSendMail)
                                                {
                                                    listMailCant += row["NAME_VN"].ToString() + ",";
                                                    isMailSentFaild = true;
                                                }
                                            }
                                            catch
                                            {
                                                // ignored
                                            }
                                            finally
                                            {
                                                GARRERIAMain.WaitDialogHide();
                                            }
                                        }
                                        else if (thuviec.Equals(typeMail))
                                        {
                                            // In this mode and the next, addresses are only
                                            // collected here and sent as one combined message
                                            // after all groups are processed.
                                            listcc.Add(row["EMAIL"].ToString() + " <" + row["CODE_NV"].ToString());
                                        }
                                        else if (congtacvien.Equals(typeMail))
                                        {
                                            listbcc.Add(row["EMAIL"].ToString() + " <" + row["CODE_NV"].ToString());
                                        }
                                    }
                                }
                            }
                        }
                        // The first collected entry becomes the To address and the rest are joined
                        // with ';' as CC, e.g. three entries give one To and two CC; with none
                        // collected nothing is sent.
                        if (thuviec.Equals(typeMail))
                        {
                            if (listcc.Count > 0)
                            {
                                var list_to = listcc[0];
                                listcc.RemoveAt(0);
                                sendMail.list_to = list_to;
                                sendMail.list_cc = string.Join(";", listcc);
                                sendMail.subject_mail = report.ExportOptions.Email.Subject;
                                sendMail.htmlBody = htmlBody;
                                GARRERIAMain.WaitDialogShow(GARRERIAMain.MsgManager.Localize("SENDMAIL_PLS_WAIT_CC"));
                                var isSend = sendMail.Send_Mail();
                            }
                        }
                        else if (congtacvien.Equals(typeMail))
                        {
                            // Same split as above, with the remaining entries sent as BCC instead.
                            if (listbcc.Count > 0)
                            {
                                var list_to = listbcc[0];
                                listbcc.RemoveAt(0);
                                sendMail.list_to = list_to;
                                sendMail.list_bcc = string.Join(";", listbcc);
                                sendMail.subject_mail = report.ExportOptions.Email.Subject;
                                sendMail.htmlBody = htmlBody;
                                GARRERIAMain.WaitDialogShow(GARRERIAMain.MsgManager.Localize("SENDMAIL_PLS_WAIT_BCC"));
                                var isSend = sendMail.Send_Mail();
                            }
                        }
                        // Reports the employees that had no email address.
                        if (!listMailsent.Equals(string.Empty))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MAIL_SENT") + Environment.NewLine + listMailsent);
                        }
                        // Reports the ct-mode sends that returned false.
                        if (!listMailCant.Equals(string.Empty))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MAIL_SENT_CANT") + Environment.NewLine + listMailCant);
                        }
                        if (isMailSentFaild)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("SENDMAIL_BYE"));
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("ENTER_EMAIL"));
                    }
                    // Reached only on the normal path; the early return for an empty selection and
                    // any exception both skip it.
                    Functions.FileDelete(pathFile);
                }
            }
            catch (Exception ex)
            {
                // The wait dialog is hidden before the exception is reported so it does not cover
                // the message; the finally block hides it again on every path.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Builds the three mail-type items in the order ct, thuviec, congtacvien, each showing
        /// localized text with a built-in fallback label.
        /// </summary>
        private static List<ItemCombobox> CommonListActionTypes(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(ct, ftsmain.ResourceManager.GetLocalizedText("FRMHR_RECRUITMENT_ROUND_1_NEWTRANSACTION_SENDMAILOFFICIAL", "Nhân viên chính thức")),
                new ItemCombobox(thuviec, ftsmain.ResourceManager.GetLocalizedText("FRMHR_RECRUITMENT_ROUND_1_NEWTRANSACTION_SENDMAILPROBATIONARY", "Nhân viên thử việc")),
                new ItemCombobox(congtacvien, ftsmain.ResourceManager.GetLocalizedText("FRMHR_RECRUITMENT_ROUND_1_NEWTRANSACTION_SENDMAILPART", "Công tác viên"))
            };
        }

        #region #Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is released here; other resources are left to
            // the base form.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region #Initialise
        /// <summary>
        /// Designer layout: it creates the four send-mail controls, places them in groupBox, wires
        /// the Send Email click and caps the disabled total box at 0 to 50.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmHr_Recruitment_Round_Print));
            btnSendMail = new GARRERIAButton();
            txtTotal = new GARRERIANumericCom();
            cboEmailGroup = new GARRERIACheckListCom();
            cboMailType = new GARRERIAComboCom();
            ((ISupportInitialize)(groupCommand)).BeginInit();
            groupCommand.SuspendLayout();
            ((ISupportInitialize)(groupBox)).BeginInit();
            groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(149, 188);
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(712, 366);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Location = new System.Drawing.Point(168, 58);
            this.groupCommand.Size = new System.Drawing.Size(736, 303);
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
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(cboMailType);
            this.groupBox.Controls.Add(cboEmailGroup);
            this.groupBox.Controls.Add(txtTotal);
            this.groupBox.Controls.Add(btnSendMail);
            this.groupBox.Location = new System.Drawing.Point(173, 63);
            this.groupBox.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.groupBox.Size = new System.Drawing.Size(726, 44);
            // 
            // btnSendMail
            // 
            this.btnSendMail.Appearance.Options.UseTextOptions = true;
            this.btnSendMail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSendMail.HelpText = "";
            this.btnSendMail.Image = ((System.Drawing.Image)(resources.GetObject("btnSendMail.Image")));
            this.btnSendMail.Location = new System.Drawing.Point(625, 6);
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.Size = new System.Drawing.Size(94, 31);
            this.btnSendMail.TabIndex = 3;
            this.btnSendMail.Text = "Send Email";
            this.btnSendMail.Click += btnSendMail_Click;
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTotal.Enabled = false;
            this.txtTotal.HelpText = "";
            this.txtTotal.IsChanged = false;
            this.txtTotal.LabelLength = 60;
            this.txtTotal.LabelText = "Total";
            this.txtTotal.Location = new System.Drawing.Point(165, 8);
            this.txtTotal.Max = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txtTotal.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(120, 25);
            this.txtTotal.TabIndex = 0;
            this.txtTotal.Text = "Total";
            // 
            // cboEmailGroup
            // 
            this.cboEmailGroup.LabelText = "Email:";
            this.cboEmailGroup.Location = new System.Drawing.Point(292, 9);
            this.cboEmailGroup.Name = "cboEmailGroup";
            this.cboEmailGroup.Size = new System.Drawing.Size(225, 25);
            this.cboEmailGroup.TabIndex = 1;
            this.cboEmailGroup.Text = "Email:";
            // 
            // cboMailType
            // 
            this.cboMailType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboMailType.HelpText = "";
            this.cboMailType.IsChanged = false;
            this.cboMailType.LabelLength = 60;
            this.cboMailType.LabelText = "Email:";
            this.cboMailType.Location = new System.Drawing.Point(524, 8);
            this.cboMailType.Name = "cboMailType";
            this.cboMailType.Size = new System.Drawing.Size(120, 25);
            this.cboMailType.TabIndex = 2;
            this.cboMailType.Text = "Email:";
            // 
            // FrmHr_Recruitment_Round_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 616);
            this.Name = "FrmHr_Recruitment_Round_Print";
            this.Text = "FrmHr_Recruitment_Round_Print";
            ((ISupportInitialize)(groupCommand)).EndInit();
            groupCommand.ResumeLayout(false);
            ((ISupportInitialize)(groupBox)).EndInit();
            groupBox.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
