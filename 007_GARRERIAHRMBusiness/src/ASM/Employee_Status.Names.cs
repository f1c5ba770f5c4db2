// Names that As_Rotation_Assets_Status_Manager.cs read as Employee_Status.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Employee_Status
	{
		public const string Probation = "Probation";
	}
}
