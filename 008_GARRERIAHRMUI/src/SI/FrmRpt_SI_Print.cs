/*
 * A print dialog for the report picked in the inherited listReport. It copies that report's
 * template from the database into a local file with GetFile, then builds a report object chosen by
 * REPORTID. The report goes to FrmTranPrintOutput together with the copy count from txtNoCopy. The
 * record key and employee list from the fourth constructor are kept in fields, and only the
 * "RPT_SI_ADHERE_FORM_A" report receives them. Preview notes the template's UTC write time before
 * showing the output form and saves the file back if that time changed. Both preview and print end
 * by deleting the local template.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.ReportBase;
using System;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.SI
{
    public class FrmRpt_SI_Print : FrmTranPrint
    {
        /// <summary>
        /// Record key from the fourth constructor; the other constructors leave it null, and then
        /// preview and print set DialogResult to Cancel and return without building a report.
        /// </summary>
        private object PR_KEY;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Also passed to the base constructor; it is upper-cased and trimmed before the switch, so
        /// " rpt_si_adhere_form_a " still selects Rpt_A01_TS.
        /// </summary>
        private string REPORTID = string.Empty;
        /// <summary>
        /// Passed on only to Rpt_A01_TS; every other report ignores it.
        /// </summary>
        private string FTPR__EMPLOYEE_LIST = string.Empty;

        /// <summary>
        /// Local path of the downloaded template, replaced on each preview or print call.
        /// </summary>
        private string reportfilename = string.Empty;
        /// <summary>
        /// Does not pass the main form or report ID to the base and does not call LoadLayout, so
        /// REPORTID stays empty.
        /// </summary>
        public FrmRpt_SI_Print()
        {
            InitializeComponent();
        }
        public FrmRpt_SI_Print(GARRERIAMain ftsmain, string Report_ID) : base(ftsmain, null, Report_ID, true)
        {
            REPORTID = Report_ID;
            InitializeComponent();
            LoadLayout();
        }
        public FrmRpt_SI_Print(GARRERIAMain ftsmain, string Report_ID, object pr_key, string employee_list) : base(ftsmain, null, Report_ID, true)
        {
            REPORTID = Report_ID;
            FTPR__EMPLOYEE_LIST = employee_list;
            PR_KEY = pr_key;
            InitializeComponent();
            LoadLayout();
        }
        public string Reportfilename { get => reportfilename; set => reportfilename = value; }
        public override void PreviewTransaction()
        {
            // When nothing is selected in listReport the method does nothing.
            TransactionOutputObject _selectR = listReport.SelectedItem as TransactionOutputObject;
            if (_selectR != null)
            {


                //Get template from DB to PR_KEY file
                Reportfilename = GetFile(_selectR.Pr_Key);
                // The timestamp is taken before the report is shown, so edits saved to the
                // template through the output form can be detected once it closes.
                DateTime getdate = System.IO.File.GetLastWriteTimeUtc(Reportfilename);
                DevExpress.XtraReports.UI.XtraReport report = null;
                if (PR_KEY == null)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                // Unknown IDs fall to the default case, which builds the same class as
                // "RPT_SI_ADHERE_FORM-BH". Every case except "RPT_SI_ADHERE_FORM_A" receives only
                // the template path and 0.
                switch (REPORTID.ToUpper().Trim())
                {
                    case "RPT_SI_ADHERE_FORM-BH":
                        report = new Rpt_Adjust_Labor_And_Adhere_BH(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_ADHERE_FORM_A":
                        report = new Rpt_A01_TS(GARRERIAMain, null, REPORTID, Reportfilename, 0, PR_KEY, FTPR__EMPLOYEE_LIST);
                        break;
                    case "RPT_SI_ADHERE_FORM-A-TS":
                        report = new Rpt_A02_TS(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_ADHERE_FORM-D-TS":
                        report = new Rpt_D02_TS(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_ADHERE_FORM-DA-TS":
                        report = new Rpt_D02a_TS(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_ADHERE_FORM-D-TN-TS":
                        report = new DateHeaderReport(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_ADHERE_FORM-DA-TN-TS":
                        report = new DateHeaderReportA(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "C-70A-HD":
                        report = new SocialInsuranceReport(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_STATISTICS_INSURANCE_FORM_TP_CSV":
                        report = new Rpt_Si_Insurance_Statistics_Tp(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    default:
                        report = new Rpt_Adjust_Labor_And_Adhere_BH(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                }


                // The copy count comes from txtNoCopy's EditValue through Convert.ToInt32.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32((txtNoCopy.UpDown).EditValue));
                // ShowDialog blocks until the output window closes, so the check below sees any
                // write made to the template during the preview.
                DialogResult result = frm.ShowDialog();
                // DateTime.Compare returns 0 only for equal times, so any change writes the file
                // back to the database under the selected item's Pr_Key.
                if (DateTime.Compare(getdate, File.GetLastWriteTimeUtc(Reportfilename)) != 0)
                {
                    StoreReportFile(_selectR.Pr_Key, Reportfilename);
                }
                //delete template file
                Functions.FileDelete(Reportfilename);
            }
        }

        /// <summary>
        /// Fetches the template and picks the report class the same way as preview, but takes no
        /// timestamp and stores nothing back. It creates the output form, calls Close on it without
        /// ShowDialog, and then deletes the template.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject _selectR = listReport.SelectedItem as TransactionOutputObject;
            if (_selectR != null)
            {

                //Get template from DB to PR_KEY file
                Reportfilename = GetFile(_selectR.Pr_Key);

                if (PR_KEY == null)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }

                DevExpress.XtraReports.UI.XtraReport report = null;
                // Printing builds the report class matching REPORTID, as in preview.
                switch (REPORTID.ToUpper().Trim())
                {
                    case "RPT_SI_ADHERE_FORM-BH":
                        report = new Rpt_Adjust_Labor_And_Adhere_BH(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_ADHERE_FORM_A":
                        report = new Rpt_A01_TS(GARRERIAMain, null, REPORTID, Reportfilename, 0, PR_KEY, FTPR__EMPLOYEE_LIST);
                        break;
                    case "RPT_SI_ADHERE_FORM-A-TS":
                        report = new Rpt_A02_TS(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_ADHERE_FORM-D-TS":
                        report = new Rpt_D02_TS(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_ADHERE_FORM-DA-TS":
                        report = new Rpt_D02a_TS(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_ADHERE_FORM-D-TN-TS":
                        report = new DateHeaderReport(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_ADHERE_FORM-DA-TN-TS":
                        report = new DateHeaderReportA(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "C-70A-HD":
                        report = new SocialInsuranceReport(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    case "RPT_SI_STATISTICS_INSURANCE_FORM_TP_CSV":
                        report = new Rpt_Si_Insurance_Statistics_Tp(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                    default:
                        report = new Rpt_Adjust_Labor_And_Adhere_BH(GARRERIAMain, null, REPORTID, Reportfilename, 0);
                        break;
                }

                // Same arguments as in preview, including the copy count from txtNoCopy.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32((txtNoCopy.UpDown).EditValue));
                frm.Close();
                //delete template file
                Functions.FileDelete(Reportfilename);
            }
        }



        /// <summary>
        /// Releases the designer container, if one was created, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the container that Dispose releases and sets the window caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmRpt_SI_Print";
        }
    }
}
