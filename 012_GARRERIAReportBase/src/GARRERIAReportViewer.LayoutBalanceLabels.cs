/*
 * Lays out the balance figures in the report footer by creating XRLabel controls in
 * reportFooterBand, placed from the right edge given by contentWidth. It first picks the top row:
 * below secondDataTable when that table is visible, a fixed default otherwise, or the bottom of
 * LabelHolder.Label when either Lke flag is set. It also sizes the footer band. Then at most one
 * of the Nte or Extra blocks is drawn flush right, and the plain balance block, when shown, sits
 * directly to its left through ExtralabelLocation. Each block has two rows, each with a value cell
 * and a localized caption, plus a wide leading caption on the first row.
 */
using System;
using DevExpress.XtraReports.UI;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraGrid;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using Support;

namespace GARRERIA.ReportBase 
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        private void LayoutBalanceLabels()
        {

            // location
            int lkeLocation = 855;

            if (secondDataTable.Visible)
            {
                // Leaves a 10-unit gap below the visible table, so the first label row starts
                // under it.
                lkeLocation = secondDataTable.Bottom + 10;
                // The band takes the table's height, not its bottom edge.
                reportFooterBand.Height = secondDataTable.Height;
            }
            else
            {
                // Fixed band height used when the second table is hidden.
                reportFooterBand.Height = 50;
            }



            // Value cells use labelWidth and captions beside them use balLabelWidth. The three
            // 310-wide headers are the leading captions of the Nte, Extra and Balance blocks.
            int labelWidth = 120;
            int balLabelWidth = 120;
            int prefixHeaderWidth = 310;
            int extraHeaderWidth = 310;
            int balanceHeaderWidth = 310;
            // Right edge for the Balance block. It stays at contentWidth, so that block is flush
            // right, unless an Nte or Extra block is drawn and moves it to that block's left edge.
            int ExtralabelLocation = contentWidth;
            int LKELocation = lkeLocation;

            if (report.Show_Lke_Nte)
            {
                // Either flag moves both rows below LabelHolder.Label and overrides the
                // table-based top. Both flags assign the same value, so the order of these two
                // checks does not matter.
                LKELocation = LabelHolder.Label.Bottom;
            }

            if (report.Show_Lke)
            {
                LKELocation = LabelHolder.Label.Bottom;
            }

            //Add Ending Balance Label
            if (report.Show_Balance_Nte)
            {
                // First-row value cell of the Nte block, in the rightmost column.
                XRLabel lbValue3 = new XRLabel();
                lbValue3.Name = "celNteValCProxy";
                // Debit mode shows only a positive balance here. Credit mode shows the balance as
                // it is, whatever its sign, and any other mode leaves this cell empty. The
                // second-row cell below takes the complementary case.
                if (report.ReportDebitCredit == EnmVar.varDebit)
                {
                    if (report.EndingBalanceNte > 0)
                    {
                        lbValue3.Text = ConvertToText(report.EndingBalanceNte);
                    }
                    else
                    {
                        lbValue3.Text = string.Empty;
                    }
                }
                else
                {
                    if (report.ReportDebitCredit == EnmVar.varCredit)
                    {
                        lbValue3.Text = ConvertToText(report.EndingBalanceNte);
                    }
                    else
                    {
                        lbValue3.Text = string.Empty;
                    }
                }

                reportFooterBand.Controls.Add(lbValue3);
                // With contentWidth 1500, the value column starts at 1380, the caption column at
                // 1260 and the leading caption at 950.
                lbValue3.Left = contentWidth - labelWidth;
                lbValue3.Top = LKELocation;
                lbValue3.Width = labelWidth;
                ApplySubtitleStyle(lbValue3);
                lbValue3.TextAlignment = TextAlignment.MiddleRight;

                // Second-row value cell. It is filled exactly when the first-row cell is empty, so
                // only one row of the pair carries a figure.
                XRLabel lbValue       = new XRLabel();
                lbValue.Name = "celNteValRProxy";
                if (report.ReportDebitCredit == EnmVar.varDebit)
                {
                    if (report.EndingBalanceNte > 0)
                    {
                        lbValue.Text = String.Empty;
                    }
                    else
                    {
                        // The balance is negated so a zero or negative debit-side amount prints as
                        // a positive figure. For example, EndingBalanceNte = -250 in debit mode
                        // leaves the first row empty and puts ConvertToText(250) here.
                        lbValue.Text = ConvertToText((report.EndingBalanceNte * -1));
                    }
                }
                else
                {
                    if (report.ReportDebitCredit == EnmVar.varCredit)
                    {
                        lbValue.Text = String.Empty;
                    }
                    else
                    {
                        // In credit mode this cell is empty. In any other mode this branch runs
                        // for every balance, so a value of 80 prints as ConvertToText(-80).
                        lbValue.Text = ConvertToText((report.EndingBalanceNte * -1));
                    }
                }
               
                reportFooterBand.Controls.Add(lbValue);
                lbValue.Left = contentWidth - labelWidth;
                // The second row is offset by the first value cell's height as it stands after its
                // own styling, so both columns share the same row pitch.
                lbValue.Top = LKELocation + lbValue3.Height;
                lbValue.Width = labelWidth;
                ApplySubtitleStyle(lbValue);
                lbValue.TextAlignment = TextAlignment.MiddleRight;

                XRLabel lbTag = new XRLabel();
                lbTag.Name = "celNteTagR";
                // The cast throws if garreriaMain is not a GARRERIAMainBase.
                lbTag.Text = garreriaMain.MsgManager.Localize("PREVIOUS_BALANCE");
                reportFooterBand.Controls.Add(lbTag);
                // Caption column directly left of the value column, on the same row as the first
                // value.
                lbTag.Left = contentWidth - labelWidth - balLabelWidth;
                lbTag.Top = LKELocation;
                lbTag.Width = balLabelWidth;
                lbTag.TextAlignment = TextAlignment.MiddleLeft; 
                ApplySubtitleStyle(lbTag);


                XRLabel lbTag1 = new XRLabel();
                lbTag1.Name = "celNteTagL";
                lbTag1.Text = garreriaMain.MsgManager.Localize("PREVIOUS_BALANCE_FOR");
                reportFooterBand.Controls.Add(lbTag1);
                // Second-row caption, aligned under lbTag using the same row offset as the second
                // value cell.
                lbTag1.Left = contentWidth - labelWidth - balLabelWidth;
                lbTag1.Top = LKELocation + lbValue3.Height;
                lbTag1.Width = balLabelWidth;
                lbTag1.TextAlignment = TextAlignment.MiddleLeft;
                ApplySubtitleStyle(lbTag1);


                XRLabel lbTag2 = new XRLabel();
                lbTag2.Name = "celNteTagResult";
                lbTag2.Text = garreriaMain.MsgManager.Localize("PREVIOUS_BALANCE_BEFORE");
                reportFooterBand.Controls.Add(lbTag2);
                // The leading caption exists only on the first row and extends prefixHeaderWidth
                // further left. With contentWidth 1500, it spans 950 to 1260.
                lbTag2.Left = contentWidth - labelWidth - balLabelWidth - prefixHeaderWidth;
                lbTag2.Top = LKELocation;
                lbTag2.Width = prefixHeaderWidth;
                lbTag2.TextAlignment = TextAlignment.MiddleLeft;
                ApplySubtitleStyle(lbTag2);

                // Records this block's left edge, so the Balance block is laid out immediately to
                // its left instead of overlapping it.
                ExtralabelLocation = lbTag2.Left;
            }
            else if (report.Show_Balance_Extra)
            {
                #region "Extra"


                // Extra block, drawn only when Show_Balance_Nte is false. It repeats the Nte
                // layout with EndingBalanceExtra, the same debit/credit split and extraHeaderWidth
                // for the leading caption.
                XRLabel lbValue1 = new XRLabel();
                lbValue1.Name = "celExtraValC";
                if (report.ReportDebitCredit == EnmVar.varDebit)
                {
                    if (report.EndingBalanceExtra > 0)
                    {
                        lbValue1.Text = ConvertToText(report.EndingBalanceExtra);
                    }
                    else
                    {
                        lbValue1.Text = string.Empty;
                    }
                }
                else
                {
                    if (report.ReportDebitCredit == EnmVar.varCredit)
                    {
                        lbValue1.Text = ConvertToText(report.EndingBalanceExtra);
                    }
                    else
                    {
                        lbValue1.Text = string.Empty;
                    }
                }

                reportFooterBand.Controls.Add(lbValue1);
                lbValue1.Left = contentWidth - labelWidth;
                lbValue1.Top = LKELocation;
                lbValue1.Width = labelWidth;
                ApplySubtitleStyle(lbValue1);
                lbValue1.TextAlignment = TextAlignment.MiddleRight;

                XRLabel lbValue       = new XRLabel();
                lbValue.Name = "celExtraValR";
                // Complementary to lbValue1. In debit mode a positive balance leaves this cell
                // empty, and a zero or negative balance prints negated.
                if (report.ReportDebitCredit == EnmVar.varDebit)
                {
                    if (report.EndingBalanceExtra > 0)
                    {
                        lbValue.Text = String.Empty;
                    }
                    else
                    {
                        lbValue.Text = ConvertToText((report.EndingBalanceExtra * -1));
                    }
                }
                else
                {
                    if (report.ReportDebitCredit == EnmVar.varCredit)
                    {
                        lbValue.Text = String.Empty;
                    }
                    else
                    {
                        lbValue.Text = ConvertToText((report.EndingBalanceExtra * -1));
                    }
                }


                reportFooterBand.Controls.Add(lbValue);
                lbValue.Left = contentWidth - labelWidth;
                // Same row pitch rule as the Nte block: the first value cell's height sets the
                // second row's top.
                lbValue.Top = LKELocation + lbValue1.Height;
                lbValue.Width = labelWidth;
                ApplySubtitleStyle(lbValue);
                lbValue.TextAlignment = TextAlignment.MiddleRight;

                XRLabel lbTag = new XRLabel();
                lbTag.Name = "celExtraTagR";
                lbTag.Text = garreriaMain.MsgManager.Localize("PREVIOUS_BALANCE");
                reportFooterBand.Controls.Add(lbTag);
                lbTag.Left = contentWidth - labelWidth - balLabelWidth;
                lbTag.Top = LKELocation;
                lbTag.Width = balLabelWidth;
                lbTag.TextAlignment = TextAlignment.MiddleLeft; 
                ApplySubtitleStyle(lbTag);


                XRLabel lbTag1 = new XRLabel();
                lbTag1.Name = "celExtraTagL";
                lbTag1.Text = garreriaMain.MsgManager.Localize("PREVIOUS_BALANCE_FOR");
                reportFooterBand.Controls.Add(lbTag1);
                lbTag1.Left = contentWidth - labelWidth - balLabelWidth;
                lbTag1.Top = LKELocation + lbValue1.Height;
                lbTag1.Width = balLabelWidth;
                lbTag1.TextAlignment = TextAlignment.MiddleLeft;
                ApplySubtitleStyle(lbTag1);


                XRLabel lbTag2 = new XRLabel();
                lbTag2.Name = "celExtraTagResult";
                lbTag2.Text = garreriaMain.MsgManager.Localize("PREVIOUS_BALANCE_BEFORE");
                reportFooterBand.Controls.Add(lbTag2);
                // With contentWidth 1500, the leading caption spans 950 to 1260, the same as the
                // Nte block's, because both header widths are 310.
                lbTag2.Left = contentWidth - labelWidth - balLabelWidth - extraHeaderWidth;
                lbTag2.Top = LKELocation;
                lbTag2.Width = extraHeaderWidth;
                lbTag2.TextAlignment = TextAlignment.MiddleLeft;
                ApplySubtitleStyle(lbTag2);

                // Hands the Extra block's left edge to the Balance block below.
                ExtralabelLocation = lbTag2.Left;

                #endregion
            }

            //Add Ending Balance Label
            if (report.Show_Balance)
            {
                // The Balance block is checked on its own, not as part of the Nte/Extra choice, so
                // it can appear together with either of them. It shares their row tops, which puts
                // the blocks side by side.
                XRLabel lbValue2 = new XRLabel();
                lbValue2.Name = "celBalValC";
                // Uses the same sign split as the other blocks, applied to report.EndingBalance.
                if (report.ReportDebitCredit == EnmVar.varDebit)
                {
                    if (report.EndingBalance > 0)
                    {
                        lbValue2.Text = ConvertToText(report.EndingBalance);
                    }
                    else
                    {
                        lbValue2.Text = string.Empty;
                    }
                }
                else
                {
                    if (report.ReportDebitCredit == EnmVar.varCredit)
                    {
                        lbValue2.Text = ConvertToText(report.EndingBalance);
                    }
                    else
                    {
                        lbValue2.Text = string.Empty;
                    }
                }
                
                reportFooterBand.Controls.Add(lbValue2);
                // Placed relative to ExtralabelLocation instead of contentWidth. When an Nte or
                // Extra block with left edge 950 is present, this value column starts at 830.
                lbValue2.Left = ExtralabelLocation - labelWidth;
                lbValue2.Top = LKELocation;
                lbValue2.Width = labelWidth;
                ApplySubtitleStyle(lbValue2);
                lbValue2.TextAlignment = TextAlignment.MiddleRight;

                XRLabel lbValue = new XRLabel();
                lbValue.Name = "celBalValR";
                if (report.ReportDebitCredit == EnmVar.varDebit)
                {
                    if (report.EndingBalance > 0)
                    {
                        lbValue.Text = string.Empty;
                    }
                    else
                    {
                        // Zero or negative debit balances move to the second row with their sign
                        // flipped. For example, EndingBalance = 0 shows ConvertToText(0) here and
                        // leaves the first row empty.
                        lbValue.Text = ConvertToText((report.EndingBalance * -1));
                    }
                }
                else
                {
                    if (report.ReportDebitCredit == EnmVar.varCredit)
                    {
                        lbValue.Text = string.Empty;
                    }
                    else
                    {
                        lbValue.Text = ConvertToText((report.EndingBalance * -1));
                    }
                }

                reportFooterBand.Controls.Add(lbValue);
                lbValue.Left = ExtralabelLocation - labelWidth;
                // Second row, offset by lbValue2's height, so it lines up with the second rows of
                // any block to the right.
                lbValue.Top = LKELocation + lbValue2.Height;
                lbValue.Width = labelWidth;
                ApplySubtitleStyle(lbValue);
                lbValue.TextAlignment = TextAlignment.MiddleRight;

                XRLabel lbTag = new XRLabel();
                lbTag.Name = "celBalValR";
                lbTag.Text = garreriaMain.MsgManager.Localize("PREVIOUS_BALANCE");
                reportFooterBand.Controls.Add(lbTag);
                // Continuing the 950 example, this caption column starts at 710.
                lbTag.Left = ExtralabelLocation - labelWidth - balLabelWidth;
                lbTag.Top = LKELocation;
                lbTag.Width = balLabelWidth;
                lbTag.TextAlignment = TextAlignment.MiddleLeft;
                ApplySubtitleStyle(lbTag);


                XRLabel lbTag1 = new XRLabel();
                lbTag1.Name = "celBalTagL";
                lbTag1.Text = garreriaMain.MsgManager.Localize("PREVIOUS_BALANCE_FOR");
                reportFooterBand.Controls.Add(lbTag1);
                // Second-row caption of the Balance block, stacked under lbTag at the same offset
                // as lbValue.
                lbTag1.Left = ExtralabelLocation - labelWidth - balLabelWidth;
                lbTag1.Top = LKELocation + lbValue2.Height;
                lbTag1.Width = balLabelWidth;
                lbTag1.TextAlignment = TextAlignment.MiddleLeft;
                ApplySubtitleStyle(lbTag1);


                XRLabel lbTag2 = new XRLabel();
                lbTag2.Name = "celBalTagResult";
                // The leading caption uses the ENDING_BALANCE_BEFORE key, not
                // PREVIOUS_BALANCE_BEFORE.
                lbTag2.Text = garreriaMain.MsgManager.Localize("ENDING_BALANCE_BEFORE");
                reportFooterBand.Controls.Add(lbTag2);
                // Continuing the 950 example, the leading caption starts at 950 - 120 - 120 - 310
                // = 400. With no Nte or Extra block and contentWidth 1500, it starts at 950.
                lbTag2.Left = ExtralabelLocation - labelWidth - balLabelWidth - balanceHeaderWidth;
                lbTag2.Top = LKELocation;
                lbTag2.Width = balanceHeaderWidth;
                lbTag2.TextAlignment = TextAlignment.MiddleLeft;
                ApplySubtitleStyle(lbTag2);
            }

        }
    }
}
