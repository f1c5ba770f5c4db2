/*
 * Shows a maximized list form with an organization-unit tree beside a grid of employee salary
 * rows, all read from the DataSet of a Pr_Employee_Salary_Base_New_View manager that also serves
 * as the base form's DataObject. The constructor fixes the order: bind the tree, create the
 * manager through LoadData, configure the grid columns, focus the first tree node, apply the
 * layout, then default the date picker to today. Reloads go through LoadData, which pushes the
 * timekeeping type and the effective date from the picker into the manager before it reloads.
 * New-record, edit, mapping and import actions open modal child forms built with the same main
 * form and timekeeping type, and the edit-type dialogs reload the grid when they close with OK.
 * The login row's FullPermission and NotShowCol fields decide whether the grid is editable and
 * which columns are shown.
 */
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.ImportData;
using DevExpress.XtraCharts;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Security;
using System.Drawing;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using Functions = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Overrides hooks of FrmDataEditList such as LoadData, BindTreeList, LayoutGrid,
    /// FocusedNodeChanged and ImportExcel; the tree, grid, toolbar and DataObject it works on come
    /// from that base.
    /// </summary>
    public class FrmPr_Employee_Salary_Base_New_View : FrmDataEditList
    {
        /// <summary>
        /// Same object as DataObject, typed as the concrete manager; it is assigned only in the
        /// first branch of LoadData, so every member that reads it needs LoadData to have run once.
        /// </summary>
        Pr_Employee_Salary_Base_New_View _manager;
        /// <summary>
        /// Security user row passed to the three-argument constructor; LayoutGrid reads its
        /// NotShowCol and FullPermission fields and the child forms receive it. It stays null with
        /// the parameterless constructor.
        /// </summary>
        DataRow _login = null;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton simpleButton7;
        private GARRERIAButton simpleButton8;
        private GARRERIAButton simpleButton10;
        private GARRERIAButton simpleButton13;
        private GARRERIADateCom dateCom1;
        /// <summary>
        /// Together with _parentString, holds the OUID and ParentID of the focused tree node; both
        /// are cleared and refilled on every node change.
        /// </summary>
        private string _searchString = string.Empty;
        private string _parentString = string.Empty;
        /// <summary>
        /// Timekeeping type: appended to the form Name, pushed to the manager on each reload,
        /// handed to the child forms and used in the import key.
        /// </summary>
        private string _timeKeepingType = string.Empty;
        /// <summary>
        /// Effective-date filter sent to the manager; it starts as today and is replaced from
        /// dateCom1 each time View runs.
        /// </summary>
        private DateTime _max_Eff_date = DateTime.Today;

        /// <summary>
        /// Builds only the designer controls: no data, tree, grid or login row is set up, so _login
        /// stays null.
        /// </summary>
        public FrmPr_Employee_Salary_Base_New_View()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Main constructor; the steps below depend on each other, since BindGrid reads _manager,
        /// which LoadData creates.
        /// </summary>
        public FrmPr_Employee_Salary_Base_New_View(GARRERIAMain ftsmain, string timeKeepingType, DataRow row_sec_user)
            : base(ftsmain)
        {
            _searchString = string.Empty;
            _parentString = string.Empty;
            _timeKeepingType = string.Empty;
            _max_Eff_date = DateTime.Today;

            _timeKeepingType = timeKeepingType;
            _login = row_sec_user;
            InitializeComponent();

            // InitializeComponent has already set Name, so the suffix is appended to it; with
            // timeKeepingType "1" the Name becomes
            // "FrmPr_Employee_Salary_Base_New_ViewPrEmployeeSalaryBaseNewView1". LoadData copies
            // this into the manager's FormName, and ImportExcel builds its key from it, so each
            // timekeeping type gets its own name.
            this.Name = this.Name + "PrEmployeeSalaryBaseNewView" + _timeKeepingType;
            // Tree and grid are related through OUID, with ParentID as the parent field;
            // FocusedNodeChanged reads values back through these field names.
            this.RelTreeListIdField = "OUID";
            this.RelGridIdField = "OUID";
            this.ParentRelGridIdField = "ParentID";

            this.ShowTreeList = Convert.ToInt32("1") != 0;
            BindTreeList();
            this.ShowTextFooter = Convert.ToInt32("1") != 0;

            // LoadData must come before BindGrid: on this first call it creates the manager that
            // BindGrid reads through _manager.
            LoadData();
            BindGrid();
            // The base grid configuration runs only after every column has been set up in
            // BindGrid.
            base.ConfigGrid();
            ConfigTreeList();
            // The first root node is focused only when the tree has one; an empty organization
            // table leaves no node focused.
            if (this.treeList.Nodes.Count > Convert.ToInt32("0"))
            {
                var setFocusedRow = this.treeList.SetFocusedNode(this.treeList.Nodes[Convert.ToInt32("0")]);
            }

            LoadLayout();
            SetControls();

            groupBox.BringToFront();
            groupGrid.BringToFront();

            this.WindowState = FormWindowState.Maximized;

            this.ShowContextMenu = Convert.ToInt32("1") != 0;
            // With the system flag on, rows sort by LastName and then FirstName ascending;
            // otherwise only FirstName sorts, descending. Both columns must exist after BindGrid.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVar.GRID_DIC_GROUP_BY_NAME]))
            {
                grid.ViewGrid.Columns["LastName"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                grid.ViewGrid.Columns["FirstName"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            else
            {
                grid.ViewGrid.Columns["FirstName"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            }
        }

        public override void LoadData()
        {
            // First call: create the manager, make it the DataObject and keep a typed reference.
            // This branch does not set FormName, TimeKeepingType or Max_Eff_date and does not call
            // the manager's LoadData.
            if (DataObject == null)
            {
                DataObject = (new Pr_Employee_Salary_Base_New_View(GARRERIAMain, Convert.ToInt32("0") != 0));
                _manager = (Pr_Employee_Salary_Base_New_View)DataObject;
            }
            else
            {
                // Later calls: FormName is taken from the form Name only while it is empty and is
                // never overwritten. The current timekeeping type and effective date are then
                // pushed so the manager's reload uses them.
                if (_manager.FormName == string.Empty)
                {
                    _manager.FormName = this.Name;
                }
                _manager.TimeKeepingType = _timeKeepingType;
                _manager.Max_Eff_date = _max_Eff_date;
                _manager.LoadData();
            }
        }

        public override void UpdateRecord()
        {
        }

        #region ---------- FORM TOOLBAR FUNCTION ----------
        public override void BindTreeList()
        {
            // The tree is built from Hr_Organization_Unit with OUID as key and ParentID as parent.
            // OUID and ParentID receive false as the second SetTextColumn argument, and Code
            // receives true.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Organization_Unit"], "OUID", "ParentID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("OUID"), Convert.ToBoolean(Convert.ToInt32("0")));
            treeList.SetTextColumn(DataObject.GetFieldInfo("ParentID"), Convert.ToBoolean(Convert.ToInt32("0")));
            treeList.SetTextColumn(DataObject.GetFieldInfo("Code"), Convert.ToBoolean(Convert.ToInt32("1")));
            treeList.BindData();
        }
        public void BindGrid()
        {
            // The grid is bound to the manager's own table inside its DataSet. The lookup tables
            // used by the combo columns below (Hr_Left_Type, Hr_Employee_Status, Pr_Salary_Item)
            // are read from that same DataSet.
            grid.CreateGrid(_manager.DataSet, _manager.DataTable, _manager.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Code"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("1")));
            grid.SetTextColumn(DataObject.GetFieldInfo("SN"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("1")));
            grid.SetTextColumn(DataObject.GetFieldInfo("LastName"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("FirstName"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("Gender"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("Birthday"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("Contract_No"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("Contract_Sign_Date"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetDateColumn(DataObject.GetFieldInfo("Join_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeClass"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetDateColumn(DataObject.GetFieldInfo("Test_End"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("EmploymentTypeName"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("PosName"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            // Combo columns store the ID and show the matching name from the lookup table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Left_Type"), DataObject.DataSet.Tables["Hr_Left_Type"], "ID", "Left_Type", ComboComType.NameOnly, Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("LeftNote"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("StatusNote"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Status"), DataObject.DataSet.Tables["Hr_Employee_Status"], "ID", "Status", ComboComType.NameOnly, Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Normal_Salary"), DataObject.DataSet.Tables["Pr_Salary_Item"], "ID", "Normal_Salary", ComboComType.NameOnly, Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Position_Salary"), DataObject.DataSet.Tables["Pr_Salary_Item"], "ID", "Position_Salary", ComboComType.NameOnly, Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetDateColumn(DataObject.GetFieldInfo("Allowance_Date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Labour_EndDate"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Tax_Eff_Date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Tax_Exp_Date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Normal_Salary_Timing"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Position_Salary_Timing"), "", "");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Payroll_Cal_Date"), SystemVar.DateShortFormat);
            grid.SetCheckColumn(DataObject.GetFieldInfo("NPT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Union_Member"));

            DataRow row_time = null;
            int rowtime = Convert.ToInt32("0");
            // Each time-employee-type row names a grid field by its ID and gives that field its
            // Seq value.
            foreach (DataRow row in DataObject.DataSet.Tables["Hr_Time_Employee_Type"].Rows)
            {
                // Rows.Find searches by primary key, so the table needs one. Searching with the
                // row's own ID normally returns that same row; when nothing is found, the Seq
                // argument falls back to 0.
                row_time = DataObject.DataSet.Tables["Hr_Time_Employee_Type"].Rows.Find(new object[] { row["ID"].ToString() });
                rowtime = Convert.ToInt32("0");
                if (row_time != null)
                {
                    rowtime = Convert.ToInt32(row_time["Seq"]);
                }
                // The ID string doubles as a field name. For example, a row with ID "3" and Seq 2
                // configures field "3" and then B1_Seq, both with 2 as the second argument.
                grid.SetNumberColumn(DataObject.GetFieldInfo(row["ID"].ToString()), rowtime);
                // IDs map to the B fields out of order: 3 to B1_Seq, 1 to B2_Seq, 2 to B3_Seq, 4
                // to B4_Seq, 7 to B5_Seq and 6 to B7_Seq. Any other ID, such as 5, configures only
                // its own column.
                if (row["ID"].ToString() == "3")
                {
                    grid.SetNumberColumn(DataObject.GetFieldInfo("B1_Seq"), rowtime);
                }
                else if (row["ID"].ToString() == "1")
                {
                    grid.SetNumberColumn(DataObject.GetFieldInfo("B2_Seq"), rowtime);
                }
                else if (row["ID"].ToString() == "2")
                {
                    grid.SetNumberColumn(DataObject.GetFieldInfo("B3_Seq"), rowtime);
                }
                else if (row["ID"].ToString() == "4")
                {
                    grid.SetNumberColumn(DataObject.GetFieldInfo("B4_Seq"), rowtime);
                }
                else if (row["ID"].ToString() == "6")
                {
                    grid.SetNumberColumn(DataObject.GetFieldInfo("B7_Seq"), rowtime);
                }
                else if (row["ID"].ToString() == "7")
                {
                    grid.SetNumberColumn(DataObject.GetFieldInfo("B5_Seq"), rowtime);
                }
            }

            // The organization-level columns are set up only when Pr_Year_Bonus_L3 has rows.
            // LoadOtherDm has to load HR_Organization_Unit first, because the OUID1 combo takes
            // its names from that table.
            if (_manager.DataSet.Tables["Pr_Year_Bonus_L3"].Rows.Count > Convert.ToInt32("0"))
            {
                _manager.LoadOtherDm("HR_Organization_Unit");
                grid.SetComboMultiColumn(_manager.GetFieldInfo("OUID1"), _manager.DataSet.Tables["HR_Organization_Unit"], "OUID", "OUID1", ComboComType.NameOnly, Convert.ToBoolean(Convert.ToInt32("0")));
                grid.SetTextColumn(_manager.GetFieldInfo("OUID"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
                grid.SetTextColumn(_manager.GetFieldInfo("OUID2"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
                grid.SetTextColumn(_manager.GetFieldInfo("OUID3"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
                grid.SetTextColumn(_manager.GetFieldInfo("PosID"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
                grid.SetLookupTextColumn(_manager.GetFieldInfo("EmpType_Group"));
            }
            grid.SetTextColumn(_manager.GetFieldInfo("Salary_block"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(_manager.GetFieldInfo("Seniority_block"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(_manager.GetFieldInfo("Income1_Paid"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(_manager.GetFieldInfo("Income2_Paid"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(_manager.GetFieldInfo("Achievements"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(_manager.GetFieldInfo("P2"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(_manager.GetFieldInfo("Y1"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(_manager.GetFieldInfo("Y2"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(_manager.GetFieldInfo("Y3"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetDateColumn(_manager.GetFieldInfo("Salary_Eff_Date"), "", "");
            grid.SetDateColumn(_manager.GetFieldInfo("Salary_Exp_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("ID"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("OUID"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("ParentID"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("SalaryGrade"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeClassID"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("PosID"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("Employment_Type_ID"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeRankID"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeRankName"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("TIMINGMONTHYEAR"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("TIMINGMONTHYEAR1"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("X1"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("Bonus_Col"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("Bonus_Col_Value"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("Bonus_Note"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetTextColumn(DataObject.GetFieldInfo("Bonus_Note"), Convert.ToBoolean(Convert.ToInt32("0")), Convert.ToBoolean(Convert.ToInt32("0")));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Code"), Convert.ToInt32("1"));
            // Binding happens after all column setups so the grid shows the configured editors.
            grid.BindData();
            // BindGrid runs once, from the constructor; each call would add another
            // grid_DoubleClick subscription.
            grid.DoubleClick += new EventHandler(this.grid_DoubleClick);

        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first, so the toolbar visibility set below takes precedence.
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = BarItemVisibility.Always;
            ToolBar.SaveNewVisible = BarItemVisibility.Always;
            ToolBar.SaveVisible = BarItemVisibility.Always;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.EditVisible = BarItemVisibility.Always;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.PreviousVisible = BarItemVisibility.Never;
            ToolBar.ImportExcelVisible = BarItemVisibility.Always;
            ToolBar.UndoVisible = BarItemVisibility.Always;

            // Only a visible Status column gets a filter. The default status value is both the
            // filter's display text and, wrapped in single quotes, the one item in the ID IN (...)
            // criteria, so at first only rows with that status ID are listed.
            if (grid.ViewGrid.Columns["Status"].Visible)
            {
                grid.ViewGrid.Columns["Status"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.AutoFilter, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain), "ID IN ('" + Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain) + "')");
            }

            // Recomputes the footer summaries for the rows left after the status filter.
            grid.ViewGrid.UpdateSummary();
        }
        protected override void LayoutGrid()
        {
            // The base layout runs first so the permission and view settings below override it.
            base.LayoutGrid();

            // List of column names to hide for this user; it is matched against each column's
            // Name.
            string columnNeedHide = _login["NotShowCol"].ToString();

            // Without full permission the New and Edit buttons are disabled, the grid becomes
            // read-only and the Config toolbar item is hidden. A DBNull FullPermission makes
            // Convert.ToBoolean throw.
            if (!Convert.ToBoolean(_login["FullPermission"]))
            {
                this.simpleButton7.Enabled = Convert.ToInt32("0") != 0;
                this.simpleButton8.Enabled = Convert.ToInt32("0") != 0;
                grid.ViewGrid.OptionsBehavior.Editable = Convert.ToInt32("0") != 0;
                ToolBar.ConfigVisible = BarItemVisibility.Never;
            }
            else
            {
                grid.ViewGrid.OptionsBehavior.Editable = Convert.ToInt32("1") != 0;
            }
            grid.ViewGrid.OptionsView.ShowGroupPanel = Convert.ToInt32("1") != 0;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = Convert.ToInt32("1") != 0;
            // GridColumnHeaderCustomDraw sets this height to 50 each time it paints a header,
            // which replaces this 60.
            grid.ViewGrid.ColumnPanelRowHeight = Convert.ToInt32("60");
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                // Columns are matched by control Name, not FieldName, against the NotShowCol list.
                if (Functions.InList(col.Name, columnNeedHide))
                {
                    col.Visible = Convert.ToInt32("0") != 0;
                }
            }
        }
        #endregion

        #region ---------- FORM EVENTS ----------
        public override void SetControls()
        {
            // The picker starts at today, matching the initial _max_Eff_date, so the first View
            // keeps the same date unless the user changes it.
            dateCom1.DateTime.EditValue = DateTime.Today;
        }
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // Cleared before the base call, so a failure later in the block leaves both empty
                // rather than holding the previous node's values.
                _searchString = string.Empty;
                _parentString = string.Empty;

                base.FocusedNodeChanged(node);
                // The node's bound DataRowView supplies OUID and, through ParentRelGridIdField,
                // ParentID.
                _searchString = ((DataRowView)this.treeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                _parentString = ((DataRowView)this.treeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
                // The row-indicator width is sized from the grid's row count after the base call.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // e.Column is null for header areas not tied to a column, and those keep the
                // default painting.
                if (e.Column != null)
                {
                    // The panel height is forced to 50 on every header paint.
                    grid.ViewGrid.ColumnPanelRowHeight = Convert.ToInt32("50");
                    Rectangle r = e.Info.CaptionRect;
                    // The caption is blanked so DrawObject paints the header background and glyphs
                    // without text, and the text is then drawn separately below.
                    e.Info.Caption = "";
                    e.Painter.DrawObject(e.Info);
                    // The graphics state is saved and restored so the custom text drawing does not
                    // affect later painting.
                    var state = e.Graphics.Save();
                    var format = new StringFormat();
                    // The caption stays on one line and is cut at a word boundary with an ellipsis
                    // when it does not fit the caption rectangle.
                    format.Trimming = StringTrimming.EllipsisWord;
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                    format.FormatFlags |= StringFormatFlags.FitBlackBox;
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), r, format);
                    e.Graphics.Restore(state);
                    // Handled stops the grid from painting the header again over the custom
                    // drawing.
                    e.Handled = Convert.ToBoolean(Convert.ToInt32("1"));
                }
            }
            catch
            {

            }
        }
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // With no focused row, GetFocusedRowCellValue gives null and ToString throws; the
                // catch below shows that as an error message.
                string employeeId = this.grid.ViewGrid.GetFocusedRowCellValue("ID").ToString();
                string employeeName = this.grid.ViewGrid.GetFocusedRowCellValue("LastName").ToString();
                // The row handle is kept so the same grid position can be focused again after the
                // reload.
                int rowHandle = this.grid.ViewGrid.FocusedRowHandle;
                // Opens the edit-list form for the double-clicked employee's ID.
                FrmPr_Employee_Salary_Base_New_EditList frmSalesEmployeeView = new FrmPr_Employee_Salary_Base_New_EditList(this.GARRERIAMain, Convert.ToInt32("0") != 0, this._login, _timeKeepingType, employeeId, Convert.ToInt32("1") != 0, Convert.ToInt32("0") != 0, null, 0);
                string oldFrmTextFT = frmSalesEmployeeView.Text;
                // The dialog caption gets the employee ID and last name appended, and the original
                // text is put back afterwards.
                frmSalesEmployeeView.Text = oldFrmTextFT + ": Từ:" + employeeId + " Đến: " + employeeName;
                if (frmSalesEmployeeView.ShowDialog(this) == DialogResult.OK)
                {
                    // Calls LoadData rather than View, so the reload keeps the date from the last
                    // View and ignores any later change in the picker.
                    this.LoadData();
                }
                frmSalesEmployeeView.Text = oldFrmTextFT;
                // Restores by handle, that is by position in the view; after a reload that
                // position may hold a different employee.
                this.grid.ViewGrid.FocusedRowHandle = rowHandle;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #region ---------- TOOLBAR CLICK EVENTS ----------
        private void View()
        {
            try
            {
                // The wait dialog is shown around the reload, and the catch also hides it.
                this.GARRERIAMain.WaitDialogShow("", "", Convert.ToInt32("1"), Convert.ToInt32("1"));
                // Convert.ToDateTime returns DateTime.MinValue for a null EditValue, so an empty
                // picker sends MinValue to the manager.
                this._max_Eff_date = Convert.ToDateTime(this.dateCom1.DateTime.EditValue);
                this.LoadData();
                this.GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a lookup table by its name through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the detail edit form type for a lookup table through GetTypeDic.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            try
            {
                this.GARRERIAMain.WaitDialogShow("", "", Convert.ToInt32("1"), Convert.ToInt32("1"));
                // Builds the single-record edit form with an empty string as its last argument.
                FrmPr_Employee_Salary_Base_New_Edit frmEdit = new FrmPr_Employee_Salary_Base_New_Edit(this.GARRERIAMain, Convert.ToInt32("1") != 0, this._timeKeepingType, this._login, "");
                // The wait dialog is hidden before the modal form is shown so it does not stay up
                // while the user edits.
                this.GARRERIAMain.WaitDialogHide();
                if (frmEdit.ShowDialog(this) == DialogResult.OK)
                {
                    // View reloads with the date currently in the picker.
                    this.View();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            try
            {
                this.GARRERIAMain.WaitDialogShow("", "", Convert.ToInt32("1"), Convert.ToInt32("1"));
                // Opens the edit-list form with an empty employee ID, unlike the double-click
                // path, which passes the focused employee.
                FrmPr_Employee_Salary_Base_New_EditList frmEdit = new FrmPr_Employee_Salary_Base_New_EditList(this.GARRERIAMain, Convert.ToInt32("1") != 0, this._login, this._timeKeepingType, "", Convert.ToInt32("1") != 0, Convert.ToInt32("1") != 0, null, 0);
                string oldFrmTextFT = frmEdit.Text;
                // The caption gets the timekeeping type appended, and the original text is
                // restored after the dialog closes.
                frmEdit.Text = oldFrmTextFT + ": " + this._timeKeepingType;
                this.GARRERIAMain.WaitDialogHide();
                if (frmEdit.ShowDialog(this) == DialogResult.OK)
                {
                    this.View();
                }
                frmEdit.Text = oldFrmTextFT;
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        private void simpleButton10_Click(object sender, EventArgs e)
        {
            try
            {
                // The mapping form is opened for the focused row's ID and last name; with no
                // focused row the ToString call throws and the catch shows the error.
                string employeeId = this.grid.ViewGrid.GetFocusedRowCellValue("ID").ToString();
                string employeeName = this.grid.ViewGrid.GetFocusedRowCellValue("LastName").ToString();
                FrmHr_Employee_Mapping frm = new FrmHr_Employee_Mapping(this.GARRERIAMain, this._timeKeepingType, employeeId, employeeName);
                // The dialog result is not used and the grid is not reloaded afterwards.
                DialogResult rs = frm.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void simpleButton13_Click(object sender, EventArgs e)
        {
            // Refresh button: same reload as after a successful edit, re-reading the date picker.
            View();
        }

        protected override void ImportExcel()
        {
            try
            {
                // The import permission check runs before the import form is built; a
                // GARRERIAException thrown here is handled by the first catch.
                this.GARRERIAMain.SecurityManager.CheckSecurity((GARRERIAFunction)null, MIRORIAFunctionCollection.EXECU_IMPORT_SYSTEM, DataAction.ExecuteAction, "");
                // The import form receives DataObject, its excluded field list and a key of the
                // form Name plus "_" plus the timekeeping type, with no ManagerBase.
                FrmImportExcel frmExcel = new FrmImportExcel(this.GARRERIAMain, this.DataObject, (ManagerBase)null, this.DataObject.ExcludedFieldList, (this.Name + "_" + _timeKeepingType));
                // The import result is not used and the grid is not reloaded here.
                DialogResult res = frmExcel.ShowDialog();
            }
            catch (GARRERIAException ex)
            {
                // Both catch blocks pass the exception to the main form's exception manager.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #endregion
        #region ---------- DESIGNER CODE - DON'T MODIFY ----------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true; base.Dispose runs
            // in both cases.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Base_New_View));
            this.simpleButton7 = new GARRERIAButton();
            this.simpleButton8 = new GARRERIAButton();
            this.simpleButton10 = new GARRERIAButton();
            this.dateCom1 = new GARRERIADateCom();
            this.simpleButton13 = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = Convert.ToInt32("1") != 0;
            this.groupGrid.Location = new System.Drawing.Point(Convert.ToInt32("0"), Convert.ToInt32("88"));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(Convert.ToInt32("3"));
            this.groupGrid.Size = new System.Drawing.Size(Convert.ToInt32("892"), Convert.ToInt32("578"));
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(Convert.ToInt32("3"));
            this.groupBox.Size = new System.Drawing.Size(Convert.ToInt32("260"), Convert.ToInt32("666"));
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(Convert.ToInt32("3"));
            this.split.Size = new System.Drawing.Size(Convert.ToInt32("5"), Convert.ToInt32("666"));
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = Convert.ToInt32("1") != 0;
            this.groupTop.Controls.Add(this.simpleButton13);
            this.groupTop.Controls.Add(this.dateCom1);
            this.groupTop.Controls.Add(this.simpleButton10);
            this.groupTop.Controls.Add(this.simpleButton8);
            this.groupTop.Controls.Add(this.simpleButton7);
            this.groupTop.Margin = new System.Windows.Forms.Padding(Convert.ToInt32("3"));
            this.groupTop.Size = new System.Drawing.Size(Convert.ToInt32("666"), Convert.ToInt32("88"));
            // 
            // simpleButton7
            // 
            this.simpleButton7.HelpText = "";
            this.simpleButton7.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton7.ImageOptions.Image")));
            this.simpleButton7.Location = new System.Drawing.Point(Convert.ToInt32("9"), Convert.ToInt32("9"));
            this.simpleButton7.Margin = new System.Windows.Forms.Padding(Convert.ToInt32("3"));
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(Convert.ToInt32("98"), Convert.ToInt32("26"));
            this.simpleButton7.TabIndex = Convert.ToInt32("0");
            this.simpleButton7.Text = "New record";
            this.simpleButton7.ToolTip = "Tạo mới bản ghi dữ liệu";
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // simpleButton8
            // 
            this.simpleButton8.HelpText = "";
            this.simpleButton8.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton8.ImageOptions.Image")));
            this.simpleButton8.Location = new System.Drawing.Point(Convert.ToInt32("113"), Convert.ToInt32("9"));
            this.simpleButton8.Margin = new System.Windows.Forms.Padding(Convert.ToInt32("3"));
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(Convert.ToInt32("90"), Convert.ToInt32("26"));
            this.simpleButton8.TabIndex = Convert.ToInt32("1");
            this.simpleButton8.Text = "Edit";
            this.simpleButton8.ToolTip = "Mở bản ghi dữ liệu đã chọn trong lưới để sửa";
            this.simpleButton8.Click += new System.EventHandler(this.simpleButton8_Click);
            // 
            // simpleButton10
            // 
            this.simpleButton10.HelpText = "";
            this.simpleButton10.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton10.ImageOptions.Image")));
            this.simpleButton10.Location = new System.Drawing.Point(Convert.ToInt32("626"), Convert.ToInt32("136"));
            this.simpleButton10.Margin = new System.Windows.Forms.Padding(Convert.ToInt32("3"));
            this.simpleButton10.Name = "simpleButton10";
            this.simpleButton10.Size = new System.Drawing.Size(Convert.ToInt32("26"), Convert.ToInt32("26"));
            this.simpleButton10.TabIndex = Convert.ToInt32("3");
            this.simpleButton10.Text = "Multichange";
            this.simpleButton10.ToolTip = "Sửa hàng loạt mã khách hàng đã chọn";
            this.simpleButton10.Click += new System.EventHandler(this.simpleButton10_Click);
            // 
            // dateCom1
            // 
            this.dateCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCom1.HelpText = "";
            this.dateCom1.IsChanged = Convert.ToInt32("0") != 0;
            this.dateCom1.LabelLength = Convert.ToInt32("65");
            this.dateCom1.LabelText = "Date";
            this.dateCom1.Location = new System.Drawing.Point(Convert.ToInt32("9"), Convert.ToInt32("48"));
            this.dateCom1.Name = "dateCom1";
            this.dateCom1.Size = new System.Drawing.Size(Convert.ToInt32("195"), Convert.ToInt32("24"));
            this.dateCom1.TabIndex = Convert.ToInt32("4");
            this.dateCom1.Text = "Date";
            // 
            // simpleButton13
            // 
            this.simpleButton13.HelpText = "";
            this.simpleButton13.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton13.ImageOptions.Image")));
            this.simpleButton13.Location = new System.Drawing.Point(Convert.ToInt32("217"), Convert.ToInt32("9"));
            this.simpleButton13.Margin = new System.Windows.Forms.Padding(Convert.ToInt32("3"));
            this.simpleButton13.Name = "simpleButton13";
            this.simpleButton13.Size = new System.Drawing.Size(Convert.ToInt32("90"), Convert.ToInt32("26"));
            this.simpleButton13.TabIndex = Convert.ToInt32("5");
            this.simpleButton13.Text = "Refresh";
            this.simpleButton13.ToolTip = "Làm tươi dữ liệu";
            this.simpleButton13.Click += new System.EventHandler(this.simpleButton13_Click);
            // 
            // FrmPr_Employee_Salary_Base_New_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(Convert.ToSingle("96"), Convert.ToSingle("96"));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(Convert.ToInt32("1157"), Convert.ToInt32("668"));
            this.Margin = new System.Windows.Forms.Padding(Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"));
            this.Name = "FrmPr_Employee_Salary_Base_New_View";
            this.Text = "SALARY VIEW ";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
