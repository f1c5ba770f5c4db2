/*
 * Builds a data-edit-list form for per-day employee salary, pairing a tree list with a grid on top
 * of FrmDataEditList. The full constructor records the period, type codes, filter condition and
 * security user row. It then runs a fixed setup order under a wait dialog: load data, bind the
 * tree and grid, configure and lay out the grid, configure the tree, set controls, focus a tree
 * node, reload grid rows, apply column settings and select the report period. The parameterless
 * constructor only sets defaults and builds the designer controls.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Day : FrmDataEditList
    {
        /// <summary>
        /// Filter, search and sort strings start empty in both constructors; ConditionFilter is
        /// replaced by the caller's condition in the full constructor.
        /// </summary>
        string ConditionFilter;
        string AuxiliaryFilter;
        bool EnableSalaryCheck;
        bool IsCalculating;
        DateTime FromDate;
        DateTime ToDate;
        GARRERIAFunction FunctionRight;
        string SearchKeyword;
        string SortExpression;
        Pr_Employee_Salary_New_Day salaryBusiness;
        string TimeKeepingValue;
        string DepartmentCode;
        string BaseTypeData;
        string EmployeeCode;
        int RowIndex;
        DataRow SecurityUserRow;
        decimal TotalAmount;

        #region Khởi tạo
        public FrmPr_Employee_Salary_New_Day()
        {
            ConditionFilter = "";
            AuxiliaryFilter = "";
            // Boolean settings are read as integer resource constants and count as true for any
            // nonzero value.
            EnableSalaryCheck = global::Resources.IntConstants.Get(163432) != 0;
            FromDate = DateTime.Today;
            ToDate = DateTime.Today;
            SearchKeyword = "";
            SortExpression = "";
            TimeKeepingValue = "";
            DepartmentCode = "";
            BaseTypeData = "";
            // The default comes from the string table; the full constructor overwrites it with the
            // time work type derived from typeData.
            EmployeeCode = global::Resources.StringTable.Get(134562);
            InitializeComponent();
        }

        public FrmPr_Employee_Salary_New_Day(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string typeData_base, string time_TMP, string condittion, DataRow rowSecUser) : base(ftsmain)
        {
            ConditionFilter = "";
            AuxiliaryFilter = "";
            EnableSalaryCheck = global::Resources.IntConstants.Get(163436) != 0;
            FromDate = DateTime.Today;
            ToDate = DateTime.Today;
            SearchKeyword = "";
            SortExpression = "";
            TimeKeepingValue = "";
            DepartmentCode = "";
            BaseTypeData = "";
            EmployeeCode = global::Resources.StringTable.Get(134562);
            try
            {
                // The dialog is opened before any loading so the user sees the progress captions
                // set during the setup below.
                ftsmain.WaitDialogShow("", "", global::Resources.IntConstants.Get(163440), global::Resources.IntConstants.Get(163444));
                // day_start goes into ToDate and day_end into FromDate; both dates, with
                // DepartmentCode, feed the form name built below.
                ToDate = day_start;
                FromDate = day_end;
                DepartmentCode = typeData;
                BaseTypeData = typeData_base;
                TimeKeepingValue = time_TMP;
                // The value is derived from typeData through ftsmain, replacing the string-table
                // default set earlier.
                EmployeeCode = Functions.GetTimeWorkTypeByTimeKeepingType(ftsmain, typeData);
                ConditionFilter = condittion;
                SecurityUserRow = rowSecUser;

                // Relation key names for the tree list, grid and parent grid are assigned before
                // any data is loaded or bound.
                RelTreeListIdField = global::Resources.StringTable.Get(3162);
                RelGridIdField = global::Resources.StringTable.Get(3162);
                ParentRelGridIdField = global::Resources.StringTable.Get(59603);
                InitializeComponent();
                // The name is built after InitializeComponent, because the designer code in that
                // method sets Name and would overwrite an earlier value.
                Name = Functions.GetNameFormSalary(Name, DepartmentCode, ToDate, FromDate);
                // From here both dates hold day_start, and that is the period SelectReportPeriod
                // receives at the end.
                FromDate = ToDate;

                // The menu is attached here, while ShowContextMenu, set next, governs whether it
                // is offered.
                grid.ContextMenuStrip = GridContextMenu;
                ShowContextMenu = global::Resources.IntConstants.Get(163448) != 0;
                ShowTreeList = global::Resources.IntConstants.Get(163452) != 0;
                ShowTextFooter = global::Resources.IntConstants.Get(163456) != 0;
                ftsmain.WaitDialogSetCaption(global::Resources.StringTable.Get(428316));
                LoadData();
                BindTreeList();
                ftsmain.WaitDialogSetCaption(global::Resources.StringTable.Get(428339));
                BindGrid();
                ftsmain.WaitDialogSetCaption(global::Resources.StringTable.Get(428362));
                base.ConfigGrid();
                ftsmain.WaitDialogSetCaption(global::Resources.StringTable.Get(428389));
                base.LoadLayout();
                ConfigTreeList();
                ftsmain.WaitDialogSetCaption(global::Resources.StringTable.Get(428416));
                SetControls();
                groupBox.BringToFront();
                groupGrid.BringToFront();
                // The node index and the count threshold are both resource constants, and the node
                // is focused only when the count passes that threshold.
                if (treeList.Nodes.Count > global::Resources.IntConstants.Get(163460))
                {
                    int result = treeList.SetFocusedNode(treeList.Nodes[global::Resources.IntConstants.Get(163464)]);
                }
                ftsmain.WaitDialogSetCaption(global::Resources.StringTable.Get(426248));
                // Grid rows are reloaded after the layout is applied and the tree node is focused,
                // with empty search and sort arguments.
                ReloadGridData(global::Resources.IntConstants.Get(163468) != 0, "", "");
                ftsmain.WaitDialogSetCaption(global::Resources.StringTable.Get(428445));
                ApplyGridColumnConfig();
                SelectReportPeriod(ToDate, FromDate);
                ftsmain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                // The wait dialog is hidden before rethrowing so that a failed setup does not
                // leave it on screen.
                ftsmain.WaitDialogHide();
                throw ex;
            }
        }
        #endregion
    }
}
