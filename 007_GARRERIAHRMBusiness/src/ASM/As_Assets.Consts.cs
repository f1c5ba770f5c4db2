// Names that As_Rotation_Assets_Status_Manager.cs read as As_Assets.X.Y.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Assets
	{
		public const string ASSET_LEVEL = "ASSET_LEVEL";
		public const string ASSET_NO = "ASSET_NO";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string ORGANIZATION_CODE = "ORGANIZATION_CODE";
		public const string POINT_OF_TRANSITION = "POINT_OF_TRANSITION";
		public const string STATUS = "STATUS";
	}
}
