/*
 * Print dialog for one leave record or a list of them. On Preview or Print it saves any pending
 * edits on the business object, fetches the selected report layout into a temporary file, builds
 * the report from the key or key list given at construction, and passes it to the print-output
 * form. Preview shows that form as a dialog and writes the layout file back if the dialog changed
 * it. Both paths delete the temporary file afterwards. The key and list never change after
 * construction, so the key always wins when both are set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Utilities;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Leave_About_New_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_About_New _hr_Employee_Leave_About_New;
        /// <summary>
        /// Single-record key; when it is non-null and its text is non-empty it is used in place of
        /// _list_pr_key.
        /// </summary>
        Object _Pr_key = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts empty and only the four-argument constructor sets it; any non-empty value selects
        /// the list report.
        /// </summary>
        string _list_pr_key = string.Empty;

        /// <summary>
        /// Builds only the designer layout; with no business object both actions skip saving and
        /// keep the shared report template.
        /// </summary>
        public FrmHr_Employee_Leave_About_New_Print()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Leave_About_New_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_About_New pHr_Employee_Leave_About_New)
            : base(ftsmain, null, "Employee_Leave_About_New", true)
        {
            InitializeComponent();
            this.LoadLayout();
            _hr_Employee_Leave_About_New = pHr_Employee_Leave_About_New;
        }
        /// <summary>
        /// Example: a Pr_key of 15 together with any non-empty list prints record 15 only, because
        /// the key branch jumps past the list check.
        /// </summary>
        public FrmHr_Employee_Leave_About_New_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_About_New pHr_Employee_Leave_About_New, object Pr_key, string list_pr_key)
           : base(ftsmain, null, "Employee_Leave_About_New", true)
        {
            InitializeComponent();
            this.LoadLayout();
            _hr_Employee_Leave_About_New = pHr_Employee_Leave_About_New;
            _Pr_key = Pr_key;
            _list_pr_key = list_pr_key;
        }

        public override void PreviewTransaction()
        {
            // Nothing happens unless an entry of TransactionOutputObject type is selected in
            // listReport.
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject lTransOutputObject = listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;
            if (lTransOutputObject != null)
            {
                if (_hr_Employee_Leave_About_New != null)
                {
                    // Pending edits are saved before the report is built, so the report reads the
                    // stored data.
                    if (_hr_Employee_Leave_About_New.HasChanged()) { _hr_Employee_Leave_About_New.UpdateData(); }
                }

                string ln_file = this.GetFile(lTransOutputObject.Pr_Key);
                // The write time is taken before the dialog opens, so a later change to the file
                // can be detected.
                DateTime ld_file_date = System.IO.File.GetLastWriteTimeUtc(ln_file);

                DevExpress.XtraReports.UI.XtraReport off_rpt = GARRERIAMain.ReportTemplate;
                if (_hr_Employee_Leave_About_New != null)
                {
                    if (_Pr_key != null)
                    {
                        if (!string.IsNullOrEmpty(_Pr_key.ToString()))
                        {
                            off_rpt = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Employee_Leave_About_New_Print(GARRERIAMain, _hr_Employee_Leave_About_New.TableName, ln_file, "Employee_Leave_About_New", _Pr_key.ToString(), "");
                            // The goto skips the list branch, which is what gives the single key
                            // precedence.
                            goto endprocess;
                        }
                    }
                    // With neither a key nor a list, off_rpt stays as the shared
                    // GARRERIAMain.ReportTemplate.
                    if (_list_pr_key != string.Empty)
                    {
                        off_rpt = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Employee_Leave_About_New_Print(GARRERIAMain, _hr_Employee_Leave_About_New.TableName, ln_file, "Report01", _list_pr_key);
                    }
                }
            endprocess:
                if (off_rpt != null)
                {
                    // Convert.ToInt32 turns a null copy count into 0.
                    GARRERIA.Base.Forms.FrmTranPrintOutput outputform = new GARRERIA.Base.Forms.FrmTranPrintOutput(GARRERIAMain, off_rpt, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                    System.Windows.Forms.DialogResult r = outputform.ShowDialog();

                    // Only a changed write time calls StoreReportFile, so an untouched layout is
                    // not stored again.
                    if (DateTime.Compare(ld_file_date, System.IO.File.GetLastWriteTimeUtc(ln_file)) != 0)
                    {
                        this.StoreReportFile(lTransOutputObject.Pr_Key, ln_file);
                    }
                    // The temporary layout file is removed whether or not it was stored.
                    GARRERIA.Base.Utilities.Functions.FileDelete(ln_file);
                }
            }
        }

        public override void PrintTransaction()
        {
            GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject lTransOutputObject = listReport.SelectedItem as GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject;
            if (lTransOutputObject != null)
            {
                if (_hr_Employee_Leave_About_New != null)
                {
                    if (_hr_Employee_Leave_About_New.HasChanged()) { _hr_Employee_Leave_About_New.UpdateData(); }
                }

                // Same steps as PreviewTransaction up to the output form.
                string ln_file = this.GetFile(lTransOutputObject.Pr_Key);
                DateTime ld_file_date = System.IO.File.GetLastWriteTimeUtc(ln_file);

                DevExpress.XtraReports.UI.XtraReport off_rpt = GARRERIAMain.ReportTemplate;
                if (_hr_Employee_Leave_About_New != null)
                {

                    if (_Pr_key != null)
                    {
                        if (!string.IsNullOrEmpty(_Pr_key.ToString()))
                        {
                            off_rpt = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Employee_Leave_About_New_Print(GARRERIAMain, _hr_Employee_Leave_About_New.TableName, ln_file, "Employee_Leave_About_New", _Pr_key.ToString(), "");
                            goto endprocess;
                        }
                    }
                    if (_list_pr_key != string.Empty)
                    {
                        off_rpt = new GARRERIA.HRMBusiness.HR.Rpt_Hr_Employee_Leave_About_New_Print(GARRERIAMain, _hr_Employee_Leave_About_New.TableName, ln_file, "Report01", _list_pr_key);
                    }
                }
            endprocess:
                GARRERIA.Base.Forms.FrmTranPrintOutput outputform = new GARRERIA.Base.Forms.FrmTranPrintOutput(GARRERIAMain, off_rpt, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                // Here the output form is created and closed without being shown, and the file's
                // write time is not compared, so this path never stores layout changes.
                outputform.Close();
                GARRERIA.Base.Utilities.Functions.FileDelete(ln_file);
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, before the base form
        /// releases its own resources.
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
        /// Sizes, positions, fonts and flags come from IntConstants and StringTable lookups. The
        /// BeginInit and SuspendLayout calls at the top pair with the EndInit and ResumeLayout
        /// calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(IntConstants.Get(597216), IntConstants.Get(597220));
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(IntConstants.Get(597224), IntConstants.Get(597228));
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(597232) != 0;
            this.groupCommand.Location = new System.Drawing.Point(IntConstants.Get(597236), IntConstants.Get(597240));
            this.groupCommand.Size = new System.Drawing.Size(IntConstants.Get(597244), IntConstants.Get(597248));
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(597252));
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(597256) != 0;
            this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(597260) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(597264) != 0;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(597268));
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(597272) != 0;
            this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(597276) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(597280) != 0;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(597284));
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(597288) != 0;
            this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(597292) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(597296) != 0;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(597300));
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(597304) != 0;
            this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(597308) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(597312) != 0;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(597316));
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(597320) != 0;
            this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(597324) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(597328) != 0;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(597332));
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(597336) != 0;
            this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(597340) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(597344) != 0;
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(597348);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(597352), IntConstants.Get(597356));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(597360), IntConstants.Get(597364));
            // 
            // FrmHr_Employee_Leave_About_New_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(597368), IntConstants.FloatResources(597372));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(597376);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(597380), IntConstants.Get(597384));
            this.Name = StringTable.Get(1675770);
            this.Text = StringTable.Get(1675770);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(IntConstants.Get(597388) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(IntConstants.Get(597392) != 0);
        }
    }
}
