// Members that Dm_Assets_Vendor reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Dm_Assets_Vendor
	{
		public const string O_FLD_VS_ASSETSCODE = "O_FLD_VS_ASSETSCODE";
		public const string O_FLD_VS_ASSETSCODE_MANDATORY = "O_FLD_VS_ASSETSCODE_MANDATORY";
		public const string O_FLD_VS_ASSETSNO = "O_FLD_VS_ASSETSNO";
		public const string O_FLD_VS_ASSETSNO_MANDATORY = "O_FLD_VS_ASSETSNO_MANDATORY";
		public const string O_FLD_VS_NO = "O_FLD_VS_NO";
		public const string O_FLD_VS_NO_MANDATORY = "O_FLD_VS_NO_MANDATORY";
	}
}
