// Names that As_Rotation_Assets_Status_Manager.cs read as As_Rotation_Assets_Status_Detail.X.Y.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Rotation_Assets_Status_Detail
	{
		public const string ASSET_NO = "ASSET_NO";
		public const string TRAN_DATE = "TRAN_DATE";
		public const string TRAN_ID = "TRAN_ID";
		public const string TRAN_NO = "TRAN_NO";
	}
}
