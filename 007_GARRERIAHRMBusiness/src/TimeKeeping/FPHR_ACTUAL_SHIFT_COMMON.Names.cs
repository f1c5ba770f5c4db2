// Names that Hr_Actual_Shift_Meal.cs read as FPHR_ACTUAL_SHIFT_COMMON.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FPHR_ACTUAL_SHIFT_COMMON
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
