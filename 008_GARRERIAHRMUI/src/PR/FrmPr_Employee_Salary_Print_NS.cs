/*
 * Prints salary slips and sends each selected employee their own slip, either as a PDF by email or
 * as a PNG image through Hr_Zalo_Oa. Preview and print build Rpt_Pr_Employee_Salary_NS from the
 * template picked in listReport. Each send walks the rows of the salary object given to the form
 * in two passes: the first queues recipients in a pending table, and the second moves each one to
 * a sent table as its message goes out. Both tables and the counters stay on the form between
 * runs, so the resend button works from whatever the last send left pending. After each run the
 * per-row send counts in ROW_INDICATE are saved through the salary object and a log entry is
 * written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using MimeKit;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using GARRERIA.ShareUI.HRM;
using GARRERIA.ShareBusiness.HR;
using System.IO;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Takes the report list, copy count box, preview and print commands from FrmTranPrint and adds
    /// the email, resend and Zalo buttons. All three send handlers need the Pr_Employee_Salary_NS
    /// given to the first constructor.
    /// </summary>
    public class FrmPr_Employee_Salary_Print_NS : FrmTranPrint
    {
        #region Member Variables

        /// <summary>
        /// Salary rows that every send reads from. Only the first constructor sets it, and every
        /// send handler returns at once while it is null.
        /// </summary>
        Pr_Employee_Salary_NS _pr_salary = null;
        /// <summary>
        /// Set only by the second constructor.
        /// </summary>
        Pr_Employee_Salary_List_NS _pr_salary_list = null;
        /// <summary>
        /// Start of the period (day_start), passed unchanged to every report this form builds.
        /// </summary>
        DateTime reportOptionTwo;
        /// <summary>
        /// End of the period (day_end), also passed to every report. Its month goes into the mail
        /// subjects, and the email button's subject also carries its year.
        /// </summary>
        DateTime reportPeriodDate;
        /// <summary>
        /// Recipients still waiting to be sent. It is keyed on the ID column so Rows.Find can
        /// locate and remove an employee once their message goes out.
        /// </summary>
        DataTable pendingRecordsTable;
        /// <summary>
        /// Recipients already sent. It has no key, so an employee sent in two runs appears twice.
        /// </summary>
        DataTable sentRecordsTable;
        /// <summary>
        /// Field descriptions for the ID and name columns, looked up by GetFieldInfo when the grids
        /// are set up.
        /// </summary>
        List<FieldInfo> _fields;
        /// <summary>
        /// Number of recipients newly added to the pending table in the current run. With
        /// successCount and failureCount it gives the remaining count in UpdateTotal.
        /// </summary>
        int _total_count = 0;
        /// <summary>
        /// Reset at the start of each email or Zalo run but not by the resend handler, so a resend
        /// adds to the totals already shown.
        /// </summary>
        int successCount = 0;
        int failureCount = 0;
        /// <summary>
        /// Recomputed by UpdateTotal on every call; the handlers only reset it to zero.
        /// </summary>
        int _remain_count = 0;
        /// <summary>
        /// When true, emails go through Sys_SendMail.Send_MailKit with a MimeKit attachment part
        /// instead of SmtpClient. It is read once in LoadFindCombo and stays false if that setting
        /// can't be converted.
        /// </summary>
        bool attachAsMimePart = false;

        /// <summary>
        /// Holds designer components, which are released in Dispose.
        /// </summary>
        private IContainer components = null;
        private GARRERIAButton btnSendEmail;
        /// <summary>
        /// The four counter boxes show remaining, failed, successful and total recipients, and are
        /// refreshed by UpdateTotal.
        /// </summary>
        private GARRERIANumericCom txtRemain;
        private GARRERIANumericCom txtError;
        private GARRERIANumericCom txtSucces;
        private GARRERIANumericCom txtTotal;
        /// <summary>
        /// When checked, the email and Zalo sends skip any row whose ROW_INDICATE count is above
        /// zero.
        /// </summary>
        private GARRERIACheckCom chkOnlyNotSent;
        private GARRERIAButton btnResendFailed;
        private GARRERIACheckCom chkSendOption;
        private GARRERIAGroupBox grpSuccess;
        /// <summary>
        /// Grid bound to sentRecordsTable.
        /// </summary>
        private GARRERIADataGrid grDataOK;
        private GARRERIAGroupBox grpPending;
        /// <summary>
        /// Grid bound to pendingRecordsTable.
        /// </summary>
        private GARRERIADataGrid grDataDT;
        private GARRERIAButton btnSendZalo;

        /// <summary>
        /// Organization filter from the first constructor. When it is not empty, email recipients
        /// are limited to the organizations in the result of GetChild_PR_Organization for it.
        /// </summary>
        string _list_organization_id = "";
        /// <summary>
        /// Single employee code. When it is not empty, the send handlers pick the row whose code
        /// equals it.
        /// </summary>
        string recipientFilter = "";
        string _employee_name = "";
        string _email = "";
        /// <summary>
        /// list_pr_key from the second constructor; it stays empty when the first constructor is
        /// used.
        /// </summary>
        string reportOptionThree = "";
        /// <summary>
        /// typeData, which is also appended to TRANTYPEPRINT to form the transaction type handed to
        /// the base form.
        /// </summary>
        string reportOptionOne = "";
        /// <summary>
        /// List of employee codes. Commas are stripped from it before each membership check.
        /// </summary>
        string _list_employee_id = "";

        #endregion
        #region Contructor

        /// <summary>
        /// Builds only the controls: pendingRecordsTable, sentRecordsTable and _fields stay null,
        /// and no grid is bound.
        /// </summary>
        public FrmPr_Employee_Salary_Print_NS()
        {
            InitializeComponent();           
        }

        /// <summary>
        /// Builds the form around a Pr_Employee_Salary_NS, so the email, resend and Zalo buttons
        /// have rows to work on.
        /// </summary>
        public FrmPr_Employee_Salary_Print_NS(GARRERIAMain ftsmain, Pr_Employee_Salary_NS pr_salary, DateTime day_start
            , DateTime day_end, string typeData, string pr_oganization_id, string list_employee_id, string employee_id,string employee_name, string email)
            : base(ftsmain, null, string.Concat(Variables.TRANTYPEPRINT, typeData), IntConstants.Get(172176) != 0)
        {
            // The controls must exist before any of the set-up calls below touch the grids.
            InitializeComponent();            

            _pr_salary = pr_salary;
            reportOptionOne = typeData;

            _list_organization_id = pr_oganization_id;
            recipientFilter = employee_id;
            _list_employee_id = list_employee_id;
            _employee_name = employee_name;
            _email = email;

            reportOptionTwo = day_start;
            reportPeriodDate = day_end;

            // Order matters here. The tables and field list must exist before LoadFindCombo binds
            // the grids to them, and GridDT_Set_Head then adjusts the bound grids.
            CreateTableDT();
            CreateField();
            
            LoadFindCombo();

            GridDT_Set_Head();

            LoadLayout();

            // A flag from the constant table decides whether the counters and the pending and sent
            // grids, which all sit in groupBox, are shown.
            groupBox.Visible = IntConstants.Get(172180) != 0;
        }
        

        /// <summary>
        /// Builds the form around a Pr_Employee_Salary_List_NS. Here _pr_salary and
        /// _list_organization_id stay unset, so the three send handlers return without doing
        /// anything.
        /// </summary>
        public FrmPr_Employee_Salary_Print_NS(GARRERIAMain ftsmain, Pr_Employee_Salary_List_NS pr_salary_list, DateTime day_start, DateTime day_end, string typeData
            , string list_employee_id, string employee_id,string employee_name, string email, string list_pr_key)
            : base(ftsmain, null, string.Concat(Variables.TRANTYPEPRINT, typeData), IntConstants.Get(172184) != 0)
        {
            InitializeComponent();

            _pr_salary_list = pr_salary_list;
            reportOptionOne = typeData;

            _list_employee_id = list_employee_id;
            recipientFilter = employee_id;
            _employee_name = employee_name;
            _email = email;

            reportOptionTwo = day_start;
            reportPeriodDate = day_end;

            // Passed as the last argument of every report built from this instance.
            reportOptionThree = list_pr_key;

            // Same set-up order as the first constructor, for the same reasons.
            CreateTableDT();
            CreateField();
            
            LoadFindCombo();

            GridDT_Set_Head();

            LoadLayout();

            groupBox.Visible = IntConstants.Get(172188) != 0;
        }

        #endregion

        #region Base Methods
        /// <summary>
        /// Shows the report for the selected template in a preview dialog, and stores the template
        /// back if the dialog changed its file. Nothing happens when no report is selected.
        /// </summary>
        public override void PreviewTransaction()
        {
            var obj = listReport.SelectedItem as TransactionOutputObject;
            if (obj != null)
            {
                string fileName = GetFile(obj.Pr_Key);

                // Taken before the dialog opens, so a template edited and saved during preview
                // shows up as a different write time afterwards.
                var dtFile = File.GetLastWriteTimeUtc(fileName);

                XtraReport report = GARRERIAMain.ReportTemplate;
                // Uses the organization, employee-list and single-employee filters from the
                // constructor. The preview can therefore cover many employees, while each sent
                // message covers just one.
                report = new Rpt_Pr_Employee_Salary_NS(GARRERIAMain, fileName, IntConstants.Get(170816), reportOptionOne, _list_organization_id, _list_employee_id, recipientFilter, reportOptionTwo, reportPeriodDate, reportOptionThree);

                // The true argument and the copy count from txtNoCopy go to the output form;
                // PrintTransaction passes false instead.
                var form = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                form.ShowDialog();

                // Any difference in UTC write time means the template was changed in the dialog,
                // so it is saved again under the same Pr_Key.
                if(DateTime.Compare(dtFile, File.GetLastWriteTimeUtc(fileName)) != 0)
                {
                    StoreReportFile(obj.Pr_Key, fileName);  
                }
                
                // The file is deleted whether or not it was stored.
                Functions.FileDelete(fileName);
            }
        }

        /// <summary>
        /// Builds the same report as PreviewTransaction, with its own constant and false for the
        /// output form, then closes that form and deletes the template file.
        /// </summary>
        public override void PrintTransaction()
        {
            var obj = listReport.SelectedItem as TransactionOutputObject;
            if (obj != null)
            {
                string fileName = GetFile(obj.Pr_Key);

                XtraReport report = null;
                report = new Rpt_Pr_Employee_Salary_NS(GARRERIAMain, fileName, IntConstants.Get(170824), reportOptionOne, _list_organization_id, _list_employee_id, recipientFilter, reportOptionTwo, reportPeriodDate, reportOptionThree);
                var form = new FrmTranPrintOutput(GARRERIAMain, report, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                form.Close();
                Functions.FileDelete(fileName);
            }
        }
        #endregion

        #region Init Grid
        /// <summary>
        /// Describes only ID and name, matching the two columns of both tables; GetFieldInfo throws
        /// for any other name.
        /// </summary>
        private void CreateField()
        {
            _fields = new List<FieldInfo>();
            _fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(Variables.TABLEWORDHRM, HRMFields.ID, DbType.String, true));
            _fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(Variables.TABLEWORDHRM, HRMFields.NAME, DbType.String, true));
        }

        /// <summary>
        /// Both tables hold the same two string columns, ID and NAME. The send handlers put the
        /// email address or chat id into NAME, not the person's name.
        /// </summary>
        private void CreateTableDT()
        {
            pendingRecordsTable = new DataTable("DataSource");
            DataColumn column1 = pendingRecordsTable.Columns.Add(HRMFields.ID, Type.GetType("System.String"));
            DataColumn column2 = pendingRecordsTable.Columns.Add(HRMFields.NAME, Type.GetType("System.String"));

            // The key lets Rows.Find work and makes a second Add of the same ID throw, which is
            // why the handlers call Find before Add.
            pendingRecordsTable.PrimaryKey = new DataColumn[] { pendingRecordsTable.Columns[HRMFields.ID] };
            sentRecordsTable = new DataTable("Success");
            DataColumn column3 = sentRecordsTable.Columns.Add(HRMFields.ID, Type.GetType("System.String"));
            DataColumn column4 = sentRecordsTable.Columns.Add(HRMFields.NAME, Type.GetType("System.String"));
        }
        #endregion GridView

        #region GridView init & Layout


        /// <summary>
        /// Sets column order, widths and view options for both grids. It runs after LoadFindCombo
        /// has created and bound them.
        /// </summary>
        private void GridDT_Set_Head()
        {
            #region GridDT
            // Visible indexes start at 3 and rise by one per column in stored order, so two
            // columns get 3 and 4.
            var rowindex = 3;
            foreach (GridColumn c in grDataDT.ViewGrid.Columns)
            {
                c.VisibleIndex = rowindex;
                rowindex += 1;
            }

            #endregion
            #region GridOK
            rowindex = 3;
            foreach (GridColumn c in grDataOK.ViewGrid.Columns)
            {
                c.VisibleIndex = rowindex;
                rowindex += 1;
            }

            #endregion
            // Both grids are read-only, with an auto filter row and no group panel, indicator,
            // footer or multi-select.
            grDataOK.ViewGrid.OptionsBehavior.Editable = false;

            grDataOK.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            grDataOK.ViewGrid.OptionsView.ShowGroupPanel = false;
            grDataOK.ViewGrid.OptionsView.ShowIndicator = false;
            grDataOK.ViewGrid.OptionsView.ShowFooter = false;

            grDataOK.ViewGrid.Columns[HRMFields.ID].Width = 85;
            grDataOK.ViewGrid.Columns[HRMFields.NAME].Width = 200;
            grDataOK.ViewGrid.OptionsSelection.MultiSelect = false;

            grDataDT.ViewGrid.OptionsBehavior.Editable = false;

            grDataDT.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            grDataDT.ViewGrid.OptionsView.ShowGroupPanel = false;
            grDataDT.ViewGrid.OptionsView.ShowIndicator = false;
            grDataDT.ViewGrid.OptionsView.ShowFooter = false;

            grDataDT.ViewGrid.Columns[HRMFields.ID].Width = 85;
            grDataDT.ViewGrid.Columns[HRMFields.NAME].Width = 200;
            grDataDT.ViewGrid.OptionsSelection.MultiSelect = false;

            // Captions are replaced only for the VN language; other languages keep whatever
            // captions the grid already had.
            if (GARRERIAMain.Language == Language.VN)
            {
                grDataOK.ViewGrid.Columns[HRMFields.ID].Caption = HRMFields.ID;
                grDataOK.ViewGrid.Columns[HRMFields.NAME].Caption = StringTable.Get(365196);
                grDataDT.ViewGrid.Columns[HRMFields.ID].Caption = HRMFields.ID;
                grDataDT.ViewGrid.Columns[HRMFields.NAME].Caption = StringTable.Get(365196);
            }

        }
        #endregion
        #region Hander event


        /// <summary>
        /// Reads the attachment mode and binds both grids to their tables. Each constructor calls
        /// it once.
        /// </summary>
        private void LoadFindCombo()
        {
            try
            {
                // A missing or unconvertible value is swallowed and leaves attachAsMimePart false.
                attachAsMimePart = Convert.ToBoolean((GARRERIAMain.SystemVars[Variables.PR_SALARY_ONLY_SHOW_WAGES]).ToString());
            }
            catch
            {
            }

            grDataDT.CreateGrid(pendingRecordsTable);

            grDataDT.LikeSearchForIDColumn = Functions.ToBool(GARRERIAMain.SystemVars[Variables.CHOOSELIKESEARCHFORIDCOLUMN]);
            grDataDT.SetIDTextColumn(GetFieldInfo(HRMFields.ID));

            // The pending grid gets a name column with advanced search, while the sent grid below
            // uses a plain text column.
            grDataDT.SetTextColumnAdvanceSearch(GetFieldInfo(HRMFields.NAME), false,
                IntConstants.Get(170940) != 0);
           
            grDataDT.BindDataTable();

            grDataOK.CreateGrid(sentRecordsTable);

            grDataOK.LikeSearchForIDColumn = Functions.ToBool(GARRERIAMain.SystemVars[Variables.CHOOSELIKESEARCHFORIDCOLUMN]);
            grDataOK.SetIDTextColumn(GetFieldInfo(HRMFields.ID));

            grDataOK.SetTextColumn(GetFieldInfo(HRMFields.NAME), false,
                IntConstants.Get(170948) != 0);
            grDataOK.BindDataTable();
        }

        /// <summary>
        /// Matches names case-insensitively and throws GARRERIAException when no field matches, so a
        /// misspelt field stops form construction.
        /// </summary>
        private FieldInfo GetFieldInfo(string fieldName)
        {
            for (int i = 0; i < _fields.Count; i++)
            {
                if (string.Compare(_fields[i].FieldName, fieldName, true) == 0)
                {
                    return _fields[i];
                }
            }
            throw new GARRERIAException(Variables.NOTFINDFIELD, fieldName);

        }



        /// <summary>
        /// Writes the counters to their boxes and forces a repaint, so progress shows while a send
        /// loop is still running. Remaining is total minus successes minus failures: 10 queued, 6
        /// sent and 1 failed leave 3.
        /// </summary>
        private void UpdateTotal()
        {
            txtSucces.NumericTextBox.EditValue = successCount;
            txtError.NumericTextBox.EditValue = failureCount;
            _remain_count = _total_count - successCount - failureCount;
            txtRemain.NumericTextBox.EditValue = _remain_count;
            grDataDT.ViewGrid.UpdateSummary();
            grDataOK.ViewGrid.UpdateSummary();
            // Update repaints each box at once instead of waiting for the message loop.
            txtTotal.Update();
            txtSucces.Update();
            txtError.Update();
            txtRemain.Update();
        }


        /// <summary>
        /// Email send button. It asks for confirmation, then sends each selected employee a PDF of
        /// their own slip and moves them from the pending grid to the sent grid as each send
        /// succeeds.
        /// </summary>
        private void cmdFilterCommon_Click(object sender, EventArgs e)
        {
            if (_pr_salary == null)
            {
                return;
            }
            // The wait dialog is created only after the user confirms. It is hidden and disposed
            // both after a normal run and in the outer catch.
            WaitDialogForm fsave = null;
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Variables.MESSAGEBEFOREMAIL, StringTable.Get(365109))) == DialogResult.Yes)
            {
                fsave = new WaitDialogForm(Variables.WAIT, GARRERIAMain.ResourceManager.GetLocalizedText(Variables.PLEASEWAIT, Variables.WAITING), new System.Drawing.Size(300, 45));
                var obj = listReport.SelectedItem as TransactionOutputObject;
                if (obj != null)
                {
                    // The selected template is written to a file once and reused for every
                    // employee's report in this run.
                    string fileName = GetFile(obj.Pr_Key);

                    // strFrom is used as the SMTP host name, and strSenderEmail as both the From
                    // address and the login name.
                    string strFrom = GARRERIAMain.SystemVars[Variables.SYS_DEFAULT_EMAIL_FROM_ADDRESS].ToString();
                    string strSenderEmail = GARRERIAMain.SystemVars[Variables.SYS_EMAIL_FROM_ADDRESS].ToString();
                    string strPassword = Functions.Decrypt(GARRERIAMain.SystemVars[Variables.SYS_EMAIL_PASSWORD].ToString());

                    // These reads sit outside the try below, so a missing or malformed setting
                    // throws out of the handler. Convert.ToInt16 also rejects ports above 32767.
                    int iPort = Convert.ToInt16(GARRERIAMain.SystemVars[Variables.SYS_EMAIL_PORT].ToString());
                    int iTimeout = Convert.ToInt32(GARRERIAMain.SystemVars[Variables.SYS_EMAIL_TIMEOUT].ToString());
                    bool SSL = Convert.ToBoolean(GARRERIAMain.SystemVars[Variables.SYS_EMAIL_ENABLESSL]);

                    // Read once at the start, so changing the box during the run has no effect.
                    bool onlyNotSent = chkOnlyNotSent.CheckBox.Checked;
                    string strError = string.Empty;
                    string strEmployeeName = string.Empty;
                    XtraReport report = null;
                    string strHost = string.Empty;

                    // The counters restart at zero, but the pending and sent tables keep the rows
                    // of earlier runs.
                    _total_count = 0;
                    successCount = 0;
                    failureCount = 0;
                    _remain_count = 0;

                    try
                    {
                        string organizationChild = string.Empty;
                        // organizationChild is built only when an organization filter was given.
                        // Commas are removed from the result of GetChild_PR_Organization before
                        // the InListAbsolute checks.
                        if (_list_organization_id.Trim().Length > 0)
                        {
                            organizationChild = Dm_HR_Organization.GetChild_PR_Organization(_pr_salary.DataSet.Tables[HRMViewName.PR_ORGANIZATION], _list_organization_id);
                            organizationChild = organizationChild.Replace(Variables.COMMA, "");
                        }

                        // The first pass only queues recipients, so the total is known and shown
                        // before any message is sent.
                        foreach (DataRow row in _pr_salary.DataTable.Rows)
                        {
                            // A row is picked in one of three ways. With no filters, it needs a
                            // live row, a code, a nonzero EMAIL11 and an EMAIL21 containing a
                            // fixed marker from the string table. With recipientFilter set, the
                            // row whose code equals it is picked. With an organization list,
                            // ORGANIZATION1 must be in organizationChild, and any employee filter
                            // must also match the code. Only the first way applies the deleted-row
                            // and email checks.
                            if ((row.RowState != DataRowState.Deleted && row[HRMFields.CODE].ToString().Length > 0
                                && Convert.ToDecimal(row[HRMFields.EMAIL11]) != 0
                                && row[HRMFields.EMAIL21].ToString().Length > 0 && row[HRMFields.EMAIL21].ToString().Contains(StringTable.Get(416141))
                                && recipientFilter.Length == 0 && _list_organization_id.Length == 0)
                                || (recipientFilter.Length > 0 && row[HRMFields.CODE].ToString() == recipientFilter
                                || _list_organization_id.Length > 0 && Functions.InListAbsolute(row[HRMFields.ORGANIZATION1].ToString(), organizationChild)
                                    && (recipientFilter.Length == 0 && _list_employee_id.Length == 0
                                    || (recipientFilter.Length > 0 && row[HRMFields.CODE].ToString() == recipientFilter
                                    || _list_employee_id.Length > 0 && Functions.InListAbsolute(row[HRMFields.CODE].ToString(), _list_employee_id.Replace(Variables.COMMA, ""))))))
                            {
                                string employeeID = row[HRMFields.CODE].ToString();
                                string email = row[HRMFields.EMAIL21].ToString();
                                int sentCount = Convert.ToInt32(row[HRMFields.ROW_INDICATE]);
                                // ROW_INDICATE counts earlier sends; with onlyNotSent checked, a
                                // row with any earlier send is skipped.
                                if (!onlyNotSent || sentCount == 0)
                                {
                                    // Find avoids the key violation a repeated ID would cause, and
                                    // keeps a row queued in an earlier run from being counted
                                    // twice.
                                    if (pendingRecordsTable.Rows.Find(employeeID) == null)
                                    {
                                        pendingRecordsTable.Rows.Add(new object[] { employeeID, email });
                                        _total_count += 1;
                                    }
                                }
                            }
                        }

                        txtTotal.NumericTextBox.EditValue = _total_count;
                        // DoEvents lets the form repaint the new total before the long send loop
                        // starts.
                        Application.DoEvents();
                        UpdateTotal();

                        // The second pass repeats the exact filter of the first, so each row sent
                        // here is already in the pending table and can be found and moved below.
                        foreach (DataRow row in _pr_salary.DataTable.Rows)
                        {
                            if ((row.RowState != DataRowState.Deleted && row[HRMFields.CODE].ToString().Length > 0
                                && Convert.ToDecimal(row[HRMFields.EMAIL11]) != 0
                                && row[HRMFields.EMAIL21].ToString().Length > 0 && row[HRMFields.EMAIL21].ToString().Contains(StringTable.Get(416141))
                                && recipientFilter.Length == 0 && _list_organization_id.Length == 0)
                                || (recipientFilter.Length > 0 && row[HRMFields.CODE].ToString() == recipientFilter
                                || _list_organization_id.Length > 0 && Functions.InListAbsolute(row[HRMFields.ORGANIZATION1].ToString(), organizationChild)
                                    && (recipientFilter.Length == 0 && _list_employee_id.Length == 0
                                    || (recipientFilter.Length > 0 && row[HRMFields.CODE].ToString() == recipientFilter
                                    || _list_employee_id.Length > 0 && Functions.InListAbsolute(row[HRMFields.CODE].ToString(), _list_employee_id.Replace(Variables.COMMA, ""))))))
                            {
                                string employeeID = row[HRMFields.CODE].ToString();
                                string email = row[HRMFields.EMAIL21].ToString();
                                strEmployeeName = row[HRMFields.NAME1].ToString();
                                int sentCount = Convert.ToInt32(row[HRMFields.ROW_INDICATE]);
                                if (!onlyNotSent || sentCount == 0)
                                {
                                    // A fresh stream per employee holds that employee's PDF for
                                    // the attachment.
                                    MemoryStream ms = new MemoryStream();
                                    try
                                    {
                                        MailMessage mailMessage = new MailMessage();
                                        // The report is built for this one employee: the
                                        // organization argument is empty and employeeID is the
                                        // single-employee filter.
                                        report = new Rpt_Pr_Employee_Salary_NS(GARRERIAMain, fileName, IntConstants.Get(171076), reportOptionOne, "", _list_employee_id, employeeID, reportOptionTwo, reportPeriodDate, reportOptionThree);
                                        System.Net.Mail.Attachment attachment = null;
                                        MimePart attachPartPdf = null;
                                        if (report != null)
                                        {
                                            report.ExportToPdf(ms);
                                            // ExportToPdf leaves the stream positioned at its end,
                                            // and the attachment reads from the current position,
                                            // so it must be rewound first.
                                            ms.Seek(0, SeekOrigin.Begin);
                                            // The MimeKit part is handed to Send_MailKit below,
                                            // while the SmtpClient path uses an Attachment added
                                            // to mailMessage.
                                            if (attachAsMimePart)
                                            {
                                                attachPartPdf = new MimePart(StringTable.Get(366039), StringTable.Get(366062)) { Content = new MimeContent(ms, ContentEncoding.Default) };
                                                attachPartPdf.ContentDisposition = new MimeKit.ContentDisposition(StringTable.Get(366069));
                                                attachPartPdf.ContentTransferEncoding = ContentEncoding.Base64;
                                                attachPartPdf.FileName = "Report.pdf";
                                            }
                                            else
                                            {
                                                attachment = new System.Net.Mail.Attachment(ms, "Report.pdf", System.Net.Mime.MediaTypeNames.Application.Pdf);
                                            }
                                        }
                                        if (attachment != null)
                                            mailMessage.Attachments.Add(attachment);
                                        mailMessage.From = new MailAddress(strSenderEmail, GARRERIAMain.SystemVars[Variables.SYS_COMPANY_NAME].ToString());
                                        mailMessage.To.Add(new MailAddress(email, strEmployeeName));

                                        // The subject joins a localized prefix, the period month,
                                        // Variables.MESS_MONTH_OF and the period year, with each
                                        // number formatted by a pattern from the string table.
                                        mailMessage.Subject = String.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365775), Variables.YOURSALARYINTHEMONTH), reportPeriodDate.Month.ToString(StringTable.Get(29728)), Variables.MESS_MONTH_OF, reportPeriodDate.Year.ToString(StringTable.Get(78811)));
                                        String Body = String.Concat(GARRERIAMain.SystemVars[Variables.SYS_COMPANY_NAME].ToString(), StringTable.Get(4915), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365709), Variables.MSG_BODYEMAIL1), strEmployeeName);
                                        mailMessage.Body = Body;

                                        // Send_MailKit reports failure by returning false.
                                        // Throwing sends that case down the same failure path as
                                        // an SmtpClient exception, with the address as the
                                        // message.
                                        if (attachAsMimePart)
                                        {
                                            bool rc = new Sys_SendMail(GARRERIAMain, email,
                                                String.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365775), Variables.YOURSALARYINTHEMONTH), reportPeriodDate.Month.ToString(StringTable.Get(29728))),
                                                Body).Send_MailKit(attachPartPdf, IntConstants.Get(171096) != 0, IntConstants.Get(171100) != 0);
                                            if (!rc)
                                                throw new Exception(email);
                                        }
                                        else
                                        {
                                            // A new client per message, configured from the
                                            // settings read at the top of the handler.
                                            SmtpClient smtpClient = new SmtpClient(strFrom);
                                            smtpClient.Port = iPort;
                                            smtpClient.EnableSsl = SSL;
                                            smtpClient.Timeout = iTimeout;

                                            smtpClient.Credentials = new System.Net.NetworkCredential(strSenderEmail, strPassword);
                                            System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate (object certSender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                                            { return sslPolicyErrors == SslPolicyErrors.None; };

                                            smtpClient.Send(mailMessage);
                                            ms.Close();
                                            ms.Flush();
                                        }

                                        // onlyNotSent reads this increment in later runs. It is
                                        // saved only when UpdateData runs after the loop.
                                        row[HRMFields.ROW_INDICATE] = Convert.ToInt32(row[HRMFields.ROW_INDICATE]) + 1;
                                        row.EndEdit();

                                        // Moves the employee from the pending grid to the sent
                                        // grid, so a later resend only sees those still pending.
                                        var UpdatedRow = pendingRecordsTable.Rows.Find(employeeID);
                                        pendingRecordsTable.Rows.Remove(UpdatedRow);
                                        sentRecordsTable.Rows.Add(new object[] { employeeID, email });

                                        successCount += 1;

                                        // Keeps the window responsive and the counters current
                                        // between messages.
                                        Application.DoEvents();
                                        UpdateTotal();
                                    }
                                    catch (Exception exx)
                                    {
                                        // A failed employee stays in the pending table, which is
                                        // what btnResendFailed_Click reads.
                                        failureCount += 1;
                                        UpdateTotal();
                                        // strError grows by one entry per failure. After E01 and
                                        // E02 fail, it holds E01, " - ", the name and the
                                        // string-table suffix, then the same for E02. strHost
                                        // collects the full exception text of each failure.
                                        string[] arrStr = new string[5];
                                        arrStr[0] = strError;
                                        arrStr[1] = employeeID;
                                        arrStr[2] = " - ";
                                        arrStr[3] = strEmployeeName;
                                        arrStr[4] = StringTable.Get(366199);

                                        strError = string.Concat(arrStr);
                                        strHost = string.Concat(strHost, StringTable.Get(366204), exx.ToString());
                                        ms.Close();
                                        ms.Flush();
                                    }
                                }
                            }
                        }

                        // Saves the incremented ROW_INDICATE values; when nothing was sent there
                        // is no change to save.
                        if (_pr_salary.HasChanged())
                        {
                            _pr_salary.UpdateData();
                        }

                        // Server time, truncated to the minute for the log start: 14:37:52 gives
                        // 14:37:00, while the full time is logged as the end.
                        var dtmTime = Functions.GetDateTimeServer(GARRERIAMain);
                        DateTime dt_s = new DateTime(dtmTime.Year, dtmTime.Month, dtmTime.Day, dtmTime.Hour, dtmTime.Minute, 0);

                        // A logging failure is swallowed, so it can't hide the result messages
                        // below.
                        try
                        {
                            Hr_Calculate_Timer_Log log = new Hr_Calculate_Timer_Log(GARRERIAMain, true);
                            // The log entry records the client machine name and IP, the exception
                            // texts and the failure list.
                            log.Logging(dt_s, dtmTime, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, StringTable.Get(366217), "", strHost, strError);
                            log.UpdateData();
                        }
                        catch
                        {

                        }

                        if (fsave != null)
                        {
                            fsave.Hide();
                            fsave.Dispose();
                        }

                        // An empty strError means no employee failed. Otherwise the payroll dialog
                        // lists the failed employees, and any exception text is shown after it.
                        if (strError.Length == 0)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Variables.MSGCOMPLETESUCESS));
                        }
                        else
                        {
                            GARRERIAMessageBox_Send_PayRoll_Info _f = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText(Variables.YOUREMAILCOULDNOTBEDELIVERED, StringTable.Get(366461)), strError);
                            DialogResult _r = _f.ShowDialog();
                        }
                        if (strHost.Length > 0)
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(Variables.PR_OTHER_INFO_PLEASE_CONTACT, Variables.INFOMATION), strHost));
                    }
                    catch (Exception ex)
                    {
                        // Any error outside the per-employee catch ends the run. The dialog shows
                        // the failures gathered so far, and the exception goes to the exception
                        // manager.
                        if (fsave != null)
                        {
                            fsave.Hide();
                            fsave.Dispose();
                        }
                        GARRERIAMessageBox_Send_PayRoll_Info _f = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText(Variables.YOUREMAILCOULDNOTBEDELIVERED, StringTable.Get(366461)), strError);
                        DialogResult _r = _f.ShowDialog();
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one employee's PDF by email and reports the outcome through its return value and
        /// two ref strings. An empty address, or one without the string-table marker, appends the
        /// ID and name to strMessage and returns false. A send error appends the ID and address to
        /// strMessage and the exception message to strDetail, then returns false.
        /// </summary>
        private bool SystemSendMail(string strEmployeeID, string strEmployeeName, ref string strMessage, ref string strDetail, string strEmail, DateTime periodDate
                            , string fileName, string strSmtppServer, string strSenderEmail, string strPass, int iPort, int iTimeout, bool bSSL)
        {
            if (strEmail.Length > 0)
            {
                if (strEmail.Contains(StringTable.Get(416141)))
                {
                    MemoryStream ms = new MemoryStream();
                    try
                    {
                        new Rpt_Pr_Employee_Salary_NS(GARRERIAMain, fileName, IntConstants.Get(171168), reportOptionOne, "", _list_employee_id, strEmployeeID, reportOptionTwo, reportPeriodDate, reportOptionThree).ExportToPdf(ms);
                        // Rewinds so the attachment reads the PDF from its start; length receives
                        // the new position, 0.
                        long length = ms.Seek(0, System.IO.SeekOrigin.Begin);
                        System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(ms, "Report.pdf", System.Net.Mime.MediaTypeNames.Application.Pdf);

                        MailMessage mailMessage = new MailMessage();
                        mailMessage.Attachments.Add(attachment);
                        mailMessage.From = new MailAddress(strSenderEmail, GARRERIAMain.SystemVars[Variables.SYS_COMPANY_NAME].ToString());
                        mailMessage.To.Add(new MailAddress(strEmail, strEmployeeName));

                        // Unlike the email button's subject, this one carries the month without
                        // the year.
                        mailMessage.Subject = String.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365775), Variables.YOURSALARYINTHEMONTH), periodDate.Month.ToString(StringTable.Get(29728)));
                        String Body = String.Concat(GARRERIAMain.SystemVars[Variables.SYS_COMPANY_NAME].ToString(), StringTable.Get(4915), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365709), Variables.MSG_BODYEMAIL1), strEmployeeName);
                        mailMessage.Body = Body;

                        if (attachAsMimePart)
                        {
                            bool rc = new Sys_SendMail(GARRERIAMain, strEmail,
                                String.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365775), Variables.YOURSALARYINTHEMONTH), reportPeriodDate.Month.ToString(StringTable.Get(29728))),
                                Body).Send_MailKit(IntConstants.Get(171180) != 0);
                        }
                        else
                        {
                            SmtpClient smtpClient = new SmtpClient(strSmtppServer);
                            smtpClient.Port = iPort;
                            smtpClient.EnableSsl = bSSL;
                            smtpClient.Timeout = iTimeout;

                            smtpClient.Credentials = new System.Net.NetworkCredential(strSenderEmail, strPass);
                            System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                            { return sslPolicyErrors == SslPolicyErrors.None; };

                            smtpClient.Send(mailMessage);
                            ms.Close();
                            ms.Flush();
                        }
                    }
                    catch (Exception ex)
                    {
                        strMessage = String.Concat(new string[] { strMessage, strEmployeeID, " - ", strEmail, StringTable.Get(11902), Environment.NewLine });
                        strDetail = String.Concat(strDetail, StringTable.Get(366204), ex.Message);
                        ms.Close();
                        ms.Flush();
                        return false;
                    }
                    return true;
                }
            }
            strMessage = String.Concat(new string[] { strMessage, strEmployeeID, " - ", strEmployeeName, StringTable.Get(11902), Environment.NewLine });
            return false;
        }

        /// <summary>
        /// Resend button: retries the employees still in the pending table, or only recipientFilter
        /// when that is set. The counters are not reset, so successes and failures add to those
        /// already shown.
        /// </summary>
        private void btnResendFailed_Click(object sender, EventArgs e)
        {
            if (_pr_salary == null)
            {
                return;
            }
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(364590), StringTable.Get(364679))) == DialogResult.Yes)
            {
                var obj = listReport.SelectedItem as TransactionOutputObject;
                if (obj != null)
                {
                    // Unsaved row changes are stored before the resend begins.
                    if (_pr_salary.HasChanged())
                    {
                        _pr_salary.UpdateData();
                    }

                    string fileName = GetFile(obj.Pr_Key);

                    string strFrom = GARRERIAMain.SystemVars[Variables.SYS_DEFAULT_EMAIL_FROM_ADDRESS].ToString();
                    string strSenderEmail = GARRERIAMain.SystemVars[Variables.SYS_EMAIL_FROM_ADDRESS].ToString();
                    string strPassword = Functions.Decrypt(GARRERIAMain.SystemVars[Variables.SYS_EMAIL_PASSWORD].ToString());

                    int iPort = Convert.ToInt16(GARRERIAMain.SystemVars[Variables.SYS_EMAIL_PORT].ToString());
                    int iTimeout = Convert.ToInt32(GARRERIAMain.SystemVars[Variables.SYS_EMAIL_TIMEOUT].ToString());
                    bool SSL = Convert.ToBoolean(GARRERIAMain.SystemVars[Variables.SYS_EMAIL_ENABLESSL]);

                    string strError = string.Empty;
                    string strEmployeeName = string.Empty;
                    // listPending joins the pending IDs with a separator from the string table,
                    // and InListAbsolute checks codes against it below.
                    string listPending = string.Empty;
                    XtraReport report = null;
                    string strHost = string.Empty;

                    try
                    {
                        foreach (DataRow row in pendingRecordsTable.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                string pendingID = row[HRMFields.ID].ToString();
                                if (listPending == string.Empty)
                                {
                                    listPending = pendingID;
                                }
                                else
                                {
                                    listPending = string.Concat(listPending, StringTable.Get(11829), pendingID);
                                }
                            }
                        }
                        // With nothing pending, the handler returns without a message or log
                        // entry.
                        if (listPending.Length == 0)
                        {
                            return;
                        }

                        foreach (DataRow row in _pr_salary.DataTable.Rows)
                        {
                            // Here every candidate must be a live row with a code, a nonzero
                            // EMAIL11 and a marked EMAIL21, whichever filter is in use.
                            if (row.RowState != DataRowState.Deleted
                                && row[HRMFields.CODE].ToString().Length > 0
                                && Convert.ToDecimal(row[HRMFields.EMAIL11]) != 0
                                && row[HRMFields.EMAIL21].ToString().Length > 0
                                && row[HRMFields.EMAIL21].ToString().Contains(StringTable.Get(416141)))
                            {
                                string employeeID = row[HRMFields.CODE].ToString();
                                string email = row[HRMFields.EMAIL21].ToString();
                                strEmployeeName = row[HRMFields.NAME1].ToString();
                                // && binds tighter than ||. The row is sent if recipientFilter is
                                // set and equals its code, or if recipientFilter is empty and the
                                // code is in listPending.
                                if (recipientFilter.Length > 0 && recipientFilter == employeeID || recipientFilter.Length == 0 && Functions.InListAbsolute(employeeID, listPending))
                                {
                                    MemoryStream ms = new MemoryStream();
                                    try
                                    {
                                        MailMessage mailMessage = new MailMessage();
                                        // Built per employee exactly as in the email button: empty
                                        // organization argument and employeeID as the
                                        // single-employee filter.
                                        report = new Rpt_Pr_Employee_Salary_NS(GARRERIAMain, fileName, IntConstants.Get(171276), reportOptionOne, "", _list_employee_id, employeeID, reportOptionTwo, reportPeriodDate, reportOptionThree);
                                        System.Net.Mail.Attachment attachment = null;
                                        MimePart attachPartPdf = null;
                                        if (report != null)
                                        {
                                            report.ExportToPdf(ms);
                                            ms.Seek(0, SeekOrigin.Begin);
                                            if (attachAsMimePart)
                                            {
                                                attachPartPdf = new MimePart(StringTable.Get(366039), StringTable.Get(366062)) { Content = new MimeContent(ms, ContentEncoding.Default) };
                                                attachPartPdf.ContentDisposition = new MimeKit.ContentDisposition(StringTable.Get(366069));
                                                attachPartPdf.ContentTransferEncoding = ContentEncoding.Base64;
                                                attachPartPdf.FileName = "Report.pdf";
                                            }
                                            else
                                            {
                                                attachment = new System.Net.Mail.Attachment(ms, "Report.pdf", System.Net.Mime.MediaTypeNames.Application.Pdf);
                                            }
                                        }
                                        if (attachment != null)
                                            mailMessage.Attachments.Add(attachment);
                                        mailMessage.From = new MailAddress(strSenderEmail, GARRERIAMain.SystemVars[Variables.SYS_COMPANY_NAME].ToString());
                                        mailMessage.To.Add(new MailAddress(email, strEmployeeName));

                                        // The subject here carries the month without the year.
                                        mailMessage.Subject = String.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365775), Variables.YOURSALARYINTHEMONTH), reportPeriodDate.Month.ToString(StringTable.Get(29728)));
                                        String Body = String.Concat(GARRERIAMain.SystemVars[Variables.SYS_COMPANY_NAME].ToString(), StringTable.Get(4915), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365709), Variables.MSG_BODYEMAIL1), strEmployeeName);
                                        mailMessage.Body = Body;

                                        if (attachAsMimePart)
                                        {
                                            bool rc = new Sys_SendMail(GARRERIAMain, email,
                                                String.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365775), Variables.YOURSALARYINTHEMONTH), reportPeriodDate.Month.ToString(StringTable.Get(29728))),
                                                Body).Send_MailKit(attachPartPdf, IntConstants.Get(171296) != 0, IntConstants.Get(171300) != 0);
                                            if (!rc)
                                                throw new Exception(email);
                                        }
                                        else
                                        {
                                            SmtpClient smtpClient = new SmtpClient(strFrom);
                                            smtpClient.Port = iPort;
                                            smtpClient.EnableSsl = SSL;
                                            smtpClient.Timeout = iTimeout;

                                            smtpClient.Credentials = new System.Net.NetworkCredential(strSenderEmail, strPassword);
                                            System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate (object certSender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                                            { return sslPolicyErrors == SslPolicyErrors.None; };

                                            smtpClient.Send(mailMessage);
                                            ms.Close();
                                            ms.Flush();
                                        }

                                        // Same bookkeeping as the email button: count the send,
                                        // then move the employee from pending to sent.
                                        row[HRMFields.ROW_INDICATE] = Convert.ToInt32(row[HRMFields.ROW_INDICATE]) + 1;
                                        row.EndEdit();

                                        var UpdatedRow = pendingRecordsTable.Rows.Find(employeeID);
                                        pendingRecordsTable.Rows.Remove(UpdatedRow);
                                        sentRecordsTable.Rows.Add(new object[] { employeeID, email });

                                        successCount += 1;

                                        Application.DoEvents();
                                        UpdateTotal();
                                    }
                                    catch (Exception exx)
                                    {
                                        // Failed employees stay pending, so the button can be
                                        // pressed again for them.
                                        failureCount += 1;
                                        UpdateTotal();
                                        string[] arrStr = new string[5];
                                        arrStr[0] = strError;
                                        arrStr[1] = employeeID;
                                        arrStr[2] = " - ";
                                        arrStr[3] = strEmployeeName;
                                        arrStr[4] = StringTable.Get(366199);

                                        strError = string.Concat(arrStr);
                                        strHost = string.Concat(strHost, StringTable.Get(366204), exx.ToString());
                                        ms.Close();
                                        ms.Flush();
                                    }
                                }
                            }
                        }

                        if (_pr_salary.HasChanged())
                        {
                            _pr_salary.UpdateData();
                        }

                        // The log entry here is not in its own try, so a logging error goes to the
                        // outer catch and skips the result messages.
                        var dtmTime = Functions.GetDateTimeServer(GARRERIAMain);

                        Hr_Calculate_Timer_Log log = new Hr_Calculate_Timer_Log(GARRERIAMain, true);
                        DateTime dt_s = new DateTime(dtmTime.Year, dtmTime.Month, dtmTime.Day, dtmTime.Hour, dtmTime.Minute, 0);
                        // Both the exception text and the failure list are prefixed with labels
                        // from the string table.
                        log.Logging(dt_s, dtmTime, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, StringTable.Get(431096), "",
                            string.Concat(StringTable.Get(431133), strHost), string.Concat(StringTable.Get(431156), Environment.NewLine, strError));
                        log.UpdateData();

                        if (strError.Length == 0)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Variables.MSGCOMPLETESUCESS));
                        }
                        else
                        {
                            // When any resend fails, a summary with the failure list and exception
                            // text is mailed to the sender address itself before the dialog is
                            // shown.
                            MailMessage reportMail = new MailMessage();
                            reportMail.From = new MailAddress(strSenderEmail, GARRERIAMain.SystemVars[Variables.SYS_COMPANY_NAME].ToString());
                            reportMail.To.Add(new MailAddress(strSenderEmail, GARRERIAMain.SystemVars[Variables.SYS_COMPANY_NAME].ToString()));
                            reportMail.Subject = String.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365775), Variables.YOURSALARYINTHEMONTH), reportPeriodDate.Month.ToString(StringTable.Get(29728)));
                            reportMail.Body = String.Concat(new string[] { GARRERIAMain.SystemVars[Variables.SYS_COMPANY_NAME].ToString(), StringTable.Get(431156), Environment.NewLine, strError, Environment.NewLine, StringTable.Get(431133), strHost });

                            if (attachAsMimePart)
                            {
                                bool rc = new Sys_SendMail(GARRERIAMain, strSenderEmail, reportMail.Subject, reportMail.Body).Send_MailKit(IntConstants.Get(171392) != 0);
                            }
                            else
                            {
                                SmtpClient smtpClient = new SmtpClient(strFrom);
                                smtpClient.Port = iPort;
                                smtpClient.EnableSsl = SSL;
                                smtpClient.Timeout = iTimeout;

                                smtpClient.Credentials = new System.Net.NetworkCredential(strSenderEmail, strPassword);
                                System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate (object certSender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                                { return sslPolicyErrors == SslPolicyErrors.None; };
                                // An error sending the summary is ignored, so the dialog below
                                // still appears.
                                try
                                {
                                    smtpClient.Send(reportMail);
                                }
                                catch (Exception)
                                {
                                }
                            }

                            GARRERIAMessageBox_Send_PayRoll_Info _f = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText(Variables.YOUREMAILCOULDNOTBEDELIVERED, StringTable.Get(366461)), strError);
                            DialogResult _r = _f.ShowDialog();
                        }
                        if (strHost.Length > 0)
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(Variables.PR_OTHER_INFO_PLEASE_CONTACT, Variables.INFOMATION), strHost));
                    }
                    catch (Exception ex)
                    {
                        // The outer catch shows the failures gathered so far in a plain message
                        // and passes the exception on.
                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.MsgManager.Localize(Variables.YOUREMAILCOULDNOTBEDELIVERED), strError));
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Zalo button. It follows the email button's two-pass flow, but each employee gets a PNG
        /// image of their slip through Hr_Zalo_Oa, sent to the chat id in a column named from the
        /// string table. An outer try turns any remaining exception into an error message.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (_pr_salary == null)
                {
                    return;
                }
                WaitDialogForm fsave = null;
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Variables.MESSAGESEXECUTEPAYROLL, StringTable.Get(364963))) == DialogResult.Yes)
                {
                    fsave = new WaitDialogForm(Variables.WAIT, GARRERIAMain.ResourceManager.GetLocalizedText(Variables.PLEASEWAIT, Variables.WAITING), new System.Drawing.Size(300, 45));

                    var obj = listReport.SelectedItem as TransactionOutputObject;
                    if (obj != null)
                    {
                        string fileName = GetFile(obj.Pr_Key);

                        bool onlyNotSent = chkOnlyNotSent.CheckBox.Checked;
                        string strError = string.Empty;
                        string strEmployeeName = string.Empty;
                        string strHost = string.Empty;

                        // Counters restart at zero for this run, while the pending and sent tables
                        // keep earlier rows.
                        _total_count = 0;
                        successCount = 0;
                        failureCount = 0;
                        _remain_count = 0;

                        try
                        {
                            // One sender instance is reused for every employee in the run.
                            Hr_Zalo_Oa zalo_Oa = new Hr_Zalo_Oa(GARRERIAMain);

                            foreach (DataRow row in _pr_salary.DataTable.Rows)
                            {
                                // With no filters, a row needs a code and a chat id. Otherwise it
                                // is picked when its code equals recipientFilter or is in
                                // _list_employee_id. The organization list matters only by turning
                                // off the no-filter branch.
                                if ((row.RowState != DataRowState.Deleted && row[HRMFields.CODE].ToString().Length > 0
                                    && row[StringTable.Get(49459)].ToString().Length > 0
                                    && recipientFilter.Length == 0 && _list_organization_id.Length == 0)
                                    || (recipientFilter.Length > 0 && row[HRMFields.CODE].ToString() == recipientFilter
                                    || _list_employee_id.Length > 0 && Functions.InListAbsolute(row[HRMFields.CODE].ToString(), _list_employee_id.Replace(Variables.COMMA, ""))))
                                {
                                    string employeeID = row[HRMFields.CODE].ToString();
                                    string zaloID = row[StringTable.Get(49459)].ToString();
                                    int sentCount = Convert.ToInt32(row[HRMFields.ROW_INDICATE]);
                                    if (!onlyNotSent || sentCount == 0)
                                    {
                                        if (pendingRecordsTable.Rows.Find(employeeID) == null)
                                        {
                                            // The chat id goes into the NAME column, so the grids
                                            // show it there.
                                            pendingRecordsTable.Rows.Add(new object[] { employeeID, zaloID });
                                            _total_count += 1;
                                        }
                                    }
                                }
                            }

                            txtTotal.NumericTextBox.EditValue = _total_count;
                            Application.DoEvents();
                            UpdateTotal();

                            foreach (DataRow row in _pr_salary.DataTable.Rows)
                            {
                                if ((row.RowState != DataRowState.Deleted && row[HRMFields.CODE].ToString().Length > 0
                                    && Convert.ToDecimal(row[HRMFields.EMAIL11]) != 0
                                    && row[StringTable.Get(49459)].ToString().Length > 0
                                    && recipientFilter.Length == 0 && _list_organization_id.Length == 0)
                                    || (recipientFilter.Length > 0 && row[HRMFields.CODE].ToString() == recipientFilter
                                    || _list_employee_id.Length > 0 && Functions.InListAbsolute(row[HRMFields.CODE].ToString(), _list_employee_id.Replace(Variables.COMMA, ""))))
                                {
                                    string employeeID = row[HRMFields.CODE].ToString();
                                    string zaloID = row[StringTable.Get(49459)].ToString();
                                    strEmployeeName = row[HRMFields.NAME1].ToString();
                                    int sentCount = Convert.ToInt32(row[HRMFields.ROW_INDICATE]);
                                    if (!onlyNotSent || sentCount == 0)
                                    {
                                        try
                                        {
                                            // This report overload takes the single employee ID
                                            // and the period, but not the employee list or
                                            // list_pr_key.
                                            Rpt_Pr_Employee_Salary_NS report = new Rpt_Pr_Employee_Salary_NS(GARRERIAMain, fileName, IntConstants.Get(171488), reportOptionOne, "", employeeID, reportOptionTwo, reportPeriodDate);
                                            // The slip is written to a temporary PNG, and its path
                                            // is passed to SendMsgZalo along with the subject
                                            // text.
                                            string tempfilename = Functions.GetTempFilePathWithExtension(".png");
                                            report.ExportToImage(tempfilename, System.Drawing.Imaging.ImageFormat.Png);

                                            zalo_Oa.SendMsgZalo(zaloID, string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365775), Variables.YOURSALARYINTHEMONTH), reportPeriodDate.Month.ToString(StringTable.Get(29728))), tempfilename, null, RalsaTia.TransactionType.HR_PR);

                                            // Same bookkeeping as the email path: count the send
                                            // and move the employee from pending to sent.
                                            row[HRMFields.ROW_INDICATE] = Convert.ToInt32(row[HRMFields.ROW_INDICATE]) + 1;
                                            row.EndEdit();

                                            var UpdatedRow = pendingRecordsTable.Rows.Find(employeeID);
                                            pendingRecordsTable.Rows.Remove(UpdatedRow);
                                            sentRecordsTable.Rows.Add(new object[] { employeeID, zaloID });

                                            successCount += 1;

                                            Application.DoEvents();
                                            UpdateTotal();
                                        }
                                        catch (Exception exx)
                                        {
                                            failureCount += 1;
                                            UpdateTotal();
                                            string[] arrStr = new string[5];
                                            arrStr[0] = strError;
                                            arrStr[1] = employeeID;
                                            arrStr[2] = " - ";
                                            arrStr[3] = strEmployeeName;
                                            arrStr[4] = StringTable.Get(366199);

                                            strError = string.Concat(arrStr);
                                            // Only the exception message is kept here, not the
                                            // full exception text the email path records.
                                            strHost = string.Concat(strHost, StringTable.Get(366204), exx.Message.ToString());
                                        }
                                    }
                                }
                            }

                            // Saves the incremented ROW_INDICATE values so onlyNotSent skips these
                            // rows next time.
                            if (_pr_salary.HasChanged())
                            {
                                _pr_salary.UpdateData();
                            }

                            var dtmTime = Functions.GetDateTimeServer(GARRERIAMain);
                            DateTime dt_s = new DateTime(dtmTime.Year, dtmTime.Month, dtmTime.Day, dtmTime.Hour, dtmTime.Minute, 0);

                            // As in the email button, a logging failure is swallowed so the result
                            // messages still appear.
                            try
                            {
                                Hr_Calculate_Timer_Log log = new Hr_Calculate_Timer_Log(GARRERIAMain, true);
                                log.Logging(dt_s, dtmTime, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, "Gui bang luong", "", strHost, strError);
                                log.UpdateData();
                            }
                            catch
                            {

                            }

                            if (fsave != null)
                            {
                                fsave.Hide();
                                fsave.Dispose();
                            }    

                            if (strError.Length == 0)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Variables.MSGCOMPLETESUCESS));
                            }
                            else
                            {
                                GARRERIAMessageBox_Send_PayRoll_Info _f = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText(Variables.YOUREMAILCOULDNOTBEDELIVERED, StringTable.Get(366461)), strError);
                                DialogResult _r = _f.ShowDialog();
                            }
                            if (strHost.Length > 0)
                                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(Variables.PR_OTHER_INFO_PLEASE_CONTACT, Variables.INFOMATION), strHost));
                        }
                        catch (Exception ex)
                        {
                            // Closes the wait dialog before showing the failures gathered so far
                            // and passing the exception on.
                            if (fsave != null)
                            {
                                fsave.Hide();
                                fsave.Dispose();
                            }
                            GARRERIAMessageBox_Send_PayRoll_Info _f = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain, GARRERIAMain.ResourceManager.GetLocalizedText(Variables.YOUREMAILCOULDNOTBEDELIVERED, StringTable.Get(366461)), strError);
                            DialogResult _r = _f.ShowDialog();
                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Releases the designer components before the base form's own disposal.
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
        /// Designer layout: sizes, positions, texts and flags all come from IntConstants and
        /// StringTable. It wires btnSendEmail to cmdFilterCommon_Click, btnResendFailed to
        /// btnResendFailed_Click and btnSendZalo to cmdImport_Click, and places the counters and
        /// both grids inside groupBox.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Print_NS));
            this.btnSendEmail = new GARRERIAButton();
            this.txtRemain = new GARRERIANumericCom();
            this.txtError = new GARRERIANumericCom();
            this.txtSucces = new GARRERIANumericCom();
            this.txtTotal = new GARRERIANumericCom();
            this.chkOnlyNotSent = new GARRERIACheckCom();
            this.btnResendFailed = new GARRERIAButton();
            this.chkSendOption = new GARRERIACheckCom();
            this.grpSuccess = new GARRERIAGroupBox();
            this.grDataOK = new GARRERIADataGrid();
            this.grpPending = new GARRERIAGroupBox();
            this.grDataDT = new GARRERIADataGrid();
            this.btnSendZalo = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSuccess)).BeginInit();
            this.grpSuccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDataOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPending)).BeginInit();
            this.grpPending.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDataDT)).BeginInit();
            this.SuspendLayout();

            this.listReport.Size = new System.Drawing.Size(IntConstants.Get(171556), IntConstants.Get(171560));

            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Controls.Add(this.btnSendZalo);
            this.groupCommand.Controls.Add(this.chkOnlyNotSent);
            this.groupCommand.Controls.Add(this.btnResendFailed);
            this.groupCommand.Controls.Add(this.chkSendOption);
            this.groupCommand.Controls.Add(this.btnSendEmail);
            this.groupCommand.Location = new System.Drawing.Point(IntConstants.Get(171568), IntConstants.Get(171572));
            this.groupCommand.Size = new System.Drawing.Size(IntConstants.Get(171576), IntConstants.Get(171580));
            this.groupCommand.Controls.SetChildIndex(this.cmdPrint, IntConstants.Get(171584));
            this.groupCommand.Controls.SetChildIndex(this.cmdPreview, IntConstants.Get(171588));
            this.groupCommand.Controls.SetChildIndex(this.cmdCopy, IntConstants.Get(171592));
            this.groupCommand.Controls.SetChildIndex(this.btnSendEmail, IntConstants.Get(171596));
            this.groupCommand.Controls.SetChildIndex(this.cmdDelete, IntConstants.Get(171600));
            this.groupCommand.Controls.SetChildIndex(this.cmdImport, IntConstants.Get(171604));
            this.groupCommand.Controls.SetChildIndex(this.cmdExport, IntConstants.Get(171608));
            this.groupCommand.Controls.SetChildIndex(this.txtNoCopy, IntConstants.Get(171612));
            this.groupCommand.Controls.SetChildIndex(this.chkSendOption, IntConstants.Get(171616));
            this.groupCommand.Controls.SetChildIndex(this.btnResendFailed, IntConstants.Get(171620));
            this.groupCommand.Controls.SetChildIndex(this.chkOnlyNotSent, IntConstants.Get(171624));
            this.groupCommand.Controls.SetChildIndex(this.btnSendZalo, IntConstants.Get(171628));

            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(171632));
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            this.cmdPrint.Appearance.Options.UseTextOptions = true;
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(171656));
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            this.cmdPreview.Appearance.Options.UseTextOptions = true;
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(171680));
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.Appearance.Options.UseTextOptions = true;
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(171704));
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.Appearance.Options.UseTextOptions = true;
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(171728));
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            this.cmdImport.Appearance.Options.UseTextOptions = true;
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(171752));
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.grpSuccess);
            this.groupBox.Controls.Add(this.grpPending);
            this.groupBox.Controls.Add(this.txtRemain);
            this.groupBox.Controls.Add(this.txtError);
            this.groupBox.Controls.Add(this.txtSucces);
            this.groupBox.Controls.Add(this.txtTotal);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(171780), IntConstants.Get(171784));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(171788), IntConstants.Get(171792));

            this.btnSendEmail.HelpText = "";
            this.btnSendEmail.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(416202))));
            this.btnSendEmail.Location = new System.Drawing.Point(IntConstants.Get(171796), IntConstants.Get(171800));
            this.btnSendEmail.Name = StringTable.Get(371013);
            this.btnSendEmail.Size = new System.Drawing.Size(IntConstants.Get(171804), IntConstants.Get(171808));
            this.btnSendEmail.TabIndex = IntConstants.Get(171812);
            this.btnSendEmail.Text = StringTable.Get(370634);
            this.btnSendEmail.ToolTip = StringTable.Get(370643);
            this.btnSendEmail.Click += new System.EventHandler(this.cmdFilterCommon_Click);

            this.txtRemain.HelpText = "";
            this.txtRemain.IsChanged = IntConstants.Get(171816) != 0;
            this.txtRemain.LabelText = StringTable.Get(371038);
            this.txtRemain.Location = new System.Drawing.Point(IntConstants.Get(171820), IntConstants.Get(171824));
            this.txtRemain.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(171828)));
            this.txtRemain.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(171832)));
            this.txtRemain.Name = StringTable.Get(371057);
            this.txtRemain.Size = new System.Drawing.Size(IntConstants.Get(171836), IntConstants.Get(171840));
            this.txtRemain.TabIndex = IntConstants.Get(171844);
            this.txtRemain.Text = StringTable.Get(371038);

            this.txtError.HelpText = "";
            this.txtError.IsChanged = IntConstants.Get(171848) != 0;
            this.txtError.LabelText = StringTable.Get(371180);
            this.txtError.Location = new System.Drawing.Point(IntConstants.Get(171852), IntConstants.Get(171856));
            this.txtError.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(171860)));
            this.txtError.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(171864)));
            this.txtError.Name = StringTable.Get(371205);
            this.txtError.Size = new System.Drawing.Size(IntConstants.Get(171868), IntConstants.Get(171872));
            this.txtError.TabIndex = IntConstants.Get(171876);
            this.txtError.Text = StringTable.Get(371180);

            this.txtSucces.HelpText = "";
            this.txtSucces.IsChanged = IntConstants.Get(171880) != 0;
            this.txtSucces.LabelText = StringTable.Get(371132);
            this.txtSucces.Location = new System.Drawing.Point(IntConstants.Get(171884), IntConstants.Get(171888));
            this.txtSucces.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(171892)));
            this.txtSucces.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(171896)));
            this.txtSucces.Name = StringTable.Get(371159);
            this.txtSucces.Size = new System.Drawing.Size(IntConstants.Get(171900), IntConstants.Get(171904));
            this.txtSucces.TabIndex = IntConstants.Get(171908);
            this.txtSucces.Text = StringTable.Get(371132);

            this.txtTotal.HelpText = "";
            this.txtTotal.IsChanged = IntConstants.Get(171912) != 0;
            this.txtTotal.LabelText = StringTable.Get(371078);
            this.txtTotal.Location = new System.Drawing.Point(IntConstants.Get(171916), IntConstants.Get(171920));
            this.txtTotal.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(171924)));
            this.txtTotal.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(171928)));
            this.txtTotal.Name = StringTable.Get(371103);
            this.txtTotal.Size = new System.Drawing.Size(IntConstants.Get(171932), IntConstants.Get(171936));
            this.txtTotal.TabIndex = IntConstants.Get(171940);
            this.txtTotal.Text = StringTable.Get(371078);

            this.chkOnlyNotSent.BackColor = System.Drawing.Color.Transparent;
            this.chkOnlyNotSent.HelpText = StringTable.Get(370379);
            this.chkOnlyNotSent.LabelLenght = IntConstants.Get(171944);
            this.chkOnlyNotSent.LabelText = StringTable.Get(370486);
            this.chkOnlyNotSent.Location = new System.Drawing.Point(IntConstants.Get(171948), IntConstants.Get(171952));
            this.chkOnlyNotSent.Name = StringTable.Get(370519);
            this.chkOnlyNotSent.Size = new System.Drawing.Size(IntConstants.Get(171956), IntConstants.Get(171960));
            this.chkOnlyNotSent.TabIndex = IntConstants.Get(171964);
            this.chkOnlyNotSent.Text = StringTable.Get(370486);

            this.btnResendFailed.HelpText = "";
            this.btnResendFailed.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(431216))));
            this.btnResendFailed.Location = new System.Drawing.Point(IntConstants.Get(171968), IntConstants.Get(171972));
            this.btnResendFailed.Name = StringTable.Get(370821);
            this.btnResendFailed.Size = new System.Drawing.Size(IntConstants.Get(171976), IntConstants.Get(171980));
            this.btnResendFailed.TabIndex = IntConstants.Get(171984);
            this.btnResendFailed.Text = StringTable.Get(370850);
            this.btnResendFailed.ToolTip = StringTable.Get(370863);
            this.btnResendFailed.Click += new System.EventHandler(this.btnResendFailed_Click);

            this.chkSendOption.BackColor = System.Drawing.Color.Transparent;
            this.chkSendOption.HelpText = "";
            this.chkSendOption.LabelLenght = IntConstants.Get(171988);
            this.chkSendOption.LabelText = StringTable.Get(431257);
            this.chkSendOption.Location = new System.Drawing.Point(IntConstants.Get(171992), IntConstants.Get(171996));
            this.chkSendOption.Name = StringTable.Get(431288);
            this.chkSendOption.Size = new System.Drawing.Size(IntConstants.Get(172000), IntConstants.Get(172004));
            this.chkSendOption.TabIndex = IntConstants.Get(172008);
            this.chkSendOption.Text = StringTable.Get(431257);

            this.grpSuccess.Controls.Add(this.grDataOK);
            this.grpSuccess.Location = new System.Drawing.Point(IntConstants.Get(172012), IntConstants.Get(172016));
            this.grpSuccess.Name = StringTable.Get(371390);
            this.grpSuccess.Size = new System.Drawing.Size(IntConstants.Get(172020), IntConstants.Get(172024));
            this.grpSuccess.TabIndex = IntConstants.Get(172028);
            this.grpSuccess.Text = StringTable.Get(371409);

            this.grDataOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDataOK.Location = new System.Drawing.Point(IntConstants.Get(172036), IntConstants.Get(172040));
            this.grDataOK.Name = StringTable.Get(371488);
            this.grDataOK.Size = new System.Drawing.Size(IntConstants.Get(172044), IntConstants.Get(172048));
            this.grDataOK.TabIndex = IntConstants.Get(172052);

            this.grpPending.Controls.Add(this.grDataDT);
            this.grpPending.Location = new System.Drawing.Point(IntConstants.Get(172056), IntConstants.Get(172060));
            this.grpPending.Name = StringTable.Get(371267);
            this.grpPending.Size = new System.Drawing.Size(IntConstants.Get(172064), IntConstants.Get(172068));
            this.grpPending.TabIndex = IntConstants.Get(172072);
            this.grpPending.Text = StringTable.Get(371294);

            this.grDataDT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDataDT.Location = new System.Drawing.Point(IntConstants.Get(172080), IntConstants.Get(172084));
            this.grDataDT.Name = StringTable.Get(371369);
            this.grDataDT.Size = new System.Drawing.Size(IntConstants.Get(172088), IntConstants.Get(172092));
            this.grDataDT.TabIndex = IntConstants.Get(172096);

            this.btnSendZalo.HelpText = "";
            this.btnSendZalo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(431323))));
            this.btnSendZalo.Location = new System.Drawing.Point(IntConstants.Get(172100), IntConstants.Get(172104));
            this.btnSendZalo.Name = StringTable.Get(370611);
            this.btnSendZalo.Size = new System.Drawing.Size(IntConstants.Get(172108), IntConstants.Get(172112));
            this.btnSendZalo.TabIndex = IntConstants.Get(172116);
            this.btnSendZalo.Text = StringTable.Get(370634);
            this.btnSendZalo.ToolTip = StringTable.Get(370643);
            this.btnSendZalo.Click += new System.EventHandler(this.cmdImport_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(172120), IntConstants.FloatResources(172124));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(172132), IntConstants.Get(172136));
            this.MaximumSize = new System.Drawing.Size(IntConstants.Get(172140), IntConstants.Get(172144));
            this.MinimumSize = new System.Drawing.Size(IntConstants.Get(172148), IntConstants.Get(172152));
            this.Name = StringTable.Get(431413);
            this.Text = StringTable.Get(431413);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSuccess)).EndInit();
            this.grpSuccess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDataOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPending)).EndInit();
            this.grpPending.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDataDT)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
