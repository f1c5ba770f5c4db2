// Names that Hr_Actual_Shift_Meal.cs, Hr_Time_Work_V3_1.cs read as DbTableName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DbTableName
    {
        public const string HR_EMPLOYEE = "HR_EMPLOYEE";
        public const string Hr_Time_Work = "Hr_Time_Work";
    }
}
