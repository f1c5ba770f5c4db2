// Names that As_Rotation_Assets_Status.cs read as Hrm_Job_Position_Const.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Hrm_Job_Position_Const
	{
		public const string TABLE_NAME = "Hrm_Job_Position_Const";
		public const string TABLE_NAME_TEMP = "TABLE_NAME_TEMP";
		public const string USE_CACHE = "USE_CACHE";
	}
}
