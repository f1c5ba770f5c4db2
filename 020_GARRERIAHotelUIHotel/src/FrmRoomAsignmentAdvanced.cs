/*
 * Lets the user assign rooms to folios, either by dragging a folio row from the folio grid onto a
 * room row of a day-by-day occupancy plan, or by typing a room id into the folio's ROOM_ID cell.
 * Both grids bind to tables of the one Ht_Folio data set loaded for the arrival date: HT_FOLIO
 * lists the stays, and PLAN_BY_ROOM holds one decimal per room and day. The last digit of that
 * decimal drives the cell colour and the vacancy test in CheckVacant. Each assignment adds 12 to
 * every planned day of the new room, turns each day of the old room into its last digit minus 2,
 * and writes the room id into the folio row. Nothing is written through Ht_Folio until Ok calls
 * UpdateData, and the grid layout is saved whenever the form closes.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.Base.Dar.Object;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Drawing;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
	public class FrmRoomAsignmentAdvanced : GARRERIA.Base.Forms.FrmBaseForm
	{
		#region [DECLARATION] ///////////////////////////////////////////////////
		/// <summary>
		/// Supplies the HT_FOLIO, PLAN_BY_ROOM, DM_ROOM_CLASS and FILTER_HT_BOOKING tables that the
		/// grids and combo bind to. It must exist before any Bind or Set method runs.
		/// </summary>
		private Ht_Folio mHt_Folio; //biz object
		private DragImageHelper mImageHelperFolio = null;
		/// <summary>
		/// Hit info of the last left-button press on a valid folio row with no modifier key held.
		/// While it is non-null a drag may start. It stays set for the whole DoDragDrop call, so
		/// GiveFeedback keeps the row cursor until the drag ends.
		/// </summary>
		private GridHitInfo mDownHitInfoFolio;
		/// <summary>
		/// Cursor image of the dragged row, built when the drag starts and applied by GiveFeedback.
		/// </summary>
		private Cursor mDragRowCursor = null;
		/// <summary>
		/// Room class of the folio being dragged. DragOver and DragDrop accept only room rows with
		/// the same ROOM_CLASS_ID. The value stays after the drag ends.
		/// </summary>
		private string mRoom_Class_Id = string.Empty;
		/// <summary>
		/// Room grid row handle under the pointer. Each DragOver updates it and DragDrop reads it,
		/// so a drop targets the last row hovered. Over the empty area below the rows it holds
		/// DataRowCount.
		/// </summary>
		private int mDropTargetRowHandle = -1;
		/// <summary>
		/// Called on every DragOver so the room grid can scroll while a drag is over it.
		/// </summary>
		private AutoScrollHelper mAutoScrollHelper;
		/// <summary>
		/// Value of the focused folio cell, captured when focus reaches it and before any edit.
		/// ValidatingEditor uses it to find the room to release and to restore the cell when a
		/// typed room is refused.
		/// </summary>
		private Object mOldCellValue = null;
		/// <summary>
		/// First day of the plan: the first day column of the room grid and the date Ht_Folio is
		/// loaded for.
		/// </summary>
		private DateTime mArrive_Date;

		/// <summary>
		/// Set by Ok and cleared by Cancel; the caller reads it through the Ok property after the
		/// form closes.
		/// </summary>
		private bool mOk = false;
		/// <summary>
		/// Lets the room grid's header panel grow taller for wrapped captions. It is switched on at
		/// the end of construction and off in OnClosed.
		/// </summary>
		private AutoHeightHelper mHelper;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel palGrid;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel palControls;
		protected DevExpress.XtraEditors.SplitterControl split;
		private GARRERIA.Base.Controls.GARRERIADataGrid gridRoom;
		private GARRERIA.Base.Controls.GARRERIADataGrid gridFolio;
		private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
		private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIAComboCom cboBooking_Id;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;
	    #endregion

		#region [INITIALIZE & LOAD DATA] ////////////////////////////////////////
		/// <summary>
		/// Builds the controls only, with no data, layout or event wiring; the working form comes
		/// from the other constructor.
		/// </summary>
		public FrmRoomAsignmentAdvanced()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// The order below matters. mArrive_Date must be set before LoadData, and the data set must
		/// be loaded before either grid is bound. The room grid's day columns must exist before
		/// ConfigGrid and LoadLayout style them, and the booking combo also needs the loaded data
		/// set.
		/// </summary>
		public FrmRoomAsignmentAdvanced(GARRERIAMain ftsmain,DateTime arrive_date, bool showdialog) : base(ftsmain, showdialog)
		{
			mArrive_Date = arrive_date;

			InitializeComponent();
			
            // Opened without a dialog, the form becomes an MDI child of the application's main
            // window.
            if (!showdialog)
                this.MdiParent = GARRERIAMainForm.ApplicationMainWindow;

			mHelper = new AutoHeightHelper(gridRoom.ViewGrid);
			LoadData();
			BindGridFolio();
			BindGridRoom();
			ConfigGrid();
			SetControls();
			LoadLayout(GARRERIAMain); //after SetControls
		   
			// Indicator widths are sized from the row counts now that both grids hold data.
			this.gridFolio.SetIndicatorWidth(this.gridFolio.ViewGrid.RowCount);
			this.gridRoom.SetIndicatorWidth(this.gridRoom.ViewGrid.RowCount);
			
			// Turned on last, after the day columns exist and have their captions.
			mHelper.EnableColumnPanelAutoHeight();
		}
		private void LoadData()
		{
			// Loads in assignment mode for the arrival date, and supplies the PLAN_BY_ROOM table
			// and Max_Depart_Date that BindGridRoom reads.
			mHt_Folio = new Ht_Folio(GARRERIAMain, false, HotelEnum.FolioUseIn.Asign,mArrive_Date);
		}
		private void BindGridFolio()
		{
			// Columns are added in the order below; LayoutGrid later repositions them from saved
			// settings.
			gridFolio.CreateGrid(mHt_Folio.DataSet, mHt_Folio.DataSet.Tables["HT_FOLIO"], "HT_FOLIO");
			gridFolio.SetTextColumn(mHt_Folio.GetFieldInfo("PR_KEY"), false);
			// ROOM_CLASS_ID shows the class name from DM_ROOM_CLASS while the row keeps the id.
			// Drag and drop compare that id against the room rows.
			gridFolio.SetComboMultiColumn(mHt_Folio.GetFieldInfo("ROOM_CLASS_ID"), mHt_Folio.DataSet.Tables["DM_ROOM_CLASS"], "ROOM_CLASS_NAME", "ROOM_CLASS_ID", ComboComType.NameOnly, false);
			gridFolio.SetTextColumn(mHt_Folio.GetFieldInfo("ROOM_ID"), false);
			gridFolio.SetTextColumn(mHt_Folio.GetFieldInfo("FIRST_NAME"), false);
            gridFolio.SetTextColumn(mHt_Folio.GetFieldInfo("LAST_NAME"), false);
            // The guest name columns and PR_KEY_BOOKING take their field info from the field
            // manager rather than from Ht_Folio. PR_KEY_BOOKING is the column the booking combo
            // filters on.
            gridFolio.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("HT_FOLIO", "GUEST_FIRST_NAME",System.Data.DbType.String, false), false);
            gridFolio.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("HT_FOLIO", "GUEST_LAST_NAME",System.Data.DbType.String, false), false);
			gridFolio.SetDateColumn(mHt_Folio.GetFieldInfo("ARRIVE_DATE"));
			gridFolio.SetDateColumn(mHt_Folio.GetFieldInfo("DEPART_DATE"));
            gridFolio.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("HT_FOLIO", "PR_KEY_BOOKING", System.Data.DbType.String, false), false);
			gridFolio.BindData();
			
		}
		private void BindGridRoom()
		{
			// Clearing first keeps day columns from piling up if the grid is bound again.
			this.gridRoom.ViewGrid.Columns.Clear();
			gridRoom.CreateGrid(mHt_Folio.DataSet, mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"], "PLAN_BY_ROOM");
			gridRoom.SetTextColumn(new FieldInfo("ROOM_NAME", System.Data.DbType.String, false, true), false);
			// Adds one decimal column per day from the arrival date through Max_Depart_Date
			// inclusive. For example, a latest departure two days after the arrival date gives
			// three day columns after ROOM_NAME. Every handler here builds day column names the
			// same way, so it can find a day's column by name and skip days that have none.
			for (DateTime curdate = this.mArrive_Date; DateTime.Compare(curdate, mHt_Folio.Max_Depart_Date) <= 0; curdate = curdate.AddDays(1))
			{
				// The name joins day, month and year with underscores. The header painter and
				// LayoutGrid split it back on '_' to rebuild the date.
				string colname = GARRERIA.Base.Utilities.Functions.Number2String(curdate.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(curdate.Month) + "_" + curdate.Year.ToString();
				gridRoom.SetNumberColumn(new FieldInfo(colname, System.Data.DbType.Decimal, false, true), 0);
			}

			gridRoom.BindData();
			
		}
		private void ConfigGrid()
		{
			#region [FOLIO GRID]
			//Config appearance
			this.gridFolio.ViewGrid.FocusRectStyle = DrawFocusRectStyle.None;
			this.gridFolio.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			// Single selection keeps exactly one folio row as the drag source.
			this.gridFolio.ViewGrid.OptionsSelection.MultiSelect = false;
			this.gridFolio.ViewGrid.OptionsView.ShowGroupPanel = false;
			this.gridFolio.ViewGrid.OptionsView.EnableAppearanceEvenRow = false;
			this.gridFolio.ViewGrid.OptionsView.EnableAppearanceOddRow = false;
			this.gridFolio.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
			this.gridFolio.ViewGrid.OptionsView.ShowFooter = false;
			this.gridFolio.ViewGrid.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridFolio.ViewGrid.OptionsCustomization.AllowSort = false;
			//Config drag and drop event
			mImageHelperFolio = new DragImageHelper(this.gridFolio.ViewGrid);
			// MouseDown records the press, and MouseMove starts DoDragDrop with the folio DataRow
			// once the pointer leaves the system drag rectangle. GiveFeedback then swaps in the
			// row cursor.
			this.gridFolio.ViewGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(ViewGrid_Folio_MouseDown);
			this.gridFolio.ViewGrid.MouseMove += new MouseEventHandler(ViewGrid_Folio_MouseMove);
			this.gridFolio.GiveFeedback += new GiveFeedbackEventHandler(gridFolio_GiveFeedback);
			// Typing in ROOM_ID goes through ValidatingEditor, which needs the old cell value that
			// the two focus handlers keep in mOldCellValue.
			this.gridFolio.ViewGrid.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ViewGrid_Folio_ValidatingEditor);
			this.gridFolio.ViewGrid.FocusedColumnChanged += new FocusedColumnChangedEventHandler(ViewGrid_Folio_FocusedColumnChanged);
			this.gridFolio.ViewGrid.FocusedRowChanged += new FocusedRowChangedEventHandler(ViewGrid_Folio_FocusedRowChanged);
			#endregion
			#region [PLAN BY ROOM GRID]
            this.gridRoom.ViewGrid.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridRoom.ViewGrid.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridRoom.ViewGrid.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridRoom.ViewGrid.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			//Config appearance
			this.gridRoom.ViewGrid.FocusRectStyle = DrawFocusRectStyle.None;
			this.gridRoom.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			// Cell multi-select lets DragOver highlight a range of day cells on one room row as a
			// preview of the stay.
			this.gridRoom.ViewGrid.OptionsSelection.MultiSelect = true;
			this.gridRoom.ViewGrid.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.gridRoom.ViewGrid.OptionsView.ShowGroupPanel = false;
			this.gridRoom.ViewGrid.OptionsView.EnableAppearanceEvenRow = false;
			this.gridRoom.ViewGrid.OptionsView.EnableAppearanceOddRow = false;
			this.gridRoom.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
			this.gridRoom.ViewGrid.OptionsView.ShowFooter = false;
			this.gridRoom.ViewGrid.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			// Column order and widths are locked so the day columns stay in date order at the
			// widths LayoutGrid sets.
			this.gridRoom.ViewGrid.OptionsCustomization.AllowColumnMoving = false;
			this.gridRoom.ViewGrid.OptionsCustomization.AllowColumnResizing = false;
			this.gridRoom.ViewGrid.OptionsView.ColumnAutoWidth = false;
			//Config drag and drop event
			mAutoScrollHelper = new AutoScrollHelper(this.gridRoom.ViewGrid);
			// RowCellStyle colours the cells and CustomDrawCell blanks the numbers, so day cells
			// show only a colour. CustomDrawColumnHeader paints the weekend headers.
			this.gridRoom.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
            this.gridRoom.ViewGrid.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(ViewGrid_CustomDrawCell);
            this.gridRoom.ViewGrid.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(ViewGrid_CustomDrawColumnHeader);
			// The room grid serves only as a drop target; its AllowDrop is set in
			// InitializeComponent.
			this.gridRoom.DragOver += new DragEventHandler(gridRoom_DragOver);
			this.gridRoom.DragDrop += new DragEventHandler(gridRoom_DragDrop);
			#endregion
		}
		private void ViewGrid_Folio_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

				// Cleared first, so a press outside a row, with a modifier key or with another
				// button never leaves an earlier hit armed for dragging.
				mDownHitInfoFolio = null;
				DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
				// While any modifier key is held, the press is left to the grid's normal handling
				// and no drag starts.
				if (Form.ModifierKeys != 0)
					return;
				if (e.Button == MouseButtons.Left)
				{
					// Only a real data row can be dragged; the empty area and invalid handles are
					// ignored.
					if (hitInfo.InRow && hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
					{
						mDownHitInfoFolio = hitInfo;
					}
				}
			}
			catch (Exception ex)
			{
				// Errors in these handlers go to the application's exception manager instead of
				// escaping into the grid.
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void ViewGrid_Folio_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
				if (e.Button == MouseButtons.Left)
				{
					if (mDownHitInfoFolio != null)
					{
						Size dragSize = SystemInformation.DragSize;
						// The rectangle is SystemInformation.DragSize centred on the press point.
						// The drag starts only once the pointer leaves it, so small movement
						// during a click does not start one.
						Rectangle dragRect = new Rectangle(new Point(mDownHitInfoFolio.HitPoint.X - dragSize.Width / 2, mDownHitInfoFolio.HitPoint.Y - dragSize.Height / 2), dragSize);
						if (!dragRect.Contains(new Point(e.X, e.Y)))
						{
							mDragRowCursor = mImageHelperFolio.GetDragCursorRow(mDownHitInfoFolio.RowHandle, e.Location);
							System.Data.DataRow row = gridFolio.ViewGrid.GetDataRow(mDownHitInfoFolio.RowHandle);
							// Stored before DoDragDrop because the drop target handlers read it
							// while the drag is running.
							mRoom_Class_Id = (string)row["ROOM_CLASS_ID"];
							// DoDragDrop blocks until the drop or cancel. The data passed is the
							// folio DataRow itself, so DragDrop edits the live row.
							view.GridControl.DoDragDrop(this.gridFolio.ViewGrid.GetDataRow(mDownHitInfoFolio.RowHandle), DragDropEffects.All);
							// Clearing after the drag ends turns off the custom cursor in
							// GiveFeedback, and the next drag needs a new press.
							mDownHitInfoFolio = null;
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void gridFolio_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			try
			{
				// Only drags started from the folio grid get the row cursor; the default cursors
				// are kept otherwise.
				if (mDownHitInfoFolio != null)
				{
					e.UseDefaultCursors = false;
					Cursor.Current = mDragRowCursor;
				}
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void ViewGrid_Folio_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				DevExpress.XtraEditors.BaseEdit editor = null;
				try
				{
					// If reading ActiveEditor throws, editor stays null and the checks below leave
					// the edit alone.
					editor = this.gridFolio.ViewGrid.ActiveEditor;
				}
				catch (Exception)
				{
				
				}
				
				// Lookup editors, such as the room class combo, are left to the grid's own
				// validation.
				if (this.gridFolio.ViewGrid.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
				{
					return;
				}

				// Only an editor with a Tag, on a focused data row and in the ROOM_ID column, is
				// handled.
				if (editor != null && editor.Tag!= null)
				{
					if (this.gridFolio.ViewGrid.FocusedColumn != null && this.gridFolio.ViewGrid.FocusedRowHandle >= 0)
					{
						DevExpress.XtraGrid.Columns.GridColumn column = this.gridFolio.ViewGrid.FocusedColumn;
						int rowhandle = this.gridFolio.ViewGrid.FocusedRowHandle;
						string fieldname = column.FieldName.ToUpper();
						if (fieldname == "ROOM_ID")
						{
							// PLAN_BY_ROOM is searched by its primary key with the typed value, so
							// the text must match a room's key exactly.
							DataRow row = this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Rows.Find(e.Value);
							if (row != null)
							{
								DataRow newrow = this.gridFolio.ViewGrid.GetDataRow(rowhandle);
								// A room of another class is refused, and the cell reverts to
								// mOldCellValue, or to empty when that is null.
								if (newrow != null && (string)newrow["ROOM_CLASS_ID"] == (string)row["ROOM_CLASS_ID"])
								{
									// Retyping the room the folio already holds changes nothing.
									if ((string)newrow["ROOM_ID"] != (string)row["ROOM_ID"])
									{
										DateTime arrive_date = (DateTime)newrow["ARRIVE_DATE"];
										DateTime depart_date = (DateTime)newrow["DEPART_DATE"];
										// Vacancy is checked over the folio's whole stay, arrival
										// and departure days included.
										if (this.CheckVacant(row, arrive_date, depart_date))
										{
											// Adding 12 marks each planned day of the stay as
											// taken. A free day holding 0 becomes 12, whose last
											// digit 2 is drawn in the OCC colour and blocks other
											// stays in CheckVacant.
											for (DateTime curdate = arrive_date; DateTime.Compare(curdate, depart_date) <= 0; curdate = curdate.AddDays(1))
											{
												string colname = GARRERIA.Base.Utilities.Functions.Number2String(curdate.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(curdate.Month) + "_" + curdate.Year.ToString();
												if (this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Columns.IndexOf(colname) >= 0)
													row[colname] = (decimal)row[colname] + 10 + 2;
											}
											row.EndEdit();
											// The typed value is accepted only after the new room
											// has been marked.
											e.Value = editor.EditValue;
											newrow.EndEdit();
											// The old room, found through mOldCellValue, has its
											// days released: each becomes its last digit minus 2,
											// so 12 goes back to 0.
											row = this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Rows.Find(this.mOldCellValue);
											if (row != null)
											{
												for (DateTime curdate = arrive_date; DateTime.Compare(curdate, depart_date) <= 0; curdate = curdate.AddDays(1))
												{
													string colname = GARRERIA.Base.Utilities.Functions.Number2String(curdate.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(curdate.Month) + "_" + curdate.Year.ToString();
													if (this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Columns.IndexOf(colname) >= 0)
														row[colname] = (decimal)row[colname] % 10 - 2;
												}
												row.EndEdit();
											}
										}
										else
										{
											// A room that CheckVacant refuses leaves the cell at
											// its earlier value.
											e.Value = this.mOldCellValue != null ? this.mOldCellValue : string.Empty;
										}
									}
								}
								else
								{
									e.Value = this.mOldCellValue != null ? this.mOldCellValue : string.Empty;
								}
							}
							else if (e.Value.ToString().Trim() == string.Empty)
							{
								// Clearing the cell unassigns the folio. The old room's days are
								// released the same way, and the empty value is kept.
								row = this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Rows.Find(this.mOldCellValue);
								if (row != null)
								{
									DataRow newrow = this.gridFolio.ViewGrid.GetDataRow(rowhandle);
									if (newrow != null)
									{
										DateTime arrive_date = (DateTime)newrow["ARRIVE_DATE"];
										DateTime depart_date = (DateTime)newrow["DEPART_DATE"];
										for (DateTime curdate = arrive_date; DateTime.Compare(curdate, depart_date) <= 0; curdate = curdate.AddDays(1))
										{
											string colname = GARRERIA.Base.Utilities.Functions.Number2String(curdate.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(curdate.Month) + "_" + curdate.Year.ToString();
											if (this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Columns.IndexOf(colname) >= 0)
												row[colname] = (decimal)row[colname] % 10 - 2;
										}
										row.EndEdit();
									}

								}
								e.Value = editor.EditValue;
							}
							else
							{
								// Any other value that matches no room key is refused.
								e.Value = this.mOldCellValue != null ? this.mOldCellValue : string.Empty;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void ViewGrid_Folio_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
		{
			// Captures the cell value when focus moves to another column, before the user can edit
			// it.
			mOldCellValue = this.gridFolio.GetValue(this.gridFolio.ViewGrid.FocusedRowHandle, e.FocusedColumn.VisibleIndex);
		}
		private void ViewGrid_Folio_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// Captures the value when focus moves to another row. Together the two focus handlers
			// keep mOldCellValue in step with the focused cell.
			mOldCellValue = this.gridFolio.GetValue(e.FocusedRowHandle, this.gridFolio.ViewGrid.FocusedColumn.VisibleIndex);
		}
		private void gridRoom_DragOver(object sender, DragEventArgs e)
		{
			try
			{
				// Called first so the grid can scroll on every drag-over event, even when the
				// pointer is over no view.
				mAutoScrollHelper.ScrollIfNeeded();
				DevExpress.XtraGrid.GridControl grid = (DevExpress.XtraGrid.GridControl)sender;
				Point p = new Point(e.X, e.Y);
				// Drag event coordinates are in screen space and are converted to grid client
				// coordinates before hit testing.
				p = grid.PointToClient(p);
				DevExpress.XtraGrid.Views.Grid.GridView view = grid.GetViewAt(p) as DevExpress.XtraGrid.Views.Grid.GridView;
				if (view == null)
					return;
				DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(p);
				// Over the empty area below the last row, the target becomes DataRowCount, one
				// past the last data row handle.
				if (info.HitTest == GridHitTest.EmptyRow)
				{
					mDropTargetRowHandle = view.DataRowCount;
				}
				else
				{
					mDropTargetRowHandle = info.RowHandle;
				}

				// Move is offered only for a DataRow payload over a non-negative row handle; a
				// negative handle gives None.
				if (mDropTargetRowHandle >= 0 && e.Data.GetDataPresent(typeof(DataRow)))
					e.Effect = DragDropEffects.Move;
				else
					e.Effect = DragDropEffects.None;
				// The previous preview is cleared on every move, so only the row now under the
				// pointer can show one.
				view.ClearSelection();
				DataRow row = view.GetDataRow(info.RowHandle);
				// The preview appears only on a room of the dragged folio's class that CheckVacant
				// accepts for the whole stay. It selects the cells from the arrival day's column
				// to the departure day's column on the target row.
				if (row != null && (string)row["ROOM_CLASS_ID"] == mRoom_Class_Id)
				{
					DataRow dragdrop_row = (DataRow)e.Data.GetData(typeof(DataRow));
					if (dragdrop_row != null)
					{
						DateTime arrive_date = (DateTime)dragdrop_row["ARRIVE_DATE"];
						DateTime depart_date = (DateTime)dragdrop_row["DEPART_DATE"];
						if (this.CheckVacant(row, arrive_date, depart_date))
						{
							view.SelectCells(mDropTargetRowHandle, view.Columns[GARRERIA.Base.Utilities.Functions.Number2String(arrive_date.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(arrive_date.Month) + "_" + arrive_date.Year.ToString()], mDropTargetRowHandle, view.Columns[GARRERIA.Base.Utilities.Functions.Number2String(depart_date.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(depart_date.Month) + "_" + depart_date.Year.ToString()]);
						}
					}
				}
				// Repaints the room grid so the new selection shows during the drag.
				grid.MainView.Invalidate();
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void gridRoom_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				// The payload is the live folio row passed by MouseMove.
				DataRow dragdrop_row = (DataRow)e.Data.GetData(typeof(DataRow));
				if (dragdrop_row != null)
				{
					// The target row is the one recorded by the last DragOver, not recomputed from
					// the drop point.
					DataRow newrow = this.gridRoom.ViewGrid.GetDataRow(mDropTargetRowHandle);
					// The room must have the dragged folio's class and must differ from the
					// folio's current room.
					if (newrow != null && (string)newrow["ROOM_CLASS_ID"] == mRoom_Class_Id)
					{
						if ((string)dragdrop_row["ROOM_ID"] != (string)newrow["ROOM_ID"])
						{
							DateTime arrive_date = (DateTime)dragdrop_row["ARRIVE_DATE"];
							DateTime depart_date = (DateTime)dragdrop_row["DEPART_DATE"];
							// Changes happen only when the new room is vacant for the whole stay;
							// otherwise the drop leaves every table as it was.
							if (this.CheckVacant(newrow, arrive_date, depart_date))
							{
								// A folio that already has a room releases it first: each planned
								// day becomes its last digit minus 2, so 12 returns to 0.
								if ((string)dragdrop_row["ROOM_ID"] != string.Empty)
								{
									DataRow tempmnc = this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Rows.Find(dragdrop_row["ROOM_ID"]);
									if (tempmnc != null)
									{
										for (DateTime curdate1 = arrive_date; DateTime.Compare(curdate1, depart_date) <= 0; curdate1 = curdate1.AddDays(1))
										{
											string colname1 = GARRERIA.Base.Utilities.Functions.Number2String(curdate1.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(curdate1.Month) + "_" + curdate1.Year.ToString();
											if (this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Columns.IndexOf(colname1) >= 0)
												tempmnc[colname1] = (decimal)tempmnc[colname1] % 10 - 2;
										}
										tempmnc.EndEdit();
									}
								}
								// The new room's days are marked by adding 12, the same mark that
								// ValidatingEditor uses.
								for (DateTime curdate = arrive_date; DateTime.Compare(curdate, depart_date) <= 0; curdate = curdate.AddDays(1))
								{
									string colname = GARRERIA.Base.Utilities.Functions.Number2String(curdate.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(curdate.Month) + "_" + curdate.Year.ToString();
									if (this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Columns.IndexOf(colname) >= 0)
										newrow[colname] = (decimal)newrow[colname] + 10 + 2;
								}
								newrow.EndEdit();
								// ROOM_ID is written last, so the folio grid then shows the new
								// room. The change reaches storage only through UpdateData on Ok.
								dragdrop_row["ROOM_ID"] = newrow["ROOM_ID"];
								dragdrop_row.EndEdit();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void ViewGrid_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
		{
			try
			{
                // Only day columns carry a date in their field name; the floor and room name
                // columns keep the default header.
                if (e.Column != null && e.Column.FieldName != "FLOOR_NAME" && e.Column.FieldName != "ROOM_NAME")
                {
                    string[] arr = e.Column.FieldName.Split(new char[] { '_' });
                    // The field name is split back into day, month and year, the reverse of how
                    // BindGridRoom builds it.
                    int day = Convert.ToInt32(arr[0]); int month = Convert.ToInt32(arr[1]); int year = Convert.ToInt32(arr[2]);
                    DateTime curdate = new DateTime(year, month, day);
                    if (curdate.DayOfWeek == DayOfWeek.Saturday || curdate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        Rectangle r = e.Info.Bounds;
                        // For Saturday and Sunday the default header is drawn first, then covered
                        // with a dark khaki fill, and the caption is drawn again on top. Handled
                        // stops the grid from drawing over it.
                        e.Painter.DrawObject(e.Info);
                        using (SolidBrush brsh = new SolidBrush(Color.DarkKhaki))
                        {
                            e.Cache.Graphics.FillRectangle(brsh, r);
                        }
                        using (SolidBrush brsh = new SolidBrush(e.Appearance.ForeColor))
                        {
                            SizeF sz = e.Graphics.MeasureString(e.Info.Caption, e.Appearance.Font);
                            r.X = (r.Width - Convert.ToInt32(sz.Width)) / 2;
                            e.Cache.DrawString(e.Info.Caption, e.Appearance.Font, brsh, e.Info.CaptionRect, e.Appearance.TextOptions.GetStringFormat());
                        }
                        e.Handled = true;
                    }                  
                }
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
        private void ViewGrid_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName != "FLOOR_NAME" && e.Column.FieldName != "ROOM_NAME")
                {
                    // Day cells hold numeric state codes; blanking the text leaves only the colour
                    // set in RowCellStyle.
                    e.DisplayText = string.Empty;
                }            
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Floor and room name cells get the control colour and bold text.
                if (e.Column.FieldName == "FLOOR_NAME" || e.Column.FieldName == "ROOM_NAME")
                {
                    e.Appearance.BackColor = SystemColors.Control;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
                else
                {
                    DataRow row = this.gridRoom.ViewGrid.GetDataRow(e.RowHandle);
                    // Deleted rows are skipped because their current field values cannot be read.
                    if (row != null && row.RowState != System.Data.DataRowState.Deleted)
                    {
                        // The last digit of the value picks the colour: 1 gives VR, 2 gives OCC,
                        // and 3 or more gives red. For example, 12 has last digit 2 and shows OCC,
                        // while 0 keeps the default colour.
                        if ((decimal)row[e.Column.FieldName] % 10 == 1)
                            e.Appearance.BackColor = ObjRoom.GetStatusColor(RoomStatus.VR);
                        else if ((decimal)row[e.Column.FieldName] % 10 == 2)
                            e.Appearance.BackColor = ObjRoom.GetStatusColor(RoomStatus.OCC);
                        else if ((decimal)row[e.Column.FieldName] % 10 > 2)
                            e.Appearance.BackColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

		private void SetControls()
		{
            // Fills the booking combo from FILTER_HT_BOOKING in the loaded data set, keyed by
            // BOOKING_ID and showing BOOKING_NAME. Picking a value filters the folio grid through
            // cboBooking_Id_ComboChange.
            cboBooking_Id.Set(this.GARRERIAMain, "FILTER_HT_BOOKING", mHt_Folio.DataSet, "BOOKING_ID", "BOOKING_NAME",ComboComType.NameOnly, false);
		}

		#endregion [INITIALIZE & LOAD DATA] ////////////////////////////////////////

		#region [CUSTOMIZE] ////////////////////////////////////////////////////
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			// The form name is upper-cased before the base layout loads, and LayoutGrid uses it as
			// the key for saved column settings. SaveGridLayout writes under the same key.
			this.Name = this.Name.ToUpper();
			base.LoadLayout(ftsmain);
			this.LayoutGrid();
		}
		public override void SaveLayout(GARRERIAMain ftsmain)
		{
			// Base layout first, then the folio grid's column settings.
			base.SaveLayout(ftsmain);
			this.SaveGridLayout();
		}
		private void LayoutGrid()
		{
			// First pass: each folio column gets its stored position, defaulting to its absolute
			// index.
			foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridFolio.ViewGrid.Columns)
			{
				column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "GRIDFOLIO", column.FieldName, column.AbsoluteIndex);
			}
			foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridFolio.ViewGrid.Columns)
			{
				// Second pass: applies the full stored settings to each column, covering position,
				// width, editability, filtering, caption, left fixing, summary and the required
				// colour.
				GARRERIAGridColumnInfo ci = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "GRIDFOLIO", column.FieldName);
				column.VisibleIndex = ci.VisibleIndex;
				column.Width = ci.Width;
				column.OptionsColumn.AllowEdit = ci.Enabled;
				column.OptionsFilter.AllowFilter = ci.Filtered;
				column.Caption = ci.DisplayName;
				column.Fixed = ci.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
				if (ci.IsSum)
				{
					this.gridFolio.SetSummary(column, ci.SumType);
				}

				IRequire irequired = column as IRequire;
				if (irequired != null)
				{
					irequired.Require = ci.Require;
					if (irequired.Require)
					{
						column.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
						column.AppearanceCell.Options.UseBackColor = true;
					}
				}
			}

			int i = 0;
			// Room grid columns are not restored from settings. They are renumbered in their
			// created order: ROOM_NAME, then the days in date order.
			foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridRoom.ViewGrid.Columns)
			{
				column.VisibleIndex = i;
				++i;
			}
			i = 0;
			foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridRoom.ViewGrid.Columns)
			{
				column.VisibleIndex = i;
                if (column.FieldName == "FLOOR_NAME")
                {
                    column.Width = 100;
                    column.Caption = this.GARRERIAMain.MsgManager.Localize("ROOM_ASIGNMENT_ADVANCED_FLOOR_NAME");
                }
                else if (column.FieldName == "ROOM_NAME")
                {
                    column.Width = 150;
                    column.Caption = this.GARRERIAMain.MsgManager.Localize("ROOM_ASIGNMENT_ADVANCED_ROOM_NAME");
                    column.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
                else
                {
                    column.Width = 50;
                    string colname = string.Empty;
                    string[] arr = column.FieldName.Split(new char[] { '_' });
                    int day = Convert.ToInt32(arr[0]); int month = Convert.ToInt32(arr[1]); int year = Convert.ToInt32(arr[2]);
                    colname = string.Empty;
                    DateTime curdate = new DateTime(year, month, day);
                    // The caption is the first three letters of the weekday name followed by
                    // day.month. For a Saturday, DayOfWeek.ToString() gives "Saturday" and
                    // Substring(0, 3) gives "Sat".
                    colname = curdate.DayOfWeek.ToString().Substring(0, 3) + " " + GARRERIA.Base.Utilities.Functions.Number2String(day) + "." + GARRERIA.Base.Utilities.Functions.Number2String(month);
                    column.Caption = colname;
                    column.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;

                }
                // Every room grid column is read-only, unfiltered, unsorted and unfixed, whatever
                // the stored settings hold.
                column.OptionsColumn.AllowEdit = false;
				column.OptionsFilter.AllowFilter = false;
				column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
				column.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
				IRequire irequired = column as IRequire;
				if (irequired != null)
				{
					irequired.Require = false;
					if (irequired.Require)
					{
						column.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
						column.AppearanceCell.Options.UseBackColor = true;
					}
				}
				++i;
			}
			// change font
			if (GARRERIAMain.Language ==  GARRERIA.Base.Systems.Language.JP)
			{
				// Japanese and Lao interfaces switch both grids to a font chosen for that
				// language.
				this.gridFolio.SetFont("Arial Unicode MS");
				this.gridRoom.SetFont("Arial Unicode MS");
			}
			if (this.GARRERIAMain.Language == GARRERIA.Base.Systems.Language.LAOS)
			{
				this.gridFolio.SetFont("Saysettha OT");
				this.gridRoom.SetFont("Saysettha OT");
			}
		}
		private void SaveGridLayout()
		{
			// Column settings are written only in client-server working mode; otherwise this
			// method does nothing.
			if (this.GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.ClientServer)
			{
				foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridFolio.ViewGrid.Columns)
				{
					IRequire irequired = column as IRequire;
					// A column that is not IRequire counts as required in the comparison below but
					// is saved with req 0.
					bool required = true;
					int req = 0;
					if (irequired != null)
					{
						req = irequired.Require ? 1 : 0;
						required = irequired.Require ? true : false;
					}
					string sumtype = string.Empty;
					string expression = string.Empty;
					bool issum = column.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.None ? false : true;
					bool isfix = column.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left ? true : false;
					if (issum)
					{
						sumtype = this.GARRERIAMain.GridManager.SummaryItemText(column.SummaryItem.SummaryType);
					}
					// Settings are written only for columns whose current state differs from what
					// is stored, so an unchanged column causes no write.
					GARRERIAGridColumnInfo oldci = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "GRIDFOLIO", column.FieldName);
					if (oldci.VisibleIndex != column.VisibleIndex || oldci.Enabled != column.OptionsColumn.AllowEdit ||
						oldci.Visible != column.Visible || oldci.Width != column.Width || oldci.Enabled != column.OptionsFilter.AllowFilter ||
						oldci.Require != required || oldci.FixColumn != isfix ||
						oldci.IsSum != issum || oldci.SumType != sumtype)
					{
						this.GARRERIAMain.GridManager.SaveColumnSettings(this.Name, "GRIDFOLIO", column.FieldName, column.OptionsColumn.AllowEdit, column.Visible, column.Width, column.VisibleIndex, req, column.OptionsFilter.AllowFilter, isfix, issum, sumtype, expression);
					}
				}
			}
		}

		#endregion [CUSTOMIZE] ////////////////////////////////////////////////////

		#region [COMMON METHOD] ////////////////////////////////////////////////
		/// <summary>
		/// Checks whether a room row can take a stay from arrive_date to depart_date inclusive. On
		/// the arrival and departure days, bit 4 of the last digit blocks the room, and the same
		/// checked-in (1) or reserved (2) bit on both days of a one-night stay blocks it too. For
		/// example, 2 &amp; 4 = 0 passes, so a day shared with another stay's arrival or departure
		/// is allowed, while 4 or 5 fails. Every day in between must be exactly 0. Dates with no
		/// plan column are ignored, so a stay reaching past the plan is judged only on the days
		/// shown.
		/// </summary>
		private bool CheckVacant(DataRow rowroom, DateTime arrive_date, DateTime depart_date)
		{
			for (DateTime curdate = arrive_date; DateTime.Compare(curdate, depart_date) <= 0; curdate = curdate.AddDays(1))
			{
				string colname = GARRERIA.Base.Utilities.Functions.Number2String(curdate.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(curdate.Month) + "_" + curdate.Year.ToString();
				if (this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Columns.IndexOf(colname) >= 0)
				{
					if (curdate.CompareTo(arrive_date) == 0)
					{
						if ((Convert.ToInt32((decimal)rowroom[colname] % 10) & 4) != 0)
							return false;
					}
					else if (curdate.CompareTo(depart_date) == 0)
					{
						if ((Convert.ToInt32((decimal)rowroom[colname] % 10) & 4) != 0)
							return false;
						// With no day in between, the same mark on both days means the night is already held.
						if (depart_date == arrive_date.AddDays(1))
						{
							string arrcolname = GARRERIA.Base.Utilities.Functions.Number2String(arrive_date.Day) + "_" + GARRERIA.Base.Utilities.Functions.Number2String(arrive_date.Month) + "_" + arrive_date.Year.ToString();
							if (this.mHt_Folio.DataSet.Tables["PLAN_BY_ROOM"].Columns.IndexOf(arrcolname) >= 0 && (Convert.ToInt32((decimal)rowroom[arrcolname] % 10) & Convert.ToInt32((decimal)rowroom[colname] % 10) & 3) != 0)
								return false;
						}
					}
					else if ((decimal)rowroom[colname] != 0)
						return false;
				}
			}
			return true;
		}
		#endregion [COMMON METHOD] ////////////////////////////////////////////////

		#region [EVENT HANDLERS] ///////////////////////////////////////////////
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// UpdateData writes the edited data set through Ht_Folio. Close then runs
				// OnClosing, which saves the grid layout.
				mOk = true;
				mHt_Folio.UpdateData();
				this.Close();
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion

		#region [CORE PROCESS] //////////////////////////////////////////////////
		protected override void OnClosing(CancelEventArgs e)
		{
			try
			{
				// Every close, whether by Ok, Cancel or the window frame, saves the grid layout.
				// If saving throws, the close is cancelled and the error reported, so the form
				// stays open.
				this.SaveLayout(this.GARRERIAMain);
			}
			catch (Exception ex)
			{
				e.Cancel = true;
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel does not call UpdateData, so this form does not save the edits in the data
			// set.
			mOk = false;
			this.Close();
		}
		#endregion

		#region [OTHER EVENT] ///////////////////////////////////////////////////
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed (e);
			// The auto-height helper is switched off after the base close handling.
			if (mHelper != null)
				mHelper.DisableColumnPanelAutoHeight();
		}

		/// <summary>
		/// Tells the caller whether the form was closed with Ok.
		/// </summary>
		public bool Ok
		{
			get{return mOk;}
		}

		protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
		{
            // Both grids are offered to the customization form, the room grid first.
            List<GARRERIADataGrid> lstGrid = new List<GARRERIADataGrid>();
            lstGrid.Add(this.gridRoom); lstGrid.Add(this.gridFolio);
			return new CustomizationForm(this, lstGrid, ftsmain, false, true);
		}

        private void cboBooking_Id_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // A non-blank selection filters the folio grid to rows whose PR_KEY_BOOKING equals
                // the trimmed value, with display text built from the column's caption. A blank
                // selection clears the filter.
                if (this.cboBooking_Id.ComboBox.EditValue != null && this.cboBooking_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
                {
                    string filterstring = "[" + this.gridFolio.ViewGrid.Columns["PR_KEY_BOOKING"].Caption + "] = '{0}'";
                    this.gridFolio.ViewGrid.Columns["PR_KEY_BOOKING"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[PR_KEY_BOOKING] = '" + this.cboBooking_Id.ComboBox.EditValue.ToString().Trim() + "'", string.Format(filterstring, this.cboBooking_Id.ComboBox.EditValue.ToString().Trim()), this.cboBooking_Id.ComboBox.EditValue.ToString().Trim(), DevExpress.XtraGrid.Columns.ColumnFilterType.AutoFilter);
                }
                else
                {
                    this.gridFolio.ViewGrid.Columns["PR_KEY_BOOKING"].ClearFilter();
                }

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
		#endregion

        #region [DO NOT MODIFY] /////////////////////////////////////////////////
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer;
            // the base class handles the rest.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.palGrid = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.split = new DevExpress.XtraEditors.SplitterControl();
            this.gridRoom = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.gridFolio = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.palControls = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboBooking_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palGrid)).BeginInit();
            this.palGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palControls)).BeginInit();
            this.palControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.palGrid);
            this.groupBox.Controls.Add(this.palControls);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(884, 562);
            // 
            // palGrid
            // 
            this.palGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palGrid.Appearance.Options.UseBackColor = true;
            this.palGrid.BorderColor = System.Drawing.Color.Empty;
            this.palGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palGrid.Controls.Add(this.split);
            this.palGrid.Controls.Add(this.gridRoom);
            this.palGrid.Controls.Add(this.gridFolio);
            this.palGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palGrid.Location = new System.Drawing.Point(0, 0);
            this.palGrid.Name = "palGrid";
            this.palGrid.NoBorderColor = true;
            this.palGrid.Size = new System.Drawing.Size(884, 524);
            this.palGrid.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palGrid.TabIndex = 0;
            // 
            // split
            // 
            this.split.Dock = System.Windows.Forms.DockStyle.Right;
            this.split.Location = new System.Drawing.Point(354, 0);
            this.split.Name = "split";
            this.split.Size = new System.Drawing.Size(5, 524);
            this.split.TabIndex = 8;
            this.split.TabStop = false;
            // 
            // gridRoom
            // 
            this.gridRoom.AllowDrop = true;
            this.gridRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRoom.Location = new System.Drawing.Point(0, 0);
            this.gridRoom.Name = "gridRoom";
            this.gridRoom.Size = new System.Drawing.Size(359, 524);
            this.gridRoom.TabIndex = 6;
            // 
            // gridFolio
            // 
            this.gridFolio.AllowDrop = true;
            this.gridFolio.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridFolio.Location = new System.Drawing.Point(359, 0);
            this.gridFolio.Name = "gridFolio";
            this.gridFolio.Size = new System.Drawing.Size(525, 524);
            this.gridFolio.TabIndex = 7;
            // 
            // palControls
            // 
            this.palControls.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palControls.Appearance.Options.UseBackColor = true;
            this.palControls.BorderColor = System.Drawing.Color.Empty;
            this.palControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palControls.Controls.Add(this.cboBooking_Id);
            this.palControls.Controls.Add(this.btnOk);
            this.palControls.Controls.Add(this.btnCancel);
            this.palControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palControls.Location = new System.Drawing.Point(0, 524);
            this.palControls.Name = "palControls";
            this.palControls.NoBorderColor = true;
            this.palControls.Size = new System.Drawing.Size(884, 38);
            this.palControls.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palControls.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(710, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(78, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(794, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboBooking_Id
            // 
            this.cboBooking_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboBooking_Id.HelpText = "";
            this.cboBooking_Id.IsChanged = false;
            this.cboBooking_Id.LabelText = "Booking name";
            this.cboBooking_Id.Location = new System.Drawing.Point(359, 6);
            this.cboBooking_Id.Name = "cboBooking_Id";
            this.cboBooking_Id.Size = new System.Drawing.Size(214, 20);
            this.cboBooking_Id.TabIndex = 8;
            this.cboBooking_Id.Text = "Booking name";
            this.cboBooking_Id.ComboChange += new System.EventHandler(this.cboBooking_Id_ComboChange);
            // 
            // FrmRoomAsignmentAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRoomAsignmentAdvanced";
            this.Text = "Room asignment advanced";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palGrid)).EndInit();
            this.palGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palControls)).EndInit();
            this.palControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion 
    }
}
