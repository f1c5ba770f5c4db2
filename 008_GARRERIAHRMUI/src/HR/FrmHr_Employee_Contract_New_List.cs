/*
 * Shows employee contracts in a date-filtered grid and sends chosen contracts to a print form. The
 * main constructor builds the controls, sets toolbar items from configuration values, fills the
 * period combo and then runs the grid setup, layout and data load. The first LoadData call creates
 * the data object; every later call reloads it for the range held in mDay_Start and mDay_End.
 * Picking a period only fills the date boxes, and Search copies the boxes into those fields and
 * into the data object before reloading. Printing collects contract Ids, joins them with '#', and
 * passes them to FrmHr_Contract_Print.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Grid list form built on FrmDataEditList; the base class supplies the grid, toolbar and the
    /// LoadData, BindGrid, PrintRecord and layout hooks overridden here.
    /// </summary>
    public class FrmHr_Employee_Contract_New_List : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Points to the same object as DataObject once the first LoadData call has run; the
        /// Search, refresh and print paths all use it.
        /// </summary>
        public Hr_Employee_Contract_V2 pHr_Contract;
        private IContainer components;
        private GARRERIASingleComboCom GARRERIASingleComboCom1;
        private GARRERIADateCom txtDayEnd;
        private GARRERIADateCom txtDayStart;
        private GARRERIAButton cmdSearch;
        private GARRERIACheckCom chkFindStartDate;
        private GARRERIAButton cmdPrint01;

        /// <summary>
        /// The date range last chosen through the period combo or the Search button; LoadData
        /// pushes it back into the date boxes and the data object on each reload.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;

        /// <summary>
        /// Only builds the controls; no data object is created and no grid or toolbar setup runs,
        /// so pHr_Contract stays null on this path.
        /// </summary>
        public FrmHr_Employee_Contract_New_List()
        {
            this.InitializeComponent();
        }

        public FrmHr_Employee_Contract_New_List(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            mDay_Start = DateTime.Today;
            mDay_End = DateTime.Today;

            // Must run before LoadReportPeriod, because the period combo and the date boxes are
            // created inside InitializeComponent.
            InitializeComponent();

            // Footer, group panel and each toolbar item's visibility are read from configuration
            // values rather than fixed in code.
            this.ShowTextFooter = (IntConstants.Get(547156) != 0);
            this.ShowGroupPanel = (IntConstants.Get(547160) != 0);
            this.ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547164);
            this.ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547168);
            this.ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547172);
            this.ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547176);
            this.ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547180);
            this.ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547184);
            this.ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547188);
            this.ToolBar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547192);

            // SaveCloseVisible was already set above; this second assignment is the one that takes
            // effect.
            this.ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547196);
            this.ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547200);
            this.ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547204);
            this.ToolBar.SaveEnable = IntConstants.Get(547208) != 0;

            this.ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547212);

            this.ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547216);
            this.ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547220);
            this.ToolBar.ImportExcelVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(547224);

            // The data calls run in this order: the grid is configured and its layout loaded
            // before the first LoadData creates the data object.
            LoadReportPeriod(mDay_Start, mDay_End);

            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        /// <summary>
        /// The first call, with pHr_Contract still null, only creates the data object and keeps a
        /// typed reference to it. Later calls, such as a refresh, reuse that object. They first
        /// write the stored range back into the date boxes, so box edits that were never searched
        /// are overwritten. Example: pick a period, change the start box by hand, then refresh; the
        /// period's start date is shown and queried again. Is_Find_StartDate is left unchanged here
        /// and keeps the value from the last Search.
        /// </summary>
        public override void LoadData()
        {
            if (pHr_Contract == null)
            {
                DataObject = new Hr_Employee_Contract_V2(this.GARRERIAMain, IntConstants.Get(546564) != 0);
                pHr_Contract = (Hr_Employee_Contract_V2)DataObject;
            }
            else
            {
                this.txtDayStart.DateTime.EditValue = mDay_Start;
                this.txtDayEnd.DateTime.EditValue = mDay_End;

                pHr_Contract.Start_day = mDay_Start;
                pHr_Contract.End_day = mDay_End;

                this.pHr_Contract.LoadData();
            }
        }

        /// <summary>
        /// Builds the grid from DataObject's DataSet and table, then sets an editor type per column
        /// before BindData binds the rows. Some field names come from StringTable lookups. The two
        /// lookup combos read the DataSet tables "HR_Type_Parttime" and "Job_List", so the loaded
        /// DataSet must contain them.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            this.grid.SetTextColumn(DataObject.GetFieldInfo("Id"), IntConstants.Get(546568) != 0, IntConstants.Get(546572) != 0);
            // Active gets a check column with a header box; PrintRecord prints exactly the rows
            // where this value converts to 1.
            this.grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Active"));

            this.grid.SetTextColumn(DataObject.GetFieldInfo("StaffCode"), IntConstants.Get(546576) != 0, IntConstants.Get(546580) != 0);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Staff_process_id"), IntConstants.Get(546584) != 0, IntConstants.Get(546588) != 0);

            this.grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(200151)), "", "");

            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("PartId"), (DataTable)DataObject.DataSet.Tables["HR_Type_Parttime"], "PartName", "PartId"
                , (ComboComType)IntConstants.Get(546592), IntConstants.Get(546596) != 0);

            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("Position_Main_Id"), (DataTable)DataObject.DataSet.Tables["Job_List"], "PositionNameVN", "Position_Main_Id"
                , (ComboComType)IntConstants.Get(546600), IntConstants.Get(546604) != 0);

            this.grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1210)), "", "");
            this.grid.SetDateColumn(DataObject.GetFieldInfo("StartDate"), "", "");
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("Sale_group_id"), IntConstants.Get(546608));

            this.grid.SetTextColumn(DataObject.GetFieldInfo("Department_Name"), (IntConstants.Get(546612) != 0), (IntConstants.Get(546616) != 0));

            this.grid.SetNumberColumn(DataObject.GetFieldInfo("department_id"), IntConstants.Get(546620));

            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("typeOfContract"), HR_Type.GetComBoList(this.GARRERIAMain), IntConstants.Get(546624) != 0);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("StatusApprove"), Hr_Candidates_Position_Status.GetStatuApprove_Contract(this.GARRERIAMain), IntConstants.Get(546628) != 0);

            this.grid.SetPercentColumn(DataObject.GetFieldInfo("Sincerity_Rate"), IntConstants.Get(546632));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("Selected"));

            this.grid.SetTextColumn(DataObject.GetFieldInfo("SaleCode"), (IntConstants.Get(546636) != 0), (IntConstants.Get(546640) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1149725)), (IntConstants.Get(546644) != 0), (IntConstants.Get(546648) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1149754)), (IntConstants.Get(546652) != 0), (IntConstants.Get(546656) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), (IntConstants.Get(546660) != 0), (IntConstants.Get(546664) != 0));
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo("CreatedDate"), StringTable.Get(383676));

            this.grid.SetTextColumn(DataObject.GetFieldInfo("Name"), (IntConstants.Get(546668) != 0), (IntConstants.Get(546672) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("DateofBirth"), (IntConstants.Get(546676) != 0), (IntConstants.Get(546680) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Gender"), (IntConstants.Get(546684) != 0), (IntConstants.Get(546688) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Email"), (IntConstants.Get(546692) != 0), (IntConstants.Get(546696) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Department"), (IntConstants.Get(546700) != 0), (IntConstants.Get(546704) != 0));

            this.grid.SetTextColumn(DataObject.GetFieldInfo("SalePosition"), (IntConstants.Get(546708) != 0), (IntConstants.Get(546712) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("HomeAddress"), (IntConstants.Get(546716) != 0), (IntConstants.Get(546720) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ProvinceName"), (IntConstants.Get(546724) != 0), (IntConstants.Get(546728) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("LatestDegree"), (IntConstants.Get(546732) != 0), (IntConstants.Get(546736) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Experience"), (IntConstants.Get(546740) != 0), (IntConstants.Get(546744) != 0));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("BusinessRegistrationNumber"), (IntConstants.Get(546748) != 0), (IntConstants.Get(546752) != 0));

            // Called last, after every column has been configured.
            this.grid.BindData();
        }

        /// <summary>
        /// Prints every row whose Active value converts to 1, regardless of grid selection. Any
        /// error, including an Active value of DBNull that Convert.ToInt16 cannot convert, is
        /// caught and shown as a message box.
        /// </summary>
        public override void PrintRecord()
        {
            try
            {              
                // Moves focus to the toolbar before the rows are read, away from any cell being
                // edited in the grid.
                this.ToolBar.Focus();

                string mMemo01 = string.Empty;
                string mMemo02 = string.Empty;
                string mFilter = string.Empty;

                foreach (DataRow drv in DataObject.DataTable.Rows)
                {
                    if (Convert.ToInt16(drv["Active"]) == 1)
                    {
                        mMemo01 = drv["StaffCode"].ToString().Trim(); ;
                        mMemo02 = mMemo02 + "CandidateId = '" + mMemo01 + StringTable.Get(182151);

                        // Each Id gets a trailing '#'. Example: active rows with Ids 12 and 15
                        // build "12#15#", and the trim below turns it into "12#15".
                        mFilter = mFilter + drv["Id"].ToString().Trim() + "#";
                    }
                }

                // With no active row the filter stays empty and no print form opens.
                if (mFilter.Length > 0)
                {
                    mMemo02 = mMemo02.Remove(mMemo02.Length - 1);
                    mFilter = mFilter.Remove(mFilter.Length - 1);

                    DialogResult df = new FrmHr_Contract_Print(GARRERIAMain, mFilter, string.Empty, DateTime.Today, IntConstants.Get(546772) != 0).ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }            
        }

        #region ==========Customize Master Objects===
        /// <summary>
        /// Runs the base layout and then sets editing per column: the Active column has its own
        /// flag and every other column shares a second one, so the check column used for printing
        /// can be made editable on its own.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            foreach (GridColumn col in this.grid.ViewGrid.Columns)
            {
                if (col.FieldName == "Active")
                    col.OptionsColumn.AllowEdit = (IntConstants.Get(546776) != 0);
                else
                    col.OptionsColumn.AllowEdit = (IntConstants.Get(546780) != 0);
            }
        }
        #endregion

        /// <summary>
        /// After the base layout, CreatedDate and DateofBirth get their own edit flags, overriding
        /// whatever the base layout set for them.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            this.grid.ViewGrid.Columns["CreatedDate"].OptionsColumn.AllowEdit = (IntConstants.Get(546784) != 0);
            this.grid.ViewGrid.Columns["DateofBirth"].OptionsColumn.AllowEdit = (IntConstants.Get(546788) != 0);            
        }

        #region ================================Load HR_Report_Period=================================

        /// <summary>
        /// Fills the period combo with the periods from ReportPeriod.LoadReportPeriod and selects a
        /// configured starting index.
        /// </summary>
        private void LoadReportPeriod(DateTime pDay_Start, DateTime pDay_End)
        {
            System.Collections.ArrayList mList = ReportPeriod.LoadReportPeriod(this.GARRERIAMain);

            GARRERIASingleComboCom1.Set(mList);
            GARRERIASingleComboCom1.ComboBox.SelectedIndex = IntConstants.Get(546792);            
        }

        /// <summary>
        /// Only copies the chosen period's start and end into the date boxes. The list is not
        /// reloaded until Search is clicked. Only GARRERIAException is handled here; any other error
        /// propagates.
        /// </summary>
        private void ucbbPeriodCode_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod mReportPeriod = (ReportPeriod)this.GARRERIASingleComboCom1.ComboBox.SelectedItem;
                mDay_Start = mReportPeriod.DayStart;
                mDay_End = mReportPeriod.DayEnd;

                this.txtDayStart.DateTime.EditValue = mDay_Start;
                this.txtDayEnd.DateTime.EditValue = mDay_End;

            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Stores the box dates in mDay_Start and mDay_End so a later refresh reuses them. This is
        /// the only place the start-date search flag is copied into the data object. It relies on
        /// pHr_Contract having been set by the first LoadData call in the main constructor.
        /// </summary>
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            // Convert.ToDateTime returns DateTime.MinValue when EditValue is null, so an empty box
            // searches from that date.
            mDay_Start = Convert.ToDateTime(this.txtDayStart.DateTime.EditValue);
            mDay_End = Convert.ToDateTime(this.txtDayEnd.DateTime.EditValue);

            pHr_Contract.Is_Find_StartDate = this.chkFindStartDate.CheckBox.Checked;

            SearchStaffList();
        }

        #endregion

        /// <summary>
        /// Reads the dates from the boxes again rather than from the fields, then reloads the data
        /// object. Failures go to the background exception handler, so no dialog is forced on the
        /// user.
        /// </summary>
        private void SearchStaffList()
        {
            try
            {
                pHr_Contract.Start_day = Convert.ToDateTime(this.txtDayStart.DateTime.EditValue);
                pHr_Contract.End_day = Convert.ToDateTime(this.txtDayEnd.DateTime.EditValue);

                pHr_Contract.LoadData();
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(exc);
            }
        }

        /// <summary>
        /// Prints the selected grid rows, or the focused row when nothing is selected. A focused
        /// row handle below zero gives no focused value.
        /// </summary>
        private void cmdPrint01_Click(object sender, EventArgs e)
        {
            int[] myarrRows = this.grid.ViewGrid.GetSelectedRows();
            string mFilter = string.Empty;

            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                mFilter = this.grid.ViewGrid.GetFocusedRowCellValue("Id").ToString() + "#";
            }

            // Any selection replaces the focused-row value. Example: focus on Id 7 with rows of
            // Ids 3 and 9 selected gives "3#9#", and the trim below makes it "3#9". Rows without a
            // DataRow are skipped.
            if (myarrRows.Length != 0)
            {
                ArrayList alRet = new ArrayList();
                mFilter = string.Empty;

                for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                {
                    DataRow drSel = this.grid.ViewGrid.GetDataRow(myarrRows[i]);
                    if (drSel != null)
                        mFilter = mFilter + drSel["Id"].ToString() + "#";
                }
            }

            // With an empty filter no print form opens.
            if (mFilter.Length > 0)
            {                
                mFilter = mFilter.Remove(mFilter.Length - 1);

                DialogResult df = new FrmHr_Contract_Print(GARRERIAMain, mFilter).ShowDialog();
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the period combo, the two date boxes, the start-date check box and the Search
        /// and Print buttons, and adds them to groupTop. It wires the ComboChange and the two Click
        /// handlers. Sizes, positions, fonts and labels come from IntConstants and StringTable
        /// values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Contract_New_List));
            this.GARRERIASingleComboCom1 = new GARRERIASingleComboCom();
            this.txtDayEnd = new GARRERIADateCom();
            this.txtDayStart = new GARRERIADateCom();
            this.cmdSearch = new GARRERIAButton();
            this.chkFindStartDate = new GARRERIACheckCom();
            this.cmdPrint01 = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(546816), IntConstants.Get(546820));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(IntConstants.Get(546824), IntConstants.Get(546828), IntConstants.Get(546832), IntConstants.Get(546836));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(546840), IntConstants.Get(546844));
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(546848), IntConstants.Get(546852));
            this.groupBox.Margin = new System.Windows.Forms.Padding(IntConstants.Get(546856), IntConstants.Get(546860), IntConstants.Get(546864), IntConstants.Get(546868));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(546872), IntConstants.Get(546876));
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(IntConstants.Get(546880), IntConstants.Get(546884), IntConstants.Get(546888), IntConstants.Get(546892));
            this.split.Size = new System.Drawing.Size(IntConstants.Get(546896), IntConstants.Get(546900));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdPrint01);
            this.groupTop.Controls.Add(this.chkFindStartDate);
            this.groupTop.Controls.Add(this.cmdSearch);
            this.groupTop.Controls.Add(this.GARRERIASingleComboCom1);
            this.groupTop.Controls.Add(this.txtDayEnd);
            this.groupTop.Controls.Add(this.txtDayStart);
            this.groupTop.Margin = new System.Windows.Forms.Padding(IntConstants.Get(546904), IntConstants.Get(546908), IntConstants.Get(546912), IntConstants.Get(546916));
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(546920), IntConstants.Get(546924));
            // 
            // GARRERIASingleComboCom1
            // 
            this.GARRERIASingleComboCom1.BackColor = System.Drawing.Color.Transparent;
            this.GARRERIASingleComboCom1.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(546928), (System.Drawing.FontStyle)IntConstants.Get(546932), (System.Drawing.GraphicsUnit)IntConstants.Get(546936), (byte)IntConstants.Get(546940));
            this.GARRERIASingleComboCom1.HelpText = "";
            this.GARRERIASingleComboCom1.LabelLength = IntConstants.Get(546944);
            this.GARRERIASingleComboCom1.LabelText = StringTable.Get(11269);
            this.GARRERIASingleComboCom1.Location = new System.Drawing.Point(IntConstants.Get(546948), IntConstants.Get(546952));
            this.GARRERIASingleComboCom1.Margin = new System.Windows.Forms.Padding(IntConstants.Get(546956), IntConstants.Get(546960), IntConstants.Get(546964), IntConstants.Get(546968));
            this.GARRERIASingleComboCom1.Name = StringTable.Get(11292);
            this.GARRERIASingleComboCom1.Size = new System.Drawing.Size(IntConstants.Get(546972), IntConstants.Get(546976));
            this.GARRERIASingleComboCom1.TabIndex = IntConstants.Get(546980);
            this.GARRERIASingleComboCom1.Text = StringTable.Get(11269);
            this.GARRERIASingleComboCom1.ComboChange += new ComboChangedEventHandler(this.ucbbPeriodCode_ComboChange);
            // 
            // txtDayEnd
            // 
            this.txtDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.txtDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayEnd.HelpText = "";
            this.txtDayEnd.IsChanged = IntConstants.Get(546984) != 0;
            this.txtDayEnd.LabelLength = IntConstants.Get(546988);
            this.txtDayEnd.LabelText = StringTable.Get(188184);
            this.txtDayEnd.Location = new System.Drawing.Point(IntConstants.Get(546992), IntConstants.Get(546996));
            this.txtDayEnd.Name = StringTable.Get(285818);
            this.txtDayEnd.Size = new System.Drawing.Size(IntConstants.Get(547000), IntConstants.Get(547004));
            this.txtDayEnd.TabIndex = IntConstants.Get(547008);
            this.txtDayEnd.Text = StringTable.Get(188184);
            // 
            // txtDayStart
            // 
            this.txtDayStart.BackColor = System.Drawing.Color.Transparent;
            this.txtDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayStart.HelpText = "";
            this.txtDayStart.IsChanged = IntConstants.Get(547012) != 0;
            this.txtDayStart.LabelLength = IntConstants.Get(547016);
            this.txtDayStart.LabelText = StringTable.Get(188169);
            this.txtDayStart.Location = new System.Drawing.Point(IntConstants.Get(547020), IntConstants.Get(547024));
            this.txtDayStart.Name = StringTable.Get(285837);
            this.txtDayStart.Size = new System.Drawing.Size(IntConstants.Get(547028), IntConstants.Get(547032));
            this.txtDayStart.TabIndex = IntConstants.Get(547036);
            this.txtDayStart.Text = StringTable.Get(188169);
            // 
            // cmdSearch
            // 
            this.cmdSearch.HelpText = "";
            this.cmdSearch.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(32917));
            this.cmdSearch.Location = new System.Drawing.Point(IntConstants.Get(547040), IntConstants.Get(547044));
            this.cmdSearch.Name = StringTable.Get(11111);
            this.cmdSearch.ShowToolTips = IntConstants.Get(547048) != 0;
            this.cmdSearch.Size = new System.Drawing.Size(IntConstants.Get(547052), IntConstants.Get(547056));
            this.cmdSearch.TabIndex = IntConstants.Get(547060);
            this.cmdSearch.Text = StringTable.Get(30460);
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // chkFindStartDate
            // 
            this.chkFindStartDate.BackColor = System.Drawing.Color.Transparent;
            this.chkFindStartDate.HelpText = "";
            this.chkFindStartDate.LabelLenght = IntConstants.Get(547064);
            this.chkFindStartDate.LabelText = StringTable.Get(1624708);
            this.chkFindStartDate.Location = new System.Drawing.Point(IntConstants.Get(547068), IntConstants.Get(547072));
            this.chkFindStartDate.Name = StringTable.Get(1607990);
            this.chkFindStartDate.Size = new System.Drawing.Size(IntConstants.Get(547076), IntConstants.Get(547080));
            this.chkFindStartDate.TabIndex = IntConstants.Get(547084);
            this.chkFindStartDate.Text = StringTable.Get(1624708);
            // 
            // cmdPrint01
            // 
            this.cmdPrint01.HelpText = "";
            this.cmdPrint01.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(727065));
            this.cmdPrint01.Location = new System.Drawing.Point(IntConstants.Get(547088), IntConstants.Get(547092));
            this.cmdPrint01.Name = StringTable.Get(204601);
            this.cmdPrint01.Size = new System.Drawing.Size(IntConstants.Get(547096), IntConstants.Get(547100));
            this.cmdPrint01.TabIndex = IntConstants.Get(547104);
            this.cmdPrint01.Text = StringTable.Get(1608029);
            this.cmdPrint01.ToolTip = StringTable.Get(1613962);
            this.cmdPrint01.Click += new System.EventHandler(this.cmdPrint01_Click);
            // 
            // FrmHr_Employee_Contract_New_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(547108), IntConstants.FloatResources(547112));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(547116);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(547120), IntConstants.Get(547124));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(547128), IntConstants.Get(547132), IntConstants.Get(547136), IntConstants.Get(547140));
            this.Name = StringTable.Get(1624769);
            this.Text = StringTable.Get(1624769);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(547144) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(547148) != 0);
            this.ResumeLayout(IntConstants.Get(547152) != 0);
        }
    }
}
