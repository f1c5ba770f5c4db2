// Members that Dm_Assets_Vendor reads and that no piece of the class declares.
// The flags passed as FieldManager.GetFieldInfo's last (nullable) argument are bool, true as its default.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Dm_Assets_Vendor
	{
		public const string O_FLD_VS_ASSETSCODE = "VS_ASSETSCODE";
		public const bool O_FLD_VS_ASSETSCODE_MANDATORY = true;
		public const string O_FLD_VS_ASSETSNO = "VS_ASSETSNO";
		public const bool O_FLD_VS_ASSETSNO_MANDATORY = true;
		public const string O_FLD_VS_NO = "VS_NO";
		public const bool O_FLD_VS_NO_MANDATORY = true;
		public const string O_FLD_ASSETSCODE = "ASSETSCODE";
		public const string O_FLD_ASSETSNAME = "ASSETSNAME";
		public const bool O_FLD_ASSETSNAME_MANDATORY = true;
		public const string O_FLD_ASSETSNO = "ASSETSNO";
		public const bool O_FLD_ASSETSNO_MANDATORY = true;
		public const string O_FLD_KEY = "KEY";
		public const bool O_FLD_KEY_MANDATORY = true;
		public const string O_FLD_LOG_USER = "LOG_USER";
		public const bool O_FLD_LOG_USER_MANDATORY = true;
		public const string O_TABLE_NAME = "Dm_Assets_Vendor";
	}
}
