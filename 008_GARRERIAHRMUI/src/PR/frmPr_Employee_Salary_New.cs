/*
 * Builds a salary edit-list form for one timekeeping type over a date range, on top of the
 * FrmDataEditList base. The parameterised constructor stores the range, type, condition and user
 * row. It then builds the designer components and runs the loading steps in a fixed order: load
 * data, bind the tree list and grid, apply the base grid setup and saved layout, and configure the
 * tree list and controls. Last come focusing the first node, refreshing the salary columns,
 * configuring the columns and selecting the period. A wait dialog is captioned at each stage and
 * is hidden on success or failure.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Timers;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.Utils;

using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using Resources;
using GARRERIATextBox = GARRERIA.Base.Controls.GARRERIATextBox;


namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New : FrmDataEditList
    {
        #region Private variables
        #region GARRERIAFunction
        private GARRERIAFunction functionInfo;
        #endregion
        #region Pr_Employee_Salary_New
        private Pr_Employee_Salary_New salaryBusiness;
        #endregion
        private int filterToggleCount;
        private DataRow currentRow;
        private decimal customSummaryTotal;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton actionButton1;
        private GARRERIAButton actionButton2;
        private GARRERIAButton deleteButton;
        private GARRERIAButton actionButton3;
        private GARRERIAButton actionButton4;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem addMenuItem;
        private ToolStripSeparator addMenuSeparator;
        private ToolStripMenuItem editMenuItem;
        private ToolStripSeparator editMenuSeparator;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem printMenuItem;
        private ToolStripMenuItem refreshMenuItem;
        private ToolStripSeparator refreshMenuSeparator;
        private ToolStripMenuItem exportMenuItem;
        private GARRERIAButton actionButton5;
        private ToolStripMenuItem importMenuItem;
        private GARRERIAButton actionButton6;
        private GARRERIAButton filterButton;
        private GARRERIAButton actionButton7;
        private ToolStripSeparator closeMenuSeparator;
        private ToolStripMenuItem closeMenuItem;
        private GARRERIAButton actionButton8;
        private GARRERIACalculatorCom calculator;
        private ToolStripMenuItem calcMenuItem;
        private ToolStripMenuItem recalcMenuItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem pasteMenuItem;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripMenuItem clearMenuItem;
        private ToolStripMenuItem filterMenuItem;
        private GARRERIAButton okButton;
        private GARRERIAButton cancelButton;
        private GARRERIAButton searchButton;
        private GARRERIASingleComboCom periodCombo;
        private GARRERIATextBox noteTextBox;
        private ToolStripSeparator viewMenuSeparator;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripMenuItem sortMenuItem;
        private ToolStripMenuItem groupMenuItem;
        private ToolStripMenuItem footerMenuItem;
        private ToolStripMenuItem previewMenuItem;
        private ToolStripMenuItem layoutMenuItem;
        private ToolStripMenuItem columnsMenuItem;
        private ToolStripMenuItem resetMenuItem;
        /// <summary>
        /// Holds the condition string passed to the constructor.
        /// </summary>
        private string condition = string.Empty;
        private string expressionColumnNames = string.Empty;
        private DateTime fromDate = DateTime.Today;
        private DateTime toDate = DateTime.Today;
        private string employeeFilter = string.Empty;
        private string departmentFilter = string.Empty;
        private string timeTemporary = string.Empty;
        private string employeeCode = string.Empty;
        private string timeKeepingTypeBase = string.Empty;
        /// <summary>
        /// Starts from a string table default and is replaced in the constructor by a value looked
        /// up from the timekeeping type.
        /// </summary>
        private string timeWorkType = StringTable.Get(134562);
        #endregion

        #region register constructors

        /// <summary>
        /// Only builds the designer components, so every field keeps its initializer value and no
        /// data is loaded.
        /// </summary>
        public FrmPr_Employee_Salary_New()
        {
            InitializeComponent();
        }

        #endregion

        #region register constructor

        public FrmPr_Employee_Salary_New(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string typeData_base, string time_TMP, string condittion, DataRow rowSecUser)
            : base(ftsmain)
        {
            // These assignments repeat the field initializers before the try block runs.
            condition = string.Empty;
            expressionColumnNames = string.Empty;
            fromDate = DateTime.Today;
            toDate = DateTime.Today;
            employeeFilter = string.Empty;
            departmentFilter = string.Empty;
            timeTemporary = string.Empty;
            employeeCode = string.Empty;
            timeKeepingTypeBase = string.Empty;
            timeWorkType = StringTable.Get(134562);
            try
            {
                // Shown first so the user sees progress through every later stage; the catch block
                // hides it again.
                ftsmain.WaitDialogShow(StringLib.WaitDialogFormCaption, StringLib.WaitDialogSearchingCaption, IntConstants.Get(158344),
                IntConstants.Get(158348));
                // toDate receives day_start and fromDate receives day_end, and both keep this
                // order when passed to GetNameFormSalary and SelectPeriodByMonth.
                toDate = day_start;
                fromDate = day_end;
                employeeCode = typeData;
                timeKeepingTypeBase = typeData_base;
                timeTemporary = time_TMP;
                // Looked up from typeData through ftsmain, replacing the string table default set
                // above.
                timeWorkType = GARRERIA.Base.Utilities.Functions.GetTimeWorkTypeByTimeKeepingType(ftsmain, typeData);
                condition = condittion;
                currentRow = rowSecUser;
                // The relation id fields are assigned before InitializeComponent and the binding
                // calls that follow.
                RelTreeListIdField = StringTable.Get(303780);
                RelGridIdField = StringTable.Get(303780);
                ParentRelGridIdField = StringTable.Get(422670);
                // Must run before the grid's context menu is assigned below, because grid and
                // gridContextMenu are only used after this point.
                InitializeComponent();
                // Combines the Name current after InitializeComponent with the type code and both
                // dates.
                Name = GARRERIA.Base.Utilities.Functions.GetNameFormSalary(Name, employeeCode, toDate, fromDate);
                grid.ContextMenuStrip = this.gridContextMenu;
                // Each flag is true when its integer constant is nonzero.
                ShowContextMenu = (IntConstants.Get(158352) != 0);
                ShowTreeList = (IntConstants.Get(158356) != 0);
                ShowTextFooter = (IntConstants.Get(158360) != 0);
                ftsmain.WaitDialogSetCaption(StringTable.Get(428316));
                // Data is loaded before the tree list and grid are bound.
                LoadData();
                BindTreeList();
                ftsmain.WaitDialogSetCaption(StringTable.Get(428339));
                BindGrid();
                ftsmain.WaitDialogSetCaption(StringTable.Get(428362));
                // The base grid setup runs before the saved layout is loaded, and the tree list is
                // configured after both.
                base.ConfigGrid();
                ftsmain.WaitDialogSetCaption(StringTable.Get(428389));
                base.LoadLayout();
                ConfigTreeList();
                ftsmain.WaitDialogSetCaption(StringTable.Get(428416));
                SetControls();
                groupBox.BringToFront();
                groupGrid.BringToFront();
                // A node is focused only when the node count exceeds the constant, which guards
                // the index used on the next line.
                if (treeList.Nodes.Count > IntConstants.Get(158364))
                {
                    int nd = treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(158368)]);
                }
                ftsmain.WaitDialogSetCaption(StringTable.Get(426248));
                // Both flags come from nonzero tests on constants, and both string arguments are
                // empty.
                RefreshSalaryColumns(IntConstants.Get(158372) != 0, IntConstants.Get(158376) != 0, String.Empty, String.Empty);
                ftsmain.WaitDialogSetCaption(StringTable.Get(428445));
                ConfigureColumns();
                SelectPeriodByMonth(toDate, fromDate);
                // The dialog is hidden before the user row is handed to the business object as the
                // final step.
                ftsmain.WaitDialogHide();
                salaryBusiness.row_sec_user = rowSecUser;
            }
            catch (Exception ex)
            {
                // Any failure in the steps above closes the wait dialog before the exception is
                // rethrown to the caller.
                ftsmain.WaitDialogHide();
                throw ex;
            }
        }

        #endregion
    }
}
