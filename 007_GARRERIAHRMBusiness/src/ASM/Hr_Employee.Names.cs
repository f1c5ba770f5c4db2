// Names that As_Rotation_Assets_Status_Manager.cs read as Hr_Employee.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Hr_Employee
	{
		public const string TABLE_NAME = "Hr_Employee";
	}
}
