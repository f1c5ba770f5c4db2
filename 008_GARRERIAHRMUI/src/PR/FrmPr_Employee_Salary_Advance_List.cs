/*
 * Lists employee salary advance records in a grid, next to a company tree, filtered to a date
 * range. The main constructor sets up the tree and grid, selects the current server month in the
 * period combo and date editors, and sets the starting filter on the shared _dataDetail object
 * before it reloads. Picking a period only copies its bounds into the two date editors.
 * btnNhat_Click turns the editors into a new filter and reloads, and btnGetData_Click sends the
 * same range to Pr_Employee_Salary_Advance.GetDataAPI. Every event handler sends exceptions to
 * GARRERIAMain.ExceptionManager.
 */
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using Resources;
using System;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Advance_List : Base.Forms.FrmDataList
    {
        /// <summary>
        /// The data object typed as Pr_Employee_Salary_Advance, so its Condittion filter can be
        /// set. LoadData assigns it only when it first creates DataObject outside SELECT mode, and
        /// the filter and reload calls below use it after that.
        /// </summary>
        private Pr_Employee_Salary_Advance _dataDetail;
        /// <summary>
        /// Builds only the designer controls. It binds no tree or grid and loads no data.
        /// </summary>
        public FrmPr_Employee_Salary_Advance_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order here matters: the tree and grid are built and laid out first, and only then is
        /// the period filter set and the list reloaded.
        /// </summary>
        public FrmPr_Employee_Salary_Advance_List(Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Pr_Employee_Salary_Advance")
        {
            InitializeComponent();
            // These name the company columns that BindTreeList uses as the node key and parent
            // key.
            RelTreeListIdField = "CompanyId";
            RelGridIdField = "CompanyId";
            ParentRelGridIdField = "OrgTotalCompanyId";

            ShowTreeList = IntConstants.ReadInt(127684) != 0;
            // BindTreeList and BindGrid both read DataObject.DataSet, so DataObject must already
            // exist at this point.
            BindTreeList();
            ConfigTreeList();
            // Focuses the first root node when the tree has any, so the list opens with a company
            // selected.
            if (treeList.Nodes.Count > 0)
            {
                int index = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            BindGrid();
            ConfigGrid();
            LoadLayout();

            // Works out the server's current month. On day 15 of a 30-day month, fromonthreport is
            // day 1, and AddMonths(1).AddDays(-1) goes from day 1 of the next month back to day
            // 30.
            DateTime startDate = Functions.GetDateTimeServer(GARRERIAMain);
            DateTime fromonthreport = new DateTime(startDate.Year, startDate.Month, 1);
            DateTime toonthreport = fromonthreport.AddMonths(1).AddDays(-1);
            CreateCmbReportPeriod(fromonthreport, toonthreport);
            // _dataDetail must already be set here. LoadData then takes its else branch and
            // reloads under this month filter.
            _dataDetail.Condittion = GetCondittion(fromonthreport, toonthreport);
            LoadData();
        }

        /// <summary>
        /// Builds the company hierarchy from the pr_Company table, using CompanyId as the node key
        /// and OrgTotalCompanyId as the parent, then adds three text columns whose flags come from
        /// IntConstants.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["pr_Company"], "CompanyId", "OrgTotalCompanyId");
            treeList.SetTextColumn(DataObject.GetFieldInfo("CompanyId"), IntConstants.ReadInt(127088) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("OrgTotalCompanyId"), IntConstants.ReadInt(127092) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("CompanyName"), IntConstants.ReadInt(127096) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// Fills the period combo and falls back to the first entry. It moves to a later entry only
        /// when both DayStart and DayEnd exactly equal the given bounds. If no entry matches, the
        /// combo stays on entry 0 while the date editors still show startday and endday, so the two
        /// can disagree.
        /// </summary>
        private void CreateCmbReportPeriod(DateTime startday, DateTime endday)
        {
            System.Collections.ArrayList reportperiod = ReportPeriod.LoadReportPeriod(GARRERIAMain, IntConstants.ReadInt(127100) != 0);

            cmbReportPeriod.Set(reportperiod);

            cmbReportPeriod.ComboBox.SelectedIndex = 0;

            for (int i = 0; i < cmbReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = (ReportPeriod)cmbReportPeriod.ComboBox.Properties.Items[i];
                if (rp.DayStart == startday)
                {
                    if (rp.DayEnd == endday)
                    {
                        cmbReportPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            dateStartReport.DateTime.EditValue = startday;
            dateEndReport.DateTime.EditValue = endday;
        }

        /// <summary>
        /// In SELECT mode it wraps the existing DataSet and TableName and returns without touching
        /// _dataDetail. Otherwise the first call creates the object and caches it in _dataDetail,
        /// and later calls reload that same object with whatever Condittion was last set.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                DataObject = new Pr_Employee_Salary_Advance(GARRERIAMain, DataSet, TableName);
                return;
            }
            if (DataObject == null)
            {
                DataObject = new Pr_Employee_Salary_Advance(GARRERIAMain, true);
                _dataDetail = (Pr_Employee_Salary_Advance)DataObject;
            }
            else
            {
                _dataDetail.LoadData();
            }
        }

        /// <summary>
        /// CreateGrid has to run before any column setup, and BindData has to run last. Column
        /// flags and number settings come from IntConstants, and some field names come from
        /// StringTable. The salary grade combo column reads the Pr_Salary_Grade table, so that
        /// table must be in DataObject.DataSet.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_EmployeeSalAdvanceSum_Visible"), IntConstants.ReadInt(127124) != 0, IntConstants.ReadInt(127128) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_EmployeeSalAdvanceId_Visible"), IntConstants.ReadInt(127132) != 0, IntConstants.ReadInt(127136) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_EmployeeSalAdvanceName_Visible"), IntConstants.ReadInt(127140) != 0, IntConstants.ReadInt(127144) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_ManagementStaffIdRef_Visible"), IntConstants.ReadInt(127148) != 0, IntConstants.ReadInt(127152) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_ManagementStaffVoucherRef_Visible"), IntConstants.ReadInt(127156) != 0, IntConstants.ReadInt(127160) != 0);
            // The three date columns pass empty strings for both format arguments.
            grid.SetDateColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_EmployeeSalAdvanceDate_Visible"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_EmployeeSalAdvanceDateCreate_Visible"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_EmployeeSalAdvanceDateEdit_Visible"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_TotalDayCal_Visible"), IntConstants.ReadInt(127164));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_TotalHourCal_Visible"), IntConstants.ReadInt(127168));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_EmployeeSalAdvanceCash_Visible"), IntConstants.ReadInt(127172));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_EmployeeSalAdvanceBank_Visible"), IntConstants.ReadInt(127176));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Pr_Employee_Salary_Advance_EmployeeSalAdvanceAmount_Visible"), IntConstants.ReadInt(127180));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(395582)), IntConstants.ReadInt(127184) != 0, IntConstants.ReadInt(127188) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(395609)), IntConstants.ReadInt(127192) != 0, IntConstants.ReadInt(127196) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(395640)), IntConstants.ReadInt(127200));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(30607)), IntConstants.ReadInt(127204));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(30620)), IntConstants.ReadInt(127208));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(30633)), IntConstants.ReadInt(127212));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(30646)), IntConstants.ReadInt(127216));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(30552)), IntConstants.ReadInt(127220) != 0, IntConstants.ReadInt(127224) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(30563)), IntConstants.ReadInt(127228) != 0, IntConstants.ReadInt(127232) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(30574)), IntConstants.ReadInt(127236) != 0, IntConstants.ReadInt(127240) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(30585)), IntConstants.ReadInt(127244) != 0, IntConstants.ReadInt(127248) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(30596)), IntConstants.ReadInt(127252) != 0, IntConstants.ReadInt(127256) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.ReadInt(127260) != 0, IntConstants.ReadInt(127264) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3384)), IntConstants.ReadInt(127268) != 0, IntConstants.ReadInt(127272) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(395661)), IntConstants.ReadInt(127276) != 0, IntConstants.ReadInt(127280) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Pr_Salary_Grade_SalaryGradesId_Visible"), DataObject.DataSet.Tables["Pr_Salary_Grade"], "Pr_Salary_Grade", "Pr_Salary_Grade_SalaryGradesId_Visible", (ComboComType)IntConstants.ReadInt(127284), IntConstants.ReadInt(127288) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ManagementStaff_ManagementStaffIdRef_Visible"), IntConstants.ReadInt(127292) != 0, IntConstants.ReadInt(127296) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Section_SectionId_Visible"), IntConstants.ReadInt(127300) != 0, IntConstants.ReadInt(127304) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Department_DepartmentId_Visible"), IntConstants.ReadInt(127308) != 0, IntConstants.ReadInt(127312) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(3448)), IntConstants.ReadInt(127316));
            grid.SetTextColumn(DataObject.GetFieldInfo("CompanyId"), IntConstants.ReadInt(127320) != 0, IntConstants.ReadInt(127324) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CompanyName"), IntConstants.ReadInt(127328) != 0, IntConstants.ReadInt(127332) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgTotalCompanyId"), IntConstants.ReadInt(127336) != 0, IntConstants.ReadInt(127340) != 0);
            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {

        }

        /// <summary>
        /// Calls base first, so these IntConstants-driven toolbar visibilities are the last ones
        /// set.
        /// </summary>
        public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(127344);
            toolbar.EditListVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(127348);
            toolbar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(127352);
            toolbar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(127356);
        }

        /// <summary>
        /// Hands the table name to the HRM dictionary lookup, which returns the edit-list form
        /// type.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Only copies the chosen period's bounds into the date editors. It does not reload, so the
        /// list changes only when btnNhat_Click runs. If nothing is selected, rp is null, reading
        /// DayStart throws, and the catch reports it.
        /// </summary>
        private void cmbReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                GARRERIA.Base.Systems.ReportPeriod rp = (GARRERIA.Base.Systems.ReportPeriod)cmbReportPeriod.ComboBox.SelectedItem;
                dateStartReport.DateTime.EditValue = rp.DayStart;
                dateEndReport.DateTime.EditValue = rp.DayEnd;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Builds the filter text stored in _dataDetail.Condittion. The constructor calls it with
        /// the current month, and btnNhat_Click calls it with the editor values.
        /// </summary>
        private string GetCondittion(DateTime day_start, DateTime day_end)
        {
            // The date field is bounded below by the start date and above by the end date, both
            // inclusive.
            return string.Concat("Pr_Employee_Salary_Advance_EmployeeSalAdvanceDate >= ", Functions.ParseDate(day_start), " AND Pr_Employee_Salary_Advance_EmployeeSalAdvanceDate <= ", Functions.ParseDate(day_end));
        }

        /// <summary>
        /// Reads the date editors rather than the combo, so dates typed by hand win over the
        /// selected period. A null EditValue converts to DateTime.MinValue, and a value that is not
        /// a date throws and is reported.
        /// </summary>
        private void btnNhat_Click(object sender, EventArgs e)
        {
            try
            {
                _dataDetail.Condittion = GetCondittion(Convert.ToDateTime(dateStartReport.DateTime.EditValue), Convert.ToDateTime(dateEndReport.DateTime.EditValue));
                _dataDetail.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Passes the editor range to the static GetDataAPI and uses the returned record count to
        /// pick between two localized messages from the Pr_Info group. It does not reload the list
        /// itself.
        /// </summary>
        private void btnGetData_Click(object sender, EventArgs e)
        {
            try
            {
                int reccount = Pr_Employee_Salary_Advance.GetDataAPI(GARRERIAMain, Convert.ToDateTime(dateStartReport.DateTime.EditValue), Convert.ToDateTime(dateEndReport.DateTime.EditValue));
                // A count of zero shows the NoRecord text as an info message, and any other count
                // shows the IsRecord text as an error message.
                if (reccount == 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Info", "Pr_Employee_Salary_Advance_GetDataAdvanceId_NoRecord"));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Info", "Pr_Employee_Salary_Advance_GetDataAdvanceId_IsRecord"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
