// Names that As_Rotation_Assets_Status.cs read as As_Assets_Template_Const.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class As_Assets_Template_Const
	{
		public const string TABLE_NAME = "As_Assets_Template_Const";
		public const string TABLE_NAME_TEMP = "TABLE_NAME_TEMP";
		public const string USE_CACHE = "USE_CACHE";
	}
}
