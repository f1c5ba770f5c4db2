/*
 * Builds a Windows Forms salary list on the shared data-edit list base form, with a tree list
 * beside a grid. The detailed constructor stores the period dates, filter strings, condition and a
 * user row, then sets the tree and grid relation field names from the string table. After building
 * the components, it loads data, binds and configures the tree and grid, and applies the saved
 * layout. It then loads the salary rows, applies the column settings and selects the period.
 * Nonzero values from the integer constant table switch the context menu, tree list and text
 * footer on.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using Resources;

#endregion

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1 : GARRERIA.Base.Forms.FrmDataEditList
    {
        private WaitDialogForm waitDialog;
        private GARRERIAFunction functionInfo;
        private Pr_Employee_Salary_V1 salaryBusiness;
        private int clickCount;
        private DataRow currentRow;
        private decimal salaryTotal;
        private IContainer components;
        private GARRERIAButton actionButton1;
        private GARRERIAButton actionButton22;
        private GARRERIAButton deleteButton;
        private GARRERIAButton actionButton32;
        private GARRERIAButton actionButton2;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem contextMenuItemOne;
        private ToolStripSeparator contextSeparatorOne;
        private ToolStripMenuItem contextMenuItemTwo;
        private ToolStripSeparator contextSeparatorTwo;
        private ToolStripMenuItem contextMenuItemThree;
        private ToolStripMenuItem contextMenuItemFour;
        private ToolStripMenuItem contextMenuItemFive;
        private ToolStripSeparator contextSeparatorThree;
        private ToolStripMenuItem contextMenuItemSix;
        private GARRERIAButton actionButton3;
        private ToolStripMenuItem contextMenuItemSeven;
        private GARRERIAButton actionButton4;
        private GARRERIAButton toggleButton;
        private GARRERIAButton actionButton42;
        private ToolStripSeparator contextSeparatorFour;
        private ToolStripMenuItem contextMenuItemEight;
        private GARRERIAButton actionButton5;
        private GARRERIACalculatorCom calculatorEditor;
        private ToolStripMenuItem contextMenuItemNine;
        private ToolStripMenuItem contextMenuItemTen;
        private ToolStripMenuItem contextMenuItemEleven;
        private ToolStripMenuItem contextMenuItemTwelve;
        private ToolStripMenuItem contextMenuItemThirteen;
        private ToolStripMenuItem contextMenuItemFourteen;
        private ToolStripMenuItem contextMenuItemFifteen;
        private GARRERIAButton firstButton;
        private GARRERIAButton previousButton;
        private GARRERIAButton nextButton;
        private GARRERIASingleComboCom periodCombo;
        private GARRERIATextBox infoTextBox;
        /// <summary>
        /// The filter and condition strings start empty rather than null, so a form built by the
        /// parameterless constructor still holds usable values.
        /// </summary>
        private string condition = string.Empty;
        private string columnNameList = string.Empty;
        /// <summary>
        /// Both dates default to today, because the parameterless constructor assigns neither of
        /// them.
        /// </summary>
        private DateTime startDate = DateTime.Today;
        private DateTime endDate = DateTime.Today;
        private string focusedNodeId = string.Empty;
        private string departmentFilter = string.Empty;
        private string timeFilter = string.Empty;
        private string keyFilter = string.Empty;
        private string typeDataBase = string.Empty;

        /// <summary>
        /// Only builds the components; it loads no data and sets no relation fields.
        /// </summary>
        public FrmPr_Employee_Salary_V1()
        {
            InitializeComponents();
        }

        public FrmPr_Employee_Salary_V1(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData,
            string typeData_base, string time_TMP, string condittion, DataRow rowSecUser) : base(ftsmain)
        {
            endDate = day_start;
            startDate = day_end;

            keyFilter = typeData;
            typeDataBase = typeData_base;
            timeFilter = time_TMP;

            condition = condittion;

            currentRow = rowSecUser;

            // The relation field names are assigned before the components are built and before any
            // binding, so they are already set when the tree and grid are bound below.
            RelTreeListIdField = StringTable.Get(3162);
            RelGridIdField = StringTable.Get(3162);
            ParentRelGridIdField = StringTable.Get(59603);

            InitializeComponents();

            // The form name is rebuilt from its current value, keyFilter and both dates, after
            // InitializeComponents has run.
            Name = Functions.GetNameFormSalary(Name, keyFilter, endDate, startDate);
            //Cho nay them doan de hien thi name dang bang cham cong nao
            grid.ContextMenuStrip = gridContextMenu;
            // Each display flag is true only when its constant is nonzero.
            ShowContextMenu = IntConstants.Get(176764) != 0;
            ShowTreeList = IntConstants.Get(176768) != 0;
            ShowTextFooter = IntConstants.Get(176772) != 0;

            // Data is loaded before the tree and grid are bound, the grid is configured before the
            // saved layout is loaded, and the tree list is configured last.
            LoadData();
            BindTreeList();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            ConfigTreeList();

            SetControls();

            // The grid group is brought forward second, so it ends up in front of the group box.
            groupBox.BringToFront();
            groupGrid.BringToFront();

            // The tree's node count is checked against a constant before a node is focused by
            // index, so a tree without enough nodes gets no focused node.
            if (treeList.Nodes.Count > IntConstants.Get(176776))
                treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(176780)]);

            LoadSalaryData(IntConstants.Get(176784) != 0, IntConstants.Get(176788) != 0, "", "");

            ApplyColumnConfig();

            // The period is chosen from endDate and then startDate, which hold the constructor's
            // day_start and day_end.
            SelectPeriodByMonth(endDate, startDate);
        }
    }
}
