// Names that Hr_Training_Employee_Main.cs read as Result_Employee.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class Result_Employee
	{
		public const int Finished = 0;
		public const int Un_Finished = 0;
	}
}
