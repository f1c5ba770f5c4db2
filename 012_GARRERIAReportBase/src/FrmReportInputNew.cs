/*
 * Builds a report-input form for one report and prepares it for the user. Both report constructors
 * run the same setup chain: load parameters and report periods, initialise controls, create a
 * fresh DataSet and its tables, bind and configure the two grids, load grid rows, fill the filter
 * combo, then restore the saved layout. After that, the report's Formula, ShowReportPeriod and
 * Show_Hour flags and a system variable choose which integers are read from embedded data. Those
 * integers set control visibility (non-zero means visible), default hour and minute values, and
 * extra heights. The four-argument constructor differs only in storing a period type and reading a
 * separate block of embedded values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Support;

namespace GARRERIA.ReportBase
{
    public partial class FrmReportInputNew : GARRERIA.Base.Forms.FrmBaseForm
    {
        #region Declare variable
        /// <summary>
        /// Report passed to the constructor; its Report_ID, Report_Name and its Formula,
        /// ShowReportPeriod and Show_Hour flags drive the whole setup.
        /// </summary>
        private GARRERIAReport currentReport;
        /// <summary>
        /// Replaced by a new empty DataSet in each report constructor right before InitDataTables
        /// is called.
        /// </summary>
        private DataSet dataSet;
        private DataTable resultTable, fieldTable;
        private List<Base.Systems.FieldInfo> fieldInfos;
        private ReportManager reportManager;
        public bool OK;
        string reportId = string.Empty;
        private bool initialized = false;
        private GARRERIA.Base.Forms.TransactionOutput transactionOutput = null;
        public string[] mFilter_List;
        public GARRERIA.Base.Forms.FrmTranPrint.TransactionOutputObject mTranObj;
        public Sys_Report_Para mSys_Report_Para;
        public Sys_Report_Para1 mSys_Report_Para1;
        /// <summary>
        /// Assigned from a system variable cast to bool; if that lookup or cast throws, the
        /// exception is swallowed and the field keeps its default of false.
        /// </summary>
        private bool canAccess;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton btnPrint;
        private GARRERIA.Base.Controls.GARRERIAButton btnExport;
        private GARRERIA.Base.Controls.GARRERIAButton btnClose;
        private GARRERIA.Base.Controls.GARRERIAButton btnSearch;
        private GARRERIA.Base.Controls.GARRERIADataGrid gridPrimary;
        private GARRERIA.Base.Controls.GARRERIADataGrid grid;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom filterCombo;
        private GARRERIA.Base.Controls.GARRERIAButton btnSelectAll;
        private GARRERIA.Base.Controls.GARRERIAButton btnClear;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupPeriod;
        private GARRERIA.Base.Controls.GARRERIADateCom datePeriodFrom;
        private GARRERIA.Base.Controls.GARRERIADateCom dateFrom;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom periodCombo;
        private GARRERIA.Base.Controls.GARRERIAButton btnFormula;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkFilter;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupFilter;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupCommand;
        private GARRERIA.Base.Controls.GARRERIAHourMinuteCom endTime;
        private GARRERIA.Base.Controls.GARRERIAHourMinuteCom startTime;
        private GARRERIA.Base.Controls.GARRERIAButton btnRefresh;
        private System.Windows.Forms.TableLayoutPanel tableLayout;
        private System.Windows.Forms.Panel panelContent;
        private GARRERIA.Base.Controls.GARRERIAButton btnOpen;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        #endregion

        #region "Public Variable"
        /// <summary>
        /// Table Who use filter
        /// </summary>
        public System.Collections.Hashtable FilterStringTables = new System.Collections.Hashtable();
        /// <summary>
        /// Created both by this initializer and again in each report constructor, so every form
        /// starts with its own empty table.
        /// </summary>
        public System.Collections.Hashtable FilterStringAutoSP = new System.Collections.Hashtable();
        /// <summary>
        /// Table exclude filter set by each form modulus
        /// </summary>
        public string ExcludedFilterStringTables = String.Empty; 

        /// <summary>
        /// Defaults to today's date, with no time part, when the form is constructed.
        /// </summary>
        public DateTime mDateFile = DateTime.Today;
        public string mFileReportCustomize = string.Empty;
        /// <summary>
        /// Stays empty unless the four-argument constructor supplies a period type.
        /// </summary>
        public string Type_Period = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Only builds the designer controls; no manager or report is stored and none of the
        /// report-driven setup below runs.
        /// </summary>
        public FrmReportInputNew()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Sets up the form for the given report with an empty period type; the order of the setup
        /// calls below is fixed and each step builds on the state left by the previous one.
        /// </summary>
        public FrmReportInputNew(ReportManager rptmanager, GARRERIAReport report, GARRERIA.Base.Systems.GARRERIAMain garreriaMain) :
            base(garreriaMain)
        {
            // These reassignments repeat the field initializers, so the form starts from the same
            // values before the controls are built.
            reportId = String.Empty;
            FilterStringTables = new System.Collections.Hashtable();
            FilterStringAutoSP = new System.Collections.Hashtable();
            this.ExcludedFilterStringTables = String.Empty;
            mDateFile = DateTime.Today;
            mFileReportCustomize = String.Empty;
            Type_Period = String.Empty;
            // Must run before the setup chain, because the later steps and the visibility code use
            // designer controls such as checkFilter, periodCombo and the two grids.
            InitializeComponent();
            reportManager = rptmanager;
            currentReport = report;
            // A null report fails here with a NullReferenceException, before any further setup
            // runs.
            reportId = report.Report_ID;
            try
            {
                canAccess = (bool)GARRERIAMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(39621));
            }
            catch
            {
            }
            // Parameters and periods are loaded before InitControls, then data tables and field
            // infos are built before the grids are bound and their columns configured.
            LoadParameters();
            LoadReportPeriods();
            InitControls();
            // A new DataSet is created on every construction, so InitDataTables never sees tables
            // from an earlier instance.
            dataSet = new DataSet();
            InitDataTables();
            InitFieldInfos();
            BindGrids();
            ConfigureGridColumns();
            LoadGridRows();
            FillFilterCombo();
            // The saved layout is restored only after the grids have columns and rows.
            base.LoadLayout();
            this.Text = currentReport.Report_Name;

            // Unlike the canAccess lookup, this cast is not guarded: a null or non-bool value
            // throws out of the constructor.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(39666)))
            {
                // Each ReadInt result is treated as a flag, and any non-zero value makes the
                // control visible.
                checkFilter.Visible = EmbeddedData.ReadInt(20840) != 0;
            }
            else
            {
                checkFilter.Visible = EmbeddedData.ReadInt(20844) != 0;
            }
            if (currentReport.Formula)
            {
                btnFormula.Visible = EmbeddedData.ReadInt(20848) != 0;
                // For formula reports this overrides the checkFilter visibility just chosen from
                // the system variable.
                checkFilter.Visible = EmbeddedData.ReadInt(20852) != 0;
            }
            else
            {
                btnFormula.Visible = EmbeddedData.ReadInt(20856) != 0;
            }
            // The period combo and the start date are shown or hidden together, each from its own
            // stored flag.
            if (currentReport.ShowReportPeriod)
            {
                periodCombo.Visible = EmbeddedData.ReadInt(20860) != 0;
                dateFrom.Visible = EmbeddedData.ReadInt(20864) != 0;
            }
            else
            {
                periodCombo.Visible = EmbeddedData.ReadInt(20868) != 0;
                dateFrom.Visible = EmbeddedData.ReadInt(20872) != 0;
            }
            // When hours are shown, the time editors get their visibility and default hour and
            // minute values, and the period panel and form both grow by stored amounts.
            if (currentReport.Show_Hour)
            {
                startTime.Visible = EmbeddedData.ReadInt(20876) != 0;
                endTime.Visible = EmbeddedData.ReadInt(20880) != 0;
                startTime.Hour.EditValue = EmbeddedData.ReadInt(20884);
                startTime.Minute.EditValue = EmbeddedData.ReadInt(20888);
                endTime.Hour.EditValue = EmbeddedData.ReadInt(20892);
                endTime.Minute.EditValue = EmbeddedData.ReadInt(20896);
                // The stored amounts are added to the current heights, so the panel and form grow
                // relative to their designer size.
                this.groupPeriod.Height = this.groupPeriod.Height + EmbeddedData.ReadInt(20900);
                this.Height = this.Height + EmbeddedData.ReadInt(20904);
            }
            else
            {
                // Default hour and minute values are still assigned when the editors are hidden,
                // so the time fields always hold values.
                startTime.Hour.EditValue = EmbeddedData.ReadInt(20908);
                startTime.Minute.EditValue = EmbeddedData.ReadInt(20912);
                endTime.Hour.EditValue = EmbeddedData.ReadInt(20916);
                endTime.Minute.EditValue = EmbeddedData.ReadInt(20920);
                startTime.Visible = EmbeddedData.ReadInt(20924) != 0;
                endTime.Visible = EmbeddedData.ReadInt(20928) != 0;
            }
            // Docks the form inside the application's main window as an MDI child.
            this.MdiParent = GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow;

            // Both grids get the same font for Japanese; the LAOS check below is separate, and at
            // most one of the two can match.
            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
            {
                gridPrimary.SetFont(StringPool.ReadPooledString(7309));
                grid.SetFont(StringPool.ReadPooledString(7309));
            }
            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.LAOS)
            {
                gridPrimary.SetFont(StringPool.ReadPooledString(7342));
                grid.SetFont(StringPool.ReadPooledString(7342));
            }
        }

        /// <summary>
        /// Same setup as the three-argument constructor, but it also stores the given period type
        /// and reads every flag and value from its own range of embedded offsets.
        /// </summary>
        public FrmReportInputNew(ReportManager rptmanager, GARRERIAReport report, GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string type_period) :
            base(garreriaMain)
        {
            reportId = String.Empty;
            FilterStringTables = new System.Collections.Hashtable();
            FilterStringAutoSP = new System.Collections.Hashtable();
            this.ExcludedFilterStringTables = String.Empty;
            mDateFile = DateTime.Today;
            mFileReportCustomize = String.Empty;
            Type_Period = String.Empty;
            InitializeComponent();
            reportManager = rptmanager;
            currentReport = report;
            reportId = report.Report_ID;
            // Set after the reset a few steps above, so the caller's period type is kept and is
            // available to LoadParameters and LoadReportPeriods.
            Type_Period = type_period;
            try
            {
                // As in the other constructor, any failure here leaves canAccess false.
                canAccess = (bool)GARRERIAMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(39621));
            }
            catch
            {
            }
            LoadParameters();
            LoadReportPeriods();
            InitControls();
            dataSet = new DataSet();
            // InitDataTables runs against the DataSet created on the line before.
            InitDataTables();
            InitFieldInfos();
            BindGrids();
            ConfigureGridColumns();
            LoadGridRows();
            FillFilterCombo();
            base.LoadLayout();
            this.Text = currentReport.Report_Name;

            // This cast is not guarded and throws on a null or non-bool value.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringPool.ReadPooledString(39666)))
            {
                checkFilter.Visible = EmbeddedData.ReadInt(20932) != 0;
            }
            else
            {
                checkFilter.Visible = EmbeddedData.ReadInt(20936) != 0;
            }
            if (currentReport.Formula)
            {
                btnFormula.Visible = EmbeddedData.ReadInt(20940) != 0;
                // For formula reports this replaces the checkFilter visibility set just above.
                checkFilter.Visible = EmbeddedData.ReadInt(20944) != 0;
            }
            else
            {
                btnFormula.Visible = EmbeddedData.ReadInt(20948) != 0;
            }
            if (currentReport.ShowReportPeriod)
            {
                periodCombo.Visible = EmbeddedData.ReadInt(20952) != 0;
                dateFrom.Visible = EmbeddedData.ReadInt(20956) != 0;
            }
            else
            {
                periodCombo.Visible = EmbeddedData.ReadInt(20960) != 0;
                dateFrom.Visible = EmbeddedData.ReadInt(20964) != 0;
            }
            // Same hour-editor handling as in the other constructor, using this constructor's own
            // embedded values.
            if (currentReport.Show_Hour)
            {
                this.startTime.Visible = EmbeddedData.ReadInt(20968) != 0;
                this.endTime.Visible = EmbeddedData.ReadInt(20972) != 0;
                startTime.Hour.EditValue = EmbeddedData.ReadInt(20976);
                startTime.Minute.EditValue = EmbeddedData.ReadInt(20980);
                endTime.Hour.EditValue = EmbeddedData.ReadInt(20984);
                endTime.Minute.EditValue = EmbeddedData.ReadInt(20988);
                // Heights grow by the stored amounts relative to the designer size.
                this.groupPeriod.Height = this.groupPeriod.Height + EmbeddedData.ReadInt(20992);
                this.Height = this.Height + EmbeddedData.ReadInt(20996);
            }
            else
            {
                // Default times are assigned even when the editors end up hidden.
                startTime.Hour.EditValue = EmbeddedData.ReadInt(21000);
                startTime.Minute.EditValue = EmbeddedData.ReadInt(21004);
                endTime.Hour.EditValue = EmbeddedData.ReadInt(21008);
                endTime.Minute.EditValue = EmbeddedData.ReadInt(21012);
                startTime.Visible = EmbeddedData.ReadInt(21016) != 0;
                endTime.Visible = EmbeddedData.ReadInt(21020) != 0;
            }
            // The form becomes an MDI child of the main application window.
            this.MdiParent = GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow;

            // The language checks are independent, and the same font is applied to both grids.
            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
            {
                gridPrimary.SetFont(StringPool.ReadPooledString(7309));
                grid.SetFont(StringPool.ReadPooledString(7309));
            }
            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.LAOS)
            {
                gridPrimary.SetFont(StringPool.ReadPooledString(7342));
                grid.SetFont(StringPool.ReadPooledString(7342));
            }
        }
        #endregion
    }

}
