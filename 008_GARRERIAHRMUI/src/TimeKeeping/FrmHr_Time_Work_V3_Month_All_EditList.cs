/*
 * Shows time-work records for employees over a date range, with an organization tree beside a
 * grid. The parameterized constructors store the period and employee, create a wait dialog, then
 * run a fixed sequence: load period options, LoadData, bind grid and tree, set controls, configure
 * both, restore the layout, focus the first tree node and pre-filter the grid on the employee id.
 * LoadData builds the employee view and the time-work object on its first call and adds any
 * missing localized tables to their DataSets. Later calls reload both for the stored period. The
 * wait dialog is hidden on success, and also on failure before the exception is rethrown.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.Resources;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_All_EditList : FrmDataEditList
    {
        /// <summary>
        /// Employee id used both for the grid's pre-filter and for reloading time-work rows in
        /// LoadData.
        /// </summary>
        private string employeeId = string.Empty;
        /// <summary>
        /// Set only by the six-argument constructor, from list_pr_org_id; otherwise it stays empty
        /// and is passed as such to both reload calls.
        /// </summary>
        private string employeeCode = string.Empty;
        /// <summary>
        /// Period bounds, taken from the constructor arguments and reused by every later LoadData
        /// reload.
        /// </summary>
        private DateTime dayStart = DateTime.Today;
        private DateTime dayEnd = DateTime.Today;
        private string statusType = string.Empty;
        private string employeeName = string.Empty;
        Stopwatch loadStopwatch = new Stopwatch();
        /// <summary>
        /// Null until the first LoadData creates it; later calls reuse this instance and only
        /// reload it.
        /// </summary>
        public Hr_Time_Work_V3 mHr_Time_Work;
        /// <summary>
        /// Also serves as the form's DataObject; its null state is what tells LoadData whether this
        /// is the first load.
        /// </summary>
        private Hr_Employee_View_Quick employeeView;
		private int employeeTotal;
		private int selectedRow;
		/// <summary>
		/// Created only by the parameterized constructors, so it is null when the other two are
		/// used.
		/// </summary>
		private WaitDialogForm waitDialog;
        private IContainer components;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem menuExportItem;
        private ToolStripSeparator menuSeparator1;
        private ToolStripMenuItem menuRefreshItem;
        private ToolStripSeparator menuSeparator2;
        private ToolStripMenuItem menuPrintItem;
        private ToolStripMenuItem menuSettingsItem;
        private GARRERIADataGrid dataGrid;
        private Splitter treeSplitter;
        private GARRERIALabel statusLabel;
        private GARRERIAButton actionButton;
        private GARRERIAButton closeButton;
        private GARRERIADateCom endDateEdit;
        private GARRERIADateCom startDateEdit;
        private GARRERIASingleComboCom orgCombo;
        private GARRERIAButton exportButton;
        private ToolStripSeparator menuSeparator3;
        private ToolStripMenuItem menuFilterItem;
        private GARRERIAButton refreshButton;
        private ToolStripMenuItem menuColumnsItem;

		/// <summary>
		/// Runs only the designer setup and loads no data.
		/// </summary>
		public FrmHr_Time_Work_V3_Month_All_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Configures the grid and restores the layout but loads and binds no data, so the grid
        /// starts empty.
        /// </summary>
        public FrmHr_Time_Work_V3_Month_All_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();

            // The total-row footer is shown when the TOTAL_ROW_FOOTER setting is nonzero.
            ShowTextFooter = M_Sys_OutputSetting.TOTAL_ROW_FOOTER != 0;

            ConfigGrid();

            LoadLayout();

        }
        public FrmHr_Time_Work_V3_Month_All_EditList(GARRERIAMain ftsmain, string employee_id, DateTime daystart, DateTime dayend, string stype) : base(ftsmain)
        {
            try
            {
                InitializeComponent();

                this.dayStart = daystart;
                this.dayEnd = dayend;
                this.employeeId = employee_id;
                this.statusType = stype;
                // The relation id fields are assigned before LoadData and the bind calls that
                // follow.
                RelTreeListIdField = GARRERIA.Base.Resource.Text_Id;
                RelGridIdField = GARRERIA.Base.Resource.Text_Id;
                ParentRelGridIdField = GARRERIA.Base.Resource.Text_Parent_Id;

                waitDialog = new DevExpress.Utils.WaitDialogForm("Loading.....", string.Empty, new Size(280, 54));

                LoadPeriodOptions(dayStart, dayEnd);

                ShowTreeList = M_Sys_OutputSetting.TREE_LIST_OPTION_SEARCH != 0;


                // On this first call both data objects are still null, so LoadData takes its
                // creation branches.
                LoadData();

                BindGrid();
                BindTreeList();

                SetControls();
                ConfigGrid();
                ConfigTreeList();


                LoadLayout();


                // Guarded because indexing Nodes[0] on an empty tree would throw.
                if (treeList.Nodes.Count > 0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }

                treeSplitter.Width = 350;


                // For employee_id "E01" the filter criteria becomes "[<employee id field>] =
                // 'E01'", so only that employee's rows are shown at start.
                dataGrid.ViewGrid.Columns[Hr_Time_Work_V3.FIELD_EMPLOYEE_ID].FilterInfo
                    = new ColumnFilterInfo(ColumnFilterType.AutoFilter,
                    employee_id,
                    string.Format("[{0}] = '{1}'", Hr_Time_Work_V3.FIELD_EMPLOYEE_ID, employee_id));

                // Totals are recomputed after the filter is applied, so footer sums cover only the
                // filtered rows.
                dataGrid.ViewGrid.UpdateSummary();
                waitDialog.Hide();
            }
            catch (Exception ex)
            {
                // The check is needed because an exception from InitializeComponent or earlier
                // code can occur before the dialog exists.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                }

                throw ex;
            }
        }
        /// <summary>
        /// Thêm giá trị phòng ban vào.
        /// </summary>
        public FrmHr_Time_Work_V3_Month_All_EditList(GARRERIAMain ftsmain, string employee_id, DateTime daystart, DateTime dayend, string list_pr_org_id, string stype) : base(ftsmain)
        {
            try
            {
                InitializeComponent();

                this.dayStart = daystart;
                this.dayEnd = dayend;
                this.employeeId = employee_id;
                // The department list value goes into employeeCode, which LoadData passes as the
                // last argument of both reload calls.
                this.employeeCode = list_pr_org_id;
                this.statusType = stype;
                RelTreeListIdField = GARRERIA.Base.Resource.Text_Id;
                RelGridIdField = GARRERIA.Base.Resource.Text_Id;
                ParentRelGridIdField = GARRERIA.Base.Resource.Text_Parent_Id;

                waitDialog = new DevExpress.Utils.WaitDialogForm("Loading.....", string.Empty, new Size(280, 54));

                LoadPeriodOptions(dayStart, dayEnd);

                ShowTreeList = M_Sys_OutputSetting.TREE_LIST_OPTION_SEARCH != 0;


                LoadData();

                BindGrid();
                BindTreeList();

                SetControls();
                ConfigGrid();
                ConfigTreeList();


                LoadLayout();


                if (treeList.Nodes.Count > 0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }

                treeSplitter.Width = 350;


                dataGrid.ViewGrid.Columns[Hr_Time_Work_V3.FIELD_EMPLOYEE_ID].FilterInfo
                    = new ColumnFilterInfo(ColumnFilterType.AutoFilter,
                    employee_id,
                    string.Format("[{0}] = '{1}'", Hr_Time_Work_V3.FIELD_EMPLOYEE_ID, employee_id));

                dataGrid.ViewGrid.UpdateSummary();

                // Unlike the five-argument constructor, this one also updates which columns are
                // editable, after the summary.
                UpdateColumnEditing();
                waitDialog.Hide();
            }
            catch (Exception ex)
            {
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                }
                throw ex;
            }

        }
        public override void LoadData()
        {
            //Load Nhân viên theo phòng ban
            if (employeeView == null)
            {
                // The new object goes into the base DataObject, and a typed reference is kept for
                // the checks and reloads below.
                DataObject = new Hr_Employee_View_Quick(
                                  GARRERIAMain,
                                  M_Sys_OutputSetting.FILTER_BY_DEPARTMENT != 0,
                                  M_Sys_OutputSetting.LEWIS_LOAD_DATA_VIEW != 0);

                employeeView = (Hr_Employee_View_Quick)DataObject;

                // IndexOf returns -1 when the table is absent, so each table is added only once
                // even if the DataSet already holds it.
                if (employeeView.DataSet.Tables.IndexOf(Hr_Time_Card_Work_Details_View.TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(employeeView.DataSet, Hr_Time_Card_Work_Details_View.TABLE_NAME, Hr_Time_Card_Work_Details_View.FIELD_EMPLOYEE_ID, "System.String");
                }

                //Them cot tam vi sau nay se co chu so 0 va 1
                if (employeeView.DataSet.Tables.IndexOf(Hr_Time_Card.TABLE_NAME) < 0)
                {
                    // Unlike the other tables, this one's key column is typed as Double instead of
                    // String.
                    GARRERIAMain.TableManager.LoadLocalizedTable(employeeView.DataSet, Hr_Time_Card.TABLE_NAME, Hr_Time_Card.FIELD_COLUMN_DAY_TK, "System.Double");
                }

                if (employeeView.DataSet.Tables.IndexOf(Payroll_Record.TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(employeeView.DataSet, Payroll_Record.TABLE_NAME, Payroll_Record.FIELD_EMPLOYEE_ID, "System.String");
                }

                if (employeeView.DataSet.Tables.IndexOf(Emp_Calendar_Record.TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(employeeView.DataSet, Emp_Calendar_Record.TABLE_NAME, Emp_Calendar_Record.FIELD_EMPLOYEE_ID, "System.String");
                }
            }
            else
            {
                // The date-bounded reload runs only on later calls; the first call constructs the
                // object without calling it.
                employeeView.LoadData_WithStartDate(dayStart, dayEnd, employeeCode);
            }


            if (mHr_Time_Work == null)
            {
                mHr_Time_Work = new Hr_Time_Work_V3(GARRERIAMain,
                                               M_Sys_OutputSetting.FILTER_BY_DEPARTMENT != 0,
                                               M_Sys_OutputSetting.LEWIS_LOAD_DATA_VIEW != 0);

                if (mHr_Time_Work.DataSet.Tables.IndexOf(Hr_Time_Work_V3.TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(mHr_Time_Work.DataSet, Hr_Time_Work_V3.TABLE_NAME, Hr_Time_Work_V3.FIELD_EMPLOYEE_ID, "System.String");
                }
            }
            else
            {
                // Later reloads are narrowed to the stored employee, period and employeeCode
                // value.
                mHr_Time_Work.LoadDataWithEmployee(this.employeeId, dayStart, dayEnd, employeeCode);
            }
        }
    }
}
