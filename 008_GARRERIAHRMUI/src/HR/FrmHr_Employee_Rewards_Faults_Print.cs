/*
 * Prints or previews an employee's reward and fault history through the shared transaction print
 * form. The caller passes the history object and, optionally, a key. Without a key the report is
 * built from the object's in-memory DataTable; with one it uses the by-key report mode. Preview
 * and Print each save pending edits, fetch the template file for the selected list entry, build an
 * Rpt_Hr_Em_Rewards_Faults and delete that file afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport;
using Resources;
using static GARRERIA.Base.Forms.FrmTranPrint;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Rewards_Faults_Print : FrmTranPrint
    {
        #region Variable
        /// <summary>
        /// Its TableName names the report data, and in keyless mode its DataTable is the report's
        /// only row source.
        /// </summary>
        private Hr_Employee_Rewards_Faults mHr_History;
        /// <summary>
        /// Null selects the DataTable report modes; any other value selects the PrintByKey modes
        /// and is passed to the report.
        /// </summary>
        private object mPr_Key = null;
        private System.ComponentModel.IContainer components = null;
        #endregion
        public FrmHr_Employee_Rewards_Faults_Print()
        {
            InitializeComponent();
        }
        public FrmHr_Employee_Rewards_Faults_Print(GARRERIAMain ftsmain, Hr_Employee_Rewards_Faults pHr_History)
            : base(ftsmain, null, Hr_Function.Hr_Employee_Rewards_Faults, false)
        {
            InitializeComponent();
            base.LoadLayout();
            mHr_History = pHr_History;
        }        
        public FrmHr_Employee_Rewards_Faults_Print(GARRERIAMain ftsmain, Hr_Employee_Rewards_Faults  pHr_History, object pr_key)
            : base(ftsmain, null, Hr_Function.Hr_Employee_Rewards_Faults, true)
        {
            mPr_Key = pr_key;
            InitializeComponent();
            base.LoadLayout();
            mHr_History = pHr_History;
        }
        #region Event
        /// <summary>
        /// Does nothing unless an entry in listReport is selected.
        /// </summary>
        public override void PreviewTransaction()
        {
            TransactionOutputObject tranOutObj = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (tranOutObj != null)
            {
                // Unsaved edits are written first, so the printed output matches what the user
                // sees.
                if (mHr_History.HasChanged())
                {
                    mHr_History.UpdateData();
                }
                string file = this.GetFile(tranOutObj.Pr_Key);
                // The UTC write time taken before the dialog is compared afterwards to detect
                // template edits made during preview.
                DateTime dtTimeLastWrite = File.GetLastWriteTimeUtc(file);
                // Both branches below overwrite this value.
                DevExpress.XtraReports.UI.XtraReport report = this.GARRERIAMain.ReportTemplate;
                if (mPr_Key == null)
                {
                    report = new Rpt_Hr_Em_Rewards_Faults(GARRERIAMain, mHr_History.TableName, file, (int)Hr_Em_Rewards_Faults_Rpt.Hr_Em_Rewards_Faults_Print, mHr_History.DataTable);
                }
                else
                {
                    report = new Rpt_Hr_Em_Rewards_Faults(GARRERIAMain, mHr_History.TableName, file, (int)Hr_Em_Rewards_Faults_Rpt.Hr_Em_Rewards_Faults_PrintByKey,mPr_Key);
                }
                bool isDocumentMap = true;
                // The copy count comes from the txtNoCopy spinner, and the document map is shown
                // only in preview.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(this.GARRERIAMain, report, isDocumentMap, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                System.Windows.Forms.DialogResult result = frm.ShowDialog();
                // If the file changed while the preview was open, it is written back under the
                // selected entry's key before deletion.
                if (DateTime.Compare(dtTimeLastWrite, File.GetLastWriteTimeUtc(file)) != 0)
                {
                    this.StoreReportFile(tranOutObj.Pr_Key, file);
                }
                Functions.FileDelete(file);
            }
        }
        /// <summary>
        /// Mirrors PreviewTransaction, but uses the AndClose report modes and no document map. The
        /// output form is created and closed without being shown, and template changes are never
        /// stored back.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject tranOutObj = listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (tranOutObj != null)
            {
                if (mHr_History.HasChanged())
                {
                    mHr_History.UpdateData();
                }
                string file = this.GetFile(tranOutObj.Pr_Key);
                DevExpress.XtraReports.UI.XtraReport report = null;
                if (mPr_Key == null)
                {
                    report = new Rpt_Hr_Em_Rewards_Faults(GARRERIAMain, mHr_History.TableName, file, (int)Hr_Em_Rewards_Faults_Rpt.Hr_Em_Rewards_Faults_PrintAndClose, mHr_History.DataTable);
                }
                else
                {
                    report = new Rpt_Hr_Em_Rewards_Faults(GARRERIAMain, mHr_History.TableName, file, (int)Hr_Em_Rewards_Faults_Rpt.Hr_Em_Rewards_Faults_PrintByKeyAndClose, mPr_Key);
                }
                bool isDocumentMap = false;

                FrmTranPrintOutput frm = new FrmTranPrintOutput(this.GARRERIAMain, report, isDocumentMap, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();
                Functions.FileDelete(file);
            }
        }
        #endregion

        #region Form's Events
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Layout sizes, positions and flags come from IntConstants lookups, and the font and skin
        /// names come from StringTable.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // listReport
            this.listReport.Size = new System.Drawing.Size(IntConstants.Get(662176), IntConstants.Get(662180));
            // txtNoCopy
            this.txtNoCopy.Location = new System.Drawing.Point(IntConstants.Get(662184), IntConstants.Get(662188));
            // groupCommand
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(662192) != 0;
            this.groupCommand.Location = new System.Drawing.Point(IntConstants.Get(662196), IntConstants.Get(662200));
            this.groupCommand.Size = new System.Drawing.Size(IntConstants.Get(662204), IntConstants.Get(662208));
            // cmdPrint
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(662212));
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(662216) != 0;
            this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(662220) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(662224) != 0;
            // cmdPreview
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(662228));
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(662232) != 0;
            this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(662236) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(662240) != 0;
            // cmdCopy
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(662244));
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(662248) != 0;
            this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(662252) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(662256) != 0;
            // cmdDelete
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(662260));
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(662264) != 0;
            this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(662268) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(662272) != 0;
            // cmdImport
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(662276));
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(662280) != 0;
            this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(662284) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(662288) != 0;
            // cmdExport
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(662292));
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(662296) != 0;
            this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(662300) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(662304) != 0;
            // groupBox
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(662308), IntConstants.Get(662312));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(662316), IntConstants.Get(662320));
            // FrmHr_Employee_Rewards_Faults_Print
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(662324), IntConstants.FloatResources(662328));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(662332);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(662336), IntConstants.Get(662340));
            this.Name = StringTable.Get(1716303);
            this.Text = StringTable.Get(1716303);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(IntConstants.Get(662344) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(IntConstants.Get(662348) != 0);
        }
        #endregion
    }
}
