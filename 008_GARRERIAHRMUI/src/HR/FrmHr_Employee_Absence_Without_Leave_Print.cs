/*
 * Previews or prints the absence-without-leave report for either one loaded business object or a
 * string list of keys. Both actions first save the object's pending edits, fetch the selected
 * layout into a temporary file with GetFile, build the report and hand it to FrmTranPrintOutput.
 * They then delete that temporary file. Preview also compares the file's write time before and
 * after its dialog and stores the layout back when it differs.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using Lookups;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Absence_Without_Leave_Print : FrmTranPrint
    {
        /// <summary>
        /// Backing field for PR_KEY_TRAN_NO_TEMP, overwritten with the selected layout's Pr_Key on
        /// every preview or print.
        /// </summary>
        private decimal PR_KEY_TRAN_NO_TEMP_MARK;

        public decimal PR_KEY_TRAN_NO_TEMP
        {
            get { return PR_KEY_TRAN_NO_TEMP_MARK; }            set
            {
                PR_KEY_TRAN_NO_TEMP_MARK = value;
            }            
        }
        /// <summary>
        /// When this is set and mlist_pr_key is null, the report is bound to this object's
        /// DataTable.
        /// </summary>
        private Hr_Employee_Absence_Without_Leave mHr_Employee_Absence_Without_Leave;
        /// <summary>
        /// A non-null key list takes priority: it selects the list branch even when a business
        /// object is also held.
        /// </summary>
        private string mlist_pr_key;
        private System.ComponentModel.IContainer components;
        private ImageList imageList;

        #region --Contructor -- 
        public FrmHr_Employee_Absence_Without_Leave_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes true to the base constructor, where the key-list constructor passes false.
        /// </summary>
        public FrmHr_Employee_Absence_Without_Leave_Print(GARRERIAMain ftsmain, Hr_Employee_Absence_Without_Leave mHr_Employee_Absence_Without_Leave) : base(ftsmain, null, "Rpt_Employee_Absence_Without_Leave", true)
        {
            InitializeComponent();
            LoadLayout();
            this.mHr_Employee_Absence_Without_Leave = mHr_Employee_Absence_Without_Leave;
        }

        public FrmHr_Employee_Absence_Without_Leave_Print(GARRERIAMain ftsmain, string list_pr_key) : base(ftsmain, null, "Rpt_Employee_Absence_Without_Leave", false)
        {
            mlist_pr_key = list_pr_key;
            InitializeComponent();
            LoadLayout();
        }
        #endregion

        #region --Methods--
        public override void PreviewTransaction()
        {
            // The as-cast yields null when nothing usable is selected, and the method then does
            // nothing.
            TransactionOutputObject listReportSelect = listReport.SelectedItem as TransactionOutputObject;
            if (listReportSelect != null)
            {
                #region Report master data
                if (mHr_Employee_Absence_Without_Leave != null)
                {
                    // UpdateData runs only when HasChanged reports edits, so the report is built
                    // after those edits are saved.
                    if (mHr_Employee_Absence_Without_Leave.HasChanged())
                    {
                        mHr_Employee_Absence_Without_Leave.UpdateData();
                    }
                }
                #endregion

                string File = GetFile(listReportSelect.Pr_Key);
                PR_KEY_TRAN_NO_TEMP = listReportSelect.Pr_Key;

                // The write time is taken before the dialog opens so that layout edits made during
                // preview can be detected afterwards.
                DateTime DateTimeFile = System.IO.File.GetLastWriteTimeUtc(File);

                #region --Report Definition--
                DevExpress.XtraReports.UI.XtraReport __rpt = GARRERIAMain.ReportTemplate;

                // With neither a key list nor an object, the else branch runs and passes a null
                // key list to the report.
                if (mlist_pr_key == null && mHr_Employee_Absence_Without_Leave != null)
                    __rpt = new Rpt_Hr_Employee_Absence_Without_Leave(GARRERIAMain, "Rpt_Employee_Absence_Without_Leave", File, IntConstants.Get(528460), mHr_Employee_Absence_Without_Leave.DataTable);
                else
                    __rpt = new Rpt_Hr_Employee_Absence_Without_Leave(GARRERIAMain, "Rpt_Employee_Absence_Without_Leave", File, IntConstants.Get(528464), mlist_pr_key);
                #endregion

                #region --Preview--
                // The copy count comes from the txtNoCopy spinner through Convert.ToInt32; true
                // here versus false in PrintTransaction is the only output-form difference.
                FrmTranPrintOutput oFrm = new FrmTranPrintOutput(GARRERIAMain, __rpt, true, System.Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult iResult = oFrm.ShowDialog();
                #endregion

                #region Save file changed
                // Any difference in the timestamp, earlier or later, counts as a change and writes
                // the file back under the same Pr_Key.
                if (DateTime.Compare(DateTimeFile, System.IO.File.GetLastWriteTimeUtc(File)) != 0)
                {
                    StoreReportFile(listReportSelect.Pr_Key, File);
                }
                #endregion

                // Deletion comes after StoreReportFile, which must read the file first.
                Functions.FileDelete(File);
            }
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject listReportSelect = listReport.SelectedItem as TransactionOutputObject;
            if (listReportSelect != null)
            {
                #region Report master data
                if (mHr_Employee_Absence_Without_Leave != null)
                {
                    if (mHr_Employee_Absence_Without_Leave.HasChanged())
                    {
                        mHr_Employee_Absence_Without_Leave.UpdateData();
                    }
                }
                #endregion
                
                string File = GetFile(listReportSelect.Pr_Key);
                PR_KEY_TRAN_NO_TEMP = listReportSelect.Pr_Key;

                #region --Report Definition--
                DevExpress.XtraReports.UI.XtraReport __rpt = GARRERIAMain.ReportTemplate;

                if (mlist_pr_key == null && mHr_Employee_Absence_Without_Leave != null)
                    __rpt = new Rpt_Hr_Employee_Absence_Without_Leave(GARRERIAMain, "Rpt_Employee_Absence_Without_Leave", File, IntConstants.Get(528472), mHr_Employee_Absence_Without_Leave.DataTable);
                else
                    __rpt = new Rpt_Hr_Employee_Absence_Without_Leave(GARRERIAMain, "Rpt_Employee_Absence_Without_Leave", File, IntConstants.Get(528476), mlist_pr_key);
                #endregion

                #region --Preview--
                // The output form is constructed with false and closed without ShowDialog.
                FrmTranPrintOutput oFrm = new FrmTranPrintOutput(GARRERIAMain, __rpt, false, System.Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                oFrm.Close();
                #endregion

                Functions.FileDelete(File);
            }
        }
        #endregion

        #region --Designer--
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
        /// Sizes, flags, fonts and image key names come from IntConstants and StringTable lookups;
        /// BeginInit/SuspendLayout and EndInit/ResumeLayout bracket all property changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Absence_Without_Leave_Print));
            this.imageList = new ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.ItemHeight = IntConstants.Get(528484);
            this.listReport.Margin = new Padding(IntConstants.Get(528488));
            this.listReport.Size = new System.Drawing.Size(IntConstants.Get(528492), IntConstants.Get(528496));
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(IntConstants.Get(528500), IntConstants.Get(528504));
            this.txtNoCopy.Margin = new Padding(IntConstants.Get(528508));
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(528512) != 0;
            this.groupCommand.Location = new System.Drawing.Point(IntConstants.Get(528516), IntConstants.Get(528520));
            this.groupCommand.Margin = new Padding(IntConstants.Get(528524));
            this.groupCommand.Size = new System.Drawing.Size(IntConstants.Get(528528), IntConstants.Get(528532));
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(528536));
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(528540) != 0;
            this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(528544) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(528548) != 0;
            this.cmdPrint.Appearance.Options.UseTextOptions = IntConstants.Get(528552) != 0;
            this.cmdPrint.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(528556);
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(528560));
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(528564) != 0;
            this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(528568) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(528572) != 0;
            this.cmdPreview.Appearance.Options.UseTextOptions = IntConstants.Get(528576) != 0;
            this.cmdPreview.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(528580);
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(528584));
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(528588) != 0;
            this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(528592) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(528596) != 0;
            this.cmdCopy.Appearance.Options.UseTextOptions = IntConstants.Get(528600) != 0;
            this.cmdCopy.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(528604);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(528608));
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(528612) != 0;
            this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(528616) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(528620) != 0;
            this.cmdDelete.Appearance.Options.UseTextOptions = IntConstants.Get(528624) != 0;
            this.cmdDelete.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(528628);
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(528632));
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(528636) != 0;
            this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(528640) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(528644) != 0;
            this.cmdImport.Appearance.Options.UseTextOptions = IntConstants.Get(528648) != 0;
            this.cmdImport.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(528652);
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(528656));
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(528660) != 0;
            this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(528664) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(528668) != 0;
            this.cmdExport.Appearance.Options.UseTextOptions = IntConstants.Get(528672) != 0;
            this.cmdExport.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(528676);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(528680), IntConstants.Get(528684));
            this.groupBox.Margin = new Padding(IntConstants.Get(528688), IntConstants.Get(528692), IntConstants.Get(528696), IntConstants.Get(528700));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(528704), IntConstants.Get(528708));
            this.groupBox.Visible = IntConstants.Get(528712) != 0;
            // 
            // imageList
            // 
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.Get(321644));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(IntConstants.Get(528716), StringTable.Get(1523787));
            this.imageList.Images.SetKeyName(IntConstants.Get(528720), StringTable.Get(1523808));
            this.imageList.Images.SetKeyName(IntConstants.Get(528724), StringTable.Get(1523833));
            this.imageList.Images.SetKeyName(IntConstants.Get(528728), StringTable.Get(1523872));
            this.imageList.Images.SetKeyName(IntConstants.Get(528732), StringTable.Get(1523907));
            this.imageList.Images.SetKeyName(IntConstants.Get(528736), StringTable.Get(1523948));
            this.imageList.Images.SetKeyName(IntConstants.Get(528740), StringTable.Get(1523979));
            this.imageList.Images.SetKeyName(IntConstants.Get(528744), StringTable.Get(1524004));
            this.imageList.Images.SetKeyName(IntConstants.Get(528748), StringTable.Get(1524033));
            this.imageList.Images.SetKeyName(IntConstants.Get(528752), StringTable.Get(1524060));
            this.imageList.Images.SetKeyName(IntConstants.Get(528756), StringTable.Get(1524083));
            this.imageList.Images.SetKeyName(IntConstants.Get(528760), StringTable.Get(1524110));
            this.imageList.Images.SetKeyName(IntConstants.Get(528764), StringTable.Get(1524133));
            this.imageList.Images.SetKeyName(IntConstants.Get(528768), StringTable.Get(1524158));
            this.imageList.Images.SetKeyName(IntConstants.Get(528772), StringTable.Get(1524179));
            this.imageList.Images.SetKeyName(IntConstants.Get(528776), StringTable.Get(1524218));
            this.imageList.Images.SetKeyName(IntConstants.Get(528780), StringTable.Get(1524253));
            this.imageList.Images.SetKeyName(IntConstants.Get(528784), StringTable.Get(1524288));
            this.imageList.Images.SetKeyName(IntConstants.Get(528788), StringTable.Get(1524319));
            this.imageList.Images.SetKeyName(IntConstants.Get(528792), StringTable.Get(1524346));
            this.imageList.Images.SetKeyName(IntConstants.Get(528796), StringTable.Get(1098984));
            this.imageList.Images.SetKeyName(IntConstants.Get(528800), StringTable.Get(1104085));
            this.imageList.Images.SetKeyName(IntConstants.Get(528804), StringTable.Get(1524369));
            this.imageList.Images.SetKeyName(IntConstants.Get(528808), StringTable.Get(1099009));
            this.imageList.Images.SetKeyName(IntConstants.Get(528812), StringTable.Get(321798));
            this.imageList.Images.SetKeyName(IntConstants.Get(528816), StringTable.Get(321827));
            this.imageList.Images.SetKeyName(IntConstants.Get(528820), StringTable.Get(1524400));
            this.imageList.Images.SetKeyName(IntConstants.Get(528824), StringTable.Get(1524425));
            this.imageList.Images.SetKeyName(IntConstants.Get(528828), StringTable.Get(1524452));
            this.imageList.Images.SetKeyName(IntConstants.Get(528832), StringTable.Get(1524475));
            this.imageList.Images.SetKeyName(IntConstants.Get(528836), StringTable.Get(1524498));
            this.imageList.Images.SetKeyName(IntConstants.Get(528840), StringTable.Get(1098903));
            this.imageList.Images.SetKeyName(IntConstants.Get(528844), StringTable.Get(1098959));
            // 
            // FrmHr_Employee_Absence_Without_Leave_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(528848), IntConstants.FloatResources(528852));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(528856);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(528860), IntConstants.Get(528864));
            this.Margin = new Padding(IntConstants.Get(528868), IntConstants.Get(528872), IntConstants.Get(528876), IntConstants.Get(528880));
            this.Name = StringTable.Get(1598922);
            this.Text = StringTable.Get(1598922);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(IntConstants.Get(528884) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(IntConstants.Get(528888) != 0);
        }
        #endregion
    }
}
