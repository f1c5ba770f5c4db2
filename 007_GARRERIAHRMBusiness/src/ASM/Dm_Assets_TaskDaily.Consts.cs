// Members that Dm_Assets_TaskDaily reads and that no piece of the class declares.
// The flags passed as FieldManager.GetFieldInfo's last (nullable) argument are bool, true as its default.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Dm_Assets_TaskDaily
	{
		public const string O_FLD_ASSETNOTENO = "ASSETNOTENO";
		public const bool O_FLD_ASSETNOTENO_MANDATORY = true;
		public const string O_FLD_ID = "ID";
		public const bool O_FLD_ID_MANDATORY = true;
		public const string O_FLD_IOSTATUS = "IOSTATUS";
		public const bool O_FLD_IOSTATUS_MANDATORY = true;
		public const string O_FLD_NOTE = "NOTE";
		public const bool O_FLD_NOTE_MANDATORY = true;
		public const string O_FLD_PLDATE = "PLDATE";
		public const bool O_FLD_PLDATE_MANDATORY = true;
		public const string O_FLD_KEY = "KEY";
		public const string O_FLD_KEYGROUP = "KEYGROUP";
		public const bool O_FLD_KEYGROUP_MANDATORY = true;
		public const bool O_FLD_KEY_MANDATORY = true;
		public const string O_TABLE_NAME = "Dm_Assets_TaskDaily";
	}
}
