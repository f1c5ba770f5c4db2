using DevExpress.XtraReports.UI;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIA.Tools.GARRERIAReportViewerBase
    {
        /// <summary>
        /// Attaches the page header's per-page handler, the counterpart of the page footer's
        /// HandleMultiPagePrint (written from the layout steps that call it).
        /// </summary>
        private void PlaceholderHandler()
        {
            pageHeaderBand.PrintOnPage += new PrintOnPageEventHandler(OnPagePrintPlaceholder);
        }
    }
}
