/*
 * Reads a per-report custom-field XML file and applies its entries to the report's header and
 * footer bands. It either resizes labels that already exist or adds new labels. Each of the four
 * Apply…CustomFields methods builds the file path, deserializes the file into RptEmptyCustomField
 * and keeps only entries whose beforeafter value is AFTER or BEFORE. It then hands each kept entry
 * to ApplyExistingLabelWidth or CreateFieldLabel. New labels take their text from the entry plus a
 * value that ResolveFieldValue looks up in garreriaMain.SystemVars or through report.GetPara.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        /// <summary>
        /// Resizes existing labels for entries marked AFTER. The file is opened and parsed again on
        /// every call rather than cached.
        /// </summary>
        private void ApplyPrimaryCustomFields()
        {
            // การแสดงผลกำหนดเอง
            string _fullPath = Functions.GetPathName() + @"\Custom_Field\" + report.Report_ID.ToUpper() + @"\field.xml";

            // In web mode the base folder comes from GetPathNameWeb instead. The Report_ID is
            // upper-cased, so the folder name is always looked up in upper case.
            if (garreriaMain.IsWeb) _fullPath = Functions.GetPathNameWeb() + @"\Custom_Field\" + report.Report_ID.ToUpper() + @"\field.xml";

            // When the report has no field.xml, nothing is customized and the method returns
            // without error.
            if (Functions.FileExists(_fullPath))
            {
                XmlSerializer xsr = new XmlSerializer(typeof(RptEmptyCustomField));
                FileStream fs = new FileStream(_fullPath, FileMode.Open);
                CustomField[] ctf = ((RptEmptyCustomField)xsr.Deserialize(fs)).CustomFields;

                for (int i = 0; i < ctf.Length; i++)
                {
                    CustomField ctrl = ctf[i];
                    // The ToUpper call makes the match case-insensitive. Any value other than
                    // AFTER is skipped here, and an entry with no beforeafter value makes ToUpper
                    // throw.
                    if (ctrl.beforeafter.ToUpper().Equals("AFTER"))
                    {
                        ApplyExistingLabelWidth(ctrl);
                    }
                }
                fs.Close();
            }
        }

        /// <summary>
        /// Adds new labels for entries marked AFTER, reading the same file as
        /// ApplyPrimaryCustomFields.
        /// </summary>
        private void ApplySecondaryCustomFields()
        {
            // การแสดงผลกำหนดเอง
            string _fullPath = Functions.GetPathName() + @"\Custom_Field\" + report.Report_ID.ToUpper() + @"\field.xml";

            if (garreriaMain.IsWeb) _fullPath = Functions.GetPathNameWeb() + @"\Custom_Field\" + report.Report_ID.ToUpper() + @"\field.xml";

            if (Functions.FileExists(_fullPath))
            {
                XmlSerializer xsr = new XmlSerializer(typeof(RptEmptyCustomField));
                FileStream fs = new FileStream(_fullPath, FileMode.Open);
                CustomField[] ctf = ((RptEmptyCustomField)xsr.Deserialize(fs)).CustomFields;

                for (int i = 0; i < ctf.Length; i++)
                {
                    CustomField ctrl = ctf[i];
                    if (ctrl.beforeafter.ToUpper().Equals("AFTER"))
                    {
                        CreateFieldLabel(ctrl);
                    }
                }
                fs.Close();
            }
        }

        /// <summary>
        /// Resizes existing labels for entries marked BEFORE.
        /// </summary>
        private void ApplyTertiaryCustomFields()
        {
            // การแสดงผลกำหนดเอง
            string _fullPath = Functions.GetPathName() + @"\Custom_Field\" + report.Report_ID.ToUpper() + @"\field.xml";

            if (garreriaMain.IsWeb) _fullPath = Functions.GetPathNameWeb() + @"\Custom_Field\" + report.Report_ID.ToUpper() + @"\field.xml";

            if (Functions.FileExists(_fullPath))
            {
                XmlSerializer xsr = new XmlSerializer(typeof(RptEmptyCustomField));
                FileStream fs = new FileStream(_fullPath, FileMode.Open);
                CustomField[] ctf = ((RptEmptyCustomField)xsr.Deserialize(fs)).CustomFields;

                for (int i = 0; i < ctf.Length; i++)
                {
                    CustomField ctrl = ctf[i];
                    if (ctrl.beforeafter.ToUpper().Equals("BEFORE"))
                    {
                        ApplyExistingLabelWidth(ctrl);
                    }
                }
                fs.Close();
            }
        }

        /// <summary>
        /// Adds new labels for entries marked BEFORE.
        /// </summary>
        private void ApplyQuaternaryCustomFields()
        {
            // การแสดงผลกำหนดเอง
            string _fullPath = Functions.GetPathName() + @"\Custom_Field\" + report.Report_ID.ToUpper() + @"\field.xml";

            if (garreriaMain.IsWeb) _fullPath = Functions.GetPathNameWeb() + @"\Custom_Field\" + report.Report_ID.ToUpper() + @"\field.xml";

            if (Functions.FileExists(_fullPath))
            {
                XmlSerializer xsr = new XmlSerializer(typeof(RptEmptyCustomField));
                FileStream fs = new FileStream(_fullPath, FileMode.Open);
                CustomField[] ctf = ((RptEmptyCustomField)xsr.Deserialize(fs)).CustomFields;

                for (int i = 0; i < ctf.Length; i++)
                {
                    CustomField ctrl = ctf[i];
                    if (ctrl.beforeafter.ToUpper().Equals("BEFORE"))
                    {
                        CreateFieldLabel(ctrl);
                    }
                }
                fs.Close();
            }
        }

        /// <summary>
        /// Picks the band named by the entry's Section, finds the control there by the entry's Name
        /// and sets its width. For example, width 0 gives contentWidth and width 150 gives 150. An
        /// unrecognised section leaves everything unchanged.
        /// </summary>
        private void ApplyExistingLabelWidth(CustomField ctrl)
        {
            XRLabel lbl;
            string section = ctrl.Section.ToUpper();

            if (section.Equals("REPORTHEADER"))
            {
                // The cast expects the named control to be an XRLabel. A control of another type
                // would throw InvalidCastException.
                lbl = (XRLabel)reportHeaderBand.Controls[ctrl.Name];
            }
            else if (section.Equals("REPORTFOOTER"))
            {
                lbl = (XRLabel)reportFooterBand.Controls[ctrl.Name];
            }
            else if (section.Equals("PAGEHEADER"))
            {
                lbl = (XRLabel)pageHeaderBand.Controls[ctrl.Name];
            }
            else if (section.Equals("PAGEFOOTER"))
            {
                lbl = (XRLabel)pageFooterBand.Controls[ctrl.Name];
            }
            else
            {
                return;
            }

            // The width is only set when a control was found under that name.
            if (lbl != null)
            {
                if (ctrl.width == 0)
                {
                    lbl.Width = contentWidth;
                }
                else
                {
                    lbl.Width = ctrl.width;
                }
            }
        }

        private void CreateFieldLabel(CustomField ctrl)
        {
            // Starts from the report header height and then replaces it with the height of the
            // entry's section. This value becomes the default top, so an unpositioned label sits
            // at the band's lower edge. For example, a page footer 40 high with top 0 puts the
            // label at 40.
            int _height = reportHeaderBand.Height;
            if (ctrl.Section.ToUpper().Equals("REPORTFOOTER"))
            {
                _height = reportFooterBand.Height;
            }
            if (ctrl.Section.ToUpper().Equals("PAGEFOOTER"))
            {
                _height = pageFooterBand.Height;
            }
            if (ctrl.Section.ToUpper().Equals("PAGEHEADER"))
            {
                _height = pageHeaderBand.Height;
            }


            // สร้าง label บน report
            XRLabel lbl = new XRLabel();
            lbl.Name = ctrl.Name;

            // A height of 0 counts as unset and falls back to 20.
            if (ctrl.height != 0)
            {
                lbl.Height = ctrl.height;
            }
            else
            {
                lbl.Height = 20;
            }

            // A top of 0 also counts as unset, so a label cannot be placed explicitly at the very
            // top of a band.
            if (ctrl.top != 0)
            {
                lbl.Top = ctrl.top;
            }
            else
            {
                lbl.Top = _height;
            }
            lbl.Left = ctrl.left;

            // Width follows the same rule as in ApplyExistingLabelWidth: 0 means the full
            // contentWidth.
            if (ctrl.width == 0)
            {
                lbl.Width = contentWidth;
            }
            else
            {
                lbl.Width = ctrl.width;
            }

            // The text is the entry's Text, a space, then the resolved value. For example, Text
            // "Branch:" with a resolved value "Main" shows "Branch: Main".
            lbl.Text = ctrl.Text + " " + ResolveFieldValue(ctrl.Para);

            if (ctrl.Section.ToUpper().Equals("REPORTHEADER"))
            {
                int cnt = reportHeaderBand.Controls.Add(lbl);
            }
            else if (ctrl.Section.ToUpper().Equals("REPORTFOOTER"))
            {
                int cnt = reportFooterBand.Controls.Add(lbl);
            }
            else if (ctrl.Section.ToUpper().Equals("PAGEFOOTER"))
            {
                int cnt = pageFooterBand.Controls.Add(lbl);
            }
            else if (ctrl.Section.ToUpper().Equals("PAGEHEADER"))
            {
                int cnt = pageHeaderBand.Controls.Add(lbl);
            }
            else
            {
                // For an unknown section the label is built but never added to a band, and the
                // styling below is skipped.
                return;
            }

            // The colour is looked up by name from font_color, while the background is always
            // white. BringToFront keeps the label above any control it overlaps.
            lbl.ForeColor = Color.FromName(ctrl.font_color);
            lbl.BackColor = Color.White;
            lbl.BringToFront();

            string fontStyle = ctrl.font_style.ToUpper();
            // Style codes are matched case-insensitively. B gives bold, BI gives italic only, U
            // gives underline, and anything else gives regular.
            if (fontStyle.Equals("B"))
            {
                lbl.Font = new Font(ctrl.font_name, (float)ctrl.font_size, FontStyle.Bold);
            }
            else if (fontStyle.Equals("BI"))
            {
                lbl.Font = new Font(ctrl.font_name, (float)ctrl.font_size, FontStyle.Italic);
            }
            else if (fontStyle.Equals("U"))
            {
                lbl.Font = new Font(ctrl.font_name, (float)ctrl.font_size, FontStyle.Underline);
            }
            else
            {
                lbl.Font = new Font(ctrl.font_name, (float)ctrl.font_size, FontStyle.Regular);
            }

            string strTextAlignment = ctrl.textalignment;
            // Unlike the other checks, this comparison is case-sensitive. A value such as "left"
            // falls through to centred alignment.
            if (strTextAlignment == "Left")
            {
                lbl.TextAlignment = TextAlignment.MiddleLeft;
            }
            else if (strTextAlignment == "Right")
            {
                lbl.TextAlignment = TextAlignment.MiddleRight;
            }
            else
            {
                lbl.TextAlignment = TextAlignment.MiddleCenter;
            }
            // A box value of 1 draws borders on all four sides. Any other value leaves the borders
            // as they were.
            if (ctrl.box == 1) lbl.Borders = DevExpress.XtraPrinting.BorderSide.All;
        }

        /// <summary>
        /// Turns a parameter name into display text. Six CUSTOM_TEXT keys are read from
        /// garreriaMain.SystemVars, and every other name is passed to report.GetPara.
        /// </summary>
        private string ResolveFieldValue(string para)
        {
            // Upper-casing is used only for the comparisons. GetPara still receives the parameter
            // as the caller gave it.
            var para2 = para.ToUpper();

            if (para2.Equals("CUSTOM_TEXT"))
            {
                return garreriaMain.SystemVars["CUSTOM_TEXT"].ToString().Trim();
            }

            else if (para2.Equals("CUSTOM_TEXT_FILE"))
            {
                // This value is returned without Trim, unlike the other CUSTOM_TEXT entries.
                return garreriaMain.SystemVars["CUSTOM_TEXT_FILE"].ToString();
            }

            else if (para2.Equals("CUSTOM_TEXT2"))
            {
                return garreriaMain.SystemVars["CUSTOM_TEXT2"].ToString().Trim();
            }

            else if (para2.Equals("CUSTOM_TEXT3"))
            {
                return garreriaMain.SystemVars["CUSTOM_TEXT3"].ToString().Trim();
            }

            else if (para2.Equals("CUSTOM_TEXT4"))
            {
                return garreriaMain.SystemVars["CUSTOM_TEXT4"].ToString().Trim();
            }

            else if (para2.Equals("CUSTOM_TEXT5"))
            {
                return garreriaMain.SystemVars["CUSTOM_TEXT5"].ToString().Trim();
            }

            else return report.GetPara(para);
        }
    }
}
