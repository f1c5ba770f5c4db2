// Names that As_Rotation_Assets_Status_Manager.cs read as Hr_Department.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Hr_Department
	{
		public const string CORE_DEPT_ID = "CORE_DEPT_ID";
		public const string DEPT_NAME = "DEPT_NAME";
		public const string TABLE_NAME = "Hr_Department";
	}
}
