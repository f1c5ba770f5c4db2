/*
 * Declares the fields of a report viewer built on DevExpress XtraReports bands and tables, and a
 * constructor that fills most of its non-band fields before laying the report out. The constructor
 * reads integer settings and RGB colour components from Support.EmbeddedData by fixed offset. It
 * sets the text fields to empty strings and the dates to today, and creates empty hashtables. It
 * then calls BuildReportLayout as its final step. The band, table and row fields declared here are
 * not assigned by this constructor, so they stay null until other code sets them.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;

using DevExpress.XtraReports.UI;

using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// 帳票ビューア
    /// </summary>
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        /// <summary>
        /// Detail
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand detailBand;

        /// <summary>
        /// ページヘッダー
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand pageHeaderBand;

        /// <summary>
        /// ページフッター
        /// </summary>
        private DevExpress.XtraReports.UI.PageFooterBand pageFooterBand;

        /// <summary>
        /// レポートヘッダ
        /// </summary>
        private DevExpress.XtraReports.UI.ReportHeaderBand reportHeaderBand;

        /// <summary>
        /// 必須コンポーネント
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// The table and row references for the detail, summary and group sections are not assigned
        /// by the constructor below and start as null.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable tableOne;

        private DevExpress.XtraReports.UI.XRTable summaryTable;

        private DevExpress.XtraReports.UI.XRTableRow headerRow;

        private DevExpress.XtraReports.UI.XRTableRow detailRow;

        private DevExpress.XtraReports.UI.XRTableRow footerRow;

        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader4;

        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;

        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;

        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;

        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader0;

        /// <summary>
        /// レポートフッター
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand reportFooterBand;

        private DevExpress.XtraReports.UI.XRTableRow GroupRow0;

        private DevExpress.XtraReports.UI.XRTableRow GroupRow1;

        private DevExpress.XtraReports.UI.XRTableRow GroupRow2;

        private DevExpress.XtraReports.UI.XRTableRow GroupRow3;

        private DevExpress.XtraReports.UI.XRTable Level4Table;

        private DevExpress.XtraReports.UI.XRTable secondDataTable;

        private DevExpress.XtraReports.UI.XRTableRow GroupRow4;

        private DevExpress.XtraReports.UI.XRTable Level3Table;

        private DevExpress.XtraReports.UI.XRTable Level2Table;

        private DevExpress.XtraReports.UI.XRTable Level1Table;

        private DevExpress.XtraReports.UI.XRTable Level0Table;

        private DevExpress.XtraReports.UI.XRTableRow SummaryRow;

        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeaderBand;

        /// <summary>
        /// Integer settings loaded by the constructor, each from its own offset in
        /// Support.EmbeddedData.
        /// </summary>
        private int firstSetting;

        private int formatIndex1;

        private int formatIndex2;

        private int formatIndex3;

        private int fifthSetting;

        private int formatIndex5;

        private int seventhSetting;

        private int eighthSetting;

        private int headerLineHeight;

        private int tenthSetting;

        private int eleventhSetting;

        /// <summary>
        /// This constructor does not assign dataSet, so it stays null until other code sets it.
        /// </summary>
        private DataSet dataSet;

        private int bandSpacing;

        private string captionText;

        private System.Globalization.CultureInfo culture;

        /// <summary>
        /// Set from an embedded integer in the constructor: any nonzero value makes it true, and
        /// only zero makes it false.
        /// </summary>
        private bool isSettingEnabled;

        private int groupFlag;

        private GARRERIAMain garreriaMain;

        private GARRERIAReport report;

        private int contentWidth;

        /// <summary>
        /// Eight colours, each built in the constructor from three consecutive embedded integers
        /// taken as red, green and blue, with full opacity.
        /// </summary>
        private Color headerBackColor;

        private Color detailBackColor;

        private Color footerBackColor;

        private Color groupBackColor;

        private Color titleForeColor;

        private Color summaryForeColor;

        private Color gridLineColor;

        private Color alternateHighlightColor;

        /// <summary>
        /// This constructor does not assign groupLevel, so it starts at 0.
        /// </summary>
        private int groupLevel;

        private string title;

        private string subtitle;

        private bool resetTotals;

        private bool showDividerLine;

        private string groupFormat1;

        private string customerName;

        private string fileName;

        private string filterText;

        private string groupFormat5;

        private bool dividerLineAdded;

        private string groupColumnName;

        private string dateRangeText;

        /// <summary>
        /// The constructor leaves dataSource, recordCount and placeholderValue at their defaults:
        /// null, 0 and null.
        /// </summary>
        private object dataSource;

        private int recordCount;

        private object placeholderValue;

        private string footerText;

        private string headerText;

        /// <summary>
        /// All three dates start at the same value, today's local date, in the constructor.
        /// </summary>
        private DateTime periodStart;

        private DateTime endDate;

        private DateTime computedDate;

        private string exportPath;

        /// <summary>
        /// The constructor creates each of these tables empty; none is shared with another field.
        /// </summary>
        private Hashtable FirstTotals;

        private Hashtable SecondTotals;

        private Hashtable ThirdTotals;

        private Hashtable FourthTotals;

        private Hashtable FifthTotals;

        private Hashtable cacheMap;

        private string currentDataMember;

        private bool showGroups;

        private int rowsProcessed;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GARRERIAReportViewer()
        {
            // Offsets run upward from 29780 in steps of 4, one per statement in this order. For
            // example, formatIndex1 reads 29784, directly after firstSetting at 29780, and
            // bandSpacing ends this run at 29824.
            firstSetting = Support.EmbeddedData.ReadInt(29780);
            formatIndex1 = Support.EmbeddedData.ReadInt(29784);
            formatIndex2 = Support.EmbeddedData.ReadInt(29788);
            formatIndex3 = Support.EmbeddedData.ReadInt(29792);
            fifthSetting = Support.EmbeddedData.ReadInt(29796);
            formatIndex5 = Support.EmbeddedData.ReadInt(29800);
            seventhSetting = Support.EmbeddedData.ReadInt(29804);
            eighthSetting = Support.EmbeddedData.ReadInt(29808);
            headerLineHeight = Support.EmbeddedData.ReadInt(29812);
            tenthSetting = Support.EmbeddedData.ReadInt(29816);
            eleventhSetting = Support.EmbeddedData.ReadInt(29820);
            bandSpacing = Support.EmbeddedData.ReadInt(29824);
            captionText = string.Empty;
            // The offsets carry on after bandSpacing: 29828 for this flag, 29832 for groupFlag,
            // and then the colour components from 29836.
            isSettingEnabled = Support.EmbeddedData.ReadInt(29828) != 0;
            groupFlag = Support.EmbeddedData.ReadInt(29832);
            // The three-argument Color.FromArgb throws ArgumentException if any of these embedded
            // values falls outside 0 to 255. That would abort construction before
            // BuildReportLayout is reached. Each colour takes the next three offsets, so
            // headerBackColor uses 29836, 29840 and 29844.
            headerBackColor = Color.FromArgb(Support.EmbeddedData.ReadInt(29836), Support.EmbeddedData.ReadInt(29840), Support.EmbeddedData.ReadInt(29844));
            detailBackColor = Color.FromArgb(Support.EmbeddedData.ReadInt(29848), Support.EmbeddedData.ReadInt(29852), Support.EmbeddedData.ReadInt(29856));
            footerBackColor = Color.FromArgb(Support.EmbeddedData.ReadInt(29860), Support.EmbeddedData.ReadInt(29864), Support.EmbeddedData.ReadInt(29868));
            groupBackColor = Color.FromArgb(Support.EmbeddedData.ReadInt(29872), Support.EmbeddedData.ReadInt(29876), Support.EmbeddedData.ReadInt(29880));
            titleForeColor = Color.FromArgb(Support.EmbeddedData.ReadInt(29884), Support.EmbeddedData.ReadInt(29888), Support.EmbeddedData.ReadInt(29892));
            summaryForeColor = Color.FromArgb(Support.EmbeddedData.ReadInt(29896), Support.EmbeddedData.ReadInt(29900), Support.EmbeddedData.ReadInt(29904));
            gridLineColor = Color.FromArgb(Support.EmbeddedData.ReadInt(29908), Support.EmbeddedData.ReadInt(29912), Support.EmbeddedData.ReadInt(29916));
            alternateHighlightColor = Color.FromArgb(Support.EmbeddedData.ReadInt(29920), Support.EmbeddedData.ReadInt(29924), Support.EmbeddedData.ReadInt(29928));
            // Text fields start as empty strings rather than null. The "" literals used for
            // dateRangeText, footerText and headerText are the same value as string.Empty.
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
            // DateTime.Today gives the local date with its time set to midnight, so none of these
            // dates carries a time of day.
            periodStart = DateTime.Today;
            endDate = DateTime.Today;
            computedDate = DateTime.Today;
            exportPath = string.Empty;
            // A non-generic Hashtable returns null for a missing key instead of throwing, so any
            // lookup before an entry is added yields null.
            FirstTotals = new Hashtable();
            SecondTotals = new Hashtable();
            ThirdTotals = new Hashtable();
            FourthTotals = new Hashtable();
            FifthTotals = new Hashtable();
            cacheMap = new Hashtable();
            currentDataMember = string.Empty;
            // Called last, after every assignment above has run, so the layout step runs with the
            // loaded settings, colours, empty strings and empty tables already in place.
            BuildReportLayout();
        }
    }
}
