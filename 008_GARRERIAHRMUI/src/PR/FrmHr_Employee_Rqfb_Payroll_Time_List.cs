/*
 * A list form that shows records from a Hr_Employee_Rqfb_Payroll_Time business object in a grid,
 * optionally beside an organization tree, filtered by a date range. Each constructor stores its
 * filter values in fields, builds the controls, binds the grid and loads its saved layout, in that
 * order. LoadData copies those fields into the business object before it reloads. The top panel
 * has a period combo, two date pickers and a reload button, and each one rewrites the range and
 * reloads. A context-menu item on the grid opens another instance of this form as a modal dialog
 * for the focused row's employee.
 */
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Services;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareUI;
using GARRERIA.Base.Classes;
using GARRERIA.HRMUI.PR;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;


namespace GARRERIA.HRMUI.PR
{
    public class FrmHr_Employee_Rqfb_Payroll_Time_List : GARRERIA.Base.Forms.FrmDataList
    {
        #region Khai báo
        /// <summary>
        /// Typed alias of the base DataObject. It is assigned only when LoadData creates the
        /// object, so the filter copies below depend on LoadData having run once.
        /// </summary>
        private GARRERIA.HRMBusiness.PR.Hr_Employee_Rqfb_Payroll_Time _DataObject;
        private string _Employee_Id = string.Empty;

        /// <summary>
        /// Default record kind, which callers may replace through Data_Type. The list constructors
        /// also append it to the form Name, so saved layouts are kept apart per kind.
        /// </summary>
        private string _Data_Type = GARRERIA.HRMBusiness.PR.Feedback_Type.TK;

        public DateTime Date_Work;
        private string _Timekeeping_Type = string.Empty;
        /// <summary>
        /// Sent to the business object as isLoadMax. When false, LoadLayout applies configured
        /// visibility to the period combo and date pickers.
        /// </summary>
        private bool _DataGiaTangCa = false;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom2;
        private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom1;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom garreriaSingleComboCom1;
        private System.Windows.Forms.ContextMenuStrip ctmChon_Bang_Cham_Cong;
        private ToolStripMenuItem btnRutTK;
        private GARRERIAButton garreriaButton1;
        /// <summary>
        /// Start of the date range sent as Day_Start; it stays DateTime.Today until a constructor,
        /// the period combo or the reload button replaces it.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;

        /// <summary>
        /// End of the date range sent as Day_End, kept in step with reportOptionTwo by the same
        /// code paths.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;

        private string _Condition = string.Empty;




        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the controls; no data is bound or loaded.
        /// </summary>
        public FrmHr_Employee_Rqfb_Payroll_Time_List()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Rqfb_Payroll_Time_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, Resources.StringTable.Get(156924))
        {
            InitializeComponent();
            BindGrid();

            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// The field values are assigned before InitializeComponent because LoadData reads them
        /// when it pushes filters into the business object.
        /// </summary>
        public FrmHr_Employee_Rqfb_Payroll_Time_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string TimekeepingType, string EmployeeId, string DataType, DateTime dateWork)
            : base(ftsmain, Resources.StringTable.Get(156924))
        {
            Employee_Id = EmployeeId;


            Timekeeping_Type = TimekeepingType;
            Data_Type = DataType;
            Date_Work = dateWork;
            InitializeComponent();
            grid.ContextMenuStrip = ctmChon_Bang_Cham_Cong;
            BindGrid();
            LoadData();
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Used by the context-menu handler to open a single employee's records for a fixed range.
        /// The range and the isLoadMax flag come from the caller instead of the period combo.
        /// </summary>
        public FrmHr_Employee_Rqfb_Payroll_Time_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string EmployeeId, string DataType, bool isLoadMax, DateTime daystart, DateTime dayend, DateTime dateWork)
            : base(ftsmain, Resources.StringTable.Get(156924))
        {
            Employee_Id = EmployeeId;

            _DataGiaTangCa = isLoadMax;

            Data_Type = DataType;
            reportOptionTwo = daystart;
            reportPeriodDate = dayend;
            Date_Work = dateWork;
            InitializeComponent();
            // Name becomes the key for saved grid and menu settings, so a different DataType
            // yields separate stored layouts.
            this.Name = Resources.StringTable.Get(361551) + DataType;
            BindGrid();
            LoadData();
            ConfigGrid();
            LoadLayout();
        }

        public FrmHr_Employee_Rqfb_Payroll_Time_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string TimekeepingType, string DataType)
            : base(ftsmain, Resources.StringTable.Get(156924))
        {
            // The same resource key is the tree id column in BindTreeList and a grid column in
            // BindGrid, which relates grid rows to tree nodes; FocusedNodeChanged reads the node
            // id through this field.
            RelTreeListIdField = Resources.StringTable.Get(3162);
            RelGridIdField = Resources.StringTable.Get(3162);
            ParentRelGridIdField = Resources.StringTable.Get(59603);
            _DataGiaTangCa = Resources.IntConstants.Get(110536) != 0;
            Data_Type = DataType;
            Timekeeping_Type = TimekeepingType;
            InitializeComponent();
            this.Name = Resources.StringTable.Get(361630) + DataType;
            grid.ContextMenuStrip = ctmChon_Bang_Cham_Cong;
            // Both range fields still hold DateTime.Today from their initializers here, so the
            // combo is positioned on the period matching today.
            ShowKyChotCong(reportOptionTwo, reportPeriodDate);
            ShowTreeList = Resources.IntConstants.Get(110540) != 0;
            BindGrid();
            BindTreeList();
            ConfigGrid();
            LoadLayout();
            ConfigTreeList();
            // Focus goes to a configured node only after the tree has been bound and configured,
            // because Nodes is empty before BindTreeList.
            treeList.SetFocusedNode(treeList.Nodes[Resources.IntConstants.Get(110544)]);
        }
        /// <summary>
        /// Hands the caller's DataSet, condition, value and allow-empty flag to the base form; this
        /// is the only constructor that calls ConfigAction.
        /// </summary>
        public FrmHr_Employee_Rqfb_Payroll_Time_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, Resources.StringTable.Get(156924), condition, val, allowempty)
        {
            InitializeComponent();

            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion

        #region Properties



        public string Employee_Id
        {
            get { return _Employee_Id; }
            set { _Employee_Id = value; }
        }


        public string Data_Type
        {
            get { return _Data_Type; }
            set { _Data_Type = value; }
        }

        /// <summary>
        /// Plain storage; a new value reaches the business object only at the next LoadData.
        /// </summary>
        public string Timekeeping_Type
        {
            get { return _Timekeeping_Type; }
            set
            {
                _Timekeeping_Type = value;
            }
        }

        /// <summary>
        /// Id of the organization node last focused in the tree, cleared before each focus change.
        /// </summary>
        private string currentSelectedPhongBan = string.Empty;
        #endregion

        #region Các phương thức
        /// <summary>
        /// The first call only creates the business object and caches the typed alias, without
        /// pushing filters or loading. Later calls copy every filter field (type, kind, employee,
        /// range, work date, isLoadMax) and then load.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.PR.Hr_Employee_Rqfb_Payroll_Time(GARRERIAMain, Resources.IntConstants.Get(109872) != 0);
                _DataObject = (GARRERIA.HRMBusiness.PR.Hr_Employee_Rqfb_Payroll_Time)DataObject;
            }
            else
            {
                _DataObject.Timekeeping_Type = Timekeeping_Type;
                _DataObject.Data_Type = Data_Type;
                _DataObject.Employee_Id = Employee_Id;
                _DataObject.Day_Start = reportOptionTwo;
                _DataObject.Day_End = reportPeriodDate;
                _DataObject.Date_Work = Date_Work;
                _DataObject.isLoadMax = _DataGiaTangCa;

                _DataObject.LoadData();
            }


        }
        /// <summary>
        /// Builds the grid on the business object's DataSet and table, then configures each column
        /// from that object's field metadata. The flags come from configured constants.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(
                DataObject.DataSet,
                DataObject.DataTable,
                DataObject.TableName);




            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(4761)), Resources.IntConstants.Get(109876) != 0, Resources.IntConstants.Get(109880) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(4996)), Resources.IntConstants.Get(109884) != 0, Resources.IntConstants.Get(109888) != 0);

            // The record-kind column is a multi-column combo filled from Feedback_Type's lookup
            // table, so stored codes are shown through that table.
            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo(Resources.StringTable.Get(207363)),
              GARRERIA.HRMBusiness.PR.Feedback_Type.GetDataTable(GARRERIAMain),
                Resources.StringTable.Get(3753),
                Resources.StringTable.Get(3744),
               (Base.Controls.ComboComType)Resources.IntConstants.Get(109892), Resources.IntConstants.Get(109896) != 0);

            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(93179)), Resources.IntConstants.Get(109900) != 0, Resources.IntConstants.Get(109904) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(93145)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(93164)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(284956)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(361029)), "", "");


            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(361044)), Resources.IntConstants.Get(109908) != 0, Resources.IntConstants.Get(109912) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(31694)), Resources.IntConstants.Get(109916) != 0, Resources.IntConstants.Get(109920) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(361065)), Resources.IntConstants.Get(109924) != 0, Resources.IntConstants.Get(109928) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(361094)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(361109)), Resources.IntConstants.Get(109932) != 0, Resources.IntConstants.Get(109936) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(361130)));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(361141)), Resources.IntConstants.Get(109940) != 0, Resources.IntConstants.Get(109944) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(361164)), Resources.IntConstants.Get(109948) != 0, Resources.IntConstants.Get(109952) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1110)), Resources.IntConstants.Get(109956) != 0, Resources.IntConstants.Get(109960) != 0);

            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(361193)), Resources.IntConstants.Get(109964) != 0, Resources.IntConstants.Get(109968) != 0);

            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3162)), Resources.IntConstants.Get(109972) != 0, Resources.IntConstants.Get(109976) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3199)), Resources.IntConstants.Get(109980) != 0, Resources.IntConstants.Get(109984) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(59603)), Resources.IntConstants.Get(109988) != 0, Resources.IntConstants.Get(109992) != 0);

            // Binding comes last so every column set above already has its editor when data
            // appears.
            grid.BindData();

        }

        /// <summary>
        /// After the base layout is saved, one settings entry per context-menu item is stored under
        /// this form's Name. Separators are skipped.
        /// </summary>
        public override void SaveLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);


            if (ctmChon_Bang_Cham_Cong != null)
            {


                // Re-attaching the menu keeps grid.ContextMenuStrip and ctmChon_Bang_Cham_Cong the
                // same object, since the loop below tests one and reads the other with the same
                // index.
                grid.ContextMenuStrip = ctmChon_Bang_Cham_Cong;
                ToolStripItem tool = null;
                for (int i = Resources.IntConstants.Get(109996); i < ctmChon_Bang_Cham_Cong.Items.Count; i += Resources.IntConstants.Get(110020))
                {
                    if (grid.ContextMenuStrip.Items[i] as ToolStripSeparator == null)
                    {
                        tool = ctmChon_Bang_Cham_Cong.Items[i];
                        // Item names are stored upper-cased along with the item's Available state,
                        // Width and ImageIndex.
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, Resources.StringTable.Get(30884), tool.Name.ToUpper(), Resources.IntConstants.Get(110000) != 0, tool.Available, tool.Width, tool.ImageIndex, Resources.IntConstants.Get(110004), Resources.IntConstants.Get(110008) != 0, Resources.IntConstants.Get(110012) != 0, Resources.IntConstants.Get(110016) != 0, Resources.StringTable.Get(30919), "");
                    }
                }
            }
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form gets this list as its owner plus the base Condition, so new or edited
            // records use the same filter as the list.
            frmDataEditDetail = new FrmHr_Employee_Rqfb_Payroll_Time_EditDetail(GARRERIAMain, this, isnew, Resources.IntConstants.Get(110024) != 0, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {

            // Dictionary edit forms are looked up by table name through the HRM mapping.
            return GetTypeHRMDic.GetTypeEditList(tablename);

        }
        /// <summary>
        /// The toolbar's edit-list, new and delete buttons get configured visibility. The period
        /// controls are changed only when _DataGiaTangCa is false and otherwise keep their designer
        /// state.
        /// </summary>
        public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.EditListVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(110028);
            toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(110032);
            toolbar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(110036);
            if (!_DataGiaTangCa)
            {
                garreriaSingleComboCom1.Visible = Resources.IntConstants.Get(110040) != 0;
                garreriaDateCom2.Visible = Resources.IntConstants.Get(110044) != 0;
                garreriaDateCom1.Visible = Resources.IntConstants.Get(110048) != 0;
            }
        }
        public override void BindTreeList()
        {
            // The tree is built from the HR_ORGANIZATION table of the same DataSet. An id column
            // and a parent-id column form the hierarchy.
            treeList.CreateTreeList(
                DataObject.DataSet.Tables["HR_ORGANIZATION"],
                 Resources.StringTable.Get(3162), Resources.StringTable.Get(59603));


            treeList.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3162)), Resources.IntConstants.Get(110052) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(59603)), Resources.IntConstants.Get(110056) != 0);

            treeList.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3199)), Resources.IntConstants.Get(110060) != 0);


            treeList.BindData();
        }
        /// <summary>
        /// The selected id is cleared first, so it stays empty if reading the node fails. Only
        /// GARRERIAException is handled here; other exceptions reach the caller.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                currentSelectedPhongBan = string.Empty;

                base.FocusedNodeChanged(node);
                currentSelectedPhongBan = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                // The row indicator is resized after the base handler has changed the grid rows,
                // so it fits the new row count.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Fills the combo with monthly periods. It then selects the first period whose DayStart
        /// and DayEnd both compare to start within the configured bounds, and falls back to a
        /// configured index when no period matches.
        /// </summary>
        private void ShowKyChotCong(DateTime start, DateTime end)
        {

            ArrayList arr = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, Resources.IntConstants.Get(110064) != 0);
            garreriaSingleComboCom1.Set(arr);
            for (int i = Resources.IntConstants.Get(110068); i < garreriaSingleComboCom1.ComboBox.Properties.Items.Count; i += Resources.IntConstants.Get(110080)) // Chạy vòng lặp để tìm dòng cần active
            {
                GARRERIA.Base.Systems.ReportPeriod reportPeriod = (GARRERIA.Base.Systems.ReportPeriod)garreriaSingleComboCom1.ComboBox.Properties.Items[i];
                if (reportPeriod.DayStart.CompareTo(start) <= Resources.IntConstants.Get(110072))
                {
                    if (reportPeriod.DayEnd.CompareTo(start) >= Resources.IntConstants.Get(110076))
                    {
                        garreriaSingleComboCom1.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            if (garreriaSingleComboCom1.ComboBox.SelectedIndex < Resources.IntConstants.Get(110084))
            {
                garreriaSingleComboCom1.ComboBox.SelectedIndex = Resources.IntConstants.Get(110088);
            }
        }

        /// <summary>
        /// Copies the chosen period's bounds into both date pickers and the range fields, then
        /// reloads. Any exception goes to the exception manager.
        /// </summary>
        private void combo_Feedback_Type_Click(Object sender, Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                GARRERIA.Base.Systems.ReportPeriod sel = (GARRERIA.Base.Systems.ReportPeriod)garreriaSingleComboCom1.ComboBox.SelectedItem;
                garreriaDateCom1.DateTime.EditValue = sel.DayStart;
                garreriaDateCom2.DateTime.EditValue = sel.DayEnd;
                reportOptionTwo = sel.DayStart;
                reportPeriodDate = sel.DayEnd;

                _DataObject.Day_Start = reportOptionTwo;
                _DataObject.Day_End = reportPeriodDate;


                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the same form as a modal dialog for the focused row. The row's employee id and
        /// date are passed together with the current range, and the dialog is not an MDI child.
        /// </summary>
        private void btnChangeEmployee_Click(object sender, EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= Resources.IntConstants.Get(110092))
            {
                string employeeId = (grid.ViewGrid.GetFocusedRowCellValue(Resources.StringTable.Get(4996))).ToString();
                // The cell value is turned into text and then parsed, so the date is read using
                // the current culture's format.
                DateTime EmployeeDate = Convert.ToDateTime((grid.ViewGrid.GetFocusedRowCellValue(Resources.StringTable.Get(284956))).ToString());

                if (!string.IsNullOrEmpty(employeeId.ToString()))
                {
                    FrmHr_Employee_Rqfb_Payroll_Time_List frm = new FrmHr_Employee_Rqfb_Payroll_Time_List(GARRERIAMain, employeeId, Data_Type, Resources.IntConstants.Get(110096) != 0, reportOptionTwo, reportPeriodDate, EmployeeDate)
                    {
                        MdiParent = null,
                        ShowInTaskbar = Resources.IntConstants.Get(110100) != 0
                    };
                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Reads the range from the date pickers, which the user may have edited after picking a
        /// period. Convert.ToDateTime turns an empty (null) picker into DateTime.MinValue.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            reportOptionTwo = Convert.ToDateTime(garreriaDateCom1.DateTime.EditValue);
            reportPeriodDate = Convert.ToDateTime(garreriaDateCom2.DateTime.EditValue);

            _DataObject.Day_Start = reportOptionTwo;
            _DataObject.Day_End = reportPeriodDate;
            LoadData();
        }



        #endregion

        #region Dispose
        /// <summary>
        /// Disposes designer-created components such as the context menu before the base form
        /// cleans up.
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
        #endregion

        #region Component Designe
        /// <summary>
        /// Also connects the handlers: a period change calls combo_Feedback_Type_Click, the menu
        /// item calls btnChangeEmployee_Click and the reload button calls btnRefresh_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Rqfb_Payroll_Time_List));
            this.garreriaDateCom2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaDateCom1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaSingleComboCom1 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.ctmChon_Bang_Cham_Cong = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnRutTK = new System.Windows.Forms.ToolStripMenuItem();
            this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.ctmChon_Bang_Cham_Cong.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.toolbar.Size = new System.Drawing.Size(1320, 40);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 40);
            this.palMain.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palMain.Size = new System.Drawing.Size(840, 710);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.split.Size = new System.Drawing.Size(5, 710);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.garreriaButton1);
            this.palBottom.Controls.Add(this.garreriaDateCom2);
            this.palBottom.Controls.Add(this.garreriaDateCom1);
            this.palBottom.Controls.Add(this.garreriaSingleComboCom1);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 40);
            this.palBottom.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palBottom.Size = new System.Drawing.Size(834, 40);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(840, 40);
            this.palRight.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palRight.Size = new System.Drawing.Size(480, 710);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(835, 40);
            this.splitRight.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.splitRight.Size = new System.Drawing.Size(5, 710);
            // 
            // garreriaDateCom2
            // 
            this.garreriaDateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateCom2.HelpText = "";
            this.garreriaDateCom2.IsChanged = false;
            this.garreriaDateCom2.LabelLength = 50;
            this.garreriaDateCom2.LabelText = "Đến:";
            this.garreriaDateCom2.Location = new System.Drawing.Point(208, 4);
            this.garreriaDateCom2.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.garreriaDateCom2.Name = "garreriaDateCom2";
            this.garreriaDateCom2.Size = new System.Drawing.Size(200, 32);
            this.garreriaDateCom2.TabIndex = 0;
            this.garreriaDateCom2.Text = "Đến:";
            // 
            // garreriaDateCom1
            // 
            this.garreriaDateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateCom1.HelpText = "";
            this.garreriaDateCom1.IsChanged = false;
            this.garreriaDateCom1.LabelLength = 45;
            this.garreriaDateCom1.LabelText = "Từ:";
            this.garreriaDateCom1.Location = new System.Drawing.Point(0, 4);
            this.garreriaDateCom1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.garreriaDateCom1.Name = "garreriaDateCom1";
            this.garreriaDateCom1.Size = new System.Drawing.Size(200, 32);
            this.garreriaDateCom1.TabIndex = 0;
            this.garreriaDateCom1.Text = "Từ:";
            // 
            // garreriaSingleComboCom1
            // 
            this.garreriaSingleComboCom1.HelpText = "";
            this.garreriaSingleComboCom1.LabelLength = 70;
            this.garreriaSingleComboCom1.LabelText = "Kỳ chốt công";
            this.garreriaSingleComboCom1.Location = new System.Drawing.Point(426, 4);
            this.garreriaSingleComboCom1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.garreriaSingleComboCom1.Name = "garreriaSingleComboCom1";
            this.garreriaSingleComboCom1.Size = new System.Drawing.Size(300, 32);
            this.garreriaSingleComboCom1.TabIndex = 0;
            this.garreriaSingleComboCom1.Text = "Kỳ chốt công";
            this.garreriaSingleComboCom1.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.combo_Feedback_Type_Click);
            // 
            // ctmChon_Bang_Cham_Cong
            // 
            this.ctmChon_Bang_Cham_Cong.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ctmChon_Bang_Cham_Cong.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRutTK});
            this.ctmChon_Bang_Cham_Cong.Name = "ctmChon_Bang_Cham_Cong";
            this.ctmChon_Bang_Cham_Cong.Size = new System.Drawing.Size(168, 42);
            // 
            // btnRutTK
            // 
            this.btnRutTK.Image = ((System.Drawing.Image)(resources.GetObject("btnRutTK.Image")));
            this.btnRutTK.Name = "btnRutTK";
            this.btnRutTK.Size = new System.Drawing.Size(167, 38);
            this.btnRutTK.Text = "Rút nhân viên";
            this.btnRutTK.Click += new System.EventHandler(this.btnChangeEmployee_Click);
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.Image")));
            this.garreriaButton1.Location = new System.Drawing.Point(725, 4);
            this.garreriaButton1.Margin = new System.Windows.Forms.Padding(0);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.ShowToolTips = false;
            this.garreriaButton1.Size = new System.Drawing.Size(100, 32);
            this.garreriaButton1.TabIndex = 70;
            this.garreriaButton1.Text = "Nạp";
            this.garreriaButton1.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FrmHr_Employee_Rqfb_Payroll_Time_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1320, 750);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "FrmHr_Employee_Rqfb_Payroll_Time_List";
            this.Text = "Hr_Employee_Rqfb_Payroll_Time_List";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ctmChon_Bang_Cham_Cong.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


    }
}
