/*
 * Builds an HR dashboard form that opens inside the application's main MDI window and shows grids,
 * three captioned group boxes and a pie chart of employees by sex. The constructor that takes the
 * main system reads the server date, a year held in the system variables and two localized
 * messages, then hooks the Load event. On load, HandleLoad fetches the default employee status,
 * loads data and grids, calls CreateChart, applies the saved layout and sets captions that include
 * the year. CreateChart fills a two-row table in the shared DataSet, one row per sex, from the
 * employee rows that have the default status, and binds it to a pie series.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using Resources;

#endregion

namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrm_Dashboard : GARRERIAForm
    {
        /// <summary>
        /// Gives access to the database, resources, messages, system variables and exception
        /// handling; only the constructor that takes it sets it.
        /// </summary>
        private GARRERIAMain mainSystem;

        /// <summary>
        /// Holds both the table loaded for the chart and the employee table that CreateChart
        /// counts; it is created in the main-system constructor.
        /// </summary>
        private DataSet chartData;

        private DataView dataView;
        private DataTable dataTable;


        private DateTime currentDate = DateTime.Today;
        private string firstMessage = string.Empty;
        private string secondMessage = string.Empty;
        private string approvalStatus = string.Empty;
        /// <summary>
        /// Replaced in HandleLoad before CreateChart runs, so the chart compares employee status
        /// against the loaded default, not this table value.
        /// </summary>
        private string defaultEmployeeStatus = StringTable.Get(126287);
        private int displayYear = IntConstants.Get(39604);

        public FrmHrm_Dashboard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up state from the main system before and after InitializeComponent, but leaves all
        /// data loading to the Load event.
        /// </summary>
        public FrmHrm_Dashboard(GARRERIAMain ftsmain)
        {
            currentDate = System.DateTime.Today;
            firstMessage = string.Empty;
            secondMessage = string.Empty;
            approvalStatus = string.Empty;
            defaultEmployeeStatus = StringTable.Get(126287);
            displayYear = IntConstants.Get(39608);

            mainSystem = ftsmain;

            InitializeComponent();

            this.MdiParent = GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow;

            chartData = new DataSet();

            // Uses the server's date rather than the local clock, so the dashboard matches the
            // database.
            currentDate = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(mainSystem);
            // Throws if the system variable is not an integer string; the constructor does not
            // catch this.
            displayYear = System.Convert.ToInt32(mainSystem.SystemVars.GetSystemVar(StringTable.Get(84789)).ToString());

            firstMessage = mainSystem.MsgManager.Localize(StringTable.Get(19547));
            secondMessage = mainSystem.MsgManager.Localize(StringTable.Get(19566));


            // approvalStatus is empty at this point, so it is always set to the approved status
            // here.
            if (approvalStatus.Length == 0)
            {
                approvalStatus = GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved;
            }

            // Subscribes only in this constructor, so a form built with the parameterless
            // constructor never runs HandleLoad.
            this.Load += new System.EventHandler(HandleLoad);
        }

        /// <summary>
        /// The order matters: the default status is read before CreateChart, which filters on it,
        /// and the layout and grid setup run after the grids and chart exist.
        /// </summary>
        private void HandleLoad(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                defaultEmployeeStatus = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(mainSystem);

                LoadDashboardData();

                LoadDashboardGrids();

                CreateChart();

                LoadLayout(mainSystem);

                LayoutGrid();

                ConfigureGrids();

                // The caption joins two localized parts around the year, so for year 2024 it reads
                // as the first part, then 2024, then the second part.
                middleGroupBox.Text = string.Concat(mainSystem.ResourceManager.GetLocalizedText(StringTable.Get(121874), StringTable.Get(121927)), displayYear.ToString(), mainSystem.ResourceManager.GetLocalizedText(StringTable.Get(122000), StringTable.Get(122025)));
                centerGroupBox.Text = mainSystem.ResourceManager.GetLocalizedText(StringTable.Get(122044), StringTable.Get(122107));
                rightGroupBox.Text = string.Concat(mainSystem.ResourceManager.GetLocalizedText(StringTable.Get(122206), StringTable.Get(122275)), displayYear.ToString(), mainSystem.ResourceManager.GetLocalizedText(StringTable.Get(122000), StringTable.Get(122025)));

                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                // Any failure in a step skips the remaining steps and is passed to the shared
                // exception manager.
                mainSystem.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Adds a title and a series each time it runs, and adds two rows to the chart table after
        /// loading it.
        /// </summary>
        public void CreateChart()
        {
            DevExpress.XtraCharts.ChartTitle title1 = new DevExpress.XtraCharts.ChartTitle();
            title1.Text = mainSystem.ResourceManager.GetLocalizedText(StringTable.Get(122380), StringTable.Get(122405));
            int indexTitle = chartControl.Titles.Add(title1);

            string strSQLLoadData = StringTable.Get(122446);

            mainSystem.DbMain.LoadDataSet(mainSystem.DbMain.GetSqlStringCommand(strSQLLoadData), chartData, StringTable.Get(122590));

            // The two new rows carry the sex code so the totals loop below can tell them apart;
            // their count column starts from a constant.
            DataRow dtrNewMale = chartData.Tables[StringTable.Get(122590)].NewRow();
            dtrNewMale[StringTable.Get(78460)] = ShareBusiness.HR.Hr_Employee_Sex.Male;
            dtrNewMale[StringTable.Get(122621)] = IntConstants.Get(37632);
            chartData.Tables[StringTable.Get(122590)].Rows.Add(dtrNewMale);

            DataRow dtrNewFemal = chartData.Tables[StringTable.Get(122590)].NewRow();
            dtrNewFemal[StringTable.Get(78460)] = ShareBusiness.HR.Hr_Employee_Sex.Female;
            dtrNewFemal[StringTable.Get(122621)] = IntConstants.Get(37636);
            chartData.Tables[StringTable.Get(122590)].Rows.Add(dtrNewFemal);

            int iSumMale = IntConstants.Get(37640);
            int iSumFemal = IntConstants.Get(37644);

            // Counts only employees whose status text equals the default status; any sex value
            // other than the male code is counted as female.
            foreach (DataRow dtrData in chartData.Tables[StringTable.Get(122636)].Rows)
            {
                if (dtrData[StringTable.Get(25636)].ToString() == defaultEmployeeStatus)
                {
                    if (dtrData[StringTable.Get(3724)].ToString() == ShareBusiness.HR.Hr_Employee_Sex.Male)
                    {
                        iSumMale += IntConstants.Get(37648);
                    }
                    else
                    {
                        iSumFemal += IntConstants.Get(37652);
                    }
                }
            }

            // Matches on the sex code, so it must run before the relabel loop below, which
            // replaces that code.
            foreach (DataRow dtrData in chartData.Tables[StringTable.Get(122590)].Rows)
            {
                if (dtrData[StringTable.Get(78460)].ToString() == ShareBusiness.HR.Hr_Employee_Sex.Male)
                {
                    dtrData[StringTable.Get(122621)] = iSumMale;
                }
                else
                {
                    dtrData[StringTable.Get(122621)] = iSumFemal;
                }
                dtrData.EndEdit();
            }

            // Swaps each code for localized text, so the chart legend and labels show readable
            // names instead of codes.
            foreach (DataRow dtrData in chartData.Tables[StringTable.Get(122590)].Rows)
            {
                if (dtrData[StringTable.Get(78460)].ToString() == ShareBusiness.HR.Hr_Employee_Sex.Male)
                {
                    dtrData[StringTable.Get(78460)] = mainSystem.ResourceManager.GetLocalizedText(StringTable.Get(122663), StringTable.Get(122680));
                }
                else
                {
                    dtrData[StringTable.Get(78460)] = mainSystem.ResourceManager.GetLocalizedText(StringTable.Get(122689), StringTable.Get(122710));
                }
                dtrData.EndEdit();
            }

            // The series uses the same localized text as the chart title; its arguments come from
            // the sex column and its values from the count column.
            DevExpress.XtraCharts.Series pieSeries = new DevExpress.XtraCharts.Series(mainSystem.ResourceManager.GetLocalizedText(StringTable.Get(122380), StringTable.Get(122405)), (DevExpress.XtraCharts.ViewType)IntConstants.Get(37656));
            pieSeries.DataSource = chartData.Tables[StringTable.Get(122590)];
            pieSeries.ArgumentDataMember = StringTable.Get(78460);
            pieSeries.ArgumentScaleType = (DevExpress.XtraCharts.ScaleType)IntConstants.Get(37660);
            pieSeries.ValueScaleType = (DevExpress.XtraCharts.ScaleType)IntConstants.Get(37664);
            // Builds the array of value member names, placing the count column name at a fixed
            // index, and hands it to the series.
            string[] valueMembers = new string[IntConstants.Get(37668)];
            valueMembers[IntConstants.Get(37672)] = StringTable.Get(122621);
            pieSeries.ValueDataMembers.AddRange(valueMembers);
            int indexSeries = chartControl.Series.Add(pieSeries);

            pieSeries.LegendPointOptions.Pattern = StringTable.Get(122723);
            pieSeries.Label.TextPattern = StringTable.Get(122740);

            ((DevExpress.XtraCharts.PieSeriesLabel)pieSeries.Label).Position = (DevExpress.XtraCharts.PieSeriesLabelPosition)IntConstants.Get(37676);
            ((DevExpress.XtraCharts.PieSeriesLabel)pieSeries.Label).ResolveOverlappingMode = (DevExpress.XtraCharts.ResolveOverlappingMode)IntConstants.Get(37680);

            // Palette and legend are set after the series is added, so they apply to the series
            // already on the chart.
            chartControl.PaletteName = StringTable.Get(122775);

            chartControl.Legend.Visible = IntConstants.Get(37684) != 0;
            chartControl.Dock = (DockStyle)IntConstants.Get(37688);

        }
    }
}
