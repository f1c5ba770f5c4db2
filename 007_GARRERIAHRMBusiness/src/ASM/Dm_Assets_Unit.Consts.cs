// Members that Dm_Assets_Unit reads and that no piece of the class declares.
// The flags passed as FieldManager.GetFieldInfo's last (nullable) argument are bool, true as its default.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Dm_Assets_Unit
	{
		public const string O_FLD_IS_COMMON = "IS_COMMON";
		public const bool O_FLD_IS_COMMON_MANDATORY = true;
		public const string O_FLD_UNIT = "UNIT";
		public const bool O_FLD_UNIT_MANDATORY = true;
		public const string O_FLD_ASSETSNO = "ASSETSNO";
		public const bool O_FLD_ASSETSNO_MANDATORY = true;
		public const string O_FLD_LOG_USER = "LOG_USER";
		public const bool O_FLD_LOG_USER_MANDATORY = true;
		public const string O_TABLE_NAME = "Dm_Assets_Unit";
	}
}
