using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Edits the rows of one business object (DataObject) in a grid. The constructor loads the object
	/// (LoadData); ConfigGrid binds it (BindGrid) and wires the grid events to the virtual hooks; the
	/// toolbar adds, copies, deletes rows and saves them through DataObject.UpdateData. An optional
	/// tree on the left (ShowTreeList) filters the grid by the focused node.
	/// </summary>
	public class FrmDataEditList : GARRERIAForm
	{
		#region Fields

		protected GARRERIAShadowPanel groupTop;
		protected GARRERIAShadowPanel groupGrid;
		protected GARRERIAShadowPanel groupBox;
		protected GARRERIADataGrid grid;
		protected GARRERIATreeList treeList;
		protected DevExpress.XtraEditors.SplitterControl split;
		private GARRERIAEditFormToolbar _toolBar;
		public List<MIRORIAFunction> listMIRORIAFunction;

		private ObjectBase _dataObject;
		private bool _dialog;
		private bool _showTextFooter = true;
		private bool _showTreeList;
		private bool _clearFilter = true;
		private bool _isUpdateSummaryGrid = true;
		private bool _allowNew = true;
		private bool _allowEdit = true;
		private bool _allowDelete = true;
		private bool _allowCopy = true;
		private bool _allowSave = true;
		private bool _allowShowNote;
		private string _relTreeListIdField = string.Empty;
		private string _relGridIdField = string.Empty;
		private string _parentRelGridIdField = string.Empty;
		private DevExpress.Utils.WaitDialogForm _waitDialog;
		private bool _gridConfigured;

		#endregion

		#region Constructors

		public FrmDataEditList()
		{
			InitializeComponent();
		}

		public FrmDataEditList(GARRERIAMain ftsmain, bool isdlg = false, bool register = false)
			: base(ftsmain)
		{
			_dialog = isdlg;
			InitializeComponent();
			if (_dialog)
			{
				this.StartPosition = FormStartPosition.CenterScreen;
				this.ShowInTaskbar = false;
			}
			LoadBusinessObject();
		}

		#endregion

		#region Properties

		public ObjectBase DataObject
		{
			get { return _dataObject; }
			set { _dataObject = value; }
		}

		public GARRERIADataGrid Grid
		{
			get { return grid; }
		}

		public GridView ViewGrid
		{
			get { return grid.ViewGrid; }
		}

		public GARRERIATreeList TreeList
		{
			get { return treeList; }
		}

		public GARRERIAEditFormToolbar ToolBar
		{
			get { return _toolBar; }
			set { _toolBar = value; }
		}

		public bool ShowTextFooter
		{
			get { return _showTextFooter; }
			set
			{
				_showTextFooter = value;
				grid.ViewGrid.OptionsView.ShowFooter = value;
			}
		}

		public bool ShowGroupPanel
		{
			get { return grid.ViewGrid.OptionsView.ShowGroupPanel; }
			set { grid.ViewGrid.OptionsView.ShowGroupPanel = value; }
		}

		/// <summary>The grid's right-click menu (column chooser, export); off hides it.</summary>
		public bool ShowContextMenu
		{
			get { return grid.ViewGrid.OptionsMenu.EnableColumnMenu; }
			set
			{
				grid.ViewGrid.OptionsMenu.EnableColumnMenu = value;
				grid.ViewGrid.OptionsMenu.EnableFooterMenu = value;
			}
		}

		public bool ShowTreeList
		{
			get { return _showTreeList; }
			set
			{
				_showTreeList = value;
				treeList.Visible = value;
				split.Visible = value;
			}
		}

		public bool ClearFilter
		{
			get { return _clearFilter; }
			set { _clearFilter = value; }
		}

		public bool IsUpdateSummaryGrid
		{
			get { return _isUpdateSummaryGrid; }
			set { _isUpdateSummaryGrid = value; }
		}

		public string RelTreeListIdField
		{
			get { return _relTreeListIdField; }
			set { _relTreeListIdField = value; }
		}

		public string RelGridIdField
		{
			get { return _relGridIdField; }
			set { _relGridIdField = value; }
		}

		public string ParentRelGridIdField
		{
			get { return _parentRelGridIdField; }
			set { _parentRelGridIdField = value; }
		}

		public bool AllowNew
		{
			get { return _allowNew; }
			set { _allowNew = value; ConfigAction(); }
		}

		public bool AllowEdit
		{
			get { return _allowEdit; }
			set
			{
				_allowEdit = value;
				grid.ViewGrid.OptionsBehavior.Editable = value;
			}
		}

		public bool AllowDelete
		{
			get { return _allowDelete; }
			set { _allowDelete = value; ConfigAction(); }
		}

		public bool AllowCopy
		{
			get { return _allowCopy; }
			set { _allowCopy = value; ConfigAction(); }
		}

		public bool AllowSave
		{
			get { return _allowSave; }
			set { _allowSave = value; ConfigAction(); }
		}

		public bool AllowShowNote
		{
			get { return _allowShowNote; }
			set { _allowShowNote = value; }
		}

		#endregion

		#region Load and bind

		public virtual void LoadData()
		{
		}

		/// <summary>
		/// First load, from the constructor. A form whose LoadData needs its own constructor's
		/// arguments calls LoadData again itself; ConfigGrid loads when nothing was loaded yet.
		/// </summary>
		private void LoadBusinessObject()
		{
			try
			{
				LoadData();
			}
			catch (Exception)
			{
				// Runs before the derived constructor stored its arguments; the form loads
				// again (itself, or ConfigGrid), and a real failure shows there.
				_dataObject = null;
			}
		}

		public virtual void BindGrid()
		{
		}

		public virtual void BindTreeList()
		{
		}

		public virtual void SetControls()
		{
		}

		/// <summary>Reloads the lookup tables (dictionaries) the grid's combo columns show.</summary>
		public virtual void RefreshDm()
		{
			if (_dataObject != null)
			{
				_dataObject.RefreshDm();
			}
		}

		/// <summary>
		/// Binds the grid (when the form has not bound it yet) and connects its events to the
		/// overridable hooks: editor validation, lookups, buttons, combos, header drawing, row style.
		/// </summary>
		protected virtual void ConfigGrid()
		{
			if (_dataObject == null)
			{
				LoadData();
			}
			if (grid.DataSource == null && _dataObject != null)
			{
				BindGrid();
			}
			grid.ViewGrid.OptionsView.ShowFooter = _showTextFooter;
			grid.ViewGrid.OptionsBehavior.Editable = _allowEdit;
			if (_gridConfigured)
			{
				return;
			}
			_gridConfigured = true;
			grid.ViewGrid.ValidatingEditor += new BaseContainerValidateEditorEventHandler(ViewGrid_ValidatingEditor);
			grid.ViewGrid.FocusedRowChanged += new FocusedRowChangedEventHandler(ViewGrid_FocusedRowChanged);
			grid.ViewGrid.FocusedColumnChanged += new FocusedColumnChangedEventHandler(ViewGrid_FocusedColumnChanged);
			grid.ViewGrid.CellValueChanged += new CellValueChangedEventHandler(ViewGrid_CellValueChanged);
			grid.ViewGrid.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(ViewGrid_CustomDrawColumnHeader);
			grid.ViewGrid.CustomUnboundColumnData += new CustomColumnDataEventHandler(ViewGrid_CustomUnboundColumnData);
			grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
			grid.TextBoxMultiLookup += new TextBoxMultiLookupEventHandler(grid_TextBoxMultiLookup);
			grid.ButtonClick += new ButtonClickEventHandler(grid_ButtonClick);
			grid.GridComboChange += new GridComboChangeEventHandler(grid_GridComboChange);
			ConfigGridOther();
			ConfigAction();
		}

		/// <summary>Hook for forms with more grids than the inherited one.</summary>
		protected virtual void ConfigGridOther()
		{
		}

		public virtual void ConfigTreeList()
		{
			try
			{
				CheckSecurityBussiess(DataAction.EditAction);
			}
			catch (GARRERIAException)
			{
				treeList.OptionsBehavior.Editable = false;
			}
			treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
		}

		/// <summary>Enables the toolbar commands from the Allow* flags.</summary>
		protected virtual void ConfigAction()
		{
			if (_toolBar == null)
			{
				return;
			}
			_toolBar.NewEnable = _allowNew;
			_toolBar.SaveNewEnable = _allowNew;
			_toolBar.CopyEnable = _allowCopy && _allowNew;
			_toolBar.DeleteEnable = _allowDelete;
			_toolBar.SaveEnable = _allowSave;
			_toolBar.SaveCloseEnable = _allowSave;
		}

		#endregion

		#region Layout

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			_toolBar.LoadLayout(ftsmain);
			LayoutGrid();
			if (!Functions.IsAdmin(ftsmain))
			{
				_toolBar.ConfigVisible = BarItemVisibility.Never;
			}
		}

		public override void SaveLayout(GARRERIAMain ftsmain)
		{
			base.SaveLayout(ftsmain);
			SaveGridLayout();
		}

		protected virtual void LayoutGrid()
		{
			GridFormHelper.LayoutGrid(this.GARRERIAMain, this.Name, this.grid);
		}

		protected virtual void SaveGridLayout()
		{
			GridFormHelper.SaveGridLayout(this.GARRERIAMain, this.Name, this.grid);
		}

		protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
		{
			return new CustomizationForm(this, this.grid, this.treeList, ftsmain);
		}

		#endregion

		#region Records

		/// <summary>Ends the edit of the grid and of the business object.</summary>
		public virtual void EndEdit()
		{
			grid.ViewGrid.CloseEditor();
			grid.ViewGrid.UpdateCurrentRow();
			grid.EndEdit();
			if (_dataObject != null)
			{
				_dataObject.EndEdit();
			}
		}

		public virtual void NewRecord()
		{
			EndEdit();
			DataRow row = _dataObject.AddNew();
			FocusRow(row);
		}

		public virtual void CopyRecord()
		{
			EndEdit();
			DataRow source = grid.ViewGrid.GetFocusedDataRow();
			if (source == null)
			{
				return;
			}
			FocusRow(_dataObject.CopyRecord(source));
		}

		public virtual void DeleteRecord()
		{
			int[] handles = grid.ViewGrid.GetSelectedRows();
			if (handles == null || handles.Length == 0)
			{
				if (grid.ViewGrid.FocusedRowHandle < 0)
				{
					return;
				}
				handles = new int[] { grid.ViewGrid.FocusedRowHandle };
			}
			if (GARRERIAMessageBox.ShowYesNoMessage("Delete the selected rows?") != DialogResult.Yes)
			{
				return;
			}
			List<DataRow> rows = new List<DataRow>();
			foreach (int handle in handles)
			{
				DataRow row = grid.ViewGrid.GetDataRow(handle);
				if (row != null)
				{
					rows.Add(row);
				}
			}
			foreach (DataRow row in rows)
			{
				_dataObject.DeleteRow(row);
			}
			SetTextFooter();
		}

		/// <summary>Checks the required cells and the business rules, then saves through DataObject.UpdateData.</summary>
		public virtual void UpdateRecord()
		{
			EndEdit();
			if (!CheckGridRequire(grid))
			{
				return;
			}
			UpdateInfo();
			_dataObject.UpdateData();
			if (_isUpdateSummaryGrid)
			{
				grid.ViewGrid.UpdateSummary();
			}
			ShowToolBarMSG(string.Empty);
		}

		public virtual void UpdateAndClose()
		{
			UpdateRecord();
			if (!_dataObject.HasChanged())
			{
				CloseForm();
			}
		}

		/// <summary>Drops the unsaved changes of the rows.</summary>
		public virtual void RestoreRecord()
		{
			grid.ViewGrid.CancelUpdateCurrentRow();
			_dataObject.Restore();
			SetTextFooter();
		}

		public virtual void PrintRecord()
		{
			grid.ShowPrintPreview();
		}

		/// <summary>Fills fields that are not typed by the user (creator, dates ...) before a save.</summary>
		protected virtual void UpdateInfo()
		{
		}

		public virtual void CloseForm()
		{
			this.Close();
		}

		public virtual void ExpressionCalculation()
		{
		}

		public virtual void ShowAdd_Fast()
		{
			NewRecord();
		}

		public virtual void GridChanged()
		{
		}

		protected virtual void ImportExcel()
		{
		}

		protected virtual void Help()
		{
			ShowHelp();
		}

		/// <summary>F4 in the grid: the lookup of the focused cell.</summary>
		protected virtual void ProcessF4Key()
		{
			TextEdit edit = grid.ViewGrid.ActiveEditor as TextEdit;
			if (edit != null && grid.ViewGrid.FocusedColumn != null)
			{
				GridTextBoxLookup(grid, edit, grid.ViewGrid.FocusedRowHandle, grid.ViewGrid.FocusedColumn);
			}
		}

		/// <summary>
		/// Asks what to do with unsaved rows: Yes saves (YesChanged), No drops them (NoNotSave),
		/// Cancel stays (Cancel); NoChanged when nothing was changed.
		/// </summary>
		protected virtual ChangedStatus CheckChanged()
		{
			EndEdit();
			if (_dataObject == null || !_dataObject.HasChanged())
			{
				return ChangedStatus.NoChanged;
			}
			switch (GARRERIAMessageBox.ShowYesNoCancelMessage("Save the changes?"))
			{
				case DialogResult.Yes:
					UpdateRecord();
					return _dataObject.HasChanged() ? ChangedStatus.Cancel : ChangedStatus.YesChanged;
				case DialogResult.No:
					_dataObject.Restore();
					return ChangedStatus.NoNotSave;
				default:
					return ChangedStatus.Cancel;
			}
		}

		/// <summary>True when the form overrides GridValidatingCell.</summary>
		private bool ValidatesCells
		{
			get
			{
				System.Reflection.MethodInfo method = this.GetType().GetMethod("GridValidatingCell", new Type[] { typeof(GridView), typeof(BaseContainerValidateEditorEventArgs) });
				return method != null && method.DeclaringType != typeof(FrmDataEditList);
			}
		}

		public bool CheckGridRequire(GARRERIADataGrid datagrid)
		{
			return GridFormHelper.CheckGridRequire(this.GARRERIAMain, datagrid);
		}

		private void FocusRow(DataRow row)
		{
			if (row == null)
			{
				return;
			}
			for (int i = 0; i < grid.ViewGrid.RowCount; i++)
			{
				if (grid.ViewGrid.GetDataRow(i) == row)
				{
					grid.ViewGrid.FocusedRowHandle = i;
					break;
				}
			}
			grid.Focus();
		}

		#endregion

		#region Security

		public virtual void CheckSecurityBussiess(string dataaction)
		{
			if (_dataObject != null)
			{
				this.GARRERIAMain.SecurityManager.CheckSecurity(_dataObject.GARRERIAFunction, _dataObject.mMIRORIAFunction, dataaction, "");
			}
		}

		public virtual void AddListMIRORIAFunction()
		{
			if (_dataObject != null && _dataObject.mMIRORIAFunction != null)
			{
				listMIRORIAFunction = new List<MIRORIAFunction>();
				listMIRORIAFunction.Add(_dataObject.mMIRORIAFunction);
			}
		}

		#endregion

		#region Grid hooks

		public virtual void SetTextFooter()
		{
		}

		public virtual void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
		{
		}

		public virtual void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
		{
		}

		public virtual void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
		{
		}

		public virtual void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
		{
		}

		public virtual void GridComboChanged(int nrow, GridColumn ncol, object row)
		{
		}

		public virtual void GridCustomUnboundColumnData(GridView view, CustomColumnDataEventArgs e)
		{
		}

		public virtual void GridRowCellStyle(object sender, RowCellStyleEventArgs e)
		{
		}

		public virtual void FocusedNodeChanged(TreeListNode node)
		{
		}

		public bool ProcessLookupColumn(GARRERIADataGrid gr, BaseEdit textbox, string tablename, string condition, int nrow, GridColumn ncol,
			string[] srcFields = null, string[] dstFields = null)
		{
			return GridFormHelper.LookupColumn(this, gr, textbox, tablename, null, condition, nrow, ncol, srcFields, dstFields);
		}

		public bool ProcessLookupColumn(GARRERIADataGrid gr, BaseEdit textbox, string tablename, string fields, string condition, int nrow, GridColumn ncol,
			string[] srcFields = null, string[] dstFields = null)
		{
			return GridFormHelper.LookupColumn(this, gr, textbox, tablename, fields, condition, nrow, ncol, srcFields, dstFields);
		}

		public bool ProcessGridColumn(GARRERIADataGrid gr, BaseEdit textbox, string tablename, string condition, int nrow, GridColumn ncol,
			string[] srcFields = null, string[] dstFields = null)
		{
			return GridFormHelper.LookupColumn(this, gr, textbox, tablename, null, condition, nrow, ncol, srcFields, dstFields);
		}

		public bool ProcessGridColumn(GARRERIADataGrid gr, BaseEdit textbox, string tablename, string fields, string condition, int nrow, GridColumn ncol,
			string[] srcFields = null, string[] dstFields = null)
		{
			return GridFormHelper.LookupColumn(this, gr, textbox, tablename, fields, condition, nrow, ncol, srcFields, dstFields);
		}

		/// <summary>Lookup in a tree dictionary (parent/child table): same resolution as ProcessLookupColumn.</summary>
		public bool ProcessLookupColumnTree(GARRERIADataGrid gr, TextEdit textbox, string tablename, string condition, int nrow, GridColumn ncol,
			string[] srcFields = null, string[] dstFields = null)
		{
			return GridFormHelper.LookupColumn(this, gr, textbox, tablename, null, condition, nrow, ncol, srcFields, dstFields);
		}

		#endregion

		#region Messages and wait dialog

		public void ShowToolBarMSG(string message)
		{
			_toolBar.Message = message;
		}

		public void SetStatusMessage(string message, BorderStyles border)
		{
			_toolBar.Message = message;
		}

		public void WaitDialogShow()
		{
			WaitDialogShow(string.Empty, string.Empty, null, null);
		}

		public void WaitDialogShow(string caption)
		{
			WaitDialogShow(caption, string.Empty, null, null);
		}

		public void WaitDialogShow(string caption, string title)
		{
			WaitDialogShow(caption, title, null, null);
		}

		public void WaitDialogShow(string caption, string title, object minimum, object maximum)
		{
			WaitDialogHide();
			_waitDialog = new DevExpress.Utils.WaitDialogForm(caption, title);
		}

		public void WaitDialogSetCaption(string caption)
		{
			if (_waitDialog != null)
			{
				_waitDialog.SetCaption(caption);
			}
		}

		public void WaitDialogHide()
		{
			if (_waitDialog != null)
			{
				_waitDialog.Close();
				_waitDialog = null;
			}
		}

		#endregion

		#region Events

		private void ToolBar_Command(object sender, CommandEventArgs e)
		{
			try
			{
				switch (e.Name)
				{
					case "NEW":
						NewRecord();
						break;
					case "COPY":
						CopyRecord();
						break;
					case "DELETE":
						DeleteRecord();
						break;
					case "SAVE":
						UpdateRecord();
						break;
					case "SAVENEW":
						UpdateRecord();
						NewRecord();
						break;
					case "SAVECLOSE":
						UpdateAndClose();
						break;
					case "UNDO":
						RestoreRecord();
						break;
					case "REFRESH":
						if (CheckChanged() != ChangedStatus.Cancel)
						{
							LoadData();
							BindGrid();
						}
						break;
					case "FILTER":
						grid.ViewGrid.OptionsView.ShowAutoFilterRow = !grid.ViewGrid.OptionsView.ShowAutoFilterRow;
						break;
					case "PREVIOUS":
						grid.ViewGrid.MovePrev();
						break;
					case "NEXT":
						grid.ViewGrid.MoveNext();
						break;
					case "PRINT":
						PrintRecord();
						break;
					case "EXPORTTOEXCEL":
						string file = GridFormHelper.AskExcelFile(this, this.Text);
						if (file.Length > 0)
						{
							grid.ExportToXlsx(file);
						}
						break;
					case "IMPORTEXCEL":
						ImportExcel();
						break;
					case "EXPRESSIONCALCULATION":
						ExpressionCalculation();
						break;
					case "CONFIG":
						FormCustomization(new Point(0, 0), this.GARRERIAMain);
						break;
					case "HELP":
						Help();
						break;
					case "CLOSE":
						CloseForm();
						break;
				}
			}
			catch (GARRERIAException ex)
			{
				OnError(ex);
			}
			catch (Exception ex)
			{
				OnError(new GARRERIAException(ex));
			}
		}

		private void ViewGrid_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				GridValidatingCell(grid.ViewGrid, e);
				// A form that validates cells itself does its lookups there too.
				if (!ValidatesCells && e.Valid && grid.ViewGrid.FocusedColumn != null && grid.ViewGrid.FocusedColumn.ColumnEdit is RepositoryItemButtonEdit)
				{
					TextEdit edit = grid.ViewGrid.ActiveEditor as TextEdit;
					if (edit != null && edit.IsModified)
					{
						GridTextBoxLookup(grid, edit, grid.ViewGrid.FocusedRowHandle, grid.ViewGrid.FocusedColumn);
					}
				}
			}
			catch (GARRERIAException ex)
			{
				OnError(ex);
			}
			catch (Exception ex)
			{
				OnError(new GARRERIAException(ex));
			}
		}

		private void grid_TextBoxMultiLookup(object sender, TextBoxMultiLookupEventArgs e)
		{
			try
			{
				GridTextBoxLookup(grid, e.control, grid.ViewGrid.FocusedRowHandle, e.col);
			}
			catch (Exception ex)
			{
				OnError(ex as GARRERIAException ?? new GARRERIAException(ex));
			}
		}

		private void grid_ButtonClick(object sender, ButtonClickEventArgs e)
		{
			try
			{
				GridButtonClick(grid, e.Button, e.Row, e.Col);
			}
			catch (Exception ex)
			{
				OnError(ex as GARRERIAException ?? new GARRERIAException(ex));
			}
		}

		private void grid_GridComboChange(object sender, GridComboChangeEventArgs e)
		{
			try
			{
				GridComboChanged(e.row, e.col, e.control.Properties.GetDataSourceRowByKeyValue(e.control.EditValue));
			}
			catch (Exception ex)
			{
				OnError(ex as GARRERIAException ?? new GARRERIAException(ex));
			}
		}

		private void ViewGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (_showTextFooter)
			{
				SetTextFooter();
			}
		}

		private void ViewGrid_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
		{
			if (_showTextFooter)
			{
				SetTextFooter();
			}
		}

		private void ViewGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			GridChanged();
			if (_isUpdateSummaryGrid)
			{
				grid.ViewGrid.UpdateSummary();
			}
		}

		private void ViewGrid_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
		{
			GridColumnHeaderCustomDraw(e);
		}

		private void ViewGrid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			GridCustomUnboundColumnData(grid.ViewGrid, e);
		}

		private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			GridRowCellStyle(sender, e);
		}

		private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			try
			{
				GridFormHelper.FilterByNode(grid, treeList, e.Node, _relTreeListIdField, _relGridIdField, _parentRelGridIdField, _clearFilter);
				FocusedNodeChanged(e.Node);
			}
			catch (Exception ex)
			{
				OnError(ex as GARRERIAException ?? new GARRERIAException(ex));
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.groupGrid.BringToFront();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (_dataObject != null && CheckChanged() == ChangedStatus.Cancel)
			{
				e.Cancel = true;
				return;
			}
			base.OnClosing(e);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F4 && grid.ContainsFocus)
			{
				ProcessF4Key();
				return true;
			}
			if (keyData == (Keys.Control | Keys.S) && _allowSave)
			{
				ToolBar_Command(this, new CommandEventArgs("SAVE"));
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				WaitDialogHide();
			}
			base.Dispose(disposing);
		}

		#endregion

		private void InitializeComponent()
		{
			this._toolBar = new GARRERIAEditFormToolbar();
			this.groupTop = new GARRERIAShadowPanel();
			this.groupGrid = new GARRERIAShadowPanel();
			this.groupBox = new GARRERIAShadowPanel();
			this.grid = new GARRERIADataGrid();
			this.treeList = new GARRERIATreeList();
			this.split = new DevExpress.XtraEditors.SplitterControl();
			((ISupportInitialize)(this.groupTop)).BeginInit();
			((ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((ISupportInitialize)(this.groupBox)).BeginInit();
			((ISupportInitialize)(this.treeList)).BeginInit();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this._toolBar.Dock = DockStyle.Top;
			this._toolBar.Name = "toolbar";
			this._toolBar.TabIndex = 0;
			this._toolBar.EditVisible = BarItemVisibility.Never;
			this._toolBar.EditListVisible = BarItemVisibility.Never;
			this._toolBar.ChoiceVisible = BarItemVisibility.Never;
			this._toolBar.SwichViewVisible = BarItemVisibility.Never;
			this._toolBar.ChangeIDVisible = BarItemVisibility.Never;
			this._toolBar.OpenVisible = BarItemVisibility.Never;
			this._toolBar.DepositVisible = BarItemVisibility.Never;
			this._toolBar.CheckInVisible = BarItemVisibility.Never;
			this._toolBar.MoneyVisible = BarItemVisibility.Never;
			this._toolBar.UnequalVisible = BarItemVisibility.Never;
			this._toolBar.GoItemVisible = BarItemVisibility.Never;
			this._toolBar.SecVisible = BarItemVisibility.Never;
			this._toolBar.AddExpressionVisible = BarItemVisibility.Never;
			this._toolBar.ExpressionCalculationVisible = BarItemVisibility.Never;
			this._toolBar.Command += new EventHandler<CommandEventArgs>(this.ToolBar_Command);
			// 
			// groupTop
			// 
			this.groupTop.Dock = DockStyle.Top;
			this.groupTop.Name = "groupTop";
			this.groupTop.Height = 0;
			this.groupTop.TabIndex = 1;
			// 
			// treeList
			// 
			this.treeList.Dock = DockStyle.Left;
			this.treeList.Name = "treeList";
			this.treeList.Width = 220;
			this.treeList.Visible = false;
			// 
			// split
			// 
			this.split.Dock = DockStyle.Left;
			this.split.Name = "split";
			this.split.Width = 5;
			this.split.Visible = false;
			// 
			// grid
			// 
			this.grid.Dock = DockStyle.Fill;
			this.grid.Name = "grid";
			this.grid.TabIndex = 0;
			// 
			// groupGrid
			// 
			this.groupGrid.Controls.Add(this.grid);
			this.groupGrid.Controls.Add(this.split);
			this.groupGrid.Controls.Add(this.treeList);
			this.groupGrid.Dock = DockStyle.Fill;
			this.groupGrid.Name = "groupGrid";
			this.groupGrid.TabIndex = 2;
			// 
			// groupBox
			// 
			this.groupBox.Dock = DockStyle.Bottom;
			this.groupBox.Name = "groupBox";
			this.groupBox.Height = 0;
			this.groupBox.TabIndex = 3;
			// 
			// FrmDataEditList
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(800, 500);
			this.Controls.Add(this.groupGrid);
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.groupTop);
			this.Controls.Add(this._toolBar);
			this.KeyPreview = true;
			this.Name = "FrmDataEditList";
			((ISupportInitialize)(this.groupTop)).EndInit();
			((ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((ISupportInitialize)(this.groupBox)).EndInit();
			((ISupportInitialize)(this.treeList)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
