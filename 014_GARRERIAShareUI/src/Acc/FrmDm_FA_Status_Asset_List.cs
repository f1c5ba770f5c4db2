/*
 * Shows a list of the Dm_FA_Status_Asset table in a grid. Both constructors run the same setup:
 * grid binding, column and action configuration, then the saved layout. The grid has four columns:
 * ID, name, an ACTIVE checkbox and USER_ID. LoadData picks how the data object is built from the
 * list mode. Edits open a matching edit-detail form, and dictionary edit types are looked up by
 * table name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Classes;
using GARRERIA.Global.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.Acc
{
 public class FrmDm_FA_Status_Asset_List : GARRERIA.Base.Forms.FrmDataList{
	private System.ComponentModel.Container components = null;

	public FrmDm_FA_Status_Asset_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain):base(ftsmain,"Dm_FA_Status_Asset")
	{
		InitializeComponent();
		// BindGrid reads DataObject, so DataObject must already be set when this runs.
		BindGrid();
		ConfigGrid();
		ConfigAction();
		LoadLayout();
	}
	
	public FrmDm_FA_Status_Asset_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain,DataSet ds,string tablename,string condition,string val,bool allowempty)
		:base(ftsmain,ds,tablename,condition,val,allowempty)
	{
		InitializeComponent();
		BindGrid();
		ConfigGrid();
		ConfigAction();
		LoadLayout();
	}
	
	protected override void Dispose( bool disposing )
	{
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
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.Size = new System.Drawing.Size(300, 300);
      this.Text = "FrmDm_FA_Status_Asset_List";
      this.Name = "FrmDm_FA_Status_Asset_List";
    }
#endregion
		
	public override void LoadData()
	{
		// In SELECT mode the data object wraps the form's existing DataSet; in any other mode it
		// is built without one.
		if(Mode == GARRERIA.Base.Classes.ListMode.SELECT)
		{
			this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_FA_Status_Asset(GARRERIAMain,DataSet);
		}
		else
		{
			this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_FA_Status_Asset(GARRERIAMain);
		}
	}
	
	public override void BindGrid()
	{
		grid.CreateGrid(DataObject.DataSet,DataObject.DataTable,DataObject.TableName);
		grid.SetTextColumn(DataObject.GetFieldInfo("FA_STATUS_ASSET_ID"),true);
		grid.SetTextColumn(DataObject.GetFieldInfo("FA_STATUS_ASSET_NAME"),false);
		grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
		grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"),false);
		grid.BindData();
	}
	
	public override void GetfrmDataEditDetail(bool isnew,object id)
	{
		// The edit form gets this list, the isnew flag, the record id and the list's Condition.
		frmDataEditDetail = new FrmDm_FA_Status_Asset_EditDetail(GARRERIAMain,this,isnew,true,id,Condition);
	}

	public override Type GetFrmDicEditList(string tablename)
	{
		// The shared lookup resolves the edit-list form type from the table name alone.
		return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
	}
}
}
