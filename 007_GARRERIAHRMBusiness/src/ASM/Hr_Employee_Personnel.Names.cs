// Names that As_Rotation_Assets_Status_Manager.cs read as Hr_Employee_Personnel.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Hr_Employee_Personnel
	{
		public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
		public const string TABLE_NAME = "Hr_Employee_Personnel";
	}
}
