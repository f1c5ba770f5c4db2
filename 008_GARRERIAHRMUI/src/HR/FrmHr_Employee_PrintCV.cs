/*
 * Shows and prints an employee CV report from a template chosen in the inherited report list, and
 * opens six related print forms for the same employee. Preview and print both take the selected
 * TransactionOutputObject, fetch its template file with GetFile, build Rpt_CV_Employee_Mau2C_Moi
 * for the stored employee key, hand it to FrmTranPrintOutput and then delete the local file.
 * Preview also saves the template back if its write time changed while the output dialog was open.
 * Only the four-argument constructor sets the employee key; otherwise it stays null, so preview
 * and print cancel and every button does nothing.
 */
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareUI;
using GARRERIA.HRMUI.SI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#pragma warning disable IDE0017, IDE0011
namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_PrintCV : FrmTranPrint
    {
        /// <summary>
        /// Source of the Hr_Education and Hr_Position objects passed to the education and position
        /// print forms; it stays null when the parameterless constructor is used.
        /// </summary>
        private Hr_Employee_Manager m_Hr_Employee_Manager;
        /// <summary>
        /// Employee key shared by preview, print and all six button handlers; the handlers also
        /// require its ToString() to be non-empty.
        /// </summary>
        private object m_pr_key_row;
        private IContainer components;
        private GARRERIAButton cmdSodoBaoHiem;
        private GARRERIAButton cmdSoYeu;
        private GARRERIAButton cmdReceiveAllot;
        private GARRERIAButton cmdHocVan;
        private GARRERIAButton cmdQuanHeGiaDinh;
        private GARRERIAButton cmdLienHeChiTiet;
        private string m_Report_ID = string.Empty;
        private string m_ReportFileName = string.Empty;

        public FrmHr_Employee_PrintCV()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes true to the base and leaves the employee key null, so this form cannot produce
        /// the CV report itself.
        /// </summary>
        public FrmHr_Employee_PrintCV(GARRERIAMain ftsmain, string Report_ID, Hr_Employee_Manager hr_employee_manager)
            : base(ftsmain, null, Report_ID, true)
        {
            InitializeComponent();

            m_Report_ID = Report_ID;

            LoadLayout();
            m_Hr_Employee_Manager = hr_employee_manager;
        }

        /// <summary>
        /// Passes false to the base; in both constructors LoadLayout runs after
        /// InitializeComponent, once the designer controls exist.
        /// </summary>
        public FrmHr_Employee_PrintCV(GARRERIAMain ftsmain, string Report_ID, Hr_Employee_Manager hr_employee_manager, object pr_key)
            : base(ftsmain, null, Report_ID, false)
        {
            m_Report_ID = Report_ID;
            m_pr_key_row = pr_key;

            InitializeComponent();
            LoadLayout();
            m_Hr_Employee_Manager = hr_employee_manager;
        }

        /// <summary>
        /// Holds the path last returned by GetFile; after preview or print has finished, that file
        /// has already been deleted.
        /// </summary>
        public string Reportfilename
        {
            get { return m_ReportFileName; }
            set { m_ReportFileName = value; }
        }

        public override void PreviewTransaction()
        {
            TransactionOutputObject xTranOutputObj = listReport.SelectedItem as TransactionOutputObject;
            if (xTranOutputObj != null)
            {
                m_ReportFileName = GetFile(xTranOutputObj.Pr_Key);

                // Taken before the dialog opens, so edits saved to the template while it is shown
                // can be detected afterwards.
                DateTime xLastSaveReport = System.IO.File.GetLastWriteTimeUtc(m_ReportFileName);

                XtraReport xRpt = GARRERIAMain.ReportTemplate;

                // With no employee key the form's result is set to Cancel and nothing is rendered.
                if (m_pr_key_row == null)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                else
                    xRpt = new Rpt_CV_Employee_Mau2C_Moi(GARRERIAMain, m_Report_ID, m_ReportFileName, false, m_pr_key_row);

                // The copy count is read from the txtNoCopy editor; Convert.ToInt32 turns its
                // EditValue into the count passed to the output form.
                FrmTranPrintOutput frmOP = new FrmTranPrintOutput(GARRERIAMain, xRpt, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult xResult = frmOP.ShowDialog();

                // Any difference in UTC write time, earlier or later, causes the edited template
                // to be stored again under the same Pr_Key.
                if (DateTime.Compare(xLastSaveReport, System.IO.File.GetLastWriteTimeUtc(m_ReportFileName)) != 0)
                {
                    StoreReportFile(xTranOutputObj.Pr_Key, m_ReportFileName);
                }

                // The local copy is removed whether or not it was stored back.
                GARRERIA.Base.Utilities.Functions.FileDelete(m_ReportFileName);
            }
        }

        /// <summary>
        /// Builds the same report as preview, but the output form is closed without being shown,
        /// and no write-time check or store-back is done.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject xTranOutputObj = listReport.SelectedItem as TransactionOutputObject;
            if (xTranOutputObj != null)
            {
                m_ReportFileName = GetFile(xTranOutputObj.Pr_Key);
                XtraReport xRpt = GARRERIAMain.ReportTemplate;
                if (m_pr_key_row == null)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                else
                    xRpt = new Rpt_CV_Employee_Mau2C_Moi(GARRERIAMain, m_Report_ID, m_ReportFileName, false, m_pr_key_row);

                FrmTranPrintOutput frmOP = new FrmTranPrintOutput(GARRERIAMain, xRpt, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frmOP.Close();

                GARRERIA.Base.Utilities.Functions.FileDelete(m_ReportFileName);
            }
        }

        /// <summary>
        /// Opens the education print form for the stored key, using the manager's Hr_Education
        /// data.
        /// </summary>
        void cmdHocVan_Click(object sender, EventArgs e)
        {
            if (m_pr_key_row != null)
            {
                if (m_pr_key_row.ToString() != string.Empty)
                {
                    object xPr_key = m_pr_key_row;

                    FrmHr_Education_Print xFrmHr_Education_Print = new FrmHr_Education_Print(GARRERIAMain, m_Hr_Employee_Manager.Hr_Education, xPr_key);
                    DialogResult xDialog = xFrmHr_Education_Print.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the employee history print form with an Hr_Employee_History created from the key's
        /// string form.
        /// </summary>
        void cmdSodoBaoHiem_Click(object sender, EventArgs e)
        {
            if (m_pr_key_row != null)
            {
                if (m_pr_key_row.ToString() != string.Empty)
                {
                    object xPr_key = m_pr_key_row;
                    Hr_Employee_History xHr_Employee_History = new Hr_Employee_History(GARRERIAMain, xPr_key.ToString());
                    FrmHr_Employee_History_Print xFrmHr_Employee_History_Print = new FrmHr_Employee_History_Print(GARRERIAMain, xHr_Employee_History, xPr_key);
                    DialogResult xDialog = xFrmHr_Employee_History_Print.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the family contact print form with an Hr_Employee_Emergency_Contact built from the
        /// key's string form.
        /// </summary>
        void cmdQuanHeGiaDinh_Click(object sender, EventArgs e)
        {
            if (m_pr_key_row != null)
            {
                if (m_pr_key_row.ToString() != string.Empty)
                {
                    object xPr_key = m_pr_key_row;
                    Hr_Employee_Emergency_Contact xHr_Employee_Emergency_Contact = new Hr_Employee_Emergency_Contact(GARRERIAMain, xPr_key.ToString());
                    FrmHr_Contact_Family_Print xFrmHr_Contact_Family_Print = new FrmHr_Contact_Family_Print(GARRERIAMain, xHr_Employee_Emergency_Contact, xPr_key);
                    DialogResult xDialog = xFrmHr_Contact_Family_Print.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the position and salary changes print form, using the manager's Hr_Position data.
        /// </summary>
        void cmdSoYeu_Click(object sender, EventArgs e)
        {
            if (m_pr_key_row != null)
            {
                if (m_pr_key_row.ToString() != string.Empty)
                {
                    object xPr_key = m_pr_key_row;

                    FrmHr_Position_Salary_Changes_Print xFrmHr_Position_Salary_Changes_Print = new FrmHr_Position_Salary_Changes_Print(GARRERIAMain, m_Hr_Employee_Manager.Hr_Position, xPr_key);
                    DialogResult xDialog = xFrmHr_Position_Salary_Changes_Print.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the insurance history print form, which needs only the key.
        /// </summary>
        void cmdReceiveAllot_Click(object sender, EventArgs e)
        {
            if (m_pr_key_row != null)
            {
                if (m_pr_key_row.ToString() != string.Empty)
                {
                    object xPr_key = m_pr_key_row;

                    FrmHr_Hisurance_History_Print xFrmHr_Hisurance_History_Print = new FrmHr_Hisurance_History_Print(GARRERIAMain, xPr_key);
                    DialogResult xDialog = xFrmHr_Hisurance_History_Print.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the all-position-changes print form, again using the manager's Hr_Position data.
        /// </summary>
        void cmdLienHeChiTiet_Click(object sender, EventArgs e)
        {
            if (m_pr_key_row != null)
            {
                if (m_pr_key_row.ToString() != string.Empty)
                {
                    object xPr_key = m_pr_key_row;

                    FrmHr_Position_All_Changes_Print xFrmHr_Position_All_Changes_Print = new FrmHr_Position_All_Changes_Print(GARRERIAMain, m_Hr_Employee_Manager.Hr_Position, xPr_key);
                    DialogResult xDialog = xFrmHr_Position_All_Changes_Print.ShowDialog();
                }
            }
        }

        #region Code được tạo bởi Designer

        /// <summary>
        /// Releases the designer components container when disposing, then lets the base form
        /// dispose its own resources.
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
        /// Stacks the six extra buttons in groupBox at 32-pixel steps (Y = 29, 61, 93, 125, 157,
        /// 189), with TabIndex 1 to 6 following that order, and wires each one to its click
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdQuanHeGiaDinh = new GARRERIAButton();
            this.cmdSodoBaoHiem = new GARRERIAButton();
            this.cmdReceiveAllot = new GARRERIAButton();
            this.cmdSoYeu = new GARRERIAButton();
            this.cmdLienHeChiTiet = new GARRERIAButton();
            this.cmdHocVan = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listReport.Size = new System.Drawing.Size(190, 301);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Location = new System.Drawing.Point(13, 0);
            this.groupCommand.Size = new System.Drawing.Size(146, 301);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.AutoSize = true;
            this.groupBox.Controls.Add(this.cmdLienHeChiTiet);
            this.groupBox.Controls.Add(this.cmdReceiveAllot);
            this.groupBox.Controls.Add(this.cmdSoYeu);
            this.groupBox.Controls.Add(this.cmdQuanHeGiaDinh);
            this.groupBox.Controls.Add(this.cmdSodoBaoHiem);
            this.groupBox.Controls.Add(this.cmdHocVan);
            this.groupBox.Location = new System.Drawing.Point(165, 34);
            this.groupBox.LookAndFeel.SkinName = "Black";
            this.groupBox.Size = new System.Drawing.Size(171, 242);
            this.groupBox.Visible = true;
            // 
            // cmdQuanHeGiaDinh
            // 
            this.cmdQuanHeGiaDinh.HelpText = "";
            this.cmdQuanHeGiaDinh.Location = new System.Drawing.Point(5, 61);
            this.cmdQuanHeGiaDinh.Name = "Sơ yếu lý lịch_QHGĐ";
            this.cmdQuanHeGiaDinh.Size = new System.Drawing.Size(165, 29);
            this.cmdQuanHeGiaDinh.TabIndex = 2;
            this.cmdQuanHeGiaDinh.Text = "Quan hệ gia đình";
            this.cmdQuanHeGiaDinh.Click += new System.EventHandler(this.cmdQuanHeGiaDinh_Click);
            // 
            // cmdSodoBaoHiem
            // 
            this.cmdSodoBaoHiem.HelpText = "";
            this.cmdSodoBaoHiem.Location = new System.Drawing.Point(5, 29);
            this.cmdSodoBaoHiem.Name = "Sơ yếu lý lịch_Sổ đồ BH";
            this.cmdSodoBaoHiem.Size = new System.Drawing.Size(165, 29);
            this.cmdSodoBaoHiem.TabIndex = 1;
            this.cmdSodoBaoHiem.Text = "Sổ đồ BH";
            this.cmdSodoBaoHiem.Click += new System.EventHandler(this.cmdSodoBaoHiem_Click);
            // 
            // cmdReceiveAllot
            // 
            this.cmdReceiveAllot.HelpText = "";
            this.cmdReceiveAllot.Location = new System.Drawing.Point(5, 125);
            this.cmdReceiveAllot.Name = "Sơ yếu lý lịch_Sổ sức khỏe";
            this.cmdReceiveAllot.Size = new System.Drawing.Size(165, 29);
            this.cmdReceiveAllot.TabIndex = 4;
            this.cmdReceiveAllot.Text = "Sổ sức khỏe";
            this.cmdReceiveAllot.Click += new System.EventHandler(this.cmdReceiveAllot_Click);
            // 
            // cmdSoYeu
            // 
            this.cmdSoYeu.HelpText = "";
            this.cmdSoYeu.Location = new System.Drawing.Point(5, 93);
            this.cmdSoYeu.Name = "Sơ yếu lý lịch_Hồ sơ";
            this.cmdSoYeu.Size = new System.Drawing.Size(165, 29);
            this.cmdSoYeu.TabIndex = 3;
            this.cmdSoYeu.Text = "Hồ sơ";
            this.cmdSoYeu.Click += new System.EventHandler(this.cmdSoYeu_Click);
            // 
            // cmdLienHeChiTiet
            // 
            this.cmdLienHeChiTiet.HelpText = "";
            this.cmdLienHeChiTiet.Location = new System.Drawing.Point(5, 189);
            this.cmdLienHeChiTiet.Name = "Sơ yếu lý lịch_Liên hệ chi tiết";
            this.cmdLienHeChiTiet.Size = new System.Drawing.Size(165, 29);
            this.cmdLienHeChiTiet.TabIndex = 6;
            this.cmdLienHeChiTiet.Text = "Liên hệ chi tiết";
            this.cmdLienHeChiTiet.Click += new System.EventHandler(this.cmdLienHeChiTiet_Click);
            // 
            // cmdHocVan
            // 
            this.cmdHocVan.HelpText = "";
            this.cmdHocVan.Location = new System.Drawing.Point(5, 157);
            this.cmdHocVan.Name = "Sơ yếu lý lịch_Học vấn";
            this.cmdHocVan.Size = new System.Drawing.Size(165, 29);
            this.cmdHocVan.TabIndex = 5;
            this.cmdHocVan.Text = "Học vấn";
            this.cmdHocVan.Click += new System.EventHandler(this.cmdHocVan_Click);
            // 
            // FrmHr_Employee_PrintCV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 301);
            this.Name = "FrmHr_Employee_PrintCV";
            this.Text = "FrmHr_Employee_PrintCV";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
