/*
 * Windows Forms screen that prints, previews and emails an employee report built by
 * Rpt_Hr_Employee_Other from a template chosen in listReport. At construction it copies the
 * matching enrollment rows into a pending grid. The two send handlers then walk the enrollment
 * rows again. For each employee they render one HTML report, mail it by the configured route and
 * move every successful employee from the pending grid to the sent grid. Shared counters for
 * loaded, sent, failed and remaining are refreshed after each attempt, and every run ends with a
 * log record and a summary dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;

using System.IO;
using System.Net;
using System.Net.Mail;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Derives from FrmTranPrint, which supplies listReport, txtNoCopy, groupBox, groupCommand,
    /// GetFile, StoreReportFile and LoadLayout used below.
    /// </summary>
    public class FrmPr_Employee_Other_Print : FrmTranPrint
    {
        /// <summary>
        /// Business object whose DataTable supplies the employee_id, email and name_vn rows; when
        /// it is null LoadData adds nothing.
        /// </summary>
        private Hr_Employee_Other_Enroll Pr_Employee_Other_Enroll;
        /// <summary>
        /// Employees still to be mailed, keyed on employee_id; a row leaves this table when its
        /// mail goes out.
        /// </summary>
        private DataTable pendingRecordsTable = null;
        /// <summary>
        /// Employees mailed during the life of the form; rows are only ever appended, never
        /// cleared.
        /// </summary>
        private DataTable sentRecordsTable = null;
        /// <summary>
        /// Column metadata that FieldByFieldName searches when the grids are set up.
        /// </summary>
        private List<FieldInfo> lstField;
        /// <summary>
        /// Number of rows LoadData put in the pending table; it is the base from which AddUpNumber
        /// derives the remaining count.
        /// </summary>
        private int IEmployee = 0;
        /// <summary>
        /// Remaining count, recomputed by AddUpNumber as loaded minus sent minus failed.
        /// </summary>
        private int INoEmployee = 0;
        /// <summary>
        /// Mails that failed; cmdSend_Click resets it to 0 each run, button1_Click only adds to it.
        /// </summary>
        private int failureCount = 0;
        /// <summary>
        /// Mails sent; reset and incremented the same way as failureCount.
        /// </summary>
        private int successCount = 0;
        /// <summary>
        /// When true, mail for non-VT customers goes through Sys_SendMail.Send_MailKit instead of
        /// SmtpClient; read from the UseMailKit system variable.
        /// </summary>
        private bool attachAsMimePart = false;
        /// <summary>
        /// When checked, LoadData adds no rows and cmdSend_Click skips every employee.
        /// </summary>
        private GARRERIACheckCom chkNotSend;
        private GARRERIAButton cmdSend;
        private GARRERIAGroupBox groupBox1;
        /// <summary>
        /// Grid bound to sentRecordsTable.
        /// </summary>
        private GARRERIADataGrid fsdSend;
        private GARRERIAGroupBox groupBox2;
        /// <summary>
        /// Grid bound to pendingRecordsTable.
        /// </summary>
        private GARRERIADataGrid fsdNotSend;
        private GARRERIAButton cmdAllSend;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton cmdAllRemove;
        /// <summary>
        /// Shows IEmployee, the number of employees loaded.
        /// </summary>
        private GARRERIANumericCom txtAll;
        /// <summary>
        /// Shows successCount.
        /// </summary>
        private GARRERIANumericCom txtSend;
        /// <summary>
        /// Shows failureCount.
        /// </summary>
        private GARRERIANumericCom txtNoSend;
        /// <summary>
        /// Shows INoEmployee, the remaining count.
        /// </summary>
        private GARRERIANumericCom txtForget;
        /// <summary>
        /// A single employee id; when non-empty, loading, printing and sending are limited to that
        /// employee.
        /// </summary>
        private String recipientFilter = string.Empty;
        /// <summary>
        /// Employee ids that may carry single quotes, which are stripped before matching; empty
        /// means no list restriction.
        /// </summary>
        private String list_employee_ids = string.Empty;
        private String employee_name = string.Empty;
        private String email = string.Empty;
        /// <summary>
        /// Builds the controls only; the tables, grid columns and data are set up by the other
        /// constructor.
        /// </summary>
        public FrmPr_Employee_Other_Print()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Receives the enrollment data and the recipient restrictions, then prepares and fills the
        /// grids.
        /// </summary>
        public FrmPr_Employee_Other_Print(GARRERIAMain ftsmain, Hr_Employee_Other_Enroll pr_other, string list_employee_id, string employee_id, string employee_name,string email)
            : base(ftsmain, null, "FrmPr_Employee_Other_Print", false)
        {
            InitializeComponent();
            Pr_Employee_Other_Enroll = pr_other;
            this.list_employee_ids = list_employee_id;
            this.recipientFilter = employee_id;
            this.employee_name = employee_name;
            this.email = email;
            // Order matters: CreateTable makes the tables the grids bind to, and CreateDataSchema
            // fills lstField, which InitField searches. ConfigGrid addresses columns by name, and
            // those exist only after InitField has created the grids.
            CreateTable();
            CreateDataSchema();
            InitField();
            ConfigGrid();
            base.LoadLayout();
            // LoadData runs once the pending grid is bound, so the rows it adds show at once.
            LoadData();
            groupBox.Visible = true;
            try
            {
                // A missing UseMailKit key, or a value that is not a boolean, ends in the empty
                // catch and leaves attachAsMimePart false, so the SmtpClient route is used.
                attachAsMimePart = Convert.ToBoolean(base.GARRERIAMain.SystemVars["UseMailKit"].ToString());
            }
            catch { }
        }
        public override void PreviewTransaction()
        {
            // Nothing happens when no template is selected in listReport.
            TransactionOutputObject reportTypeFile = listReport.SelectedItem as TransactionOutputObject;
            if (reportTypeFile != null)
            {
                // GetFile yields a local path for the template key; the file is deleted once the
                // preview closes.
                string inputPath = base.GetFile(reportTypeFile.Pr_Key);
                // The UTC write time taken before the dialog opens is compared afterwards to tell
                // whether the file changed during the preview.
                DateTime dtLastModified = File.GetLastWriteTimeUtc(inputPath);
                DevExpress.XtraReports.UI.XtraReport report = base.GARRERIAMain.ReportTemplate;
                // Passes the same list_employee_ids and recipientFilter that LoadData filters on;
                // the ReportTemplate value assigned just above is replaced by this report.
                report = new Rpt_Hr_Employee_Other(base.GARRERIAMain, inputPath, 0, list_employee_ids, recipientFilter);
                // The false flag and the copy count from txtNoCopy go to the output form;
                // PrintTransaction passes true instead.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(base.GARRERIAMain, report, false, System.Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult result = frm.ShowDialog();
                // Only a changed write time calls StoreReportFile, so an untouched template is not
                // written back.
                if (DateTime.Compare(dtLastModified, File.GetLastWriteTimeUtc(inputPath)) != 0)
                {
                    base.StoreReportFile(reportTypeFile.Pr_Key, inputPath);
                }
                Functions.FileDelete(inputPath);
            }
        }
        public override void PrintTransaction()
        {
            TransactionOutputObject reportTypeFile = listReport.SelectedItem as TransactionOutputObject;
            if (reportTypeFile != null)
            {
                string inputPath = base.GetFile(reportTypeFile.Pr_Key);
                DevExpress.XtraReports.UI.XtraReport report = base.GARRERIAMain.ReportTemplate;
                report = new Rpt_Hr_Employee_Other(base.GARRERIAMain, inputPath, 0, list_employee_ids, recipientFilter);
                // Output goes through FrmTranPrintOutput built with the flag set to true, and that
                // form is closed right after construction without ShowDialog.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(base.GARRERIAMain, report, true, System.Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();
                Functions.FileDelete(inputPath);
            }
        }

        /// <summary>
        /// Khoi tao danh sach truong cho luoi
        /// </summary>
        private void CreateDataSchema()
        {
            // Metadata for the two grid columns comes from the Hr_Evaluates_Timer field
            // definitions.
            lstField = new List<FieldInfo>
                {
                    this.GARRERIAMain.FieldManager.GetFieldInfo("Hr_Evaluates_Timer", "employee_id", DbType.String, false),
                    this.GARRERIAMain.FieldManager.GetFieldInfo("Hr_Evaluates_Timer", "name_vn", DbType.String, false)
                };
        }
        /// <summary>
        /// khoi tao bang trong
        /// </summary>
        private void CreateTable()
        {
            pendingRecordsTable = new System.Data.DataTable("Hr_Employee");
            pendingRecordsTable.Columns.Add("employee_id", System.Type.GetType("System.String"));
            pendingRecordsTable.Columns.Add("name_vn", System.Type.GetType("System.String"));
            // The key lets Rows.Find locate an employee for removal after a send. It also makes a
            // second Add with the same id throw, which LoadData avoids by calling Find first.
            pendingRecordsTable.PrimaryKey = new DataColumn[] { pendingRecordsTable.Columns["employee_id"] };

            // Having no key, this table can hold the same employee twice when a later run mails
            // them again.
            sentRecordsTable = new System.Data.DataTable("#Hr_Employee");
            sentRecordsTable.Columns.Add("employee_id", System.Type.GetType("System.String"));
            sentRecordsTable.Columns.Add("name_vn", System.Type.GetType("System.String"));
        }
        /// <summary>
        /// Thiết lập định dạng cho lưới
        /// </summary>
        private void ConfigGrid()
        {
            // Visible indexes follow the column order, which puts employee_id at 0 and name_vn at
            // 1 in both grids.
            int i = 0;
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in fsdNotSend.ViewGrid.Columns)
            {
                col.VisibleIndex = i;
                i += 1;
            }
            i = 0;
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in fsdSend.ViewGrid.Columns)
            {
                col.VisibleIndex = i;
                i += 1;
            }
            // Both grids are read-only, multi-select lists with no filter row, group panel,
            // indicator or footer.
            fsdSend.ViewGrid.OptionsBehavior.Editable = false;
            fsdSend.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            fsdSend.ViewGrid.OptionsView.ShowGroupPanel = false;
            fsdSend.ViewGrid.OptionsView.ShowIndicator = false;
            fsdSend.ViewGrid.OptionsView.ShowFooter = false;
            fsdSend.ViewGrid.Columns["employee_id"].Width = 100;
            fsdSend.ViewGrid.Columns["name_vn"].Width = 150;
            fsdSend.ViewGrid.OptionsSelection.MultiSelect = true;

            fsdNotSend.ViewGrid.OptionsBehavior.Editable = false;
            fsdNotSend.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            fsdNotSend.ViewGrid.OptionsView.ShowGroupPanel = false;
            fsdNotSend.ViewGrid.OptionsView.ShowIndicator = false;
            fsdNotSend.ViewGrid.OptionsView.ShowFooter = false;
            fsdNotSend.ViewGrid.Columns["employee_id"].Width = 100;
            fsdNotSend.ViewGrid.Columns["name_vn"].Width = 150;
            fsdNotSend.ViewGrid.OptionsSelection.MultiSelect = true;

            // Captions change only for the Vietnamese language setting; otherwise the captions
            // from InitField stay.
            if (GARRERIAMain.Language == Language.VN)
            {
                fsdNotSend.ViewGrid.Columns["employee_id"].Caption = "employee_id";
                fsdNotSend.ViewGrid.Columns["name_vn"].Caption = "Họ tên";
                fsdSend.ViewGrid.Columns["employee_id"].Caption = "employee_id";
                fsdSend.ViewGrid.Columns["name_vn"].Caption = "Họ tên";
            }
        }
        /// <summary>
        /// Khoi hien tao giao dien
        /// </summary>
        private void InitField()
        {
            // Both grids use employee_id as the ID column. The pending grid gets an advanced text
            // search on name_vn, while the sent grid gets a plain text column.
            fsdNotSend.CreateGrid(pendingRecordsTable);
            // The (bool) cast throws if Config_OldLikeSearch is absent or not a boolean, which
            // stops construction of the form.
            fsdNotSend.LikeSearchForIDColumn = (bool)GARRERIAMain.SystemVars["Config_OldLikeSearch"];
            fsdNotSend.SetIDTextColumn(FieldByFieldName("employee_id"));
            fsdNotSend.SetTextColumnAdvanceSearch(FieldByFieldName("name_vn"), false, true);

            // Hien thi du lieu tai FoundOut vao list
            fsdNotSend.BindDataTable();



            fsdSend.CreateGrid(sentRecordsTable);
            fsdSend.LikeSearchForIDColumn = (bool)GARRERIAMain.SystemVars["Config_OldLikeSearch"];
            fsdSend.SetIDTextColumn(FieldByFieldName("employee_id"));
            fsdSend.SetTextColumn(FieldByFieldName("name_vn"), false, true);


            // Hien thi du lieu tai FoundOut vao list
            fsdSend.BindDataTable();
        }
        /// <summary>
        /// tim thong tin field trong bang chæ dinh
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private FieldInfo FieldByFieldName(string p)
        {
            // Case-insensitive linear search over lstField. An unknown name throws
            // GARRERIAException instead of returning null, so a misspelt column name stops
            // InitField.
            int i = 0;
            while (i < lstField.Count)
            {
                if (String.Compare(lstField[i].FieldName, p, true) == 0)
                    return lstField[i];
                i += 1;
            }
            throw new GARRERIAException("Field {0} not found", p);
        }
        #region Cap nhat so luong
        /// <summary>
        /// Hien thi so luong da gui, gui loi va con lai
        /// </summary>
        private void AddUpNumber()
        {
            // Remaining is derived from the counters; for example 10 loaded, 6 sent and 1 failed
            // gives 10 - 6 - 1 = 3.
            txtSend.NumericTextBox.EditValue = successCount;
            txtNoSend.NumericTextBox.EditValue = failureCount;
            INoEmployee = IEmployee - successCount - failureCount;
            txtForget.NumericTextBox.EditValue = INoEmployee;
            fsdNotSend.ViewGrid.UpdateSummary();
            fsdSend.ViewGrid.UpdateSummary();
            // Update repaints each counter box at once, since the send loops run on the UI thread.
            txtAll.Update();
            txtSend.Update();
            txtNoSend.Update();
            txtForget.Update();
        }
        #endregion

        #region Tìm kiếm dữ liệu
        private void LoadData()
        {
            // Without an enrollment object the grids stay empty and every counter stays 0.
            if (Pr_Employee_Other_Enroll == null)
            {
                return;
            }

            Pr_Employee_Other_Enroll.UpdateData();
            // With chkNotSend checked no row is added, so the pending grid stays empty and txtAll
            // shows 0.
            bool bNotMail = chkNotSend.CheckBox.Checked;
            foreach (DataRow row in Pr_Employee_Other_Enroll.DataTable.Rows)
            {
                // A row is kept only when it is not deleted, has a non-empty employee_id, and has
                // an email containing '@'.
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row["employee_id"].ToString().Length > 0)
                    {
                        if (row["email"].ToString().Length > 0)
                        {
                            if (row["email"].ToString().Contains("@"))
                            {
                                // Recipient rule: with neither recipientFilter nor
                                // list_employee_ids set, every row qualifies. With recipientFilter
                                // set, the id must equal it. With a list set,
                                // Functions.InListAbsolute tests the id against the list without
                                // single quotes, e.g. 'A01','A02' becomes A01,A02. cmdSend_Click
                                // repeats this test.
                                if ((this.recipientFilter.Length == 0 && this.list_employee_ids.Length == 0) || (this.recipientFilter.Length > 0 && row["employee_id"].ToString() == this.recipientFilter) || (this.list_employee_ids.Length > 0 && Functions.InListAbsolute(row["employee_id"].ToString(), this.list_employee_ids.Replace("'", ""))))
                                {
                                    String employee_id = row["employee_id"].ToString();
                                    String email = row["email"].ToString();
                                    String name_vn = row["name_vn"].ToString();
                                    if (!bNotMail)
                                    {
                                        // Find skips an employee_id already pending, which would
                                        // otherwise break the primary key, so IEmployee counts
                                        // only rows actually added.
                                        if (pendingRecordsTable.Rows.Find(employee_id) == null)
                                        {
                                            DataRow newrow = pendingRecordsTable.Rows.Add(
                                                    new object[] { 
                                        employee_id, 
                                        email, 
                                        }
                                                  );
                                            IEmployee++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // txtAll shows the loaded count; DoEvents lets the grid repaint before AddUpNumber
            // recomputes the other boxes.
            txtAll.NumericTextBox.EditValue = IEmployee;
            Application.DoEvents();
            AddUpNumber();
        }
        #endregion



        #region Chuc nang gui thu
        /// <summary>
        /// Su kien khi bam phim gui thu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSend_Click(object sender, EventArgs e)
        {
            
            // Handles cmdAllSend's Click. It mails every enrollment row that passes the LoadData
            // tests, including employees already in the sent grid, and restarts the counters at
            // zero.
            DevExpress.Utils.WaitDialogForm dlg = null;
            //Confirm
            if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetString("Confirm_SendEmail_Questions")) == DialogResult.Yes)
            {
                //CustomDlg
                dlg = new DevExpress.Utils.WaitDialogForm("Example Company", base.GARRERIAMain.ResourceManager.GetString("Msg_PayRoll_Sending_Mail"), new System.Drawing.Size(400, 60));
                //Print
                TransactionOutputObject templateInfo = listReport.SelectedItem as TransactionOutputObject;
                // Nothing is sent when no template is selected in listReport.
                if (templateInfo != null)
                {
                    #region Xu Ly
                    // The template is fetched once and reused for each employee's report.
                    string inputPath = base.GetFile(templateInfo.Pr_Key);
                    DateTime dtLastModified = File.GetLastWriteTimeUtc(inputPath);

                    //thiet lap cau hinh gui mail
                    string mailSend = base.GARRERIAMain.SystemVars["ServerMailSend"].ToString();
                    string emailFrom = base.GARRERIAMain.SystemVars["EmailAccount"].ToString();
                    string from_password = GARRERIAMain.SystemVars["from_password"].ToString();
                    // The stored EmailPassWord is passed through Functions.Decrypt and used only
                    // as the SmtpClient credential.
                    string emailFrom_password = Functions.Decrypt(base.GARRERIAMain.SystemVars["EmailPassWord"].ToString());
                    int Port = Convert.ToInt16(base.GARRERIAMain.SystemVars["ServerMailPort"].ToString());
                    int TimeOut = Convert.ToInt32(base.GARRERIAMain.SystemVars["TimeOut"].ToString());
                    bool SSL = Convert.ToBoolean(base.GARRERIAMain.SystemVars["IsUseSSLMailServer"]);
                    // With chkNotSend checked, no employee is mailed. The run still logs and shows
                    // the finish message.
                    Boolean bNotMail = chkNotSend.CheckBox.Checked;
                    String strEmail_Body_Bad = "";
                    String strNameEmaiSend = "";
                    DevExpress.XtraReports.UI.XtraReport report = base.GARRERIAMain.ReportTemplate;
                    String strError = "";
                    // Counters restart here, while IEmployee keeps the count from LoadData, so the
                    // remaining box measures this run against the loaded total.
                    successCount = 0;
                    failureCount = 0;
                    INoEmployee = 0;
                    try
                    {
                        foreach (DataRow row in Pr_Employee_Other_Enroll.DataTable.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                if (row["employee_id"].ToString().Length > 0)
                                {
                                    if (row["email"].ToString().Length > 0)
                                    {
                                        if (row["email"].ToString().Contains("@"))
                                        {
                                            if ((this.recipientFilter.Length == 0 && this.list_employee_ids.Length == 0) || (this.recipientFilter.Length > 0 && row["employee_id"].ToString() == this.recipientFilter) || (this.list_employee_ids.Length > 0 && Functions.InListAbsolute(row["employee_id"].ToString(), this.list_employee_ids.Replace("'", ""))))
                                            {
                                                String employee_id = row["employee_id"].ToString();
                                                String strEmail = row["email"].ToString();
                                                strNameEmaiSend = row["name_vn"].ToString();
                                               
                                                if (!bNotMail)
                                                {
                                                    // Each employee gets a new MemoryStream holding the
                                                    // HTML export; it is closed on both the success and
                                                    // the failure path.
                                                    MemoryStream ms = new MemoryStream();
                                                    try
                                                    {
                                                        System.Net.Mail.MailMessage mailMsg = new MailMessage();
                                                        // The report is built for this one employee: the
                                                        // list argument is empty and employee_id is the
                                                        // single filter.
                                                        new Rpt_Hr_Employee_Other(base.GARRERIAMain, inputPath, 0, "", employee_id).ExportToHtml(ms);
                                                        // Rewinding after ExportToHtml is needed; reading
                                                        // from the end position would give an empty body.
                                                        long rs = ms.Seek(0, SeekOrigin.Begin);
                                                        System.IO.StreamReader reader = new System.IO.StreamReader(ms);
                                                        // For the VT customer type the HTML goes through
                                                        // Functions.SendMailByServer. A false result becomes
                                                        // an exception so that it lands in the failure
                                                        // branch below.
                                                        if (base.GARRERIAMain.Customer == HRMCustomerType.VT)
                                                        {
                                                            if (!Functions.SendMailByServer(base.GARRERIAMain, strEmail, null, reader.ReadToEnd(), "", ""))
                                                                throw new System.Exception();
                                                        }
                                                        else
                                                        {
                                                            try
                                                            {
                                                                mailMsg.From = new System.Net.Mail.MailAddress(emailFrom, base.GARRERIAMain.SystemVars["CompName"].ToString());
                                                            }
                                                            catch (System.Exception)
                                                            { mailMsg.From = new System.Net.Mail.MailAddress(from_password, base.GARRERIAMain.SystemVars["CompName"].ToString()); }

                                                            // The employee's name_vn is the display name; an
                                                            // address MailAddress rejects throws into the
                                                            // failure branch.
                                                            mailMsg.To.Add(new System.Net.Mail.MailAddress(strEmail, strNameEmaiSend));
                                                            String strEmail_Subject = base.GARRERIAMain.ResourceManager.GetString("Email_Title_MailHelp");
                                                            mailMsg.Subject = strEmail_Subject;
                                                            mailMsg.IsBodyHtml = true;
                                                            String body = reader.ReadToEnd();
                                                            mailMsg.Body = body;
                                                            // send mail
                                                            if (attachAsMimePart)
                                                            {
                                                                // On this route the body and subject go to
                                                                // Send_MailKit, and the MailMessage built above is
                                                                // not sent.
                                                                new GARRERIA.ShareBusiness.HR.Sys_SendMail(base.GARRERIAMain, strEmail, strEmail_Subject, body).Send_MailKit(true);

                                                            }
                                                            else
                                                            {
                                                                // Host, port, SSL flag, timeout and credentials all
                                                                // come from the system variables read before the
                                                                // loop.
                                                                System.Net.Mail.SmtpClient smtpClient = new SmtpClient(mailSend);
                                                                smtpClient.Port = Port;
                                                                smtpClient.EnableSsl = SSL;
                                                                smtpClient.Timeout = TimeOut;
                                                                smtpClient.Credentials = new System.Net.NetworkCredential(emailFrom, emailFrom_password);
                                                               
                                                                // Accepts a server certificate only when it has no
                                                                // policy errors. The callback is set on
                                                                // ServicePointManager, so it applies to the whole
                                                                // process and is assigned again on every send.
                                                                System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate(
                                                                Object obj, System.Security.Cryptography.X509Certificates.X509Certificate certificate
                                                                , System.Security.Cryptography.X509Certificates.X509Chain chain
                                                                , System.Net.Security.SslPolicyErrors errors)
                                                                {
                                                                    return errors == System.Net.Security.SslPolicyErrors.None;
                                                                };

                                                                // send mail
                                                                smtpClient.Send(mailMsg);
                                                                ms.Close();
                                                                ms.Flush();
                                                            }
                                                        }
                                                        // On success the edit on the enrollment row is
                                                        // ended, and the employee leaves the pending table
                                                        // if present. The employee is then appended to the
                                                        // sent table.
                                                        row.EndEdit();
                                                        DataRow row_update_true = pendingRecordsTable.Rows.Find(employee_id);
                                                        if (row_update_true != null)
                                                            pendingRecordsTable.Rows.Remove(row_update_true);
                                                        DataRow new_row = sentRecordsTable.Rows.Add(new object[] {employee_id, strEmail});
                                                        //thiet lap dong co trong emai va da gui
                                                        successCount += 1;
                                                        // DoEvents lets the grids and counter boxes repaint
                                                        // between mails, as the loop runs on the UI thread.
                                                        Application.DoEvents();
                                                        AddUpNumber();
                                                    }
                                                    catch (System.Exception ex)
                                                    {
                                                        // One employee's failure does not stop the loop: the
                                                        // id and name go to the list shown later, and the
                                                        // full exception text goes to strError.
                                                        failureCount += 1;
                                                        AddUpNumber();
                                                        strEmail_Body_Bad = String.Concat(strEmail_Body_Bad, employee_id, " - ", strNameEmaiSend, "\r\n");
                                                        strError = String.Concat(strError, "; ", ex.ToString());
                                                        ms.Close();
                                                        ms.Flush();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // When the enrollment rows report changes after the loop, UpdateData is
                        // called on them.
                        if (Pr_Employee_Other_Enroll.HasChanged())
                            //kiêm tra co su thay doi ban ghi
                            Pr_Employee_Other_Enroll.UpdateData();
                        //lay gio cua server
                        DateTime serverTime = Functions.GetDateTimeServer(base.GARRERIAMain);
                        // The log time drops the seconds, so a server time of 14:37:52 becomes
                        // 14:37:00; the exact server time is passed alongside.
                        DateTime logtime = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day, serverTime.Hour, serverTime.Minute, 0);
                        try
                        {
                            String strEmailSended = "";
                            // Each row of sentRecordsTable is written as "id - second column; ",
                            // which includes employees sent in earlier runs of this form.
                            if (sentRecordsTable.Columns.Count >= 2)
                            {
                                foreach (DataRow row in sentRecordsTable.Rows)
                                {
                                    strEmailSended = String.Concat(strEmailSended, row[0].ToString(), " - ", row[1].ToString(), "; ");
                                }
                            }
                            // Any failure while writing the log is swallowed, so the summary
                            // dialogs still appear.
                            Hr_Calculate_Timer_Log loggingAlert = new Hr_Calculate_Timer_Log(base.GARRERIAMain, true);
                            loggingAlert.Logging(logtime, serverTime, base.GARRERIAMain.UserInfo.ClientMachineName, base.GARRERIAMain.UserInfo.ClientIP, "Pr_Employee_Other_Send_Mail", strEmail_Body_Bad, strError, strEmailSended);
                            loggingAlert.UpdateData();
                        }
                        catch
                        {
                        }
                        // The wait dialog is hidden and disposed before any message box opens.
                        if (dlg != null)
                        {
                            dlg.Hide();
                            dlg.Dispose();
                        }
                        // With no failed employees the finish message shows; otherwise a dialog
                        // lists each failed id and name, one per line.
                        if (strEmail_Body_Bad.Length == 0)
                        {
                            //Msg
                            GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("Msg_FinishSendMailPayRoll"));
                        }
                        else
                        {
                            GARRERIA.ShareUI.HRM.GARRERIAMessageBox_Send_PayRoll_Info msgview = new GARRERIA.ShareUI.HRM.GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, base.GARRERIAMain.ResourceManager.GetString("Title_Warning_SendEmail_StopEmployee"), strEmail_Body_Bad);
                            DialogResult dlrs = msgview.ShowDialog();
                        }
                        // Exception texts are shown in a second message, after the failure list.
                        if (strError.Length > 0)
                            GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetString("Title_Warning_SendEmail_StopEmployee") + strError);
                    }
                    catch (System.Exception ex)
                    {
                        // Reached on errors outside the per-employee try, such as reading the
                        // enrollment rows or the server time. The failures gathered so far are
                        // shown before ExceptionManager receives the exception.
                        if (dlg != null)
                        {
                            dlg.Hide();
                            dlg.Dispose();
                        }
                        GARRERIA.ShareUI.HRM.GARRERIAMessageBox_Send_PayRoll_Info msgview = new GARRERIA.ShareUI.HRM.GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, base.GARRERIAMain.ResourceManager.GetString("Msg_MailerNull"), strEmail_Body_Bad);
                        DialogResult dlrs = msgview.ShowDialog();
                        base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                    #endregion
                }
            }
            
        }

       
        /// <summary>
        /// ham gui mail thong bao
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="employee_name"></param>
        /// <param name="strEmail_Body_Bad"></param>
        /// <param name="email"></param>
        /// <param name="strError"></param>
        /// <param name="inputPath"></param>
        /// <param name="mailSend"></param>
        /// <param name="emailFrom"></param>
        /// <param name="from_password"></param>
        /// <param name="Port"></param>
        /// <param name="TimeOut"></param>
        /// <param name="SSL"></param>
        /// <returns></returns>
        private bool SendMailPayRoll(string employee_id, string employee_name, ref string strEmail_Body_Bad, string email, ref string strError, string inputPath, string mailSend, string emailFrom, string from_password, int Port, int TimeOut, bool SSL)
        {
            // Mails one employee's report through SmtpClient only, without the VT or MailKit
            // routes, and returns true when the send completes. An empty address, or one without
            // '@', appends "id - name. " to strEmail_Body_Bad and returns false.
            if (email.Length > 0)
            {
                if (email.Contains("@"))
                {
                    MemoryStream ms = new MemoryStream();
                    try
                    {
                        new Rpt_Hr_Employee_Other(base.GARRERIAMain, inputPath, 0, "", employee_id).ExportToHtml(ms);
                        long rs = ms.Seek(0, SeekOrigin.Begin);
                        System.IO.StreamReader reader = new System.IO.StreamReader(ms);
                        System.Net.Mail.MailMessage mailMsg = new MailMessage();
                        // From uses emailFrom with CompName as display name, and from_password
                        // becomes the SMTP password.
                        mailMsg.From = new System.Net.Mail.MailAddress(emailFrom, base.GARRERIAMain.SystemVars["CompName"].ToString());
                        mailMsg.To.Add(new System.Net.Mail.MailAddress(email, employee_name));
                        mailMsg.Subject = GARRERIAMain.ResourceManager.GetString("Email_Title_MailHelp");
                        mailMsg.IsBodyHtml = true;
                        mailMsg.Body = reader.ReadToEnd();
                        System.Net.Mail.SmtpClient smtpClient = new SmtpClient(mailSend);
                        smtpClient.Port = Port;
                        smtpClient.EnableSsl = SSL;
                        smtpClient.Timeout = TimeOut;
                        smtpClient.Credentials = new System.Net.NetworkCredential(emailFrom, from_password);
                        System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate(Object objSender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
                        {
                            return errors == System.Net.Security.SslPolicyErrors.None;
                        };

                        // send mail
                        smtpClient.Send(mailMsg);
                        ms.Close();
                        ms.Flush();
                    }
                    catch (System.Exception ex)
                    {
                        // On a send error the failure line carries the email address instead of
                        // the name, and strError gets only ex.Message.
                        strEmail_Body_Bad = String.Concat(strEmail_Body_Bad, employee_id, " - ", email, ". ", Environment.NewLine);
                        strError = String.Concat(strError, "; ", ex.Message);
                        ms.Close();
                        ms.Flush();
                        return false;
                    }
                    return true;
                }
            }
            // Reached only when the address is empty or has no '@'.
            strEmail_Body_Bad = String.Concat(strEmail_Body_Bad, employee_id, " - ", employee_name, ". ", Environment.NewLine);
            return false;
        }

    
        #endregion

        #region Chuc Nang Gui mail cho nhan vien chua gui

        /// <summary>
        /// Su kien nhan phim gui mail cho cac nhan vien chua gui
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Handles cmdSend's Click. It mails only employees still in the pending grid, or only
            // recipientFilter when that is set. Success and failure counts are added to without a
            // reset.
            if (Pr_Employee_Other_Enroll == null)
                return;
            //Confirm
            if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetString("Confirm_SendEmail_Questions")) == DialogResult.Yes)
            {
                //Print
                TransactionOutputObject templateInfo = listReport.SelectedItem as TransactionOutputObject;
                if (templateInfo != null)
                {
                    // Pending changes in the enrollment rows are passed to UpdateData before any
                    // mail goes out.
                    if (Pr_Employee_Other_Enroll.HasChanged())
                        Pr_Employee_Other_Enroll.UpdateData();
                    string inputPath = base.GetFile(templateInfo.Pr_Key);
                    DateTime dtLastModified = File.GetLastWriteTimeUtc(inputPath);

                    //thiet lap cau hinh gui mail
                    string mailSend = base.GARRERIAMain.SystemVars["ServerMailSend"].ToString();
                    string emailFrom = base.GARRERIAMain.SystemVars["EmailAccount"].ToString();
                    string emailFrom_password = Functions.Decrypt(base.GARRERIAMain.SystemVars["EmailPassWord"].ToString());
                    int Port = Convert.ToInt16(base.GARRERIAMain.SystemVars["ServerMailPort"].ToString());
                    int TimeOut = Convert.ToInt32(base.GARRERIAMain.SystemVars["TimeOut"].ToString());
                    bool SSL = Convert.ToBoolean(base.GARRERIAMain.SystemVars["IsUseSSLMailServer"]);
                    String strEmail_Body_Bad = "";
                    String name_vn = "";
                    String list_pending_ids = "";
                    String strError = "";
                    try
                    {
                        // Builds a comma-separated list of pending ids; for example, pending rows
                        // A01 and A03 give A01,A03.
                        foreach (DataRow pendingRow in pendingRecordsTable.Rows)
                        {
                            if (pendingRow.RowState != DataRowState.Deleted)
                            {
                                String pending_id = pendingRow["employee_id"].ToString();
                                if (list_pending_ids == string.Empty)
                                    list_pending_ids = pending_id;
                                else
                                    list_pending_ids = String.Concat(list_pending_ids, ",", pending_id);
                            }
                        }
                        // With no pending employees the handler returns at once, with no message
                        // and no log entry.
                        if (list_pending_ids.Length == 0)
                            return;

                        foreach (DataRow row in Pr_Employee_Other_Enroll.DataTable.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                if (row["employee_id"].ToString().Length > 0)
                                {
                                    if (row["email"].ToString().Length > 0)
                                    {
                                        if (row["email"].ToString().Contains("@"))
                                        {
                                            String employee_id = row["employee_id"].ToString();
                                            String email = row["email"].ToString();
                                            name_vn = row["name_vn"].ToString();
                                            // With recipientFilter set, only that employee is
                                            // mailed; otherwise the id must be in the pending
                                            // list. list_employee_ids is not tested here, because
                                            // LoadData already applied it when it filled the
                                            // pending table.
                                            if ((this.recipientFilter.Length > 0 && this.recipientFilter == employee_id) || (this.recipientFilter.Length == 0 && Functions.InListAbsolute(employee_id, list_pending_ids)))
                                            {
                                                MemoryStream ms = new MemoryStream();
                                                try
                                                {
                                                    System.Net.Mail.MailMessage mailMsg = new MailMessage();
                                                    // As in cmdSend_Click, the report covers only this
                                                    // employee and is rewound before being read.
                                                    new Rpt_Hr_Employee_Other(base.GARRERIAMain, inputPath, 0, "", employee_id).ExportToHtml(ms);
                                                    long rs = ms.Seek(0, SeekOrigin.Begin);
                                                    System.IO.StreamReader reader = new System.IO.StreamReader(ms);
                                                    if (base.GARRERIAMain.Customer == HRMCustomerType.VT)
                                                    {
                                                        if (!Functions.SendMailByServer(base.GARRERIAMain, email, null, reader.ReadToEnd(), "", ""))
                                                            throw new System.Exception();
                                                    }
                                                    else
                                                    {
                                                        mailMsg.From = new System.Net.Mail.MailAddress(emailFrom, base.GARRERIAMain.SystemVars["CompName"].ToString());
                                                        mailMsg.To.Add(new System.Net.Mail.MailAddress(email, name_vn));
                                                        mailMsg.Subject = base.GARRERIAMain.ResourceManager.GetString("Email_Title_MailHelp");
                                                        mailMsg.IsBodyHtml = true;
                                                        String body = reader.ReadToEnd();
                                                        mailMsg.Body = body;
                                                        // send mail
                                                        if (attachAsMimePart)
                                                        {
                                                            new GARRERIA.ShareBusiness.HR.Sys_SendMail(base.GARRERIAMain, email, base.GARRERIAMain.ResourceManager.GetString("Email_Title_MailHelp"), body).Send_MailKit(true);
                                                        }
                                                        else
                                                        {
                                                            System.Net.Mail.SmtpClient smtpClient = new SmtpClient(mailSend);
                                                            smtpClient.Port = Port;
                                                            smtpClient.EnableSsl = SSL;
                                                            smtpClient.Timeout = TimeOut;
                                                            smtpClient.Credentials = new System.Net.NetworkCredential(emailFrom, emailFrom_password);
                                                            System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate(
                                                            Object obj, System.Security.Cryptography.X509Certificates.X509Certificate certificate
                                                            , System.Security.Cryptography.X509Certificates.X509Chain chain
                                                            , System.Net.Security.SslPolicyErrors errors)
                                                            {
                                                                return errors == System.Net.Security.SslPolicyErrors.None;
                                                            };

                                                            // send mail
                                                            smtpClient.Send(mailMsg);
                                                            ms.Close();
                                                            ms.Flush();
                                                        }
                                                    }
                                                    // On success the employee moves from the pending
                                                    // table to the sent table and the counters are
                                                    // refreshed.
                                                    row.EndEdit();
                                                    DataRow row_update_true = pendingRecordsTable.Rows.Find(employee_id);
                                                    if (row_update_true != null)
                                                        pendingRecordsTable.Rows.Remove(row_update_true);
                                                    DataRow new_row = sentRecordsTable.Rows.Add(new object[] { 
                                                        employee_id, 
                                                        email, 
                                                   });
                                                    successCount += 1;
                                                    Application.DoEvents();
                                                    AddUpNumber();
                                                }
                                                catch (System.Exception ex)
                                                {
                                                    // The failure is counted and the loop goes on; the
                                                    // id and name go to the list shown later, and the
                                                    // full exception text goes to strError.
                                                    failureCount += 1;
                                                    AddUpNumber();
                                                    strEmail_Body_Bad = String.Concat(strEmail_Body_Bad, employee_id, " - ", name_vn, "\r\n");
                                                    strError = String.Concat(strError, "; ", ex.ToString());
                                                    ms.Close();
                                                    ms.Flush();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (Pr_Employee_Other_Enroll.HasChanged())
                            Pr_Employee_Other_Enroll.UpdateData();
                        //lay gio server
                        DateTime serverTime = Functions.GetDateTimeServer(base.GARRERIAMain);
                        //khoi tao log
                        try
                        {
                            Hr_Calculate_Timer_Log loggingAlert = new Hr_Calculate_Timer_Log(base.GARRERIAMain, true);
                            // The failure column is logged empty. The failure list goes in the
                            // last field, prefixed "EnrollSendEMail:", and the errors go prefixed
                            // "Empty: ".
                            DateTime logtime = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day, serverTime.Hour, serverTime.Minute, 0);
                            loggingAlert.Logging(logtime, serverTime, base.GARRERIAMain.UserInfo.ClientMachineName, base.GARRERIAMain.UserInfo.ClientIP, "Pr_Employee_Other_Send_Mail", "", "Empty: " + strError, String.Concat("EnrollSendEMail: ", Environment.NewLine, strEmail_Body_Bad));
                            loggingAlert.UpdateData();
                        }
                        catch (System.Exception ex)
                        {
                            // A logging failure is rethrown to the outer catch, so the summary
                            // steps below do not run.
                            throw ex;
                        }
                        // With no failures, Msg_NotEmployeeIsEmty is shown. Otherwise a failure
                        // report is mailed to the sender account itself and then shown in a
                        // dialog.
                        if (strEmail_Body_Bad.Length == 0)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("Msg_NotEmployeeIsEmty"));
                        }
                        else
                        {
                            // The summary mail goes from emailFrom to emailFrom, with CompName as
                            // display name on both.
                            System.Net.Mail.MailMessage mailMsg = new MailMessage();
                            mailMsg.From = new System.Net.Mail.MailAddress(emailFrom, base.GARRERIAMain.SystemVars["CompName"].ToString());
                            mailMsg.To.Add(new System.Net.Mail.MailAddress(emailFrom, base.GARRERIAMain.SystemVars["CompName"].ToString()));
                            mailMsg.Subject = GARRERIAMain.ResourceManager.GetString("Msg_Send_Mail_Error_Confirm_Title");
                            mailMsg.IsBodyHtml = true;
                            String body = String.Concat(new string[] { base.GARRERIAMain.SystemVars["CompName"].ToString(), "EnrollSendEMail: ", Environment.NewLine, strEmail_Body_Bad, Environment.NewLine, "Empty: ", strError });
                            mailMsg.Body = body;
                            // send mail
                            if (attachAsMimePart)
                            {
                                // On the MailKit route the summary goes to emailFrom with the
                                // error-confirm title as subject.
                                new GARRERIA.ShareBusiness.HR.Sys_SendMail(base.GARRERIAMain, emailFrom, GARRERIAMain.ResourceManager.GetString("Msg_Send_Mail_Error_Confirm_Title"), body).Send_MailKit(true);
                            }
                            else
                            {
                                System.Net.Mail.SmtpClient smtpClient = new SmtpClient(mailSend);
                                smtpClient.Port = Port;
                                smtpClient.EnableSsl = SSL;
                                smtpClient.Timeout = TimeOut;
                                smtpClient.Credentials = new System.Net.NetworkCredential(emailFrom, emailFrom_password);
                                System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate(
                                Object obj, System.Security.Cryptography.X509Certificates.X509Certificate certificate
                                , System.Security.Cryptography.X509Certificates.X509Chain chain
                                , System.Net.Security.SslPolicyErrors errors)
                                {
                                    return errors == System.Net.Security.SslPolicyErrors.None;
                                };
                                // send mail
                                try
                                {
                                    // A failure sending this summary is ignored, so the dialog
                                    // below still appears.
                                    smtpClient.Send(mailMsg);
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                            GARRERIA.ShareUI.HRM.GARRERIAMessageBox_Send_PayRoll_Info msg = new GARRERIA.ShareUI.HRM.GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, base.GARRERIAMain.ResourceManager.GetString("Title_Warning_SendEmail_StopEmployee"), strEmail_Body_Bad);
                            DialogResult dlrs = msg.ShowDialog();
                        }
                        // Exception texts are shown in a separate message after the failure
                        // dialog.
                        if (strError.Length > 0)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("Title_Warning_SendEmail_StopEmployee") + strError);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Errors outside the per-employee try end here, and the failures gathered
                        // so far are appended to the Msg_MailerNull text.
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("Msg_MailerNull") + strEmail_Body_Bad);
                        base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
            }
                  
        }
        #endregion

        #region Designer
        /// <summary>
        /// Sử dụng giải phóng tài nguyên đã được sử dụng.
        /// </summary>
        /// <param name="disposing"> 
        /// true nếu tài nguyên được quản lý cần giải phóng, false ngược lại.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The designer container, when it exists, is disposed before the base form's own
            // cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Phương thức bắt buộc cho hỗ trợ thiết kế - không thể sửa đổi
        /// nội dung của phương thức này với trình soạn thảo mã.
        /// </summary>
        /// 
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Other_Print));
            this.cmdAllSend = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtAll = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtSend = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtNoSend = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtForget = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cmdAllRemove = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.fsdSend = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.groupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.fsdNotSend = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.chkNotSend = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cmdSend = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsdSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsdNotSend)).BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Margin = new System.Windows.Forms.Padding(2);
            this.listReport.Size = new System.Drawing.Size(400, 219);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Controls.Add(this.cmdAllRemove);
            this.groupCommand.Controls.Add(this.chkNotSend);
            this.groupCommand.Controls.Add(this.cmdSend);
            this.groupCommand.Controls.Add(this.cmdAllSend);
            this.groupCommand.Location = new System.Drawing.Point(23, 50);
            this.groupCommand.Margin = new System.Windows.Forms.Padding(2);
            this.groupCommand.Size = new System.Drawing.Size(430, 54);
            this.groupCommand.Controls.SetChildIndex(this.cmdPrint, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdPreview, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdAllSend, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdDelete, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdImport, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdExport, 0);
            this.groupCommand.Controls.SetChildIndex(this.txtNoCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdSend, 0);
            this.groupCommand.Controls.SetChildIndex(this.chkNotSend, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdAllRemove, 0);

            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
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
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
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
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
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
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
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
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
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
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.groupBox1);
            this.groupBox.Controls.Add(this.groupBox2);
            this.groupBox.Controls.Add(this.txtForget);
            this.groupBox.Controls.Add(this.txtNoSend);
            this.groupBox.Controls.Add(this.txtSend);
            this.groupBox.Controls.Add(this.txtAll);
            this.groupBox.Location = new System.Drawing.Point(14, 108);
            this.groupBox.LookAndFeel.SkinName = "Blue";
            this.groupBox.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox.Size = new System.Drawing.Size(459, 423);
            // 
            // txtAll
            // 
            this.txtAll.IsChanged = false;
            this.txtAll.LabelText = "txtAll";
            this.txtAll.Location = new System.Drawing.Point(4, 11);
            this.txtAll.Max = new decimal(new int[] { 999999, 0, 0, 0 });
            this.txtAll.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAll.Name = "txtAll";
            this.txtAll.Size = new System.Drawing.Size(172, 22);
            this.txtAll.TabIndex = 18;
            this.txtAll.Text = "txtAll";
            this.txtAll.HelpText = "";
            // 
            // txtSend
            // 
            this.txtSend.IsChanged = false;
            this.txtSend.LabelText = "txtSend";
            this.txtSend.Location = new System.Drawing.Point(4, 37);
            this.txtSend.Max = new decimal(new int[] { 999999, 0, 0, 0 });
            this.txtSend.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSend.Name = "txtSend";
            this.txtSend.Size = new System.Drawing.Size(172, 22);
            this.txtSend.TabIndex = 19;
            this.txtSend.Text = "txtSend";
            this.txtSend.HelpText = "";
            // 
            // txtNoSend
            // 
            this.txtNoSend.IsChanged = false;
            this.txtNoSend.LabelText = "txtNoSend";
            this.txtNoSend.Location = new System.Drawing.Point(4, 65);
            this.txtNoSend.Max = new decimal(new int[] { 999999, 0, 0, 0 });
            this.txtNoSend.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNoSend.Name = "txtNoSend";
            this.txtNoSend.Size = new System.Drawing.Size(172, 22);
            this.txtNoSend.TabIndex = 20;
            this.txtNoSend.Text = "txtNoSend";
            this.txtNoSend.HelpText = "";
            // 
            // txtForget
            // 
            this.txtForget.IsChanged = false;
            this.txtForget.LabelText = "txtForget";
            this.txtForget.Location = new System.Drawing.Point(4, 91);
            this.txtForget.Max = new decimal(new int[] { 999999, 0, 0, 0 });
            this.txtForget.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtForget.Name = "txtForget";
            this.txtForget.Size = new System.Drawing.Size(172, 22);
            this.txtForget.TabIndex = 21;
            this.txtForget.Text = "txtForget";
            this.txtForget.HelpText = "";
            // 
            // cmdAllSend
            // 
            this.cmdAllSend.HelpText = "";
            this.cmdAllSend.Image = ((System.Drawing.Image)(resources.GetObject("cmdAllSend.Image")));
            this.cmdAllSend.Location = new System.Drawing.Point(88, 11);
            this.cmdAllSend.Name = "cmdAllSend";
            this.cmdAllSend.Size = new System.Drawing.Size(100, 35);
            this.cmdAllSend.TabIndex = 18;
            this.cmdAllSend.Text = "cmdAllSend";
            this.cmdAllSend.ToolTip = "fctlblutton1";
            this.cmdAllSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // cmdAllRemove
            // 
            this.cmdAllRemove.HelpText = "";
            this.cmdAllRemove.Image = ((System.Drawing.Image)(resources.GetObject("cmdAllRemove.Image")));
            this.cmdAllRemove.Location = new System.Drawing.Point(330, 56);
            this.cmdAllRemove.Name = "cmdAllRemove";
            this.cmdAllRemove.Size = new System.Drawing.Size(100, 35);
            this.cmdAllRemove.TabIndex = 18;
            this.cmdAllRemove.Text = "cmdAllSend";
            this.cmdAllRemove.ToolTip = "fctlblutton1";
            this.cmdAllRemove.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fsdSend);
            this.groupBox1.Location = new System.Drawing.Point(317, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(137, 400);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.Text = "Nhan Vien Da Gui Mail";
            // 
            // fsdSend
            // 
            this.fsdSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsdSend.Location = new System.Drawing.Point(2, 20);
            this.fsdSend.Name = "fsdSend";
            this.fsdSend.Size = new System.Drawing.Size(133, 378);
            this.fsdSend.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fsdNotSend);
            this.groupBox2.Location = new System.Drawing.Point(4, 117);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(171, 295);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.Text = "Nhan Vien Chua Gui Mail";
            // 
            // fsdNotSend
            // 
            this.fsdNotSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fsdNotSend.Location = new System.Drawing.Point(2, 20);
            this.fsdNotSend.Name = "fsdNotSend";
            this.fsdNotSend.Size = new System.Drawing.Size(167, 273);
            this.fsdNotSend.TabIndex = 0;
            // 
            // chkNotSend
            // 
            this.chkNotSend.BackColor = System.Drawing.Color.Transparent;
            this.chkNotSend.HelpText = "Kiem tra luong KH theo dsach";
            this.chkNotSend.LabelLenght = 50;
            this.chkNotSend.LabelText = "chkAgain";
            this.chkNotSend.Location = new System.Drawing.Point(193, 21);
            this.chkNotSend.Name = "chkNotSend";
            this.chkNotSend.Size = new System.Drawing.Size(149, 24);
            this.chkNotSend.TabIndex = 22;
            this.chkNotSend.Text = "chkAgain";
            // 
            // cmdSend
            // 
            this.cmdSend.HelpText = "";
            this.cmdSend.Image = ((System.Drawing.Image)(resources.GetObject("cmdSend.Image")));
            this.cmdSend.Location = new System.Drawing.Point(354, 10);
            this.cmdSend.Name = "cmdSend";
            this.cmdSend.Size = new System.Drawing.Size(95, 35);
            this.cmdSend.TabIndex = 18;
            this.cmdSend.Text = "cmdSend";
            this.cmdSend.ToolTip = "Gui mail";
            this.cmdSend.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmPr_Employee_Other_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 526);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximumSize = new System.Drawing.Size(500, 573);
            this.MinimumSize = new System.Drawing.Size(500, 573);
            this.Name = "FrmPr_Employee_Other_Print";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thông báo lương";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fsdSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fsdNotSend)).EndInit();
            this.ResumeLayout(false);



        }
        #endregion

        /// <summary>
        /// Receives the Click event of cmdAllRemove.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

        }
    }
}
