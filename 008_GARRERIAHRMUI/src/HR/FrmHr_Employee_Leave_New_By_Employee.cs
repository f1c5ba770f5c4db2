/*
 * Shows one employee's leave records for a date range in a grid and opens as an MDI child of the
 * application's main form. Each full constructor stores the period and employee, then runs a fixed
 * setup: bind the grid, load data, configure the grid and actions, set controls, restore the
 * layout, select the period and rebuild the leave rows. LoadData keeps two business objects. On
 * later calls it reloads both with the stored dates and employee id, and copies the leave table
 * into the editing object's DataSet with a two-column primary key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Tools;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_By_Employee : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region - Contructor -

        public FrmHr_Employee_Leave_New_By_Employee()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The dates and employee are stored before InitializeComponent and the setup calls, so
        /// LoadData and SelectPeriodForDates read the passed values rather than the field defaults.
        /// </summary>
        public FrmHr_Employee_Leave_New_By_Employee(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime _start_date, DateTime _end_date, string _employee_id,string _employee_name)
            : base(ftsmain)
        {
            startDate = _start_date;
            endDate = _end_date;

            selectedDate = _start_date;
            employeeId = _employee_id;
            employeeName = _employee_name;
            InitializeComponent();

            // The explicit cast throws InvalidCastException if the first open form is not a
            // GARRERIAApp.
            this.MdiParent = ((global::GARRERIA.Base.Systems.GARRERIAApp)System.Windows.Forms.Application.OpenForms[0]).MainForm;
            BindGrid();
            LoadData();
            ConfigGrid();
            ConfigAction();
            SetControls();
            this.LoadLayout();

            // The period is selected only after the layout is loaded, and the leave rows are
            // rebuilt after that.
            this.SelectPeriodForDates(startDate,endDate);
            RebuildLeaveRows();
        }

        /// <summary>
        /// Runs the same setup as the constructor above, but also records the read-only flag before
        /// anything else runs.
        /// </summary>
        public FrmHr_Employee_Leave_New_By_Employee(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime _start_date, DateTime _end_date, string _employee_id, string _employee_name, bool is_readonly)
            : base(ftsmain)
        {
            isReadonly = is_readonly;
            startDate = _start_date;
            endDate = _end_date;

            selectedDate = _start_date;
            employeeId = _employee_id;
            employeeName = _employee_name;
            InitializeComponent();

            this.MdiParent = ((global::GARRERIA.Base.Systems.GARRERIAApp)System.Windows.Forms.Application.OpenForms[0]).MainForm;
            BindGrid();
            LoadData();
            ConfigGrid();
            ConfigAction();
            SetControls();
            this.LoadLayout();

            this.SelectPeriodForDates(startDate, endDate);
            RebuildLeaveRows();

            // In read-only mode the column filters are reset, and the grid's editability comes
            // from a stored constant rather than a literal.
            if (is_readonly)
            {
                ResetColumnFilter();
                grid.ViewGrid.OptionsBehavior.Editable = global::Resources.IntConstants.Get(606200) != 0;
            }
        }

        #endregion

        #region - Variables & properties -

        /// <summary>
        /// After the first LoadData this holds the same instance as DataObject, cast to its
        /// concrete type.
        /// </summary>
        GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_New_By_Employee employeeLeave = null;

        /// <summary>
        /// bien kiem tra cap nhat
        /// </summary>
        private bool updating = false;
        public bool isUpdate { get { return updating; } set { updating = value; } }

        private bool isReadonly = false;
        private int clickCount;
        private Guid recordGuid;

        // thông tin ngày và nhân viên
        string employeeId = string.Empty;
        public string Employee_id { get { return employeeId; } set { employeeId = value; } }

        string employeeName = string.Empty;

        DateTime startDate = DateTime.Now;
        public DateTime Start_date { get { return startDate; } set { startDate = value; } }

        DateTime endDate = DateTime.Now;
        public DateTime End_date { get { return endDate; } set { endDate = value; } }
        
        /// <summary>
        /// Both full constructors set this to the start date.
        /// </summary>
        DateTime selectedDate = DateTime.Today;
        /// <summary>
        /// The first LoadData sets this to the organization filter when several organizations are
        /// in use, and to a stored string otherwise.
        /// </summary>
        public string mCondition = string.Empty;
        /// <summary>
        /// Source of the leave rows that LoadData copies into employeeLeave's DataSet.
        /// </summary>
        GARRERIA.HRMBusiness.HR.Hr_Employee_Leave employeeLeaveBusiness = null;

        public string strDateLeave = string.Empty;

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAGroupBox mainGroupBox;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom leaveTypeCombo;
        private GARRERIA.Base.Controls.GARRERIADateCom endDateEdit;
        private GARRERIA.Base.Controls.GARRERIADateCom startDateEdit;
        private GARRERIA.Base.Controls.GARRERIAButton actionButton;
        private GARRERIA.Base.Controls.GARRERIAGroupBox detailGroupBox;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem;
        private GARRERIA.Base.Controls.GARRERIADockPanelControl dockPanelControl;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockControlContainer;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanel;
        private GARRERIA.Base.Controls.GARRERIANameIDCom employeeCombo;
        private GARRERIA.Base.Controls.GARRERIAButton extraButton;
        #endregion

        #region - Events -


        #endregion

        #region - Private Method -

        /// <summary>
        /// The first call only creates the two business objects and loads no rows. Each later call
        /// reloads both with the current startDate, endDate and employeeId. The later branches need
        /// employeeLeave to be non-null, which holds because both objects are created on the same
        /// first call.
        /// </summary>
        public override void LoadData()
        {
            if (employeeLeaveBusiness == null)
                employeeLeaveBusiness = new GARRERIA.HRMBusiness.HR.Hr_Employee_Leave(GARRERIAMain, global::Resources.IntConstants.Get(604756) != 0);
            else
            {
                employeeLeaveBusiness.Start_date = startDate;
                employeeLeaveBusiness.End_date = endDate;
                employeeLeaveBusiness.Employee_id = employeeId;
                employeeLeaveBusiness.LoadData();

                // The old copy is removed by name first, because DataTableCollection.Add throws
                // DuplicateNameException when a table of that name is already present.
                if (employeeLeave.DataSet.Tables[global::Resources.StringTable.Get(122960)] != null)
                    employeeLeave.DataSet.Tables.Remove(global::Resources.StringTable.Get(122960));
                employeeLeave.DataSet.Tables.Add(employeeLeaveBusiness.DataTable.Copy());

                DataTable leaveTable = employeeLeave.DataSet.Tables[global::Resources.StringTable.Get(122960)];
                // Two columns of the copied table form its key. Setting PrimaryKey throws if the
                // existing rows hold duplicate key values.
                DataColumn[] keyColumns = global::Resources.DataColumnArrayFactory.Create(global::Resources.IntConstants.Get(604760));
                keyColumns[global::Resources.IntConstants.Get(604764)] = leaveTable.Columns[global::Resources.StringTable.Get(1671014)];
                keyColumns[global::Resources.IntConstants.Get(604768)] = leaveTable.Columns[global::Resources.StringTable.Get(1671035)];
                leaveTable.PrimaryKey = keyColumns;
                // Marks the copied rows as unchanged, so they do not count as pending edits.
                leaveTable.AcceptChanges();
            }
            if (employeeLeave == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_New_By_Employee(GARRERIAMain, global::Resources.IntConstants.Get(604772) != 0);
                employeeLeave = (GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_New_By_Employee)DataObject;
                if (GARRERIAMain.IsMultiOrganization)
                {
                    mCondition = employeeLeave.mOrganizationFilter;
                }
                else mCondition = global::Resources.StringTable.Get(8117);
                // Returning here skips the reload below, so a freshly created object stays empty
                // until the next call.
                return;
            }
            else
            {
                employeeLeave.Start_date = startDate;
                employeeLeave.End_date = endDate;
                employeeLeave.Employee_id = employeeId;
                // Each table is cleared only if it exists. Clear keeps the schema but drops the
                // old rows, so the reload does not add to them.
                if (employeeLeave.DataSet.Tables["Employee_Leave"] != null)
                    employeeLeave.DataSet.Tables["Employee_Leave"].Clear();
                if (employeeLeave.DataSet.Tables["DataTable_Date"] != null)
                    employeeLeave.DataSet.Tables["DataTable_Date"].Clear();
                if (employeeLeave.DataSet.Tables["DataTable_Shift"] != null)
                    employeeLeave.DataSet.Tables["DataTable_Shift"].Clear();
                employeeLeave.LoadData();
            }
        }

        #endregion
    }
}
