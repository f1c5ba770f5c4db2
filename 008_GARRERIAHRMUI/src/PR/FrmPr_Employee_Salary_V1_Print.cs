/*
 * Prints and previews the payslip report, and can also send each employee their own payslip,
 * either by email as a PDF or through Hr_Zalo_Oa as a PNG image. The constructor builds two grids.
 * tblStatus lists employees still pending and is keyed on employee ID. tblNotify collects
 * employees sent in this session. BindTable fills the pending list from the employee table passed
 * in. BindDataReport walks the employee rows, skips those filtered out, and renders one report per
 * employee from a temporary file returned by GetFile. For each send it increments FlagSendPrint,
 * moves the row from pending to sent, and refreshes the counters through CalcNumberSend.
 * Successful sends are written back in one call at the end, and each run is logged through
 * Hr_Calculate_Timer_Log.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMReport;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.HRM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Derives from FrmTranPrint, which supplies listReport, txtNoCopy, groupBox, groupCommand,
    /// GetFile, StoreReportFile and LoadLayout, none of which are declared in this class.
    /// </summary>
    public class FrmPr_Employee_Salary_V1_Print : FrmTranPrint
    {
        #region Data Member
        /// <summary>
        /// End of the period (the constructor's day_end). It fills the {ToDate} placeholder and
        /// supplies the month and year in the mail subject and the messaging text.
        /// </summary>
        private DateTime reportPeriodDate;
        /// <summary>
        /// Start of the period (the constructor's day_start). It fills {FromDate} and supplies the
        /// month and year in the attachment file name.
        /// </summary>
        private DateTime reportOptionTwo;
        /// <summary>
        /// These three flags are copied from their checkboxes just before each report is built and
        /// are passed straight to Rpt_Pr_Employee_Salary_V1.
        /// </summary>
        private bool isLunchHour;
        private bool isSalaryDayHour;
        private bool isNetSalaryNumber;
        /// <summary>
        /// Field definitions built by InitGridPara. GetField searches this list when configuring
        /// grid columns.
        /// </summary>
        private List<FieldInfo> listFieldPara;
        /// <summary>
        /// Employees sent during this form's lifetime, shown in gridControlPara. It has no primary
        /// key.
        /// </summary>
        private DataTable tblNotify;
        /// <summary>
        /// Pending employees, shown in gridControlReport. Its "Date" column actually holds the
        /// employee ID and is the primary key, so Rows.Find(employeeId) works on it.
        /// </summary>
        private DataTable tblStatus;
        /// <summary>
        /// Source rows read by BindTable and BindDataReport through List_Employee_ID,
        /// List_Employee_Name, ListEmail, Phone_Employee, FlagSendPrint and Pr_Key. FlagSendPrint
        /// is incremented in place after each successful send.
        /// </summary>
        private DataTable tblEmployee;
        #endregion

        #region Member
        /// <summary>
        /// Number of distinct rows added to tblStatus. CalcNumberSend subtracts sends and failures
        /// from it to get NoRest.
        /// </summary>
        private int NoWarning = 0;
        private int NoRest = 0;
        /// <summary>
        /// Reset at the start of each send run and increased once per employee in the per-employee
        /// try or catch.
        /// </summary>
        private int successCount = 0;
        private int failureCount = 0;
        private IContainer components;
        private GARRERIAButton cmdAllMail;
        private GARRERIANumericCom txtCountRest;
        private GARRERIANumericCom txtCountError;
        private GARRERIANumericCom txtCountNotify;
        private GARRERIANumericCom txtCountWarning;
        private GARRERIACheckCom chkEmployeeHaveNoSpreadSheetTK;
        private GARRERIAButton cmdDataCheck;
        private GARRERIAGroupBox groupPara;
        private GARRERIADataGrid gridControlPara;
        private GARRERIAGroupBox groupReport;
        private GARRERIADataGrid gridControlReport;
        private GARRERIAButton cmdAllZalo;
        private GARRERIACheckCom optionsPanel;
        private SplitContainer splitContainerControl1;
        private GARRERIAShadowPanel controlDataGrid;
        private GARRERIACheckCom chkIsSalaryDayHour;
        private GARRERIACheckCom chkIsNetSalaryNumber;
        /// <summary>
        /// Employee and key lists passed to the report for preview and print. Per-employee sends
        /// pass a single ID and an empty key list instead.
        /// </summary>
        private string listEmployeeID = string.Empty;
        private string listPRKey = string.Empty;
        /// <summary>
        /// The typeData argument. It chooses the localized form title and is passed to every report
        /// instance.
        /// </summary>
        private string TypeObjectZone = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls only. No tables, grid bindings or dates are set up here.
        /// </summary>
        public FrmPr_Employee_Salary_V1_Print()
        {
            InitializeComponent();
        }

        public FrmPr_Employee_Salary_V1_Print(
            GARRERIAMain ftsmain,
            DateTime day_start, DateTime day_end,
            string typeData,
            string list_employee_id,
            string list_pr_key,
            DataTable tblEmployee
            ) : base(ftsmain, null, ftsmain.ResourceManager.GetLocalizedText(SystemInfo.ReportID.PR.gds3018_Phieu_luong, typeData), false)

        {
            InitializeComponent();
            TypeObjectZone = typeData;
            this.listEmployeeID = list_employee_id;
            this.listPRKey = list_pr_key;
            this.reportOptionTwo = day_start;
            this.reportPeriodDate = day_end;
            this.tblEmployee = tblEmployee;
            // Order matters. The tables must exist before BindGridPara binds the grids to them.
            // InitGridPara must run first because BindGridPara resolves columns through GetField.
            CreateTable();
            InitGridPara();
            BindGridPara();
            SetGridPara();
            base.LoadLayout();
            // Reads chkEmployeeHaveNoSpreadSheetTK, so the checkbox state at this point decides
            // whether already-sent rows are listed as pending.
            BindTable();
            this.groupBox.Visible = true;
        }

        #endregion

        #region Virtual Methods

        /// <summary>
        /// Does nothing unless a report output is selected. It builds the report over a temporary
        /// file, shows it in a modal output dialog, and deletes the temporary file afterwards.
        /// </summary>
        public override void PreviewTransaction()
        {
            if (listReport.SelectedItem is TransactionOutputObject transactionOutput)
            {
                isLunchHour = optionsPanel.CheckBox.Checked;
                isSalaryDayHour = chkIsSalaryDayHour.CheckBox.Checked;
                isNetSalaryNumber = chkIsNetSalaryNumber.CheckBox.Checked;
                string file = GetFile(transactionOutput.Pr_Key);
                // The UTC write time is recorded before the dialog opens, so any change made to
                // the file while it was open can be detected afterwards.
                DateTime dtWriteTmp = System.IO.File.GetLastWriteTimeUtc(file);
                XtraReport report = new Rpt_Pr_Employee_Salary_V1(GARRERIAMain, file, 0,
                    TypeObjectZone, listEmployeeID, listPRKey, reportOptionTwo, reportPeriodDate, isLunchHour, isNetSalaryNumber, isSalaryDayHour);
                FrmTranPrintOutput printOutput = new FrmTranPrintOutput(GARRERIAMain, report, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));

                DialogResult resultDialog = printOutput.ShowDialog(this);
                // Only when the file's write time differs after the dialog closes is the file
                // stored back under the selected output's Pr_Key. An unchanged file is just
                // deleted.
                if (DateTime.Compare(dtWriteTmp, System.IO.File.GetLastWriteTimeUtc(file)) != 0) StoreReportFile(transactionOutput.Pr_Key, file);
                Functions.FileDelete(file);
            }
        }
        /// <summary>
        /// Same report setup as PreviewTransaction, except the output form is created with true and
        /// closed without being shown. No write-time check is made, so any change to the file is
        /// not stored before it is deleted.
        /// </summary>
        public override void PrintTransaction()
        {
            if (listReport.SelectedItem is TransactionOutputObject transactionOutput)
            {
                isLunchHour = optionsPanel.CheckBox.Checked;
                isSalaryDayHour = chkIsSalaryDayHour.CheckBox.Checked;
                isNetSalaryNumber = chkIsNetSalaryNumber.CheckBox.Checked;
                string file = GetFile(transactionOutput.Pr_Key);
                XtraReport report = new Rpt_Pr_Employee_Salary_V1(GARRERIAMain, file, 0,
                     TypeObjectZone, listEmployeeID, listPRKey, reportOptionTwo, reportPeriodDate, isLunchHour, isNetSalaryNumber, isSalaryDayHour);
                FrmTranPrintOutput printOutput = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                printOutput.Close();
                Functions.FileDelete(file);
            }
        }

        #endregion

        #region Grid

        /// <summary>
        /// Two field definitions, "Date" as DateTime and "No" as Int32. GetField later looks them
        /// up by name to configure both grids.
        /// </summary>
        private void InitGridPara()
        {
            listFieldPara = new List<FieldInfo>();
            listFieldPara.Add(GARRERIAMain.FieldManager.GetFieldInfo("dataGirdPara", "Date", DbType.DateTime, false));
            listFieldPara.Add(GARRERIAMain.FieldManager.GetFieldInfo("dataGirdPara", "No", DbType.Int32, false));
        }


        /// <summary>
        /// gridControlReport shows the pending table and gridControlPara the sent table. In both,
        /// "Date" is the ID column. Only the pending grid gives "No" advanced search.
        /// </summary>
        private void BindGridPara()
        {
            gridControlReport.CreateGrid(tblStatus);
            gridControlReport.LikeSearchForIDColumn = GARRERIAMain.SystemVars[SystemInfo.SysVars.LikeSearchID] == SystemInfo.Integers.Pick;
            gridControlReport.SetIDTextColumn(GetField("Date"));
            gridControlReport.SetTextColumnAdvanceSearch(GetField("No"), false, false);

            gridControlReport.BindDataTable();


            gridControlPara.CreateGrid(tblNotify);
            gridControlPara.LikeSearchForIDColumn = GARRERIAMain.SystemVars[SystemInfo.SysVars.LikeSearchID] == SystemInfo.Integers.Pick;
            gridControlPara.SetIDTextColumn(GetField("Date"));
            gridControlPara.SetTextColumn(GetField("No"), false, false);

            gridControlPara.BindDataTable();
        }


        /// <summary>
        /// Visible order follows the order of each grid's column collection. Both grids are then
        /// made read-only, single-select, with auto-filter row and footer.
        /// </summary>
        private void SetGridPara()
        {
            int visibleIndex = SystemInfo.Integers.Zero;
            foreach (GridColumn column in gridControlReport.ViewGrid.Columns)
            {
                column.VisibleIndex = visibleIndex;
                visibleIndex++;
            }

            visibleIndex = SystemInfo.Integers.Zero;
            foreach (GridColumn column in gridControlPara.ViewGrid.Columns)
            {
                column.VisibleIndex = visibleIndex;
                visibleIndex++;
            }


            gridControlReport.ViewGrid.OptionsBehavior.Editable = false;
            gridControlReport.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            gridControlReport.ViewGrid.OptionsView.ShowGroupPanel = false;
            gridControlReport.ViewGrid.OptionsView.ShowIndicator = true;
            gridControlReport.ViewGrid.OptionsView.ShowFooter = true;
            gridControlReport.ViewGrid.Columns["Date"].Width = 100;
            gridControlReport.ViewGrid.Columns["No"].Width = 50;
            gridControlReport.ViewGrid.OptionsSelection.MultiSelect = false;

            gridControlPara.ViewGrid.OptionsBehavior.Editable = false;
            gridControlPara.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            gridControlPara.ViewGrid.OptionsView.ShowGroupPanel = false;
            gridControlPara.ViewGrid.OptionsView.ShowIndicator = true;
            gridControlPara.ViewGrid.OptionsView.ShowFooter = true;
            gridControlPara.ViewGrid.Columns["Date"].Width = 100;
            gridControlPara.ViewGrid.Columns["No"].Width = 50;
            gridControlPara.ViewGrid.OptionsSelection.MultiSelect = false;

            // Captions are overridden only for the VN language. Other languages keep whatever the
            // grid set up from the field definitions.
            if (GARRERIAMain.Language == Language.VN)
            {
                gridControlReport.ViewGrid.Columns["Date"].Caption = "Date";
                gridControlReport.ViewGrid.Columns["No"].Caption = "Mô tả";

                gridControlPara.ViewGrid.Columns["Date"].Caption = "Date";
                gridControlPara.ViewGrid.Columns["No"].Caption = "Mô tả";
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Case-insensitive linear search by field name. For example, GetField("date") returns the
        /// "Date" entry. A name not in listFieldPara, such as "Name", throws GARRERIAException with
        /// that name.
        /// </summary>
        private FieldInfo GetField(string columnName)
        {
            int c = 0;
            while (c < listFieldPara.Count)
            {
                if (string.Compare(listFieldPara[c].FieldName, columnName, true) == 0)
                    return listFieldPara[c];
                c += 1;
            }
            throw new GARRERIAException("Không tìm thấy cột {0} trong grid para.", columnName);
        }


        /// <summary>
        /// Both tables hold two string columns. Only tblStatus gets a primary key, which is why
        /// BindTable checks Find before adding: adding a duplicate key would throw.
        /// </summary>
        private void CreateTable()
        {
            tblStatus = new DataTable("DataGirdPara");
            DataColumn coldate = tblStatus.Columns.Add("Date", Type.GetType("System.String"));
            DataColumn colno = tblStatus.Columns.Add("No", Type.GetType("System.String"));

            tblStatus.PrimaryKey = new DataColumn[] { tblStatus.Columns["Date"] };

            tblNotify = new DataTable("DataNotify");
            coldate = tblNotify.Columns.Add("Date", Type.GetType("System.String"));
            colno = tblNotify.Columns.Add("No", Type.GetType("System.String"));
        }

        /// <summary>
        /// Fills the pending list and its counter from tblEmployee. Convert.ToInt32 throws if
        /// FlagSendPrint is DBNull, so that column must hold a number on every row.
        /// </summary>
        private void BindTable()
        {
            bool EmployeeHaveNoSpreadSheetTK = chkEmployeeHaveNoSpreadSheetTK.CheckBox.Checked;
            foreach (DataRow r in tblEmployee.Rows)
            {
                string listEmployee_ID = r["List_Employee_ID"].ToString();
                string listEmail = r["ListEmail"].ToString();
                string phoneEmployee = r["Phone_Employee"].ToString();
                int numberNotSend = Convert.ToInt32(r["FlagSendPrint"]);
                // With the checkbox on, only rows whose FlagSendPrint is 0 are listed. For
                // example, a row with FlagSendPrint 2 is skipped.
                if (EmployeeHaveNoSpreadSheetTK)
                {
                    if (numberNotSend != 0)
                    {
                        continue;
                    }
                }
                // An employee ID that appears on several rows is added and counted once, so
                // NoWarning counts distinct IDs.
                if (tblStatus.Rows.Find(listEmployee_ID) == null)
                {
                    DataRowCollection drCollection = tblStatus.Rows;
                    // Stores the ID in "Date" and "email; phone" in "No", joined with the
                    // semicolon-space separator.
                    DataRow row = drCollection.Add(new object[]
                        {
                            listEmployee_ID,
                            string.Concat(listEmail, LanguageKey.Symbol.SimicolonSpace, phoneEmployee)
                        });
                    NoWarning += 1;
                }
            }

            txtCountWarning.NumericTextBox.EditValue = NoWarning;
            // DoEvents lets the form repaint before the counters are refreshed.
            Application.DoEvents();
            CalcNumberSend();
        }

        #endregion

        /// <summary>
        /// After confirmation, resends by email only to the employees still listed as pending.
        /// </summary>
        private void cmdDataCheck_Click(object sender, EventArgs e)
        {
            DialogResult resultQuestion = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MessageInfo.Key.PR._1060_FROM_SALARY_TO_TIMELY, TimeValues.Period.TimeValuesBefore));
            if (resultQuestion == DialogResult.No)
            {
                return;
            }

            string listEmployee = string.Empty;
            // Builds a comma-separated list from the ID column, skipping deleted rows. For
            // example, pending A01 and A02 give "A01,A02". BindDataReport then sends only to IDs
            // found in that list.
            foreach (DataRow row in tblStatus.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    string employeeId = row["Date"].ToString();
                    if (listEmployee == string.Empty)
                        listEmployee = employeeId;
                    else
                        listEmployee = string.Concat(listEmployee, ",", employeeId);
                }
            }

            // With at least one pending ID this always uses the email channel. An empty pending
            // list shows the no-employee error instead.
            if (listEmployee != string.Empty)
            {
                bool bResult = BindDataReport(tblEmployee, true, listEmployee);
                return;
            }
            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.PR._1066_NO_EMPLOYEE_TO_SEND));
        }

        /// <summary>
        /// An empty filter string means no ID filter, so every row that passes the other checks
        /// gets an email.
        /// </summary>
        private void cmdAllMail_Click(object sender, EventArgs e)
        {
            DialogResult resultQuestion = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MessageInfo.Key.PR._1061_FROM_PAYROLL_PRINT_SEND_MAIL_TO_STAFF, TimeValues.Period.TimeValuesAfter));
            if (resultQuestion == DialogResult.No)
            {
                return;
            }
            bool bResult = BindDataReport(tblEmployee, true, "");
        }
        /// <summary>
        /// Same as cmdAllMail_Click but sends through the messaging channel (isEmail false).
        /// </summary>
        private void cmdAllZalo_Click(object sender, EventArgs e)
        {
            DialogResult resultQuestion = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MessageInfo.Key.PR._1062_FROM_PAYROLL_PRINT_SEND_ZALO_TO_STAFF, TimeValues.Period.TimeValuesAfter));
            if (resultQuestion == DialogResult.No)
            {
                return;
            }
            bool bResult = BindDataReport(tblEmployee, false, "");
        }
        /// <summary>
        /// Sends one payslip per eligible row of tblData, by email or through Hr_Zalo_Oa. A
        /// non-empty employeeShowInListNotSend limits sending to the IDs in that list. Per-employee
        /// failures are counted and reported, but the method still returns true. It returns false
        /// only when an exception reaches the outer catch. Nothing is sent when no report output is
        /// selected.
        /// </summary>
        private bool BindDataReport(DataTable tblData, bool isEmail, string employeeShowInListNotSend = "")
        {
            try
            {
                // Defaults to false. A missing or unparsable SENDMAILKIT value is swallowed and
                // the SmtpClient path is used.
                bool sendByMailKit = false;
                try
                {
                    sendByMailKit = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemInfo.SysVars.SENDMAILKIT].ToString());
                }
                catch
                {
                }
                // Options are captured once per run, so every payslip in the run uses the same
                // settings.
                isLunchHour = optionsPanel.CheckBox.Checked;
                isSalaryDayHour = chkIsSalaryDayHour.CheckBox.Checked;
                isNetSalaryNumber = chkIsNetSalaryNumber.CheckBox.Checked;

                // Collects Pr_Key and the new FlagSendPrint of each successful send. The collected
                // rows are written back together after the channel branch finishes.
                DataTable tblEmploySendSuccuss = new DataTable("EmploySendSuccess");
                DataColumn col = new DataColumn("Pr_Key", typeof(Guid));
                col.DefaultValue = Guid.Empty;
                tblEmploySendSuccuss.Columns.Add(col);
                col = new DataColumn("FlagSendPrint", typeof(int));
                col.DefaultValue = 0;
                tblEmploySendSuccuss.Columns.Add(col);

                if (isEmail)
                {
                    DevExpress.Utils.WaitDialogForm dlg = new WaitDialogForm("Đang gửi phiếu lương đến nhân viên", GARRERIAMain.ResourceManager.GetLocalizedText(MessageInfo.Key.SYS._1991_PLEASE_WAIT, Functions.GetModuleTitle(GARRERIAMain, ModuleInfo.Key.HumanResources)), new Size(300, 50));
                    FrmTranPrint.TransactionOutputObject transactionOutput = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
                    if (transactionOutput != null)
                    {
                        // One temporary file serves as the source for every per-employee report in
                        // this run. It is deleted once the loop and messages are done.
                        string file = GetFile(transactionOutput.Pr_Key);
                        DateTime dtWriteTmp = System.IO.File.GetLastWriteTimeUtc(file);

                        // SMTP settings come from system variables, with the password passed
                        // through Functions.Decrypt. A port outside Int16 range, such as 40000, or
                        // a non-numeric port or timeout throws here. The outer catch then handles
                        // it, and the method returns false before any mail is sent.
                        string serverMail = GARRERIAMain.SystemVars[SystemInfo.SysVars.SMTPSERVER].ToString();
                        string emailApp = GARRERIAMain.SystemVars[SystemInfo.SysVars.SMTPMAIL].ToString();
                        string passwordEmail = Functions.Decrypt(GARRERIAMain.SystemVars[SystemInfo.SysVars.SMTPPASS].ToString());
                        int portServer = Convert.ToInt16(GARRERIAMain.SystemVars[SystemInfo.SysVars.SMTPPORT].ToString());
                        int timeWait = Convert.ToInt32(GARRERIAMain.SystemVars[SystemInfo.SysVars.SMTPTIMEOUT].ToString());
                        bool enableSSL = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemInfo.SysVars.ENABLESSL]);

                        bool EmployeeHaveNoSpreadSheetTK = chkEmployeeHaveNoSpreadSheetTK.CheckBox.Checked;

                        string err = string.Empty;
                        string body_employee_id = string.Empty;
                        string body_employee_name = string.Empty;
                        string body_employee_email = string.Empty;
                        int body_count = 0;
                        XtraReport report = null;
                        string errDetail = string.Empty;
                        // Counters restart each run, but NoWarning keeps the pending count from
                        // BindTable. For example, with NoWarning 10, 7 sent and 1 failed, NoRest
                        // is 2.
                        successCount = 0;
                        failureCount = 0;
                        NoRest = 0;
                        string attachName = string.Empty;
                        string namePrefix = GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.PR._1069_PAYSLIP);
                        string nameMonth = GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.PR._1070_PAYSLIP_MONTH);
                        string signature = GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.PR._1071_PAYSLIP_SIGNATURE);
                        string attachNote = GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.PR._1072_PAYSLIP_ATTACHED);
                        string companyName = GARRERIAMain.SystemVars[SystemInfo.SysVars.CompanyName].ToString();
                        string body_title = GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.PR._1065_STAFF_PAYROLL_FROM_TO_C_SPACE_DAY);
                        string mailComment = string.Empty;
                        // This call may replace body_title and set mailComment through ref. If
                        // mailComment stays empty, the default HTML body below is built.
                        Pr_Employee_Salary_V1.GetCommentSendMailPayslip(GARRERIAMain, ref body_title, ref mailComment);
                        string Mail_Body = string.Empty;
                        try
                        {
                            foreach (DataRow r in tblData.Rows)
                            {
                                body_employee_id = r["List_Employee_ID"].ToString();
                                body_employee_name = r["List_Employee_Name"].ToString();
                                body_employee_email = r["ListEmail"].ToString();
                                body_count = Convert.ToInt32(r["FlagSendPrint"]);
                                if (EmployeeHaveNoSpreadSheetTK && body_count != 0)
                                {
                                    continue;
                                }
                                // Rows with an address rejected by Functions.Is_Mail are skipped
                                // without counting as failures, so they remain part of NoRest.
                                if (Functions.Is_Mail(body_employee_email) == false)
                                    continue;
                                if (employeeShowInListNotSend != string.Empty && Functions.InListAbsolute(body_employee_id, employeeShowInListNotSend) == false)
                                {
                                    continue;
                                }
                                dlg.SetCaption(string.Concat("Gửi phiếu lương: ", body_employee_id, LanguageKey.Symbol.SimicolonSpace, body_employee_name));

                                // Holds this employee's exported PDF. A new stream is used for
                                // each employee.
                                MemoryStream memStr = new MemoryStream();
                                try
                                {
                                    // The template may contain {EmployeeID}, {EmployeeName},
                                    // {FromDate} and {ToDate}. The dates use the ShortDate
                                    // pattern, so "Dear {EmployeeName}" becomes "Dear " followed
                                    // by this row's name.
                                    if (mailComment != string.Empty)
                                    {
                                        Mail_Body = mailComment.Replace("{EmployeeID}", body_employee_id);
                                        Mail_Body = Mail_Body.Replace("{EmployeeName}", body_employee_name);
                                        Mail_Body = Mail_Body.Replace("{FromDate}", reportOptionTwo.ToString(LanguageKey.DateOnlyMode.ShortDate));
                                        Mail_Body = Mail_Body.Replace("{ToDate}", reportPeriodDate.ToString(LanguageKey.DateOnlyMode.ShortDate));
                                    }
                                    else
                                    {
                                        // The default body is the company name in a div, then,
                                        // when a signature text exists, a line with the signature,
                                        // the employee name and a comma, then the attachment note.
                                        Mail_Body = string.Concat("<div>", companyName, "</div>");
                                        if (signature.Length > 0)
                                        {
                                            string[] commaSeparatedString = new string[]
                                            {
                                                Mail_Body,
                                                "<br>",
                                                signature,
                                                " ",
                                                body_employee_name,
                                                ","
                                            };
                                            Mail_Body = string.Concat(commaSeparatedString);
                                        }
                                        Mail_Body = string.Concat(Mail_Body, "<br>", attachNote, "<br>");
                                    }

                                    // Name pattern: prefix, underscore, employee name with
                                    // diacritics removed, underscore, month label plus the start
                                    // month, underscore, start year, ".pdf". Month and year use
                                    // the OnlyMonth and OnlyYear patterns.
                                    attachName = string.Concat(new string[]
                                    {
                                        namePrefix,
                                        "_",
                                        Functions.Unicode2NoSign(body_employee_name),
                                        "_",
                                        nameMonth,
                                        reportOptionTwo.Month.ToString(LanguageKey.DateOnlyMode.OnlyMonth),
                                        "_",
                                        reportOptionTwo.Year.ToString(LanguageKey.DateOnlyMode.OnlyYear),
                                        ".pdf"
                                    });

                                    MailMessage maMail = new MailMessage();
                                    // Report for just this employee, with an empty key list,
                                    // reading the shared temporary file.
                                    report = new Rpt_Pr_Employee_Salary_V1(GARRERIAMain, file, 0, TypeObjectZone, body_employee_id, "",
                                        reportOptionTwo, reportPeriodDate, isLunchHour, isNetSalaryNumber, isSalaryDayHour);

                                    Attachment attData = null;
                                    MimeKit.MimePart attachmentMimeKit = null;
                                    if (report != null)
                                    {
                                        report.ExportToPdf(memStr);

                                        // The stream must be rewound after export. Both the
                                        // Attachment and the MimeContent read from the current
                                        // position, which sits at the end after writing.
                                        long seekPdf = memStr.Seek(0, SeekOrigin.Begin);
                                        if (sendByMailKit)
                                        {
                                            // The MailKit part is tagged "application/x-zip" and
                                            // Base64-encoded, and it carries the .pdf name built
                                            // above.
                                            MimeKit.MimePart mimePart = new MimeKit.MimePart("application", "x-zip")
                                            {
                                                Content = new MimeKit.MimeContent(memStr, MimeKit.ContentEncoding.Default)
                                            };
                                            mimePart.ContentDisposition = new MimeKit.ContentDisposition(MimeKit.ContentDisposition.Attachment);
                                            mimePart.ContentTransferEncoding = MimeKit.ContentEncoding.Base64;
                                            mimePart.FileName = attachName;
                                            attachmentMimeKit = mimePart;
                                        }
                                        else
                                        {
                                            attData = new Attachment(memStr, attachName, System.Net.Mime.MediaTypeNames.Application.Pdf);
                                        }
                                    }
                                    // On the MailKit path attData stays null, so maMail carries no
                                    // attachment. The MIME part is passed to Send_MailKit
                                    // separately.
                                    if (attData != null)
                                        maMail.Attachments.Add(attData);

                                    maMail.From = new MailAddress(emailApp, companyName);
                                    maMail.To.Add(new MailAddress(body_employee_email, body_employee_name));
                                    // Subject is the (possibly replaced) title followed by the end
                                    // date's month, "/", and year.
                                    maMail.Subject = string.Concat(body_title, reportPeriodDate.Month.ToString(LanguageKey.DateOnlyMode.OnlyMonth), "/", reportPeriodDate.Year.ToString(LanguageKey.DateOnlyMode.OnlyYear));
                                    maMail.Body = Mail_Body;
                                    maMail.IsBodyHtml = true;

                                    if (sendByMailKit)
                                    {
                                        // Only an exception from this call sends the row to the
                                        // failure branch. The returned value does not affect the
                                        // counters or FlagSendPrint.
                                        bool sendMailRs = new Sys_SendMail(GARRERIAMain, body_employee_email, maMail.Subject, Mail_Body).Send_MailKit(attachmentMimeKit, false, false);
                                    }
                                    else
                                    {
                                        SmtpClient mySmtpClient = new SmtpClient(serverMail);
                                        mySmtpClient.Port = portServer;
                                        mySmtpClient.EnableSsl = enableSSL;
                                        mySmtpClient.Timeout = timeWait;
                                        mySmtpClient.Credentials = new NetworkCredential(emailApp, passwordEmail);
                                        // This sets the process-wide ServicePointManager callback,
                                        // not one for this client. It accepts a server certificate
                                        // only when no SSL policy error is reported.
                                        System.Net.ServicePointManager.ServerCertificateValidationCallback =
                                            new RemoteCertificateValidationCallback(
                                                delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                                                { return sslPolicyErrors == SslPolicyErrors.None; }
                                        );
                                        mySmtpClient.Send(maMail);
                                        memStr.Close();
                                        memStr.Flush();
                                    }

                                    // The in-memory increment is what makes the send-once checkbox
                                    // skip this row on a later run in the same form.
                                    r["FlagSendPrint"] = Convert.ToInt32(r["FlagSendPrint"]) + 1;
                                    r.EndEdit();
                                    DataRow rowAccept;
                                    rowAccept = tblEmploySendSuccuss.NewRow();
                                    rowAccept["Pr_Key"] = r["Pr_Key"];
                                    rowAccept["FlagSendPrint"] = r["FlagSendPrint"];
                                    rowAccept.EndEdit();
                                    tblEmploySendSuccuss.Rows.Add(rowAccept);

                                    // Move the processed employee from the pending list to the sent list
                                    DataRow drReport = tblStatus.Rows.Find(body_employee_id);
                                    // Rows never listed as pending, for example because BindTable
                                    // filtered them out, are still sent and counted, but nothing
                                    // moves between the grids.
                                    if (drReport != null)
                                    {
                                        tblStatus.Rows.Remove(drReport);
                                        DataRow _drReport = tblNotify.Rows.Add(new object[] { body_employee_id, body_employee_email });
                                    }

                                    successCount += 1;
                                    Application.DoEvents();
                                    CalcNumberSend();
                                }
                                catch (Exception ex)
                                {
                                    // Builds err as one "id; name" line per failed employee, and
                                    // appends the full exception text to errDetail.
                                    failureCount += 1;
                                    CalcNumberSend();

                                    string[] commaSeparatedString = new string[]
                                    {
                                        err,
                                        body_employee_id,
                                        LanguageKey.Symbol.SimicolonSpace,
                                        body_employee_name,
                                        Environment.NewLine
                                    };
                                    err = string.Concat(commaSeparatedString);
                                    errDetail = string.Concat(errDetail, Environment.NewLine, ex.ToString());
                                    memStr.Close();
                                    memStr.Flush();
                                }
                            }

                            // Logs the run with the server time truncated to the minute plus the
                            // exact time, the client machine and IP, errDetail and err. A logging
                            // failure is saved with SaveLogError and does not stop the run.
                            try
                            {
                                DateTime today = Functions.GetDateTimeServer(GARRERIAMain);
                                DateTime toDay = new DateTime(today.Year, today.Month, today.Day, today.Hour, today.Minute, 0);
                                Hr_Calculate_Timer_Log graph = new Hr_Calculate_Timer_Log(GARRERIAMain, true);
                                graph.Logging(toDay, today, GARRERIAMain.UserInfo.ClientMachineName,
                                    GARRERIAMain.UserInfo.ClientIP, "PrintPayrollPeriod", "", errDetail, err);
                                graph.UpdateData();
                            }
                            catch (Exception ex)
                            {
                                ExceptionManager.SaveLogError("DL9029_PrintPayrollPeriod", ex);
                            }

                            if (dlg != null)
                            {
                                dlg.Hide();
                                dlg.Dispose();
                            }

                            // Shown whenever no employee failed, including when no row qualified
                            // at all.
                            if (err.Length == 0)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MessageInfo.Key.PASSBANK._1030_NOT_OBJECT_SEND_MAIL));
                            }

                            if (errDetail.Length > 0)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.SYS._1035_SEND_MAIL_ERROR), errDetail));
                            }
                        }
                        catch (Exception ex)
                        {
                            if (dlg != null)
                            {
                                dlg.Hide();
                                dlg.Dispose();
                            }
                            GARRERIAMessageBox_Send_PayRoll_Info messageSend = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.PR._1067_REPORT_BEFORE_SEND_PAYROLL), err);
                            DialogResult result = messageSend.ShowDialog();
                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        }
                        Functions.FileDelete(file);
                    }
                }
                else
                {
                    // Messaging branch. It follows the same per-employee steps as email, but sends
                    // a PNG and rebuilds the pending list first.
                    DevExpress.Utils.WaitDialogForm dlg = new WaitDialogForm("Đang gửi phiếu lương đến nhân viên", GARRERIAMain.ResourceManager.GetLocalizedText(MessageInfo.Key.SYS._1991_PLEASE_WAIT, Functions.GetModuleTitle(GARRERIAMain, ModuleInfo.Key.HumanResources)), new Size(300, 50));
                    FrmTranPrint.TransactionOutputObject transactionOutput = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
                    if (transactionOutput != null)
                    {
                        string file = GetFile(transactionOutput.Pr_Key);
                        DateTime dtWriteTmp = System.IO.File.GetLastWriteTimeUtc(file);
                        bool EmployeeHaveNoSpreadSheetTK = chkEmployeeHaveNoSpreadSheetTK.CheckBox.Checked;
                        string err = string.Empty;
                        string body_employee_name = string.Empty;
                        string body_employee_id = string.Empty;
                        string body_employee_phone = string.Empty;
                        string errDetail = string.Empty;
                        // Unlike the email branch, this resets NoWarning and clears tblStatus,
                        // then rebuilds the pending list from tblData below.
                        NoWarning = 0;
                        successCount = 0;
                        failureCount = 0;
                        NoRest = 0;
                        tblStatus.Clear();
                        try
                        {
                            int body_count = 0;
                            Hr_Zalo_Oa bizZalo = new Hr_Zalo_Oa(GARRERIAMain);
                            foreach (DataRow r in tblData.Rows)
                            {
                                body_count = Convert.ToInt32(r["FlagSendPrint"]);
                                body_employee_id = r["List_Employee_ID"].ToString();
                                // This first pass applies only the send-once filter, not the phone
                                // or ID-list checks. Rows later skipped for those reasons
                                // therefore remain in NoRest.
                                if (!EmployeeHaveNoSpreadSheetTK || body_count == 0)
                                {
                                    if (tblStatus.Rows.Find(body_employee_id) == null)
                                    {
                                        DataRowCollection drCollection = tblStatus.Rows;
                                        DataRow row = drCollection.Add(new object[] { body_employee_id, body_employee_phone });
                                        NoWarning += 1;
                                    }
                                }
                            }
                            txtCountWarning.NumericTextBox.EditValue = NoWarning;
                            Application.DoEvents();
                            CalcNumberSend();

                            foreach (DataRow r in tblData.Rows)
                            {
                                body_employee_id = r["List_Employee_ID"].ToString();
                                body_employee_phone = r["Phone_Employee"].ToString();
                                body_employee_name = r["List_Employee_Name"].ToString();
                                body_count = Convert.ToInt32(r["FlagSendPrint"]);
                                if (EmployeeHaveNoSpreadSheetTK && body_count != 0)
                                    continue;
                                // Rows with a phone rejected by Functions.Is_Phone are skipped
                                // without being counted as failures.
                                if (Functions.Is_Phone(body_employee_phone) == false)
                                    continue;
                                if (employeeShowInListNotSend != string.Empty && Functions.InListAbsolute(body_employee_id, employeeShowInListNotSend) == false)
                                    continue;

                                dlg.SetCaption(string.Concat("Gửi phiếu lương: ", body_employee_id, LanguageKey.Symbol.SimicolonSpace, body_employee_name));
                                try
                                {
                                    Rpt_Pr_Employee_Salary_V1 report = new Rpt_Pr_Employee_Salary_V1(GARRERIAMain, file, 0, TypeObjectZone, body_employee_id, "",
                                        reportOptionTwo, reportPeriodDate, isLunchHour, isNetSalaryNumber, isSalaryDayHour);
                                    // The report is exported as a PNG to a temporary path, and
                                    // that path is handed to SendMsgZalo.
                                    string tempPathPng = Functions.GetTempFilePathWithExtension(Extensions.Png);
                                    ((XtraReport)report).ExportToImage(tempPathPng, System.Drawing.Imaging.ImageFormat.Png);

                                    string message = GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.PR._1065_STAFF_PAYROLL_FROM_TO_C_SPACE_DAY);
                                    // The message text is the localized title followed by the end
                                    // date's month only.
                                    bizZalo.SendMsgZalo(body_employee_phone, string.Concat(message, reportPeriodDate.Month.ToString(LanguageKey.DateOnlyMode.OnlyMonth)), tempPathPng, null, RalsaTia.TransactionType.PR_MessagePayrollToEmployee);

                                    r["FlagSendPrint"] = Convert.ToInt32(r["FlagSendPrint"]) + 1;
                                    r.EndEdit();
                                    DataRow rowAccept = tblEmploySendSuccuss.NewRow();
                                    rowAccept["Pr_Key"] = r["Pr_Key"];
                                    rowAccept["FlagSendPrint"] = r["FlagSendPrint"];
                                    rowAccept.EndEdit();
                                    tblEmploySendSuccuss.Rows.Add(rowAccept);

                                    DataRow drReport = tblStatus.Rows.Find(body_employee_id);
                                    if (drReport != null)
                                    {
                                        tblStatus.Rows.Remove(drReport);
                                        // The sent grid records the phone here instead of the
                                        // email.
                                        DataRow _drReport = tblNotify.Rows.Add(new object[] { body_employee_id, body_employee_phone });
                                    }
                                    successCount += 1;
                                    Application.DoEvents();
                                    CalcNumberSend();
                                }
                                catch (Exception ex)
                                {
                                    failureCount += 1;
                                    CalcNumberSend();
                                    string[] commaSeparatedString = new string[]
                                    {
                                        err,
                                        body_employee_id,
                                        LanguageKey.Symbol.SimicolonSpace,
                                        body_employee_name,
                                        Environment.NewLine
                                    };
                                    err = string.Concat(commaSeparatedString);
                                    // Only ex.Message is kept here, whereas the email branch keeps
                                    // the full exception text.
                                    errDetail = string.Concat(errDetail, Environment.NewLine, ex.Message.ToString());
                                }
                            }

                            // The server time is read outside the logging try, so a failure here
                            // goes to the branch's outer catch.
                            DateTime today = Functions.GetDateTimeServer(GARRERIAMain);
                            DateTime toDay = new DateTime(today.Year, today.Month, today.Day, today.Hour, today.Minute, 0);
                            try
                            {
                                Hr_Calculate_Timer_Log graph = new Hr_Calculate_Timer_Log(GARRERIAMain, true);
                                graph.Logging(toDay, today, GARRERIAMain.UserInfo.ClientMachineName,
                                    GARRERIAMain.UserInfo.ClientIP, "PrintPayrollPeriodZalo", "", errDetail, err);
                                graph.UpdateData();
                            }
                            catch (Exception ex)
                            {
                                ExceptionManager.SaveLogError("DL9029_PrintPayrollPeriodZalo", ex);
                            }

                            if (dlg != null)
                            {
                                dlg.Hide();
                                dlg.Dispose();
                            }
                            // In this branch, failures are also listed in the payroll-info dialog
                            // after a run that completes normally.
                            if (err.Length == 0)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MessageInfo.Key.PASSBANK._1030_NOT_OBJECT_SEND_MAIL));
                            }
                            else
                            {
                                GARRERIAMessageBox_Send_PayRoll_Info messageSend = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.PR._1067_REPORT_BEFORE_SEND_PAYROLL), err);
                                DialogResult result = messageSend.ShowDialog();
                            }
                            if (errDetail.Length > 0)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.SYS._1035_SEND_MAIL_ERROR), errDetail));
                            }
                        }
                        catch (Exception ex)
                        {
                            if (dlg != null)
                            {
                                dlg.Hide();
                                dlg.Dispose();
                            }
                            GARRERIAMessageBox_Send_PayRoll_Info messageSend = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetString(MessageInfo.Key.PR._1067_REPORT_BEFORE_SEND_PAYROLL), err);
                            DialogResult result = messageSend.ShowDialog();
                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        }
                        Functions.FileDelete(file);
                    }
                }

                // Runs after either branch finishes without an outer exception, and only when at
                // least one employee was sent.
                if (tblEmploySendSuccuss.Rows.Count > 0)
                {
                    Pr_Employee_Salary_V1.UpdateColumnNumberSend(GARRERIAMain, tblEmploySendSuccuss);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any error escaping the branches is logged under the send-mail key, and the
                // caller receives false.
                ExceptionManager.SaveLogError(MessageInfo.Key.SYS._1036_SEND_MAIL, ex);
                return false;
            }
        }

        /// <summary>
        /// Pushes the counters to the four number boxes and refreshes both grid summaries. NoRest
        /// is NoWarning minus sends minus failures: with 5, 3 and 1 it is 1. It is not clamped, so
        /// it goes below zero when more rows are processed than were counted into NoWarning.
        /// </summary>
        private void CalcNumberSend()
        {
            txtCountNotify.NumericTextBox.EditValue = successCount;
            txtCountError.NumericTextBox.EditValue = failureCount;
            NoRest = NoWarning - successCount - failureCount;
            txtCountRest.NumericTextBox.EditValue = NoRest;
            gridControlReport.ViewGrid.UpdateSummary();
            gridControlPara.ViewGrid.UpdateSummary();
            txtCountWarning.Update();
            txtCountNotify.Update();
            txtCountError.Update();
            txtCountRest.Update();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Designer Generated Code
        /// <summary>
        /// Designer layout. It places the three option checkboxes and the three send buttons in
        /// groupCommand, the two grids side by side in a split container, and the four counters in
        /// controlDataGrid. It also wires the click handlers of the three send buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_V1_Print));
            this.cmdAllMail = new Base.Controls.GARRERIAButton();
            this.txtCountRest = new Base.Controls.GARRERIANumericCom();
            this.txtCountError = new Base.Controls.GARRERIANumericCom();
            this.txtCountNotify = new Base.Controls.GARRERIANumericCom();
            this.txtCountWarning = new Base.Controls.GARRERIANumericCom();
            this.chkEmployeeHaveNoSpreadSheetTK = new Base.Controls.GARRERIACheckCom();
            this.cmdDataCheck = new Base.Controls.GARRERIAButton();
            this.groupPara = new Base.Controls.GARRERIAGroupBox();
            this.gridControlPara = new Base.Controls.GARRERIADataGrid();
            this.groupReport = new Base.Controls.GARRERIAGroupBox();
            this.gridControlReport = new Base.Controls.GARRERIADataGrid();
            this.cmdAllZalo = new Base.Controls.GARRERIAButton();
            this.optionsPanel = new Base.Controls.GARRERIACheckCom();
            this.splitContainerControl1 = new System.Windows.Forms.SplitContainer();
            this.controlDataGrid = new Base.Controls.GARRERIAShadowPanel();
            this.chkIsSalaryDayHour = new Base.Controls.GARRERIACheckCom();
            this.chkIsNetSalaryNumber = new Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPara)).BeginInit();
            this.groupPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPara)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupReport)).BeginInit();
            this.groupReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.controlDataGrid)).BeginInit();
            this.controlDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.ItemHeight = 15;
            this.listReport.Margin = new System.Windows.Forms.Padding(4);
            this.listReport.Size = new System.Drawing.Size(487, 155);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Controls.Add(this.chkIsNetSalaryNumber);
            this.groupCommand.Controls.Add(this.chkIsSalaryDayHour);
            this.groupCommand.Controls.Add(this.optionsPanel);
            this.groupCommand.Controls.Add(this.cmdAllZalo);
            this.groupCommand.Controls.Add(this.chkEmployeeHaveNoSpreadSheetTK);
            this.groupCommand.Controls.Add(this.cmdDataCheck);
            this.groupCommand.Controls.Add(this.cmdAllMail);
            this.groupCommand.Location = new System.Drawing.Point(7, 189);
            this.groupCommand.Margin = new System.Windows.Forms.Padding(4);
            this.groupCommand.Size = new System.Drawing.Size(963, 68);
            this.groupCommand.Controls.SetChildIndex(this.cmdPrint, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdPreview, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdAllMail, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdDelete, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdImport, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdExport, 0);
            this.groupCommand.Controls.SetChildIndex(this.txtNoCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdDataCheck, 0);
            this.groupCommand.Controls.SetChildIndex(this.chkEmployeeHaveNoSpreadSheetTK, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdAllZalo, 0);
            this.groupCommand.Controls.SetChildIndex(this.optionsPanel, 0);
            this.groupCommand.Controls.SetChildIndex(this.chkIsSalaryDayHour, 0);
            this.groupCommand.Controls.SetChildIndex(this.chkIsNetSalaryNumber, 0);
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
            this.cmdPrint.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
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
            this.cmdPreview.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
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
            this.cmdCopy.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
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
            this.cmdDelete.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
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
            this.cmdImport.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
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
            this.cmdExport.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.splitContainerControl1);
            this.groupBox.Controls.Add(this.controlDataGrid);
            this.groupBox.Location = new System.Drawing.Point(7, 0);
            this.groupBox.LookAndFeel.SkinName = "The Asphalt World";
            this.groupBox.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox.Size = new System.Drawing.Size(963, 184);
            // 
            // cmdAllMail
            // 
            this.cmdAllMail.HelpText = "";
            this.cmdAllMail.Image = ((System.Drawing.Image)(resources.GetObject("cmdAllMail.Image")));
            this.cmdAllMail.Location = new System.Drawing.Point(840, 5);
            this.cmdAllMail.Margin = new System.Windows.Forms.Padding(4);
            this.cmdAllMail.Name = "cmdAllMail";
            this.cmdAllMail.Size = new System.Drawing.Size(55, 28);
            this.cmdAllMail.TabIndex = 11;
            this.cmdAllMail.ToolTip = "Gửi mail tất cả";
            this.cmdAllMail.Click += new System.EventHandler(this.cmdAllMail_Click);
            // 
            // txtCountRest
            // 
            this.txtCountRest.HelpText = "";
            this.txtCountRest.IsChanged = false;
            this.txtCountRest.LabelLength = 90;
            this.txtCountRest.LabelText = "18.Thành công";
            this.txtCountRest.Location = new System.Drawing.Point(5, 89);
            this.txtCountRest.Margin = new System.Windows.Forms.Padding(4);
            this.txtCountRest.Max = new decimal(new int[] { 999, 0, 0, 0 });
            this.txtCountRest.Min = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtCountRest.Name = "txtCountRest";
            this.txtCountRest.Size = new System.Drawing.Size(180, 24);
            this.txtCountRest.TabIndex = 3;
            this.txtCountRest.Text = "18.Thành công";
            // 
            // txtCountError
            // 
            this.txtCountError.HelpText = "";
            this.txtCountError.IsChanged = false;
            this.txtCountError.LabelLength = 90;
            this.txtCountError.LabelText = "08.Ngoài lương";
            this.txtCountError.Location = new System.Drawing.Point(5, 61);
            this.txtCountError.Margin = new System.Windows.Forms.Padding(4);
            this.txtCountError.Max = new decimal(new int[] { 999, 0, 0, 0 });
            this.txtCountError.Min = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtCountError.Name = "txtCountError";
            this.txtCountError.Size = new System.Drawing.Size(180, 24);
            this.txtCountError.TabIndex = 2;
            this.txtCountError.Text = "08.Ngoài lương";
            // 
            // txtCountNotify
            // 
            this.txtCountNotify.HelpText = "";
            this.txtCountNotify.IsChanged = false;
            this.txtCountNotify.LabelLength = 90;
            this.txtCountNotify.LabelText = "09.Thông báo";
            this.txtCountNotify.Location = new System.Drawing.Point(5, 33);
            this.txtCountNotify.Margin = new System.Windows.Forms.Padding(4);
            this.txtCountNotify.Max = new decimal(new int[] { 999, 0, 0, 0 });
            this.txtCountNotify.Min = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtCountNotify.Name = "txtCountNotify";
            this.txtCountNotify.Size = new System.Drawing.Size(180, 24);
            this.txtCountNotify.TabIndex = 1;
            this.txtCountNotify.Text = "09.Thông báo";
            // 
            // txtCountWarning
            // 
            this.txtCountWarning.HelpText = "";
            this.txtCountWarning.IsChanged = false;
            this.txtCountWarning.LabelLength = 90;
            this.txtCountWarning.LabelText = "07.Cảnh báo";
            this.txtCountWarning.Location = new System.Drawing.Point(5, 5);
            this.txtCountWarning.Margin = new System.Windows.Forms.Padding(4);
            this.txtCountWarning.Max = new decimal(new int[] { 999, 0, 0, 0 });
            this.txtCountWarning.Min = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtCountWarning.Name = "txtCountWarning";
            this.txtCountWarning.Size = new System.Drawing.Size(180, 24);
            this.txtCountWarning.TabIndex = 0;
            this.txtCountWarning.Text = "07.Cảnh báo";
            // 
            // chkEmployeeHaveNoSpreadSheetTK
            // 
            this.chkEmployeeHaveNoSpreadSheetTK.BackColor = System.Drawing.Color.Transparent;
            this.chkEmployeeHaveNoSpreadSheetTK.HelpText = "Chỉ gửi mail 1 lần";
            this.chkEmployeeHaveNoSpreadSheetTK.LabelLenght = 100;
            this.chkEmployeeHaveNoSpreadSheetTK.LabelText = "Nhân viên không có tính công";
            this.chkEmployeeHaveNoSpreadSheetTK.Location = new System.Drawing.Point(5, 38);
            this.chkEmployeeHaveNoSpreadSheetTK.Margin = new System.Windows.Forms.Padding(4);
            this.chkEmployeeHaveNoSpreadSheetTK.Name = "chkEmployeeHaveNoSpreadSheetTK";
            this.chkEmployeeHaveNoSpreadSheetTK.Size = new System.Drawing.Size(200, 24);
            this.chkEmployeeHaveNoSpreadSheetTK.TabIndex = 12;
            this.chkEmployeeHaveNoSpreadSheetTK.Text = "Nhân viên không có tính công";
            // 
            // cmdDataCheck
            // 
            this.cmdDataCheck.HelpText = "";
            this.cmdDataCheck.Image = ((System.Drawing.Image)(resources.GetObject("cmdDataCheck.Image")));
            this.cmdDataCheck.Location = new System.Drawing.Point(780, 5);
            this.cmdDataCheck.Margin = new System.Windows.Forms.Padding(4);
            this.cmdDataCheck.Name = "cmdDataCheck";
            this.cmdDataCheck.Size = new System.Drawing.Size(55, 28);
            this.cmdDataCheck.TabIndex = 10;
            this.cmdDataCheck.ToolTip = "Khóa bản ghi";
            this.cmdDataCheck.Click += new System.EventHandler(this.cmdDataCheck_Click);
            // 
            // groupPara
            // 
            this.groupPara.Controls.Add(this.gridControlPara);
            this.groupPara.Dock = DockStyle.Fill;
            this.groupPara.Location = new System.Drawing.Point(0, 0);
            this.groupPara.Margin = new Padding(5);
            this.groupPara.Name = "groupPara";
            this.groupPara.Size = new System.Drawing.Size(167, 180);
            this.groupPara.TabIndex = 0;
            this.groupPara.Text = "Thông số";
            // 
            // gridControlPara
            // 
            this.gridControlPara.Dock = DockStyle.Fill;
            this.gridControlPara.EmbeddedNavigator.Margin = new Padding(5);
            this.gridControlPara.Location = new System.Drawing.Point(5, 28);
            this.gridControlPara.Margin = new Padding(5);
            this.gridControlPara.Name = "gridControlPara";
            this.gridControlPara.Size = new System.Drawing.Size(157, 142);
            this.gridControlPara.TabIndex = 9;
            // 
            // groupReport
            // 
            this.groupReport.Controls.Add(this.gridControlReport);
            this.groupReport.Dock = DockStyle.Fill;
            this.groupReport.Location = new System.Drawing.Point(0, 0);
            this.groupReport.Margin = new Padding(5);
            this.groupReport.Name = "groupReport";
            this.groupReport.Size = new System.Drawing.Size(769, 180);
            this.groupReport.TabIndex = 0;
            // 
            // gridControlReport
            // 
            this.gridControlReport.Dock = DockStyle.Fill;
            this.gridControlReport.EmbeddedNavigator.Margin = new Padding(5);
            this.gridControlReport.Location = new System.Drawing.Point(5, 28);
            this.gridControlReport.Margin = new Padding(5);
            this.gridControlReport.Name = "gridControlReport";
            this.gridControlReport.Size = new System.Drawing.Size(759, 142);
            this.gridControlReport.TabIndex = 8;
            // 
            // cmdAllZalo
            // 
            this.cmdAllZalo.HelpText = "";
            this.cmdAllZalo.Image = ((System.Drawing.Image)(resources.GetObject("cmdAllZalo.Image")));
            this.cmdAllZalo.Location = new System.Drawing.Point(900, 5);
            this.cmdAllZalo.Margin = new System.Windows.Forms.Padding(4);
            this.cmdAllZalo.Name = "cmdAllZalo";
            this.cmdAllZalo.Size = new System.Drawing.Size(55, 28);
            this.cmdAllZalo.TabIndex = 13;
            this.cmdAllZalo.ToolTip = "Gửi Zalo tất cả";
            this.cmdAllZalo.Click += new System.EventHandler(this.cmdAllZalo_Click);
            // 
            // optionsPanel
            // 
            this.optionsPanel.BackColor = System.Drawing.Color.Transparent;
            this.optionsPanel.HelpText = "";
            this.optionsPanel.LabelLenght = 100;
            this.optionsPanel.LabelText = "Trừ ăn trưa";
            this.optionsPanel.Location = new System.Drawing.Point(210, 38);
            this.optionsPanel.Margin = new System.Windows.Forms.Padding(4);
            this.optionsPanel.Name = "chkIsLunchHour";
            this.optionsPanel.Size = new System.Drawing.Size(150, 24);
            this.optionsPanel.TabIndex = 14;
            this.optionsPanel.Text = "Trừ ăn trưa";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(5, 5);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.groupReport);
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.groupPara);
            this.splitContainerControl1.Size = new System.Drawing.Size(953, 180);
            this.splitContainerControl1.SplitterDistance = 775;
            this.splitContainerControl1.TabIndex = 6;
            // 
            // controlDataGrid
            // 
            this.controlDataGrid.BorderColor = System.Drawing.Color.Empty;
            this.controlDataGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.controlDataGrid.Controls.Add(this.txtCountRest);
            this.controlDataGrid.Controls.Add(this.txtCountWarning);
            this.controlDataGrid.Controls.Add(this.txtCountNotify);
            this.controlDataGrid.Controls.Add(this.txtCountError);
            this.controlDataGrid.Dock = DockStyle.Fill;
            this.controlDataGrid.Location = new System.Drawing.Point(5, 5);
            this.controlDataGrid.Name = "controlDataGrid";
            this.controlDataGrid.NoBorderColor = false;
            this.controlDataGrid.ShowCaption = false;
            this.controlDataGrid.Size = new System.Drawing.Size(953, 180);
            this.controlDataGrid.SkinBackColor = System.Drawing.SystemColors.Control;
            this.controlDataGrid.TabIndex = 10;
            this.controlDataGrid.Text = "controlDataGrid";
            // 
            // chkIsSalaryDayHour
            // 
            this.chkIsSalaryDayHour.BackColor = System.Drawing.Color.Transparent;
            this.chkIsSalaryDayHour.HelpText = "";
            this.chkIsSalaryDayHour.LabelLenght = 100;
            this.chkIsSalaryDayHour.LabelText = "Lương ngày";
            this.chkIsSalaryDayHour.Location = new System.Drawing.Point(365, 38);
            this.chkIsSalaryDayHour.Margin = new System.Windows.Forms.Padding(4);
            this.chkIsSalaryDayHour.Name = "chkIsSalaryDayHour";
            this.chkIsSalaryDayHour.Size = new System.Drawing.Size(150, 24);
            this.chkIsSalaryDayHour.TabIndex = 15;
            this.chkIsSalaryDayHour.Text = "Lương ngày";
            // 
            // chkIsNetSalaryNumber
            // 
            this.chkIsNetSalaryNumber.BackColor = System.Drawing.Color.Transparent;
            this.chkIsNetSalaryNumber.HelpText = "Decrypt";
            this.chkIsNetSalaryNumber.LabelLenght = 100;
            this.chkIsNetSalaryNumber.LabelText = "Giải mã thực lĩnh";
            this.chkIsNetSalaryNumber.Location = new System.Drawing.Point(520, 38);
            this.chkIsNetSalaryNumber.Margin = new System.Windows.Forms.Padding(4);
            this.chkIsNetSalaryNumber.Name = "chkIsNetSalaryNumber";
            this.chkIsNetSalaryNumber.Size = new System.Drawing.Size(180, 24);
            this.chkIsNetSalaryNumber.TabIndex = 16;
            this.chkIsNetSalaryNumber.Text = "Giải mã thực lĩnh";
            // 
            // FrmPr_Employee_Salary_V1_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(977, 262);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(993, 301);
            this.Name = "Rpt_Pr_Employee_Salary_V1_Print";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPara)).EndInit();
            this.groupPara.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPara)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupReport)).EndInit();
            this.groupReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlReport)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.controlDataGrid)).EndInit();
            this.controlDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
