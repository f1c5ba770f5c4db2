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

        // Names GARRERIAReportViewer.BindTableCells.cs reads: columns of the report fields (the value is the
        // column the name states) and the header controls and cells it looks up by name.
        private static class Constants
        {
            internal const string REPORT_SYSTEM_COLUMN_PART = "PART";
            internal const string REPORT_SYSTEM_COLUMN_ORDER = "ORDER";
            internal const string REPORT_SYSTEM_COLUMN_NAME = "NAME";
            internal const string REPORT_SYSTEM_HEADER_CAPTION = "HEADER_CAPTION";
            internal const string REPORT_SYSTEM_SUMMARY_BORDERSIDE = "SUMMARY_BORDERSIDE";
            internal const string FIELD_TYPE = "FIELD_TYPE";
        }

        private static class _Setting
        {
            internal const string CELL_NAME_PREFIX = GARRERIA.Base.GlobalConstant.PREFIX;
            internal const string LABEL_SUB_TITLE_HEADER = "LABEL_SUB_TITLE_HEADER";
            internal const string LABEL_SUB_TITLE_FOOTER = "LABEL_SUB_TITLE_FOOTER";
            internal const string LABEL_SUB_TITLE_MAIN = "LABEL_SUB_TITLE_MAIN";
            internal const string LABEL_REPORT_PERIOD_CAPTION = "LABEL_REPORT_PERIOD_CAPTION";
            internal const string LABEL_REPORT_PERIOD = "LABEL_REPORT_PERIOD";
            // The length of GARRERIAReport.Sub_Title.
            internal const int MAX_SUB_TITLE = 5;
        }
    }
}
