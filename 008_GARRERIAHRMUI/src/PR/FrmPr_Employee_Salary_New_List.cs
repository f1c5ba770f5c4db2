/*
 * Shows employee salary rows in a list form that pairs a grid with a tree list. The constructor
 * stores the salary period, timekeeping types, temporary time value and filter condition in
 * fields. It then binds the tree list and the grid, configures the grid, loads the saved layout
 * and configures the tree list, in that order, while a wait dialog is shown. LoadData builds the
 * salary business object on its first call. On later calls it copies the stored fields into that
 * object before reloading.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_List : FrmDataList
    {
        #region Fields

        private GARRERIAFunction currentFunction;
        /// <summary>
        /// Together with the other period and type fields, this is set by the constructor and
        /// copied into the business object on every reload in LoadData.
        /// </summary>
        private string timeKeepingType = string.Empty;
        private string timeKeepingTypeBase = string.Empty;
        private DateTime dayStart = DateTime.Today;
        private DateTime dayEnd = DateTime.Today;
        private int currentIndex;

        private Pr_Employee_Salary_New employeeSalary;
        private string conditionFilter = "";
        private DataRow secUserRow;
        private decimal salaryAmount = 0;
        private bool allowEdit = false;
        private string tempTime = string.Empty;
        private string timeWorkType = string.Empty;
        private string employeeFilter = string.Empty;
        private string employeeFilter2 = string.Empty;
        private string salaryCodeFilter = string.Empty;

        private IContainer components;
        private GARRERIAButton buttonPrimary;
        private GARRERIAButton buttonSecondary;
        private GARRERIADateCom endDateBox;
        private GARRERIADateCom dateEnd;
        private GARRERIASingleComboCom periodCombo;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem columnValueMenuItem;

        #endregion

        #region Constructers

        public FrmPr_Employee_Salary_New_List()
        {
            InitializeComponent();
        }

        public FrmPr_Employee_Salary_New_List(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData,
            string typeData_base, string time_TMP, string condittion, DataRow rowSecUser)
            : base(ftsmain, "PR_EMPLOYEE_SALARY_NEW")
        {
            // The wait dialog opened here stays up through all the binding steps and is closed
            // only after the tree list has focus.
            ftsmain.WaitDialogShow("", "", "Đang khởi tạo dữ liệu...");
            dayStart = day_start;
            dayEnd = day_end;
            timeKeepingType = typeData;
            timeKeepingTypeBase = typeData_base;
            tempTime = time_TMP;
            conditionFilter = condittion;
            secUserRow = rowSecUser;

            // The relation key fields are set before the tree list and grid are bound.
            RelTreeListIdField = "SJob_ID_JobParent";
            RelGridIdField = "SJob_ID_JobParent";
            ParentRelGridIdField = "SCompany_ID";

            InitializeComponent();

            // The name is built from the timekeeping type and period, and LoadData later passes it
            // to LoadDataConfig. Changing how it is built changes which configuration is loaded.
            Name = Functions.GetNameFormSalary("Pr_Employee_Salary_New_List", timeKeepingType, dayStart, dayEnd);

            this.ShowTreeList = GARRERIAConstant.ShowTreeList == 1;

            ftsmain.WaitDialogSetCaption("Lấy dữ liệu loại thời gian");
            ApplyPeriodDates(dayStart, dayEnd);
            ftsmain.WaitDialogShow("", "", "Đang Load Lưới ...");
            ftsmain.WaitDialogSetCaption("Lấy dữ liệu tree list");
            BindTreeList();
            ftsmain.WaitDialogSetCaption("Lấy dữ liệu lưới");
            BindGrid();
            ftsmain.WaitDialogSetCaption("Cấu hình lưới");
            ConfigGrid();
            ftsmain.WaitDialogSetCaption("Load grid layout");
            // This runs after ConfigGrid, so the saved layout is applied over the configured grid.
            base.LoadLayout();
            ConfigTreeList();

            ftsmain.WaitDialogSetCaption("Set focus tree list");
            // The first node is focused only when the tree has nodes, because indexing Nodes[0] on
            // an empty tree would fail.
            if (treeList.Nodes.Count > 0)
            {
                int count = treeList.SetFocusedNode(treeList.Nodes[0]);
            }

            ftsmain.WaitDialogSetCaption("Load highlight");
            ftsmain.WaitDialogSetCaption("ẩn khung chờ");
            ftsmain.WaitDialogHide();

            // The grid is editable only when AllowEdit is exactly 1. Any other value leaves it
            // read-only.
            grid.ViewGrid.OptionsBehavior.Editable = GARRERIAConstant.AllowEdit == 1 ? true : false;

            grid.ContextMenuStrip = gridContextMenu;
            // The print menu's visibility is updated each time the grid context menu opens, and
            // the menu is hidden again when it closes.
            this.gridContextMenu.Opened += new System.EventHandler(UpdatePrintMenuVisibility);
            gridContextMenu.Closing += HidePrintMenu;
        }

        #endregion

        #region Override Methos
        public override void LoadData()
        {
            // On the first call the object is only created and given the default configuration. No
            // data is loaded from it here.
            if (DataObject == null)
            {
                DataObject = new Pr_Employee_Salary_New(GARRERIAMain);
                employeeSalary = (Pr_Employee_Salary_New)DataObject;
                employeeSalary.LoadDataConfig(string.Empty);
            }
            else
            {
                employeeSalary.Condittion = conditionFilter;
                employeeSalary.TimeKeepingType = timeKeepingType;
                employeeSalary.TimeKeepingTypeBase = timeKeepingTypeBase;
                employeeSalary.TimeWorkType = timeWorkType;
                employeeSalary.Time_TMP = tempTime;
                employeeSalary.Day_Start = dayStart;
                employeeSalary.Day_End = dayEnd;

                DataObject.LoadData();
                // The configuration is reloaded under the form's period-specific name.
                employeeSalary.LoadDataConfig(Name);
                // Marking the loaded rows as unchanged keeps freshly loaded data from being seen
                // as pending edits.
                DataObject.DataSet.AcceptChanges();
            }
        }
        #endregion // Override Methods
    }
}
