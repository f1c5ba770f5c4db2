// Names that Hr_Employee_Check_Point.cs read as Pr_Sa_Lock_Type.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Pr_Sa_Lock_Type
	{
		public const string HR_EVALUATION_CLOCK = "HR_EVALUATION_CLOCK";
	}
}
