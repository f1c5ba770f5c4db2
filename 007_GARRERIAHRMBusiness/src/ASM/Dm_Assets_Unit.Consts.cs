// Members that Dm_Assets_Unit reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class Dm_Assets_Unit
	{
		public const string O_FLD_IS_COMMON = "O_FLD_IS_COMMON";
		public const string O_FLD_IS_COMMON_MANDATORY = "O_FLD_IS_COMMON_MANDATORY";
		public const string O_FLD_UNIT = "O_FLD_UNIT";
		public const string O_FLD_UNIT_MANDATORY = "O_FLD_UNIT_MANDATORY";
	}
}
