using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Edits one record of a business object (DataObject) through controls the derived form binds
	/// to DataObject.DataSet (BinControls). NewRecord adds a row when FlagNew is set and otherwise
	/// loads the record IdValue; Save checks the required controls, fills UpdateInfo and calls
	/// DataObject.UpdateData, then hands the row to the list form that opened it (FrmParent).
	/// </summary>
	public class FrmDataEditDetail : GARRERIAForm
	{
		#region Fields

		protected GARRERIAShadowPanel palMain;
		protected GARRERIAEditFormToolbar toolbar;
		protected bool mFlagNew;

		private ObjectBase _dataObject;
		private object _idValue;
		private GARRERIAForm _frmParent;
		private Control _focusControl;
		private string _condition = string.Empty;
		private bool _saveAndClose;
		private bool _checkRole = true;
		private bool _allowSave = true;
		private bool _allowEdit = true;
		private bool _allowDelete = true;
		private DialogResult _resultClose = DialogResult.OK;
		private bool _isLowerCaseCode;
		private bool _isCheck;
		private bool _isKeyValue;
		private DataTable _dmFormInfo;

		#endregion

		#region Constructors

		public FrmDataEditDetail()
		{
			InitializeComponent();
		}

		public FrmDataEditDetail(GARRERIAMain ftsmain, bool SaveandClose = false, string condition = "", bool CheckRole = true)
			: base(ftsmain)
		{
			_saveAndClose = SaveandClose;
			_condition = condition;
			_checkRole = CheckRole;
			InitializeComponent();
			StartForm();
		}

		public FrmDataEditDetail(GARRERIAMain ftsmain, DataSet ds, bool SaveandClose, string condition)
			: base(ftsmain)
		{
			_saveAndClose = SaveandClose;
			_condition = condition;
			InitializeComponent();
			StartForm();
		}

		private void StartForm()
		{
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			if (_saveAndClose)
			{
				toolbar.SaveNewVisible = BarItemVisibility.Never;
			}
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

		public GARRERIAEditFormToolbar ToolBar
		{
			get { return toolbar; }
		}

		/// <summary>The panel the derived form's controls sit on.</summary>
		protected GARRERIAShadowPanel panelmain
		{
			get { return palMain; }
		}

		public bool FlagNew
		{
			get { return mFlagNew; }
			set { mFlagNew = value; }
		}

		/// <summary>Shows or hides the toolbar's save commands.</summary>
		public bool IsShowSave
		{
			get { return toolbar.SaveVisible == BarItemVisibility.Always; }
			set
			{
				BarItemVisibility visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never;
				toolbar.SaveVisible = visibility;
				toolbar.SaveNewVisible = visibility;
				toolbar.SaveCloseVisible = visibility;
			}
		}

		/// <summary>Rows of DM_FORM_INFO stored for this form, keyed by TYPE1, TYPE2 and COL.</summary>
		public DataTable DmFormInfo
		{
			get
			{
				if (_dmFormInfo == null)
				{
					_dmFormInfo = GridFormHelper.LoadFormInfo(this.GARRERIAMain, this.Name);
				}
				return _dmFormInfo;
			}
		}

		/// <summary>Key of the record edited (when FlagNew is false).</summary>
		public object IdValue
		{
			get { return _idValue; }
			set { _idValue = value; }
		}

		/// <summary>The list form that opened this one; it receives the saved and deleted rows.</summary>
		public GARRERIAForm FrmParent
		{
			get { return _frmParent; }
			set { _frmParent = value; }
		}

		/// <summary>Control focused when a record is shown.</summary>
		public Control FocusControl
		{
			get { return _focusControl; }
			set { _focusControl = value; }
		}

		public string Condition
		{
			get { return _condition; }
			set { _condition = value; }
		}

		public bool SaveandClose
		{
			get { return _saveAndClose; }
			set { _saveAndClose = value; }
		}

		public bool CheckRole
		{
			get { return _checkRole; }
		}

		public bool AllowSave
		{
			get { return _allowSave; }
			set { _allowSave = value; ConfigAction(); }
		}

		public bool AllowEdit
		{
			get { return _allowEdit; }
			set { _allowEdit = value; palMain.Enabled = value; ConfigAction(); }
		}

		public bool AllowDelete
		{
			get { return _allowDelete; }
			set { _allowDelete = value; ConfigAction(); }
		}

		/// <summary>Dialog result the form closes with after Save and Close.</summary>
		public DialogResult Result_close
		{
			get { return _resultClose; }
			set { _resultClose = value; }
		}

		protected bool IsLowerCaseCode
		{
			get { return _isLowerCaseCode; }
			set { _isLowerCaseCode = value; }
		}

		protected bool IsCheck
		{
			get { return _isCheck; }
			set { _isCheck = value; }
		}

		protected bool IsKeyValue
		{
			get { return _isKeyValue; }
			set { _isKeyValue = value; }
		}

		/// <summary>The binding manager of the edited table.</summary>
		protected BindingManagerBase BindingManager
		{
			get { return this.BindingContext[_dataObject.DataSet, _dataObject.TableName]; }
		}

		/// <summary>The edited row, or null.</summary>
		protected DataRow CurrentRow
		{
			get
			{
				BindingManagerBase bm = BindingManager;
				if (bm.Count == 0 || bm.Position < 0)
				{
					return null;
				}
				DataRowView view = bm.Current as DataRowView;
				return view == null ? null : view.Row;
			}
		}

		#endregion

		#region Load and bind

		public virtual void LoadData()
		{
		}

		public virtual void LoadData(DataSet ds)
		{
			LoadData();
		}

		public virtual void LoadDm(string tablename)
		{
		}

		/// <summary>
		/// The forms call this first after their own set-up, so the business object is loaded
		/// here when the constructor could not load it yet.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			if (_dataObject == null)
			{
				LoadData();
			}
		}

		/// <summary>Binds the controls to the fields of DataObject.</summary>
		public virtual void BinControls()
		{
		}

		public virtual void SetControls()
		{
		}

		public virtual void RefreshDm()
		{
			if (_dataObject != null)
			{
				_dataObject.RefreshDm();
			}
		}

		/// <summary>Fills the new record's defaults; the business object has them.</summary>
		public virtual void LoadDefaultValue()
		{
		}

		/// <summary>Keeps the designed arrangement of a layout control.</summary>
		public void LoadConfigLayoutControl(DevExpress.XtraLayout.LayoutControlGroup group, DevExpress.XtraLayout.LayoutControl layout)
		{
		}

		/// <summary>Enables Save, Delete and the record commands from the Allow* flags and FlagNew.</summary>
		protected virtual void ConfigAction()
		{
			toolbar.SaveEnable = _allowSave && _allowEdit;
			toolbar.SaveNewEnable = _allowSave && _allowEdit;
			toolbar.SaveCloseEnable = _allowSave && _allowEdit;
			toolbar.DeleteEnable = _allowDelete && !mFlagNew;
			toolbar.CopyEnable = !mFlagNew;
		}

		public virtual void CheckSecurityBussiess(string dataaction)
		{
			if (_dataObject != null)
			{
				this.GARRERIAMain.SecurityManager.CheckSecurity(_dataObject.GARRERIAFunction, _dataObject.mMIRORIAFunction, dataaction, "");
			}
		}

		#endregion

		#region Records

		/// <summary>Shows a new row when FlagNew is set, otherwise loads the record IdValue.</summary>
		public virtual void NewRecord()
		{
			if (mFlagNew)
			{
				if (_checkRole)
				{
					CheckSecurityBussiess(DataAction.AddAction);
				}
				DataRow row = _dataObject.AddNew();
				MoveTo(row);
				LoadDefaultValue();
			}
			else
			{
				_dataObject.LoadDataByID(_idValue);
				MoveTo(null);
			}
			ConfigAction();
			ShowToolBarMSG(string.Empty);
			if (_focusControl != null)
			{
				_focusControl.Focus();
			}
		}

		public virtual void EditRecord()
		{
			palMain.Enabled = _allowEdit;
		}

		public virtual void CopyRecord()
		{
			EndEdit();
			DataRow source = CurrentRow;
			if (source == null)
			{
				return;
			}
			DataRow row = _dataObject.CopyRecord(source);
			mFlagNew = true;
			MoveTo(row);
			ConfigAction();
		}

		/// <summary>Ends the edit of the bound controls and of the business object.</summary>
		public virtual void EndEdit()
		{
			this.Validate();
			BindingManager.EndCurrentEdit();
			_dataObject.EndEdit();
		}

		public void EndScreenEdit()
		{
			EndEdit();
		}

		/// <summary>Fills fields that are not typed (creator, dates, ids) before a save.</summary>
		public virtual void UpdateInfo()
		{
		}

		/// <summary>Saves the record; false when a required control is empty or the save failed.</summary>
		public virtual void UpdateRecord()
		{
			SaveRecord();
		}

		private bool SaveRecord()
		{
			EndEdit();
			CheckFormRequire(palMain);
			if (_checkRole)
			{
				CheckSecurityBussiess(mFlagNew ? DataAction.AddAction : DataAction.EditAction);
			}
			UpdateInfo();
			DataRow row = CurrentRow;
			bool isnew = mFlagNew;
			_dataObject.UpdateData();
			mFlagNew = false;
			if (row != null)
			{
				_idValue = row[_dataObject.IdField];
				NotifyParentChanged(row, isnew);
			}
			ConfigAction();
			ShowToolBarMSG(string.Empty);
			return true;
		}

		public virtual void UpdateAndClose()
		{
			if (SaveRecord())
			{
				this.DialogResult = _resultClose;
				this.Close();
			}
		}

		public virtual void UpdateAndNew()
		{
			if (SaveRecord())
			{
				mFlagNew = true;
				NewRecord();
			}
		}

		public virtual void DeleteRecord()
		{
			DataRow row = CurrentRow;
			if (row == null || mFlagNew)
			{
				return;
			}
			if (GARRERIAMessageBox.ShowYesNoMessage("Delete this record?") != DialogResult.Yes)
			{
				return;
			}
			if (_checkRole)
			{
				CheckSecurityBussiess(DataAction.DeleteAction);
			}
			object id = row[_dataObject.IdField];
			_dataObject.DeleteInData(id);
			FrmDataList list = _frmParent as FrmDataList;
			if (list != null)
			{
				list.UpdateDeletedRecord(id);
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		public virtual void RestoreRecord()
		{
			BindingManager.CancelCurrentEdit();
			_dataObject.Restore();
			if (mFlagNew)
			{
				NewRecord();
			}
		}

		public virtual void PrintRecord()
		{
		}

		public virtual void CloseForm()
		{
			this.Close();
		}

		/// <summary>
		/// Asks what to do with unsaved changes: Yes saves (YesChanged), No drops them (NoNotSave),
		/// Cancel stays (Cancel); NoChanged when nothing was changed.
		/// </summary>
		public virtual ChangedStatus CheckChanged()
		{
			if (_dataObject == null || _dataObject.DataSet == null || !_dataObject.DataSet.Tables.Contains(_dataObject.TableName))
			{
				return ChangedStatus.NoChanged;
			}
			EndEdit();
			if (!_dataObject.HasChanged())
			{
				return ChangedStatus.NoChanged;
			}
			switch (GARRERIAMessageBox.ShowYesNoCancelMessage("Save the changes?"))
			{
				case DialogResult.Yes:
					return SaveRecord() ? ChangedStatus.YesChanged : ChangedStatus.Cancel;
				case DialogResult.No:
					_dataObject.Restore();
					return ChangedStatus.NoNotSave;
				default:
					return ChangedStatus.Cancel;
			}
		}

		/// <summary>Throws for the first required control (IRequire) under container that is not filled (IValid).</summary>
		public virtual void CheckFormRequire(Control container)
		{
			foreach (Control control in container.Controls)
			{
				IRequire require = control as IRequire;
				IValid valid = control as IValid;
				if (require != null && require.Require && valid != null && control.Visible && !valid.IsValid())
				{
					control.Focus();
					throw new GARRERIAException("MessageRequireField", new object[] { control.Text });
				}
				if (control.HasChildren)
				{
					CheckFormRequire(control);
				}
			}
		}

		public bool CheckGridRequire(GARRERIADataGrid datagrid)
		{
			return GridFormHelper.CheckGridRequire(this.GARRERIAMain, datagrid);
		}

		public void ShowToolBarMSG(string message)
		{
			toolbar.Message = message;
		}

		/// <summary>Moves the bindings to row (or to the first row).</summary>
		private void MoveTo(DataRow row)
		{
			BindingManagerBase bm = BindingManager;
			if (row == null)
			{
				bm.Position = 0;
				return;
			}
			for (int i = 0; i < bm.Count; i++)
			{
				DataRowView view = ((CurrencyManager)bm).List[i] as DataRowView;
				if (view != null && view.Row == row)
				{
					bm.Position = i;
					return;
				}
			}
		}

		private void NotifyParentChanged(DataRow row, bool isnew)
		{
			FrmDataList list = _frmParent as FrmDataList;
			if (list != null)
			{
				list.UpdateChangeRecord(row, isnew);
			}
		}

		public virtual void NextRecord()
		{
			MoveInParent(true);
		}

		public virtual void PreviousRecord()
		{
			MoveInParent(false);
		}

		/// <summary>Shows the next or previous record of the parent list.</summary>
		private void MoveInParent(bool next)
		{
			FrmDataList list = _frmParent as FrmDataList;
			if (list == null || CheckChanged() == ChangedStatus.Cancel)
			{
				return;
			}
			if (next)
			{
				list.Grid.ViewGrid.MoveNext();
			}
			else
			{
				list.Grid.ViewGrid.MovePrev();
			}
			DataRow row = list.Grid.ViewGrid.GetFocusedDataRow();
			if (row != null)
			{
				mFlagNew = false;
				_idValue = row[list.DataObject.IdField];
				NewRecord();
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
						if (CheckChanged() != ChangedStatus.Cancel)
						{
							mFlagNew = true;
							NewRecord();
						}
						break;
					case "EDIT":
						EditRecord();
						break;
					case "COPY":
						CopyRecord();
						break;
					case "DELETE":
						DeleteRecord();
						break;
					case "SAVE":
						if (_saveAndClose)
						{
							UpdateAndClose();
						}
						else
						{
							UpdateRecord();
						}
						break;
					case "SAVENEW":
						UpdateAndNew();
						break;
					case "SAVECLOSE":
						UpdateAndClose();
						break;
					case "UNDO":
						RestoreRecord();
						break;
					case "REFRESH":
						RefreshDm();
						break;
					case "PREVIOUS":
						PreviousRecord();
						break;
					case "NEXT":
						NextRecord();
						break;
					case "PRINT":
						PrintRecord();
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

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.palMain.BringToFront();
			if (_focusControl != null)
			{
				_focusControl.Focus();
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (this.DialogResult != _resultClose && _dataObject != null && CheckChanged() == ChangedStatus.Cancel)
			{
				e.Cancel = true;
				return;
			}
			base.OnClosing(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.S) && _allowSave)
			{
				ToolBar_Command(this, new CommandEventArgs(_saveAndClose ? "SAVECLOSE" : "SAVE"));
				return true;
			}
			if (keyData == Keys.Escape)
			{
				this.Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		#endregion

		private void InitializeComponent()
		{
			this.toolbar = new GARRERIAEditFormToolbar();
			this.palMain = new GARRERIAShadowPanel();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.SuspendLayout();
			// 
			// toolbar: record commands
			// 
			this.toolbar.Dock = DockStyle.Top;
			this.toolbar.Name = "toolbar";
			this.toolbar.TabIndex = 0;
			this.toolbar.EditVisible = BarItemVisibility.Never;
			this.toolbar.EditListVisible = BarItemVisibility.Never;
			this.toolbar.FilterVisible = BarItemVisibility.Never;
			this.toolbar.GoItemVisible = BarItemVisibility.Never;
			this.toolbar.OpenVisible = BarItemVisibility.Never;
			this.toolbar.ChoiceVisible = BarItemVisibility.Never;
			this.toolbar.SwichViewVisible = BarItemVisibility.Never;
			this.toolbar.ChangeIDVisible = BarItemVisibility.Never;
			this.toolbar.DepositVisible = BarItemVisibility.Never;
			this.toolbar.CheckInVisible = BarItemVisibility.Never;
			this.toolbar.MoneyVisible = BarItemVisibility.Never;
			this.toolbar.UnequalVisible = BarItemVisibility.Never;
			this.toolbar.ExportExcelVisible = BarItemVisibility.Never;
			this.toolbar.ImportExcelVisible = BarItemVisibility.Never;
			this.toolbar.AddExpressionVisible = BarItemVisibility.Never;
			this.toolbar.ExpressionCalculationVisible = BarItemVisibility.Never;
			this.toolbar.SecVisible = BarItemVisibility.Never;
			this.toolbar.Command += new EventHandler<CommandEventArgs>(this.ToolBar_Command);
			// 
			// palMain
			// 
			this.palMain.Dock = DockStyle.Fill;
			this.palMain.Name = "palMain";
			this.palMain.TabIndex = 1;
			// 
			// FrmDataEditDetail
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(600, 400);
			this.Controls.Add(this.palMain);
			this.Controls.Add(this.toolbar);
			this.KeyPreview = true;
			this.Name = "FrmDataEditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
