// Names that As_Rotation_Assets_Status_Manager.cs read as As_Rotation_Assets_Status.X.Y.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Rotation_Assets_Status
	{
		public const string ADVANCE_PROCEEDS = "ADVANCE_PROCEEDS";
		public const string ASSET_NO = "ASSET_NO";
		public const string DISPATCH_TO_PERSON = "DISPATCH_TO_PERSON";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string POINT_OF_TRANSITION = "POINT_OF_TRANSITION";
		public const string ROTATION_TYPE = "ROTATION_TYPE";
		public const string STATUS = "STATUS";
		public const string TRAN_DATE = "TRAN_DATE";
		public const string TRAN_ID = "TRAN_ID";
	}
}
