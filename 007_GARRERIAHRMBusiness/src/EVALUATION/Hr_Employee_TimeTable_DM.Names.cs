// Names that Hr_Employee_Check.cs read as Hr_Employee_TimeTable_DM.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Employee_TimeTable_DM
	{
		public const string TABLE_NAME = "Hr_Employee_TimeTable_DM";
		public const string TIMETABLE_ID_FLD = "TIMETABLE_ID_FLD";
	}
}
