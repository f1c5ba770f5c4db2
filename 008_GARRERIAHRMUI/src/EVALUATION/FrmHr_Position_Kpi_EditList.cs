/*
 * Edits the KPI rows that belong to a position: a tree bound to the "Hr_Group" table picks the
 * node, and a grid bound to the business object holds the KPI rows. The constructor stores the
 * incoming position id, sets the relation field names, builds the controls and then binds the
 * tree, the combo, the grid and the layout in that order. When the focus moves in the tree, the
 * node's Id is kept in Position_id, and NewRecord uses that value. Changing the combo saves
 * pending edits and then reloads the data for the chosen position.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base.Classes;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
namespace GARRERIA.HRMUI.EVALUATION
{
public class FrmHr_Position_Kpi_EditList : GARRERIA.Base.Forms.FrmDataEditList
{
/// <summary>
/// Typed view of the same object as DataObject, assigned in LoadData. The combo handler, NewRecord,
/// UpdateRecord and DeleteAllRecord all go through it.
/// </summary>
public GARRERIA.HRMBusiness.EVALUATION.Hr_Position_Kpi pHr_Position_Kpi;
#region Define
private bool isDLG = false;
private System.ComponentModel.Container components = null;
#endregion Define
#region define Combo
private GARRERIA.Base.Controls.GARRERIAComboCom CboHr_Position_Kpi_Position_Id;
#endregion Define
#region DefineVal
/// <summary>
/// PositionID comes from the constructor argument or the combo, while Position_id comes from the
/// focused tree node. They are separate values despite the similar names.
/// </summary>
private string PositionID = string.Empty;
private string EvaluationType = string.Empty;
private string Position_id = string.Empty;
#endregion DefineVal
#region Contructors
public FrmHr_Position_Kpi_EditList()
{
InitializeComponent();
}
public FrmHr_Position_Kpi_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain,  string position_id, bool isshowtoolbar, bool isdlg) : 
base(ftsmain,isdlg)
{
this.PositionID = string.Empty;
this.EvaluationType = string.Empty;
this.Position_id = string.Empty;
this.PositionID = position_id;
this.isDLG = isdlg;
// FocusedNodeChanged reads the node's key through RelTreeListIdField, so renaming "Id" here
// changes which column it reads.
RelTreeListIdField = "Id";
RelGridIdField = "Id";
ParentRelGridIdField = "Parent_Id";
// The combo is created here, so this call has to come before SetControls, which calls Set on it.
InitializeComponent();
ShowTreeList = true;
ShowTextFooter = false;
ShowGroupPanel = false;
groupTop.Visible = true;
// Outside a dialog most navigation and editing buttons are hidden; inside a dialog only Print is
// hidden.
if(!isdlg)
{
ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
}
else
{
ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
}
#region Init
BindTreeList();
SetControls();
ConfigGrid();
LoadLayout();
// ConfigTreeList runs after BindTreeList, so read-only mode applies to the bound tree.
ConfigTreeList();
#endregion Init
// With an empty tree no node is focused and Position_id stays empty.
if(treeList.Nodes.Count > 0)
{
int k = treeList.SetFocusedNode(treeList.Nodes[0]);
}
}
#endregion Contructors
#region Override Functions
public override void LoadData()
{
// The table name "Hr_Position" is passed here, and the same DataSet must also hold "Hr_Group" for
// BindTreeList.
DataObject = new GARRERIA.HRMBusiness.EVALUATION.Hr_Position_Kpi(GARRERIAMain,"Hr_Position");
pHr_Position_Kpi = (GARRERIA.HRMBusiness.EVALUATION.Hr_Position_Kpi)DataObject;
}
public override void SetControls()
{
CboHr_Position_Kpi_Position_Id.Set(GARRERIAMain,"Hr_Position",DataObject.DataSet,"Id","Description",GARRERIA.Base.Controls.ComboComType.IDOnly,false);
}
public override void BindGrid()
{
grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
grid.SetTextColumn(DataObject.GetFieldInfo("Position_Id"), false, true);
grid.SetTextColumn(DataObject.GetFieldInfo("Id"), true, false);
grid.SetTextColumn(DataObject.GetFieldInfo("Description"), true, false);
grid.SetTextColumn(DataObject.GetFieldInfo("Parent_Id"), true, false);
grid.SetTextColumn(DataObject.GetFieldInfo("KPI_Category"), true, false);
grid.SetLookupTextColumn(DataObject.GetFieldInfo("EvaluationType"), true);
grid.SetTextColumn(DataObject.GetFieldInfo("Formula"), true, false);
grid.SetTextColumn(DataObject.GetFieldInfo("MasterCode"), false, false);
grid.SetNumberColumn(DataObject.GetFieldInfo("AssessmeWeight"), 2);
grid.SetDateColumn(DataObject.GetFieldInfo("CreateDate"), "", "");
grid.BindData();
}
public override void BindTreeList()
{
// The hierarchy comes from Parent_Id pointing at Id inside the Hr_Group table.
treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Group"], "Id", "Parent_Id");
treeList.SetTextColumn(DataObject.GetFieldInfo("Id"), true);
treeList.SetTextColumn(DataObject.GetFieldInfo("Parent_Id"), false);
treeList.SetTextColumn(DataObject.GetFieldInfo("Description"), true);
treeList.BindData();
}
public override void ConfigTreeList()
{
base.ConfigTreeList();
treeList.OptionsBehavior.Editable = false;
}
public override void FocusedNodeChanged(TreeListNode node)
{
base.FocusedNodeChanged(node);
// The node's bound row is read as a DataRowView and its Id is stored as text; NewRecord later
// checks this value.
this.Position_id = ((DataRowView)treeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
// The indicator column is sized from the current grid row count.
grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
}
public override void LoadLayout(GARRERIAMain ftsmain)
{
base.LoadLayout(ftsmain);
// The edit flags are set after the base layout loads, so a saved layout cannot switch these four
// columns back to read-only.
grid.ViewGrid.Columns["Description"].OptionsColumn.AllowEdit = true;
grid.ViewGrid.Columns["Parent_Id"].OptionsColumn.AllowEdit = true;
grid.ViewGrid.Columns["KPI_Category"].OptionsColumn.AllowEdit = true;
grid.ViewGrid.Columns["Formula"].OptionsColumn.AllowEdit = true;
}
#region Combo
#region Cbo Changed

private void CboHr_Position_Kpi_Position_Id_SelectedIndexChanged(System.Object sender, System.EventArgs e)
{
this.PositionID = ((object)CboHr_Position_Kpi_Position_Id.ComboBox.EditValue).ToString();
// An empty selection does nothing. Otherwise pending edits are saved first, so they are not lost
// when the new Position_id triggers LoadData.
if(this.PositionID != string.Empty)
{
pHr_Position_Kpi.UpdateData();
pHr_Position_Kpi.Position_id = this.PositionID;
pHr_Position_Kpi.LoadData();
}
}
#endregion Cbo Changed





#endregion Combo





#region Textbox

public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
{
try
{
if(ncol.FieldName.ToUpper()=="EvaluationType".ToUpper())
{
// For the EvaluationType column, the lookup reads "Hr_Evaluation_Objects" and copies its Formula
// and AssessmeWeight into the row's columns of the same name. Any exception is reported through
// ExceptionManager and is not rethrown.
base.ProcessLookupColumn(sendgrid, textbox, "Hr_Evaluation_Objects", "EvaluationType", nrow, ncol, new string[]{"Formula", "AssessmeWeight"}, new string[]{"Formula", "AssessmeWeight"});
}}
catch (Exception ex)
{
GARRERIAMain.ExceptionManager.ProcessException(ex);
}
}



#endregion Textbox

#region Men Action

#region GetDicList

public override Type GetFrmDicList(string tablename)
{
return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
}
#endregion GetDicList
public void DeleteAllRecord()
{
// Rows are deleted in memory first; UpdateData then writes the deletions out.
pHr_Position_Kpi.DeleteAll();
pHr_Position_Kpi.UpdateData();
}
public override void UpdateRecord()
{
try
{
// In a dialog the base save is used. Otherwise edits are ended and required grid fields are
// checked before UpdateData.
if(isDLG)
{
base.UpdateRecord();
}
else
{
#region Update
this.EndEdit();
this.CheckGridRequire(this.grid);
pHr_Position_Kpi.UpdateData();
#endregion Update
}}
catch (Exception ex)
{
GARRERIAMain.ExceptionManager.ProcessException(ex);
}
}
public override void NewRecord()
{
// A row is added only if Check_Position_Id accepts the focused node's id. The id is copied to the
// business object before base.NewRecord so the new row can use it; otherwise an info message is
// shown.
if(pHr_Position_Kpi.Check_Position_Id(this.Position_id))
{
pHr_Position_Kpi.Position_id=this.Position_id;
base.NewRecord();
}
else
{
GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg.Exists.List", "Hr_Position_Kpi"));
}
}
#endregion Men Action

#endregion Override Functions

#region from Designer
protected override void Dispose( bool disposing )
{ 
// Only the designer container is released here; the base form handles the rest.
if( disposing )
{
if(components != null)
{
components.Dispose();
}
}
base.Dispose(disposing);
}
private void InitializeComponent()
{
this.CboHr_Position_Kpi_Position_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
this.groupGrid.BeginInit();
this.groupGrid.SuspendLayout();
this.groupBox.BeginInit();
this.groupTop.BeginInit();
this.groupTop.SuspendLayout();
this.SuspendLayout();
// 
// groupGrid
// 
this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
this.groupGrid.Appearance.Options.UseBackColor = true;
this.groupGrid.Location = new System.Drawing.Point(0, 85);
this.groupGrid.Size = new System.Drawing.Size(440, 67);
// 
// groupBox
// 
this.groupBox.Location = new System.Drawing.Point(0, 26);
this.groupBox.Size = new System.Drawing.Size(440, 58);
// 
// split
// 
this.split.Size = new System.Drawing.Size(440, 0);
// 
// groupTop
// 
this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
this.groupTop.Appearance.Options.UseBackColor = true;
this.groupTop.Controls.Add(this.CboHr_Position_Kpi_Position_Id);
this.groupTop.Size = new System.Drawing.Size(440, 26);
// 
// CboHr_Position_Kpi_Position_Id
// 
this.CboHr_Position_Kpi_Position_Id.BackColor = System.Drawing.Color.Transparent;
this.CboHr_Position_Kpi_Position_Id.HelpText = "";
this.CboHr_Position_Kpi_Position_Id.IsChanged = true;
this.CboHr_Position_Kpi_Position_Id.LabelText = "Chức danh";
this.CboHr_Position_Kpi_Position_Id.Location = new System.Drawing.Point(65, 4);
this.CboHr_Position_Kpi_Position_Id.Name = "CboHr_Position_Kpi_Position_Id";
this.CboHr_Position_Kpi_Position_Id.Size = new System.Drawing.Size(361, 18);
this.CboHr_Position_Kpi_Position_Id.TabIndex = 0;
this.CboHr_Position_Kpi_Position_Id.Text = "Chức danh";
this.CboHr_Position_Kpi_Position_Id.ComboChange += new System.EventHandler(this.CboHr_Position_Kpi_Position_Id_SelectedIndexChanged);
// 
// FrmHr_Position_Kpi_EditList
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(440, 168);
this.Name = "FrmHr_Position_Kpi_EditList";
this.Text = "FrmHr_Position_Kpi_EditList";
this.groupGrid.EndInit();
this.groupGrid.ResumeLayout(false);
this.groupBox.EndInit();
this.groupTop.EndInit();
this.groupTop.ResumeLayout(false);
this.ResumeLayout(false);
}
#endregion from Designer
}
}
