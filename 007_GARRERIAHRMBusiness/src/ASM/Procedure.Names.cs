// Names that As_Assets.cs read as GARRERIA.HRMBusiness.Procedure.X.
namespace GARRERIA.HRMBusiness
{
	internal static partial class Procedure
	{
		public const string USP_AS_ASSETS_Load_Balance_StartToEnd_ChangedRotation = "USP_AS_ASSETS_Load_Balance_StartToEnd_ChangedRotation";
		public const string USP_AS_ASSETS_Load_Balance_StartToEnd_PickupLivestock = "USP_AS_ASSETS_Load_Balance_StartToEnd_PickupLivestock";
		public const string USP_AS_ASSETS_Load_Balance_StartToEnd_Status = "USP_AS_ASSETS_Load_Balance_StartToEnd_Status";
		public const string USP_AS_ASSETS_Load_Balance_StartToEnd_Status2 = "USP_AS_ASSETS_Load_Balance_StartToEnd_Status2";
		public const string USP_AS_ASSETS_Load_Balance_StartToEnd_Status3 = "USP_AS_ASSETS_Load_Balance_StartToEnd_Status3";
		public const string USP_AS_ASSETS_Load_Balance_Start_End = "USP_AS_ASSETS_Load_Balance_Start_End";
	}
}
