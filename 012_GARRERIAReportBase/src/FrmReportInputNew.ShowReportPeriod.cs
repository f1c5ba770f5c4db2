using GARRERIA.Base.Forms;

namespace GARRERIA.ReportBase
{
    public partial class FrmReportInputNew : FrmBaseForm
    {
        /// <summary>
        /// Shows the period group only for a report that shows its period (written from the
        /// period set-up that calls it).
        /// </summary>
        private void ShowReportPeriod()
        {
            groupPeriod.Visible = currentReport == null || currentReport.ShowReportPeriod;
        }
    }
}
