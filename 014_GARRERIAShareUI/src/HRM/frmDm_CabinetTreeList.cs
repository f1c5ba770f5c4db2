using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// The cabinets (Dm_Cabinet) as a tree, each under its parent cabinet (parent_cabinet_id). A
	/// cabinet is edited in FrmDm_Cabinet_EditDetail, which hands the saved or deleted row back here.
	/// </summary>
	public class frmDm_CabinetTreeList : FrmDataTreeList
	{
		public frmDm_CabinetTreeList()
		{
		}

		public frmDm_CabinetTreeList(GARRERIAMain ftsmain)
			: base(ftsmain, GARRERIAMainBase.cabinet_table_name)
		{
			BindGrid();
			ConfigTree();
			ConfigAction();
			LoadLayout();
		}

		public frmDm_CabinetTreeList(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain, ds, tablename, condition, val, allowempty)
		{
			BindGrid();
			ConfigTree();
			ConfigAction();
			LoadLayout();
		}

		public override void LoadData()
		{
			if (Mode == ListMode.SELECT)
				DataObject = new Dm_Cabinet(GARRERIAMain, DataSet);
			else
				DataObject = new Dm_Cabinet(GARRERIAMain);
		}

		public override void BindGrid()
		{
			Tree.CreateTreeList(DataObject.DataTable, "cabinet_id", "parent_cabinet_id");
			Tree.SetTextColumn(DataObject.GetFieldInfo("cabinet_code"), false);
			Tree.SetTextColumn(DataObject.GetFieldInfo("cabinet_name"), false);
			Tree.SetTextColumn(DataObject.GetFieldInfo("status_id"), false);
			Tree.BindData();
		}

		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			frmDataEditDetail = new FrmDm_Cabinet_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
		}

		public override Type GetFrmDicEditList(string tablename)
		{
			return GetTypeDic.GetTypeEditList(tablename);
		}
	}
}
