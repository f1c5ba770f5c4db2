using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// The components of one item, shown on their tab of the item form (FrmDm_Item_EditDetail), which
	/// builds this list with the item's code once the item is saved. New and changed rows open in
	/// FrmDm_Item_Component_EditDetail for the same item.
	/// </summary>
	public class FrmDm_Item_Component_List : FrmDataList
	{
		private System.ComponentModel.IContainer components = null;
		private string itemId = string.Empty;

		public FrmDm_Item_Component_List()
		{
			InitializeComponent();
		}

		public FrmDm_Item_Component_List(GARRERIAMain ftsmain, string itemid)
			: base(ftsmain, "Dm_Item_Component")
		{
			InitializeComponent();
			itemId = itemid;
			((Dm_Item_Component)DataObject).ItemID = itemid;
			DataObject.LoadData();
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}

		public override void LoadData()
		{
			DataObject = new Dm_Item_Component(GARRERIAMain);
		}

		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("ComponentID"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("Description"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("Unit"), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo("Price"));
			grid.SetNumberColumn(DataObject.GetFieldInfo("Status"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CrtBy"), false);
			grid.SetDateColumn(DataObject.GetFieldInfo("CrtDate"));
			grid.BindData();
		}

		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			frmDataEditDetail = new FrmDm_Item_Component_EditDetail(GARRERIAMain, this, isnew, true, id, Condition, itemId);
		}

		public override Type GetFrmDicEditList(string tablename)
		{
			return GetTypeDic.GetTypeEditList(tablename);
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
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmDm_Item_Component_List";
			this.Name = "FrmDm_Item_Component_List";
		}
	}
}
