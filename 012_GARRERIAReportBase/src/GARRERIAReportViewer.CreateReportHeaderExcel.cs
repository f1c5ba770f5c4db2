/*
 * Builds the header band for Excel output by stacking labels: an optional company name, an
 * optional address, the upper-cased report title, each non-empty subtitle and the report period.
 * When the band exists, it first reloads several format settings from embedded data, clears the
 * band and resets its height. The company name and address are placed under the label above them.
 * The title starts at the band's height, and each later label starts at a running position kept in
 * currentTop. Subtitles and the period label share their look through ApplySubtitleStyle2.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Support;
using BoolUnboxer = Support.BoolUnboxer;
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        /// <summary>
        /// Needs report and garreriaMain to be set, since it reads header fonts, sizes, colours and
        /// system variables from them.
        /// </summary>
        public void CreateReportHeaderExcel()
        {
            // Clearing the controls drops labels from any earlier call, so calling this again does
            // not stack duplicate labels in the band.
            if (reportHeaderBand != null)
            {
                firstSetting = EmbeddedData.ReadInt(29272);
                formatIndex1 = EmbeddedData.ReadInt(29276);
                formatIndex2 = EmbeddedData.ReadInt(29280);
                formatIndex3 = EmbeddedData.ReadInt(29284);
                fifthSetting = EmbeddedData.ReadInt(29288);
                formatIndex5 = EmbeddedData.ReadInt(29292);
                reportHeaderBand.Controls.Clear();
                reportHeaderBand.Height = EmbeddedData.ReadInt(29296);
            }

            int startTop = EmbeddedData.ReadInt(29300);
            // The embedded value is narrowed to a byte, and any nonzero value places the company
            // name under topLabel's bottom instead of at startTop.
            bool placeBelowTopLabel = (byte)EmbeddedData.ReadInt(29304) != 0;
            // Both labels start as LabelHolder.Label. companyNameLabel is replaced only when a
            // name is actually added, so the address placement below otherwise uses the holder's
            // label.
            XRLabel topLabel = LabelHolder.Label;
            XRLabel companyNameLabel = LabelHolder.Label;
            int fontSizeDelta = EmbeddedData.ReadInt(29308);
            XRLabel addressLabel;
            int currentTop;
            XRLabel titleLabel, periodLabel;
            if (report.ShowCompanyNameExcel)
            {
                // The name comes from a system variable. If that is empty, the organization name
                // is used, but only when the user's trimmed parent organization ID is longer than
                // an embedded threshold.
                string companyName = garreriaMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(45516)).ToString();
                if (companyName.Length == 0)
                {
                    if (garreriaMain.UserInfo.ParentOrganizationID.Trim().Length > EmbeddedData.ReadInt(29312))
                    {
                        companyName = garreriaMain.ORGANIZATION_NAME;
                    }
                }

                // fontSizeDelta is reloaded for each label kind, so the company name and the
                // address each add their own offset to their configured font size.
                fontSizeDelta = EmbeddedData.ReadInt(29316);
                // The label is created only when the resolved name is longer than this embedded
                // length.
                if (companyName.Length > EmbeddedData.ReadInt(29320))
                {
                    // Add Company Name
                    companyNameLabel = new XRLabel();
                    companyNameLabel.Name = StringPool.ReadPooledString(45516);
                    companyNameLabel.Text = companyName;
                    companyNameLabel.Left = EmbeddedData.ReadInt(29324);
                    if (placeBelowTopLabel)
                    {
                        companyNameLabel.Top = topLabel.Bottom;
                    }
                    else
                    {
                        companyNameLabel.Top = startTop;
                    }

                    // Width comes from the report's left header text length, and height from the
                    // shared headerLineHeight.
                    companyNameLabel.Width = report.LengthHeaderTextLeft;
                    companyNameLabel.Height = headerLineHeight;
                    if (topLabel != null && (topLabel.Text != string.Empty || BoolUnboxer.Unbox(garreriaMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(47678)))))
                    {
                        companyNameLabel.TextAlignment = report.HeaderCompNameTextAlign;
                    }
                    else
                    {
                        companyNameLabel.TextAlignment = report.HeaderCompNameTextAlign;
                    }
                    if (report.IsUnderLineCompanyName)
                    {
                        companyNameLabel.Font = new Font(report.HeaderCompanyName_Font_Name, report.HeaderCompanyName_Font_Size + fontSizeDelta, report.HeaderCompNameFontStyle);
                    }
                    else
                    {
                        companyNameLabel.Font = new Font(report.HeaderCompanyName_Font_Name, report.HeaderCompanyName_Font_Size + fontSizeDelta, report.HeaderCompNameFontStyle);
                    }
                    // Color.FromName expects a known colour name. An unrecognised name gives a
                    // colour whose ARGB value is zero.
                    companyNameLabel.ForeColor = Color.FromName(report.HeaderCompanyName_Font_Color);

                    reportHeaderBand.Controls.Add(companyNameLabel);
                }
            }

            addressLabel = LabelHolder.Label;
            // The address label is added only when this system flag unboxes to true.
            if (BoolUnboxer.Unbox(garreriaMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(47678))))
            {
                // Add Address
                addressLabel = new XRLabel();
                addressLabel.Name = StringPool.ReadPooledString(47723);
                addressLabel.Text = garreriaMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(47754)).ToString();

                reportHeaderBand.Controls.Add(addressLabel);

                addressLabel.Left = EmbeddedData.ReadInt(29328);
                // The address goes under the company name label when there is one, otherwise under
                // topLabel. If both are null, Top keeps its default.
                if (companyNameLabel != null)
                {
                    if (companyNameLabel != null)
                    {
                        addressLabel.Top = companyNameLabel.Bottom;
                    }
                }
                else if (topLabel != null)
                {
                    addressLabel.Top = topLabel.Bottom;
                }

                addressLabel.Width = report.LengthHeaderTextLeft;
                addressLabel.Height = headerLineHeight;
                addressLabel.TextAlignment = report.HeaderAddressTextAlign;

                fontSizeDelta = EmbeddedData.ReadInt(29332);
                addressLabel.Font = new Font(report.HeaderAddress_Font_Name, report.HeaderAddress_Font_Size + fontSizeDelta, report.HeaderAddressFontStyle);
                addressLabel.ForeColor = Color.FromName(report.HeaderAddress_Font_Color);
            }

            // The title starts at the band's current height rather than under the address label.
            currentTop = reportHeaderBand.Height;
            titleLabel = new DevExpress.XtraReports.UI.XRLabel();
            titleLabel.Name = StringPool.ReadPooledString(47322);
            titleLabel.Text = report.Report_Name.ToUpper();

            reportHeaderBand.Controls.Add(titleLabel);

            titleLabel.Left = EmbeddedData.ReadInt(29336);
            titleLabel.Top = currentTop;
            titleLabel.Width = contentWidth;
            titleLabel.TextAlignment = (DevExpress.XtraPrinting.TextAlignment)EmbeddedData.ReadInt(29340);
            titleLabel.Font = new Font(report.Title_Font_Name, report.Title_Font_Size, (FontStyle)EmbeddedData.ReadInt(29344));
            titleLabel.ForeColor = Color.FromName(report.Title_Font_Color);

            // From here, currentTop holds the next free vertical position; each label added below
            // takes it as its Top.
            currentTop = titleLabel.Bottom;

            // Loop start, end and step are read from embedded data. Sub_Title decides whether an
            // entry is shown, while the label text comes from SubtitleString at the same index.
            for (int index = EmbeddedData.ReadInt(29348); index < EmbeddedData.ReadInt(29368); index += EmbeddedData.ReadInt(29364))
            {
                if (report.Sub_Title[index] != string.Empty)
                {
                    XRLabel subtitleLabel = new DevExpress.XtraReports.UI.XRLabel();
                    // The name is a pooled prefix followed by the index plus an embedded offset,
                    // so each subtitle label gets its own name.
                    subtitleLabel.Name = StringPool.ReadPooledString(47368) + Convert.ToString(index + EmbeddedData.ReadInt(29352));

                    subtitleLabel.Text = report.SubtitleString[index];

                    reportHeaderBand.Controls.Add(subtitleLabel);

                    subtitleLabel.Left = EmbeddedData.ReadInt(29356);
                    subtitleLabel.Top = currentTop;
                    subtitleLabel.Width = contentWidth;
                    subtitleLabel.TextAlignment = (DevExpress.XtraPrinting.TextAlignment)EmbeddedData.ReadInt(29360);

                    ApplySubtitleStyle2(subtitleLabel);

                    // currentTop advances only after ApplySubtitleStyle2 runs, so any height that
                    // method sets counts toward the next label's position. Skipped subtitles leave
                    // no gap.
                    currentTop += subtitleLabel.Height;
                }
            }

            // The period label comes last, placed at the running position after the title and
            // shown subtitles, and is styled the same way as a subtitle.
            periodLabel = new DevExpress.XtraReports.UI.XRLabel();
            periodLabel.Name = StringPool.ReadPooledString(47385);
            periodLabel.Text = report.ReportPeriod.ReportPeriodName;

            reportHeaderBand.Controls.Add(periodLabel);

            periodLabel.Left = EmbeddedData.ReadInt(29372);
            periodLabel.Top = currentTop;
            periodLabel.Width = contentWidth;
            periodLabel.TextAlignment = (DevExpress.XtraPrinting.TextAlignment)EmbeddedData.ReadInt(29376);

            ApplySubtitleStyle2(periodLabel);
        }
    }
}
