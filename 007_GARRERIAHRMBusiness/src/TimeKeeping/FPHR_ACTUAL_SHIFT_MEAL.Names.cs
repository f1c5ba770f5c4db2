// Names that Hr_Actual_Shift_Meal.cs read as FPHR_ACTUAL_SHIFT_MEAL.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FPHR_ACTUAL_SHIFT_MEAL
    {
        public const string APP_ID = "APP_ID";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string DIET_ID = "DIET_ID";
        public const string MEAL_TYPE = "MEAL_TYPE";
        public const string MEAT_COUNT = "MEAT_COUNT";
        public const string WORK_MEAL_PERIOD_ID = "WORK_MEAL_PERIOD_ID";
    }
}
