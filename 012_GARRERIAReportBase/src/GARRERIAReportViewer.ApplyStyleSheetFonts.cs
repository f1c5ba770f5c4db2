/*
 * Copies font name, size, style and color settings from the `report` object onto named entries of
 * the viewer's style sheet, and onto one subtitle label. `ApplyStyleSheetFonts` sets the detail,
 * group, footer, header and title styles in a fixed order inside one try block.
 * `ApplySubtitleStyle2` applies the subtitle settings to the `XRLabel` it is given. Both turn a
 * text style name into a `System.Drawing.FontStyle` and throw away any exception, so a failure
 * partway keeps the earlier assignments and skips the rest.
 */
using DevExpress.XtraReports.UI;
using GARRERIA.Tools;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        /// <summary>
        /// Each assignment reaches into `this.StyleSheet` by style name. A missing style, a bad
        /// size or a font the constructor rejects (for example a size of 0 or less) raises an
        /// exception. That exception jumps to the empty catch, so every style after the failing one
        /// keeps whatever it had before.
        /// </summary>
        private void ApplyStyleSheetFonts()
        {
            try
            {
                
                // The color is set before the font is built. If the font constructor throws, this
                // style keeps its new color but its old font.
                this.StyleSheet["Report_Detail_Style"].ForeColor = System.Drawing.Color.FromName(report.Detail_Font_Color);
                string FontStyle = report.Detail_Font_Style;
                // The comparison is exact and case-sensitive. "Regular" gives Regular, "Italic"
                // gives Italic, and "Bold" gives Bold. Any other value, such as "bold", "Bold
                // Italic", an empty string or null, falls to the last branch.
                if (FontStyle == "Regular")
                {
                    // The size is converted to a float and used as the em-size in points, the
                    // default unit of this `Font` constructor. A stored size of 10 gives a
                    // 10-point font.
                    this.StyleSheet["Report_Detail_Style"].Font = new System.Drawing.Font(report.Detail_Font_Name, Convert.ToSingle(report.Detail_Font_Size), System.Drawing.FontStyle.Regular);
                }
                else if (FontStyle == "Italic")
                {
                    this.StyleSheet["Report_Detail_Style"].Font = new System.Drawing.Font(report.Detail_Font_Name, Convert.ToSingle(report.Detail_Font_Size), System.Drawing.FontStyle.Italic);
                }
                else if (FontStyle == "Bold")
                {
                    this.StyleSheet["Report_Detail_Style"].Font = new System.Drawing.Font(report.Detail_Font_Name, Convert.ToSingle(report.Detail_Font_Size), System.Drawing.FontStyle.Bold);
                }
                else
                {
                    // This is the catch-all branch, so an unrecognised style value always produces
                    // bold italic text rather than an error.
                    this.StyleSheet["Report_Detail_Style"].Font = new System.Drawing.Font(report.Detail_Font_Name, Convert.ToSingle(report.Detail_Font_Size), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }

                // These three detail-related styles share the detail color, name and size. They
                // are always Regular, whatever `Detail_Font_Style` says.
                this.StyleSheet["Report_DetailTable_Style"].ForeColor = System.Drawing.Color.FromName(report.Detail_Font_Color);
                this.StyleSheet["Report_DetailTable_Style"].Font = new System.Drawing.Font(report.Detail_Font_Name, Convert.ToSingle(report.Detail_Font_Size), System.Drawing.FontStyle.Regular);

                this.StyleSheet["Report_COL_Style"].ForeColor = System.Drawing.Color.FromName(report.Detail_Font_Color);
                this.StyleSheet["Report_COL_Style"].Font = new System.Drawing.Font(report.Detail_Font_Name, Convert.ToSingle(report.Detail_Font_Size), System.Drawing.FontStyle.Regular);

                // The style name here comes from `Support.StringPool` rather than a literal. Both
                // lines look it up separately and must resolve to the same existing style.
                this.StyleSheet[Support.StringPool.ReadPooledString(46131)].ForeColor = System.Drawing.Color.FromName(report.Detail_Font_Color);
                this.StyleSheet[Support.StringPool.ReadPooledString(46131)].Font = new System.Drawing.Font(report.Detail_Font_Name, Convert.ToSingle(report.Detail_Font_Size), System.Drawing.FontStyle.Regular);


                // The group settings drive two styles, `Report_GROUP_Style` here and
                // `Report_GROUPBAND_Style` below, through the same style mapping.
                this.StyleSheet["Report_GROUP_Style"].ForeColor = System.Drawing.Color.FromName(report.Group_Font_Color);
                FontStyle = report.Group_Font_Style;
                if (FontStyle == "Regular")
                {
                    this.StyleSheet["Report_GROUP_Style"].Font = new System.Drawing.Font(report.Group_Font_Name, Convert.ToSingle(report.Group_Font_Size), System.Drawing.FontStyle.Regular);
                }
                else if (FontStyle == "Italic")
                {
                    this.StyleSheet["Report_GROUP_Style"].Font = new System.Drawing.Font(report.Group_Font_Name, Convert.ToSingle(report.Group_Font_Size), System.Drawing.FontStyle.Italic);
                }
                else if (FontStyle == "Bold")
                {
                    this.StyleSheet["Report_GROUP_Style"].Font = new System.Drawing.Font(report.Group_Font_Name, Convert.ToSingle(report.Group_Font_Size), System.Drawing.FontStyle.Bold);
                }
                else
                {
                    this.StyleSheet["Report_GROUP_Style"].Font = new System.Drawing.Font(report.Group_Font_Name, Convert.ToSingle(report.Group_Font_Size), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }

                // `FontStyle` is re-read from the same group setting, so this block gives the band
                // style the same result as the group style above.
                this.StyleSheet["Report_GROUPBAND_Style"].ForeColor = System.Drawing.Color.FromName(report.Group_Font_Color);
                FontStyle = report.Group_Font_Style;
                if (FontStyle == "Regular")
                {
                    this.StyleSheet["Report_GROUPBAND_Style"].Font = new System.Drawing.Font(report.Group_Font_Name, Convert.ToSingle(report.Group_Font_Size), System.Drawing.FontStyle.Regular);
                }
                else if (FontStyle == "Italic")
                {
                    this.StyleSheet["Report_GROUPBAND_Style"].Font = new System.Drawing.Font(report.Group_Font_Name, Convert.ToSingle(report.Group_Font_Size), System.Drawing.FontStyle.Italic);
                }
                else if (FontStyle == "Bold")
                {
                    this.StyleSheet["Report_GROUPBAND_Style"].Font = new System.Drawing.Font(report.Group_Font_Name, Convert.ToSingle(report.Group_Font_Size), System.Drawing.FontStyle.Bold);
                }
                else
                {
                    this.StyleSheet["Report_GROUPBAND_Style"].Font = new System.Drawing.Font(report.Group_Font_Name, Convert.ToSingle(report.Group_Font_Size), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }

                // The footer style uses only the `Footer_*` settings and the same four-way style
                // mapping.
                this.StyleSheet["Report_FOOTER_Style"].ForeColor = System.Drawing.Color.FromName(report.Footer_Font_Color);
                FontStyle = report.Footer_Font_Style;
                if (FontStyle == "Regular")
                {
                    this.StyleSheet["Report_FOOTER_Style"].Font = new System.Drawing.Font(report.Footer_Font_Name, Convert.ToSingle(report.Footer_Font_Size), System.Drawing.FontStyle.Regular);
                }
                else if (FontStyle == "Italic")
                {
                    this.StyleSheet["Report_FOOTER_Style"].Font = new System.Drawing.Font(report.Footer_Font_Name, Convert.ToSingle(report.Footer_Font_Size), System.Drawing.FontStyle.Italic);
                }
                else if (FontStyle == "Bold")
                {
                    this.StyleSheet["Report_FOOTER_Style"].Font = new System.Drawing.Font(report.Footer_Font_Name, Convert.ToSingle(report.Footer_Font_Size), System.Drawing.FontStyle.Bold);
                }
                else
                {
                    this.StyleSheet["Report_FOOTER_Style"].Font = new System.Drawing.Font(report.Footer_Font_Name, Convert.ToSingle(report.Footer_Font_Size), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }

                // The header settings feed both `Report_Header_Style` and `Report_Title_Style`
                // below. The title therefore always matches the header's name, size, color and
                // style.
                this.StyleSheet["Report_Header_Style"].ForeColor = System.Drawing.Color.FromName(report.Header_Font_Color);
                FontStyle = report.Header_Font_Style;
                if (FontStyle == "Regular")
                {
                    this.StyleSheet["Report_Header_Style"].Font = new System.Drawing.Font(report.Header_Font_Name, Convert.ToSingle(report.Header_Font_Size), System.Drawing.FontStyle.Regular);
                }
                else if (FontStyle == "Italic")
                {
                    this.StyleSheet["Report_Header_Style"].Font = new System.Drawing.Font(report.Header_Font_Name, Convert.ToSingle(report.Header_Font_Size), System.Drawing.FontStyle.Italic);
                }
                else if (FontStyle == "Bold")
                {
                    this.StyleSheet["Report_Header_Style"].Font = new System.Drawing.Font(report.Header_Font_Name, Convert.ToSingle(report.Header_Font_Size), System.Drawing.FontStyle.Bold);
                }
                else
                {
                    this.StyleSheet["Report_Header_Style"].Font = new System.Drawing.Font(report.Header_Font_Name, Convert.ToSingle(report.Header_Font_Size), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }

                this.StyleSheet["Report_Title_Style"].ForeColor = System.Drawing.Color.FromName(report.Header_Font_Color);
                FontStyle = report.Header_Font_Style;
                if (FontStyle == "Regular")
                {
                    this.StyleSheet["Report_Title_Style"].Font = new System.Drawing.Font(report.Header_Font_Name, Convert.ToSingle(report.Header_Font_Size), System.Drawing.FontStyle.Regular);
                }
                else if (FontStyle == "Italic")
                {
                    this.StyleSheet["Report_Title_Style"].Font = new System.Drawing.Font(report.Header_Font_Name, Convert.ToSingle(report.Header_Font_Size), System.Drawing.FontStyle.Italic);
                }
                else if (FontStyle == "Bold")
                {
                    this.StyleSheet["Report_Title_Style"].Font = new System.Drawing.Font(report.Header_Font_Name, Convert.ToSingle(report.Header_Font_Size), System.Drawing.FontStyle.Bold);
                }
                else
                {
                    this.StyleSheet["Report_Title_Style"].Font = new System.Drawing.Font(report.Header_Font_Name, Convert.ToSingle(report.Header_Font_Size), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }

                // This runs only if every style assignment above succeeded. Any `Print_Style`
                // other than exactly "Column", including null, points `Level4Table` at the detail
                // style. With "Column", `Level4Table`'s style name is left unchanged here.
                if (report.Print_Style != "Column")
                {
                    this.Level4Table.StyleName = "Report_Detail_Style";
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies the `Subtitle_*` settings directly to the given label rather than to a style
        /// sheet entry. A null label or a bad setting ends the method silently through the catch.
        /// </summary>
        private void ApplySubtitleStyle2(DevExpress.XtraReports.UI.XRLabel xrlblSubTitle)
        {
            try
            {
                // The color is applied first, so a failure while building the font leaves the
                // label recolored but with its previous font.
                xrlblSubTitle.ForeColor = System.Drawing.Color.FromName(report.Subtitle_Font_Color);
                string FontStyle = report.Subtitle_Font_Style;
                // This uses the same exact, case-sensitive mapping as the style sheet method. For
                // example, "Italic" with size 12 gives a 12-point italic font in
                // `Subtitle_Font_Name`.
                if (FontStyle == "Regular")
                {
                    xrlblSubTitle.Font = new System.Drawing.Font(report.Subtitle_Font_Name, Convert.ToSingle(report.Subtitle_Font_Size), System.Drawing.FontStyle.Regular);
                }
                else if (FontStyle == "Italic")
                {
                    xrlblSubTitle.Font = new System.Drawing.Font(report.Subtitle_Font_Name, Convert.ToSingle(report.Subtitle_Font_Size), System.Drawing.FontStyle.Italic);
                }
                else if (FontStyle == "Bold")
                {
                    xrlblSubTitle.Font = new System.Drawing.Font(report.Subtitle_Font_Name, Convert.ToSingle(report.Subtitle_Font_Size), System.Drawing.FontStyle.Bold);
                }
                else
                {
                    // Any value other than the three recognised names lands here and gives bold
                    // italic.
                    xrlblSubTitle.Font = new System.Drawing.Font(report.Subtitle_Font_Name, Convert.ToSingle(report.Subtitle_Font_Size), System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                }
            }
            catch
            {

            }
        }
    }
}
