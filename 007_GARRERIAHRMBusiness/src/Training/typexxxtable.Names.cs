// Names that Hr_Training_Employee_Main.cs read as typexxxtable.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class typexxxtable
	{
		public const string HR_TRAINING_EMPLOYEE_MAIN = "HR_TRAINING_EMPLOYEE_MAIN";
	}
}
