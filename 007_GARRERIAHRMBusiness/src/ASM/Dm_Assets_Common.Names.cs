// Names that Dm_Assets_Place_Receive.cs read as Dm_Assets_Common.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Dm_Assets_Common
	{
		public const string O_FLD_ARRGROUP = "O_FLD_ARRGROUP";
		public const string O_FLD_ASSETSNO = "O_FLD_ASSETSNO";
		public const string O_TABLE_NAME = "O_TABLE_NAME";
	}
}
