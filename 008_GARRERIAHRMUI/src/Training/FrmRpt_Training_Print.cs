/*
 * Lets the user preview or print one of several training reports built on the output template
 * chosen in listReport. The report ID picks the report class, and the stored key and employee list
 * are passed into it. Preview and print both get a template file through GetFile, build the report
 * and hand it to FrmTranPrintOutput, then delete the file. Preview also checks the file's write
 * time around the modal dialog and stores the template back if it changed. The detail button opens
 * another instance of this form for the personal detail report, using the same key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using Resources;

namespace GARRERIA.HRMUI.Training
{
    public class FrmRpt_Training_Print : FrmTranPrint
    {
        private IContainer components;
        private GARRERIAButton cmdPreviewDetail;

        /// <summary>
        /// Compared upper-cased and trimmed, so for example " trn_user_courseend_report" selects
        /// the course-end branch.
        /// </summary>
        private string _report_ID = string.Empty;
        private string _employee_list = string.Empty;
        private DateTime _Trans_Date_From = System.DateTime.Today;
        private DateTime _Trans_Date_To = System.DateTime.Today;
        /// <summary>
        /// Stays null when the two-argument constructor is used, and cmdPreview_Click_1 then does
        /// nothing.
        /// </summary>
        private object _Pr_Key;

        public FrmRpt_Training_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes true as the last base argument, while the keyed constructor passes false. The
        /// fields are set before InitializeComponent and LoadLayout run.
        /// </summary>
        public FrmRpt_Training_Print(GARRERIAMain ftsmain, string Report_ID) : base(ftsmain, null, Report_ID, true)
        {

            _report_ID = Report_ID;
            InitializeComponent();
            LoadLayout();
        }

        public FrmRpt_Training_Print(GARRERIAMain ftsmain, string Report_ID, object pr_key, string employee_list) : base(ftsmain, null, Report_ID, false)
        {
            _report_ID = Report_ID;
            _employee_list = employee_list;
            _Pr_Key = pr_key;

            
            InitializeComponent();
            LoadLayout();

            // The group holding the detail button is made visible here when Functions.IsAdmin
            // returns true.
            if (Functions.IsAdmin(GARRERIAMain))
                groupBox.Visible = true;


        }

        public override void PreviewTransaction()
        {
            TransactionOutputObject objOutput = listReport.SelectedItem as TransactionOutputObject;
            if (objOutput != null)
            {
                string report_file = GetFile(objOutput.Pr_Key);
                // The UTC write time is taken before the dialog opens so that edits made to the
                // template during preview can be detected afterwards.
                DateTime modify_date = File.GetLastWriteTimeUtc(report_file);

                XtraReport rpt = new XtraReport();
                string report_name = _report_ID.ToUpper().Trim();

                // The report ID decides which report class is built. The last branch uses the
                // shorter constructor, with no key or employee list.
                if (report_name == "TRN_USER_COURSEEND_REPORT" || report_name == "TRN_COORDINATEUR_COURSEEND_REPORT")
                    rpt = new Rpt_Training_Course_TP(GARRERIAMain, null, _report_ID, report_file, IntConstants.Get(26712), _Pr_Key, string.Empty);

                else if (report_name == "TRN_USER_COURSEPERSONAL_REPORT" || report_name == "TRN_COORDINATEUR_COURSEPERSONAL_REPORT")
                {
                    rpt = new Rpt_Training_Hitory_Personal(GARRERIAMain, null, _report_ID, report_file, IntConstants.Get(26716), _Pr_Key, _employee_list);
                }
                else if (report_name == "TRN_COORDINATEUR_COURSEPERSONAL_DETAIL_REPORT")
                {
                    rpt = new Rpt_Training_Hitory_Personal_Detail(GARRERIAMain, _report_ID, report_file, IntConstants.Get(26720), _Pr_Key);
                }
                else
                    rpt = new Rpt_Training_Course_TP(GARRERIAMain, null, _report_ID, report_file, IntConstants.Get(26724));


                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, rpt, IntConstants.Get(26728) != 0, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.ShowDialog();

                // The template is stored back under the selected output's key only if its write
                // time changed during the dialog.
                if (DateTime.Compare(modify_date, File.GetLastWriteTimeUtc(report_file)) != 0)
                {
                    StoreReportFile(objOutput.Pr_Key, report_file);
                }

                // The template file is deleted whether or not it was stored back.
                Functions.FileDelete(report_file);
            }
        }

        /// <summary>
        /// Chooses the report class by the same report ID rules as PreviewTransaction, but does no
        /// write-time check before deleting the file.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject objOutput = listReport.SelectedItem as TransactionOutputObject;
            if (objOutput != null)
            {
                string report_file = GetFile(objOutput.Pr_Key);

                XtraReport rpt = new XtraReport();
                string report_name = _report_ID.ToUpper().Trim();

                if (report_name == "TRN_USER_COURSEEND_REPORT" || report_name == "TRN_COORDINATEUR_COURSEEND_REPORT")
                    rpt = new Rpt_Training_Course_TP(GARRERIAMain, null, _report_ID, report_file, IntConstants.Get(26732), _Pr_Key, string.Empty);

                else if (report_name == "TRN_USER_COURSEPERSONAL_REPORT" || report_name == "TRN_COORDINATEUR_COURSEPERSONAL_REPORT")
                {
                    rpt = new Rpt_Training_Hitory_Personal(GARRERIAMain, null, _report_ID, report_file, IntConstants.Get(26736), _Pr_Key, _employee_list);
                }
                else if (report_name == "TRN_COORDINATEUR_COURSEPERSONAL_DETAIL_REPORT")
                {
                    rpt = new Rpt_Training_Hitory_Personal_Detail(GARRERIAMain, _report_ID, report_file, IntConstants.Get(26740), _Pr_Key);
                }
                else
                    rpt = new Rpt_Training_Course_TP(GARRERIAMain, null, _report_ID, report_file, IntConstants.Get(26744));


                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, rpt, IntConstants.Get(26748) != 0, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();

                Functions.FileDelete(report_file);
            }
        }
        private void cmdPreview_Click_1(object sender, EventArgs e)
        {
            // Opens the detail report only when the key is non-null and its string form is not
            // empty. The new form gets an empty employee list, which the detail branch does not
            // use.
            if (_Pr_Key != null)
            {
                if (!string.IsNullOrEmpty(_Pr_Key.ToString()))
                {
                    object Temp = _Pr_Key;

                    DialogResult rs = new FrmRpt_Training_Print(GARRERIAMain, "TRN_COORDINATEUR_COURSEPERSONAL_DETAIL_REPORT", Temp, string.Empty).ShowDialog();
                }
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
        /// Sizes, flags and fonts come from IntConstants and StringTable lookups. This method also
        /// wires the detail button's click to cmdPreview_Click_1.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdPreviewDetail = new GARRERIAButton();
            ((ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new Size(IntConstants.Get(26752), IntConstants.Get(26756));
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(26760) != 0;
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = Color.OldLace;
            this.cmdPrint.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(26764));
            this.cmdPrint.Appearance.ForeColor = Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(26768) != 0;
            this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(26772) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(26776) != 0;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = Color.OldLace;
            this.cmdPreview.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(26780));
            this.cmdPreview.Appearance.ForeColor = Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(26784) != 0;
            this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(26788) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(26792) != 0;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = Color.OldLace;
            this.cmdCopy.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(26796));
            this.cmdCopy.Appearance.ForeColor = Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(26800) != 0;
            this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(26804) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(26808) != 0;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = Color.OldLace;
            this.cmdDelete.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(26812));
            this.cmdDelete.Appearance.ForeColor = Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(26816) != 0;
            this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(26820) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(26824) != 0;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = Color.OldLace;
            this.cmdImport.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(26828));
            this.cmdImport.Appearance.ForeColor = Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(26832) != 0;
            this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(26836) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(26840) != 0;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = Color.OldLace;
            this.cmdExport.Appearance.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(26844));
            this.cmdExport.Appearance.ForeColor = Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(26848) != 0;
            this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(26852) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(26856) != 0;
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = IntConstants.Get(26860) != 0;
            this.groupBox.Controls.Add(this.cmdPreviewDetail);
            this.groupBox.Location = new Point(IntConstants.Get(26864), IntConstants.Get(26868));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.Size = new Size(IntConstants.Get(26872), IntConstants.Get(26876));
            // 
            // cmdPreviewDetail
            // 
            this.cmdPreviewDetail.HelpText = "";
            this.cmdPreviewDetail.Location = new Point(IntConstants.Get(26880), IntConstants.Get(26884));
            this.cmdPreviewDetail.Name = StringTable.Get(62285);
            this.cmdPreviewDetail.Size = new Size(IntConstants.Get(26888), IntConstants.Get(26892));
            this.cmdPreviewDetail.TabIndex = IntConstants.Get(26896);
            this.cmdPreviewDetail.Text = StringTable.Get(62330);
            this.cmdPreviewDetail.Click += new EventHandler(this.cmdPreview_Click_1);
            // 
            // FrmRpt_Training_Print
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(26900), IntConstants.FloatResources(26904));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(26908);
            this.ClientSize = new Size(IntConstants.Get(26912), IntConstants.Get(26916));
            this.Name = StringTable.Get(62355);
            this.Text = StringTable.Get(62355);
            ((ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(IntConstants.Get(26920) != 0);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(26924) != 0);
            this.ResumeLayout(IntConstants.Get(26928) != 0);
        }
    }
}
