/*
 * Fills the report header band with labels and an optional logo, rebuilding it from scratch on
 * each call. Any previous header is cleared and its format counters reset. Labels are then placed
 * for the organization names and address in a left column, for the title and subtitle in a right
 * column, and for the centered report name, template ID, subtitles and period. Each label's
 * vertical position comes from a running offset or from the Bottom of the label placed before it.
 * The logo picture only gets its image at print time, through the LoadLogoImage handler hooked to
 * its BeforePrint event.
 */
namespace GARRERIA.ReportBase
{
    using System;
    using GARRERIA.Tools;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraPrinting;
    using System.Drawing.Printing;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.DXErrorProvider;

    public partial class GARRERIAReportViewer : GARRERIA.Tools.GARRERIAReportViewerBase
    {
        

        public void CreateReportHeader()
        {
            #region " Xoa cu tao moi "
            // When a header band already exists, its format counters are reset, its controls
            // removed and its height zeroed, so a rebuilt header does not stack on top of the
            // previous one.
            if(this.reportHeaderBand != null)
            {
                this.firstSetting = 0;
                this.formatIndex1 = 0;
                this.formatIndex2 = 0;
                this.formatIndex3 = 0;
                this.fifthSetting = 0;
                this.formatIndex5 = 0;

                this.reportHeaderBand.Controls.Clear();

                this.reportHeaderBand.Height = 0;
            } 
            #endregion
 
            // top is the y position of the next left-column label and topTextRight that of the
            // right column; both start at 50 and advance independently.
            int top = 50;

            int topTextRight = 50;

            // blnXY records whether the parent organization label was actually placed, so the
            // detail company name can be stacked under it.
            bool blnXY = false;

            XRLabel lbldrCompanyName = null;

            XRLabel lbldrReportName = null;

            XRLabel lbldrReportPeriod = null;

            // The parent organization name is used first and the ORGANIZATION_NAME system variable
            // only when it is empty.
            string strCompName = this.garreriaMain.PARENT_ORGANIZATION_NAME;

            if (strCompName.Length == 0)
            {
                strCompName = this.garreriaMain.SystemVars["ORGANIZATION_NAME"].ToString();
            }

            //--- Tìm kiếm trong language file
            string strTransLator = this.garreriaMain.ResourceManager.GetLocalizedText("ORGANIZATION_NAME", "").ToString();
            // A non-empty localized ORGANIZATION_NAME overrides either source.
            if (!string.IsNullOrEmpty(strTransLator))
            {
                strCompName = strTransLator;
            }
            // The parent name label is drawn only when no logo file name is configured, the name
            // is non-empty and the report does not hide the parent company name.
            if (this.garreriaMain.LOGO_FILE_NAME.Length == 0) //--- ko logo       
            {
                //--- co tên công ty          
                if (strCompName.Length > 0)
                {
                    if (!this.report.IsNotShowParentCompanyName)
                    {
                        //--- Label công ty             
                        lbldrCompanyName = new XRLabel();
                        lbldrCompanyName.Name = "ORGANIZATION_NAME";
                        lbldrCompanyName.Text = strCompName;

                        this.reportHeaderBand.Controls.Add(lbldrCompanyName);
                        lbldrCompanyName.Left = 0;
                        lbldrCompanyName.Top = top;
                        lbldrCompanyName.Width = this.report.LengthHeaderTextLeft;
                        lbldrCompanyName.Height = this.headerLineHeight;
                        // Advances the left column by one line, e.g. from 50 to 50 +
                        // headerLineHeight, for any label placed by offset.
                        top += this.headerLineHeight;
                        lbldrCompanyName.TextAlignment = TextAlignment.MiddleLeft;
                        lbldrCompanyName.Font = new System.Drawing.Font(this.report.HeaderReport_Font_Name, this.report.HeaderReport_Font_Size, FontStyle.Bold);
                        blnXY = true;
                    }
                }
            }

            // The subtitle label is created only together with the title, so an empty title
            // suppresses both. Both are right-aligned at PosHeaderTextRight.
            if (this.title.Length > 0)
            {
                lbldrReportPeriod = new XRLabel();
                lbldrReportPeriod.Name = "drFormName";
                lbldrReportPeriod.Text = this.title;

                this.reportHeaderBand.Controls.Add(lbldrReportPeriod); 
                
                lbldrReportPeriod.Left = this.report.PosHeaderTextRight;
                lbldrReportPeriod.Top = topTextRight;
                lbldrReportPeriod.Width = this.report.LengthHeaderTextRight;
                lbldrReportPeriod.Height = this.headerLineHeight;
                topTextRight += this.headerLineHeight;
                lbldrReportPeriod.TextAlignment = TextAlignment.TopRight;
                lbldrReportPeriod.Font = new System.Drawing.Font(this.report.HeaderReport_Font_Name, this.report.HeaderReport_Font_Size, FontStyle.Bold);

                lbldrReportName = new XRLabel();
                lbldrReportName.Name = "drReportCode";
                lbldrReportName.Text = this.subtitle;

                lbldrReportName.Left = this.report.PosHeaderTextRight;
                // Bottom is Top plus Height, so the subtitle sits directly under the title line,
                // at 50 + headerLineHeight.
                lbldrReportName.Top = lbldrReportPeriod.Bottom;
                lbldrReportName.Width = this.report.LengthHeaderTextRight;
                lbldrReportName.Height = this.headerLineHeight;
                lbldrReportName.TextAlignment = TextAlignment.TopRight;
                lbldrReportName.Font = new System.Drawing.Font(this.report.HeaderReport_Font_Name, this.report.HeaderReport_Font_Size, FontStyle.Bold);
                this.reportHeaderBand.Controls.Add(lbldrReportName);
            }

            // The detail company name comes from the Company_Name system variable, falls back to
            // the organization name when the user has a parent organization, and is again
            // overridden by a non-empty localized ORGANIZATION_NAME.
            string strDetailCompName = this.garreriaMain.SystemVars["Company_Name"].ToString();
            if (strDetailCompName.Length == 0)
            {
                if (this.garreriaMain.UserInfo.ParentOrganizationID.Trim().Length > 0)
                    strDetailCompName = this.garreriaMain.ORGANIZATION_NAME;
            }

            //--- Tìm kiếm trong language file
            string strOrganizationName = this.garreriaMain.ResourceManager.GetLocalizedText("ORGANIZATION_NAME", "").ToString();
            if (!string.IsNullOrEmpty(strOrganizationName))
            {
                strDetailCompName = strOrganizationName;
            }

            XRLabel lbDetailCompanyName = null;

            // intFontSize is added to the configured font sizes: +4 here for the company name and
            // +2 later for the address, so a configured size of 10 becomes 14.
            int intFontSize = 4;

            if (!this.report.IsNotShowCompanyName)
            {
                if (strDetailCompName.Length > 0)
                {
                    lbDetailCompanyName = new XRLabel();
                    lbDetailCompanyName.Name = "Company_Name";
                    lbDetailCompanyName.Text = strDetailCompName;

                    lbDetailCompanyName.Left = 0;

                    // The detail name goes under the parent label when one was placed. Otherwise
                    // it goes at the running top, which is still 50 when nothing has been drawn on
                    // the left.
                    if (blnXY)
                    {
                        lbDetailCompanyName.Top = lbldrCompanyName.Bottom;
                    }
                    else
                    {
                        lbDetailCompanyName.Top = top;
                    }
                    lbDetailCompanyName.Width = this.report.LengthHeaderTextLeft;
                    lbDetailCompanyName.Height = this.headerLineHeight;

                    if (lbldrCompanyName != null)
                    {
                        if (lbldrCompanyName.Text != string.Empty || (bool)this.garreriaMain.SystemVars["Company_Name"])
                        {
                            lbDetailCompanyName.TextAlignment = this.report.HeaderCompNameTextAlign;
                        }
                        else
                        {
                            lbDetailCompanyName.TextAlignment = this.report.HeaderCompNameTextAlign;
                        }
                    }
                    else
                    {
                        lbDetailCompanyName.TextAlignment = this.report.HeaderCompNameTextAlign;
                    }

                    if (this.report.IsUnderLineCompanyName)
                        lbDetailCompanyName.Font = new System.Drawing.Font(this.report.HeaderCompanyName_Font_Name, this.report.HeaderCompanyName_Font_Size + intFontSize, this.report.HeaderCompNameFontStyle);
                    else
                        lbDetailCompanyName.Font = new System.Drawing.Font(this.report.HeaderCompanyName_Font_Name, this.report.HeaderCompanyName_Font_Size + intFontSize, this.report.HeaderCompNameFontStyle);
                    // The color is looked up by its name string from the report settings.
                    lbDetailCompanyName.ForeColor = System.Drawing.Color.FromName(this.report.HeaderCompanyName_Font_Color);
                    this.reportHeaderBand.Controls.Add(lbDetailCompanyName);
                }
            }

            //--- cong ty va dia chi
            XRLabel lbDetailOrgAddress = null;

            // The address is shown only when the Company_Name system variable holds text.
            if (this.garreriaMain.SystemVars["Company_Name"].ToString().Length > 0)
            {
                // A localized text keyed by "Organization_Address_" plus the current language,
                // e.g. "Organization_Address_EN", replaces the system-variable address whenever it
                // is non-empty.
                lbDetailOrgAddress = new XRLabel();
                lbDetailOrgAddress.Name = "Organization_Address";
                string strOrganizationAddress = this.garreriaMain.SystemVars["Organization_Address"].ToString();
                string strLanguage = this.garreriaMain.ResourceManager.GetLocalizedText("Organization_Address_" + this.garreriaMain.Language, "").ToString();
                if (strLanguage.Length != 0)
                {
                    strOrganizationAddress = strLanguage;
                }
                lbDetailOrgAddress.Text = strOrganizationAddress;
                this.reportHeaderBand.Controls.Add(lbDetailOrgAddress);

                lbDetailOrgAddress.Left = 0;

                // The address stacks under the detail company name, or else under the parent
                // label. If neither was placed, its Top is left as the control's default.
                if (lbDetailCompanyName != null)
                {
                    lbDetailOrgAddress.Top = lbDetailCompanyName.Bottom;
                }
                else if (lbldrCompanyName != null)
                {
                    lbDetailOrgAddress.Top = lbldrCompanyName.Bottom;
                }
                lbDetailOrgAddress.Width = this.report.LengthHeaderTextLeft;
                lbDetailOrgAddress.Height = this.headerLineHeight;
                lbDetailOrgAddress.TextAlignment = this.report.HeaderAddressTextAlign;

                // The address font is two sizes larger than its configured size.
                intFontSize = 2;
                lbDetailOrgAddress.Font = new System.Drawing.Font(this.report.HeaderAddress_Font_Name, this.report.HeaderAddress_Font_Size + intFontSize, this.report.HeaderAddressFontStyle);
                lbDetailOrgAddress.ForeColor = System.Drawing.Color.FromName(this.report.HeaderAddress_Font_Color);
            }

            // The logo is placed below the lowest of the address, detail company name or parent
            // name labels that exist, or at 3 when none was created.
            if (this.report.ShowLogo)
            {
                // Tạo control và set thu xử lý thoi
                XRPictureBox picLogo = new XRPictureBox();
                picLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;

                picLogo.Name = "Organization Logo";
                // The LOGO_FILE_WIDTH and LOGO_FILE_HEIGHT system variables are cast to int and
                // multiplied by 10, so a stored width of 20 gives a control 200 wide.
                picLogo.Width = (int)this.garreriaMain.SystemVars["LOGO_FILE_WIDTH"] * 10; // Width
                picLogo.Height = (int)this.garreriaMain.SystemVars["LOGO_FILE_HEIGHT"] * 10; // Height
                picLogo.Left = this.report.Postion_Logo; //Vi tri left

                if (lbDetailOrgAddress != null)
                {
                    picLogo.Top = lbDetailOrgAddress.Bottom;
                }
                else
                {
                    if (lbDetailCompanyName != null)
                    {
                        picLogo.Top = lbDetailCompanyName.Bottom;
                    }
                    else
                    {
                        if (lbldrCompanyName != null)
                        {
                            picLogo.Top = lbldrCompanyName.Bottom;
                        }
                        else
                        {
                            picLogo.Top = 3;
                        }
                    }
                }


                this.reportHeaderBand.Controls.Add(picLogo);
                // No image is loaded here; LoadLogoImage fills the picture when the control is
                // about to print.
                picLogo.BeforePrint += new PrintEventHandler(this.LoadLogoImage);
            }

            int intTop;
            // The report name is placed at the band's current height, or at three times that
            // height when no logo is shown.
            intTop = this.reportHeaderBand.Height;
            if (!this.report.ShowLogo)
            {
                intTop = this.reportHeaderBand.Height * 3;
            }

            XRLabel lbDetailFormName = new XRLabel();
            lbDetailFormName.Name = "Report_Name";
            // A name with one bracketed code shows only the code. For example, "Sales [abc]
            // report" is upper-cased and split into "SALES ", "ABC" and " REPORT", and the label
            // shows "ABC". Any other number of brackets shows the whole upper-cased name.
            string[] arrRegisterCode = this.report.Report_Name.ToUpper().Split(new char[] { '[', ']' });
            if (arrRegisterCode.Length == 3)
            {
                lbDetailFormName.Text = arrRegisterCode[1];
            }
            else
            {
                lbDetailFormName.Text = this.report.Report_Name.ToUpper();
            }
            this.reportHeaderBand.Controls.Add(lbDetailFormName);
            lbDetailFormName.Left = 0;
            lbDetailFormName.Top = intTop;
            // The report name spans the full content width and is centered.
            lbDetailFormName.Width = this.contentWidth;
            lbDetailFormName.TextAlignment = TextAlignment.MiddleCenter;
            lbDetailFormName.Font = new System.Drawing.Font(this.report.Title_Font_Name, this.report.Title_Font_Size, FontStyle.Bold);
            lbDetailFormName.ForeColor = System.Drawing.Color.FromName(this.report.Title_Font_Color);

            XRLabel lblInputTemplateID = new XRLabel();
            lblInputTemplateID.Name = "InputTemplateID";
            lblInputTemplateID.Text = this.report.Template_ID;
            this.reportHeaderBand.Controls.Add(lblInputTemplateID);
            lblInputTemplateID.Left = 0;
            // The template ID is drawn at y 3, above the left and right header columns that start
            // at 50.
            lblInputTemplateID.Top = 3;
            lblInputTemplateID.Width = this.contentWidth;
            lblInputTemplateID.TextAlignment = TextAlignment.MiddleCenter;
            // Missing subtitle font settings are written back into the report as size 9 and "Times
            // New Roman", so later uses of these settings see the defaults too.
            if (this.report.Subtitle_Font_Size == 0)
            {
                this.report.Subtitle_Font_Size = 9;
            }
            if (this.report.Subtitle_Font_Name.Length == 0)
            {
                this.report.Subtitle_Font_Name = "Times New Roman";
            }
            lblInputTemplateID.Font = new System.Drawing.Font(this.report.Subtitle_Font_Name, this.report.Subtitle_Font_Size, FontStyle.Bold);


            // Subtitles stack downward starting from the bottom of the report name label.
            top = lbDetailFormName.Bottom;
            //--- Sub Title
            for (int i = 0; i < this.report.Sub_Title.Length; i++)
            {
                // Empty Sub_Title entries are skipped and take no vertical space. The shown text
                // comes from SubtitleString at the same index. Names follow the 1-based index, so
                // i = 2 gives "Sub_Title3" even if earlier entries were skipped.
                if (this.report.Sub_Title[i] != string.Empty)
                {
                    XRLabel lbDetailSubTitle = new XRLabel();
                    lbDetailSubTitle.Name = "Sub_Title" + Convert.ToString(i + 1);
                    lbDetailSubTitle.Text = this.report.SubtitleString[i];

                    this.reportHeaderBand.Controls.Add(lbDetailSubTitle);
                    lbDetailSubTitle.Left = 0;
                    lbDetailSubTitle.Top = top;
                    lbDetailSubTitle.Width = this.contentWidth;
                    lbDetailSubTitle.TextAlignment = TextAlignment.MiddleCenter;

                    // ApplySubtitleStyle2 styles the label before its Height is read, so top
                    // advances by whatever height the label has after styling.
                    this.ApplySubtitleStyle2(lbDetailSubTitle);

                    top += lbDetailSubTitle.Height;
                }
            }

            //--- Nam
            if (this.report.ShowReportPeriod)
            {
                // The period label is placed 3 units below the last subtitle, or below the report
                // name when no subtitle was drawn, and uses the same subtitle styling.
                XRLabel lbDetailReportName = new XRLabel();
                lbDetailReportName.Name = "Form_Period";
                lbDetailReportName.Text = this.report.ReportPeriod.ReportPeriodName;


                this.reportHeaderBand.Controls.Add(lbDetailReportName);
                lbDetailReportName.Left = 0;
                lbDetailReportName.Top = top + 3;
                lbDetailReportName.Width = this.contentWidth;
                lbDetailReportName.TextAlignment = TextAlignment.MiddleCenter;

                this.ApplySubtitleStyle2(lbDetailReportName);
            }
        }
    }
} 
