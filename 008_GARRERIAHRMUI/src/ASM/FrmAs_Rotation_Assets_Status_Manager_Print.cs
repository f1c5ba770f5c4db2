/*
 * Lets the user preview or print an asset rotation status report from a template chosen in
 * listReport. The report is built either from a key list or from one loaded object, depending on
 * the constructor used. Each constructor sets only one of _list_pr_key and _obj, and both report
 * methods branch on whether _obj is null. Both actions resolve the selected template to a local
 * file through GetFile and delete that file afterwards. Only preview writes the file back through
 * StoreReportFile, and only when its write time changed.
 */
using DevExpress.Utils;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.ASM;
using Resources;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.ASM
{
    public class FrmAs_Rotation_Assets_Status_Manager_Print : FrmTranPrint
    {
        /// <summary>
        /// Set only by the key-list constructor and passed to the report when _obj is null.
        /// </summary>
        private string _list_pr_key;
        /// <summary>
        /// Set only by the object constructor; when it is non-null it takes precedence over
        /// _list_pr_key.
        /// </summary>
        private As_Rotation_Assets_Status_Manager _obj;
        private System.ComponentModel.IContainer components = null;

        public FrmAs_Rotation_Assets_Status_Manager_Print(GARRERIAMain ftsmain, string list_pr_key)
            : base(ftsmain, null, Properties.Resources.PrintTransaction_Title, true)
        {
            this._list_pr_key = list_pr_key;
            InitializeComponent();

            LoadLayout();

            // groupBox is shown only in key-list mode; the object constructor hides it.
            groupBox.Visible = true;
        }

        public FrmAs_Rotation_Assets_Status_Manager_Print(GARRERIAMain ftsmain, As_Rotation_Assets_Status_Manager obj)
            : base(ftsmain, null, Properties.Resources.PrintTransaction_Title, true)
        {
            this._obj = obj;
            InitializeComponent();

            LoadLayout();

            groupBox.Visible = false;
        }

        public override void PreviewTransaction()
        {
            // Nothing happens unless a TransactionOutputObject is selected, since the as-cast
            // yields null for anything else.
            TransactionOutputObject item = this.listReport.SelectedItem as TransactionOutputObject;

            if (item != null)
            {
                string fileName = GetFile(item.Pr_Key);
                // The UTC write time taken before the preview is the baseline for detecting
                // whether the file was edited while the dialog was open.
                DateTime dt = File.GetLastWriteTimeUtc(fileName);

                DevExpress.XtraReports.UI.XtraReport xtraReport = null;

                if (_obj == null)
                {
                    if (xtraReport == null)
                        xtraReport = new Rpt_As_Rotation_Assets_Status(base.GARRERIAMain, Properties.Resources.PrintTransaction_Title, fileName, IntConstants.Get(734328), _list_pr_key);
                }
                else
                {
                    if (xtraReport == null)
                        xtraReport = new Rpt_As_Rotation_Assets_Status(base.GARRERIAMain, Properties.Resources.PrintTransaction_Title, fileName, IntConstants.Get(734332), _obj);
                }

                if (xtraReport != null)
                {

                    // The copy count comes from txtNoCopy; Convert.ToInt32 turns a null value into
                    // 0 copies.
                    using (FrmTranPrintOutput dlg = new FrmTranPrintOutput(base.GARRERIAMain,
                    xtraReport, IntConstants.Get(734336) != 0, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue)))
                    {
                        DialogResult r = dlg.ShowDialog();
                    }

                    //if close preview, then restore server
                    if (DateTime.Compare(dt, File.GetLastWriteTimeUtc(fileName)) != 0)
                    {
                        // Only a changed file is stored back under the template key, so an
                        // unchanged preview causes no write.
                        base.StoreReportFile(item.Pr_Key, fileName);
                    }

                    // The local copy is deleted after any store, so StoreReportFile must read it
                    // before this line.
                    Functions.FileDelete(fileName);
                }

            }
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject item = this.listReport.SelectedItem as TransactionOutputObject;

            if (item != null)
            {
                //Get file form server
                string fileName = GetFile(item.Pr_Key);
                DevExpress.XtraReports.UI.XtraReport xtraReport = null;

                if (_obj == null)
                {
                    if (xtraReport == null)
                        xtraReport = new Rpt_As_Rotation_Assets_Status(base.GARRERIAMain, Properties.Resources.PrintTransaction_Title, fileName, IntConstants.Get(734340), _list_pr_key);
                }
                else
                {
                    if (xtraReport == null)
                        xtraReport = new Rpt_As_Rotation_Assets_Status(base.GARRERIAMain, Properties.Resources.PrintTransaction_Title, fileName, IntConstants.Get(734344), _obj);
                }
                if (xtraReport != null)
                {

                    using (FrmTranPrintOutput dlg = new FrmTranPrintOutput(base.GARRERIAMain,
                    xtraReport, IntConstants.Get(734348) != 0, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue)))
                    {
                        // The dialog is created with the report and closed without ShowDialog. No
                        // write-time check follows, so this method never stores the file back.
                        dlg.Close();
                    }

                    Functions.FileDelete(fileName);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adjusts layout and button appearance of inherited controls from IntConstants and
        /// StringTable values, and runs before LoadLayout in both constructors.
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
            this.listReport.Size = new Size(IntConstants.Get(734352), IntConstants.Get(734356));
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new Point(IntConstants.Get(734360), IntConstants.Get(734364));
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(734368) != 0;
            this.groupCommand.Location = new Point(IntConstants.Get(734372), IntConstants.Get(734376));
            this.groupCommand.Size = new Size(IntConstants.Get(734380), IntConstants.Get(734384));
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = Color.OldLace;
            this.cmdPrint.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(734388));
            this.cmdPrint.Appearance.ForeColor = Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(734392) != 0;
            this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(734396) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(734400) != 0;
            this.cmdPrint.Appearance.Options.UseTextOptions = IntConstants.Get(734404) != 0;
            this.cmdPrint.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(734408);
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = Color.OldLace;
            this.cmdPreview.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(734412));
            this.cmdPreview.Appearance.ForeColor = Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(734416) != 0;
            this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(734420) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(734424) != 0;
            this.cmdPreview.Appearance.Options.UseTextOptions = IntConstants.Get(734428) != 0;
            this.cmdPreview.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(734432);
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = Color.OldLace;
            this.cmdCopy.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(734436));
            this.cmdCopy.Appearance.ForeColor = Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(734440) != 0;
            this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(734444) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(734448) != 0;
            this.cmdCopy.Appearance.Options.UseTextOptions = IntConstants.Get(734452) != 0;
            this.cmdCopy.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(734456);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = Color.OldLace;
            this.cmdDelete.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(734460));
            this.cmdDelete.Appearance.ForeColor = Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(734464) != 0;
            this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(734468) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(734472) != 0;
            this.cmdDelete.Appearance.Options.UseTextOptions = IntConstants.Get(734476) != 0;
            this.cmdDelete.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(734480);
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = Color.OldLace;
            this.cmdImport.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(734484));
            this.cmdImport.Appearance.ForeColor = Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(734488) != 0;
            this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(734492) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(734496) != 0;
            this.cmdImport.Appearance.Options.UseTextOptions = IntConstants.Get(734500) != 0;
            this.cmdImport.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(734504);
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = Color.OldLace;
            this.cmdExport.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(734508));
            this.cmdExport.Appearance.ForeColor = Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(734512) != 0;
            this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(734516) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(734520) != 0;
            this.cmdExport.Appearance.Options.UseTextOptions = IntConstants.Get(734524) != 0;
            this.cmdExport.Appearance.TextOptions.WordWrap = (WordWrap)IntConstants.Get(734528);
            // 
            // groupBox
            // 
            this.groupBox.Location = new Point(IntConstants.Get(734532), IntConstants.Get(734536));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.Size = new Size(IntConstants.Get(734540), IntConstants.Get(734544));
            // 
            // FrmAs_Rotation_Assets_Status_Manager_Print
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(734548), IntConstants.FloatResources(734552));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(734556);
            this.ClientSize = new Size(IntConstants.Get(734560), IntConstants.Get(734564));
            this.Name = StringTable.Get(2309537);
            this.Text = StringTable.Get(2305239);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(IntConstants.Get(734568) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(IntConstants.Get(734572) != 0);
        }
    }
}
