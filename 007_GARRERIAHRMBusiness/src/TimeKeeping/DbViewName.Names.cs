// Names that Hr_Actual_Shift_Meal.cs read as DbViewName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DbViewName
    {
        public const string HR_EMPLOYEE_V = "HR_EMPLOYEE_V";
        public const string HR_EMPLOYEE_V_ALL = "HR_EMPLOYEE_V_ALL";
    }
}
