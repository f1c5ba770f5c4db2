// Names that Dm_Assets_TaskDaily.cs read as Dm_Assets_General.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Dm_Assets_General
	{
		public const string O_FLD_ARRGROUP = "O_FLD_ARRGROUP";
		public const string O_FLD_ASSETSNO = "O_FLD_ASSETSNO";
		public const string O_TABLE_NAME = "O_TABLE_NAME";
	}
}
