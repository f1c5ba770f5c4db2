/*
 * Builds and shows a salary accounting report for a chosen set of employees and payroll keys over
 * a date range. The main constructor stores its arguments in fields, fills the template combo and
 * output list, and preselects the template matching the transaction id. PreviewTransaction and
 * PrintTransaction both fetch the selected layout into a temporary file, pass it with the stored
 * fields and the template value to Rpt_Salary_Accounting, and delete the file afterwards. Preview
 * also writes the file back to storage when its timestamp changes while the output dialog is open.
 * Changing the template switches TranId and reloads the output list.
 */
using GARRERIA.Base.Systems;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using GARRERIA.Base.Classes;
using static GARRERIA.Base.Forms.FrmTranPrint;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMReport.RP;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Salary_Accounting_Print : FrmTranPrint
    {
        /// <summary>
        /// Holds the constructor's day_end and is passed as the last date argument to
        /// Rpt_Salary_Accounting.
        /// </summary>
        private DateTime reportPeriodDate;
        /// <summary>
        /// Holds the constructor's day_start and is passed as the first date argument to
        /// Rpt_Salary_Accounting.
        /// </summary>
        private DateTime reportOptionTwo;
        private short yearData;
        private DataTable db_tblEmployee;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTemplate;
        /// <summary>
        /// Employee id list and payroll key list are forwarded unchanged to the report in both
        /// preview and print.
        /// </summary>
        private string strList_Employee_Id = string.Empty;
        private string strList_Pr_Key = string.Empty;
        private string list_employee_id = string.Empty;
        private string typeData = string.Empty;

        #region Contructor

        public FrmPr_Salary_Accounting_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores all arguments before InitializeComponent, then loads the combo and lists, which
        /// need the controls to exist first.
        /// </summary>
        public FrmPr_Salary_Accounting_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start,
         DateTime day_end, string tranid,string typeData, string list_employee_id, string list_pr_key, DataTable tblemployee)
        : base(ftsmain, null, tranid, ftsmain.GARRERIAMainSecurity.CheckSecurity(typeof(FrmPr_Salary_Accounting_Print), SecurityObjectBase.SecurityType.AccesHistory))
        {
            this.list_employee_id = list_employee_id;
            this.typeData = typeData;
            reportOptionTwo =  day_start;
            reportPeriodDate =  day_end;
            this.strList_Employee_Id = list_employee_id;
            this.strList_Pr_Key = list_pr_key;
            this.db_tblEmployee = tblemployee;
            InitializeComponent();
            // Fills the template combo with the templates returned for the current TranId.
            cboTemplate.Set(Rpt_Salary_Employee_Accounting_Template.GetSalary_Employee_Accounting_Template(GARRERIAMain, TranId));
            LoadOutputList();
            LoadLayout();

            // neu kiem duyet
            groupBox.Visible = GARRERIAMain.GARRERIAMainSecurity.CheckSecurity(this.GetType(), SecurityObjectBase.SecurityType.Approved);

            // Preselecting TranId makes it the default command when the user leaves the template
            // unchanged.
            cboTemplate.ComboBox.EditValue = TranId;
        }

        /// <summary>
        /// Sets only the employee list and year and loads the layout; the template combo, output
        /// list and date fields keep their defaults here.
        /// </summary>
        public FrmPr_Salary_Accounting_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tranid,
        string list_employee_id, short yeardata) : base(   
            ftsmain, null, tranid, ftsmain.GARRERIAMainSecurity.CheckSecurity(typeof(FrmPr_Salary_Accounting_Print), SecurityObjectBase.SecurityType.AccesHistory))
        {
            this.list_employee_id = list_employee_id;
            yearData = yeardata;
            InitializeComponent();
            LoadLayout();
        }
        #endregion
        #region Control Event
        /// <summary>
        /// Does nothing when no output is selected in listReport.
        /// </summary>
        public override void PreviewTransaction()
        {
            TransactionOutputObject data = listReport.SelectedItem as TransactionOutputObject;

            if (data != null)
            {
                string command = cboTemplate.ComboBox.EditValue.ToString();

                /* Lấy file từ database về */
                if (command.Equals(string.Empty))
                {
                    // An empty template value falls back to the form's own TranId.
                    command = TranId;
                }
                // GetFile takes the selected output's key and returns a local file path that the
                // report loads its layout from.
                string filePath = GetFile(data.Pr_Key);

                // Captured in UTC before the dialog opens so it can be compared with the timestamp
                // read after the dialog closes.
                DateTime originLastWriteTime = File.GetLastWriteTime(filePath).ToUniversalTime();

                GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.SaveReport.MessageWaitLoad1),
                    GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.SaveReport.MessageWaitLoad2));

                XtraReport xtraReport = null;
                /* Tạo và xuất tờ trình Phieu Ke Toan LƯƠNG - BHXH */
                xtraReport = new Rpt_Salary_Accounting(GARRERIAMain, filePath, GARRERIAMain.CompanyId, typeData, strList_Employee_Id, strList_Pr_Key, reportOptionTwo, reportPeriodDate, command);

                // Hidden right after construction so the wait dialog never covers the output
                // dialog.
                GARRERIAMain.WaitDialogHide();
                if (xtraReport != null)
                {
                    // Copy count comes from the copies box; PrintEnable decides whether printing
                    // is allowed in the output window.
                    FrmTranPrintOutput printOutput = new FrmTranPrintOutput(GARRERIAMain, xtraReport, (bool)GARRERIAMain.GARRERIAMainSecurity.PrintEnable, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                    DialogResult result = printOutput.ShowDialog();

                    /* Lưu Report nếu có thay đổi */
                    if (DateTime.Compare(originLastWriteTime, File.GetLastWriteTime(filePath).ToUniversalTime()) != 0)
                    {
                        // The file changed while the dialog was open, so it is saved back under
                        // the same output key.
                        StoreReportFile(data.Pr_Key, filePath);
                    }

                    // The temporary file is removed whether or not it was saved back.
                    Functions.FileDelete(filePath);
                }
            }
        }

        /// <summary>
        /// Builds the report the same way as preview, with the same fallback to TranId for an empty
        /// template.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject data = listReport.SelectedItem as TransactionOutputObject;
            if (data != null)
            {
                string command = cboTemplate.ComboBox.EditValue.ToString();

                /* Lấy file từ database về */
                if (command.Equals(string.Empty))
                {
                    command = TranId;
                }
                string filePath = GetFile(data.Pr_Key);

                GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.SaveReport.MessageWaitLoad1),
                     GARRERIAMain.ResourceManager.GetString(GARRERIAStringResource.SaveReport.MessageWaitLoad2));

                XtraReport xtraReport = null;
                /* Tạo và xuất tờ trình Phieu Ke Toan LƯƠNG - BHXH */
                xtraReport = new Rpt_Salary_Accounting(GARRERIAMain, filePath, GARRERIAMain.CompanyId, typeData, strList_Employee_Id, strList_Pr_Key, reportOptionTwo, reportPeriodDate, command);
                GARRERIAMain.WaitDialogHide();

                FrmTranPrintOutput printOutput = new FrmTranPrintOutput(GARRERIAMain, xtraReport, (bool)GARRERIAMain.GARRERIAMainSecurity.PrintEnable, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                printOutput.Close();

                // Removes the downloaded layout file; unlike preview, nothing is stored back here.
                Functions.FileDelete(filePath);
            }

        }


        /// <summary>
        /// Switching templates makes the selected value the new TranId and reloads the outputs for
        /// it.
        /// </summary>
        private void cboTemplate_ComboChange(object sender, EventArgs e)
        {
            string tranId = cboTemplate.ComboBox.EditValue.ToString();
            // Values of ten characters or fewer are ignored, so TranId and the list stay
            // unchanged.
            if (tranId.Length > 10)
            {
                TranId = tranId;
                LoadOutputList(tranId);
            }
        }
        #endregion

        /// <summary>
        /// Releases components created by this form before the base form is disposed.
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
        /// Adds cboTemplate to groupBox and hooks its ComboChange event, plus layout settings for
        /// inherited controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboTemplate = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.ItemHeight = IntConstants.Get(181876);
            this.listReport.Location = new System.Drawing.Point(IntConstants.Get(181880), IntConstants.Get(181884));
            this.listReport.Margin = new System.Windows.Forms.Padding(IntConstants.Get(181888));
            this.listReport.Size = new System.Drawing.Size(IntConstants.Get(181892), IntConstants.Get(181896));
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(IntConstants.Get(181900), IntConstants.Get(181904));
            this.txtNoCopy.Size = new System.Drawing.Size(IntConstants.Get(181908), IntConstants.Get(181912));
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(181916) != 0;
            this.groupCommand.Location = new System.Drawing.Point(IntConstants.Get(181920), IntConstants.Get(181924));
            this.groupCommand.Size = new System.Drawing.Size(IntConstants.Get(181928), IntConstants.Get(181932));
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(181936));
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(181940) != 0;
            this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(181944) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(181948) != 0;
            this.cmdPrint.Appearance.Options.UseTextOptions = IntConstants.Get(181952) != 0;
            this.cmdPrint.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(181956);
            this.cmdPrint.Location = new System.Drawing.Point(IntConstants.Get(181960), IntConstants.Get(181964));
            this.cmdPrint.Size = new System.Drawing.Size(IntConstants.Get(181968), IntConstants.Get(181972));
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(181976));
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(181980) != 0;
            this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(181984) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(181988) != 0;
            this.cmdPreview.Appearance.Options.UseTextOptions = IntConstants.Get(181992) != 0;
            this.cmdPreview.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(181996);
            this.cmdPreview.Size = new System.Drawing.Size(IntConstants.Get(182000), IntConstants.Get(182004));
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(182008));
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(182012) != 0;
            this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(182016) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(182020) != 0;
            this.cmdCopy.Appearance.Options.UseTextOptions = IntConstants.Get(182024) != 0;
            this.cmdCopy.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(182028);
            this.cmdCopy.Location = new System.Drawing.Point(IntConstants.Get(182032), IntConstants.Get(182036));
            this.cmdCopy.Size = new System.Drawing.Size(IntConstants.Get(182040), IntConstants.Get(182044));
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(182048));
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(182052) != 0;
            this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(182056) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(182060) != 0;
            this.cmdDelete.Appearance.Options.UseTextOptions = IntConstants.Get(182064) != 0;
            this.cmdDelete.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(182068);
            this.cmdDelete.Location = new System.Drawing.Point(IntConstants.Get(182072), IntConstants.Get(182076));
            this.cmdDelete.Size = new System.Drawing.Size(IntConstants.Get(182080), IntConstants.Get(182084));
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(182088));
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(182092) != 0;
            this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(182096) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(182100) != 0;
            this.cmdImport.Appearance.Options.UseTextOptions = IntConstants.Get(182104) != 0;
            this.cmdImport.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(182108);
            this.cmdImport.Location = new System.Drawing.Point(IntConstants.Get(182112), IntConstants.Get(182116));
            this.cmdImport.Size = new System.Drawing.Size(IntConstants.Get(182120), IntConstants.Get(182124));
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(182128));
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(182132) != 0;
            this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(182136) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(182140) != 0;
            this.cmdExport.Appearance.Options.UseTextOptions = IntConstants.Get(182144) != 0;
            this.cmdExport.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(182148);
            this.cmdExport.Location = new System.Drawing.Point(IntConstants.Get(182152), IntConstants.Get(182156));
            this.cmdExport.Size = new System.Drawing.Size(IntConstants.Get(182160), IntConstants.Get(182164));
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cboTemplate);
            this.groupBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(182168);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(182172), IntConstants.Get(182176));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(182180), IntConstants.Get(182184));
            // 
            // cboTemplate
            // 
            this.cboTemplate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTemplate.HelpText = "";
            this.cboTemplate.IsChanged = IntConstants.Get(182188) != 0;
            this.cboTemplate.LabelLength = IntConstants.Get(182192);
            this.cboTemplate.LabelText = StringTable.Get(437428);
            this.cboTemplate.Location = new System.Drawing.Point(IntConstants.Get(182196), IntConstants.Get(182200));
            this.cboTemplate.Name = StringTable.Get(437445);
            this.cboTemplate.Size = new System.Drawing.Size(IntConstants.Get(182204), IntConstants.Get(182208));
            this.cboTemplate.TabIndex = IntConstants.Get(182212);
            this.cboTemplate.Text = StringTable.Get(437428);
            this.cboTemplate.ComboChange += new System.EventHandler(this.cboTemplate_ComboChange);
            // 
            // FrmPr_Salary_Accounting_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(182216), IntConstants.FloatResources(182220));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(182224);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(182228), IntConstants.Get(182232));
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)IntConstants.Get(182236);
            this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(182240), IntConstants.Get(182244), IntConstants.Get(182248), IntConstants.Get(182252));
            this.MaximizeBox = IntConstants.Get(182256) != 0;
            this.MinimizeBox = IntConstants.Get(182260) != 0;
            this.Name = StringTable.Get(437478);
            this.Text = StringTable.Get(437537);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(IntConstants.Get(182264) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(182268) != 0);
            this.ResumeLayout(IntConstants.Get(182272) != 0);
        }
    }

}
