/*
 * Builds the page-footer band of the report as DevExpress table and label controls, filled from
 * footer strings on the report object. BuildFooterInPageReport is the entry point shown here. When
 * footer text belongs in the page report and one of the first five entries is set, it lays out one
 * table at the top of the band and calls BuildFooterTable to stack a second table and the optional
 * "page X of Y" controls beneath it. Otherwise it adds only the page-number controls.
 * AlignPageNumberControls finds those controls again by name, so it has to run after they are
 * created.
 */
using System;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        #region 對報表加入Footer
        /// <summary>
        /// Adds a footer table just below the band's current height, then the page-number controls
        /// under that table; its vertical layout depends on pageFooterBand.Height already being
        /// set.
        /// </summary>
        private void BuildFooterTable()
        {
            // fy holds the table height at first and later the Y position for the page-number
            // controls; 13 means there is footer text, 0 means entries 0 to 4 are all empty.
            int fy = 13;
            if (report.Footer_name[0] == string.Empty && report.Footer_name[1] == string.Empty && report.Footer_name[2] == string.Empty && report.Footer_name[3] == string.Empty && report.Footer_name[4] == string.Empty)
                fy = 0;

            if (fy > 0)
            {
                int pageH = pageFooterBand.Height;
                // Column count: 10 by default, 13 if entry 5 is set, and 18 only when entry 5 is
                // empty but entry 6 is set. Footer_name must hold at least f entries, or the loop
                // below indexes past its end.
                int f = 10;
                if (report.Footer_name[5] != string.Empty)
                    f = 13;
                else if (report.Footer_name[6] != string.Empty)
                    f = 18;

                XRTable t1 = new DevExpress.XtraReports.UI.XRTable();
                t1.Name = "t1";
                pageFooterBand.Controls.Add(t1);
                XRTableRow row = new XRTableRow();
                t1.Rows.Add(row);
                // The table starts bandSpacing below the band's existing height, so when called
                // after BuildFooterInPageReport it sits under the first table (63 + bandSpacing).
                t1.Top = pageH + bandSpacing;
                t1.Left = 0;
                t1.Width = contentWidth;
                t1.Height = fy;
                t1.StyleName = "XRInvoice";
                for (int i = 0; i < f; i++)
                {
                    XRTableCell tc = new XRTableCell();
                    tc.Name = "cellFooter" + Convert.ToString(i + 1);
                    tc.Text = report.Footer_name[i];
                    row.Cells.Add(tc);
                    tc.TextAlignment = TextAlignment.TopCenter;
                }

                t1.BeginInit();
                // Cells get equal widths by integer division, so any remainder is left unused. For
                // example, contentWidth 650 with f = 18 gives 36 per cell: the cells end at 648,
                // and the last one starts at 612.
                for (int i = 0; i < f; i++)
                {
                    XRTableCell xrTableCell2 = (XRTableCell)row.Cells["cellFooter" + Convert.ToString(i + 1)];
                    xrTableCell2.Left = Convert.ToInt32((contentWidth / f)) * i;
                    xrTableCell2.Width = Convert.ToInt32(contentWidth / f);
                }
                // The table's bottom edge becomes the top for the page-number controls below.
                fy = t1.Bottom;

                t1.EndInit();
            }
            else
            {
                // With no footer text, an empty single-cell table 10 units high still reserves a
                // row, so the page-number controls below start at the same kind of offset.
                int pageH = pageFooterBand.Height;
                XRTable t1 = new DevExpress.XtraReports.UI.XRTable();
                t1.Name = "t1";
                pageFooterBand.Controls.Add(t1);
                XRTableRow row = new XRTableRow();
                t1.Rows.Add(row);
                t1.Top = pageH + bandSpacing;
                t1.Left = 0;
                t1.Width = contentWidth;
                t1.Height = 10;
                t1.StyleName = "XRInvoice";
                XRTableCell tc = new XRTableCell();
                tc.Name = "cellFooter";
                tc.Text = string.Empty;
                row.Cells.Add(tc);
                tc.TextAlignment = TextAlignment.TopCenter;

                t1.BeginInit();
                tc.Left = 0;
                tc.Width = contentWidth;
                fy = t1.Bottom;
            }

            #region 報表是否加頁碼
            // The page-number controls are placed at fy, directly under whichever table was built.
            // The right edge of both controls is measured from Page_Margin_Right.
            if (report.ShowPageNumber)
            {
                XRPageInfo pi = new DevExpress.XtraReports.UI.XRPageInfo();
                pi.Name = "pageInfo1";
                pi.PageInfo = DevExpress.XtraPrinting.PageInfo.NumberOfTotal;
                pageFooterBand.Controls.Add(pi);
                pi.Left = contentWidth - report.Page_Margin_Right - 249;
                pi.Top = fy;
                pi.Width = 100;
                pi.TextAlignment = TextAlignment.MiddleLeft;
                XRLabel infoLabel2 = new DevExpress.XtraReports.UI.XRLabel();
                infoLabel2.Name = "infoLabel2";
                infoLabel2.Text = garreriaMain.MsgManager.Localize("MF08010");
                pageFooterBand.Controls.Add(infoLabel2);
                // The label's left edge is fixed at 349, and its right edge lines up with
                // contentWidth minus the right margin.
                infoLabel2.Left = 349;
                infoLabel2.Top = fy;
                infoLabel2.Width = contentWidth - report.Page_Margin_Right - 349;
                infoLabel2.TextAlignment = TextAlignment.MiddleRight;


                ApplySubtitleStyle(infoLabel2);
            }
            #endregion
        }

        /// <summary>
        /// Moves the page number and resizes the label using the left margin instead of the right
        /// one. It looks the controls up by the names pageInfo1 and infoLabel2, so those controls
        /// must already be in the band.
        /// </summary>
        private void AlignPageNumberControls()
        {
            // This condition matches the else-if branch of BuildFooterInPageReport, which is where
            // those controls are created.
            if (!report.IsFooterTextInPageReport)
            {
                if (report.ShowPageNumber)
                {
                    ((XRPageInfo)(pageFooterBand.Controls["pageInfo1"])).Left = contentWidth - report.Page_Margin_Left - 349;
                    ((XRLabel)(pageFooterBand.Controls["infoLabel2"])).Width = contentWidth - report.Page_Margin_Left - 349;
                }
            }
        }

        /// <summary>
        /// Entry point for the footer. It either builds the first footer table plus the stacked
        /// table from BuildFooterTable, or adds just a 20-unit page-number row.
        /// </summary>
        private void BuildFooterInPageReport()
        {
            if (report.IsFooterTextInPageReport)
            {
                // Only entries 0 to 4 decide whether a footer is drawn; text only in entries 5 or
                // 6 widens the columns but is not shown by itself.
                if (report.GetFooter(0) != string.Empty || report.GetFooter(1) != string.Empty || report.GetFooter(2) != string.Empty || report.GetFooter(3) != string.Empty || report.GetFooter(4) != string.Empty)
                {
                    // Setting the height to 63 before calling BuildFooterTable fixes where that
                    // method's table starts.
                    pageFooterBand.Height = 63;
                    // Same column rule as in BuildFooterTable, but the text comes from GetFooter:
                    // 13 columns if entry 5 is set, otherwise 18 if entry 6 is set, otherwise 10.
                    int f = 10;
                    if (report.GetFooter(5) != string.Empty)
                        f = 13;
                    else if (report.GetFooter(6) != string.Empty)
                        f = 18;

                    XRTable t1 = new DevExpress.XtraReports.UI.XRTable();
                    t1.Name = "t1";
                    pageFooterBand.Controls.Add(t1);
                    XRTableRow row = new XRTableRow();
                    t1.Rows.Add(row);
                    // The first table sits near the top of the band; its cells are named cell1 to
                    // cellN, distinct from the cellFooter names used by BuildFooterTable.
                    t1.Top = 2;
                    t1.Left = 0;
                    t1.Width = contentWidth;
                    t1.Height = 13;
                    t1.StyleName = "XRInvoice";
                    for (int i = 0; i < f; i++)
                    {
                        XRTableCell tc = new XRTableCell();
                        tc.Name = "cell" + Convert.ToString(i + 1);
                        tc.Text = report.GetFooter(i);
                        row.Cells.Add(tc);
                        tc.TextAlignment = TextAlignment.TopCenter;
                    }

                    t1.BeginInit();
                    for (int i = 0; i < f; i++)
                    {
                        XRTableCell xrTableCell2 = (XRTableCell)row.Cells["cell" + Convert.ToString(i + 1)];
                        xrTableCell2.Left = Convert.ToInt32((contentWidth / f)) * i;
                        xrTableCell2.Width = Convert.ToInt32(contentWidth / f);
                    }
                    t1.EndInit();
                    // Adds the Footer_name table and, if enabled, the page-number controls below
                    // this first table.
                    BuildFooterTable();
                }
            }
            else if (report.ShowPageNumber)
            {
                // Without footer text in the page report, the band holds only the page-number
                // controls at its top.
                pageFooterBand.Height = 20;
                XRPageInfo pi = new DevExpress.XtraReports.UI.XRPageInfo();
                pi.Name = "pageInfo1";
                pi.PageInfo = DevExpress.XtraPrinting.PageInfo.NumberOfTotal;
                pageFooterBand.Controls.Add(pi);
                pi.Left = contentWidth - report.Page_Margin_Right - 249;
                pi.Top = 0;
                pi.Width = 100;
                pi.TextAlignment = TextAlignment.MiddleLeft;
                XRLabel infoLabel2 = new DevExpress.XtraReports.UI.XRLabel();
                infoLabel2.Name = "infoLabel2";
                infoLabel2.Text = garreriaMain.MsgManager.Localize("MF08010");
                pageFooterBand.Controls.Add(infoLabel2);
                infoLabel2.Left = 349;
                infoLabel2.Top = 0;
                infoLabel2.Width = contentWidth - report.Page_Margin_Right - 349;
                infoLabel2.TextAlignment = TextAlignment.MiddleRight;
                ApplySubtitleStyle(infoLabel2);
            }
        }
        #endregion
    }
}
