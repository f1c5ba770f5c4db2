/*
 * Shows a grid of room classes against a run of days from a chosen start date, with one integer
 * column per day whose field name is built as day_month_year. The values come from
 * Ht_Folio.GetPlanByRoomClass for the start date and mDays. mDays is the shared state: the week
 * radio buttons set it to 7, 14, 21 or 28, editing the end date recomputes it, and LoadData,
 * BindGrid and the print handler all read it. A refresh runs LoadData, BindGrid and LayoutGrid in
 * that order. Each date column's field name is split back into a DateTime for weekend header
 * shading, captions and the cell-choice handler, which opens FrmFolio_EditList and reloads when it
 * reports Ok.
 */
namespace GARRERIA.HotelUI.Hotel
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.Utils;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Classes;
    using static GARRERIA.Tools.Utilities;
    using GARRERIA.HotelReport;
    using GARRERIA.HotelBusiness.Hotel;
    
    /// <summary>	
    /// Summary description for FrmRoom_Class_Plan.
    /// </summary>
    public class FrmRoom_Class_Plan : GARRERIA.Base.Forms.FrmBaseForm
    {
        #region Control Border

		private GARRERIA.Base.Controls.GARRERIAShadowPanel palMain;
		/// <summary>
		/// Room class grid whose columns BindGrid and LayoutGrid clear and rebuild on every view;
		/// the event handlers attached in ConfigGrid stay attached across rebuilds.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIADataGrid grid;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel palTop;
		private GARRERIA.Base.Controls.GARRERIADateCom dateStart_At;
		private GARRERIA.Base.Controls.GARRERIAGroupBox grpRadio;
		private GARRERIA.Base.Controls.GARRERIARadioButton radFour_Week;
		private GARRERIA.Base.Controls.GARRERIARadioButton radThree_Week;
		private GARRERIA.Base.Controls.GARRERIARadioButton radTwo_Week;
		private GARRERIA.Base.Controls.GARRERIARadioButton radOne_Week;
		private GARRERIA.Base.Controls.GARRERIAButton btnPrint;
		private GARRERIA.Base.Controls.GARRERIAButton btnView;
		/// <summary>
		/// The end date is derived from dateStart_At and mDays, and editing it by hand sets mDays
		/// back from the two dates.
		/// </summary>
		private GARRERIA.Base.Controls.GARRERIADateCom dateEnd_At;

		#endregion
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components;

        #region Data members
        
        /// <summary>
        /// Chua thong tin nguon
        /// </summary>
        private DataTable mDataTable;
        /// <summary>
        /// Doi tuong grid dieu chinh chieu cao cua header va cac row
        /// </summary>
        private AutoHeightHelper mHelper;
        /// <summary>
        /// So ngay se on dinh tren luoi
        /// </summary>
        private short mDays = 7;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Khoi tao doi tuong 
        /// </summary>
		public FrmRoom_Class_Plan()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		/// <summary>
		/// Sets the start date to today, sets mDays to 7 and the end date to six days later,
		/// configures the grid, restores its saved layout and then tries an initial load. A failed
		/// view-permission check throws inside the try, and the empty catch leaves the grid
		/// unloaded without any message.
		/// </summary>
		public FrmRoom_Class_Plan(GARRERIAMain ftsmain) : base(ftsmain,false)
		{
			this.InitializeComponent();
			this.MdiParent											= (Form)GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow;
			this.dateStart_At.DateTime.EditValue					= DateTime.Today;
			this.dateEnd_At.DateTime.EditValue						= Convert.ToDateTime(this.dateStart_At.DateTime.EditValue).AddDays(mDays - 1);
			// Setting Checked raises rad_Week_CheckedChanged, which InitializeComponent wired up;
			// that handler sets mDays to 7 and rewrites the end date.
			this.radOne_Week.Checked								= true;
			this.ConfigGrid();
			this.LoadLayout(GARRERIAMain);
			
			try
			{
			    this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_ROOM_CLASS_PLAN,DataAction.ViewAction);
			    btnView_Click(btnView,new EventArgs());
			}
			catch{}
			
			// The date handlers are attached only after the initial values are set, so the setup
			// above does not run them.
			this.dateStart_At.DateTime.EditValueChanged				+= new EventHandler(dateStart_At_EditValueChanged);
			this.dateEnd_At.DateTime.EditValueChanged				+= new EventHandler(dateEnd_At_EditValueChanged);
		}

		private void dateStart_At_EditValueChanged(object sender, EventArgs e)
		{
			// Keeps the span fixed when the start moves: with mDays 14 and a new start on the 3rd,
			// the end becomes the 16th. This assignment raises dateEnd_At_EditValueChanged, which
			// recomputes the same mDays.
			this.dateEnd_At.DateTime.EditValue						= Convert.ToDateTime(this.dateStart_At.DateTime.EditValue).AddDays(this.mDays - 1);
		}
        
		private void dateEnd_At_EditValueChanged(object sender, EventArgs e)
		{
			// Derives the span inclusively from both dates: a start on the 1st and an end on the
			// 10th give 9 days plus 1, so mDays is 10. An end before the start gives zero or a
			// negative value, and BindGrid then adds no date columns.
			this.mDays												= Convert.ToInt16(Convert.ToDateTime(this.dateEnd_At.DateTime.EditValue).Subtract(Convert.ToDateTime(this.dateStart_At.DateTime.EditValue)).TotalDays + 1);
		}

		/// <summary>
		/// Tao dataGrid va gan du lieu cho dataGrid
		/// </summary>
		private void BindGrid()
		{
			// Xoa tat ca cac cot tren luoi
			grid.ViewGrid.Columns.Clear();
			// Tao luoi
			grid.CreateGrid(this.mDataTable);
			// The name and total columns come first. The loop then adds one integer column for
			// each of mDays days from the start date, with field names in day_month_year form; the
			// header, layout and cell-choice handlers split that name on '_' to rebuild the date.
			grid.SetTextColumn(new FieldInfo("ROOM_CLASS_NAME", System.Data.DbType.String, false, true), false);
			grid.SetNumberColumn(new FieldInfo("COUNT", System.Data.DbType.Int32, false, true), 0);
			for (int i =0;i<mDays;i++)
			{
				DateTime day = this.dateStart_At.DateTime.DateTime.AddDays(i);
				string fieldName = Functions.Number2String(day.Day) + "_" + Functions.Number2String(day.Month) + "_" + day.Year.ToString();
				grid.SetNumberColumn(new FieldInfo(fieldName, System.Data.DbType.Int32, false, true), 0);
			}
			// Gan datatable cho luoi
			grid.BindDataTable();
		}

		/// <summary>
		/// Format luoi
		/// </summary>
		private void ConfigGrid()
		{
			grid.ViewGrid.Appearance.HeaderPanel.Options.UseTextOptions	= true;
			grid.ViewGrid.Appearance.HeaderPanel.TextOptions.WordWrap	= DevExpress.Utils.WordWrap.Wrap;
			grid.ViewGrid.Appearance.HeaderPanel.TextOptions.HAlignment	= DevExpress.Utils.HorzAlignment.Center;
			grid.ViewGrid.Appearance.HeaderPanel.TextOptions.VAlignment	= DevExpress.Utils.VertAlignment.Center;

			// Cells are read-only and selection is per cell, so the focused column tells
			// grid_ChooseRow which day was chosen.
			grid.ViewGrid.OptionsBehavior.Editable						= false;
			grid.ViewGrid.FocusRectStyle								= DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			grid.ViewGrid.BorderStyle									= DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			grid.ViewGrid.OptionsSelection.MultiSelect					= true;
			grid.ViewGrid.OptionsSelection.MultiSelectMode				= DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			grid.ViewGrid.OptionsView.ShowGroupPanel					= false;
			grid.ViewGrid.OptionsView.EnableAppearanceEvenRow			= false;
			grid.ViewGrid.OptionsView.EnableAppearanceOddRow			= false;
			grid.ViewGrid.Appearance.EvenRow.BackColor					= Color.WhiteSmoke;
			grid.ViewGrid.OptionsView.ShowFooter						= true;
			grid.ViewGrid.OptionsView.ShowFilterPanelMode				= DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			grid.ViewGrid.OptionsCustomization.AllowColumnMoving		= false;
			grid.ViewGrid.OptionsCustomization.AllowColumnResizing		= false;
			grid.ViewGrid.OptionsView.ColumnAutoWidth					= false;
			grid.ViewGrid.RowCellStyle									+= new RowCellStyleEventHandler(this.ViewGrid_RowCellStyle);
			grid.ChooseRow												+= new SelectRowEventHandler(grid_ChooseRow);
			grid.ViewGrid.CustomDrawColumnHeader						+= new ColumnHeaderCustomDrawEventHandler(ViewGrid_CustomDrawColumnHeader);
		}
		
		private void ViewGrid_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
		{
		    try
		    {
		        // The name and total columns keep the default painting. Every other column's field
		        // name is split into day, month and year to find weekends.
		        if (e.Column != null && e.Column.FieldName != "ROOM_CLASS_NAME" && e.Column.FieldName != "COUNT")
		        {
    		        string[] arr = e.Column.FieldName.Split(Convert.ToChar("_"));
    		        int day = Convert.ToInt32(arr[0]);
    		        int month = Convert.ToInt32(arr[1]);
    		        int year = Convert.ToInt32(arr[2]);
    		        DateTime date = new DateTime(year,month,day);
    		        if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
    		        {
                        // Weekend headers are drawn in three layers: the default painter, then a
                        // DarkKhaki fill over the whole bounds, then the caption redrawn in its
                        // caption rectangle.
                        Rectangle rect = e.Info.Bounds;
                        // Paint the main structure of the header column using the default Painter 
                        e.Painter.DrawObject(e.Info);
                        // Paint the background of the weekend column area in a special color 
                        using (SolidBrush b = new SolidBrush(Color.DarkKhaki))
                        {
                            e.Cache.Graphics.FillRectangle(b, rect);
                        }
                        // Paint the header caption
                        using (SolidBrush b = new SolidBrush(e.Appearance.ForeColor))
                        {
                            SizeF size = e.Graphics.MeasureString(e.Info.Caption, e.Appearance.Font);
                            rect.X = (rect.Width - Convert.ToInt32(size.Width)) / 2;
                            e.Cache.DrawString(e.Info.Caption, e.Appearance.Font, b, e.Info.CaptionRect, e.Appearance.TextOptions.GetStringFormat());
                        }
                        // Handled stops the grid from painting this header again over the custom
                        // drawing.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A field name that does not parse throws before any drawing and is reported here;
                // Handled stays false, so that header keeps its default look.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
		}
        
        /// <summary>
        /// Xu ly su kien chon 1 dong tren luoi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void grid_ChooseRow(object sender, SelectRowEventArgs e)
		{
			try
			{
				// Only date cells react; the name and total columns and a missing row value do
				// nothing.
				if (this.grid.ViewGrid.FocusedColumn != null && e.rowvalue != null
					&& this.grid.ViewGrid.FocusedColumn.FieldName != "ROOM_CLASS_NAME" && this.grid.ViewGrid.FocusedColumn.FieldName != "COUNT")
				{
					// kiem tra quyen dieu chinh lich phong
					this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_ROOM_CLASS_PLAN,DataAction.EditAction);
                    // Edit permission is checked just before this. A denial throws into the catch,
                    // so no dialog opens.
                    string[] arr    = this.grid.ViewGrid.FocusedColumn.FieldName.Split('_');
                    int day         = Convert.ToInt32(arr[0]);
                    int month       = Convert.ToInt32(arr[1]);
                    int year        = Convert.ToInt32(arr[2]);
                    DateTime date   = new DateTime(year,month,day);
					// The data row must carry ROOM_CLASS_ID as a string; a null or a value of
					// another type throws and is reported through the catch.
					string roomClassId = (string)e.rowvalue["ROOM_CLASS_ID"];
					FrmFolio_EditList frmList =new FrmFolio_EditList(this.GARRERIAMain,date,roomClassId);
					frmList.ShowDialog();
					// A reload runs only when the dialog reports Ok, and it goes through
					// btnView_Click, which checks view permission again.
					if (frmList.Ok)
					{
					   this.btnView_Click(this.btnView, new EventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
        
        /// <summary>
        /// Format mau chu cho cac row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			try
			{
                if (e.Column.FieldName == "ROOM_CLASS_NAME")
				{
					e.Appearance.BackColor	= System.Drawing.SystemColors.Control;
					e.Appearance.Font		= new Font(e.Appearance.Font, FontStyle.Bold);
				}
				else
                if (e.Column.FieldName != "COUNT")
                {
                    // Each other cell is compared with the column of the same name plus _COUNT in
                    // the underlying row. With 5 there and a cell value of 6 the cell turns red;
                    // with 6 or more it keeps its default look.
                    DataRow dr      = this.grid.ViewGrid.GetDataRow(e.RowHandle);
                    if (dr != null && dr.RowState != DataRowState.Deleted)
                    {
                        // The companion value is unboxed as int, so a null or non-int value throws
                        // and goes to the exception manager.
                        if ((int)dr[e.Column.FieldName + "_COUNT"] < Convert.ToInt32(e.CellValue))
                        {
                            e.Appearance.BackColor   = Color.Red;
                        }
                    }
                               
                }
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The window is set back to normal before SaveLayout runs, so the layout is saved
				// from the normal window state.
				if (this.WindowState != FormWindowState.Normal)
					this.WindowState = FormWindowState.Normal;
                this.SaveLayout(GARRERIAMain);
				this.DestroyCustomization();
				
			}
			catch (Exception ex)
			{
				// Any failure while saving cancels the close and leaves the form open after the
				// exception is reported.
				e.Cancel = true;
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		
		private void rad_Week_CheckedChanged(object sender, EventArgs e)
		{
		    // Every button in the group runs this handler, and the last branch covers
		    // radFour_Week. The grid is not reloaded here, so a new span shows only after View.
		    // Once the constructor has attached its handler, rewriting the end date also raises
		    // dateEnd_At_EditValueChanged.
		    if (this.radOne_Week.Checked)
		    {
		        this.mDays      = 7;
		    }
		    else
		    if (this.radTwo_Week.Checked)
		    {
		        this.mDays      = 14;
		    }
		    else
		    if (this.radThree_Week.Checked)
		    {
		        this.mDays      = 21;
		    }
		    else
		    {
		        this.mDays      = 28;
		    }
			this.dateEnd_At.DateTime.EditValue						= Convert.ToDateTime(this.dateStart_At.DateTime.EditValue).AddDays(this.mDays - 1);
		}
        
        /// <summary>
        /// Layout
        /// </summary>
		#region Layout grid

        private void LayoutGrid()
        {
            //// din thu tu hien thi cho cac cot de layout luoi va xac dinh cot no luoi nao la tao Summary
            int count = 0;
            // This first pass makes every column visible in collection order; the second pass then
            // sets widths, captions and summaries.
            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                column.VisibleIndex = count;
                count++;
            }

            count = 0;
            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                column.VisibleIndex = count;
                if (column.FieldName == "ROOM_CLASS_NAME")
                {
                    column.Width        = 200;
                    column.Caption      = this.GARRERIAMain.MsgManager.Localize("ROOM_CLASS_PLAN_ROOM_CLASS_NAME");
                }
                else
                    if (column.FieldName == "COUNT")
                    {
                        column.Width        = 50;
                        column.Caption      = this.GARRERIAMain.MsgManager.Localize("ROOM_CLASS_PLAN_TOTAL");
                    }
                    else
                    {
                        column.Width = 50;
                        // Columns other than the name and total are parsed as day_month_year, the
                        // same form BindGrid builds.
                        string[] arr = column.FieldName.Split('_');
                        int day = Convert.ToInt32(arr[0]);
                        int month = Convert.ToInt32(arr[1]);
                        int year = Convert.ToInt32(arr[2]);
                        string caption = string.Empty;
                        DateTime date = new DateTime(year,month,day);
                        // Captions take the first three letters of the DayOfWeek enum name, which
                        // is English whatever the culture, followed by day and month. For example,
                        // a Saturday column starts with "Sat ".
                        caption         = date.DayOfWeek.ToString().Substring(0,3) + " " + Functions.Number2String(day) + "." + Functions.Number2String(month);
                        column.Caption   = caption;
                    }
                column.OptionsColumn.AllowEdit          = false;
                column.OptionsFilter.AllowFilter        = false;
                column.OptionsColumn.AllowSort          = DefaultBoolean.False;
                column.Fixed                            = DevExpress.XtraGrid.Columns.FixedStyle.None;
				// Every column except the room class name gets a SUM footer, including COUNT.
				if (column.FieldName != "ROOM_CLASS_NAME")
				{
					this.grid.SetSummary(column,"SUM");
				}
                GARRERIA.Base.Controls.IRequire require      = column as GARRERIA.Base.Controls.IRequire;
                if (require != null)
                {
                    require.Require                     = false;
                    if (require.Require)
                    {
                        column.AppearanceCell.BackColor         = SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }
                count++;
            }
            
            // Japanese and Lao languages switch the grid to a font able to show their scripts.
            if (this.GARRERIAMain.Language == Language.JP)
                this.grid.SetFont("Arial Unicode MS");
            if (this.GARRERIAMain.Language == Language.LAOS)
                this.grid.SetFont("Saysettha OT");
        }

        #endregion

        #endregion

        #region Data Processors

        private void LoadData()
        {
            // Replaces the table on every call. BindGrid later reads the start date and mDays
            // again to name the day columns, so the columns match the loaded table only if neither
            // value changes in between; btnView_Click calls the two back to back.
            this.mDataTable         = Ht_Folio.GetPlanByRoomClass(this.GARRERIAMain,this.dateStart_At.DateTime.DateTime,this.mDays);
        }
		
        #endregion

		#region Handling event buttons in the toolbar

		private void btnView_Click(object sender, System.EventArgs e)
		{
			try
			{
			    this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_ROOM_CLASS_PLAN,DataAction.ViewAction);
				// The helper is created and disabled only once, on the first view that passes the
				// permission check; later views just re-enable it after the rebuild.
				if (this.mHelper == null)
				{
				    this.mHelper                = new AutoHeightHelper(this.grid.ViewGrid);
					this.mHelper.DisableColumnPanelAutoHeight();
				}
				// Order matters: the table must be loaded before BindGrid builds columns from it,
				// and LayoutGrid needs those columns to set captions and summaries.
				this.LoadData();
				this.BindGrid();
				this.LayoutGrid();
				// The row indicator width is sized from the new row count only after binding.
				this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
				this.mHelper.EnableColumnPanelAutoHeight();
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		
		private void btnPrint_Click(object sender, EventArgs e)
		{
		    try
		    {
		        this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_ROOM_CLASS_PLAN,DataAction.PrintAction);
		        // Printing loads a table for the current mDays and start date, so the report always
		        // matches the dates passed with it.
		        DataTable printTable  = Ht_Folio.GetPlanByRoomClass(this.GARRERIAMain,this.dateStart_At.DateTime.DateTime,this.mDays);
		        FrmRoom_Class_Plan_Print frm   = new FrmRoom_Class_Plan_Print(this.GARRERIAMain,printTable,this.mDays,this.dateStart_At.DateTime.DateTime);
		        // The print dialog is modal, and the grid is not reloaded after it closes.
		        frm.ShowDialog();
		    }
		    catch (Exception ex)
		    {
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
		    }
		}

		#endregion

        protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// The helper exists only after btnView_Click has passed its permission check at least
			// once, so it may still be null here.
			if (this.mHelper != null)
				this.mHelper.DisableColumnPanelAutoHeight();
		}
		
		protected override GARRERIA.Base.Forms.CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
		{
			// Column customization is bound to this form's grid, so its changes reach the layout
			// saved in OnClosing.
			return new GARRERIA.Base.Forms.CustomizationForm(this,this.grid,ftsmain);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the base form handles the rest.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);			
		}

		/// <summary>
		/// Designer layout: the grid fills palMain below the 42-pixel palTop bar, which holds the
		/// date editors, the week radio group and the View and Print buttons. All four radio
		/// buttons share rad_Week_CheckedChanged, while the date editors get their change handlers
		/// from the constructor instead.
		/// </summary>
		private void InitializeComponent()
		{
			this.palMain						= new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.grid							= new GARRERIA.Base.Controls.GARRERIADataGrid();
			this.palTop							= new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.btnPrint						= new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnView						= new GARRERIA.Base.Controls.GARRERIAButton();
			this.grpRadio						= new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.radFour_Week					= new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.radThree_Week					= new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.radTwo_Week					= new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.radOne_Week					= new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.dateStart_At					= new GARRERIA.Base.Controls.GARRERIADateCom();
			this.dateEnd_At						= new GARRERIA.Base.Controls.GARRERIADateCom();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palTop)).BeginInit();
			this.palTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpRadio)).BeginInit();
			this.grpRadio.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.palMain);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
			this.groupBox.Size = new System.Drawing.Size(1034, 527);
			// 
			// palMain
			// 
			this.palMain.BorderColor = System.Drawing.Color.Empty;
			this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.palMain.Controls.Add(this.grid);
			this.palMain.Controls.Add(this.palTop);
			this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.palMain.Location = new System.Drawing.Point(0, 0);
			this.palMain.Name = "palMain";
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new System.Drawing.Size(1034, 527);
			this.palMain.SkinBackColor = System.Drawing.SystemColors.Control;
			this.palMain.TabIndex = 0;
			// 
			// grid
			// 
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(0, 42);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(1034, 485);
			this.grid.TabIndex = 1;
			// 
			// palTop
			// 
			this.palTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palTop.Appearance.Options.UseBackColor = true;
			this.palTop.BorderColor = System.Drawing.Color.Empty;
			this.palTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.palTop.Controls.Add(this.dateEnd_At);
			this.palTop.Controls.Add(this.btnPrint);
			this.palTop.Controls.Add(this.btnView);
			this.palTop.Controls.Add(this.grpRadio);
			this.palTop.Controls.Add(this.dateStart_At);
			this.palTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.palTop.Location = new System.Drawing.Point(0, 0);
			this.palTop.Name = "palTop";
			this.palTop.NoBorderColor = true;
			this.palTop.Size = new System.Drawing.Size(1034, 42);
			this.palTop.SkinBackColor = System.Drawing.SystemColors.Control;
			this.palTop.TabIndex = 0;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnPrint.HelpText = "";
			this.btnPrint.Location = new System.Drawing.Point(939, 6);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(88, 30);
			this.btnPrint.TabIndex = 17;
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnView
			// 
			this.btnView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnView.HelpText = "";
			this.btnView.Location = new System.Drawing.Point(845, 6);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(88, 30);
			this.btnView.TabIndex = 16;
			this.btnView.Text = "View";
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// grpRadio
			// 
			this.grpRadio.Controls.Add(this.radFour_Week);
			this.grpRadio.Controls.Add(this.radThree_Week);
			this.grpRadio.Controls.Add(this.radTwo_Week);
			this.grpRadio.Controls.Add(this.radOne_Week);
			this.grpRadio.Location = new System.Drawing.Point(183, 4);
			this.grpRadio.Name = "grpRadio";
			this.grpRadio.ShowCaption = false;
			this.grpRadio.Size = new System.Drawing.Size(413, 34);
			this.grpRadio.TabIndex = 5;
			this.grpRadio.Text = "Time view";
			// 
			// radFour_Week
			// 
			this.radFour_Week.AutoSize = true;
			this.radFour_Week.HelpText = "";
			this.radFour_Week.Location = new System.Drawing.Point(324, 8);
			this.radFour_Week.Name = "radFour_Week";
			this.radFour_Week.Size = new System.Drawing.Size(75, 17);
			this.radFour_Week.TabIndex = 8;
			this.radFour_Week.TabStop = true;
			this.radFour_Week.Text = "Four week";
			this.radFour_Week.UseVisualStyleBackColor = true;
			this.radFour_Week.CheckedChanged += new System.EventHandler(this.rad_Week_CheckedChanged);
			// 
			// radThree_Week
			// 
			this.radThree_Week.AutoSize = true;
			this.radThree_Week.HelpText = "";
			this.radThree_Week.Location = new System.Drawing.Point(214, 8);
			this.radThree_Week.Name = "radThree_Week";
			this.radThree_Week.Size = new System.Drawing.Size(82, 17);
			this.radThree_Week.TabIndex = 7;
			this.radThree_Week.TabStop = true;
			this.radThree_Week.Text = "Three week";
			this.radThree_Week.UseVisualStyleBackColor = true;
			this.radThree_Week.CheckedChanged += new System.EventHandler(this.rad_Week_CheckedChanged);
			// 
			// radTwo_Week
			// 
			this.radTwo_Week.AutoSize = true;
			this.radTwo_Week.HelpText = "";
			this.radTwo_Week.Location = new System.Drawing.Point(111, 8);
			this.radTwo_Week.Name = "radTwo_Week";
			this.radTwo_Week.Size = new System.Drawing.Size(75, 17);
			this.radTwo_Week.TabIndex = 6;
			this.radTwo_Week.TabStop = true;
			this.radTwo_Week.Text = "Two week";
			this.radTwo_Week.UseVisualStyleBackColor = true;
			this.radTwo_Week.CheckedChanged += new System.EventHandler(this.rad_Week_CheckedChanged);
			// 
			// radOne_Week
			// 
			this.radOne_Week.AutoSize = true;
			this.radOne_Week.HelpText = "";
			this.radOne_Week.Location = new System.Drawing.Point(9, 8);
			this.radOne_Week.Name = "radOne_Week";
			this.radOne_Week.Size = new System.Drawing.Size(74, 17);
			this.radOne_Week.TabIndex = 5;
			this.radOne_Week.TabStop = true;
			this.radOne_Week.Text = "One week";
			this.radOne_Week.UseVisualStyleBackColor = true;
			this.radOne_Week.CheckedChanged += new System.EventHandler(this.rad_Week_CheckedChanged);
			// 
			// dateStart_At
			// 
			this.dateStart_At.BackColor = System.Drawing.Color.Transparent;
			this.dateStart_At.HelpText = "";
			this.dateStart_At.IsChanged = false;
			this.dateStart_At.LabelText = "Start at";
			this.dateStart_At.Location = new System.Drawing.Point(12, 12);
			this.dateStart_At.Name = "dateStart_At";
			this.dateStart_At.Size = new System.Drawing.Size(165, 20);
			this.dateStart_At.TabIndex = 0;
			this.dateStart_At.Text = "Start at";
			// 
			// dateEnd_At
			// 
			this.dateEnd_At.BackColor = System.Drawing.Color.Transparent;
			this.dateEnd_At.HelpText = "";
			this.dateEnd_At.IsChanged = false;
			this.dateEnd_At.LabelText = "End at";
			this.dateEnd_At.Location = new System.Drawing.Point(602, 12);
			this.dateEnd_At.Name = "dateEnd_At";
			this.dateEnd_At.Size = new System.Drawing.Size(165, 20);
			this.dateEnd_At.TabIndex = 21;
			this.dateEnd_At.Text = "End at";
			// 
			// FrmRoom_Class_Plan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1034, 527);
			this.Name = "FrmRoom_Class_Plan";
			this.Text = "Room class plan";
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.palTop)).EndInit();
			this.palTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpRadio)).EndInit();
			this.grpRadio.ResumeLayout(false);
			this.grpRadio.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
