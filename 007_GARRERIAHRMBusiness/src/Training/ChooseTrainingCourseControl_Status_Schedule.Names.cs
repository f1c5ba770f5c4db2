// Names that Hr_Training_Employee_Main.cs read as ChooseTrainingCourseControl_Status_Schedule.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class ChooseTrainingCourseControl_Status_Schedule
	{
		public const int CLOSE = 0;
		public const int ON_GOING = 0;
	}
}
