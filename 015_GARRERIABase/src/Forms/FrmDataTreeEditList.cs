using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Edits the rows of a parent/child table (DataObject) in a tree (Tree): the constructor loads
	/// and binds it (LoadData, BindTree); the toolbar adds and deletes nodes and saves through
	/// DataObject.UpdateData.
	/// </summary>
	public class FrmDataTreeEditList : GARRERIAForm
	{
		protected GARRERIAShadowPanel groupBox;
		protected GARRERIAShadowPanel groupTree;
		protected GARRERIATreeList treeList;
		private GARRERIAEditFormToolbar _toolBar;
		private ObjectBase _dataObject;
		private bool _showTextFooter = true;
		private bool _isShowMenu;

		public FrmDataTreeEditList()
		{
			InitializeComponent();
		}

		public FrmDataTreeEditList(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			InitializeComponent();
			LoadData();
			BindTree();
			ConfigTree();
		}

		public ObjectBase DataObject
		{
			get { return _dataObject; }
			set { _dataObject = value; }
		}

		public GARRERIATreeList Tree
		{
			get { return treeList; }
		}

		public GARRERIAEditFormToolbar ToolBar
		{
			get { return _toolBar; }
		}

		public bool ShowTextFooter
		{
			get { return _showTextFooter; }
			set { _showTextFooter = value; treeList.OptionsView.ShowSummaryFooter = value; }
		}

		/// <summary>The tree's column menu (column chooser) is offered.</summary>
		public bool IsShowMenu
		{
			get { return _isShowMenu; }
			set { _isShowMenu = value; treeList.OptionsMenu.EnableColumnMenu = value; }
		}

		public virtual void LoadData()
		{
		}

		public virtual void BindTree()
		{
		}

		protected virtual void ConfigTree()
		{
			treeList.ButtonClick += new ButtonClickEventHandler(treeList_ButtonClick);
			treeList.TextBoxLookup += new TextBoxLookupEventHandler(treeList_TextBoxLookup);
			ConfigAction();
		}

		protected virtual void ConfigAction()
		{
			_toolBar.DeleteEnable = treeList.FocusedNode != null && !treeList.FocusedNode.HasChildren;
		}

		protected virtual void LayoutTree()
		{
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			LayoutTree();
		}

		public virtual void TreeListButtonClick(GARRERIATreeList buttontree, EditorButton button, int nrow, TreeListColumn ncol)
		{
		}

		public virtual void TreeListTextBoxLookup(GARRERIATreeList sendtree, TextEdit textbox, int nrow, TreeListColumn ncol)
		{
		}

		/// <summary>Resolves the code typed in a tree cell against tablename (see FrmDataEditList.ProcessLookupColumn).</summary>
		public bool ProcessLookupColumn(GARRERIATreeList tree, BaseEdit textbox, string tablename, string condition, TreeListColumn ncol,
			string[] srcFields, string[] dstFields)
		{
			string typedCode = textbox.EditValue == null ? string.Empty : textbox.EditValue.ToString().Trim();
			if (typedCode.Length == 0 || tree.FocusedNode == null)
			{
				return true;
			}
			DataRow row = GridFormHelper.LookupRow(this, tablename, null, condition, ncol.FieldName, typedCode, srcFields);
			if (row == null)
			{
				return false;
			}
			tree.FocusedNode.SetValue(ncol.FieldName, row[ncol.FieldName]);
			textbox.EditValue = row[ncol.FieldName];
			for (int i = 0; srcFields != null && dstFields != null && i < srcFields.Length && i < dstFields.Length; i++)
			{
				if (row.Table.Columns.Contains(srcFields[i]))
				{
					tree.FocusedNode.SetValue(dstFields[i], row[srcFields[i]]);
				}
			}
			return true;
		}

		public virtual void NewRecord()
		{
			treeList.PostEditor();
			_dataObject.AddNew();
		}

		public virtual void DeleteRecord()
		{
			if (treeList.FocusedNode == null || treeList.FocusedNode.HasChildren)
			{
				return;
			}
			if (GARRERIAMessageBox.ShowYesNoMessage("Delete the selected record?") != DialogResult.Yes)
			{
				return;
			}
			DataRowView view = treeList.GetDataRecordByNode(treeList.FocusedNode) as DataRowView;
			if (view != null)
			{
				_dataObject.DeleteRow(view.Row);
			}
		}

		public virtual void UpdateRecord()
		{
			treeList.PostEditor();
			_dataObject.EndEdit();
			_dataObject.UpdateData();
		}

		private void ToolBar_Command(object sender, CommandEventArgs e)
		{
			try
			{
				switch (e.Name)
				{
					case "NEW":
						NewRecord();
						break;
					case "DELETE":
						DeleteRecord();
						break;
					case "SAVE":
						UpdateRecord();
						break;
					case "SAVECLOSE":
						UpdateRecord();
						this.Close();
						break;
					case "UNDO":
						_dataObject.Restore();
						break;
					case "REFRESH":
						LoadData();
						BindTree();
						break;
					case "CONFIG":
						FormCustomization(new Point(0, 0), this.GARRERIAMain);
						break;
					case "HELP":
						ShowHelp();
						break;
					case "CLOSE":
						this.Close();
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

		private void treeList_ButtonClick(object sender, ButtonClickEventArgs e)
		{
			TreeListButtonClick(treeList, e.Button, e.Row, e.treeCol);
		}

		private void treeList_TextBoxLookup(object sender, TextBoxLookupEventArgs e)
		{
			try
			{
				TreeListTextBoxLookup(treeList, e.control, e.row, e.treecol);
			}
			catch (Exception ex)
			{
				OnError(ex as GARRERIAException ?? new GARRERIAException(ex));
			}
		}

		protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
		{
			return new CustomizationForm(this, null, this.treeList, ftsmain);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.groupTree.BringToFront();
		}

		private void InitializeComponent()
		{
			this._toolBar = new GARRERIAEditFormToolbar();
			this.groupBox = new GARRERIAShadowPanel();
			this.groupTree = new GARRERIAShadowPanel();
			this.treeList = new GARRERIATreeList();
			((ISupportInitialize)(this.groupBox)).BeginInit();
			((ISupportInitialize)(this.groupTree)).BeginInit();
			this.groupTree.SuspendLayout();
			((ISupportInitialize)(this.treeList)).BeginInit();
			this.SuspendLayout();
			this._toolBar.Dock = DockStyle.Top;
			this._toolBar.Name = "toolbar";
			this._toolBar.EditVisible = BarItemVisibility.Never;
			this._toolBar.EditListVisible = BarItemVisibility.Never;
			this._toolBar.CopyVisible = BarItemVisibility.Never;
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
			this.treeList.Dock = DockStyle.Fill;
			this.treeList.Name = "treeList";
			this.groupTree.Controls.Add(this.treeList);
			this.groupTree.Dock = DockStyle.Fill;
			this.groupTree.Name = "groupTree";
			this.groupBox.Dock = DockStyle.Bottom;
			this.groupBox.Height = 0;
			this.groupBox.Name = "groupBox";
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(800, 500);
			this.Controls.Add(this.groupTree);
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this._toolBar);
			this.Name = "FrmDataTreeEditList";
			((ISupportInitialize)(this.groupBox)).EndInit();
			((ISupportInitialize)(this.groupTree)).EndInit();
			this.groupTree.ResumeLayout(false);
			((ISupportInitialize)(this.treeList)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
