/*
 * Shows employees in a grid for planning shifts day by day, with one "Date_N" column for each day
 * and a tree list alongside. Each constructor stores the date range, the work-time table and the
 * employee id, sets the relation fields, reads display flags from Config, then runs a fixed
 * sequence: bind grid and tree, configure them, load layout, load data, attach the context menu.
 * The LoadLayout override sets toolbar buttons and per-column edit rights from Config. LayoutGrid
 * applies the saved column settings and captions the day columns against the month of dayWork.
 */
using System;
using GARRERIA;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Màn hình phân ca theo ngày
    /// </summary>
    public partial class FrmHr_Shift_Plan_With_Day : GARRERIA.Base.Forms.FrmDataEditList
    {
        private bool showMonth = false;
        public Hr_Shift_Plan_V2 mHr_Shift_Plan_V2;

        /// <summary>
        /// dayStart and dayEnd hold the range passed by the caller; dayWork alone decides which
        /// year and month LayoutGrid uses to caption and show the Date_ columns.
        /// </summary>
        DateTime dayStart = DateTime.Today;
        DateTime dayEnd = DateTime.Today;
        DateTime dayWork = DateTime.Today;

        public string list_em_edit = "";
        string employeeId = "";
        string filterText = "";
        /// <summary>
        /// Holds a reference to the caller's DataTable, not a copy, so rows changed elsewhere are
        /// seen here.
        /// </summary>
        DataTable timeWorkTable;

        private System.ComponentModel.IContainer components;
        private GARRERIAShadowPanel shadowPanel;
        private GARRERIALabel dayLabel0;
        private GARRERIALabel dayEndLabel;
        private GARRERIALabel dayLabel13;
        private GARRERIALabel dayLabel12;
        private GARRERIALabel dayLabel11;
        private GARRERIALabel dayLabel10;
        private GARRERIALabel dayLabel9;
        private GARRERIALabel dayLabel8;
        private GARRERIALabel dayLabel7;
        private GARRERIALabel dayLabel6;
        private GARRERIALabel dayLabel5;
        private GARRERIALabel dayLabel4;
        private GARRERIALabel dayLabel3;
        private GARRERIALabel dayLabel2;
        private GARRERIALabel dayLabel1;
        private GARRERIALabel dayLabel19;
        private GARRERIALabel dayLabel18;
        private GARRERIALabel dayLabel17;
        private GARRERIALabel dayLabel16;
        private GARRERIALabel dayLabel15;
        private GARRERIADockPanelControl dockPanelControl;
        private DockPanel dockPanel;
        private ControlContainer dockContainer;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem gridMenuItem;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Shift_Plan_With_Day()
        {
            InitializeComponent();
        }
        /// <summary>
        ///  Init screen
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="day_start"></param>
        /// <param name="day_end"></param>
        /// <param name="day_work"></param>
        /// <param name="table_hr_time_work_v2"></param>
        /// <param name="employee_id"></param>
        /// <param name="isdlg"></param>
        public FrmHr_Shift_Plan_With_Day(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, DateTime day_work, DataTable table_hr_time_work_v2, string employee_id,
            bool isdlg) : base(ftsmain, isdlg)
        {
            // This constructor takes the month for the day columns from an explicit day_work,
            // which may differ from day_start.
            dayWork = day_work;
            dayStart = day_start;
            dayEnd = day_end;
            timeWorkTable = table_hr_time_work_v2;
            employeeId = employee_id;

            // Tree list and grid are related through the Hr_Position field, and the grid's parent
            // relation uses the employee team id field.
            RelTreeListIdField = TableName.Hr_Position;
            RelGridIdField = TableName.Hr_Position;
            ParentRelGridIdField = Hr_employee.TEAM_ID;
            InitializeComponent();
            // Any Config value other than "0" turns the option on.
            ShowTextFooter = (Config.GetValue("FrmHr_Shift_Plan_With_Day_ShowTextFooter")) != "0" ? true : false;
            ShowTreeList = (Config.GetValue("FrmHr_Shift_Plan_With_Day_ShowTreeList")) != "0" ? true : false;
            // Binding and configuring run before LoadData, so data lands in a grid whose columns
            // and tree are already set up.
            BindGrid();
            BindTreeList();
            ConfigTreeList();
            base.ConfigGrid();
            // This calls the base class's parameterless LoadLayout, a different overload from the
            // LoadLayout(GARRERIAMain) override below.
            base.LoadLayout();
            LoadData();


            // The context menu is configured last, after the data is loaded.
            ConfigContextMenu();
        }

        /// <summary>
        /// Constructor2
        /// </summary>
        /// <param name="ftsmain">GARRERIA Main</param>
        public FrmHr_Shift_Plan_With_Day(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool show_month, DataTable table_hr_time_work_v2, string employee_id, bool isdlg) : base(ftsmain, isdlg)
        {
            // This constructor sets dayWork from dayStart, so the day columns follow the month
            // of dayStart.
            dayWork = day_start;
            // Only this constructor sets showMonth; the first leaves it false.
            showMonth = show_month;
            dayStart = day_start;
            dayEnd = day_end;
            timeWorkTable = table_hr_time_work_v2;
            employeeId = employee_id;

            RelTreeListIdField = TableName.Hr_Position;
            RelGridIdField = TableName.Hr_Position;
            ParentRelGridIdField = Hr_employee.TEAM_ID;
            // The tree flag here comes from the key ending "_ShowTree", and both flags are set
            // before InitializeComponent rather than after it.
            ShowTreeList = (Config.GetValue("FrmHr_Shift_Plan_With_Day_ShowTree")) != "0" ? true : false;
            ShowTextFooter = (Config.GetValue("FrmHr_Shift_Plan_With_Day_ShowTextFooter")) != "0" ? true : false;
            InitializeComponent();
            BindGrid();
            BindTreeList();
            ConfigTreeList();
            base.ConfigGrid();
            base.LoadLayout();
            LoadData();

            ConfigContextMenu();
        }
        /// <summary>
        /// Load layout
        /// </summary>
        /// <param name="ftsmain">GARRERIA Main</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is attached to the grid before the base layout runs, and
            // ShowContextMenu is taken from Config.
            grid.ContextMenuStrip = contextMenu;
            ShowContextMenu = Config.GetValueBool("ShowContextMenu");
            base.LoadLayout(ftsmain);


            // Each stored integer is cast straight to BarItemVisibility, so Config must hold a
            // value defined by that enum.
            ToolBar.NewVisible = (BarItemVisibility)Config.GetValueInt("NewVisible");
            ToolBar.CopyVisible = (BarItemVisibility)Config.GetValueInt("CopyVisible");
            ToolBar.DeleteVisible = (BarItemVisibility)Config.GetValueInt("DeleteVisible");
            ToolBar.ConfigVisible = (BarItemVisibility)Config.GetValueInt("ConfigVisible");
            ToolBar.PrintVisible = (BarItemVisibility)Config.GetValueInt("PrintVisible");
            grid.ViewGrid.OptionsView.ShowGroupPanel = Config.GetValueBool("ShowGroupPanel");

            // Columns are looked up by field name, so each of these columns must exist in the
            // grid; each flag decides whether users may edit that column.
            grid.ViewGrid.Columns[TableName.Employee_Code].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryCode");
            grid.ViewGrid.Columns[TableName.Employee_Name].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryName");
            grid.ViewGrid.Columns[TableName.Hr_Position].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryPosition");
            grid.ViewGrid.Columns[TableName.Hr_Shift].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryShift");
            grid.ViewGrid.Columns[TableName.Hr_Semes_Plan].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryHr_Semes_Plan");
            grid.ViewGrid.Columns[TableName.Hr_Shift_Type].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryShift_Type_Name");
            grid.ViewGrid.Columns[TableName.Hr_Dept].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryHr_Dept");
            grid.ViewGrid.Columns[TableName.Factory_Name].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryFactory_Name");
            grid.ViewGrid.Columns[TableName.Worker_Type_Name].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryWorker_Type_Name");
            grid.ViewGrid.Columns[TableName.Hr_Office].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryHr_Office");
            grid.ViewGrid.Columns[TableName.Worker_Name].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryWorker_Name");
            grid.ViewGrid.Columns[TableName.Cost_Center_Plan_Name].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryCost_Center_Plan_Name");
            grid.ViewGrid.Columns[TableName.Production_Line_Name].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryProduction_Line_Name");
            grid.ViewGrid.Columns[TableName.Hr_job].OptionsColumn.AllowEdit = Config.GetValueBool("AllowEmEntryHr_job");
        }

        /// <summary>
        /// Layout grid
        /// </summary>
        protected override void LayoutGrid()
        {
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = Config.GetValueBool("ShowAutoFilterRow");
            // This first pass orders columns by GridManager.GetIndex, passing each column's
            // AbsoluteIndex; the second loop then assigns VisibleIndex again for every column from
            // the saved column info.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.GetIndex(Name, TableName.Employee, col.FieldName, col.AbsoluteIndex);
            }
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                // Width, editability, filtering, caption, pinning, footer sum and the required
                // flag all come from the saved column info for this form and the Employee table.
                GARRERIAGridColumnInfo columnInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, TableName.Employee, col.FieldName);
                col.VisibleIndex = columnInfo.VisibleIndex;
                col.Width = columnInfo.Width;
                col.OptionsColumn.AllowEdit = columnInfo.Enabled;
                col.OptionsFilter.AllowFilter = columnInfo.Filtered;
                // IndexOf returning 0 means the field name begins with "Date_", which marks a
                // day-of-month column.
                if (col.FieldName.IndexOf("Date_") == 0)
                {
                    // For "Date_15" this gives 15; the suffix has to be an integer, because this
                    // parse sits before the try block.
                    int date = Convert.ToInt32(col.FieldName.Substring("Date_".Length));
                    try
                    {
                        // When dayWork falls in a 30-day month, "Date_31" makes the DateTime
                        // constructor throw, and the catch hides that column, so only real days of
                        // the month are shown.
                        DateTime day = new DateTime(dayWork.Year, dayWork.Month, date);
                        col.Caption = GetLocalizedDayLabel(Name, day);
                        col.Visible = true;
                        // Adding 100 places day columns after the other columns in day order, for
                        // example Date_1 at 101 and Date_31 at 131.
                        col.VisibleIndex = date + 100;
                    }
                    catch
                    {
                        col.Visible = false;
                    }
                }
                else
                {
                    // Columns other than day columns take their caption from the saved display
                    // name.
                    col.Caption = columnInfo.DisplayName;
                }
                col.Fixed = columnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
                // config footer sum
                if (columnInfo.IsSum)
                {
                    // A footer summary is added only for columns whose saved info has IsSum set,
                    // using the saved summary type.
                    grid.SetSummary(col, columnInfo.SumType);
                }
                // Only columns that implement IRequire take the required flag; required ones get
                // the SystemColors.Info background so they stand out.
                IRequire require = col as IRequire;
                if (require != null)
                {
                    require.Require = columnInfo.Require;
                    if (require.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // With the Japanese UI language, a grid font setting is applied after the column
            // layout.
            if (GARRERIAMain.Language.Equals(Language.JP))
            {
                grid.SetFont("0.35 174");
            }
        }
    }
}
