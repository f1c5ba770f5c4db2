/*
 * Hooks the viewer into DevExpress printing events. Four handlers decide whether each group-row
 * table prints by matching one of its cells' Tag against a per-level list in
 * report.Group_IDVisible. RegisterDetailInfo copies the detail row's cell geometry into the
 * printing system's column list, and the other members pass straight through or do nothing. Every
 * index and threshold comes from EmbeddedData.ReadInt, so which cell and which list are used
 * depends on those stored values.
 */
using System.Drawing.Printing;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Support;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        private void HandleMultiPagePrint(
          object sender,
          PrintOnPageEventArgs e)
        {
            // Only documents whose page count is above a stored threshold get past this check; at
            // or below it, the handler returns without doing anything.
            if (e.PageCount <= EmbeddedData.ReadInt(24784))
                return;
            int pageIndex = e.PageIndex;
            int num = e.PageCount - EmbeddedData.ReadInt(24788);
        }

        private void OnPagePrintPlaceholder(
          object sender,
          PrintOnPageEventArgs e)
        {
        }

        public override void CreateDocument(bool buildForInstantPreview)
        {
            base.CreateDocument(buildForInstantPreview);
        }

        public override void RegisterDetailInfo()
        {
            // Any exception, such as a missing nested control or an out-of-range index, is
            // swallowed, keeping any columns already added.
            try
            {
                DetailBand bandByType = this.Bands.GetBandByType(typeof(DetailBand)) as DetailBand;
                if (bandByType == null)
                    return;
                // The row is looked up two levels down, as a child of one of the detail band's
                // controls; anything that is not an XRTableRow ends registration.
                XRTableRow xrTableRow = bandByType.Controls[EmbeddedData.ReadInt(24792)].Controls[EmbeddedData.ReadInt(24796)] as XRTableRow;
                if (xrTableRow == null)
                    return;
                foreach (XRTableCell xrTableCell in xrTableRow.Cells)
                {
                    // Each cell adds its name, width and left offset, in cell order.
                    this.PrintingSystem.Columns.Add(new ColumnsSizeInfo(xrTableCell.Name, xrTableCell.Width, xrTableCell.Left));
                }
            }
            catch
            {
            }
        }

        private void FilterFourthTableRows(
          object sender,
          PrintEventArgs e)
        {
            // The count check guards the cell lookup below, so a row with too few cells is skipped
            // instead of throwing.
            if (this.GroupRow4 == null || this.GroupRow4.Cells.Count <= EmbeddedData.ReadInt(24800))
                return;
            XRTableCell cell = this.GroupRow4.Cells[EmbeddedData.ReadInt(24804)];
            if (cell.Tag == null)
                return;
            // Cancel is assigned, not combined: it is true when the tag is in this level's list,
            // which suppresses printing of this element, and false otherwise, overriding any value
            // set earlier.
            e.Cancel = Functions.InListAbsolute(cell.Tag.ToString(), this.report.Group_IDVisible[EmbeddedData.ReadInt(24808)]);
        }

        private void FilterThirdTableRows(
          object sender,
          PrintEventArgs e)
        {
            if (this.GroupRow3 == null || this.GroupRow3.Cells.Count <= EmbeddedData.ReadInt(24812))
                return;
            XRTableCell cell = this.GroupRow3.Cells[EmbeddedData.ReadInt(24816)];
            if (cell.Tag == null)
                return;
            // Same rule as the fourth-level handler, checked against this level's own list entry.
            e.Cancel = Functions.InListAbsolute(cell.Tag.ToString(), this.report.Group_IDVisible[EmbeddedData.ReadInt(24820)]);
        }

        private void FilterSecondTableRows(
          object sender,
          PrintEventArgs e)
        {
            if (this.GroupRow2 == null || this.GroupRow2.Cells.Count <= EmbeddedData.ReadInt(24824))
                return;
            XRTableCell cell = this.GroupRow2.Cells[EmbeddedData.ReadInt(24828)];
            if (cell.Tag == null)
                return;
            e.Cancel = Functions.InListAbsolute(cell.Tag.ToString(), this.report.Group_IDVisible[EmbeddedData.ReadInt(24832)]);
        }

        private void FilterFirstTableRows(
          object sender,
          PrintEventArgs e)
        {
            if (this.GroupRow1 == null || this.GroupRow1.Cells.Count <= EmbeddedData.ReadInt(24836))
                return;
            XRTableCell cell = this.GroupRow1.Cells[EmbeddedData.ReadInt(24840)];
            if (cell.Tag == null)
                return;
            e.Cancel = Functions.InListAbsolute(cell.Tag.ToString(), this.report.Group_IDVisible[EmbeddedData.ReadInt(24844)]);
        }

        private void OnBeforePrintEmpty(
          object sender,
          PrintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit disposing path, while base.Dispose runs
            // in both cases.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
