// Names that Hr_Actual_Shift_Meal.cs read as FPHR_EMPLOYEE.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FPHR_EMPLOYEE
    {
        public const string APP_ID = "APP_ID";
    }
}
