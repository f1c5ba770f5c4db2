// Members that Dm_Assets_Place_Receive reads and that no piece of the class declares.
// The flags passed as FieldManager.GetFieldInfo's last (nullable) argument are bool, true as its default.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Dm_Assets_Place_Receive
	{
		public const bool O_FLD_ASSETSCODE_MANDATORY = true;
		public const string O_FLD_DESCRIPTION = "DESCRIPTION";
		public const bool O_FLD_DESCRIPTION_MANDATORY = true;
		public const string O_FLD_QUANTITY = "QUANTITY";
		public const bool O_FLD_QUANTITY_MANDATORY = true;
		public const string O_FLD_RECEIVENO = "RECEIVENO";
		public const bool O_FLD_RECEIVENO_MANDATORY = true;
		public const string O_FLD_RESPONSIBLE_PERSON = "RESPONSIBLE_PERSON";
		public const bool O_FLD_RESPONSIBLE_PERSON_MANDATORY = true;
		public const string O_FLD_ASSETSCODE = "ASSETSCODE";
		public const string O_FLD_ASSETSNO = "ASSETSNO";
		public const bool O_FLD_ASSETSNO_MANDATORY = true;
		public const string O_FLD_LOG_USER = "LOG_USER";
		public const bool O_FLD_LOG_USER_MANDATORY = true;
		public const string O_TABLE_NAME = "Dm_Assets_Place_Receive";
	}
}
