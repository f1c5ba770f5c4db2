/*
 * Lays out report header labels: one method adds an optional full-width currency label, the other
 * moves the balance labels leftward from the right edge of the content area. The widths and
 * spacings come from EmbeddedData at fixed offsets, and every looked-up label must already exist
 * in reportHeaderBand because each lookup is cast straight to XRLabel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using GARRERIA.Tools;
using Support;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        /// <summary>
        /// The label is added only when Currency_Text differs from the empty string, and it is
        /// placed 10 units below the band's Bottom value.
        /// </summary>
        private void AddCurrencyLabel()
        {
            // Currency_Text
            if (report.Currency_Text != "")
            {
                var lbl = new XRLabel();
                lbl.Name = "Currency_Text";
                lbl.Text = report.Currency_Text;
                reportHeaderBand.Controls.Add(lbl);
                lbl.Left = 0;
                lbl.Top = reportHeaderBand.Bottom + 10;
                lbl.Width = contentWidth;
                lbl.TextAlignment = TextAlignment.MiddleLeft;
                ApplySubtitleStyle2(lbl);
            }
        }

        private void AlignBalanceLabels()
        {
            var Lebling_ = (XRLabel)reportHeaderBand.Controls["Lebling"];
            int view_Balance_Nte_Width = EmbeddedData.ReadInt(27356);
            int view_Balance_Xtra_Width = EmbeddedData.ReadInt(27360);
            int extra_space = EmbeddedData.ReadInt(27364);
            int extra_space_Xtra = EmbeddedData.ReadInt(27368);
            int label_space = EmbeddedData.ReadInt(27372);
            // Starts at the full content width and keeps that value when neither Show_Balance_Nte
            // nor Show_Balance_Extra is set.
            var lblWidth = contentWidth;
            // Show_Balance_Nte wins over Show_Balance_Extra; the branches differ only in
            // subtracting extra_space or extra_space_Xtra.
            if (report.Show_Balance_Nte)
            {
                ((XRLabel)reportHeaderBand.Controls["lbl_Balance_Nte"]).Left = contentWidth - view_Balance_Nte_Width;
                ((XRLabel)reportHeaderBand.Controls["lblValue_Balance_Nte"]).Left = contentWidth - view_Balance_Nte_Width;
                ((XRLabel)reportHeaderBand.Controls["lbl_Extra"]).Left = contentWidth - view_Balance_Nte_Width - view_Balance_Xtra_Width;
                ((XRLabel)reportHeaderBand.Controls["lblValue_Extra"]).Left = contentWidth - view_Balance_Nte_Width - view_Balance_Xtra_Width;
                var x = ((XRLabel)reportHeaderBand.Controls["lblValue_Balance"]);
                // For example, with contentWidth 700, widths 100 and 80, and extra_space 20, Left
                // becomes 500, which becomes lblWidth.
                x.Left = contentWidth - view_Balance_Nte_Width - view_Balance_Xtra_Width - extra_space;
                lblWidth = x.Left;
            }
            else if (report.Show_Balance_Extra)
            {
                ((XRLabel)reportHeaderBand.Controls["lbl_Balance_Nte"]).Left = contentWidth - view_Balance_Nte_Width;
                ((XRLabel)reportHeaderBand.Controls["lblValue_Balance_Nte"]).Left = contentWidth - view_Balance_Nte_Width;
                ((XRLabel)reportHeaderBand.Controls["lbl_Extra"]).Left = contentWidth - view_Balance_Nte_Width - view_Balance_Xtra_Width;
                ((XRLabel)reportHeaderBand.Controls["lblValue_Extra"]).Left = contentWidth - view_Balance_Nte_Width - view_Balance_Xtra_Width;
                var x = ((XRLabel)reportHeaderBand.Controls["lblValue_Balance"]);
                x.Left = contentWidth - view_Balance_Nte_Width - view_Balance_Xtra_Width - extra_space_Xtra;
                lblWidth = x.Left;
            }
            // Runs after the branch above and overwrites the shared labels, now measuring from
            // lblWidth; with lblWidth 500 and those widths, lblValue_Balance_Nte moves to 400,
            // lblValue_Extra and lblValue_Balance to 320, and lbl_Balance sits label_space further
            // left.
            if (report.Show_Balance)
            {
                ((XRLabel)reportHeaderBand.Controls["lblValue_Balance_Nte"]).Left = lblWidth - view_Balance_Nte_Width;
                ((XRLabel)reportHeaderBand.Controls["lblValue_Extra"]).Left = lblWidth - view_Balance_Nte_Width - view_Balance_Xtra_Width;
                ((XRLabel)reportHeaderBand.Controls["lblValue_Balance"]).Left = lblWidth - view_Balance_Nte_Width - view_Balance_Xtra_Width;
                ((XRLabel)reportHeaderBand.Controls["lbl_Balance_Nte"]).Left = lblWidth - view_Balance_Nte_Width;
                ((XRLabel)reportHeaderBand.Controls["lbl_Balance"]).Left = lblWidth - view_Balance_Nte_Width - view_Balance_Xtra_Width - label_space;
            }
        }
    }
}
