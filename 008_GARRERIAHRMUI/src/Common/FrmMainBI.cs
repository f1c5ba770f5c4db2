/*
 * Builds a human-resources analytics window with three navigation pages: a summary page with three
 * charts and three headline counts, a timekeeping chart page and a salary chart page. A BI_Data
 * object loads each page's data set for a chosen date range, looks up a chart template file per
 * chart type, and stores chart layouts edited in the DevExpress chart designer. Each page has a
 * year combo that refills its period combo, and choosing a period stores that page's start and end
 * dates. The summary page loads in the constructor, while the other two pages load their data only
 * when selected. bl must exist before LoadCbo runs, because selecting a summary period calls
 * ProcessSummary, which queries it.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Common
{
    public class FrmMainBI : GARRERIAForm
    {
        /// <summary>
        /// Set only by the second constructor. It supplies localized text, exception handling and
        /// layout storage. The parameterless constructor leaves it and bl null.
        /// </summary>
        GARRERIAMain main = null;
        /// <summary>
        /// Holds the summary, salary and timekeeping data sets and the headline totals that the UI
        /// reads after each load call.
        /// </summary>
        BI_Data bl;

        DataTable dt;
 
        /// <summary>
        /// Chart output records for each chart type: obj for LoadCharByXml1, obj1 for
        /// LoadCharByXml2, obj2 for LoadCharByXml3, obj3 for LoadChart2 and obj4 for LoadChart1.
        /// Pr_Key chooses the template file and the record that a designer save updates.
        /// </summary>
        ChartOutputObject obj;
        ChartOutputObject obj1;
        ChartOutputObject obj2;
        ChartOutputObject obj3;
        ChartOutputObject obj4;

        /// <summary>
        /// All three period loaders write to this field, so it always holds the list loaded most
        /// recently.
        /// </summary>
        ArrayList arrM = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Navigation.NavigationPane tabControl1;
        private DevExpress.XtraBars.Navigation.NavigationPage navChart;
        private DevExpress.XtraBars.Navigation.NavigationPage navControlPage2;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlChartTimeKeeping;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpTimeKeeping;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlChart1;
        private DevExpress.XtraEditors.PanelControl pnlEmployeeOFF;
        private DevExpress.XtraEditors.LabelControl lblLDM;
        private DevExpress.XtraEditors.LabelControl lblEmployeeOFF;
        private DevExpress.XtraEditors.PanelControl pnlEmployee;
        private DevExpress.XtraEditors.LabelControl lblKIT;
        private DevExpress.XtraEditors.LabelControl lbEmployee;
        private DevExpress.XtraBars.Navigation.NavigationPage navControlPage1;
        private DevExpress.XtraEditors.PanelControl pnlOrganization;
        private DevExpress.XtraEditors.LabelControl lblTixThu;
        private DevExpress.XtraEditors.LabelControl lblPrOrganization;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlChart2;
        private GARRERIA.Base.Controls.FTChartControl LoadCharByXml1;
        private GARRERIA.Base.Controls.FTChartControl LoadCharByXml3;
        private GARRERIA.Base.Controls.FTChartControl LoadCharByXml2;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpFilter;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkOption;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboNamT;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlChart3;
        private DevExpress.XtraEditors.LabelControl lblThoiGian;
        private DevExpress.XtraEditors.ComboBoxEdit cboThoiGian;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private System.Windows.Forms.Splitter splitter1;
        private GARRERIA.Base.Controls.FTChartControl LoadChart2;
        private GARRERIA.Base.Controls.FTChartControl LoadChart1;
        private DevExpress.XtraEditors.SimpleButton btnRefresh_M;
        private DevExpress.XtraEditors.LabelControl lblThoiGian_M;
        private DevExpress.XtraEditors.ComboBoxEdit cboThoiGian_M;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboNamM;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpSalary;
        private DevExpress.XtraEditors.SimpleButton btnRefresh_T;
        private DevExpress.XtraEditors.LabelControl lblThoiGian_T;
        private DevExpress.XtraEditors.ComboBoxEdit cboThoiGian_T;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboNamS;

        /// <summary>
        /// Start and end dates of the chosen period: the unsuffixed pair is for the summary page,
        /// _M for timekeeping and _T for salary. Each pair is today until its combo selects a
        /// period.
        /// </summary>
        DateTime TuNgay = DateTime.Today;
        DateTime DenNgay = DateTime.Today;
        DateTime TuNgay_M = DateTime.Today;
        DateTime DenNgay_M = DateTime.Today;
        DateTime TuNgay_T = DateTime.Today;
        DateTime DenNgay_T = DateTime.Today;
        /// <summary>
        /// All three year combos write to this field, so it holds the year chosen most recently on
        /// any page.
        /// </summary>
        int currentYear = DateTime.Today.Year;


        #region KHOI TAO
        public FrmMainBI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. Controls must exist before LoadCbo, bl must exist before
        /// period selection can trigger ProcessSummary, and totals are loaded for the current dates
        /// before LoadData writes them to the labels.
        /// </summary>
        public FrmMainBI(GARRERIAMain ftsmain)
        {
            main =ftsmain;
            InitializeComponent();
            MdiParent = GARRERIAMainForm.ApplicationMainWindow;
            bl = new BI_Data(main);
            LoadCbo();
            bl.LoadTotalEmployee(TuNgay,DenNgay);
            LoadLayout(main);
            LayoutGrid();
            LoadTooltip();
            LoadData();
            LoadLanguage();
            LoadChart_Summary();
        }

        private void LoadTooltip()
        {
        }

        #region DATA 

        /// <summary>
        /// Data comes first. LoadDataBiHrmSummary fills bl.DataSet, whose tables "1" to "3"
        /// LoadChart_Summary then binds, and LoadTotalEmployee refreshes the totals before LoadData
        /// shows them.
        /// </summary>
        private void ProcessSummary()
        {
            bl.LoadDataBiHrmSummary(TuNgay, DenNgay,"","",string.Empty);
            bl.LoadTotalEmployee(TuNgay, DenNgay);
            LoadData();
            LoadChart_Summary();

        }
        /// <summary>
        /// Each of the three charts follows the same steps: fetch the output record, load the
        /// layout from a template file only if a record exists and its file name is non-empty, then
        /// bind the data and animate. If no record exists, the chart keeps the layout it already
        /// has.
        /// </summary>
        private void LoadChart_Summary()
        {
            obj = bl.LoadOutputList(CHART_DATA_TYPE.CHART_NEW_QUIT_BY_MONTH);

            if(obj!=null)
            {
                string fileName = bl.GetFileNameTemplateConfig(obj.Pr_Key);
                if(fileName.Length>0)
                {
                    LoadCharByXml1.LoadFromFile(fileName);
                }
            }
            // The table is bound even when no template was loaded. Tables "1", "2" and "3" map, in
            // that order, to the three summary charts.
            LoadCharByXml1.DataSource = bl.DataSet.Tables["1"];
            LoadCharByXml1.Animate();


            // Contract totals drawn in LoadCharByXml2. The designer gives it a pie series view.
            obj1 = bl.LoadOutputList(CHART_DATA_TYPE.CHART_TOTAL_CONTRACT);

            if (obj1 != null)
            {
                string fileName = bl.GetFileNameTemplateConfig(obj1.Pr_Key);
                if (fileName.Length > 0)
                {
                    LoadCharByXml2.LoadFromFile(fileName);
                }
            }
            LoadCharByXml2.DataSource = bl.DataSet.Tables["2"];
            LoadCharByXml2.Animate();



            // Totals by sex drawn in LoadCharByXml3, also set up with a pie series view.
            obj2 = bl.LoadOutputList(CHART_DATA_TYPE.CHART_TOTAL_SEX);

            if (obj2 != null)
            {
                string fileName = bl.GetFileNameTemplateConfig(obj2.Pr_Key);
                if (fileName.Length > 0)
                {
                    LoadCharByXml3.LoadFromFile(fileName);
                }
            }
            LoadCharByXml3.DataSource = bl.DataSet.Tables["3"];
            LoadCharByXml3.Animate();

        }
        #endregion

        #endregion

        #region XU LY COMBOBOX
        /// <summary>
        /// Each year combo gets the year list and is set to the current year. Each period combo is
        /// then filled with offset 0, which means the current year.
        /// </summary>
        private void LoadCbo()
        {
            ArrayList arX = ReportPeriod.LoadReportPeriodByMonth_PR(main, true);
            cboNamT.Set(CHART_DATA_YEAR.GetChartYearPeriodList(main));
            cboNamT.ComboBox.EditValue = DateTime.Today.Year;
            cboNamS.Set(CHART_DATA_YEAR.GetChartYearPeriodList(main));
            cboNamS.ComboBox.EditValue = DateTime.Today.Year;
            cboNamM.Set(CHART_DATA_YEAR.GetChartYearPeriodList(main));
            cboNamM.ComboBox.EditValue = DateTime.Today.Year;
            LoadCboPeriod(0);
            LoadCboPeriodSalary(0);
            LoadCboPeriodTimeKeeping(0);
        }

        /// <summary>
        /// year is an offset from today's year, not a calendar year. For example, if 2023 is picked
        /// in 2025, the caller passes -2. The list is cleared and refilled, then the first item
        /// that matches the loop's test is selected, and setting SelectedIndex runs
        /// cboThoiGian_M_SelectedIndexChanged.
        /// </summary>
        private void LoadCboPeriodTimeKeeping(int year)
        {
            arrM = ReportPeriod.LoadReportPeriodByMonth(main, year, true);
            if (cboThoiGian_M.Properties.Items.Count > 0)
                cboThoiGian_M.Properties.Items.Clear();
            foreach (var item in arrM)
                cboThoiGian_M.Properties.Items.Add(item);
            for (int i = 0; i < cboThoiGian_M.Properties.Items.Count; i++)
            {
                ReportPeriod MTreeItem = (ReportPeriod)cboThoiGian_M.Properties.Items[i];
                // & binds tighter than ||, so there are three alternatives. The first is a period
                // starting in TuNgay_M's month and year. The second is a January period in a year
                // before DenNgay_M's year. The third is a December period in a year after
                // TuNgay_M's year. With today's dates and an earlier year loaded, this picks that
                // year's January, and a later year picks its December. If nothing matches, no
                // index is set here.
                if (MTreeItem.DayStart.Year == TuNgay_M.Year & MTreeItem.DayStart.Month == TuNgay_M.Month || (MTreeItem.DayStart.Year < DenNgay_M.Year & MTreeItem.DayStart.Month == 1) || (MTreeItem.DayStart.Year > TuNgay_M.Year & MTreeItem.DayStart.Month == 12))
                {
                    cboThoiGian_M.SelectedIndex = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Same steps as LoadCboPeriodTimeKeeping, but for the salary combo and the _T dates. Its
        /// selection runs cboThoiGian_T_SelectedIndexChanged.
        /// </summary>
        private void LoadCboPeriodSalary(int year)
        {
            arrM = ReportPeriod.LoadReportPeriodByMonth(main, year, true);
            if (cboThoiGian_T.Properties.Items.Count > 0)
                cboThoiGian_T.Properties.Items.Clear();
            foreach (var item in arrM)
                cboThoiGian_T.Properties.Items.Add(item);
            for (int i = 0; i < cboThoiGian_T.Properties.Items.Count; i++)
            {
                ReportPeriod MTreeItem = (ReportPeriod)cboThoiGian_T.Properties.Items[i];
                if (MTreeItem.DayStart.Year == TuNgay_T.Year & MTreeItem.DayStart.Month == TuNgay_T.Month || (MTreeItem.DayStart.Year < DenNgay_T.Year & MTreeItem.DayStart.Month == 1) || (MTreeItem.DayStart.Year > TuNgay_T.Year & MTreeItem.DayStart.Month == 12))
                {
                    cboThoiGian_T.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Same steps for the summary combo and the unsuffixed dates. Unlike the other two loaders,
        /// its selection triggers a full ProcessSummary reload, including during construction.
        /// </summary>
        private void LoadCboPeriod(int year)
        {
            arrM = ReportPeriod.LoadReportPeriodByMonth(main, year, true);
            if (cboThoiGian.Properties.Items.Count > 0)
                cboThoiGian.Properties.Items.Clear();
            foreach (var item in arrM)
                cboThoiGian.Properties.Items.Add(item);
            for (int i = 0; i < cboThoiGian.Properties.Items.Count; i++)
            {
                ReportPeriod MTreeItem = (ReportPeriod)cboThoiGian.Properties.Items[i];
                if (MTreeItem.DayStart.Year == TuNgay.Year & MTreeItem.DayStart.Month == TuNgay.Month || (MTreeItem.DayStart.Year < DenNgay.Year &MTreeItem.DayStart.Month == 1)||(MTreeItem.DayStart.Year>TuNgay.Year &MTreeItem.DayStart.Month==12)) 
                {
                    cboThoiGian.SelectedIndex = i;
                    break;
                }
            }
        }
        #endregion

        #region XU LY CHUNG
        /// <summary>
        /// The lookup key is the form name plus the label name. The second argument is the text
        /// shown when no localized entry exists.
        /// </summary>
        private void LoadLanguage()
        {
            lblTixThu.Text = main.ResourceManager.GetLocalizedText(Name + "." + lblTixThu.Name, "LUƠNG THỰC LÃNH");
            lblKIT.Text = main.ResourceManager.GetLocalizedText(Name + "." + lblKIT.Name, "KIT-Tỉ lệ nữ");
            lblLDM.Text = main.ResourceManager.GetLocalizedText(Name + "." + lblLDM.Name, "Thanh niên dưới 30");

        }

        /// <summary>
        /// Format "0" prints the totals with no decimal places, rounding any fractional value.
        /// </summary>
        private void LoadData()
        {
            lbEmployee.Text = bl.TotalEmployee.ToString("0");
            lblEmployeeOFF.Text = bl.TotalEmployeeOFF.ToString("0");
            lblPrOrganization.Text = bl.TotalPrOrganization.ToString("0");
        }
        #endregion

        #region Chart

        /// <summary>
        /// Saves the LoadCharByXml1 layout the same way as btnEdit1_Click, but leaves obj as it was
        /// afterwards.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DevExpress.XtraCharts.Designer.ChartDesigner designer = new DevExpress.XtraCharts.Designer.ChartDesigner(LoadCharByXml1);
            DialogResult result = designer.ShowDialog();
            System.IO.Stream streamToSaveTo = new System.IO.MemoryStream();
            streamToSaveTo.Seek(0, System.IO.SeekOrigin.Begin);
            LoadCharByXml1.SaveToStream(streamToSaveTo);
            byte[] bytes = ((System.IO.MemoryStream)streamToSaveTo).ToArray();
            if (obj != null)
                bl.StoreChartSteam(obj.Pr_Key, bytes, CHART_DATA_TYPE.CHART_NEW_QUIT_BY_MONTH, obj.Output_Name);
            else
                bl.StoreChartSteam(0, bytes, CHART_DATA_TYPE.CHART_NEW_QUIT_BY_MONTH, main.ResourceManager.GetLocalizedText(string.Format("{0}.{1}", CHART_DATA_TYPE.CHART_NEW_QUIT_BY_MONTH, "Name"), "Biểu đồ nhân sự Mới, nghỉ - theo tháng"));
        }

        /// <summary>
        /// Runs on a double-click of LoadCharByXml3. The layout is saved whatever the designer
        /// dialog returns. Without a record, key 0 is passed along with a localized default name.
        /// obj2 is then reloaded so later saves use the stored record's key.
        /// </summary>
        private void btnEdit3_Click(object sender, EventArgs e)
        {
            DevExpress.XtraCharts.Designer.ChartDesigner designer = new DevExpress.XtraCharts.Designer.ChartDesigner(LoadCharByXml3);
            DialogResult result = designer.ShowDialog();
            System.IO.Stream streamToSaveTo = new System.IO.MemoryStream();
            streamToSaveTo.Seek(0, System.IO.SeekOrigin.Begin);
            LoadCharByXml3.SaveToStream(streamToSaveTo);
            // ToArray copies the whole stream buffer no matter where the stream position is.
            byte[] bytes = ((System.IO.MemoryStream)streamToSaveTo).ToArray();
            if (obj2 != null)
                bl.StoreChartSteam(obj2.Pr_Key, bytes, CHART_DATA_TYPE.CHART_TOTAL_SEX, obj2.Output_Name);
            else
                bl.StoreChartSteam(0, bytes, CHART_DATA_TYPE.CHART_TOTAL_SEX, main.ResourceManager.GetLocalizedText(string.Format("{0}.{1}", CHART_DATA_TYPE.CHART_TOTAL_SEX, "Name"), "Biểu đồ tổng hợp nhân sự theo giớp tính"));

            obj2 = bl.LoadOutputList(CHART_DATA_TYPE.CHART_TOTAL_SEX);
        }

        /// <summary>
        /// Runs on a double-click of LoadCharByXml2 and follows the same save-then-reload steps as
        /// btnEdit3_Click for the contract chart and obj1.
        /// </summary>
        private void btnEdit2_Click(object sender, EventArgs e)
        {
            DevExpress.XtraCharts.Designer.ChartDesigner designer = new DevExpress.XtraCharts.Designer.ChartDesigner(LoadCharByXml2);
            DialogResult result = designer.ShowDialog();
            System.IO.Stream streamToSaveTo = new System.IO.MemoryStream();
            streamToSaveTo.Seek(0, System.IO.SeekOrigin.Begin);
            LoadCharByXml2.SaveToStream(streamToSaveTo);
            byte[] bytes = ((System.IO.MemoryStream)streamToSaveTo).ToArray();
            if (obj1 != null)
                bl.StoreChartSteam(obj1.Pr_Key, bytes, CHART_DATA_TYPE.CHART_TOTAL_CONTRACT, obj1.Output_Name);
            else
                bl.StoreChartSteam(0, bytes, CHART_DATA_TYPE.CHART_TOTAL_CONTRACT, main.ResourceManager.GetLocalizedText(string.Format("{0}.{1}", CHART_DATA_TYPE.CHART_TOTAL_CONTRACT, "Name"), "Biểu đồ tổng hợp nhân sự theo loại hợp đồng"));

            obj1 = bl.LoadOutputList(CHART_DATA_TYPE.CHART_TOTAL_CONTRACT);
        }

        /// <summary>
        /// Runs on a double-click of LoadCharByXml1. The designer opens modally and edits the chart
        /// in place, and the resulting layout is serialized and stored under obj's key, or under
        /// key 0 if there is no record yet. Reloading obj afterwards means a second edit updates
        /// the stored record instead of passing 0 again.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            DevExpress.XtraCharts.Designer.ChartDesigner designer = new DevExpress.XtraCharts.Designer.ChartDesigner(LoadCharByXml1);
            DialogResult result = designer.ShowDialog();
            System.IO.Stream streamToSaveTo = new System.IO.MemoryStream();
            streamToSaveTo.Seek(0, System.IO.SeekOrigin.Begin);
            LoadCharByXml1.SaveToStream(streamToSaveTo);
            byte[] bytes = ((System.IO.MemoryStream)streamToSaveTo).ToArray();
            if (obj != null)
                bl.StoreChartSteam(obj.Pr_Key, bytes, CHART_DATA_TYPE.CHART_NEW_QUIT_BY_MONTH, obj.Output_Name);
            else
                bl.StoreChartSteam(0, bytes, CHART_DATA_TYPE.CHART_NEW_QUIT_BY_MONTH, main.ResourceManager.GetLocalizedText(string.Format("{0}.{1}", CHART_DATA_TYPE.CHART_NEW_QUIT_BY_MONTH, "Name"), "Biểu đồ nhân sự Mới, nghỉ - theo tháng"));
            obj = bl.LoadOutputList(CHART_DATA_TYPE.CHART_NEW_QUIT_BY_MONTH);

        }

        /// <summary>
        /// Reloads the summary for the period already selected, without changing the dates.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ProcessSummary();
        }
        #endregion

        #region XU LY TABCONTROL

        /// <summary>
        /// Pages other than the summary page load lazily. Every visit to the salary or timekeeping
        /// page refetches its data for the stored dates, reloads its template and rebinds table
        /// "1". Returning to the summary page reloads nothing.
        /// </summary>
        private void tabControl1_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
        {
            if (tabControl1.SelectedPage != navChart)
            {
                if (tabControl1.SelectedPage == navControlPage1)
                {
                    bl.GetDataSetSalary(TuNgay_T, DenNgay_T);
                    obj4 = bl.LoadOutputList(CHART_DATA_TYPE.CHART_SALARY);
                    if (obj4 != null)
                    {
                        string fileName = bl.GetFileNameTemplateConfig(obj4.Pr_Key);
                        if (fileName.Length > 0)
                        {
                            LoadChart1.LoadFromFile(fileName);
                        }
                    }
                    // The data set and its table "1" are each checked for null before binding, so
                    // a chart with no data keeps its previous source.
                    if (bl.DataSetSalary != null)
                    {
                        if (bl.DataSetSalary.Tables["1"] != null)
                        {
                            LoadChart1.DataSource = bl.DataSetSalary.Tables["1"];
                            LoadChart1.Animate();
                        }
                    }
                }

                else if (tabControl1.SelectedPage == navControlPage2)
                {
                    bl.GetDataSetTimeKeeping(TuNgay_M, DenNgay_M);
                    obj3 = bl.LoadOutputList(CHART_DATA_TYPE.CHART_TIMEKEEPING);
                    if (obj3 != null)
                    {
                        string fileName = bl.GetFileNameTemplateConfig(obj3.Pr_Key);
                        if (fileName.Length > 0)
                        {
                            LoadChart2.LoadFromFile(fileName);
                        }
                    }
                    if (bl.DataSetTimeTimekeeping != null)
                    {
                        if (bl.DataSetTimeTimekeeping.Tables["1"] != null)
                        {
                            LoadChart2.DataSource = bl.DataSetTimeTimekeeping.Tables["1"];
                            LoadChart2.Animate();
                        }
                    }
                }
            }
          
        }
        #endregion

        #region  LAYOUT
        /// <summary>
        /// The window is maximized before SaveLayout, so the layout is always saved in the
        /// maximized state. Any exception is handed to the exception manager, and the close goes
        /// ahead.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (WindowState != System.Windows.Forms.FormWindowState.Maximized)
                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                SaveLayout(main);
                SaveGridLayout();
                DestroyCustomization();
            }
            catch (Exception ex)
            {
                e.Cancel = false;
                main.ExceptionManager.ProcessException(ex);
            }
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
        }

        /// <summary>
        /// Keys are matched against the text of keyData, so a combination is handled only when its
        /// ToString text equals a case label exactly. Handled keys return false without calling the
        /// base method.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            string key = keyData.ToString().Trim();
            switch (key)
            {
                case "Alt, S":
                    {
                        FormCustomization(new System.Drawing.Point(0, 0), main);
                        return false;
                    }
                case "Alt, H":
                    {
                        ShowHelp();
                        return false;
                    }
            }
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// Any earlier customization form is disposed first, so only one is open at a time. The
        /// grid list is passed empty (capacity 1, no items), and registering the form as owned ties
        /// its lifetime to this window.
        /// </summary>
        protected void FormCustomization(System.Drawing.Point showpoint, GARRERIAMain ftsmain, string typegrid)
        {
            DestroyCustomization();
            System.Collections.Generic.List<GARRERIA.Base.Controls.GARRERIADataGrid> griddata = new System.Collections.Generic.List<GARRERIA.Base.Controls.GARRERIADataGrid>(1);
            customizationForm = new GARRERIA.Base.Forms.CustomizationForm(this, griddata, ftsmain, true, true);
            AddOwnedForm(customizationForm);
            customizationForm.ShowCustomization(showpoint);
        }

        /// <summary>
        /// Can be called repeatedly. Setting the field to null makes later calls do nothing until a
        /// new form is created.
        /// </summary>
        protected void DestroyCustomization()
        {
            if (customizationForm != null)
            {
                customizationForm.Dispose();
                customizationForm = null;
            }
        }
        protected void LayoutGrid()
        {

        }
        protected void SaveGridLayout()
        {

        }
        #endregion

        #region USER CONTROLS

        /// <summary>
        /// Turns the chosen year into the offset the period loader expects. For example, 2024
        /// chosen in 2025 gives -1. A null EditValue converts to 0, which gives an offset of minus
        /// the current year.
        /// </summary>
        private void cboPeriod_ChangedText(object sender, EventArgs e)
        {
            currentYear = Convert.ToInt32(cboNamT.ComboBox.EditValue);
            LoadCboPeriod(currentYear - DateTime.Today.Year);
        }

        /// <summary>
        /// Each new summary period stores its dates and triggers a full summary reload of totals
        /// and all three charts.
        /// </summary>
        private void cboThoiGian_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReportPeriod objPeriod = (ReportPeriod)this.cboThoiGian.SelectedItem;
            TuNgay = objPeriod.DayStart;
            DenNgay = objPeriod.DayEnd;
            ProcessSummary();
        }

        /// <summary>
        /// Uses cboNamM to refill the timekeeping period list, not the summary one.
        /// </summary>
        private void cboPeriodSummary_ChangedText(object sender, EventArgs e)
        {
            currentYear = Convert.ToInt32(cboNamM.ComboBox.EditValue);
            LoadCboPeriodTimeKeeping(currentYear - DateTime.Today.Year);
        }


        private void cboPeriodSalary_ChangedText(object sender, EventArgs e)
        {
            currentYear = Convert.ToInt32(cboNamS.ComboBox.EditValue);
            LoadCboPeriodSalary(currentYear - DateTime.Today.Year);
        }
        /// <summary>
        /// The dates are stored every time, but the chart is redrawn only while the timekeeping
        /// page is showing. Otherwise the next visit to the tab uses the stored dates. The template
        /// is not reloaded here.
        /// </summary>
        private void cboThoiGian_M_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReportPeriod objPeriod = (ReportPeriod)this.cboThoiGian_M.SelectedItem;
            TuNgay_M = objPeriod.DayStart;
            DenNgay_M = objPeriod.DayEnd;

            if (tabControl1.SelectedPage == navControlPage2)
            {
                bl.GetDataSetTimeKeeping(TuNgay_M, DenNgay_M);
                if (bl.DataSetTimeTimekeeping != null && bl.DataSetTimeTimekeeping.Tables["1"] != null)
                {
                    LoadChart2.DataSource = bl.DataSetTimeTimekeeping.Tables["1"];
                    LoadChart2.Animate();
                }
            }
        }

        /// <summary>
        /// Same steps for the salary page. It stores the _T dates and redraws LoadChart1 only while
        /// that page is selected.
        /// </summary>
        private void cboThoiGian_T_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReportPeriod objPeriod = (ReportPeriod)this.cboThoiGian_T.SelectedItem;
            TuNgay_T = objPeriod.DayStart;
            DenNgay_T = objPeriod.DayEnd;

            if (tabControl1.SelectedPage == navControlPage1)
            {
                bl.GetDataSetSalary(TuNgay_T, DenNgay_T);
                if (bl.DataSetSalary != null && bl.DataSetSalary.Tables["1"] != null)
                {
                    LoadChart1.DataSource = bl.DataSetSalary.Tables["1"];
                    LoadChart1.Animate();
                }
            }
        }

		#endregion

        #region DESIGNER
        /// <summary>
        /// Disposes the designer component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all the controls and wires their events: the page change,
        /// double-clicks on the three summary charts, the summary refresh button, the three period
        /// combos and the three year combos. The summary page is selected at start.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions1 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView2 = new DevExpress.XtraCharts.PieSeriesView();
            this.tabControl1 = new DevExpress.XtraBars.Navigation.NavigationPane();
            this.navChart = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlChart1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.LoadCharByXml1 = new GARRERIA.Base.Controls.FTChartControl();
            this.pnlChart2 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.LoadCharByXml2 = new GARRERIA.Base.Controls.FTChartControl();
            this.pnlChart3 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.LoadCharByXml3 = new GARRERIA.Base.Controls.FTChartControl();
            this.grpFilter = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.lblThoiGian = new DevExpress.XtraEditors.LabelControl();
            this.cboThoiGian = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkOption = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboNamT = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.pnlOrganization = new DevExpress.XtraEditors.PanelControl();
            this.lblPrOrganization = new DevExpress.XtraEditors.LabelControl();
            this.lblTixThu = new DevExpress.XtraEditors.LabelControl();
            this.pnlEmployeeOFF = new DevExpress.XtraEditors.PanelControl();
            this.lblEmployeeOFF = new DevExpress.XtraEditors.LabelControl();
            this.lblLDM = new DevExpress.XtraEditors.LabelControl();
            this.pnlEmployee = new DevExpress.XtraEditors.PanelControl();
            this.lbEmployee = new DevExpress.XtraEditors.LabelControl();
            this.lblKIT = new DevExpress.XtraEditors.LabelControl();
            this.navControlPage2 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.pnlChartTimeKeeping = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.LoadChart2 = new GARRERIA.Base.Controls.FTChartControl();
            this.grpTimeKeeping = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnRefresh_M = new DevExpress.XtraEditors.SimpleButton();
            this.lblThoiGian_M = new DevExpress.XtraEditors.LabelControl();
            this.cboThoiGian_M = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboNamM = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.navControlPage1 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.LoadChart1 = new GARRERIA.Base.Controls.FTChartControl();
            this.grpSalary = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnRefresh_T = new DevExpress.XtraEditors.SimpleButton();
            this.lblThoiGian_T = new DevExpress.XtraEditors.LabelControl();
            this.cboThoiGian_T = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboNamS = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.navChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChart1)).BeginInit();
            this.pnlChart1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadCharByXml1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChart2)).BeginInit();
            this.pnlChart2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadCharByXml2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChart3)).BeginInit();
            this.pnlChart3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadCharByXml3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).BeginInit();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboThoiGian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOrganization)).BeginInit();
            this.pnlOrganization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEmployeeOFF)).BeginInit();
            this.pnlEmployeeOFF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEmployee)).BeginInit();
            this.pnlEmployee.SuspendLayout();
            this.navControlPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChartTimeKeeping)).BeginInit();
            this.pnlChartTimeKeeping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadChart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTimeKeeping)).BeginInit();
            this.grpTimeKeeping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboThoiGian_M.Properties)).BeginInit();
            this.navControlPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadChart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSalary)).BeginInit();
            this.grpSalary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboThoiGian_T.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.navChart);
            this.tabControl1.Controls.Add(this.navControlPage2);
            this.tabControl1.Controls.Add(this.navControlPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.PageProperties.AppearanceCaption.Options.UseTextOptions = true;
            this.tabControl1.PageProperties.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabControl1.PageProperties.ShowCollapseButton = false;
            this.tabControl1.PageProperties.ShowExpandButton = false;
            this.tabControl1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.navChart,
            this.navControlPage2,
            this.navControlPage1});
            this.tabControl1.RegularSize = new System.Drawing.Size(1184, 661);
            this.tabControl1.SelectedPage = this.navChart;
            this.tabControl1.Size = new System.Drawing.Size(1184, 661);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Text = "tabControl1";
            this.tabControl1.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.tabControl1_SelectedPageChanged);
            // 
            // navChart
            // 
            this.navChart.AutoSize = true;
            this.navChart.Caption = "Tổng hợp nhân sự";
            this.navChart.Controls.Add(this.splitter1);
            this.navChart.Controls.Add(this.pnlChart1);
            this.navChart.Controls.Add(this.pnlChart2);
            this.navChart.Controls.Add(this.grpFilter);
            this.navChart.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Tải lại", true, customHeaderButtonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, serializableAppearanceObject1, null, -1)});
            this.navChart.Name = "navChart";
            this.navChart.PageText = "Tổng hợp";
            this.navChart.Size = new System.Drawing.Size(1091, 601);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 298);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1091, 3);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // pnlChart1
            // 
            this.pnlChart1.BorderColor = System.Drawing.Color.Empty;
            this.pnlChart1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlChart1.Controls.Add(this.LoadCharByXml1);
            this.pnlChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart1.Location = new System.Drawing.Point(0, 80);
            this.pnlChart1.Name = "pnlChart1";
            this.pnlChart1.NoBorderColor = false;
            this.pnlChart1.ShowCaption = false;
            this.pnlChart1.Size = new System.Drawing.Size(1091, 218);
            this.pnlChart1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlChart1.TabIndex = 1;
            this.pnlChart1.Text = "pnlChart1";
            // 
            // LoadCharByXml1
            // 
            this.LoadCharByXml1.barManager = null;
            this.LoadCharByXml1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadCharByXml1.Legend.Name = "Default Legend";
            this.LoadCharByXml1.Location = new System.Drawing.Point(0, 0);
            this.LoadCharByXml1.Name = "LoadCharByXml1";
            this.LoadCharByXml1.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.LoadCharByXml1.Size = new System.Drawing.Size(1091, 218);
            this.LoadCharByXml1.TabIndex = 0;
            this.LoadCharByXml1.DoubleClick += new System.EventHandler(this.btnEdit1_Click);
            // 
            // pnlChart2
            // 
            this.pnlChart2.BorderColor = System.Drawing.Color.Empty;
            this.pnlChart2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlChart2.Controls.Add(this.pnlChart3);
            this.pnlChart2.Controls.Add(this.LoadCharByXml2);
            this.pnlChart2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlChart2.Location = new System.Drawing.Point(0, 301);
            this.pnlChart2.Name = "pnlChart2";
            this.pnlChart2.NoBorderColor = false;
            this.pnlChart2.ShowCaption = false;
            this.pnlChart2.Size = new System.Drawing.Size(1091, 300);
            this.pnlChart2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlChart2.TabIndex = 2;
            // 
            // LoadCharByXml2
            // 
            this.LoadCharByXml2.barManager = null;
            this.LoadCharByXml2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadCharByXml2.Legend.Name = "Default Legend";
            this.LoadCharByXml2.Location = new System.Drawing.Point(0, 0);
            this.LoadCharByXml2.Name = "LoadCharByXml2";
            this.LoadCharByXml2.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.LoadCharByXml2.SeriesTemplate.View = pieSeriesView1;
            this.LoadCharByXml2.Size = new System.Drawing.Size(1091, 300);
            this.LoadCharByXml2.TabIndex = 0;
            this.LoadCharByXml2.DoubleClick += new System.EventHandler(this.btnEdit2_Click);
            // 
            // pnlChart3
            // 
            this.pnlChart3.BorderColor = System.Drawing.Color.Empty;
            this.pnlChart3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlChart3.Controls.Add(this.LoadCharByXml3);
            this.pnlChart3.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlChart3.Location = new System.Drawing.Point(545, 0);
            this.pnlChart3.Name = "pnlChart3";
            this.pnlChart3.NoBorderColor = false;
            this.pnlChart3.ShowCaption = false;
            this.pnlChart3.Size = new System.Drawing.Size(546, 300);
            this.pnlChart3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlChart3.TabIndex = 1;
            this.pnlChart3.Text = "pnlChart3";
            // 
            // LoadCharByXml3
            // 
            this.LoadCharByXml3.barManager = null;
            this.LoadCharByXml3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadCharByXml3.Legend.Name = "Default Legend";
            this.LoadCharByXml3.Location = new System.Drawing.Point(0, 0);
            this.LoadCharByXml3.Name = "LoadCharByXml3";
            this.LoadCharByXml3.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.LoadCharByXml3.SeriesTemplate.View = pieSeriesView2;
            this.LoadCharByXml3.Size = new System.Drawing.Size(546, 300);
            this.LoadCharByXml3.TabIndex = 0;
            this.LoadCharByXml3.DoubleClick += new System.EventHandler(this.btnEdit3_Click);
            // 
            // grpFilter
            // 
            this.grpFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpFilter.Controls.Add(this.btnRefresh);
            this.grpFilter.Controls.Add(this.lblThoiGian);
            this.grpFilter.Controls.Add(this.cboThoiGian);
            this.grpFilter.Controls.Add(this.chkOption);
            this.grpFilter.Controls.Add(this.cboNamT);
            this.grpFilter.Controls.Add(this.pnlOrganization);
            this.grpFilter.Controls.Add(this.pnlEmployeeOFF);
            this.grpFilter.Controls.Add(this.pnlEmployee);
            this.grpFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFilter.Location = new System.Drawing.Point(0, 0);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.ShowCaption = false;
            this.grpFilter.Size = new System.Drawing.Size(1091, 80);
            this.grpFilter.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(530, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Làm mới";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblThoiGian
            // 
            this.lblThoiGian.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblThoiGian.Location = new System.Drawing.Point(190, 11);
            this.lblThoiGian.Name = "lblThoiGian";
            this.lblThoiGian.Size = new System.Drawing.Size(60, 17);
            this.lblThoiGian.TabIndex = 5;
            this.lblThoiGian.Text = "Thời gian";
            // 
            // cboThoiGian
            // 
            this.cboThoiGian.Location = new System.Drawing.Point(256, 9);
            this.cboThoiGian.Name = "cboThoiGian";
            this.cboThoiGian.Properties.AutoHeight = false;
            this.cboThoiGian.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboThoiGian.Size = new System.Drawing.Size(260, 22);
            this.cboThoiGian.TabIndex = 2;
            this.cboThoiGian.SelectedIndexChanged += new System.EventHandler(this.cboThoiGian_SelectedIndexChanged);
            // 
            // chkOption
            // 
            this.chkOption.HelpText = "";
            this.chkOption.LabelLenght = 100;
            this.chkOption.LabelText = "Tùy chọn";
            this.chkOption.Location = new System.Drawing.Point(10, 40);
            this.chkOption.Name = "chkOption";
            this.chkOption.Size = new System.Drawing.Size(200, 22);
            this.chkOption.TabIndex = 3;
            this.chkOption.Text = "Tùy chọn";
            // 
            // cboNamT
            // 
            this.cboNamT.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboNamT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNamT.HelpText = "";
            this.cboNamT.IsChanged = false;
            this.cboNamT.LabelLength = 60;
            this.cboNamT.LabelText = "Năm";
            this.cboNamT.Location = new System.Drawing.Point(10, 9);
            this.cboNamT.Name = "cboNamT";
            this.cboNamT.Size = new System.Drawing.Size(170, 22);
            this.cboNamT.TabIndex = 1;
            this.cboNamT.Text = "Năm";
            this.cboNamT.ComboChange += new System.EventHandler(this.cboPeriod_ChangedText);
            // 
            // pnlOrganization
            // 
            this.pnlOrganization.Controls.Add(this.lblPrOrganization);
            this.pnlOrganization.Controls.Add(this.lblTixThu);
            this.pnlOrganization.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlOrganization.Location = new System.Drawing.Point(641, 2);
            this.pnlOrganization.Name = "pnlOrganization";
            this.pnlOrganization.Size = new System.Drawing.Size(150, 76);
            this.pnlOrganization.TabIndex = 7;
            // 
            // lblPrOrganization
            // 
            this.lblPrOrganization.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblPrOrganization.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrOrganization.Appearance.Options.UseBackColor = true;
            this.lblPrOrganization.Appearance.Options.UseFont = true;
            this.lblPrOrganization.Appearance.Options.UseTextOptions = true;
            this.lblPrOrganization.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPrOrganization.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblPrOrganization.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPrOrganization.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblPrOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrOrganization.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lblPrOrganization.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lblPrOrganization.Location = new System.Drawing.Point(2, 34);
            this.lblPrOrganization.Name = "lblPrOrganization";
            this.lblPrOrganization.Size = new System.Drawing.Size(146, 40);
            this.lblPrOrganization.TabIndex = 1;
            this.lblPrOrganization.Text = "0";
            // 
            // lblTixThu
            // 
            this.lblTixThu.Appearance.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.lblTixThu.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTixThu.Appearance.Options.UseBackColor = true;
            this.lblTixThu.Appearance.Options.UseFont = true;
            this.lblTixThu.Appearance.Options.UseTextOptions = true;
            this.lblTixThu.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTixThu.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTixThu.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTixThu.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTixThu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblTixThu.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTixThu.Location = new System.Drawing.Point(2, 2);
            this.lblTixThu.Name = "lblTixThu";
            this.lblTixThu.Size = new System.Drawing.Size(146, 32);
            this.lblTixThu.TabIndex = 0;
            this.lblTixThu.Text = "LUƠNG THỰC LÃNH";
            // 
            // pnlEmployeeOFF
            // 
            this.pnlEmployeeOFF.Controls.Add(this.lblEmployeeOFF);
            this.pnlEmployeeOFF.Controls.Add(this.lblLDM);
            this.pnlEmployeeOFF.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlEmployeeOFF.Location = new System.Drawing.Point(791, 2);
            this.pnlEmployeeOFF.Name = "pnlEmployeeOFF";
            this.pnlEmployeeOFF.Size = new System.Drawing.Size(150, 76);
            this.pnlEmployeeOFF.TabIndex = 6;
            // 
            // lblEmployeeOFF
            // 
            this.lblEmployeeOFF.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblEmployeeOFF.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeOFF.Appearance.Options.UseBackColor = true;
            this.lblEmployeeOFF.Appearance.Options.UseFont = true;
            this.lblEmployeeOFF.Appearance.Options.UseTextOptions = true;
            this.lblEmployeeOFF.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblEmployeeOFF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEmployeeOFF.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblEmployeeOFF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmployeeOFF.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lblEmployeeOFF.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lblEmployeeOFF.Location = new System.Drawing.Point(2, 34);
            this.lblEmployeeOFF.Name = "lblEmployeeOFF";
            this.lblEmployeeOFF.Size = new System.Drawing.Size(146, 40);
            this.lblEmployeeOFF.TabIndex = 1;
            this.lblEmployeeOFF.Text = "0";
            // 
            // lblLDM
            // 
            this.lblLDM.Appearance.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.lblLDM.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLDM.Appearance.Options.UseBackColor = true;
            this.lblLDM.Appearance.Options.UseFont = true;
            this.lblLDM.Appearance.Options.UseTextOptions = true;
            this.lblLDM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblLDM.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblLDM.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblLDM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLDM.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblLDM.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLDM.Location = new System.Drawing.Point(2, 2);
            this.lblLDM.Name = "lblLDM";
            this.lblLDM.Size = new System.Drawing.Size(146, 32);
            this.lblLDM.TabIndex = 0;
            this.lblLDM.Text = "Thanh niên dưới 30";
            // 
            // pnlEmployee
            // 
            this.pnlEmployee.Controls.Add(this.lbEmployee);
            this.pnlEmployee.Controls.Add(this.lblKIT);
            this.pnlEmployee.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlEmployee.Location = new System.Drawing.Point(941, 2);
            this.pnlEmployee.Name = "pnlEmployee";
            this.pnlEmployee.Size = new System.Drawing.Size(148, 76);
            this.pnlEmployee.TabIndex = 5;
            // 
            // lbEmployee
            // 
            this.lbEmployee.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbEmployee.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEmployee.Appearance.Options.UseBackColor = true;
            this.lbEmployee.Appearance.Options.UseFont = true;
            this.lbEmployee.Appearance.Options.UseTextOptions = true;
            this.lbEmployee.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbEmployee.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbEmployee.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbEmployee.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lbEmployee.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lbEmployee.Location = new System.Drawing.Point(2, 34);
            this.lbEmployee.Name = "lbEmployee";
            this.lbEmployee.Size = new System.Drawing.Size(144, 40);
            this.lbEmployee.TabIndex = 1;
            this.lbEmployee.Text = "0";
            // 
            // lblKIT
            // 
            this.lblKIT.Appearance.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.lblKIT.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKIT.Appearance.Options.UseBackColor = true;
            this.lblKIT.Appearance.Options.UseFont = true;
            this.lblKIT.Appearance.Options.UseTextOptions = true;
            this.lblKIT.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblKIT.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblKIT.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblKIT.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblKIT.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblKIT.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblKIT.Location = new System.Drawing.Point(2, 2);
            this.lblKIT.Name = "lblKIT";
            this.lblKIT.Size = new System.Drawing.Size(144, 32);
            this.lblKIT.TabIndex = 0;
            this.lblKIT.Text = "KIT-Tỉ lệ nữ";
            // 
            // navControlPage2
            // 
            this.navControlPage2.AutoSize = true;
            this.navControlPage2.Caption = "Chấm công";
            this.navControlPage2.Controls.Add(this.pnlChartTimeKeeping);
            this.navControlPage2.Controls.Add(this.grpTimeKeeping);
            this.navControlPage2.Name = "navControlPage2";
            this.navControlPage2.PageText = "Chấm công";
            this.navControlPage2.Size = new System.Drawing.Size(1091, 601);
            // 
            // pnlChartTimeKeeping
            // 
            this.pnlChartTimeKeeping.BorderColor = System.Drawing.Color.Empty;
            this.pnlChartTimeKeeping.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlChartTimeKeeping.Controls.Add(this.LoadChart2);
            this.pnlChartTimeKeeping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChartTimeKeeping.Location = new System.Drawing.Point(0, 40);
            this.pnlChartTimeKeeping.Name = "pnlChartTimeKeeping";
            this.pnlChartTimeKeeping.NoBorderColor = false;
            this.pnlChartTimeKeeping.ShowCaption = false;
            this.pnlChartTimeKeeping.Size = new System.Drawing.Size(1091, 561);
            this.pnlChartTimeKeeping.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlChartTimeKeeping.TabIndex = 1;
            this.pnlChartTimeKeeping.Text = "pnlChartTimeKeeping";
            // 
            // LoadChart2
            // 
            this.LoadChart2.barManager = null;
            this.LoadChart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadChart2.Legend.Name = "Default Legend";
            this.LoadChart2.Location = new System.Drawing.Point(0, 0);
            this.LoadChart2.Name = "LoadChart2";
            this.LoadChart2.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.LoadChart2.Size = new System.Drawing.Size(1091, 561);
            this.LoadChart2.TabIndex = 0;
            // 
            // grpTimeKeeping
            // 
            this.grpTimeKeeping.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpTimeKeeping.Controls.Add(this.btnRefresh_M);
            this.grpTimeKeeping.Controls.Add(this.lblThoiGian_M);
            this.grpTimeKeeping.Controls.Add(this.cboThoiGian_M);
            this.grpTimeKeeping.Controls.Add(this.cboNamM);
            this.grpTimeKeeping.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTimeKeeping.Location = new System.Drawing.Point(0, 0);
            this.grpTimeKeeping.Name = "grpTimeKeeping";
            this.grpTimeKeeping.Size = new System.Drawing.Size(1091, 40);
            this.grpTimeKeeping.TabIndex = 0;
            this.grpTimeKeeping.Text = "grpTimeKeeping";
            // 
            // btnRefresh_M
            // 
            this.btnRefresh_M.Location = new System.Drawing.Point(530, 8);
            this.btnRefresh_M.Name = "btnRefresh_M";
            this.btnRefresh_M.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh_M.TabIndex = 3;
            this.btnRefresh_M.Text = "Làm mới";
            // 
            // lblThoiGian_M
            // 
            this.lblThoiGian_M.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblThoiGian_M.Location = new System.Drawing.Point(190, 11);
            this.lblThoiGian_M.Name = "lblThoiGian_M";
            this.lblThoiGian_M.Size = new System.Drawing.Size(60, 17);
            this.lblThoiGian_M.TabIndex = 2;
            this.lblThoiGian_M.Text = "Thời gian";
            // 
            // cboThoiGian_M
            // 
            this.cboThoiGian_M.Location = new System.Drawing.Point(256, 9);
            this.cboThoiGian_M.Name = "cboThoiGian_M";
            this.cboThoiGian_M.Properties.AutoHeight = false;
            this.cboThoiGian_M.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboThoiGian_M.Size = new System.Drawing.Size(260, 22);
            this.cboThoiGian_M.TabIndex = 1;
            this.cboThoiGian_M.SelectedIndexChanged += new System.EventHandler(this.cboThoiGian_M_SelectedIndexChanged);
            // 
            // cboNamM
            // 
            this.cboNamM.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboNamM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNamM.HelpText = "";
            this.cboNamM.IsChanged = false;
            this.cboNamM.LabelLength = 60;
            this.cboNamM.LabelText = "Năm";
            this.cboNamM.Location = new System.Drawing.Point(10, 9);
            this.cboNamM.Name = "cboNamM";
            this.cboNamM.Size = new System.Drawing.Size(170, 22);
            this.cboNamM.TabIndex = 0;
            this.cboNamM.Text = "Năm";
            this.cboNamM.ComboChange += new System.EventHandler(this.cboPeriodSummary_ChangedText);
            // 
            // navControlPage1
            // 
            this.navControlPage1.AutoSize = true;
            this.navControlPage1.Caption = "Lương";
            this.navControlPage1.Controls.Add(this.LoadChart1);
            this.navControlPage1.Controls.Add(this.grpSalary);
            this.navControlPage1.Name = "navControlPage1";
            this.navControlPage1.PageText = "Lương";
            this.navControlPage1.Size = new System.Drawing.Size(1091, 601);
            // 
            // LoadChart1
            // 
            this.LoadChart1.barManager = null;
            this.LoadChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadChart1.Legend.Name = "Default Legend";
            this.LoadChart1.Location = new System.Drawing.Point(0, 40);
            this.LoadChart1.Name = "LoadChart1";
            this.LoadChart1.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.LoadChart1.Size = new System.Drawing.Size(1091, 561);
            this.LoadChart1.TabIndex = 1;
            // 
            // grpSalary
            // 
            this.grpSalary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpSalary.Controls.Add(this.btnRefresh_T);
            this.grpSalary.Controls.Add(this.lblThoiGian_T);
            this.grpSalary.Controls.Add(this.cboThoiGian_T);
            this.grpSalary.Controls.Add(this.cboNamS);
            this.grpSalary.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSalary.Location = new System.Drawing.Point(0, 0);
            this.grpSalary.Name = "grpSalary";
            this.grpSalary.Size = new System.Drawing.Size(1091, 40);
            this.grpSalary.TabIndex = 0;
            this.grpSalary.Text = "grpSalary";
            // 
            // btnRefresh_T
            // 
            this.btnRefresh_T.Location = new System.Drawing.Point(530, 8);
            this.btnRefresh_T.Name = "btnRefresh_T";
            this.btnRefresh_T.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh_T.TabIndex = 3;
            this.btnRefresh_T.Text = "Làm mới";
            // 
            // lblThoiGian_T
            // 
            this.lblThoiGian_T.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblThoiGian_T.Location = new System.Drawing.Point(190, 11);
            this.lblThoiGian_T.Name = "lblThoiGian_T";
            this.lblThoiGian_T.Size = new System.Drawing.Size(60, 17);
            this.lblThoiGian_T.TabIndex = 2;
            this.lblThoiGian_T.Text = "Thời gian";
            // 
            // cboThoiGian_T
            // 
            this.cboThoiGian_T.Location = new System.Drawing.Point(256, 9);
            this.cboThoiGian_T.Name = "cboThoiGian_T";
            this.cboThoiGian_T.Properties.AutoHeight = false;
            this.cboThoiGian_T.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboThoiGian_T.Size = new System.Drawing.Size(260, 22);
            this.cboThoiGian_T.TabIndex = 1;
            this.cboThoiGian_T.SelectedIndexChanged += new System.EventHandler(this.cboThoiGian_T_SelectedIndexChanged);
            // 
            // cboNamS
            // 
            this.cboNamS.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboNamS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNamS.HelpText = "";
            this.cboNamS.IsChanged = false;
            this.cboNamS.LabelLength = 60;
            this.cboNamS.LabelText = "Năm";
            this.cboNamS.Location = new System.Drawing.Point(10, 9);
            this.cboNamS.Name = "cboNamS";
            this.cboNamS.Size = new System.Drawing.Size(170, 22);
            this.cboNamS.TabIndex = 0;
            this.cboNamS.Text = "Năm";
            this.cboNamS.ComboChange += new System.EventHandler(this.cboPeriodSalary_ChangedText);
            // 
            // FrmMainBI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmMainBI";
            this.Text = "Phân tích dữ liệu nhân sự";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.navChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlChart1)).EndInit();
            this.pnlChart1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LoadCharByXml1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChart2)).EndInit();
            this.pnlChart2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadCharByXml2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChart3)).EndInit();
            this.pnlChart3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadCharByXml3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).EndInit();
            this.grpFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboThoiGian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOrganization)).EndInit();
            this.pnlOrganization.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlEmployeeOFF)).EndInit();
            this.pnlEmployeeOFF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlEmployee)).EndInit();
            this.pnlEmployee.ResumeLayout(false);
            this.navControlPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlChartTimeKeeping)).EndInit();
            this.pnlChartTimeKeeping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LoadChart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTimeKeeping)).EndInit();
            this.grpTimeKeeping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboThoiGian_M.Properties)).EndInit();
            this.navControlPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LoadChart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSalary)).EndInit();
            this.grpSalary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboThoiGian_T.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
