// Table and column names that FrmDm_Group_Uniform_List and FrmDm_Group_Uniform_EditList read as
// GARRERIA.ShareBusiness.HR.constants.X: T_ names a table, F_ a column; each is the name it stands for.
namespace GARRERIA.ShareBusiness.HR
{
	internal static class constants
	{
		public const string T_DM_GROUP_UNIFORM = "DM_GROUP_UNIFORM";
		public const string F_ACTIVE = "ACTIVE";
		public const string F_DESCRIPTION = "DESCRIPTION";
		public const string F_REF_CODE = "REF_CODE";
		public const string F_REF_NAME = "REF_NAME";
		public const string F_SORT_INDEX = "SORT_INDEX";
		public const string F_UI_CODE = "UI_CODE";
		public const string F_UI_NAME = "UI_NAME";
	}
}
