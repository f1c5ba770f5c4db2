/*
 * Presents the list of notification configuration records from the "hr_notifications_config" table
 * in a grid on top of the shared FrmDataList list form. The base class handles loading and
 * editing, and this form adds a Send button that runs the configured notifications through the
 * data object and reports the outcome in a message box. LoadData creates the data object and keeps
 * a typed reference in data, which the Send handler then uses. Private helpers send mail either
 * through SmtpClient or through Sys_SendMail, check employee rows, map notification type codes to
 * report classes, write a stored image to a temporary PNG, and export a report as a PDF MIME
 * attachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;

using MimeKit;
using System.Net.Mail;
using System.Net.Security;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Notifications_Config_List : FrmDataList
    {
        /// <summary>
        /// Typed reference to the Hr_Notifications_Config data object; it is set once in LoadData
        /// and read by btnSend_Click.
        /// </summary>
        private Hr_Notifications_Config data;
        /// <summary>
        /// Designer component container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnTest;
        private GARRERIAButton btnSend;

        public FrmHr_Notifications_Config_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The grid is built and configured only in this constructor; the parameterless one just
        /// creates controls. BindGrid reads DataObject, so DataObject must already be set when
        /// BindGrid runs.
        /// </summary>
        public FrmHr_Notifications_Config_List(GARRERIAMain ftsmain)
            : base(ftsmain, "hr_notifications_config")
        {
            InitializeComponent();

            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Hides the toolbar's edit-list item after the base layout is applied, so this list offers
        /// no inline list editing.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Each call replaces DataObject with a new instance. Because of the null check, data keeps
        /// the first instance and is not updated on later calls.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Hr_Notifications_Config(GARRERIAMain);

            if (data == null)
            {
                data = (DataObject as Hr_Notifications_Config);
            }
        }

        /// <summary>
        /// The grid is created from the data object's own DataSet and table, and each column is
        /// then given an editor. BindData comes last so that the column setup is in place before
        /// rows are bound.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Notification type choices come from the Hr_Notifications_Type lookup, while cycle
            // choices (next line) come from an "hr_cycle" table that must already exist in the
            // same DataSet; only the cycle name is shown.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("notifications_type_code"), Hr_Notifications_Type.GetNotifications_Type(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("cycle_code"), DataObject.DataSet.Tables["hr_cycle"], "cycle_code", "cycle_name", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("cycle_value"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("arrive_type_code"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("notifications_title_vn"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("notifications_title_en"), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("active_yn"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("send_email_yn"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("notifications_level_yn"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("include_subordinations_yn"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("sunday_weekend"));
            grid.SetTextColumn(DataObject.GetFieldInfo("description"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("report_param1"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("report_param2"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("report_param3"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("report_param4"), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("level"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("display_order"));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("creator_time"), DateTime.Now);
            grid.SetTextColumn(DataObject.GetFieldInfo("content"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("specific_emp_id"), true, true);
            grid.BindData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Opens the detail editor for a new record or for the given id, passing on the list's
        /// current Condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmHr_Notifications_Config_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);

        }

        /// <summary>
        /// An empty result string means success. Any non-empty text, whether returned by
        /// Send_Notification or built from a caught exception, is shown after the localized
        /// Send_Error warning. This handler needs LoadData to have set data first.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            String sResult = string.Empty;
            try
            {
                sResult = data.Send_Notification(string.Empty);
                
            }
            catch (Exception ex)
            {
                sResult = string.Concat(sResult, ex.ToString());
            }

            finally
            {
                if (sResult.Equals(string.Empty))
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Info", "frm_Alert_Send_Success"));
                else
                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Warning", "Send_Error"), "\r\n", sResult));
            }
        }

        /// <summary>
        /// Returns a status string that starts as KeyValue.Data.Grid.Function.FromAddr and changes
        /// only when the SMTP path catches a send error. The "writelog" system variable chooses
        /// between two routes: Sys_SendMail with MailKit when it is true, or a direct SmtpClient
        /// send otherwise.
        /// </summary>
        private string SendMailSSO(List<MailAddress> to, List<MailAddress> cc, List<MailAddress> bcc, string subject, string body, bool isBodyHtml, string host, string userName, string password, int port, int timeout, bool enableSSL, string fromDisplayname)
        {
            string sResult = KeyValue.Data.Grid.Function.FromAddr;
            bool isLog = false;
            try
            {
                // A missing or unparsable "writelog" value is swallowed here and leaves isLog
                // false, which selects the SmtpClient route.
                isLog = Convert.ToBoolean((GARRERIAMain.SystemVars["writelog"]).ToString());
            }
            catch
            {
            }

            try
            {
                MailMessage message = new MailMessage();
                message.From = new MailAddress(userName, fromDisplayname);
                foreach (var t in to)
                {
                    message.To.Add(t);
                }
                foreach (var t in cc)
                {
                    message.CC.Add(t);
                }
                foreach (var t in bcc)
                {
                    message.Bcc.Add(t);
                }
                message.Subject = subject;
                message.IsBodyHtml = isBodyHtml;
                message.Body = body;

                if (isLog)
                {
                    /*** Send mail by Mail Kit (for Log) ***/
                    string list_to = to.Any() ? string.Join(";", to.Select(o => o.Address).ToList()) : String.Empty;
                    Sys_SendMail tmpSM = new Sys_SendMail(GARRERIAMain, list_to, subject, body);
                    tmpSM.list_cc = cc.Any() ? string.Join(";", cc.Select(o => o.Address).ToList()) : String.Empty;
                    tmpSM.list_bcc = bcc.Any() ? string.Join(";", bcc.Select(o => o.Address).ToList()) : String.Empty;
                    tmpSM.Send_MailKit(false);
                }
                else
                {
                    SmtpClient Smtp_Server = new SmtpClient(host);

                    Smtp_Server.UseDefaultCredentials = false;
                    // A port of zero or less leaves SmtpClient's default port in place.
                    if (port > 0)
                    {
                        Smtp_Server.Port = port;
                    }
                    Smtp_Server.EnableSsl = enableSSL;
                    Smtp_Server.Timeout = timeout;
                    Smtp_Server.Credentials = new System.Net.NetworkCredential(userName, password);

                    // This callback is set on ServicePointManager, so it applies to every later
                    // TLS connection in the process, not only this send. It accepts a certificate
                    // only when there are no SSL policy errors.
                    ServicePointManager.ServerCertificateValidationCallback = delegate (object s,
                        System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                        System.Security.Cryptography.X509Certificates.X509Chain chain,
                        SslPolicyErrors sslPolicyErrors)
                    { return sslPolicyErrors == SslPolicyErrors.None; };
                    

                    try
                    {
                        Smtp_Server.Send(message);//--Send your E-Mail :-)
                    }
                    catch (SmtpException ex)
                    {
                        // An SMTP failure replaces the status with the FromAddr prefix followed by
                        // the exception message.
                        sResult = string.Concat(KeyValue.Data.Grid.Function.FromAddr, ex.Message);
                    }
                    catch (GARRERIAException ex)
                    {
                        sResult = string.Concat(sResult, KeyValue.Data.Grid.Function.LocalFTPFoldR, ex.Message);
                    }
                    finally
                    {
                        // The MailMessage is disposed only on the SmtpClient route, after the send
                        // attempt either succeeds or fails.
                        message.Dispose();
                    }
                }

            }
            catch { }
            return sResult;
        }

        /// <summary>
        /// Does a linear scan that returns true at the first row whose notification type code and
        /// emp_id both match as strings, and false for an empty table or when no row matches.
        /// Deleted rows are skipped because reading their current values throws in ADO.NET.
        /// </summary>
        private bool IsAppliedEmployee(DataTable dat, string emp_id, string notifications_type_code)
        {
            foreach (DataRow row in dat.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row[Hr_Notifications_Type.notifications_type_code].ToString() == notifications_type_code)
                    {
                        if (row[KeyValue.Data.Grid.Function.emp_id].ToString() == emp_id)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Maps a notification type code to a report class and passes that class a fixed integer
        /// for the type. Any code not listed here returns null.
        /// </summary>
        private XtraReport GetReport(string notifications_type_code, string lang_code, int display_order, object specific_emp_id)
        {
            if (notifications_type_code == Hr_Notifications_Type.CONTRACT_EXP)
                return new Rpt_Warning_Contract_Exp(GARRERIAMain, notifications_type_code, lang_code, 381, specific_emp_id);

            if (notifications_type_code == Hr_Notifications_Type.BIRTHDAY)
                return new Rpt_Alarm_Employee_Birthday(GARRERIAMain, notifications_type_code, lang_code, 38, specific_emp_id);

            if (notifications_type_code == Hr_Notifications_Type.MATERNITY_LEAVE)
                return new Rpt_Alarm_Maternity_Leave(GARRERIAMain, notifications_type_code, lang_code, 37, specific_emp_id);

            if (notifications_type_code == Hr_Notifications_Type.POSITION_EXP)
                return new Rpt_Hr_Position_Exp(GARRERIAMain, notifications_type_code, lang_code, 280, specific_emp_id);

            if (notifications_type_code == Hr_Notifications_Type.RETIREMENT_AGE)
                return new Rpt_Retirement_Age(GARRERIAMain, notifications_type_code, lang_code, 354, specific_emp_id);

            return null;
        }

        private string ShowImageTemp(decimal appl_report_id)
        {
            String sReturn = String.Empty;
            // The "$appl_report_id" placeholder in the configured SQL is replaced with the
            // provider's parameter name, so the id is bound as a parameter and not spliced into
            // the text.
            sReturn = (((Hr_Notifications_Config)DataObject).sqlSelectImage).Replace("$appl_report_id", GARRERIAMain.DbMain.BuildParameterName("appl_report_id"));
            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sReturn);
            GARRERIAMain.DbMain.AddInParameter(cm, "appl_report_id", DbType.Int32, appl_report_id);
            object imgArray = GARRERIAMain.DbMain.ExecuteScalar(cm);
            // A null result (no row) and DBNull (a row without an image) both lead to an empty
            // string. Otherwise the bytes are written to a new temporary .png file and its path is
            // returned.
            if (imgArray != null)
            {
                if (imgArray != DBNull.Value)
                {
                    byte[] img = ((byte[])imgArray);
                    string strFile = Functions.GetTempFilePathWithExtension(".png");
                    FileStream fs = new FileStream(strFile, FileMode.OpenOrCreate, FileAccess.Write);
                    fs.Write(img, 0, img.Length);
                    fs.Close();
                    return strFile;
                }
            }
            return String.Empty;
        }
        private void btnTest_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picks a report class by notification type, exports the report as PDF into the caller's
        /// stream, and wraps that stream as a base64 attachment. Several codes (birthday, the CM
        /// and expiry types) share the birthday report class, and an unmatched code returns null.
        /// The caller owns ms_report and must keep it open until the MimePart has been written,
        /// because the content reads from that stream.
        /// </summary>
        private MimePart AddAttactments(string notifications_type_code, string lang_code, int display_order, object specific_emp_id, MemoryStream ms_report)
        {

            MimePart mp = new MimePart();

            XtraReport report = GARRERIAMain.ReportTemplate;
            if (notifications_type_code == Hr_Notifications_Type.CONTRACT_EXP)

                report = new Rpt_Warning_Contract_Exp(GARRERIAMain, notifications_type_code, lang_code, 520, specific_emp_id);

            else if (notifications_type_code == Hr_Notifications_Type.BIRTHDAY ||
                     notifications_type_code == Hr_Notifications_Type.CM_8_3 ||
                     notifications_type_code == Hr_Notifications_Type.CM_20_10 ||
                     notifications_type_code == Hr_Notifications_Type.EXP_VISA ||
                     notifications_type_code == Hr_Notifications_Type.EXP_WORK_PERMIT ||
                     notifications_type_code == Hr_Notifications_Type.EXP_PASSPORT ||
                     notifications_type_code == Hr_Notifications_Type.EXP_IDENTITY)
                report = new Rpt_Alarm_Employee_Birthday(GARRERIAMain, notifications_type_code, lang_code, 521, specific_emp_id);

            else if (notifications_type_code == Hr_Notifications_Type.MATERNITY_LEAVE)

                report = new Rpt_Alarm_Maternity_Leave(GARRERIAMain, notifications_type_code, lang_code, 522, specific_emp_id);

            else if (notifications_type_code == Hr_Notifications_Type.POSITION_EXP)

                report = new Rpt_Hr_Position_Exp(GARRERIAMain, notifications_type_code, lang_code, 523, specific_emp_id);

            else if (notifications_type_code == Hr_Notifications_Type.RETIREMENT_AGE)

                report = new Rpt_Retirement_Age(GARRERIAMain, notifications_type_code, lang_code, 524, specific_emp_id);
            else if (notifications_type_code == Hr_Notifications_Type.EDIT_POSITION)

                report = new Rpt_Hr_Edit_Position(GARRERIAMain, notifications_type_code, lang_code, 525, specific_emp_id);
            else
                return null;


            //************ luu bao cao vao stream************//
            if (report != null)
            {
                try
                {
                    report.ExportToPdf(ms_report, null);

                    // The stream is rewound after the export; otherwise MimeContent would start
                    // reading at the end and the attachment would be empty.
                    ms_report.Position = 0;
                    mp = new MimePart("application", "pdf")
                    {
                        Content = new MimeContent(ms_report),
                        ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                        ContentTransferEncoding = ContentEncoding.Base64,
                        FileName = "rpt_Notifications_Center.pdf"
                    };
                    return mp;
                }
                catch (GARRERIAException ex)
                {
                    throw ex;
                }


            }
            //************ luu bao cao vao stream************//
            return mp;
        }

        #region Generated Code

        /// <summary>
        /// Standard designer disposal: components is released first, and then the base form.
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

        /// <summary>
        /// Creates the Send and Test buttons, places them in the bottom panel, and wires their
        /// Click handlers, in addition to adjusting the inherited panels' layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSend = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnTest = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toolbar.Size = new System.Drawing.Size(1743, 41);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(4, 45);
            this.palMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palMain.Size = new System.Drawing.Size(1449, 548);
            this.palMain.Controls.SetChildIndex(this.treeList, 0);
            this.palMain.Controls.SetChildIndex(this.split, 0);
            this.palMain.Controls.SetChildIndex(this.palRight, 0);
            this.palMain.Controls.SetChildIndex(this.splitRight, 0);
            // 
            // treeList
            // 
            this.treeList.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.treeList.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Blue;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.treeList.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeList.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.OddRow.Options.UseBackColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Margin = new System.Windows.Forms.Padding(4);
            this.treeList.Name = "treeList";
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsNavigation.EnterMovesNextColumn = false;
            this.treeList.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList.OptionsView.EnableAppearanceOddRow = true;
            this.treeList.Size = new System.Drawing.Size(1449, 548);
            this.treeList.TabIndex = 0;
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(2, 548);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.btnTest);
            this.palBottom.Controls.Add(this.btnSend);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(4, 507);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palBottom.Size = new System.Drawing.Size(1449, 86);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1451, 45);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(288, 540);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1449, 45);
            this.splitRight.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.splitRight.Size = new System.Drawing.Size(2, 540);
            // 
            // btnSend
            // 
            this.btnSend.HelpText = "";
            this.btnSend.Location = new System.Drawing.Point(16, 19);
            this.btnSend.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(160, 40);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "btnSend";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnTest
            // 
            this.btnTest.HelpText = "";
            this.btnTest.Location = new System.Drawing.Point(184, 19);
            this.btnTest.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(160, 40);
            this.btnTest.TabIndex = 4;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // FrmHr_Notifications_Config_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1743, 597);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Notifications_Config_List";
            this.Text = "FrmHr_Notifications_Config_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        
    }
}
