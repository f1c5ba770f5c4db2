// Members that Rpt_Assets_Maintanance_Plan reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Rpt_Assets_Maintanance_Plan
	{
		public const string VP_CO_CBU = "VP_CO_CBU";
		public const string VP_FROM_DT = "VP_FROM_DT";
		public const string VP_LANGUAGE = "VP_LANGUAGE";
		public const string VP_TO_DT = "VP_TO_DT";
		public const string VP_UNIT_CODE = "VP_UNIT_CODE";
	}
}
