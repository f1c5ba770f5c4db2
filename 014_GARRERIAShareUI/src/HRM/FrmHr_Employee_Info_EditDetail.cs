using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// Edits one employee record (HR_EMPLOYEE_INFO), opened for partners that are employees; its designer form is not in
	/// the tree, so the fields of the business object are shown as FrmDmFieldsEditDetail lays them out.
	/// </summary>
	public class FrmHr_Employee_Info_EditDetail : FrmDmFieldsEditDetail
	{
		public FrmHr_Employee_Info_EditDetail()
		{
		}

		public FrmHr_Employee_Info_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, frm, isnew, SaveandClose, id, condition)
		{
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.HR.Hr_Employee_Info(GARRERIAMain, true);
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
