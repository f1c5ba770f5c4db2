// Members that Dm_Assets_Place_Receive reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Dm_Assets_Place_Receive
	{
		public const string O_FLD_ASSETSCODE_MANDATORY = "O_FLD_ASSETSCODE_MANDATORY";
		public const string O_FLD_DESCRIPTION = "";
		public const string O_FLD_DESCRIPTION_MANDATORY = "";
		public const string O_FLD_QUANTITY = "O_FLD_QUANTITY";
		public const string O_FLD_QUANTITY_MANDATORY = "O_FLD_QUANTITY_MANDATORY";
		public const string O_FLD_RECEIVENO = "O_FLD_RECEIVENO";
		public const string O_FLD_RECEIVENO_MANDATORY = "O_FLD_RECEIVENO_MANDATORY";
		public const string O_FLD_RESPONSIBLE_PERSON = "O_FLD_RESPONSIBLE_PERSON";
		public const string O_FLD_RESPONSIBLE_PERSON_MANDATORY = "O_FLD_RESPONSIBLE_PERSON_MANDATORY";
	}
}
