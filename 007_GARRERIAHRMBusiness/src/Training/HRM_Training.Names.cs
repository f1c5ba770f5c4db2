// Names that Hr_Training_Employee.cs read as HRM_Training.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class HRM_Training
	{
		public const string HRM_Training_Employee_S02 = "HRM_Training_Employee_S02";
		public const string HRM_Training_Employee_S02_END = "HRM_Training_Employee_S02_END";
		public const string HRM_Training_Employee_S02_START_DATE = "HRM_Training_Employee_S02_START_DATE";
	}
}
