// Names that As_Assets_Maintenance_Plan.cs, As_Rotation_Assets_Status_Manager.cs read as As_Assets_Status.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class As_Assets_Status
	{
		public const string ASSET_NO = "ASSET_NO";
		public const string TABLE_NAME = "As_Assets_Status";
		public static class Field
		{
			public const string STATUS = "STATUS";
			public const string STATUS_NAME = "STATUS_NAME";
		}
	}
}
