using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// FrmDataList whose rows are shown as a tree (Tree) instead of the grid: parent and child
	/// records of one table. New, Edit and Delete work on the focused node.
	/// </summary>
	public class FrmDataTreeList : FrmDataList
	{
		public FrmDataTreeList()
		{
			ShowTree();
		}

		public FrmDataTreeList(GARRERIAMain ftsmain, string tablename)
			: base(ftsmain, tablename)
		{
			ShowTree();
		}

		public FrmDataTreeList(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain, ds, tablename, condition, val, allowempty)
		{
			ShowTree();
		}

		/// <summary>Top panel for the commands a tree list adds over the tree (empty by default).</summary>
		protected GARRERIAShadowPanel palHeader = new GARRERIAShadowPanel();

		public GARRERIATreeList Tree
		{
			get { return this.treeList; }
		}

		private void ShowTree()
		{
			this.grid.Visible = false;
			this.split.Visible = false;
			this.treeList.Dock = DockStyle.Fill;
			this.treeList.Visible = true;
			this.treeList.BringToFront();
			this.palHeader.Dock = DockStyle.Top;
			this.palHeader.Height = 0;
			this.palHeader.Name = "palHeader";
			this.Controls.Add(this.palHeader);
			this.palMain.BringToFront();
		}

		/// <summary>Read-only tree; double-click opens the node's record (or chooses it in a picker).</summary>
		protected virtual void ConfigTree()
		{
			this.treeList.OptionsBehavior.Editable = false;
			this.treeList.DoubleClick += new EventHandler(this.treeList_DoubleClick);
		}

		protected virtual void LayoutTree()
		{
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			LayoutTree();
		}

		public override void ShowFormEditor(bool isnew)
		{
			object id = null;
			if (!isnew)
			{
				if (this.treeList.FocusedNode == null)
				{
					return;
				}
				id = this.treeList.FocusedNode.GetValue(this.DataObject.IdField);
			}
			this.frmDataEditDetail = null;
			GetfrmDataEditDetail(isnew, id);
			if (this.frmDataEditDetail != null)
			{
				this.frmDataEditDetail.ShowDialog(this);
			}
		}

		protected override void SelectRow()
		{
			if (this.treeList.FocusedNode == null)
			{
				return;
			}
			DataRowView view = this.treeList.GetDataRecordByNode(this.treeList.FocusedNode) as DataRowView;
			this.RetRow = view == null ? null : view.Row;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		public override void DeleteRecord()
		{
			if (this.treeList.FocusedNode == null || this.treeList.FocusedNode.HasChildren)
			{
				return;
			}
			if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage("Delete the selected record?") != DialogResult.Yes)
			{
				return;
			}
			object id = this.treeList.FocusedNode.GetValue(this.DataObject.IdField);
			this.DataObject.DeleteInData(id);
			UpdateDeletedRecord(id);
		}

		private void treeList_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				if (this.Mode == GARRERIA.Base.Classes.ListMode.SELECT)
				{
					SelectRow();
				}
				else
				{
					ShowFormEditor(false);
				}
			}
			catch (Exception ex)
			{
				OnError(ex as GARRERIAException ?? new GARRERIAException(ex));
			}
		}
	}
}
