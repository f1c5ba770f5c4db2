// Names that As_Rotation_Assets_Status.cs read as Hrm_Department_Working_Const.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Hrm_Department_Working_Const
	{
		public const string TABLE_NAME = "Hrm_Department_Working_Const";
		public const string USE_CACHE = "USE_CACHE";
	}
}
