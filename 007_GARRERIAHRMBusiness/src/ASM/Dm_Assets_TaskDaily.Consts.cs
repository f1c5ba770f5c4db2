// Members that Dm_Assets_TaskDaily reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Dm_Assets_TaskDaily
	{
		public const string O_FLD_ASSETNOTENO = "O_FLD_ASSETNOTENO";
		public const string O_FLD_ASSETNOTENO_MANDATORY = "O_FLD_ASSETNOTENO_MANDATORY";
		public const string O_FLD_ID = "O_FLD_ID";
		public const string O_FLD_ID_MANDATORY = "O_FLD_ID_MANDATORY";
		public const string O_FLD_IOSTATUS = "O_FLD_IOSTATUS";
		public const string O_FLD_IOSTATUS_MANDATORY = "O_FLD_IOSTATUS_MANDATORY";
		public const string O_FLD_NOTE = "O_FLD_NOTE";
		public const string O_FLD_NOTE_MANDATORY = "O_FLD_NOTE_MANDATORY";
		public const string O_FLD_PLDATE = "O_FLD_PLDATE";
		public const string O_FLD_PLDATE_MANDATORY = "O_FLD_PLDATE_MANDATORY";
	}
}
