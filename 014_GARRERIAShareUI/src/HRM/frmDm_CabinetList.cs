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
	/// The cabinets (Dm_Cabinet) in a grid: code, name, parent cabinet and status. A cabinet is edited
	/// in FrmDm_Cabinet_EditDetail, which hands the saved or deleted row back to this list.
	/// </summary>
	public class frmDm_CabinetList : FrmDataList
	{
		public frmDm_CabinetList()
		{
		}

		public frmDm_CabinetList(GARRERIAMain ftsmain)
			: base(ftsmain, GARRERIAMainBase.cabinet_table_name)
		{
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}

		public frmDm_CabinetList(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain, ds, tablename, condition, val, allowempty)
		{
			BindGrid();
			ConfigGrid();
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
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("cabinet_code"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("cabinet_name"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("parent_cabinet_id"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("status_id"), false);
			grid.BindData();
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
