/*
 * A dialog that shows one salary-lock record, lets the user commit it with the lock button, and
 * can then e-mail HTML salary reports to managers. The constructor stores the lock period, form
 * name and time-keeping type, then runs LoadData, LoadLayout, LayoutItems, BinControls and
 * SetControls in that order; binding needs the data object that LoadData creates. The lock handler
 * reads system variables to choose between two report builds, loads recipient addresses from the
 * database, filters the report for each recipient, renders it to HTML and sends it. The view
 * button opens a print form keyed by the same table-and-type string used for the permission check.
 */
namespace GARRERIA.HRMUI.PR
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.PR;
    using GARRERIA.ShareBusiness.HR;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Windows.Forms;

    public class FrmPr_Employee_Salary_Lock_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Same object as DataObject, kept with its concrete type; null until the first LoadData
        /// call creates it.
        /// </summary>
        private Pr_Employee_Salary_Lock _pr_employee_salary_lock = null;
        private DateTime reportOptionTwo = DateTime.Today;
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Form name from the caller, copied to the data object's FormName when the data is
        /// reloaded.
        /// </summary>
        private string _options = string.Empty;
        private string _timeKeepingType = string.Empty;

        #region [Construction]
        /// <summary>
        /// Builds the controls only; no data object is created and nothing is bound.
        /// </summary>
        public FrmPr_Employee_Salary_Lock_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are set before LoadData runs, but on this first call LoadData only creates
        /// the data object, so the dates and form name reach it only on a later reload.
        /// </summary>
        public FrmPr_Employee_Salary_Lock_EditDetail(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string formName, string timeKeepingType = "") : base(ftsmain)
        {
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            _options = formName;
            _timeKeepingType = timeKeepingType;
            InitializeComponent();
            LoadData();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
        }
        #endregion

        #region [Event Handle]
        /// <summary>
        /// The first call creates the data object and registers it as DataObject; every later call
        /// copies the stored period and form name into that object and asks it to reload.
        /// </summary>
        public override void LoadData()
        {
            if (_pr_employee_salary_lock == null)
            {
                DataObject = new Pr_Employee_Salary_Lock(GARRERIAMain, false);
                _pr_employee_salary_lock = (Pr_Employee_Salary_Lock)DataObject;
            }
            else
            {
                _pr_employee_salary_lock.Day_Start = reportOptionTwo;
                _pr_employee_salary_lock.Day_End = reportPeriodDate;
                _pr_employee_salary_lock.FormName = _options;
                _pr_employee_salary_lock.LoadData();
            }
        }

        /// <summary>
        /// Binds eleven editors to the same-named columns of DataObject.TableName in
        /// DataObject.DataSet, so DataObject must already exist; binding a control's EditValue
        /// twice raises an ArgumentException, so this should run once.
        /// </summary>
        public override void BinControls()
        {
            // Binding du lieu vao combo text
            ctrlLock_Reason.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Lock_Reason");
            // Binding du lieu vao combo date
            ctrlSalary_Affer_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Salary_Affer_Date");
            // Binding du lieu vao combo date
            ctrlLock_From_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Lock_From_Date");
            // Binding du lieu vao combo date
            ctrlUpdate_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Update_Date");
            // Binding du lieu vao combo date
            ctrlUpdate_Date_End.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Update_Date_End");
            // Binding du lieu vao combo date
            ctrlSalary_Affer_Date_End.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Salary_Affer_Date_End");
            // Binding du lieu vao combo check
            ctrlIs_New.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Is_New");
            // Binding du lieu vao combo date
            ctrlLock_To_Date.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Lock_To_Date");
            // Binding du lieu vao combo text
            ctrlTime_Keeping_Code.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Time_Keeping_Code");
            // Binding du lieu vao combo text
            ctrlTime_Keeping_Code_Bk.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Time_Keeping_Code_Bk");
            // Binding du lieu vao combo check
            ctrlIs_Lock.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Is_Lock");
        }

        /// <summary>
        /// Makes the lock-range, reason, update-date and time-keeping fields read-only and hides
        /// the listed toolbar items, so the form's buttons are its main actions; the two
        /// Salary_Affer dates and the two checkboxes are left editable here.
        /// </summary>
        public override void SetControls()
        {
            // Focus mac dinh vao combo do du lieu
            FocusControl = ctrlIs_New;
            // Nhap ngay bat dau
            ctrlLock_From_Date.DateTime.Properties.ReadOnly = true;
            // Nhap ngay ket thuc
            ctrlLock_To_Date.DateTime.Properties.ReadOnly = true;
            // Nhap lý do khóa
            ctrlLock_Reason.Textbox.Properties.ReadOnly = true;
            // Nhap ngay bat dau
            ctrlUpdate_Date.DateTime.Properties.ReadOnly = true;
            // Nhap ngay ket thuc
            ctrlUpdate_Date_End.DateTime.Properties.ReadOnly = true;
            // Nhap mã chamf công tùng 
            ctrlTime_Keeping_Code.Textbox.Properties.ReadOnly = true;
            // Nhap mã chamf công tùng 
            ctrlTime_Keeping_Code_Bk.Textbox.Properties.ReadOnly = true;
            // Quyen cho phep sap chep du lieu
            toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep tao moi du lieu
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep xoa du lieu
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep luu va dong cua so hien hanh
            toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep luu du lieu
            toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep luu du lieu
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep den du lieu trang truoc do
            toolbar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep den du lieu trang ke tiep
            toolbar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep in du lieu
            toolbar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep lay lai bang du lieu ban dau
            toolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep sua du lieu
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep loc du lieu
            toolbar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep mo form khac
            toolbar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Quyen cho phep undo du lieu
            toolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion

        #region [ Control Events ]
        // Nut khoa
        private void btnLock_Click(object sender, EventArgs e)
        {
            // The update-and-close call runs first, so any exception thrown later in this handler
            // happens after it has already run.
            this.UpdateAndClose();
            bool isLockFullMonth = false;
            // A missing or non-numeric setting is swallowed and leaves false; any nonzero number,
            // e.g. 1, selects the full-month branch.
            try
            {
                isLockFullMonth = Convert.ToInt32(GARRERIAMain.SystemVars["Is_Lock_Full_Month"]) != 0;
            }
            catch
            {
            }
            # region Đọc cấu hình hệ thống gửi mail nếu khóa lương   
            // isSendMail is a field, so if this lookup throws it keeps whatever value a previous
            // click left in it.
            try
            {
                isSendMail = Convert.ToInt32(GARRERIAMain.SystemVars["Is_Send_Mail_Lock"]) != 0;
            }
            catch
            {
            }
            # endregion

            // Newline-separated code list used only by the per-department branch, where it is
            // turned into a comma list.
            string mail_Copy = string.Empty;
            try
            {
                mail_Copy = GARRERIAMain.SystemVars["List_Mail_Copy"].ToString();
            }
            catch
            {
            }
            // Mail is sent only when sending is enabled in the settings and the Is_New box is
            // checked.
            if (isSendMail)
            {
                if (ctrlIs_New.CheckBox.Checked)
                {
                    // Gửi mail thông báo khóa lương
                    string mail_Subject = string.Empty;
                    string param_Value = string.Empty;

                    string list_cc = string.Empty;
                    // CC address list attached to every mail; left empty if the setting cannot be
                    // read.
                    try { list_cc = GARRERIAMain.SystemVars["List_mail"].ToString(); } catch { }
                    // Uses the first row of the bound table; a table with no rows makes this
                    // throw.
                    DataRow dtRow = DataObject.DataTable.Rows[0];
                    string strSQL = "[SYS_HRM_Check_End_Month_New]";
                    DbCommand cmdSQL = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    this.GARRERIAMain.DbMain.AddInParameter(cmdSQL, "@DEPARTMENT_CODE", DbType.String, 0);
                    // The lock key is table name plus "_" plus time-keeping type, e.g. table T and
                    // type A give "T_A".
                    this.GARRERIAMain.DbMain.AddInParameter(cmdSQL, "@DAY", DbType.String, _pr_employee_salary_lock.TableName + "_" + _timeKeepingType);

                    DataTable dtTimeLock = this.GARRERIAMain.DbMain.LoadDataTable(cmdSQL, "Sys_Time_Lock");
                    // An empty result is treated as having no permission to lock salaries, and the
                    // handler stops with that message.
                    if (dtTimeLock.Rows.Count == 0)
                        throw new Exception("Lỗi bạn không quyền khóa lương");
                    XtraReport frmREPORT = GARRERIAMain.ReportTemplate;
                    #region Lấy dữ liệu để in báo cáo và gửi mail cho quản lý
                    DataSet salaryDt = new DataSet();
                    // Collects the record codes used to look up recipients; duplicates are kept as
                    // added.
                    List<string> uniqueList = new List<string>();

                    if (isLockFullMonth == false)
                    {
                        #region Khóa lương từng bộ phận
                        try
                        {
                            // Writes the logo bytes to a new temporary .png; CreateNew throws if
                            // the file exists, and any failure here, including a DBNull logo, is
                            // replaced by a message-less exception.
                            byte[] img = (byte[])dtTimeLock.Rows[0]["Lock_Logo"];
                            string tempFileName = GARRERIA.Base.Utilities.Functions.GetTempFilePathWithExtension(".png");
                            System.IO.FileStream stream = new System.IO.FileStream(tempFileName, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
                            stream.Write(img, 0, img.Length);
                            stream.Close();
                            frmREPORT = new Rpt_Pr_Employee_Salary_Lock(GARRERIAMain, null, _pr_employee_salary_lock.TableName, tempFileName, 0, dtRow["Lock_Reason"].ToString());
                        }
                        catch
                        {
                            throw new Exception();
                        }
                        #endregion
                        strSQL = "[SYS_Pr_LockSalary_List_Year_Star]";
                        cmdSQL = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                        this.GARRERIAMain.DbMain.AddInParameter(cmdSQL, "@TIME_CODE", DbType.String, _timeKeepingType);
                        // Newlines become commas, e.g. "A\r\nB" is sent as "A,B".
                        this.GARRERIAMain.DbMain.AddInParameter(cmdSQL, "@LIST_CODE", DbType.String, mail_Copy.Replace(Environment.NewLine, ","));
                        this.GARRERIAMain.DbMain.LoadDataSet(cmdSQL, salaryDt, "Temp_Salary_Lock");

                        if (salaryDt.Tables["Temp_Salary_Lock"].Rows.Count > 0)
                        {
                            foreach (DataRow row in salaryDt.Tables["Temp_Salary_Lock"].Rows)
                            {

                                // Splitting on '\r' and '\n' separately turns "A\r\nB" into "A",
                                // "", "B"; taking every second entry keeps A and B and drops the
                                // empty piece between CR and LF, while "A\nB" would keep only A.
                                string[] lines = row["Record_Code"].ToString().Split(new char[] { '\r', '\n' });
                                for (int i = 0; i < lines.Length; i = i + 2)
                                {
                                    string line = lines[i];
                                    uniqueList.Add(line);
                                }
                            }
                        }

                    }
                    else
                    {
                        strSQL = "[SYS_Pr_LockSalary_List_Month_Star]";
                        cmdSQL = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                        this.GARRERIAMain.DbMain.AddInParameter(cmdSQL, "@TIME_CODE", DbType.String, _timeKeepingType);
                        this.GARRERIAMain.DbMain.AddInParameter(cmdSQL, "@DAY_LOCK_START", DbType.Date, reportOptionTwo);
                        this.GARRERIAMain.DbMain.AddInParameter(cmdSQL, "@DAY_LOCK_END", DbType.Date, reportPeriodDate);
                        this.GARRERIAMain.DbMain.LoadDataSet(cmdSQL, salaryDt, "Temp_Salary_Lock");
                        // In the full-month branch each Record_Code is taken whole, without
                        // splitting.
                        foreach (DataRow row in salaryDt.Tables["Temp_Salary_Lock"].Rows)
                        {
                            uniqueList.Add(row["Record_Code"].ToString());
                        }

                        try
                        {
                            byte[] img = (byte[])dtTimeLock.Rows[0]["Lock_Logo"];
                            string tempFileName = GARRERIA.Base.Utilities.Functions.GetTempFilePathWithExtension(".png");
                            System.IO.FileStream stream = new System.IO.FileStream(tempFileName, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
                            stream.Write(img, 0, img.Length);
                            stream.Close();
                            // The report gets the codes joined by newlines and the stored start
                            // and end dates of the lock period.
                            frmREPORT = new Rpt_Pr_Employee_Salary_New(GARRERIAMain, tempFileName, 0, _timeKeepingType, string.Join(Environment.NewLine, uniqueList), string.Empty, reportOptionTwo, reportPeriodDate, true, true, true);
                        }
                        catch
                        {
                            throw new Exception();
                        }
                    }
                    #endregion

                    if (frmREPORT != null)
                    {
                        // Lay danh sach email services
                        strSQL = "SYS_HRM_Email_Services_List";
                        cmdSQL = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                        this.GARRERIAMain.DbMain.AddInParameter(cmdSQL, "@List_Email", DbType.String, string.Join(Environment.NewLine, uniqueList));
                        this.GARRERIAMain.DbMain.LoadDataSet(cmdSQL, salaryDt, "Sys_Email");

                        this.GARRERIAMain.WaitDialogShow(this.GARRERIAMain.ResourceManager.GetString("Pr_Email_Sending"), "");

                        foreach (DataRow dr in salaryDt.Tables["Sys_Email"].Rows)
                        {
                            // Rows without an e-mail address are skipped.
                            if (dr["Email_Services"].ToString().Trim() != string.Empty)
                            {
                                mail_Subject = this.GARRERIAMain.ResourceManager.GetString("Mail_Send_Salary").ToString();
                                // The filter keeps report rows whose Email_Services equals this
                                // row's Record_Code, e.g. code M01 gives "[Email_Services] =
                                // 'M01'".
                                frmREPORT.FilterString = string.Format("[Email_Services] = '{0}'", dr["Record_Code"]); // Dong lenh loc gui cho quan ly
                                System.IO.MemoryStream outStream = new System.IO.MemoryStream();
                                try
                                {
                                    // The document is rebuilt on each pass so the current filter
                                    // applies before export.
                                    frmREPORT.CreateDocument();
                                    frmREPORT.ExportToHtml(outStream);

                                    // The stream must be rewound after export, or the reader would
                                    // start at its end and return an empty body.
                                    outStream.Seek(0, System.IO.SeekOrigin.Begin);
                                    param_Value = new System.IO.StreamReader(outStream).ReadToEnd(); ;
                                }
                                catch (GARRERIA.Base.Systems.GARRERIAException ex)
                                {
                                    // Only GARRERIAException is caught and rethrown; other
                                    // exceptions also leave the loop, and the finally block still
                                    // runs.
                                    throw (ex);
                                }
                                finally
                                {
                                    outStream.Close();
                                    outStream.Flush();
                                }

                                // The subject comes from resources, the body is the filtered
                                // report's HTML, and the recipient is the row's address, with the
                                // shared CC list added.
                                Sys_SendMail sendmail = new Sys_SendMail(this.GARRERIAMain, dr["Email_Services"].ToString(), mail_Subject, param_Value);
                                sendmail.list_cc = list_cc;
                                bool re = sendmail.Send_Mail();
                            }
                        }
                        this.GARRERIAMain.WaitDialogHide();
                    }
                }
            }
        }

        // Nut dong lai
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // Opens the print form with the first row's lock reason and the same table-and-type
            // key that the permission check sends as @DAY.
            System.Data.DataRow dtRow = DataObject.DataTable.Rows[0];
            FrmPr_Employee_Salary_Lock_Print frm = new FrmPr_Employee_Salary_Lock_Print(GARRERIAMain, dtRow["Lock_Reason"].ToString(), _pr_employee_salary_lock.TableName + "_" + _timeKeepingType);
            DialogResult result = frm.ShowDialog();
        }
        #endregion

        #region [ Designer Generate Code ]
        /// <summary>
        /// Cleaning up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released only on an explicit dispose, not when called
            // from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region [ Windows Form Designer generated code ]

        private GARRERIA.Base.Controls.GARRERIAButton btnLock;
        private GARRERIA.Base.Controls.GARRERIAButton btnClose;
        private GARRERIA.Base.Controls.GARRERIADateCom ctrlSalary_Affer_Date;
        private GARRERIA.Base.Controls.GARRERIADateCom ctrlLock_From_Date;
        /// <summary>
        /// Checkbox that gates the e-mail step of the lock handler and receives the initial focus.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIACheckCom ctrlIs_New;
        private GARRERIA.Base.Controls.GARRERIADateCom ctrlUpdate_Date;
        private GARRERIA.Base.Controls.GARRERIADateCom ctrlUpdate_Date_End;
        private GARRERIA.Base.Controls.GARRERIATextCom ctrlLock_Reason;
        private GARRERIA.Base.Controls.GARRERIATextCom ctrlTime_Keeping_Code;
        private GARRERIA.Base.Controls.GARRERIATextCom ctrlTime_Keeping_Code_Bk;
        private GARRERIA.Base.Controls.GARRERIACheckCom ctrlIs_Lock;
        private GARRERIA.Base.Controls.GARRERIADateCom ctrlSalary_Affer_Date_End;
        private GARRERIA.Base.Controls.GARRERIADateCom ctrlLock_To_Date;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private GARRERIAButton btnView;
        /// <summary>
        /// Kept across clicks; set from Is_Send_Mail_Lock on each lock and read to decide whether
        /// mail is sent.
        /// </summary>
        private bool isSendMail = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Lock_EditDetail));
            this.ctrlLock_From_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctrlUpdate_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctrlIs_New = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ctrlUpdate_Date_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctrlSalary_Affer_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnLock = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ctrlTime_Keeping_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctrlLock_To_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctrlSalary_Affer_Date_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ctrlTime_Keeping_Code_Bk = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctrlLock_Reason = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctrlIs_Lock = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.toolbar.Size = new System.Drawing.Size(1473, 60);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Controls.Add(this.btnView);
            this.palMain.Controls.Add(this.ctrlLock_Reason);
            this.palMain.Controls.Add(this.ctrlTime_Keeping_Code_Bk);
            this.palMain.Controls.Add(this.ctrlTime_Keeping_Code);
            this.palMain.Controls.Add(this.ctrlIs_Lock);
            this.palMain.Controls.Add(this.ctrlIs_New);
            this.palMain.Controls.Add(this.btnClose);
            this.palMain.Controls.Add(this.btnLock);
            this.palMain.Controls.Add(this.ctrlUpdate_Date);
            this.palMain.Controls.Add(this.ctrlLock_To_Date);
            this.palMain.Controls.Add(this.ctrlUpdate_Date_End);
            this.palMain.Controls.Add(this.ctrlSalary_Affer_Date_End);
            this.palMain.Controls.Add(this.ctrlSalary_Affer_Date);
            this.palMain.Controls.Add(this.ctrlLock_From_Date);
            this.palMain.Margin = new System.Windows.Forms.Padding(8);
            this.palMain.Size = new System.Drawing.Size(984, 610);
            // 
            // ctrlLock_From_Date
            // 
            this.ctrlLock_From_Date.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLock_From_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlLock_From_Date.HelpText = "";
            this.ctrlLock_From_Date.IsChanged = false;
            this.ctrlLock_From_Date.LabelLength = 130;
            this.ctrlLock_From_Date.LabelText = "Khóa từ";
            this.ctrlLock_From_Date.Location = new System.Drawing.Point(17, 221);
            this.ctrlLock_From_Date.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlLock_From_Date.Name = "dateDay_Start";
            this.ctrlLock_From_Date.Size = new System.Drawing.Size(261, 29);
            this.ctrlLock_From_Date.TabIndex = 5;
            this.ctrlLock_From_Date.Text = "Khóa từ";
            // 
            // ctrlUpdate_Date
            // 
            this.ctrlUpdate_Date.BackColor = System.Drawing.Color.Transparent;
            this.ctrlUpdate_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlUpdate_Date.HelpText = "";
            this.ctrlUpdate_Date.IsChanged = false;
            this.ctrlUpdate_Date.LabelLength = 130;
            this.ctrlUpdate_Date.LabelText = "Ngày cập nhật";
            this.ctrlUpdate_Date.Location = new System.Drawing.Point(17, 270);
            this.ctrlUpdate_Date.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlUpdate_Date.Name = "ctrlUpdate_Date";
            this.ctrlUpdate_Date.Size = new System.Drawing.Size(261, 29);
            this.ctrlUpdate_Date.TabIndex = 7;
            this.ctrlUpdate_Date.Text = "Ngày cập nhật";
            // 
            // ctrlIs_New
            // 
            this.ctrlIs_New.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIs_New.HelpText = "";
            this.ctrlIs_New.LabelLenght = 130;
            this.ctrlIs_New.LabelText = "Khóa mới";
            this.ctrlIs_New.Location = new System.Drawing.Point(17, 443);
            this.ctrlIs_New.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlIs_New.Name = "chkIs_New";
            this.ctrlIs_New.Size = new System.Drawing.Size(261, 29);
            this.ctrlIs_New.TabIndex = 15;
            this.ctrlIs_New.Text = "Khóa mới";
            // 
            // ctrlUpdate_Date_End
            // 
            this.ctrlUpdate_Date_End.BackColor = System.Drawing.Color.Transparent;
            this.ctrlUpdate_Date_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlUpdate_Date_End.HelpText = "";
            this.ctrlUpdate_Date_End.IsChanged = false;
            this.ctrlUpdate_Date_End.LabelLength = 130;
            this.ctrlUpdate_Date_End.LabelText = "Ngày cập nhật";
            this.ctrlUpdate_Date_End.Location = new System.Drawing.Point(17, 320);
            this.ctrlUpdate_Date_End.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlUpdate_Date_End.Name = "ctrlUpdate_Date_End";
            this.ctrlUpdate_Date_End.Size = new System.Drawing.Size(261, 29);
            this.ctrlUpdate_Date_End.TabIndex = 9;
            this.ctrlUpdate_Date_End.Text = "Ngày cập nhật";
            // 
            // ctrlSalary_Affer_Date
            // 
            this.ctrlSalary_Affer_Date.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSalary_Affer_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlSalary_Affer_Date.HelpText = "";
            this.ctrlSalary_Affer_Date.IsChanged = false;
            this.ctrlSalary_Affer_Date.LabelLength = 130;
            this.ctrlSalary_Affer_Date.LabelText = "Khóa theo";
            this.ctrlSalary_Affer_Date.Location = new System.Drawing.Point(17, 66);
            this.ctrlSalary_Affer_Date.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlSalary_Affer_Date.Name = "dateSalary_Affer_Date";
            this.ctrlSalary_Affer_Date.Size = new System.Drawing.Size(261, 29);
            this.ctrlSalary_Affer_Date.TabIndex = 11;
            this.ctrlSalary_Affer_Date.Text = "Khóa theo";
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(480, 499);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(117, 29);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLock
            // 
            this.btnLock.HelpText = "";
            this.btnLock.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLock.ImageOptions.Image")));
            this.btnLock.Location = new System.Drawing.Point(352, 499);
            this.btnLock.Margin = new System.Windows.Forms.Padding(4);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(117, 29);
            this.btnLock.TabIndex = 16;
            this.btnLock.Text = "Khóa";
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // ctrlTime_Keeping_Code
            // 
            this.ctrlTime_Keeping_Code.BackColor = System.Drawing.Color.Transparent;
            this.ctrlTime_Keeping_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctrlTime_Keeping_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlTime_Keeping_Code.HelpText = "";
            this.ctrlTime_Keeping_Code.LabelLength = 130;
            this.ctrlTime_Keeping_Code.LabelText = "Kết chuyển ngày công";
            this.ctrlTime_Keeping_Code.Location = new System.Drawing.Point(17, 369);
            this.ctrlTime_Keeping_Code.Name = "ctrlTime_Keeping_Code";
            this.ctrlTime_Keeping_Code.Size = new System.Drawing.Size(261, 29);
            this.ctrlTime_Keeping_Code.TabIndex = 13;
            this.ctrlTime_Keeping_Code.Text = "Kết chuyển ngày công";
            // 
            // ctrlLock_To_Date
            // 
            this.ctrlLock_To_Date.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLock_To_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlLock_To_Date.HelpText = "";
            this.ctrlLock_To_Date.IsChanged = false;
            this.ctrlLock_To_Date.LabelLength = 130;
            this.ctrlLock_To_Date.LabelText = "Khóa đến";
            this.ctrlLock_To_Date.Location = new System.Drawing.Point(17, 168);
            this.ctrlLock_To_Date.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlLock_To_Date.Name = "dateDay_End";
            this.ctrlLock_To_Date.Size = new System.Drawing.Size(261, 29);
            this.ctrlLock_To_Date.TabIndex = 3;
            this.ctrlLock_To_Date.Text = "Khóa đến";
            // 
            // ctrlSalary_Affer_Date_End
            // 
            this.ctrlSalary_Affer_Date_End.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSalary_Affer_Date_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlSalary_Affer_Date_End.HelpText = "";
            this.ctrlSalary_Affer_Date_End.IsChanged = false;
            this.ctrlSalary_Affer_Date_End.LabelLength = 130;
            this.ctrlSalary_Affer_Date_End.LabelText = "Khóa theo";
            this.ctrlSalary_Affer_Date_End.Location = new System.Drawing.Point(17, 117);
            this.ctrlSalary_Affer_Date_End.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlSalary_Affer_Date_End.Name = "dateSalary_Affer_Date";
            this.ctrlSalary_Affer_Date_End.Size = new System.Drawing.Size(261, 29);
            this.ctrlSalary_Affer_Date_End.TabIndex = 1;
            this.ctrlSalary_Affer_Date_End.Text = "Khóa theo";
            // 
            // ctrlTime_Keeping_Code_Bk
            // 
            this.ctrlTime_Keeping_Code_Bk.BackColor = System.Drawing.Color.Transparent;
            this.ctrlTime_Keeping_Code_Bk.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctrlTime_Keeping_Code_Bk.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlTime_Keeping_Code_Bk.HelpText = "";
            this.ctrlTime_Keeping_Code_Bk.LabelLength = 130;
            this.ctrlTime_Keeping_Code_Bk.LabelText = "KC ngày công (cũ)";
            this.ctrlTime_Keeping_Code_Bk.Location = new System.Drawing.Point(17, 396);
            this.ctrlTime_Keeping_Code_Bk.Name = "ctrlTime_Keeping_Code_Bk";
            this.ctrlTime_Keeping_Code_Bk.Size = new System.Drawing.Size(261, 29);
            this.ctrlTime_Keeping_Code_Bk.TabIndex = 14;
            this.ctrlTime_Keeping_Code_Bk.Text = "KC ngày công (cũ)";
            // 
            // ctrlLock_Reason
            // 
            this.ctrlLock_Reason.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLock_Reason.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctrlLock_Reason.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlLock_Reason.HelpText = "";
            this.ctrlLock_Reason.LabelLength = 130;
            this.ctrlLock_Reason.LabelText = "Lý do khóa";
            this.ctrlLock_Reason.Location = new System.Drawing.Point(17, 472);
            this.ctrlLock_Reason.Name = "txtLock_Reason";
            this.ctrlLock_Reason.Size = new System.Drawing.Size(261, 29);
            this.ctrlLock_Reason.TabIndex = 19;
            this.ctrlLock_Reason.Text = "Lý do khóa";
            // 
            // ctrlIs_Lock
            // 
            this.ctrlIs_Lock.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIs_Lock.HelpText = "";
            this.ctrlIs_Lock.LabelLenght = 130;
            this.ctrlIs_Lock.LabelText = "Khóa";
            this.ctrlIs_Lock.Location = new System.Drawing.Point(17, 500);
            this.ctrlIs_Lock.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlIs_Lock.Name = "chkIs_Lock";
            this.ctrlIs_Lock.Size = new System.Drawing.Size(261, 29);
            this.ctrlIs_Lock.TabIndex = 17;
            this.ctrlIs_Lock.Text = "Khóa";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "GARRERIA Human";
            this.notifyIcon1.Visible = true;
            // 
            // btnView
            // 
            this.btnView.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.btnView.Appearance.Options.UseTextOptions = true;
            this.btnView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnView.HelpText = "";
            this.btnView.Location = new System.Drawing.Point(353, 573);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(117, 29);
            this.btnView.TabIndex = 26;
            this.btnView.Text = "Xem trước";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // FrmPr_Employee_Salary_Lock_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 610);
            this.ControlBox = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmPr_Employee_Salary_Lock_EditDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thiết lập khóa sổ lương";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
