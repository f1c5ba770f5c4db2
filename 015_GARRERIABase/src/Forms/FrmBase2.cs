using System;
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
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Transaction (voucher) form: a header bound to the first object of ObjectManager and its lines
	/// in the grid. The derived form loads the manager (LoadData), binds the header and the grid and
	/// then shows a new or the last record. New, Edit, Save, Delete and the record navigation go
	/// through the manager; after a save or a delete RefreshList tells the open listing.
	/// </summary>
	public class FrmBase2 : GARRERIAForm
	{
		#region Fields

		protected GARRERIAEditFormToolbar toolbar;
		protected GARRERIAShadowPanel palExtTop;
		protected GARRERIAShadowPanel groupHeader;
		protected GARRERIAShadowPanel palMain;
		/// <summary>The fill panel of palMain that holds groupGrid (derived designers size and colour it).</summary>
		protected GARRERIAShadowPanel palFill;
		protected GARRERIAShadowPanel groupGrid;
		protected GARRERIAShadowPanel palRight;
		protected GARRERIAShadowPanel groupBottom;
		protected GARRERIAShadowPanel groupBottom0;
		protected DevExpress.XtraEditors.SplitterControl split;
		protected GARRERIADataGrid grid;
		protected PopupMenu GridContextMenu;
		protected FrmTranPrint mFrmTranPrint;
		protected bool useHoldFormFindWhenOpen;

		private ManagerBase _objectManager;
		private string _tranId = string.Empty;
		private DataMode _mode = DataMode.READ;
		private FrmBase2Listing _formFind;
		private Control _focusControl;
		private bool _dialog;
		private bool _allowNew = true;
		private bool _allowEdit = true;
		private bool _allowDelete = true;
		private bool _gridConfigured;

		public event RefreshListHandler RefreshList;

		#endregion

		#region Constructors

		public FrmBase2()
		{
			InitializeComponent();
		}

		public FrmBase2(GARRERIAMain ftsmain, bool dialog = false)
			: base(ftsmain)
		{
			_dialog = dialog;
			InitializeComponent();
			if (_dialog)
			{
				this.StartPosition = FormStartPosition.CenterScreen;
				this.ShowInTaskbar = false;
			}
		}

		#endregion

		#region Properties

		public ManagerBase ObjectManager
		{
			get { return _objectManager; }
			set { _objectManager = value; }
		}

		public GARRERIADataGrid Grid
		{
			get { return grid; }
		}

		public GridView ViewGrid
		{
			get { return grid.ViewGrid; }
		}

		public GARRERIAEditFormToolbar ToolBar
		{
			get { return toolbar; }
		}

		public string TranId
		{
			get { return _tranId; }
			set { _tranId = value; }
		}

		/// <summary>NEW while a new record is typed, EDIT while one is changed, READ otherwise.</summary>
		public DataMode Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}

		/// <summary>The listing the form's Find command opens.</summary>
		public FrmBase2Listing FormFind
		{
			get { return _formFind; }
			set { _formFind = value; }
		}

		public Control FocusControl
		{
			get { return _focusControl; }
			set { _focusControl = value; }
		}

		public bool AllowNew
		{
			get { return _allowNew; }
			set { _allowNew = value; }
		}

		public bool AllowEdit
		{
			get { return _allowEdit; }
			set { _allowEdit = value; }
		}

		public bool AllowDelete
		{
			get { return _allowDelete; }
			set { _allowDelete = value; }
		}

		public bool ShowContextMenu
		{
			get { return grid.ContextMenuStrip != null; }
			set
			{
				if (!value)
				{
					grid.ContextMenuStrip = null;
				}
			}
		}

		#endregion

		#region Load and bind

		public virtual void LoadData()
		{
		}

		/// <summary>Binds the header controls to the manager's first object.</summary>
		public virtual void BindHeaderControls()
		{
		}

		public virtual void BindGrid()
		{
		}

		public virtual void SetControls()
		{
		}

		public virtual void LoadDm(string tablename)
		{
			_objectManager.LoadDm(tablename);
		}

		public virtual void ConfigForm()
		{
		}

		/// <summary>The grid's right-click menu: new, insert, copy and delete line.</summary>
		public void LoadContextMenu()
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add("New line", null, delegate { RunCommand(NewDetailCommand); });
			menu.Items.Add("Insert line", null, delegate { RunCommand(delegate { InsertDetail(); }); });
			menu.Items.Add("Copy line", null, delegate { RunCommand(CopyDetail); });
			menu.Items.Add("Delete line", null, delegate { RunCommand(DeleteDetail); });
			grid.ContextMenuStrip = menu;
			if (GridContextMenu == null)
			{
				GridContextMenu = new PopupMenu();
			}
		}

		private void NewDetailCommand()
		{
			NewDetail();
		}

		protected virtual void ConfigGrid()
		{
			grid.ViewGrid.OptionsView.ShowFooter = true;
			if (_gridConfigured)
			{
				return;
			}
			_gridConfigured = true;
			grid.ViewGrid.ValidatingEditor += new BaseContainerValidateEditorEventHandler(ViewGrid_ValidatingEditor);
			grid.ViewGrid.FocusedRowChanged += new FocusedRowChangedEventHandler(ViewGrid_FocusedRowChanged);
			grid.ViewGrid.FocusedColumnChanged += new FocusedColumnChangedEventHandler(ViewGrid_FocusedColumnChanged);
			grid.ViewGrid.CellValueChanged += new CellValueChangedEventHandler(ViewGrid_CellValueChanged);
			grid.ViewGrid.CustomUnboundColumnData += new CustomColumnDataEventHandler(ViewGrid_CustomUnboundColumnData);
			grid.TextBoxMultiLookup += new TextBoxMultiLookupEventHandler(grid_TextBoxMultiLookup);
			grid.ButtonClick += new ButtonClickEventHandler(grid_ButtonClick);
			grid.CheckBoxChanged += new CheckBoxChangedEventHandler(grid_CheckBoxChanged);
			grid.NumbericValueChanging += new NumbericValueChangingEventHandler(grid_NumbericValueChanging);
			ConfigGridOther();
		}

		protected virtual void ConfigGridOther()
		{
		}

		public virtual void CheckSecurityBussiess(string dataaction)
		{
			this.GARRERIAMain.SecurityManager.CheckSecurity(_objectManager.GARRERIAFunction, _objectManager.mMIRORIAFunction, dataaction, "");
		}

		#endregion

		#region Layout

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			toolbar.LoadLayout(ftsmain);
			LayoutGrid();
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
			return new CustomizationForm(this, this.grid, ftsmain);
		}

		/// <summary>Gives the controls under container tab indexes in reading order (top to bottom, left to right).</summary>
		public void SetTabIndex(Control container)
		{
			System.Collections.Generic.List<Control> controls = new System.Collections.Generic.List<Control>();
			foreach (Control c in container.Controls)
			{
				controls.Add(c);
			}
			controls.Sort(delegate(Control a, Control b)
			{
				int cmp = a.Top.CompareTo(b.Top);
				return cmp != 0 ? cmp : a.Left.CompareTo(b.Left);
			});
			for (int i = 0; i < controls.Count; i++)
			{
				controls[i].TabIndex = i;
				if (controls[i].HasChildren && !(controls[i] is IRequire) && !(controls[i] is IHelpField))
				{
					SetTabIndex(controls[i]);
				}
			}
		}

		/// <summary>True when control and all its parents are shown.</summary>
		public bool IsVisible(Control control)
		{
			for (Control c = control; c != null && c != this; c = c.Parent)
			{
				if (!c.Visible)
				{
					return false;
				}
			}
			return true;
		}

		protected virtual void ShowConfigForm()
		{
		}

		protected virtual void ShowCalculationForm()
		{
		}

		protected virtual void ShowOptionForm()
		{
		}

		#endregion

		#region Records

		/// <summary>Enables the header and the grid for NEW and EDIT and the commands for the mode.</summary>
		public virtual void UpdateInfo()
		{
			bool editing = _mode == DataMode.NEW || _mode == DataMode.EDIT;
			groupHeader.Enabled = editing;
			palExtTop.Enabled = editing;
			grid.ViewGrid.OptionsBehavior.Editable = editing;
			toolbar.NewEnable = _allowNew && !editing;
			toolbar.EditEnable = _allowEdit && !editing && HasRecord;
			toolbar.CopyEnable = _allowNew && !editing && HasRecord;
			toolbar.DeleteEnable = _allowDelete && !editing && HasRecord;
			toolbar.SaveEnable = editing;
			toolbar.SaveNewEnable = editing;
			toolbar.SaveCloseEnable = editing;
			toolbar.UndoEnable = editing;
			toolbar.PreviousEnable = !editing;
			toolbar.NextEnable = !editing;
			toolbar.PrintEnable = !editing && HasRecord;
			UpdateBottom();
		}

		private bool HasRecord
		{
			get
			{
				return _objectManager != null && _objectManager.ObjectList.Count > 0 && _objectManager.ObjectList[0].DataTable.Rows.Count > 0;
			}
		}

		/// <summary>Refreshes the totals and the bottom panels from the lines.</summary>
		public virtual void UpdateBottom()
		{
		}

		public virtual void NewRecord()
		{
			if (CheckChanged() == ChangedStatus.Cancel)
			{
				return;
			}
			_objectManager.AddNewData();
			_mode = DataMode.NEW;
			UpdateInfo();
			if (_focusControl != null)
			{
				_focusControl.Focus();
			}
		}

		public virtual void EditRecord()
		{
			if (!HasRecord)
			{
				return;
			}
			_mode = DataMode.EDIT;
			UpdateInfo();
			if (_focusControl != null)
			{
				_focusControl.Focus();
			}
		}

		public virtual void CopyRecord()
		{
			if (!HasRecord)
			{
				return;
			}
			_objectManager.CopyRecord();
			_mode = DataMode.NEW;
			UpdateInfo();
		}

		/// <summary>Saves the header and the lines through the manager and tells the listing.</summary>
		public virtual void UpdateRecord()
		{
			EndEdit();
			_objectManager.RemoveEmptyRows();
			bool isnew = _mode == DataMode.NEW;
			_objectManager.UpdateData();
			_mode = DataMode.READ;
			UpdateInfo();
			OnRefreshList(isnew ? TranActions.New : TranActions.Update);
		}

		public virtual void DeleteRecord()
		{
			if (!HasRecord)
			{
				return;
			}
			if (GARRERIAMessageBox.ShowYesNoMessage("Delete this voucher?") != DialogResult.Yes)
			{
				return;
			}
			object key = CurrentKey;
			_objectManager.DeleteData();
			_mode = DataMode.READ;
			OnRefreshList(TranActions.Delete, key);
			_objectManager.NextRecord();
			UpdateInfo();
		}

		/// <summary>Drops the changes: a new record is cleared, an edited one is read again.</summary>
		public virtual void RestoreRecord()
		{
			object key = _mode == DataMode.NEW ? null : CurrentKey;
			_objectManager.RestoreData();
			if (key != null)
			{
				_objectManager.LoadRecordWithPrkey(key);
			}
			else
			{
				_objectManager.ClearData();
			}
			_mode = DataMode.READ;
			UpdateInfo();
		}

		public virtual void FirstRecord()
		{
			if (CheckChanged() == ChangedStatus.Cancel)
			{
				return;
			}
			_objectManager.FirstRecord();
			_mode = DataMode.READ;
			UpdateInfo();
		}

		public virtual void NextRecord()
		{
			if (CheckChanged() == ChangedStatus.Cancel)
			{
				return;
			}
			_objectManager.NextRecord();
			_mode = DataMode.READ;
			UpdateInfo();
		}

		public virtual void PreviousRecord()
		{
			if (CheckChanged() == ChangedStatus.Cancel)
			{
				return;
			}
			_objectManager.PreviousRecord();
			_mode = DataMode.READ;
			UpdateInfo();
		}

		/// <summary>Opens the listing (FormFind) to pick a voucher.</summary>
		public virtual void LoadFormFind()
		{
		}

		public virtual void PrintRecord()
		{
		}

		public virtual void EndEdit()
		{
			this.Validate();
			grid.ViewGrid.CloseEditor();
			grid.ViewGrid.UpdateCurrentRow();
			if (_objectManager != null)
			{
				this.BindingContext[_objectManager.DataSet, _objectManager.ObjectList[0].TableName].EndCurrentEdit();
				_objectManager.EndEdit();
			}
		}

		public virtual void EndScreenEdit()
		{
			EndEdit();
		}

		/// <summary>
		/// While a record is typed or changed: Yes saves (YesChanged), No drops the changes
		/// (NoNotSave), Cancel stays (Cancel); NoChanged otherwise.
		/// </summary>
		public virtual ChangedStatus CheckChanged()
		{
			if (_objectManager == null || (_mode != DataMode.NEW && _mode != DataMode.EDIT))
			{
				return ChangedStatus.NoChanged;
			}
			EndEdit();
			if (!_objectManager.HasChanged())
			{
				return ChangedStatus.NoChanged;
			}
			switch (GARRERIAMessageBox.ShowYesNoCancelMessage("Save the changes?"))
			{
				case DialogResult.Yes:
					UpdateRecord();
					return ChangedStatus.YesChanged;
				case DialogResult.No:
					RestoreRecord();
					return ChangedStatus.NoNotSave;
				default:
					return ChangedStatus.Cancel;
			}
		}

		private object CurrentKey
		{
			get
			{
				ObjectBase master = _objectManager.ObjectList[0];
				return master.DataTable.Rows.Count > 0 ? master.DataTable.Rows[0][master.IdField] : null;
			}
		}

		protected void OnRefreshList(TranActions action)
		{
			OnRefreshList(action, CurrentKey);
		}

		private void OnRefreshList(TranActions action, object key)
		{
			if (RefreshList != null)
			{
				RefreshList(this, new RefreshListEventArgs(_objectManager, key, action));
			}
		}

		#endregion

		#region Lines

		/// <summary>Adds a line (to the manager's second object) and focuses it.</summary>
		public virtual DataRow NewDetail()
		{
			EndEdit();
			DataRow row = _objectManager.AddNewDetail(1);
			FocusRow(row);
			return row;
		}

		/// <summary>Inserts a line before the focused one.</summary>
		public virtual DataRow InsertDetail()
		{
			EndEdit();
			int pos = Math.Max(0, grid.ViewGrid.GetDataSourceRowIndex(grid.ViewGrid.FocusedRowHandle));
			DataRow row = _objectManager.InsertDetail(1, pos);
			FocusRow(row);
			return row;
		}

		public virtual void CopyDetail()
		{
			EndEdit();
			DataRow source = grid.ViewGrid.GetFocusedDataRow();
			if (source != null)
			{
				FocusRow(_objectManager.AddNewDetail(1, source));
			}
		}

		public virtual void DeleteDetail()
		{
			DataRow row = grid.ViewGrid.GetFocusedDataRow();
			if (row != null)
			{
				row.Delete();
				UpdateBottom();
			}
		}

		/// <summary>Called with the line just left; forms drop it there when it stayed empty.</summary>
		protected virtual void RemoveRow(int prerowhandle)
		{
		}

		private void FocusRow(DataRow row)
		{
			for (int i = 0; row != null && i < grid.ViewGrid.RowCount; i++)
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

		#region Grid hooks

		public virtual void SetTextFooter()
		{
		}

		public virtual void GridChanged()
		{
		}

		public virtual void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
		{
		}

		public virtual void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
		{
		}

		public virtual void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
		{
		}

		public virtual void GridCheckBoxChanged(GARRERIADataGrid checkgrid, GridCheckBoxChangeEventArgs e)
		{
		}

		public virtual void GridNumberValidating(GARRERIADataGrid numbergrid, GridNumbericValueChangingEventArgs e)
		{
		}

		public virtual void GridCustomUnboundColumnData(GridView view, CustomColumnDataEventArgs e)
		{
		}

		/// <summary>True when the cell's value deserves a warning to the user.</summary>
		public virtual bool CellWarning(CurrentCellInfo cellinfo)
		{
			return false;
		}

		public virtual void CheckIn()
		{
		}

		public virtual void Deposit()
		{
		}

		public virtual void ReleaseFormLedger()
		{
		}

		public virtual void ConvertTransaction()
		{
		}

		public virtual void BulkConvertTransaction()
		{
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

		/// <summary>As the lookup above; with allowEmpty false an empty value is refused instead of clearing the cell.</summary>
		public bool ProcessLookupColumn(GARRERIADataGrid gr, BaseEdit textbox, string tablename, string condition, int nrow, GridColumn ncol,
			string[] srcFields, string[] dstFields, bool allowEmpty)
		{
			if (!allowEmpty && (textbox.EditValue == null || textbox.EditValue.ToString().Trim().Length == 0))
			{
				return false;
			}
			return GridFormHelper.LookupColumn(this, gr, textbox, tablename, null, condition, nrow, ncol, srcFields, dstFields);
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

		public bool ProcessLookupColumnTree(GARRERIADataGrid gr, TextEdit textbox, string tablename, string condition, int nrow, GridColumn ncol,
			string[] srcFields = null, string[] dstFields = null)
		{
			return GridFormHelper.LookupColumn(this, gr, textbox, tablename, null, condition, nrow, ncol, srcFields, dstFields);
		}

		protected static DataRow GetRowByID(GARRERIAMain ftsmain, string tablename, string idfield, object idvalue)
		{
			return ObjectBase.GetRowByID(ftsmain, tablename, idfield, idvalue);
		}

		#endregion

		#region Events

		private void RunCommand(MethodInvoker command)
		{
			try
			{
				command();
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

		private void ToolBar_Command(object sender, CommandEventArgs e)
		{
			switch (e.Name)
			{
				case "NEW":
					RunCommand(NewRecord);
					break;
				case "EDIT":
					RunCommand(EditRecord);
					break;
				case "COPY":
					RunCommand(CopyRecord);
					break;
				case "DELETE":
					RunCommand(DeleteRecord);
					break;
				case "SAVE":
					RunCommand(UpdateRecord);
					break;
				case "SAVENEW":
					RunCommand(delegate { UpdateRecord(); NewRecord(); });
					break;
				case "SAVECLOSE":
					RunCommand(delegate { UpdateRecord(); this.Close(); });
					break;
				case "UNDO":
					RunCommand(RestoreRecord);
					break;
				case "PREVIOUS":
					RunCommand(PreviousRecord);
					break;
				case "NEXT":
					RunCommand(NextRecord);
					break;
				case "FILTER":
					RunCommand(LoadFormFind);
					break;
				case "PRINT":
					RunCommand(PrintRecord);
					break;
				case "CONFIG":
					RunCommand(ShowConfigForm);
					break;
				case "ADDEXPRESSION":
					RunCommand(ShowCalculationForm);
					break;
				case "DEPOSIT":
					RunCommand(Deposit);
					break;
				case "CHECKIN":
					RunCommand(CheckIn);
					break;
				case "HELP":
					RunCommand(ShowHelp);
					break;
				case "CLOSE":
					this.Close();
					break;
			}
		}

		private void ViewGrid_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			RunCommand(delegate { GridValidatingCell(grid.ViewGrid, e); });
		}

		private void grid_TextBoxMultiLookup(object sender, TextBoxMultiLookupEventArgs e)
		{
			RunCommand(delegate { GridTextBoxLookup(grid, e.control, grid.ViewGrid.FocusedRowHandle, e.col); });
		}

		private void grid_ButtonClick(object sender, ButtonClickEventArgs e)
		{
			RunCommand(delegate { GridButtonClick(grid, e.Button, e.Row, e.Col); });
		}

		private void grid_CheckBoxChanged(object sender, GridCheckBoxChangeEventArgs e)
		{
			RunCommand(delegate { GridCheckBoxChanged(grid, e); });
		}

		private void grid_NumbericValueChanging(object sender, GridNumbericValueChangingEventArgs e)
		{
			RunCommand(delegate { GridNumberValidating(grid, e); });
		}

		private void ViewGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			RunCommand(delegate
			{
				if (e.PrevFocusedRowHandle >= 0)
				{
					RemoveRow(e.PrevFocusedRowHandle);
				}
				SetTextFooter();
			});
		}

		private void ViewGrid_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
		{
			RunCommand(SetTextFooter);
		}

		private void ViewGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			RunCommand(delegate { GridChanged(); UpdateBottom(); });
		}

		private void ViewGrid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			GridCustomUnboundColumnData(grid.ViewGrid, e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.palMain.BringToFront();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (CheckChanged() == ChangedStatus.Cancel)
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
				RunCommand(ProcessF4Key);
				return true;
			}
			if (keyData == (Keys.Control | Keys.S) && (_mode == DataMode.NEW || _mode == DataMode.EDIT))
			{
				RunCommand(UpdateRecord);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion

		private void InitializeComponent()
		{
			this.toolbar = new GARRERIAEditFormToolbar();
			this.palExtTop = new GARRERIAShadowPanel();
			this.groupHeader = new GARRERIAShadowPanel();
			this.palMain = new GARRERIAShadowPanel();
			this.palFill = new GARRERIAShadowPanel();
			this.groupGrid = new GARRERIAShadowPanel();
			this.palRight = new GARRERIAShadowPanel();
			this.groupBottom = new GARRERIAShadowPanel();
			this.groupBottom0 = new GARRERIAShadowPanel();
			this.split = new DevExpress.XtraEditors.SplitterControl();
			this.grid = new GARRERIADataGrid();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar: voucher commands
			// 
			this.toolbar.Dock = DockStyle.Top;
			this.toolbar.Name = "toolbar";
			this.toolbar.EditListVisible = BarItemVisibility.Never;
			this.toolbar.ChoiceVisible = BarItemVisibility.Never;
			this.toolbar.SwichViewVisible = BarItemVisibility.Never;
			this.toolbar.ChangeIDVisible = BarItemVisibility.Never;
			this.toolbar.OpenVisible = BarItemVisibility.Never;
			this.toolbar.DepositVisible = BarItemVisibility.Never;
			this.toolbar.CheckInVisible = BarItemVisibility.Never;
			this.toolbar.MoneyVisible = BarItemVisibility.Never;
			this.toolbar.UnequalVisible = BarItemVisibility.Never;
			this.toolbar.GoItemVisible = BarItemVisibility.Never;
			this.toolbar.SecVisible = BarItemVisibility.Never;
			this.toolbar.ExportExcelVisible = BarItemVisibility.Never;
			this.toolbar.ImportExcelVisible = BarItemVisibility.Never;
			this.toolbar.ExpressionCalculationVisible = BarItemVisibility.Never;
			this.toolbar.RefreshVisible = BarItemVisibility.Never;
			this.toolbar.Command += new EventHandler<CommandEventArgs>(this.ToolBar_Command);
			// 
			// palExtTop, groupHeader
			// 
			this.palExtTop.Dock = DockStyle.Top;
			this.palExtTop.Height = 0;
			this.palExtTop.Name = "palExtTop";
			this.groupHeader.Dock = DockStyle.Top;
			this.groupHeader.Height = 100;
			this.groupHeader.Name = "groupHeader";
			// 
			// grid in groupGrid, palRight beside it
			// 
			this.grid.Dock = DockStyle.Fill;
			this.grid.Name = "grid";
			this.groupGrid.Controls.Add(this.grid);
			this.groupGrid.Dock = DockStyle.Fill;
			this.groupGrid.Name = "groupGrid";
			this.palRight.Dock = DockStyle.Right;
			this.palRight.Width = 0;
			this.palRight.Name = "palRight";
			this.split.Dock = DockStyle.Right;
			this.split.Width = 0;
			this.split.Name = "split";
			this.palFill.Controls.Add(this.groupGrid);
			this.palFill.Dock = DockStyle.Fill;
			this.palFill.Name = "palFill";
			this.palMain.Controls.Add(this.palFill);
			this.palMain.Controls.Add(this.split);
			this.palMain.Controls.Add(this.palRight);
			this.palMain.Dock = DockStyle.Fill;
			this.palMain.Name = "palMain";
			// 
			// groupBottom0, groupBottom
			// 
			this.groupBottom0.Dock = DockStyle.Bottom;
			this.groupBottom0.Height = 0;
			this.groupBottom0.Name = "groupBottom0";
			this.groupBottom.Dock = DockStyle.Bottom;
			this.groupBottom.Height = 60;
			this.groupBottom.Name = "groupBottom";
			// 
			// FrmBase2
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(900, 600);
			this.Controls.Add(this.palMain);
			this.Controls.Add(this.groupBottom0);
			this.Controls.Add(this.groupBottom);
			this.Controls.Add(this.groupHeader);
			this.Controls.Add(this.palExtTop);
			this.Controls.Add(this.toolbar);
			this.KeyPreview = true;
			this.Name = "FrmBase2";
			((ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
