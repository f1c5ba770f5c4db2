using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Read-only list of the rows of one business object (DataObject, loaded by LoadData from the
	/// constructor and shown by the form's BindGrid). New, Edit and Delete open the edit form the
	/// derived class builds in GetfrmDataEditDetail; the edit form reports saved and deleted rows
	/// back through UpdateChangeRecord and UpdateDeletedRecord. Opened with a DataSet and a value
	/// (Mode = SELECT) it is a picker: Choose closes it with the row in RetRow.
	/// </summary>
	public class FrmDataList : GARRERIAForm
	{
		#region Fields

		protected GARRERIAShadowPanel palMain;
		protected GARRERIAShadowPanel palBottom;
		protected GARRERIAShadowPanel palRight;
		protected DevExpress.XtraEditors.SplitterControl split;
		protected DevExpress.XtraEditors.SplitterControl splitRight;
		protected GARRERIADataGrid grid;
		protected GARRERIATreeList treeList;
		protected GARRERIAEditFormToolbar toolbar;
		protected GARRERIAForm frmDataEditDetail;

		private ObjectBase _dataObject;
		private DataSet _dataSet;
		private DataSet _oldDataSet;
		private string _tableName = string.Empty;
		private string _condition = string.Empty;
		private string _filterValue = string.Empty;
		private bool _allowEmpty;
		private bool _dialog;
		private ListMode _mode = ListMode.LIST;
		private DataRow _retRow;
		private List<DataRow> _retRowList;
		private bool _showTreeList;
		private bool _clearFilter = true;
		private bool _dataChanged;
		private bool _allowNew = true;
		private bool _allowEdit = true;
		private bool _allowDelete = true;
		private bool _allowCopy = true;
		private bool _allowShowNote;
		private string _relTreeListIdField = string.Empty;
		private string _relGridIdField = string.Empty;
		private string _parentRelGridIdField = string.Empty;
		private Label lblStatus;
		private bool _gridConfigured;

		#endregion

		#region Constructors

		public FrmDataList()
		{
			InitializeComponent();
		}

		public FrmDataList(GARRERIAMain ftsmain, string tablename)
			: this(ftsmain, tablename, false)
		{
		}

		public FrmDataList(GARRERIAMain ftsmain, string tablename, bool isdlg)
			: this(ftsmain, tablename, isdlg, false)
		{
		}

		public FrmDataList(GARRERIAMain ftsmain, string tablename, bool isdlg, bool showtreelist)
			: base(ftsmain)
		{
			_tableName = tablename;
			_dialog = isdlg;
			InitializeComponent();
			this.ShowTreeList = showtreelist;
			StartForm();
		}

		public FrmDataList(GARRERIAMain ftsmain, string tablename, string condition)
			: base(ftsmain)
		{
			_tableName = tablename;
			_condition = condition;
			InitializeComponent();
			StartForm();
		}

		public FrmDataList(GARRERIAMain ftsmain, DataTable table)
			: base(ftsmain)
		{
			_tableName = table.TableName;
			_dataSet = table.DataSet;
			InitializeComponent();
			StartForm();
		}

		/// <summary>Picker: lists tablename of ds (filtered by condition) and focuses the row starting with val.</summary>
		public FrmDataList(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain)
		{
			_mode = ListMode.SELECT;
			_dialog = true;
			_dataSet = ds;
			_oldDataSet = ds;
			_tableName = tablename;
			_condition = condition;
			_filterValue = val;
			_allowEmpty = allowempty;
			InitializeComponent();
			StartForm();
		}

		private void StartForm()
		{
			if (_dialog)
			{
				this.StartPosition = FormStartPosition.CenterScreen;
				this.ShowInTaskbar = false;
			}
			bool select = _mode == ListMode.SELECT;
			toolbar.ChoiceVisible = select ? BarItemVisibility.Always : BarItemVisibility.Never;
			try
			{
				LoadData();
			}
			catch (Exception)
			{
				// LoadData needs the derived constructor's arguments: the form loads again itself.
				_dataObject = null;
			}
		}

		#endregion

		#region Properties

		public ObjectBase DataObject
		{
			get { return _dataObject; }
			set { _dataObject = value; }
		}

		protected ObjectBase dataObject
		{
			get { return _dataObject; }
			set { _dataObject = value; }
		}

		protected GARRERIAMain ftsmain
		{
			get { return this.GARRERIAMain; }
		}

		/// <summary>Set when the program works as a client of the central server.</summary>
		public static bool IsClient;

		public GARRERIADataGrid Grid
		{
			get { return grid; }
		}

		public GARRERIATreeList TreeList
		{
			get { return treeList; }
		}

		public GARRERIAEditFormToolbar ToolBar
		{
			get { return toolbar; }
		}

		public GARRERIAForm FormDataEditDetail
		{
			get { return frmDataEditDetail; }
			set { frmDataEditDetail = value; }
		}

		public string TableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}

		public string Condition
		{
			get { return _condition; }
			set { _condition = value; }
		}

		/// <summary>The DataSet handed in by a picker's caller; the business object loads into it.</summary>
		public DataSet DataSet
		{
			get { return _dataSet; }
			set { _dataSet = value; }
		}

		public DataSet OldDataSet
		{
			get { return _oldDataSet; }
		}

		public string FilterValue
		{
			get { return _filterValue; }
			set { _filterValue = value; }
		}

		public bool AllowEmpty
		{
			get { return _allowEmpty; }
		}

		public ListMode Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}

		/// <summary>The row chosen in a picker.</summary>
		public DataRow RetRow
		{
			get { return _retRow; }
			set { _retRow = value; }
		}

		public List<DataRow> RetRowList
		{
			get { return _retRowList; }
			set { _retRowList = value; }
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

		/// <summary>Set when rows were changed through the list, so the caller reloads its lookups.</summary>
		public bool DataChanged
		{
			get { return _dataChanged; }
			set { _dataChanged = value; }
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
			set { _allowEdit = value; ConfigAction(); }
		}

		public bool AllowDelete
		{
			get { return _allowDelete; }
			set { _allowDelete = value; ConfigAction(); }
		}

		public bool AllowCopy
		{
			get { return _allowCopy; }
			set { _allowCopy = value; }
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

		public virtual void BindGrid()
		{
		}

		public virtual void BindTreeList()
		{
		}

		/// <summary>Read-only grid; double-click or Enter opens the row (or chooses it in a picker).</summary>
		protected virtual void ConfigGrid()
		{
			if (_dataObject == null)
			{
				LoadData();
				BindGrid();
			}
			grid.ViewGrid.OptionsBehavior.Editable = false;
			grid.ViewGrid.OptionsView.ShowFooter = true;
			if (_gridConfigured)
			{
				return;
			}
			_gridConfigured = true;
			grid.ViewGrid.FocusedRowChanged += new FocusedRowChangedEventHandler(ViewGrid_FocusedRowChanged);
			grid.ViewGrid.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(ViewGrid_CustomDrawColumnHeader);
			grid.ChooseRow += new SelectRowEventHandler(grid_ChooseRow);
			grid.ButtonClick += new ButtonClickEventHandler(grid_ButtonClick);
			if (_mode == ListMode.SELECT && !string.IsNullOrEmpty(_filterValue))
			{
				FocusValue(_filterValue);
			}
			else if (grid.ViewGrid.RowCount > 0)
			{
				grid.ViewGrid.FocusedRowHandle = 0;
			}
		}

		public virtual void ConfigTreeList()
		{
			treeList.OptionsBehavior.Editable = false;
			treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList_FocusedNodeChanged);
		}

		/// <summary>Enables New, Edit and Delete from the Allow* flags.</summary>
		protected virtual void ConfigAction()
		{
			if (toolbar == null)
			{
				return;
			}
			toolbar.NewEnable = _allowNew;
			toolbar.EditEnable = _allowEdit;
			toolbar.DeleteEnable = _allowDelete;
		}

		public virtual void CheckSecurityBussiess(string dataaction)
		{
			if (_dataObject != null)
			{
				this.GARRERIAMain.SecurityManager.CheckSecurity(_dataObject.GARRERIAFunction, _dataObject.mMIRORIAFunction, dataaction, "");
			}
		}

		private void FocusValue(string value)
		{
			string field = _dataObject != null ? _dataObject.IdField : string.Empty;
			if (string.IsNullOrEmpty(field))
			{
				return;
			}
			for (int i = 0; i < grid.ViewGrid.RowCount; i++)
			{
				object cell = grid.ViewGrid.GetRowCellValue(i, field);
				if (cell != null && cell.ToString().StartsWith(value, StringComparison.OrdinalIgnoreCase))
				{
					grid.ViewGrid.FocusedRowHandle = i;
					return;
				}
			}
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
			return new CustomizationForm(this, this.grid, this.treeList, ftsmain);
		}

		public virtual void CreateStatusBar()
		{
			if (lblStatus == null)
			{
				lblStatus = new Label();
				lblStatus.Dock = DockStyle.Bottom;
				lblStatus.Height = 18;
				this.Controls.Add(lblStatus);
			}
		}

		public void SetStatusMessage(string message, BorderStyles border)
		{
			CreateStatusBar();
			lblStatus.Text = message;
		}

		public virtual void ConfigShowNote(string nameForm)
		{
		}

		public virtual void ShowNote(string nameForm)
		{
		}

		public virtual void ChangeView()
		{
		}

		#endregion

		#region Records

		/// <summary>Builds the edit form of the record into frmDataEditDetail.</summary>
		public virtual void GetfrmDataEditDetail(bool isnew, object id)
		{
		}

		public virtual void GetfrmDataEditDetail(bool isnew, object id, object other)
		{
			GetfrmDataEditDetail(isnew, id);
		}

		/// <summary>Opens the edit form for a new record or for the focused one.</summary>
		public virtual void ShowFormEditor(bool isnew)
		{
			object id = null;
			if (!isnew)
			{
				DataRow row = grid.ViewGrid.GetFocusedDataRow();
				if (row == null)
				{
					return;
				}
				id = row[_dataObject.IdField];
			}
			frmDataEditDetail = null;
			GetfrmDataEditDetail(isnew, id);
			if (frmDataEditDetail != null)
			{
				frmDataEditDetail.ShowDialog(this);
			}
		}

		/// <summary>Opens the dictionary's edit-list form (GetFrmDicEditList) and reloads afterwards.</summary>
		public virtual void ShowFormEditList()
		{
			Type type = GetFrmDicEditList(_tableName);
			if (type == null)
			{
				return;
			}
			using (Form frm = (Form)Activator.CreateInstance(type, this.GARRERIAMain))
			{
				frm.ShowDialog(this);
			}
			LoadData();
			BindGrid();
			_dataChanged = true;
		}

		public virtual void NewRecord()
		{
			ShowFormEditor(true);
		}

		public virtual void DeleteRecord()
		{
			DataRow row = grid.ViewGrid.GetFocusedDataRow();
			if (row == null)
			{
				return;
			}
			if (GARRERIAMessageBox.ShowYesNoMessage("Delete the selected record?") != DialogResult.Yes)
			{
				return;
			}
			object id = row[_dataObject.IdField];
			_dataObject.DeleteInData(id);
			UpdateDeletedRecord(id);
		}

		public virtual void PrintRecord()
		{
			grid.ShowPrintPreview();
		}

		public virtual void CloseForm()
		{
			this.Close();
		}

		/// <summary>Takes a row saved by the edit form into the list: replaces the row with its key, or adds it.</summary>
		public virtual void UpdateChangeRecord(DataRow row, bool isnew)
		{
			DataTable table = _dataObject.DataTable;
			DataRow target = FindRow(table, row[_dataObject.IdField]);
			if (target == null)
			{
				target = table.NewRow();
				CopyRow(row, target);
				table.Rows.Add(target);
			}
			else
			{
				CopyRow(row, target);
			}
			target.AcceptChanges();
			_dataChanged = true;
			for (int i = 0; i < grid.ViewGrid.RowCount; i++)
			{
				if (grid.ViewGrid.GetDataRow(i) == target)
				{
					grid.ViewGrid.FocusedRowHandle = i;
					break;
				}
			}
		}

		/// <summary>Removes a row the edit form deleted.</summary>
		public virtual void UpdateDeletedRecord(object id)
		{
			DataRow target = FindRow(_dataObject.DataTable, id);
			if (target != null)
			{
				target.Delete();
				target.AcceptChanges();
			}
			_dataChanged = true;
		}

		private DataRow FindRow(DataTable table, object id)
		{
			string idField = _dataObject.IdField;
			foreach (DataRow r in table.Rows)
			{
				if (r.RowState != DataRowState.Deleted && object.Equals(r[idField], id))
				{
					return r;
				}
			}
			return null;
		}

		private static void CopyRow(DataRow source, DataRow target)
		{
			foreach (DataColumn col in target.Table.Columns)
			{
				if (!col.ReadOnly && source.Table.Columns.Contains(col.ColumnName))
				{
					target[col] = source[col.ColumnName];
				}
			}
		}

		/// <summary>Picker: hands the focused row back (RetRow) and closes with OK.</summary>
		protected virtual void SelectRow()
		{
			DataRow row = grid.ViewGrid.GetFocusedDataRow();
			if (row == null && !_allowEmpty)
			{
				return;
			}
			_retRow = row;
			_retRowList = new List<DataRow>();
			foreach (int handle in grid.ViewGrid.GetSelectedRows())
			{
				DataRow selected = grid.ViewGrid.GetDataRow(handle);
				if (selected != null)
				{
					_retRowList.Add(selected);
				}
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion

		#region Grid hooks

		public virtual void SetTextFooter()
		{
		}

		public virtual void FocusedNodeChanged(TreeListNode node)
		{
		}

		public virtual void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
		{
		}

		public virtual void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
		{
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
						CheckSecurityBussiess(DataAction.AddAction);
						NewRecord();
						break;
					case "EDIT":
						ShowFormEditor(false);
						break;
					case "EDITLIST":
						ShowFormEditList();
						break;
					case "DELETE":
						CheckSecurityBussiess(DataAction.DeleteAction);
						DeleteRecord();
						break;
					case "CHOICE":
						SelectRow();
						break;
					case "REFRESH":
						LoadData();
						BindGrid();
						break;
					case "FILTER":
						grid.ViewGrid.OptionsView.ShowAutoFilterRow = !grid.ViewGrid.OptionsView.ShowAutoFilterRow;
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
					case "SWICHVIEW":
						ChangeView();
						break;
					case "CONFIG":
						FormCustomization(new Point(0, 0), this.GARRERIAMain);
						break;
					case "HELP":
						ShowHelp();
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

		private void grid_ChooseRow(object sender, SelectRowEventArgs e)
		{
			try
			{
				if (_mode == ListMode.SELECT)
				{
					SelectRow();
				}
				else if (_allowEdit)
				{
					ShowFormEditor(false);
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

		private void grid_ButtonClick(object sender, ButtonClickEventArgs e)
		{
			GridButtonClick(grid, e.Button, e.Row, e.Col);
		}

		private void ViewGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			SetTextFooter();
		}

		private void ViewGrid_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
		{
			GridColumnHeaderCustomDraw(e);
		}

		private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			GridFormHelper.FilterByNode(grid, treeList, e.Node, _relTreeListIdField, _relGridIdField, _parentRelGridIdField, _clearFilter);
			FocusedNodeChanged(e.Node);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (this.split.Dock == DockStyle.Left)
			{
				this.split.Width = 5;
			}
			this.splitRight.Width = this.palRight.Width > 0 ? 5 : 0;
			this.palMain.BringToFront();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Enter && grid.ContainsFocus && _mode == ListMode.SELECT)
			{
				SelectRow();
				return true;
			}
			if (keyData == Keys.Escape && _dialog)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion

		private void InitializeComponent()
		{
			this.toolbar = new GARRERIAEditFormToolbar();
			this.palMain = new GARRERIAShadowPanel();
			this.palBottom = new GARRERIAShadowPanel();
			this.palRight = new GARRERIAShadowPanel();
			this.split = new DevExpress.XtraEditors.SplitterControl();
			this.splitRight = new DevExpress.XtraEditors.SplitterControl();
			this.grid = new GARRERIADataGrid();
			this.treeList = new GARRERIATreeList();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((ISupportInitialize)(this.palBottom)).BeginInit();
			((ISupportInitialize)(this.palRight)).BeginInit();
			((ISupportInitialize)(this.treeList)).BeginInit();
			this.SuspendLayout();
			// 
			// toolbar: list commands only
			// 
			this.toolbar.Dock = DockStyle.Top;
			this.toolbar.Name = "toolbar";
			this.toolbar.TabIndex = 0;
			this.toolbar.CopyVisible = BarItemVisibility.Never;
			this.toolbar.SaveVisible = BarItemVisibility.Never;
			this.toolbar.SaveNewVisible = BarItemVisibility.Never;
			this.toolbar.SaveCloseVisible = BarItemVisibility.Never;
			this.toolbar.UndoVisible = BarItemVisibility.Never;
			this.toolbar.PreviousVisible = BarItemVisibility.Never;
			this.toolbar.NextVisible = BarItemVisibility.Never;
			this.toolbar.GoItemVisible = BarItemVisibility.Never;
			this.toolbar.OpenVisible = BarItemVisibility.Never;
			this.toolbar.ChoiceVisible = BarItemVisibility.Never;
			this.toolbar.SwichViewVisible = BarItemVisibility.Never;
			this.toolbar.ChangeIDVisible = BarItemVisibility.Never;
			this.toolbar.DepositVisible = BarItemVisibility.Never;
			this.toolbar.CheckInVisible = BarItemVisibility.Never;
			this.toolbar.MoneyVisible = BarItemVisibility.Never;
			this.toolbar.UnequalVisible = BarItemVisibility.Never;
			this.toolbar.ImportExcelVisible = BarItemVisibility.Never;
			this.toolbar.AddExpressionVisible = BarItemVisibility.Never;
			this.toolbar.ExpressionCalculationVisible = BarItemVisibility.Never;
			this.toolbar.SecVisible = BarItemVisibility.Never;
			this.toolbar.Command += new EventHandler<CommandEventArgs>(this.ToolBar_Command);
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
			// palRight
			// 
			this.palRight.Dock = DockStyle.Right;
			this.palRight.Name = "palRight";
			this.palRight.Width = 0;
			// 
			// splitRight
			// 
			this.splitRight.Dock = DockStyle.Right;
			this.splitRight.Name = "splitRight";
			this.splitRight.Width = 0;
			// 
			// grid
			// 
			this.grid.Dock = DockStyle.Fill;
			this.grid.Name = "grid";
			this.grid.TabIndex = 0;
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.grid);
			this.palMain.Controls.Add(this.splitRight);
			this.palMain.Controls.Add(this.palRight);
			this.palMain.Controls.Add(this.split);
			this.palMain.Controls.Add(this.treeList);
			this.palMain.Dock = DockStyle.Fill;
			this.palMain.Name = "palMain";
			this.palMain.TabIndex = 1;
			// 
			// palBottom
			// 
			this.palBottom.Dock = DockStyle.Bottom;
			this.palBottom.Name = "palBottom";
			this.palBottom.Height = 0;
			this.palBottom.TabIndex = 2;
			// 
			// FrmDataList
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(800, 500);
			this.Controls.Add(this.palMain);
			this.Controls.Add(this.palBottom);
			this.Controls.Add(this.toolbar);
			this.KeyPreview = true;
			this.Name = "FrmDataList";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((ISupportInitialize)(this.palBottom)).EndInit();
			((ISupportInitialize)(this.palRight)).EndInit();
			((ISupportInitialize)(this.treeList)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
