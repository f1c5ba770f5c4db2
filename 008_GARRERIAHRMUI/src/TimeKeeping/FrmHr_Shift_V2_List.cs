/*
 * Shows shift definitions in an editable DevExpress grid inside the shared data-list form. Each
 * full constructor runs the designer setup, then BindGrid, ConfigGrid and LoadLayout; BindGrid
 * reads DataObject, so that object must already exist when a constructor calls it. LoadData picks
 * how the Hr_Shift_V2 data object is built from the current Mode. A cell-style handler paints each
 * shift_id cell with the color stored in that shift's Color_Definition field, and LayoutGrid
 * groups the rows by shift_id with the groups collapsed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using System.Drawing.Drawing2D;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Shift_V2_List : FrmDataList
    {
        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Runs only the designer setup, so no grid columns, data or layout are prepared.
        /// </summary>
        public FrmHr_Shift_V2_List()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Builds the standard list: bind the columns first, then configure the grid, then restore
        /// the saved layout.
        /// </summary>
        public FrmHr_Shift_V2_List(GARRERIAMain ftsmain)
            : base(ftsmain,Services.FormName_Hr_Shift_V2)
        {
            InitializeComponent();            

            BindGrid();

            ConfigGrid();

            LoadLayout();           

        }

        

        /// <summary>
        /// Opens the list on a caller-supplied table, narrowed to one shift and without the toolbar
        /// actions below.
        /// </summary>
        public FrmHr_Shift_V2_List(GARRERIAMain ftsmain, DataTable datatable, string shift_id):base(ftsmain,datatable)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout(ftsmain);

            // Delete, New, Choice and Edit are hidden, so this view offers no way to start those
            // actions from the toolbar.
            toolbar.DeleteVisible  = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible     = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ChoiceVisible  = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            // Only rows whose shift_id equals the passed value stay visible. The filter text is
            // built by joining the value, with its quotes doubled, into the criteria string.
            grid.ViewGrid.Columns["shift_id"].FilterInfo = new ColumnFilterInfo("[shift_id] = '" + (shift_id ?? string.Empty).Replace("'", "''") + "'", string.Empty, shift_id, ColumnFilterType.Auto);
            // Recomputes the grid summaries so they cover only the rows left by the shift_id
            // filter.
            grid.ViewGrid.UpdateSummary();

        }

        /// <summary>
        /// Lookup variant that passes the condition, value and allow-empty flag to the base form,
        /// and the only constructor that also calls ConfigAction.
        /// </summary>
        public FrmHr_Shift_V2_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, Services.FormName_Hr_Shift_V2, condition, val, allowempty)
        {
            InitializeComponent();

            BindGrid();

            ConfigGrid();

            ConfigAction();

            LoadLayout();


        }   

        public override void LoadData()
        {            
            // In Edit mode the object wraps the caller's DataSet and TableName, so the grid edits
            // rows the caller already holds. Any mode at or below DropDow creates a fresh object
            // instead, and any other mode leaves DataObject unchanged.
            if (Mode == GARRERIAConsts.Edit)
            {
                DataObject = new Hr_Shift_V2(GARRERIAMain, DataSet, TableName);

            }
            else if (Mode <= GARRERIAConsts.DropDow)
            {
                DataObject = new Hr_Shift_V2(GARRERIAMain);

            }
        }

        public override void BindGrid()
        {
            // The grid is created on the data object's table, every column is typed by the calls
            // below, and BindData then attaches the data.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Both flag arguments compare a constant with itself, so both are always true.
            grid.SetTextColumn(DataObject.GetFieldInfo("shift_id"), GARRERIAConsts.False == GARRERIAConsts.False, GARRERIAConsts.True == GARRERIAConsts.True);

            // shift_id is also set up as a multi-column combo over the Services.Hr_Shift_V2 table
            // of the same DataSet; the final argument compares a constant with itself using != and
            // is therefore always false.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("shift_id"), this.DataObject.DataSet.Tables[Services.Hr_Shift_V2], Services.Hr_Shift_V2_ComboColumns, "shift_id", ComboComType.NameOnly, GARRERIAConsts.False != GARRERIAConsts.False);

            grid.SetDateColumn(DataObject.GetFieldInfo("calculate_date"),"", "");

            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Green_Border"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Active"));

            // Check-in, work, check-out and break times are all displayed with the shared
            // Services.Format_HH_MM format.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("shift_start_work_check_in_time"),Services.Format_HH_MM);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("shift_start_work_work_time"), Services.Format_HH_MM);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("shift_end_work_check_out_time"),Services.Format_HH_MM);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("shift_end_work_work_time"),Services.Format_HH_MM);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("break_time_from"), Services.Format_HH_MM);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("break_time_to"), Services.Format_HH_MM);


            // The next-day bonus hours use 3 decimals, while the next-day shift work time uses 2.
            grid.SetNumberColumn(DataObject.GetFieldInfo("quantity_gift_worked_hours_next_day"),3);
            grid.SetNumberColumn(DataObject.GetFieldInfo("work_time_each_shift_next_day"), 2);

            grid.SetCheckColumn(DataObject.GetFieldInfo("mon"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("tue"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("wed"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("thu"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("fri"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("sat"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("sun"));            

            grid.SetCheckColumn(DataObject.GetFieldInfo("mon_selected"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("year_selected"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("month_selected"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("quarter"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("quarter_selected"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Deleted"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("PRODUCTION"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Weekend"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_Holiday"));

      

            // Each salary coefficient, for a day or for the payroll, is shown with 2 decimals.
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_on_day"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_on_payroll"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_ot1_day"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_ot1_payroll"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_ot2_day"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_ot2_payroll"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_ot3_day"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_ot3_payroll"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_compensate_day"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_compensate_payroll"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_ot_break_day"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_ot_break_payroll"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_ot_blue_day"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("coefficient_salary_ot_blue_payroll"), 2);

            // The late-arrival and early-leave minute totals have 0 decimals, so they display as
            // whole minutes.
            grid.SetNumberColumn(DataObject.GetFieldInfo("total_allocated_latecoming_earlyleaving_minutes_day"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("total_allocated_latecoming_earlyleaving_minutes_allow_month"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("total_allocated_latecoming_earlyleaving_minutes_time_month"), 0);

            // running_shift gets the same two flags as shift_id, both always true.
            grid.SetTextColumn(DataObject.GetFieldInfo("running_shift"), GARRERIAConsts.False == GARRERIAConsts.False, GARRERIAConsts.True == GARRERIAConsts.True);

           
            grid.BindData();
            // The handler is added each time BindGrid runs, so calling BindGrid twice adds a
            // second subscription.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(grid_RowCellStyle);

        }

        /// <summary>
        /// Any exception here is swallowed, so a row without a usable color keeps its default
        /// appearance.
        /// </summary>
        private void grid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Only data rows are styled; DevExpress gives group rows and the auto-filter row
                // negative handles.
                if (e.RowHandle >= GARRERIAConsts.False)
                {
                    // The cell is styled only when comparing its field name with "shift_id"
                    // returns a value equal to GARRERIAConsts.False.
                    if (e.Column.FieldName.CompareTo("shift_id") == GARRERIAConsts.False)
                    {
                        // DataRowCollection.Find needs a primary key on the table; if the key is
                        // missing, the exception it throws ends in the empty catch. The table is
                        // looked up by its literal name here.
                        DataRow row = DataObject.DataSet.Tables["Hr_Shift_V2"].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, "shift_id"));
                        if (row != null)
                        {
                            // The stored Color_Definition text is turned into the cell's
                            // background color.
                            e.Appearance.BackColor = Functions.String2Color(row["Color_Definition"].ToString());
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only delegates to the base layout loader.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);           

        }

        /// <summary>
        /// Starts from the base layout and then applies this list's view options.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();          

            // Each of these flags is true as long as the True and False constants differ.
            grid.ViewGrid.OptionsBehavior.Editable = GARRERIAConsts.True !=GARRERIAConsts.False;

            grid.ViewGrid.OptionsView.ShowAutoFilterRow = GARRERIAConsts.True !=GARRERIAConsts.False;

            grid.ViewGrid.ColumnPanelRowHeight = GARRERIAConsts.False;

            grid.ViewGrid.OptionsView.ShowGroupPanel = GARRERIAConsts.True !=GARRERIAConsts.False;

            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = GARRERIAConsts.True !=GARRERIAConsts.False;

            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = GARRERIAConsts.True !=GARRERIAConsts.False;

            // Rows are grouped by shift_id, and the false AutoExpandAllGroups setting leaves every
            // group collapsed when loaded.
            grid.ViewGrid.Columns["shift_id"].Group();
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = GARRERIAConsts.False != GARRERIAConsts.False;

        }

        /// <summary>
        /// Draws the header background without its text, then draws the caption without trimming or
        /// clipping, so a long caption is not cut off at the header bounds. Errors are ignored, and
        /// the header is then not marked as handled.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    // Rectange of the Width/Height of Grid Column Header
                    Rectangle bounds = e.Info.CaptionRect;

                    // The caption is cleared so the default painter draws only the header
                    // background and border.
                    e.Info.Caption = "";

                    // Draw Grid Column 
                    e.Painter.DrawObject(e.Info);

                    // Save Graphic State befor create Graphic
                    GraphicsState gstate = e.Graphics.Save();

                    StringFormat sf = new StringFormat();
                    sf.Trimming = StringTrimming.None;
                    sf.FormatFlags |= StringFormatFlags.NoClip;

                    // The caption is drawn in the header's own font and foreground brush, inside
                    // the caption rectangle saved before the text was cleared.
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), bounds, sf);
                    // Flush Graphic State
                    e.Graphics.Restore(gstate);
                    // Marking the event handled stops the grid from drawing the header a second
                    // time.
                    e.Handled = GARRERIAConsts.True != GARRERIAConsts.False;
                }
            }
            catch
            {

            }
        }

        

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Opens the edit-detail form for a new or existing id, passing this list and its
            // Condition; the fourth argument is always false.
            frmDataEditDetail = new FrmHr_Shift_V2_EditDetail(GARRERIAMain, this, isnew, GARRERIAConsts.False != GARRERIAConsts.False, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // Asks the shared HRM lookup for the edit-list form type that belongs to the given
            // table name.
            var type = GetTypeHRMDic.GetTypeEditList(tablename);
            return type;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, and the base class
            // always disposes afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHr_Shift_V2_List";
            this.Name = "FrmHr_Shift_V2_List";
        }

        #endregion
    }
}
