/*
 * Applies the shared report object's per-section text settings to the header, subtitle, comment
 * and footer labels, and handles the five group header bands. Each style method sets the label's
 * colour from a colour name, then builds a new Font from the section's font name and size. The
 * style string picks Regular, Bold or Italic by comparison with the GARRERIAGlobalVariables
 * constants. The group methods walk Group_Field indices 0 to 4 and act only on entries that are
 * not blank after trimming.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA;
using GARRERIA.Tools;
using System.Drawing;
using DevExpress.XtraBars;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIA.Tools.GARRERIAReportViewerBase
    {
        #region Private Methods

        /// <summary>
        /// Sets fonts and style for the xrlFooter object.
        /// </summary>
        private void ApplyFooterStyle(XRLabel xrlFooter)
        {
            // Any exception inside the try is swallowed. If the colour is set and the Font
            // constructor then throws, the new colour stays and the old font is kept.
            try
            {
                // Color.FromName does not throw on an unrecognised name, so a bad colour name is
                // not caught here.
                xrlFooter.ForeColor = Color.FromName(report.Footer_Font_Color);
                string l_FooterStyle = report.Footer_Font_Style;
                // A style string that matches none of the three constants, including null, falls
                // through to the final else and gives Regular.
                if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_NORMAL)
                {
                    // The Font constructor throws ArgumentException when the size is zero or
                    // negative, which the catch absorbs and leaves the label's font unchanged.
                    xrlFooter.Font = new Font(report.Footer_Font_Name, report.Footer_Font_Size, FontStyle.Regular);
                }
                else if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_BOLD)
                {
                    xrlFooter.Font = new Font(report.Footer_Font_Name, report.Footer_Font_Size, FontStyle.Bold);
                }
                else if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_ITALIC)
                {
                    xrlFooter.Font = new Font(report.Footer_Font_Name, report.Footer_Font_Size, FontStyle.Italic);
                }
                else
                {
                    xrlFooter.Font = new Font(report.Footer_Font_Name, report.Footer_Font_Size, FontStyle.Regular);
                }

            }
            catch { }
        }

        /// <summary>
        /// Sets fonts and style for the xrlComment object.
        /// </summary>
        private void ApplyCommentStyle(XRLabel xrlComment)
        {
            try
            {
                // Follows the same steps as ApplyFooterStyle, but reads the Comment_* settings.
                xrlComment.ForeColor = Color.FromName(report.Comment_Font_Color);
                string l_FooterStyle = report.Comment_Font_Style;
                if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_NORMAL)
                {
                    xrlComment.Font = new Font(report.Comment_Font_Name, report.Comment_Font_Size, FontStyle.Regular);
                }
                else if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_BOLD)
                {
                    xrlComment.Font = new Font(report.Comment_Font_Name, report.Comment_Font_Size, FontStyle.Bold);
                }
                else if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_ITALIC)
                {
                    xrlComment.Font = new Font(report.Comment_Font_Name, report.Comment_Font_Size, FontStyle.Italic);
                }
                else
                {
                    xrlComment.Font = new Font(report.Comment_Font_Name, report.Comment_Font_Size, FontStyle.Regular);
                }

            }
            catch { }
        }

        /// <summary>
        /// Sets fonts and style for the xrlHeader object.
        /// </summary>
        private void ApplyHeaderStyle(XRLabel xrlHeader)
        {
            try
            {
                xrlHeader.ForeColor = Color.FromName(report.Header_Font_Color);

                // Only the header gets a forced MiddleCenter alignment; the other labels keep
                // whatever alignment they already have.
                xrlHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

                // Despite its name, the local holds the header's style, not the footer's.
                string l_FooterStyle = report.Header_Font_Style;
                if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_NORMAL)
                {
                    xrlHeader.Font = new Font(report.Header_Font_Name, report.Header_Font_Size, FontStyle.Regular);
                }
                else if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_BOLD)
                {
                    xrlHeader.Font = new Font(report.Header_Font_Name, report.Header_Font_Size, FontStyle.Bold);
                }
                else if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_ITALIC)
                {
                    xrlHeader.Font = new Font(report.Header_Font_Name, report.Header_Font_Size, FontStyle.Italic);
                }
                else
                {
                    xrlHeader.Font = new Font(report.Header_Font_Name, report.Header_Font_Size, FontStyle.Regular);
                }

            }
            catch { }
        }

        /// <summary>
        /// Sets fonts and style for the xrlSubtitle object.
        /// </summary>
        private void ApplySubtitleStyle(XRLabel xrlSubtitle)
        {
            try
            {
                // Colour and style choice match the other sections; only the size differs below.
                xrlSubtitle.ForeColor = Color.FromName(report.Subtitle_Font_Color);
                string l_FooterStyle = report.Subtitle_Font_Style;
                if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_NORMAL)
                {
                    // The subtitle is drawn one point smaller than configured. A
                    // Subtitle_Font_Size of 10 gives 9, and a size of 1 gives 0, which makes Font
                    // throw so the subtitle keeps its old font.
                    xrlSubtitle.Font = new Font(report.Subtitle_Font_Name,
                        report.Subtitle_Font_Size - 1, FontStyle.Regular);
                }
                else if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_BOLD)
                {
                    xrlSubtitle.Font = new Font(report.Subtitle_Font_Name,
                        report.Subtitle_Font_Size - 1, FontStyle.Bold);
                }
                else if (l_FooterStyle == GARRERIAGlobalVariables.FTSFONT_ITALIC)
                {
                    xrlSubtitle.Font = new Font(report.Subtitle_Font_Name,
                        report.Subtitle_Font_Size - 1, FontStyle.Italic);
                }
                else
                {
                    xrlSubtitle.Font = new Font(report.Subtitle_Font_Name,
                        report.Subtitle_Font_Size - 1, FontStyle.Regular);
                }

            }
            catch { }
        }

        /// <summary>
        /// Show/hide the group header band according the group fields in the GARRERIAReport.
        /// </summary>
        private void UpdateGroupHeaderVisibility()
        {
            // The count of five is fixed, so Group_Field must hold at least five entries, each
            // non-null for Trim. A field of only spaces counts as unset.
            for (int i = 0; i < 5; i = i + 1)
            {
                if (report.Group_Field[i].Trim() != string.Empty)
                {
                    // Column building is done only for set fields; their band's Visible flag is
                    // left as it is.
                    BuildGroupColumns(i);
                }
                else
                {
                    // The switch maps each index to its band, GroupHeader0 to GroupHeader4. This
                    // method only ever sets Visible to false and never to true.
                    switch (i)
                    {
                        case 0:
                            GroupHeader0.Visible = false;
                            break;
                        case 1:
                            GroupHeader1.Visible = false;
                            break;
                        case 2:
                            GroupHeader2.Visible = false;
                            break;
                        case 3:
                            GroupHeader3.Visible = false;
                            break;
                        case 4:
                            GroupHeader4.Visible = false;
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Lays out the row of every group field that is set.
        /// </summary>
        private void ProcessGroupFields()
        {
            // Uses the same trimmed-blank test as UpdateGroupHeaderVisibility, so both methods act
            // on the same set of group indices.
            for (int i = 0; i < 5; i = i + 1)
            {
                if (report.Group_Field[i].Trim() != string.Empty)
                {
                    // Unset indices are skipped entirely here; their bands are not touched.
                    LayoutGroupRow(i);
                }
            }
        }
        #endregion //Private Methods
    }
}
