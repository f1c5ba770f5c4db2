/*
 * Shows HR permission-approval records in a grid beside a tree of approval types. Both views read
 * from the business object built in LoadData. The main constructor binds the tree, focuses its
 * first node, then binds and configures the grid and loads the saved layout. The DataSet
 * constructor binds only the grid and calls ConfigAction instead. The New, Edit and Delete toolbar
 * buttons are hidden and the editor hooks do nothing, so rows are shown but not opened for editing
 * from here.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM;

public class FrmHr_Permission_Approval_List : GARRERIA.Base.Forms.FrmDataList
{
	private IContainer components;

	public FrmHr_Permission_Approval_List()
	{
		InitializeComponent();
	}

	public FrmHr_Permission_Approval_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		: base(ftsmain, "Hr_Permission_Approval")
	{
		InitializeComponent();
		// The tree and grid are tied through Hr_Permission_Approval_Type, and Parent gives each
		// tree node its parent, matching the key and parent columns passed in BindTreeList.
		base.RelTreeListIdField = "Hr_Permission_Approval_Type";
		base.RelGridIdField = "Hr_Permission_Approval_Type";
		base.ParentRelGridIdField = "Parent";
		base.ShowTreeList = true;
		BindTreeList();
		// An empty type table gives no nodes, so focusing is skipped rather than indexing
		// Nodes[0].
		if (base.treeList.Nodes.Count > 0)
		{
			base.treeList.SetFocusedNode(base.treeList.Nodes[0]);
		}
		BindGrid();
		ConfigGrid();
		ConfigTreeList();
		base.LoadLayout();
	}

	public FrmHr_Permission_Approval_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
		: base(ftsmain, ds, tablename, condition, val, allowempty)
	{
		InitializeComponent();
		BindGrid();
		ConfigGrid();
		base.ConfigAction();
		base.LoadLayout();
	}

	public override void LoadData()
	{
		// Mode 1 builds the business object over the DataSet and table handed to the second
		// constructor; any other mode builds it from the main object alone.
		if ((int)base.Mode == 1)
		{
			base.DataObject = new GARRERIA.ShareBusiness.HR.Hr_Permission_Approval(base.GARRERIAMain, base.DataSet, base.TableName);
		}
		else
		{
			base.DataObject = new GARRERIA.ShareBusiness.HR.Hr_Permission_Approval(base.GARRERIAMain);
		}
	}

	public override void BindGrid()
	{
		base.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
		base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Id"), wordwrap: true);
		base.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("Function_Type"), Hr_Permission_Approval_Type.GetFunction_Type_List(base.GARRERIAMain));
		base.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("Hr_Level_Permission_Type"), Hr_Level_Permission_Type.GetHr_Level_Permission_Type_List(base.GARRERIAMain));
		base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Function_Code"));
		base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Function_Name"));
		// Review_Function shows names from the Review_Function_Combo table with the code hidden,
		// so that table must already be in the object's DataSet.
		base.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("Review_Function"), base.DataObject.DataSet.Tables["Review_Function_Combo"], "Function_Name", "Review_Function", ComboComType.NameOnly, hidecode: true);
		base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Hr_Permission_Approval_Type"));
		base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Hr_Permission_Approval_Type_Name"));
		base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Parent"));
		base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Parentname"));
		base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Creator"));
		base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Createdate"));
		base.grid.SetCheckColumn(base.DataObject.GetFieldInfo("isactive"));
		base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Num_Order"));
		base.grid.BindData();
	}

	public override void GetfrmDataEditDetail(bool isnew, object id)
	{
	}

	public override Type GetFrmDicEditList(string tablename)
	{
		return GetTypeDic.GetTypeEditList(tablename);
	}

	protected override void LayoutGrid()
	{
		base.LayoutGrid();
		// These are set after base.LayoutGrid, so Function_Type and Hr_Level_Permission_Type end
		// up as the third and fourth visible columns.
		base.grid.ViewGrid.Columns["Function_Type"].VisibleIndex = 2;
		base.grid.ViewGrid.Columns["Hr_Level_Permission_Type"].VisibleIndex = 3;
	}

	public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
	{
		base.LoadLayout(ftsmain);
		base.toolbar.NewVisible = BarItemVisibility.Never;
		base.toolbar.EditVisible = BarItemVisibility.Never;
		base.toolbar.DeleteVisible = BarItemVisibility.Never;
	}

	public override void ShowFormEditor(bool flgnew)
	{
	}

	public override void BindTreeList()
	{
		// The tree reads the second table of the DataSet, not the grid's DataTable, with
		// Hr_Permission_Approval_Type as the key and Parent as the parent column.
		base.treeList.CreateTreeList(base.DataObject.DataSet.Tables[1], "Hr_Permission_Approval_Type", "Parent");
		base.treeList.SetTextColumn(base.DataObject.GetFieldInfo("Hr_Permission_Approval_Type"), wordwrap: true);
		base.treeList.SetTextColumn(base.DataObject.GetFieldInfo("Parent"));
		base.treeList.SetTextColumn(base.DataObject.GetFieldInfo("Hr_Permission_Approval_Type_Name"));
		base.treeList.BindData();
	}

	protected override void OnClosing(CancelEventArgs e)
	{
		base.OnClosing(e);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		((System.ComponentModel.ISupportInitialize)base.palMain).BeginInit();
		base.palMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)base.palBottom).BeginInit();
		((System.ComponentModel.ISupportInitialize)base.palRight).BeginInit();
		base.SuspendLayout();
		base.toolbar.Size = new System.Drawing.Size(1008, 28);
		base.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
		base.palMain.Appearance.Options.UseBackColor = true;
		base.palMain.Size = new System.Drawing.Size(815, 444);
		base.split.Size = new System.Drawing.Size(815, 3);
		base.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
		base.palBottom.Location = new System.Drawing.Point(0, 0);
		base.palBottom.Size = new System.Drawing.Size(0, 0);
		base.palRight.Location = new System.Drawing.Point(819, 0);
		base.palRight.Size = new System.Drawing.Size(188, 500);
		base.splitRight.Location = new System.Drawing.Point(815, 0);
		base.splitRight.Size = new System.Drawing.Size(4, 452);
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(1008, 500);
		base.Name = "FrmHr_Permission_Approval_List";
		base.Text = "FrmHr_Permission_Approval_List";
		((System.ComponentModel.ISupportInitialize)base.palMain).EndInit();
		base.palMain.ResumeLayout(performLayout: false);
		((System.ComponentModel.ISupportInitialize)base.palBottom).EndInit();
		((System.ComponentModel.ISupportInitialize)base.palRight).EndInit();
		base.ResumeLayout(performLayout: false);
	}
}
