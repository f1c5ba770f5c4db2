/*
 * Builds the opening-balance block in the report header. It adds up to two groups of labels, each
 * three columns wide, under an existing header control. The group for one sub-balance is picked by
 * Show_Balance_Nte, or failing that Show_Balance_Extra. It is right-aligned to contentWidth and
 * leaves its left edge in xposition. The group for the overall balance, added when Show_Balance is
 * set, is then right-aligned to that edge. Each group has two rows; which row shows a balance
 * depends on ReportDebitCredit and on the balance's sign.
 */
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Systems;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Tools;
using Support;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer: GARRERIAReportViewerBase
    {
        #region Balance
        /// <summary>
        /// Each group has three columns placed right to left: the amounts (width_base), the row
        /// captions (width_caption), and a heading (width_nte, width_extra or width_total). Labels
        /// are added to reportHeaderBand.Controls, and the index returned by Add is used to
        /// position each one. Calling this twice adds a second set of labels rather than replacing
        /// the first.
        /// </summary>
        private void AddBalanceLabels2()
        {
            // Both rows hang from the bottom edge of a control found by name in the header band.
            // That control must already be in the band before this runs.
            int bottom = reportHeaderBand.Controls[StringPool.ReadPooledString(47385)].Bottom;
            // The five column widths are read once and shared by all three groups, so the amount
            // and caption columns line up from group to group.
            int width_base = EmbeddedData.ReadInt(27376);
            int width_caption = EmbeddedData.ReadInt(27380);
            int width_nte = EmbeddedData.ReadInt(27384);
            int width_extra = EmbeddedData.ReadInt(27388);
            int width_total = EmbeddedData.ReadInt(27392);

            // This is the right edge for the overall-balance group. It stays at contentWidth when
            // no sub-balance group is drawn. Otherwise it moves to that group's left edge, so the
            // overall group sits directly to its left.
            int xposition = contentWidth;

            // Only one sub-balance group is ever drawn. If both flags are set, the Nte branch wins
            // and the Extra flag is ignored.
            if (report.Show_Balance_Nte)
            {
                #region Nte
                XRLabel MF1 = new XRLabel();
                MF1.Name = StringPool.ReadPooledString(47873);
                // How the balance is split between the two amount rows depends on the
                // ReportDebitCredit mode. In the first mode, a positive balance goes in the upper
                // row. In the second mode, the upper row always gets the balance, sign included.
                // In any other mode, the upper row stays empty.
                if (report.ReportDebitCredit == StringPool.ReadPooledString(48630))
                {
                    if (report.BeginningBalanceNte > 0)
                    { MF1.Text = ConvertToText(report.BeginningBalanceNte); }
                    else
                    { MF1.Text = string.Empty; }
                }
                else if (report.ReportDebitCredit == StringPool.ReadPooledString(14556))
                { MF1.Text = ConvertToText(report.BeginningBalanceNte); }
                else
                { MF1.Text = string.Empty; }
                int IndexMF1 = reportHeaderBand.Controls.Add(MF1);
                // The amount column touches the right edge. For example, with contentWidth 700 and
                // width_base 100, it spans 600 to 700.
                reportHeaderBand.Controls[IndexMF1].Left = contentWidth - width_base;
                reportHeaderBand.Controls[IndexMF1].Top = bottom;
                reportHeaderBand.Controls[IndexMF1].Width = width_base;
                ApplySubtitleStyle(MF1);
                reportHeaderBand.Controls[IndexMF1].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27396);


                // The lower row mirrors the upper one. In the first mode it shows the negated
                // balance when the balance is zero or less: -250 shows as ConvertToText(250), and
                // 0 shows as ConvertToText(0). In the second mode it is always empty. In any other
                // mode it always shows the negated balance, so a positive balance appears with a
                // minus sign.
                XRLabel MF2 = new XRLabel();
                MF2.Name = StringPool.ReadPooledString(47922);
                if (report.ReportDebitCredit == StringPool.ReadPooledString(48630))
                {
                    if (report.BeginningBalanceNte > 0)
                    { MF2.Text = string.Empty; }
                    else
                    { MF2.Text = ConvertToText(report.BeginningBalanceNte * -1); }
                }
                else if (report.ReportDebitCredit == StringPool.ReadPooledString(14556))
                { MF2.Text = string.Empty; }
                else
                { MF2.Text = ConvertToText(report.BeginningBalanceNte * -1); }
                int IndexMF2 = reportHeaderBand.Controls.Add(MF2);

                reportHeaderBand.Controls[IndexMF2].Left = contentWidth - width_base;
                // The lower row is offset by the upper amount label's height. Its label must
                // therefore be added before this line reads that height.
                reportHeaderBand.Controls[IndexMF2].Top = bottom + reportHeaderBand.Controls[IndexMF1].Height;
                reportHeaderBand.Controls[IndexMF2].Width = width_base;
                ApplySubtitleStyle(MF2);
                reportHeaderBand.Controls[IndexMF2].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27400);

                // The caption labels carry localized text, so their content follows the MsgManager
                // language, not the balance. Both groups use the same two caption keys.
                XRLabel CF1 = new XRLabel();
                CF1.Name = StringPool.ReadPooledString(47971);
                CF1.Text = garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643));
                int IndexCF1 = reportHeaderBand.Controls.Add(CF1);
                // The caption column sits directly left of the amounts. With the sample numbers
                // above and width_caption 80, it spans 520 to 600.
                reportHeaderBand.Controls[IndexCF1].Left = contentWidth - width_base - width_caption;
                reportHeaderBand.Controls[IndexCF1].Top = bottom;
                reportHeaderBand.Controls[IndexCF1].Width = width_caption;
                reportHeaderBand.Controls[IndexCF1].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27404);
                ApplySubtitleStyle(CF1);

                XRLabel CF2 = new XRLabel();
                CF2.Name = StringPool.ReadPooledString(48030);
                CF2.Text = garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656));
                int IndexCF2 = reportHeaderBand.Controls.Add(CF2);
                reportHeaderBand.Controls[IndexCF2].Left = contentWidth - width_base - width_caption;
                // The caption rows use the upper amount label's height, so each caption lines up
                // with its amount row.
                reportHeaderBand.Controls[IndexCF2].Top = bottom + reportHeaderBand.Controls[IndexMF1].Height;
                reportHeaderBand.Controls[IndexCF2].Width = width_caption;
                reportHeaderBand.Controls[IndexCF2].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27408);
                ApplySubtitleStyle(CF2);

                // The heading label sits only on the upper row and names the group. The Nte and
                // Extra groups use different localized keys here.
                XRLabel NTF = new XRLabel();
                NTF.Name = StringPool.ReadPooledString(48089);
                NTF.Text = garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48669));
                int IndexNTF = reportHeaderBand.Controls.Add(NTF);
                // The heading takes the leftmost column. Continuing the example with width_nte
                // 120, it spans 400 to 520.
                reportHeaderBand.Controls[IndexNTF].Left = contentWidth - width_base - width_caption - width_nte;
                reportHeaderBand.Controls[IndexNTF].Top = bottom;
                reportHeaderBand.Controls[IndexNTF].Width = width_nte;
                reportHeaderBand.Controls[IndexNTF].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27412);
                ApplySubtitleStyle(NTF);
                // The heading's left edge becomes the right edge of the overall-balance group. In
                // the example that is 400.
                xposition = reportHeaderBand.Controls[IndexNTF].Left;
                #endregion
            }
            else if (report.Show_Balance_Extra)
            {
                #region Extra
                // This mirrors the Nte group in layout and splitting, but uses
                // BeginningBalanceExtra, its own label names and its own alignment values.
                XRLabel MF1 = new XRLabel();
                MF1.Name = StringPool.ReadPooledString(48132);
                // The same three-way mode test as in the Nte group applies here to
                // BeginningBalanceExtra.
                if (report.ReportDebitCredit == StringPool.ReadPooledString(48630))
                {
                    if (report.BeginningBalanceExtra > 0)
                    { MF1.Text = ConvertToText(report.BeginningBalanceExtra); }
                    else
                    { MF1.Text = string.Empty; }
                }
                else if (report.ReportDebitCredit == StringPool.ReadPooledString(14556))
                { MF1.Text = ConvertToText(report.BeginningBalanceExtra); }
                else
                { MF1.Text = string.Empty; }
                int IndexMF1 = reportHeaderBand.Controls.Add(MF1);
                reportHeaderBand.Controls[IndexMF1].Left = contentWidth - width_base;
                reportHeaderBand.Controls[IndexMF1].Top = bottom;
                reportHeaderBand.Controls[IndexMF1].Width = width_base;
                ApplySubtitleStyle(MF1);
                reportHeaderBand.Controls[IndexMF1].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27416);


                // The lower row follows the same sign rule as in the Nte group: in the first mode
                // it is filled only when the balance is zero or less.
                XRLabel MF2 = new XRLabel();
                MF2.Name = StringPool.ReadPooledString(48185);
                if (report.ReportDebitCredit == StringPool.ReadPooledString(48630))
                {
                    if (report.BeginningBalanceExtra > 0)
                    { MF2.Text = string.Empty; }
                    else
                    { MF2.Text = ConvertToText(report.BeginningBalanceExtra * -1); }
                }
                else if (report.ReportDebitCredit == StringPool.ReadPooledString(14556))
                { MF2.Text = string.Empty; }
                else
                { MF2.Text = ConvertToText(report.BeginningBalanceExtra * -1); }
                int IndexMF2 = reportHeaderBand.Controls.Add(MF2);
                reportHeaderBand.Controls[IndexMF2].Left = contentWidth - width_base;
                reportHeaderBand.Controls[IndexMF2].Top = bottom + reportHeaderBand.Controls[IndexMF1].Height;
                reportHeaderBand.Controls[IndexMF2].Width = width_base;
                ApplySubtitleStyle(MF2);
                reportHeaderBand.Controls[IndexMF2].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27420);


                // The captions reuse the same localized keys as the Nte group. Only the control
                // names and alignments differ.
                XRLabel CF1 = new XRLabel();
                CF1.Name = StringPool.ReadPooledString(48238);
                CF1.Text = garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643));
                int IndexCF1 = reportHeaderBand.Controls.Add(CF1);
                reportHeaderBand.Controls[IndexCF1].Left = contentWidth - width_base - width_caption;
                reportHeaderBand.Controls[IndexCF1].Top = bottom;
                reportHeaderBand.Controls[IndexCF1].Width = width_caption;
                reportHeaderBand.Controls[IndexCF1].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27424);
                ApplySubtitleStyle(CF1);

                XRLabel CF2 = new XRLabel();
                CF2.Name = StringPool.ReadPooledString(48301);
                CF2.Text = garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656));
                int IndexCF2 = reportHeaderBand.Controls.Add(CF2);
                reportHeaderBand.Controls[IndexCF2].Left = contentWidth - width_base - width_caption;
                reportHeaderBand.Controls[IndexCF2].Top = bottom + reportHeaderBand.Controls[IndexMF1].Height;
                reportHeaderBand.Controls[IndexCF2].Width = width_caption;
                reportHeaderBand.Controls[IndexCF2].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27428);
                ApplySubtitleStyle(CF2);


                XRLabel NTF = new XRLabel();
                NTF.Name = StringPool.ReadPooledString(48364);
                NTF.Text = garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48684));
                int IndexNTF = reportHeaderBand.Controls.Add(NTF);
                // The heading width here is width_extra, so the group's total width can differ
                // from the Nte group's.
                reportHeaderBand.Controls[IndexNTF].Left = contentWidth - width_base - width_caption - width_extra;
                reportHeaderBand.Controls[IndexNTF].Top = bottom;
                reportHeaderBand.Controls[IndexNTF].Width = width_extra;
                reportHeaderBand.Controls[IndexNTF].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27432);
                ApplySubtitleStyle(NTF);
                // As in the Nte branch, this hands the group's left edge to the overall-balance
                // group.
                xposition = reportHeaderBand.Controls[IndexNTF].Left;
                #endregion
            }

            // This is a separate test, not an else. The overall balance can appear alongside
            // either sub-balance group or on its own.
            if (report.Show_Balance)
            {
                #region Total
                // This group is laid out from xposition instead of contentWidth. With a
                // sub-balance group at 400, this amount column spans 300 to 400.
                XRLabel MF1 = new XRLabel();
                MF1.Name = StringPool.ReadPooledString(48411);
                // BeginningBalance goes through the same mode and sign test as the sub-balances.
                if (report.ReportDebitCredit == StringPool.ReadPooledString(48630))
                {
                    if (report.BeginningBalance > 0)
                    { MF1.Text = ConvertToText(report.BeginningBalance); }
                    else
                    { MF1.Text = string.Empty; }
                }
                else if (report.ReportDebitCredit == StringPool.ReadPooledString(14556))
                { MF1.Text = ConvertToText(report.BeginningBalance); }
                else
                { MF1.Text = string.Empty; }
                int IndexMF1 = reportHeaderBand.Controls.Add(MF1);
                reportHeaderBand.Controls[IndexMF1].Left = xposition - width_base;
                reportHeaderBand.Controls[IndexMF1].Top = bottom;
                reportHeaderBand.Controls[IndexMF1].Width = width_base;
                ApplySubtitleStyle(MF1);
                reportHeaderBand.Controls[IndexMF1].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27436);


                // In the first mode, a zero or negative BeginningBalance is shown here, negated.
                // In any other mode besides the second, this row always shows the negated balance.
                XRLabel MF2 = new XRLabel();
                MF2.Name = StringPool.ReadPooledString(48452);
                if (report.ReportDebitCredit == StringPool.ReadPooledString(48630))
                {
                    if (report.BeginningBalance > 0)
                    { MF2.Text = string.Empty; }
                    else
                    { MF2.Text = ConvertToText(report.BeginningBalance * -1); }
                }
                else if (report.ReportDebitCredit == StringPool.ReadPooledString(14556))
                { MF2.Text = string.Empty; }
                else
                { MF2.Text = ConvertToText(report.BeginningBalance * -1); }
                int IndexMF2 = reportHeaderBand.Controls.Add(MF2);
                reportHeaderBand.Controls[IndexMF2].Left = xposition - width_base;
                // The offset again comes from this group's own upper amount label. It keeps both
                // rows level with the sub-balance group beside it, assuming the labels are the
                // same height.
                reportHeaderBand.Controls[IndexMF2].Top = bottom + reportHeaderBand.Controls[IndexMF1].Height;
                reportHeaderBand.Controls[IndexMF2].Width = width_base;
                ApplySubtitleStyle(MF2);
                reportHeaderBand.Controls[IndexMF2].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27440);

                // These are the same caption keys as the sub-balance groups, placed one caption
                // width left of this group's amounts.
                XRLabel CF1 = new XRLabel();
                CF1.Name = StringPool.ReadPooledString(48493);
                CF1.Text = garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643));
                int IndexCF1 = reportHeaderBand.Controls.Add(CF1);
                reportHeaderBand.Controls[IndexCF1].Left = xposition - width_base - width_caption;
                reportHeaderBand.Controls[IndexCF1].Top = bottom;
                reportHeaderBand.Controls[IndexCF1].Width = width_caption;
                reportHeaderBand.Controls[IndexCF1].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27444);
                ApplySubtitleStyle(CF1);

                XRLabel CF2 = new XRLabel();
                CF2.Name = StringPool.ReadPooledString(48544);
                CF2.Text = garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656));
                int IndexCF2 = reportHeaderBand.Controls.Add(CF2);
                reportHeaderBand.Controls[IndexCF2].Left = xposition - width_base - width_caption;
                reportHeaderBand.Controls[IndexCF2].Top = bottom + reportHeaderBand.Controls[IndexMF1].Height;
                reportHeaderBand.Controls[IndexCF2].Width = width_caption;
                reportHeaderBand.Controls[IndexCF2].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27448);
                ApplySubtitleStyle(CF2);

                // The heading uses its own localized key and width_total. Nothing is done with its
                // left edge afterwards, so this group is always the leftmost balance block.
                XRLabel NTF = new XRLabel();
                NTF.Name = StringPool.ReadPooledString(48595);
                NTF.Text = garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48703));

                int IndexNTF = reportHeaderBand.Controls.Add(NTF);
                // In the example, with width_caption 80 and width_total 150, this heading spans 70
                // to 220. If xposition were small enough, Left could become negative.
                reportHeaderBand.Controls[IndexNTF].Left = xposition - width_base - width_caption - width_total;
                reportHeaderBand.Controls[IndexNTF].Top = bottom;
                reportHeaderBand.Controls[IndexNTF].Width = width_total;
                reportHeaderBand.Controls[IndexNTF].TextAlignment = (TextAlignment)EmbeddedData.ReadInt(27452);
                ApplySubtitleStyle(NTF);
                #endregion
            }
        }
        #endregion
    }
}
