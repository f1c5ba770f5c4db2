/*
 * Builds the print and preview screen for asset transfer reports on top of the shared transaction
 * print form. It has two modes. One works on a single business object's data set. The other works
 * on a key list passed in by the caller. Preview and print both follow the same steps: they take
 * the selected output entry, get a working file for its key, and build the report in whichever
 * mode was set up. Preview also shows the output dialog and writes the file back only if it
 * changed. Both paths delete the working file at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using GARRERIA.HRMBusiness.ASSET_V2;
using Resources;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public class FrmHr_Assets_Transfer_V2_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        /// <summary>
        /// A non-null value selects list mode, where the report is built from these keys instead of
        /// _obj's data set; the first constructor leaves it null.
        /// </summary>
        string _list_pr_key;
        /// <summary>
        /// Set only by the single-transaction constructor; preview and print read its DataSet only
        /// when _list_pr_key is null.
        /// </summary>
        GARRERIA.HRMBusiness.ASSET_V2.Hr_Assets_Transfer_V2 _obj;
        private System.ComponentModel.IContainer components = null;
        string _tablename = "";
        public FrmHr_Assets_Transfer_V2_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Single-transaction mode: the base multi-language flag is on for any PRINT_MULTI_LANGUAGE
        /// option value on the business object other than "0".
        /// </summary>
        public FrmHr_Assets_Transfer_V2_Print(GARRERIAMain ftsmain, Hr_Assets_Transfer_V2 obj, string tablename) :
            base(ftsmain, obj, HRM.MenuItems.assetitem_verifative_print, obj.GetOptionValue("PRINT_MULTI_LANGUAGE") != "0")
        {
            _obj = obj;
            _tablename = tablename;
            InitializeComponent();
            this.LoadLayout();
        }

        /// <summary>
        /// List mode passes no business object to the base and reads the flag from the
        /// PRINT_LIST_LANGUAGE option in the main option store instead.
        /// </summary>
        public FrmHr_Assets_Transfer_V2_Print(GARRERIAMain ftsmain, string tablename, string list_pr_key) :
            base(ftsmain, null, HRM.MenuItems.assetitem_verifative_print, ftsmain.bizMain.bizOption.GetOptionValue("PRINT_LIST_LANGUAGE") != "0")
        {
            _list_pr_key = list_pr_key;
            _tablename = tablename;
            InitializeComponent();
            this.LoadLayout();
        }

        public override void PreviewTransaction()
        {
            TransactionOutputObject seltran = this.listReport.SelectedItem as TransactionOutputObject;
            if (seltran != null)
            {
                string filename = this.GetFile(seltran.Pr_Key);

                // The UTC write time is captured before the viewer opens, so it can be compared
                // after the modal dialog returns.
                DateTime lastmodified = File.GetLastWriteTimeUtc(filename);

                XtraReport _Rpt_Ar_Invoice = null;
                if (_list_pr_key == null)
                {

                    _Rpt_Ar_Invoice = new Rpt_Hr_Assets_Transfer_V2(this.GARRERIAMain, this._obj.DataSet, HRM.MenuItems.assetitem_verifative_print, filename, "", String.Empty);
                }
                else
                {

                    _Rpt_Ar_Invoice = new Rpt_Hr_Assets_Transfer_V2(this.GARRERIAMain, HRM.MenuItems.assetitem_verifative_print, filename, "", this._list_pr_key);
                }

                if (_Rpt_Ar_Invoice != null)
                {
                    FrmTranPrintOutput frmReportView = new FrmTranPrintOutput(this.GARRERIAMain, _Rpt_Ar_Invoice, this.GARRERIAMain.bizMain.bizOption.GetOptionValue("PRINT_MULTI_LANGUAGE") != "0", _NoCopy.PrintCopy);
                    DialogResult result = frmReportView.ShowDialog();

                    // The file is stored back under the selected key only when its write time
                    // differs from the captured one; an unchanged file is just deleted.
                    if (DateTime.Compare(lastmodified, File.GetLastWriteTimeUtc(filename)) != 0)
                    {
                        this.StoreReportFile(seltran.Pr_Key, filename);
                    }

                    Functions.FileDelete(filename);
                }
            }
        }

        /// <summary>
        /// Builds the same report and output form as the preview, but shows no dialog and skips the
        /// write-time check; the form is closed at once.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject seltran = this.listReport.SelectedItem as TransactionOutputObject;
            if (seltran != null)
            {
                string filename = this.GetFile(seltran.Pr_Key);
                XtraReport _Rpt_Ar_Invoice = null;
                if (_list_pr_key == null)
                {
                    _Rpt_Ar_Invoice = new Rpt_Hr_Assets_Transfer_V2(this.GARRERIAMain, this._obj.DataSet, HRM.MenuItems.assetitem_verifative_print, filename, "", String.Empty);

                }
                else
                {

                    _Rpt_Ar_Invoice = new Rpt_Hr_Assets_Transfer_V2(this.GARRERIAMain, HRM.MenuItems.assetitem_verifative_print, filename, "", this._list_pr_key);

                }
                FrmTranPrintOutput frmReportView = new FrmTranPrintOutput(this.GARRERIAMain, _Rpt_Ar_Invoice, this.GARRERIAMain.bizMain.bizOption.GetOptionValue("PRINT_MULTI_LANGUAGE") != "0", _NoCopy.PrintCopy);
                frmReportView.Close();
                Functions.FileDelete(filename);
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Adjusts only controls inherited from the base form, reading every size, flag, font and
        /// text by number from IntConstants and StringTable.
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
            this.listReport.Size = new System.Drawing.Size(IntConstants.Get(436328), IntConstants.Get(436332));
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(IntConstants.Get(436336), IntConstants.Get(436340));
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(436344) != 0;
            this.groupCommand.Location = new System.Drawing.Point(IntConstants.Get(436348), IntConstants.Get(436352));
            this.groupCommand.Size = new System.Drawing.Size(IntConstants.Get(436356), IntConstants.Get(436360));
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(436364));
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(436368) != 0;
            this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(436372) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(436376) != 0;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(436380));
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(436384) != 0;
            this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(436388) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(436392) != 0;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(436396));
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(436400) != 0;
            this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(436404) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(436408) != 0;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(436412));
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(436416) != 0;
            this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(436420) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(436424) != 0;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(436428));
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(436432) != 0;
            this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(436436) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(436440) != 0;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(436444));
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(436448) != 0;
            this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(436452) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(436456) != 0;
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(436460), IntConstants.Get(436464));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(436468), IntConstants.Get(436472));
            // 
            // FrmHr_Assets_Transfer_V2_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(436476), IntConstants.FloatResources(436480));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(436488), IntConstants.Get(436492));
            this.Name = StringTable.Get(1217411);
            this.Text = StringTable.Get(1217472);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(IntConstants.Get(436496) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(IntConstants.Get(436500) != 0);

        }

        #endregion
    }
}
