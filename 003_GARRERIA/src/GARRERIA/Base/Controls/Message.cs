/*
 * Defines read-only event-argument holders for a selected data row, for a tree-list lookup or
 * check editor with its column and row, and for a mouse position. It also defines a DevExpress
 * tree-list operation that collapses nodes off a given node's ancestor path, and a WinForms tree
 * node that carries extra data. Each argument object is filled once in its constructor and exposes
 * its fields through getters only.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using System.Data;

namespace GARRERIA.Base.Controls
{
	public class SelectNodeEventArgs:EventArgs{
		DataRow _rowvalue;
		public SelectNodeEventArgs(DataRow dr){
			this._rowvalue=dr;			
		}
		public DataRow rowvalue
		{
			get{return this._rowvalue;}
		}
			
	}
	public class TreeListComboChangeEventArgs:EventArgs
	{
		DevExpress.XtraEditors.LookUpEdit _c;
		public DevExpress.XtraEditors.LookUpEdit control
		{
            get { return _c; }
		}

		private DevExpress.XtraTreeList.Columns.TreeListColumn _treecol;
		public DevExpress.XtraTreeList.Columns.TreeListColumn treecol
		{
            get { return _treecol; }
		}

		
		private int _editrow;
		public int row
		{
            get { return _editrow; }
		}
		/// <summary>
		/// The row is stored as passed and is never checked against the tree's node count.
		/// </summary>
		public TreeListComboChangeEventArgs(DevExpress.XtraEditors.LookUpEdit c,int row, DevExpress.XtraTreeList.Columns.TreeListColumn treecol)
		{
			_c=c;
			_treecol=treecol;
			_editrow=row;
			
		}
	}
	public class TreeMenuEventArgs:EventArgs
	{
		System.Drawing.Point _point;
		public System.Drawing.Point MousePos
		{
			get{return this._point;}
		}
		
		public TreeMenuEventArgs(System.Drawing.Point point)
		{
			this._point=point;
		}
	}
	public class TreeListCheckBoxChangeEventArgs : EventArgs
	{
		DevExpress.XtraTreeList.Columns.TreeListColumn _tcol;
		public DevExpress.XtraTreeList.Columns.TreeListColumn treeCol
		{
			get{return this._tcol;} 
		}
		int _row;
		public int Row
		{
			get{return this._row;} 
		}

		DevExpress.XtraEditors.CheckEdit _check;
		public DevExpress.XtraEditors.CheckEdit Checkedit
		{
			get{return this._check;} 
		}
		public TreeListCheckBoxChangeEventArgs(DevExpress.XtraTreeList.Columns.TreeListColumn treecol, int row, DevExpress.XtraEditors.CheckEdit check )
		{
			this._tcol=treecol;
			this._row=row;
            _check = check;
		}
	}
	public class CollapseExceptSpecifiedOperation:DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation {
			
		DevExpress.XtraTreeList.Nodes.TreeListNode visibleNode; 
		public CollapseExceptSpecifiedOperation(DevExpress.XtraTreeList.Nodes.TreeListNode visibleNode) {
			this.visibleNode = visibleNode;
		}
		/// <summary>
		/// Called for each node visited. A node is collapsed unless visibleNode has it as a parent,
		/// so visibleNode's ancestors stay expanded and everything else closes.
		/// </summary>
		public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node) {
			if(!visibleNode.HasAsParent(node)) node.Expanded = false;
		}
		/// <summary>
		/// Returning true asks the tree list to visit every node, including children of collapsed
		/// nodes, so nested branches are closed too.
		/// </summary>
		public override bool NeedsFullIteration {
			get { return true; }
		}
	}
	
	/// <summary>
	/// Holds a group name, an item, a value, an extra value and a position beside the usual
	/// TreeNode text and images.
	/// </summary>
	public class GARRERIATreeNode:System.Windows.Forms.TreeNode
	{
		string _GroupName;
		object _value;
		object _item;
		object _extendvalue;
		/// <summary>
		/// Has no setter, so the position is fixed by the constructor; the parameterless
		/// constructor leaves it at 0.
		/// </summary>
		int _position;
		

		public GARRERIATreeNode() : base() { }
		public GARRERIATreeNode(string groupName,string text, object item,object value, int imageIndex, int selectedImgIndex,int position){
			this.GroupName = groupName;
			base.Text = text;
			this.Item = item;
			this.Value = value;
            // Only this overload sets ExtendValue to an empty string. The parameterless
            // constructor and the five-argument overload leave it null.
            ExtendValue = ""; 
			base.ImageIndex = imageIndex;
			base.SelectedImageIndex = selectedImgIndex;
			_position = position;
		}
		public GARRERIATreeNode(string groupName, string text, object item, object value, object extendvalue, int imageIndex, int selectedImgIndex, int position)
		{
			this.GroupName = groupName;
			base.Text = text;
			this.Item = item;
			this.Value = value;
			this.ExtendValue = extendvalue;
			base.ImageIndex = imageIndex;
			base.SelectedImageIndex = selectedImgIndex;

			_position = position;
		}
		/// <summary>
		/// Image indexes are not set here, so the base TreeNode defaults apply.
		/// </summary>
		public GARRERIATreeNode(string groupName,string text, object item, object value, int position)
		{
			this.GroupName = groupName;
			base.Text = text;
			this.Item = item;
			this.Value = value;

			_position = position;
		}

		public GARRERIATreeNode(string groupName, string text, object item, object value, object extendValue,int position)
		{
			this.GroupName = groupName;
			base.Text = text;
			this.Item = item;
			this.Value = value;
			this.ExtendValue = extendValue;  

			_position = position;
		}

		public string GroupName {
			get { return _GroupName; }
			set { _GroupName = value; }
		}
		public object Item {
			get { return _item; }
			set { _item = value; }
		}
		public object Value {
			get { return _value; }
			set { _value = value; }
		}
        public object ExtendValue {
            get { return _extendvalue; }
            set { _extendvalue = value; }
        }
        public int Position { get { return _position; } }
	}
}
