using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Edits one region record, opened by the list form of the same table; its designer form is not in
	/// the tree, so the fields of the business object are shown as FrmDmFieldsEditDetail lays them out.
	/// </summary>
	public class FrmDm_Region_EditDetail : FrmDmFieldsEditDetail
	{
		public FrmDm_Region_EditDetail()
		{
		}

		public FrmDm_Region_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, frm, isnew, SaveandClose, id, condition)
		{
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Region(GARRERIAMain, true);
		}

		public override System.Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}
	}
}
