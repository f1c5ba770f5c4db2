/*
 * A room plan screen shows a grid with a floor column, a room column and one integer column per
 * day, covering mDays days from the start date. Each day cell is colored by its value, and
 * double-clicking a cell opens the booking whose key is in that row's matching "_PR_KEY" column.
 * The range comes from mDays, which the week radio buttons and the end date both set. View
 * rebuilds the grid by calling LoadData, BindGrid and LayoutGrid in that order. BindGrid names the
 * day columns day_month_year, and the header-drawing and layout code split those names on '_' to
 * get the date back.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.Base.Controls;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
namespace GARRERIA.HotelUI.Hotel
{
    public partial class FrmRoom_Plan : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Table from the last LoadData call; BindGrid builds the grid from it, and each View
        /// replaces it.
        /// </summary>
        DataTable mDataTable;
        /// <summary>
        /// Number of days shown, counting both ends, so the end date is start plus mDays - 1. The
        /// default of 7 matches the radio button checked in the constructor.
        /// </summary>
        private short mDays = 7;
        /// <summary>
        /// Created on the first View and reused afterwards; OnClosed turns its auto-height off
        /// again.
        /// </summary>
        private AutoHeightHelper mHelper;
        /// <summary>
        /// Only builds the controls: no dates, grid setup or handlers, so this form is not usable
        /// for a real plan.
        /// </summary>
        public FrmRoom_Plan()
        {
            InitializeComponent();
        }

        public FrmRoom_Plan(GARRERIAMain ftsmain)
            : base(ftsmain, false)
        {
            InitializeComponent();
            this.MdiParent = GARRERIAMainForm.ApplicationMainWindow;

            // The end date is start plus mDays - 1, so 7 days gives today through today + 6.
            dateStart_At.DateTime.EditValue = DateTime.Today;
            dateEnd_At.DateTime.EditValue = (DateTime)dateStart_At.DateTime.EditValue;
            dateEnd_At.DateTime.EditValue = ((DateTime)dateEnd_At.DateTime.EditValue).AddDays(mDays - 1);
            // Checking this raises rad_Week_CheckedChanged through the designer wiring, which sets
            // the same end date again because mDays is already 7.
            radOne_Week.Checked = true;
            ConfigGrid();
            LoadLayout(GARRERIAMain);
            // An exception from the security check skips the first View and is swallowed here,
            // leaving the grid empty; exceptions inside btnView_Click are handled by that method.
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_ROOM_PLAN, DataAction.ViewAction);
                btnView_Click(btnView, new EventArgs());
            }
            catch
            {

            }
            // The date handlers are attached only after the starting values are set, so setting
            // those values does not run them.
            dateStart_At.DateTime.EditValueChanged += new EventHandler(dateStart_At_EditValueChanged);
            dateEnd_At.DateTime.EditValueChanged += new EventHandler(dateEnd_At_EditValueChanged);
        }

        /// <summary>
        /// Keeps the range length and moves the end date. That change raises
        /// dateEnd_At_EditValueChanged, which works out the same mDays again.
        /// </summary>
        void dateStart_At_EditValueChanged(object sender, EventArgs e)
        {
            dateEnd_At.DateTime.EditValue = ((DateTime)dateStart_At.DateTime.EditValue).AddDays(mDays - 1);
        }

        /// <summary>
        /// Rebuilds mDays from the inclusive gap between the dates: an end nine days after the
        /// start gives 9 + 1 = 10. An end before the start gives zero or less, and BindGrid then
        /// adds no day columns. The grid changes only on the next View.
        /// </summary>
        void dateEnd_At_EditValueChanged(object sender, EventArgs e)
        {
            mDays = Convert.ToInt16(((DateTime)dateEnd_At.DateTime.EditValue).Subtract((DateTime)
                dateStart_At.DateTime.EditValue).TotalDays + 1);
        }

        /// <summary>
        /// Clears the old columns and builds new ones from mDataTable: two text columns, then one
        /// Int32 column per day. Each day column is named day_month_year from the start date plus
        /// i.
        /// </summary>
        private void BindGrid()
        {
            grid.ViewGrid.Columns.Clear();
            grid.CreateGrid(mDataTable);

            grid.SetTextColumn(new FieldInfo("FLOOR_NAME", DbType.String, false, true), false);
            grid.SetTextColumn(new FieldInfo("ROOM_NAME", DbType.String, false, true), false);
            // Uses the same start date and mDays that LoadData passed to GetPlanByRoom, so the
            // column names should match the loaded table.
            for (int i = 0; i < mDays; i++)
            {
                DateTime mDate = dateStart_At.DateTime.DateTime.AddDays(i);
                string mColumnName = GARRERIA.Base.Utilities.Functions.Number2String(mDate.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(mDate.Month) + "_" + mDate.Year.ToString();
                grid.SetNumberColumn(new FieldInfo(mColumnName, System.Data.DbType.Int32, false, true), 0);
            }
            grid.BindDataTable();
        }

        /// <summary>
        /// Runs once from the constructor. It sets a read-only grid with cell merging and no column
        /// moving or resizing, and attaches every draw, style, merge and double-click handler.
        /// </summary>
        private void ConfigGrid()
        {
            grid.ViewGrid.Appearance.HeaderPanel.Options.UseTextOptions = true;
            grid.ViewGrid.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            grid.ViewGrid.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            grid.ViewGrid.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            grid.ViewGrid.OptionsBehavior.Editable = false;
            grid.ViewGrid.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            grid.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            grid.ViewGrid.OptionsSelection.MultiSelect = false;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = false;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = false;
            grid.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            grid.ViewGrid.OptionsView.ShowFooter = false;
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ByColumn;
            grid.ViewGrid.OptionsCustomization.AllowColumnMoving = false;
            grid.ViewGrid.OptionsCustomization.AllowColumnResizing = false;
            grid.ViewGrid.OptionsView.ColumnAutoWidth = false;
            // Merging is on for the whole view. ViewGrid_CellMerge decides for FLOOR_NAME, and the
            // other columns fall back to the grid's default merging, which LayoutGrid allows for
            // room and day columns.
            grid.ViewGrid.OptionsView.AllowCellMerge = true;
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
            grid.ViewGrid.CustomDrawCell += new RowCellCustomDrawEventHandler(ViewGrid_CustomDrawCell);
            grid.ViewGrid.CellMerge += new CellMergeEventHandler(ViewGrid_CellMerge);
            grid.ViewGrid.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(ViewGrid_CustomDrawColumnHeader);
            grid.ViewGrid.DoubleClick += new EventHandler(ViewGrid_DoubleClick);
        }

        /// <summary>
        /// Turns the mouse position into grid coordinates and hit-tests it, so only a click inside
        /// a data cell is acted on.
        /// </summary>
        void ViewGrid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                GridView mView = sender as GridView;
                Point point = grid.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = mView.CalcHitInfo(point);
                if (hit.InRowCell)
                {
                    DataRow mRow = grid.ViewGrid.GetDataRow(hit.RowHandle);
                    // The booking key sits in a column named after the clicked column plus
                    // "_PR_KEY". Guid.Empty there means the cell has no booking to open.
                    if (mRow != null && ((Guid)mRow[hit.Column.FieldName + "_PR_KEY"]) != Guid.Empty)
                    {
                        FrmHotel_Booking_Individual mForm = new FrmHotel_Booking_Individual(GARRERIAMain,
                            HotelEnum.BookingIndividualType.UseIn.ToString(), mRow[hit.Column.FieldName + "_PR_KEY"],
                             HotelEnum.BookingIndividualUseIn.Room_Plan);
                        // The booking form is opened in edit mode as a modal dialog. The plan is
                        // not reloaded when it closes.
                        mForm.EditRecord();
                        mForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Paints weekend day headers differently and leaves the floor and room headers to default
        /// drawing.
        /// </summary>
        void ViewGrid_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null && e.Column.FieldName != "FLOOR_NAME"
                    && e.Column.FieldName != "ROOM_NAME")
                {
                    // Splits the column name back into day, month and year, which is the reverse
                    // of the naming in BindGrid.
                    string[] mArr_Column = e.Column.FieldName.Split('_');
                    int mDay, mMonth, mYear;
                    mDay = Convert.ToInt32(mArr_Column[0]);
                    mMonth = Convert.ToInt32(mArr_Column[1]);
                    mYear = Convert.ToInt32(mArr_Column[2]);
                    DateTime mDate = new DateTime(mYear, mMonth, mDay);

                    // DayOfWeek value 0 is Sunday, so this covers Saturday and Sunday.
                    if (mDate.DayOfWeek == DayOfWeek.Saturday || mDate.DayOfWeek == 0)
                    {
                        Rectangle mRect_Backup = e.Info.Bounds;
                        // First draws the normal header, then fills its bounds dark khaki, then
                        // writes the caption again on top in its caption rectangle. Setting
                        // Handled stops the grid from drawing over this.
                        e.Painter.DrawObject(e.Info);
                        using (SolidBrush brush = new SolidBrush(Color.DarkKhaki))
                        {
                            e.Cache.Graphics.FillRectangle(brush, mRect_Backup);
                        }
                        using (SolidBrush brush = new SolidBrush(e.Appearance.ForeColor))
                        {
                            SizeF  mSize= e.Graphics.MeasureString(e.Info.Caption,e.Appearance.Font);
                            mRect_Backup.X=(mRect_Backup.Width-Convert.ToInt32(mSize.Width))/2;
                            e.Cache.DrawString(e.Info.Caption, e.Appearance.Font,
                            brush,e.Info.CaptionRect ,e.Appearance.TextOptions.GetStringFormat());
                        }

                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        /// <summary>
        /// Decides merging only for FLOOR_NAME, where neighbouring rows with the same floor text
        /// merge into one cell. For any other column it sets Handled to false and returns, so the
        /// grid's own merging applies.
        /// </summary>
        void ViewGrid_CellMerge(object sender, CellMergeEventArgs e)
        {
            try
            {
                if (e.Column != grid.ViewGrid.Columns["FLOOR_NAME"])
                {
                    e.Handled = false;
                    return;
                }

                string firstFloorName = (grid.ViewGrid.GetRowCellValue(e.RowHandle1, e.Column)).ToString();
                string secondFloorName = (grid.ViewGrid.GetRowCellValue(e.RowHandle2, e.Column)).ToString();
                if (firstFloorName == secondFloorName)
                {
                    e.Merge = true;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Day cells show no text, so only their background color marks their status.
        /// </summary>
        void ViewGrid_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName != "FLOOR_NAME" && e.Column.FieldName != "ROOM_NAME")
                {
                    e.DisplayText = String.Empty;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Floor and room cells get the control color and bold text. Day cells are colored by their
        /// integer value: 1 uses the OCC status color, 2 the Vaccant_and_Un_Clean color, and
        /// anything above 2 is red. Zero or a negative value keeps the default look.
        /// </summary>
        void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "FLOOR_NAME" || e.Column.FieldName == "ROOM_NAME")
                {
                    e.Appearance.BackColor = System.Drawing.SystemColors.Control;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
                else
                {
                    DataRow mRow = grid.ViewGrid.GetDataRow(e.RowHandle);
                    if (mRow != null && mRow.RowState != DataRowState.Deleted)
                    {
                        // The cast expects an Int32 value, which matches the number columns
                        // BindGrid declares.
                        if ((int)mRow[e.Column.FieldName] == 1)
                        {
                            e.Appearance.BackColor = GARRERIA.Base.Dar.Object.ObjRoom.GetStatusColor(GARRERIA.Base.Dar.Object.RoomStatus.OCC);
                        }
                        else if ((int)mRow[e.Column.FieldName] == 2)
                        {
                            e.Appearance.BackColor = GARRERIA.Base.Dar.Object.ObjRoom.GetStatusColor(GARRERIA.Base.Dar.Object.RoomStatus.Vaccant_and_Un_Clean);
                        }
                        else if ((int)mRow[e.Column.FieldName] > 2)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets the window back to Normal before SaveLayout, so the layout is saved in that state.
        /// If saving throws, the close is cancelled and the error is reported.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (this.WindowState != FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                SaveLayout(GARRERIAMain);
                DestroyCustomization();
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs for each radio button whose Checked changes, so one click raises it for the old and
        /// the new choice. Both calls give the same result because they read the current Checked
        /// states. The new end date also sets mDays again through the end-date handler.
        /// </summary>
        private void rad_Week_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radOne_Week.Checked)
                {
                    mDays = 7;
                }
                else if (radTwo_Week.Checked)
                {
                    mDays = 14;
                }
                else if (radThree_Week.Checked)
                {
                    mDays = 21;
                }
                else
                {
                    mDays = 28;
                }
                dateEnd_At.DateTime.EditValue = ((DateTime)dateStart_At.DateTime.EditValue).AddDays(mDays - 1);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The first loop gives each column a visible index in collection order. The second loop
        /// sets width, caption, merge and sort options for each column.
        /// </summary>
        private void LayoutGrid()
        {
            int count = 0;
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = count;
                count++;
            }

            count = 0;
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = count;
                if (col.FieldName == "FLOOR_NAME")
                {
                    col.Width = 100;                  
                    col.Caption = GARRERIAMain.MsgManager.Localize("ROOM_PLAN_FLOOR_NAME");
                }
                else if (col.FieldName == "ROOM_NAME")
                {
                    col.Width = 150;                  
                    col.Caption = GARRERIAMain.MsgManager.Localize("ROOM_PLAN_ROOM_NAME");
                    col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    col.Width = 50;
                    // Day captions use the first three letters of the DayOfWeek name plus
                    // day.month, for example "Mon " followed by the two numbers.
                    string[] mArr_Column = col.FieldName.Split('_');
                    int mDay, mMonth, mYear;
                    mDay = Convert.ToInt32(mArr_Column[0]);
                    mMonth = Convert.ToInt32(mArr_Column[1]);
                    mYear = Convert.ToInt32(mArr_Column[2]);
                    string mColumnName = string.Empty;
                    DateTime mDate = new DateTime(mYear, mMonth, mDay);
                    mColumnName = mDate.DayOfWeek.ToString().Substring(0, 3) + " "
                        + GARRERIA.Base.Utilities.Functions.Number2String(mDay) + "." + GARRERIA.Base.Utilities.Functions.Number2String(mMonth);
                    col.Caption = mColumnName;
                    col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
                }
                col.OptionsColumn.AllowEdit = false;
                col.OptionsFilter.AllowFilter = false;
                col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
                col.Fixed = FixedStyle.None;
                IRequire mRequire = col as IRequire;
                if (mRequire != null)
                {
                    mRequire.Require = false;
                    if (mRequire.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
                count++;
            }
            // Japanese and Lao get a grid font set by name.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("Arial Unicode MS");
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont("Saysettha OT");
            }
        }

        /// <summary>
        /// Loads the plan for the current start date and mDays; BindGrid must run next to show the
        /// result.
        /// </summary>
        private void LoadData()
        {
            mDataTable = GARRERIA.HotelBusiness.Hotel.Ht_Folio.GetPlanByRoom(GARRERIAMain, dateStart_At.DateTime.DateTime, mDays);
        }

        /// <summary>
        /// Checks the view right first, so an exception from the check stops the reload.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_ROOM_PLAN, DataAction.ViewAction);
                // The helper is built once and kept in mHelper. Column header auto-height stays
                // off while the columns are rebuilt and is turned back on at the end.
                if (mHelper == null)
                {
                    mHelper = new AutoHeightHelper(grid.ViewGrid);
                    mHelper.DisableColumnPanelAutoHeight();
                }                

                // This order matters: BindGrid needs the new table, and LayoutGrid needs the
                // columns BindGrid created.
                LoadData();
                BindGrid();
                LayoutGrid();

                // Sizes the row indicator from the current row count.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                mHelper.EnableColumnPanelAutoHeight();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_ROOM_PLAN, DataAction.PrintAction);
                // Print loads a table for the current mDays and start date, so the report always
                // matches the dates passed with it.
                DataTable mPrintTable = GARRERIA.HotelBusiness.Hotel.Ht_Folio.GetPlanByRoom(GARRERIAMain, dateStart_At.DateTime.DateTime, mDays);
                // The report gets the same mDays and start date that were used to load its table.
                FrmRoom_Plan_Print mForm = new FrmRoom_Plan_Print(GARRERIAMain, mPrintTable, mDays,
                    dateStart_At.DateTime.DateTime);
                mForm.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException( ex );
            }
        }

        /// <summary>
        /// Turns the helper's column header auto-height off after the base close runs, if View ever
        /// created the helper.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if(mHelper!=null)
            {
                mHelper.DisableColumnPanelAutoHeight();
            }
        }

        /// <summary>
        /// Customization for this form is tied to its plan grid.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            return new CustomizationForm(this, this.grid, ftsmain);
        }

    }
}
