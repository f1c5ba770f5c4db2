/*
 * Fits the report's group-row cells and header labels to the current report definition.
 * BindTableCells reads the field rows for the report's current part in their stored order. For
 * each row it binds the matching cell in GroupRow4 to that column of the report's DataSet, then
 * styles the cell by field type. FitHeaderWidths widens the subtitle, sub-title header and footer,
 * and report-period labels to contentWidth.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Tools;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.Parameters;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        #region Private Method

        private void BindTableCells()
        {
            // The filter compares the part column with report.Part, so a Part of 2 gives "<part
            // column>=2". Rows are sorted by the order column, so cells are configured in field
            // order.
            System.Data.DataView dv = new System.Data.DataView(report.sys_reportfield.DataTable, Constants.REPORT_SYSTEM_COLUMN_PART
                                                                            + "=" + report.Part.ToString(),
                                                Constants.REPORT_SYSTEM_COLUMN_ORDER,
                                                DataViewRowState.CurrentRows);


            // Only the cells of GroupRow4 are bound; fields without a cell of the expected name in
            // this row are left unbound.
            XRTableRow dr = GroupRow4;

            foreach (DataRowView drv in dv)
            {
                string strColumnName = drv[Constants.REPORT_SYSTEM_COLUMN_NAME].ToString().Trim();
                string strHeaderText = drv[Constants.REPORT_SYSTEM_HEADER_CAPTION].ToString().Trim();
                DevExpress.XtraReports.UI.XRTableCell t = dr.Cells[_Setting.CELL_NAME_PREFIX + strColumnName] as DevExpress.XtraReports.UI.XRTableCell;
                // A field whose name matches no XRTableCell in the row gives null and is skipped.
                if (t != null)
                {
                    t.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", report.DataSet, strColumnName, string.Empty) });
                    // Type "S" cells get borders from the stored summary border side, "P" cells
                    // are reset, and any other type is laid out with its header caption.
                    if (drv[Constants.FIELD_TYPE].ToString().Trim() == "S")
                    {
                        ApplyCellFormat(t, (int)drv[Constants.REPORT_SYSTEM_SUMMARY_BORDERSIDE], strHeaderText);
                    }
                    else if (drv[Constants.FIELD_TYPE].ToString().Trim() == "P")
                    {
                        ResetCellLayout(t);
                    }
                    else
                    {
                        ApplyLabelLayout(t, strHeaderText);
                    }
                }
            }
        }
        private void FitHeaderWidths()
        {
            ((XRLabel)reportHeaderBand.Controls[_Setting.LABEL_SUB_TITLE_HEADER]).Width = this.contentWidth;
            ((XRLabel)reportHeaderBand.Controls[_Setting.LABEL_SUB_TITLE_FOOTER]).Width = this.contentWidth;
            // i takes 1, 5, 9 and so on, so Sub_Title[1] sizes the label with suffix "2" and
            // Sub_Title[5] the one with suffix "6".
            for (int i = 1; i < _Setting.MAX_SUB_TITLE ; i += 4)  //set width for each SubTitle
            {
                if (report.Sub_Title[i] != string.Empty)
                {
                    XRLabel xrSubTitle = ((XRLabel)reportHeaderBand.Controls[_Setting.LABEL_SUB_TITLE_MAIN + Convert.ToString(i + 1)]);
                    xrSubTitle.Width = this.contentWidth;
                }
            }
            //set width for ReportPeriod
            if (report.ShowReportPeriod)
            {
                ((XRLabel)reportHeaderBand.Controls[_Setting.LABEL_REPORT_PERIOD_CAPTION]).Width = this.contentWidth;
                // The value label is fetched with as and checked for null, so a header without it
                // keeps its layout.
                XRLabel reportPeriodValueLable = reportHeaderBand.Controls[_Setting.LABEL_REPORT_PERIOD] as XRLabel;
                if (reportPeriodValueLable != null)
                {
                    reportPeriodValueLable.Width = this.contentWidth;
                }
            }

        }
        #endregion
    }
}
