using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// Runs a report: asks for its input (Run), computes its rows (RunReportData...) and shows
    /// them in the output form (RunWithoutPrompt, RunReportDialog).
    /// </summary>
    public class ReportManager
    {
        private GARRERIAMain mGARRERIAMain;

        public ReportManager(GARRERIAReport report, GARRERIAMain ftsmain)
        {
            Report = report;
            mGARRERIAMain = ftsmain;
        }

        public GARRERIAReport Report { get; set; }

        /// <summary>
        /// Opens the input form of the report; the form runs the report when the user confirms.
        /// </summary>
        public void Run()
        {
            FrmReportInputNew frm = new FrmReportInputNew(this, Report, mGARRERIAMain);
            frm.MdiParent = GARRERIAMainForm.ApplicationMainWindow;
            frm.Show();
        }

        /// <summary>
        /// Computes the rows and shows them, without the input form.
        /// </summary>
        public void RunWithoutPrompt()
        {
            RunReportData();
            new FrmReportOutput(Report, mGARRERIAMain, Report.Num_File_Report).Show();
        }

        /// <summary>
        /// Computes the rows and shows them in a modal window.
        /// </summary>
        public void RunReportDialog()
        {
            RunReportData();
            new FrmReportOutput(Report, mGARRERIAMain, Report.Num_File_Report, true).ShowDialog();
        }

        /// <summary>
        /// Computes the rows into Report.DataSet.Tables[Report.Template_Table_Tmp].
        /// </summary>
        public void RunReportData()
        {
            Report.UpdateReport();
            RunReportDataNoUpdate();
        }

        public void RunReportDataNotShow()
        {
            RunReportData();
        }

        public void RunReportThuyetMinh()
        {
            RunReportData();
        }

        /// <summary>
        /// Computes the rows without saving the report's field settings first.
        /// </summary>
        public void RunReportDataNoUpdate()
        {
            Report.ClearReport();
            Report.CheckInput();
            Report.CalculateReport();
            Report.Prepare();
        }
    }
}
