/*
 * Sets up a report viewer from the main application object and a report definition. Fields first
 * get defaults from embedded data. They are then overwritten from the report and from system
 * variables, and the thread culture is set according to whether the report is an Excel export.
 * Once every field is set, a fixed sequence of layout methods builds the report: the header and
 * footer steps run in an order chosen by report kind. Finally, print-time handlers are attached to
 * the detail band and to each group header and group row band.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Drawing.Printing;

using Microsoft.Practices.EnterpriseLibrary.Data;

using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIA.Tools.GARRERIAReportViewerBase
    {
        #region 建構子
        /// <summary>
        /// The export argument is stored in dividerLineAdded. Any exception from the reads outside
        /// the try block below leaves this constructor unhandled.
        /// </summary>
        public
        GARRERIAReportViewer(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIAReport rpt, Boolean export)
        {
            // Defaults come from embedded data at offsets four apart. Several of them are replaced
            // further down by values from the report or from system variables.
            firstSetting = Support.EmbeddedData.ReadInt(29932);
            formatIndex1 = Support.EmbeddedData.ReadInt(29936);
            formatIndex2 = Support.EmbeddedData.ReadInt(29940);
            formatIndex3 = Support.EmbeddedData.ReadInt(29944);
            fifthSetting = Support.EmbeddedData.ReadInt(29948);
            formatIndex5 = Support.EmbeddedData.ReadInt(29952);
            seventhSetting = Support.EmbeddedData.ReadInt(29956);
            eighthSetting = Support.EmbeddedData.ReadInt(29960);
            headerLineHeight = Support.EmbeddedData.ReadInt(29964);
            tenthSetting = Support.EmbeddedData.ReadInt(29968);
            eleventhSetting = Support.EmbeddedData.ReadInt(29972);
            bandSpacing = Support.EmbeddedData.ReadInt(29976);
            // Text fields start empty so later steps never meet null. The catch block below also
            // resets most of them.
            captionText = string.Empty;
            isSettingEnabled = Support.EmbeddedData.ReadInt(29980) != 0;
            groupFlag = Support.EmbeddedData.ReadInt(29984);
            // Each colour is built from three embedded ints as red, green and blue, with alpha
            // fixed at 255. Only headerBackColor keeps this default; the other seven are replaced
            // from system variables further down.
            headerBackColor = Color.FromArgb(Support.EmbeddedData.ReadInt(29988), Support.EmbeddedData.ReadInt(29992), Support.EmbeddedData.ReadInt(29996));
            detailBackColor = Color.FromArgb(Support.EmbeddedData.ReadInt(30000), Support.EmbeddedData.ReadInt(30004), Support.EmbeddedData.ReadInt(30008));
            footerBackColor = Color.FromArgb(Support.EmbeddedData.ReadInt(30012), Support.EmbeddedData.ReadInt(30016), Support.EmbeddedData.ReadInt(30020));
            groupBackColor = Color.FromArgb(Support.EmbeddedData.ReadInt(30024), Support.EmbeddedData.ReadInt(30028), Support.EmbeddedData.ReadInt(30032));
            titleForeColor = Color.FromArgb(Support.EmbeddedData.ReadInt(30036), Support.EmbeddedData.ReadInt(30040), Support.EmbeddedData.ReadInt(30044));
            summaryForeColor = Color.FromArgb(Support.EmbeddedData.ReadInt(30048), Support.EmbeddedData.ReadInt(30052), Support.EmbeddedData.ReadInt(30056));
            gridLineColor = Color.FromArgb(Support.EmbeddedData.ReadInt(30060), Support.EmbeddedData.ReadInt(30064), Support.EmbeddedData.ReadInt(30068));
            alternateHighlightColor = Color.FromArgb(Support.EmbeddedData.ReadInt(30072), Support.EmbeddedData.ReadInt(30076), Support.EmbeddedData.ReadInt(30080));
            title = string.Empty;
            subtitle = string.Empty;
            groupFormat1 = string.Empty;
            customerName = string.Empty;
            fileName = string.Empty;
            filterText = string.Empty;
            groupFormat5 = string.Empty;
            groupColumnName = string.Empty;
            dateRangeText = "";
            footerText = "";
            headerText = "";
            // All three dates start at today's date, with no time part.
            periodStart = DateTime.Today;
            endDate = DateTime.Today;
            computedDate = DateTime.Today;
            exportPath = string.Empty;
            // The five totals tables and the cache start empty for each new viewer.
            FirstTotals = new Hashtable();
            SecondTotals = new Hashtable();
            ThirdTotals = new Hashtable();
            FourthTotals = new Hashtable();
            FifthTotals = new Hashtable();
            cacheMap = new Hashtable();
            currentDataMember = string.Empty;
            // The main object, the report and the export flag are stored before any later step
            // that reads them.
            garreriaMain = ftsmain;
            report = rpt;
            dividerLineAdded = export;
            AllowResizeColumn = Support.EmbeddedData.ReadInt(30084) != 0;
            recordCount = Support.EmbeddedData.ReadInt(30088);
            placeholderValue = Support.ObjectCache.Value;
            dataSource = Support.ObjectCache.Value;

            // The report's own order width and detail height replace the embedded defaults read
            // above.
            seventhSetting = rpt.Order_Width;
            eighthSetting = rpt.Detail_Height;
            // The localisation key is the report ID plus a pooled suffix, so each report can carry
            // its own text.
            groupColumnName = ftsmain.ResourceManager.GetLocalizedText(rpt.Report_ID + Support.StringPool.ReadPooledString(50828), Support.StringPool.ReadPooledString(18110));
            dateRangeText = ftsmain.ResourceManager.GetLocalizedText(Support.StringPool.ReadPooledString(50855), "");
            // Each colour comes from a trimmed system-variable string converted by
            // Functions.String2Color. These reads are outside the try block, so a failure here is
            // not caught.
            detailBackColor = Functions.String2Color(ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(50882)).ToString().Trim());
            footerBackColor = Functions.String2Color(ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(50907)).ToString().Trim());
            groupBackColor = Functions.String2Color(ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(50932)).ToString().Trim());
            titleForeColor = Functions.String2Color(ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(50957)).ToString().Trim());
            summaryForeColor = Functions.String2Color(ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(50982)).ToString().Trim());
            gridLineColor = Functions.String2Color(ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(51007)).ToString().Trim());
            alternateHighlightColor = Functions.String2Color(ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(51032)).ToString().Trim());

            DataView dv;
            // For non-Excel reports, a culture is built whose separators come from system
            // variables.
            if (rpt.Excel == false)
            {
                captionText = ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(51061)).ToString().Trim();
                // An empty group-separator setting falls back to a pooled string.
                if (captionText == String.Empty) captionText = Support.StringPool.ReadPooledString(13468);
                // The second CultureInfo argument is useUserOverride, taken from embedded data.
                culture = new System.Globalization.CultureInfo(Support.StringPool.ReadPooledString(51092), Support.EmbeddedData.ReadInt(30092) != 0);
                culture.NumberFormat.NumberGroupSeparator = captionText;
                culture.NumberFormat.NumberDecimalSeparator = ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(50047)).ToString().Trim();
                // A new DateTimeFormatInfo replaces the culture's date format. Only its short date
                // pattern is set here.
                System.Globalization.DateTimeFormatInfo dtinfo = new System.Globalization.DateTimeFormatInfo();
                dtinfo.ShortDatePattern = Support.StringPool.ReadPooledString(37979);
                culture.DateTimeFormat = dtinfo;
                // The thread culture changes for everything that formats on this thread
                // afterwards, not just this report.
                Thread.CurrentThread.CurrentCulture = culture;
                FormatInfo.AlwaysUseThreadFormat = Support.EmbeddedData.ReadInt(30096) != 0;
            }
            else
            {
                // For Excel reports, the current culture is kept and reassigned to the thread.
                // Only the DevExpress format flag differs.
                culture = CultureInfo.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = culture;
                FormatInfo.AlwaysUseThreadFormat = Support.EmbeddedData.ReadInt(30100) != 0;
            }

            // This unboxing cast needs the system variable to hold a bool. Any other type throws,
            // and nothing here catches it.
            showDividerLine = (bool)ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(45444));

            // The view is over the report's field table, with a pooled filter and sort and a
            // row-state filter from embedded data.
            dv = new DataView(rpt.sys_reportfield.DataTable, Support.StringPool.ReadPooledString(51103), Support.StringPool.ReadPooledString(2058), (DataViewRowState)Support.EmbeddedData.ReadInt(30104));

            // Only when the view has more rows than an embedded threshold is one row's column
            // checked. If that column is zero, isSettingEnabled takes a second embedded value. The
            // (int) cast needs the column to hold a boxed int.
            if (dv.Count > Support.EmbeddedData.ReadInt(30108))
            {
                if ((int)dv[Support.EmbeddedData.ReadInt(30112)][Support.StringPool.ReadPooledString(13224)] == 0)
                {
                    isSettingEnabled = Support.EmbeddedData.ReadInt(30116) != 0;
                }
            }

            //取得用戶設定抬頭字串
            try
            {
                // If any read in this block fails, control jumps to the catch. The catch
                // overwrites title, subtitle, group level and all five group formats, including
                // any already assigned. resetTotals is not reset there: it keeps whatever it held
                // when the failure happened.
                title = ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(50356)).ToString().Trim();
                subtitle = ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(47578)).ToString().Trim();
                groupLevel = Convert.ToInt32(ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(51122)).ToString());
                resetTotals = Convert.ToBoolean(ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(51183)).ToString());

                // Each of the five group formats follows the same rule. The system-variable value
                // is the default, and the report's Group_FormatNum entry replaces it when that
                // entry is not empty. For example, a non-empty report entry wins over the system
                // setting.
                groupFormat1 = ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(51248)).ToString().Trim();
                if (rpt.Group_FormatNum[Support.EmbeddedData.ReadInt(30120)] != string.Empty)
                {
                    groupFormat1 = rpt.Group_FormatNum[Support.EmbeddedData.ReadInt(30124)];
                }
                customerName = ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(51287)).ToString().Trim();
                if (rpt.Group_FormatNum[Support.EmbeddedData.ReadInt(30128)] != string.Empty)
                {
                    customerName = rpt.Group_FormatNum[Support.EmbeddedData.ReadInt(30132)];
                }
                fileName = ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(51326)).ToString().Trim();
                if (rpt.Group_FormatNum[Support.EmbeddedData.ReadInt(30136)] != string.Empty)
                {
                    fileName = rpt.Group_FormatNum[Support.EmbeddedData.ReadInt(30140)];
                }
                filterText = ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(51365)).ToString().Trim();
                if (rpt.Group_FormatNum[Support.EmbeddedData.ReadInt(30144)] != string.Empty)
                {
                    filterText = rpt.Group_FormatNum[Support.EmbeddedData.ReadInt(30148)];
                }
                groupFormat5 = ftsmain.SystemVars.GetSystemVar(Support.StringPool.ReadPooledString(51404)).ToString().Trim();
                if (rpt.Group_FormatNum[Support.EmbeddedData.ReadInt(30152)] != string.Empty)
                {
                    groupFormat5 = rpt.Group_FormatNum[Support.EmbeddedData.ReadInt(30156)];
                }

            }
            catch
            {
                // The fallback uses pooled title texts and an embedded group level, and sets every
                // group format to STYLE_I_II.
                title = Support.StringPool.ReadPooledString(51443);
                subtitle = Support.StringPool.ReadPooledString(51512);
                groupLevel = Support.EmbeddedData.ReadInt(30160);
                groupFormat1 = GroupReportNumberFormatType.STYLE_I_II;
                customerName = GroupReportNumberFormatType.STYLE_I_II;
                fileName = GroupReportNumberFormatType.STYLE_I_II;
                filterText = GroupReportNumberFormatType.STYLE_I_II;
                groupFormat5 = GroupReportNumberFormatType.STYLE_I_II;
            }

            // The layout steps run only after every field above is set, so they see the report's
            // values rather than the embedded defaults.
            BuildReportLayout();

            // This handler runs each time the page footer band prints on a page.
            pageFooterBand.PrintOnPage += new PrintOnPageEventHandler(HandleMultiPagePrint);

            DetectGrouping();
            LoadReportData();
            SetPage();
            SetPageMargin();

            AssignPageNumbers();
            ApplyReportStyle();
            BuildReportRow();
            UpdateGroupHeaderVisibility();
            AddGroupLevels();
            BuildSummaryRow();
            BindTableCells();

            // The non-Excel branches run the same six steps. The only difference is where
            // BuildFooterInPageReport falls: before the header labels and footer table when the
            // footer text sits in the page report, and last otherwise.
            if (rpt.Excel == false)
            {
                if (rpt.IsFooterTextInPageReport == true)
                {
                    ApplyQuaternaryCustomFields();
                    CreateReportHeader();
                    AddCurrencyLabel();
                    BuildFooterInPageReport();
                    BuildHeaderLabels();
                    AddFooterTable();
                }
                else
                {
                    ApplyQuaternaryCustomFields();
                    CreateReportHeader();
                    AddCurrencyLabel();
                    BuildHeaderLabels();
                    AddFooterTable();
                    BuildFooterInPageReport();
                }
            }
            else
            {
                // Excel output skips the currency label, header labels, footer table and page
                // footer text, and uses the Excel header.
                ApplyQuaternaryCustomFields();
                CreateReportHeaderExcel();
            }

            // These remaining steps run for both Excel and non-Excel reports, in this order.
            BuildReportBand();
            FormatReportRows();
            ApplyStyleSheetFonts();
            ApplyGroupSorting();
            SetTextColorsWhite();
            PlaceholderHandler();
            ApplyPrintStyle();
            ProcessGroupLevels();
            ApplySecondaryCustomFields();

            // BeforePrint handlers fire during printing and preview, not here. Each group header
            // and each group row band gets its own handler.
            detailBand.BeforePrint += new System.Drawing.Printing.PrintEventHandler(AddSeparatorLineOnPrint);
            GroupHeader4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(HandlePrintStart);
            GroupHeader3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(HandlePrintPage);
            GroupHeader2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(HandlePrintEnd);
            GroupHeader1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(HandlePrintCancel);
            GroupHeader0.BeforePrint += new System.Drawing.Printing.PrintEventHandler(HandlePrintFinish);
            GroupRow1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(FilterFirstTableRows);
            GroupRow2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(FilterSecondTableRows);
            GroupRow3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(FilterThirdTableRows);
            GroupRow4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(FilterFourthTableRows);

            // RegisterDetailInfo runs only when the embedded AllowResizeColumn default read above
            // is non-zero.
            if (AllowResizeColumn)
            {
                RegisterDetailInfo();
            }
        }

        #endregion

    }
}
