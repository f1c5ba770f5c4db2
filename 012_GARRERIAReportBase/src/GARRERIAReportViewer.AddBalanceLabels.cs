/*
 * Builds the balance lines of a report header as a vertical stack of labels, placed below an
 * existing header control. It runs up to four blocks in a fixed order: the Nte beginning balance,
 * the plain beginning balance, the Nte ending balance and the plain ending balance. Each block is
 * switched on by the report's Show_Balance_Nte or Show_Balance flag. Each block adds two labels,
 * one for a positive amount and one for a negative amount. A shared topPosition carries the next
 * free vertical position from each label to the next, so the stack leaves no gaps whichever flags
 * are on.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using GARRERIA.Tools;

using Support;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {

        /// <summary>
        /// Adds the balance labels to reportHeaderBand, taking text from this.report, localization
        /// from garreriaMain.MsgManager and formatting from ConvertToText and ApplySubtitleStyle.
        /// Each call adds new labels and never removes earlier ones, so a second call adds a second
        /// set.
        /// </summary>
        private void AddBalanceLabels()
        {
            // The stack starts at the bottom edge of a header control looked up by a pooled name,
            // so that control must already be in reportHeaderBand before this runs.
            int topPosition = this.reportHeaderBand.Controls[StringPool.ReadPooledString(47385)].Bottom;
            // One variable is reused for every label; each new XRLabel replaces the reference once
            // the previous label has been added to the band.
            XRLabel lblTotalFooter;

            // First Nte block, for the beginning balance: a label for the positive side and then a
            // label for the negative side.
            if (this.report.Show_Balance_Nte)
            {
                lblTotalFooter = new XRLabel();

                lblTotalFooter.Name = StringPool.ReadPooledString(47873);
                // The amount goes only on the label whose sign matches. A BeginningBalanceNte of
                // 120 gives this label the separator and ConvertToText(120), while the next label
                // gets the other suffix with no amount. A balance of exactly 0 fails both the > 0
                // and the < 0 test, so neither label shows an amount.
                if (this.report.BeginningBalanceNte > 0m)
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48703)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48669)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643)), StringPool.ReadPooledString(37870), this.ConvertToText(this.report.BeginningBalanceNte));
                else
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48703)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48669)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643)), StringPool.ReadPooledString(50821));

                // The label joins the band before its position, width and style are set, and all
                // later labels follow the same order.
                this.reportHeaderBand.Controls.Add(lblTotalFooter);
                lblTotalFooter.Left = EmbeddedData.ReadInt(29440);
                lblTotalFooter.Top = topPosition;
                lblTotalFooter.Width = this.contentWidth;

                this.ApplySubtitleStyle(lblTotalFooter);

                // Alignment is read from EmbeddedData after ApplySubtitleStyle, so this value is
                // the one that stays in effect even if the style also sets alignment.
                lblTotalFooter.TextAlignment = (TextAlignment)EmbeddedData.ReadInt(29444);

                // Moves the next free position to this label's bottom edge, so the following label
                // sits directly under it.
                topPosition = lblTotalFooter.Bottom;

                // Second label of the pair. It uses its own pooled name and a different localized
                // key from the first label.
                lblTotalFooter = new XRLabel();
                lblTotalFooter.Name = StringPool.ReadPooledString(47922);

                // A negative balance is multiplied by -1, so ConvertToText always gets a positive
                // amount here. For example, -75 is shown as 75 on this label, and the choice of
                // label carries the sign.
                if (this.report.BeginningBalanceNte < 0m)
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48703)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48669)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656)), StringPool.ReadPooledString(37870), this.ConvertToText(this.report.BeginningBalanceNte * -1m));
                else
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48703)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48669)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656)), StringPool.ReadPooledString(50821));


                this.reportHeaderBand.Controls.Add(lblTotalFooter);
                lblTotalFooter.Left = EmbeddedData.ReadInt(29508);
                lblTotalFooter.Top = topPosition;
                lblTotalFooter.Width = this.contentWidth;

                this.ApplySubtitleStyle(lblTotalFooter);

                lblTotalFooter.TextAlignment = (TextAlignment)EmbeddedData.ReadInt(29512);

                topPosition = lblTotalFooter.Bottom;
            }

            // Plain beginning-balance block. It has the same two-label layout as the Nte block,
            // but its text has one less localized part. It stacks below the Nte labels when both
            // flags are set.
            if (this.report.Show_Balance)
            {

                lblTotalFooter = new XRLabel();

                lblTotalFooter.Name = StringPool.ReadPooledString(48411);

                // The text is built the same way as in the Nte block without its middle key. A
                // BeginningBalance of 0 again leaves both labels of this pair without an amount.
                if (this.report.BeginningBalance > 0m)
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48703)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643)), StringPool.ReadPooledString(37870), this.ConvertToText(this.report.BeginningBalance));
                else
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48703)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643)), StringPool.ReadPooledString(50821));


                this.reportHeaderBand.Controls.Add(lblTotalFooter);
                lblTotalFooter.Left = EmbeddedData.ReadInt(29540);
                lblTotalFooter.Top = topPosition;
                lblTotalFooter.Width = this.contentWidth;

                this.ApplySubtitleStyle(lblTotalFooter);

                lblTotalFooter.TextAlignment = (TextAlignment)EmbeddedData.ReadInt(29544);

                // topPosition keeps growing across blocks. With both flags set, the four beginning
                // labels stack one under another before any ending label is placed.
                topPosition = lblTotalFooter.Bottom;

                lblTotalFooter = new XRLabel();
                lblTotalFooter.Name = StringPool.ReadPooledString(48452);

                // A BeginningBalance of -40 puts ConvertToText(40) here, while the label above
                // shows only its suffix.
                if (this.report.BeginningBalance < 0m)
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48703)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656)), StringPool.ReadPooledString(37870), this.ConvertToText(this.report.BeginningBalance * -1m));
                else
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48703)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656)), StringPool.ReadPooledString(50821));


                this.reportHeaderBand.Controls.Add(lblTotalFooter);
                lblTotalFooter.Left = EmbeddedData.ReadInt(29572);
                lblTotalFooter.Top = topPosition;
                lblTotalFooter.Width = this.contentWidth;

                this.ApplySubtitleStyle(lblTotalFooter);

                lblTotalFooter.TextAlignment = (TextAlignment)EmbeddedData.ReadInt(29576);

                topPosition = lblTotalFooter.Bottom;
            }



            // Ending-balance blocks start here and repeat the beginning blocks in the same order,
            // Nte first and then plain. They use a different leading localized key,
            // EndingBalanceNte and EndingBalance instead of the beginning values, and their own
            // Left and alignment reads. These labels reuse the pooled names of the matching
            // beginning labels, so the band can hold two controls with the same name.
            if (this.report.Show_Balance_Nte)
            {

                lblTotalFooter = new XRLabel();

                lblTotalFooter.Name = StringPool.ReadPooledString(47873);

                // The sign test is the same as before: a positive EndingBalanceNte shows its
                // amount on this label, and zero or a negative value shows only the suffix.
                if (this.report.EndingBalanceNte > 0m)
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(49403)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48669)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643)), StringPool.ReadPooledString(37870), this.ConvertToText(this.report.EndingBalanceNte));
                else
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(49403)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48669)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643)), StringPool.ReadPooledString(50821));

                this.reportHeaderBand.Controls.Add(lblTotalFooter);
                lblTotalFooter.Left = EmbeddedData.ReadInt(29640);
                lblTotalFooter.Top = topPosition;
                lblTotalFooter.Width = this.contentWidth;

                this.ApplySubtitleStyle(lblTotalFooter);

                lblTotalFooter.TextAlignment = (TextAlignment)EmbeddedData.ReadInt(29644);

                topPosition = lblTotalFooter.Bottom;


                lblTotalFooter = new XRLabel();
                lblTotalFooter.Name = StringPool.ReadPooledString(47922);

                // A negative EndingBalanceNte is shown as its absolute value on this second label.
                // For example, -15.5 is passed to ConvertToText as 15.5.
                if (this.report.EndingBalanceNte < 0m)
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(49403)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48669)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656)), StringPool.ReadPooledString(37870), this.ConvertToText(this.report.EndingBalanceNte * -1m));
                else
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(49403)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48669)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656)), StringPool.ReadPooledString(50821));

                this.reportHeaderBand.Controls.Add(lblTotalFooter);
                lblTotalFooter.Left = EmbeddedData.ReadInt(29708);
                lblTotalFooter.Top = topPosition;
                lblTotalFooter.Width = this.contentWidth;

                this.ApplySubtitleStyle(lblTotalFooter);

                lblTotalFooter.TextAlignment = (TextAlignment)EmbeddedData.ReadInt(29712);

                topPosition = lblTotalFooter.Bottom;

            }

            // Last block, for the plain ending balance. With both flags set, the method adds eight
            // labels in all, each placed at the previous label's bottom edge.
            if (this.report.Show_Balance)
            {

                lblTotalFooter = new XRLabel();

                lblTotalFooter.Name = StringPool.ReadPooledString(48411);

                // Only a strictly positive EndingBalance is printed on this label. Zero gives the
                // text without an amount.
                if (this.report.EndingBalance > 0m)
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(49403)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643)), StringPool.ReadPooledString(37870), this.ConvertToText(this.report.EndingBalance));
                else
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(49403)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48643)), StringPool.ReadPooledString(50821));

                this.reportHeaderBand.Controls.Add(lblTotalFooter);
                lblTotalFooter.Left = EmbeddedData.ReadInt(29740);
                lblTotalFooter.Top = topPosition;
                lblTotalFooter.Width = this.contentWidth;

                this.ApplySubtitleStyle(lblTotalFooter);

                lblTotalFooter.TextAlignment = (TextAlignment)EmbeddedData.ReadInt(29744);

                topPosition = lblTotalFooter.Bottom;


                lblTotalFooter = new XRLabel();
                lblTotalFooter.Name = StringPool.ReadPooledString(48452);

                // Only a strictly negative EndingBalance is printed on this label, after it is
                // turned positive.
                if (this.report.EndingBalance < 0m)
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(49403)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656)), StringPool.ReadPooledString(37870), this.ConvertToText(this.report.EndingBalance * -1m));
                else
                    lblTotalFooter.Text = string.Concat(this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(49403)), StringPool.ReadPooledString(13468), this.garreriaMain.MsgManager.Localize(StringPool.ReadPooledString(48656)), StringPool.ReadPooledString(50821));

                this.reportHeaderBand.Controls.Add(lblTotalFooter);
                lblTotalFooter.Left = EmbeddedData.ReadInt(29772);
                lblTotalFooter.Top = topPosition;
                lblTotalFooter.Width = this.contentWidth;

                this.ApplySubtitleStyle(lblTotalFooter);

                lblTotalFooter.TextAlignment = (TextAlignment)EmbeddedData.ReadInt(29776);

                // The final position is not used after this line. It is kept so that another block
                // could be added below this one the same way.
                topPosition = lblTotalFooter.Bottom;
            }
        }
    }
}
