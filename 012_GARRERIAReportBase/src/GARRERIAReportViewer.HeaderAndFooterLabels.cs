/*
 * Builds and resizes the report footer band's controls: a print-date label, a comment label and up
 * to two one-row tables whose cells split the content width evenly. BuildHeaderLabels and
 * AddFooterTable create these controls below whatever the band already holds and give them fixed
 * names. LayoutPrintDateFooter and LayoutFooterCells later find them by those names and spread
 * them across contentWidth again, so the build methods have to run first. Each build/layout pair
 * picks its column count by the same rule, which keeps every cell name looked up matching a cell
 * that was created. Neither table is made when the footer text lives in the page report.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        #region Report-Teilmethoden

        /// <summary>
        /// Fits the print-date label and the XrTable2 table to the current contentWidth; when the
        /// print date is not shown it does nothing, so the table also keeps its earlier widths.
        /// </summary>
        private void LayoutPrintDateFooter()
        {
            if (report.ShowPrintDate)
            {
                // Druckdatum in der Fußzeile anpassen
                XRLabel PageInfo = (XRLabel)reportFooterBand.Controls["PageInfo1"];
                PageInfo.Name = "PageInfo1";                
                PageInfo.Width = contentWidth;

                if (!report.IsFooterTextInPageReport)
                {
                    // Same column rule as in BuildHeaderLabels: text in footer slot 0 wins, else
                    // text in slot 4, else the default; it must stay in step so that every
                    // XrTableCellN looked up below exists.
                    int ColCount = ArtikelportalVars.FooterMaxCols;

                    if (report.GetFooter(0) != string.Empty)
                    {
                        ColCount = ArtikelportalVars.FooterMaxColsFixed;
                    }
                    else if (report.GetFooter(4) != string.Empty)
                    {
                        ColCount = ArtikelportalVars.FooterMaxColsLine1;
                    }

                    XRTable Table1 = (XRTable)reportFooterBand.Controls["XrTable2"];
                    XRTableRow R1 = (XRTableRow)Table1.Controls[0];

                    // The table and its row hold back layout updates while the cell widths change,
                    // and release them afterwards in reverse order.
                    Table1.BeginInit();
                    R1.SuspendLayout();

                    Table1.Width = R1.Width = contentWidth;

                    for (int i = 0; i < ColCount; i += 1)
                    {
                        XRTableCell CellX = (XRTableCell)R1.Cells["XrTableCell" + System.Convert.ToString(i + 1)];                        
                        // Cells are spread evenly: with contentWidth 600 and 4 columns each cell
                        // is 150 wide, at Left 0, 150, 300 and 450.
                        CellX.Left = System.Convert.ToInt32(contentWidth / ColCount * i);
                        CellX.Width = System.Convert.ToInt32(contentWidth / ColCount);

                    }

                    R1.ResumeLayout();
                    Table1.EndInit();
                }
            }
        }

        /// <summary>
        /// Adds the footer's base controls, starting at the band's current height: the print-date
        /// label on the left and the comment label on the right share one top. When footer text is
        /// not in the page report, a one-row table named XrTable2 goes directly below the
        /// print-date label.
        /// </summary>
        private void BuildHeaderLabels()
        {
            int H_Footer = reportFooterBand.Height;

            // Footer mit Druckdatum                
            XRLabel PageInfo = new XRLabel();

            PageInfo.Name = "PageInfo1";
            // The format comes from the DATE system variable unless a non-empty localized
            // REPORT_PRINT_Date text exists; either way Print_Date is passed to it as argument
            // {0}.
            string fText = (garreriaMain.SystemVars["DATE"]).ToString();
            string i18n = garreriaMain.ResourceManager.GetLocalizedText("REPORT_PRINT_Date", "");
            if (!string.IsNullOrEmpty(i18n))
            {
                fText = i18n;
            }

            if (report.ShowPrintDate)
            {
                PageInfo.Text = string.Format(fText, report.Print_Date);
            }
            else
            {
                // The label is still added when the date is hidden, only with empty text, so the
                // table below keeps the same offset.
                PageInfo.Text = string.Empty;
            }

            reportFooterBand.Controls.Add(PageInfo);

            PageInfo.Left = 0;
            PageInfo.Top = H_Footer;
            PageInfo.Width = contentWidth;
            PageInfo.TextAlignment = TextAlignment.TopLeft;
            ApplyFooterStyle(PageInfo);

            // Footer mit Kommentartext                            
            XRLabel XrLabel2 = new XRLabel();

            XrLabel2.Name = "XrLabel2";
            // The verbatim literal matches the four characters backslash, r, backslash, n, so
            // escaped line breaks stored in the comment text become real ones in the multiline
            // label.
            XrLabel2.Text = report.Comment_Text.Replace(@"\r\n", Environment.NewLine);
            XrLabel2.Multiline = true;
            reportFooterBand.Controls.Add(XrLabel2);

            XrLabel2.Top = H_Footer;
            XrLabel2.Width = contentWidth;
            XrLabel2.TextAlignment = TextAlignment.TopRight;
            ApplyCommentStyle(XrLabel2);

            // The table starts at the print-date label's bottom; the comment label's height is not
            // taken into account.
            H_Footer = PageInfo.Bottom;


            if (!report.IsFooterTextInPageReport)
            {
                #region Footertext in regulärer Tabelle hinzufügen

                int FooterCount = ArtikelportalVars.FooterMaxCols;
                if (report.GetFooter(0) != string.Empty)
                { FooterCount = ArtikelportalVars.FooterMaxColsFixed; }
                else if (report.GetFooter(4) != string.Empty)
                { FooterCount = ArtikelportalVars.FooterMaxColsLine1; }


                XRTable _XrTable1 = new XRTable();
                _XrTable1.Name = "XrTable2";
                reportFooterBand.Controls.Add(_XrTable1);

                XRTableRow _XrTableRow2 = new XRTableRow();
                _XrTable1.Rows.Add(_XrTableRow2);

                _XrTable1.Top = H_Footer;
                _XrTable1.Left = 0;
                _XrTable1.Width = contentWidth;
                _XrTable1.Height = 25;
                _XrTable1.StyleName = "Footer";

                // Cell names XrTableCell1 to XrTableCellN are what LayoutPrintDateFooter looks up
                // later; each cell shows the footer text from the slot with the same index.
                for (int i = 0; i < FooterCount; i += 1)
                {
                    XRTableCell CellX = new XRTableCell();
                    CellX.Name = "XrTableCell" + System.Convert.ToString(i + 1);
                    CellX.Text = report.GetFooter(i);
                    _XrTableRow2.Cells.Add(CellX);
                    CellX.TextAlignment = TextAlignment.TopLeft;

                }

                _XrTable1.BeginInit();


                for (int i = 0; i < FooterCount; i += 1)
                {
                    XRTableCell CellX = (XRTableCell)_XrTableRow2.Cells["XrTableCell" + System.Convert.ToString(i + 1)];
                    // With contentWidth 500 and 5 columns, each cell is 100 wide at Left 0, 100,
                    // 200, 300 and 400.
                    CellX.Left = System.Convert.ToInt32(contentWidth / FooterCount * i);
                    CellX.Width = System.Convert.ToInt32(contentWidth / FooterCount);
                }

                _XrTable1.EndInit();

                #endregion

            }
        }

        /// <summary>
        /// Fits XrTable1, the extra table created by AddFooterTable, to contentWidth. It uses the
        /// same emptiness check and column rule as AddFooterTable, so the cells it looks up by name
        /// exist.
        /// </summary>
        private void LayoutFooterCells()
        {
            if (!report.IsFooterTextInPageReport)
            {
                // Wenn die ersten 5 Footer-Zeilen leer sind, wird die Fußzeile nicht angepasst
                if (!(report.Footer_name[0] == string.Empty
                    && report.Footer_name[1] == string.Empty
                    && report.Footer_name[2] == string.Empty
                    && report.Footer_name[3] == string.Empty
                    && report.Footer_name[4] == string.Empty))
                {
                    int ColCount = ArtikelportalVars.FooterMaxColsFixed;
                    // Slot 4 filled gives FooterMaxColsLine1, else slot 2 filled gives
                    // FooterMaxColsLine14, else FooterMaxColsFixed; slot 4 is tested first, so it
                    // wins when both are set.
                    if (report.Footer_name[4] != string.Empty) { ColCount = ArtikelportalVars.FooterMaxColsLine1; }
                    else if (report.Footer_name[2] != string.Empty) { ColCount = ArtikelportalVars.FooterMaxColsLine14; }

                    XRTable _XrTable1 = (XRTable)reportFooterBand.Controls["XrTable1"];
                    XRTableRow _XrTableRow2 = (XRTableRow)_XrTable1.Controls[0];

                    _XrTable1.BeginInit();
                    _XrTableRow2.SuspendLayout();

                    _XrTable1.Width = _XrTableRow2.Width = contentWidth;

                    for (int i = 0; i < ColCount; i += 1)
                    {
                        XRTableCell CellX = (XRTableCell)_XrTableRow2.Cells["XrTableCell" + System.Convert.ToString(i + 1)];                        
                        CellX.Left = System.Convert.ToInt32(contentWidth / ColCount * i);
                        CellX.Width = System.Convert.ToInt32(contentWidth / ColCount);

                    }

                    _XrTableRow2.ResumeLayout();
                    _XrTable1.EndInit();
                }
            }
        }

        /// <summary>
        /// Adds a second one-row footer table, named XrTable1, placed bandSpacing below the band
        /// height read on entry, with one cell per column holding Footer_name[i].
        /// </summary>
        private void AddFooterTable()
        {
            // Zusätzlichen Footer für Artikelportal-Tabelle mit weiteren Footertexten einfügen
            // Wenn die ersten 5 Footertextzeilen leer sind, wird der zusätzliche Footer nicht angezeigt.
            if (!report.IsFooterTextInPageReport)
            {
                // Drops to 0 only when the first five Footer_name entries are all empty; text in a
                // later slot alone does not make the table appear.
                int FooterVisible = 1;

                if (report.Footer_name[0] == string.Empty
                    && report.Footer_name[1] == string.Empty
                    && report.Footer_name[2] == string.Empty
                    && report.Footer_name[3] == string.Empty
                    && report.Footer_name[4] == string.Empty)
                {
                    FooterVisible = 0;
                }

                if (FooterVisible > 0)
                {
                    int H_Footer = reportFooterBand.Height;

                    // Same column rule as LayoutFooterCells, which must keep matching it so its
                    // lookups by cell name succeed.
                    int ColCount = ArtikelportalVars.FooterMaxColsFixed;
                    if (report.Footer_name[4] != string.Empty) { ColCount = ArtikelportalVars.FooterMaxColsLine1; }
                    else if (report.Footer_name[2] != string.Empty) { ColCount = ArtikelportalVars.FooterMaxColsLine14; }

                    XRTable _XrTable2 = new XRTable();
                    _XrTable2.Name = "XrTable1";
                    reportFooterBand.Controls.Add(_XrTable2);

                    XRTableRow _XrTableRow2 = new XRTableRow();
                    _XrTable2.Rows.Add(_XrTableRow2);

                    _XrTable2.Top = H_Footer + bandSpacing;
                    _XrTable2.Left = 0;
                    _XrTable2.Width = contentWidth;
                    _XrTable2.Height = 25;
                    _XrTable2.StyleName = "Footer";

                    for (int i = 0; i < ColCount; i += 1)
                    {
                        XRTableCell CellX = new XRTableCell();
                        CellX.Name = "XrTableCell" + System.Convert.ToString(i + 1);
                        // Footer_name must hold at least ColCount entries, since slot i is read
                        // for every column.
                        CellX.Text = report.Footer_name[i];
                        _XrTableRow2.Cells.Add(CellX);
                        CellX.TextAlignment = TextAlignment.TopLeft;
                    }

                    _XrTable2.BeginInit();

                    for (int i = 0; i < ColCount; i += 1)
                    {
                        XRTableCell CellX = (XRTableCell)_XrTableRow2.Cells["XrTableCell" + System.Convert.ToString(i + 1)];
                        // Even split as in the other methods: 3 columns of a 600 content width
                        // give cells 200 wide at Left 0, 200 and 400.
                        CellX.Left = System.Convert.ToInt32(contentWidth / ColCount * i);
                        CellX.Width = System.Convert.ToInt32(contentWidth / ColCount);
                    }

                    _XrTable2.EndInit();
                }
            }
        }

        #endregion
    }
}
