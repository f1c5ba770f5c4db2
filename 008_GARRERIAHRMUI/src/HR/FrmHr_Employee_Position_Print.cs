/*
 * Provides a print dialog for an employee position record, built on a shared transaction print
 * form whose list box offers report layouts. Preview and print both save pending edits, get a
 * working file for the selected layout, and build an Rpt_Employee_Position. That report reads
 * either the business object's in-memory DataTable or, when a key was supplied, the stored key and
 * employee id. The report then goes to an output form along with the copy count, and the working
 * file is deleted afterwards. Preview also stores the layout back if its file was rewritten while
 * the output form was open.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Position_Print : FrmTranPrint
    {
        /// <summary>
        /// Stays empty unless the key-based constructor is used, and is only read in the key-based
        /// report branch.
        /// </summary>
        private string employee_id = string.Empty;
        /// <summary>
        /// Passed to the report in both branches together with isNow; the parameterless constructor
        /// leaves it at today's date.
        /// </summary>
        private System.DateTime start_date_pos = System.DateTime.Today;

        public FrmHr_Employee_Position_Print()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Data-table mode: _pr_key stays null, so preview and print build the report from
        /// hr_position's DataTable.
        /// </summary>
        public FrmHr_Employee_Position_Print(GARRERIAMain ftsmain, Hr_Employee_Position pHrPosition, bool _is_now, DateTime _start_date_pos)
            : base(ftsmain, null, Resources.StringTable.Get(1484712), Resources.IntConstants.Get(657100) != 0)
        {
            isNow = _is_now;
            start_date_pos = _start_date_pos;
            InitializeComponent();
            LoadLayout();
            hr_position = pHrPosition;
        }

        /// <summary>
        /// Key mode: a non-null pr_key makes both output paths build the report from the key and
        /// employee id instead of the object's table.
        /// </summary>
        public FrmHr_Employee_Position_Print(GARRERIAMain ftsmain, Hr_Employee_Position pHrPosition, object pr_key, string _employee_id, bool _is_now, DateTime _start_date_pos)
            : base(ftsmain, null, Resources.StringTable.Get(1484712), Resources.IntConstants.Get(657104) != 0)
        {
            _pr_key = pr_key;
            isNow = _is_now;
            employee_id = _employee_id;
            start_date_pos = _start_date_pos;
            InitializeComponent();
            LoadLayout();
            hr_position = pHrPosition;
        }

        public override void PreviewTransaction()
        {
            FrmTranPrint.TransactionOutputObject transactionOutputObject = ((System.Windows.Forms.ListBox)listReport).SelectedItem as FrmTranPrint.TransactionOutputObject;
            // Nothing happens when no layout is selected in the list.
            if (transactionOutputObject != null)
            {
                // Unsaved changes are written first so the report sees current data.
                if (((ObjectBase)hr_position).HasChanged())
                {
                    hr_position.UpdateData();
                }
                string reportFile = base.GetFile(transactionOutputObject.Pr_Key);
                // The UTC timestamp is taken before the dialog opens, so any rewrite of the layout
                // file during preview can be detected afterwards.
                DateTime lastWriteTime = System.IO.File.GetLastWriteTimeUtc(reportFile);
                XtraReport report = base.GARRERIAMain.ReportTemplate;
                if (_pr_key == null)
                    report = new Rpt_Employee_Position(base.GARRERIAMain, ((ObjectBase)hr_position).TableName, reportFile, Resources.IntConstants.Get(656904), ((ObjectBase)hr_position).DataTable, isNow, start_date_pos);
                else
                    report = new Rpt_Employee_Position(base.GARRERIAMain, ((ObjectBase)hr_position).TableName, reportFile, Resources.IntConstants.Get(656908), _pr_key, employee_id, isNow, start_date_pos);
                // Convert.ToInt32 turns a null EditValue into 0 copies.
                FrmTranPrintOutput pf = new FrmTranPrintOutput(base.GARRERIAMain, report, Resources.IntConstants.Get(656912) != 0, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult dialogResult = pf.ShowDialog();
                // A differing timestamp means the file was rewritten, so the new layout is stored
                // against the selected list entry before the file is deleted.
                if (DateTime.Compare(lastWriteTime, System.IO.File.GetLastWriteTimeUtc(reportFile)) != 0)
                {
                    base.StoreReportFile(transactionOutputObject.Pr_Key, reportFile);
                }
                Functions.FileDelete(reportFile);
            }
        }

        public override void PrintTransaction()
        {
            FrmTranPrint.TransactionOutputObject transactionOutputObject = ((System.Windows.Forms.ListBox)listReport).SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (transactionOutputObject != null)
            {
                if (((ObjectBase)hr_position).HasChanged())
                {
                    hr_position.UpdateData();
                }
                string reportFile = base.GetFile(transactionOutputObject.Pr_Key);
                XtraReport report = base.GARRERIAMain.ReportTemplate;
                // Uses the same key-or-table choice as preview, but with its own resource
                // settings.
                if (_pr_key == null)
                    report = new Rpt_Employee_Position(base.GARRERIAMain, ((ObjectBase)hr_position).TableName, reportFile, Resources.IntConstants.Get(656916), ((ObjectBase)hr_position).DataTable, isNow, start_date_pos);
                else
                    report = new Rpt_Employee_Position(base.GARRERIAMain, ((ObjectBase)hr_position).TableName, reportFile, Resources.IntConstants.Get(656920), _pr_key, employee_id, isNow, start_date_pos);
                FrmTranPrintOutput pf = new FrmTranPrintOutput(base.GARRERIAMain, report, Resources.IntConstants.Get(656924) != 0, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                pf.Close();
                Functions.FileDelete(reportFile);
            }
        }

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
        /// Every size, position and flag comes from the resource tables. Layout is suspended and
        /// the panels wrapped in BeginInit/EndInit so that all settings apply together.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)groupCommand).BeginInit();
            ((System.Windows.Forms.Control)groupCommand).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
            base.SuspendLayout();
            //
            // listReport
            //
            ((System.Windows.Forms.Control)listReport).Size = new System.Drawing.Size(Resources.IntConstants.Get(656928), Resources.IntConstants.Get(656932));
            //
            // groupCommand
            //
            ((DevExpress.XtraEditors.XtraScrollableControl)groupCommand).Appearance.BackColor = System.Drawing.SystemColors.Control;
            ((DevExpress.XtraEditors.XtraScrollableControl)groupCommand).Appearance.Options.UseBackColor = Resources.IntConstants.Get(656936) != 0;
            ((System.Windows.Forms.Control)groupCommand).Location = new System.Drawing.Point(Resources.IntConstants.Get(656940), Resources.IntConstants.Get(656944));
            ((System.Windows.Forms.Control)groupCommand).Size = new System.Drawing.Size(Resources.IntConstants.Get(656948), Resources.IntConstants.Get(656952));
            //
            // cmdPrint
            //
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPrint).Appearance.BackColor = System.Drawing.Color.FloralWhite;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPrint).Appearance.BackColor2 = System.Drawing.Color.OldLace;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPrint).Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(656956));
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPrint).Appearance.ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPrint).Appearance.Options.UseBackColor = Resources.IntConstants.Get(656960) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPrint).Appearance.Options.UseFont = Resources.IntConstants.Get(656964) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPrint).Appearance.Options.UseForeColor = Resources.IntConstants.Get(656968) != 0;
            //
            // cmdPreview
            //
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPreview).Appearance.BackColor = System.Drawing.Color.FloralWhite;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPreview).Appearance.BackColor2 = System.Drawing.Color.OldLace;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPreview).Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(656972));
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPreview).Appearance.ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPreview).Appearance.Options.UseBackColor = Resources.IntConstants.Get(656976) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPreview).Appearance.Options.UseFont = Resources.IntConstants.Get(656980) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdPreview).Appearance.Options.UseForeColor = Resources.IntConstants.Get(656984) != 0;
            //
            // cmdCopy
            //
            ((DevExpress.XtraEditors.BaseStyleControl)cmdCopy).Appearance.BackColor = System.Drawing.Color.FloralWhite;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdCopy).Appearance.BackColor2 = System.Drawing.Color.OldLace;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdCopy).Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(656988));
            ((DevExpress.XtraEditors.BaseStyleControl)cmdCopy).Appearance.ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdCopy).Appearance.Options.UseBackColor = Resources.IntConstants.Get(656992) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdCopy).Appearance.Options.UseFont = Resources.IntConstants.Get(656996) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdCopy).Appearance.Options.UseForeColor = Resources.IntConstants.Get(657000) != 0;
            //
            // cmdDelete
            //
            ((DevExpress.XtraEditors.BaseStyleControl)cmdDelete).Appearance.BackColor = System.Drawing.Color.FloralWhite;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdDelete).Appearance.BackColor2 = System.Drawing.Color.OldLace;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdDelete).Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(657004));
            ((DevExpress.XtraEditors.BaseStyleControl)cmdDelete).Appearance.ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdDelete).Appearance.Options.UseBackColor = Resources.IntConstants.Get(657008) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdDelete).Appearance.Options.UseFont = Resources.IntConstants.Get(657012) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdDelete).Appearance.Options.UseForeColor = Resources.IntConstants.Get(657016) != 0;
            //
            // cmdImport
            //
            ((DevExpress.XtraEditors.BaseStyleControl)cmdImport).Appearance.BackColor = System.Drawing.Color.FloralWhite;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdImport).Appearance.BackColor2 = System.Drawing.Color.OldLace;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdImport).Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(657020));
            ((DevExpress.XtraEditors.BaseStyleControl)cmdImport).Appearance.ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdImport).Appearance.Options.UseBackColor = Resources.IntConstants.Get(657024) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdImport).Appearance.Options.UseFont = Resources.IntConstants.Get(657028) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdImport).Appearance.Options.UseForeColor = Resources.IntConstants.Get(657032) != 0;
            //
            // cmdExport
            //
            ((DevExpress.XtraEditors.BaseStyleControl)cmdExport).Appearance.BackColor = System.Drawing.Color.FloralWhite;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdExport).Appearance.BackColor2 = System.Drawing.Color.OldLace;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdExport).Appearance.Font = new System.Drawing.Font(Resources.StringTable.Get(11426), Resources.IntConstants.FloatResources(657036));
            ((DevExpress.XtraEditors.BaseStyleControl)cmdExport).Appearance.ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdExport).Appearance.Options.UseBackColor = Resources.IntConstants.Get(657040) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdExport).Appearance.Options.UseFont = Resources.IntConstants.Get(657044) != 0;
            ((DevExpress.XtraEditors.BaseStyleControl)cmdExport).Appearance.Options.UseForeColor = Resources.IntConstants.Get(657048) != 0;
            //
            // groupBox
            //
            ((DevExpress.XtraEditors.PanelControl)groupBox).BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)Resources.IntConstants.Get(657052);
            ((System.Windows.Forms.Control)groupBox).Location = new System.Drawing.Point(Resources.IntConstants.Get(657056), Resources.IntConstants.Get(657060));
            ((DevExpress.LookAndFeel.UserLookAndFeel)((DevExpress.XtraEditors.XtraScrollableControl)groupBox).LookAndFeel).SkinName = Resources.StringTable.Get(11467);
            ((System.Windows.Forms.Control)groupBox).Size = new System.Drawing.Size(Resources.IntConstants.Get(657064), Resources.IntConstants.Get(657068));
            //
            // Form
            //
            ((System.Windows.Forms.ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(Resources.IntConstants.FloatResources(657072), Resources.IntConstants.FloatResources(657076));
            base.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)Resources.IntConstants.Get(657080);
            ((System.Windows.Forms.Form)this).ClientSize = new System.Drawing.Size(Resources.IntConstants.Get(657084), Resources.IntConstants.Get(657088));
            ((System.Windows.Forms.Control)this).Name = Resources.StringTable.Get(1708820);
            ((System.Windows.Forms.Form)this).Text = Resources.StringTable.Get(11543);
            ((System.ComponentModel.ISupportInitialize)groupCommand).EndInit();
            ((System.Windows.Forms.Control)groupCommand).ResumeLayout(Resources.IntConstants.Get(657092) != 0);
            ((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
            ((System.Windows.Forms.Control)this).ResumeLayout(Resources.IntConstants.Get(657096) != 0);
        }

        private Hr_Employee_Position hr_position;
        private object _pr_key;
        private bool isNow;

        /// <summary>
        /// InitializeComponent here never assigns it, so the null check in Dispose skips it unless
        /// it is set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
